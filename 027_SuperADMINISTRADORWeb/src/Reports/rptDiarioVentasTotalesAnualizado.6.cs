/*
 * Configures and formats an ActiveReports daily sales report with annualized totals. Its inputs
 * are a string array of options and a prebuilt list of accumulated sales rows. The constructor
 * reads the options into fields, takes the period rows, loads the CuentaVenta entities through the
 * NHibernate session and rebinds the utility columns when requested. DataInitialize then uses
 * those fields to switch groups, bands and columns on or off and to resize them. When the branch
 * footer is formatted, its handler derives adjusted totals from other summary fields, resizes the
 * footer and hides it when its totals repeat those of other fields.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    #region Librerias

    using Core;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using NHibernate;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// summary description for rptDiarioVentas
    /// </summary>
    public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport
    {
        #region Locales
        /// <summary>
        /// Flags are kept as raw text. saltoSucursal, usarColumnaDescuento and usarColumnaUtilidad
        /// later go through bool.Parse, which accepts "True" or "False" in any letter case,
        /// ignoring surrounding whitespace. It throws FormatException on other text.
        /// </summary>
        string saltoEmpresa = "";
        string saltoSucursal = "";
        string usarColumnaDescuento = "";
        string usarColumnaUtilidad = "";
        /// <summary>
        /// Starts as "True", but the constructor overwrites it with the trimmed
        /// ParametrosExtras[9].
        /// </summary>
        string usarColumnaCompOrigen = "True";
        /// <summary>
        /// True only when ParametrosExtras[12] is non-empty and parses to true; it drives the kilo
        /// columns in DataInitialize.
        /// </summary>
        bool usarTotalesKilos= false;
        decimal _totalUtilidadComp = 0;
        decimal _subTotalComp = 0;
        decimal _totalUtilidadCOD = 0;
        decimal _subTotalContado = 0;
        decimal _subTotalCOD = 0;
        decimal _totalutilidadContado = 0;
        string _contenido = "";

        /// <summary>
        /// Seven-slot counters and totals. The runtime zero-fills them, and any index outside 0 to
        /// 6 throws IndexOutOfRangeException.
        /// </summary>
        int[]      _contador        = new int[7];
        int[]      _contadorAcum    = new int[7];
        decimal[]  _totalsubTotalPeriodo  = new decimal[7];
        decimal[]  _totalIva              = new decimal[7];
        decimal[]  _totalPeriodo          = new decimal[7];
        decimal[]  _totalsubTotalPeriodoAcum = new decimal[7];
        decimal[]  _totalIvaAcum             = new decimal[7];
        decimal[]  _totalPeriodoAcum         = new decimal[7];

        /// <summary>
        /// Seven-slot arrays, zero-filled like those above.
        /// </summary>
        decimal[]    _tcsubTotal = new decimal[7];
        decimal[]    _tcIva      = new decimal[7];
        decimal[]    _tcTotal    = new decimal[7];
        int[]     _tcContador = new int[7];

        string folioFalt="";
        System.Collections.ArrayList cuentasVentas = new System.Collections.ArrayList(); 
        int IdEmpresa = 0;
        int y = 0;
        string agrupadosCliente = "";
        string agrupadosEmpSuc = "";
        string saltoComprobante = "";
        int totalRegistros = 0;
        int totalComprobante = 0;
        int claveTC = 0;
        int claveTCAct = 0;
        int empCom = 0;
        int empComAct = 0;
        string nombreEmpresa = "";
        string impVendedor = "";
        #endregion

        #region Propiedades

        /// <summary>
        /// Each list starts empty. The constructor replaces PeriodoVenta with the caller's first
        /// list and copies its rows into PeriodoVentasNoVentas.
        /// </summary>
        IList<DiarioVentaAcumulado> PeriodoVentasNoVentas = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> AcumuladoVentasNoVentas = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> TotalVentaNoVentas = new List<DiarioVentaAcumulado>();

        IList<DiarioVentaAcumulado> PeriodoVenta = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> AcumuladoVenta = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> TotalVenta = new List<DiarioVentaAcumulado>();

        IList<DiarioVentaAcumulado> PeriodoNoVenta = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> AcumuladoNoVenta = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> TotalNoVenta = new List<DiarioVentaAcumulado>();
        #endregion

        #region Constructores

        /// <summary>
        /// ParametrosExtras needs at least 14 entries, because indices up to 13 are read and 1 and
        /// 6 are skipped. ListaAcumuladosCompleta[0] must be an IList&lt;DiarioVentaAcumulado&gt;.
        /// Otherwise the indexing or the cast throws.
        /// </summary>
        public rptDiarioVentasTotalesAnualizado(string[] ParametrosExtras, EstructuraNivel estructura, ISession db, int IdEmpresa, IList<object> ListaAcumuladosCompleta)
        {
            this.db = db;
            InitializeComponent();
            // The cast keeps the caller's list object. The loop below adds the same row objects to
            // PeriodoVentasNoVentas, so the two lists share rows but not storage.
            PeriodoVenta = (IList<DiarioVentaAcumulado>)ListaAcumuladosCompleta[ 0 ];
            foreach (var Lista in PeriodoVenta)
            {
                PeriodoVentasNoVentas.Add(Lista); 
            }
            // Incializar los parámetros de entrada
            _contenido = ParametrosExtras[0];
            saltoEmpresa = ParametrosExtras[2];
            saltoSucursal = ParametrosExtras[3];
            // Trim throws NullReferenceException if one of these entries is null. The trimmed
            // values are what DataInitialize compares against exact strings.
            agrupadosCliente = ParametrosExtras[4].Trim();
            agrupadosEmpSuc = ParametrosExtras[5].Trim();
            saltoComprobante = ParametrosExtras[7].Trim();
            usarColumnaDescuento = ParametrosExtras[8].Trim();
            usarColumnaCompOrigen = ParametrosExtras[9].Trim();
            
            impVendedor = ParametrosExtras[10].ToString();
            // Null or empty defaults to "false", so the bool.Parse below cannot fail on a missing
            // value. Any other text must still parse as a bool.
            usarColumnaUtilidad = string.IsNullOrEmpty(ParametrosExtras[11]) ? "false" : ParametrosExtras[11];
            // Short-circuit evaluation skips bool.Parse when the entry is null or empty, which
            // leaves the flag false.
            usarTotalesKilos = !string.IsNullOrEmpty(ParametrosExtras[12]) && bool.Parse(ParametrosExtras[12].ToString());
            // With utility on, textBox276 gets the "%U" header and textBox277 shows the per-row
            // utility percentage. textBox278, textBox24, textBox5 and textBox6 are rebound to
            // UtilidadVenta sums, with SummaryRunning.Group restarting each sum at every break of
            // its group.
            if (bool.Parse(usarColumnaUtilidad))
            {
                textBox276.Text = "%U";
                // This calculated field prints PorcentajeUtilidadVenta only for rows whose
                // FechaCancelacion is null. For example, a row with 12.5 and a cancellation date
                // prints 0.
                this.textBox277.DataField = "=FechaCancelacion==null?PorcentajeUtilidadVenta:0";
                this.textBox278.DataField = "UtilidadVenta";
                this.textBox278.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                this.textBox278.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum;
                this.textBox24.DataField = "UtilidadVenta";
                this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                this.textBox24.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum;
                this.textBox5.DataField = "UtilidadVenta";
                this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                this.textBox5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum;
                this.textBox6.DataField = "UtilidadVenta";
                this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum;
                this.textBox277.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            }
            // DataInitialize compares this literally, case included, against "EMPRESA EJEMPLO".
            nombreEmpresa = ParametrosExtras[13];
            this.IdEmpresa = IdEmpresa;
            // Loads every CuentaVenta entity through the HQL query. The cast requires the List()
            // result to be an ArrayList.
            cuentasVentas = (ArrayList)db.CreateQuery(" from CuentaVenta ").List();
        }

        /// <summary>
        /// Reconfigures groups, bands and column widths from the option fields. Setting a group
        /// header's DataField to "" removes its break key, so it no longer groups. Later blocks can
        /// override earlier ones; for example, the client-key block rekeys groups after the switch.
        /// </summary>
        private void rptDiarioVentas_DataInitialize(object sender, EventArgs e)
        {
            // These are exact, case-sensitive string tests. impVendedor must be literally "True",
            // unlike the bool.Parse flags, so "true" does not turn on this vendor caption.
            if (_contenido == "1" && nombreEmpresa == "EMPRESA EJEMPLO" && impVendedor == "True")
            {
                groupEtiquetas.Height = 0.45f;
                textBox11.Text = "VENDEDOR: ";
                textBox13.Visible = false;
                textBox14.Visible = false;
                textBox15.Visible = false;
            }
            // For contenido 3, 4 or 17 the detail band is hidden, along with the per-document and
            // per-client line controls, leaving only group headers and footers.
            if (_contenido == "3" || _contenido == "4" || _contenido=="17")
            {
                this.detail.Visible = false;
                this.linSubDoc.Visible = false;
                this.linIvaDoc.Visible = false;
                this.linTotDoc.Visible = false;
                this.linSubCli.Visible = false;
                this.linIvaCli.Visible = false;
                this.linTotCli.Visible = false;
            }

            // Clearing DataField as well as hiding the sections stops the report from breaking on
            // company and branch.
            if (agrupadosEmpSuc == "2")
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupFooterEmpresa.Visible = false;

                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                this.groupFooterSucursal.Visible = false;
            }
            // Each case turns on the grouping it needs and disables the client group. Cases "1"
            // and "7" keep the document group and key it on DocumentoClave; all other cases clear
            // it. A value with no case leaves the designer's groups as they are.
            switch (agrupadosCliente)
            {
                case "1":
                case "7":
                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "DocumentoClave";
                    break;
                // Case "2" shows the groupCrediContado header and footer, with neither client nor
                // document breaks.
                case "2":
                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;

                    this.groupCliente.DataField = "";
                    this.groupCliente.Visible = false;
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                // Cases "3", "4" and "5" follow one pattern: a break on ClaveVendedor,
                // ClaveTrabajador or ClaveUsuarioElabora, plus the groupCrediContado sections.
                case "3":
                    this.groupVendedor.Visible = true;
                    this.groupVendedor.DataField = "ClaveVendedor";
                    this.groupFooterVendedor.Visible = true;

                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;

                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                case "4":
                    this.groupTrabajador.DataField = "ClaveTrabajador";
                    this.groupTrabajador.Visible = true;
                    this.groupFooterTrabajador.Visible = true;

                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;

                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                case "5":
                    this.groupUsuarioElabora.DataField = "ClaveUsuarioElabora";
                    this.groupUsuarioElabora.Visible = true;
                    this.groupFooterUsuarioElabora.Visible = true;

                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;

                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                // Case "9" adds the family group next to the vendor group but keeps the family
                // footer hidden. It also turns off the groupCrediContado header and footer.
                case "9":
                    this.groupVendedor.Visible = true;
                    this.groupVendedor.DataField = "ClaveVendedor";
                    this.groupFooterVendedor.Visible = true;

                    this.groupGrupoFamiliaCliente.Visible = true;
                    this.groupGrupoFamiliaCliente.DataField = "ClaveGrupoFamilia";
                    this.groupFooterGrupoFamiliaCliente.Visible = false;

                    this.groupCrediContado.Visible = false;
                    this.groupFooterCrediContado.Visible = false;

                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                case "10":
                    this.groupVendedor.Visible = true;
                    this.groupVendedor.DataField = "ClaveVendedor";
                    this.groupFooterVendedor.Visible = true;

                    this.groupCrediContado.Visible = false;
                    this.groupFooterCrediContado.Visible = false;

                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                // Case "13" breaks on ClaveGrupoFamilia and ClaveGrupoTipoFamilia with both
                // footers shown. It also hides textBox261, textBox262 and textBox267.
                case "13":
                    this.groupGrupoFamiliaCliente.Visible = true;
                    this.groupGrupoFamiliaCliente.DataField = "ClaveGrupoFamilia";
                    this.groupFooterGrupoFamiliaCliente.Visible = true;

                    this.groupGrupoTipoFamiliaCliente.Visible = true;
                    this.groupGrupoTipoFamiliaCliente.DataField = "ClaveGrupoTipoFamilia";
                    this.groupFooterGrupoTipoFamiliaCliente.Visible = true;

                    this.groupCrediContado.Visible = false;
                    this.groupFooterCrediContado.Visible = false;

                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;

                    this.textBox261.Visible = false;
                    this.textBox262.Visible = false;
                    this.textBox267.Visible = false;
                    break;
                // Case "14" breaks on CuentaVentaEmisionClave without the groupCrediContado
                // sections.
                case "14":
                    this.groupCuentaVenta.Visible = true;
                    this.groupCuentaVenta.DataField = "CuentaVentaEmisionClave";
                    this.groupFooterCuentaVenta.Visible = true;
                    this.groupCrediContado.Visible = false;
                    this.groupFooterCrediContado.Visible = false;

                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;

                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
            }

            // The switch has no case for this text, so this block alone sets its layout. It rekeys
            // the client group to ClienteClave and clears the document group.
            if (agrupadosCliente == "vd.Venta.Cliente.Clave")
            {
                // With contenido 3 or 4 the detail is already hidden. So the document columns are
                // hidden, textBox46 is widened to 3.376, and the client labels are placed at x
                // 0.860 and 1.422. textBox324, textBox328 and textBox335 appear, and the client
                // footer is hidden.
                if (_contenido == "3" || _contenido == "4")
                {
                    this.textBox320.Visible = false;
                    this.textBox46.Width = 3.376f;
                    this.lblDocumento.Visible = false;
                    this.textBox22.Visible = false;
                    this.textBox21.Visible = false;
                    this.lblClienteClave.Location = new System.Drawing.PointF(0.860f, 0f);
                    this.lblClienteNombre.Location = new System.Drawing.PointF(1.422f, 0f);
                    this.textBox324.Visible = true;
                    this.textBox328.Visible = true;
                    this.textBox335.Visible = true;
                    this.groupFooterCliente.Visible = false;
                }
                this.groupCliente.DataField = "ClienteClave";
                this.groupDocumento.Visible = false;
                this.groupDocumento.DataField = "";
                this.groupFooterDocumento.Visible = false;
            }
            // By default both percentage columns collapse to zero width and the client name takes
            // 2.089. The block below restores them when discount or utility is on.
            this.textBox277.Width = 0;
            this.textBox276.Width = 0;
            this.textBox276.Visible = false;
            ((DataDynamics.ActiveReports.ARControl)(this.txtClienteNombre)).Width = 2.089f;
            // bool.Parse throws on usarColumnaDescuento unless ParametrosExtras[8] held bool text;
            // usarColumnaUtilidad is already defaulted. Either flag gives textBox276 and
            // textBox277 a width of 0.308, narrows the client name to 1.831 and shows the utility
            // sum fields.
            if (bool.Parse(this.usarColumnaDescuento) || bool.Parse(this.usarColumnaUtilidad))
            {
                this.textBox277.Width = 0.308f;
                this.textBox277.Visible = true;
                ((DataDynamics.ActiveReports.ARControl)(this.txtClienteNombre)).Width = 1.831f;
                this.textBox276.Width = 0.308f;
                this.textBox276.Visible = true;
                this.textBox278.Visible = true;
                this.textBox23.Visible = true;
                this.textBox24.Visible = true;
                this.textBox5.Visible = true;
                this.textBox6.Visible = true;
            }
            // The comp-origin column narrows the client name to 1.087, replacing the 1.831 or
            // 2.089 set above.
            if (bool.Parse(usarColumnaCompOrigen))
            {
                this.txtClienteNombre.Width = 1.087f;
                this.textBox368.Visible = true;
                this.textBox369.Visible = true;
            }
            else
            {
                this.textBox368.Visible = false;
                this.textBox369.Visible = false;
            }

            // This block runs after the comp-origin block, so when kilos are off its else branch
            // hides textBox368 and textBox369 whatever usarColumnaCompOrigen said. When kilos are
            // on, those two fields become a centred "Tot. Kilos" column bound to
            // TotalCantidadKilos. In both cases the client-name width set above stays.
            if (usarTotalesKilos)
            {
                this.txtClienteNombre.Width = 1.087f;
                this.textBox368.Text = "Tot. Kilos";
                this.textBox369.DataField = "TotalCantidadKilos";
                textBox369.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
                textBox369.Width = 0.500f;
                this.textBox368.Visible = true;
                this.textBox369.Visible = true;
                this.textBox373.Visible = true;
                this.textBox372.Visible = true;
                this.textBox374.Visible = true;
                this.textBox375.Visible = true;
                this.textBox376.Visible = true;
                this.textBox377.Visible = true;
                this.textBox378.Visible = true;
                this.textBox379.Visible = true;
                this.textBox380.Visible = true;
                this.textBox381.Visible = true;
                this.textBox382.Visible = true;
                this.textBox383.Visible = true;
                this.textBox384.Visible = true;
                this.textBox385.Visible = true;
                this.textBox386.Visible = true;
                this.textBox387.Visible = true;
                this.textBox388.Visible = true;
                this.textBox389.Visible = true;
                this.textBox390.Visible = true;
                this.textBox391.Visible = true;
                this.textBox392.Visible = true;
                this.textBox393.Visible = true;
            }
            else
            {
                this.textBox368.Visible = false;
                this.textBox369.Visible = false;
                this.textBox373.Visible = false;
                this.textBox372.Visible = false;
                this.textBox374.Visible = false;
                this.textBox375.Visible = false;
                this.textBox376.Visible = false;
                this.textBox377.Visible = false;
                this.textBox378.Visible = false;
                this.textBox379.Visible = false;
                this.textBox380.Visible = false;
                this.textBox381.Visible = false;
                this.textBox382.Visible = false;
                this.textBox383.Visible = false;
                this.textBox384.Visible = false;
                this.textBox385.Visible = false;
                this.textBox386.Visible = false;
                this.textBox387.Visible = false;
                this.textBox388.Visible = false;
                this.textBox389.Visible = false;
                this.textBox390.Visible = false;
                this.textBox391.Visible = false;
                this.textBox392.Visible = false;
                this.textBox393.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Reads the footer's summary fields as text and parses them with decimal.Parse, which
        /// accepts the thousands separators produced by "#,##0.00". The results are written back in
        /// that format.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            // Stays true only when neither textBox239 nor textBox227 holds a non-zero value. In
            // that case the extra rows are collapsed below.
            bool bNegativo = true;
            //AGREGAR NEGATIVOS
            if (!string.IsNullOrEmpty(this.textBox239.Text))
            {
                if (decimal.Parse(this.textBox239.Text) != 0)
                {
                    textBox230.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox8.Text) ? "0" : this.textBox8.Text) + (decimal.Parse(string.IsNullOrEmpty(this.textBox239.Text) ? "0" : this.textBox239.Text))).ToString("#,##0.00");
                    textBox231.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox32.Text) ? "0" : this.textBox32.Text) + (decimal.Parse(string.IsNullOrEmpty(this.textBox240.Text) ? "0" : this.textBox240.Text))).ToString("#,##0.00");
                    textBox232.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox37.Text) ? "0" : this.textBox37.Text) + (decimal.Parse(string.IsNullOrEmpty(this.textBox241.Text) ? "0" : this.textBox241.Text))).ToString("#,##0.00");
                    bNegativo = false;
                }
            }
            else
            {
                textBox230.Text = decimal.Parse(string.IsNullOrEmpty(this.textBox8.Text) ? "0" : this.textBox8.Text).ToString("#,##0.00");
                textBox231.Text = decimal.Parse(string.IsNullOrEmpty(this.textBox32.Text) ? "0" : this.textBox32.Text).ToString("#,##0.00");
                textBox232.Text = decimal.Parse(string.IsNullOrEmpty(this.textBox37.Text) ? "0" : this.textBox37.Text).ToString("#,##0.00");
            }


            // A non-zero textBox227 recomputes the same sums and then subtracts textBox227 to
            // textBox229. For example, textBox8 1,000.00, textBox239 200.00 and textBox227 50.00
            // give textBox230 1,150.00.
            if (!string.IsNullOrEmpty(this.textBox227.Text))
            {
                if (decimal.Parse(this.textBox227.Text) != 0)
                {
                    textBox230.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox8.Text) ? "0" : this.textBox8.Text) + (decimal.Parse(string.IsNullOrEmpty(this.textBox239.Text) ? "0" : this.textBox239.Text))).ToString("#,##0.00");
                    textBox231.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox32.Text) ? "0" : this.textBox32.Text) + (decimal.Parse(string.IsNullOrEmpty(this.textBox240.Text) ? "0" : this.textBox240.Text))).ToString("#,##0.00");
                    textBox232.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox37.Text) ? "0" : this.textBox37.Text) + (decimal.Parse(string.IsNullOrEmpty(this.textBox241.Text) ? "0" : this.textBox241.Text))).ToString("#,##0.00");

                    // Reparses the text just written, so the subtraction works on the value
                    // already rounded to two decimals.
                    textBox230.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox230.Text) ? "0" : this.textBox230.Text) - (decimal.Parse(string.IsNullOrEmpty(this.textBox227.Text) ? "0" : this.textBox227.Text))).ToString("#,##0.00");
                    textBox231.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox231.Text) ? "0" : this.textBox231.Text) - (decimal.Parse(string.IsNullOrEmpty(this.textBox228.Text) ? "0" : this.textBox228.Text))).ToString("#,##0.00");
                    textBox232.Text = (decimal.Parse(string.IsNullOrEmpty(this.textBox232.Text) ? "0" : this.textBox232.Text) - (decimal.Parse(string.IsNullOrEmpty(this.textBox229.Text) ? "0" : this.textBox229.Text))).ToString("#,##0.00");
                    bNegativo = false;
                }
            }

            // Heights 0.300 and 0.885 switch between the short footer and the one showing
            // textBox227 to textBox241 with their three labels.
            if (bNegativo)
            {
                textBox227.Visible = false;
                textBox228.Visible = false;
                textBox229.Visible = false;
                textBox230.Visible = false;
                textBox231.Visible = false;
                textBox232.Visible = false;
                textBox239.Visible = false;
                textBox240.Visible = false;
                textBox241.Visible = false;
                this.label34.Visible = false;
                this.label35.Visible = false;
                this.label41.Visible = false;
                this.groupFooterSucursal.Height = 0.300f;
            }
            else
            {
                textBox227.Visible = true;
                textBox228.Visible = true;
                textBox229.Visible = true;
                textBox230.Visible = true;
                textBox231.Visible = true;
                textBox232.Visible = true;
                textBox239.Visible = true;
                textBox240.Visible = true;
                textBox241.Visible = true;
                this.label34.Visible = true;
                this.label35.Visible = true;
                this.label41.Visible = true;
                this.groupFooterSucursal.Height = 0.885f;
            }


            // Sets a page break after the footer only when saltoSucursal is true. bool.Parse
            // throws if ParametrosExtras[3] was not bool text.
            if (bool.Parse(this.saltoSucursal)) groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;

            // Each pivot concatenates three displayed texts into one string. For example,
            // "1,000.00", "160.00" and "1,160.00" give "1,000.00160.001,160.00".
            string pivot1 = this.textBox10.Text + this.textBox45.Text + this.textBox51.Text;
            string pivot2 = this.textBox166.Text + this.textBox167.Text + this.textBox172.Text;
            string pivot3 = this.textBox182.Text + this.textBox183.Text + this.textBox188.Text;
            string pivot4 = this.textBox150.Text + this.textBox151.Text + this.textBox156.Text;

            string pivot5 = this.textBox8.Text + this.textBox32.Text + this.textBox37.Text;
            string pivot6 = this.textBox85.Text + this.textBox86.Text + this.textBox91.Text;
            // The branch footer is hidden when its totals string equals pivot1. For any grouping
            // other than the client key, "2" or "1", it is also hidden when the string equals
            // pivot2, pivot3, pivot4 or pivot6, so the same figures are not printed twice.
            if (pivot5 == pivot1 || ((agrupadosCliente != "vd.Venta.Cliente.Clave" && agrupadosCliente != "2" && agrupadosCliente != "1") && ((pivot5 == pivot2 || pivot5 == pivot3 || pivot5 == pivot4) || pivot5 == pivot6)))
            {

                this.groupFooterSucursal.Visible = false;
            }
        }
    }
}
