/*
 * Carries one comprobante record being imported. It holds header data (serie, folio, date, payment
 * terms and totals), tax totals and rates, a receptor, a list of article or service lines, and
 * currency data. It also holds related-document data, payment fields and the text produced by
 * validation. Members are plain get/set pairs with no change reporting, apart from a few computed
 * Render properties used for display. The constructor creates Detalle and Receptor. Every other
 * reference member starts null, and every number starts at zero. ResultadoRender reads
 * DescripcionValidacion, so that property must be filled before the result is shown.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComprobanteImportacion
    {
        /// <summary>
        /// A plain flag with no logic attached in this class; it defaults to false.
        /// </summary>
        private Boolean _seleccion;
        private String _serie;
        private Int64 _folio;
        private DateTime _fecha;
        private String _formaPago;
        private String _condiciones;
        private Decimal _subtotal;
        private Decimal _descuento;
        private String _motivoDescuento;
        private Decimal _total;
        private String _metodoPago;
        /// <summary>
        /// In this class Empresa, Sucursal and Documento are numeric identifiers, not objects.
        /// </summary>
        private Int32 _empresa;
        private Int32 _sucursal;
        private Int32 _documento;
        private String _tipo;
        /// <summary>
        /// Created by the constructor, so it is non-null unless replaced with null through the
        /// setter.
        /// </summary>
        private ReceptorImportacion _receptor;
        private Decimal _totalIsrRetenido;
        private Decimal _totalIvaRetenido;
        private Decimal _totalIvaTrasladado;
        private Decimal _totalIEPS;
        private Decimal _tasaIVA;
        private Decimal _tasaIEPS;
        /// <summary>
        /// Nullable, unlike Fecha: null means no cancellation date was set.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private String _accion;
        /// <summary>
        /// The constructor fills this with an empty list. The setter replaces the whole list
        /// object.
        /// </summary>
        private ListaArticuloServicioImportacion _detalle;
        /// <summary>
        /// Source text for ResultadoRender. It is expected to be non-null whenever that property is
        /// read.
        /// </summary>
        private String _descripcionValidacion;
        private String _titulo;
        private String _numeroCuenta;
        private string _campoUno;
        private String _campoDos;
        private String _tipoComprobante;
        private string _version;
        private string _usuCFDI;
        private string _tipoRelacion;
        /// <summary>
        /// Related identifiers are stored as a single string, not as a collection.
        /// </summary>
        private string _uUIDsRelacionados;
        /// <summary>
        /// Decimal fields default to zero, so an unset TipoCambio or tax rate reads as 0 rather
        /// than as missing.
        /// </summary>
        private decimal _tipoCambio;
        private string _textoCentavos;
        private string _claveMoneda;
        private decimal _retencionISRTasa;
        private decimal _retencionIVATasa;

        #region Propiedades de Pago

        /// <summary>
        /// Payment values kept in their own region. FechaPago is nullable, and the others default
        /// to null or zero.
        /// </summary>
        private DateTime? _fechaPago;
        private String _formaPagoPago;
        private String _monedaPago;
        private Decimal _montoPago;

        #endregion

        public string CampoDos
        {
            get { return _campoDos; }
            set { _campoDos = value; }
        }

        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public string CampoUno
        {
            get { return _campoUno; }
            set { _campoUno = value; }
        }

        public string NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { _numeroCuenta = value; }
        }

        public string VerCFD
        {
            get { return _verCFD; }
            set { _verCFD = value; }
        }

        /// <summary>
        /// Initialised to "Ver" when the object is built, so VerCFD returns that text until it is
        /// reassigned.
        /// </summary>
        private String _verCFD = "Ver";

        public String DescripcionValidacion
        {
            get { return _descripcionValidacion; }
            set { _descripcionValidacion = value; }
        }

        public String Titulo
        {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public ListaArticuloServicioImportacion Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        public String Accion
        {
            get { return _accion; }
            set { _accion = value; }
        }

        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        public Decimal TasaIEPS
        {
            get { return _tasaIEPS; }
            set { _tasaIEPS = value; }
        }

        public Decimal TasaIVA
        {
            get { return _tasaIVA; }
            set { _tasaIVA = value; }
        }

        public Decimal TotalIEPS
        {
            get { return _totalIEPS; }
            set { _totalIEPS = value; }
        }

        public Decimal TotalIvaRetenido
        {
            get { return _totalIvaRetenido; }
            set { _totalIvaRetenido = value; }
        }

        public Decimal TotalIvaTrasladado
        {
            get { return _totalIvaTrasladado; }
            set { _totalIvaTrasladado = value; }
        }

        public Decimal TotalIsrRetenido
        {
            get { return _totalIsrRetenido; }
            set { _totalIsrRetenido = value; }
        }

        public ReceptorImportacion Receptor
        {
            get { return _receptor; }
            set { _receptor = value; }
        }

        public String Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public Int32 Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public Int32 Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public Int32 Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public String MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }

        public Decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public String MotivoDescuento
        {
            get { return _motivoDescuento; }
            set { _motivoDescuento = value; }
        }

        public Decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }

        public Decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        public String Condiciones
        {
            get { return _condiciones; }
            set { _condiciones = value; }
        }

        public String FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public Boolean Seleccion
        {
            get { return _seleccion; }
            set { _seleccion = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Uses a two-digit year, unlike the four-digit dates in the other classes. An unset Fecha
        /// is DateTime.MinValue and still formats without error.
        /// </summary>
        public String FechaRender
        {
            get { return this.Fecha.ToString("dd/MM/yy"); }
        }

        /// <summary>
        /// Subtotal and Total share the "#,##0.00" pattern: 1500 gives "1,500.00", with separators
        /// from the current culture.
        /// </summary>
        public String SubtotalRender
        {
            get { return Subtotal.ToString("#,##0.00"); }
        }

        public String TotalRender
        {
            get { return Total.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Turns the validation text into a user message through three checks, taken in order.
        /// </summary>
        public String ResultadoRender
        {
            get
            {
                long folioLong = 0;
                // IndexOf is called on DescripcionValidacion directly, so the property must not be
                // null here. Any text containing "Almacen" (case-sensitive comparison) counts as
                // success.
                if (DescripcionValidacion.IndexOf("Almacen") != -1)
                {
                    return "El comprobante se generó correctamente.";
                }
                // Text that parses as a 64-bit integer, such as "1024", also counts as success.
                // folioLong only receives the parsed number and is not read afterwards.
                if (Int64.TryParse(DescripcionValidacion, out folioLong))
                {
                    return "El comprobante se generó correctamente.";
                }
                else
                {
                    // Any other text, such as an error description, is shown unchanged.
                    return DescripcionValidacion;
                }
            }
        }

        public String UsuCFDI
        {
            get { return _usuCFDI; }
            set { _usuCFDI = value; }
        }

        public string TipoRelacion
        {
            get { return _tipoRelacion; }
            set { _tipoRelacion = value; }
        }

        public string UUIDsRelacionados
        {
            get { return _uUIDsRelacionados; }
            set { _uUIDsRelacionados = value; }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        public string TextoCentavos
        {
            get { return _textoCentavos; }
            set { _textoCentavos = value; }
        }

        public string ClaveMoneda
        {
            get { return _claveMoneda; }
            set { _claveMoneda = value; }
        }

        public decimal RetencionISRTasa
        {
            get { return _retencionISRTasa; }
            set { _retencionISRTasa = value; }
        }

        public decimal RetencionIVATasa
        {
            get { return _retencionIVATasa; }
            set { _retencionIVATasa = value; }
        } 

        #region Propiedades de Pago

        public DateTime? FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }

        public String FormaPagoPago
        {
            get { return _formaPagoPago; }
            set { _formaPagoPago = value; }
        }

        public String MonedaPago
        {
            get { return _monedaPago; }
            set { _monedaPago = value; }
        }

        public Decimal MontoPago
        {
            get { return _montoPago; }
            set { _montoPago = value; }
        }

        #endregion

        /// <summary>
        /// Only these two references are created. Detalle starts as an empty list, so code adding
        /// lines needs no null check.
        /// </summary>
        public ComprobanteImportacion()
        {
            Detalle = new ListaArticuloServicioImportacion();
            Receptor = new ReceptorImportacion();
        }
    }
}
