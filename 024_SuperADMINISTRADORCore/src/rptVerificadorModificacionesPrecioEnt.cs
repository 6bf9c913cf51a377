/*
 * Flat report row for one price modification of an Articulo in a Lista. It records who made the
 * change, when, the TipoModificacion, the Costo, and the price before and after. Company, branch,
 * user, category and line each appear as a key with a name beside it, and an observable list type
 * groups the rows. The first sixteen properties carry DataMember while the category and line ones
 * do not, and the class itself has no DataContract attribute.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    public class rptVerificadorModificacionesPrecioEnt
    {
        #region Atributos
        private int _id;
        private int _listaClave;
        private string _listaNombre;
        private string _articuloClave;
        private string _articuloNombre;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _usuarioClave;
        private string _usuarioNombre;
        /// <summary>
        /// Independent of both prices, so no margin or markup is derived here.
        /// </summary>
        private decimal _costo;
        private decimal _precio;
        /// <summary>
        /// Stored beside _precio with no difference computed. For example, PrecioAnterior 100 and
        /// Precio 120 keep both values, and the rise of 20, or 20 percent, must be worked out from
        /// them.
        /// </summary>
        private decimal _precioAnterior;
        /// <summary>
        /// Nullable, so a row can carry no modification date. Null is distinct from any real
        /// DateTime.
        /// </summary>
        private DateTime? _fechaModificacion;
        /// <summary>
        /// Free text rather than an enum, so any string or null is accepted as the kind of change.
        /// </summary>
        private string _tipoModificacion;
        private int _categoriaClave;
        private string _categoriaNombre;
        /// <summary>
        /// Held apart from _lineaClave, and the class does not keep the two consistent. Its
        /// property is named idLinea in lower camel case, and anything that matches properties by
        /// name must use that exact spelling.
        /// </summary>
        private int _idLinea;
        private int _lineaClave;
        private string _lineaNombre;
        /// <summary>
        /// A string key, unlike the int _lineaClave, with its own name held in
        /// _lineaImpresionNombre.
        /// </summary>
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        #endregion
        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int ListaClave
        {
            get { return _listaClave; }
            set { _listaClave = value; }
        }
        [DataMember]
        public string ListaNombre
        {
            get { return _listaNombre; }
            set { _listaNombre = value; }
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
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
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
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }
        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }
        [DataMember]
        public decimal PrecioAnterior
        {
            get { return _precioAnterior; }
            set { _precioAnterior = value; }
        }
        [DataMember]
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }
        [DataMember]
        public string TipoModificacion
        {
            get { return _tipoModificacion; }
            set { _tipoModificacion = value; }
        }  
        

        /// <summary>
        /// From this property to the end of the class, no DataMember attribute is applied, unlike
        /// the properties above.
        /// </summary>
        public int CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }

        public string CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }

        public int idLinea
        {
            get { return _idLinea; }
            set { _idLinea = value; }
        }

        public int LineaClave
        {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }

        public string LineaNombre
        {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }

        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        public string LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }

        #endregion
    }


    /// <summary>
    /// Named observable collection for these report rows, with no added members.
    /// </summary>
    public class ListarptVerificadorModificacionesPrecioEnt : ObservableCollection<rptVerificadorModificacionesPrecioEnt>
    { 
    }
}
