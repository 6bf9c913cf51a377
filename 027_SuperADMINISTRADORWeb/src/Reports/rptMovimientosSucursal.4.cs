/*
 * Formatting logic for an ActiveReports report: a group-header handler turns a numeric type code
 * into a text label, and a helper shows or hides the detail column titles together.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosSucursal.
	/// </summary>
	public partial class rptMovimientosSucursal : ActiveReport
	{
		private void ghTipo_Format(object sender, EventArgs e)
		{
			// The value must hold a boxed int, and codes outside 1–5 leave txtTipo unchanged.
			switch ((int)txtTipoValue.Value)
			{
				case 1:
					txtTipo.Value = "Facturación";
					break;

				case 2:
					txtTipo.Value = "Traspasos";
					break;

				case 3:
					txtTipo.Value = "Abono";
					break;

				case 4:
					txtTipo.Value = "Devolución";
					break;

				case 5:
					txtTipo.Value = "Abono Diverso";
					break;
			}
		}

		/// <summary>
		/// Sets all five title fields at once so the titles never show partially.
		/// </summary>
		private void MostrarTitulosDetalle(Boolean Mostrar)
		{
			txtTituloSerieFolio.Visible = Mostrar;
			txtTituloFecha.Visible = Mostrar;
			txtTituloClienteClave.Visible = Mostrar;
			txtTituloClienteNombre.Visible = Mostrar;
			txtTituloTotal.Visible = Mostrar;
		}

		private void detail_Format(object sender, EventArgs e)
		{
		}
	}
}
