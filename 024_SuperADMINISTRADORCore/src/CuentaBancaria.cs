using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que representa los datos necesarios para la entidad CuentaBanco
    /// </summary>
    [DataContract]
    public class CuentaBancaria
    {
        #region Propiedades
        /// <summary>
        /// Only the public properties marked DataMember travel in the contract. These backing
        /// fields are never serialized directly.
        /// </summary>
        private int _id;
        private Boolean _Dadobaja;
        private EmpresaDTO _empresa;
        private int _clave;
        private string _nombre;
        private string _abreviacion;
        private string _cuentaContable;
        private string _cuentaBanco;
        private Banco _banco;
        /// <summary>
        /// FolioDesde and FolioHasta are nullable, so either end can be left unset. Nothing here
        /// checks that FolioDesde is less than or equal to FolioHasta.
        /// </summary>
        private Nullable<long> _folioDesde;
        private Nullable<long> _folioHasta;
        private InformacionGenerica _informacionGenerica;
        #endregion Propiedades

        #region Constructor
        /// <summary>
        /// Metodo constructor, con este metodo se inicializan propiedades significativas para la entidad
        /// </summary>
        public CuentaBancaria()
        {
            // A new instance always enters this branch, so CuentaBanco always starts as an empty
            // string rather than null. DataContractSerializer does not run constructors, so an
            // instance read off the wire keeps null unless the sender supplied the value.
            if (CuentaBanco == null)
            {
                CuentaBanco = "";
            }
        }
        #endregion Constructor

        #region Getter Setter
        /// <summary>
        /// Clase que representa el dato de Id
        /// </summary>
        [DataMember]
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// Estado de da de baja
        /// </summary>
        [DataMember]
        public Boolean Dadobaja
        {
            get { return _Dadobaja; }
            set { _Dadobaja = value; }
        }
        /// <summary>
        /// Clase que representa la empresa.
        /// </summary>
        [DataMember]
        public EmpresaDTO Empresa
        {
            set { _empresa = value; }
            get { return _empresa; }
        }
        /// <summary>
        /// Clase que representa la clave.
        /// </summary>
        [DataMember]
        public int Clave
        {
            set { _clave = value; }
            get { return _clave; }
        }
        /// <summary>
        /// Clase que representa el Nombre.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            set { _nombre = value; }
            get { return _nombre; }
        }
        /// <summary>
        /// Clase que representa la Abreviacion del CuentaBanco
        /// </summary>
        [DataMember]
        public string Abreviacion
        {
            set { _abreviacion = value; }
            get { return _abreviacion; }
        }
        /// <summary>
        /// Clase que representa la CuentaContable .
        /// </summary>
        [DataMember]
        public string CuentaContable
        {
            set { _cuentaContable = value; }
            get { return _cuentaContable; }
        }
        /// <summary>
        /// Clase que representa la CuentaBanco
        /// </summary>
        [DataMember]
        public string CuentaBanco
        {
            set { _cuentaBanco = value; }
            get { return _cuentaBanco; }
        }
        /// <summary>
        /// Clase que representa el banco .
        /// </summary>
        [DataMember]
        public Banco Banco
        {
            set { _banco = value; }
            get { return _banco; }
        }

        /// <summary>
        /// Propiedad. Para obtener o asignar un FolioDesde
        /// </summary>
        [DataMember]
        public virtual Nullable<Int64> FolioDesde
        {
            get { return _folioDesde; }
            set { _folioDesde = value; }
        }

        /// <summary>
        /// Propiedad. Para obtener o asignar un FolioHasta
        /// </summary>
        [DataMember]
        public virtual Nullable<Int64> FolioHasta
        {
            get { return _folioHasta; }
            set { _folioHasta = value; }
        }

        /// <summary>
        /// Clase que representa la informaciongenerica .
        /// </summary>
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            set { _informacionGenerica = value; }
            get { return _informacionGenerica; }
        }

        #endregion Setter Getter

    }
}
