/*
 * Renders a bank reconciliation report of movements grouped by company, branch, major account line
 * and account, using ActiveReports sections built in InitializeComponent. The public constructor
 * decodes Base64 JSON settings. When Contenido is 2 it hides the detail rows and per-account
 * bands; otherwise it groups accounts by SubLineas. While the report renders, detalle_Format walks
 * the bound list in step with the detail rows and accumulates counts and amounts split by Tipo,
 * and groupFooterCuenta_Format prints them. Each outer footer's Format handler hides that footer
 * when its concatenated debit and credit text matches the next inner level's text, so the same
 * total is not printed twice in a row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Fields below the constructors hold the decoded settings and the running totals that the
    /// detail and footer event handlers share across one rendering pass.
    /// </summary>
    public class rptConciliacionBancariaAnteriores : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Used when no settings are supplied: _rpt stays null and tipoContenido stays 0, so the
        /// header takes the 0.28 height and the else-branch layout tweaks are never applied.
        /// </summary>
        public rptConciliacionBancariaAnteriores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Decoded report settings; only Contenido and SaltoEmpresa are read here.
        /// </summary>
        SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI _rpt;
        private bool _saltoHojaCuenta = false;
        /// <summary>
        /// When true, company and branch footers start a new page after printing; set only by
        /// HabilitarDeshabilitar.
        /// </summary>
        private bool _saltoHojaEmpresaSucursal = false;
        /// <summary>
        /// Layout mode copied from _rpt.Contenido: 2 gives the summary layout, 1 gives a taller
        /// column header, and any other value gives the standard detail layout.
        /// </summary>
        int tipoContenido = 0;

        public rptConciliacionBancariaAnteriores(string extraParams, IList<SuperADMINISTRADOR.Core.AcumuladoBancos> _listaAcumuladoBancos)
        {
            // extraParams is Base64 text whose decoded form is the JSON of the settings object,
            // which is deserialized into _rpt.
            _rpt = (SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(extraParams));
            this.tipoContenido = _rpt.Contenido;
            // Must run before the layout changes below, because the controls they touch are
            // created inside InitializeComponent.
            InitializeComponent();

            // Summary layout hides the detail band, the account header and footers, and the grand
            // total footer, and shows only subtotals. The account-level labels are set to 8pt
            // regular Arial, and the date and check-number columns are hidden.
            if (this.tipoContenido == 2)
            {
                this.detalle.Visible = false;
                this.groupFooterCuenta.Visible = false;
                this.groupFooterSucursal.Visible = false;
                this.groupFooterEtiquetas.Visible = false;
                this.txtCargosSucursal.Visible = true;
                this.textBox3.Font = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
                this.textBox9.Font = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
                this.textBox1.Font = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
                this.textBox6.Font = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
                this.textBox25.Font = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
                this.textBox27.Font = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
                this.groupCuenta.Visible = false;
                this.groupFooterCuenta.Visible = false;
                this.textBox33.Visible = false;
                this.textBox34.Visible = false;
                // This height is set again by groupEtiquetas_Format each time the header is
                // formatted, so there it becomes 0.28.
                this.groupHeader1.Height = 0.16f;
            }
            else
            {
                this.textBox25.Visible = false;
                this.textBox27.Visible = false;
                // Binding the account group to SubLineas starts a new account header and footer
                // each time that field changes between consecutive rows.
                this.groupCuenta.DataField = "SubLineas";
            }
        }
        /// <summary>
        /// Running tallies filled by detalle_Format. Movements with Tipo 1 go to the Nosotros
        /// fields and every other Tipo goes to the Ellos fields. Nothing here resets them, so each
        /// account footer prints totals accumulated since the first detail row.
        /// </summary>
        int movNosotros = 0;
        decimal impNosotrosCargo = 0;
        decimal impNosotrosAbono = 0;
        decimal impEllosCargo = 0;
        decimal impEllosAbono = 0;
        int movEllos = 0;
        /// <summary>
        /// Position in lista of the row being formatted; it advances once per detail Format call,
        /// so rows must arrive in list order.
        /// </summary>
        int x = 0;
        /// <summary>
        /// Placeholder until the first detail row replaces it with the report's DataSource.
        /// </summary>
        IList<SuperADMINISTRADOR.Core.rptConciliacionBancariaEnt> lista = new List<SuperADMINISTRADOR.Core.rptConciliacionBancariaEnt>();

        /// <summary>
        /// Fills the Debe (ingreso) and Haber (egreso) cells for one row and adds its amounts to
        /// the Nosotros or Ellos tallies. Only amounts greater than zero are shown and counted.
        /// Zero or negative amounts leave the cell blank.
        /// </summary>
        private void detalle_Format(object sender, EventArgs e)
        {
            // The DataSource is cast once, on the first row, so it has to be an IList of
            // rptConciliacionBancariaEnt.
            if (x == 0)
                lista = (IList<SuperADMINISTRADOR.Core.rptConciliacionBancariaEnt>)this.DataSource;


            // Example: Tipo 1, ImporteEgreso 150, ImporteIngreso 0 gives Haber "150.00",
            // movNosotros +1 and impNosotrosAbono +150, with Debe left blank. A row with both
            // amounts above zero counts as two movements.
            if (lista[x].ImporteEgreso > 0)
            {
                txtAbonoFactura.Text = lista[x].ImporteEgreso.ToString("#,##0.00");
                if (lista[x].Tipo == 1)
                {
                    movNosotros++;
                    impNosotrosAbono = impNosotrosAbono + lista[x].ImporteEgreso;
                }
                else
                {
                    movEllos++;
                    impEllosAbono = impEllosAbono + lista[x].ImporteEgreso;
                }
            }
            else
            {
                txtAbonoFactura.Text = "";
            }

            if (lista[x].ImporteIngreso > 0)
            {
                txtCargoFactura.Text = lista[x].ImporteIngreso.ToString("#,##0.00");
                if (lista[x].Tipo == 1)
                {
                    movNosotros++;
                    impNosotrosCargo = impNosotrosCargo + lista[x].ImporteIngreso;
                }
                else
                {
                    movEllos++;
                    impEllosCargo = impEllosCargo + lista[x].ImporteIngreso;
                }
            }
            else
            {
                txtCargoFactura.Text = "";
            }

            // Advanced after both cells are set, so the next Format call reads the following row.
            x++;
        }

        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Overwrites the account footer boxes with the tallies from detalle_Format, replacing the
        /// subtotals the designer bound to txtCargosCuentaNosotros and txtAbonosCuentaNosotros.
        /// Amounts use "#,##0.00" in the current culture, for example 1234.5 becomes "1,234.50".
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            decimal totalCargos = string.IsNullOrEmpty(this.txtCargosCuentaEllos.Text) ? 0 : decimal.Parse(this.txtCargosCuentaEllos.Text);
            decimal totalAbonos = string.IsNullOrEmpty(this.txtAbonosCuentaEllos.Text) ? 0 : decimal.Parse(this.txtAbonosCuentaEllos.Text);
            this.textBox92.Text = movNosotros.ToString();
            this.textBox28.Text = movEllos.ToString();
            this.txtCargosCuentaEllos.Text = impEllosCargo.ToString("#,##0.00");
            this.txtCargosCuentaNosotros.Text = impNosotrosCargo.ToString("#,##0.00");
            this.txtAbonosCuentaEllos.Text = impEllosAbono.ToString("#,##0.00");
            this.txtAbonosCuentaNosotros.Text = impNosotrosAbono.ToString("#,##0.00");
        }


        private void groupFooterEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            decimal totalGeneralC = string.IsNullOrEmpty(this.txtCargosGeneral.Text) ? 0 : decimal.Parse(this.txtCargosGeneral.Text);
            decimal totalGeneralA = string.IsNullOrEmpty(this.txtAbonosGeneral.Text) ? 0 : decimal.Parse(this.txtAbonosGeneral.Text);

            string totalGeneral = string.Format("{0}{1}", this.txtCargosGeneral.Text, this.txtAbonosGeneral.Text);
            string totalEmpresa = string.Format("{0}{1}", this.txtCargosEmpresa.Text, this.txtAbonosEmpresa.Text);
        }

        /// <summary>
        /// Hides the grand total band when it would only repeat a lower-level total.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            decimal totalGeneralC = string.IsNullOrEmpty(this.txtCargosGeneral.Text) ? 0 : decimal.Parse(this.txtCargosGeneral.Text);
            decimal totalGeneralA = string.IsNullOrEmpty(this.txtAbonosGeneral.Text) ? 0 : decimal.Parse(this.txtAbonosGeneral.Text);

            // Each total is compared as one string, cargo text followed by abono text. For example
            // "1,000.00" and "250.00" give "1,000.00250.00", so two levels match only when both of
            // their formatted amounts match.
            string totalGeneral = string.Format("{0}{1}", this.txtCargosGeneral.Text, this.txtAbonosGeneral.Text);
            string totalEmpresa = string.Format("{0}{1}", this.txtCargosEmpresa.Text, this.txtAbonosEmpresa.Text);
            string totalCuentaEllos = string.Format("{0}{1}", this.txtCargosCuentaEllos.Text, this.txtAbonosCuentaEllos.Text);
            string totalSucursal = string.Format("{0}{1}", this.txtCargosSucursal.Text, this.txtAbonosSucursal.Text);

            // If the company, Ellos account or branch totals equal the grand total, the data holds
            // a single group at that level and the grand total band is left out.
            if (totalEmpresa.Equals(totalGeneral) || totalCuentaEllos.Equals(totalGeneral) || totalSucursal.Equals(totalGeneral))
            {
                this.groupFooterEtiquetas.Visible = false;

            }
            else
            {
                this.groupFooterEtiquetas.Visible = true;
                this.txtCargosGeneral.Visible = true;
                this.txtAbonosGeneral.Visible = true;
                this.lblTotalGeneral.Visible = true;
            }

            // Page break after the company footer applies only while that footer is visible and
            // the break flag from the settings is on.
            if (this.groupFooterEmpresa.Visible && this._saltoHojaEmpresaSucursal)
            {
                this.groupFooterEmpresa.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Hides the company footer when its totals equal the branch footer's, as happens for a
        /// company with one branch. It also sets a page break after the branch footer when page
        /// breaks are requested.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string totalEmpresa = string.Format("{0}{1}", this.txtCargosEmpresa.Text, this.txtAbonosEmpresa.Text);
            string totalSucursal = string.Format("{0}{1}", this.txtCargosSucursal.Text, this.txtAbonosSucursal.Text);

            if (totalSucursal.Equals(totalEmpresa))
            {
                this.groupFooterEmpresa.Visible = false;
            }

            decimal totalEmpresaC = string.IsNullOrEmpty(this.txtCargosEmpresa.Text) ? 0 : decimal.Parse(this.txtCargosEmpresa.Text);
            decimal totalEmpresaA = string.IsNullOrEmpty(this.txtAbonosEmpresa.Text) ? 0 : decimal.Parse(this.txtAbonosEmpresa.Text);

            if (this.groupFooterSucursal.Visible && this._saltoHojaEmpresaSucursal)
            {
                this.groupFooterSucursal.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Hides the branch footer when its totals equal the major-account footer's, as happens
        /// when the branch holds one major account line.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string totalSucursal = string.Format("{0}{1}", this.txtCargosSucursal.Text, this.txtAbonosSucursal.Text);
            string totalMayor = string.Format("{0}{1}", this.txtCargosMayor.Text, this.txtAbonosMayor.Text);

            if (totalMayor.Equals(totalSucursal))
            {
                this.groupFooterSucursal.Visible = false;
            }

            decimal totalSucC = string.IsNullOrEmpty(this.txtCargosSucursal.Text) ? 0 : decimal.Parse(this.txtCargosSucursal.Text);
            decimal totalSucA = string.IsNullOrEmpty(this.txtAbonosSucursal.Text) ? 0 : decimal.Parse(this.txtAbonosSucursal.Text);
        }

        /// <summary>
        /// Hides the major-account footer when its totals match the Ellos account line. That line
        /// was already rewritten by groupFooterCuenta_Format, because groupFooterCuenta comes
        /// before this footer in Sections.
        /// </summary>
        private void groupFooterCuentaMayor_Format(object sender, EventArgs e)
        {
            string totalMayor = string.Format("{0}{1}", this.txtCargosMayor.Text, this.txtAbonosMayor.Text);
            string totalEllos = string.Format("{0}{1}", this.txtCargosCuentaEllos.Text, this.txtAbonosCuentaEllos.Text);

            if (totalEllos.Equals(totalMayor))
            {
                this.groupFooterCuentaMayor.Visible = false;
            }

            decimal totalMayorC = string.IsNullOrEmpty(this.txtCargosMayor.Text) ? 0 : decimal.Parse(this.txtCargosMayor.Text);
            decimal totalMayorA = string.IsNullOrEmpty(this.txtAbonosMayor.Text) ? 0 : decimal.Parse(this.txtAbonosMayor.Text);
        }

        /// <summary>
        /// Sets the column header height on every format: 0.46 for Contenido 1 and 0.28 for every
        /// other value, including the 0.16 that the constructor set for mode 2.
        /// </summary>
        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
            if (this.tipoContenido == 1)
            {
                this.groupHeader1.Height = 0.46f;
            }
            else
            {
                this.groupHeader1.Height = 0.28f;
            }
        }

        /// <summary>
        /// Copies the company/branch page-break option from the decoded settings. It needs _rpt, so
        /// it only works after the settings constructor.
        /// </summary>
        private void HabilitarDeshabilitar()
        {
            this._saltoHojaEmpresaSucursal = _rpt.SaltoEmpresa;
        }



        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Designer controls. Several of them are bound to summary fields whose group, running mode
        /// and function are set in InitializeComponent.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detalle;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtEmpS;
        private DataDynamics.ActiveReports.TextBox txtSucS;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtCargosSucursal;
        private DataDynamics.ActiveReports.TextBox txtAbonosSucursal;
        private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
        private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtCargosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtAbonosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtCargoFactura;
        private DataDynamics.ActiveReports.TextBox txtAbonoFactura;
        private DataDynamics.ActiveReports.TextBox txtFechaEmision;
        private DataDynamics.ActiveReports.TextBox txtLabelCargos;
        private DataDynamics.ActiveReports.TextBox txtLabelAbonos;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.TextBox txtLabelEmpresa;
        private DataDynamics.ActiveReports.TextBox txtLabelSucursal;
        private DataDynamics.ActiveReports.TextBox txtLabelNombre;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line15;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.PageHeader pageHeader1;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.PageFooter pageFooter1;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private GroupHeader groupCuentaMayor;
        private GroupFooter groupFooterCuentaMayor;
        private TextBox textBox8;
        private TextBox txtCargosMayor;
        private TextBox txtAbonosMayor;
        private Line line18;
        private Line line19;
        private TextBox textBox2;
        private TextBox textBox50;
        private TextBox textBox48;
        private TextBox textBox46;
        private TextBox textBox38;
        private TextBox textBox55;
        private TextBox textBox54;
        private TextBox textBox53;
        private TextBox textBox52;
        private GroupHeader groupCuenta;
        private TextBox textBox6;
        private TextBox textBox1;
        private TextBox textBox3;
        private TextBox textBox9;
        private TextBox textBox21;
        private TextBox textBox25;
        private TextBox textBox27;
        private GroupFooter groupFooterCuenta;
        private TextBox txtCargosCuentaEllos;
        private TextBox txtAbonosCuentaEllos;
        private TextBox textBox4;
        private TextBox textBox13;
        private Line line2;

        private Line line3;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox29;
        private TextBox textBox92;
        private TextBox textBox24;
        private TextBox textBox28;
        private TextBox textBox12;
        private TextBox textBox30;

        private TextBox txtCargosCuentaNosotros;
        private TextBox txtAbonosCuentaNosotros;
        private TextBox textBox49;
        private TextBox textBox51;
        private TextBox textBox45;
        private TextBox textBox47;
        private Line line1;
        private TextBox textBox56;
        private TextBox textBox57;
        private TextBox textBox59;
        private TextBox textBox58;
        /// <summary>
        /// Builds every band and control. Section order sets the nesting: the column header, then
        /// company, branch, major account line and account headers, then detail, then the footers
        /// in reverse order. The subtotal boxes reset per named SummaryGroup, the grand totals run
        /// over the whole report, and the DCount boxes count distinct Id values.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptConciliacionBancariaAnteriores));
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.txtCargoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaEmision = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLabelCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.line15 = new DataDynamics.ActiveReports.Line();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEmpS = new DataDynamics.ActiveReports.TextBox();
            this.txtSucS = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuentaMayor = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuentaMayor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosMayor = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosMayor = new DataDynamics.ActiveReports.TextBox();
            this.line18 = new DataDynamics.ActiveReports.Line();
            this.line19 = new DataDynamics.ActiveReports.Line();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuentaEllos = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuentaEllos = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuentaNosotros = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuentaNosotros = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosMayor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosMayor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuentaEllos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuentaEllos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuentaNosotros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuentaNosotros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detalle
            // 
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0F;
            this.detalle.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCargoFactura,
            this.txtAbonoFactura,
            this.txtFechaEmision,
            this.textBox11,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox34,
            this.textBox45,
            this.textBox57,
            this.textBox59});
            this.detalle.Height = 0.13F;
            this.detalle.Name = "detalle";
            this.detalle.Format += new System.EventHandler(this.detalle_Format);
            // 
            // txtCargoFactura
            // 
            this.txtCargoFactura.CanGrow = false;
            this.txtCargoFactura.Height = 0.13F;
            this.txtCargoFactura.Left = 5.748F;
            this.txtCargoFactura.Name = "txtCargoFactura";
            this.txtCargoFactura.OutputFormat = resources.GetString("txtCargoFactura.OutputFormat");
            this.txtCargoFactura.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtCargoFactura.Text = null;
            this.txtCargoFactura.Top = 0F;
            this.txtCargoFactura.Width = 1.017F;
            // 
            // txtAbonoFactura
            // 
            this.txtAbonoFactura.CanGrow = false;
            this.txtAbonoFactura.Height = 0.13F;
            this.txtAbonoFactura.Left = 6.805F;
            this.txtAbonoFactura.Name = "txtAbonoFactura";
            this.txtAbonoFactura.OutputFormat = resources.GetString("txtAbonoFactura.OutputFormat");
            this.txtAbonoFactura.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtAbonoFactura.Text = null;
            this.txtAbonoFactura.Top = 0F;
            this.txtAbonoFactura.Width = 0.997F;
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.CanGrow = false;
            this.txtFechaEmision.DataField = "Fecha";
            this.txtFechaEmision.Height = 0.13F;
            this.txtFechaEmision.Left = 0.5610001F;
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.OutputFormat = resources.GetString("txtFechaEmision.OutputFormat");
            this.txtFechaEmision.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            this.txtFechaEmision.Text = null;
            this.txtFechaEmision.Top = 0F;
            this.txtFechaEmision.Width = 0.614F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.13F;
            this.textBox11.Left = 8.369996F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.044F;
            // 
            // textBox42
            // 
            this.textBox42.CanGrow = false;
            this.textBox42.DataField = "SucursalClave";
            this.textBox42.Height = 0.13F;
            this.textBox42.Left = 0.302F;
            this.textBox42.MultiLine = false;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.239F;
            // 
            // textBox43
            // 
            this.textBox43.CanGrow = false;
            this.textBox43.DataField = "EmpresaClave";
            this.textBox43.Height = 0.13F;
            this.textBox43.Left = 0.02F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.262F;
            // 
            // textBox44
            // 
            this.textBox44.CanGrow = false;
            this.textBox44.DataField = "Concepto";
            this.textBox44.Height = 0.13F;
            this.textBox44.Left = 1.98F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 2.832F;
            // 
            // textBox34
            // 
            this.textBox34.CanGrow = false;
            this.textBox34.DataField = "=(NumeroCheque = 0 ? \" \" : NumeroCheque)";
            this.textBox34.Height = 0.13F;
            this.textBox34.Left = 1.191F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.774F;
            // 
            // textBox45
            // 
            this.textBox45.CanGrow = false;
            this.textBox45.DataField = "=(Tipo =2?\"E\":\" \")";
            this.textBox45.Height = 0.13F;
            this.textBox45.Left = 7.847F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.244F;
            // 
            // textBox57
            // 
            this.textBox57.CanGrow = false;
            this.textBox57.DataField = "numRef";
            this.textBox57.Height = 0.13F;
            this.textBox57.Left = 5.299F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.4229994F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.CanGrow = false;
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLabelCargos,
            this.txtLabelAbonos,
            this.txtLabelEmpresa,
            this.txtLabelSucursal,
            this.txtLabelNombre,
            this.textBox18,
            this.textBox33,
            this.textBox2,
            this.textBox47,
            this.textBox56,
            this.textBox58});
            this.groupHeader1.Height = 0.3625F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // 
            // txtLabelCargos
            // 
            this.txtLabelCargos.CanShrink = true;
            this.txtLabelCargos.Height = 0.15F;
            this.txtLabelCargos.Left = 5.748F;
            this.txtLabelCargos.Name = "txtLabelCargos";
            this.txtLabelCargos.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.txtLabelCargos.Text = "D e b e";
            this.txtLabelCargos.Top = 0F;
            this.txtLabelCargos.Width = 1.017F;
            // 
            // txtLabelAbonos
            // 
            this.txtLabelAbonos.CanShrink = true;
            this.txtLabelAbonos.Height = 0.15F;
            this.txtLabelAbonos.Left = 6.805F;
            this.txtLabelAbonos.Name = "txtLabelAbonos";
            this.txtLabelAbonos.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.txtLabelAbonos.Text = "H a b e r";
            this.txtLabelAbonos.Top = 0F;
            this.txtLabelAbonos.Width = 0.9970002F;
            // 
            // txtLabelEmpresa
            // 
            this.txtLabelEmpresa.CanGrow = false;
            this.txtLabelEmpresa.Height = 0.15F;
            this.txtLabelEmpresa.Left = 0.02000048F;
            this.txtLabelEmpresa.MultiLine = false;
            this.txtLabelEmpresa.Name = "txtLabelEmpresa";
            this.txtLabelEmpresa.OutputFormat = resources.GetString("txtLabelEmpresa.OutputFormat");
            this.txtLabelEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.txtLabelEmpresa.Text = "Emp";
            this.txtLabelEmpresa.Top = 0F;
            this.txtLabelEmpresa.Width = 0.262F;
            // 
            // txtLabelSucursal
            // 
            this.txtLabelSucursal.CanGrow = false;
            this.txtLabelSucursal.Height = 0.15F;
            this.txtLabelSucursal.Left = 0.3020004F;
            this.txtLabelSucursal.MultiLine = false;
            this.txtLabelSucursal.Name = "txtLabelSucursal";
            this.txtLabelSucursal.OutputFormat = resources.GetString("txtLabelSucursal.OutputFormat");
            this.txtLabelSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.txtLabelSucursal.Text = "Suc";
            this.txtLabelSucursal.Top = 0F;
            this.txtLabelSucursal.Width = 0.2390001F;
            // 
            // txtLabelNombre
            // 
            this.txtLabelNombre.CanShrink = true;
            this.txtLabelNombre.Height = 0.15F;
            this.txtLabelNombre.Left = 1.98F;
            this.txtLabelNombre.MultiLine = false;
            this.txtLabelNombre.Name = "txtLabelNombre";
            this.txtLabelNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.txtLabelNombre.Text = "Referencia";
            this.txtLabelNombre.Top = 0F;
            this.txtLabelNombre.Width = 2.832F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.15F;
            this.textBox18.Left = 8.370001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.0439992F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.15F;
            this.textBox33.Left = 0.5610001F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox33.Text = "Fecha";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.6139999F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 1.191F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "No Cheque";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.774F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.Height = 0.15F;
            this.textBox47.Left = 7.847F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox47.Text = "Tipo";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.244F;
            // 
            // textBox56
            // 
            this.textBox56.CanShrink = true;
            this.textBox56.Height = 0.15F;
            this.textBox56.Left = 5.299F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox56.Text = "Ref.";
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.4229999F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanShrink = true;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.lblTotalGeneral,
            this.textBox10,
            this.line14,
            this.line15,
            this.textBox16,
            this.textBox40,
            this.textBox41,
            this.textBox50,
            this.textBox55});
            this.groupFooterEtiquetas.Height = 0.2752778F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            this.groupFooterEtiquetas.BeforePrint += new System.EventHandler(this.groupFooterEtiquetas_BeforePrint);
            // 
            // txtCargosGeneral
            // 
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteIngreso";
            this.txtCargosGeneral.Height = 0.14F;
            this.txtCargosGeneral.Left = 5.762001F;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCargosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0.04F;
            this.txtCargosGeneral.Width = 1.017F;
            // 
            // txtAbonosGeneral
            // 
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteEgreso";
            this.txtAbonosGeneral.Height = 0.14F;
            this.txtAbonosGeneral.Left = 6.803F;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtAbonosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0.04F;
            this.txtAbonosGeneral.Width = 0.9970002F;
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanGrow = false;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 3.096F;
            this.lblTotalGeneral.MultiLine = false;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.OutputFormat = resources.GetString("lblTotalGeneral.OutputFormat");
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0.04F;
            this.lblTotalGeneral.Width = 0.9460001F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.561F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " left; text-decoration: none; ddo-char-set: 1";
            this.textBox10.Text = "Total Cuenta";
            this.textBox10.Top = 0.04F;
            this.textBox10.Width = 1.055F;
            // 
            // line14
            // 
            this.line14.Height = 0F;
            this.line14.Left = 5.764F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0.02F;
            this.line14.Width = 0.9990001F;
            this.line14.X1 = 5.764F;
            this.line14.X2 = 6.763F;
            this.line14.Y1 = 0.02F;
            this.line14.Y2 = 0.02F;
            // 
            // line15
            // 
            this.line15.Height = 9.313226E-09F;
            this.line15.Left = 6.803F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 0.01999999F;
            this.line15.Width = 1.013999F;
            this.line15.X1 = 6.803F;
            this.line15.X2 = 7.816999F;
            this.line15.Y1 = 0.02F;
            this.line15.Y2 = 0.01999999F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 8.369996F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 0.0439992F;
            // 
            // textBox40
            // 
            this.textBox40.CanGrow = false;
            this.textBox40.DataField = "SucursalClave";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 0.302F;
            this.textBox40.MultiLine = false;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0.04F;
            this.textBox40.Width = 0.239F;
            // 
            // textBox41
            // 
            this.textBox41.CanGrow = false;
            this.textBox41.DataField = "EmpresaClave";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 0.02F;
            this.textBox41.MultiLine = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0.04F;
            this.textBox41.Width = 0.262F;
            // 
            // textBox50
            // 
            this.textBox50.CanGrow = false;
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 1.745F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox50.Text = "No. Reg.";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.5299999F;
            // 
            // textBox55
            // 
            this.textBox55.CanShrink = true;
            this.textBox55.DataField = "Id";
            this.textBox55.DistinctField = "Id";
            this.textBox55.Height = 0.15F;
            this.textBox55.Left = 2.342F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox55.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox55.SummaryGroup = "groupHeader1";
            this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox55.Text = null;
            this.textBox55.Top = 0.02F;
            this.textBox55.Width = 0.4760001F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox19});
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
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtHeaderEmpresa.Text = "\r\n.";
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.262F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanGrow = false;
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.302F;
            this.txtEmpresa.MultiLine = false;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 3.614F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.369996F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.0439992F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.CanGrow = false;
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtCargosEmpresa,
            this.txtAbonosEmpresa,
            this.textBox7,
            this.line10,
            this.line11,
            this.textBox15,
            this.textBox37,
            this.textBox39,
            this.textBox48,
            this.textBox54});
            this.groupFooterEmpresa.Height = 0.3015278F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox26
            // 
            this.textBox26.CanGrow = false;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 3.096F;
            this.textBox26.MultiLine = false;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox26.Text = "Total Empresa";
            this.textBox26.Top = 0.04F;
            this.textBox26.Width = 0.9460001F;
            // 
            // txtCargosEmpresa
            // 
            this.txtCargosEmpresa.CanShrink = true;
            this.txtCargosEmpresa.DataField = "ImporteIngreso";
            this.txtCargosEmpresa.Height = 0.14F;
            this.txtCargosEmpresa.Left = 5.762F;
            this.txtCargosEmpresa.Name = "txtCargosEmpresa";
            this.txtCargosEmpresa.OutputFormat = resources.GetString("txtCargosEmpresa.OutputFormat");
            this.txtCargosEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCargosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtCargosEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosEmpresa.Text = null;
            this.txtCargosEmpresa.Top = 0.04F;
            this.txtCargosEmpresa.Width = 1.017F;
            // 
            // txtAbonosEmpresa
            // 
            this.txtAbonosEmpresa.CanShrink = true;
            this.txtAbonosEmpresa.DataField = "ImporteEgreso";
            this.txtAbonosEmpresa.Height = 0.14F;
            this.txtAbonosEmpresa.Left = 6.805F;
            this.txtAbonosEmpresa.Name = "txtAbonosEmpresa";
            this.txtAbonosEmpresa.OutputFormat = resources.GetString("txtAbonosEmpresa.OutputFormat");
            this.txtAbonosEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtAbonosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtAbonosEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosEmpresa.Text = null;
            this.txtAbonosEmpresa.Top = 0.04F;
            this.txtAbonosEmpresa.Width = 0.9970002F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.561F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " left; text-decoration: none; ddo-char-set: 1";
            this.textBox7.Text = "Total Cuenta";
            this.textBox7.Top = 0.04F;
            this.textBox7.Width = 1.055F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 5.75598F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.01999999F;
            this.line10.Width = 1.015F;
            this.line10.X1 = 5.75598F;
            this.line10.X2 = 6.77098F;
            this.line10.Y1 = 0.01999999F;
            this.line10.Y2 = 0.01999999F;
            // 
            // line11
            // 
            this.line11.Height = 9.313226E-09F;
            this.line11.Left = 6.803F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.01999999F;
            this.line11.Width = 0.9969993F;
            this.line11.X1 = 6.803F;
            this.line11.X2 = 7.799999F;
            this.line11.Y1 = 0.02F;
            this.line11.Y2 = 0.01999999F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.369996F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = ".";
            this.textBox15.Top = 0.04F;
            this.textBox15.Width = 0.0439992F;
            // 
            // textBox37
            // 
            this.textBox37.CanGrow = false;
            this.textBox37.DataField = "SucursalClave";
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 0.302F;
            this.textBox37.MultiLine = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = 0.04F;
            this.textBox37.Width = 0.239F;
            // 
            // textBox39
            // 
            this.textBox39.CanGrow = false;
            this.textBox39.DataField = "EmpresaClave";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 0.02F;
            this.textBox39.MultiLine = false;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = 0.04F;
            this.textBox39.Width = 0.262F;
            // 
            // textBox48
            // 
            this.textBox48.CanGrow = false;
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 1.745F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox48.Text = "No. Reg.";
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.5299999F;
            // 
            // textBox54
            // 
            this.textBox54.CanShrink = true;
            this.textBox54.DataField = "Id";
            this.textBox54.DistinctField = "Id";
            this.textBox54.Height = 0.15F;
            this.textBox54.Left = 2.342F;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox54.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox54.SummaryGroup = "groupEmpresa";
            this.textBox54.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox54.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.4760001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpS,
            this.txtSucS,
            this.txtSucursal,
            this.textBox20});
            this.groupSucursal.Height = 0.1504167F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtEmpS
            // 
            this.txtEmpS.CanGrow = false;
            this.txtEmpS.DataField = "EmpresaClave";
            this.txtEmpS.Height = 0.14F;
            this.txtEmpS.Left = 0.02F;
            this.txtEmpS.MultiLine = false;
            this.txtEmpS.Name = "txtEmpS";
            this.txtEmpS.OutputFormat = resources.GetString("txtEmpS.OutputFormat");
            this.txtEmpS.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtEmpS.Text = null;
            this.txtEmpS.Top = 0F;
            this.txtEmpS.Width = 0.262F;
            // 
            // txtSucS
            // 
            this.txtSucS.CanGrow = false;
            this.txtSucS.DataField = "SucursalClave";
            this.txtSucS.Height = 0.14F;
            this.txtSucS.Left = 0.302F;
            this.txtSucS.MultiLine = false;
            this.txtSucS.Name = "txtSucS";
            this.txtSucS.OutputFormat = resources.GetString("txtSucS.OutputFormat");
            this.txtSucS.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtSucS.Text = null;
            this.txtSucS.Top = 0F;
            this.txtSucS.Width = 0.239F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanGrow = false;
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.561F;
            this.txtSucursal.MultiLine = false;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 3.355F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.369996F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.0439992F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.CanGrow = false;
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtCargosSucursal,
            this.txtAbonosSucursal,
            this.textBox5,
            this.line6,
            this.line7,
            this.textBox14,
            this.textBox35,
            this.textBox36,
            this.textBox46,
            this.textBox53});
            this.groupFooterSucursal.Height = 0.2911667F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 3.096F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox17.Text = "Total Sucursal";
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 0.9460001F;
            // 
            // txtCargosSucursal
            // 
            this.txtCargosSucursal.CanShrink = true;
            this.txtCargosSucursal.DataField = "ImporteIngreso";
            this.txtCargosSucursal.Height = 0.14F;
            this.txtCargosSucursal.Left = 5.764F;
            this.txtCargosSucursal.Name = "txtCargosSucursal";
            this.txtCargosSucursal.OutputFormat = resources.GetString("txtCargosSucursal.OutputFormat");
            this.txtCargosSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCargosSucursal.SummaryGroup = "groupSucursal";
            this.txtCargosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosSucursal.Text = null;
            this.txtCargosSucursal.Top = 0.04F;
            this.txtCargosSucursal.Width = 1.017F;
            // 
            // txtAbonosSucursal
            // 
            this.txtAbonosSucursal.CanShrink = true;
            this.txtAbonosSucursal.DataField = "ImporteEgreso";
            this.txtAbonosSucursal.Height = 0.14F;
            this.txtAbonosSucursal.Left = 6.805F;
            this.txtAbonosSucursal.Name = "txtAbonosSucursal";
            this.txtAbonosSucursal.OutputFormat = resources.GetString("txtAbonosSucursal.OutputFormat");
            this.txtAbonosSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtAbonosSucursal.SummaryGroup = "groupSucursal";
            this.txtAbonosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosSucursal.Text = null;
            this.txtAbonosSucursal.Top = 0.04F;
            this.txtAbonosSucursal.Width = 0.9970002F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.561F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " left; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = "Total Cuenta";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 1.055F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 5.75798F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.01999999F;
            this.line6.Width = 1.021F;
            this.line6.X1 = 5.75798F;
            this.line6.X2 = 6.77898F;
            this.line6.Y1 = 0.01999999F;
            this.line6.Y2 = 0.01999999F;
            // 
            // line7
            // 
            this.line7.Height = 9.313226E-09F;
            this.line7.Left = 6.805F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.01999999F;
            this.line7.Width = 0.9969993F;
            this.line7.X1 = 6.805F;
            this.line7.X2 = 7.802F;
            this.line7.Y1 = 0.02F;
            this.line7.Y2 = 0.01999999F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 8.369996F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = ".";
            this.textBox14.Top = 0.047F;
            this.textBox14.Width = 0.0439992F;
            // 
            // textBox35
            // 
            this.textBox35.CanGrow = false;
            this.textBox35.DataField = "SucursalClave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.302F;
            this.textBox35.MultiLine = false;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 0.04F;
            this.textBox35.Width = 0.239F;
            // 
            // textBox36
            // 
            this.textBox36.CanGrow = false;
            this.textBox36.DataField = "EmpresaClave";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 0.02F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox36.Text = null;
            this.textBox36.Top = 0.04F;
            this.textBox36.Width = 0.262F;
            // 
            // textBox46
            // 
            this.textBox46.CanGrow = false;
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 1.745F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox46.Text = "No. Reg.";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.5299999F;
            // 
            // textBox53
            // 
            this.textBox53.CanShrink = true;
            this.textBox53.DataField = "Id";
            this.textBox53.DistinctField = "Id";
            this.textBox53.Height = 0.15F;
            this.textBox53.Left = 2.342F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox53.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox53.SummaryGroup = "groupSucursal";
            this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.4760001F;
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
            // textBox22
            // 
            this.textBox22.CanGrow = false;
            this.textBox22.DataField = "LineaMayor";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 1.616F;
            this.textBox22.MultiLine = false;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 1.055F;
            // 
            // textBox23
            // 
            this.textBox23.CanGrow = false;
            this.textBox23.DataField = "LineaMayorNombre";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 2.691F;
            this.textBox23.MultiLine = false;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 3.275F;
            // 
            // groupCuentaMayor
            // 
            this.groupCuentaMayor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.textBox23});
            this.groupCuentaMayor.Height = 0.1770833F;
            this.groupCuentaMayor.Name = "groupCuentaMayor";
            // 
            // groupFooterCuentaMayor
            // 
            this.groupFooterCuentaMayor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.txtCargosMayor,
            this.txtAbonosMayor,
            this.line18,
            this.line19,
            this.textBox38,
            this.textBox52,
            this.line1});
            this.groupFooterCuentaMayor.Height = 0.25F;
            this.groupFooterCuentaMayor.Name = "groupFooterCuentaMayor";
            this.groupFooterCuentaMayor.Format += new System.EventHandler(this.groupFooterCuentaMayor_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 3.753F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox8.Text = "Total ";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.9460001F;
            // 
            // txtCargosMayor
            // 
            this.txtCargosMayor.CanShrink = true;
            this.txtCargosMayor.DataField = "ImporteIngreso";
            this.txtCargosMayor.Height = 0.14F;
            this.txtCargosMayor.Left = 5.748F;
            this.txtCargosMayor.Name = "txtCargosMayor";
            this.txtCargosMayor.OutputFormat = resources.GetString("txtCargosMayor.OutputFormat");
            this.txtCargosMayor.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCargosMayor.SummaryGroup = "groupCuentaMayor";
            this.txtCargosMayor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosMayor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosMayor.Text = null;
            this.txtCargosMayor.Top = 0F;
            this.txtCargosMayor.Width = 1.017F;
            // 
            // txtAbonosMayor
            // 
            this.txtAbonosMayor.CanShrink = true;
            this.txtAbonosMayor.DataField = "ImporteEgreso";
            this.txtAbonosMayor.Height = 0.14F;
            this.txtAbonosMayor.Left = 6.805F;
            this.txtAbonosMayor.Name = "txtAbonosMayor";
            this.txtAbonosMayor.OutputFormat = resources.GetString("txtAbonosMayor.OutputFormat");
            this.txtAbonosMayor.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtAbonosMayor.SummaryGroup = "groupCuentaMayor";
            this.txtAbonosMayor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosMayor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosMayor.Text = null;
            this.txtAbonosMayor.Top = 0F;
            this.txtAbonosMayor.Width = 0.9970002F;
            // 
            // line18
            // 
            this.line18.Height = 0F;
            this.line18.Left = 5.758F;
            this.line18.LineWeight = 1F;
            this.line18.Name = "line18";
            this.line18.Top = 0F;
            this.line18.Width = 1.021023F;
            this.line18.X1 = 5.758F;
            this.line18.X2 = 6.779023F;
            this.line18.Y1 = 0F;
            this.line18.Y2 = 0F;
            // 
            // line19
            // 
            this.line19.Height = 7.450581E-09F;
            this.line19.Left = 6.805F;
            this.line19.LineWeight = 1F;
            this.line19.Name = "line19";
            this.line19.Top = 0F;
            this.line19.Width = 0.9970231F;
            this.line19.X1 = 6.805F;
            this.line19.X2 = 7.802023F;
            this.line19.Y1 = 7.450581E-09F;
            this.line19.Y2 = 0F;
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 2.465F;
            this.textBox38.MultiLine = false;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox38.Text = "No. Reg.";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.5299999F;
            // 
            // textBox52
            // 
            this.textBox52.CanShrink = true;
            this.textBox52.DataField = "Id";
            this.textBox52.DistinctField = "Id";
            this.textBox52.Height = 0.15F;
            this.textBox52.Left = 3.062F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox52.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox52.SummaryGroup = "groupCuentaMayor";
            this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.4760001F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 3.053F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 0.5010271F;
            this.line1.X1 = 3.053F;
            this.line1.X2 = 3.554027F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox1,
            this.textBox3,
            this.textBox9,
            this.textBox21,
            this.textBox25,
            this.textBox27});
            this.groupCuenta.Height = 0.1920833F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "CuentaTesoreriaNombre";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 1.636F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 2.28F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "SubLineas";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.561F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.055F;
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
            this.textBox3.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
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
            this.textBox9.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.239F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.369996F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "=(ImporteIngreso=0?\" \":ImporteIngreso.ToString(\"#,##0.00\"))";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 5.748F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox25.SummaryGroup = "groupCuenta";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 1.017F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "=(ImporteEgreso==0?\"\":ImporteEgreso)";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 6.805F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox27.SummaryGroup = "groupCuenta";
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.9970002F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtCargosCuentaEllos,
            this.txtAbonosCuentaEllos,
            this.textBox4,
            this.textBox13,
            this.line2,
            this.line3,
            this.textBox31,
            this.textBox32,
            this.textBox29,
            this.textBox92,
            this.textBox24,
            this.textBox28,
            this.textBox30,
            this.txtCargosCuentaNosotros,
            this.txtAbonosCuentaNosotros,
            this.textBox49,
            this.textBox51});
            this.groupFooterCuenta.Height = 0.3925F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            this.groupFooterCuenta.BeforePrint += new System.EventHandler(this.groupFooterCuenta_BeforePrint);
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 1.881F;
            this.textBox12.MultiLine = false;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox12.Text = "TOTAL";
            this.textBox12.Top = 0.032F;
            this.textBox12.Width = 0.3940001F;
            // 
            // txtCargosCuentaEllos
            // 
            this.txtCargosCuentaEllos.CanShrink = true;
            this.txtCargosCuentaEllos.Height = 0.14F;
            this.txtCargosCuentaEllos.Left = 5.748002F;
            this.txtCargosCuentaEllos.Name = "txtCargosCuentaEllos";
            this.txtCargosCuentaEllos.OutputFormat = resources.GetString("txtCargosCuentaEllos.OutputFormat");
            this.txtCargosCuentaEllos.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCargosCuentaEllos.SummaryGroup = "groupCuenta";
            this.txtCargosCuentaEllos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosCuentaEllos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCuentaEllos.Text = null;
            this.txtCargosCuentaEllos.Top = 0.03F;
            this.txtCargosCuentaEllos.Width = 1.017F;
            // 
            // txtAbonosCuentaEllos
            // 
            this.txtAbonosCuentaEllos.CanShrink = true;
            this.txtAbonosCuentaEllos.Height = 0.14F;
            this.txtAbonosCuentaEllos.Left = 6.805F;
            this.txtAbonosCuentaEllos.Name = "txtAbonosCuentaEllos";
            this.txtAbonosCuentaEllos.OutputFormat = resources.GetString("txtAbonosCuentaEllos.OutputFormat");
            this.txtAbonosCuentaEllos.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtAbonosCuentaEllos.SummaryGroup = "groupCuenta";
            this.txtAbonosCuentaEllos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosCuentaEllos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCuentaEllos.Text = null;
            this.txtAbonosCuentaEllos.Top = 0.03F;
            this.txtAbonosCuentaEllos.Width = 0.9970002F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.5610002F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " left; text-decoration: none; ddo-char-set: 1";
            this.textBox4.Text = "Total Cuenta";
            this.textBox4.Top = 0.03000001F;
            this.textBox4.Width = 1.055F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 8.369996F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = ".";
            this.textBox13.Top = 0.03000001F;
            this.textBox13.Width = 0.0439992F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 5.762F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 1.001F;
            this.line2.X1 = 5.762F;
            this.line2.X2 = 6.763F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // line3
            // 
            this.line3.Height = 9.313226E-09F;
            this.line3.Left = 6.803F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 0.9970002F;
            this.line3.X1 = 6.803F;
            this.line3.X2 = 7.800001F;
            this.line3.Y1 = 9.313226E-09F;
            this.line3.Y2 = 0F;
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.DataField = "SucursalClave";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 0.3020002F;
            this.textBox31.MultiLine = false;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0.03000001F;
            this.textBox31.Width = 0.239F;
            // 
            // textBox32
            // 
            this.textBox32.CanGrow = false;
            this.textBox32.DataField = "EmpresaClave";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.02000024F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 0.03000001F;
            this.textBox32.Width = 0.262F;
            // 
            // textBox29
            // 
            this.textBox29.CanGrow = false;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 2.356F;
            this.textBox29.MultiLine = false;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox29.Text = "No. Mov.";
            this.textBox29.Top = 0.03F;
            this.textBox29.Width = 0.6389998F;
            // 
            // textBox92
            // 
            this.textBox92.CanShrink = true;
            this.textBox92.Height = 0.15F;
            this.textBox92.Left = 3.062F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox92.Text = null;
            this.textBox92.Top = 0.022F;
            this.textBox92.Width = 0.4760001F;
            // 
            // textBox24
            // 
            this.textBox24.CanGrow = false;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 2.356F;
            this.textBox24.MultiLine = false;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox24.Text = "No. Mov";
            this.textBox24.Top = 0.202F;
            this.textBox24.Width = 0.6389998F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "Id";
            this.textBox28.DistinctField = "Id";
            this.textBox28.Height = 0.15F;
            this.textBox28.Left = 3.062F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox28.SummaryGroup = "groupCuenta";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0.202F;
            this.textBox28.Width = 0.4760001F;
            // 
            // textBox30
            // 
            this.textBox30.CanGrow = false;
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 1.881F;
            this.textBox30.MultiLine = false;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox30.Text = "TOTAL";
            this.textBox30.Top = 0.202F;
            this.textBox30.Width = 0.3940001F;
            // 
            // txtCargosCuentaNosotros
            // 
            this.txtCargosCuentaNosotros.CanShrink = true;
            this.txtCargosCuentaNosotros.DataField = "ImporteIngreso";
            this.txtCargosCuentaNosotros.Height = 0.14F;
            this.txtCargosCuentaNosotros.Left = 5.748003F;
            this.txtCargosCuentaNosotros.Name = "txtCargosCuentaNosotros";
            this.txtCargosCuentaNosotros.OutputFormat = resources.GetString("txtCargosCuentaNosotros.OutputFormat");
            this.txtCargosCuentaNosotros.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCargosCuentaNosotros.SummaryGroup = "groupCuenta";
            this.txtCargosCuentaNosotros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosCuentaNosotros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCuentaNosotros.Text = null;
            this.txtCargosCuentaNosotros.Top = 0.2F;
            this.txtCargosCuentaNosotros.Width = 1.017F;
            // 
            // txtAbonosCuentaNosotros
            // 
            this.txtAbonosCuentaNosotros.CanShrink = true;
            this.txtAbonosCuentaNosotros.DataField = "ImporteEgreso";
            this.txtAbonosCuentaNosotros.Height = 0.14F;
            this.txtAbonosCuentaNosotros.Left = 6.805F;
            this.txtAbonosCuentaNosotros.Name = "txtAbonosCuentaNosotros";
            this.txtAbonosCuentaNosotros.OutputFormat = resources.GetString("txtAbonosCuentaNosotros.OutputFormat");
            this.txtAbonosCuentaNosotros.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtAbonosCuentaNosotros.SummaryGroup = "groupCuenta";
            this.txtAbonosCuentaNosotros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosCuentaNosotros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCuentaNosotros.Text = null;
            this.txtAbonosCuentaNosotros.Top = 0.2F;
            this.txtAbonosCuentaNosotros.Width = 0.997F;
            // 
            // textBox49
            // 
            this.textBox49.CanGrow = false;
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 3.753F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox49.Text = "ELLOS";
            this.textBox49.Top = 0.032F;
            this.textBox49.Width = 0.6389998F;
            // 
            // textBox51
            // 
            this.textBox51.CanGrow = false;
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 3.753F;
            this.textBox51.MultiLine = false;
            this.textBox51.Name = "textBox51";
            this.textBox51.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox51.Text = "NOSOTROS";
            this.textBox51.Top = 0.21F;
            this.textBox51.Width = 0.6389998F;
            // 
            // textBox58
            // 
            this.textBox58.CanShrink = true;
            this.textBox58.Height = 0.15F;
            this.textBox58.Left = 4.85F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox58.Text = "Póliza";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.4229999F;
            // 
            // textBox59
            // 
            this.textBox59.CanGrow = false;
            this.textBox59.DataField = "Poliza";
            this.textBox59.Height = 0.13F;
            this.textBox59.Left = 4.85F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox59.Text = null;
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.4229994F;
            // 
            // rptConciliacionBancariaAnteriores
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.480917F;
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupCuentaMayor);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.detalle);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterCuentaMayor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                        "ize: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosMayor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosMayor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuentaEllos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuentaEllos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuentaNosotros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuentaNosotros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
