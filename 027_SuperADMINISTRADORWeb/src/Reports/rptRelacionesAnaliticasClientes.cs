/*
 * Lays out an ActiveReports statement of client balances grouped by company, branch, account and
 * client. Each client row shows prior balance, charges, payments and a computed current balance,
 * with optional detail lines below it and subtotal footers at each level above it. A
 * pipe-separated parameter string sets the content type and two page-break flags. The group event
 * handlers recompute each current balance as prior plus charges minus payments. They hide a footer
 * whose totals text matches the level beneath it, so a level with a single child does not print
 * the same totals twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The layout and its events are wired in InitializeComponent, so any handler added here must
    /// be hooked up there as well.
    /// </summary>
    public class rptRelacionesAnaliticasClientes : ActiveReport
    {
        /// <summary>
        /// Pipe-separated options: field 0 is the integer content type, and fields 1 and 2 are
        /// parsed with bool.Parse, so they must read "true" or "false" in any letter case.
        /// </summary>
        private string _extraParams = string.Empty;
        /// <summary>
        /// Set from field 1 of the options each time a client header formats.
        /// </summary>
        private bool _saltoHojaCuenta=false;
        /// <summary>
        /// Set from field 2 of the options; when true, a page break is placed after the branch and
        /// company footers that stay visible.
        /// </summary>
        private bool _saltoHojaEmpresaSucursal = false;
        /// <summary>
        /// Content type taken from field 0: 1 shows detail rows and uses the taller column header,
        /// 3 turns on the summary-only layout, and any other value keeps the designer defaults.
        /// </summary>
        private int tipoContenido=0;

        /// <summary>
        /// Leaves the options empty and the content type at 0, so the designer layout is used as
        /// is.
        /// </summary>
        public rptRelacionesAnaliticasClientes()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The content type comes only from the first field of extraParams. For example,
        /// "3|true|false" gives tipoContenido 3. Int32.Parse throws if that field is not an
        /// integer.
        /// </summary>
        public rptRelacionesAnaliticasClientes(string extraParams, int tipo)
        {
                _extraParams = extraParams;
                string[] parametros = _extraParams.Split('|');
                tipoContenido = Int32.Parse(parametros[0]);

                // Must run before the visibility changes below, because it creates the sections
                // and text boxes they touch.
                InitializeComponent();
                // Summary mode: drops the account, client and detail sections and the lower
                // footers, and shows the branch figures in regular 8pt Arial instead of the
                // designer's bold.
                if (tipoContenido == 3)
                {
                    groupCuenta.Visible = false;
                    groupCliente.Visible = false;
                    detalle.Visible = false;
                    groupFooterCuenta.Visible = false;
                    groupFooterSucursal.Visible = false;
                    groupFooterEtiquetas.Visible = false;
                    txtSaldoAnteriorSucursal.Visible = true;
                    txtCargosSucursal.Visible = true;
                    txtAbonoSucursal.Visible = true;
                    txtSaldoActualSucursal.Visible = true;
                    txtSaldoAnteriorSucursal.Font = new Font("Arial", 8, FontStyle.Regular);
                    txtCargosSucursal.Font = new Font("Arial", 8, FontStyle.Regular);
                    txtAbonoSucursal.Font = new Font("Arial", 8, FontStyle.Regular);
                    txtSaldoActualSucursal.Font = new Font("Arial", 8, FontStyle.Regular);
                    txtSucursal.Font = new Font("Arial", 8, FontStyle.Regular);
                    txtSucS.Font = new Font("Arial", 8, FontStyle.Regular);
                    txtEmpS.Font = new Font("Arial", 8, FontStyle.Regular);

                }
        }

        /// <summary>
        /// Recomputes the client balance again just before printing, after the summary values have
        /// been filled in.
        /// </summary>
        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
           
            ColocarSaldoActual();
        }

        /// <summary>
        /// Runs for each detail row; the section object is reused between rows, so its Visible
        /// setting carries over to the next row.
        /// </summary>
        private void detalle_Format(object sender, EventArgs e)
        {
            // A concept name of "OCULTAR" hides the row. Only content type 1 turns the row back on
            // for later rows, so for other types it stays hidden once a marker row has been seen.
            if (txtConceptoDetalle.Text == "OCULTAR")
            {
                detalle.Visible = false;
            }
            else
            {
                if (tipoContenido == 1)
                {
                    detalle.Visible = true;
                }
            }

            // A zero amount is blanked so that only the non-zero side of a movement shows. For
            // example, "0.00" becomes empty while "125.50" is kept.
            if (!String.IsNullOrEmpty(txtCargoFactura.Text))
            {
                txtCargoFactura.Text = (decimal.Parse(txtCargoFactura.Text).Equals(0)) ? "" : txtCargoFactura.Text;
            }

            if (!String.IsNullOrEmpty(txtAbonoFactura.Text))
            {
                txtAbonoFactura.Text = (decimal.Parse(txtAbonoFactura.Text).Equals(0)) ? "" : txtAbonoFactura.Text;
            }
        }

        /// <summary>
        /// Reads the page-break flags first, then fills the client balance. Later footers depend on
        /// the flags, and footer sections are formatted after this header.
        /// </summary>
        private void groupCliente_Format_1(object sender, EventArgs e)
        {
            HabilitarDeshabilitar();
            ColocarSaldoActual();
        }

 

        /// <summary>
        /// Current balance for the account footer. For example, prior 1,000.00, charges 250.00 and
        /// payments 100.00 give "1,150.00". An empty subtotal counts as 0.
        /// </summary>
        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e)
        {
            decimal saldoAnterior = String.IsNullOrEmpty(txtSaldoAnteriorCuenta.Text) ? 0 : decimal.Parse(txtSaldoAnteriorCuenta.Text);
            decimal cargos = String.IsNullOrEmpty(txtCargosCuenta.Text) ? 0 : decimal.Parse(txtCargosCuenta.Text);
            decimal abonos = String.IsNullOrEmpty(txtAbonosCuenta.Text) ? 0 : decimal.Parse(txtAbonosCuenta.Text);

            txtSaldoActualCuenta.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");
        }

        /// <summary>
        /// Same calculation for the branch subtotal.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            decimal saldoAnterior = String.IsNullOrEmpty(txtSaldoAnteriorSucursal.Text) ? 0 : decimal.Parse(txtSaldoAnteriorSucursal.Text);
            decimal cargos = String.IsNullOrEmpty(txtCargosSucursal.Text) ? 0 : decimal.Parse(txtCargosSucursal.Text);
            decimal abonos = String.IsNullOrEmpty(txtAbonosSucursal.Text) ? 0 : decimal.Parse(txtAbonosSucursal.Text);

            txtSaldoActualSucursal.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");
        }

        /// <summary>
        /// Same calculation for the company subtotal.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            decimal saldoAnterior = String.IsNullOrEmpty(txtSaldoAnteriorEmpresa.Text) ? 0 : decimal.Parse(txtSaldoAnteriorEmpresa.Text);
            decimal cargos = String.IsNullOrEmpty(txtCargosEmpresa.Text) ? 0 : decimal.Parse(txtCargosEmpresa.Text);
            decimal abonos = String.IsNullOrEmpty(txtAbonosEmpresa.Text) ? 0 : decimal.Parse(txtAbonosEmpresa.Text);

            txtSaldoActualEmpresa.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");
        }

        /// <summary>
        /// Same calculation for the grand total, repeated before printing.
        /// </summary>
        private void groupFooterEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            decimal saldoAnterior = String.IsNullOrEmpty(txtSaldoAnteriorGeneral.Text) ? 0 : decimal.Parse(txtSaldoAnteriorGeneral.Text);
            decimal cargos = String.IsNullOrEmpty(txtCargosGeneral.Text) ? 0 : decimal.Parse(txtCargosGeneral.Text);
            decimal abonos = String.IsNullOrEmpty(txtAbonosGeneral.Text) ? 0 : decimal.Parse(txtAbonosGeneral.Text);

            txtSaldoActualGeneral.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");
        }

        /// <summary>
        /// Computes the grand total, then decides whether to show it. The check is a plain text
        /// comparison of each level's prior, charges and payments joined together. For example,
        /// with one company whose totals read "1,000.00250.00100.00", the company string equals the
        /// general string and the grand total is hidden.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            decimal saldoAnterior = String.IsNullOrEmpty(txtSaldoAnteriorGeneral.Text) ? 0 : decimal.Parse(txtSaldoAnteriorGeneral.Text);
            decimal cargos = String.IsNullOrEmpty(txtCargosGeneral.Text) ? 0 : decimal.Parse(txtCargosGeneral.Text);
            decimal abonos = String.IsNullOrEmpty(txtAbonosGeneral.Text) ? 0 : decimal.Parse(txtAbonosGeneral.Text);

            txtSaldoActualGeneral.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");

            string varGeneral = string.Format("{0}{1}{2}", txtSaldoAnteriorGeneral.Text, txtCargosGeneral.Text, txtAbonosGeneral.Text);
            string varEmpresa = string.Format("{0}{1}{2}", txtSaldoAnteriorEmpresa.Text, txtCargosEmpresa.Text, txtAbonosEmpresa.Text);
            string varCuenta = string.Format("{0}{1}{2}", txtSaldoAnteriorCuenta.Text, txtCargosCuenta.Text, txtAbonosCuenta.Text);
              string varSucursal = string.Format("{0}{1}{2}", txtSaldoAnteriorSucursal.Text, txtCargosSucursal.Text, txtAbonosSucursal.Text);
            if (varEmpresa.Equals(varGeneral) || varCuenta.Equals(varGeneral)||varSucursal.Equals(varGeneral))
            {
                groupFooterEtiquetas.Visible = false;
            }
            else{
                groupFooterEtiquetas.Visible=true;
                txtSaldoAnteriorGeneral.Visible = true;
                txtCargosGeneral.Visible = true;
                txtAbonosGeneral.Visible = true;
                txtSaldoActualGeneral.Visible = true;
                lblTotalGeneral.Visible = true;
            }
            // The break is added only when the company footer is visible, so a hidden footer never
            // forces an empty page.
            if ((groupFooterEmpresa.Visible) && _saltoHojaEmpresaSucursal)
            {
                this.groupFooterEmpresa.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Hides the company footer when its totals text equals the branch footer's, which happens
        /// when the company has one branch or all its figures come from one branch.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string varEmpresa = string.Format("{0}{1}{2}", txtSaldoAnteriorEmpresa.Text, txtCargosEmpresa.Text, txtAbonosEmpresa.Text);
            string varSucursal = string.Format("{0}{1}{2}", txtSaldoAnteriorSucursal.Text, txtCargosSucursal.Text, txtAbonosSucursal.Text);
            
            if (varSucursal.Equals(varEmpresa))
            {
                groupFooterEmpresa.Visible = false;
            }
            // Sets the break on the branch footer section. Once set, it stays on that section for
            // the rest of the run.
            if ((groupFooterSucursal.Visible) && _saltoHojaEmpresaSucursal)
            {
                this.groupFooterSucursal.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Hides the branch footer when its totals text equals the account footer's, so a branch
        /// with a single account does not repeat identical totals.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string varSucursal = string.Format("{0}{1}{2}", txtSaldoAnteriorSucursal.Text, txtCargosSucursal.Text, txtAbonosSucursal.Text);
            string varCuenta = string.Format("{0}{1}{2}", txtSaldoAnteriorCuenta.Text, txtCargosCuenta.Text, txtAbonosCuenta.Text);
            if (varCuenta.Equals(varSucursal))
            {
                groupFooterSucursal.Visible = false;
            }
        }

        /// <summary>
        /// The header is 0.46 inches tall when detail rows are shown and 0.28 inches otherwise.
        /// </summary>
        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
            if (tipoContenido == 1)
            {
                groupHeader1.Height = 0.46f;
            }
            else
            {
                groupHeader1.Height = 0.28f;
            }
        }

        /// <summary>
        /// Fills the client row's current balance from its prior balance and the client-level
        /// charge and payment subtotals. Empty text counts as 0, and the result uses the "#,##0.00"
        /// format.
        /// </summary>
        private void ColocarSaldoActual()
        {
            decimal saldoAnterior = String.IsNullOrEmpty(txtSaldoAnterior.Text) ? 0 : decimal.Parse(txtSaldoAnterior.Text);
            decimal cargos = String.IsNullOrEmpty(txtCargos.Text) ? 0 : decimal.Parse(txtCargos.Text);
            decimal abonos = String.IsNullOrEmpty(txtAbonos.Text) ? 0 : decimal.Parse(txtAbonos.Text);

            decimal saldo = (saldoAnterior + cargos - abonos);
            txtSaldoActual.Text = saldo.ToString("#,##0.00");

            
        }

        /// <summary>
        /// Splits the options again each time it is called. The first client header makes the flags
        /// available to every footer formatted after it.
        /// </summary>
        private void HabilitarDeshabilitar()
        {
            string[] parametros = _extraParams.Split('|');
            _saltoHojaCuenta = bool.Parse(parametros[1]);
            _saltoHojaEmpresaSucursal = bool.Parse(parametros[2]);
        }

        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
        }

        private void rptRelacionesAnaliticasClientes_ReportStart(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// The order of the Sections.Add calls sets the nesting: page header, column header, then
        /// company, branch, account and client groups, detail, and their footers in reverse order.
        /// Every prior-balance total uses DSum with ClienteClave as the distinct field, so each
        /// client's prior balance is counted once however many detail rows it has. Charges and
        /// payments are plain sums over the rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionesAnaliticasClientes));
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtCargoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaEmision = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoDetalle = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLabelSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelClienteProveedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.line13 = new DataDynamics.ActiveReports.Line();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.line15 = new DataDynamics.ActiveReports.Line();
            this.line16 = new DataDynamics.ActiveReports.Line();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEmpS = new DataDynamics.ActiveReports.TextBox();
            this.txtSucS = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCta = new DataDynamics.ActiveReports.TextBox();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            this.tstSaldoAnteriorSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCargoSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonoSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoSucursal = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelClienteProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstSaldoAnteriorSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detalle
            // 
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0F;
            this.detalle.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtConcepto,
            this.txtCargoFactura,
            this.txtAbonoFactura,
            this.txtFactura,
            this.txtFechaEmision,
            this.textBox8,
            this.textBox2,
            this.textBox11,
            this.txtConceptoDetalle});
            this.detalle.Height = 0.14F;
            this.detalle.Name = "detalle";
            this.detalle.Format += new System.EventHandler(this.detalle_Format);
            // 
            // txtConcepto
            // 
            this.txtConcepto.CanGrow = false;
            this.txtConcepto.DataField = "FormaPago";
            this.txtConcepto.Height = 0.14F;
            this.txtConcepto.Left = 1.574F;
            this.txtConcepto.MultiLine = false;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; vertical-align: top; ddo-char-set: 1";
            this.txtConcepto.Text = null;
            this.txtConcepto.Top = 0F;
            this.txtConcepto.Width = 1.768F;
            // 
            // txtCargoFactura
            // 
            this.txtCargoFactura.CanGrow = false;
            this.txtCargoFactura.DataField = "ImporteCargo";
            this.txtCargoFactura.Height = 0.14F;
            this.txtCargoFactura.Left = 4.985F;
            this.txtCargoFactura.Name = "txtCargoFactura";
            this.txtCargoFactura.OutputFormat = resources.GetString("txtCargoFactura.OutputFormat");
            this.txtCargoFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargoFactura.Text = null;
            this.txtCargoFactura.Top = 0F;
            this.txtCargoFactura.Width = 1.017F;
            // 
            // txtAbonoFactura
            // 
            this.txtAbonoFactura.CanGrow = false;
            this.txtAbonoFactura.DataField = "ImporteAbono";
            this.txtAbonoFactura.Height = 0.14F;
            this.txtAbonoFactura.Left = 6.032F;
            this.txtAbonoFactura.Name = "txtAbonoFactura";
            this.txtAbonoFactura.OutputFormat = resources.GetString("txtAbonoFactura.OutputFormat");
            this.txtAbonoFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbonoFactura.Text = null;
            this.txtAbonoFactura.Top = 0F;
            this.txtAbonoFactura.Width = 0.9970002F;
            // 
            // txtFactura
            // 
            this.txtFactura.CanGrow = false;
            this.txtFactura.DataField = "= DocuSerie + DocuNumero";
            this.txtFactura.Height = 0.14F;
            this.txtFactura.Left = 3.945F;
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtFactura.Text = null;
            this.txtFactura.Top = 0F;
            this.txtFactura.Width = 1.02F;
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.CanGrow = false;
            this.txtFechaEmision.DataField = "FechaEmision";
            this.txtFechaEmision.Height = 0.14F;
            this.txtFechaEmision.Left = 3.362F;
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.OutputFormat = resources.GetString("txtFechaEmision.OutputFormat");
            this.txtFechaEmision.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtFechaEmision.Text = null;
            this.txtFechaEmision.Top = 0F;
            this.txtFechaEmision.Width = 0.5540001F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 7.066F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.92F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "FormaPago";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.02F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; vertical-align: top; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.534F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 8.026F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.0439992F;
            // 
            // txtConceptoDetalle
            // 
            this.txtConceptoDetalle.CanGrow = false;
            this.txtConceptoDetalle.DataField = "Concepto.Nombre";
            this.txtConceptoDetalle.Height = 0.14F;
            this.txtConceptoDetalle.Left = 3.362F;
            this.txtConceptoDetalle.Name = "txtConceptoDetalle";
            this.txtConceptoDetalle.OutputFormat = resources.GetString("txtConceptoDetalle.OutputFormat");
            this.txtConceptoDetalle.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtConceptoDetalle.Text = null;
            this.txtConceptoDetalle.Top = 0.219F;
            this.txtConceptoDetalle.Width = 0.554F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.CanGrow = false;
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLabelSaldoAnterior,
            this.txtLabelCargos,
            this.txtLabelSaldoActual,
            this.txtLabelAbonos,
            this.txtLabelEmpresa,
            this.txtLabelSucursal,
            this.txtLabelCuenta,
            this.txtLabelNombre,
            this.txtLabelClienteProveedor,
            this.textBox18});
            this.groupHeader1.Height = 0.3141667F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // 
            // txtLabelSaldoAnterior
            // 
            this.txtLabelSaldoAnterior.CanShrink = true;
            this.txtLabelSaldoAnterior.Height = 0.15F;
            this.txtLabelSaldoAnterior.Left = 3.945F;
            this.txtLabelSaldoAnterior.Name = "txtLabelSaldoAnterior";
            this.txtLabelSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelSaldoAnterior.Text = "Saldo Anterior";
            this.txtLabelSaldoAnterior.Top = 0.12F;
            this.txtLabelSaldoAnterior.Width = 1.02F;
            // 
            // txtLabelCargos
            // 
            this.txtLabelCargos.CanShrink = true;
            this.txtLabelCargos.Height = 0.15F;
            this.txtLabelCargos.Left = 4.985001F;
            this.txtLabelCargos.Name = "txtLabelCargos";
            this.txtLabelCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelCargos.Text = "Cargos";
            this.txtLabelCargos.Top = 0.12F;
            this.txtLabelCargos.Width = 1.017F;
            // 
            // txtLabelSaldoActual
            // 
            this.txtLabelSaldoActual.CanShrink = true;
            this.txtLabelSaldoActual.Height = 0.15F;
            this.txtLabelSaldoActual.Left = 7.066F;
            this.txtLabelSaldoActual.Name = "txtLabelSaldoActual";
            this.txtLabelSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelSaldoActual.Text = "Saldo Actual";
            this.txtLabelSaldoActual.Top = 0.12F;
            this.txtLabelSaldoActual.Width = 0.9199986F;
            // 
            // txtLabelAbonos
            // 
            this.txtLabelAbonos.CanShrink = true;
            this.txtLabelAbonos.Height = 0.15F;
            this.txtLabelAbonos.Left = 6.032001F;
            this.txtLabelAbonos.Name = "txtLabelAbonos";
            this.txtLabelAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelAbonos.Text = "Abonos";
            this.txtLabelAbonos.Top = 0.12F;
            this.txtLabelAbonos.Width = 0.9970021F;
            // 
            // txtLabelEmpresa
            // 
            this.txtLabelEmpresa.CanGrow = false;
            this.txtLabelEmpresa.Height = 0.15F;
            this.txtLabelEmpresa.Left = 0.02000024F;
            this.txtLabelEmpresa.MultiLine = false;
            this.txtLabelEmpresa.Name = "txtLabelEmpresa";
            this.txtLabelEmpresa.OutputFormat = resources.GetString("txtLabelEmpresa.OutputFormat");
            this.txtLabelEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelEmpresa.Text = "Emp";
            this.txtLabelEmpresa.Top = 0.12F;
            this.txtLabelEmpresa.Width = 0.262F;
            // 
            // txtLabelSucursal
            // 
            this.txtLabelSucursal.CanGrow = false;
            this.txtLabelSucursal.Height = 0.15F;
            this.txtLabelSucursal.Left = 0.3020002F;
            this.txtLabelSucursal.MultiLine = false;
            this.txtLabelSucursal.Name = "txtLabelSucursal";
            this.txtLabelSucursal.OutputFormat = resources.GetString("txtLabelSucursal.OutputFormat");
            this.txtLabelSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelSucursal.Text = "Suc";
            this.txtLabelSucursal.Top = 0.12F;
            this.txtLabelSucursal.Width = 0.2390001F;
            // 
            // txtLabelCuenta
            // 
            this.txtLabelCuenta.CanGrow = false;
            this.txtLabelCuenta.Height = 0.15F;
            this.txtLabelCuenta.Left = 0.5610002F;
            this.txtLabelCuenta.MultiLine = false;
            this.txtLabelCuenta.Name = "txtLabelCuenta";
            this.txtLabelCuenta.OutputFormat = resources.GetString("txtLabelCuenta.OutputFormat");
            this.txtLabelCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelCuenta.Text = "Cuenta";
            this.txtLabelCuenta.Top = 0.12F;
            this.txtLabelCuenta.Width = 0.39F;
            // 
            // txtLabelNombre
            // 
            this.txtLabelNombre.CanShrink = true;
            this.txtLabelNombre.Height = 0.15F;
            this.txtLabelNombre.Left = 1.574F;
            this.txtLabelNombre.MultiLine = false;
            this.txtLabelNombre.Name = "txtLabelNombre";
            this.txtLabelNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelNombre.Text = "Nombre";
            this.txtLabelNombre.Top = 0.12F;
            this.txtLabelNombre.Width = 2.342F;
            // 
            // txtLabelClienteProveedor
            // 
            this.txtLabelClienteProveedor.CanGrow = false;
            this.txtLabelClienteProveedor.Height = 0.15F;
            this.txtLabelClienteProveedor.Left = 0.9710003F;
            this.txtLabelClienteProveedor.MultiLine = false;
            this.txtLabelClienteProveedor.Name = "txtLabelClienteProveedor";
            this.txtLabelClienteProveedor.OutputFormat = resources.GetString("txtLabelClienteProveedor.OutputFormat");
            this.txtLabelClienteProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtLabelClienteProveedor.Text = "Cliente";
            this.txtLabelClienteProveedor.Top = 0.12F;
            this.txtLabelClienteProveedor.Width = 0.5830002F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.15F;
            this.textBox18.Left = 8.026F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0.12F;
            this.textBox18.Width = 0.0439992F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanGrow = false;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.lblTotalGeneral,
            this.textBox10,
            this.line13,
            this.line14,
            this.line15,
            this.line16,
            this.textBox16});
            this.groupFooterEtiquetas.Height = 0.1919444F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            this.groupFooterEtiquetas.BeforePrint += new System.EventHandler(this.groupFooterEtiquetas_BeforePrint);
            // 
            // txtSaldoAnteriorGeneral
            // 
            this.txtSaldoAnteriorGeneral.CanShrink = true;
            this.txtSaldoAnteriorGeneral.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorGeneral.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorGeneral.Height = 0.14F;
            this.txtSaldoAnteriorGeneral.Left = 3.945F;
            this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
            this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
            this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorGeneral.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoAnteriorGeneral.Text = null;
            this.txtSaldoAnteriorGeneral.Top = 0.04F;
            this.txtSaldoAnteriorGeneral.Width = 1.02F;
            // 
            // txtCargosGeneral
            // 
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteCargo";
            this.txtCargosGeneral.Height = 0.14F;
            this.txtCargosGeneral.Left = 4.987F;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0.04F;
            this.txtCargosGeneral.Width = 1.021F;
            // 
            // txtAbonosGeneral
            // 
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteAbono";
            this.txtAbonosGeneral.Height = 0.14F;
            this.txtAbonosGeneral.Left = 6.032F;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0.04F;
            this.txtAbonosGeneral.Width = 0.9970002F;
            // 
            // txtSaldoActualGeneral
            // 
            this.txtSaldoActualGeneral.CanShrink = true;
            this.txtSaldoActualGeneral.Height = 0.14F;
            this.txtSaldoActualGeneral.Left = 7.066F;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0.04F;
            this.txtSaldoActualGeneral.Width = 0.9200001F;
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanGrow = false;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 1.574F;
            this.lblTotalGeneral.MultiLine = false;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.OutputFormat = resources.GetString("lblTotalGeneral.OutputFormat");
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0.04F;
            this.lblTotalGeneral.Width = 2.342F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.02F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox10.Text = "Total Cuenta";
            this.textBox10.Top = 0.04F;
            this.textBox10.Width = 1.534F;
            // 
            // line13
            // 
            this.line13.Height = 0F;
            this.line13.Left = 3.945F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0.02F;
            this.line13.Width = 1.02F;
            this.line13.X1 = 3.945F;
            this.line13.X2 = 4.965F;
            this.line13.Y1 = 0.02F;
            this.line13.Y2 = 0.02F;
            // 
            // line14
            // 
            this.line14.Height = 0F;
            this.line14.Left = 4.987F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0.02F;
            this.line14.Width = 0.9990001F;
            this.line14.X1 = 4.987F;
            this.line14.X2 = 5.986F;
            this.line14.Y1 = 0.02F;
            this.line14.Y2 = 0.02F;
            // 
            // line15
            // 
            this.line15.Height = 1.117587E-08F;
            this.line15.Left = 6.032001F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 0.02F;
            this.line15.Width = 1.013999F;
            this.line15.X1 = 6.032001F;
            this.line15.X2 = 7.046F;
            this.line15.Y1 = 0.02000001F;
            this.line15.Y2 = 0.02F;
            // 
            // line16
            // 
            this.line16.Height = 0F;
            this.line16.Left = 7.066F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 0.02F;
            this.line16.Width = 0.920001F;
            this.line16.X1 = 7.066F;
            this.line16.X2 = 7.986001F;
            this.line16.Y1 = 0.02F;
            this.line16.Y2 = 0.02F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 8.026F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 0.0439992F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox19});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.15F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.CanGrow = false;
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0.02F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = "\r\n.";
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.262F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanGrow = false;
            this.txtEmpresa.DataField = "Empresa.Nombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.302F;
            this.txtEmpresa.MultiLine = false;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 3.614F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.026F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.0439992F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.CanGrow = false;
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtSaldoAnteriorEmpresa,
            this.txtCargosEmpresa,
            this.txtAbonosEmpresa,
            this.txtSaldoActualEmpresa,
            this.textBox7,
            this.line9,
            this.line10,
            this.line11,
            this.line12,
            this.textBox15});
            this.groupFooterEmpresa.Height = 0.1973611F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // textBox26
            // 
            this.textBox26.CanGrow = false;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 1.574F;
            this.textBox26.MultiLine = false;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "Total Empresa";
            this.textBox26.Top = 0.04F;
            this.textBox26.Width = 2.342F;
            // 
            // txtSaldoAnteriorEmpresa
            // 
            this.txtSaldoAnteriorEmpresa.CanShrink = true;
            this.txtSaldoAnteriorEmpresa.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorEmpresa.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorEmpresa.Height = 0.14F;
            this.txtSaldoAnteriorEmpresa.Left = 3.945F;
            this.txtSaldoAnteriorEmpresa.Name = "txtSaldoAnteriorEmpresa";
            this.txtSaldoAnteriorEmpresa.OutputFormat = resources.GetString("txtSaldoAnteriorEmpresa.OutputFormat");
            this.txtSaldoAnteriorEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorEmpresa.SummaryGroup = "groupEmpresa";
            this.txtSaldoAnteriorEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorEmpresa.Text = null;
            this.txtSaldoAnteriorEmpresa.Top = 0.04F;
            this.txtSaldoAnteriorEmpresa.Width = 1.02F;
            // 
            // txtCargosEmpresa
            // 
            this.txtCargosEmpresa.CanShrink = true;
            this.txtCargosEmpresa.DataField = "ImporteCargo";
            this.txtCargosEmpresa.Height = 0.14F;
            this.txtCargosEmpresa.Left = 4.985F;
            this.txtCargosEmpresa.Name = "txtCargosEmpresa";
            this.txtCargosEmpresa.OutputFormat = resources.GetString("txtCargosEmpresa.OutputFormat");
            this.txtCargosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtCargosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosEmpresa.Text = null;
            this.txtCargosEmpresa.Top = 0.04F;
            this.txtCargosEmpresa.Width = 1.017F;
            // 
            // txtAbonosEmpresa
            // 
            this.txtAbonosEmpresa.CanShrink = true;
            this.txtAbonosEmpresa.DataField = "ImporteAbono";
            this.txtAbonosEmpresa.Height = 0.14F;
            this.txtAbonosEmpresa.Left = 6.032F;
            this.txtAbonosEmpresa.Name = "txtAbonosEmpresa";
            this.txtAbonosEmpresa.OutputFormat = resources.GetString("txtAbonosEmpresa.OutputFormat");
            this.txtAbonosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtAbonosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosEmpresa.Text = null;
            this.txtAbonosEmpresa.Top = 0.04F;
            this.txtAbonosEmpresa.Width = 0.9970002F;
            // 
            // txtSaldoActualEmpresa
            // 
            this.txtSaldoActualEmpresa.CanShrink = true;
            this.txtSaldoActualEmpresa.Height = 0.14F;
            this.txtSaldoActualEmpresa.Left = 7.066F;
            this.txtSaldoActualEmpresa.Name = "txtSaldoActualEmpresa";
            this.txtSaldoActualEmpresa.OutputFormat = resources.GetString("txtSaldoActualEmpresa.OutputFormat");
            this.txtSaldoActualEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualEmpresa.SummaryGroup = "groupEmpresa";
            this.txtSaldoActualEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualEmpresa.Text = null;
            this.txtSaldoActualEmpresa.Top = 0.04F;
            this.txtSaldoActualEmpresa.Width = 0.9200001F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.02F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox7.Text = "Total Cuenta";
            this.textBox7.Top = 0.04F;
            this.textBox7.Width = 1.534F;
            // 
            // line9
            // 
            this.line9.Height = 9.313226E-09F;
            this.line9.Left = 3.945F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.01999999F;
            this.line9.Width = 1.021001F;
            this.line9.X1 = 3.945F;
            this.line9.X2 = 4.966001F;
            this.line9.Y1 = 0.02F;
            this.line9.Y2 = 0.01999999F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 4.987F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.01999999F;
            this.line10.Width = 1.015F;
            this.line10.X1 = 4.987F;
            this.line10.X2 = 6.002F;
            this.line10.Y1 = 0.01999999F;
            this.line10.Y2 = 0.01999999F;
            // 
            // line11
            // 
            this.line11.Height = 9.313226E-09F;
            this.line11.Left = 6.032001F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.01999999F;
            this.line11.Width = 0.9969988F;
            this.line11.X1 = 6.032001F;
            this.line11.X2 = 7.029F;
            this.line11.Y1 = 0.02F;
            this.line11.Y2 = 0.01999999F;
            // 
            // line12
            // 
            this.line12.Height = 0F;
            this.line12.Left = 7.066F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.01999999F;
            this.line12.Width = 0.920001F;
            this.line12.X1 = 7.066F;
            this.line12.X2 = 7.986001F;
            this.line12.Y1 = 0.01999999F;
            this.line12.Y2 = 0.01999999F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.026F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = ".";
            this.textBox15.Top = 0.04F;
            this.textBox15.Width = 0.0439992F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpS,
            this.txtSucS,
            this.txtSucursal,
            this.textBox20,
            this.tstSaldoAnteriorSucursal,
            this.txtCargoSucursal,
            this.txtAbonoSucursal,
            this.txtSaldoSucursal});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.1504167F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtEmpS
            // 
            this.txtEmpS.CanGrow = false;
            this.txtEmpS.DataField = "EmpresaClave";
            this.txtEmpS.Height = 0.14F;
            this.txtEmpS.Left = 3.72529E-09F;
            this.txtEmpS.MultiLine = false;
            this.txtEmpS.Name = "txtEmpS";
            this.txtEmpS.OutputFormat = resources.GetString("txtEmpS.OutputFormat");
            this.txtEmpS.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtEmpS.Text = null;
            this.txtEmpS.Top = 0F;
            this.txtEmpS.Width = 0.262F;
            // 
            // txtSucS
            // 
            this.txtSucS.CanGrow = false;
            this.txtSucS.DataField = "SucursalClave";
            this.txtSucS.Height = 0.14F;
            this.txtSucS.Left = 0.282F;
            this.txtSucS.MultiLine = false;
            this.txtSucS.Name = "txtSucS";
            this.txtSucS.OutputFormat = resources.GetString("txtSucS.OutputFormat");
            this.txtSucS.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtSucS.Text = null;
            this.txtSucS.Top = 0F;
            this.txtSucS.Width = 0.239F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanGrow = false;
            this.txtSucursal.DataField = "Sucursal.Nombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.541F;
            this.txtSucursal.MultiLine = false;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 3.375F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.026F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.0439992F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.CanGrow = false;
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtSaldoAnteriorSucursal,
            this.txtCargosSucursal,
            this.txtAbonosSucursal,
            this.txtSaldoActualSucursal,
            this.textBox5,
            this.line5,
            this.line6,
            this.line7,
            this.line8,
            this.textBox14});
            this.groupFooterSucursal.Height = 0.187F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 1.574F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox17.Text = "Total Sucursal";
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 2.342F;
            // 
            // txtSaldoAnteriorSucursal
            // 
            this.txtSaldoAnteriorSucursal.CanShrink = true;
            this.txtSaldoAnteriorSucursal.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorSucursal.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorSucursal.Height = 0.14F;
            this.txtSaldoAnteriorSucursal.Left = 3.945F;
            this.txtSaldoAnteriorSucursal.Name = "txtSaldoAnteriorSucursal";
            this.txtSaldoAnteriorSucursal.OutputFormat = resources.GetString("txtSaldoAnteriorSucursal.OutputFormat");
            this.txtSaldoAnteriorSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorSucursal.SummaryGroup = "groupSucursal";
            this.txtSaldoAnteriorSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorSucursal.Text = null;
            this.txtSaldoAnteriorSucursal.Top = 0.04F;
            this.txtSaldoAnteriorSucursal.Width = 1.02F;
            // 
            // txtCargosSucursal
            // 
            this.txtCargosSucursal.CanShrink = true;
            this.txtCargosSucursal.DataField = "ImporteCargo";
            this.txtCargosSucursal.Height = 0.14F;
            this.txtCargosSucursal.Left = 4.985F;
            this.txtCargosSucursal.Name = "txtCargosSucursal";
            this.txtCargosSucursal.OutputFormat = resources.GetString("txtCargosSucursal.OutputFormat");
            this.txtCargosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosSucursal.SummaryGroup = "groupSucursal";
            this.txtCargosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosSucursal.Text = null;
            this.txtCargosSucursal.Top = 0.04F;
            this.txtCargosSucursal.Width = 1.023F;
            // 
            // txtAbonosSucursal
            // 
            this.txtAbonosSucursal.CanShrink = true;
            this.txtAbonosSucursal.DataField = "ImporteAbono";
            this.txtAbonosSucursal.Height = 0.14F;
            this.txtAbonosSucursal.Left = 6.032F;
            this.txtAbonosSucursal.Name = "txtAbonosSucursal";
            this.txtAbonosSucursal.OutputFormat = resources.GetString("txtAbonosSucursal.OutputFormat");
            this.txtAbonosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosSucursal.SummaryGroup = "groupSucursal";
            this.txtAbonosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosSucursal.Text = null;
            this.txtAbonosSucursal.Top = 0.04F;
            this.txtAbonosSucursal.Width = 0.9970002F;
            // 
            // txtSaldoActualSucursal
            // 
            this.txtSaldoActualSucursal.CanShrink = true;
            this.txtSaldoActualSucursal.Height = 0.14F;
            this.txtSaldoActualSucursal.Left = 7.066F;
            this.txtSaldoActualSucursal.Name = "txtSaldoActualSucursal";
            this.txtSaldoActualSucursal.OutputFormat = resources.GetString("txtSaldoActualSucursal.OutputFormat");
            this.txtSaldoActualSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualSucursal.SummaryGroup = "groupSucursal";
            this.txtSaldoActualSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualSucursal.Text = null;
            this.txtSaldoActualSucursal.Top = 0.04F;
            this.txtSaldoActualSucursal.Width = 0.9200001F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.02F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = "Total Cuenta";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 1.534F;
            // 
            // line5
            // 
            this.line5.Height = 9.313226E-09F;
            this.line5.Left = 3.945F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.01999999F;
            this.line5.Width = 1.021001F;
            this.line5.X1 = 3.945F;
            this.line5.X2 = 4.966001F;
            this.line5.Y1 = 0.02F;
            this.line5.Y2 = 0.01999999F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 4.987F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.01999999F;
            this.line6.Width = 1.021F;
            this.line6.X1 = 4.987F;
            this.line6.X2 = 6.008F;
            this.line6.Y1 = 0.01999999F;
            this.line6.Y2 = 0.01999999F;
            // 
            // line7
            // 
            this.line7.Height = 9.313226E-09F;
            this.line7.Left = 6.032001F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.01999999F;
            this.line7.Width = 0.9969988F;
            this.line7.X1 = 6.032001F;
            this.line7.X2 = 7.029F;
            this.line7.Y1 = 0.02F;
            this.line7.Y2 = 0.01999999F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 7.066F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.01999999F;
            this.line8.Width = 0.920001F;
            this.line8.X1 = 7.066F;
            this.line8.X2 = 7.986001F;
            this.line8.Y1 = 0.01999999F;
            this.line8.Y2 = 0.01999999F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 8.026F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = ".";
            this.textBox14.Top = 0.047F;
            this.textBox14.Width = 0.0439992F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox1,
            this.textBox3,
            this.textBox9,
            this.textBox21});
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0.1504166F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "Cuenta.Nombre";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.9710001F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 7.015F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "CuentaClave";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.561F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.39F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "EmpresaClave";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.02F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = -9.313226E-10F;
            this.textBox3.Width = 0.262F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.DataField = "SucursalClave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.302F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.239F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.026F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta,
            this.textBox4,
            this.textBox13,
            this.line1,
            this.line2,
            this.line3,
            this.line4});
            this.groupFooterCuenta.Height = 0.2045833F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            this.groupFooterCuenta.BeforePrint += new System.EventHandler(this.groupFooterCuenta_BeforePrint);
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 1.574F;
            this.textBox12.MultiLine = false;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0.06F;
            this.textBox12.Width = 2.342F;
            // 
            // txtSaldoAnteriorCuenta
            // 
            this.txtSaldoAnteriorCuenta.CanShrink = true;
            this.txtSaldoAnteriorCuenta.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorCuenta.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorCuenta.Height = 0.14F;
            this.txtSaldoAnteriorCuenta.Left = 3.945F;
            this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
            this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
            this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorCuenta.SummaryGroup = "groupCuenta";
            this.txtSaldoAnteriorCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorCuenta.Text = null;
            this.txtSaldoAnteriorCuenta.Top = 0.06F;
            this.txtSaldoAnteriorCuenta.Width = 1.02F;
            // 
            // txtCargosCuenta
            // 
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteCargo";
            this.txtCargosCuenta.Height = 0.14F;
            this.txtCargosCuenta.Left = 4.985F;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosCuenta.SummaryGroup = "groupCuenta";
            this.txtCargosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0.06F;
            this.txtCargosCuenta.Width = 1.023F;
            // 
            // txtAbonosCuenta
            // 
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteAbono";
            this.txtAbonosCuenta.Height = 0.14F;
            this.txtAbonosCuenta.Left = 6.032F;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosCuenta.SummaryGroup = "groupCuenta";
            this.txtAbonosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0.06F;
            this.txtAbonosCuenta.Width = 0.9970002F;
            // 
            // txtSaldoActualCuenta
            // 
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.Height = 0.14F;
            this.txtSaldoActualCuenta.Left = 7.066F;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualCuenta.SummaryGroup = "groupCuenta";
            this.txtSaldoActualCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0.06F;
            this.txtSaldoActualCuenta.Width = 0.9200001F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.02F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox4.Text = "Total Cuenta";
            this.textBox4.Top = 0.06F;
            this.textBox4.Width = 1.534F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 8.026F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = ".";
            this.textBox13.Top = 0.06F;
            this.textBox13.Width = 0.0439992F;
            // 
            // line1
            // 
            this.line1.Height = 9.313226E-09F;
            this.line1.Left = 3.945F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.02999999F;
            this.line1.Width = 1.021001F;
            this.line1.X1 = 3.945F;
            this.line1.X2 = 4.966001F;
            this.line1.Y1 = 0.03F;
            this.line1.Y2 = 0.02999999F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.987001F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.02999999F;
            this.line2.Width = 1.021F;
            this.line2.X1 = 4.987001F;
            this.line2.X2 = 6.008001F;
            this.line2.Y1 = 0.02999999F;
            this.line2.Y2 = 0.02999999F;
            // 
            // line3
            // 
            this.line3.Height = 9.313226E-09F;
            this.line3.Left = 6.032001F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.02999999F;
            this.line3.Width = 0.9969988F;
            this.line3.X1 = 6.032001F;
            this.line3.X2 = 7.029F;
            this.line3.Y1 = 0.03F;
            this.line3.Y2 = 0.02999999F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 7.066F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.02999999F;
            this.line4.Width = 0.920001F;
            this.line4.X1 = 7.066F;
            this.line4.X2 = 7.986001F;
            this.line4.Y1 = 0.02999999F;
            this.line4.Y2 = 0.02999999F;
            // 
            // groupCliente
            // 
            this.groupCliente.CanGrow = false;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.txtSuc,
            this.txtEmp,
            this.txtNombreCliente,
            this.txtSaldoAnterior,
            this.txtCargos,
            this.txtAbonos,
            this.txtSaldoActual,
            this.txtClaveCliente,
            this.textBox39});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 0.14F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format_1);
            this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
            // 
            // txtCta
            // 
            this.txtCta.CanGrow = false;
            this.txtCta.DataField = "CuentaClave";
            this.txtCta.Height = 0.14F;
            this.txtCta.Left = 0.561F;
            this.txtCta.MultiLine = false;
            this.txtCta.Name = "txtCta";
            this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
            this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtCta.Text = null;
            this.txtCta.Top = 0F;
            this.txtCta.Width = 0.39F;
            // 
            // txtSuc
            // 
            this.txtSuc.CanGrow = false;
            this.txtSuc.DataField = "SucursalClave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.302F;
            this.txtSuc.MultiLine = false;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.239F;
            // 
            // txtEmp
            // 
            this.txtEmp.CanGrow = false;
            this.txtEmp.DataField = "EmpresaClave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0.02F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.262F;
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.CanShrink = true;
            this.txtNombreCliente.DataField = "Cliente.Nombre";
            this.txtNombreCliente.Height = 0.14F;
            this.txtNombreCliente.Left = 1.574F;
            this.txtNombreCliente.MultiLine = false;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: inherit; ddo-char-set: 1";
            this.txtNombreCliente.Text = null;
            this.txtNombreCliente.Top = 0F;
            this.txtNombreCliente.Width = 2.342F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.CanShrink = true;
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.14F;
            this.txtSaldoAnterior.Left = 3.945F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0F;
            this.txtSaldoAnterior.Width = 1.02F;
            // 
            // txtCargos
            // 
            this.txtCargos.CanShrink = true;
            this.txtCargos.DataField = "ImporteCargo";
            this.txtCargos.Height = 0.14F;
            this.txtCargos.Left = 4.985F;
            this.txtCargos.Name = "txtCargos";
            this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
            this.txtCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargos.SummaryGroup = "groupCliente";
            this.txtCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargos.Text = null;
            this.txtCargos.Top = 0F;
            this.txtCargos.Width = 1.023F;
            // 
            // txtAbonos
            // 
            this.txtAbonos.CanShrink = true;
            this.txtAbonos.DataField = "ImporteAbono";
            this.txtAbonos.Height = 0.14F;
            this.txtAbonos.Left = 6.032F;
            this.txtAbonos.Name = "txtAbonos";
            this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
            this.txtAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbonos.SummaryGroup = "groupCliente";
            this.txtAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonos.Text = null;
            this.txtAbonos.Top = 0F;
            this.txtAbonos.Width = 0.9970002F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.CanGrow = false;
            this.txtSaldoActual.CanShrink = true;
            this.txtSaldoActual.Height = 0.14F;
            this.txtSaldoActual.Left = 7.066F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSaldoActual.SummaryGroup = "groupCliente";
            this.txtSaldoActual.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0F;
            this.txtSaldoActual.Width = 0.9200006F;
            // 
            // txtClaveCliente
            // 
            this.txtClaveCliente.CanGrow = false;
            this.txtClaveCliente.DataField = "Cliente.Clave";
            this.txtClaveCliente.Height = 0.14F;
            this.txtClaveCliente.Left = 0.9710001F;
            this.txtClaveCliente.MultiLine = false;
            this.txtClaveCliente.Name = "txtClaveCliente";
            this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
            this.txtClaveCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtClaveCliente.Text = null;
            this.txtClaveCliente.Top = 0F;
            this.txtClaveCliente.Width = 0.5829999F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 8.026F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox39.Text = ".";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.0439992F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Height = 0F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            // 
            // pageHeader1
            // 
            this.pageHeader1.Height = 0.073F;
            this.pageHeader1.Name = "pageHeader1";
            // 
            // pageFooter1
            // 
            this.pageFooter1.Height = 0F;
            this.pageFooter1.Name = "pageFooter1";
            // 
            // tstSaldoAnteriorSucursal
            // 
            this.tstSaldoAnteriorSucursal.CanShrink = true;
            this.tstSaldoAnteriorSucursal.DataField = "SaldoAnterior";
            this.tstSaldoAnteriorSucursal.DistinctField = "ClienteClave";
            this.tstSaldoAnteriorSucursal.Height = 0.14F;
            this.tstSaldoAnteriorSucursal.Left = 3.945F;
            this.tstSaldoAnteriorSucursal.Name = "tstSaldoAnteriorSucursal";
            this.tstSaldoAnteriorSucursal.OutputFormat = resources.GetString("tstSaldoAnteriorSucursal.OutputFormat");
            this.tstSaldoAnteriorSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.tstSaldoAnteriorSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.tstSaldoAnteriorSucursal.SummaryGroup = "groupSucursal";
            this.tstSaldoAnteriorSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.tstSaldoAnteriorSucursal.Text = null;
            this.tstSaldoAnteriorSucursal.Top = 0F;
            this.tstSaldoAnteriorSucursal.Visible = false;
            this.tstSaldoAnteriorSucursal.Width = 1.02F;
            // 
            // txtCargoSucursal
            // 
            this.txtCargoSucursal.CanShrink = true;
            this.txtCargoSucursal.DataField = "ImporteCargo";
            this.txtCargoSucursal.Height = 0.14F;
            this.txtCargoSucursal.Left = 4.985F;
            this.txtCargoSucursal.Name = "txtCargoSucursal";
            this.txtCargoSucursal.OutputFormat = resources.GetString("txtCargoSucursal.OutputFormat");
            this.txtCargoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargoSucursal.SummaryGroup = "groupSucursal";
            this.txtCargoSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargoSucursal.Text = null;
            this.txtCargoSucursal.Top = 0F;
            this.txtCargoSucursal.Visible = false;
            this.txtCargoSucursal.Width = 1.018F;
            // 
            // txtAbonoSucursal
            // 
            this.txtAbonoSucursal.CanShrink = true;
            this.txtAbonoSucursal.DataField = "ImporteAbono";
            this.txtAbonoSucursal.Height = 0.14F;
            this.txtAbonoSucursal.Left = 6.032F;
            this.txtAbonoSucursal.Name = "txtAbonoSucursal";
            this.txtAbonoSucursal.OutputFormat = resources.GetString("txtAbonoSucursal.OutputFormat");
            this.txtAbonoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbonoSucursal.SummaryGroup = "groupSucursal";
            this.txtAbonoSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonoSucursal.Text = null;
            this.txtAbonoSucursal.Top = 0F;
            this.txtAbonoSucursal.Visible = false;
            this.txtAbonoSucursal.Width = 0.997F;
            // 
            // txtSaldoSucursal
            // 
            this.txtSaldoSucursal.CanShrink = true;
            this.txtSaldoSucursal.Height = 0.14F;
            this.txtSaldoSucursal.Left = 7.066F;
            this.txtSaldoSucursal.Name = "txtSaldoSucursal";
            this.txtSaldoSucursal.OutputFormat = resources.GetString("txtSaldoSucursal.OutputFormat");
            this.txtSaldoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSaldoSucursal.SummaryGroup = "groupSucursal";
            this.txtSaldoSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoSucursal.Text = null;
            this.txtSaldoSucursal.Top = 0F;
            this.txtSaldoSucursal.Visible = false;
            this.txtSaldoSucursal.Width = 0.92F;
            // 
            // rptRelacionesAnaliticasClientes
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.125F;
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detalle);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptRelacionesAnaliticasClientes_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelClienteProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstSaldoAnteriorSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Section fields that the event handlers show, hide and resize at run time.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detalle;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpS;
        private DataDynamics.ActiveReports.TextBox txtSucS;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtCta;
        private DataDynamics.ActiveReports.TextBox txtSuc;
        private DataDynamics.ActiveReports.TextBox txtEmp;
        private DataDynamics.ActiveReports.TextBox txtNombreCliente;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtCargos;
        private DataDynamics.ActiveReports.TextBox txtAbonos;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCuenta;
        private DataDynamics.ActiveReports.TextBox txtCargosCuenta;
        private DataDynamics.ActiveReports.TextBox txtAbonosCuenta;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCuenta;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorSucursal;
        private DataDynamics.ActiveReports.TextBox txtCargosSucursal;
        private DataDynamics.ActiveReports.TextBox txtAbonosSucursal;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualSucursal;
        private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
        private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualGeneral;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorEmpresa;
        private DataDynamics.ActiveReports.TextBox txtCargosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtAbonosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualEmpresa;
        private DataDynamics.ActiveReports.TextBox txtConcepto;
        private DataDynamics.ActiveReports.TextBox txtCargoFactura;
        private DataDynamics.ActiveReports.TextBox txtAbonoFactura;
        private DataDynamics.ActiveReports.TextBox txtFactura;
        private DataDynamics.ActiveReports.TextBox txtFechaEmision;
        private DataDynamics.ActiveReports.TextBox txtClaveCliente;
        private DataDynamics.ActiveReports.TextBox txtLabelSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtLabelCargos;
        private DataDynamics.ActiveReports.TextBox txtLabelSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtLabelAbonos;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox txtLabelEmpresa;
        private DataDynamics.ActiveReports.TextBox txtLabelSucursal;
        private DataDynamics.ActiveReports.TextBox txtLabelCuenta;
        private DataDynamics.ActiveReports.TextBox txtLabelNombre;
        private DataDynamics.ActiveReports.TextBox txtLabelClienteProveedor;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorGeneral;
        private DataDynamics.ActiveReports.Line line13;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line15;
        private DataDynamics.ActiveReports.Line line16;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.TextBox txtConceptoDetalle;
        private DataDynamics.ActiveReports.PageHeader pageHeader1;
        private DataDynamics.ActiveReports.PageFooter pageFooter1;
        /// <summary>
        /// Branch subtotals placed in the branch header row; they start hidden.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox tstSaldoAnteriorSucursal;
        private DataDynamics.ActiveReports.TextBox txtCargoSucursal;
        private DataDynamics.ActiveReports.TextBox txtAbonoSucursal;
        private DataDynamics.ActiveReports.TextBox txtSaldoSucursal;

        #endregion       

    }
}
