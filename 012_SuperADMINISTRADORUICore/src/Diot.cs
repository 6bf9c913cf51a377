/*
 * Represents one Diot row: supplier data, invoice, dates, policy, and the subtotal, IVA and ISR
 * amounts, plus flags for selection, use and non-application. Every stored value is announced by
 * name through RaisePropertyChange when set. The Render region turns those values into display
 * text and icon paths for a data grid. ListaDiot is the bindable collection of rows. DiotTotal
 * pairs a Tasa and Nombre with an Importe and its formatted text.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Diot : PropertyChange
    {
        /// <summary>
        /// The supplier is stored twice, as the ProveedorClave, ProveedorNombre and ProveedorRFC
        /// scalars and as the Proveedor object. Nothing in this class keeps the two in step, so
        /// whoever fills a row must set both consistently.
        /// </summary>
        private int _id;
        private int _proveedorClave;
        private string _proveedorNombre;
        private string _proveedorRFC;
        private decimal _subTotal;
        private int _tipoProveedor;
        private ProveedorDTO _proveedor;
        private EmpresaDTO _empresaProv;
        /// <summary>
        /// EmpresaProv and SucursalProv are separate from Empresa; the class never copies a value
        /// between them.
        /// </summary>
        private SucursalDTO _sucursalProv;
        private EmpresaDTO _empresa;
        private TipoOpTercero _tiposOpTerceros;
        private DiotOperacion _operacion;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _ivaBonificacion;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private string _tipoImpuesto;
        private string tipoPoliza;
        private int poliza;
        private string _tax;

        /// <summary>
        /// These DateTime fields default to DateTime.MinValue, whose Year is 1, until assigned;
        /// FechaAplicadoRender relies on that to detect an unset FechaAplicado.
        /// </summary>
        private string _factura;
        private DateTime _fecha;
        private DateTime _fechaAplicado;
        private string _referencia;
        private bool _seleccionado;
        private bool _usado;
        private bool _noAplicado;
        /// <summary>
        /// AnioNoAplicado and MesNoAplicado are plain ints with no range check; they stay 0 until
        /// set, whatever the value of NoAplicado.
        /// </summary>
        private int _anioNoAplicado;
        private int _mesNoAplicado;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set
            {
                _proveedorClave = value;
                RaisePropertyChange("ProveedorClave");
            }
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
        public EmpresaDTO EmpresaProv
        {
            get { return _empresaProv; }
            set
            {
                _empresaProv = value;
                RaisePropertyChange("EmpresaProv");
            }
        }
        public SucursalDTO SucursalProv
        {
            get { return _sucursalProv; }
            set
            {
                _sucursalProv = value;
                RaisePropertyChange("SucursalProv");
            }
        }
        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set
            {
                _proveedorNombre = value;
                RaisePropertyChange("ProveedorNombre");
            }
        }
        public string ProveedorRFC
        {
            get { return _proveedorRFC; }
            set
            {
                _proveedorRFC = value;
                RaisePropertyChange("ProveedorRFC");
            }
        }
        public decimal SubTotal
        {
            get { return _subTotal; }
            set
            {
                _subTotal = value;
                RaisePropertyChange("SubTotal");
            }
        }
        /// <summary>
        /// TipoProveedor is an int code, and this class attaches no meaning to its values.
        /// </summary>
        public int TipoProveedor
        {
            get { return _tipoProveedor; }
            set
            {
                _tipoProveedor = value;
                RaisePropertyChange("TipoProveedor");
            }
        }
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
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
        public DiotOperacion Operacion
        {
            get { return _operacion; }
            set
            {
                _operacion = value;
                RaisePropertyChange("Operacion");
            }
        }
        public string Factura
        {
            get { return _factura; }
            set
            {
                _factura = value;
                RaisePropertyChange("Factura");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        public DateTime FechaAplicado
        {
            get { return _fechaAplicado; }
            set
            {
                _fechaAplicado = value;
                RaisePropertyChange("FechaAplicado");
            }
        }
        public string Referencia
        {
            get { return _referencia; }
            set
            {
                _referencia = value;
                RaisePropertyChange("Referencia");
            }
        }
        /// <summary>
        /// Seleccionado and Usado are independent flags; setting one never changes the other.
        /// </summary>
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set
            {
                _seleccionado = value;
                RaisePropertyChange("Seleccionado");
            }
        }
        public bool Usado
        {
            get { return _usado; }
            set
            {
                _usado = value;
                RaisePropertyChange("Usado");
            }
        }
        public bool NoAplicado
        {
            get { return _noAplicado; }
            set
            {
                _noAplicado = value;
                RaisePropertyChange("NoAplicado");
            }
        }
        public int AnioNoAplicado
        {
            get { return _anioNoAplicado; }
            set
            {
                _anioNoAplicado = value;
                RaisePropertyChange("AnioNoAplicado");
            }
        }
        public int MesNoAplicado
        {
            get { return _mesNoAplicado; }
            set
            {
                _mesNoAplicado = value;
                RaisePropertyChange("MesNoAplicado");
            }
        }

        /// <summary>
        /// No amount is computed from another here; IvaGrabado is not derived from SubtotalGrabado,
        /// for example, so each value must be assigned by whoever loads the row.
        /// </summary>
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set
            {
                _subtotalGrabado = value;
                RaisePropertyChange("SubtotalGrabado");
            }
        }
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set
            {
                _ivaGrabado = value;
                RaisePropertyChange("IvaGrabado");
            }
        }
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set
            {
                _ivaRetenido = value;
                RaisePropertyChange("IvaRetenido");
            }
        }
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set
            {
                _isrRetenido = value;
                RaisePropertyChange("IsrRetenido");
            }
        }
        public decimal IvaBonificacion
        {
            get { return _ivaBonificacion; }
            set
            {
                _ivaBonificacion = value;
                RaisePropertyChange("IvaBonificacion");
            }
        }
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set
            {
                _subtotalTasa0 = value;
                RaisePropertyChange("SubtotalTasa0");
            }
        }
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set
            {
                _subtotalExento = value;
                RaisePropertyChange("SubtotalExento");
            }
        }
        public string TipoImpuesto
        {
            get { return _tipoImpuesto; }
            set
            {
                _tipoImpuesto = value;
                RaisePropertyChange("TipoImpuesto");
            }
        }
        public string TipoPoliza
        {
            get { return tipoPoliza; }
            set
            {
                tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }
        /// <summary>
        /// Poliza is an int while TipoPoliza is a string; they default to 0 and null.
        /// </summary>
        public int Poliza
        {
            get { return poliza; }
            set
            {
                poliza = value;
                RaisePropertyChange("Poliza");
            }
        }

        #region Render Datagrid
        /// <summary>
        /// The Render properties are get-only and raise no change events of their own. Setting
        /// NoAplicado raises only "NoAplicado", not "NoAplicadoRender".
        /// </summary>
        public string NoAplicadoRender
        {
            get
            {
                // A true flag gives "no" and a false flag gives "si", so the column text reads as
                // the inverse of the flag.
                return NoAplicado == true ? "no" : "si";
            }
        }
        public string FechaRender
        {
            get
            {
                // Uses the current culture's short date pattern, so the same date can appear
                // day-first or month-first depending on machine settings.
                return Fecha.ToShortDateString();
            }
        }
        public string FechaAplicadoRender
        {
            get
            {
                // A never-set FechaAplicado is DateTime.MinValue with Year 1, which fails the > 10
                // test, so the column falls back to Fecha. Any date with a year above 10 shows
                // FechaAplicado itself.
                return FechaAplicado.Year > 10 ? FechaAplicado.ToShortDateString() : Fecha.ToShortDateString();
            }
        }
        public string SubTotalRender
        {
            get
            {
                // "#,##0.00" gives 1234.5 as "1,234.50" and -80 as "-80.00"; the separators follow
                // the current culture.
                return SubTotal.ToString("#,##0.00");
            }
        }
        public string IvaGrabadoRender
        {
            get
            {
                return IvaGrabado.ToString("#,##0.00");
            }
        }
        public string IvaRetenidoRender
        {
            get
            {
                return IvaRetenido.ToString("#,##0.00");
            }
        }
        public string EliminarRender
        {
            get
            {
                // A row with ProveedorClave 0 gets an empty string instead of the icon path. Any
                // nonzero key, including a negative one, gets the path.
                return ProveedorClave != 0 ? "Content/css/iconos/equis.png" : "";
            }
        }
        public string EditarRender
        {
            get
            {
                // Same rule as EliminarRender, returning the edit icon path only when
                // ProveedorClave is nonzero.
                return ProveedorClave != 0 ? "Content/css/iconos/editar_pago.png" : "";
            }
        }


        #endregion
    }
    public class ListaDiot : ObservableCollection<Diot> { }

    /// <summary>
    /// A plain holder with no base type, so changes to Tasa, Nombre or Importe raise no change
    /// events.
    /// </summary>
    public class DiotTotal
    {
        public decimal Tasa { get; set; }
        public string Nombre { get; set; }
        public decimal Importe { get; set; }

        public string ImporteRender
        {
            get
            {
                return Importe.ToString("#,##0.00");
            }
            // The empty setter discards assignments; ImporteRender always reflects Importe.
            set { }
        }
    }
}
