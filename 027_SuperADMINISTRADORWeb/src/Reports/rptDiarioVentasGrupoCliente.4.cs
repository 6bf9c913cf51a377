using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentasGrupoCliente.
	/// </summary>
	public partial class rptDiarioVentasGrupoCliente : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Runs for each group-type header. The filter below reads this header's id text boxes, so
		/// they must hold the current group's values.
		/// </summary>
		private void ghGrupoTipo_Format(object sender, EventArgs e)
		{
			// A DataSource that cannot be cast to IList<dynamic> throws here; a null one skips the
			// reset and all formatting.
			var data = (IList<dynamic>) DataSource;
			if (data == null) return;
			
			var fontNormal = new Font("Arial", 7.0f, FontStyle.Regular);
			var fontBold = new Font("Arial", 7.0f, FontStyle.Bold);

			_totalGrupoTipoSubtotal = 0;
			_totalGrupoTipoIVA = 0;
			_totalGrupoTipoTotal = 0;
			_totalGrupoTipoDescuento = 0;
			_countGrupoTipoComprobantes = 0;

			// determina la cantidad de comprobantes agrupados
			var dataFiltered = data
				.Where(f => f.TipoComprobanteId == Convert.ToInt32(txtTipoComprobanteId.Value)
				            && f.GrupoTipoId == Convert.ToInt32(txtGrupoTipoId.Value)
				            && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
				            && f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
				.ToList();

			var grupoTipoId = 0;
			foreach (var f in dataFiltered)
			{
				// Counts runs of equal GrupoId, not rows; e.g. GrupoId 5,5,7 gives 2. The count is
				// only right when rows of one group arrive together.
				if (f.GrupoId != grupoTipoId)
				{
					_countGrupoTipoComprobantes += 1;
					grupoTipoId = f.GrupoId;
				}
			}

			// cambia el alto del footer, de acuerdo a los comprobantes agrupados, si solo hay uno, oculta el footer, de lo contrario,
			// asigna una altura de 0.2 al footer
			gfGrupoTipo.Height = _countGrupoTipoComprobantes == 1 ? 0.04F : 0.2F;

			foreach (DataDynamics.ActiveReports.ARControl r in ghGrupo.Controls)
			{
				// cambia el estilo de la fuente, si el grupo solo tiene un registro, en negrita; de lo contrario normal
				if (r.Name.ToLower().Contains("txtgrupo"))
					((DataDynamics.ActiveReports.TextBox) r).Font = _countGrupoTipoComprobantes == 1 ? fontBold : fontNormal;
			}

			foreach (DataDynamics.ActiveReports.ARControl r in gfGrupoTipo.Controls)
			{
				// si solo tiene un registro el grupo, no muestra información del grupo, de lo contrario si muestra el número de la factura
				if (r.Name.ToLower().Contains("txtgrupotipo"))
					r.Visible = _countGrupoTipoComprobantes != 1;
			}
			
			// reasigna el contador de comprobantes del grupo a 0
			_countGrupoTipoComprobantes = 0;
		}

		private void ghGrupo_Format(object sender, EventArgs e)
		{
			var data = (IList<dynamic>) DataSource;
			if (data == null) return;

			_totalGrupoSubtotal = 0;
			_totalGrupoIVA = 0;
			_totalGrupoTotal = 0;
			_totalGrupoDescuento = 0;
			_countGrupoComprobantes = 0;
		}
	}
}
