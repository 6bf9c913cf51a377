/*
 * Lets the user pick a series, lists its cancelled CFDI records in a grid and asks the server to
 * synchronize them. Choosing a series loads the list from Fiscal/ObtenerCFDISCancelados. The sync
 * button posts the same series id to Ventas/SincronizarCFDICancelado, and closing the confirmation
 * reloads the list. The busy indicator is raised before each request and lowered in its response
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupAuditoriaCFDICancelado : Popup
    {
        #region Variables
        /// <summary>
        /// True from sending a sync request until its response arrives; while true, further button
        /// releases are ignored rather than queued.
        /// </summary>
        bool _sincronizando;
        #endregion

        #region Constructor
        public PopupAuditoriaCFDICancelado()
        {
            this.InitializeComponent();

            // Once the form finishes loading, the grid gets an empty list and focus moves to the
            // series box.
            base.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
            this.cboSerie.ElementoSeleccionado += this.cboSerie_ElementoSeleccionado;

            this.gridComprobantes.TipoEntidadCaptura = typeof(ComprobanteCanceladoCFDI);
            this.gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobanteCanceladoCFDI);
            
            btnSincronizar.MouseLeftButtonDown += (object s, MouseButtonEventArgs a) =>
            {
                // Marking the press handled stops it bubbling to parent elements; the sync itself
                // runs on release.
                a.Handled = true;
            };
            btnSincronizar.MouseLeftButtonUp += this.btnSincronizar_MouseLeftButtonUp;
        }
        #endregion

        private void cboSerie_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.ObtenerComprobantesCanceladosPorSerie(this.cboSerie.SelectedId);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.gridComprobantes.FuenteDatos = new ListaComprobanteCanceladoCFDI();
            this.cboSerie.Foco(1000);
        }

        private void btnSincronizar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Int32 totalRegistros = gridComprobantes.ObtenerTotalRegistros();
            // An empty grid means no series is loaded or it has no rows, so the user is sent back
            // to the series box.
            if (totalRegistros <= 0)
            {
                CajaAlerta.Mostrar("No existen registros para sincronizar, seleccione una Serie.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.EsCancelar,
                        delegate(object x, EventArgs y)
                        {
                            cboSerie.Foco(0);
                        });
                return;
            }

            if (!_sincronizando)
            {
                this._sincronizando = true;
                busy.IsBusy = true;

                AjaxRequest conexion = new AjaxRequest
                {
                    Uri = "Ventas/SincronizarCFDICancelado",
                    Params = new Dictionary<string, object> { { "idSerie", cboSerie.SelectedId } },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // The flag is cleared only here, so the guard relies on this callback
                        // running.
                        busy.IsBusy = false;
                        this._sincronizando = false;

                        // The response content is not inspected; closing the message reloads the
                        // same series to refresh the grid.
                        CajaAlerta.Mostrar("Se sincronizaron los CFDI´s cancelados con los Servidores del SAT, verificar.", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.EsCancelar,
                            delegate(object x, EventArgs y)
                            {
                                this.ObtenerComprobantesCanceladosPorSerie(this.cboSerie.SelectedId);
                            });
                    }
                };
                conexion.Request();
            }
        }

        private void ObtenerComprobantesCanceladosPorSerie(Int32 idSerie)
        {
            busy.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerCFDISCancelados",
                Params = new Dictionary<string, object> { { "idSerie", idSerie } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;

                    // The deserialized list replaces the grid source, so a previous series' rows
                    // never linger.
                    ListaComprobanteCanceladoCFDI _lstComprobanteCanceladosCFDI = (ListaComprobanteCanceladoCFDI)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteCanceladoCFDI), a.Result);
                    this.gridComprobantes.FuenteDatos = _lstComprobanteCanceladosCFDI;

                    // An empty result still clears the grid, then explains why nothing is listed.
                    if (_lstComprobanteCanceladosCFDI.Count == 0)
                        CajaAlerta.Mostrar("No se encontraron registros para mostrar, razones: No hay CFDI's Cancelados o todos los CFDI´s cancelados ya estan sincronizados con los Servidores del SAT.", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.EsCancelar);

                }
            }.Request();
        }
    }
}
