/*
 * Lists payment movements fetched from the server in a grid, lets the user tick rows, and posts
 * the ticked rows' ids to a second endpoint. After a successful apply the list is fetched again,
 * so the grid always reflects the server's latest answer. Wiring, grid typing and the first fetch
 * all happen in the Loaded handler rather than the constructor. A busy indicator is raised before
 * each request and lowered when its response arrives. A hyperlink opens a separate popup for
 * reprocessing payments, with no link back to this one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupAuditoriaPagos : VelleLio.Silverlight.Controls.Popup
    {
        #region Constructores

        public PopupAuditoriaPagos()
        {
            InitializeComponent();
            // Grid setup, button handlers and the first fetch are deferred until the popup has
            // loaded.
            this.Loaded += new RoutedEventHandler(PopupAuditoriaPagos_Loaded);
        }

        #endregion Constructores

        #region Metodos Generales
        void PopupAuditoriaPagos_Loaded(object sender, RoutedEventArgs e)
        {
            // The reprocessing popup is opened on its own; this list is not refreshed when it
            // closes, which is what the refresh button is for.
            lblReprocesarpagos.Hipervinculo_onClick += new EventHandler(lblReprocesarpagos_Hipervinculo_onClick);

            // btnAceptar_Boton_Click casts the grid's data back to the list type set here, so
            // these two types must stay in step with that cast.
            gridDetalle.TipoEntidadCaptura = typeof(MovimientoPagoDetalleNoAplicado);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaMovimientoPagoDetalleNoAplicado);

            ObtenerPagosNoRelacionados();

            // The refresh button repeats the same fetch used on load and replaces the grid's whole
            // data source.
            btnActualizar.Boton_Click += (s, a) =>
            {
                ObtenerPagosNoRelacionados();
            };

            btnCancelar.Boton_Click += (s,a) =>
            {
                this.Close();
            };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void lblReprocesarpagos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var popup = new PopupReprocesarPagosCartera();
            popup.Show();
        }

        /// <summary>
        /// Builds a comma-joined id string from the ticked rows, e.g. ticked rows with Id 5 and 9
        /// give "5,9," and, after the trim below, "5,9".
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            string idsMovimientos = "";

            ListaMovimientoPagoDetalleNoAplicado lstMovimientos = (ListaMovimientoPagoDetalleNoAplicado)gridDetalle.ObtenerListaDatos();

            foreach (MovimientoPagoDetalleNoAplicado item in lstMovimientos)
            {
                if (item.Seleccionado)
                    idsMovimientos += item.Id.ToString() + ",";
            }

            // The string stays empty only when no row is ticked, so the request is never sent
            // without ids.
            if (String.IsNullOrEmpty(idsMovimientos))
            {
                CajaAlerta.Mostrar("Debe seleccionar por lo menos un registro.", enumTipoAlerta.Informacion);
                return;
            }

            busy_dc.IsBusy = true;
            // Drops the trailing comma; the check above guarantees at least one id, so the string
            // is never empty here.
            idsMovimientos = idsMovimientos.Substring(0, idsMovimientos.Length - 1);

            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/AplicarPagosNoRelacionados",
                Params = new Dictionary<string, object>()
                {
                    {"ids", idsMovimientos},                                                                    
                },
                AjaxResponse = (s, a) =>
                {
                    busy_dc.IsBusy = false;
                    ServerResult respuestaServer = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // On success the list is fetched again; on failure the server's message is
                    // shown and the grid keeps its current rows.
                    if (respuestaServer.success)
                    {
                        ObtenerPagosNoRelacionados();
                    }
                    else
                    {                        
                        CajaAlerta.Mostrar(respuestaServer.message, enumTipoAlerta.Error);
                    }
                }
            }.Request();
        }
        #endregion Metodos Generales

        #region Metodos Privados
        /// <summary>
        /// Sends no parameters and replaces the grid's source with whatever list the response
        /// decodes to.
        /// </summary>
        private void ObtenerPagosNoRelacionados()
        {
            busy_dc.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerPagosNoRelacionados",                
                AjaxResponse = (s, a) =>
                {
                    busy_dc.IsBusy = false;
                    ListaMovimientoPagoDetalleNoAplicado lstPagosNoRelacionados = (ListaMovimientoPagoDetalleNoAplicado)JsonManager.ConvertJsonToObject(typeof(ListaMovimientoPagoDetalleNoAplicado), a.Result);
                    gridDetalle.FuenteDatos = lstPagosNoRelacionados;

                    // lblRegistros is shown only when the returned list has no rows and is
                    // collapsed otherwise.
                    if (lstPagosNoRelacionados.Count == 0)
                    {
                        lblRegistros.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        lblRegistros.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    
                }
            }.Request();
        }
        #endregion
        
    }
}
