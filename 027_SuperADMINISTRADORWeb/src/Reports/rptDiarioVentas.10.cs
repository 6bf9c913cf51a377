/*
 * Configures a daily sales report built on the ActiveReports engine. The constructor takes the
 * caller's option strings, a session and six pre-computed summary lists. It merges the sales and
 * non-sales summaries into three combined lists (period, accumulated, total), copies the options
 * into fields, and may rebind the profit column at once. The DataInitialize handler then reads
 * those fields to decide which groups break, which summary lines and subreports show, and which
 * optional column sits beside the client name. The constructor must therefore run with every
 * option string filled in, because DataInitialize only parses what the constructor stored.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {
        #region Atributos
        string saltoEmpresa = "";
        string saltoSucursal = "";

        /// <summary>
        /// These column switches are kept as text and converted with bool.Parse when used, so each
        /// must hold true or false (any case) by then or a FormatException is thrown. The defaults
        /// for the origin-document and requisition columns are replaced by ParametrosExtras[9] and
        /// [13] in the constructor.
        /// </summary>
        string usarColumnaDescuento = "";
        string usarColumnaUtilidad = "";
        string usarColumnaCompOrigen = "True";
        string usarColumnaRequisicionOC = "False";

        /// <summary>
        /// Turns on the total-kilos column. The constructor forces it back to false whenever the
        /// origin-document column is on, so the two never apply together.
        /// </summary>
        bool usarTotalesKilos = false;

        decimal _totalUtilidadComp = new decimal(0);
        decimal _subTotalComp = new decimal(0);

        decimal _totalUtilidadCOD = new decimal(0);
        decimal _subTotalContado = new decimal(0);
        decimal _subTotalCOD = new decimal(0);

        decimal _totalutilidadContado = new decimal(0);

        /// <summary>
        /// Content mode from ParametrosExtras[0]. DataInitialize compares it with "1" to "4"; mode
        /// "4" hides both the detail lines of "3" and the subreports of "2".
        /// </summary>
        string _contenido = "";

        /// <summary>
        /// Each of these seven-slot arrays starts as all zeros. The period arrays have matching
        /// Acum arrays of the same shape, and the _tc arrays form a third set of the same size.
        /// </summary>
        int[] _contador = new int[7];
        int[] _contadorAcum = new int[7];
        decimal[] _totalsubTotalPeriodo = new decimal[7];
        decimal[] _totalIva = new decimal[7];
        decimal[] _totalPeriodo = new decimal[7];

        decimal[] _totalsubTotalPeriodoAcum = new decimal[7];
        decimal[] _totalIvaAcum = new decimal[7];
        decimal[] _totalPeriodoAcum = new decimal[7];

        decimal[] _tcsubTotal = new decimal[7];
        decimal[] _tcIva = new decimal[7];
        decimal[] _tcTotal = new decimal[7];
        int[] _tcContador = new int[7];

        string folioFalt = "";

        System.Collections.ArrayList cuentasVentas = new System.Collections.ArrayList();

        #endregion Atributos

        #region Constructor
        /// <summary>
        /// IdEmpresa and nombreEmpresa come from the constructor argument and from
        /// ParametrosExtras[14]. DataInitialize compares nombreEmpresa with a fixed name to choose
        /// the vendor header.
        /// </summary>
        int IdEmpresa = 0;
        int y = 0;
        /// <summary>
        /// Grouping codes from ParametrosExtras[4] and [5], trimmed so that padded values still
        /// match the string cases in DataInitialize.
        /// </summary>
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
        /// <summary>
        /// Raw text of ParametrosExtras[10]. DataInitialize compares it with "True"
        /// case-sensitively, unlike the bool.Parse checks used for the other switches, so "true"
        /// does not count here.
        /// </summary>
        string impVendedor = "";
        /// <summary>
        /// Combined lists filled in the constructor. The period list keeps every item, sales first
        /// and then non-sales. The accumulated and total lists keep only items whose NumRegistro is
        /// not zero, again sales before non-sales. All three hold the same item objects as the
        /// source lists.
        /// </summary>
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> PeriodoVentasNoVentas = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> AcumuladoVentasNoVentas = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> TotalVentaNoVentas = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();


        /// <summary>
        /// These empty lists are replaced in the constructor by the caller's own lists, cast from
        /// ListaAcumuladosCompleta, so they refer to the caller's objects rather than copies.
        /// </summary>
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> PeriodoVenta = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> AcumuladoVenta = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> TotalVenta = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> PeriodoNoVenta = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> AcumuladoNoVenta = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();
        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado> TotalNoVenta = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>();

        /// <summary>
        /// ListaAcumuladosCompleta needs at least six entries, each an IList of
        /// DiarioVentaAcumulado, in this order: period sales, accumulated sales, total sales,
        /// period non-sales, accumulated non-sales, total non-sales. Fewer entries throw an
        /// out-of-range exception, and any other element type throws InvalidCastException.
        /// ParametrosExtras needs at least fifteen entries; indices 1 and 6 are not read.
        /// </summary>
        public rptDiarioVentas(string[] ParametrosExtras, SuperADMINISTRADOR.Core.EstructuraNivel estructura, NHibernate.ISession db, int IdEmpresa, System.Collections.Generic.IList<object> ListaAcumuladosCompleta)
        {
            // The session is stored before InitializeComponent and is used again at the end of the
            // constructor for the CuentaVenta query.
            this.db = db;

            // Must run before the textBox276 to textBox278 changes below, since those changes work
            // on the controls it sets up.
            InitializeComponent();

            //Acumulados
            PeriodoVenta = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[0];
            AcumuladoVenta = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[1];
            TotalVenta = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[2];

            SuperADMINISTRADOR.Core.DiarioVentaAcumulado dvPeriodo;
            // Period items are copied without filtering, so zero-count rows stay in the period
            // list.
            foreach (SuperADMINISTRADOR.Core.DiarioVentaAcumulado item in PeriodoVenta)
            {
                dvPeriodo = item;
                PeriodoVentasNoVentas.Add(dvPeriodo);
            }

            // Non-sales period items follow the sales items. For example, 3 sales and 2 non-sales
            // entries give 5 entries in that order.
            PeriodoNoVenta = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[3];
            foreach (SuperADMINISTRADOR.Core.DiarioVentaAcumulado item in PeriodoNoVenta)
            {
                dvPeriodo = item;
                PeriodoVentasNoVentas.Add(dvPeriodo);
            }

            AcumuladoNoVenta = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[4];

            SuperADMINISTRADOR.Core.DiarioVentaAcumulado dvAcumu;
            // Unlike the period list, accumulated entries whose NumRegistro is 0 are dropped. With
            // sales counts 4 and 0 and a non-sales count of 2, the combined list holds only the
            // entries with 4 and 2.
            foreach (SuperADMINISTRADOR.Core.DiarioVentaAcumulado item in AcumuladoVenta)
            {
                dvAcumu = item;
                if (dvAcumu.NumRegistro != 0)
                    AcumuladoVentasNoVentas.Add(dvAcumu);
            }

            foreach (SuperADMINISTRADOR.Core.DiarioVentaAcumulado item in AcumuladoNoVenta)
            {
                dvAcumu = item;
                if (dvAcumu.NumRegistro != 0)
                    AcumuladoVentasNoVentas.Add(dvAcumu);
            }

            TotalNoVenta = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[5];

            SuperADMINISTRADOR.Core.DiarioVentaAcumulado dvTotal;
            // Totals use the same zero-count filter and the same sales-then-non-sales order as the
            // accumulated list.
            foreach (SuperADMINISTRADOR.Core.DiarioVentaAcumulado item in TotalVenta)
            {
                dvTotal = item;
                if (dvTotal.NumRegistro != 0)
                    TotalVentaNoVentas.Add(dvTotal);
            }

            foreach (SuperADMINISTRADOR.Core.DiarioVentaAcumulado item in TotalNoVenta)
            {
                dvTotal = item;
                if (dvTotal.NumRegistro != 0)
                    TotalVentaNoVentas.Add(dvTotal);
            }

            // Each assignment reads a fixed position of ParametrosExtras. Trim is applied only to
            // the grouping and column switches that are compared or parsed later; entries [0],
            // [2], [3], [13] and [14] are stored as given.
            this._contenido = ParametrosExtras[0];
            this.saltoEmpresa = ParametrosExtras[2];
            this.saltoSucursal = ParametrosExtras[3];
            this.agrupadosCliente = ParametrosExtras[4].Trim();
            this.agrupadosEmpSuc = ParametrosExtras[5].Trim();
            this.saltoComprobante = ParametrosExtras[7].Trim();
            this.usarColumnaDescuento = ParametrosExtras[8].Trim();
            this.usarColumnaCompOrigen = ParametrosExtras[9].Trim();
            // ToString on a string returns its own text, but a null entry here throws
            // NullReferenceException, whereas indices 11 and 12 tolerate null.
            this.impVendedor = ParametrosExtras[10].ToString();
            // A null or empty entry becomes "false", so bool.Parse just below and in
            // DataInitialize does not fail on it.
            this.usarColumnaUtilidad = string.IsNullOrEmpty(ParametrosExtras[11]) ? "false" : ParametrosExtras[11];
            // Null or empty means false; any other text must parse as a boolean or a
            // FormatException is thrown. The && short-circuits, so bool.Parse never sees an empty
            // value.
            this.usarTotalesKilos = !string.IsNullOrEmpty(ParametrosExtras[12]) && bool.Parse(ParametrosExtras[12].ToString());

            // When profit is requested, the header becomes %U and two columns are rebound.
            // textBox277 shows the profit percentage only for rows whose FechaCancelacion is null,
            // and 0 otherwise. textBox278 sums UtilidadVenta, restarting the running sum at each
            // group.
            if (bool.Parse(usarColumnaUtilidad))
            {
                // Utilidad
                this.textBox276.Text = "%U";
                this.textBox277.DataField = "=FechaCancelacion==null?PorcentajeUtilidadVenta:0";
                this.textBox278.DataField = "UtilidadVenta";
                this.textBox278.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                this.textBox278.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum;
                this.textBox277.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            }

            // Stored untrimmed. DataInitialize parses it only when neither the kilos column nor
            // the origin-document column applies.
            this.usarColumnaRequisicionOC = ParametrosExtras[13];

            // This makes the kilos branch in DataInitialize run only when the origin-document
            // column is off.
            if (bool.Parse(usarColumnaCompOrigen)) // Si comprobante origen
                this.usarTotalesKilos = false; // Omitir totales en Kilos

            this.nombreEmpresa = ParametrosExtras[14];
            this.IdEmpresa = IdEmpresa;
            // Loads every CuentaVenta with no filter each time the report is built, into an ArrayList (NHibernate 5's
            // List() is not one).
            cuentasVentas = new System.Collections.ArrayList(db.CreateQuery(" from CuentaVenta ").List());
        }
        #endregion Constructor

        /// <summary>
        /// ActiveReports raises DataInitialize before data is read, so layout changes made here
        /// apply to the whole run. It reads only fields set by the constructor, and later blocks
        /// can override earlier ones, such as the client-key block after the switch.
        /// </summary>
        private void rptDiarioVentas_DataInitialize(object sender, System.EventArgs e)
        {
            // The vendor header applies only with content mode 1, that exact company name, and
            // impVendedor equal to the literal "True". It shrinks the label band to 0.45 and hides
            // three header boxes.
            if (this._contenido == "1" && this.nombreEmpresa == "EMPRESA DEMO" && impVendedor == "True")//Vendedor
            {
                this.groupEtiquetas.Height = 0.45f;
                textBox11.Text = "VENDEDOR: ";
                textBox13.Visible = false;
                textBox14.Visible = false;
                textBox15.Visible = false;
            }
            // Modes 3 and 4 drop the detail band and the separator lines above the document and
            // client subtotal columns.
            if(this._contenido == "3" || this._contenido == "4")
            {
                this.detail.Visible = false;
                //Documento
                this.linSubDoc.Visible = false;
                this.linIepsDoc.Visible = false;
                this.linIvaDoc.Visible = false;
                this.linImpDoc.Visible = false;
                this.linIsrDoc.Visible = false;
                this.linIvaRetDoc.Visible = false;
                this.linTotDoc.Visible = false;
                //Cliente
                this.linSubCli.Visible = false;
                this.linIepsCli.Visible = false;
                this.linIvaCli.Visible = false;
                this.linImpCli.Visible = false;
                this.linIsrCli.Visible = false;
                this.linIvaRetCli.Visible = false;
                this.linTotCli.Visible = false;
            }
            // Modes 2 and 4 hide the missing-folio label and value and all four subreports.
            if (this._contenido == "2" || this._contenido == "4")
            {
                this.txtFolioFalt.Visible = false;
                this.lblFolioFalt.Visible = false;
                this.subReport2.Visible = false;
                this.subRptAcumulado.Visible = false;
                this.subReport3.Visible = false;
                this.subRptTotalPeriodo.Visible = false;
            }
            // Both DataField values are cleared as well as the sections hidden, so the company and
            // branch groups neither break nor print.
            if (this.agrupadosEmpSuc == "2")//Sin salto Empresa y Sucursal
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupFooterEmpresa.Visible = false;
                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                this.groupFooterSucursal.Visible = false;
            }
            // Each case turns on the group its code names, and most also clear the client and
            // document groups. Any code not listed keeps the designer's group settings.
            switch (this.agrupadosCliente)
            {
                // Codes 1 and 7 keep a document-level group keyed on DocumentoClave, with no
                // client group above it.
                case "1"://Sin Salto
                case "7"://Desgloce
                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;
                    this.groupDocumento.DataField = "DocumentoClave";
                    break;
                // Codes 2 to 5 all use the credit/cash group and differ only in the extra group
                // they turn on, keyed on ClaveVendedor, ClaveTrabajador or ClaveUsuarioElabora;
                // code 2 adds none.
                case "2"://Cred/Cont
                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;
                    this.groupCliente.DataField = "";
                    this.groupCliente.Visible = false;
                    this.groupFooterCliente.Visible = false;
                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                case "3"://Vendedor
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
                case "4"://Trabajador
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
                case "5"://Usuario Elabora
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
                // Code 9 nests the family group under the vendor group but hides the family
                // footer, so the family group prints a header without a subtotal. The credit/cash
                // group is off.
                case "9"://Familia del cliente con Vendedor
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
                case "10"://Vendedor sin Salto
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
                // Code 13 groups by family and by family type with both footers shown, and hides
                // textBox261 through textBox267.
                case "13"://Linea y Familia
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
                    this.textBox263.Visible = false;
                    this.textBox264.Visible = false;
                    this.textBox265.Visible = false;
                    this.textBox266.Visible = false;
                    this.textBox267.Visible = false;
                    break;
                // Code 14 uses the CuentaVenta group keyed on the emission account key.
                case "14"://Cuenta Venta Emisión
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
                // Codes 15 and 16 rebind the CuentaVenta group and its two header boxes to the
                // client department key and name. Unlike the other codes, they leave the client
                // group as designed, and 16 sets the same properties as 15.
                case "15"://Depto del Cliente
                    this.groupCuentaVenta.Visible = true;
                    this.groupCuentaVenta.DataField = "DeptoClienteClave";
                    this.groupFooterCuentaVenta.Visible = true;
                    this.textBox366.DataField = "DeptoClienteClave";
                    this.textBox367.DataField = "DeptoClienteNombre";
                    this.groupCrediContado.Visible = false;
                    this.groupFooterCrediContado.Visible = false;
                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                case "16"://Depto del Cliente con Salto Vendedor
                    this.groupCuentaVenta.Visible = true;
                    this.groupCuentaVenta.DataField = "DeptoClienteClave";
                    this.groupFooterCuentaVenta.Visible = true;
                    this.textBox366.DataField = "DeptoClienteClave";
                    this.textBox367.DataField = "DeptoClienteNombre";
                    this.groupCrediContado.Visible = false;
                    this.groupFooterCrediContado.Visible = false;
                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    break;
                // Code 99 removes the client and document groups and shows textBox395, textBox396
                // and textBox401.
                case "99"://Consolidado
                    this.groupCliente.Visible = false;
                    this.groupCliente.DataField = "";
                    this.groupFooterCliente.Visible = false;
                    this.groupDocumento.DataField = "";
                    this.groupDocumento.Visible = false;
                    this.groupFooterDocumento.Visible = false;
                    this.textBox395.Visible = true;
                    this.textBox396.Visible = true;
                    this.textBox401.Visible = true;
                    break;
            }

            // This branch runs only when the grouping parameter holds the exact text
            // vd.Venta.Cliente.Clave. No switch case matches that text, so the switch leaves the
            // designer's groups untouched beforehand.
            if (agrupadosCliente == "vd.Venta.Cliente.Clave")
            {
                // With the detail hidden by mode 3 or 4, the document column is removed and
                // textBox46 widens to 3.376. The client key and name labels move left to 0.86 and
                // 1.422, and summary boxes are shown in place of the client footer.
                if (this._contenido == "3" || this._contenido == "4")
                {
                    this.textBox320.Visible = false;
                    this.textBox46.Width = 3.376f;
                    this.lblDocumento.Visible = false;
                    this.textBox22.Visible = false;
                    this.textBox21.Visible = false;
                    this.lblClienteClave.Location = new System.Drawing.PointF(0.86f, 0);
                    this.lblClienteNombre.Location = new System.Drawing.PointF(1.422f, 0);
                    this.textBox324.Visible = true;
                    this.textBox327.Visible = true;
                    this.textBox328.Visible = true;

                    this.textBox332.Visible = true;
                    this.textBox333.Visible = true;
                    this.textBox334.Visible = true;
                    this.textBox335.Visible = true;

                    this.groupFooterCliente.Visible = false;
                }

                // Grouping then breaks on ClienteClave with the document group removed, whatever
                // the content mode.
                this.groupCliente.DataField = "ClienteClave";

                this.groupDocumento.Visible = false;
                this.groupDocumento.DataField = "";
                this.groupFooterDocumento.Visible = false;
            }

            // Widths are reset first so each run starts from the base layout: the profit and
            // discount boxes at zero width and the client name at 2.089.
            textBox277.Width = 0;
            textBox276.Width = 0;
            textBox276.Visible = false;
            this.txtClienteNombre.Width = 2.089f;
            // Either the discount or the profit switch opens textBox276 and textBox277 at 0.308
            // each and narrows the name to 1.831. Parsing here requires ParametrosExtras[8] to
            // hold true or false.
            if (bool.Parse(usarColumnaDescuento) || bool.Parse(usarColumnaUtilidad))
            {
                this.textBox277.Width = 0.308f;
                this.textBox277.Visible = true;
                this.txtClienteNombre.Width = 1.831f;

                textBox276.Width = 0.308f;
                textBox276.Visible = true;
                this.textBox278.Visible = true;
            }

            // The origin-document column narrows the name further to 1.087, overriding the 1.831
            // set just above.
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

            // This branch relabels textBox368 and textBox369 as a kilos column bound to
            // TotalCantidadKilos, 0.5 wide. It also shows the kilos total boxes textBox372 to
            // textBox393.
            if (usarTotalesKilos)
            {
                this.txtClienteNombre.Width = 1.087f;
                textBox368.Text = "Tot. Kilos";
                textBox369.DataField = "TotalCantidadKilos";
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
                // Repeats the origin-document setup. When that column is off, the requisition
                // switch can use the same two boxes instead.
                if (bool.Parse(this.usarColumnaCompOrigen))
                {
                    this.txtClienteNombre.Width = 1.087f;
                    this.textBox368.Visible = true;
                    this.textBox369.Visible = true;
                }
                else
                {
                    // The requisition column binds textBox369 to RemisionOC and widens both boxes.
                    // It also hides textBox277, even if the discount or profit switch turned it on
                    // above.
                    if (bool.Parse(this.usarColumnaRequisicionOC))
                    {
                        this.textBox277.Visible = false;
                        this.txtClienteNombre.Width = 1.087f;
                        this.textBox368.Width = 1.098f;
                        this.textBox368.Text = "Req./OC";
                        this.textBox369.DataField = "RemisionOC";
                        this.textBox369.Width = 1.180f;
                        this.textBox368.Visible = true;
                        this.textBox369.Visible = true;
                    }
                    else
                    {
                        this.textBox368.Visible = false;
                        this.textBox369.Visible = false;
                    }
                }

                // Whenever the kilos column is off, every kilos total box is hidden, whatever the
                // designer set.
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
    }
}
