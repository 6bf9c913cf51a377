/*
 * Hides report sections whose printed figures repeat others. When the report footer is formatted,
 * the four text boxes of each group level are joined into one string and compared with the string
 * from the general row; a match at any visible group footer hides reportFooterEmpresa. Before the
 * deepest group footer prints, it is hidden when isTotales is set and its text matches a second
 * set of boxes.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptComprasNetas : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Works on the Text the boxes already hold. The joins add no separator, so "1"+"23" and
        /// "12"+"3" compare equal.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {

            string stridBaseSubsubsubsublinea = textBox82.Text
                + textBox81.Text
                + textBox79.Text
                + textBox78.Text;

            string stridBaseSubsubsublinea = textBox74.Text
                + textBox73.Text
                + textBox71.Text
                + textBox70.Text;

            string stridBaseSubsublinea = textBox66.Text
                + textBox65.Text
                + textBox63.Text
                + textBox62.Text;

            string stridBaseSubLinea = textBox22.Text
                + txtTotalVentasPeriodoSublinea.Text
                + textBox4.Text
                + txtTotalVentasAcumuladoSublinea.Text;

            string stridBaseLinea = textBox10.Text
                + txtTotalVentasPeriodo.Text
                + textBox9.Text
                + txtTotalVentasAcumulado.Text;

            string stridBaseSucursal = textBox12.Text
                + textBox5.Text
                + textBox11.Text
                + textBox15.Text;

            string stridBaseEmpresa = textBox36.Text
                + textBox24.Text
                + textBox35.Text
                + textBox37.Text;

            string stridBaseGeneral = textBox13.Text
                + txtTotalGeneralImporteVentasPeriodo.Text
                + textBox17.Text
                + txtTotalGeneralImporteVentasAcumulado.Text;

            // Only visible footers count, so a hidden group whose text happens to match has no
            // effect. Evaluation stops at the first true clause.
            if ((
                    (groupFooterSubsubsubsublinea.Visible && (stridBaseSubsubsubsublinea == stridBaseGeneral)) ||
                    (groupFooterSubsubsublinea.Visible && (stridBaseSubsubsublinea == stridBaseGeneral)) ||
                    (groupFooterSubsublinea.Visible && (stridBaseSubsublinea == stridBaseGeneral)) ||
                    (groupFooterSubLinea.Visible && (stridBaseSubLinea == stridBaseGeneral)) ||
                    (groupFooterLinea.Visible && (stridBaseLinea == stridBaseGeneral)) ||
                    (groupFooterSucursal.Visible && (stridBaseSucursal == stridBaseGeneral)) ||
                    (groupFooterEmpresa.Visible && (stridBaseEmpresa == stridBaseGeneral))

                    )
                )
            {
                // Any single match hides the footer. The else branch sets it visible again, so the
                // result of an earlier format call does not carry over.
                reportFooterEmpresa.Visible = false;
            }
            else
            {
                reportFooterEmpresa.Visible = true;
            }
        }
        private void groupSubsubsublinea_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupSubsublinea_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupSubLinea_BeforePrint(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// This handler only ever hides the footer and never makes it visible again.
        /// </summary>
        private void groupFooterSubsubsubsublinea_BeforePrint(object sender, EventArgs e)
        {
            string stridBaseSubsubsubsublinea = textBox82.Text
                + textBox81.Text
                + textBox79.Text
                + textBox78.Text;


            // Second key, joined in the same way from textBox111, textBox112, textBox114 and
            // textBox115.
            string stridBaseSubsubsubsublinea2 = textBox111.Text
                + textBox112.Text
                + textBox114.Text
                + textBox115.Text;

            // When isTotales is false, the footer's visibility is left unchanged.
            if (isTotales)
            {
                if (stridBaseSubsubsubsublinea2 == stridBaseSubsubsubsublinea)
                {
                    groupFooterSubsubsubsublinea.Visible = false;
                }
            }
        }
    }
}
