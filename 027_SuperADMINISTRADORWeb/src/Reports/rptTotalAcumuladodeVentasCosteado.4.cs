/*
 * Event handlers of an ActiveReports report that fill, hide and colour the branch (Sucursal),
 * company (Empresa) and concept subtotal footers. The branch footer finds its totals in parallel
 * lists keyed by the branch number in textBox5, prints them and adds them into running company
 * totals; the company footer prints those totals and then zeroes them, so each branch footer must
 * run before its company footer. A footer is hidden when its text matches the level below it.
 * Shared string flags hold "true" or "false" and are read with bool.Parse, so any other value
 * throws. Each shown margin percentage is utilidad divided by importe, times 100, rounded to 2
 * places.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptTotalAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
        {
            // The hide flag is cleared on every call, and nothing in this handler sets it to true,
            // so the flag test further down always takes the visible branch here.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            int i = 0;
            int sucursal = 0;
            int index = -1;
            // An empty textBox5 leaves index at -1, so the current totals are not replaced. A
            // non-numeric value makes int.Parse throw.
            if (!String.IsNullOrEmpty(textBox5.Text))
            {
                sucursal = int.Parse(textBox5.Text);
                index = IndexSucursal.IndexOf(sucursal);
            }
            // IndexSucursal and the four SucursalS lists are parallel: if IndexSucursal is [3, 7]
            // and textBox5 reads "7", index is 1 and each total comes from position 1 of its list.
            if (index != -1)
            {
                SucursalACantidad = SucursalSCantidad[index];
                SucursalACosto = SucursalSCosto[index];
                SucursalAImporte = SucursalSImporte[index];
                SucursalAUtilidad = SucursalSUtilidad[index];
            }
            if (showConceptoHeaderFooter)
            {
                // The pattern puts group separators in and always keeps two decimals, so 1234.5
                // prints as 1,234.50 and zero prints as 0.00.
                txtSucursalCosto.Text = SucursalACosto.ToString("###,###,##0.00");
                txtSucursalImporte.Text = SucursalAImporte.ToString("###,###,##0.00");
                txtSucursalUtilidad.Text = SucursalAUtilidad.ToString("###,###,##0.00");
                txtSucursalCantidad.Text = SucursalACantidad.ToString("###,###,##0.00");
                // Branch totals are added to the company totals only when they are shown;
                // groupFooterEmpresa_BeforePrint prints these sums and then resets them.
                EmpresaCantidad += SucursalACantidad;
                EmpresaCosto += SucursalACosto;
                EmpresaImporte += SucursalAImporte;
                EmpresaUtilidad += SucursalAUtilidad;
            }
            // These are zeroed so the next branch starts from nothing when its number is not found
            // in IndexSucursal.
            SucursalACantidad = 0;
            SucursalACosto = 0;
            SucursalAImporte = 0;
            SucursalAUtilidad = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterSucursal.Visible = false;
                this.txtSucursalCantidad.Visible = false;
                this.txtSucursalCosto.Visible = false;
                this.txtSucursalImporte.Visible = false;
                this.txtSucursalPorcenjate.Visible = false;
                this.txtSucursalUtilidad.Visible = false;
                this.txtTotalNuevoSucursal.Visible = false;
                this.txtSucursalCount.Visible = false;
            }
            else
            {
                this.groupFooterSucursal.Visible = true;
                this.txtSucursalCantidad.Visible = true;
                this.txtSucursalCosto.Visible = true;
                this.txtSucursalImporte.Visible = true;
                this.txtSucursalPorcenjate.Visible = true;
                this.txtSucursalUtilidad.Visible = true;
                this.txtSucursalCount.Visible = true;
                this.txtTotalNuevoSucursal.Visible = true;
                // The formatted text is parsed back into a decimal. The zero check prevents a
                // decimal division by zero. Example: utilidad 250.00 and importe 1,000.00 give
                // 25.00.
                if (decimal.Parse(txtSucursalImporte.Text) != 0)
                {
                    txtSucursalPorcenjate.Text = (Math.Round((decimal.Parse(txtSucursalUtilidad.Text) / decimal.Parse(txtSucursalImporte.Text)) * 100, 2)).ToString();
                    txtSucursalPorcenjate.Value = Math.Round((decimal.Parse(txtSucursalUtilidad.Text) / decimal.Parse(txtSucursalImporte.Text)) * 100, 2); ;
                }
                else
                {
                    txtSucursalPorcenjate.Text = "0.00";
                    txtSucursalPorcenjate.Value = 0d;
                }
                // Marks that a footer printed, so groupFooterEmpresa_Format knows whether a page
                // break applies.
                ImprimioFooter = "true";
                i++;
            }
        }

        private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (showConceptoHeaderFooter)
            {
                // Prints the sums built up by the branch footers, then zeroes them so the next
                // company starts from zero.
                txtEmpresaCosto.Text = EmpresaCosto.ToString("###,###,##0.00");
                txtEmpresaImporte.Text = EmpresaImporte.ToString("###,###,##0.00");
                txtEmpresaUtilidad.Text = EmpresaUtilidad.ToString("###,###,##0.00");
                txtEmpresaCantidad.Text = EmpresaCantidad.ToString("###,###,##0.00");
                EmpresaCantidad = 0;
                EmpresaCosto = 0;
                EmpresaImporte = 0;
                EmpresaUtilidad = 0;
            }
            // If the company quantity text matches the last branch quantity text, for example when
            // the company has a single branch, the company footer would repeat the branch footer,
            // so it is hidden.
            if (txtSucursalCantidad.Text == txtEmpresaCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            int i = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterEmpresa.Visible = false;
                this.txtEmpresaCantidad.Visible = false;
                this.txtEmpresaCosto.Visible = false;
                this.txtEmpresaImporte.Visible = false;
                this.txtEmpresaPorcentaje.Visible = false;
                this.txtEmpresaUtilidad.Visible = false;
                this.txtEmpresaFooter.Visible = false;
                this.txtEmpresaRegistros.Visible = false;
                this.txtTotalEmpresa.Visible = false;
                this.txtEmpresaCount.Visible = false;
            }
            else
            {
                this.groupFooterEmpresa.Visible = true;
                this.txtEmpresaCantidad.Visible = true;
                this.txtEmpresaCosto.Visible = true;
                this.txtEmpresaImporte.Visible = true;
                this.txtEmpresaPorcentaje.Visible = true;
                this.txtEmpresaUtilidad.Visible = true;
                this.txtEmpresaCount.Visible = true;
                // txtEmpresaFooter stays hidden even when the rest of the company footer is shown.
                this.txtEmpresaFooter.Visible = false;
                this.txtEmpresaRegistros.Visible = true;
                this.txtTotalEmpresa.Visible = true;
                // Zero is found by comparing text, which covers "0.00", the form the format
                // pattern gives for zero, as well as empty text and "0", before any division is
                // attempted.
                if (string.IsNullOrEmpty(txtEmpresaImporte.Text) || txtEmpresaImporte.Text == "0" || txtEmpresaImporte.Text == "0.00")
                {
                    txtEmpresaPorcentaje.Text = "0.00";
                    txtEmpresaPorcentaje.Value = 0d;
                }
                else
                {
                    txtEmpresaPorcentaje.Text = (Math.Round((decimal.Parse(txtEmpresaUtilidad.Text) / decimal.Parse(txtEmpresaImporte.Text)) * 100, 2)).ToString();
                    txtEmpresaPorcentaje.Value = Math.Round((decimal.Parse(txtEmpresaUtilidad.Text) / decimal.Parse(txtEmpresaImporte.Text)) * 100, 2); ;
                }
                ImprimioFooter = "true";
                i++;
            }
        }

        /// <summary>
        /// Runs before data is bound. The company group header is collapsed to zero height and
        /// hidden, so only the company footer ever shows company data. The concept header and
        /// footer are hidden when showConceptoHeaderFooter is false.
        /// </summary>
        private void rptTotalAcumuladodeVentasCosteado_DataInitialize(object sender, System.EventArgs e)
        {
            this.groupEmpresa.Height = 0f;
            this.groupEmpresa.Visible = false;
            this.txtEmpresaClave.Visible = false;
            this.txtEmpresaNombre.Visible = false;
            if (!showConceptoHeaderFooter)
            {
                this.groupFooterConceptos.Visible = false;
                this.groupHeaderConceptos.Visible = false;
            }
        }

        /// <summary>
        /// Sets the fixed labels of the company footer.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {
            txtTotalEmpresa.Text = "Total Empresa";
            txtEmpresaRegistros.Text = "Registros:";
            // A page break goes after the branch footer only when breaking per company is on and a
            // footer has printed since the flag was last cleared; the flag is cleared afterwards
            // for the next company.
            if (bool.Parse(saltoHojaEmpresa) && bool.Parse(ImprimioFooter))
                groupFooterSucursal.NewPage = NewPage.After;
            ImprimioFooter = "false";
        }

        /// <summary>
        /// Colours every listed detail control with the given colour when entidad.Porcentaje lies
        /// in the inclusive range p1 to p2, and otherwise sets them back to black. It returns
        /// whether the value was in range. Because entidad is dynamic, Porcentaje is bound at run
        /// time and throws if the object has no such member. Example: with p1 = 0 and p2 = 10, a
        /// Porcentaje of 10 is painted and 10.01 is not.
        /// </summary>
        private bool PintarControlesdeColores(dynamic entidad, System.Drawing.Color pintar, decimal p1, decimal p2)
        {
            if (entidad.Porcentaje >= p1 && entidad.Porcentaje <= p2)
            {
                (this.txtArticuloServicio).ForeColor = pintar;
                (this.txtExistencia).ForeColor = pintar;
                (this.txtImporteInventario).ForeColor = pintar;
                (this.textBox4).ForeColor = pintar;
                (this.textBox11).ForeColor = pintar;
                (this.txtImporteVenta).ForeColor = pintar;
                (this.txtUtilidad).ForeColor = pintar;
                (this.textBox30).ForeColor = pintar;
                (this.textBox1).ForeColor = pintar;
                return true;
            }
            else
            {
                (this.txtArticuloServicio).ForeColor = System.Drawing.Color.Black;
                (this.txtExistencia).ForeColor = System.Drawing.Color.Black;
                (this.txtImporteInventario).ForeColor = System.Drawing.Color.Black;
                (this.textBox4).ForeColor = System.Drawing.Color.Black;
                (this.textBox11).ForeColor = System.Drawing.Color.Black;
                (this.txtImporteVenta).ForeColor = System.Drawing.Color.Black;
                (this.txtUtilidad).ForeColor = System.Drawing.Color.Black;
                (this.textBox30).ForeColor = System.Drawing.Color.Black;
                (this.textBox1).ForeColor = System.Drawing.Color.Black;
                return false;
            }
        }

        /// <summary>
        /// When the last detail line's sale amount and cost match the concept totals as text, the
        /// group holds nothing beyond that line, so the footer is hidden. Otherwise it is shown and
        /// its percentage is computed from the text totals.
        /// </summary>
        private void groupFooterConceptos_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            int i = 0;
            if
            (
                txtImporteVenta.Text == txtConceptoImporte.Text &&
                txtImporteInventario.Text == txtConceptoCostoVenta.Text
            )
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterConceptos.Visible = false;
                this.txtConceptoCantidad.Visible = false;
                this.txtConceptoCostoVenta.Visible = false;
                this.txtConceptoImporte.Visible = false;
                this.txtConceptoPorcentaje.Visible = false;
                this.txtConceptoUtilidad.Visible = false;
                this.txtConceptos.Visible = false;
                this.txtConceptoCantidad.Visible = false;
            }
            else
            {
                this.groupFooterConceptos.Visible = true;
                this.txtConceptoCantidad.Visible = true;
                this.txtConceptoCostoVenta.Visible = true;
                this.txtConceptoImporte.Visible = true;
                this.txtConceptoPorcentaje.Visible = true;
                this.txtConceptoUtilidad.Visible = true;
                this.txtConceptos.Visible = true;
                this.txtConceptoCantidad.Visible = true;
                // The same zero guard and rounding as the branch footer: for example, utilidad 30
                // over importe 120 gives 25.00.
                if (decimal.Parse(txtConceptoImporte.Text) != 0)
                {
                    txtConceptoPorcentaje.Text = (Math.Round((decimal.Parse(txtConceptoUtilidad.Text) / decimal.Parse(txtConceptoImporte.Text)) * 100, 2)).ToString();
                    txtConceptoPorcentaje.Value = Math.Round((decimal.Parse(txtConceptoUtilidad.Text) / decimal.Parse(txtConceptoImporte.Text)) * 100, 2); ;
                }
                else
                {
                    txtConceptoPorcentaje.Text = "0.00";
                    txtConceptoPorcentaje.Value = 0d;
                }
                ImprimioFooter = "true";
                i++;
            }
        }

        /// <summary>
        /// Repeats the duplicate check made in groupFooterConceptos_BeforePrint and also hides the
        /// footer when concept headers and footers are turned off. It sets only visibility, not the
        /// percentage.
        /// </summary>
        private void groupFooterConceptos_Format(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            int i = 0;
            if
            (
                txtImporteVenta.Text == txtConceptoImporte.Text &&
                txtImporteInventario.Text == txtConceptoCostoVenta.Text
            )
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || !showConceptoHeaderFooter)
            {
                this.groupFooterConceptos.Visible = false;
                this.txtConceptoCantidad.Visible = false;
                this.txtConceptoCostoVenta.Visible = false;
                this.txtConceptoImporte.Visible = false;
                this.txtConceptoPorcentaje.Visible = false;
                this.txtConceptoUtilidad.Visible = false;
                this.txtConceptos.Visible = false;
                this.txtConceptoCantidad.Visible = false;
            }
            else
            {
                this.groupFooterConceptos.Visible = true;
                this.txtConceptoCantidad.Visible = true;
                this.txtConceptoCostoVenta.Visible = true;
                this.txtConceptoImporte.Visible = true;
                this.txtConceptoPorcentaje.Visible = true;
                this.txtConceptoUtilidad.Visible = true;
                this.txtConceptos.Visible = true;
                this.txtConceptoCantidad.Visible = true;
                ImprimioFooter = "true";
                i++;
            }
        }

        /// <summary>
        /// The header is hidden at format time as well, so the setting still applies when
        /// DataInitialize has not hidden it.
        /// </summary>
        private void groupHeaderConceptos_Format(object sender, System.EventArgs e)
        {
            if (!showConceptoHeaderFooter)
            {
                this.groupFooterConceptos.Visible = false;
                this.groupHeaderConceptos.Visible = false;
            }
        }
    }
}
