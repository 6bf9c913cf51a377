/*
 * Defines one TipoCajaChicaDetalleSubTipo entry with Id, Clave, Nombre, Orden and CuentaContable.
 * It is tied to its parent detail type in two ways: the serialized TipoCajaChicaDetalleId number
 * and the in-memory TipoCajaChicaDetalle object. ListaTipoCajaChicaDetalleSubTipo collects entries
 * in an observable collection.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCajaChicaDetalleSubTipo
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        private TipoCajaChicaDetalle _tipoCajaChicaDetalle;
        private int _orden;
        private string _cuentaContable;
        #endregion

        #region Constructor
        public TipoCajaChicaDetalleSubTipo()
        { }
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// Only this number crosses serialization. It is not kept in step with the
        /// TipoCajaChicaDetalle property: setting the object does not update it, so callers must
        /// set both.
        /// </summary>
        [DataMember]
        public int TipoCajaChicaDetalleId
        {
            get;
            set;
        }
        /// <summary>
        /// Not a DataMember, so after deserialization it is null even when the id above is set.
        /// </summary>
        public TipoCajaChicaDetalle TipoCajaChicaDetalle
        {
            get { return _tipoCajaChicaDetalle; }
            set { _tipoCajaChicaDetalle = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }
        #endregion

    }

    public class ListaTipoCajaChicaDetalleSubTipo : ObservableCollection<TipoCajaChicaDetalleSubTipo>
    {
        public ListaTipoCajaChicaDetalleSubTipo()
            : base()
        { }
    }
}
