/*
 * Builds a cost-analysis report over a List<AnalisisCosto> data source, with the layout and event
 * wiring set in InitializeComponent. The group header sums the rows to show total daily sales and
 * to project the accumulated sales, kilos and utilidad to a full month. The group footer then
 * reads the footer subtotals and the header's daily sales text back as numbers to derive two
 * ratios, so it relies on the header having formatted first.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Linq;
using System.Resources;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summmary description for rptAnalisisCostos.
	/// </summary>
    public partial class rptAnalisisCostos : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Replaced by the constructor argument; groupHeader1_Format may move it forward one day,
        /// and that change persists.
        /// </summary>
        private System.DateTime _fecha = System.DateTime.Now;
        public rptAnalisisCostos(string fecha)
		{
            _fecha = System.Convert.ToDateTime(fecha);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            // Strips thousands separators so decimal.Parse accepts the formatted subtotals.
            decimal utilidaddiaria = decimal.Parse(txtubdia.Text.Replace(",", ""));
            decimal kilosdiarios = decimal.Parse(txtKilos.Text.Replace(",", ""));
            decimal ventadiaria = decimal.Parse(txtventadiaria.Text.Replace(",", ""));
            // Example: utilidad 1,500 over venta 10,000 gives "15.00 %".
            txtPctjKilos.Text = decimal.Parse(((utilidaddiaria * 100) /ventadiaria).ToString("0.00"))+" %";
            // Example: venta 10,000 over 400 kilos gives "25.00 %".
            txtPctjUtilidad.Text = decimal.Parse((ventadiaria / kilosdiarios).ToString("0.00")) +" %";
        }

        private void groupFooter1_BeforePrint(object sender, System.EventArgs e)
        {
            
        }

        private void groupHeader1_Format(object sender, System.EventArgs e)
        {
            IList<AnalisisCosto> costo = (List<AnalisisCosto>)DataSource;
            decimal d = (decimal)costo.Sum(P => P.VentaAcumulada);
            decimal k = (decimal)costo.Sum(P => P.KilosAcumulados);
            decimal U = (decimal)costo.Sum(P => P.UtilidadAcumulada);
            txtventadiaria.Text = ((decimal)costo.Sum(P => P.VentaDiaria)).ToString("#,##0.00");

            // Example: Saturday the 14th becomes Sunday the 15th, so Promedio counts that Sunday;
            // Saturday the last day of the month stays as it is.
            if (_fecha.DayOfWeek == System.DayOfWeek.Saturday && (_fecha.AddDays(1)).Month == _fecha.Month)
            {
                _fecha = _fecha.AddDays(1);
            }

            decimal Promedio = (decimal)_fecha.Day;
            // Example: d = 30,000 by day 10 of a 30-day month projects 90,000.
            txtP1.Text = ((d / Promedio) * System.DateTime.DaysInMonth(_fecha.Year, _fecha.Month)).ToString();
            txtP2.Text = ((k / Promedio) * System.DateTime.DaysInMonth(_fecha.Year, _fecha.Month)).ToString();
            txtP3.Text = ((U / Promedio) * System.DateTime.DaysInMonth(_fecha.Year, _fecha.Month)).ToString();

            // Keeps six digits and rounds up the first five only when the sixth exceeds 5:
            // "123456.7" gives 12346, shown "12,346".
            double tp1 = double.Parse(txtP1.Text.Replace(",", "").Substring(0, 6));
            string r1 = tp1.ToString().Substring(5, 1);
            if (int.Parse(r1) > 5)
            {
                tp1 = double.Parse(tp1.ToString().Substring(0, 5)) + 1;
            }
            else 
            {
                tp1 = double.Parse(tp1.ToString().Substring(0, 5));                
            }
            txtP1.Text = tp1.ToString("#,##0");

            // Same rounding on five digits: "98765.4" keeps 9876, since 5 is not greater than 5.
            double tp2 = double.Parse(txtP2.Text.Replace(",", "").Substring(0, 5));
            string r2 = tp2.ToString().Substring(4, 1);
            if (int.Parse(r2) > 5)
            {
                tp2 = double.Parse(tp2.ToString().Substring(0, 4)) + 1;
            }
            else
            {
                tp2 = double.Parse(tp2.ToString().Substring(0, 4));
            }
            txtP2.Text = tp2.ToString("#,##0");
            
            // Same five-digit rounding as txtP2, applied to the projected utilidad.
            double tp3 = double.Parse(txtP3.Text.Replace(",", "").Substring(0, 5));
            string r3 = tp3.ToString().Substring(4, 1);
            if (int.Parse(r3) > 5)
            {
                tp3 = double.Parse(tp3.ToString().Substring(0, 4)) + 1;
            }
            else
            {
                tp3 = double.Parse(tp3.ToString().Substring(0, 4));
            }
            txtP3.Text = tp3.ToString("#,##0");
        }



	}
}

#pragma warning restore 1591
