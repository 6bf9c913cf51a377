/*
 * Looks up the last-purchase cost for the article in the detail grid's current row, and also
 * handles a budget-closing step that emails a notice and reopens a grid row. The lookup posts to a
 * JSON service and finishes asynchronously. Its completion handler parses a pipe-separated reply
 * into a base price, a tax configuration and a discount, and stores the last two in the page
 * fields _impuestoActual and _descuentoActual. It then updates the row's cost label and edit
 * object, and optionally seeds the maximum estimated price. Work that needs the price belongs in
 * the callback, since the method returns before the reply arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using System.Net;
using Lite; 

using VelleLio.Silverlight;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.PIVOTSILVERLIGHT;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {

        /// <summary>
        /// When asignar is true, the maximum estimated price may be filled from the base price. The
        /// callback receives that price as its sender argument.
        /// </summary>
        private void TraerCostoUltimaCompra(string fecha, bool asignar, EventHandler callback)
        {
            // An empty Cantidad box counts as 0. Any other text goes straight to decimal.Parse.
            decimal cantidad = string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna("Cantidad")).Text) ? 0 : decimal.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna("Cantidad")).Text);
            busy_emitir_comprobantes_compras.IsBusy = true;
            WebClient wc = new WebClient();
            wc.UploadStringCompleted += new UploadStringCompletedEventHandler((s, a) =>
            {
                decimal PrecioBase_Actual, ImporteEstimado;
                PrecioBase_Actual = 0;
                ImporteEstimado = 0;
                // The reply is split on '|': part 0 is the price or "{success:false}", part 1 the
                // tax JSON, and part 2 the discount JSON. On failure the price stays 0 and both
                // stored configurations keep their earlier values.
                if (a.Result.Split('|')[0] != "{success:false}")
                {
                    PrecioBase_Actual = decimal.Parse(a.Result.Split('|')[0]);
                    if (ComprobanteActual.Proveedor != null && ComprobanteActual.Proveedor.Rfc != RFC_EXTRANJERO)
                    {
                        // Tax data is read only for suppliers whose Rfc differs from
                        // RFC_EXTRANJERO.
                        _impuestoActual = (ArticuloImpuestoAplicable)JsonManager.ConvertJsonToObject(typeof(ArticuloImpuestoAplicable), a.Result.Split('|')[1]);
                    }
                    // Backslashes and /Date(...)/ markers are rewritten into escaped form before
                    // the text is deserialized.
                    _descuentoActual = (PorcentajeDescuento)JsonManager.ConvertJsonToObject(typeof(PorcentajeDescuento), a.Result.Split('|')[2].Replace("\\", @"\\").Replace("/Date", @"\/Date").Replace(")/",@")\/"));
                }
                // Because _impuestoActual is a page field, a value left from an earlier lookup
                // also satisfies this check. On the error path, focus returns to Articulo and the
                // callback is never called.
                if (ComprobanteActual.Proveedor != null && _impuestoActual == null && ComprobanteActual.Proveedor.Rfc != RFC_EXTRANJERO)
                {
                    CajaAlerta.Mostrar("No se encontro un precio base y configuración de Impuestos en el rango de la fecha "+fecha+", verifique la configuración del Artículo/Servicio.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones._Aceptar, new EventHandler((sen,arg)=>{
                        ((CajaTexto)gridDetalle.ObtenerControlColumna("Articulo")).Foco();
                    }),"");                    
                    busy_emitir_comprobantes_compras.IsBusy = false;
                    return;
                }
                if (_impuestoActual != null)
                {
                    // The base price is copied onto the tax configuration so later code can read
                    // it from there.
                    _impuestoActual.PrecioBase = PrecioBase_Actual;
                }
                ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna("CostoUltimaCompra")).Text = (ImporteEstimado).ToString();
                if (gridDetalle.EsEdicion && ObtenerDetalleEdicion() != null)
                {
                    ObtenerDetalleEdicion().CostoUltimaCompra = ImporteEstimado;
                }

                if (asignar)
                {
                    // Only an empty field, or one whose text parses to 0 (for example "0.00"), is
                    // overwritten. A value such as "12.5" is kept.
                    if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna("PrecioMaximoEstimado")).Text))
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna("PrecioMaximoEstimado")).Text = PrecioBase_Actual.ToString();
                    }
                    else if (decimal.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna("PrecioMaximoEstimado")).Text).Equals(0))
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna("PrecioMaximoEstimado")).Text = PrecioBase_Actual.ToString();
                    }
                }
                if (callback != null)
                    callback(PrecioBase_Actual, new EventArgs());
            });
            // The posted body looks like "t=5|17|<fecha>|3", holding supplier Id, product Id, date
            // and quantity. The address is relative to localhost.LiteHost.
            wc.UploadStringAsync(new Uri(localhost.LiteHost + "Servicios/JSON/Compra.svc/TraerCostoUltimaCompra", UriKind.Relative), "t=" + ComprobanteActual.Proveedor.Id + "|" + ((gridDetalle.ObtenerProductoAServicio() as ListaCompraDetalle).Producto.Id) + "|" + (fecha) + "|" + cantidad);
        }


        bool resultado;
        /// <summary>
        /// When both copy fields are filled, an HTML table with the origin Serie/Folio is appended
        /// to mensajeC before the mail is sent.
        /// </summary>
        private void ConfirmarCierrePresupuestos(string mensajeC, int renglon, bool _sihuboCasos, string mensaje)
        {
            string hhh = "";
            if (!string.IsNullOrEmpty(cboSerieCopia.Text) && !string.IsNullOrEmpty(txtFolioCopia.Text))
            {
                mensaje += " \r\r ";
                mensaje += "  ";
                hhh += "<font size=2>Documento Origen</font> <TABLE BORDER = 1 width=600> <tbody>";
                hhh += "<tr><TD WIDTH=200> <font size=2>";
                hhh += "Documento Origen SERIE/FOLIO : " + cboSerieCopia.Text + txtFolioCopia.Text;
                hhh += "</font></TD>  </tr>";
                hhh += "</tbody> </TABLE>";
            }

            EnviarCorreoElectronicoAutomaticoPresupuestos(mensajeC + " "+hhh) ;

            // The given row is reopened for editing, and resultado is cleared.
            gridDetalle.IniciarEdicion(renglon);
            resultado = false;
            _sihuboCasos = false;
        }
    }
}
