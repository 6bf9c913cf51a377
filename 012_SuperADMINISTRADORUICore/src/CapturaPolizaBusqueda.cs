/*
 * CapturaPoliza holds an editable póliza header: company, branch, type, number, date, concept,
 * exchange rate, flags and cheque or purchase ids. It also holds its detail lines in
 * CapturaPolizaDetalle and derives text from them, such as the combined code, the formatted date
 * and the sum of the lines' ImporteCargo. CapturaPolizaDTO carries a similar header with numeric
 * ids for company, branch and type next to the related objects, plus an optional cancellation
 * date. CapturaPolizaBusqueda is a flat search row that stores a single Importe instead of lines.
 * The two Lista types keep entries and search rows in ObservableCollections.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Each stored property except ActualizarBitacora calls RaisePropertyChange on set; render and
    /// total properties are computed on read and discard writes.
    /// </summary>
    public class CapturaPoliza : PropertyChange
    {
        public CapturaPoliza()
        {
            // InformacionGenerica is always created here, but CapturaPolizaDetalle is not, so it
            // stays null until assigned and the totals below treat that as zero.
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
        }

        /// <summary>
        /// Plain auto-property: unlike the others it raises no change notification.
        /// </summary>
        public bool ActualizarBitacora { get; set; }

        private bool _esGenPol;
        public bool EsGenPol
        {
            get { return _esGenPol; }
            set { _esGenPol = value; RaisePropertyChange("EsGenPol"); }
        }

        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private string _beneficiario;
        public string Beneficiario { get { return _beneficiario; } set { _beneficiario = value; RaisePropertyChange("Beneficiario"); } }

        private bool _abonoEnCuenta;
        public bool AbonoEnCuenta { get { return _abonoEnCuenta; } set { _abonoEnCuenta = value; RaisePropertyChange("AbonoEnCuenta"); } }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }

        private ListaCapturaPolizaDetalle _capturaPolizaDetalle;
        public ListaCapturaPolizaDetalle CapturaPolizaDetalle
        {
            get
            {
                return _capturaPolizaDetalle;
            }
            set
            {
                _capturaPolizaDetalle = value;
                RaisePropertyChange("CapturaPolizaDetalle");
            }
        }

        private TipoPoliza _tipoPoliza;
        public TipoPoliza TipoPoliza { get { return _tipoPoliza; } set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private DateTime _fecha;
        public DateTime Fecha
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

        public string FechaRender
        {
            get
            {
                // There is no default check here, unlike date renderers elsewhere: an unset Fecha
                // renders as "01/01/0001".
                return Fecha.ToString("dd/MM/yyyy");
            }
            set
            {
            }
        }

        private string _concepto;
        public string Concepto { get { return _concepto; } set { _concepto = value; RaisePropertyChange("Concepto"); } }

        private decimal _tipoCambio;
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); } }

        private bool _noIETU;
        public bool NoIETU { get { return _noIETU; } set { _noIETU = value; RaisePropertyChange("NoIETU"); } }

        private bool _polizaModelo;
        public bool PolizaModelo { get { return _polizaModelo; } set { _polizaModelo = value; RaisePropertyChange("PolizaModelo"); } }

        private int _mes;
        public int Mes { get { return _mes; } set { _mes = value; RaisePropertyChange("Mes"); } }

        public string PolizaRender
        {
            get
            {
                string poliza = "";

                // The code is TipoPoliza.Clave followed directly by Clave, e.g. "D" and 15 give
                // "D15". With no TipoPoliza or an empty type Clave the result is an empty string,
                // and writes to this property are ignored.
                if (TipoPoliza != null && !string.IsNullOrEmpty(TipoPoliza.Clave))
                {
                    poliza = string.Format("{0}{1}", TipoPoliza.Clave, Clave);
                }

                return poliza;
            }
            set
            {
            }
        }
        /// <summary>
        /// Sums ImporteCargo over the detail lines and treats a null list as zero; no other amount
        /// on the lines is added. For example, lines with ImporteCargo 100 and 250.5 give 350.5.
        /// The sum is recomputed on every read, and nothing here raises a notification when lines
        /// change.
        /// </summary>
        public decimal TotalImporte
        {
            get
            {
                decimal total = 0;
                if ((this.CapturaPolizaDetalle != null))
                {
                    foreach (var item in this.CapturaPolizaDetalle)
                    {
                        total += item.ImporteCargo;


                    }
                }
                return total;
            }
            set
            {
            }
        }

        public string TotalImporteRender
        {
            get
            {
                // Repeats the TotalImporte loop instead of reading that property, then formats
                // with two decimals, so the example above shows "350.50".
                decimal total = 0;
                if ((this.CapturaPolizaDetalle != null))
                {
                    foreach (var item in this.CapturaPolizaDetalle)
                    {
                        total += item.ImporteCargo;


                    }
                }
                return total.ToString("#,##0.00");
            }
            set
            {
            }
        }

        private enumEstadoPoliza _estado;
        public enumEstadoPoliza Estado { get { return _estado; } set { _estado = value; RaisePropertyChange("Estado"); } }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica { get { return _informacionGenerica; } set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); } }

        private int _totalPolizas;
        public int TotalPolizas { get { return _totalPolizas; } set { _totalPolizas = value; RaisePropertyChange("TotalPolizas"); } }

        private int _idCheque;
        public int IdCheque { get { return _idCheque; } set { _idCheque = value; RaisePropertyChange("IdCheque"); } }

        private int _tipoChequera;
        public int TipoChequera { get { return _tipoChequera; } set { _tipoChequera = value; RaisePropertyChange("TipoChequera"); } }

        private long _numeroCheque;
        public long NumeroCheque { get { return _numeroCheque; } set { _numeroCheque = value; RaisePropertyChange("NumeroCheque"); } }

        /// <summary>
        /// FechaAnio, FechaMes and FechaDia, like Mes, are stored on their own; nothing in this
        /// class derives them from Fecha or keeps them in step with it.
        /// </summary>
        private int _fechaAnio;
        public int FechaAnio { get { return _fechaAnio; } set { _fechaAnio = value; RaisePropertyChange("FechaAnio"); } }

        private int _fechaMes;
        public int FechaMes { get { return _fechaMes; } set { _fechaMes = value; RaisePropertyChange("FechaMes"); } }

        private int _fechaDia;
        public int FechaDia { get { return _fechaDia; } set { _fechaDia = value; RaisePropertyChange("FechaDia"); } }


        private Int64 _idCompra;
        public Int64 IdCompra { get { return _idCompra; } set { _idCompra = value; RaisePropertyChange("IdCompra"); } }

    }

    public class ListaCapturaPoliza : ObservableCollection<CapturaPoliza>
    {
        public ListaCapturaPoliza()
        {
        }
    }

    /// <summary>
    /// Header addressed by numeric ids for company, branch and type, alongside the matching
    /// EmpresaDTO, SucursalDTO and TipoPolizaDTO objects; the class does not keep ids and objects
    /// in step.
    /// </summary>
    public class CapturaPolizaDTO : PropertyChange
    {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _empresa;
        public int Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }

        private int _sucursal;
        public int Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }

        private int _tipoPoliza;
        public int TipoPoliza { get { return _tipoPoliza; } set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); } }

        private EmpresaDTO _empresaDTO;
        public EmpresaDTO EmpresaDTO { get { return _empresaDTO; } set { _empresaDTO = value; RaisePropertyChange("EmpresaDTO"); } }

        private SucursalDTO _sucursalDTO;
        public SucursalDTO SucursalDTO { get { return _sucursalDTO; } set { _sucursalDTO = value; RaisePropertyChange("SucursalDTO"); } }

        private DateTime _fecha;
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; RaisePropertyChange("Fecha"); } }

        /// <summary>
        /// Nullable, so a missing cancellation date is null rather than DateTime's default.
        /// </summary>
        private DateTime? _fechaCancelacion;
        public DateTime? FechaCancelacion { get { return _fechaCancelacion; } set { _fechaCancelacion = value; RaisePropertyChange("FechaCancelacion"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private TipoPolizaDTO _tipoPolizaDTO;
        public TipoPolizaDTO TipoPolizaDTO { get { return _tipoPolizaDTO; } set { _tipoPolizaDTO = value; RaisePropertyChange("TipoPolizaDTO"); } }

    }

    /// <summary>
    /// Flat search-result row: it keeps one Importe and an integer Estado instead of detail lines
    /// and the enumEstadoPoliza used by CapturaPoliza.
    /// </summary>
    public class CapturaPolizaBusqueda : PropertyChange
    {
        public CapturaPolizaBusqueda()
        {
        }

        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _concepto;
        public string Concepto { get { return _concepto; } set { _concepto = value; RaisePropertyChange("Concepto"); } }

        private DateTime _fecha;
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; RaisePropertyChange("Fecha"); } }

        private decimal _importe;
        public decimal Importe { get { return _importe; } set { _importe = value; RaisePropertyChange("Importe"); } }

        private int _estado;
        public int Estado { get { return _estado; } set { _estado = value; RaisePropertyChange("Estado"); } }

        /// <summary>
        /// Company and branch are plain ids here rather than the DTO objects held by CapturaPoliza.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); } }

        private int _idSucursal;
        public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; RaisePropertyChange("IdSucursal"); } }

        private TipoPoliza _tipoPoliza;
        public TipoPoliza TipoPoliza { get { return _tipoPoliza; } set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); } }

        public string PolizaRender
        {
            get
            {
                string poliza = "";

                // Same rule as CapturaPoliza.PolizaRender: type Clave then number, or an empty
                // string without a type Clave.
                if (TipoPoliza != null && !string.IsNullOrEmpty(TipoPoliza.Clave)) {
                    poliza = String.Format("{0}{1}", TipoPoliza.Clave, Clave);
                }

                return poliza;
            }
            set {  }
        }

        public string FechaRender
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
            set
            {
            }
        }

        public string TotalImporteRender
        {
            get
            {
                // Formats the stored Importe with two decimals; unlike CapturaPoliza there are no
                // lines to add up.
                return _importe.ToString("#,##0.00");
            }
            set
            {
            }
        }

    }
    
    public class ListaCapturaPolizaBusqueda : ObservableCollection<CapturaPolizaBusqueda>
    {
        public ListaCapturaPolizaBusqueda()
        {
        }
    }
}
