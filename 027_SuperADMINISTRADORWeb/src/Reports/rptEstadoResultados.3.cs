/*
 * Format-event handlers for the report's group headers and detail section. Each group header hides
 * itself and clears the bottom border of its total boxes. The rubro header also resets
 * _saltoSubRubro for the new group. The detail handler expresses each row's two amounts as
 * percentages of _totalVentas and _totalVentasActual and hands values and boxes to the formatting
 * helpers. It then applies the parameter that hides percentage columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptEstadoResultados.
    /// </summary>
    public partial class rptEstadoResultados : ActiveReport
    {
        private void ghRubro_Format(object sender, EventArgs e)
        {
            ghRubro.Visible = false;
            // Reset per rubro group, so subgroup layout starts from its default state at every new
            // rubro.
            _saltoSubRubro = false;

            txtTotalRubro.Border.BottomStyle = BorderLineStyle.None;
            txtTotalActualRubro.Border.BottomStyle = BorderLineStyle.None;
        }

        private void ghSubRubro_Format(object sender, EventArgs e)
        {
            var listado = (List<object>)DataSource;
            // Cast fails with an exception if DataSource is not a List<object>; a null or empty
            // list leaves the header untouched.
            if (listado == null) return;
            if (listado.Count <= 0) return;

            ghSubRubro.Visible = false;
            if (ghSubRubro.Visible)
            {
                txtSubRubroNombre.Location = !_saltoSubRubro ? new PointF(txtSubRubroNombre.Location.X, 0f) : new PointF(txtSubRubroNombre.Location.X, 0.11f);
                ghSubRubro.Height = _saltoSubRubro ? 0.25f : 0.14f;
                _saltoSubRubro = true;
            }

            txtTotalSubRubro.Border.BottomStyle = BorderLineStyle.None;
            txtTotalActualSubRubro.Border.BottomStyle = BorderLineStyle.None;
        }

        private void ghSubSubRubro_Format(object sender, EventArgs e)
        {
            var listado = (List<object>)DataSource;
            if (listado == null) return;
            if (listado.Count <= 0) return;

            ghSubSubRubro.Visible = false;

            txtSubSubRubroPorcentaje.Border.BottomStyle = BorderLineStyle.None;
            txtSubSubRubroPorcentajeActual.Border.BottomStyle = BorderLineStyle.None;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            var listado = (List<object>)DataSource;
            if (listado == null) return;
            if (listado.Count <= 0) return;

            // Share of total sales, e.g. importe 250 over _totalVentas 1000 gives 25; a zero total
            // yields 0 instead of dividing by zero.
            var porcentaje = _totalVentas == 0 ? 0 : (Convert.ToDecimal(txtImporteValue.Value) * 100) / _totalVentas;
            var porcentajeActual = _totalVentasActual == 0 ? 0 : (Convert.ToDecimal(txtImporteActualValue.Value) * 100) / _totalVentasActual;

            List<Decimal> listadoPorcentajes = new List<decimal>{ porcentaje, porcentajeActual };
            // Values and text boxes are listed in the same order, the plain amount first and the
            // Actual one second.
            FormatosCajasPorcentaje(listadoPorcentajes, new List<TextBox>{txtPorcentaje, txtPorcentajeActual});

            List<Decimal> listadoValores = new List<decimal> { Convert.ToDecimal((txtImporteValue.Value)), Convert.ToDecimal((txtImporteActualValue.Value)) };
            FormatosCajas(listadoValores, new List<TextBox> { txtImporte, txtImporteActual });

            // Set after formatting, so the parameter alone decides whether the percentage boxes
            // show.
            txtPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
            txtPorcentajeActual.Visible = !_parametros.NoMostrarPorcentajes;

            MostrarOcultarColumnas();
        }
    }
}
