/*
 * Shows the supporting documents of one payment. The constructor sets the grid's row types and
 * immediately requests the payment by id. The response handler fills the grid and the document
 * count label, clears the busy indicator, and selects and focuses the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupVerPagoDetalle: Popup
    {
        long _idPago;

        public PopupVerPagoDetalle(long idPago)
        {
            InitializeComponent();
            _idPago = idPago;
            // Tells the grid which entity and list types its rows use.
            gridComprobantes.TipoEntidadCaptura = typeof(MovimientoPagoDetalleCXP);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaMovimientoPagoDetalleCXP);
            ObtenerDetalle();
        }

        private void ObtenerDetalle()
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "CuentasPorPagar/BuscarMovimientoPagoPorId";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("id", _idPago);
            request.AjaxResponse += (s, a) =>
            {
                // The response body is read directly as the payment object, not wrapped in a
                // ServerResult like the other requests.
                MovimientoPagoCXP Movimiento = (MovimientoPagoCXP) JsonManager.ConvertJsonToObject(typeof(MovimientoPagoCXP), a.Result);
                gridComprobantes.FuenteDatos = Movimiento.Detalle;
                lblNumero.Text = string.Format("Número de Comprobantes: {0}", Movimiento.Detalle.Count);
                busy_comprobantes_pagados.IsBusy = false;
                gridComprobantes.SeleccionarRenglon(1);
                gridComprobantes.Foco(150);
            };
            request.Request();
        }

       

    }
}
