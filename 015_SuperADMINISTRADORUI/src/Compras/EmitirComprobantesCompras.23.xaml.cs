/*
 * Event handlers for the purchase-voucher emission page. They recalculate detail-line costs after
 * discounts, reload the detail grid from the current voucher or from a server result produced from
 * an XML, move focus after short timer delays, and open the exchange-rate screen. Most
 * recalculation paths chain ProcesarTodosImpuestos, then ColocarSubtotales, then CalcularCostos
 * through callbacks, so each step starts only after the previous one has finished. They share
 * ComprobanteActual, gridDetalle.FuenteDatos and the busy indicator, which is set before a chain
 * and cleared in its last callback or by a timer.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.SuperCALCULADORA.Control;
using VelleLio.ToolBar.Botones;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Ink;
using System.Windows.Controls.DataVisualization.Charting;
using SLVisifire.Charts;
using VelleLio.Base.Security;


#endregion



namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region Metodos

        /// <summary>
        /// Works in two modes: while a grid row is being edited, only that row receives the
        /// comma-separated extra discounts and focus moves to column 8; otherwise every row of the
        /// detail list is recalculated.
        /// </summary>
        private void AplicarDescuentosAdicionales(object s, EventArgs a)
        {
            // In edit mode it returns early, so no subtotals are recalculated and the busy
            // indicator is never set.
            if (this.gridDetalle.EsEdicion)
            {
                this.brdSegundoDescuento.Visibility = System.Windows.Visibility.Collapsed;
                ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Foco(1);
                this.ObtenerDetalleEdicion().DescuentoUnidadMedida1Extras = this.txtDescuentosAdicionales.Text;
                ((Etiqueta)this.gridDetalle.ObtenerControlColumna(9)).Text = this.txtDescuentosAdicionales.Text;
                return;
                 
            }

            this.busy_emitir_comprobantes_compras.IsBusy = true; 
            //En el evento se calcula la suma (SEGUN los descuentos dados) y se coloca al subtotal y costo
            this.brdSegundoDescuento.Visibility = System.Windows.Visibility.Collapsed;
            decimal descto2 = 0;
            // The extra discounts are comma-separated percentages. An empty text still splits into
            // one empty entry, so the inner loop runs at least once and Subtotal and Costo are
            // always assigned.
            String[] descuento2Temp = this.txtDescuentosAdicionales.Text.Split(',');

            for (int t = 0; t < ((ListaCompraDetalle)this.gridDetalle.FuenteDatos).Count; t++)
            {

                decimal subtotal = ((ListaCompraDetalle)this.gridDetalle.FuenteDatos)[t].PrecioBase;
                decimal equi = ((ListaCompraDetalle)this.gridDetalle.FuenteDatos)[t].Cantidad1;
                // descto is read before the row's discount is replaced from txtDescuentos, so the
                // reduction below uses the row's earlier percentage.
                decimal descto = ((ListaCompraDetalle)this.gridDetalle.FuenteDatos)[t].DescuentoUnidadMedida1;
                ((ListaCompraDetalle)this.gridDetalle.FuenteDatos)[t].DescuentoUnidadMedida1Extras = this.txtDescuentosAdicionales.Text;
                if (this.txtDescuentos.Text != "")
                {
                    ((ListaCompraDetalle)this.gridDetalle.FuenteDatos)[t].DescuentoUnidadMedida1 = Decimal.Parse(this.txtDescuentos.Text);
                }
                // Example: PrecioBase 100 with a 10% discount gives 90.
                subtotal -= subtotal * (descto / 100);
                
                foreach (String desc2 in descuento2Temp)
                {
                    descto2 = Decimal.Parse(string.IsNullOrEmpty(desc2) ? "0" : desc2);
                    // Extra discounts compound on the already reduced price. With "5,2" the 90
                    // becomes 85.5 and then 83.79, so Costo is 83.79 and, with Cantidad1 3,
                    // Subtotal is 251.37. An empty entry parses as 0 and leaves the price
                    // unchanged.
                    subtotal -= subtotal * (descto2 / 100);
                    ((ListaCompraDetalle)this.gridDetalle.FuenteDatos)[t].Subtotal = equi * subtotal;
                    ((ListaCompraDetalle)this.gridDetalle.FuenteDatos)[t].Costo = subtotal;
                }
            }
            // The voucher takes the modified list, and the grid is then rebound to the list
            // ObtenerListaDatos returns.
            this.ComprobanteActual.Detalle = (ListaCompraDetalle)this.gridDetalle.FuenteDatos;
            this.gridDetalle.FuenteDatos = (ListaCompraDetalle)gridDetalle.ObtenerListaDatos();
            this.CambiarImagenAnexarXML(((Core.Compra)this.LayoutRoot_Fuente.DataContext).TieneXML);


            // The busy indicator is cleared only in the innermost callback, after taxes, subtotals
            // and costs have all been processed.
            ProcesarTodosImpuestos(0, (aa, ss) =>
            {
                this.ColocarSubtotales(false, (aaa, sss) =>
                {
                    this.CalcularCostos(null, null);
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                });
            });
        }

        /// <summary>
        /// Opens the exchange-rate screen only when both an issue date and a currency are chosen.
        /// The parameter is the date as yyyyMMdd, a "|", then the currency id, for example the date
        /// digits followed by "|2".
        /// </summary>
        private void AbrirTiposCambio(object s, EventArgs a)
        {            
            if (this.txtFechaEmision.Fecha != null && this.cboMoneda.SelectedId != 0)
            {
                String[] datosPasar = { this.txtFechaEmision.Fecha.Value.ToString("yyyyMMdd"), "|", this.cboMoneda.SelectedId.ToString() };
                this.Principal.AbrirPantalla("Tipos de Cambio", true, null, String.Join("", datosPasar));
            }
        }

        /// <summary>
        /// Turns the global discount amount into a percentage of the summed line subtotals, rounded
        /// to 8 decimals. For example, 1,000 over 50,000 gives 2.
        /// </summary>
        private void RecalcularDescuentoGeneral(object s, EventArgs a)
        {
            this.ComprobanteActual.Detalle = this.gridDetalle.ObtenerListaDatos();
            if (ComprobanteActual.Detalle.Count > 0)
            {
                decimal porcDescuentoGralGral = 0;
                if (ComprobanteActual.ImporteDescuentoGen > 0)
                {
                    porcDescuentoGralGral = Math.Round(ComprobanteActual.ImporteDescuentoGen * 100 / ComprobanteActual.Detalle.Sum(p => p.Subtotal), 8);
                    //Metodo no. 2 (Dividir el costo del descuento entre el total (100%) sin IVA por 100: 1,000/50,000 * 100 )
                    AplicarDescuentoGlobal(0);
                    // The percentage is computed from subtotals read before either
                    // AplicarDescuentoGlobal call.
                    AplicarDescuentoGlobal(porcDescuentoGralGral);
                }
            }

            // The tax, subtotal and cost chain runs even when there are no lines or no global
            // discount.
            this.ProcesarTodosImpuestos(0, (aaa, sss) => this.ColocarSubtotales(false, (aass, ssaa) =>{ this.CalcularCostos(null, null); }));
        }

        private void EnfocarCapturaInicial(object aa, EventArgs ss)
        {
            this.txtFolio.CancelarNavegacion = false;
            // Focus moves after one second, so the controls are ready to take it. For the SOLTEDEX
            // case the copy-document combo gets focus. For comprobante subtype 1 the destination
            // branch gets it, and in all other cases the supplier field does.
            Tools.TimerUnaSolaVez(1000, (se, ar) => {
                if (EsSOLTEDEX())
                    this.cboComprobanteCopia.Foco(0);
                else
                {
                    if (_tipodetipoComprobante == 1)
                    {
                        this.cboSucursalDestino.Foco(1);
                    }
                    else this.txtProveedor.Foco(1);
                }
            });


        }

        /// <summary>
        /// Searches suppliers with an empty key. Once that completes, it shows the other-charges
        /// grid, calls ModificarBarra(false) and applies the same delayed focus rules as
        /// EnfocarCapturaInicial, so a change to those rules must be made in both places.
        /// </summary>
        private void BuscarProveedorYEnfocar(object aaa, EventArgs sss)
        {
            BuscarProveedor("", (aa, ss) =>
            {
                MostrarGridOtrosCargos();
                this.Pbase.ObtenerBarraBotones().ModificarBarra(false);

                this.txtFolio.CancelarNavegacion = false;
                Tools.TimerUnaSolaVez(1000, (se, ar) => {
                    if (EsSOLTEDEX())
                        this.cboComprobanteCopia.Foco(0);
                    else
                    {
                        if (_tipodetipoComprobante == 1)
                        {
                            this.cboSucursalDestino.Foco(1);
                        }
                        else this.txtProveedor.Foco(1);
                    }
                });

            }, true);
        }


        /// <summary>
        /// Static no-op handler for places that require a callback but need no action.
        /// </summary>
        private static void EventoSinAccion(object sa, EventArgs saa)
        {

        }

        /// <summary>
        /// Fills the header controls from ComprobanteActual. The series is selected by its Clave
        /// and its information is reloaded. The copy type falls back to Id 0 when the voucher has
        /// none.
        /// </summary>
        private void MostrarDatosComprobante(object s, EventArgs a)
        {
            this.HabilitarBotonVistaPrevia();

            this.cboSerie.SelectByProperty("Clave", this.ComprobanteActual.Serie, true);
            BuscarInformacionSerie(false, null);


            this.cboSerieCopia.SelectByProperty("Clave", this.ComprobanteActual.SerieDocumentoCopia, true);
            if (this.ComprobanteActual.TipoComprobanteCompraCopia != null)
            {
                this.cboComprobanteCopia.SelectedId = this.ComprobanteActual.TipoComprobanteCompraCopia.Id;
            }
            else
            {
                this.cboComprobanteCopia.SelectedId = 0;
            }

            ColocarEstatusOrdenCompra(this.ComprobanteActual);
            ColocarSubtotales(false, null);
            MostrarGridOtrosCargos();
            // The copy folio is written only when positive; otherwise the text box keeps whatever
            // it held.
            if (this.ComprobanteActual.FolioDocumentoCopia > 0)
            {
                txtFolioCopia.Text = this.ComprobanteActual.FolioDocumentoCopia.ToString();
            }
        }

        /// <summary>
        /// Rebinds the grid to the voucher detail, updates both XML icons (the credit-note icon
        /// when UUIDsNota is non-empty) and the subtotals, then clears the busy indicator after 500
        /// ms.
        /// </summary>
        private void RefrescarDetalleComprobante(object s, EventArgs a)
        {
            this.gridDetalle.FuenteDatos = this.ComprobanteActual.Detalle;
            this.CambiarImagenAnexarXML(((Core.Compra)this.LayoutRoot_Fuente.DataContext).TieneXML);
            this.CambiarImagenAnexarXMLNC(!String.IsNullOrEmpty(((Core.Compra)this.LayoutRoot_Fuente.DataContext).UUIDsNota));

            this.ColocarSubtotales(false, null);
            Tools.TimerUnaSolaVez(500, (ss, aa) =>
            {
                this.busy_emitir_comprobantes_compras.IsBusy = false;               
            });
        }

        /// <summary>
        /// Same steps and timing as RefrescarDetalleComprobante.
        /// </summary>
        private void RefrescarDetalleComprobanteCargado(object s, EventArgs a)
        {
            this.gridDetalle.FuenteDatos = this.ComprobanteActual.Detalle;
            this.CambiarImagenAnexarXML(((Core.Compra)this.LayoutRoot_Fuente.DataContext).TieneXML);
            this.CambiarImagenAnexarXMLNC(!String.IsNullOrEmpty(((Core.Compra)this.LayoutRoot_Fuente.DataContext).UUIDsNota));
            this.ColocarSubtotales(false, null);
            Tools.TimerUnaSolaVez(500, (ss, aa) =>
            {
                this.busy_emitir_comprobantes_compras.IsBusy = false;               
            });
        }

        /// <summary>
        /// Re-enables grid editing and puts focus on the column 4 text box.
        /// </summary>
        private void ReanudarEdicionDetalle(object s, EventArgs a)
        {
            this.gridDetalle.CancelarEdicion = false;
            ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Foco(1);
        }

        /// <summary>
        /// Handles the server reply after a detail is loaded from XML. The Base64-decoded message
        /// holds two parts separated by '¬': part 0 is the JSON detail list and part 1 is the text
        /// of the articles that were not found.
        /// </summary>
        private void CargarDetalleXmlCompletado(object s, UploadStringCompletedEventArgs a)
        {
            // The busy indicator is cleared first and is set again only if the recalculation below
            // runs.
            busy_emitir_comprobantes_compras.IsBusy = false;

            var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
            ListaCompraDetalle listaDetalle;

            String detalleString = EncryptionHelper.Base64Decode(serverResult.message).Split('¬')[0];

            listaDetalle = (ListaCompraDetalle)JsonManager.ConvertJsonToObject(typeof(ListaCompraDetalle), detalleString);

            panelArticulosNoReg.txtArticulosNoEncontrados.Text = EncryptionHelper.Base64Decode(serverResult.message).Split('¬')[1].ToString();

            this.gridDetalle.FuenteDatos = listaDetalle;
            this.CambiarImagenAnexarXML(((Core.Compra)this.LayoutRoot_Fuente.DataContext).TieneXML);
            this.CambiarImagenAnexarXMLNC(!String.IsNullOrEmpty(((Core.Compra)this.LayoutRoot_Fuente.DataContext).UUIDsNota));

            ComprobanteActual.Detalle = listaDetalle;

            decimal t = 0;
            // TryParse leaves t at 0 for empty or invalid text, and a zero rate skips all tax and
            // cost processing.
            decimal.TryParse(this.txtPorcientoIVA.Text, out t);

            // With an empty list or a zero IVA, the grid shows the loaded lines without
            // recalculation.
            if(this.gridDetalle.FuenteDatos!=null && ((ListaCompraDetalle)this.gridDetalle.FuenteDatos).Count>0 && t!=0)
            {
                // The same text already passed TryParse above.
                _tasaIvaSerie = Decimal.Parse( this.txtPorcientoIVA.Text);
                busy_emitir_comprobantes_compras.IsBusy = true;
                 ProcesarTodosImpuestos(0, (aa, ss) =>
                {
                    this.ColocarSubtotales(false, (aaa, sss) =>
                    {
                        this.CalcularCostos(null, null);
                        this.busy_emitir_comprobantes_compras.IsBusy = false;
                    });

                    // This check runs alongside the ColocarSubtotales callback rather than after
                    // it. When some articles were not matched, the panel is shown and the user is
                    // asked whether to insert the supplier codes into the article-supplier
                    // catalog.
                    if (!String.IsNullOrEmpty(this.panelArticulosNoReg.txtArticulosNoEncontrados.Text))
                    {
                        panelArticulosNoReg.Visibility = System.Windows.Visibility.Visible;
                        String mensaje = "Desea insertar automaticamento las claves del proveedor en el catalago Articulo Proveedor? ";

                        VelleLio.Silverlight.Controls.enumTipoAlerta tAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Confirmacion;
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones tSelecBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo;

                        CajaAlerta.Mostrar(mensaje, tAlerta, tSelecBotones, (sss, eee) =>
                        {
                            // The Ok button posts the unmatched text to
                            // Compras/InsertarClaveProveedor and recalculates costs in the
                            // response. The Si button only recalculates costs, and any other
                            // button does nothing.
                            if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Ok))
                            {
                                var articulosNoEncontrados = this.panelArticulosNoReg.txtArticulosNoEncontrados.Text;

                                new AjaxRequest
                                {
                                    Uri = "Compras/InsertarClaveProveedor",
                                    Params = new Dictionary<string, object>()
                                {
                                    { 
                                        "ArtNoEncontrados",articulosNoEncontrados
                                    }
                                },
                                    AjaxResponse = (ssss, aaaa) =>
                                    {
                                        this.CalcularCostos(null, null);
                                        this.busy_emitir_comprobantes_compras.IsBusy = false;
                                    }
                                }.Request();
                            }
                            else if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Si))
                            {
                                this.CalcularCostos(null, null);
                            }
                        });
                    }
                    else
                    {
                        // When every article was matched, costs are recalculated directly.
                        this.CalcularCostos(null, null);
                    }
                });
            }
        }
        #endregion
    }
}
