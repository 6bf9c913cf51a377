/*
 * Prints petty-cash detail rows with subtotals at nested levels: company, branch, a
 * type-of-petty-cash break, a date break, and a grand total. The constructor splits a
 * pipe-delimited parameter string. DataInitialize reads those pieces to switch groups on, choose
 * their break fields and decide whether detail rows print. Each footer's Format handler compares
 * its total text with the inner footers' totals and hides itself on a match, so one figure is not
 * printed twice at successive levels. Section order in InitializeComponent sets the nesting, so
 * inner footers format first and their texts are already filled when outer handlers read them.
 */
namespace SuperADMINISTRADOR.Web.Reports{
	#region Librerias
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core;
    #endregion
	public class rptVerificadorCajaChica : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Pieces of the pipe-split parameter string: index 0 equal to "1" prints detail rows,
        /// index 2 selects the grouping mode, and index 3 equal to "ninguno" turns off company and
        /// branch grouping; fewer than four pieces makes DataInitialize throw
        /// IndexOutOfRangeException.
        /// </summary>
        private string[] _parametros;
        private NHibernate.ISession db;
        private PageHeader pageHeader;
        private PageFooter pageFooter;
        private GroupHeader groupEncabezados;
        private TextBox lblEmpresa;
        private GroupFooter footerEncabezados;
        private TextBox lblSucursal;
        private TextBox lblDocumento;
        private TextBox textBox5;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox txtEmpresa;
        private TextBox txtNumeroDocumento;
        private GroupHeader groupSucursal;
        private GroupFooter footerSucursal;
        private GroupHeader groupEmpresa;
        private GroupFooter footerEmpresa;
        private Detail detail;
        private GroupHeader groupHeaderTipoPago;
        private GroupFooter groupFooterTipoPago;
        private TextBox txtSucursal;
        private TextBox txtImporte;
        private GroupHeader groupHeaderEmpresa;
        private GroupFooter groupFooterEmpresa;
        private TextBox txtHeaderEmpresa;
        private TextBox textBox40;
        private TextBox textBox54;
        private TextBox txtHeaderSucursal;
        private TextBox textBox41;
        private TextBox textBox56;
        private TextBox textBox55;
        private TextBox txtSerie;
        private TextBox textBox52;
        private TextBox textBox353;
        private TextBox textBox379;
        private TextBox txtRegistrosDoc;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox txtTotalTp;
        private TextBox textBox89;
        private TextBox txtComprobantesDoc;
        private TextBox textBox391;
        private TextBox textBox417;
        private TextBox txtRegistrosSuc;
        private TextBox txtTotalSuc;
        private TextBox textBox49;
        private TextBox textBox50;
        private TextBox textBox93;
        private TextBox txtComprobantesSuc;
        private TextBox textBox429;
        private TextBox textBox455;
        private TextBox txtRegistrosEmp;
        private TextBox txtTotalEmp;
        private TextBox textBox71;
        private TextBox textBox95;
        private TextBox txtComprobantesEmp;
        private TextBox textBox8;
        private TextBox textBox37;
        private TextBox txtRegistrosGen;
        private TextBox txtTotalGen;
        private TextBox textBox98;
        private TextBox txtComprobantesGen;
        private TextBox textBox105;
        private TextBox textBox84;
        private TextBox textBox96;
        private TextBox textBox12;
        private TextBox textBox6;
        private TextBox textBox1;
        private TextBox textBox11;
        private TextBox textBox22;
        private TextBox textBox14;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox13;
        private TextBox textBox18;
        private TextBox textBox4;
        private TextBox textBox15;
        private TextBox textBox9;
        private GroupHeader groupHeaderFecha;
        private GroupFooter groupFooterFecha;
        private TextBox textBox130;
        private TextBox txtRegistrosFol;
        private TextBox txtTotalFol;
        private TextBox textBox148;
        private TextBox textBox3;
        private TextBox txtIvaFec;
        private TextBox txtSubtotalFec;
        private TextBox txtIvaTipo;
        private TextBox txtSubtotalTipo;
        private TextBox txtIvaGen;
        private TextBox txtSubtotalGen;
        private TextBox txtIvaSuc;
        private TextBox txtSubtotalSuc;
        private TextBox txtIvaEmp;
        private TextBox txtSubtotalEmp;
        private TextBox textBox7;
        private TextBox textBox20;
        private TextBox textBox2;
        private TextBox textBox10;
        private TextBox textBox26;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox23;
        private TextBox textBox21;
        private TextBox textBox27;
        private TextBox textBox30;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox45;
        private TextBox textBox46;
        private TextBox textBox39;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox33;
        private TextBox textBox38;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox48;
        private TextBox textBox47;
        private TextBox textBox59;
        private TextBox textBox57;
        private TextBox textBox58;
        private TextBox textBox53;
        private TextBox textBox51;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox65;
        private TextBox textBox19;
        private TextBox textBox66;
        private TextBox textBox64;
        private TextBox textBox67;
        private TextBox textBox68;
        private Line line1;
        private TextBox textBox69;
        private Line line2;
        private TextBox textBox72;
        private TextBox textBox70;
        private TextBox textBox73;
        private TextBox textBox74;
        private TextBox textBox75;
        private TextBox textBox76;
        private TextBox textBox78;
        private TextBox textBox77;
        private TextBox textBox79;
        private TextBox textBox80;
        private TextBox textBox81;
        private TextBox textBox82;
        private TextBox textBox83;
        private TextBox textBox85;

        /// <summary>
        /// Adds one to each of the twelve counters in contArticulo on every call.
        /// </summary>
        public void contadorArt()
        {
            for (int i = 0; i < 12; i++)
            {
                contArticulo[i]++;
            }
        }

        private int idEmpresa=0;
        /// <summary>
        /// Twelve counters, all starting at zero, changed only by contadorArt.
        /// </summary>
        private int[] contArticulo = new int[12];//Contador de Articulos por Documento
        /// <summary>
        /// Cursor into the data source list, advanced one step per FetchData call while below the
        /// list count.
        /// </summary>
        int _i = 0;
        /// <summary>
        /// InitializeComponent runs before the parameters are stored, so every section exists when
        /// DataInitialize later changes it; a null extraParametros throws on Split. Example:
        /// "1|x|cc.fecha|ninguno" yields four pieces.
        /// </summary>
        public rptVerificadorCajaChica(string extraParametros, NHibernate.ISession db, int idEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
        }

        /// <summary>
        /// Leaves _parametros null, so DataInitialize would throw NullReferenceException on its
        /// first index.
        /// </summary>
        public rptVerificadorCajaChica()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, System.EventArgs eArgs)
        {

            // Any value but "ninguno" makes the company and branch headers and footers visible and
            // breaks on EmpresaClave and SucursalClave; with "ninguno" both break fields are
            // cleared, so no company or branch breaks occur.
            if (_parametros[3] != "ninguno")
            {
                groupEmpresa.Visible = true;
                groupEmpresa.DataField = "EmpresaClave";
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                groupSucursal.DataField = "SucursalClave";
                footerSucursal.Visible = true;
            }
            else
            {
                groupEmpresa.DataField = "";
                groupSucursal.DataField = "";
            }

            // Trimmed before matching; only "cc.fecha" shows the type and date sections, breaking
            // on TipoCajaChicaClave and then Fecha. Any other value leaves them as the designer
            // set them, hidden.
            switch (_parametros[2].ToString().Trim())
            {
                case "cc.fecha":
                    groupHeaderTipoPago.Visible = true;
                    groupHeaderTipoPago.DataField = "TipoCajaChicaClave";
                    groupFooterTipoPago.Visible = true;
                    groupHeaderFecha.Visible = true;
                    groupHeaderFecha.DataField = "Fecha";
                    groupFooterFecha.Visible = true;
                    break;
            }


            // Detail rows print only when the first piece is exactly "1"; otherwise only headers
            // and totals appear.
            if (_parametros[0] == "1")
            {
                detail.Visible = true;
            }
            else
            {
                detail.Visible = false;
            }
        }

        /// <summary>
        /// Reads the list count on every call, takes the item at _i and advances the cursor;
        /// nothing is written to eArgs or to report fields here.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            int _count = (((IList<RptVerificadorCajaChicaEnt>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count);
            if (_i < _count)
            {
                ArrayList _line = new ArrayList();
                RptVerificadorCajaChicaEnt now = (((IList<RptVerificadorCajaChicaEnt>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource))[_i];
                _i++;

            }

        }
        private void groupFactura_Format(object sender, EventArgs e)
        {
        }

        private void groupFooterFolio_Format(object sender, EventArgs e)
        {
            // Colors the date-group total red when negative, but only while both date sections are
            // visible; Decimal.Parse throws FormatException when the displayed text cannot be read
            // as a number.
            if (groupFooterFecha.Visible == true && groupHeaderFecha.Visible == true)
            {
                if (Decimal.Parse(txtTotalFol.Text) < 0)
                {
                    txtTotalFol.ForeColor = Color.Red;
                }
                else
                {
                    txtTotalFol.ForeColor = Color.Black;
                }
            }

            // With detail shown and only one row in the date group, the footer would repeat that
            // row's figures, so its count, subtotal, VAT and total are hidden. The header label
            // textBox4 also moves up 0.15 each time, for example from 0.31 to 0.16.
            if ((txtRegistrosFol.Text == "1") && (_parametros[0] == "1"))
            {
                textBox130.Visible = false;
                txtRegistrosFol.Visible = false;
                txtSubtotalFec.Visible = false;
                txtIvaFec.Visible = false;
                txtTotalFol.Visible = false;
                textBox4.Location = new PointF(textBox4.Location.X, textBox4.Location.Y - 0.15f);
            }
            else
            {
                textBox130.Visible = true;
                txtRegistrosFol.Visible = true;
                txtSubtotalFec.Visible = true;
                txtTotalFol.Visible = true;
            }

            // Without detail rows the row count and its label are always hidden, whatever the
            // branch above set.
            if (_parametros[0] != "1")
            {
                txtRegistrosFol.Visible = false;
                textBox130.Visible = false;
            }
        }

        private void groupFooterTipoPago_Format(object sender, EventArgs e)
        {
            // Compares formatted text, not numbers: when the type total reads the same as the last
            // date total, for example because the type held a single date, the type footer is
            // hidden.
            if (txtTotalFol.Text == txtTotalTp.Text)
            {
                groupFooterTipoPago.Visible = false;
            }

        }

        private void footerSucursal_Format(object sender, EventArgs e)
        {
            // Hidden when the branch total text matches either the date total or the type total
            // text, meaning an inner footer already showed the same figure.
            if (txtTotalFol.Text == txtTotalSuc.Text || txtTotalTp.Text == txtTotalSuc.Text)
            {
                footerSucursal.Visible = false;

            }

        }

        private void footerEmpresa_Format(object sender, EventArgs e)
        {
            // Same check one level out: a company total equal to any inner total text (date, type
            // or branch) hides the company footer.
            if (txtTotalFol.Text == txtTotalEmp.Text || txtTotalTp.Text == txtTotalEmp.Text
                || txtTotalSuc.Text == txtTotalEmp.Text)
            {
                footerEmpresa.Visible = false;
            }
        }

        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // The grand total is hidden when it equals any inner total text. For example, a run
            // with a single branch whose total reads the same as the grand total shows only the
            // branch line.
            if (txtTotalFol.Text == txtTotalGen.Text || txtTotalTp.Text == txtTotalGen.Text
                || txtTotalSuc.Text == txtTotalGen.Text || txtTotalEmp.Text == txtTotalGen.Text)
            {
                footerEncabezados.Visible = false;
            }
        }
        private void groupEncabezados_Format(object sender, EventArgs e)
        {
        }

        /// Clean up any resources being used.

        protected override void Dispose(bool disposing)
        {
            // No resources are held beyond those of the base class, so this branch releases
            // nothing.
            if (disposing)
            {
            }

            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code

        /// <summary>
        /// Builds every section and control. Controls whose SummaryGroup names a group header reset
        /// their sums and distinct counts at that header's break, and the Sections order fixes the
        /// nesting from the report header down to the report footer. The Format, FetchData and
        /// DataInitialize handlers are attached here, so renaming a group or removing a handler
        /// line silently changes which totals reset or which footers hide.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorCajaChica));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox75 = new DataDynamics.ActiveReports.TextBox();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
            this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox76 = new DataDynamics.ActiveReports.TextBox();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox105 = new DataDynamics.ActiveReports.TextBox();
            this.txtIvaGen = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox391 = new DataDynamics.ActiveReports.TextBox();
            this.textBox417 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.txtIvaSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox429 = new DataDynamics.ActiveReports.TextBox();
            this.textBox455 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox96 = new DataDynamics.ActiveReports.TextBox();
            this.txtIvaEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderTipoPago = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.txtSerie = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTipoPago = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox353 = new DataDynamics.ActiveReports.TextBox();
            this.textBox379 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalTp = new DataDynamics.ActiveReports.TextBox();
            this.textBox89 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesDoc = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtIvaTipo = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalTipo = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox130 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosFol = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalFol = new DataDynamics.ActiveReports.TextBox();
            this.textBox148 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtIvaFec = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalFec = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.textBox85 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox379)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaFec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalFec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporte,
            this.textBox1,
            this.textBox11,
            this.textBox22,
            this.textBox15,
            this.textBox9,
            this.textBox7,
            this.textBox20,
            this.textBox27,
            this.textBox30,
            this.textBox48,
            this.textBox62,
            this.textBox63,
            this.textBox65,
            this.textBox66,
            this.textBox75,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox85});
            this.detail.Height = 0.3425F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // txtImporte
            // 
            this.txtImporte.CanShrink = true;
            this.txtImporte.DataField = "Total";
            this.txtImporte.Height = 0.14F;
            this.txtImporte.Left = 7.997002F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0.16F;
            this.txtImporte.Width = 0.765F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "Factura";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 2.737001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.16F;
            this.textBox1.Width = 1.328F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "SubTotal";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 5.311F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.16F;
            this.textBox11.Width = 0.827F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = "Iva";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 6.158F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0.16F;
            this.textBox22.Width = 0.593F;
            // 
            // textBox15
            // 
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = "Concepto";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 2.737F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 3.401F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.DataField = "=UsuarioClave +\"  \"+ UsuarioNombre";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 9.85F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vert" +
    "ical-align: top; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.16F;
            this.textBox9.Width = 0.592F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "ProveedorClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.547F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.DataField = "IvaRetenido";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 6.771F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0.16F;
            this.textBox20.Width = 0.593F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "SubTotalExento";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 4.698F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 0.16F;
            this.textBox27.Width = 0.593F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.DataField = "SubTotalTasa0";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 4.085001F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0.16F;
            this.textBox30.Width = 0.593F;
            // 
            // textBox48
            // 
            this.textBox48.CanShrink = true;
            this.textBox48.DataField = "IsrRetenido";
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 7.384F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 0.16F;
            this.textBox48.Width = 0.593F;
            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.DataField = "Chequera";
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 8.782F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ver" +
    "tical-align: middle; ddo-char-set: 1";
            this.textBox62.Text = null;
            this.textBox62.Top = 0.16F;
            this.textBox62.Width = 0.494F;
            // 
            // textBox63
            // 
            this.textBox63.CanShrink = true;
            this.textBox63.DataField = "FolioCheque";
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 9.296001F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ver" +
    "tical-align: middle; ddo-char-set: 1";
            this.textBox63.Text = null;
            this.textBox63.Top = 0.16F;
            this.textBox63.Width = 0.534F;
            // 
            // textBox65
            // 
            this.textBox65.CanGrow = false;
            this.textBox65.DataField = ".";
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 10.462F;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox65.Text = null;
            this.textBox65.Top = 0.16F;
            this.textBox65.Width = 0.027F;
            // 
            // textBox66
            // 
            this.textBox66.CanGrow = false;
            this.textBox66.DataField = "ProveedorNombre";
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 0.5710001F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox66.Text = null;
            this.textBox66.Top = 0F;
            this.textBox66.Width = 2.148F;
            // 
            // textBox75
            // 
            this.textBox75.CanGrow = false;
            this.textBox75.DataField = "Referencia";
            this.textBox75.Height = 0.14F;
            this.textBox75.Left = 6.158F;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox75.Text = null;
            this.textBox75.Top = 0F;
            this.textBox75.Width = 3.672001F;
            // 
            // textBox78
            // 
            this.textBox78.DataField = "=(TieneUuid=1?\"Si\":\"No\")";
            this.textBox78.Height = 0.14F;
            this.textBox78.Left = 2.46F;
            this.textBox78.Name = "textBox78";
            this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0.16F;
            this.textBox78.Width = 0.259F;
            // 
            // textBox79
            // 
            this.textBox79.DataField = "TipoDetalleNombre";
            this.textBox79.Height = 0.14F;
            this.textBox79.Left = 0F;
            this.textBox79.Name = "textBox79";
            this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0.16F;
            this.textBox79.Width = 1.255F;
            // 
            // textBox80
            // 
            this.textBox80.DataField = "SubTipoDetalleNombre";
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 1.271F;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox80.Text = null;
            this.textBox80.Top = 0.16F;
            this.textBox80.Width = 1.159F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.lblDocumento,
            this.textBox5,
            this.textBox14,
            this.textBox16,
            this.textBox17,
            this.textBox13,
            this.textBox18,
            this.textBox4,
            this.textBox2,
            this.textBox10,
            this.textBox28,
            this.textBox29,
            this.textBox47,
            this.textBox60,
            this.textBox61,
            this.textBox19,
            this.textBox64,
            this.textBox72,
            this.textBox76,
            this.textBox77,
            this.textBox81,
            this.textBox82,
            this.textBox83});
            this.groupEncabezados.Height = 0.5025F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.14F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblEmpresa.Text = "Emp";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 0.263F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.CanShrink = true;
            this.lblSucursal.Height = 0.14F;
            this.lblSucursal.Left = 0.278F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblSucursal.Text = "Suc";
            this.lblSucursal.Top = 0F;
            this.lblSucursal.Width = 0.223F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.14F;
            this.lblDocumento.Left = 0.521F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "TCC";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.259F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 3.403F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Fecha";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.662F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 2.737F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Concepto";
            this.textBox14.Top = 0.16F;
            this.textBox14.Width = 3.401F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 5.311003F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Subtotal";
            this.textBox16.Top = 0.316F;
            this.textBox16.Width = 0.827F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 6.158003F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = "Iva";
            this.textBox17.Top = 0.31F;
            this.textBox17.Width = 0.593F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 9.850003F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Usuario";
            this.textBox13.Top = 0.316F;
            this.textBox13.Width = 0.592F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 7.997005F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Total";
            this.textBox18.Top = 0.314F;
            this.textBox18.Width = 0.765F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 2.737F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Factura";
            this.textBox4.Top = 0.31F;
            this.textBox4.Width = 1.328F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Proveedor";
            this.textBox2.Top = 0.16F;
            this.textBox2.Width = 0.547F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 6.771003F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Iva Ret.";
            this.textBox10.Top = 0.316F;
            this.textBox10.Width = 0.593F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 4.085002F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox28.Text = "Tasa 0 ";
            this.textBox28.Top = 0.314F;
            this.textBox28.Width = 0.593F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 4.698003F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = "Exento";
            this.textBox29.Top = 0.316F;
            this.textBox29.Width = 0.593F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 7.384004F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox47.Text = "Isr Ret.";
            this.textBox47.Top = 0.31F;
            this.textBox47.Width = 0.593F;
            // 
            // textBox60
            // 
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 8.782003F;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox60.Text = "Cheq.";
            this.textBox60.Top = 0.316F;
            this.textBox60.Width = 0.494F;
            // 
            // textBox61
            // 
            this.textBox61.CanShrink = true;
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 9.296004F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox61.Text = "Cheque";
            this.textBox61.Top = 0.31F;
            this.textBox61.Width = 0.534F;
            // 
            // textBox19
            // 
            this.textBox19.CanGrow = false;
            this.textBox19.DataField = ".";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 10.462F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0.154F;
            this.textBox19.Width = 0.027F;
            // 
            // textBox64
            // 
            this.textBox64.CanShrink = true;
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 0.567F;
            this.textBox64.Name = "textBox64";
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox64.Text = "Nombre";
            this.textBox64.Top = 0.16F;
            this.textBox64.Width = 2.112F;
            // 
            // textBox72
            // 
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 5.311F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox72.Text = "Corte";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.827F;
            // 
            // textBox76
            // 
            this.textBox76.CanShrink = true;
            this.textBox76.Height = 0.14F;
            this.textBox76.Left = 6.158F;
            this.textBox76.Name = "textBox76";
            this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox76.Text = "Referencia";
            this.textBox76.Top = 0.16F;
            this.textBox76.Width = 3.672001F;
            // 
            // textBox77
            // 
            this.textBox77.CanShrink = true;
            this.textBox77.Height = 0.14F;
            this.textBox77.Left = 2.42F;
            this.textBox77.Name = "textBox77";
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox77.Text = "XML";
            this.textBox77.Top = 0.316F;
            this.textBox77.Width = 0.259F;
            // 
            // textBox81
            // 
            this.textBox81.CanShrink = true;
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 0F;
            this.textBox81.Name = "textBox81";
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox81.Text = "Tipo";
            this.textBox81.Top = 0.316F;
            this.textBox81.Width = 1.255F;
            // 
            // textBox82
            // 
            this.textBox82.CanShrink = true;
            this.textBox82.Height = 0.14F;
            this.textBox82.Left = 1.271F;
            this.textBox82.Name = "textBox82";
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox82.Text = "SubTipo";
            this.textBox82.Top = 0.316F;
            this.textBox82.Width = 1.159F;
            // 
            // footerEncabezados
            // 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.txtTotalGen,
            this.textBox98,
            this.txtComprobantesGen,
            this.textBox105,
            this.txtIvaGen,
            this.txtSubtotalGen,
            this.textBox26,
            this.textBox45,
            this.textBox46,
            this.textBox59});
            this.footerEncabezados.Height = 0.17F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.829F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.127F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 2.93F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox37.Text = "Renglones:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.596F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdDetalle";
            this.txtRegistrosGen.DistinctField = "IdDetalle";
            this.txtRegistrosGen.Height = 0.14F;
            this.txtRegistrosGen.Left = 3.539F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.376F;
            // 
            // txtTotalGen
            // 
            this.txtTotalGen.CanShrink = true;
            this.txtTotalGen.DataField = "Total";
            this.txtTotalGen.Height = 0.14F;
            this.txtTotalGen.Left = 7.997001F;
            this.txtTotalGen.Name = "txtTotalGen";
            this.txtTotalGen.OutputFormat = resources.GetString("txtTotalGen.OutputFormat");
            this.txtTotalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtTotalGen.SummaryGroup = "groupEncabezados";
            this.txtTotalGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalGen.Text = null;
            this.txtTotalGen.Top = 0F;
            this.txtTotalGen.Width = 0.765F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 2.065F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox98.Text = "Reg:";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.283F;
            // 
            // txtComprobantesGen
            // 
            this.txtComprobantesGen.CanShrink = true;
            this.txtComprobantesGen.DataField = "IdCajaChica";
            this.txtComprobantesGen.DistinctField = "IdCajaChica";
            this.txtComprobantesGen.Height = 0.14F;
            this.txtComprobantesGen.Left = 2.364F;
            this.txtComprobantesGen.Name = "txtComprobantesGen";
            this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
            this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesGen.Text = null;
            this.txtComprobantesGen.Top = 0F;
            this.txtComprobantesGen.Width = 0.273F;
            // 
            // textBox105
            // 
            this.textBox105.CanGrow = false;
            this.textBox105.DataField = ".";
            this.textBox105.Height = 0.14F;
            this.textBox105.Left = 10.462F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0F;
            this.textBox105.Width = 0.027F;
            // 
            // txtIvaGen
            // 
            this.txtIvaGen.CanShrink = true;
            this.txtIvaGen.DataField = "IvaRetenido";
            this.txtIvaGen.Height = 0.14F;
            this.txtIvaGen.Left = 6.771F;
            this.txtIvaGen.Name = "txtIvaGen";
            this.txtIvaGen.OutputFormat = resources.GetString("txtIvaGen.OutputFormat");
            this.txtIvaGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtIvaGen.SummaryGroup = "groupEncabezados";
            this.txtIvaGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtIvaGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtIvaGen.Text = null;
            this.txtIvaGen.Top = 0F;
            this.txtIvaGen.Width = 0.593F;
            // 
            // txtSubtotalGen
            // 
            this.txtSubtotalGen.CanShrink = true;
            this.txtSubtotalGen.DataField = "SubTotal";
            this.txtSubtotalGen.Height = 0.14F;
            this.txtSubtotalGen.Left = 5.311F;
            this.txtSubtotalGen.Name = "txtSubtotalGen";
            this.txtSubtotalGen.OutputFormat = resources.GetString("txtSubtotalGen.OutputFormat");
            this.txtSubtotalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSubtotalGen.SummaryGroup = "groupEncabezados";
            this.txtSubtotalGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubtotalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSubtotalGen.Text = null;
            this.txtSubtotalGen.Top = 0F;
            this.txtSubtotalGen.Width = 0.827F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.DataField = "Iva";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 6.158F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox26.SummaryGroup = "groupEncabezados";
            this.textBox26.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.593F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.DataField = "SubTotalExento";
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 4.698F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox45.SummaryGroup = "groupEncabezados";
            this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.593F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "SubTotalTasa0";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 4.085F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox46.SummaryGroup = "groupEncabezados";
            this.textBox46.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.593F;
            // 
            // textBox59
            // 
            this.textBox59.CanShrink = true;
            this.textBox59.DataField = "IsrRetenido";
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 7.384F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox59.SummaryGroup = "groupEncabezados";
            this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox59.Text = null;
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.593F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanShrink = true;
            this.txtEmpresa.DataField = "EmpresaClave";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.txtEmpresa.Text = "123";
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 0.263F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanShrink = true;
            this.txtSucursal.DataField = "SucursalClave";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.278F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.txtSucursal.Text = "123";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.223F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CanShrink = true;
            this.txtNumeroDocumento.DataField = "TipoCajaChicaClave";
            this.txtNumeroDocumento.Height = 0.14F;
            this.txtNumeroDocumento.Left = 0.521F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
            this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.txtNumeroDocumento.Text = "99999";
            this.txtNumeroDocumento.Top = 0F;
            this.txtNumeroDocumento.Width = 0.394F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "Fecha";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 3.403F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.662F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.PrintAtBottom = true;
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.263F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.278F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.223F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.019F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.17F;
            // 
            // footerSucursal
            // 
            this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.textBox417,
            this.txtRegistrosSuc,
            this.txtTotalSuc,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.textBox84,
            this.txtIvaSuc,
            this.txtSubtotalSuc,
            this.textBox24,
            this.textBox39,
            this.textBox42,
            this.textBox57});
            this.footerSucursal.Height = 0.1704167F;
            this.footerSucursal.Name = "footerSucursal";
            this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
            // 
            // textBox391
            // 
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.14F;
            this.textBox391.Left = 0.829F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox391.Text = "Total Sucursal.";
            this.textBox391.Top = 0F;
            this.textBox391.Width = 1.127F;
            // 
            // textBox417
            // 
            this.textBox417.CanShrink = true;
            this.textBox417.Height = 0.14F;
            this.textBox417.Left = 2.93F;
            this.textBox417.Name = "textBox417";
            this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox417.Text = "Renglones:";
            this.textBox417.Top = 0F;
            this.textBox417.Width = 0.596F;
            // 
            // txtRegistrosSuc
            // 
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "IdDetalle";
            this.txtRegistrosSuc.DistinctField = "IdDetalle";
            this.txtRegistrosSuc.Height = 0.14F;
            this.txtRegistrosSuc.Left = 3.539F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.376F;
            // 
            // txtTotalSuc
            // 
            this.txtTotalSuc.CanShrink = true;
            this.txtTotalSuc.DataField = "Total";
            this.txtTotalSuc.Height = 0.14F;
            this.txtTotalSuc.Left = 7.997001F;
            this.txtTotalSuc.Name = "txtTotalSuc";
            this.txtTotalSuc.OutputFormat = resources.GetString("txtTotalSuc.OutputFormat");
            this.txtTotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtTotalSuc.SummaryGroup = "groupSucursal";
            this.txtTotalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSuc.Text = null;
            this.txtTotalSuc.Top = 0F;
            this.txtTotalSuc.Width = 0.765F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "Sucursal.Clave";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 0.278F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox49.Text = "123";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.223F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Empresa.Clave";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox50.Text = "123";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.263F;
            // 
            // textBox93
            // 
            this.textBox93.CanShrink = true;
            this.textBox93.Height = 0.14F;
            this.textBox93.Left = 2.065F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox93.Text = "Reg:";
            this.textBox93.Top = 0F;
            this.textBox93.Width = 0.283F;
            // 
            // txtComprobantesSuc
            // 
            this.txtComprobantesSuc.CanShrink = true;
            this.txtComprobantesSuc.DataField = "IdCajaChica";
            this.txtComprobantesSuc.DistinctField = "IdCajaChica";
            this.txtComprobantesSuc.Height = 0.14F;
            this.txtComprobantesSuc.Left = 2.364F;
            this.txtComprobantesSuc.Name = "txtComprobantesSuc";
            this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
            this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesSuc.Text = null;
            this.txtComprobantesSuc.Top = 0F;
            this.txtComprobantesSuc.Width = 0.273F;
            // 
            // textBox84
            // 
            this.textBox84.CanGrow = false;
            this.textBox84.DataField = ".";
            this.textBox84.Height = 0.14F;
            this.textBox84.Left = 10.462F;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox84.Text = null;
            this.textBox84.Top = 0F;
            this.textBox84.Width = 0.027F;
            // 
            // txtIvaSuc
            // 
            this.txtIvaSuc.CanShrink = true;
            this.txtIvaSuc.DataField = "IvaRetenido";
            this.txtIvaSuc.Height = 0.14F;
            this.txtIvaSuc.Left = 6.771F;
            this.txtIvaSuc.Name = "txtIvaSuc";
            this.txtIvaSuc.OutputFormat = resources.GetString("txtIvaSuc.OutputFormat");
            this.txtIvaSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtIvaSuc.SummaryGroup = "groupSucursal";
            this.txtIvaSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtIvaSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIvaSuc.Text = null;
            this.txtIvaSuc.Top = 0F;
            this.txtIvaSuc.Width = 0.593F;
            // 
            // txtSubtotalSuc
            // 
            this.txtSubtotalSuc.CanShrink = true;
            this.txtSubtotalSuc.DataField = "SubTotal";
            this.txtSubtotalSuc.Height = 0.14F;
            this.txtSubtotalSuc.Left = 5.311F;
            this.txtSubtotalSuc.Name = "txtSubtotalSuc";
            this.txtSubtotalSuc.OutputFormat = resources.GetString("txtSubtotalSuc.OutputFormat");
            this.txtSubtotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtSubtotalSuc.SummaryGroup = "groupSucursal";
            this.txtSubtotalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubtotalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalSuc.Text = null;
            this.txtSubtotalSuc.Top = 0F;
            this.txtSubtotalSuc.Width = 0.827F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.DataField = "Iva";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 6.158F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.textBox24.SummaryGroup = "groupSucursal";
            this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.593F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "SubTotalExento";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 4.698F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox39.SummaryGroup = "groupSucursal";
            this.textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Text = null;
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.593F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "SubTotalTasa0";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 4.085F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox42.SummaryGroup = "groupSucursal";
            this.textBox42.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.593F;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.DataField = "IsrRetenido";
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 7.384F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox57.SummaryGroup = "groupSucursal";
            this.textBox57.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox57.Text = null;
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.593F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.263F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.019F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 7.157F;
            // 
            // footerEmpresa
            // 
            this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox455,
            this.txtRegistrosEmp,
            this.txtTotalEmp,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.textBox96,
            this.txtIvaEmp,
            this.txtSubtotalEmp,
            this.textBox25,
            this.textBox43,
            this.textBox44,
            this.textBox58});
            this.footerEmpresa.Height = 0.17F;
            this.footerEmpresa.Name = "footerEmpresa";
            this.footerEmpresa.Visible = false;
            this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
            // 
            // textBox429
            // 
            this.textBox429.CanShrink = true;
            this.textBox429.Height = 0.14F;
            this.textBox429.Left = 0.829F;
            this.textBox429.Name = "textBox429";
            this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox429.Text = "Total Empresa.";
            this.textBox429.Top = 0F;
            this.textBox429.Width = 1.127F;
            // 
            // textBox455
            // 
            this.textBox455.CanShrink = true;
            this.textBox455.Height = 0.14F;
            this.textBox455.Left = 2.93F;
            this.textBox455.Name = "textBox455";
            this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox455.Text = "Renglones:";
            this.textBox455.Top = 0F;
            this.textBox455.Width = 0.596F;
            // 
            // txtRegistrosEmp
            // 
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdDetalle";
            this.txtRegistrosEmp.DistinctField = "IdDetalle";
            this.txtRegistrosEmp.Height = 0.14F;
            this.txtRegistrosEmp.Left = 3.539F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.376F;
            // 
            // txtTotalEmp
            // 
            this.txtTotalEmp.CanShrink = true;
            this.txtTotalEmp.DataField = "Total";
            this.txtTotalEmp.Height = 0.14F;
            this.txtTotalEmp.Left = 7.997001F;
            this.txtTotalEmp.Name = "txtTotalEmp";
            this.txtTotalEmp.OutputFormat = resources.GetString("txtTotalEmp.OutputFormat");
            this.txtTotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtTotalEmp.SummaryGroup = "groupEmpresa";
            this.txtTotalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmp.Text = null;
            this.txtTotalEmp.Top = 0F;
            this.txtTotalEmp.Width = 0.765F;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.233F;
            // 
            // textBox95
            // 
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 2.065F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox95.Text = "Reg:";
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.283F;
            // 
            // txtComprobantesEmp
            // 
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "IdCajaChica";
            this.txtComprobantesEmp.DistinctField = "IdCajaChica";
            this.txtComprobantesEmp.Height = 0.14F;
            this.txtComprobantesEmp.Left = 2.364F;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0F;
            this.txtComprobantesEmp.Width = 0.273F;
            // 
            // textBox96
            // 
            this.textBox96.CanGrow = false;
            this.textBox96.DataField = ".";
            this.textBox96.Height = 0.14F;
            this.textBox96.Left = 10.462F;
            this.textBox96.Name = "textBox96";
            this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
            this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0F;
            this.textBox96.Width = 0.027F;
            // 
            // txtIvaEmp
            // 
            this.txtIvaEmp.CanShrink = true;
            this.txtIvaEmp.DataField = "IvaRetenido";
            this.txtIvaEmp.Height = 0.14F;
            this.txtIvaEmp.Left = 6.771F;
            this.txtIvaEmp.Name = "txtIvaEmp";
            this.txtIvaEmp.OutputFormat = resources.GetString("txtIvaEmp.OutputFormat");
            this.txtIvaEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtIvaEmp.SummaryGroup = "groupEmpresa";
            this.txtIvaEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtIvaEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIvaEmp.Text = null;
            this.txtIvaEmp.Top = 0F;
            this.txtIvaEmp.Width = 0.593F;
            // 
            // txtSubtotalEmp
            // 
            this.txtSubtotalEmp.CanShrink = true;
            this.txtSubtotalEmp.DataField = "SubTotal";
            this.txtSubtotalEmp.Height = 0.14F;
            this.txtSubtotalEmp.Left = 5.311F;
            this.txtSubtotalEmp.Name = "txtSubtotalEmp";
            this.txtSubtotalEmp.OutputFormat = resources.GetString("txtSubtotalEmp.OutputFormat");
            this.txtSubtotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtSubtotalEmp.SummaryGroup = "groupEmpresa";
            this.txtSubtotalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubtotalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalEmp.Text = null;
            this.txtSubtotalEmp.Top = 0F;
            this.txtSubtotalEmp.Width = 0.827F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "Iva";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 6.158F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox25.SummaryGroup = "groupEmpresa";
            this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.593F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.DataField = "SubTotalExento";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 4.698F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox43.SummaryGroup = "groupEmpresa";
            this.textBox43.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.593F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "SubTotalTasa0";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 4.085F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox44.SummaryGroup = "groupEmpresa";
            this.textBox44.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.593F;
            // 
            // textBox58
            // 
            this.textBox58.CanShrink = true;
            this.textBox58.DataField = "IsrRetenido";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 7.384F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox58.SummaryGroup = "groupEmpresa";
            this.textBox58.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox58.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox58.Text = null;
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.593F;
            // 
            // groupHeaderTipoPago
            // 
            this.groupHeaderTipoPago.CanGrow = false;
            this.groupHeaderTipoPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
            this.groupHeaderTipoPago.DataField = "TipoPagoClave";
            this.groupHeaderTipoPago.Height = 0.141F;
            this.groupHeaderTipoPago.Name = "groupHeaderTipoPago";
            this.groupHeaderTipoPago.Visible = false;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.263F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.278F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.223F;
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "TipoPagoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.571F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.243F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "TipoPagoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 1.019F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.157F;
            // 
            // groupFooterTipoPago
            // 
            this.groupFooterTipoPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.textBox379,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtTotalTp,
            this.textBox89,
            this.txtComprobantesDoc,
            this.textBox12,
            this.txtIvaTipo,
            this.txtSubtotalTipo,
            this.textBox23,
            this.textBox33,
            this.textBox38,
            this.textBox53,
            this.textBox68,
            this.line1});
            this.groupFooterTipoPago.Height = 0.67F;
            this.groupFooterTipoPago.Name = "groupFooterTipoPago";
            this.groupFooterTipoPago.Visible = false;
            this.groupFooterTipoPago.Format += new System.EventHandler(this.groupFooterTipoPago_Format);
            // 
            // textBox353
            // 
            this.textBox353.CanShrink = true;
            this.textBox353.Height = 0.14F;
            this.textBox353.Left = 0.829F;
            this.textBox353.Name = "textBox353";
            this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox353.Text = "Total Tipo Caja Chica.\r\n";
            this.textBox353.Top = 0F;
            this.textBox353.Width = 1.179F;
            // 
            // textBox379
            // 
            this.textBox379.CanShrink = true;
            this.textBox379.Height = 0.14F;
            this.textBox379.Left = 2.93F;
            this.textBox379.Name = "textBox379";
            this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox379.Text = "Renglones:";
            this.textBox379.Top = 0F;
            this.textBox379.Width = 0.596F;
            // 
            // txtRegistrosDoc
            // 
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "IdDetalle";
            this.txtRegistrosDoc.DistinctField = "IdDetalle";
            this.txtRegistrosDoc.Height = 0.14F;
            this.txtRegistrosDoc.Left = 3.539F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupHeaderTipoPago";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 0F;
            this.txtRegistrosDoc.Width = 0.376F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "DocuClave";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 0.571F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox34.Text = "12";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.213F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Sucursal.Clave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.278F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox35.Text = "123";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.223F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Empresa.Clave";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox36.Text = "123";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.263F;
            // 
            // txtTotalTp
            // 
            this.txtTotalTp.CanShrink = true;
            this.txtTotalTp.DataField = "Total";
            this.txtTotalTp.Height = 0.14F;
            this.txtTotalTp.Left = 7.997001F;
            this.txtTotalTp.Name = "txtTotalTp";
            this.txtTotalTp.OutputFormat = resources.GetString("txtTotalTp.OutputFormat");
            this.txtTotalTp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtTotalTp.SummaryGroup = "groupHeaderTipoPago";
            this.txtTotalTp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalTp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalTp.Text = null;
            this.txtTotalTp.Top = 0F;
            this.txtTotalTp.Width = 0.765F;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 2.065F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox89.Text = "Reg:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.283F;
            // 
            // txtComprobantesDoc
            // 
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdCajaChica";
            this.txtComprobantesDoc.DistinctField = "IdCajaChica";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 2.364F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderTipoPago";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.273F;
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 10.462F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.027F;
            // 
            // txtIvaTipo
            // 
            this.txtIvaTipo.CanShrink = true;
            this.txtIvaTipo.DataField = "IvaRetenido";
            this.txtIvaTipo.Height = 0.14F;
            this.txtIvaTipo.Left = 6.771F;
            this.txtIvaTipo.Name = "txtIvaTipo";
            this.txtIvaTipo.OutputFormat = resources.GetString("txtIvaTipo.OutputFormat");
            this.txtIvaTipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtIvaTipo.SummaryGroup = "groupHeaderTipoPago";
            this.txtIvaTipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtIvaTipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIvaTipo.Text = null;
            this.txtIvaTipo.Top = 0F;
            this.txtIvaTipo.Width = 0.593F;
            // 
            // txtSubtotalTipo
            // 
            this.txtSubtotalTipo.CanShrink = true;
            this.txtSubtotalTipo.DataField = "SubTotal";
            this.txtSubtotalTipo.Height = 0.14F;
            this.txtSubtotalTipo.Left = 5.311F;
            this.txtSubtotalTipo.Name = "txtSubtotalTipo";
            this.txtSubtotalTipo.OutputFormat = resources.GetString("txtSubtotalTipo.OutputFormat");
            this.txtSubtotalTipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtSubtotalTipo.SummaryGroup = "groupHeaderTipoPago";
            this.txtSubtotalTipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubtotalTipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalTipo.Text = null;
            this.txtSubtotalTipo.Top = 0F;
            this.txtSubtotalTipo.Width = 0.827F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.DataField = "Iva";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 6.158F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox23.SummaryGroup = "groupHeaderTipoPago";
            this.textBox23.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.593F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.DataField = "SubTotalExento";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 4.698F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox33.SummaryGroup = "groupHeaderTipoPago";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.593F;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "SubTotalTasa0";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 4.085F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox38.SummaryGroup = "groupHeaderTipoPago";
            this.textBox38.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.593F;
            // 
            // textBox53
            // 
            this.textBox53.CanShrink = true;
            this.textBox53.DataField = "IsrRetenido";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 7.384F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox53.SummaryGroup = "groupHeaderTipoPago";
            this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.593F;
            // 
            // textBox68
            // 
            this.textBox68.CanShrink = true;
            this.textBox68.Height = 0.14F;
            this.textBox68.Left = 0.8290001F;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox68.Text = "AUTORIZA";
            this.textBox68.Top = 0.448F;
            this.textBox68.Width = 1.808F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.8290001F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.448F;
            this.line1.Width = 1.808F;
            this.line1.X1 = 0.8290001F;
            this.line1.X2 = 2.637F;
            this.line1.Y1 = 0.448F;
            this.line1.Y2 = 0.448F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // groupHeaderFecha
            // 
            this.groupHeaderFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtNumeroDocumento,
            this.txtSucursal,
            this.textBox6,
            this.textBox67,
            this.textBox70,
            this.textBox73,
            this.textBox74});
            this.groupHeaderFecha.Height = 0.14F;
            this.groupHeaderFecha.Name = "groupHeaderFecha";
            // 
            // textBox67
            // 
            this.textBox67.CanShrink = true;
            this.textBox67.DataField = "TipoCajaChicaNombre";
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 1.019F;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox67.Text = "99999";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 2.364F;
            // 
            // textBox70
            // 
            this.textBox70.CanShrink = true;
            this.textBox70.DataField = "CorteNombre";
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 5.311F;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox70.Text = null;
            this.textBox70.Top = 0F;
            this.textBox70.Width = 0.8270003F;
            // 
            // textBox73
            // 
            this.textBox73.CanShrink = true;
            this.textBox73.DataField = "FechaPago";
            this.textBox73.Height = 0.14F;
            this.textBox73.Left = 8.1F;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox73.Text = null;
            this.textBox73.Top = 0F;
            this.textBox73.Width = 0.6619998F;
            // 
            // textBox74
            // 
            this.textBox74.CanShrink = true;
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 7.384F;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox74.Text = "Aplicada:";
            this.textBox74.Top = 0F;
            this.textBox74.Width = 0.6889997F;
            // 
            // groupFooterFecha
            // 
            this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox130,
            this.txtRegistrosFol,
            this.txtTotalFol,
            this.textBox148,
            this.textBox3,
            this.txtIvaFec,
            this.txtSubtotalFec,
            this.textBox21,
            this.textBox31,
            this.textBox32,
            this.textBox51,
            this.textBox69,
            this.line2});
            this.groupFooterFecha.Height = 0.4833333F;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Visible = false;
            this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFolio_Format);
            // 
            // textBox130
            // 
            this.textBox130.CanShrink = true;
            this.textBox130.Height = 0.14F;
            this.textBox130.Left = 2.93F;
            this.textBox130.Name = "textBox130";
            this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox130.Text = "Renglones:";
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.596F;
            // 
            // txtRegistrosFol
            // 
            this.txtRegistrosFol.CanShrink = true;
            this.txtRegistrosFol.DataField = "IdDetalle";
            this.txtRegistrosFol.DistinctField = "IdDetalle";
            this.txtRegistrosFol.Height = 0.14F;
            this.txtRegistrosFol.Left = 3.539F;
            this.txtRegistrosFol.Name = "txtRegistrosFol";
            this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFol.SummaryGroup = "groupHeaderFecha";
            this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosFol.Text = null;
            this.txtRegistrosFol.Top = 0F;
            this.txtRegistrosFol.Width = 0.376F;
            // 
            // txtTotalFol
            // 
            this.txtTotalFol.CanShrink = true;
            this.txtTotalFol.DataField = "Total";
            this.txtTotalFol.Height = 0.14F;
            this.txtTotalFol.Left = 7.997001F;
            this.txtTotalFol.Name = "txtTotalFol";
            this.txtTotalFol.OutputFormat = resources.GetString("txtTotalFol.OutputFormat");
            this.txtTotalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtTotalFol.SummaryGroup = "groupHeaderFecha";
            this.txtTotalFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalFol.Text = null;
            this.txtTotalFol.Top = 0F;
            this.txtTotalFol.Width = 0.765F;
            // 
            // textBox148
            // 
            this.textBox148.CanShrink = true;
            this.textBox148.DataField = "Empresa.Clave";
            this.textBox148.Height = 0.14F;
            this.textBox148.Left = 0F;
            this.textBox148.Name = "textBox148";
            this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
            this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox148.Text = "123";
            this.textBox148.Top = 0F;
            this.textBox148.Width = 0.263F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = ".";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 10.462F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.027F;
            // 
            // txtIvaFec
            // 
            this.txtIvaFec.CanShrink = true;
            this.txtIvaFec.DataField = "IvaRetenido";
            this.txtIvaFec.Height = 0.14F;
            this.txtIvaFec.Left = 6.771F;
            this.txtIvaFec.Name = "txtIvaFec";
            this.txtIvaFec.OutputFormat = resources.GetString("txtIvaFec.OutputFormat");
            this.txtIvaFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtIvaFec.SummaryGroup = "groupHeaderFecha";
            this.txtIvaFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtIvaFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIvaFec.Text = null;
            this.txtIvaFec.Top = 0F;
            this.txtIvaFec.Width = 0.593F;
            // 
            // txtSubtotalFec
            // 
            this.txtSubtotalFec.CanShrink = true;
            this.txtSubtotalFec.DataField = "SubTotal";
            this.txtSubtotalFec.Height = 0.14F;
            this.txtSubtotalFec.Left = 5.311F;
            this.txtSubtotalFec.Name = "txtSubtotalFec";
            this.txtSubtotalFec.OutputFormat = resources.GetString("txtSubtotalFec.OutputFormat");
            this.txtSubtotalFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtSubtotalFec.SummaryGroup = "groupHeaderFecha";
            this.txtSubtotalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubtotalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalFec.Text = null;
            this.txtSubtotalFec.Top = 0F;
            this.txtSubtotalFec.Width = 0.827F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "Iva";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 6.158F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox21.SummaryGroup = "groupHeaderFecha";
            this.textBox21.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.593F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "SubTotalExento";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 4.698F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox31.SummaryGroup = "groupHeaderFecha";
            this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.593F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.DataField = "SubTotalTasa0";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 4.085F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox32.SummaryGroup = "groupHeaderFecha";
            this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.593F;
            // 
            // textBox51
            // 
            this.textBox51.CanShrink = true;
            this.textBox51.DataField = "IsrRetenido";
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 7.384F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox51.SummaryGroup = "groupHeaderFecha";
            this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.593F;
            // 
            // textBox69
            // 
            this.textBox69.CanShrink = true;
            this.textBox69.Height = 0.14F;
            this.textBox69.Left = 0.8290001F;
            this.textBox69.Name = "textBox69";
            this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox69.Text = "AUTORIZA";
            this.textBox69.Top = 0.26F;
            this.textBox69.Width = 1.808F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0.8290001F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.26F;
            this.line2.Width = 1.808F;
            this.line2.X1 = 0.8290001F;
            this.line2.X2 = 2.637F;
            this.line2.Y1 = 0.26F;
            this.line2.Y2 = 0.26F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.Height = 0.14F;
            this.textBox83.Left = 9.85F;
            this.textBox83.Name = "textBox83";
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox83.Text = "Aut.";
            this.textBox83.Top = 0.16F;
            this.textBox83.Width = 0.5919995F;
            // 
            // textBox85
            // 
            this.textBox85.DataField = "Autorizado";
            this.textBox85.Height = 0.14F;
            this.textBox85.Left = 9.85F;
            this.textBox85.Name = "textBox85";
            this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox85.Text = null;
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.5920002F;
            // 
            // rptVerificadorCajaChica
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.49942F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderTipoPago);
            this.Sections.Add(this.groupHeaderFecha);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterFecha);
            this.Sections.Add(this.groupFooterTipoPago);
            this.Sections.Add(this.footerSucursal);
            this.Sections.Add(this.footerEmpresa);
            this.Sections.Add(this.footerEncabezados);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
            "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
            ": italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox379)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
