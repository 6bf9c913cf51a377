/*
 * Fills the group sections of an ActiveReports sales report from a list of dynamic rows bound as
 * DataSource. Each time the ghComprobante header formats, it gathers the rows with the current
 * txtVentaId and sums their Subtotal, IVA and Total. It also works out a discount percentage, then
 * adds these figures and a count of one to running fields for the company, branch, document type,
 * type group and group levels. The footer handlers copy those running fields into their text
 * boxes, turning the summed discount percentages into an average per counted document. Some
 * footers are hidden when their count is one or matches another level's count. The header must
 * therefore format for each document before the footers read the shared fields.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using DataDynamics.ActiveReports;
	using SuperADMINISTRADOR.Core;

	public partial class rptDiarioVentasGrupoCliente : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Runs once per document header; like every handler here, it does nothing when DataSource
		/// is null.
		/// </summary>
		private void ghComprobante_Format(object sender, EventArgs e)
		{
			var ventas = (IList<dynamic>) this.DataSource;

			if (ventas != null)
			{
				// The per-document totals are zeroed first, so a document that fails the discount
				// test below shows 0 instead of the previous document's percentage.
				this._totalComprobanteSubtotal = 0;
				this._totalComprobanteIVA = 0;
				this._totalComprobanteTotal = 0;
				this._totalComprobanteDescuento = 0;

				// Each header adds one document to every level's count, and the footers divide the
				// summed discount percentages by these counts.
				this._countEmpresaComprobantes++;
				this._countSucursalComprobantes++;
				this._countTipoComprobanteComprobantes++;
				this._countGrupoTipoComprobantes++;
				this._countGrupoComprobantes++;
				this._countComprobantes++;

				// A missing serie or folio becomes an empty string, so serie "A" with folio 15
				// shows as "A15".
				var serie = this.txtSerie.Value != null ? this.txtSerie.Value.ToString() : "";
				var folio = this.txtFolio.Value != null ? this.txtFolio.Value.ToString() : "";

				this.txtSerieFolio.Value = serie + folio;

				//totales comprobante
				var comprobantes = ventas.Where(f => f.VentaId == Convert.ToInt32(this.txtVentaId.Value)).ToList();

				// A document can span several rows, so every row whose VentaId equals the header's
				// txtVentaId, converted to int, is summed.
				this._totalComprobanteSubtotal = comprobantes.Sum(f => (decimal)f.Subtotal);
				this._totalComprobanteIVA = comprobantes.Sum(f => (decimal)f.IVA);
				this._totalComprobanteTotal = comprobantes.Sum(f => (decimal)f.Total);

				this.txtSubtotal.Value = this._totalComprobanteSubtotal;
				this.txtIVA.Value = this._totalComprobanteIVA;
				this.txtTotal.Value = this._totalComprobanteTotal;

				//sumatorios ghEmpresa
				this._totalEmpresaSubtotal += this._totalComprobanteSubtotal;
				this._totalEmpresaIVA += this._totalComprobanteIVA;
				this._totalEmpresaTotal += this._totalComprobanteTotal;

				//sumatorios ghSucursal
				this._totalSucursalSubtotal += this._totalComprobanteSubtotal;
				this._totalSucursalIVA += this._totalComprobanteIVA;
				this._totalSucursalTotal += this._totalComprobanteTotal;

				//sumatorios ghComprobante
				this._totalTipoComprobanteSubtotal += this._totalComprobanteSubtotal;
				this._totalTipoComprobanteIVA += this._totalComprobanteIVA;
				this._totalTipoComprobanteTotal += this._totalComprobanteTotal;

				//sumatorios ghgrupoTipoComprobante
				this._totalGrupoTipoSubtotal += this._totalComprobanteSubtotal;
				this._totalGrupoTipoIVA += this._totalComprobanteIVA;
				this._totalGrupoTipoTotal += this._totalComprobanteTotal;

				//sumatorios ghGrupo
				this._totalGrupoSubtotal += this._totalComprobanteSubtotal;
				this._totalGrupoIVA += this._totalComprobanteIVA;
				this._totalGrupoTotal += this._totalComprobanteTotal;


				// Discount is kept as a percentage of the pre-discount subtotal. For example, a
				// prorated global discount of 15 against 150 gives 15*100/150 = 10. Both sums must
				// be positive, which also keeps the division away from zero.
				if (comprobantes.Sum(f => (decimal)f.DescuentoGlobalProrrateado) > 0 &&
					comprobantes.Sum(f => (decimal)f.SubtotalAntesDescuento) > 0)
				{
					//totales descuento
					this._totalComprobanteDescuento = (comprobantes.Sum(f => (decimal)f.DescuentoGlobalProrrateado) * 100) / comprobantes.Sum(f => (decimal)f.SubtotalAntesDescuento);
				}

				this.txtDescuento.Value = this._totalComprobanteDescuento;

				//sumatorios ghEmpresa
				this._totalEmpresaDescuento += this._totalComprobanteDescuento;

				//sumatorios ghSucursal
				this._totalSucursalDescuento += this._totalComprobanteDescuento;

				//sumatorios ghComprobante
				this._totalTipoComprobanteDescuento += this._totalComprobanteDescuento;

				//sumatorios ghgrupoTipoComprobante
				this._totalGrupoTipoDescuento += this._totalComprobanteDescuento;

				//sumatorios ghGrupo
				this._totalGrupoDescuento += this._totalComprobanteDescuento;

				// _totalDescuento keeps growing over the whole report, and none of these handlers
				// writes it to a box.
				this._totalDescuento += this._totalComprobanteDescuento;
				}
		}

		private void detail_Format(object sender, EventArgs e)
		{
			
		}

		private void gfTipoComprobante_Format_1(object sender, EventArgs e)
		{
			var ventas = (IList<dynamic>)this.DataSource;

			if (ventas != null)
			{
				// When SaltoComprobante is set, this footer switches the document header to start
				// a new page, so the change can only affect headers formatted after it.
				if(this._rptParametros.SaltoComprobante)
				{
					this.ghComprobante.NewPage = DataDynamics.ActiveReports.NewPage.Before;
				}

				this.txtComprobanteCount.Value = this._countTipoComprobanteComprobantes;
				this.txtComprobanteSubtotal.Value = this._totalTipoComprobanteSubtotal;
				this.txtComprobanteIVA.Value = this._totalTipoComprobanteIVA;
				this.txtComprobanteTotal.Value = this._totalTipoComprobanteTotal;
				// This shows the average discount of the type. With percentages 10, 0 and 20 over
				// three documents, it shows 30/3 = 10.
				this.txtComprobanteDescuento.Value = this._totalTipoComprobanteDescuento / this._countTipoComprobanteComprobantes;
			}
		}

		private void gfGrupoTipo_Format(object sender, EventArgs e)
		{
			var ventas = (IList<dynamic>)this.DataSource;

			if (ventas != null)
			{
				this.txtGrupoTipoSubtotal.Value = this._totalGrupoTipoSubtotal;
				this.txtGrupoTipoIVA.Value = this._totalGrupoTipoIVA;
				this.txtGrupoTipoTotal.Value = this._totalGrupoTipoTotal;
				this.txtGrupoTipoCount.Value = this._countGrupoTipoComprobantes;
				this.txtGrupoTipoDescuento.Value = this._totalGrupoTipoDescuento / this._countGrupoTipoComprobantes;
			}
		}


		private void gfGrupo_Format(object sender, EventArgs e)
		{
			var ventas = (IList<dynamic>)this.DataSource;

			if (ventas != null)
			{
				this.txtGrupoSubtotal.Value = this._totalGrupoSubtotal;
				this.txtGrupoIVA.Value = this._totalGrupoIVA;
				this.txtGrupoTotal.Value = this._totalGrupoTotal;
				this.txtGrupoCount.Value = this._countGrupoComprobantes;

				// In detail mode (_esDetalle) the group footer values are bold, otherwise regular.
				// The count and its label show only in detail mode.
				var normal = new Font("Arial", 8, FontStyle.Regular);
				var bold = new Font("Arial", 8, FontStyle.Bold);
				var textBoxes = new List<TextBox>()
				{
					this.txtGrupo30,
					this.txtGrupoDescuento,
					this.txtGrupoSubtotal,
					this.txtGrupoIVA,
					this.txtGrupoTotal,
				};

				foreach (var textBox in textBoxes)
				{
					textBox.Font = this._esDetalle ? bold : normal;
				}

				this.txtGrupoCount.Visible = this._esDetalle;
				this.txtGrupoRegistros.Visible = this._esDetalle;

				this.txtGrupoDescuento.Value = this._totalGrupoDescuento / this._countGrupoComprobantes;

				if (this._esDetalle)
				{
					// In detail mode, a group with a single document hides its footer, because the
					// totals would equal that document's own figures.
					if ((int) this.txtGrupoCount.Value == 1)
					{
						this.gfGrupo.Visible = false;
					}
					else
					{
						this.gfGrupo.Visible = true;
					}
				}

			}
		}

		private void gfSucursal_Format(object sender, EventArgs e)
		{
			var ventas = (IList<dynamic>)this.DataSource;

			if (ventas != null)
			{
				this.txtSucursalSubtotal.Value = this._totalSucursalSubtotal;
				this.txtSucursalIVA.Value = this._totalSucursalIVA;
				this.txtSucursalTotal.Value = this._totalSucursalTotal;
				this.txtSucursalCount.Value = this._countSucursalComprobantes;
				this.txtSucursalDescuento.Value = this._totalSucursalDescuento / this._countSucursalComprobantes;

				if (this._mostrarEmpresaSucursal)
				{
					// With _mostrarEmpresaSucursal on, the branch footer is hidden when its count
					// equals the count last written by the document-type footer.
					if ((int)this.txtSucursalCount.Value == (int)this.txtComprobanteCount.Value)
					{
						this.gfSucursal.Visible = false;
					}
					else
					{
						this.gfSucursal.Visible = true;
					}
				}
			}
		}

		private void gfEmpresa_Format(object sender, EventArgs e)
		{
			var ventas = (IList<dynamic>)this.DataSource;

			if (ventas != null)
			{
				this.txtEmpresaSubtotal.Value = this._totalEmpresaSubtotal;
				this.txtEmpresaIVA.Value = this._totalEmpresaIVA;
				this.txtEmpresaTotal.Value = this._totalEmpresaTotal;
				this.txtEmpresaCount.Value = this._countEmpresaComprobantes;
				this.txtEmpresaDescuento.Value = this._totalEmpresaDescuento / this._countEmpresaComprobantes;

				if (this._mostrarEmpresaSucursal)
				{
					// Likewise, the company footer is hidden when the branch count last written
					// equals the company count, leaving only the branch totals shown.
					if ((int)this.txtSucursalCount.Value == (int)this.txtEmpresaCount.Value)
					{
						this.gfEmpresa.Visible = false;
					}
					else
					{
						this.gfEmpresa.Visible = true;
					}
				}
			}
		}
	}
}
