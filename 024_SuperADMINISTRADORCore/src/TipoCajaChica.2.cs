/*
 * Serializable detail type for a TipoCajaChica. It holds company, numeric key, name, a
 * TipoCajaChicaDetalleTipo classification, an accounting account and cost center as text, and an
 * AplicaVehiculo flag. ListaTipoCajaChicaDetalle is an ObservableCollection of them, which
 * notifies bound lists when items are added or removed.
 */
using Ar = VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// TipoCajaChica
    /// </summary>
    [DataContract]
    public class TipoCajaChicaDetalle
    {
        #region Atributos y Propiedades

        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private EmpresaDTO _empresa;

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private int _clave;
        /// <summary>
        /// Clave del Tipo de Caja Chica
        /// </summary>
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        /// <summary>
        /// Nombre del Tipo de Caja Chica
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }


        private TipoCajaChicaDetalleTipo _tipo;
        /// <summary>
        /// Tipo del detalle de Caja Chica
        /// </summary>
        [DataMember]
        public TipoCajaChicaDetalleTipo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// Stored as text rather than as a reference to an account record, so no lookup or
        /// validation happens here.
        /// </summary>
        private string _cuentaContable;
         /// Cuenta Contable del Tipo de Caja Chica
        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        /// <summary>
        /// AplicaVehiculo defaults to false when not set.
        /// </summary>
        private bool _aplicaVehiculo;
 
        [DataMember]
        public bool AplicaVehiculo
        {
            get { return _aplicaVehiculo; }
            set { _aplicaVehiculo = value; }
        }

        /// <summary>
        /// CentroCosto is also plain text, independent of CuentaContable.
        /// </summary>
        private string _centroCosto;
 
        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        #endregion
        #region Constructor
        /// <summary>
        /// Constructor por default.
        /// </summary>
        public TipoCajaChicaDetalle()
        {
        }
        /// <summary>
        /// Sets only Id and leaves every other member at its default (null for references and
        /// strings, 0, false); for example, new TipoCajaChicaDetalle(5) has Id 5 and Clave 0.
        /// </summary>
        public TipoCajaChicaDetalle(int id)
        {
            Id = id;
        }
        #endregion
    }
    /// <summary>
    /// Lista de Tipos Caja Chica
    /// </summary>
    public class ListaTipoCajaChicaDetalle : System.Collections.ObjectModel.ObservableCollection<TipoCajaChicaDetalle>
    {
    }
}
