/*
 * CajaChicaDetalle is one line linked to a CajaChica: supplier, type and subtype, invoice data,
 * tax and subtotal amounts, currency and exchange rate, and a stored Total. It also links to a
 * user, a vehicle, a corte and attached XML receipts. Stored properties call RaisePropertyChange
 * on set, except the auto-property CuentaContable. Render properties build display text on each
 * read, using an empty string when the referenced object is missing and two-decimal text for
 * amounts. AnexarXML picks an icon path from the subtotal and the attached receipts.
 * ListaCajaChicaDetalle collects lines in an ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    public class CajaChicaDetalle : PropertyChange
    {
        public CajaChicaDetalle()
        {
            // A fresh instance always has a null Concepto, so this sets it to an empty string;
            // other strings such as Referencia, Factura and UUID stay null.
            if (Concepto == null) { Concepto = ""; }
        }

        private long _id;
        public long Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        
        private int _mes;
        public int Mes { get { return _mes; } set { _mes = value; RaisePropertyChange("Mes"); } }
        
        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; RaisePropertyChange("Proveedor"); } }

        public string ProveedorRender
        {
            get {
                // Empty string without a Proveedor; otherwise its Clave converted with ToString.
                if (Proveedor == null) { return ""; }
                return Proveedor.Clave.ToString();
            }
        }
        
        private TipoCajaChicaDetalle _tipo;
        public TipoCajaChicaDetalle Tipo { get { return _tipo; } set { _tipo = value; RaisePropertyChange("Tipo"); } }

        private string _concepto;
        public string Concepto { get { return _concepto; } set { _concepto = value; RaisePropertyChange("Concepto"); } }
        
        /// <summary>
        /// Auto-property with no change notification, unlike its neighbours.
        /// </summary>
        public string CuentaContable { get; set; }

        private string _referencia;
        public string Referencia { get { return _referencia; } set { _referencia = value; RaisePropertyChange("Referencia"); } }
        
        private DateTime? _fechaFactura;
        public DateTime? FechaFactura { get { return _fechaFactura; } set { _fechaFactura = value; RaisePropertyChange("FechaFactura"); } }

        private string _factura;
        public string Factura { get { return _factura; } set { _factura = value; RaisePropertyChange("Factura"); } }

        private decimal _subtotal;
        public decimal Subtotal { get { return _subtotal; } set { _subtotal = value; RaisePropertyChange("Subtotal"); } }

        private decimal _iva;
        public decimal Iva { get { return _iva; } set { _iva = value; RaisePropertyChange("Iva"); } }

        private decimal _subtotalGrabado;
        public decimal SubtotalGrabado { get { return _subtotalGrabado; } set { _subtotalGrabado = value; RaisePropertyChange("SubtotalGrabado"); } }

        private decimal _ivaGrabado;
        public decimal IvaGrabado { get { return _ivaGrabado; } set { _ivaGrabado = value; RaisePropertyChange("IvaGrabado"); } }

        private decimal _ivaRetenido;
        public decimal IvaRetenido { get { return _ivaRetenido; } set { _ivaRetenido = value; RaisePropertyChange("IvaRetenido"); } }

        private decimal _isrRetenido;
        /// <summary>
        /// IsrRetenido is the only member in this class marked DataMember.
        /// </summary>
        [DataMember]
        public decimal IsrRetenido { get { return _isrRetenido; } set { _isrRetenido = value; RaisePropertyChange("IsrRetenido"); } }

        private decimal _subtotalTasa0;
        public decimal SubtotalTasa0 { get { return _subtotalTasa0; } set { _subtotalTasa0 = value; RaisePropertyChange("SubtotalTasa0"); } }

        private decimal _subtotalExento;
        public decimal SubtotalExento { get { return _subtotalExento; } set { _subtotalExento = value; RaisePropertyChange("SubtotalExento"); } }

        private decimal _ieps;
        public decimal Ieps { get { return _ieps; } set { _ieps = value; RaisePropertyChange("Ieps"); } }

        private decimal _impuestoHotelero;
        public decimal ImpuestoHotelero { get { return _impuestoHotelero; } set { _impuestoHotelero = value; RaisePropertyChange("ImpuestoHotelero"); } }

        private Moneda _moneda;
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; RaisePropertyChange("Moneda"); } }

        private decimal _tipoCambio;
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); } }

        private decimal _total;
        /// <summary>
        /// Stored as given: no code here computes Total from Subtotal, Iva, the retentions or the
        /// other amounts.
        /// </summary>
        public decimal Total { get { return _total; } set { _total = value; RaisePropertyChange("Total"); } }
        
        private CajaChica _cajaChica;
        public CajaChica CajaChica { get { return _cajaChica; } set { _cajaChica = value; RaisePropertyChange("CajaChica"); } }
        
        private UsuarioDTO _usuario;
        public UsuarioDTO Usuario { get { return _usuario; } set { _usuario = value; RaisePropertyChange("Usuario"); } }

        private int _orden;
        public int Orden { get { return _orden; } set { _orden = value; RaisePropertyChange("Orden"); } }

        private bool _usadoCheque;
        /// <summary>
        /// UsadoCheque, UsadoDiot and IdCheque are plain stored values; no logic in this class sets
        /// or checks them.
        /// </summary>
        public bool UsadoCheque 
        {
            get { return _usadoCheque; }
            set { _usadoCheque = value; RaisePropertyChange("UsadoCheque"); }
        }

        private bool _usadoDiot;
        public bool UsadoDiot
        {
            get { return _usadoDiot; }
            set { _usadoDiot = value; RaisePropertyChange("UsadoDiot"); }
        }

        private int _idCheque;
        public int IdCheque 
        {
            get { return _idCheque; }
            set { _idCheque = value; RaisePropertyChange("IdCheque"); }
        }

        private string _uUID;
        public string UUID 
        {
            get { return _uUID; }
            set { _uUID = value; RaisePropertyChange("UUID"); }
        }
        
        private TipoCajaChicaDetalleSubTipo _tipoCajaChicaDetalleSubTipo;
        public TipoCajaChicaDetalleSubTipo TipoCajaChicaDetalleSubTipo 
        {
            get { return _tipoCajaChicaDetalleSubTipo; }
            set { _tipoCajaChicaDetalleSubTipo = value; RaisePropertyChange("TipoCajaChicaDetalleSubTipo"); }
        }

        private Vehiculo _vehiculo;
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; RaisePropertyChange("Vehiculo"); }
        }

        private ListaCajaChicaDetalleXML _comprobantesXML;
        public ListaCajaChicaDetalleXML ComprobantesXML
        {
            get { return _comprobantesXML; }
            set { _comprobantesXML = value; RaisePropertyChange("ComprobantesXML"); }
        }

        private CorteCajaChica _corte;
        public CorteCajaChica Corte
        {
            get { return _corte; }
            set { _corte = value; RaisePropertyChange("Corte"); }
        }

        public string TipoRender
        {
            get 
            {
                // Both a missing Tipo and a Tipo with a null Nombre render as an empty string.
                if (Tipo == null) { return ""; }
                else if (Tipo.Nombre == null) { return ""; }
                else { return Tipo.Nombre.ToString(); }
            }
        }

        public string MonedaRender
        {
            get
            {
                if (Moneda == null) { return ""; }
                // Like ProveedorRender: the Moneda's Clave via ToString, or an empty string
                // without a Moneda.
                return Moneda.Clave.ToString();
            }
        }

        public string TipoCambioRender
        {
            get
            {
                // Two decimals with group separators, e.g. 17.5 gives "17.50"; Subtotal, Iva and
                // Total below use the same format.
                return TipoCambio.ToString("#,##0.00");
            }
        }

        public string SubtotalRender
        {
            get
            {
                return Subtotal.ToString("#,##0.00");
            }
        }

        public string IvaRender
        {
            get
            {
                return Iva.ToString("#,##0.00");
            }
        }

        public string TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
        }

        public string AnexarXML
        {
            get
            {
                string resulta = "";

                // A Subtotal of zero or less returns an empty path. Above zero the plain
                // CapturaSAT icon is used, switching to the _Ok icon only when ComprobantesXML
                // exists and holds at least one item. For example, Subtotal 100 with two receipts
                // gives CapturaSAT_Ok.png, and with a null or empty list gives CapturaSAT.png.
                if (Subtotal > 0) 
                {
                    resulta = "Content/css/iconos/CapturaSAT.png";

                    if (ComprobantesXML != null)
                    {
                        resulta = (ComprobantesXML.Count > 0) ? "Content/css/iconos/CapturaSAT_Ok.png" : "Content/css/iconos/CapturaSAT.png";
                    }
                }

                return resulta;
            }
            set
            {
            }
        }

        public string TipoCajaChicaDetalleSubTipoRender
        {
            get
            {
                // Subtype and vehicle names fall back to an empty string when the object is null;
                // both setters ignore writes.
                string resulta = "";

                if(TipoCajaChicaDetalleSubTipo != null)
                {
                    resulta = TipoCajaChicaDetalleSubTipo.Nombre;
                }

                return resulta;
            }
            set
            {
            }
        }

        public string VehiculoRender
        {
            get
            {
                string resulta = "";

                if (Vehiculo != null)
                {
                    resulta = Vehiculo.Nombre;
                }

                return resulta;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always reads 0 and ignores writes.
        /// </summary>
        public int ConceptoId { get { return 0; } set {} }
    }

    /// <summary>
    /// Observable list of lines with no behaviour of its own.
    /// </summary>
    public class ListaCajaChicaDetalle : ObservableCollection<CajaChicaDetalle>
    {
        public ListaCajaChicaDetalle()
        {
        }
    }
}
