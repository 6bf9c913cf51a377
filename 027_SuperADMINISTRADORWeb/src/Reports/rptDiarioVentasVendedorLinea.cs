/*
 * Renders a daily sales report that groups rows by company, branch, seller, product line and
 * client, with subtotals at each level. The constructor stores string codes, and DataInitialize
 * reads them to decide which sections show and which field each group breaks on. FetchData walks
 * the bound list by index. The footer Format and BeforePrint handlers then derive record counts
 * and line percentages from the text of the summary boxes built in InitializeComponent. Record
 * counts move upward through shared integer fields. Each line footer adds its count to every
 * level's counter, and the seller and branch footers print their counter and reset it.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using NHibernate;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;
    using System.Linq.Expressions;



    public partial class rptDiarioVentasVendedorLinea : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// Content code; DataInitialize compares it against literal values to decide whether detail
        /// rows and bold header totals appear.
        /// </summary>
        private string _contenido = "";
        private ISession db;
        /// <summary>
        /// Records counted by line footers since the last seller footer; printed and zeroed by
        /// groupFooterVendedor_Format.
        /// </summary>
        private int sumLinea = 0;
        private int IdEmpresa = 0;
        /// <summary>
        /// Position in the data source, advanced once on every FetchData call, even past the end of
        /// the list.
        /// </summary>
        private int y = 0;
        private string agrupadosDespues = "";
        private string agrupadosEmpSuc = "";
        private int totalRegistros = 0;
        private int contador = 0;
        /// <summary>
        /// Running sum of Descuento over fetched items, zeroed in every line footer Format.
        /// </summary>
        private decimal porcDesc = 0;
        private int sumEmpresa = 0;
        private int sumGeneral = 0;
        private int sumSucursal = 0;
        /// <summary>
        /// primeroPor becomes the company/branch grouping code and despuerPor the second-level
        /// grouping code.
        /// </summary>
        public rptDiarioVentasVendedorLinea(string contenido, string despuerPor, string primeroPor, ISession db,
                                      int IdEmpresa, IList<Object> ListaAcumuladosCompleta) {
            this.db = db;
            // Builds the sections and wires the event handlers; the fields set afterwards are only
            // read once the report runs, in DataInitialize.
            InitializeComponent();
            this.IdEmpresa = IdEmpresa;
            _contenido = contenido;
            agrupadosEmpSuc = primeroPor;
            agrupadosDespues = despuerPor;
        }

        private void rptDiarioVentas_DataInitialize(object sender, EventArgs e) {

            // Detail rows print only for content codes 1, 2, 6, 7, 10 and 12; any other code,
            // including empty, hides them.
            if (_contenido == "1" || _contenido == "2" || _contenido == "6" || _contenido == "7" || _contenido == "10" || _contenido == "12") {

                this.detail.Visible = true;

            } else {

                this.detail.Visible = false;
            }
            if (_contenido == "3" || _contenido == "4") {

                this.detail.Visible = false;
            }

            // Code "2" removes company and branch grouping: clearing DataField stops those groups
            // from breaking on their keys, and the Emp/Suc captions are hidden. Any other value
            // groups by EmpresaClave, then SucursalClave.
            if (agrupadosEmpSuc == "2") {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupFooterEmpresa.Visible = false;

                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                this.groupFooterSucursal.Visible = false;

                this.textBox19.Visible = false;
                this.textBox20.Visible = false;
            } else {
                this.groupEmpresa.Visible = true;
                this.groupEmpresa.DataField = "EmpresaClave";
                this.groupFooterEmpresa.Visible = true;

                this.groupSucursal.Visible = true;
                this.groupSucursal.DataField = "SucursalClave";
                this.groupFooterSucursal.Visible = true;
            }


            // Second-level layout: "2" drops client grouping; "12" groups only by line and shows
            // the line totals in the header instead of a footer; "1", "8" and "11" group by client
            // and line, plus seller except for "11". Other codes leave the designer defaults.
            switch (agrupadosDespues) {
                case "2":
                    this.groupCliente.DataField = "";
                    this.groupCliente.Visible = false;
                    this.groupFooterCliente.Visible = false;
                    break;
                case "12":
                    this.groupLinea.DataField = "LineaImpresionMayor";
                    this.groupLinea.Visible = true;
                    this.groupFooterLinea.Visible = false;
                    this.groupCliente.Visible = false;
                    this.groupFooterCliente.Visible = false;
                    this.textBox42.Visible = true;
                    this.textBox17.Visible=true;
                    this.textBox36.Visible = true;
                    this.textBox3.Visible = true;
                    this.textBox4.Visible = true;
                    this.textBox6.Visible = true;
                    this.textBox24.Visible = true;
                    // With detail rows hidden, the line header totals switch from the designer's
                    // bold to regular Arial 8.
                    if (_contenido != "1" && _contenido != "2" && _contenido != "6" && _contenido != "7" && _contenido != "10" && _contenido != "12") {
                        this.textBox3.Font = new Font("Arial", 8);
                        this.textBox4.Font = new Font("Arial", 8);
                        this.textBox6.Font = new Font("Arial", 8);
                        this.textBox17.Font = new Font("Arial", 8);
                        this.textBox24.Font = new Font("Arial", 8);
                        this.textBox36.Font = new Font("Arial", 8);
                        this.txtLineaImpresionMayor.Font = new Font("Arial", 8);
                        this.textBox42.Font = new Font("Arial", 8);
                    }
                    break;
                
                case "1":
                case "8":
                case "11":
                    this.groupCliente.DataField = "ClienteClave";
                    this.groupCliente.Visible = true;
                    this.groupFooterCliente.Visible = true;
                    if(agrupadosDespues !="11"){
                        this.groupVendedor.Visible = true;
                        this.groupVendedor.DataField = "ClaveVendedor";
                        this.groupFooterVendedor.Visible = true;
                    }
                    this.groupLinea.DataField = "LineaImpresionMayor";
                    this.groupLinea.Visible = true;
                    this.groupFooterLinea.Visible = true;
                break;
            }

            // A raw expression string passed as the grouping code also turns on client grouping,
            // independently of the switch.
            if (agrupadosDespues == " vd.Venta.Cliente.Clave ") {
                this.groupCliente.DataField = "ClienteClave";
                this.groupCliente.Visible = true;
                this.groupFooterCliente.Visible = true;
            }
            // "11" also unbolds the client footer fields.
            if (agrupadosDespues == "11") {
                this.groupVendedor.Visible = false;
                this.groupFooterVendedor.Visible = false;
                this.txtClienteClave.Font=new Font("Arial", 8);
                this.txtClienteNombre.Font=new Font("Arial", 8);
                this.textBox30.Font=new Font("Arial", 8);
                this.textBox5.Font=new Font("Arial", 8);
                this.textBox23.Font=new Font("Arial", 8);
                this.txtSubtotalEnc.Font=new Font("Arial", 8);
                this.txtIVA.Font=new Font("Arial", 8);
                this.txtTotalEnc.Font=new Font("Arial", 8);
            }
        }


        /// <summary>
        /// Prints the branch record count accumulated from line footers, then zeroes it so the next
        /// branch starts from 0.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e) {
            string concatenados = this.textBox182.Text + this.textBox183.Text + this.textBox188.Text;
            string concatenadosHeaderSuc = this.textBox8.Text + this.textBox32.Text + this.textBox37.Text;
            this.txtRegistrosSuc.Text = sumSucursal.ToString();
            sumSucursal = 0;
        }

        /// <summary>
        /// Hides the company footer when its SubTotal, IVA and Total texts, joined, match the
        /// branch footer's. For example, a company whose only branch totals 1,000.00 / 160.00 /
        /// 1,160.00 would otherwise repeat the same row.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e) {
            this.txtRegistrosEmp.Text = sumEmpresa.ToString();
            string concatenados = this.textBox8.Text + this.textBox32.Text + this.textBox37.Text;
            string concatenadosHeaderEmp = this.textBox7.Text + this.textBox9.Text + this.textBox31.Text;
            if (concatenadosHeaderEmp == concatenados) {
                groupFooterEmpresa.Visible = false;
            } else {
                groupFooterEmpresa.Visible = true;
            }
        }

        /// <summary>
        /// Called by the engine once per record. The cast requires the DataSource to be an
        /// IList&lt;DiarioTotalPorDia&gt;. Item y is read only while y is below the list count. The
        /// company header is hidden when the item's company equals the IdEmpresa given to the
        /// constructor.
        /// </summary>
        private void rptDiarioVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) {
            totalRegistros = ((IList<DiarioTotalPorDia>)((ActiveReport)sender).DataSource).Count;
            if (y < totalRegistros) {
                DiarioTotalPorDia item = ((IList<DiarioTotalPorDia>)((ActiveReport)sender).DataSource).ElementAt(y);
                // visisbilidad en Footer y Header
                if (IdEmpresa == item.IdEmpresa) {
                    groupEmpresa.Visible = false;
                } else {
                    groupEmpresa.Visible = true;
                }
                porcDesc = porcDesc + item.Descuento;
                contador++;
            }
            y++;
        }

        /// <summary>
        /// Hides the general footer when its totals duplicate a company or branch footer that is
        /// still visible, so a single-company run shows one total row.
        /// </summary>
        private void reportFooterReport_Format(object sender, EventArgs e) {
            this.txtRegistrosGen.Text = sumGeneral.ToString();
            string concatenadosHeaderSuc = this.textBox8.Text + this.textBox32.Text + this.textBox37.Text;
            string concatenadosHeaderEmp = this.textBox7.Text + this.textBox9.Text + this.textBox31.Text;
            string concatenados = this.textBox1.Text + this.textBox2.Text + this.textBox40.Text;
            if ((concatenados == concatenadosHeaderEmp && this.groupFooterEmpresa.Visible == true) ||
                (concatenados == concatenadosHeaderSuc && this.groupFooterSucursal.Visible == true)) {
                groupFooterGeneral.Visible = false;
            } else {
                groupFooterGeneral.Visible = true;
            }
        }

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e) {
            if (decimal.Parse(this.textBox8.Text.ToString()) != 0) {
                decimal TotPorSuc = (((decimal.Parse(this.textBox32.Text.ToString()) / ((decimal.Parse(this.textBox8.Text.ToString()) == 0) ? (decimal)1 : decimal.Parse(this.textBox8.Text.ToString())) * 100)));
            }
        }

        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e) {
            if (decimal.Parse(this.textBox7.Text.ToString()) != 0) {
                decimal TotPorEmp = ((decimal.Parse(this.textBox9.Text.ToString()) / ((decimal.Parse(this.textBox7.Text.ToString()) == 0) ? (decimal)1 : decimal.Parse(this.textBox7.Text.ToString()))) * 100);
            }
        }

        private void reportFooterGeneral_BeforePrint(object sender, EventArgs e) {
            if (decimal.Parse(this.textBox1.Text.ToString()) != 0) {
                decimal TotPorGen = ((decimal.Parse(this.textBox2.Text.ToString()) / ((decimal.Parse(this.textBox1.Text.ToString()) == 0) ? (decimal)1 : decimal.Parse(this.textBox1.Text.ToString()))) * 100);
            }
        }
        private void groupFooterLinea_BeforePrint(object sender, EventArgs e)
        {
            // Line share of the seller total: textBox27 sums Total for the line, and the hidden
            // white textBox34 sums Total over the seller group. For example, 250 over 1000 gives
            // "25.00%". A zero seller total divides by 1 instead. Both texts must parse as
            // decimals, or decimal.Parse throws.
            this.textBox11.Text = (decimal.Parse(this.textBox27.Text) * 100 / (decimal.Parse(this.textBox34.Text) == 0 ? 1 : decimal.Parse(this.textBox34.Text))).ToString("0.00") + "%";
        }
        /// <summary>
        /// When the client footer total equals the line total, the line holds a single client, so
        /// every line footer field is hidden to avoid repeating that row.
        /// </summary>
        private void groupFooterLinea_Format(object sender, EventArgs e) {
            if (this.txtTotalEnc.Text == this.textBox27.Text) {
                this.textBox34.Visible = false;
                this.label3.Visible = false;
                this.label13.Visible = false;
                this.textBox28.Visible = false;
                this.txtPorcentageDesc.Visible = false;
                this.textBox35.Visible = false;
                this.textBox25.Visible = false;
                this.textBox26.Visible = false;
                this.textBox27.Visible = false;
                this.textBox11.Visible = false;
                this.textBox33.Visible = false;
            } else {
                this.textBox34.Visible = true;
                this.label3.Visible = true;
                this.label13.Visible = true;
                this.textBox28.Visible = true;
                this.txtPorcentageDesc.Visible = true;
                this.textBox35.Visible = true;
                this.textBox25.Visible = true;
                this.textBox26.Visible = true;
                this.textBox27.Visible = true;
                this.textBox11.Visible = true;
                this.textBox33.Visible = true;
            }
            // textBox28 holds this line's record count. For example, "7" adds 7 to the seller,
            // branch, company and general counters, which the outer footers print later.
            sumLinea = sumLinea + (int.Parse(this.textBox28.Text));
            sumSucursal = sumSucursal + (int.Parse(this.textBox28.Text));
            sumEmpresa = sumEmpresa + (int.Parse(this.textBox28.Text));
            sumGeneral = sumGeneral + (int.Parse(this.textBox28.Text));
            porcDesc = 0;
        }

        /// <summary>
        /// Shows the records gathered from this seller's line footers, then resets the counter for
        /// the next seller.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e) {
            this.textBox189.Text = sumLinea.ToString();
            sumLinea = 0;
        }

        /// <summary>
        /// Header version of the line percentage, used by layout "12": line Total (textBox6) over
        /// the seller total (textBox42), with 1 substituted for a zero divisor.
        /// </summary>
        private void groupLinea_BeforePrint(object sender, EventArgs e) {
            this.textBox24.Text = (decimal.Parse(this.textBox6.Text) * 100 / (decimal.Parse(this.textBox42.Text) == 0 ? 1 : decimal.Parse(this.textBox42.Text))).ToString("0.00") + "%";
        }
        
        /// <summary>
        /// Nothing extra is released here; all disposal is left to the base report.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }
    }
}
