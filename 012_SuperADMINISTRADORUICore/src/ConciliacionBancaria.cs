/*
 * Represents one bank-reconciliation movement: its company, branch, dates, reference, concept,
 * policy, charge and credit amounts, cheque number, reconciled flag and four running totals. Most
 * setters store the value and call RaisePropertyChange with the property name. The *Render
 * properties and TooltipRenglon are read-only views, worked out on each read, that turn zero,
 * false or null into empty text. ConciliacionBancariaEliminar is a separate plain row type. The
 * two list classes are ObservableCollections of each row type.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    public class ConciliacionBancaria : PropertyChange
    {
        /// <summary>
        /// A new object always has null strings, so these checks always pass and Referencia,
        /// Concepto and Poliza start as empty strings, each set through its setter.
        /// </summary>
        public ConciliacionBancaria()
        {
            if (this.Referencia == null)
                this.Referencia = "";
            if (this.Concepto == null)
                this.Concepto = "";
            if (this.Poliza == null)
                this.Poliza = "";

        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private DateTime? _fecha;
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        private DateTime? _fechaConciliacion;
        public DateTime? FechaConciliacion
        {
            get { return _fechaConciliacion; }
            set { _fechaConciliacion = value; RaisePropertyChange("FechaConciliacion"); }
        }

        private string _referencia;
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; RaisePropertyChange("Referencia"); }
        }


        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; RaisePropertyChange("Concepto"); }
        }

        private string _poliza;
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; RaisePropertyChange("Poliza"); }
        }

        private decimal _saldoAnterior;
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; RaisePropertyChange("SaldoAnterior"); }
        }

        private decimal _cargo;
        public decimal Cargo
        {
            get { return _cargo; }
            set { _cargo = value; RaisePropertyChange("Cargo"); }
        }

        private decimal _abono;
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; RaisePropertyChange("Abono"); }
        }

        private int numeroCheque;
        public int NumeroCheque
        {
            get { return numeroCheque; }
            set { numeroCheque = value; RaisePropertyChange("NumeroCheque"); }
        }

        /// <summary>
        /// Conciliado feeds ConciliadoRender, which shows "Si" for true and blank for false; that
        /// text also appears in TooltipRenglon.
        /// </summary>
        private bool _conciliado;
        public bool Conciliado
        {
            get { return _conciliado; }
            set { _conciliado = value; RaisePropertyChange("Conciliado"); }
        }

        /// <summary>
        /// Tipo is read by TipoRender, where only the value 1 renders blank.
        /// </summary>
        private int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        private int _numRef;
        public int NumRef
        {
            get { return _numRef; }
            set { _numRef = value; RaisePropertyChange("NumRef"); }
        }

        private CuentaTesoreriaNivel _ct;
        public CuentaTesoreriaNivel Ct
        {
            get { return _ct; }
            set { _ct = value; RaisePropertyChange("Ct"); }
        }

        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; RaisePropertyChange("Seleccionado"); }
        }

        private bool _editado;
        public bool Editado
        {
            get { return _editado; }
            set { _editado = value; RaisePropertyChange("Editado"); }
        }

        /// <summary>
        /// The four totals are stored as assigned; nothing here sums Cargo or Abono into them.
        /// </summary>
        private decimal _totalCargoNosotros;
        public decimal TotalCargoNosotros
        {
            get { return _totalCargoNosotros; }
            set { _totalCargoNosotros = value; RaisePropertyChange("TotalCargoNosotros"); }
        }

        private decimal _totalAbonoNosotros;
        public decimal TotalAbonoNosotros
        {
            get { return _totalAbonoNosotros; }
            set { _totalAbonoNosotros = value; RaisePropertyChange("TotalAbonoNosotros"); }
        }

        private decimal _totalCargoEllos;
        public decimal TotalCargoEllos
        {
            get { return _totalCargoEllos; }
            set { _totalCargoEllos = value; RaisePropertyChange("TotalCargoEllos"); }
        }

        private decimal _totalAbonoEllos;
        public decimal TotalAbonoEllos
        {
            get { return _totalAbonoEllos; }
            set { _totalAbonoEllos = value; RaisePropertyChange("TotalAbonoEllos"); }
        }

        private IndicacionConciliacionSerie _serie;
        public IndicacionConciliacionSerie Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        private bool _automatica;

        public bool Automatica
        {
            get { return _automatica; }
            set { _automatica = value; RaisePropertyChange("Automatica"); }
        }

        /// <summary>
        /// Renglon is an auto-property, so unlike the properties around it, it raises no
        /// notification when assigned.
        /// </summary>
        public int Renglon { get; set; }

        /// <summary>
        /// SucursalOrigen is a plain number kept apart from the Sucursal object; TooltipRenglon
        /// shows this number, not Sucursal.Clave.
        /// </summary>
        private int _sucursalOrigen;
        public int SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set { _sucursalOrigen = value; RaisePropertyChange("SucursalOrigen"); }
        }

        /// <summary>
        /// When true, TooltipRenglon returns an empty string instead of the row details.
        /// </summary>
        private bool _noMostrarTooltip;
        public bool NoMostrarTooltip
        {
            get { return _noMostrarTooltip; }
            set { _noMostrarTooltip = value; RaisePropertyChange("NoMostrarTooltip"); }
        }

        private long _idCapturaPolizaDetalle;

        public long IdCapturaPolizaDetalle
        {
            get { return _idCapturaPolizaDetalle; }
            set { _idCapturaPolizaDetalle = value; RaisePropertyChange("IdCapturaPolizaDetalle"); }
        }


        /// <summary>
        /// The custom format "####" prints the digits with no leading zeros or grouping, so 1234
        /// gives "1234" and 12345 still gives "12345"; zero is caught before formatting and gives
        /// an empty string.
        /// </summary>
        public string NumeroChequeRender
        {
            get
            {
                if (NumeroCheque != 0)
                    return NumeroCheque.ToString("####");
                else
                    return "";
            }
        }

        /// <summary>
        /// Combines cheque number and reference in one editable cell: a non-zero NumeroCheque comes
        /// first, then Referencia, and otherwise an empty string.
        /// </summary>
        public string NumeroChequeReferenciaRender
        {
            get
            {
                String r = "";
                if (NumeroCheque != 0)
                {
                    r = NumeroCheque.ToString();
                }
                else if (!string.IsNullOrEmpty(Referencia))
                {
                    r = Referencia;
                }
                return r;
            }

            // Text that int.TryParse accepts goes to NumeroCheque and leaves Referencia unchanged;
            // any other text, including empty or null, replaces Referencia and leaves NumeroCheque
            // unchanged. Typing "0" sets NumeroCheque to 0, so the getter then falls back to
            // Referencia.
            set
            {
                string valor = value;
                int numero = 0;
                if (int.TryParse(valor, out numero))
                {
                    NumeroCheque = numero;
                }
                else
                {
                    Referencia = valor;
                }
            }
        }

        /// <summary>
        /// Uses grouping and two decimals, so 1234.5 renders as 1,234.50 with the current culture's
        /// separators; exactly zero renders blank, and negative amounts keep their sign.
        /// </summary>
        public string CargoRender
        {
            get
            {
                if (Cargo != 0)
                    return Cargo.ToString("#,##0.00");
                else
                    return "";

            }
        }

        public string AbonoRender
        {
            get
            {
                if (Abono != 0)

                    return Abono.ToString("#,##0.00");
                else
                    return "";
            }
        }

        public string ConciliadoRender
        {
            get
            {
                if (Conciliado)
                    return "Si";
                else
                    return "";
            }
        }

        /// <summary>
        /// Any Tipo other than 1, including the default 0, shows "E"; only 1 shows blank.
        /// </summary>
        public string TipoRender
        {
            get
            {
                if (Tipo != 1)
                    return "E";
                else
                    return "";
            }
        }

        public string NumRefRender
        {
            get
            {
                if (NumRef != 0)
                    return NumRef.ToString();
                else
                    return "";
            }
        }


        /// <summary>
        /// A null Fecha gives an empty string; otherwise the current culture's short date pattern
        /// is used.
        /// </summary>
        public string FechaRender
        {
            get
            {

                if (Fecha != null)
                    return ((DateTime)Fecha).ToShortDateString();
                else
                    return "";

            }
        }

        /// <summary>
        /// Shows Serie.Nombre, or empty when Serie is null; the setter discards whatever is
        /// assigned.
        /// </summary>
        public string SerieRender
        {
            get
            {
                String r = "";
                if (Serie != null)
                {
                    r = Serie.Nombre;
                }
                return r;
            }
            set
            {

            }
        }

        /// <summary>
        /// Returns Sucursal.Clave as text, or empty when Sucursal is null; assignments are ignored.
        /// </summary>
        public string SucursalClave
        {
            get
            {
                String r = "";
                if (Sucursal != null)
                {
                    r = Sucursal.Clave.ToString();
                }
                return r;
            }
            set
            {

            }
        }

        /// <summary>
        /// Builds a multi-line tooltip. Argument {0} is "\r\n", so each label line ends in a line
        /// break, and {1} to {8} take SucursalOrigen, Poliza, NumeroCheque, Concepto, formatted
        /// Cargo and Abono, ConciliadoRender and Referencia. Unlike the render properties, zero
        /// amounts appear here as 0.00 and a zero cheque number as 0.
        /// </summary>
        public string TooltipRenglon
        {
            get
            {
                string r = "";



                if (!NoMostrarTooltip)
                {
                    r = string.Format("Sucursal: {1} {0} Póliza: {2} {0} Chq/Ref: {3} {0} Concepto: {4} {0} Cargos: {5} {0} Abonos: {6} {0} Conciliado: {7} {0} Referencia: {8} {0}", "\r\n",
                                                                                                                                    SucursalOrigen, Poliza, NumeroCheque, Concepto, Cargo.ToString("#,##0.00"), Abono.ToString("#,##0.00"), ConciliadoRender, Referencia);
                }

                return r;
            }
            set
            {

            }
        }
    }

    /// <summary>
    /// A plain row type made of auto-properties; it does not derive from PropertyChange, so changes
    /// to Seleccionado or any other property send no change notification.
    /// </summary>
    public class ConciliacionBancariaEliminar
    {
        public bool Seleccionado { get; set; }

        public long IdMovimiento { get; set; }
        public DateTime FechaMovimiento { get; set; }
        public DateTime FechaConciliado { get; set; }
        public int NumRef { get; set; }
        public string Concepto { get; set; }
        public decimal ImporteCargo { get; set; }
        public decimal ImporteAbono { get; set; }

        /// <summary>
        /// The custom pattern dd/MM/yyyy gives a two-digit day and month and a four-digit year,
        /// with '/' replaced by the current culture's date separator; a default DateTime prints as
        /// 01/01/0001.
        /// </summary>
        public string FechaMovimientoRender
        {
            get
            {
                return this.FechaMovimiento.ToString("dd/MM/yyyy");
            }
        }
        public string FechaConciliadoRender
        {
            get
            {
                return this.FechaConciliado.ToString("dd/MM/yyyy");
            }
        }

    }

    public class ListaConciliacionBancariaEliminar : ObservableCollection<ConciliacionBancariaEliminar>
    { }

    public class ListaConciliacionBancaria : ObservableCollection<ConciliacionBancaria> {}
}
