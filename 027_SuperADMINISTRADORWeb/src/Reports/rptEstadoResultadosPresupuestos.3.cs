/*
 * Formats the budget income-statement report as ActiveReports raises its format events. The rubro,
 * sub-rubro and sub-sub-rubro group headers are hidden, and their total boxes lose their bottom
 * border. Each detail row works out its share of total sales and its budget variation for both
 * periods, passes the figures to the shared box-formatting helpers, and then applies the column
 * visibility rules. The rubro header resets _saltoSubRubro, so each new rubro starts with that
 * flag cleared. The other handlers act only when DataSource is a non-empty List<Object>.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using System.Drawing.Drawing2D;
using DataDynamics.ActiveReports.Export.Pdf;
using System.Drawing.Imaging;
using System.Drawing;
using VelleLio;
using System.Xml.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosPresupuestos : DataDynamics.ActiveReports.ActiveReport
    {
        #region Private

        /// <summary>
        /// Sub-rubro total boxes, whose bottom border the sub-rubro header clears each time it
        /// formats.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalSubRubro;
        private DataDynamics.ActiveReports.TextBox txtTotalActualSubRubro;

        #endregion Private

        #region Events

        private void ghRubro_Format(object sender, EventArgs e)
        {
            // The rubro header is never shown, so this handler only resets per-group state and
            // borders.
            ghRubro.Visible = false;

            _saltoSubRubro = false;

            txtTotalRubro.Border.BottomStyle = BorderLineStyle.None;
            txtTotalActualRubro.Border.BottomStyle = BorderLineStyle.None;
        }

        private void ghSubRubro_Format(object sender, EventArgs e)
        {
            // The direct cast throws if DataSource is another type, and a null or empty list
            // leaves the header untouched.
            List<Object> _lista = (List<Object>)this.DataSource;
            if (_lista != null)
            {
                if (_lista.Count > 0)
                {
                    ghSubRubro.Visible = false;

                    if (ghSubRubro.Visible == true)
                    {
                        txtSubRubroNombre.Location = new PointF(txtSubRubroNombre.Location.X, _saltoSubRubro == false ? 0 : 0.11f);
                        ghSubRubro.Height = _saltoSubRubro ? 0.25f : 0.14f;
                        _saltoSubRubro = true;
                    }
                    txtTotalSubRubro.Border.BottomStyle = BorderLineStyle.None;
                    txtTotalActualSubRubro.Border.BottomStyle = BorderLineStyle.None;
                }
            }
        }

        private void ghSubSubRubro_Format(object sender, EventArgs e)
        {
            List<Object> _lista = (List<Object>)this.DataSource;
            if (_lista != null)
            {
                if (_lista.Count > 0)
                {
                    // Like the other group headers, this one is hidden and only its percentage
                    // boxes are reset.
                    ghSubSubRubro.Visible = false;
                    txtSubSubRubroPorcentaje.Border.BottomStyle = BorderLineStyle.None;
                    txtSubSubRubroPorcentajeActual.Border.BottomStyle = BorderLineStyle.None;
                }
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            List<Object> _lista = (List<Object>)this.DataSource;
            if (_lista != null)
            {
                if (_lista.Count > 0)
                {
                    // SE CALCULAN LOS PORCENTAJES
                    var _porcentaje = _totalVentas == 0 ? 0 : (Convert.ToDecimal(txtImporteValue.Value) * 100) / _totalVentas;
                    // Each period's amount is taken as a percentage of that period's sales total:
                    // 250 against a total of 1000 gives 25, and a zero total gives 0 rather than
                    // dividing by zero.
                    var _porcentajeActual = _totalVentasActual == 0 ? 0 : (Convert.ToDecimal(txtImporteActualValue.Value) * 100) / _totalVentasActual;
                    List<decimal> _importesPorcentaje = new List<decimal>() { _porcentaje, _porcentajeActual };

                    FormatosCajasPorcentaje(_importesPorcentaje, new List<TextBox>() { txtPorcentaje, txtPorcentajeActual });

                    // SE CALCULAN LAS VARIACIONES
                    decimal _presupuesto = Convert.ToDecimal(txtImporteValuePresupuesto.Value);
                    // When the report is not comparative, the actual amounts and the variations
                    // are forced to 0, so only the budget figures carry values.
                    decimal _importe = _parametros.esComparativo ? Convert.ToDecimal(txtImporteValue.Value) : 0;
                    decimal _variacion = 0;

                    decimal _presupuestoActual = Convert.ToDecimal(txtImporteActualValuePresupuesto.Value);
                    decimal _importeActual = _parametros.esComparativo ? Convert.ToDecimal(txtImporteActualValue.Value) : 0;
                    decimal _variacionActual = 0;
                    // Variation is budget minus actual, so a budget of 500 against 420 spent gives
                    // 80, and overspending comes out negative.
                    _variacion = _parametros.esComparativo ? _presupuesto - _importe : 0;
                    _variacionActual = _parametros.esComparativo ? _presupuestoActual - _importeActual : 0;
                    // SE ALMACENAN LOS IMPORTES
                    List<decimal> _importes = new List<decimal>() { _presupuesto, _importe, _variacion, _presupuestoActual, _importeActual, _variacionActual };
                    // SE APLICAN FORMATOS
                    FormatosCajas(_importes, new List<TextBox>() { txtImportePresupuesto, txtImporte, txtImporteVariacion, txtImporteActualPresupuesto, txtImporteActual, txtImporteActualVariacion });

                    // Percentages are shown only in comparative mode, and only when
                    // NoMostrarPorcentajes is off.
                    txtPorcentaje.Visible = _parametros.esComparativo ? !_parametros.NoMostrarPorcentajes : false;
                    txtPorcentajeActual.Visible = _parametros.esComparativo ? !_parametros.NoMostrarPorcentajes : false;

                    // Applied after every box in the row has its value, format and percentage
                    // visibility set.
                    MostrarOcultarColumnas();
                }
            }
        }

        #endregion Events
    }
}
