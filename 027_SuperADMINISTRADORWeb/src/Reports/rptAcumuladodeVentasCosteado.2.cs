/*
 * Colors the detail rows of an ActiveReports report over a list of ArticuloCostoVentaAcumulado
 * items and decides whether sub-line and line subtotals print. FetchData walks the list with the
 * shared index y, toggles the company group per row, and turns the '_'-separated rules in
 * porcentajeSenalar and ColorPorcentajeSenalar into ranges that PintarControlesdeColores tests
 * against each row's Porcentaje. Both BeforePrint handlers set the string flag
 * OcultarTotalesCuentaSucursalEmpresa and the visibility of groupFooterCuentaInventario, so
 * whichever runs later decides it. Flags are "true"/"false" strings read with bool.Parse.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    /// <summary>
    /// Summary description for rptAcumuladodeVentasCosteado.
    /// </summary>
    public partial class rptAcumuladodeVentasCosteado : ActiveReport
    {
        /// <summary>
        /// Reads the row at position y, styles it, then advances y by one on every call, whether or
        /// not a row was found, so y is always the position of the next row to style. Rules are
        /// tried in order, and the loop stops at the first range that contains the row's
        /// Porcentaje.
        /// </summary>
        private void rptAcumuladodeVentasCosteado_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            var inttam = ((IList<SuperADMINISTRADOR.Core.ArticuloCostoVentaAcumulado>)((ActiveReport)sender).DataSource).Count;

            if (y < inttam)
            {
                dynamic xCuenta = ((IList<SuperADMINISTRADOR.Core.ArticuloCostoVentaAcumulado>)((ActiveReport)sender).DataSource)[y];
                decimal dPorcentaje1;
                decimal dPorcentaje2;
                // groupEmpresa is hidden when the row belongs to the company held in IdEmpresa,
                // and shown for any other company.
                if ((((dynamic)xCuenta).IdEmpresa == IdEmpresa))
                {
                    groupEmpresa.Visible = false;
                }
                else
                {
                    groupEmpresa.Visible = true;
                }
                // With no rule text, the control colors are not touched, so whatever colors
                // earlier rows left stay in place.
                if (!string.IsNullOrEmpty(porcentajeSenalar))
                {
                    // The two lists are matched by position: rule i uses color name i. For
                    // example, "10-20_<5" with "Rojo_Verde" paints 10 to 20 red and below 5 green.
                    var porcentaje = porcentajeSenalar.Split('_');
                    var colores = ColorPorcentajeSenalar.Split('_');
                    for (int porcent = 0; porcent <= porcentaje.Length - 1; porcent++)
                    {
                        // Blue is the default for an empty or unrecognised color name.
                        Color color = new Color();
                        color = Color.Blue;
                        if (!string.IsNullOrEmpty(colores.GetValue(porcent).ToString()))
                        {
                            switch (colores.GetValue(porcent).ToString())
                            {
                                case "Azul":
                                    color = Color.Blue;
                                    break;
                                case "Rojo":
                                    color = Color.Red;
                                    break;
                                case "Verde":
                                    color = Color.Green;
                                    break;
                                case "Naranja":
                                    color = Color.Orange;
                                    break;
                                case "Negro":
                                    color = Color.Black;
                                    break;
                                case "Olivo":
                                    color = Color.Olive;
                                    break;
                                case "Limon":
                                    color = Color.YellowGreen;
                                    break;
                                case "Oro":
                                    color = Color.Gold;
                                    break;
                                case "VerdeAmarillo":
                                    color = Color.GreenYellow;
                                    break;
                            }
                        }
                        if (!string.IsNullOrEmpty(porcentaje.GetValue(porcent).ToString()))
                        {
                            bool igualmenor = false;
                            bool menoridel = false;
                            bool nomenores = false;
                            // A rule is read in prefix steps, each removing what it matched. "-"
                            // marks a negative lower bound, "<" followed by a digit means below
                            // the number, and "<=" means up to and including it. "<=5" skips the
                            // "<" step because its second character is not a digit.
                            if (porcentaje.GetValue(porcent).ToString().Substring(0, 1) == "-")
                            {
                                nomenores = true;
                                porcentaje.SetValue(porcentaje.GetValue(porcent).ToString().Substring(1, porcentaje.GetValue(porcent).ToString().Length - 1), porcent);
                            }
                            if (porcentaje.GetValue(porcent).ToString().Substring(0, 1) == "<" && char.IsDigit(porcentaje.GetValue(porcent).ToString().Substring(1, 1), 0) == true)
                            {
                                menoridel = true;
                                porcentaje.SetValue(porcentaje.GetValue(porcent).ToString().Substring(1, porcentaje.GetValue(porcent).ToString().Length - 1), porcent);
                            }
                            if (porcentaje.GetValue(porcent).ToString().Length >= 2)
                            {
                                if (porcentaje.GetValue(porcent).ToString().Substring(0, 2) == "<=")
                                {
                                    igualmenor = true;
                                    porcentaje.SetValue(porcentaje.GetValue(porcent).ToString().Substring(2, porcentaje.GetValue(porcent).ToString().Length - 2), porcent);
                                }
                            }
                            // An "a-b" form gives lower bound a and upper bound b. "-5-10" has
                            // already become "5-10" above, so p1 is -5 and p2 is 10. A lower part
                            // that does not start with a digit counts as 0, and the negation from
                            // the "-" prefix is applied only in this branch.
                            if (porcentaje.GetValue(porcent).ToString().IndexOf('-') >= 0)
                            {
                                if (char.IsDigit(porcentaje.GetValue(porcent).ToString().Substring(0, 1), 0) == true)
                                {
                                    dPorcentaje1 = decimal.Parse(porcentaje.GetValue(porcent).ToString().Split('-')[0]);
                                }
                                else
                                {
                                    dPorcentaje1 = 0;
                                }
                                if (nomenores)
                                {
                                    dPorcentaje1 = dPorcentaje1 * -1M;
                                }
                                dPorcentaje2 = decimal.Parse(porcentaje.GetValue(porcent).ToString().Split('-')[1]);
                            }
                            else if (menoridel)
                            {
                                dPorcentaje1 = -9999M;
                                dPorcentaje2 = decimal.Parse(porcentaje.GetValue(porcent).ToString());
                            }
                            else if (igualmenor == true)
                            {
                                dPorcentaje1 = -9999M;
                                dPorcentaje2 = decimal.Parse(porcentaje.GetValue(porcent).ToString()) + 0.000001M;
                            }
                            else
                            {
                                if (char.IsDigit(porcentaje.GetValue(porcent).ToString().Substring(0, 1), 0) == true)
                                {
                                    dPorcentaje1 = decimal.Parse(porcentaje.GetValue(porcent).ToString());
                                }
                                else
                                {
                                    dPorcentaje1 = 0;
                                }
                                dPorcentaje2 = 9999M;
                            }
                            // A miss resets every painted control to black, so when no rule
                            // matches, the row ends up black after the last attempt.
                            if (PintarControlesdeColores(xCuenta, color, dPorcentaje1, dPorcentaje2))
                            {
                                break;
                            }
                        }
                    }
                }
            }
            y = y + 1;
            return;
        }

        /// <summary>
        /// Tests the row's Porcentaje against the range p1 to p2 with both ends included. It sets
        /// the foreground of the nine detail controls to pintar on a match or to black otherwise,
        /// and returns true on a match so the caller stops trying rules. The entity is read through
        /// dynamic, so it must expose a Porcentaje comparable with decimal.
        /// </summary>
        private bool PintarControlesdeColores(object entidad, Color pintar, decimal p1, decimal p2)
        {
            if (((dynamic)entidad).Porcentaje >= p1 && ((dynamic)entidad).Porcentaje <= p2)
            {
                txtArticuloServicio.ForeColor = pintar;
                txtExistencia.ForeColor = pintar;
                txtCostoFinal.ForeColor = pintar;
                txtImporteInventario.ForeColor = pintar;
                textBox4.ForeColor = pintar;
                textBox11.ForeColor = pintar;
                textBox13.ForeColor = pintar;
                textBox22.ForeColor = pintar;
                textBox30.ForeColor = pintar;
                return true;
            }
            else
            {
                txtArticuloServicio.ForeColor = Color.Black;
                txtExistencia.ForeColor = Color.Black;
                txtCostoFinal.ForeColor = Color.Black;
                txtImporteInventario.ForeColor = Color.Black;
                textBox4.ForeColor = Color.Black;
                textBox11.ForeColor = Color.Black;
                textBox13.ForeColor = Color.Black;
                textBox22.ForeColor = Color.Black;
                textBox30.ForeColor = Color.Black;
                return false;
            }
        }

        /// <summary>
        /// Decides whether the sub-line footer shows its totals. They are hidden when the sub-line
        /// quantity text equals the detail quantity text, or when noIncluirSubtotales is "true".
        /// noIncluirSubtotales must hold "true" or "false", or bool.Parse throws.
        /// </summary>
        private void groupFooterSubLinea_BeforePrint(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (txtSubLineaCantidad.Text == txtExistencia.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || bool.Parse(noIncluirSubtotales))
            {
                groupFooterCuentaInventario.Visible = false;
                txtSubLineaCantidad.Visible = false;
                txtSubLineaCosto.Visible = false;
                txtSubLineaImporte.Visible = false;
                txtSubLineaPorcentaje.Visible = false;
                txtSubLineaUtilidad.Visible = false;
                txtTextoTotalSubLinea.Visible = false;
                txtRegistrosSubLinea.Visible = false;
                txtCountSubLinea.Visible = false;
                txtTotalSubLinea.Visible = false;
                line1.Visible = false;
                line2.Visible = false;
                line3.Visible = false;
                line4.Visible = false;
                line5.Visible = false;
                ImprimioFooterSubLinea = "false";
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtSubLineaCantidad.Visible = true;
                txtSubLineaCosto.Visible = true;
                txtSubLineaImporte.Visible = true;
                txtSubLineaPorcentaje.Visible = true;
                txtSubLineaUtilidad.Visible = true;
                txtTextoTotalSubLinea.Visible = true;
                txtRegistrosSubLinea.Visible = true;
                txtCountSubLinea.Visible = true;
                txtTotalSubLinea.Visible = true;
                line1.Visible = true;
                line2.Visible = true;
                line3.Visible = true;
                line4.Visible = true;
                line5.Visible = true;
                // The margin percentage is utility over net sales times 100, rounded to two
                // places, for example 25 / 200 * 100 = 12.5. Net sales are the divisor when
                // nonzero, otherwise the amount, otherwise the result is "0.00". Only the exact
                // text "0.00" counts as zero, so the totals must be formatted that way for this
                // divisor check to hold.
                if (txtSubLineaImporteVentaNeta.Text != "0.00")
                {
                    txtSubLineaPorcentaje.Text = Math.Round((decimal.Parse(txtSubLineaUtilidad.Text) / decimal.Parse(txtSubLineaImporteVentaNeta.Text)) * 100M, 2).ToString();
                }
                else
                {
                    if (txtSubLineaImporte.Text != "0.00")
                    {
                        txtSubLineaPorcentaje.Text = Math.Round((decimal.Parse(txtSubLineaUtilidad.Text) / decimal.Parse(txtSubLineaImporte.Text)) * 100M, 2).ToString();
                    }
                    else
                    {
                        txtSubLineaPorcentaje.Text = "0.00";
                    }
                }
                // Records as a string whether the sub-line totals printed.
                ImprimioFooterSubLinea = "true";
            }
        }

        /// <summary>
        /// Applies the sub-line footer's logic one group level up. The quantity it compares against
        /// depends on whether the sub-line footer is visible: the sub-line subtotal when it is,
        /// otherwise the detail quantity.
        /// </summary>
        private void groupFooterLinea_BeforePrint(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterSubLinea.Visible)
            {
                if (txtLineaCantidad.Text == txtSubLineaCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtLineaCantidad.Text == txtExistencia.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || bool.Parse(noIncluirSubtotales))
            {
                groupFooterCuentaInventario.Visible = false;
                txtLineaCantidad.Visible = false;
                txtLineaCosto.Visible = false;
                txtLineaImporte.Visible = false;
                txtLineaPorcentaje.Visible = false;
                txtLineaUtilidad.Visible = false;
                txtTextoTotalLinea.Visible = false;
                txtCountLinea.Visible = false;
                txtRegistrosLinea.Visible = false;
                txtTotalLinea.Visible = false;
                ImprimioFooterLinea = "false";
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtLineaCantidad.Visible = true;
                txtLineaCosto.Visible = true;
                txtLineaImporte.Visible = true;
                txtLineaPorcentaje.Visible = true;
                txtLineaUtilidad.Visible = true;
                txtTextoTotalLinea.Visible = true;
                txtCountLinea.Visible = true;
                txtRegistrosLinea.Visible = true;
                txtTotalLinea.Visible = true;
                // Uses the same percentage rule with line totals: net sales first, then amount,
                // else "0.00".
                if (txtLineaImporteVentaNeta.Text != "0.00")
                {
                    txtLineaPorcentaje.Text = Math.Round((decimal.Parse(txtLineaUtilidad.Text) / decimal.Parse(txtLineaImporteVentaNeta.Text)) * 100M, 2).ToString();
                }
                else
                {
                    if (txtLineaImporte.Text != "0.00")
                    {
                        txtLineaPorcentaje.Text = Math.Round((decimal.Parse(txtLineaUtilidad.Text) / decimal.Parse(txtLineaImporte.Text)) * 100M, 2).ToString();
                    }
                    else
                    {
                        txtLineaPorcentaje.Text = "0.00";
                    }
                }
                // Records as a string whether the line totals printed.
                ImprimioFooterLinea = "true";
            }
        }
    }
}
