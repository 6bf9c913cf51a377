/*
 * Report row for price history. It records when a price was modified, the validity dates, cost and
 * price, the user who changed it, the kind of change, the article and the price list. Every
 * property is a DataMember storing its field unchecked. The parameterless constructor leaves all
 * fields at their defaults. The int constructor sets only Id, through the property, which is the
 * form the ListarptHistoricoPreciosEnt example uses.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptHistoricoPreciosEnt
    {
        #region Propiedades basicas

        private int _id;
        /// <summary>
        /// FechaModificacion is not nullable and reads DateTime.MinValue if never set, while the
        /// start and end dates are nullable and hold null when missing.
        /// </summary>
        private System.DateTime _fechaModificacion;
        private System.DateTime? _fechaInicio;
        private System.DateTime? _fechaFin;
        /// <summary>
        /// Costo and Precio are independent decimals, so any margin is left to the caller; for
        /// example, Precio 120 and Costo 100 give 20.
        /// </summary>
        private decimal _costo;
        private decimal _precio;
        /// <summary>
        /// UsuarioClave and ListaPrecioClave are int, while ArticuloClave is a string, so keys of
        /// different kinds are not interchangeable.
        /// </summary>
        private int _usuarioClave;
        private string _usuarioNombre;
        /// <summary>
        /// TipoModificacion is free text with no fixed set of values enforced here.
        /// </summary>
        private string _tipoModificacion;
        private string _articuloClave;
        private string _articuloNombre;
        private int _listaPrecioClave;
        private string _listaPrecioNombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public System.DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public System.DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public System.DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }

        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        [DataMember]
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }

        [DataMember]
        public int UsuarioClave
        {
            get { return _usuarioClave; }
            set { _usuarioClave = value; }
        }

        [DataMember]
        public string UsuarioNombre
        {
            get { return _usuarioNombre; }
            set { _usuarioNombre = value; }
        }

        [DataMember]
        public string TipoModificacion
        {
            get { return _tipoModificacion; }
            set { _tipoModificacion = value; }
        }

        [DataMember]
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        [DataMember]
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        [DataMember]
        public int ListaPrecioClave
        {
            get { return _listaPrecioClave; }
            set { _listaPrecioClave = value; }
        }

        [DataMember]
        public string ListaPrecioNombre
        {
            get { return _listaPrecioNombre; }
            set { _listaPrecioNombre = value; }
        }

        #endregion

        #region Constructores

        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public rptHistoricoPreciosEnt()
        {
        }

        /// <summary>
        /// Este es el constructor por omision
        /// es usado principalmente por NHibernate
        /// </summary>
        /// <param name="id">parametro por omision</param>
        public rptHistoricoPreciosEnt(int id)
        {
            // Assigns through the property rather than the field, and the setter only stores the
            // value. For example, new rptHistoricoPreciosEnt(7) yields Id 7 with every other
            // member at its default.
            this.Id = id;
        }

        #endregion
    }

}
