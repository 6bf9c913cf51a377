/*
 * Per-row fetch and group formatting for an ActiveReports report whose data source is a list of
 * RptCompraVerificadorEnt. The fetch handler steps through that list with the shared index _i. For
 * each record it copies the tax amounts and rates into fields, then sets the row colour, the
 * detail height and the company group's visibility. The group format handler hides textBox1 when
 * it holds no text.
 */
using System.Web;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Utils;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Tool.hbm2ddl;
using SuperADMINISTRADOR.Core;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Reads the record at _i on each fetch call. Once _i reaches the list count, nothing is
		/// read and neither _i nor contador advances.
		/// </summary>
		private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
		{
			if (_objetoComision == null)
            {
                _objetoComision = VelleLio.Base.Utils.Tools.CreateClassDynamic(_propiedades, "ComisionDetalle");
            }
			int cuantosRegistros = ((IList<RptCompraVerificadorEnt>)((ActiveReport)sender).DataSource).Count;
			if (_i<cuantosRegistros)
			{
				RptCompraVerificadorEnt obj = ((IList<RptCompraVerificadorEnt>)((ActiveReport)sender).DataSource)[_i];
				// A record whose IdEmpresa equals idEmpresa hides the company group header.
				// Otherwise the header is shown unless _parametros[3] is exactly "ninguno ",
				// trailing space included.
				if (idEmpresa == obj.IdEmpresa)
				{
					this.groupEmpresa.Visible = false;
					EmpresaVisible =true;
				}
				else
				{
					if (_parametros[3] != "ninguno ")
					{
						this.groupEmpresa.Visible = true;
					}
				}
				
				
				IVATrasExento = 0;
				IVATrasExentoT=0;
				IVATasa0=0;
				IVATasa0T=0;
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
				
				// Each value goes through ToString and then decimal.Parse, so text that is not a
				// valid decimal in the current culture throws here.
				IVATrasExento = decimal.Parse(obj.IVATrasladadoExento.ToString());
				IVATrasExentoT = decimal.Parse(obj.IVATrasladadoExentoTasa.ToString());
				IVATasa0 = decimal.Parse(obj.IVATasa0.ToString());
				IVATasa0T =decimal.Parse(obj.IVATasa0Tasa.ToString());
				IVATraslad = decimal.Parse(obj.IVATrasladado.ToString());
				IVATrasladT =decimal.Parse(obj.IVATrasladadoTasa.ToString());
				IEPSTraslad = decimal.Parse(obj.IEPSTrasladado.ToString());
				IEPSTrasladT = decimal.Parse(obj.IEPSTrasladadoTasa.ToString());
				ImpuestoLocal = decimal.Parse(obj.ImpuestoLocal.ToString());
				ImpuestoLocalT = decimal.Parse(obj.ImpuestoLocalTasa.ToString());
				ISRRetenido = decimal.Parse(obj.ISRRetenido.ToString());
				ISRRetenidoT = decimal.Parse(obj.ISRRetenidoTasa.ToString());
				IVARetenido = decimal.Parse(obj.IVARetenido.ToString());
				IVARetenidoT = decimal.Parse(obj.IVARetenidoTasa.ToString());
				DescuentoGlobal= decimal.Parse(obj.DescuentoGlobal.ToString());
				
				// A negative subtotal such as -15.50 is drawn in red; zero and above in black.
				if (obj.CompradetalleSubtotal<0)
				{
					this.txtImporte.ForeColor = System.Drawing.Color.Red;
				}
				else
				{
					this.txtImporte.ForeColor = System.Drawing.Color.Black;
				}
				// The row grows from 0.135 to 0.28 and shows textBox22 when CuentaContable has
				// non-blank text or mostrarDescripcionAdicionalRenglon is set.
				if ((obj.CuentaContable != null ? obj.CuentaContable.ToString().Trim() != "" : false) || mostrarDescripcionAdicionalRenglon)
				{
					this.detail.Height = (float)0.28;
					this.textBox22.Visible = true;
					detalleCrece = true;
				}
				else
				{
					this.detail.Height = (float)0.135;
					this.textBox22.Visible = false;
					detalleCrece = false;
				}
				
			contador++;
			_i++;
			}
		}

		private void groupFactura_Format(object sender, EventArgs e)
		{
			// Whitespace-only text counts as empty and hides the box.
			if (textBox1.Text.Trim() != "")
			{
				this.textBox1.Visible = true;
			}
			else
			{
				this.textBox1.Visible = false;
			}
		}
	}
}
