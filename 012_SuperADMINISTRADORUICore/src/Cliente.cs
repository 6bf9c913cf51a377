/*
 * Holds the editable state of one client record for a UI layer: identity and branch, tax data,
 * addresses, contacts, credit and sales limits, price lists, payment and delivery settings,
 * assigned users, accounting codes, visit schedules and many flags. Nearly every property wraps
 * one private field, and its setter stores the value and then calls RaisePropertyChange with the
 * property's own name so bound views can refresh; a few setters skip that call. The constructor
 * fills the core references with fresh objects and preset Ids, so those are non-null on a new
 * instance while every other reference starts null. ListaCliente groups instances in an observable
 * collection.
 */
using System;
using Eco.Handheld.Business.Silverlight.Core.Clientes;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Collections;


using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Mutable data holder with no validation: setters accept any value, including null, negative
    /// numbers and out-of-range percentages. No setter touches any field but its own. The getters
    /// of ClaveEmpresaR and ClaveSucursalR are the only ones that derive their value from other
    /// properties; every other getter returns its field. RaisePropertyChange comes from the
    /// PropertyChange base class.
    /// </summary>
    public class Cliente : PropertyChange
    {
        #region Variables


        /// <summary>
        /// Backing fields for the properties further down. Reference fields start null and value
        /// fields start at their defaults (false, 0) until something assigns them, except for the
        /// references the constructor presets. Each field is read and written through its property,
        /// but the constructor writes _tiposPersonasSAT directly.
        /// </summary>
        private TipoCalculoIVA _tipoCalculoIva;

        private Banco _banco;
        private string _numeroCuenta2;
        private string _numeroCuenta3;
        private string _numeroCuenta;
        private Int32 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Int32 _clave;
        private TipoPersonaSAT _tiposPersonasSAT;
        private String _nombre;
        private String _nombreCorto;
        private Boolean _rfcValido;
        private String _rfc;
        private String _curp;
        private Direccion _direccion;
        private ListaContacto _contactos;
        private ClaseCliente _clase;
        private TipoCliente _tipo;
        private Grupo _grupo;
        private Region _region;
        private TotalReporte _totalReporte;
        private ClienteDTO _clienteCabecera;
        /// <summary>
        /// Nullable, so "no value" is held apart from a zero amount; the same holds for
        /// _limiteVenta below.
        /// </summary>
        private Decimal? _limiteCredito;
        private Decimal? _limiteVenta;

        private Moneda _monedaNormalVenta;
        private ListaDePrecio _listaDePrecio;
        private ListaDePrecio _listaDePrecio2;
        private FormaPago _formaPago;
        private MetodoPago _metodoPago;
        private TipoEntregaCliente _tipoentrega;
        private Boolean _ivaIncluido;
        private ConductoEntrega _conductoEntrega;
        private UsuarioDTO _vendedorAsignado;
        private UsuarioDTO _vendedorAsignado2;
        private UsuarioDTO _trabajadoServicio;
        private String _observaciones;
        private String _codigoNomina;
        /// <summary>
        /// Both lists start null; the constructor does not create them, so callers must create a
        /// list before adding to it.
        /// </summary>
        private IList<Presupuesto> _presupuestosVentas;
        private IList<EspecialCliente> _especiales;
        private InformacionGenerica _informacionGenerica;
        private Boolean _noCalcularIva;

        private Int32 _claveEmpresaR;
        private Int32 _claveSucursalR;
        /// <summary>
        /// Declared above its backing field _porcentajedeSurtimientoAceptado; member order has no
        /// effect in C#. Any decimal is stored as given, so 150 or -5 is kept unchanged.
        /// </summary>
        public Decimal PorcentajedeSurtimientoAceptado
        {
            get { return _porcentajedeSurtimientoAceptado; }
            set
            {
                _porcentajedeSurtimientoAceptado = value;
                RaisePropertyChange("PorcentajedeSurtimientoAceptado");
            }
        }
        private Int32 _diasParaVencimientodePedidos;
        private Decimal _porcentajedeSurtimientoAceptado;
        #region esturamos
        private String _referenciaBancaria;
        /// <summary>
        /// DataMember marks this property for data-contract serialization. Unlike most properties
        /// here, its setter makes no RaisePropertyChange call, so setting it sends no change
        /// notification.
        /// </summary>
        [DataMember]
        public String ReferenciaBancaria
        {
            get { return _referenciaBancaria; }
            set { _referenciaBancaria = value; }
        }
        #endregion
        private CuentaVenta _cuentaVenta;
        /// <summary>
        /// Starts null; the constructor gives no default account.
        /// </summary>
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set
            {
                _cuentaVenta = value;
                RaisePropertyChange("CuentaVenta");
            }
        }
        private int _importeAutorizadoParaGasto;
        /// <summary>
        /// Held as an int, so only whole amounts fit; the setter makes no RaisePropertyChange call.
        /// </summary>
        public int ImporteAutorizadoParaGasto
        {
            get { return _importeAutorizadoParaGasto; }
            set { _importeAutorizadoParaGasto = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so reading it before any set gives a string;
        /// the setter still accepts null.
        /// </summary>
        private string _nombreTimbrar = "";
        public String NombreTimbrar
        {
            get { return _nombreTimbrar; }
            set
            {
                _nombreTimbrar = value;
                RaisePropertyChange("NombreTimbrar");
            }
        }
        #region esturamos
        private c_RegimenFiscal _regimenSAT;

        /// <summary>
        /// Starts null; unlike the payment and delivery references, the constructor gives it no
        /// default.
        /// </summary>
        public c_RegimenFiscal RegimenSAT
        {
            get { return _regimenSAT; }
            set
            {
                _regimenSAT = value;
                RaisePropertyChange("RegimenSAT");
            }
        }
        #endregion

        #endregion

        private Boolean _suspenderCredito;
        private string _codigoContable;
        private Disponible _disponible1;
        private Disponible _disponible2;
        private Disponible _disponible3;
        private Disponible _disponible4;
        private Disponible _disponible5;
        private Disponible _disponible6;
        private Disponible _disponible7;

        private Disponible _disponible8;
        private Disponible _disponible9;
        private Especial _idDisponibleFactura;
        private String _firmaAutorizacion1;
        private String _firmaAutorizacion2;
        private String _firmaAutorizacion3;
        private String _firmaAutorizacion4;
        private String _firmaAutorizacion5;
        private Boolean _aplicarDescuentoGlobal;
        private String _addenda;
        #region estuvoCliente
        private String _codigoContable2;
        private String _codigoContable3;
        private String _codigoContable4;
        private String _codigoContable5;
        private String _codigoContable6;
        private String _codigoContable7;
        private String _codigoContable8;
        private String _codigoContable9;
        private String _centroCosto;
        private Boolean _usarLayout;
        private bool _aplicaParaProntoPago;
        private string _descuento;
        private ConsignadoDTO _consignado;
        private NivelSocioEconomico _nivelSocioEconomico;
        private Boolean _noImprimirObservacionesSerie;
        private Boolean _agregoConsignadoAutomatico;
        private string _codigoRutaVenta;
        private ClienteDTO _clienteParaCartera;
        private String _otrosComentarios;

        private String _registroFiscalPaisResidencia;
        private Boolean _costoListaParaVenta;
        private Boolean _noPermitirMovimientosDeAnticipo;
        private UsuarioDTO _cobrador;

        #region equis
        /// <summary>
        /// Two sets of day flags, each running Monday to Saturday with no Sunday flag. All twelve
        /// start false.
        /// </summary>
        private Boolean _lunesC;
        private Boolean _martesC;
        private Boolean _miercolesC;
        private Boolean _juevesC;
        private Boolean _viernesC;
        private Boolean _sabadoC;

        private Boolean _lunesR;
        private Boolean _martesR;
        private Boolean _miercolesR;
        private Boolean _juevesR;
        private Boolean _viernesR;
        private Boolean _sabadoR;

        #endregion

        private DireccionSAT _direccionSAT;

        private String _telefonosCRM;
        private String _correosCRM;
        private ListaContactoCotizacion _contactosCotizacion;
        private String _numeroCuentaBanco;
        private Boolean _permiteNoPorDefinirENPPD;
        private DepartamentoCliente _departamento;
        private Boolean _actualizadoOffline;
        private Boolean _modificadoOffline;

        private string _correoAvisoEntrega;
        private decimal _margenMinimo;
        private bool _suspenderCreditoAutomatico;
        private bool _solicitaDepartamento;
        private string _codigoTarjetaPuntos;
        private Decimal _saldoDisponible;
        #endregion

        #region propiedades



        /// <summary>
        /// Separate from SuspenderCredito: setting either flag leaves the other unchanged, and
        /// nothing here combines them.
        /// </summary>
        public bool SuspenderCreditoAutomatico
        {
            get { return _suspenderCreditoAutomatico; }
            set
            {
                _suspenderCreditoAutomatico = value;
                RaisePropertyChange("SuspenderCreditoAutomatico");
            }
        }

        /// <summary>
        /// Any decimal is accepted, negative included; no bound is enforced here.
        /// </summary>
        public decimal MargenMinimo
        {
            get { return _margenMinimo; }
            set
            {
                _margenMinimo = value;
                RaisePropertyChange("MargenMinimo");
            }
        }

        public string CorreoAvisoEntrega
        {
            get { return _correoAvisoEntrega; }
            set
            {
                _correoAvisoEntrega = value;
                RaisePropertyChange("CorreoAvisoEntrega");
            }
        }
        /// <summary>
        /// ModificadoOffline and ActualizadoOffline below are separate flags. Both start false, and
        /// nothing in this class sets either one.
        /// </summary>
        public Boolean ModificadoOffline
        {
            get { return _modificadoOffline; }
            set
            {
                _modificadoOffline = value;
                RaisePropertyChange("ModificadoOffline");
            }
        }

        public Boolean ActualizadoOffline
        {
            get { return _actualizadoOffline; }
            set
            {
                _actualizadoOffline = value;
                RaisePropertyChange("ActualizadoOffline");
            }
        }
        /// <summary>
        /// Setting this flag does not require Departamento to be set, and nothing here checks that
        /// the two agree.
        /// </summary>
        public bool SolicitaDepartamento
        {
            get { return _solicitaDepartamento; }
            set
            {
                _solicitaDepartamento = value;
                RaisePropertyChange("SolicitaDepartamento");
            }
        }
        public string CodigoTarjetaPuntos
        {
            get { return _codigoTarjetaPuntos; }
            set
            {
                _codigoTarjetaPuntos = value;
                RaisePropertyChange("CodigoTarjetaPuntos");
            }
        }
        /// <summary>
        /// Starts null; the constructor gives no default department.
        /// </summary>
        public DepartamentoCliente Departamento
        {
            get { return _departamento; }
            set
            {
                _departamento = value;
                RaisePropertyChange("Departamento");
            }
        }

        public Boolean PermiteNoPorDefinirENPPD
        {
            get { return _permiteNoPorDefinirENPPD; }
            set
            {
                _permiteNoPorDefinirENPPD = value;
                RaisePropertyChange("PermiteNoPorDefinirENPPD");
            }
        }
        #region imprimir en las 2 monedas

        private Moneda _moneda2;
        /// <summary>
        /// Separate from MonedaNormalVenta: that one is preset by the constructor, while this one
        /// starts null and changing one does not touch the other.
        /// </summary>
        public Moneda Moneda2
        {
            get
            {
                return _moneda2;
            }
            set
            {
                _moneda2 = value;
                RaisePropertyChange("Moneda2");
            }
        }


        private MetodoPago _metodoPago2;

        /// <summary>
        /// Separate from MetodoPago and starts null; the constructor presets only MetodoPago.
        /// </summary>
        public MetodoPago MetodoPago2
        {
            get { return _metodoPago2; }
            set
            {
                _metodoPago2 = value;
                RaisePropertyChange("MetodoPago2");
            }
        }

        private c_UsoCFDI _usoCFDI;


        /// <summary>
        /// Starts null; nothing here derives it from other tax fields.
        /// </summary>
        public c_UsoCFDI UsoCFDI
        {
            get { return _usoCFDI; }
            set
            {
                _usoCFDI = value;
                RaisePropertyChange("UsoCFDI");
            }
        }
        #endregion
        #region formaPagoRepsosteria
        private int _formaPagoPredefinida;

        /// <summary>
        /// An int kept apart from the FormaPago object, and the two are not kept in step: on a new
        /// instance this is 0 while FormaPago.Id has been set to 2 by the constructor.
        /// </summary>
        public int FormaPagoPredefinida
        {
            get { return _formaPagoPredefinida; }
            set
            {
                _formaPagoPredefinida = value;
                RaisePropertyChange("FormaPagoPredefinida");
            }
        }




        #endregion
        #region Datos del cliente

        private Hora _horaHastaCobranza;
        private Hora _horaHastaVisita;
        private Hora _horaDesdeVisita;
        private Hora _horaDesdeCobranza;

        /// <summary>
        /// The four Hora properties are set one at a time, and nothing here checks that a Desde
        /// value comes before its Hasta value; any pair is stored as given. All four start null.
        /// </summary>
        public Hora HoraHastaCobranza
        {
            get { return _horaHastaCobranza; }
            set
            {
                _horaHastaCobranza = value;
                RaisePropertyChange("HoraHastaCobranza");
            }
        }

        public Hora HoraHastaVisita
        {
            get { return _horaHastaVisita; }
            set
            {
                _horaHastaVisita = value;
                RaisePropertyChange("HoraHastaVisita");
            }
        }

        public Hora HoraDesdeVisita
        {
            get { return _horaDesdeVisita; }
            set
            {
                _horaDesdeVisita = value;
                RaisePropertyChange("HoraDesdeVisita");
            }
        }

        public Hora HoraDesdeCobranza
        {
            get { return _horaDesdeCobranza; }
            set
            {
                _horaDesdeCobranza = value;
                RaisePropertyChange("HoraDesdeCobranza");
            }
        }
        #endregion

        /// <summary>
        /// Separate from NumeroCuenta, NumeroCuenta2 and NumeroCuenta3 and from Banco; setting one
        /// string leaves the others unchanged.
        /// </summary>
        public string NumeroCuentaBanco
        {
            get { return _numeroCuentaBanco; }
            set
            {
                _numeroCuentaBanco = value;
                RaisePropertyChange("NumeroCuentaBanco");
            }
        }


        /// <summary>
        /// Starts null, unlike Contactos, which the constructor creates; a caller must assign a
        /// list before use.
        /// </summary>
        public ListaContactoCotizacion ContactosCotizacion
        {
            get { return _contactosCotizacion; }
            set
            {
                _contactosCotizacion = value;
                RaisePropertyChange("ContactosCotizacion");
            }
        }

        /// <summary>
        /// One string; nothing here splits it into separate numbers. CorreosCRM below works the
        /// same way.
        /// </summary>
        public String TelefonosCRM
        {
            get { return _telefonosCRM; }
            set
            {
                _telefonosCRM = value;
                RaisePropertyChange("TelefonosCRM");
            }
        }

        public String CorreosCRM
        {
            get { return _correosCRM; }
            set
            {
                _correosCRM = value;
                RaisePropertyChange("CorreosCRM");
            }
        }

        #region equis
        /// <summary>
        /// Separate from Direccion: the constructor presets Direccion with a country, while this
        /// starts null.
        /// </summary>
        public DireccionSAT DireccionSAT
        {
            get { return _direccionSAT; }
            set
            {
                _direccionSAT = value;
                RaisePropertyChange("DireccionSAT");
            }
        }





        /// <summary>
        /// First flag of the C set; MartesC through SabadoC follow the same pattern, each stored on
        /// its own.
        /// </summary>
        public Boolean LunesC
        {
            get { return _lunesC; }
            set
            {
                _lunesC = value;
                RaisePropertyChange("LunesC");
            }
        }


        public Boolean MartesC
        {
            get { return _martesC; }
            set
            {
                _martesC = value;
                RaisePropertyChange("MartesC");
            }
        }


        public Boolean MiercolesC
        {
            get { return _miercolesC; }
            set
            {
                _miercolesC = value;
                RaisePropertyChange("MiercolesC");
            }
        }

        public Boolean JuevesC
        {
            get { return _juevesC; }
            set
            {
                _juevesC = value;
                RaisePropertyChange("JuevesC");
            }
        }
        public Boolean ViernesC
        {
            get { return _viernesC; }
            set
            {
                _viernesC = value;
                RaisePropertyChange("ViernesC");
            }
        }

        public Boolean SabadoC
        {
            get { return _sabadoC; }
            set
            {
                _sabadoC = value;
                RaisePropertyChange("SabadoC");
            }
        }

        /// <summary>
        /// First flag of the R set, kept apart from the C set: setting LunesR does not change
        /// LunesC.
        /// </summary>
        public Boolean LunesR
        {
            get { return _lunesR; }
            set
            {
                _lunesR = value;
                RaisePropertyChange("LunesR");
            }
        }


        public Boolean MartesR
        {
            get { return _martesR; }
            set
            {
                _martesR = value;
                RaisePropertyChange("MartesR");
            }
        }


        public Boolean MiercolesR
        {
            get { return _miercolesR; }
            set
            {
                _miercolesR = value;
                RaisePropertyChange("MiercolesR");
            }
        }

        public Boolean JuevesR
        {
            get { return _juevesR; }
            set
            {
                _juevesR = value;
                RaisePropertyChange("JuevesR");
            }
        }
        public Boolean ViernesR
        {
            get { return _viernesR; }
            set
            {
                _viernesR = value;
                RaisePropertyChange("ViernesR");
            }
        }

        public Boolean SabadoR
        {
            get { return _sabadoR; }
            set
            {
                _sabadoR = value;
                RaisePropertyChange("SabadoR");
            }
        }

        /// <summary>
        /// Any UsuarioDTO is accepted, including the same object used for VendedorAsignado or
        /// TrabajadorServicio; starts null.
        /// </summary>
        public UsuarioDTO Cobrador
        {
            get { return _cobrador; }
            set
            {
                _cobrador = value;
                RaisePropertyChange("Cobrador");
            }
        }
        public Boolean NoPermitirMovimientosDeAnticipo
        {
            get
            { return _noPermitirMovimientosDeAnticipo; }
            set
            {
                _noPermitirMovimientosDeAnticipo = value;
                RaisePropertyChange("NoPermitirMovimientosDeAnticipo");
            }
        }

        public Boolean CostoListaParaVenta
        {
            get { return _costoListaParaVenta; }
            set
            {
                _costoListaParaVenta = value;
                RaisePropertyChange("CostoListaParaVenta");
            }
        }

        public String RegistroFiscalPaisResidencia
        {
            get { return _registroFiscalPaisResidencia; }
            set
            {
                _registroFiscalPaisResidencia = value;
                RaisePropertyChange("RegistroFiscalPaisResidencia");
            }
        }


        public String OtrosComentarios
        {
            get { return _otrosComentarios; }
            set
            {
                _otrosComentarios = value;
                RaisePropertyChange("OtrosComentarios");
            }
        }


        /// <summary>
        /// Holds a ClienteDTO rather than a Cliente, and starts null.
        /// </summary>
        public ClienteDTO ClienteParaCartera
        {
            get { return _clienteParaCartera; }
            set
            {
                _clienteParaCartera = value;
                RaisePropertyChange("ClienteParaCartera");
            }
        }
        public String CodigoRutaVenta
        {
            get { return _codigoRutaVenta; }
            set
            {
                _codigoRutaVenta = value;
                RaisePropertyChange("CodigoRutaVenta");
            }
        }

        /// <summary>
        /// Not set by the Consignado setter; the flag and the Consignado reference are kept
        /// independently.
        /// </summary>
        public Boolean AgregoConsignadoAutomatico
        {
            get { return _agregoConsignadoAutomatico; }
            set
            {
                _agregoConsignadoAutomatico = value;
                RaisePropertyChange("AgregoConsignadoAutomatico");
            }
        }

        public Boolean NoImprimirObservacionesSerie
        {
            get { return _noImprimirObservacionesSerie; }
            set
            {
                _noImprimirObservacionesSerie = value;
                RaisePropertyChange("NoImprimirObservacionesSerie");
            }
        }
        public NivelSocioEconomico NivelSocioEconomico
        {
            get { return _nivelSocioEconomico; }
            set
            {
                _nivelSocioEconomico = value;
                RaisePropertyChange("NivelSocioEconomico");
            }
        }

        public Boolean AplicarDescuentoGlobal
        {
            get { return _aplicarDescuentoGlobal; }
            set
            {
                _aplicarDescuentoGlobal = value;
                RaisePropertyChange("AplicarDescuentoGlobal");
            }
        }
        /// <summary>
        /// Starts null; nothing here creates a default.
        /// </summary>
        public ConsignadoDTO Consignado
        {
            get { return _consignado; }
            set
            {
                _consignado = value;
                RaisePropertyChange("Consignado");
            }
        }
        /// <summary>
        /// Stored as text; nothing in this class parses or checks it as a number.
        /// </summary>
        public String Descuento
        {
            get { return _descuento; }
            set
            {
                _descuento = value;
                RaisePropertyChange("Descuento");
            }
        }

        public Boolean AplicaParaProntoPago
        {
            get { return _aplicaParaProntoPago; }
            set
            {
                _aplicaParaProntoPago = value;
                RaisePropertyChange("AplicaParaProntoPago");
            }
        }
        public Boolean UsarLayout
        {
            get { return _usarLayout; }
            set
            {
                _usarLayout = value;
                RaisePropertyChange("UsarLayout");
            }
        }
        /// <summary>
        /// CodigoContable and CodigoContable2 through CodigoContable9 are nine independent strings
        /// with separate fields; setting one leaves the rest unchanged.
        /// </summary>
        public String CodigoContable
        {
            get { return _codigoContable; }
            set
            {
                _codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        public String CodigoContable2
        {
            get { return _codigoContable2; }
            set
            {
                _codigoContable2 = value;
                RaisePropertyChange("CodigoContable2");
            }
        }

        public String CodigoContable3
        {
            get { return _codigoContable3; }
            set
            {
                _codigoContable3 = value;
                RaisePropertyChange("CodigoContable3");
            }
        }

        public String CodigoContable4
        {
            get { return _codigoContable4; }
            set
            {
                _codigoContable4 = value;
                RaisePropertyChange("CodigoContable4");
            }
        }

        public String CodigoContable5
        {
            get { return _codigoContable5; }
            set
            {
                _codigoContable5 = value;
                RaisePropertyChange("CodigoContable5");
            }
        }

        public String CodigoContable6
        {
            get { return _codigoContable6; }
            set
            {
                _codigoContable6 = value;
                RaisePropertyChange("CodigoContable6");
            }
        }

        public String CodigoContable7
        {
            get { return _codigoContable7; }
            set
            {
                _codigoContable7 = value;
                RaisePropertyChange("CodigoContable7");
            }
        }

        public String CodigoContable8
        {
            get { return _codigoContable8; }
            set
            {
                _codigoContable8 = value;
                RaisePropertyChange("CodigoContable8");
            }
        }

        public String CodigoContable9
        {
            get { return _codigoContable9; }
            set
            {
                _codigoContable9 = value;
                RaisePropertyChange("CodigoContable9");
            }
        }

        public String CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                RaisePropertyChange("CentroCosto");
            }
        }

        /// <summary>
        /// A stored value, not computed from LimiteCredito or any other property here.
        /// </summary>
        public Decimal SaldoDisponible
        {
            get { return _saldoDisponible; }
            set
            {
                _saldoDisponible = value;
                RaisePropertyChange("SaldoDisponible");
            }
        }
        /// <summary>
        /// Independent of NoCalcularIva and IvaIncluido; nothing here reconciles the three when one
        /// changes.
        /// </summary>
        public TipoCalculoIVA TipoCalculoIva
        {
            get { return _tipoCalculoIva; }
            set
            {
                _tipoCalculoIva = value;
                RaisePropertyChange("TipoCalculoIva");
            }
        }
        /// <summary>
        /// Starts null; the NumeroCuenta strings are not tied to it.
        /// </summary>
        public Banco Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;
                RaisePropertyChange("Banco");
            }
        }

        /// <summary>
        /// Typed as Especial; virtual, so a derived class can override it.
        /// </summary>
        public virtual Especial IdDisponibleFactura
        {
            get { return _idDisponibleFactura; }
            set
            {
                _idDisponibleFactura = value;
                RaisePropertyChange("IdDisponibleFactura");
            }
        }

        /// <summary>
        /// FirmaAutorizacion1 through FirmaAutorizacion5 are five independent strings, each
        /// starting null.
        /// </summary>
        public String FirmaAutorizacion1
        {
            get { return _firmaAutorizacion1; }
            set
            {
                _firmaAutorizacion1 = value;
                RaisePropertyChange("FirmaAutorizacion1");
            }
        }

        public String FirmaAutorizacion2
        {
            get { return _firmaAutorizacion2; }
            set
            {
                _firmaAutorizacion2 = value;
                RaisePropertyChange("FirmaAutorizacion2");
            }
        }

        public String FirmaAutorizacion3
        {
            get { return _firmaAutorizacion3; }
            set
            {
                _firmaAutorizacion3 = value;
                RaisePropertyChange("FirmaAutorizacion3");
            }
        }

        public String FirmaAutorizacion4
        {
            get { return _firmaAutorizacion4; }
            set
            {
                _firmaAutorizacion4 = value;
                RaisePropertyChange("FirmaAutorizacion4");
            }
        }

        public String FirmaAutorizacion5
        {
            get { return _firmaAutorizacion5; }
            set
            {
                _firmaAutorizacion5 = value;
                RaisePropertyChange("FirmaAutorizacion5");
            }
        }

        public String NumeroCuenta
        {
            get { return _numeroCuenta; }
            set
            {
                _numeroCuenta = value;
                RaisePropertyChange("NumeroCuenta");
            }
        }

        public String NumeroCuenta2
        {
            get { return _numeroCuenta2; }
            set
            {
                _numeroCuenta2 = value;
                RaisePropertyChange("NumeroCuenta2");
            }
        }

        public String NumeroCuenta3
        {
            get { return _numeroCuenta3; }
            set
            {
                _numeroCuenta3 = value;
                RaisePropertyChange("NumeroCuenta3");
            }
        }


        #endregion




        /// <summary>
        /// Separate from Clave; both start at 0, and nothing here keeps them related.
        /// </summary>
        public virtual Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Preset by the constructor with a fresh SucursalDTO, and read by the ClaveSucursalR
        /// getter. The setter calls RaisePropertyChange only with "Sucursal", not with
        /// "ClaveSucursalR".
        /// </summary>
        public virtual SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Preset by the constructor with a fresh EmpresaDTO, and read by the ClaveEmpresaR getter.
        /// The setter calls RaisePropertyChange only with "Empresa", not with "ClaveEmpresaR", even
        /// though that getter's result depends on this value.
        /// </summary>
        public virtual EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");

            }
        }

        public virtual Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }


        /// <summary>
        /// The constructor fills this by writing _tiposPersonasSAT directly, so that write skips
        /// this setter and its RaisePropertyChange call, and also skips any override of the setter.
        /// </summary>
        public virtual TipoPersonaSAT TiposPersonasSAT
        {
            get { return _tiposPersonasSAT; }
            set
            {
                _tiposPersonasSAT = value;
                RaisePropertyChange("TiposPersonasSAT");
            }
        }

        public virtual String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public virtual String NombreCorto
        {
            get { return _nombreCorto; }
            set
            {
                _nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }
        }


        /// <summary>
        /// Not updated when Rfc changes; the flag and the string are set separately.
        /// </summary>
        public virtual Boolean RfcValido
        {
            get { return _rfcValido; }
            set
            {
                _rfcValido = value;
                RaisePropertyChange("RfcValido");
            }
        }

        public virtual Boolean IvaIncluido
        {
            get { return _ivaIncluido; }
            set
            {
                _ivaIncluido = value;
                RaisePropertyChange("IvaIncluido");
            }
        }



        /// <summary>
        /// Any string is stored as given; no format check is made here.
        /// </summary>
        public virtual String Rfc
        {
            get { return _rfc; }
            set
            {
                _rfc = value;
                RaisePropertyChange("Rfc");
            }
        }




        public virtual String Curp
        {
            get { return _curp; }
            set
            {
                _curp = value;
                RaisePropertyChange("Curp");
            }
        }



        /// <summary>
        /// Preset by the constructor with Pais and PaisNombre. Those two are set separately, and
        /// nothing here keeps them consistent when either changes later.
        /// </summary>
        public virtual Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }




        /// <summary>
        /// Created by the constructor, so it is non-null on a new instance unless a caller later
        /// assigns null.
        /// </summary>
        public virtual ListaContacto Contactos
        {
            get { return _contactos; }
            set
            {
                _contactos = value;
                RaisePropertyChange("Contactos");
            }
        }


        public virtual ClaseCliente Clase
        {
            get { return _clase; }
            set
            {
                _clase = value;
                RaisePropertyChange("Clase");
            }
        }

        public virtual TipoCliente Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public virtual Grupo Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }

        /// <summary>
        /// Not virtual, unlike most of its neighbours, so a derived class cannot override it;
        /// starts null.
        /// </summary>
        public Region Region
        {
            get { return _region; }
            set
            {
                _region = value;
                RaisePropertyChange("Region");
            }
        }

        /// <summary>
        /// Preset by the constructor with Id 9.
        /// </summary>
        public virtual TotalReporte TotalReporte
        {
            get { return _totalReporte; }
            set
            {
                _totalReporte = value;
                RaisePropertyChange("TotalReporte");
            }
        }

        /// <summary>
        /// A ClienteDTO reference; starts null.
        /// </summary>
        public virtual ClienteDTO ClienteCabecera
        {
            get { return _clienteCabecera; }
            set
            {
                _clienteCabecera = value;
                RaisePropertyChange("ClienteCabecera");
            }
        }
        public Boolean SuspenderCredito
        {
            get { return _suspenderCredito; }
            set
            {
                _suspenderCredito = value;
                RaisePropertyChange("SuspenderCredito");
            }
        }

        /// <summary>
        /// Nullable: null stays distinct from 0, and any value, negative included, is stored as
        /// given.
        /// </summary>
        public virtual Decimal? LimiteCredito
        {
            get { return _limiteCredito; }
            set
            {
                _limiteCredito = value;
                RaisePropertyChange("LimiteCredito");
            }
        }


        public Decimal? LimiteVenta
        {
            get { return _limiteVenta; }
            set
            {
                _limiteVenta = value;
                RaisePropertyChange("LimiteVenta");
            }
        }



        /// <summary>
        /// Preset by the constructor with Id 1; Moneda2 is a separate field.
        /// </summary>
        public virtual Moneda MonedaNormalVenta
        {
            get { return _monedaNormalVenta; }
            set
            {
                _monedaNormalVenta = value;
                RaisePropertyChange("MonedaNormalVenta");
            }
        }

        /// <summary>
        /// Independent of ListaDePrecio; both start null, and setting one does not affect the
        /// other.
        /// </summary>
        public ListaDePrecio ListaDePrecio2
        {
            get { return _listaDePrecio2; }
            set
            {
                _listaDePrecio2 = value;
                RaisePropertyChange("ListaDePrecio2");
            }
        }
        public virtual ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set
            {
                _listaDePrecio = value;
                RaisePropertyChange("ListaDePrecio");
            }
        }

        /// <summary>
        /// Preset by the constructor with Id 2; FormaPagoPredefinida is a separate int.
        /// </summary>
        public virtual FormaPago FormaPago
        {
            get { return _formaPago; }
            set
            {
                _formaPago = value;
                RaisePropertyChange("FormaPago");
            }
        }

        /// <summary>
        /// Preset by the constructor with Id 9.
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


        /// <summary>
        /// Backed by _tipoentrega; preset by the constructor with Id 1.
        /// </summary>
        public virtual TipoEntregaCliente TipoEntrega
        {
            get { return _tipoentrega; }
            set
            {
                _tipoentrega = value;
                RaisePropertyChange("TipoEntrega");
            }
        }



        public virtual ConductoEntrega ConductoEntrega
        {
            get { return _conductoEntrega; }
            set
            {
                _conductoEntrega = value;
                RaisePropertyChange("ConductoEntrega");
            }
        }

        /// <summary>
        /// VendedorAsignado and VendedorAsignado2 are separate references, and the same user may be
        /// placed in both; each starts null.
        /// </summary>
        public virtual UsuarioDTO VendedorAsignado
        {
            get { return _vendedorAsignado; }
            set
            {
                _vendedorAsignado = value;
                RaisePropertyChange("VendedorAsignado");
            }
        }

        public UsuarioDTO VendedorAsignado2
        {
            get { return _vendedorAsignado2; }
            set
            {
                _vendedorAsignado2 = value;
                RaisePropertyChange("VendedorAsignado2");
            }
        }


        /// <summary>
        /// Backed by _trabajadoServicio, whose name differs from the property name; the
        /// notification uses "TrabajadorServicio".
        /// </summary>
        public virtual UsuarioDTO TrabajadorServicio
        {
            get { return _trabajadoServicio; }
            set
            {
                _trabajadoServicio = value;
                RaisePropertyChange("TrabajadorServicio");
            }
        }

        public virtual String Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        public virtual String CodigoNomina
        {
            get { return _codigoNomina; }
            set
            {
                _codigoNomina = value;
                RaisePropertyChange("CodigoNomina");
            }
        }





        /// <summary>
        /// The setter calls RaisePropertyChange only when the whole list is replaced; items added
        /// or removed through the list itself do not pass through this setter.
        /// </summary>
        public virtual IList<Presupuesto> PresupuestosVentas
        {
            get { return _presupuestosVentas; }
            set
            {
                _presupuestosVentas = value;
                RaisePropertyChange("PresupuestosVentas");
            }
        }




        /// <summary>
        /// Same rule as PresupuestosVentas: only replacing the list goes through this setter. It
        /// starts null.
        /// </summary>
        public virtual IList<EspecialCliente> Especiales
        {
            get { return _especiales; }
            set
            {
                _especiales = value;
                RaisePropertyChange("Especiales");
            }
        }

        public virtual InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public string Addenda
        {
            get { return _addenda; }
            set
            {
                _addenda = value;
                RaisePropertyChange("Addenda");
            }
        }
        /// <summary>
        /// The getter ignores the stored field and derives the value from Empresa. For example, if
        /// Empresa has Clave 7, this returns 7; if Empresa is null, it returns 0.
        /// </summary>
        public int ClaveEmpresaR
        {
            get
            {
                // Guards against a null Empresa. The constructor always assigns one, so a 0 from
                // this branch means Empresa was later set to null; otherwise the result is
                // whatever Clave the current Empresa carries.
                if (this.Empresa == null)
                {
                    return 0;
                }
                return this.Empresa.Clave;
            }
            set
            {
                _claveEmpresaR = value;
                RaisePropertyChange("ClaveEmpresaR");
            }
        }

        /// <summary>
        /// Same pattern as ClaveEmpresaR, but based on Sucursal: this returns Sucursal.Clave, or 0
        /// when Sucursal is null.
        /// </summary>
        public int ClaveSucursalR
        {
            get
            {
                if (this.Sucursal == null) { return 0; }
                return this.Sucursal.Clave;
            }
            set
            {
                _claveSucursalR = value;
                RaisePropertyChange("ClaveSucursalR");
            }
        }
        public virtual Boolean NoCalcularIva
        {
            get { return _noCalcularIva; }
            set
            {
                _noCalcularIva = value;
                RaisePropertyChange("NoCalcularIva");
            }
        }

        /// <summary>
        /// Any int is accepted, zero and negative values included.
        /// </summary>
        public int DiasParaVencimientodePedidos
        {
            get { return _diasParaVencimientodePedidos; }
            set
            {
                _diasParaVencimientodePedidos = value;
                RaisePropertyChange("DiasParaVencimientodePedidos");
            }
        }


        /// <summary>
        /// Disponible1 through Disponible9 are nine independent slots. None is preset by the
        /// constructor, so each starts null, and after a set the field holds the value that was
        /// passed.
        /// </summary>
        public Disponible Disponible1
        {
            get { return _disponible1; }
            set
            {
                if (_disponible1 == null)
                {
                    _disponible1 = new Disponible();
                }
                _disponible1 = value;
                RaisePropertyChange("Disponible1");


            }
        }


        public Disponible Disponible2
        {
            get { return _disponible2; }
            set
            {
                if (_disponible2 == null)
                {
                    _disponible2 = new Disponible();
                }
                _disponible2 = value;
                RaisePropertyChange("Disponible2");


            }

        }
        public Disponible Disponible3
        {
            get { return _disponible3; }
            set
            {
                if (_disponible3 == null)
                {
                    _disponible3 = new Disponible();
                }
                _disponible3 = value;
                RaisePropertyChange("Disponible3");
            }
        }
        public Disponible Disponible4
        {
            get { return _disponible4; }
            set
            {
                if (_disponible4 == null)
                {
                    _disponible4 = new Disponible();
                }
                _disponible4 = value;
                RaisePropertyChange("Disponible4");

            }
        }

        public Disponible Disponible5
        {
            get { return _disponible5; }
            set
            {
                if (_disponible5 == null)
                {
                    _disponible5 = new Disponible();
                }
                _disponible5 = value;
                RaisePropertyChange("Disponible5");

            }
        }
        public Disponible Disponible6
        {
            get { return _disponible6; }
            set
            {
                if (_disponible6 == null)
                {
                    _disponible6 = new Disponible();
                }
                _disponible6 = value;
                RaisePropertyChange("Disponible6");
            }
        }
        public Disponible Disponible7
        {
            get { return _disponible7; }
            set
            {
                if (_disponible7 == null)
                {
                    _disponible7 = new Disponible();
                }
                _disponible7 = value;
                RaisePropertyChange("Disponible7");
            }
        }
        public Disponible Disponible8
        {
            get { return _disponible8; }
            set
            {
                if (_disponible8 == null)
                {
                    _disponible8 = new Disponible();
                }
                _disponible8 = value;
                RaisePropertyChange("Disponible8");
            }
        }
        public Disponible Disponible9
        {
            get { return _disponible9; }
            set
            {
                if (_disponible9 == null)
                {
                    _disponible9 = new Disponible();
                }
                _disponible9 = value;
                RaisePropertyChange("Disponible9");
            }
        }

        /// <summary>
        /// No access modifier is given, so the field is private by default in C#.
        /// </summary>
        string _correoAutoFacturacion;
        public string CorreoAutoFacturacion
        {
            get { return _correoAutoFacturacion; }
            set
            {
                _correoAutoFacturacion = value;
                RaisePropertyChange("CorreoAutoFacturacion");

            }
        }
        #endregion

        /// <summary>
        /// Fills the core references so that a new record can be edited or bound without null
        /// checks on them. References that are not listed here, such as Grupo, Region,
        /// ListaDePrecio, Banco, Cobrador and the vendors, stay null.
        /// </summary>
        public Cliente()
        {
            // Many of these properties are virtual. A derived class's overrides therefore run
            // here, before that class's own constructor body, and each null check tests what the
            // override returns.
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            // Unlike the other defaults, this one writes the field directly instead of using the
            // setter, so no RaisePropertyChange call is made for TiposPersonasSAT.
            if (TiposPersonasSAT == null)
            {
                _tiposPersonasSAT = new TipoPersonaSAT();
            }

            // The setter calls RaisePropertyChange before Id is set on the next line, so at that
            // moment the new ClaseCliente still has its default Id. Tipo, TotalReporte,
            // MonedaNormalVenta, FormaPago, MetodoPago, TipoEntrega and ConductoEntrega follow the
            // same set-then-assign order.
            if (Clase == null)
            {
                Clase = new ClaseCliente();
                Clase.Id = 1;
            }

            if (Tipo == null)
            {
                Tipo = new TipoCliente();
                Tipo.Id = 1;
            }


            // Pais and PaisNombre are assigned one after the other on the new Direccion; nothing
            // here links the number to the name.
            if (this.Direccion == null)
            {
                this.Direccion = new Direccion();
                this.Direccion.Pais = 1;
                this.Direccion.PaisNombre = "Mexico";
            }

            if (Contactos == null)
            {
                Contactos = new ListaContacto();
            }

            // Presets Id 9, the same number MetodoPago receives below. The two are unrelated
            // objects that happen to share the value.
            if (this.TotalReporte == null)
            {
                this.TotalReporte = new TotalReporte();
                this.TotalReporte.Id = 9;
            }



            if (MonedaNormalVenta == null)
            {
                MonedaNormalVenta = new Moneda();
                MonedaNormalVenta.Id = 1;
            }

            // Sets the FormaPago object only; FormaPagoPredefinida stays 0.
            if (this.FormaPago == null)
            {
                this.FormaPago = new FormaPago();
                this.FormaPago.Id = 2;
            }

            if (this.MetodoPago == null)
            {
                this.MetodoPago = new MetodoPago();
                this.MetodoPago.Id = 9;
            }

            if (TipoEntrega == null)
            {
                TipoEntrega = new TipoEntregaCliente();
                TipoEntrega.Id = 1;
            }

            // Last default. After this point, every reference preset by the constructor is
            // non-null.
            if (this.ConductoEntrega == null)
            {
                this.ConductoEntrega = new ConductoEntrega();
                this.ConductoEntrega.Id = 1;
            }
        }
    }

    /// <summary>
    /// Adds no members. Because it derives from ObservableCollection, adding, removing or replacing
    /// a Cliente raises collection-change notifications, while changes to a Cliente's own
    /// properties go through that Cliente's setters.
    /// </summary>
    public class ListaCliente : ObservableCollection<Cliente>
    {

    }
}
