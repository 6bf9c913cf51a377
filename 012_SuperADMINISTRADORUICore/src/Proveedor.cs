/*
 * Bindable supplier record holding identity, fiscal and payment settings, lookup objects, contacts
 * and three parallel bank-account slots. Most properties store the value and then call
 * RaisePropertyChange with their own name. The constructor gives many reference-typed members
 * fresh empty instances, so callers and bindings can reach into Empresa, Sucursal, Direccion or
 * the lists without null checks. ClaveEmpresaR and ClaveSucursalR derive their values from Empresa
 * and Sucursal rather than storing them, so they rely on those defaults. CabeceraProveedor and
 * Disponible1 to Disponible9 are set silently, with no notification.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Proveedor : PropertyChange
    {
        /// <summary>
        /// Id and Clave (_clave below) are two separate integers; nothing in this class derives one
        /// from the other or keeps them equal, so code that looks up a supplier must know which of
        /// the two it holds.
        /// </summary>
        private int _id;

        private int _clave;
        /// <summary>
        /// The constructor gives _sucursal and _empresa fresh DTO instances, and ClaveSucursalR and
        /// ClaveEmpresaR read their Clave through them, so these two fields must not be left null.
        /// </summary>
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresa;
        private string _nombre;
        private string _nombreCorto;
        private string _rfc;
        private string _curp;
        private Direccion _direccion;
        private ClaseProveedor _clase;
        private Grupo _grupo;
        private TotalReporte _totalReporte;
        private ProveedorDTO _cabeceraProveedor;
        /// <summary>
        /// Nullable int, so null means no value has been given, which differs from 0; ConsignadoA
        /// and LimiteCredito below follow the same rule.
        /// </summary>
        private int? _codigoNomina;
        private FormaPago _formaPago;
        private MetodoPago _metodoPago;
        private Nacionalidad _nacionalidad;
        private ConductoEntrega _conductoEntrega;
        private Moneda _moneda;
        private int? _consignadoA;
        private int? _limiteCredito;
        private ClaveForma37A _claveForma37A;
        /// <summary>
        /// Both collections are typed as IList, so any list implementation can be assigned; the
        /// constructor starts each as an empty List so callers can Add right away.
        /// </summary>
        private IList<Presupuesto> _presupuestosCompras;
        private IList<ProveedorDiot> _proveedorDiot;
        private InformacionGenerica _informacionGenerica;
        private TipoPersonaSAT _tiposPersonasSAT;
        private TipoProveedor _tipo;
        private TipoEntregaProveedor _tipoentrega;
        private string _observaciones;

        private int _claveEmpresaR;
        private int _claveSucursalR;

        /// <summary>
        /// _rfcValido is stored on its own and is not recomputed when _rfc changes.
        /// </summary>
        private bool _rfcValido;
        private string _codigoContable;
        private int _directorio;
        /// <summary>
        /// Nine Disponible slots with no behaviour of their own; their properties set the value
        /// without raising change notifications.
        /// </summary>
        private Disponible _disponible1;
        private Disponible _disponible2;
        private Disponible _disponible3;
        private Disponible _disponible4;
        private Disponible _disponible5;
        private Disponible _disponible6;
        private Disponible _disponible7;
        private Disponible _disponible8;
        private Disponible _disponible9;
        private ListaContacto _contactos;
        private TipoOpTercero _tiposOpTerceros;
        private DiotOperacion _operacion;
        /// <summary>
        /// _porcDescuento is a decimal, while _porcDescuentoAdicional is kept as a string and is
        /// neither parsed nor validated in this class.
        /// </summary>
        private decimal _porcDescuento;
        private string _porcDescuentoAdicional;
        private TipoProveedorTipo _tipoDiot;
        /// <summary>
        /// _proveedorCartera holds a ProveedorDTO, the smaller supplier type, rather than another
        /// Proveedor; the constructor does not set it.
        /// </summary>
        private ProveedorDTO _proveedorCartera;
        private ConceptoIngresoEgresoTesoreria _conceptoPago;
        private bool _noGeneraMovimientoCXP;
        private string _tax;
        /// <summary>
        /// _porcDescPontoPago and _diasPontoPago are stored separately; neither is checked against
        /// the other or against any range here.
        /// </summary>
        private decimal _porcDescPontoPago;
        private int _diasPontoPago;
        /// <summary>
        /// TelefonosCRM and CorreosCRM are each held as one string; this class does no splitting or
        /// format check.
        /// </summary>
        private string _telefonosCRM;
        private string _correosCRM;
        private bool _aplicaEstimuloFiscal;
        private bool _preguntaAplicaEstimulo;
        private ArticuloImpuestoAplicable _impuesto;
        private string _codigoExtra;
        /// <summary>
        /// Bank slot 1 is _banco1, _cuenta1, _claveBancaria1, _sucursal1 and _referenciaBancaria1,
        /// and the fields ending in 2 and 3 form slots 2 and 3; each slot also has a matching
        /// _tipoCuentaN, _monedaN, _aliasN and _importeMaximoN further down.
        /// </summary>
        private Banco _banco1;
        private string _cuenta1;
        private string _claveBancaria1;
        /// <summary>
        /// _sucursal1 is a plain int, unrelated to the SucursalDTO held in _sucursal and exposed as
        /// Sucursal.
        /// </summary>
        private int _sucursal1;
        private string _referenciaBancaria1;
        /// <summary>
        /// The three Correo fields are separate from CorreosCRM; nothing here copies values between
        /// them.
        /// </summary>
        private string _correo1;
        private string _correo2;
        private string _correo3;
        private Banco _banco2;
        private string _cuenta2;
        private string _claveBancaria2;
        private int _sucursal2;
        private string _referenciaBancaria2;
        private Banco _banco3;
        private string _cuenta3;
        private string _claveBancaria3;
        private int _sucursal3;
        private string _referenciaBancaria3;
        private c_RegimenFiscal _regimenSAT;
        private InformacionMedicaCompraEspecialidad _especialidad;
        private bool _noGeneraDIOT;
        private int _tipoCuenta1;
        private int _tipoCuenta2;
        private int _tipoCuenta3;
        /// <summary>
        /// _moneda1 to _moneda3 are int values for the bank slots, separate from the Moneda object
        /// in _moneda that MonedaNormalCompra exposes.
        /// </summary>
        private int _moneda1;
        private int _moneda2;
        private int _moneda3;
        private string _alias1;
        private string _alias2;
        private string _alias3;
        /// <summary>
        /// No bound is enforced on the three _importeMaximo values; any decimal, including zero or
        /// a negative amount, is accepted.
        /// </summary>
        private decimal _importeMaximo1;
        private decimal _importeMaximo2;
        private decimal _importeMaximo3;
        /// <summary>
        /// Setters in this class store first and then call RaisePropertyChange with the property
        /// name, with no equality check, so assigning the same value again still raises the
        /// notification.
        /// </summary>
        public ArticuloImpuestoAplicable Impuesto { get { return _impuesto; } set { _impuesto = value; RaisePropertyChange("Impuesto"); } }
        public string CodigoExtra { get { return _codigoExtra; } set { _codigoExtra = value; RaisePropertyChange("CodigoExtra"); } }
        public bool PreguntaAplicaEstimulo { get { return _preguntaAplicaEstimulo; } set { _preguntaAplicaEstimulo = value; RaisePropertyChange("PreguntaAplicaEstimulo"); } }

        public Banco Banco1 { get { return _banco1; } set { _banco1 = value; RaisePropertyChange("Banco1"); } }
        public int DiasPontoPago { get { return _diasPontoPago; } set { _diasPontoPago = value; RaisePropertyChange("DiasPontoPago"); } }

        public string Cuenta1 { get { return _cuenta1; } set { _cuenta1 = value; RaisePropertyChange("Cuenta1"); } }

        public string ClaveBancaria1 { get { return _claveBancaria1; } set { _claveBancaria1 = value; RaisePropertyChange("ClaveBancaria1"); } }

        public int Sucursal1 { get { return _sucursal1; } set { _sucursal1 = value; RaisePropertyChange("Sucursal1"); } }

        public string ReferenciaBancaria1 { get { return _referenciaBancaria1; } set { _referenciaBancaria1 = value; RaisePropertyChange("ReferenciaBancaria1"); } }

        public string Correo1 { get { return _correo1; } set { _correo1 = value; RaisePropertyChange("Correo1"); } }

        public string Correo2 { get { return _correo2; } set { _correo2 = value; RaisePropertyChange("Correo2"); } }

        public string Correo3 { get { return _correo3; } set { _correo3 = value; RaisePropertyChange("Correo3"); } }

        /// <summary>
        /// TipoDiot holds a TipoProveedorTipo and is independent of Tipo, which holds a
        /// TipoProveedor; changing one does not touch the other.
        /// </summary>
        public TipoProveedorTipo TipoDiot
        {
            get
            {
                return _tipoDiot;
            }
            set
            {
                _tipoDiot = value;
                RaisePropertyChange("TipoDiot");
            }
        }

        public Banco Banco2 { get { return _banco2; } set { _banco2 = value; RaisePropertyChange("Banco2"); } }

        public string Cuenta2 { get { return _cuenta2; } set { _cuenta2 = value; RaisePropertyChange("Cuenta2"); } }

        public string ClaveBancaria2 { get { return _claveBancaria2; } set { _claveBancaria2 = value; RaisePropertyChange("ClaveBancaria2"); } }

        public int Sucursal2 { get { return _sucursal2; } set { _sucursal2 = value; RaisePropertyChange("Sucursal2"); } }

        public string ReferenciaBancaria2 { get { return _referenciaBancaria2; } set { _referenciaBancaria2 = value; RaisePropertyChange("ReferenciaBancaria2"); } }
        public Banco Banco3 { get { return _banco3; } set { _banco3 = value; RaisePropertyChange("Banco3"); } }

        public string Cuenta3 { get { return _cuenta3; } set { _cuenta3 = value; RaisePropertyChange("Cuenta3"); } }

        public string ClaveBancaria3 { get { return _claveBancaria3; } set { _claveBancaria3 = value; RaisePropertyChange("ClaveBancaria3"); } }

        public int Sucursal3 { get { return _sucursal3; } set { _sucursal3 = value; RaisePropertyChange("Sucursal3"); } }

        public string ReferenciaBancaria3 { get { return _referenciaBancaria3; } set { _referenciaBancaria3 = value; RaisePropertyChange("ReferenciaBancaria3"); } }

        public c_RegimenFiscal RegimenSAT { get { return _regimenSAT; } set { _regimenSAT = value; RaisePropertyChange("RegimenSAT"); } }

        public bool AplicaEstimuloFiscal { get { return _aplicaEstimuloFiscal; } set { _aplicaEstimuloFiscal = value; RaisePropertyChange("AplicaEstimuloFiscal"); } }

        /// <summary>
        /// No range check: a value such as 150 or -5 is stored as given, and DiasPontoPago is not
        /// consulted when this changes.
        /// </summary>
        public decimal PorcDescPontoPago
        {
            get { return _porcDescPontoPago; }
            set { _porcDescPontoPago = value; RaisePropertyChange("PorcDescPontoPago"); }
        }

        public string Tax
        {
            get { return _tax; }
            set
            {
                _tax = value;
                RaisePropertyChange("Tax");
            }
        }

        /// <summary>
        /// Setting Id raises only "Id"; Clave, Empresa and Sucursal stay as they were.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string TelefonosCRM { get { return _telefonosCRM; } set { _telefonosCRM = value; RaisePropertyChange("TelefonosCRM"); } }
        public string CorreosCRM { get { return _correosCRM; } set { _correosCRM = value; RaisePropertyChange("CorreosCRM"); } }

        /// <summary>
        /// PorcDescuento accepts any decimal; PorcDescuentoAdicional below is a separate string,
        /// and neither is derived from the other.
        /// </summary>
        public decimal PorcDescuento { get { return _porcDescuento; } set { _porcDescuento = value; RaisePropertyChange("PorcDescuento"); } }
        public InformacionMedicaCompraEspecialidad Especialidad { get { return _especialidad; } set { _especialidad = value; RaisePropertyChange("Especialidad"); } }

        public bool NoGeneraDIOT { get { return _noGeneraDIOT; } set { _noGeneraDIOT = value; RaisePropertyChange("NoGeneraDIOT"); } }

        public string PorcDescuentoAdicional
        {
            get { return _porcDescuentoAdicional; }
            set
            {
                _porcDescuentoAdicional = value;
                RaisePropertyChange("PorcDescuentoAdicional");
            }
        }
        /// <summary>
        /// ProveedorCartera is a ProveedorDTO that neither constructor here assigns, so it reads
        /// null on a new instance until something sets it.
        /// </summary>
        public ProveedorDTO ProveedorCartera { get { return _proveedorCartera; } set { _proveedorCartera = value; RaisePropertyChange("ProveedorCartera"); } }
        public ConceptoIngresoEgresoTesoreria ConceptoPago { get { return _conceptoPago; } set { _conceptoPago = value; RaisePropertyChange("ConceptoPago"); } }
        public bool NoGeneraMovimientoCXP
		{
            get { return _noGeneraMovimientoCXP; }
            set
            {
                _noGeneraMovimientoCXP = value;
                RaisePropertyChange("NoGeneraMovimientoCXP");
            }
        }

        public FormaPago FormaPago
        {
            get { return _formaPago; }
            set
            {
                _formaPago = value;
                RaisePropertyChange("FormaPago");
            }
        }
        /// <summary>
        /// Virtual, and the constructor calls its getter and setter, so an override in a derived
        /// class runs before that class's own constructor body and must not depend on state set
        /// there.
        /// </summary>
        public virtual MetodoPago MetodoPago
        {
            get { return _metodoPago; }
            set
            {
                _metodoPago = value;
                RaisePropertyChange("MetodoPago");
            }
        }
        public Nacionalidad Nacionalidad
        {
            get { return _nacionalidad; }
            set
            {
                _nacionalidad = value;
                RaisePropertyChange("Nacionalidad");
            }
        }
        /// <summary>
        /// Backed by _moneda, not by the Moneda1 to Moneda3 ints; the notification name is
        /// "MonedaNormalCompra", which matches the property, not the field.
        /// </summary>
        public Moneda MonedaNormalCompra
        {
            get { return _moneda; }
            set
            {
                _moneda = value;

                RaisePropertyChange("MonedaNormalCompra");
            }
        }

        /// <summary>
        /// Also virtual and also called from the constructor, so overrides face the same limit as
        /// MetodoPago.
        /// </summary>
        public virtual ConductoEntrega ConductoEntrega
        {
            get { return _conductoEntrega; }
            set
            {
                _conductoEntrega = value;

                RaisePropertyChange("ConductoEntrega");
            }
        }

        public int? ConsignadoA
        {
            get { return _consignadoA; }
            set
            {
                _consignadoA = value;
                RaisePropertyChange("ConsignadoA");
            }
        }
        /// <summary>
        /// Null means no value has been set and differs from a limit of 0; no purchase amount is
        /// compared against it here.
        /// </summary>
        public int? LimiteCredito
        {
            get { return _limiteCredito; }
            set
            {
                _limiteCredito = value;
                RaisePropertyChange("LimiteCredito");
            }
        }
        public ClaveForma37A ClaveForma37A
        {
            get { return _claveForma37A; }
            set
            {
                _claveForma37A = value;
                RaisePropertyChange("ClaveForma37A");
            }
        }
        /// <summary>
        /// Virtual and called from the constructor. Replacing the list raises
        /// "PresupuestosCompras", but adding to or removing from the current list does not pass
        /// through this setter.
        /// </summary>
        public virtual IList<Presupuesto> PresupuestosCompras
        {
            get { return _presupuestosCompras; }
            set
            {
                _presupuestosCompras = value;
                RaisePropertyChange("PresupuestosCompras");
            }
        }
        public IList<ProveedorDiot> ProveedorDiot
        {
            get { return _proveedorDiot; }
            set
            {
                _proveedorDiot = value;
                RaisePropertyChange("ProveedorDiot");
            }
        }
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        /// <summary>
        /// Replacing Sucursal changes what ClaveSucursalR returns, but only "Sucursal" is raised
        /// here.
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        /// <summary>
        /// Replacing Empresa changes what ClaveEmpresaR returns, but only "Empresa" is raised here.
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set
            {
                _nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }
        }
        /// <summary>
        /// RfcValido is not updated when Rfc is set; it keeps whatever value was last assigned to
        /// it.
        /// </summary>
        public string Rfc
        {
            get { return _rfc; }
            set
            {
                _rfc = value;

                RaisePropertyChange("Rfc");
            }
        }
        public string Curp
        {
            get { return _curp; }
            set
            {
                _curp = value;
                RaisePropertyChange("Curp");
            }
        }
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }
        public TipoProveedor Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public ClaseProveedor Clase
        {
            get { return _clase; }
            set
            {
                _clase = value;
                RaisePropertyChange("Clase");
            }
        }
        public Grupo Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }
        public TotalReporte TotalReporte
        {
            get { return _totalReporte; }
            set
            {
                _totalReporte = value;
                RaisePropertyChange("TotalReporte");
            }
        }
        /// <summary>
        /// Unlike most properties here, this setter raises no change notification, and the
        /// constructor leaves the value null.
        /// </summary>
        public ProveedorDTO CabeceraProveedor
        {
            get { return _cabeceraProveedor; }
            set { _cabeceraProveedor = value; }
        }

        public TipoPersonaSAT TiposPersonasSAT
        {
            get { return _tiposPersonasSAT; }
            set
            {
                _tiposPersonasSAT = value;
                RaisePropertyChange("TiposPersonasSAT");
            }
        }
        public TipoEntregaProveedor TipoEntrega
        {
            get { return _tipoentrega; }
            set
            {
                _tipoentrega = value;
                RaisePropertyChange("TipoEntrega");
            }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }
        public int? CodigoNomina
        {
            get { return _codigoNomina; }
            set
            {
                _codigoNomina = value;
                RaisePropertyChange("CodigoNomina");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }



        public bool RfcValido
        {
            get { return _rfcValido; }
            set
            {
                _rfcValido = value;
                RaisePropertyChange("RfcValido");
            }
        }

        public string CodigoContable
        {
            get { return _codigoContable; }
            set
            {
                _codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        public int Directorio
        {
            get { return _directorio; }
            set
            {
                _directorio = value;
                RaisePropertyChange("Directorio");
            }
        }



        /// <summary>
        /// Replacing the list raises "Contactos"; adding or removing items in the current
        /// ListaContacto does not go through this setter.
        /// </summary>
        public ListaContacto Contactos
        {
            get { return _contactos; }
            set
            {
                _contactos = value;
                RaisePropertyChange("Contactos");
            }
        }


        // Con esta variable nos ayudara a saber la clave de la Empresa de la que es Dueña
        public int ClaveEmpresaR
        {
            // Read through Empresa instead of _claveEmpresaR, so the result follows the current
            // EmpresaDTO; for example, after Empresa is set to one whose Clave is 3, this returns
            // 3. If Empresa has been set to null, reading this throws NullReferenceException.
            get { return this.Empresa.Clave; }
            set
            {
                _claveEmpresaR = value;
                RaisePropertyChange("ClaveEmpresaR");
            }
        }
        // Con esta variable nos ayudara a saber la clave de la Sucursal de la que es la Dueña
        public int ClaveSucursalR
        {
            // Read through Sucursal in the same way: the result is the current SucursalDTO's
            // Clave, and reading throws NullReferenceException if Sucursal has been set to null.
            get { return this.Sucursal.Clave; }
            set
            {
                _claveSucursalR = value;
                RaisePropertyChange("ClaveSucursalR");
            }
        }

        /// <summary>
        /// Disponible1 to Disponible9 only store the value, with no RaisePropertyChange, so
        /// listeners are not told when they are assigned in code.
        /// </summary>
        public Disponible Disponible1
        {
            get
            {
                return _disponible1;
            }
            set
            {
                _disponible1 = value;
            }
        }

        public Disponible Disponible2
        {
            get
            {
                return _disponible2;
            }
            set
            {
                _disponible2 = value;
            }
        }

        public Disponible Disponible3
        {
            get
            {
                return _disponible3;
            }
            set
            {
                _disponible3 = value;
            }
        }

        public Disponible Disponible4
        {
            get
            {
                return _disponible4;
            }
            set
            {
                _disponible4 = value;
            }
        }

        public Disponible Disponible5
        {
            get
            {
                return _disponible5;
            }
            set
            {
                _disponible5 = value;
            }
        }

        public Disponible Disponible6
        {
            get
            {
                return _disponible6;
            }
            set
            {
                _disponible6 = value;
            }
        }

        public Disponible Disponible7
        {
            get
            {
                return _disponible7;
            }
            set
            {
                _disponible7 = value;
            }
        }

        public Disponible Disponible8
        {
            get
            {
                return _disponible8;
            }
            set
            {
                _disponible8 = value;
            }
        }

        public Disponible Disponible9
        {
            get
            {
                return _disponible9;
            }
            set
            {
                _disponible9 = value;
            }
        }

        public DiotOperacion Operacion
        {
            get { return _operacion; }
            set
            {
                _operacion = value;
                RaisePropertyChange("Operacion");
            }
        }

        public TipoOpTercero TiposOpTerceros
        {
            get { return _tiposOpTerceros; }
            set
            {
                _tiposOpTerceros = value;
                RaisePropertyChange("TiposOpTerceros");
            }
        }

        /// <summary>
        /// TipoCuenta1 to TipoCuenta3 and Moneda1 to Moneda3 are plain ints with no range check;
        /// each reads 0 until assigned.
        /// </summary>
        public int TipoCuenta1
        {
            get { return _tipoCuenta1; }
            set
            {
                _tipoCuenta1 = value;
                RaisePropertyChange("TipoCuenta1");
            }
        }

        public int TipoCuenta2
        {
            get { return _tipoCuenta2; }
            set
            {
                _tipoCuenta2 = value;
                RaisePropertyChange("TipoCuenta2");
            }
        }

        public int TipoCuenta3
        {
            get { return _tipoCuenta3; }
            set
            {
                _tipoCuenta3 = value;
                RaisePropertyChange("TipoCuenta3");
            }
        }

        public int Moneda1
        {
            get { return _moneda1; }
            set
            {
                _moneda1 = value;
                RaisePropertyChange("Moneda1");
            }
        }

        public int Moneda2
        {
            get { return _moneda2; }
            set
            {
                _moneda2 = value;
                RaisePropertyChange("Moneda2");
            }
        }

        public int Moneda3
        {
            get { return _moneda3; }
            set
            {
                _moneda3 = value;
                RaisePropertyChange("Moneda3");
            }
        }

        public string Alias1
        {
            get { return _alias1; }
            set
            {
                _alias1 = value;
                RaisePropertyChange("Alias1");
            }
        }

        public string Alias2
        {
            get { return _alias2; }
            set
            {
                _alias2 = value;
                RaisePropertyChange("Alias2");
            }
        }

        public string Alias3
        {
            get { return _alias3; }
            set
            {
                _alias3 = value;
                RaisePropertyChange("Alias3");
            }
        }

        public decimal ImporteMaximo1
        {
            get { return _importeMaximo1; }
            set
            {
                _importeMaximo1 = value;
                RaisePropertyChange("ImporteMaximo1");
            }
        }

        public decimal ImporteMaximo2
        {
            get { return _importeMaximo2; }
            set
            {
                _importeMaximo2 = value;
                RaisePropertyChange("ImporteMaximo2");
            }
        }

        public decimal ImporteMaximo3
        {
            get { return _importeMaximo3; }
            set
            {
                _importeMaximo3 = value;
                RaisePropertyChange("ImporteMaximo3");
            }
        }

        /// <summary>
        /// The backing fields start null, so every check below passes for the non-virtual
        /// properties and a new empty object is created. The virtual ones go through any override.
        /// Each assignment uses the property setter, so each also raises its notification during
        /// construction.
        /// </summary>
        public Proveedor()
        {
            if (this.FormaPago == null)
            {
                this.FormaPago = new FormaPago();
            }

            if (this.MetodoPago == null)
            {
                this.MetodoPago = new MetodoPago();
            }

            if (MonedaNormalCompra == null)
            {
                MonedaNormalCompra = new Moneda();
            }

            if (this.ConductoEntrega == null)
            {
                this.ConductoEntrega = new ConductoEntrega();
            }

            // Empty Lists, so callers can Add presupuestos or DIOT rows without a null check.
            if (PresupuestosCompras == null)
            {
                PresupuestosCompras = new List<Presupuesto>();
            }

            if (this.ProveedorDiot == null)
            {
                this.ProveedorDiot = new List<ProveedorDiot>();
            }

            // Sucursal and Empresa get new DTOs so that ClaveSucursalR and ClaveEmpresaR can be
            // read on a fresh instance without throwing.
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
            if (this.Direccion == null)
            {
                this.Direccion = new Direccion();
            }
            if (Tipo == null)
            {
                Tipo = new TipoProveedor();
            }
            if (Clase == null)
            {
                Clase = new ClaseProveedor();
            }
            if (this.TotalReporte == null)
            {
                this.TotalReporte = new TotalReporte();
            }
            if (TiposPersonasSAT == null)
            {
                TiposPersonasSAT = new TipoPersonaSAT();
            }
            if (TipoEntrega == null)
            {
                TipoEntrega = new TipoEntregaProveedor();
            }
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
            // ProveedorCartera and CabeceraProveedor, both ProveedorDTO, are not defaulted here
            // and read null on a new instance.
            if (Contactos == null)
            {
                Contactos = new ListaContacto();
            }
        }
    }
}
