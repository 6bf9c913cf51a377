/*
 * Renders a bank reconciliation listing with ActiveReports, grouped by company, branch, ledger
 * line and account, with a running balance on each movement and subtotals at every level. The
 * constructor decodes a Base64 JSON options string, and its Contenido value picks between the
 * detailed layout and a summary layout that hides detail rows and most footers. While rendering,
 * detalle_Format walks the bound list in step with the engine and keeps the running balance in
 * fields, which groupFooterCuenta_Format then prints. Most footer Format handlers derive a balance
 * from the engine-computed cargo and abono subtotals. They also hide their own footer when its
 * totals repeat those of the level nested inside it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using ED = VelleLio.Base.Security.EncryptionHelper;
using VelleLio.Base.View;
using System.Drawing;
using System.Drawing.Imaging;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports;
using System.ServiceProcess;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptConciliacionBancaria : DataDynamics.ActiveReports.ActiveReport 
	{        
        /// <summary>
        /// Options decoded from the constructor's extraParams. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI _rpt;                        
        bool _saltoHojaCuenta = false;
        /// <summary>
        /// Page-break switch read by the empresa and etiquetas footers. It stays false unless
        /// HabilitarDeshabilitar copies SaltoEmpresa into it.
        /// </summary>
        bool _saltoHojaEmpresaSucursal = false;
        /// <summary>
        /// Copy of Contenido. The value 2 selects the summary layout in the constructor, and the
        /// value 1 selects the taller column header in groupEtiquetas_Format.
        /// </summary>
        int tipoContenido = 0;        
        /// <summary>
        /// Movement counts and amounts split by Tipo (1 versus any other value). detalle_Format
        /// adds to them, but none of them is written to a control here.
        /// </summary>
        int movNosotros = 0;
        decimal impNosotrosCargo = 0;
        decimal impNosotrosAbono = 0;
        decimal impEllosCargo = 0;
        decimal impEllosAbono = 0;
        /// <summary>
        /// Opening balance, taken from the first row whose SaldoAnterior is nonzero and printed in
        /// the account footer.
        /// </summary>
        decimal saldoAnterior = 0;
        /// <summary>
        /// Running balance carried from one detail row to the next and across group boundaries. It
        /// is never reset when a new account starts.
        /// </summary>
        decimal saldoActual = 0;
        int movEllos = 0;
        /// <summary>
        /// Index into lista. It must advance exactly once per detail Format so that lista[x] stays
        /// the row the engine is formatting.
        /// </summary>
        int x = 0;
        /// <summary>
        /// The bound DataSource cast to a list, so detalle_Format can read whole row objects
        /// instead of single fields.
        /// </summary>
        IList<rptConciliacionBancariaEnt> lista = new List<rptConciliacionBancariaEnt>();

        private DataDynamics.ActiveReports.Detail detalle;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpS;
        private DataDynamics.ActiveReports.TextBox txtSucS;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtCargosCuenta;
        private DataDynamics.ActiveReports.TextBox txtAbonosCuenta;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCuenta;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtCargosSucursal;
        private DataDynamics.ActiveReports.TextBox txtAbonosSucursal;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualSucursal;
        private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
        private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualGeneral;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtCargosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtAbonosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualEmpresa;
        private DataDynamics.ActiveReports.TextBox txtCargoFactura;
        private DataDynamics.ActiveReports.TextBox txtAbonoFactura;
        private DataDynamics.ActiveReports.TextBox txtFechaEmision;
        private DataDynamics.ActiveReports.TextBox txtLabelCargos;
        private DataDynamics.ActiveReports.TextBox txtLabelSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtLabelAbonos;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox txtLabelEmpresa;
        private DataDynamics.ActiveReports.TextBox txtLabelSucursal;
        private DataDynamics.ActiveReports.TextBox txtLabelNombre;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line15;
        private DataDynamics.ActiveReports.Line line16;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.PageHeader pageHeader1;
        private DataDynamics.ActiveReports.PageFooter pageFooter1;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.GroupHeader groupCuentaMayor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaMayor;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txtCargosMayor;
        private DataDynamics.ActiveReports.TextBox txtAbonosMayor;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualMayor;
        private DataDynamics.ActiveReports.Line line18;
        private DataDynamics.ActiveReports.Line line19;
        private DataDynamics.ActiveReports.Line line20;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox51;
        
		/// <summary>
		/// Leaves _rpt null and tipoContenido at 0, so the designer layout is used unchanged and
		/// groupCuenta has no DataField. HabilitarDeshabilitar would throw on this instance.
		/// </summary>
		public rptConciliacionBancaria()
		{
			
			InitializeComponent();
        }

        /// <summary>
        /// extraParams is Base64 text holding JSON for rptVerificadorEstadoCuentaConciliacionUI.
        /// The list argument is not read in this constructor.
        /// </summary>
        public rptConciliacionBancaria(string extraParams, IList<AcumuladoBancos> _listaAcumuladoBancos)
		{
            _rpt = (SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(extraParams));
            tipoContenido = _rpt.Contenido;
			// InitializeComponent has to run before the branches below, because it creates every
			// section and control they change.
			InitializeComponent();
            // Summary mode: hides the detail band, the account, branch and grand-total footers,
            // and the account header, and it switches the header text to regular 8pt Arial.
            if (tipoContenido == 2)
            {
                detalle.Visible = false;
                groupFooterCuenta.Visible = false;
                groupFooterSucursal.Visible = false;
                groupFooterEtiquetas.Visible = false;
                txtCargosSucursal.Visible = true;
                txtSaldoActualSucursal.Visible = true;
                textBox3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                textBox9.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                textBox1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                textBox6.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                textBox25.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                textBox27.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                textBox28.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                groupCuenta.Visible = false;
                groupFooterCuenta.Visible = false;
                textBox33.Visible = false;
                textBox34.Visible = false;
                // groupEtiquetas_Format sets this header's height again each time the header is
                // formatted, so this value does not last past rendering.
                groupHeader1.Height = .16F;
            }
            else
            {
                textBox25.Visible = false;
                textBox27.Visible = false;
                textBox28.Visible = false;
                // Only in detailed mode does groupCuenta break on SubLineas. In summary mode it
                // has no DataField and is hidden anyway.
                groupCuenta.DataField = "SubLineas";
            }
		}

        /// <summary>
        /// Fills the cargo, abono and running-balance cells for one movement and advances x.
        /// </summary>
        private void detalle_Format(object sender, EventArgs e)
        {
            #region formataDetalle

            // The list is fetched on the first row only. DataSource must therefore be an
            // IList<rptConciliacionBancariaEnt> before rendering starts.
            if (x == 0)
                lista = (IList<rptConciliacionBancariaEnt>)this.DataSource;
            
            // While saldoAnterior is still zero, each row seeds both balances from its own
            // SaldoAnterior. The first nonzero value fixes the opening balance.
            if (saldoAnterior == (decimal)0)
            {
                saldoAnterior = lista[x].SaldoAnterior;
                saldoActual = lista[x].SaldoAnterior;
            }

            // A positive ImporteEgreso goes to the abono column. Zero or negative values leave
            // that cell blank and add to no counter.
            if (lista[x].ImporteEgreso > 0)
            {
                
                txtAbonoFactura.Text =  lista[x].ImporteEgreso.ToString("#,##0.00");
                if(lista[x].Tipo == 1)
                {
                    movNosotros = movNosotros + 1;
                    impNosotrosAbono = impNosotrosAbono + lista[x].ImporteEgreso;
                }else{
                    movEllos = movEllos + 1;
                    impEllosAbono = impEllosAbono + lista[x].ImporteEgreso;
                }
            }
            else
            {
                txtAbonoFactura.Text ="";
            }

            // A positive ImporteIngreso goes to the cargo column under the same rule.
            if (lista[x].ImporteIngreso > 0)
            {
                txtCargoFactura.Text = lista[x].ImporteIngreso.ToString("#,##0.00");
                if (lista[x].Tipo == 1)
                {
                    movNosotros = movNosotros + 1;
                    impNosotrosCargo = impNosotrosCargo + lista[x].ImporteIngreso;
                }
                else
                {
                    movEllos = movEllos + 1;
                    impEllosCargo = impEllosCargo + lista[x].ImporteIngreso;
                }
            }
            else
            {
                txtCargoFactura.Text = "";
            }

                // The balance adds egresos and subtracts ingresos. For example, 1,000.00 plus an
                // egreso of 250.00 gives 1,250.00, and a later ingreso of 400.00 gives 850.00.
                txtSaldoActual.Text = (saldoActual + lista[x].ImporteEgreso - lista[x].ImporteIngreso).ToString("#,##0.00");
                saldoActual = saldoActual + lista[x].ImporteEgreso - lista[x].ImporteIngreso;

            // Keeps x aligned with the next record the engine will format.
            x++;
            #endregion
        }

        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Derives the grand-total balance as cargos minus abonos by parsing the two grand-total
        /// texts. An empty text counts as 0.
        /// </summary>
        private void groupFooterEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            // decimal.Parse reads the formatted summary text, so a text the current culture cannot
            // parse makes this throw.
            decimal cargos = string.IsNullOrEmpty(txtCargosGeneral.Text) ? 0 : decimal.Parse(txtCargosGeneral.Text);
            decimal abonos = string.IsNullOrEmpty(txtAbonosGeneral.Text) ? 0 : decimal.Parse(txtAbonosGeneral.Text);
            txtSaldoActualGeneral.Text = (cargos - abonos).ToString("#,##0.00");
            string entradas = string.Format("{0}{1}", txtCargosGeneral.Text, txtAbonosGeneral.Text);
            string empresas = string.Format("{0}{1}", txtCargosEmpresa.Text, txtAbonosEmpresa.Text);
        }

        /// <summary>
        /// Computes the grand balance again. It hides the grand-total footer when its concatenated
        /// cargo and abono texts equal those of the company, account or branch footer, because then
        /// it would repeat a single subtotal.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            decimal cargos = string.IsNullOrEmpty(txtCargosGeneral.Text) ? 0 : decimal.Parse(txtCargosGeneral.Text);
            decimal abonos = string.IsNullOrEmpty(txtAbonosGeneral.Text) ? 0 : decimal.Parse(txtAbonosGeneral.Text);
            txtSaldoActualGeneral.Text = (cargos - abonos).ToString("#,##0.00");
            string entradas = string.Format("{0}{1}", txtCargosGeneral.Text, txtAbonosGeneral.Text);
            string empresas = string.Format("{0}{1}", txtCargosEmpresa.Text, txtAbonosEmpresa.Text);
            string seccion = string.Format("{0}{1}", txtCargosCuenta.Text, txtAbonosCuenta.Text);
            string sucursal = string.Format("{0}{1}", txtCargosSucursal.Text, txtAbonosSucursal.Text);
            // For example, a company with cargos "1,000.00" and abonos "200.00" produces
            // "1,000.00200.00". If the general texts produce the same string, there was one
            // company and this footer is hidden.
            if (empresas.Equals(entradas) || seccion.Equals(entradas) || sucursal.Equals(entradas))
                this.groupFooterEtiquetas.Visible = false;
            else
            {
                this.groupFooterEtiquetas.Visible = true;
                txtCargosGeneral.Visible = true;
                txtAbonosGeneral.Visible = true;
                txtSaldoActualGeneral.Visible = true;
                lblTotalGeneral.Visible = true;
            }
              
            // With the page-break switch on, a page break is requested after the company footer
            // whenever that footer is still visible.
            if (this.groupFooterEmpresa.Visible && _saltoHojaEmpresaSucursal)
            {
                this.groupFooterEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }          
        }

        /// <summary>
        /// Hides the company footer when its totals match the branch totals, which means the
        /// company had one branch. It then computes the company balance as cargos minus abonos.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string empresas = string.Format("{0}{1}", txtCargosEmpresa.Text, txtAbonosEmpresa.Text);
            string sucursal = string.Format("{0}{1}", txtCargosSucursal.Text, txtAbonosSucursal.Text);
            if (sucursal.Equals(empresas))
                groupFooterEmpresa.Visible = false;

            // Parsing works the same way as in the grand-total footer. For example, "1,500.00" and
            // "600.00" give "900.00".
            decimal cargos = string.IsNullOrEmpty(txtCargosEmpresa.Text) ? 0 : decimal.Parse(txtCargosEmpresa.Text);
            decimal abonos = string.IsNullOrEmpty(txtAbonosEmpresa.Text) ? 0 : decimal.Parse(txtAbonosEmpresa.Text);
            txtSaldoActualEmpresa.Text = (cargos - abonos).ToString("#,##0.00");
            
            // With the page-break switch on, a page break is requested after a visible branch
            // footer.
            if (this.groupFooterSucursal.Visible && _saltoHojaEmpresaSucursal)
            {
                this.groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }

        /// <summary>
        /// Hides the branch footer when its totals match the ledger-line totals, and computes the
        /// branch balance as cargos minus abonos.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string sucursales = string.Format("{0}{1}", txtCargosSucursal.Text, txtAbonosSucursal.Text);
            string cuentas = string.Format("{0}{1}", txtCargosMayor.Text, txtAbonosMayor.Text);
            if (cuentas.Equals(sucursales))
                groupFooterSucursal.Visible = false;

            decimal cargos = string.IsNullOrEmpty(txtCargosSucursal.Text) ? 0 : decimal.Parse(txtCargosSucursal.Text);
            decimal abonos = string.IsNullOrEmpty(txtAbonosSucursal.Text) ? 0 : decimal.Parse(txtAbonosSucursal.Text);
            txtSaldoActualSucursal.Text = (cargos - abonos).ToString("#,##0.00");
        }

        /// <summary>
        /// Hides the ledger-line footer when its totals match the account totals, and computes that
        /// line's balance as cargos minus abonos.
        /// </summary>
        private void groupFooterCuentaMayor_Format(object sender, EventArgs e)
        {
            string cuentas = string.Format("{0}{1}", txtCargosMayor.Text, txtAbonosMayor.Text);
            string secciones = string.Format("{0}{1}", txtCargosCuenta.Text, txtAbonosCuenta.Text);
            if (secciones.Equals(cuentas))
                groupFooterCuentaMayor.Visible = false;

            decimal cargos = string.IsNullOrEmpty(txtCargosMayor.Text) ? 0 : decimal.Parse(txtCargosMayor.Text);
            decimal abonos = string.IsNullOrEmpty(txtAbonosMayor.Text) ? 0 : decimal.Parse(txtAbonosMayor.Text);
            txtSaldoActualMayor.Text = (cargos - abonos).ToString("#,##0.00");
        }

        /// <summary>
        /// Prints the opening balance and the current running balance that detalle_Format built up.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            txtSaldoAnterior.Text = saldoAnterior.ToString("#,##0.00");
            txtSaldoActual.Text = saldoActual.ToString("#,##0.00");

            decimal cargos = string.IsNullOrEmpty(txtCargosCuenta.Text) ? 0 : decimal.Parse(txtCargosCuenta.Text);
            decimal abonos = string.IsNullOrEmpty(txtAbonosCuenta.Text) ? 0 : decimal.Parse(txtAbonosCuenta.Text);
            // The account balance shown is the running balance from the detail rows, not the
            // cargos minus abonos parsed just above.
            txtSaldoActualCuenta.Text = saldoActual.ToString("#,##0.00");
        }

        /// <summary>
        /// Runs each time the column header is formatted. A height of .46 is used when Contenido is
        /// 1, and .28 for every other value, including the summary mode.
        /// </summary>
        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
            if (tipoContenido == 1)
            {
                groupHeader1.Height = .46F;
            }
            else 
            {
                groupHeader1.Height = .28F;
            }
        }

        /// <summary>
        /// Requires _rpt to be set, so it can only be used on an instance built with the options
        /// constructor.
        /// </summary>
        private void HabilitarDeshabilitar()
        {
            _saltoHojaEmpresaSucursal = _rpt.SaltoEmpresa;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        /// <summary>
        /// Builds every section and control. The order in which sections are added defines the
        /// nesting: a header with no break field that repeats on each page, then EmpresaClave,
        /// SucursalClave, LineaMayor, the account group, and the detail band, with the footers in
        /// reverse order. Footer boxes bound to ImporteIngreso and ImporteEgreso are per-group
        /// subtotals or grand totals computed by the engine. The "No. Reg." boxes hold distinct
        /// counts of Id for each group.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptConciliacionBancaria));
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.txtCargoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaEmision = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLabelCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.line15 = new DataDynamics.ActiveReports.Line();
            this.line16 = new DataDynamics.ActiveReports.Line();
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
            this.txtSaldoActualEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.line12 = new DataDynamics.ActiveReports.Line();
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
            this.txtSaldoActualSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuentaMayor = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuentaMayor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosMayor = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosMayor = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualMayor = new DataDynamics.ActiveReports.TextBox();
            this.line18 = new DataDynamics.ActiveReports.Line();
            this.line19 = new DataDynamics.ActiveReports.Line();
            this.line20 = new DataDynamics.ActiveReports.Line();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosMayor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosMayor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualMayor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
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
            this.txtSaldoActual,
            this.textBox30,
            this.textBox47,
            this.textBox34});
            this.detalle.Height = 0.16F;
            this.detalle.Name = "detalle";
            this.detalle.Format += new System.EventHandler(this.detalle_Format);
            // 
            // txtCargoFactura
            // 
            this.txtCargoFactura.Height = 0.15F;
            this.txtCargoFactura.Left = 5.92F;
            this.txtCargoFactura.Name = "txtCargoFactura";
            this.txtCargoFactura.OutputFormat = resources.GetString("txtCargoFactura.OutputFormat");
            this.txtCargoFactura.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargoFactura.Text = null;
            this.txtCargoFactura.Top = 0F;
            this.txtCargoFactura.Width = 1.017F;
            // 
            // txtAbonoFactura
            // 
            this.txtAbonoFactura.Height = 0.15F;
            this.txtAbonoFactura.Left = 6.977F;
            this.txtAbonoFactura.Name = "txtAbonoFactura";
            this.txtAbonoFactura.OutputFormat = resources.GetString("txtAbonoFactura.OutputFormat");
            this.txtAbonoFactura.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbonoFactura.Text = null;
            this.txtAbonoFactura.Top = 0F;
            this.txtAbonoFactura.Width = 0.9970002F;
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.DataField = "Fecha";
            this.txtFechaEmision.Height = 0.15F;
            this.txtFechaEmision.Left = 0.601F;
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.OutputFormat = resources.GetString("txtFechaEmision.OutputFormat");
            this.txtFechaEmision.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; ddo-char-set: 1";
            this.txtFechaEmision.Text = null;
            this.txtFechaEmision.Top = 0F;
            this.txtFechaEmision.Width = 0.614F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 8.974F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.0439992F;
            // 
            // textBox42
            // 
            this.textBox42.DataField = "SucursalClave";
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 0.322F;
            this.textBox42.MultiLine = false;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.239F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "EmpresaClave";
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 0.02F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.262F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "Concepto";
            this.textBox44.Height = 0.15F;
            this.textBox44.Left = 2.069F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 2.801F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.Height = 0.15F;
            this.txtSaldoActual.Left = 8.014F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSaldoActual.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtSaldoActual.SummaryGroup = "groupCuenta";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0F;
            this.txtSaldoActual.Width = 0.92F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "numRef";
            this.textBox30.Height = 0.15F;
            this.textBox30.Left = 5.415F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.4649992F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "Poliza";
            this.textBox47.Height = 0.15F;
            this.textBox47.Left = 4.91F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.4649992F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.CanGrow = false;
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLabelCargos,
            this.txtLabelSaldoActual,
            this.txtLabelAbonos,
            this.txtLabelEmpresa,
            this.txtLabelSucursal,
            this.txtLabelNombre,
            this.textBox18,
            this.textBox33,
            this.textBox2,
            this.textBox24,
            this.textBox45,
            this.line1});
            this.groupHeader1.Height = 0.1769444F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // 
            // txtLabelCargos
            // 
            this.txtLabelCargos.Height = 0.15F;
            this.txtLabelCargos.Left = 5.92F;
            this.txtLabelCargos.Name = "txtLabelCargos";
            this.txtLabelCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtLabelCargos.Text = "D e b e";
            this.txtLabelCargos.Top = 0F;
            this.txtLabelCargos.Width = 1.017F;
            // 
            // txtLabelSaldoActual
            // 
            this.txtLabelSaldoActual.Height = 0.15F;
            this.txtLabelSaldoActual.Left = 8.014F;
            this.txtLabelSaldoActual.Name = "txtLabelSaldoActual";
            this.txtLabelSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtLabelSaldoActual.Text = "Saldo Actual";
            this.txtLabelSaldoActual.Top = 0F;
            this.txtLabelSaldoActual.Width = 0.92F;
            // 
            // txtLabelAbonos
            // 
            this.txtLabelAbonos.Height = 0.15F;
            this.txtLabelAbonos.Left = 6.977F;
            this.txtLabelAbonos.Name = "txtLabelAbonos";
            this.txtLabelAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtLabelAbonos.Text = "H a b e r";
            this.txtLabelAbonos.Top = 0F;
            this.txtLabelAbonos.Width = 0.9970002F;
            // 
            // txtLabelEmpresa
            // 
            this.txtLabelEmpresa.Height = 0.15F;
            this.txtLabelEmpresa.Left = 0.02000048F;
            this.txtLabelEmpresa.MultiLine = false;
            this.txtLabelEmpresa.Name = "txtLabelEmpresa";
            this.txtLabelEmpresa.OutputFormat = resources.GetString("txtLabelEmpresa.OutputFormat");
            this.txtLabelEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.txtLabelEmpresa.Text = "Emp";
            this.txtLabelEmpresa.Top = 0F;
            this.txtLabelEmpresa.Width = 0.262F;
            // 
            // txtLabelSucursal
            // 
            this.txtLabelSucursal.Height = 0.15F;
            this.txtLabelSucursal.Left = 0.322F;
            this.txtLabelSucursal.MultiLine = false;
            this.txtLabelSucursal.Name = "txtLabelSucursal";
            this.txtLabelSucursal.OutputFormat = resources.GetString("txtLabelSucursal.OutputFormat");
            this.txtLabelSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.txtLabelSucursal.Text = "Suc";
            this.txtLabelSucursal.Top = 0F;
            this.txtLabelSucursal.Width = 0.2390001F;
            // 
            // txtLabelNombre
            // 
            this.txtLabelNombre.Height = 0.15F;
            this.txtLabelNombre.Left = 2.069F;
            this.txtLabelNombre.MultiLine = false;
            this.txtLabelNombre.Name = "txtLabelNombre";
            this.txtLabelNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.txtLabelNombre.Text = "Concepto";
            this.txtLabelNombre.Top = 0F;
            this.txtLabelNombre.Width = 2.801F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.15F;
            this.textBox18.Left = 8.974F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.0439992F;
            // 
            // textBox33
            // 
            this.textBox33.Height = 0.15F;
            this.textBox33.Left = 0.601F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox33.Text = "Fecha";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.6139999F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 1.255F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox2.Text = "# Chq / Ref";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.7850001F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 5.415F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox24.Text = "Ref.";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.4649997F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 4.91F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox45.Text = "Póliza";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.4649996F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanShrink = true;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.lblTotalGeneral,
            this.textBox10,
            this.line14,
            this.line15,
            this.line16,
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
            this.txtCargosGeneral.Left = 5.914001F;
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
            this.txtAbonosGeneral.DataField = "ImporteEgreso";
            this.txtAbonosGeneral.Height = 0.14F;
            this.txtAbonosGeneral.Left = 6.977F;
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
            this.txtSaldoActualGeneral.Left = 8.014F;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0.04F;
            this.txtSaldoActualGeneral.Width = 0.92F;
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanGrow = false;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 3.096F;
            this.lblTotalGeneral.MultiLine = false;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.OutputFormat = resources.GetString("lblTotalGeneral.OutputFormat");
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0.04F;
            this.lblTotalGeneral.Width = 1.774F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.601F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox10.Text = "Total Cuenta";
            this.textBox10.Top = 0.04F;
            this.textBox10.Width = 1.439F;
            // 
            // line14
            // 
            this.line14.Height = 0F;
            this.line14.Left = 5.920001F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0.02F;
            this.line14.Width = 1.015F;
            this.line14.X1 = 5.920001F;
            this.line14.X2 = 6.935F;
            this.line14.Y1 = 0.02F;
            this.line14.Y2 = 0.02F;
            // 
            // line15
            // 
            this.line15.Height = 0F;
            this.line15.Left = 6.977F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 0.02F;
            this.line15.Width = 0.9969997F;
            this.line15.X1 = 6.977F;
            this.line15.X2 = 7.974F;
            this.line15.Y1 = 0.02F;
            this.line15.Y2 = 0.02F;
            // 
            // line16
            // 
            this.line16.Height = 0F;
            this.line16.Left = 8.014F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 0.02F;
            this.line16.Width = 0.920002F;
            this.line16.X1 = 8.014F;
            this.line16.X2 = 8.934002F;
            this.line16.Y1 = 0.02F;
            this.line16.Y2 = 0.02F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 8.974F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 0.0439992F;
            // 
            // textBox40
            // 
            this.textBox40.CanGrow = false;
            this.textBox40.DataField = "SucursalClave";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 0.322F;
            this.textBox40.MultiLine = false;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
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
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0.04F;
            this.textBox41.Width = 0.262F;
            // 
            // textBox50
            // 
            this.textBox50.CanGrow = false;
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 2.069F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox50.Text = "No. Reg.";
            this.textBox50.Top = 0.04F;
            this.textBox50.Width = 0.4890001F;
            // 
            // textBox55
            // 
            this.textBox55.CanShrink = true;
            this.textBox55.DataField = "Id";
            this.textBox55.DistinctField = "Id";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 2.613F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox55.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox55.SummaryGroup = "groupHeader1";
            this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox55.Text = null;
            this.textBox55.Top = 0.04F;
            this.textBox55.Width = 0.4130001F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox19});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.14F;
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
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.322F;
            this.txtEmpresa.MultiLine = false;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 8.612F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.974F;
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
            this.txtCargosEmpresa,
            this.txtAbonosEmpresa,
            this.txtSaldoActualEmpresa,
            this.textBox7,
            this.line10,
            this.line11,
            this.line12,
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
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "Total Empresa";
            this.textBox26.Top = 0.04F;
            this.textBox26.Width = 1.774001F;
            // 
            // txtCargosEmpresa
            // 
            this.txtCargosEmpresa.CanShrink = true;
            this.txtCargosEmpresa.DataField = "ImporteIngreso";
            this.txtCargosEmpresa.Height = 0.14F;
            this.txtCargosEmpresa.Left = 5.914001F;
            this.txtCargosEmpresa.Name = "txtCargosEmpresa";
            this.txtCargosEmpresa.OutputFormat = resources.GetString("txtCargosEmpresa.OutputFormat");
            this.txtCargosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtCargosEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosEmpresa.Text = null;
            this.txtCargosEmpresa.Top = 0.04F;
            this.txtCargosEmpresa.Width = 1.021F;
            // 
            // txtAbonosEmpresa
            // 
            this.txtAbonosEmpresa.CanShrink = true;
            this.txtAbonosEmpresa.DataField = "ImporteEgreso";
            this.txtAbonosEmpresa.Height = 0.14F;
            this.txtAbonosEmpresa.Left = 6.977F;
            this.txtAbonosEmpresa.Name = "txtAbonosEmpresa";
            this.txtAbonosEmpresa.OutputFormat = resources.GetString("txtAbonosEmpresa.OutputFormat");
            this.txtAbonosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtAbonosEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosEmpresa.Text = null;
            this.txtAbonosEmpresa.Top = 0.04F;
            this.txtAbonosEmpresa.Width = 0.9970002F;
            // 
            // txtSaldoActualEmpresa
            // 
            this.txtSaldoActualEmpresa.CanShrink = true;
            this.txtSaldoActualEmpresa.Height = 0.14F;
            this.txtSaldoActualEmpresa.Left = 8.014F;
            this.txtSaldoActualEmpresa.Name = "txtSaldoActualEmpresa";
            this.txtSaldoActualEmpresa.OutputFormat = resources.GetString("txtSaldoActualEmpresa.OutputFormat");
            this.txtSaldoActualEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualEmpresa.Text = null;
            this.txtSaldoActualEmpresa.Top = 0.04F;
            this.txtSaldoActualEmpresa.Width = 0.92F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.601F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox7.Text = "Total Cuenta";
            this.textBox7.Top = 0.04F;
            this.textBox7.Width = 1.439F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 5.914001F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.02F;
            this.line10.Width = 1.021F;
            this.line10.X1 = 5.914001F;
            this.line10.X2 = 6.935F;
            this.line10.Y1 = 0.02F;
            this.line10.Y2 = 0.02F;
            // 
            // line11
            // 
            this.line11.Height = 9.313226E-09F;
            this.line11.Left = 6.977F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.01999999F;
            this.line11.Width = 0.9969988F;
            this.line11.X1 = 6.977F;
            this.line11.X2 = 7.973999F;
            this.line11.Y1 = 0.02F;
            this.line11.Y2 = 0.01999999F;
            // 
            // line12
            // 
            this.line12.Height = 0F;
            this.line12.Left = 8.014F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.02F;
            this.line12.Width = 0.920002F;
            this.line12.X1 = 8.014F;
            this.line12.X2 = 8.934002F;
            this.line12.Y1 = 0.02F;
            this.line12.Y2 = 0.02F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.974F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = ".";
            this.textBox15.Top = 0.04F;
            this.textBox15.Width = 0.0439992F;
            // 
            // textBox37
            // 
            this.textBox37.CanGrow = false;
            this.textBox37.DataField = "SucursalClave";
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 0.322F;
            this.textBox37.MultiLine = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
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
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = 0.04F;
            this.textBox39.Width = 0.262F;
            // 
            // textBox48
            // 
            this.textBox48.CanGrow = false;
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 2.069F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox48.Text = "No. Reg.";
            this.textBox48.Top = 0.04F;
            this.textBox48.Width = 0.4890001F;
            // 
            // textBox54
            // 
            this.textBox54.CanShrink = true;
            this.textBox54.DataField = "Id";
            this.textBox54.DistinctField = "Id";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 2.613F;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox54.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox54.SummaryGroup = "groupEmpresa";
            this.textBox54.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox54.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox54.Text = null;
            this.textBox54.Top = 0.04F;
            this.textBox54.Width = 0.4130001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpS,
            this.txtSucS,
            this.txtSucursal,
            this.textBox20});
            this.groupSucursal.DataField = "SucursalClave";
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
            this.txtSucS.Left = 0.322F;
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
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.601F;
            this.txtSucursal.MultiLine = false;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 8.333F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.974F;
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
            this.txtCargosSucursal,
            this.txtAbonosSucursal,
            this.txtSaldoActualSucursal,
            this.textBox5,
            this.line6,
            this.line7,
            this.line8,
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
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox17.Text = "Total Sucursal";
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 1.774001F;
            // 
            // txtCargosSucursal
            // 
            this.txtCargosSucursal.CanShrink = true;
            this.txtCargosSucursal.DataField = "ImporteIngreso";
            this.txtCargosSucursal.Height = 0.14F;
            this.txtCargosSucursal.Left = 5.92F;
            this.txtCargosSucursal.Name = "txtCargosSucursal";
            this.txtCargosSucursal.OutputFormat = resources.GetString("txtCargosSucursal.OutputFormat");
            this.txtCargosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosSucursal.SummaryGroup = "groupSucursal";
            this.txtCargosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosSucursal.Text = null;
            this.txtCargosSucursal.Top = 0.04F;
            this.txtCargosSucursal.Width = 1.015F;
            // 
            // txtAbonosSucursal
            // 
            this.txtAbonosSucursal.CanShrink = true;
            this.txtAbonosSucursal.DataField = "ImporteEgreso";
            this.txtAbonosSucursal.Height = 0.14F;
            this.txtAbonosSucursal.Left = 6.977F;
            this.txtAbonosSucursal.Name = "txtAbonosSucursal";
            this.txtAbonosSucursal.OutputFormat = resources.GetString("txtAbonosSucursal.OutputFormat");
            this.txtAbonosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosSucursal.SummaryGroup = "groupSucursal";
            this.txtAbonosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosSucursal.Text = null;
            this.txtAbonosSucursal.Top = 0.04F;
            this.txtAbonosSucursal.Width = 0.9970002F;
            // 
            // txtSaldoActualSucursal
            // 
            this.txtSaldoActualSucursal.CanShrink = true;
            this.txtSaldoActualSucursal.Height = 0.14F;
            this.txtSaldoActualSucursal.Left = 8.014F;
            this.txtSaldoActualSucursal.Name = "txtSaldoActualSucursal";
            this.txtSaldoActualSucursal.OutputFormat = resources.GetString("txtSaldoActualSucursal.OutputFormat");
            this.txtSaldoActualSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualSucursal.Text = null;
            this.txtSaldoActualSucursal.Top = 0.04F;
            this.txtSaldoActualSucursal.Width = 0.92F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.601F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = "Total Cuenta";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 1.439F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 5.914F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.013F;
            this.line6.Width = 1.021F;
            this.line6.X1 = 5.914F;
            this.line6.X2 = 6.935F;
            this.line6.Y1 = 0.013F;
            this.line6.Y2 = 0.013F;
            // 
            // line7
            // 
            this.line7.Height = 1.024455E-08F;
            this.line7.Left = 6.977F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.01299999F;
            this.line7.Width = 0.9969988F;
            this.line7.X1 = 6.977F;
            this.line7.X2 = 7.973999F;
            this.line7.Y1 = 0.013F;
            this.line7.Y2 = 0.01299999F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 8.014F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.013F;
            this.line8.Width = 0.920002F;
            this.line8.X1 = 8.014F;
            this.line8.X2 = 8.934002F;
            this.line8.Y1 = 0.013F;
            this.line8.Y2 = 0.013F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 8.974F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = ".";
            this.textBox14.Top = 0.04F;
            this.textBox14.Width = 0.0439992F;
            // 
            // textBox35
            // 
            this.textBox35.CanGrow = false;
            this.textBox35.DataField = "SucursalClave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.322F;
            this.textBox35.MultiLine = false;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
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
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox36.Text = null;
            this.textBox36.Top = 0.04F;
            this.textBox36.Width = 0.262F;
            // 
            // textBox46
            // 
            this.textBox46.CanGrow = false;
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 2.069F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox46.Text = "No. Reg.";
            this.textBox46.Top = 0.04F;
            this.textBox46.Width = 0.4890001F;
            // 
            // textBox53
            // 
            this.textBox53.CanShrink = true;
            this.textBox53.DataField = "Id";
            this.textBox53.DistinctField = "Id";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 2.613F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox53.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox53.SummaryGroup = "groupSucursal";
            this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox53.Text = null;
            this.textBox53.Top = 0.04F;
            this.textBox53.Width = 0.4130001F;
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
            this.textBox27,
            this.textBox28});
            this.groupCuenta.Height = 0.14F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "CuentaTesoreriaNombre";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 2.069F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 2.801F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "SubLineas";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.601F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.439F;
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
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.262F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.DataField = "SucursalClave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.322F;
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
            this.textBox21.Left = 8.974F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "ImporteIngreso";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 5.92F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox25.SummaryGroup = "groupCuenta";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 1.017F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "ImporteEgreso";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 6.977F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox27.SummaryGroup = "groupCuenta";
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.9970002F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "SaldoActual";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 8.014F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox28.SummaryGroup = "groupCuenta";
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.92F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta,
            this.textBox4,
            this.textBox13,
            this.line2,
            this.line3,
            this.line4,
            this.textBox31,
            this.textBox32,
            this.textBox29,
            this.textBox92,
            this.txtSaldoAnterior});
            this.groupFooterCuenta.Height = 0.21625F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            this.groupFooterCuenta.BeforePrint += new System.EventHandler(this.groupFooterCuenta_BeforePrint);
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 3.096F;
            this.textBox12.MultiLine = false;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0.03000001F;
            this.textBox12.Width = 1.774001F;
            // 
            // txtCargosCuenta
            // 
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteIngreso";
            this.txtCargosCuenta.Height = 0.14F;
            this.txtCargosCuenta.Left = 5.92F;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosCuenta.SummaryGroup = "groupCuenta";
            this.txtCargosCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCargosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0.03000001F;
            this.txtCargosCuenta.Width = 1.017F;
            // 
            // txtAbonosCuenta
            // 
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteEgreso";
            this.txtAbonosCuenta.Height = 0.14F;
            this.txtAbonosCuenta.Left = 6.977F;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosCuenta.SummaryGroup = "groupCuenta";
            this.txtAbonosCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0.03000001F;
            this.txtAbonosCuenta.Width = 0.9970002F;
            // 
            // txtSaldoActualCuenta
            // 
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.Height = 0.14F;
            this.txtSaldoActualCuenta.Left = 8.014F;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0.03000001F;
            this.txtSaldoActualCuenta.Width = 0.9200001F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.601F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox4.Text = "Total Cuenta";
            this.textBox4.Top = 0.03000001F;
            this.textBox4.Width = 1.439F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 8.974F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = ".";
            this.textBox13.Top = 0.03F;
            this.textBox13.Width = 0.0439992F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 5.92F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 1.017F;
            this.line2.X1 = 5.92F;
            this.line2.X2 = 6.937F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // line3
            // 
            this.line3.Height = 9.313226E-09F;
            this.line3.Left = 6.977F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 0.9969997F;
            this.line3.X1 = 6.977F;
            this.line3.X2 = 7.974F;
            this.line3.Y1 = 9.313226E-09F;
            this.line3.Y2 = 0F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 8.014F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0F;
            this.line4.Width = 0.920002F;
            this.line4.X1 = 8.014F;
            this.line4.X2 = 8.934002F;
            this.line4.Y1 = 0F;
            this.line4.Y2 = 0F;
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.DataField = "SucursalClave";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 0.322F;
            this.textBox31.MultiLine = false;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0.03000001F;
            this.textBox31.Width = 0.239F;
            // 
            // textBox32
            // 
            this.textBox32.CanGrow = false;
            this.textBox32.DataField = "EmpresaClave";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.02F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 0.03000001F;
            this.textBox32.Width = 0.262F;
            // 
            // textBox29
            // 
            this.textBox29.CanGrow = false;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 2.069F;
            this.textBox29.MultiLine = false;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox29.Text = "No. Reg.";
            this.textBox29.Top = 0.03F;
            this.textBox29.Width = 0.489F;
            // 
            // textBox92
            // 
            this.textBox92.CanShrink = true;
            this.textBox92.DataField = "Id";
            this.textBox92.DistinctField = "Id";
            this.textBox92.Height = 0.14F;
            this.textBox92.Left = 2.613F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox92.SummaryGroup = "groupCuenta";
            this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox92.Text = null;
            this.textBox92.Top = 0.03F;
            this.textBox92.Width = 0.4130001F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.CanShrink = true;
            this.txtSaldoAnterior.Height = 0.14F;
            this.txtSaldoAnterior.Left = 4.91F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnterior.SummaryGroup = "groupCuenta";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0.03F;
            this.txtSaldoAnterior.Width = 0.9699998F;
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
            this.textBox22.Left = 0.601F;
            this.textBox22.MultiLine = false;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 1.439F;
            // 
            // textBox23
            // 
            this.textBox23.CanGrow = false;
            this.textBox23.DataField = "LineaMayorNombre";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 2.069F;
            this.textBox23.MultiLine = false;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 6.865F;
            // 
            // groupCuentaMayor
            // 
            this.groupCuentaMayor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.textBox23,
            this.textBox49,
            this.textBox51});
            this.groupCuentaMayor.DataField = "LineaMayor";
            this.groupCuentaMayor.Height = 0.1758333F;
            this.groupCuentaMayor.Name = "groupCuentaMayor";
            // 
            // groupFooterCuentaMayor
            // 
            this.groupFooterCuentaMayor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.txtCargosMayor,
            this.txtAbonosMayor,
            this.txtSaldoActualMayor,
            this.line18,
            this.line19,
            this.line20,
            this.textBox38,
            this.textBox52});
            this.groupFooterCuentaMayor.Height = 0.25F;
            this.groupFooterCuentaMayor.Name = "groupFooterCuentaMayor";
            this.groupFooterCuentaMayor.Format += new System.EventHandler(this.groupFooterCuentaMayor_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 3.096F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox8.Text = "Total Bancos";
            this.textBox8.Top = 3.72529E-09F;
            this.textBox8.Width = 1.774001F;
            // 
            // txtCargosMayor
            // 
            this.txtCargosMayor.CanShrink = true;
            this.txtCargosMayor.DataField = "ImporteIngreso";
            this.txtCargosMayor.Height = 0.14F;
            this.txtCargosMayor.Left = 5.92F;
            this.txtCargosMayor.Name = "txtCargosMayor";
            this.txtCargosMayor.OutputFormat = resources.GetString("txtCargosMayor.OutputFormat");
            this.txtCargosMayor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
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
            this.txtAbonosMayor.Left = 6.977F;
            this.txtAbonosMayor.Name = "txtAbonosMayor";
            this.txtAbonosMayor.OutputFormat = resources.GetString("txtAbonosMayor.OutputFormat");
            this.txtAbonosMayor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosMayor.SummaryGroup = "groupCuentaMayor";
            this.txtAbonosMayor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAbonosMayor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosMayor.Text = null;
            this.txtAbonosMayor.Top = 0F;
            this.txtAbonosMayor.Width = 0.9970002F;
            // 
            // txtSaldoActualMayor
            // 
            this.txtSaldoActualMayor.CanShrink = true;
            this.txtSaldoActualMayor.Height = 0.14F;
            this.txtSaldoActualMayor.Left = 8.014F;
            this.txtSaldoActualMayor.Name = "txtSaldoActualMayor";
            this.txtSaldoActualMayor.OutputFormat = resources.GetString("txtSaldoActualMayor.OutputFormat");
            this.txtSaldoActualMayor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualMayor.Text = null;
            this.txtSaldoActualMayor.Top = 0F;
            this.txtSaldoActualMayor.Width = 0.92F;
            // 
            // line18
            // 
            this.line18.Height = 0F;
            this.line18.Left = 5.914F;
            this.line18.LineWeight = 1F;
            this.line18.Name = "line18";
            this.line18.Top = 0F;
            this.line18.Width = 1.021023F;
            this.line18.X1 = 5.914F;
            this.line18.X2 = 6.935023F;
            this.line18.Y1 = 0F;
            this.line18.Y2 = 0F;
            // 
            // line19
            // 
            this.line19.Height = 7.450581E-09F;
            this.line19.Left = 6.977F;
            this.line19.LineWeight = 1F;
            this.line19.Name = "line19";
            this.line19.Top = 0F;
            this.line19.Width = 0.9970231F;
            this.line19.X1 = 6.977F;
            this.line19.X2 = 7.974023F;
            this.line19.Y1 = 7.450581E-09F;
            this.line19.Y2 = 0F;
            // 
            // line20
            // 
            this.line20.Height = 0F;
            this.line20.Left = 8.014F;
            this.line20.LineWeight = 1F;
            this.line20.Name = "line20";
            this.line20.Top = 0F;
            this.line20.Width = 0.9200211F;
            this.line20.X1 = 8.014F;
            this.line20.X2 = 8.934021F;
            this.line20.Y1 = 0F;
            this.line20.Y2 = 0F;
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 2.069F;
            this.textBox38.MultiLine = false;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox38.Text = "No. Reg.";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.4890001F;
            // 
            // textBox52
            // 
            this.textBox52.CanShrink = true;
            this.textBox52.DataField = "Id";
            this.textBox52.DistinctField = "Id";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 2.613F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox52.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox52.SummaryGroup = "groupCuentaMayor";
            this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.4130001F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "NumeroChequeReferenciaRender";
            this.textBox34.Height = 0.15F;
            this.textBox34.Left = 1.255F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 7.5pt; font-weight: normal; ddo-char-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.7850001F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 0.01999998F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.2620001F;
            // 
            // textBox51
            // 
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 0.322F;
            this.textBox51.MultiLine = false;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.239F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.02F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.17F;
            this.line1.Width = 8.914F;
            this.line1.X1 = 0.02F;
            this.line1.X2 = 8.934F;
            this.line1.Y1 = 0.17F;
            this.line1.Y2 = 0.17F;
            // 
            // rptConciliacionBancaria
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.074668F;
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosMayor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosMayor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualMayor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
	}
}
