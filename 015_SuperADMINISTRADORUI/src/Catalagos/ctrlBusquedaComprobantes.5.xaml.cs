/*
 * Code-behind for a page that searches fiscal comprobantes (vouchers) and acts on the grid rows.
 * From the grid it can view XML, print, download or email comprobantes, mark all or no rows, fill
 * the filter combos and restore a fixed sort order. Server work goes through AjaxRequest.
 * Successful results are usually server-relative paths, which are appended to Tools.ServerUri()
 * and opened in a new browser window through HtmlPage.Window.Eval. Toolbar actions first move
 * focus to txtNombreEmisor and wait 150 ms on a one-shot timer before reading the grid selection.
 * _imprimiendo, _listaComprobantes and the search type are state shared between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlBusquedaComprobantes : PaginaBase
    {
        #region FuncionesIU
        /// <summary>
        /// Fetches the XML path for one comprobante and opens it in a new window. The emitido flag
        /// comes from the search type, and esNomina is true only when cboTipoConsulta has
        /// SelectedId 2.
        /// </summary>
        private void funcionVerXml(long id)
        {
            busyIndicator.IsBusy = true;
            AjaxRequest rq = new AjaxRequest
            {
                Uri = "Fiscal/ConsultarXMLPorId",
                Params = new Dictionary<string, object> { { "id", id }, { "emitido", (_tipo == enumTipoBusquedaComprobante.Emitido) }, { "esNomina", (cboTipoConsulta.SelectedId == 2) } },
                AjaxResponse = (s, a) =>
                {
                    // Request() is called here without the indicator, so the handler clears it
                    // itself.
                    busyIndicator.IsBusy = false;
                    HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + a.Result + "')");
                }
            };
            rq.Request();
        }
        /// <summary>
        /// Stores the print parameters on the server and, on success, opens the report viewer; the
        /// report itself is not returned here. _imprimiendo blocks re-entry, so a second call made
        /// while a request is pending returns immediately.
        /// </summary>
        private void ImprimirRegistros(bool totales, string ids)
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            busyIndicator.IsBusy = true;

            ServiciosImpresionGenerica serv = new ServiciosImpresionGenerica();

            // An empty grid is rejected before any request. Both the busy indicator and
            // _imprimiendo are reset here so the next call is not blocked.
            if (gridComprobantes.ObtenerTotalRegistros() == 0)
            {
                CajaAlerta.Mostrar("No existen Comprobantes para imprimir.", enumTipoAlerta.Informacion);
                busyIndicator.IsBusy = false;
                _imprimiendo = false;
                return;
            }
            AjaxRequest requestSesion = new AjaxRequest
            {
                Uri = "Fiscal/GuardarParametrosDescargaSAT",
                Params = new Dictionary<string, object> { {"totales",totales}, {"tipoPantalla",2 }, {"tipoImprimir",Tipo.ToString()},{"ids",ids} },
                AjaxResponse = (s, a) =>
                {
                    busyIndicator.IsBusy = false;

                    // A success of false shows the same "no comprobantes" text as an empty grid,
                    // but as an error alert.
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (!res.success)
                    {
                        CajaAlerta.Mostrar("No existen Comprobantes para imprimir.", enumTipoAlerta.Error);
                    }
                    else
                    {
                        Tools.AbrirVisualizadorReporte(true);
                    }
                    // The flag is cleared on both outcomes, so printing can be retried after a
                    // failure.
                    _imprimiendo = false;
                }
            };
            requestSesion.Request();
        }
        /// <summary>
        /// Resets the button background and the paginador before BuscarComprobantes, so the new
        /// search starts from the paginador's initial state instead of the last page shown.
        /// </summary>
        public void IniciarBusqueda()
        {
            cambiarFondo(btnBuscar, false);
            paginador.Reiniciar();
            BuscarComprobantes();

        }
        #endregion

        #region FuncionesComportamiento
        private void OcultarMenu()
        {
            if (_contextMenu != null)
               _contextMenu.Mostrar(false);
        }
        /// <summary>
        /// Checks rows and sets each Comprobante.SeleccionadoGrid, and keeps chkTodos and
        /// chkNinguno mutually exclusive. Rows are 1-based: checkbox chk_{i}_0 maps to FuenteDatos
        /// item i-1, so row 3 looks up "chk_3_0" and item index 2.
        /// </summary>
        private void chkTodos_Click(object sender, EventArgs e)
        {
            chkTodos.IsChecked = true;
            chkNinguno.IsChecked = false;

            int totRegistros = gridComprobantes.ObtenerTotalRegistros();
            for (int i = 1; i <= totRegistros; i++)
            {
                CajaCheck chk = (CajaCheck)gridComprobantes.FindName(string.Format("chk_{0}_{1}", i, 0));
                // A row whose checkbox is not found is skipped, and its Comprobante keeps its
                // previous SeleccionadoGrid.
                if (chk != null)
                {
                    Comprobante emp = (Comprobante)gridComprobantes.FuenteDatos.Cast<object>().ToList()[i - 1];
                    // Received comprobantes are selected only when Total is nonzero and the type
                    // is not Ingreso; all others are explicitly unchecked. For example, an Ingreso
                    // with Total 500 and a non-Ingreso with Total 0 both end unchecked.
                    if (Tipo == enumTipoBusquedaComprobante.Recibido)
                    {
                        if (emp.Total != 0 && emp.TipoDeComprobante != TipoComprobante.Ingreso)
                            emp.SeleccionadoGrid = chk.IsChecked = true;
                        else
                            emp.SeleccionadoGrid = chk.IsChecked = false;
                    }
                    else
                    {
                        // Any other search type selects the row with no filter.
                        emp.SeleccionadoGrid = chk.IsChecked = true; 
                    }
                }
            }

        }
        /// <summary>
        /// Clears the checkbox and SeleccionadoGrid of every row whose checkbox is found, using the
        /// same row-to-index mapping as chkTodos_Click.
        /// </summary>
        private void chkNinguno_Click(object sender, EventArgs e)
        {
            chkNinguno.IsChecked = true;
            chkTodos.IsChecked = false;

            int totRegistros = gridComprobantes.ObtenerTotalRegistros();
            for (int i = 1; i <= totRegistros; i++)
            {
                CajaCheck chk = (CajaCheck)gridComprobantes.FindName(string.Format("chk_{0}_{1}", i, 0));
                if (chk != null)
                {
                    chk.IsChecked = false;
                    Comprobante emp = (Comprobante)gridComprobantes.FuenteDatos.Cast<object>().ToList()[i - 1];
                    emp.SeleccionadoGrid = false; 
                }
            }
        }
        private void CargarcboEfecto()
        {
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Fiscal/ObtenerTiposComprobanteSL";
            rq.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    cboEfecto.ItemsSource = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboEfecto.SelectByProperty("Nombre", "Todos", true);
                }
            };
            rq.Request(busyIndicator);
        }
        /// <summary>
        /// Same pattern as CargarcboEfecto, here for cboEstado with the document statuses.
        /// </summary>
        private void CargarEstados()
        {
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Fiscal/ObtenerEstatusDocumentoSL";
            rq.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    cboEstado.ItemsSource = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboEstado.SelectByProperty("Nombre", "Todos", true);
                }
            };
            rq.Request(busyIndicator);
        }
        /// <summary>
        /// Replaces the grid source with _listaComprobantes sorted on fixed keys, and does nothing
        /// when the list is null. Emitted searches sort by issuer RFC, Serie, Folio and
        /// FechaCancelacion. Other types sort by receiver RFC, Fecha, issuer name, Serie, Folio and
        /// FechaCancelacion.
        /// </summary>
        private void btnOrdenOriginal_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            if (_listaComprobantes != null)
            {
                // A new ListaComprobante becomes the grid source, so _listaComprobantes itself
                // keeps its order, because the LINQ query does not reorder its source.
                ListaComprobante Lista_ordenada = new ListaComprobante();


                IList<Comprobante> Q;
                if (_tipo == enumTipoBusquedaComprobante.Emitido)
                {
                    Q = (from P in _listaComprobantes
                                 orderby P.Emisor.Rfc ascending, P.Serie ascending, P.Folio ascending, P.FechaCancelacion ascending
                                 select P).ToList<Comprobante>();
                }
                else
                {
                    Q = (from P in _listaComprobantes
                                 orderby P.Receptor.Rfc ascending, P.Fecha ascending, P.Emisor.Nombre ascending, P.Serie ascending, P.Folio ascending, P.FechaCancelacion ascending
                                 select P).ToList<Comprobante>();
                }

                foreach (Comprobante C in Q)
                {
                    Lista_ordenada.Add(C);
                }
                gridComprobantes.FuenteDatos = Lista_ordenada;

            }

        }
        #endregion

        #region funcionesRegistro
        /// <summary>
        /// Downloads the rows selected in gridComprobantes.
        /// </summary>
        private void btnDescargar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            funcionDescargar(gridComprobantes);
        }
        /// <summary>
        /// Sends every selected id to ServiciosComprobanteXML.ImprimirTodosComprobantes. An empty
        /// selection string splits into a single "" element, which is why comprobantes[0] == ""
        /// means nothing is selected.
        /// </summary>
        private void funcionImprimirTodos(ctrlGrid grid)
        {
            //devuelve el foco a un objeto distinto a la barra de herramientas, para poder actualizar ItemSeleccionado del grid
            txtNombreEmisor.Focus();
            Tools.TimerUnaSolaVez(150, (ss, aa) =>
            {
                string[] comprobantes = ObtenerComprobantesSeleccionados(grid).Split('|');
                if (comprobantes.Length == 0 || comprobantes[0] == "")
                {
                    MensajeSeleccionMinima();
                    return;
                }
                if (comprobantes.Length > 0 && comprobantes[0] != "")
                {
                    ServiciosComprobanteXML.ImprimirTodosComprobantes(comprobantes, _tipo, (rs, ra) =>
                    {
                        busyIndicator.IsBusy = false;
                    });
                    // The busy indicator is raised after the service call starts; the callback
                    // passed to the service lowers it.
                    busyIndicator.IsBusy = true;
                }
            });
        }
        /// <summary>
        /// Asks the server to package the selected comprobantes and opens the returned path. When
        /// success is false it shows result.message and moves focus back to txtNombreEmisor once
        /// the alert is accepted.
        /// </summary>
        private void funcionDescargar(ctrlGrid grid)
        {
            //devuelve el foco a un objeto distinto a la barra de herramientas, para poder actualizar ItemSeleccionado del grid
            txtNombreEmisor.Focus();
            Tools.TimerUnaSolaVez(150, (ss, aa) =>
            {
                string[] comprobantes = ObtenerComprobantesSeleccionados(grid).Split('|');
                if (comprobantes.Length == 0 || comprobantes[0] == "")
                {
                    MensajeSeleccionMinima();
                    return;
                }
                if (comprobantes.Length > 0 && comprobantes[0] != "")
                {
                    busyIndicator.IsBusy = true;
                    AjaxRequest rq = new AjaxRequest();
                    rq.Uri = "Fiscal/DescargarComprobantesSL";
                    rq.Params = new Dictionary<string, object>();
                    // The selection is read again so the server receives the original
                    // '|'-separated string rather than the split array.
                    rq.Params.Add("ids", ObtenerComprobantesSeleccionados(grid));
                    rq.Params.Add("tipoBusqueda", Tipo.ToString());
                    rq.Params.Add("pantalla", "Administración de CFDI");
                    rq.AjaxResponse += (s, a) =>
                    {
                        if (a.Error == null)
                        {
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (!result.success)
                            {

                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Accept, (sss, aaa) =>
                                { txtNombreEmisor.Focus(); });
                                return;
                            }
                            HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + result.message + "')");
                        }
                    };
                    rq.Request(busyIndicator);
                }
            });
        }
        /// <summary>
        /// Prints from gridComprobantes, with dobleClik and esNomina left at their false defaults.
        /// </summary>
        private void btnImprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ctrlGrid gr = gridComprobantes;
            funcionImprimir(grid: gr);
        }
        /// <summary>
        /// Prints a single comprobante, and only when Configuracion.PermiteImprimir is true. With
        /// dobleClik false, one checked id is used, or the highlighted ItemSeleccionado when no box
        /// is checked. With dobleClik true, the checkboxes are ignored and ItemSeleccionado is
        /// printed. grid defaults to null but every path reads it, so callers must pass one.
        /// </summary>
        private void funcionImprimir(bool dobleClik = false, bool esNomina = false, ctrlGrid grid = null)
        {
            if (Configuracion.PermiteImprimir)
            {
                //devuelve el foco a un objeto distinto a la barra de herramientas, para poder actualizar ItemSeleccionado del grid
                txtNombreEmisor.Focus();
                int segundos = 150;
                EventHandler timerClick = (ss, aa) =>
                {
                    string[] comprobantes = ObtenerComprobantesSeleccionados(grid).Split('|');
                    if (!dobleClik)
                    {
                        // More than one checked id is rejected; "12|15" splits into two elements
                        // and shows the one-at-a-time alert.
                        if (comprobantes.Length > 1)
                        {
                            CajaAlerta.Mostrar("Solo se puede imprimir un comprobante a la vez.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Accept, (sss, aaa) =>
                            { txtNombreEmisor.Focus(); });
                            return;
                        }
                        // With no box checked, printing still goes ahead when a row is
                        // highlighted; the minimum-selection message appears only when
                        // ItemSeleccionado is also null.
                        if (comprobantes.Length == 0 || comprobantes[0] == "")
                        {
                            if (grid.ItemSeleccionado == null)
                            {
                                MensajeSeleccionMinima();
                                return;
                            }
                        }
                        if ((comprobantes.Length == 1 && comprobantes[0] != "") || (grid.ItemSeleccionado != null))
                        {
                            // Falls back to the highlighted row's Id when nothing is checked, so
                            // ImprimirCFDCFDI gets a real id in ids[0].
                            if (comprobantes.Length == 1 && comprobantes[0] == "")
                            {
                                comprobantes = new string[] { ((SuperADMINISTRADOR.UI.Core.Comprobante)grid.ItemSeleccionado).Id.ToString() };
                            }
                            // ObtenerComprobanteSeleccionado is tried first and ItemSeleccionado
                            // is the fallback; the result only chooses the print route.
                            Comprobante comp = ObtenerComprobanteSeleccionado(grid);
                            if (comp == null)
                                comp = grid.ItemSeleccionado as Comprobante;
                            // A NombreArchivo of "CBB" goes to the sales print endpoint by
                            // IdDocumento; any other value goes to the fiscal endpoint by id.
                            if (comp.NombreArchivo == "CBB")
                                ImprimirComprobanteCBB(comp);
                            else
                                ImprimirCFDCFDI(comprobantes, esNomina: esNomina);
                            return;
                        }
                    }
                    else
                    {
                        // Double-click path: the highlighted row's Id is used whatever the
                        // checkboxes show.
                        comprobantes = new string[] { ((SuperADMINISTRADOR.UI.Core.Comprobante)grid.ItemSeleccionado).Id.ToString() };
                        Comprobante comp = ObtenerComprobanteSeleccionado(grid);
                        if (comp == null)
                            comp = grid.ItemSeleccionado as Comprobante;
                        if (comp.NombreArchivo == "CBB")
                            ImprimirComprobanteCBB(comp);
                        else
                            ImprimirCFDCFDI(comprobantes, esNomina: esNomina);
                    }
                };
                Tools.TimerUnaSolaVez(segundos, timerClick);
            }
        }
        /// <summary>
        /// Sends only ids[0] to the fiscal print endpoint, with empresa and sucursal set to 0. It
        /// opens only the first '|'-separated part of result.message, so "a.pdf|b.pdf" opens just
        /// "a.pdf".
        /// </summary>
        private void ImprimirCFDCFDI(string[] ids, bool esNomina = false)
        {
            busyIndicator.IsBusy = true;
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Fiscal/ImprimirComprobantesSL";
            rq.Params = new Dictionary<string, object>();
            rq.Params.Add("ids", ids[0]);
            rq.Params.Add("tipoBusqueda", Tipo.ToString());
            rq.Params.Add("pantalla", "Imprimir, Enviar, Descargar y/o Regenerar Comprobantes Fiscales");
            rq.Params.Add("empresa", 0);
            rq.Params.Add("sucursal", 0);
            rq.Params.Add("esNomina", esNomina);
            rq.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!result.success)
                    {
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Accept, (sss, aaa) =>
                        { txtNombreEmisor.Focus(); });
                        return;
                    }
                    string[] impresiones = result.message.Split('|');
                    string urlAbrir = Tools.ServerUri() + impresiones[0];
                    HtmlPage.Window.Eval("window.open('" + urlAbrir + "')");
                }
                else
                {
                    // Transport errors show a fixed message instead of a server message, because
                    // no ServerResult was parsed.
                    CajaAlerta.Mostrar("Ocurrio un error al imprimir.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Accept, (sss, aaa) =>
                    { txtNombreEmisor.Focus(); });
                }
            };
            rq.Request(busyIndicator);
        }
        /// <summary>
        /// Prints a CBB comprobante through the sales endpoint using IdDocumento and opens the
        /// returned path with ".pdf" appended. The window is named ImpresionComprobante, so
        /// repeated prints reuse the same browser window.
        /// </summary>
        private void ImprimirComprobanteCBB(Comprobante comp)
        {
            busyIndicator.IsBusy = true;
            AjaxRequest rq = new AjaxRequest
            {
                Uri = "Ventas/ImprimirVentaSL",
                Params = new Dictionary<string, object> { { "idVenta", comp.IdDocumento }, { "tipo",0 } },
                AjaxResponse = (s, a) =>
                {
                    busyIndicator.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        string urlAbrir = Tools.ServerUri() + result.message;
                        // The browser's available screen width and height are read through Eval
                        // and parsed so the popup fills the screen.
                        decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                        HtmlPage.Window.Eval("window.open(\"" + urlAbrir + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + alto + ",width=" + ancho + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                    }
                    else
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Alerta);
                }
            };
            rq.Request();
        }
        /// <summary>
        /// Emails the rows selected in gridComprobantes.
        /// </summary>
        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            funcionEnviar(gridComprobantes);
        }
        /// <summary>
        /// Opens the email popup for the selected comprobantes. The contact addresses are fetched
        /// and prefilled only when EsMismoReceptor reports that all the selected rows share one
        /// receiver; otherwise the popup opens with no addresses.
        /// </summary>
        private void funcionEnviar(ctrlGrid grid = null)
        {
            //devuelve el foco a un objeto distinto a la barra de herramientas, para poder actualizar ItemSeleccionado del grid
            txtNombreEmisor.Focus();
            int segundos = 150;
            Tools.TimerUnaSolaVez(segundos, (ss, aa) =>
            {
                string[] comprobantes = ObtenerComprobantesSeleccionados(grid).Split('|');
                if (comprobantes.Length == 0 || comprobantes[0] == "")
                {
                    MensajeSeleccionMinima();
                    return;
                }
                if (comprobantes.Length > 0 && comprobantes[0] != "")
                {
                    string correos = string.Empty;
                    string clientesIds = string.Empty;
                    // The two out strings are passed in order as the rfc and name arguments of
                    // BuscarCuentasCorreoCliente.
                    bool todosPertenecenAlMismoCliente = EsMismoReceptor(out correos, out clientesIds);
                    if(!todosPertenecenAlMismoCliente)
                    {
                        MostrarVentanaEnvioCorreo("");
                    }
                    else
                        BuscarCuentasCorreoCliente(correos, clientesIds, (s, a) =>
                        {
                            // The callback's sender carries the address string, so s.ToString()
                            // recovers it.
                            MostrarVentanaEnvioCorreo(s.ToString());
                          
                        });
                }
            });
        }
        /// <summary>
        /// The popup receives the preset addresses, two zero arguments, the selection string from
        /// gridComprobantes as it stands now, and the search type as text.
        /// </summary>
        private void MostrarVentanaEnvioCorreo(string correos = "")
        {
            new PopupComprobanteEnvioCorreo(correos, 0, 0, ObtenerComprobantesSeleccionados(gridComprobantes), Tipo.ToString()).Show();
        }
        /// <summary>
        /// Looks up a customer's contact emails by RFC and name and hands result.message to the
        /// callback as its sender. If either argument is null or empty, no request is made and the
        /// callback gets an empty string at once, so the popup still opens.
        /// </summary>
        private void BuscarCuentasCorreoCliente(string rfc, string emisorNombre,EventHandler callback)
        {           
            if(!string.IsNullOrEmpty(rfc) && !string.IsNullOrEmpty(emisorNombre))
            {
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClientePorRFCNombre";
                rq.Params = new Dictionary<string, object>(){ {"rfc", rfc}, {"nombre", emisorNombre} };
                rq.AjaxResponse = (s, a) =>
                    {                                       
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        callback(result.message, new EventArgs());
                    };
                rq.Request();
            }            
            else
                callback(string.Empty, new EventArgs());            
        }      
        #endregion
    }
}
