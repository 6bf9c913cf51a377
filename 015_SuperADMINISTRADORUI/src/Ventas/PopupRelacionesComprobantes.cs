/*
 * Lists vouchers related to a given voucher and lets the user pick one. The constructor configures
 * the grid, sends the Ventas/ObtenerComprobantesRelacionados request at once and binds the
 * returned list; an empty result shows a warning and closes the popup. Clicking the hyperlink in
 * column 2 stores that row in _vr and closes. The Closed handler then reports _vr through
 * CerroVentana, which is null when nothing was chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupRelacionesComprobantes : Popup
    {
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoCom;
        private string _serie;
        private long _folio;
        /// <summary>
        /// The selected related sale; it stays null until a column-2 hyperlink is clicked.
        /// </summary>
        private VentaRelacionada _vr;

        public event EventHandler CerroVentana;

        public PopupRelacionesComprobantes(int idEmpresa, int idSucursal, int idTipoCom, string serie, long folio, long idVenta)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoCom = idTipoCom;
            _serie = serie;
            _folio = folio;
            // Busy is set before the request is sent and cleared in its response handler.
            busy.IsBusy = true;
            grdDetalle.TipoEntidadCaptura = typeof(VentaRelacionada);
            grdDetalle.TipoEntidadCapturaLista = typeof(ListaVentaRelacionada);
            grdDetalle.HipervinculoCeldaClic += new EventHandler(grdDetalle_HipervinculoCeldaClic);
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            this.Closed += new EventHandler(PopupRelacionesComprobantes_Closed);

            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Ventas/ObtenerComprobantesRelacionados",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal },
                    { "idTipoCom", idTipoCom },
                    { "serie", serie },
                    { "folio", folio },
                    { "idVenta", idVenta }
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    ListaVentaRelacionada resultado = (ListaVentaRelacionada)JsonManager.ConvertJsonToObject(typeof(ListaVentaRelacionada), a.Result);
                    grdDetalle.FuenteDatos = resultado;
                    // An empty list is still bound to the grid before the warning. Closing from
                    // the alert reports a null selection.
                    if (resultado.Count == 0)
                    {
                        CajaAlerta.Mostrar("No se encontraron registros relacionados a este Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.OK, (Ss, aa) =>
                        {
                            this.Close();
                        });
                    }
                }
            };

            peticion.Request();
        }

        private void PopupRelacionesComprobantes_Closed(object sender, EventArgs e)
        {
            // Every close path ends here (Cancel, the empty-result alert or a selection), so
            // listeners always receive _vr as the sender.
            CerroVentana(_vr, new EventArgs());
        }

        private void grdDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The grid passes an object array as sender, with the row at index 0 and the column at
            // index 1.
            int row = (int)((object[])(sender))[0];
            int col = (int)((object[])(sender))[1];

            switch (col)
            {
                // Only column 2 reacts; clicks on other hyperlink columns fall through the switch
                // with no effect.
                case 2: //Seleccionar
                    this.grdDetalle.SeleccionarRenglon(row);
                    // The row is selected first so that ItemSeleccionado can be read as the chosen
                    // VentaRelacionada before closing.
                    _vr = (VentaRelacionada)(grdDetalle.ItemSeleccionado);
                    this.Close();
                    break;
            }
        }
    }
}
