/*
 * Takes the measurements entered for a purchase detail line and turns them into its quantity and
 * description text. It also asks the server whether a fuel-load control record tied to a purchase
 * should be removed. The fuel-load check reports its answer through a caller-supplied callback.
 * The formula handler reads and edits the detail currently being edited, taken from
 * ObtenerDetalleEdicion(), and the detail grid's column 4 text box.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Plugins;
using System.Windows.Controls.Primitives;
using Divelements.SandGrid;
using System.Xml.Linq;
using SuperADMINISTRADOR.Modelo.Persistencia.Datos.Administracion.Contabilidad.Directory;
using Divelements.PolyForm;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Proyectos;
using System.Windows.Printing;
using System.Windows.Resources;
using System.IO.IsolatedStorage;
using SuperADMINISTRADOR.Modelo.Persistencia.Datos.Administracion.CuentasPorCobrar.LogicaNegocio;
using SuperADMINISTRADOR.Modelo.Persistencia.Datos.Administracion.CuentasPorCobrar;
using SuperADMINISTRADOR.Modelo.Persistencia.Datos.Administracion.Contabilidad.LogicaNegocio;

#endregion

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region Métodos de Encapsulación

        /// <summary>
        /// Sends the request asynchronously and returns at once, so the caller learns the result
        /// only through callback.
        /// </summary>
        private void ValidaryEliminarControldeCargadeCombustible(int idEmpresa, int idSucursal, string serie, long folio, string fechaCompra, long idCompra, EventHandler callback)
        {
            bool resultado = true;

            AjaxRequest updateVehiculo = new AjaxRequest
            {
                Uri = "Ventas/ValidaryEliminarControldeCargadeCombustible",
                Params = new Dictionary<string, object> {
                    {"idEmpresa", idEmpresa},
                    {"idSucursal", idSucursal},                                        
                    {"serie", serie},
                    {"folio", folio},
                    {"fechaCompra", fechaCompra},
                    {"idCompra", ComprobanteActual.Id}
                },
                AjaxResponse = (ss, aa) =>
                {
                    // When the response has no result, callback is never invoked.
                    if (aa.Result != null)
                    {
                        resultado = Convert.ToBoolean(aa.Result);

                        // The server's answer, converted to bool, is passed as the callback's
                        // sender argument, with null event args.
                        callback(resultado, null);
                    }
                   

                }
            };
            // The busy_emitir_comprobantes_compras indicator is handed to the request.
            updateVehiculo.Request(busy_emitir_comprobantes_compras);

        }
        #endregion
        private void panelVehiculo_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Receives a Formula as sender when measurements are accepted, or null when they are
        /// dismissed.
        /// </summary>
        private void vsj(object s, EventArgs a)
        {
            if (s != null)
            {
                Formula dato = (Formula)s;

                decimal valorCalculado = 0;
                // A zero thickness counts as 1. Example: thickness 0, width 2, length 3, divisor
                // 12 and 4 pieces gives 1*2*3/12*4 = 2. With no positive divisor, the product is
                // not divided.
                if (ObtenerDetalleEdicion().Articulo.FactorDivisorFormula > 0)
                { valorCalculado = Math.Round(((dato.Grosor == 0 ? 1 : dato.Grosor) * dato.Ancho * dato.Largo / ObtenerDetalleEdicion().Articulo.FactorDivisorFormula) * dato.Piezas, 2); }
                else { valorCalculado = Math.Round((dato.Grosor == 0 ? 1 : dato.Grosor) * dato.Ancho * dato.Largo * dato.Piezas, 2); }
                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text = valorCalculado.ToString();

                if (ObtenerDetalleEdicion().Articulo.ImprimirMedidasFormula)
                {
                    // Medidas holds the last appended text before the '|', so it is removed first
                    // to keep repeated edits from piling up.
                    if (!string.IsNullOrEmpty(ObtenerDetalleEdicion().Medidas))
                    {
                        ObtenerDetalleEdicion().Descripcion = ObtenerDetalleEdicion().Descripcion.Replace(ObtenerDetalleEdicion().Medidas.Split('|')[0], "");
                    }
                    // Thickness appears only when positive. For the example, medidas is "2X3" and
                    // the appended text is "  (4 PIEZAS 2X3)".
                    var medidas = (dato.Grosor > 0.0m ? dato.Grosor.ToString("0.##") + "X" : "") + dato.Ancho.ToString("0.##") + "X" + dato.Largo.ToString("0.##");
                    var descripcionNueva = string.Format("  ({0} {1} {2})", dato.Piezas, (dato.Piezas > 1 ? "PIEZAS" : "PIEZA"), medidas);
                    if (ObtenerDetalleEdicion().DescripcionConvercion != null)
                    {
                        ObtenerDetalleEdicion().Descripcion = ObtenerDetalleEdicion().Descripcion.Replace(ObtenerDetalleEdicion().DescripcionConvercion, "");
                    }
                    ObtenerDetalleEdicion().Descripcion += descripcionNueva;
                    ObtenerDetalleEdicion().DescripcionConvercion = descripcionNueva;
                    // Keeps the appended text and the bare measurements, joined by '|', for the
                    // next removal.
                    ObtenerDetalleEdicion().Medidas = descripcionNueva + "|" + medidas;
                }
                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
            }
            else
            {
                // Without a formula, the measurement panel closes and focus returns to the
                // quantity box.
                panelMedidas.Visibility = Visibility.Collapsed;
                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
            }

        }       
    }
}
