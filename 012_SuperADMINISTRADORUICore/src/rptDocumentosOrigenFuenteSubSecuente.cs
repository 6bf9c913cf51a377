/*
 * Holds the settings of a report as bindable properties in two groups: filters (name, optional
 * date range, a content code, three sort slots and grouping and page-break flags) and parameters
 * (mostly text criteria plus two integer codes). Every setter stores the value first and then
 * calls RaisePropertyChange with the property name, so bound controls refresh after each
 * assignment. Nothing here validates input: the dates are not compared with each other, and
 * quantities and costs are kept as raw strings.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    public class rptDocumentosOrigenFuenteSubSecuente : PropertyChange
    {
        /// <summary>
        /// A new instance has null strings and dates, zero integers and false flags.
        /// </summary>
        public rptDocumentosOrigenFuenteSubSecuente() { }

        #region Filtros
        private string _nombreReporte;

        public string NombreReporte
        {
            get { return this._nombreReporte; }
            set
            {
                this._nombreReporte = value;
                // The notification fires after the field is updated, so a handler that reads
                // NombreReporte in response already sees the new value.
                RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// Nullable, so the start date can be left unset as well as given.
        /// </summary>
        private DateTime? _fechaInicio;

        public DateTime? FechaInicio
        {
            get { return this._fechaInicio; }
            set
            {
                this._fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        /// <summary>
        /// Also nullable; nothing keeps FechaFin at or after FechaInicio, so an inverted range is
        /// stored as it is.
        /// </summary>
        private DateTime? _fechaFin;

        public DateTime? FechaFin
        {
            get { return this._fechaFin; }
            set
            {
                this._fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        /// <summary>
        /// Stored with no range check, and 0 is also the value of an unset instance, so a 0 here
        /// cannot be told apart from a value never assigned.
        /// </summary>
        private int _contenido;

        public int Contenido
        {
            get { return this._contenido; }
            set
            {
                this._contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        /// <summary>
        /// Ordenado1 to Ordenado3 are independent slots: each starts at 0, and nothing stops the
        /// same value from appearing in more than one.
        /// </summary>
        private int _ordenado1;

        public int Ordenado1
        {
            get { return this._ordenado1; }
            set
            {
                this._ordenado1 = value;
                RaisePropertyChange("Ordenado1");
            }
        }

        private int _ordenado2;

        public int Ordenado2
        {
            get { return this._ordenado2; }
            set
            {
                this._ordenado2 = value;
                RaisePropertyChange("Ordenado2");
            }
        }

        private int _ordenado3;

        public int Ordenado3
        {
            get { return this._ordenado3; }
            set
            {
                this._ordenado3 = value;
                RaisePropertyChange("Ordenado3");
            }
        }

        /// <summary>
        /// Starts false, so date grouping is off unless it is set.
        /// </summary>
        private bool _agruparFecha;

        public bool AgruparFecha
        {
            get { return this._agruparFecha; }
            set
            {
                this._agruparFecha = value;
                RaisePropertyChange("AgruparFecha");
            }
        }

        /// <summary>
        /// SaltoCuenta and SaltoEmpresaSucursal are separate flags; both may be true at the same
        /// time.
        /// </summary>
        private bool _saltoCuenta;

        public bool SaltoCuenta
        {
            get { return this._saltoCuenta; }
            set
            {
                this._saltoCuenta = value;
                RaisePropertyChange("SaltoCuenta");
            }
        }

        private bool _saltoEmpresaSucursal;
        public bool SaltoEmpresaSucursal
        {
            get { return this._saltoEmpresaSucursal; }
            set
            {
                this._saltoEmpresaSucursal = value;
                RaisePropertyChange("SaltoEmpresaSucursal");
            }
        }
        #endregion

        #region Parametros
        /// <summary>
        /// Empresa and Sucursal are strings here, unlike the integer keys used elsewhere, so they
        /// keep whatever text is assigned, leading zeros included.
        /// </summary>
        private string _empresa;

        public string Empresa
        {
            get { return this._empresa; }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private string _sucursal;

        public string Sucursal
        {
            get { return this._sucursal; }
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// TipoPoliza is an integer code, while Poliza is kept as free text.
        /// </summary>
        private int _tipoPoliza;

        public int TipoPoliza
        {
            get { return this._tipoPoliza; }
            set
            {
                this._tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        private string _poliza;

        public string Poliza
        {
            get { return this._poliza; }
            set
            {
                this._poliza = value;
                RaisePropertyChange("Poliza");
            }
        }

        private string _cuenta;

        public string Cuenta
        {
            get { return this._cuenta; }
            set
            {
                this._cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        private string _linea;

        public string Linea
        {
            get { return this._linea; }
            set
            {
                this._linea = value;
                RaisePropertyChange("Linea");
            }
        }

        private string _sublinea;

        public string Sublinea
        {
            get { return this._sublinea; }
            set
            {
                this._sublinea = value;
                RaisePropertyChange("Sublinea");
            }
        }

        private string _articulo;

        public string Articulo
        {
            get { return this._articulo; }
            set
            {
                this._articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        private string _concepto;

        public string Concepto
        {
            get { return this._concepto; }
            set
            {
                this._concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        private string _serie;

        public string Serie
        {
            get { return this._serie; }
            set
            {
                this._serie = value;
                RaisePropertyChange("Serie");
            }
        }

        /// <summary>
        /// Folio is a string in this class, so an empty value or leading zeros are kept exactly as
        /// typed.
        /// </summary>
        private string _folio;

        public string Folio
        {
            get { return this._folio; }
            set
            {
                this._folio = value;
                RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// Integer code with no range check; 0 is the default.
        /// </summary>
        private int _tipoMovimiento;

        public int TipoMovimiento
        {
            get { return this._tipoMovimiento; }
            set
            {
                this._tipoMovimiento = value;
                RaisePropertyChange("TipoMovimiento");
            }
        }

        /// <summary>
        /// Cantidad, CostoUnitario, ImporteCosto and SegundaCantidad are all strings, so nothing
        /// here parses or totals them; any code that converts them must parse the text and handle
        /// values that are not numbers.
        /// </summary>
        private string _cantidad;

        public string Cantidad
        {
            get { return this._cantidad; }
            set
            {
                this._cantidad = value;
                RaisePropertyChange("Cantidad");
            }
        }

        private string _costoUnitario;

        public string CostoUnitario
        {
            get { return this._costoUnitario; }
            set
            {
                this._costoUnitario = value;
                RaisePropertyChange("CostoUnitario");
            }
        }

        private string _importeCosto;

        public string ImporteCosto
        {
            get { return this._importeCosto; }
            set
            {
                this._importeCosto = value;
                RaisePropertyChange("ImporteCosto");
            }
        }

        private string _segundaCantidad;

        public string SegundaCantidad
        {
            get { return this._segundaCantidad; }
            set
            {
                this._segundaCantidad = value;
                RaisePropertyChange("SegundaCantidad");
            }
        }

        private string _origenDestino;

        public string OrigenDestino
        {
            get { return this._origenDestino; }
            set
            {
                this._origenDestino = value;
                RaisePropertyChange("OrigenDestino");
            }
        }
        #endregion

    }

    /// <summary>
    /// Raises events when reports are added, removed or replaced; each item's own setters notify
    /// its property edits.
    /// </summary>
    public class ListarptDocumentosOrigenFuenteSubSecuente : ObservableCollection<rptDocumentosOrigenFuenteSubSecuente> 
    {
        public ListarptDocumentosOrigenFuenteSubSecuente() { }
    }
}
