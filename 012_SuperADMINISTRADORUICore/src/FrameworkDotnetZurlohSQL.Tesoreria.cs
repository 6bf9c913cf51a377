using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    ///  ComprobanteTesoreriaLote parar usar en el WS
    /// </summary>
    public class ComprobanteTesoreriaLote : PropertyChange
    {        
        private int _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private TipoPago _tipoPago;
		private ChequeraTesoreria _chequera;
		/// <summary>
		/// Folio and the cheque id are 64-bit, while the other ids are 32-bit ints.
		/// </summary>
		private Int64 _folio;
		private ProveedorDTO _proveedor;
		private String _beneficiario;
        private Decimal _importe;
		private DateTime? _fecha;
        private Int32 _tipoChequera;
        private Int64 _idCheque;
        private Int32 _idPolizaGenerar;
        private Int32 _idConceptoTesoreria;
        private Int32 _idMoneda;

        /// <summary>
        /// Constructor por default de la clase ComprobanteTesoreriaLote
        /// </summary>
        public ComprobanteTesoreriaLote()
        {
            // void
        }

        /// <summary>
        /// Propiedad que representa el id de ComprobanteTesoreriaLote
        /// </summary>
        public int Id
        {
            // Every setter raises RaisePropertyChange with the exact property name, so renaming a
            // property means updating that string too.
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Propiedad que representa la entidad EmpresaDTO de ComprobanteTesoreriaLote
        /// </summary>
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// Propiedad que representa la entidad SucursalDTO de ComprobanteTesoreriaLote
        /// </summary>
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Propiedad que representa la entidad TipoPago de ComprobanteTesoreriaLote
        /// </summary>
        public TipoPago TipoPago
        {
            get
            {
                return _tipoPago;
            }
            set
            {
                _tipoPago = value;
                RaisePropertyChange("TipoPago");
            }
        }

        /// <summary>
        /// Propiedad que representa la entidad ChequeraTesoreria de ComprobanteTesoreriaLote
        /// </summary>
        public ChequeraTesoreria Chequera
        {
            get
            {
                return _chequera;
            }
            set
            {
                _chequera = value;
                RaisePropertyChange("Chequera");
            }
        }

        /// <summary>
        /// Propiedad que representa el folio de ComprobanteTesoreriaLote
        /// </summary>
        public Int64 Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// Propiedad que representa la entidad ProveedorDTO de ComprobanteTesoreriaLote
        /// </summary>
        public ProveedorDTO Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        /// <summary>
        /// Propiedad que representa el beneficiario de ComprobanteTesoreriaLote
        /// </summary>
        public String Beneficiario
        {
            get
            {
                return _beneficiario;
            }
            set
            {
                _beneficiario = value;
                RaisePropertyChange("Beneficiario");
            }
        }

        /// <summary>
        /// Propiedad que representa el importe de ComprobanteTesoreriaLote
        /// </summary>
        public decimal Importe
        {
            get
            {
                return _importe;
            }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        /// <summary>
        /// Propiedad que representa la fecha de ComprobanteTesoreriaLote
        /// </summary>
        public DateTime? Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        /// <summary>
        /// Propiedad que representa el tipo de chequera de ComprobanteTesoreriaLote
        /// </summary>
        public int TipoChequera
        {
            get
            {
                return _tipoChequera;
            }
            set
            {
                _tipoChequera = value;
                RaisePropertyChange("TipoChequera");
            }
        }

        /// <summary>
        /// Propiedad que representa el id de cheque de ComprobanteTesoreriaLote
        /// </summary>
        public long IdCheque
        {
            get
            {
                return _idCheque;
            }
            set
            {
                _idCheque = value;
                RaisePropertyChange("IdCheque");
            }
        }

        /// <summary>
        /// Propiedad que representa el id de la póliza a generar de ComprobanteTesoreriaLote
        /// </summary>
        public int IdPolizaGenerar
        {
            get
            {
                return _idPolizaGenerar;
            }
            set
            {
                _idPolizaGenerar = value;
                RaisePropertyChange("IdPolizaGenerar");
            }
        }

        /// <summary>
        /// Propiedad que representa el id del concepto de tesorería de ComprobanteTesoreriaLote
        /// </summary>
        public int IdConceptoTesoreria
        {
            get
            {
                return _idConceptoTesoreria;
            }
            set
            {
                _idConceptoTesoreria = value;
                RaisePropertyChange("IdConceptoTesoreria");
            }
        }

        /// <summary>
        /// Propiedad que representa el id del la moneda de ComprobanteTesoreriaLote
        /// </summary>
        public int IdMoneda
        {
            get
            {
                return _idMoneda;
            }
            set
            {
                _idMoneda = value;
                RaisePropertyChange("IdMoneda");
            }
        }

        /// <summary>
        /// Propiedad que representa la clave del proveedor de ComprobanteTesoreriaLote
        /// </summary>
        public string ProveedorClave
        {
            // Derived only from Proveedor: it returns an empty string when Proveedor is null. When
            // Proveedor is set, Clave must not be null, or ToString throws.
            get
            {
                string proveedorClave = "";
                // The null check covers only Proveedor, not Proveedor.Clave.
                if (this.Proveedor != null)
                {
                    // Changing Proveedor raises a notice only for "Proveedor", not for
                    // "ProveedorClave", so a screen bound only to ProveedorClave does not refresh
                    // by itself.
                    proveedorClave = this.Proveedor.Clave.ToString();
                }

                return proveedorClave;
            }
            // Writes are ignored and raise no notice; the value always comes from Proveedor.
            set
            {
                // void
            }
        }
        /// <summary>
        /// Propiedad que representa el importe de ComprobanteTesoreriaLote para el reporte
        /// </summary>
        public string ImporteRender
        {
            // Always formatted with two decimals and thousands grouping, zero included. Example:
            // 2500 gives "2,500.00". Changing Importe raises no notice for ImporteRender.
            get 
            { 
                return Importe.ToString("#,##0.00"); 
            }
            set
            {
                // void
            }
        }
    }

    /// <summary>
    /// Colección de ComprobanteTesoreriaLote
    /// </summary>
    public class ListaComprobanteTesoreriaLote : ObservableCollection<ComprobanteTesoreriaLote>
    {
        /// <summary>
        /// Constructor de la clase la cual contiene una colección de ComprobanteTesoreriaLote
        /// </summary>
        public ListaComprobanteTesoreriaLote()
        {
            // void
        }
    }

    /// <summary>
    /// Definición de la entidad ClaseCliente
    /// </summary>
    public class ClaseCliente : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        #region Constructors
            
        /// <summary>
        /// Constructor por default de la clase ClaseCliente
        /// </summary>
        public ClaseCliente()
        {
            // void
        }

        /// <summary>
        /// Constructor de la clase ClaseCliente por id
        /// </summary>
        public ClaseCliente(int id)
        {
            // Going through the property instead of the field makes this constructor raise the Id
            // notice too.
            Id = id;
        }
        #endregion //Constructors

        #region Properties
        /// <summary>
        /// Propiedad que representa el id de ClaseCliente
        /// </summary>
        public int Id
        {
            get 
            { 
                return _id; 
            }
            set 
            { 
                _id = value;
				RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Propiedad que representa el clave de ClaseCliente
        /// </summary>
        public int Clave
        {
            get 
            { 
                return _clave; 
            }
            set 
            { 
                _clave = value;
				RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Propiedad que representa el nombre de ClaseCliente
        /// </summary>
        public string Nombre
        {
            get 
            { 
                return _nombre; 
            }
            set 
            { 
                _nombre = value;
				RaisePropertyChange("Nombre");
            }
        }
        #endregion //Properties
    }

    /// <summary>
    /// Definición de la colección de ClaseCliente
    /// </summary>
    public class ListaClaseCliente : ObservableCollection<ClaseCliente>
    {
        #region Constructors
        /// <summary>
        /// Constructor de la clase la cual contiene una colección de ClaseCliente
        /// </summary>
        public ListaClaseCliente()
        {
            // void
        }
        #endregion //Constructors
    }

    /// <summary>
    /// Definición de la entidad ClaseCentroCosto
    /// </summary>
    public class ClaseCentroCosto : PropertyChange
    {
        /*
         * Atributos
         */
        private int _id;
        private int _clave;
        private string _nombre;


        #region Constructors

        /// <summary>
        /// Constructor por default de la clase ClaseCentroCosto
        /// </summary>
        public ClaseCentroCosto()
        {
            // void
        }

        /// <summary>
        /// Constructor de la clase ClaseCentroCosto por id
        /// </summary>
        public ClaseCentroCosto(int id)
        {
            // Setting Id through the property raises its notice during construction, the same as
            // in ClaseCliente.
            Id = id;
        }
        #endregion //Constructors

        #region Properties
        /// <summary>
        /// Propiedad que representa el id de ClaseCentrocosto
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Propiedad que representa el clave de ClaseCentrocosto
        /// </summary>
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                // Setting Clave raises a notice only for "Clave", not for "ClaveRender", so a
                // screen bound only to ClaveRender does not refresh by itself.
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Propiedad que representa el clave de ClaseCentrocosto de render para la UI
        /// </summary>
        public string ClaveRender
        {
            // A zero Clave shows as empty; any other value is padded to at least two digits.
            // Example: 7 gives "07", 12 gives "12", 123 gives "123".
            get
            {
                if (_clave != 0)
                {
                    // PadLeft only ever lengthens, so keys longer than two digits are kept whole.
                    // A negative key such as -5 is not padded and shows as "-5".
                    return _clave.ToString().PadLeft(2, '0');
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Propiedad que representa el nombre de ClaseCentrocosto
        /// </summary>
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        
       #endregion //Properties
    }

    /// <summary>
    /// Colección de clases de centro de costo
    /// </summary>
    public class ListaClaseCentroCosto : ObservableCollection<ClaseCentroCosto>
    {
        /// <summary>
        /// Constructor de la clase la cual contiene una colección de ClaseCentroCosto
        /// </summary>
        public ListaClaseCentroCosto()
        {
            // void
        }
    }
}
