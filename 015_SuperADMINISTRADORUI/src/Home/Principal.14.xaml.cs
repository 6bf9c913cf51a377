/*
 * Partial code-behind for the Principal page: event handlers and handler factories that react to
 * server callbacks and grid actions. They enable CRM tabs by user permission, open the
 * cancellation-requests control, reset panel fields, and act on work-order grid clicks by
 * finishing a service or opening the order-emission screen. Two factories return closures that
 * capture state: one runs a usage countdown, the other shows a bank spreadsheet. They share
 * _permisosUsuario, _datosConexion and the ctrlCancelaciones field.
 */
#region USING
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;

using System.Windows.Browser;
using Divelements.SilverlightTools;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ws;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Net.Browser;
using SuperADMINISTRADOR.UI.Cobranza;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;
using Microsoft.Maps.MapControl;
using Lite.ExcelLibrary.SpreadSheet;
using Lite.ExcelLibrary.BinaryFileFormat;
using Lite.ExcelLibrary.CompoundDocumentFormat;
using SuperADMINISTRADOR.UI.Presupuestos;
using SuperADMINISTRADOR.UI.Procesos;
using SuperADMINISTRADOR.UI.MonitorProcesos;
using SuperADMINISTRADOR.UI.Facturacion;
using SuperADMINISTRADOR.UI.Impuestos;
using System.Windows.Controls.DataVisualization.Charting;
using Microsoft.Maps.MapControl.Core;
using VelleLio.SilverlightUI.Extensions;
using Lite.Library;
using SuperADMINISTRADOR.UI.Produccion;
using VelleLio.Silverlight.Controls.WindowsControles;
#endregion

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region METODOS

        /// <summary>
        /// Set on each successful AbrirPantallaCallback; a later success replaces the earlier
        /// reference with a new control.
        /// </summary>
        ctrlSolicitudesCancelacion ctrlCancelaciones;

        private void CargandoDatosPerfil(object sssx, EventArgs aaax)
        {
            // The sender is cast straight to bool, so a null or non-bool sender throws. False
            // leaves every CRM element as it was.
            if ((bool)sssx)
            {
                // Tab items 0 to 4 are each gated by their own permission flag, so the item order
                // in tabCrm must match these indices.
                tbCrm.Visibility = Visibility.Visible;
                ((TabItem)tabCrm.Items[0]).IsEnabled = _permisosUsuario.AccesoTablero;
                ((TabItem)tabCrm.Items[1]).IsEnabled = _permisosUsuario.AccesoCicloVenta;
                ((TabItem)tabCrm.Items[2]).IsEnabled = _permisosUsuario.AccesoEmbudoVenta;
                ((TabItem)tabCrm.Items[3]).IsEnabled = _permisosUsuario.AccesoMonitorVentas;
                ((TabItem)tabCrm.Items[4]).IsEnabled = _permisosUsuario.AccesoIndicadoresCRM;

                // Hides the info text, enables the second global panel tab and builds the CRM menu
                // inside grdMenuCrm.
                txtInfo.Visibility = Visibility.Collapsed;
                ((TabItem)tabPanelGlobal.Items[1]).IsEnabled = true;
                new IniciarMenuCRM(grdMenuCrm);
            }
        }

        private void AbrirPantallaCallback(object s, EventArgs a)
        {
            // A ServerResult with success false creates no control.
            ServerResult valuesRet = (ServerResult)s;
            if (valuesRet.success)
            {
                ctrlCancelaciones = new ctrlSolicitudesCancelacion();
                ctrlCancelaciones.Activar(this);
            }
        }

        private void CargarSolicitudesCancelaciones_Callback(object _ss, EventArgs aa)
        {
            // Defaults the panel to the connection's company and today's date, then focuses the
            // company box, passing 100 to Foco.
            cboEmpresaPanel.SelectedId = _datosConexion.idEmpresa;
            txtFechaPanel.Fecha = DateTime.Today;
            cboEmpresaPanel.Foco(100);
        }

        /// <summary>
        /// Marking the event handled stops the mouse-down from reaching parent elements.
        /// </summary>
        static void puntoClick_MouseDown(object ss, MouseButtonEventArgs aa) { aa.Handled = true; }
        void puntoDobleClick_MouseLeftButtonDown(object ss, MouseButtonEventArgs aa)
        {
            CargarOrdenesDeTrabajo();
        }

        void gridOrdenes_SelectChanged(object sss, EventArgs aaa)
        {
            // The sender is an object array: [0] is the row index and [1] the option code. The row
            // is selected first so that ItemSeleccionado refers to the clicked row.
            int contenedorIndex = (int)((object[])sss)[0];
            int opcion = (int)((object[])sss)[1];
            gridOrdenes.SeleccionarRenglon(contenedorIndex, false, false, false, false, true, false);
            int idOrdenDetalle = ((OrdeDeTrabajoImprimir)gridOrdenes.ItemSeleccionado).IdDetalle;

            // A detail id of zero or below is ignored for both options.
            if (idOrdenDetalle > 0)
            {
                if (opcion == 8)
                {
                    // The flag denies access: true blocks finishing orders and shows the denial
                    // alert.
                    if (!this.PermisosUsuario.NoTerminarOrdenesDeTrabajo)
                    {
                        CajaAlerta.Mostrar("¿Desea terminar este servicio?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                            (_ts, _rts) => {
                                // Only the Aceptar button sends the request; Cancelar does
                                // nothing.
                                if (((enumTipoBotonAlerta)_ts).Equals(enumTipoBotonAlerta.Aceptar))
                                {
                                    new AjaxRequest
                                    {
                                        Uri = "Produccion/TerminarOrdenDeTrabajo",
                                        Params = new Dictionary<string, object>{ 
                                            { "idDetalle", idOrdenDetalle }},
                                        AjaxResponse = (__aa, __bb) =>
                                        {
                                            // The grid reloads on any response, because the
                                            // handler does not inspect the result.
                                            CargarOrdenesDeTrabajo();
                                        }
                                    }.Request();
                                }
                            });
                    }
                    else
                        CajaAlerta.Mostrar("Acceso denegado para terminar Servicios, contacte al administrador del sistema.",
                            enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
                }
                else if (opcion == 9)
                {
                    // Builds a one-item list that carries only the selected folio, then passes it
                    // to AbrirPantalla.
                    ListaOrdenDeTrabajo ordenDeTrabajo = new ListaOrdenDeTrabajo();
                    ordenDeTrabajo.Add(new OrdenDeTrabajo()
                    {
                        Folio = ((OrdeDeTrabajoImprimir)gridOrdenes.ItemSeleccionado).Folio
                    });
                    AbrirPantalla("Emisión de Ordenes de Trabajo", null, null, "", false, true, null, 0, 1, false, 0, ordenDeTrabajo, null, null, false);
                }
            }
        }

        private void PermisosOportunidadesCV(object _ss, EventArgs _aa) { ActivarBusquedaPromesasPagosCliente(); }
        private void PermisosDocumentosEmitirCV(object _ss, EventArgs _aa) { ActivarMonitordeDocumentosdeVenta(); }

        /// <summary>
        /// Returns a handler that captures tiempoTotal. A null sender exits the system at once.
        /// Otherwise a timer removes one second per tick and shows the remaining time. For example,
        /// 00:00:02 becomes 00:00:01 and then 00:00:00, which triggers the alert. Closing the alert
        /// calls SalirSistema.
        /// </summary>
        private EventHandler ControlTiempoUso(TimeSpan tiempoTotal)
        {
            return (ps, pa) =>
            {
                if (ps == null)
                {
                    SalirSistema();
                    return;
                }
                Tools.Timer(1, (ts, ta) =>
                {
                    tiempoTotal = tiempoTotal.Add(new TimeSpan(0, 0, -1));
                    lblTiempo.Text = "Tiempo: " + tiempoTotal.ToString();
                    if (tiempoTotal.TotalSeconds <= 0)
                        CajaAlerta.Mostrar("Se ha acabado el tiempo de uso.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                            (sss, aaa) => SalirSistema());
                });
            };
        }

        /// <summary>
        /// Returns a handler whose sender's text is the file name. An empty name shows the
        /// not-found message.
        /// </summary>
        private EventHandler MostrarArchivoExcelBancos(HtmlHost _divExcel, string url)
        {
            return (s, a) =>
            {
                if (!String.IsNullOrEmpty(s.ToString()))
                {
                    // The captured url is reassigned here, so for a base "x" and a file "f.xls" it
                    // becomes "x/f.xls".
                    url = url + "/" + s.ToString();
                    lblBusquedaArchivo.Text = "";
                    // Points the HTML host at the viewer address with the file url appended, then
                    // shows the host in the scroll viewer.
                    _divExcel.SourceUri = new Uri("https://sheet.zoho.com/sheet/view.do?url=" + url.Replace(":1500", ""));
                    scrollExcelBancos.Content = _divExcel;
                }
                else
                    lblBusquedaArchivo.Text = "No se encontró el archivo con esa fecha";
            };
        }

        #endregion
    }
}
