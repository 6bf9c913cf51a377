/*
 * Fills the commission report's detail section one data-source row per FetchData call, using the
 * _i cursor kept between calls. For each row it optionally loads that sale line's commissions,
 * totals them by commission type into fields, and fills text boxes with key, amount and
 * percentage. It then zeroes and reloads the tax fields from the row, and sets the company group
 * header's visibility, the subtotal colour and the detail height. Once _i reaches the row count,
 * the handler does nothing further.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.ServiceModel;
using System.Drawing;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Utils;
using System.Diagnostics.CodeAnalysis;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
	{
		#region Eventos

        private void rptVerificadorDocumentosVentas_FetchData(object sender,
			DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
            // Built on the first fetch only and kept for every later row.
            if (_objetoComision == null)
            {
                _objetoComision = Tools.CreateClassDynamic(_propiedades, "ComisionDetalle");
            }

            // The count is read on every call and needs the data source to be an IList<dynamic>,
            // or the cast throws.
            int TotalRegistros = ((System.Collections.Generic.IList<dynamic>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count;

            // _i is the cursor: it picks this row and only advances inside this block, so an
            // exhausted source leaves every field as it was.
            if (_i < TotalRegistros)
            {            
                // Starts empty so the commission loop is skipped when parameter 4 does not ask for
                // the query.
                ArrayList list = new ArrayList();
                var regDetalles = ((System.Collections.Generic.IList<dynamic>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[_i];

                // A row of the same company as idEmpresa hides the group header. Any other company
                // shows it, unless parameter 3 equals the literal below. idEmpresa itself is not
                // changed here.
                if (idEmpresa == regDetalles.IdEmpresa)
                {
                    ((DataDynamics.ActiveReports.Section)this.groupEmpresa).Visible = false;
                    EmpresaVisible = true;
                }
                else
                {
                    if (_parametros[3] != "ninguno ")
                    {
                        ((DataDynamics.ActiveReports.Section)this.groupEmpresa).Visible = true;
                    }
                }

                if (_parametros[4] == "true")
                {
                    // The detail's Id is appended to the query text, and the result is cast to
                    // ArrayList of VentaComision.
                    list = (ArrayList)db.CreateQuery("select vd.Comisiones from VentaDetalle as vd  where vd.Id  =" + (int)regDetalles.IdDetalle).List();
                }

                // Accumulators start at zero on every row, so a row without commissions publishes
                // zeros rather than the previous row's totals.
                decimal vendedorCom = 0;
                decimal trabajadorCom = 0;
                decimal vendedorPor = 0;
                decimal trabajadorPor = 0;

                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // TipoComision 1 feeds the vendedor boxes and totals, and any other value
                        // feeds the trabajador ones. Each matching item overwrites the boxes while
                        // the totals add up. For example, type-1 amounts of 10.00 then 5.00 show
                        // 5.00 but give ComVendedor 15.00.
                        if (((VentaComision)list[i]).TipoComision == 1)
                        {
                            if (((VentaComision)list[i]).Usuario != null)
                            {
                                // The key is zero-padded to seven digits, so 42 shows as 0000042.
                                txtVendedorClave.Text = ((VentaComision)list[i]).Usuario.Clave.ToString("0000000");
                            }

                            txtVendedor.Text = ((VentaComision)list[i]).Importe.ToString("#,##0.00");
                            txtVendedorPorcDetalle.Text = ((VentaComision)list[i]).Porcentaje.ToString("0.0");
                            vendedorCom += ((VentaComision)list[i]).Importe;
                            vendedorPor += ((VentaComision)list[i]).Porcentaje;
                        }
                        else
                        {
                            if (((VentaComision)list[i]).Usuario != null)
                            {
                                // Key and amount share one box, and it is left unchanged when the
                                // commission has no Usuario.
                                txtTrabajador.Text = (((VentaComision)list[i]).Usuario.Clave.ToString("0000000") + " " + ((VentaComision)list[i]).Importe.ToString("#,##0.00"));
                            }

                            txtTrabajadorPorcDetalle.Text = ((VentaComision)list[i]).Porcentaje.ToString("0.0");
                            trabajadorCom += ((VentaComision)list[i]).Importe;
                            trabajadorPor += ((VentaComision)list[i]).Porcentaje;
                        }
                    }
                }

                // Totals are published to fields only after every commission has been seen.
                ComVendedor = vendedorCom;
                ComTrabajador = trabajadorCom;
                PorVendedor = vendedorPor;
                PorTrabajador = trabajadorPor;

                // Zeroed first so a null value in this row shows 0 instead of the previous row's
                // value.
                IVATrasExento = 0;
                IVATrasExentoT = 0;
                IVATasa0 = 0;
                IVATasa0T = 0;
                IVATraslad = 0;
                IVATrasladT = 0;
                IEPSTraslad = 0;
                IEPSTrasladT = 0;
                ImpuestoLocal = 0;
                ImpuestoLocalT = 0;
                ISRRetenido = 0;
                ISRRetenidoT = 0;
                IVARetenido = 0;
                IVARetenidoT = 0;

                // Only the exempt amount depends on EsDetalle, and the other tax values are read
                // regardless.
                if (regDetalles.EsDetalle != null)
                {
                    if (regDetalles.IVATrasladadoExento != null)
                    {
                        // Values go through ToString and decimal.Parse, which uses the current
                        // culture and throws on non-numeric text.
                        IVATrasExento = decimal.Parse(regDetalles.IVATrasladadoExento.ToString());
                    }
                }

                if (regDetalles.IVATrasladadoExentoTasa != null)
                {
                    IVATrasExentoT = decimal.Parse(regDetalles.IVATrasladadoExentoTasa.ToString());
                }

                if (regDetalles.IVATasa0 != null)
                {
                    IVATasa0 = decimal.Parse(regDetalles.IVATasa0.ToString());
                }

                if (regDetalles.IVATasa0Tasa != null)
                {
                    IVATasa0T = decimal.Parse(regDetalles.IVATasa0Tasa.ToString());
                }

                if (regDetalles.IVATrasladado != null)
                {
                    IVATraslad = decimal.Parse(regDetalles.IVATrasladado.ToString());
                }

                if (regDetalles.IVATrasladadoTasa != null)
                {
                    IVATrasladT = decimal.Parse(regDetalles.IVATrasladadoTasa.ToString());
                }

                if (regDetalles.IEPSTrasladado != null)
                {
                    IEPSTraslad = decimal.Parse(regDetalles.IEPSTrasladado.ToString());
                }

                if (regDetalles.IEPSTrasladadoTasa != null)
                {
                    IEPSTrasladT = decimal.Parse(regDetalles.IEPSTrasladadoTasa.ToString());
                }

                if (regDetalles.ImpuestoLocal != null)
                {
                    ImpuestoLocal = decimal.Parse(regDetalles.ImpuestoLocal.ToString());
                }

                if (regDetalles.ImpuestoLocalTasa != null)
                {
                    ImpuestoLocalT = decimal.Parse(regDetalles.ImpuestoLocalTasa.ToString());
                }

                if (regDetalles.ISRRetenido != null)
                {
                    ISRRetenido = decimal.Parse(regDetalles.ISRRetenido.ToString());
                }

                if (regDetalles.ISRRetenidoTasa != null)
                {
                    ISRRetenidoT = decimal.Parse(regDetalles.ISRRetenidoTasa.ToString());
                }

                if (regDetalles.IVARetenido != null)
                {
                    IVARetenido = decimal.Parse(regDetalles.IVARetenido.ToString());
                }

                if (regDetalles.IVARetenidoTasa != null)
                {
                    IVARetenidoT = decimal.Parse(regDetalles.IVARetenidoTasa.ToString());
                }

                // DescuentoGlobal is not in the reset above, so a null here keeps the value from
                // an earlier row.
                if (regDetalles.DescuentoGlobal != null)
                {
                    DescuentoGlobal = decimal.Parse(regDetalles.DescuentoGlobal.ToString());
                }

                // Negative subtotals are drawn in red and all others in black.
                if ((decimal)regDetalles.VentadetalleSubtotal < 0)
                {
                    this.txtImporte.ForeColor = Color.Red;
                }
                else
                {
                    this.txtImporte.ForeColor = Color.Black;
                }

                // A blank or whitespace-only description shrinks the detail to 0.1 and hides
                // textBox22, and any other text uses 0.2 and shows it.
                if (regDetalles.ventaDetalleDescripcion.ToString().Trim() == "")
                {
                    this.detail.Height = 0.1f;
                    this.textBox22.Visible = false;
                }
                else
                {
                    this.detail.Height = 0.2f;
                    this.textBox22.Visible = true;
                }

                // Both counters move together after the row is done, so the next FetchData reads
                // row _i + 1.
                contador++;
                _i++;
            }
        }

        #endregion Eventos
    }
}
