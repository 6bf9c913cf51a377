/*
 * Shows the detail lines of one payment movement in a popup. The constructor stores the id, sets
 * up the grid and starts an asynchronous request. The response callback then fills the grid, shows
 * the line count and clears the busy indicator.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Data;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupVerPagoDetalle : VelleLio.Silverlight.Controls.Popup
    {
        long _idPago;
        public PopupVerPagoDetalle(long idPago)
        {
            InitializeComponent();

            this._idPago = idPago;

            // The grid's row and list entity types are set before any data arrives, so the grid
            // already knows what it will hold when the callback binds rows.
            gridComprobantes.TipoEntidadCaptura = typeof(Core.MovimientoPagoDetalle);
            gridComprobantes.TipoEntidadCapturaLista = typeof(Core.ListaMovimientoPagoDetalle);

            // The call only starts the request, so the constructor returns while the grid is still
            // empty.
            this.ObtenerDetalle();
        }
        private void ObtenerDetalle()
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/BuscarMovimientoPagoPorId",
                Params = new System.Collections.Generic.Dictionary<string, object>
                {
                    {"id", this._idPago}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response text is deserialized as a single MovimientoPago, whose Detalle
                    // collection holds the comprobante lines.
                    var n = (Core.MovimientoPago)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoPago), a.Result);

                    foreach (var item in n.Detalle)
                    {
                        // The exchange rate is copied from the payment header to every detail
                        // line, so each line carries it on its own.
                        item.TipoCambio = n.TipoCambio;
                    }

                    this.gridComprobantes.FuenteDatos = n.Detalle;
                    this.lblNumero.Text = string.Format("Número de Comprobantes: {0}", n.Detalle.Count);

                    // The busy indicator is cleared here by hand, since Request is passed a null
                    // BusyIndicator.
                    this.busy_comprobantes_pagados.IsBusy = false;

                    this.gridComprobantes.SeleccionarRenglon(1, false, false, false, false, true, false);
                    this.gridComprobantes.Foco(150);
                }
            }.Request((BusyIndicator)null, (RequestManager)null);
        }
    }
}
