/*
 * Builds the daily sales report's group-footer totals and positions them each time the footer is
 * formatted. Each total comes as a pair of collections: a NoVentas list that fills the main
 * subreport, and a second list that gets its own "Total Ventas Netas" subreport only when its
 * SubTotal sum differs from the first. Each hidden subreport moves the controls below it up, so no
 * empty gap is left. The handler reads state set elsewhere on the partial class: these
 * collections, the seven-entry total arrays, usarTotalesKilos and folioFalt.
 */
using System;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentas.
    /// </summary>
    public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Handles the three pairs in order: period, previous monthly, current monthly. Vertical
        /// shifts add up: with one period entry and all three pairs equal, subRptTotalPeriodo and
        /// subReport3 each move up 0.78 + 0.28 + 0.28 = 1.34.
        /// </summary>
        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // With one period entry or none, the period subreports and the footer itself are
            // hidden. Everything below, including txtFolioFalt and lblFolioFalt, moves up 0.78.
            if (PeriodoVentasNoVentas.Count>1)
            {
                subRptDiarioVentaAcumulado sr = new subRptDiarioVentaAcumulado("Total Del Día/Período", 0, 0, usarTotalesKilos);
                sr.DataSource = PeriodoVentasNoVentas;
                subRptPeriodo.Report = sr;
            }
            else 
            {
                subRptPeriodo.Visible = false;
                subReport1.Visible = false;
                groupFooter1.Visible = false;
                subRptAcumulado.Location = new System.Drawing.PointF(subRptAcumulado.Location.X, subRptAcumulado.Location.Y - 0.78f);
                subReport2.Location = new System.Drawing.PointF(subReport2.Location.X, subReport2.Location.Y - 0.78f);
                subRptTotalPeriodo.Location = new System.Drawing.PointF(subRptTotalPeriodo.Location.X, subRptTotalPeriodo.Location.Y - 0.78f);
                subReport3.Location = new System.Drawing.PointF(subReport3.Location.X, subReport3.Location.Y - 0.78f);

                txtFolioFalt.Location = new System.Drawing.PointF(txtFolioFalt.Location.X, txtFolioFalt.Location.Y - 0.78f);
                lblFolioFalt.Location = new System.Drawing.PointF(lblFolioFalt.Location.X, lblFolioFalt.Location.Y - 0.78f);
            }

            // Sum of an empty sequence is 0, so two empty lists also count as equal. In that case
            // subReport1 is hidden and the three subreports below it move up 0.28.
            if (PeriodoVenta.Sum(p => p.SubTotal) == PeriodoVentasNoVentas.Sum(p => p.SubTotal))
            {
                subReport1.Visible = false;

                subRptAcumulado.Location = new System.Drawing.PointF(subRptAcumulado.Location.X, subRptAcumulado.Location.Y - 0.28f);
                subReport2.Location = new System.Drawing.PointF(subReport2.Location.X, subReport2.Location.Y - 0.28f);
                subRptTotalPeriodo.Location = new System.Drawing.PointF(subRptTotalPeriodo.Location.X, subRptTotalPeriodo.Location.Y - 0.28f);
                subReport3.Location = new System.Drawing.PointF(subReport3.Location.X, subReport3.Location.Y - 0.28f);
            }
            else
            {
                subRptDiarioVentaAcumulado sr1 = new subRptDiarioVentaAcumulado("Total Ventas Netas",1,1, usarTotalesKilos);
                sr1.DataSource = PeriodoVenta;
                subReport1.Report = sr1;
            }

            // Attached on every call, whatever the branches above decided.
            subRptDiarioVentaAcumulado sr2 = new subRptDiarioVentaAcumulado("Total Acumulado Mensual (Anterior)",0,0, usarTotalesKilos);
            sr2.DataSource = AcumuladoVentasNoVentas;
            subRptAcumulado.Report = sr2;

            // Same rule as the period pair, but only the two controls below subReport2 need
            // moving.
            if (AcumuladoVenta.Sum(p => p.SubTotal) == AcumuladoVentasNoVentas.Sum(p => p.SubTotal))
            {
                subRptTotalPeriodo.Location = new System.Drawing.PointF(subRptTotalPeriodo.Location.X, subRptTotalPeriodo.Location.Y - 0.28f);
                subReport3.Location = new System.Drawing.PointF(subReport3.Location.X, subReport3.Location.Y - 0.28f);
                subReport2.Visible = false;
            }
            else
            {
                subRptDiarioVentaAcumulado sr3 = new subRptDiarioVentaAcumulado("Total Ventas Netas ",1,1, usarTotalesKilos);
                sr3.DataSource = AcumuladoVenta;
                subReport2.Report = sr3;
            }
            
            subRptDiarioVentaAcumulado sr4 = new subRptDiarioVentaAcumulado("Total Acumulado Mensual (Actual)",0,0, usarTotalesKilos);
            sr4.DataSource = TotalVentaNoVentas;
            subRptTotalPeriodo.Report = sr4;
            
            // Last pair, so hiding subReport3 needs no repositioning.
            if (TotalVenta.Sum(p => p.SubTotal) == TotalVentaNoVentas.Sum(p => p.SubTotal))
            {
                subReport3.Visible = false;
            }
            else
            {
                subRptDiarioVentaAcumulado sr5 = new subRptDiarioVentaAcumulado("Total Ventas Netas",1,1, usarTotalesKilos);
                sr5.DataSource = TotalVenta;
                subReport3.Report = sr5;
            }
            
            decimal _totalsubTotalPeriodosin = 0;
            decimal _totalIvasin = 0;
            decimal _totalPeriodosin = 0;
            decimal _totalsubTotalPeriodoAcumsin = 0;
            decimal _totalIvaAcumsin = 0;
            decimal _totalPeriodoAcumsin = 0;

            //totales sin notaventas
            for (int i = 0; i < 7; i++)
            {
                // Exactly seven entries are read from each array, so _totalsubTotalPeriodo,
                // _totalIva and _totalPeriodo need at least seven elements; otherwise an
                // IndexOutOfRangeException is thrown.
                _totalsubTotalPeriodosin += _totalsubTotalPeriodo[i];
                _totalIvasin += _totalIva[i];
                _totalPeriodosin += _totalPeriodo[i];
            }
            for (int i = 0; i < 7; i++)
            {
                // Same seven-element requirement for the Acum arrays.
                _totalsubTotalPeriodoAcumsin += _totalsubTotalPeriodoAcum[i];
                _totalIvaAcumsin += _totalIvaAcum[i];
                _totalPeriodoAcumsin += _totalPeriodoAcum[i];
            }
            // Only an exact empty string hides both folio controls and trims 0.14 from the footer
            // height. A null folioFalt goes to the else branch.
            if (folioFalt == "")
            {
                lblFolioFalt.Visible = false;
                txtFolioFalt.Visible = false;
                groupFooter1.Height = groupFooter1.Height - 0.14f;
            }
            else
            {
                txtFolioFalt.Text = folioFalt;
            }
            // FIN FOLIOS FALTANTES  
        }      

       
    }
}
