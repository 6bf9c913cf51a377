/*
 * Fills the address text box for each record the report fetches. The data source is read as an
 * IList<object> of dynamic items, and the counter i picks the item for each fetch. Each item's
 * Direccion parts are joined into one comma-separated line, followed by cross street, phone and
 * web lines.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptAval : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Index of the next data-source item; it goes up by one per fetch.
		/// </summary>
		int i = 0;

		public rptAval()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void rptRelacionPagare_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
			int cnt = ((IList<object>)(sender as DataDynamics.ActiveReports.ActiveReport).DataSource).Count;
			// Once every item has been used, later fetches leave the text box unchanged.
			if(i < cnt)
			{
			dynamic val = ((IList<object>)(sender as DataDynamics.ActiveReports.ActiveReport).DataSource)[i];
			string direccion = "";
			string entreCalle = "";
			string tel = "";
			string internet = "";


			if (val.Direccion != null)
			{
				if (val.Direccion.Calle != "")
				{
					direccion += val.Direccion.Calle;
				}
				if (val.Direccion.NumeroExterior != "")
				{
					direccion += ", " + val.Direccion.NumeroExterior;
				}
				if (val.Direccion.NumeroInterior != "")
				{
					direccion += ", " + val.Direccion.NumeroInterior;
				}
				if (val.Direccion.Colonia != "")
				{
					direccion += ", " + val.Direccion.Colonia;
				}
				// Equal city and municipality are written once. For example, both "Centro" append
				// ", Centro".
				if (val.Direccion.Ciudad == val.Direccion.Municipio)
				{
					direccion += val.Direccion.Ciudad != "" ? ", " + val.Direccion.Ciudad : "";
				}
				else
				{
					direccion += ", " + val.Direccion.Ciudad + ", " + val.Direccion.Municipio;
				}
				if (val.Direccion.EstadoNombre != "")
				{
					direccion += ", " + val.Direccion.EstadoNombre;
				}
				if (val.Direccion.PaisNombre != "")
				{
					direccion += ", " + val.Direccion.PaisNombre;
				}
				if (val.Direccion.CodigoPostal != "")
				{
					direccion += ", " + "C.P. " + val.Direccion.CodigoPostal;
				}

				// An empty cross street yields a single space, unlike phone and web, which yield
				// nothing.
				entreCalle = val.Direccion.EntreCalle != "" ? "\n" + val.Direccion.EntreCalle : " ";
				tel = val.Direccion.Telefono != "" ? "\n" + val.Direccion.Telefono : "";
				internet = val.Direccion.Internet != "" ? "\n" + val.Direccion.Internet : "";
			}

			// With a null Direccion, this sets empty text.
			txtDireccion.Text = direccion + entreCalle + tel + internet;

			i++;
			}
		}
	}
}
