/*
 * When the report footer formats, counts how many distinct groups the bound rows span to decide
 * whether to show the report-wide total, then fills the footer total boxes by summing the _listAM
 * and _listAA collections held by the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Reports
{
	using System.Drawing.Imaging;

	public partial class rptDiarioTiques : ActiveReport
	{
		private void reportFooter1_Format(object sender, EventArgs e)
		{
			var listArticulos = (List<dynamic>)base.DataSource;
			if (listArticulos != null)
			{
				// Stays 0 when Orden isn't 1 and OrdenadoPor is outside 1 to 3, which hides the
				// report total.
				int agrupa = 0;
				if (_parametros.Orden == 1)
					agrupa = listArticulos.Select(c => c.EmpresaId).Distinct().Count();
				else
				{
					switch (_parametros.OrdenadoPor)
					{
						case 1:
							agrupa = listArticulos.Select(c => c.UsuarioElaboraId).Distinct().Count();
							break;
						case 2:
							agrupa = listArticulos.Select(c => c.VendedorId).Distinct().Count();
							break;
						case 3:
							agrupa = listArticulos.Select(c => c.TrabajadorId).Distinct().Count();
							break;
					}
				}
				// Shown only with two or more groups; rows that all share one EmpresaId give 1 and
				// hide it.
				MostrarOcultarTotalReporte(agrupa > 1);
				if (_listAM != null)
				{
					// Null amounts add as zero.
					txtTAMSubtotal.Value = _listAM.Sum(f => f.Subtotal != null ? (decimal)f.Subtotal : 0m);
					txtTAMIVA.Value = _listAM.Sum(f => f.IVA != null ? (decimal)f.IVA : 0m);
					txtTAMTotal.Value = _listAM.Sum(f => f.Total != null ? (decimal)f.Total : 0m);
				}
				if (_listAA != null)
				{
					txtTAASubtotal.Value = _listAA.Sum(f => f.Subtotal != null ? (decimal)f.Subtotal : 0m);
					txtTAAIVA.Value = _listAA.Sum(f => f.IVA != null ? (decimal)f.IVA : 0m);
					txtTAATotal.Value = _listAA.Sum(f => f.Total != null ? (decimal)f.Total : 0m);
				}
			}
		}
	}
}
