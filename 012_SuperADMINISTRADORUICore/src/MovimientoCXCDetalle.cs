/*
 * MovimientoCXCDetalle holds one detail line of a receivables movement: cargo and abono amounts,
 * related documents, payment method, bank and account data for company and client, dates and
 * users. Each setter calls RaisePropertyChange under the property's name. Read-only Render
 * properties turn those values into display text: amounts as #,##0.00, dates, keys of linked
 * objects, and an "Agregar" prompt where a PPD line still lacks a value. Importe has no value of
 * its own and is routed to ImporteCargo or ImporteAbono by CargoAbono. The constructor fills most
 * reference properties with new empty objects.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoCXCDetalle : PropertyChange
    {
        private long _id;
        private CuentaDeCuentaPorCobrar _CXC;
        private ClienteDTO _cliente;
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoCargoAbono;
        private string _docuSerie;
        private long _docuNumero;
        private int _idEmpresa;
        private int _idSucursal;
        private bool _movimientoAutomatico;
        private string _docuAfectaSerie;
        private long _docuAfectaNumero;
        /// <summary>
        /// Cargo and abono amounts are kept apart; _importe only caches whichever of them the
        /// Importe getter last picked or the setter last wrote.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        private decimal _importe;
        private decimal _impMonedaExtranjera;
        private Moneda _moneda;
        private int _numPagos;
        private UsuarioDTO _usuario;
        private DateTime? _fechaVencimiento;
        private DateTime? _fechaDeposito;
        private decimal _importePagar;
        /// <summary>
        /// Only the exact string "C" selects the cargo side in Importe; null, "A" or any other text
        /// selects abono.
        /// </summary>
        private string _cargoAbono;
        private MovimientoCXC _movimientoCXC;
        private VentaCXCDetalle _venta;
        private int? _orden;
        private decimal _importeAbonado;
        private string _formaPago;
        private string _facturaProveedor;
        private DateTime? _fechaCancelacion;
        private MetodoPagoIngreso _metodo;
        private Chequera _chequera;
        private decimal _diferencia;
        private decimal _importeFactura;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private string _folioPago;
        private Int32 _idMovimientoCXC;
        private Boolean _usadoEfectivo;
        private CuentaTesoreriaNivel _cuentaTesoreria;
        private DateTime? _fechaAplicacion;
        private UsuarioDTO _cobrador;
        private Boolean _complementoPago;        
        private String _bancoEmpresa;
        private String _bancoEmpresaRfc;
        private String _cuentaBancariaEmpresa;
        private String _bancoCliente;
        private String _bancoClienteRfc;
        private String _cuentaBancariaCliente;
        /// <summary>
        /// Gates the PPD render properties: while false, FechaPagoRender, EsPPDRender and the four
        /// bank and account renders all return an empty string.
        /// </summary>
        private Boolean _esPPD;
        private int _esMigracionPPD;
        private string _uuidMigracion;
        private int _numeroParcialidad;
        private DateTime? _fechaPago;
        /// <summary>
        /// Time of payment kept as free text; FechaPagoRender splices it into a date format string.
        /// </summary>
        private string _horaPago;
        private decimal _importeTraspasado;
        private UsuarioDTO _trabajador;
        
        
        public Int32 NumeroParcialidad 
        {
            get { return _numeroParcialidad; }
            set { _numeroParcialidad = value;; RaisePropertyChange("NumeroParcialidad"); }
        }

        public String UuidMigracion
        {
            get { return _uuidMigracion; }
            set { _uuidMigracion = value; RaisePropertyChange("UuidMigracion"); }
        }

        public UsuarioDTO Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }


        /// <summary>
        /// Shows "" for a non-PPD line and "Agregar" for a PPD line with no FechaPago. With a date,
        /// it formats dd/MM/yyyy followed by either the fixed text 12:00:00 or HoraPago. Because
        /// HoraPago becomes part of the format string, its characters are read as custom format
        /// specifiers: digits pass through as text, and ':' becomes the current culture's time
        /// separator. So HoraPago "10:30" yields the date followed by 10:30 under a culture that
        /// uses ':'.
        /// </summary>
        public String FechaPagoRender
        {
            get
            {
                String _fechaPagoRender = "Agregar";
                if (EsPPD)
                {
                    if (FechaPago.HasValue)
                    {
                        if (String.IsNullOrEmpty(HoraPago))
                        {
                            // Reads the backing field, the same value FechaPago.HasValue just
                            // checked.
                            _fechaPagoRender = _fechaPago.Value.ToString("dd/MM/yyyy 12:00:00");
                        }
                        else
                        {                            
                            _fechaPagoRender = _fechaPago.Value.ToString("dd/MM/yyyy " + HoraPago);
                        }                        
                    }
                }
                else
                {
                    _fechaPagoRender = "";
                }

                return _fechaPagoRender;
            }
        }

        public Int32 EsMigracionPPD 
        {
            get { return _esMigracionPPD; }
            set { _esMigracionPPD = value; RaisePropertyChange("EsMigracionPPD"); }
        }


        public String HoraPago
        {
            get { return _horaPago; }
            set { _horaPago = value; RaisePropertyChange("HoraPago"); }
        }
		
		        
        /// <summary>
        /// Also read by FechaPagoRender; while this is null a PPD line shows "Agregar" whatever
        /// HoraPago holds.
        /// </summary>
        public DateTime? FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; RaisePropertyChange("FechaPago"); }
        }
		
        
        public Boolean EsPPD
        {
            get { return _esPPD; }
            set { _esPPD = value; RaisePropertyChange("EsPPD"); }
        }

        public String EsPPDRender 
        {
            get 
            { 
                if (!EsPPD)
                {
                    return "";
                }
                return "PPD"; 
            }
        }

        public Boolean ComplementoPago
        {
            get { return _complementoPago; }
            set { _complementoPago = value; RaisePropertyChange("ComplementoPago"); }
        }

        public String CuentaBancariaCliente 
        {
            get { return _cuentaBancariaCliente; }
            set { _cuentaBancariaCliente = value; RaisePropertyChange("CuentaBancariaCliente"); }
        }

        /// <summary>
        /// Shows the client account for PPD lines. It returns "" when the line is not PPD, or when
        /// the concept's Clave is nonzero and below 100 (for example, Clave 5). With Clave 0, or
        /// Clave 100 and above, it falls through to the stored account, or to "Agregar" when that
        /// is null or empty. A null concept skips the Clave test entirely.
        /// </summary>
        public String CuentaBancariaClienteRender
        {
            get 
            {
                if(!EsPPD)
                {
                    return "";
                }

                if (ConceptoCargoAbonoCXC != null)
                {
                    if (ConceptoCargoAbonoCXC.Clave != 0 && ConceptoCargoAbonoCXC.Clave < 100)
                    {
                        return "";
                    }
                }
                if (!String.IsNullOrEmpty(this.CuentaBancariaCliente))
                {
                    return this.CuentaBancariaCliente;
                }
                return "Agregar";
            }
        }

        public String BancoClienteRfc
        {
            get { return _bancoClienteRfc; }
            set { _bancoClienteRfc = value; RaisePropertyChange("BancoClienteRfc"); }
        }


        public String BancoCliente
        {
            get { return _bancoCliente; }
            set { _bancoCliente = value; RaisePropertyChange("BancoCliente"); }
        }


        /// <summary>
        /// Same gating as CuentaBancariaClienteRender, applied to BancoCliente.
        /// </summary>
        public String BancoClienteRender
        {
            get
            {
                if (!EsPPD)
                {
                    return "";
                }

                if (ConceptoCargoAbonoCXC != null)
                {
                    if (ConceptoCargoAbonoCXC.Clave != 0 && ConceptoCargoAbonoCXC.Clave < 100)
                    {
                        return "";
                    }
                }
                if (!String.IsNullOrEmpty(BancoCliente))
                {
                    return BancoCliente;
                }
                return "Agregar";
            }
        }


        public String CuentaBancariaEmpresa
        {
            get { return _cuentaBancariaEmpresa; }
            set { _cuentaBancariaEmpresa = value; RaisePropertyChange("CuentaBancariaEmpresa"); }
        }

        /// <summary>
        /// Unlike the other render getters, this one writes. In the nonzero-Clave-below-100 case,
        /// and whenever BancoEmpresa is null or empty, it sets CuentaBancariaEmpresa to "" through
        /// the setter, which raises its change notice. So with BancoEmpresa empty and any stored
        /// account, reading this clears the account and returns "Agregar". A non-PPD line returns
        /// before any write and keeps its account.
        /// </summary>
        public String CuentaBancariaEmpresaRender
        {
            get 
            {
                if (!EsPPD)
                {
                    return "";
                }
                if (ConceptoCargoAbonoCXC != null)
                {
                    if (ConceptoCargoAbonoCXC.Clave != 0 && ConceptoCargoAbonoCXC.Clave < 100)
                    {
                        CuentaBancariaEmpresa = "";
                        return "";
                    }
                }

                if (String.IsNullOrEmpty(BancoEmpresa))
                {
                    CuentaBancariaEmpresa = "";
                }

                if (!String.IsNullOrEmpty(CuentaBancariaEmpresa))
                {
                    return CuentaBancariaEmpresa;
                }
                return "Agregar";
            }
        }

        
        public String BancoEmpresa
        {
            get { return _bancoEmpresa; }
            set { _bancoEmpresa = value; RaisePropertyChange("BancoEmpresa"); }
        }

        /// <summary>
        /// Not gated by EsPPD: any line, PPD or not, with no FormaPago shows "Agregar".
        /// </summary>
        public String FormaPagoRender
        {
            get 
            {
                if (String.IsNullOrEmpty(this.FormaPago))
                {
                    return "Agregar";
                }
                return this.FormaPago;
            }
        }

        /// <summary>
        /// Same gating as BancoClienteRender, over BancoEmpresa; unlike
        /// CuentaBancariaEmpresaRender, it changes nothing.
        /// </summary>
        public String BancoEmpresaRender
        {
            get 
            {
                if (!EsPPD)
                {
                    return "";
                }

                if (ConceptoCargoAbonoCXC != null)
                {
                    if (ConceptoCargoAbonoCXC.Clave != 0 && ConceptoCargoAbonoCXC.Clave < 100)
                    {
                        return "";
                    }
                }

                if (!String.IsNullOrEmpty(BancoEmpresa))
                {
                    return BancoEmpresa;
                }
                return "Agregar";
            }
        }

        public String BancoEmpresaRfc
        {
            get { return _bancoEmpresaRfc; }
            set { _bancoEmpresaRfc = value; RaisePropertyChange("BancoEmpresaRfc"); }
        }

        public CuentaTesoreriaNivel CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; RaisePropertyChange("CuentaTesoreria"); }
        }

        public DateTime? FechaAplicacion
        {
            get { return _fechaAplicacion; }
            set { _fechaAplicacion = value; RaisePropertyChange("FechaAplicacion"); }
        }

        public Boolean UsadoEfectivo
        {
            get { return _usadoEfectivo; }
            set { _usadoEfectivo = value; RaisePropertyChange("UsadoEfectivo"); }
        }

        public Int32 IdMovimientoCXC 
        {
            get { return _idMovimientoCXC; }
            set { _idMovimientoCXC = value; RaisePropertyChange("IdMovimientoCXC"); }
        }

        public String FolioPago
        {
            get { return _folioPago; }
            set { _folioPago = value; RaisePropertyChange("FolioPago"); }
        }

        public TipoComprobanteVentaDTO TipoComprobante 
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }

        public decimal ImporteFactura
        {
            get { return _importeFactura; }
            set { _importeFactura = value; RaisePropertyChange("ImporteFactura"); }
        }

        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; RaisePropertyChange("Diferencia"); }
        }

        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; RaisePropertyChange("Metodo"); }
        }

        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value; RaisePropertyChange("Chequera"); }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; RaisePropertyChange("IdSucursal"); }
        }

        public CuentaDeCuentaPorCobrar CXC
        {
            get { return _CXC; }
            set { _CXC = value; RaisePropertyChange("CXC"); }
        }

        /// <summary>
        /// Shows the Cobrador's name, not the Usuario's. Cobrador is not created by the
        /// constructor, so the null check matters on fresh lines, and the string concatenation
        /// turns a null Nombre into empty text.
        /// </summary>
        public String renderUsuario
        {
            get {
                if (Cobrador != null)
                {
                    return Cobrador.Nombre+"";
                }
                return ""; 
            }
        }
        
        /// <summary>
        /// CXC is created by the constructor, so "" appears here only after CXC has been set to
        /// null; ConceptoCargoAbonoCXCRender behaves the same way.
        /// </summary>
        public String CXCRender
        {
            get
            {
                if (CXC == null)
                {
                    return "";
                }                
                return CXC.Clave.ToString();
            }
        }

        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        public ConceptoCargoAbonoCuentaPorCobrar ConceptoCargoAbonoCXC
        {
            get { return _conceptoCargoAbono; }
            set { _conceptoCargoAbono = value; RaisePropertyChange("ConceptoCargoAbonoCXC"); }
        }

        public String ConceptoCargoAbonoCXCRender
        {
            get 
            {
                if (ConceptoCargoAbonoCXC == null)
                {
                    return "";
                }
                return ConceptoCargoAbonoCXC.Clave.ToString(); 
            }
        }

        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; RaisePropertyChange("DocuSerie"); }
        }

        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; RaisePropertyChange("DocuNumero"); }
        }

        public Boolean MovimientoAutomatico
        {

            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; RaisePropertyChange("MovimientoAutomatico"); }
        }

        public String FormaPago 
        {
            get { return _formaPago; }
            set { _formaPago = value; RaisePropertyChange("FormaPago"); }
        }

        /// <summary>
        /// Marks automatic lines with an asterisk and leaves the rest blank.
        /// </summary>
        public String MovimientoAutomaticoRender
        {
            get 
            {
                if (_movimientoAutomatico)
                {
                    return "*";
                }
                return "";
            }
        }

        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; RaisePropertyChange("DocuAfectaSerie"); }
        }

        public long DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; RaisePropertyChange("DocuAfectaNumero"); }
        }

        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; RaisePropertyChange("ImporteCargo"); }
        }

        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; RaisePropertyChange("ImporteAbono"); }
        }

        public VentaCXCDetalle Venta
        {
            get { return _venta; }
            set { _venta = value; RaisePropertyChange("Venta"); }
        }

        /// <summary>
        /// The getter recomputes from the side CargoAbono selects on every read, overwriting the
        /// cached _importe. The setter writes _importe and the matching side, raising a notice for
        /// that side and then for Importe. Example: with CargoAbono "C", setting Importe to 100
        /// makes ImporteCargo 100 and leaves ImporteAbono unchanged. If CargoAbono later becomes
        /// "A", Importe reads ImporteAbono instead, and no Importe notice is sent, because the
        /// CargoAbono setter raises only its own name.
        /// </summary>
        public decimal Importe
        {
            get
            {
                if (CargoAbono == "C")
                {
                    _importe = ImporteCargo;
                }
                else
                {
                    _importe = ImporteAbono;
                }
                return _importe;
            }
            set
            {
                _importe = value;
                if (CargoAbono == "C")
                {
                    ImporteCargo = value;
                }
                else
                {
                    ImporteAbono = value;
                }
                RaisePropertyChange("Importe");
            }
        }

        /// <summary>
        /// Formats through the Importe getter with the current culture; 1234.5 becomes 1,234.50
        /// where ',' groups thousands and '.' marks decimals. DiferenciaRender,
        /// RenderImpMonedaExtranjera, ImporteFacturaRender and ImportePagarRender follow the same
        /// pattern.
        /// </summary>
        public String ImporteRender
        {
            get 
            {
                return Importe.ToString("#,##0.00"); 
            }
        }

        public decimal ImpMonedaExtranjera
        {
            get { return _impMonedaExtranjera; }
            set { _impMonedaExtranjera = value; RaisePropertyChange("ImpMonedaExtranjera"); }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        /// <summary>
        /// Moneda is created by the constructor, so "" is returned only after it has been set to
        /// null.
        /// </summary>
        public String renderMoneda
        {
            get
            {
                if (this.Moneda == null)
                {
                    return "";
                }
                return this.Moneda.Clave.ToString("");
            }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }

        public UsuarioDTO Cobrador
        {
            get { return _cobrador; }
            set { _cobrador = value; RaisePropertyChange("Cobrador"); }
        }

        public int NumPagos
        {
            get { return _numPagos; }
            set { _numPagos = value; RaisePropertyChange("NumPagos"); }
        }

        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); }
        }
        
        public DateTime? FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; RaisePropertyChange("FechaDeposito"); }
        }

        /// <summary>
        /// ToShortDateString uses the current culture's short date pattern, so the text varies by
        /// machine, unlike FechaAplicacionRender's fixed dd/MM/yyyy.
        /// </summary>
        public String FechaVencimientoRender
        { 
            get 
            {
                if (FechaVencimiento == null)
                {
                    return "";
                }
                else 
                {
                    return FechaVencimiento.Value.ToShortDateString();
                }
            }
        }
        
        public decimal ImporteTraspasado 
        {
            get { return _importeTraspasado; }
            set { _importeTraspasado = value; RaisePropertyChange("ImporteTraspasado"); }
        }

        /// <summary>
        /// The only member of this class marked IgnoreDataMember, so data-contract serialization
        /// leaves it out.
        /// </summary>
        [IgnoreDataMember]
        public decimal ImportePagar
        {
            get { return _importePagar; }
            set { _importePagar = value; RaisePropertyChange("ImportePagar"); }
        }

        public String ImportePagarRender
        {
            get
            {
                return ImportePagar.ToString("#,##0.00");
            }
        }

        public MovimientoCXC MovimientoCXC
        {
            get { return _movimientoCXC; }
            set { _movimientoCXC = value; RaisePropertyChange("MovimientoCXC"); }
        }

        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; RaisePropertyChange("CargoAbono"); }
        }

        public int? Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; RaisePropertyChange("ImporteAbonado"); }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
        }

        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; RaisePropertyChange("FechaCancelacion"); }
        }

        /// <summary>
        /// Chequera, Metodo and CuentaTesoreria are all created by the constructor. On a fresh line
        /// these three renders return the new object's Nombre or LineaImpresion, and return "" only
        /// after that property has been set to null.
        /// </summary>
        public String ChequeraRender
        {
            get 
            {
                if (this.Chequera != null)
                {
                    return this.Chequera.Nombre;
                }
                return "";
            }
        }
        
        public String MetodoRender
        {
            get 
            {
                if (Metodo != null)
                {
                    return Metodo.Nombre;
                }
                return "";
            }
        }

        public String renderCuentaTesoreria
        {
            get 
            {
                if (this.CuentaTesoreria != null)
                {
                    return this.CuentaTesoreria.LineaImpresion;
                }
                return "";
            }
        }

        public String DiferenciaRender
        {
            get 
            { 
                return Diferencia.ToString("#,##0.00"); 
            }
        }
        
        public String RenderImpMonedaExtranjera
        {
            get 
            {
                return ImpMonedaExtranjera.ToString("#,##0.00");
            }
        }
 
        public String ImporteFacturaRender
        {
            get 
            { 
                return ImporteFactura.ToString("#,##0.00"); 
            }
        }
        
        /// <summary>
        /// Turns the date into text with the current culture and parses it back with DateTime.Parse
        /// before formatting it as dd/MM/yyyy, so both steps rely on the same culture.
        /// </summary>
        public String FechaAplicacionRender
        {
            get
            {
                if (FechaAplicacion != null)
                {
                    return DateTime.Parse(FechaAplicacion.ToString()).ToString("dd/MM/yyyy");
                }
                return "";
            }
        }

        /// <summary>
        /// On a new instance every backing field starts null, so each branch runs and assigns
        /// through the setter, raising one change notice per property. CXC, Cliente,
        /// ConceptoCargoAbonoCXC, Venta, Moneda, CuentaTesoreria, Usuario, Metodo and Chequera
        /// start as empty objects. Cobrador, Trabajador, TipoComprobante and MovimientoCXC stay
        /// null, which is why renderUsuario checks Cobrador for null.
        /// </summary>
        public MovimientoCXCDetalle()
        {
            if (CXC == null)
            {
                CXC = new CuentaDeCuentaPorCobrar();
            }
            if (this.Cliente == null)
            {
                this.Cliente = new ClienteDTO();
            }
            if (ConceptoCargoAbonoCXC == null)
            {
                ConceptoCargoAbonoCXC = new ConceptoCargoAbonoCuentaPorCobrar();
            }
            if (this.Venta == null) 
            {
                this.Venta = new VentaCXCDetalle();
            }
            if (this.Moneda == null)
            {
                this.Moneda = new Moneda();
            }
            if (this.CuentaTesoreria == null)
            {
                this.CuentaTesoreria = new CuentaTesoreriaNivel();
            }
            if (this.Usuario == null)
            {
                this.Usuario = new UsuarioDTO();
            }
            if (Metodo == null)
            {
                Metodo = new MetodoPagoIngreso();
            }
            if (this.Chequera == null)
            {
                this.Chequera = new Chequera();
            }
        }
    }

    /// <summary>
    /// Observable list of detail lines; it reports adds and removes, while edits inside a line
    /// surface through that line's own notices.
    /// </summary>
    public class ListaMovimientoCXCDetalle : System.Collections.ObjectModel.ObservableCollection<MovimientoCXCDetalle> { }
}
