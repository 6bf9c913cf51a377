/*
 * Adjusts a report layout at run time from string codes given to the constructor, then fills
 * percentage boxes and hides footers whose figures repeat another footer's. DataInitialize runs
 * first: it shows or hides the detail, the separator lines and the group sections, and sets the
 * field each group breaks on. FetchData walks the data source with a row counter and shows the
 * company header only for rows of other companies. The Format handlers build a key per footer by
 * joining three summary box texts and hide a footer when its key equals another footer's. The
 * BeforePrint handlers write the second value divided by the first, times 100, rounded to two
 * places, or "0.0%" when the first is zero.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentasCotizaciones.
    /// </summary>
    public partial class rptDiarioVentasCotizaciones : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Content code: "3" or "4" hide the per-document and per-client lines, and "11" hides the
        /// detail section.
        /// </summary>
        string _contenido = "";
        /// <summary>
        /// Company id from the caller; FetchData compares it with each row's IdEmpresa.
        /// </summary>
        int IdEmpresa = 0;
        /// <summary>
        /// Row cursor into DataSource for FetchData; starts at 0 and grows on every call, including
        /// calls past the last row.
        /// </summary>
        int y = 0;
        string agrupadosDespues = "";
        string agrupadosEmpSuc = "";
        int totalRegistros = 0;
        /// <summary>
        /// Running sum of the record counts read from txtRegistrosDoc in each document footer.
        /// </summary>
        int totalComprobante = 0;
        int claveTC = 0;
        int claveTCAct = 0;


        /// <summary>
        /// The session is stored before InitializeComponent runs; primeroPor becomes the
        /// company/branch code and despuerPor the second-level grouping code.
        /// </summary>
        public rptDiarioVentasCotizaciones(String contenido, String despuerPor, String primeroPor, ISession db, int IdEmpresa, IList<object> ListaAcumuladosCompleta)
        {
            this.db = db;
            InitializeComponent();
            this.IdEmpresa = IdEmpresa;
            _contenido = contenido;
            agrupadosEmpSuc = primeroPor;
            agrupadosDespues = despuerPor;
        }

        private void rptDiarioVentas_DataInitialize(object sender, EventArgs e)
        {
            if (_contenido == "3" || _contenido == "4")
            {
                detail.Visible = false;
                linSubDoc.Visible = false;
                linIvaDoc.Visible = false;
                linTotDoc.Visible = false;
                linSubCli.Visible = false;
                linIvaCli.Visible = false;
                linTotCli.Visible = false;
            }

            // Code "2" drops company and branch grouping: it hides their headers and footers and
            // clears their DataField so they no longer group on a field.
            if (agrupadosEmpSuc == "2")
            {
                groupEmpresa.Visible = false; //EMPRESA
                groupEmpresa.DataField = "";
                groupFooterEmpresa.Visible = false; //EMPRESA
                groupSucursal.Visible = false;
                groupSucursal.DataField = "";
                groupFooterSucursal.Visible = false; //SUCURSAL
            }


            // This runs after the block above, so for codes "3" and "4" detail ends visible again;
            // only "11" leaves it hidden.
            if (_contenido == "11")//POR DIA
            {
                detail.Visible = false;
            }
            else
            {
                detail.Visible = true;
            }



            // "1" keeps document grouping keyed on DocumentoClave and hides the client group. "2"
            // to "5" hide client and document and show credit/cash; "3", "4" and "5" also show a
            // group keyed on ClaveVendedor, ClaveTrabajador or ClaveUsuarioElabora. Any other code
            // keeps the designer settings.
            switch (agrupadosDespues)
            {
                case "1":
                    groupCliente.Visible = false;
                    groupCliente.DataField = "";
                    groupFooterCliente.Visible = false;
                    groupDocumento.DataField = "DocumentoClave";
                    break;
                case "2":
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupCliente.DataField = "";
                    groupCliente.Visible = false;
                    groupFooterCliente.Visible = false;
                    groupDocumento.DataField = "";
                    groupDocumento.Visible = false;
                    groupFooterDocumento.Visible = false;
                    break;
                case "3":
                    groupVendedor.Visible = true;
                    groupVendedor.DataField = "ClaveVendedor"; //CVE VENDEDOR
                    groupFooterVendedor.Visible = true;
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupCliente.Visible = false;
                    groupCliente.DataField = "";
                    groupFooterCliente.Visible = false;
                    groupDocumento.DataField = "";
                    groupDocumento.Visible = false;
                    groupFooterDocumento.Visible = false;
                    break;
                case "4":
                    groupTrabajador.DataField = "ClaveTrabajador"; //CVE TRABAJADOR
                    groupTrabajador.Visible = true;
                    groupFooterTrabajador.Visible = true;
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupCliente.Visible = false;
                    groupCliente.DataField = "";
                    groupFooterCliente.Visible = false;
                    groupDocumento.DataField = "";
                    groupDocumento.Visible = false;
                    groupFooterDocumento.Visible = false;
                    break;
                case "5":
                    groupUsuarioElabora.DataField = "ClaveUsuarioElabora"; //CVE USUARIO QUE GENERO LA VENTA
                    groupUsuarioElabora.Visible = true;
                    groupFooterUsuarioElabora.Visible = true;
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupCliente.Visible = false;
                    groupCliente.DataField = "";
                    groupFooterCliente.Visible = false;
                    groupDocumento.DataField = "";
                    groupDocumento.Visible = false;
                    groupFooterDocumento.Visible = false;
                    break;
            }

            // This non-numeric code matches no case above, so only this block applies: it groups
            // by ClienteClave and removes document grouping.
            if (agrupadosDespues == "vd.Venta.Cliente.Clave")
            {
                groupCliente.DataField = "ClienteClave";
                groupDocumento.Visible = false;
                groupDocumento.DataField = "";
                groupFooterDocumento.Visible = false;
            }

        }

        /// <summary>
        /// Hides the branch footer when textBox8+textBox32+textBox37 joins to the same text as the
        /// document footer's textBox10+textBox45+textBox51. For example, "500", "80" and "580" in
        /// both give "50080580", and the footer is hidden.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string empresaFT = textBox10.Text + textBox45.Text + textBox51.Text;
            string sucursalFT = textBox166.Text + textBox167.Text + textBox172.Text;
            string cvendedorFT = textBox182.Text + textBox183.Text + textBox188.Text;
            string cusuarioFT = textBox150.Text + textBox151.Text + textBox156.Text;
            string crediContadoFT = textBox8.Text + textBox32.Text + textBox37.Text;

            if (crediContadoFT == empresaFT)
            {
                groupFooterSucursal.Visible = false;

            }
        }

        /// <summary>
        /// Hides the company footer when its key (textBox7, textBox9, textBox31) equals the branch
        /// key or the document key.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string empresaFT = textBox10.Text + textBox45.Text + textBox51.Text;
            string sucursalFT = textBox8.Text + textBox32.Text + textBox37.Text;
            string crediContadoFT = textBox7.Text + textBox9.Text + textBox31.Text;
            if (crediContadoFT == sucursalFT || crediContadoFT == empresaFT)
            {
                groupFooterEmpresa.Visible = false;

            }

        }

        /// <summary>
        /// Casts DataSource to IList&lt;DiarioTotalPorDia&gt; on every call, so any other source
        /// type throws. When the cursor is past the end, only the cursor moves.
        /// </summary>
        private void rptDiarioVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            totalRegistros = ((IList<DiarioTotalPorDia>)this.DataSource).Count;
            if (y < totalRegistros)
            {
                DiarioTotalPorDia renglon = ((IList<DiarioTotalPorDia>)this.DataSource)[y];

                // A row of the caller's own company hides the company header; a row of any other
                // company shows it again.
                if (IdEmpresa == renglon.IdEmpresa)
                {
                    groupEmpresa.Visible = false;
                }
                else
                {
                    groupEmpresa.Visible = true;
                }
            }

            y = y + 1;
        }

        /// <summary>
        /// Hides the general footer when its key equals the company key while that footer is
        /// visible, or the branch key while that one is visible, or the document key at any time.
        /// It relies on the Visible flags left by the earlier Format handlers.
        /// </summary>
        private void reportFooterReport_Format(object sender, EventArgs e)
        {
            string empresaFT = textBox10.Text + textBox45.Text + textBox51.Text;
            string sucursalFT = textBox8.Text + textBox32.Text + textBox37.Text;
            string crediContadoFT = textBox7.Text + textBox9.Text + textBox31.Text;
            string generalFT = textBox1.Text + textBox2.Text + textBox40.Text;

            if ((generalFT == crediContadoFT && groupFooterEmpresa.Visible) || (generalFT == sucursalFT && groupFooterSucursal.Visible) || generalFT == empresaFT)
            {
                groupFooterGeneral.Visible = false;

            }
        }

        private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
        {

        }

        private void detail_BeforePrint(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The zero check stops division by zero. For example, textBox85 "200" and textBox86 "30"
        /// give 30/200*100 = 15.00, shown as "15.00%". decimal.Parse throws on empty or non-numeric
        /// text.
        /// </summary>
        private void groupFooterCliente_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox85.Text) != 0)
            {
                decimal porcentaje = (decimal.Parse(textBox86.Text) / decimal.Parse(textBox85.Text)) * 100;
                textBox94.Text = decimal.Round(porcentaje, 2).ToString() + "%";
            }
            else
            {
                textBox94.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same rule for the credit/cash footer: textBox135 over textBox134 into textBox143.
        /// </summary>
        private void groupFooterCrediContado_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox134.Text) != 0)
            {
                textBox143.Text = decimal.Round((decimal.Parse(textBox135.Text) / decimal.Parse(textBox134.Text)) * 100, 2).ToString() + "%";
            }
            else
            {
                textBox143.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same rule for the user footer: textBox151 over textBox150 into textBox159.
        /// </summary>
        private void groupFooterUsuarioElabora_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox150.Text) != 0)
            {
                textBox159.Text = decimal.Round((decimal.Parse(textBox151.Text) / decimal.Parse(textBox150.Text)) * 100, 2).ToString() + "%";
            }
            else
            {
                textBox159.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same rule for the worker footer: textBox167 over textBox166 into textBox175.
        /// </summary>
        private void groupFooterTrabajador_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox166.Text) != 0)
            {
                textBox175.Text = decimal.Round((decimal.Parse(textBox167.Text) / decimal.Parse(textBox166.Text)) * 100, 2).ToString() + "%";
            }
            else
            {
                textBox175.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same rule for the vendor footer: textBox183 over textBox182 into textBox191.
        /// </summary>
        private void groupFooterVendedor_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox182.Text) != 0)
            {
                textBox191.Text = decimal.Round((decimal.Parse(textBox183.Text) / decimal.Parse(textBox182.Text)) * 100, 2).ToString() + "%";
            }
            else
            {
                textBox191.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same rule for the branch footer: textBox32 over textBox8 into textBox65.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox8.Text) != 0)
            {
                decimal porcentaje = (decimal.Parse(textBox32.Text) / decimal.Parse(textBox8.Text)) * 100;
                textBox65.Text = decimal.Round(porcentaje, 2).ToString() + "%";
            }
            else
            {
                textBox65.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same rule for the company footer: textBox9 over textBox7 into textBox75.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox7.Text) != 0)
            {
                decimal porcentaje = (decimal.Parse(textBox9.Text) / decimal.Parse(textBox7.Text)) * 100;
                textBox75.Text = decimal.Round(porcentaje, 2).ToString() + "%";
            }
            else
            {
                textBox75.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same rule for the general totals: textBox2 over textBox1 into textBox70.
        /// </summary>
        private void reportFooterGeneral_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox1.Text) != 0)
            {
                decimal porcentaje = (decimal.Parse(textBox2.Text) / decimal.Parse(textBox1.Text)) * 100;
                textBox70.Text = decimal.Round(porcentaje, 2).ToString() + "%";
            }
            else
            {
                textBox70.Text = "0.0%";
            }
        }

        /// <summary>
        /// This is a plain string test, so the footer is hidden only when the count text is exactly
        /// "1".
        /// </summary>
        private void groupFooterDocumento_AfterPrint(object sender, EventArgs e)
        {

            if (txtRegistrosDoc.Text == "1")
            {
                groupFooterDocumento.Visible = false;
            }
        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// int.Parse throws if the count text is not a whole number. The percentage follows the
        /// same rule as the other footers: textBox45 over textBox10 into textBox58.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            claveTC = claveTCAct;
            totalComprobante = totalComprobante + int.Parse(txtRegistrosDoc.Text);

            if (decimal.Parse(textBox10.Text) != 0)
            {
                decimal porcentaje = (decimal.Parse(textBox45.Text) / decimal.Parse(textBox10.Text)) * 100;
                textBox58.Text = decimal.Round(porcentaje, 2).ToString() + "%";
            }
            else
            {
                textBox58.Text = "0.0%";
            }

        }

        private void groupFooterCrediContado_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only under code "4". It hides the worker footer when its key equals the credit/cash
        /// key (textBox134, textBox135, textBox140). The else branch sets Visible back to true, so
        /// a hide for one group does not carry over to the next.
        /// </summary>
        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
            if (agrupadosDespues == "4")
            {
                string sucursalFT = textBox166.Text + textBox167.Text + textBox172.Text;
                string crediContadoFT = textBox134.Text + textBox135.Text + textBox140.Text;
                if (crediContadoFT == sucursalFT)
                {
                    groupFooterTrabajador.Visible = false;

                }
                else
                {
                    groupFooterTrabajador.Visible = true;
                }

            }
        }

        /// <summary>
        /// Same rule under code "3" for the vendor footer, whose key is textBox182, textBox183 and
        /// textBox188.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            if (agrupadosDespues == "3")
            {
                string sucursalFT = textBox182.Text + textBox183.Text + textBox188.Text;
                string crediContadoFT = textBox134.Text + textBox135.Text + textBox140.Text;
                if (crediContadoFT == sucursalFT)
                {
                    groupFooterVendedor.Visible = false;

                }
                else
                {
                    groupFooterVendedor.Visible = true;
                }
            }

        }

        /// <summary>
        /// Same rule under code "5" for the user footer, whose key is textBox150, textBox151 and
        /// textBox156.
        /// </summary>
        private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
        {
            if (agrupadosDespues == "5")
            {
                string sucursalFT = textBox150.Text + textBox151.Text + textBox156.Text;
                string crediContadoFT = textBox134.Text + textBox135.Text + textBox140.Text;
                if (crediContadoFT == sucursalFT)
                {
                    groupFooterUsuarioElabora.Visible = false;

                }
                else
                {
                    groupFooterUsuarioElabora.Visible = true;
                }
            }
        }

    }
}
