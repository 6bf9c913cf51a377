/*
 * Sums per-branch sales totals row by row as the report engine fetches each record, and colors
 * controls by configured percentage ranges. The FetchData handler walks the bound list of
 * ArticuloCostoVentaAcumulado through the cursor field y. It adds quantity, cost, sale amount and
 * gross profit into running fields. When the branch or company key changes, it copies the running
 * totals to the A fields, appends them to the S lists with the branch key in IndexSucursal, and
 * resets them. A call with y equal to the row count closes the final group, but only if an entry
 * concept was seen.
 */
#region Usings

using System;
using System.Collections;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperADMINISTRADOR.Core;

using System.Drawing;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptTotalAcumuladodeVentasCosteado : ActiveReport
    {


        /// <summary>
        /// Runs once per fetch with y as the shared cursor. y is incremented at the end of every
        /// call, whether or not a row was read, so the next call reads the next row.
        /// </summary>
        private void rptTotalAcumuladodeVentasCosteado_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The count is re-read from the sender's DataSource on every call. The cast requires
            // that data source to be an IList of ArticuloCostoVentaAcumulado.
            int limiteFor = (((IList<ArticuloCostoVentaAcumulado>)((ActiveReport)sender).DataSource).Count);

            // Rows are processed only while y is a valid index. The call where y equals the count
            // goes straight to the closing block below.
            if (this.y < limiteFor)
            {
                // Declared dynamic, so member access on the row resolves at run time.
                dynamic dataRowView = ((IList<ArticuloCostoVentaAcumulado>)((ActiveReport)sender).DataSource)[this.y];

                // A key of 0 means no row has been read yet, so the first row never closes an
                // empty group. Example: rows with branch keys 3, 3, 5 close the group for 3 when
                // the third row arrives, before that row's values are added.
                if ((this.claveSucursal != dataRowView.IdSucursalClave && this.claveSucursal != 0) || (this.claveEmpresa != dataRowView.IdEmpresaClave && this.claveEmpresa != 0))
                {
                    // The A fields hold the most recently closed group. The four S lists and
                    // IndexSucursal grow together, one entry per closed group, so index k of each
                    // list refers to the same branch.
                    this.SucursalACantidad = this.SucursalCantidad;
                    this.SucursalACosto = this.SucursalCosto;
                    this.SucursalAImporte = this.SucursalImporte;
                    this.SucursalAUtilidad = this.SucursalUtilidad;
                    this.SucursalSCantidad.Add(this.SucursalCantidad);
                    this.SucursalSCosto.Add(this.SucursalCosto);
                    this.SucursalSImporte.Add(this.SucursalImporte);
                    this.SucursalSUtilidad.Add(this.SucursalUtilidad);
                    this.IndexSucursal.Add(this.claveSucursal);
                    // Resets the totals so the current row starts a fresh group.
                    this.SucursalCantidad = 0m;
                    this.SucursalCosto = 0m;
                    this.SucursalImporte = 0m;
                    this.SucursalUtilidad = 0m;
                }

                // The keys are updated after the comparison, so the next row is compared against
                // this one.
                this.claveEmpresa = dataRowView.IdEmpresaClave;
                this.claveSucursal = dataRowView.IdSucursalClave;

                // Entry concepts reduce the running totals instead of adding to them.
                if (dataRowView.EsConceptoEntrada == true)
                {
                    // For credit-note type 1 only the sale amount is reduced; quantity, cost and
                    // profit stay unchanged.
                    if (dataRowView.TipoNotadeCredito == 1)
                    {
                        this.SucursalImporte = this.SucursalImporte - dataRowView.ImporteVenta;
                    }
                    else
                    {
                        this.SucursalCantidad = this.SucursalCantidad - dataRowView.Cantidad;
                        this.SucursalCosto = this.SucursalCosto - dataRowView.CostoVenta;
                        this.SucursalImporte = this.SucursalImporte - dataRowView.ImporteVenta;
                        this.SucursalUtilidad = this.SucursalUtilidad - dataRowView.UtilidadBruta;
                    }

                    // The closing block after the last row checks this flag. Only that block
                    // clears it.
                    this.siHabiaConceptoentrada = true;
                }
                else
                {
                    this.SucursalCantidad = this.SucursalCantidad + dataRowView.Cantidad;
                    this.SucursalCosto = this.SucursalCosto + dataRowView.CostoVenta;
                    this.SucursalImporte = this.SucursalImporte + dataRowView.ImporteVenta;
                    this.SucursalUtilidad = this.SucursalUtilidad + dataRowView.UtilidadBruta;
                }

                #region Rangos de colores en los controles

                // The ranges and colors are parallel lists split on '_', and the i-th color goes
                // with the i-th range. Ranges are tried in order, and the first one for which
                // PintarControlesdeColores returns true ends the loop.
                if (!string.IsNullOrEmpty(this.porcentajeSenalar))
                {
                    var valoresrango = this.porcentajeSenalar.Split('_');
                    var colores = this.ColorPorcentajeSenalar.Split('_');
                    for (int i = 0; i <= valoresrango.Length - 1; i++)
                    {
                        // Blue is used when the color name is empty or is not one of the names
                        // listed below.
                        var ColorConcepto = Color.Blue;

                        ColorConcepto = Color.Blue;
                        if (!string.IsNullOrEmpty(colores.GetValue(i).ToString()))
                        {
                            switch (colores.GetValue(i).ToString())
                            {
                                case "Azul":
                                    {
                                        ColorConcepto = Color.Blue;
                                        break;
                                    }

                                case "Rojo":
                                    {
                                        ColorConcepto = Color.Red;
                                        break;
                                    }

                                case "Verde":
                                    {
                                        ColorConcepto = Color.Green;
                                        break;
                                    }

                                case "Naranja":
                                    {
                                        ColorConcepto = Color.Orange;
                                        break;
                                    }

                                case "Negro":
                                    {
                                        ColorConcepto = Color.Black;
                                        break;
                                    }

                                case "Olivo":
                                    {
                                        ColorConcepto = Color.Olive;
                                        break;
                                    }

                                case "Limon":
                                    {
                                        ColorConcepto = Color.YellowGreen;
                                        break;
                                    }

                                case "Oro":
                                    {
                                        ColorConcepto = Color.Gold;
                                        break;
                                    }

                                case "VerdeAmarillo":
                                    {
                                        ColorConcepto = Color.GreenYellow;
                                        break;
                                    }
                            }
                        }
                        // Empty range entries are skipped without painting.
                        if (!string.IsNullOrEmpty(valoresrango.GetValue(i).ToString()))
                        {
                            var menor = false;
                            var mayor = false;
                            var menorigual = false;
                            var inferior = 0m;
                            var superior = 0m;
                            // A leading '-' marks a negative lower bound and is stripped off. The
                            // sign is applied again only in the 'a-b' form below. Example: '-5-10'
                            // becomes '5-10', which gives inferior -5 and superior 10.
                            if (valoresrango.GetValue(i).ToString().Substring(0, 1) == "-")
                            {
                                menor = true;
                                valoresrango.SetValue(valoresrango.GetValue(i).ToString().Substring(1, valoresrango.GetValue(i).ToString().Length - 1), i);
                            }

                            // A '<' followed by a digit means an upper bound only; for example,
                            // '<20' gives -9999 to 20. Requiring a digit keeps '<=' out of this
                            // branch, so the next check handles it.
                            if (valoresrango.GetValue(i).ToString().Substring(0, 1) == "<" && char.IsDigit(valoresrango.GetValue(i).ToString().Substring(1, 1), 0))
                            {
                                mayor = true;
                                valoresrango.SetValue(valoresrango.GetValue(i).ToString().Substring(1, valoresrango.GetValue(i).ToString().Length - 1), i);
                            }

                            if (valoresrango.GetValue(i).ToString().Length >= 2)
                            {
                                // Example: '<=15' is stripped to '15' and sets menorigual.
                                if (valoresrango.GetValue(i).ToString().Substring(0, 2) == "<=")
                                {
                                    menorigual = true;
                                    valoresrango.SetValue(valoresrango.GetValue(i).ToString().Substring(2, valoresrango.GetValue(i).ToString().Length - 2), i);
                                }
                            }

                            // Any '-' left after stripping splits the entry into lower and upper
                            // bounds; for example, '10-20' gives 10 and 20. This test comes before
                            // the mayor and menorigual forms, so it wins over them.
                            if (valoresrango.GetValue(i).ToString().IndexOf('-') >= 0)
                            {
                                inferior = decimal.Parse(valoresrango.GetValue(i).ToString().Split('-')[0]);
                                if (menor)
                                {
                                    inferior = inferior * (-1);
                                }

                                superior = decimal.Parse(valoresrango.GetValue(i).ToString().Split('-')[1]);
                            }
                            else if (mayor)
                            {
                                // -9999 and 9999 serve as the open ends of one-sided ranges.
                                inferior = -9999;
                                superior = decimal.Parse(valoresrango.GetValue(i).ToString());
                            }
                            else if (menorigual)
                            {
                                inferior = -9999;
                                // The upper bound is raised by 0.000001 over the plain '<' form,
                                // so '<=15' yields 15.000001.
                                superior = decimal.Parse(valoresrango.GetValue(i).ToString()) + new decimal(0.000001);
                            }
                            else
                            {
                                // A bare number is a lower bound only; for example, '30' gives 30
                                // to 9999.
                                inferior = decimal.Parse(valoresrango.GetValue(i).ToString());
                                superior = 9999;
                            }

                            // The row, the chosen color and the bounds are passed to
                            // PintarControlesdeColores. A true result stops the search through
                            // later ranges.
                            if (this.PintarControlesdeColores(dataRowView, ColorConcepto, inferior, superior))
                            {
                                break;
                            }
                        }
                    }
                }

                #endregion
            }

            // Closes the last group once y reaches the count. It is recorded only when an entry
            // concept was seen, and clearing the flag stops a later call from appending the same
            // totals again.
            if (this.y == limiteFor && this.siHabiaConceptoentrada)
            {
                this.SucursalACantidad = this.SucursalCantidad;
                this.SucursalACosto = this.SucursalCosto;
                this.SucursalAImporte = this.SucursalImporte;
                this.SucursalAUtilidad = this.SucursalUtilidad;
                this.SucursalSCantidad.Add(this.SucursalCantidad);
                this.SucursalSCosto.Add(this.SucursalCosto);
                this.SucursalSImporte.Add(this.SucursalImporte);
                this.SucursalSUtilidad.Add(this.SucursalUtilidad);
                this.IndexSucursal.Add(this.claveSucursal);
                this.siHabiaConceptoentrada = false;
            }

            // Advances the cursor on every call, including the closing call, so after it y is past
            // the count.
            this.y++;
        }


    }
}
