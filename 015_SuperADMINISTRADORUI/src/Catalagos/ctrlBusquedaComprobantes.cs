/*
 * Search screen for issued or received fiscal vouchers, built on PaginaBase. BuscarComprobantes
 * checks the date range and combo filters, turns a set of policy and replenishment controls into
 * an extra condition, and posts everything to Fiscal/ObtenerComprobantesSL. It does this in two
 * steps: first it fetches the page of rows into _listaComprobantes, then it calls itself to fetch
 * the total count and hands both to the paginator. The helper methods read the grid's checked rows
 * to collect selected IDs, the first selected voucher, or whether every selected voucher has the
 * same receiver. A right-click on the grid builds a context menu whose items depend on the search
 * type and on configuration permissions.
 */
#pragma warning disable 1591
#pragma warning disable 0414

namespace SuperADMINISTRADOR.UI.Catalagos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Core;
    using VelleLio.Silverlight.Faltantes;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.ViewModels;
    using SuperADMINISTRADOR.UI.ctrlTextboxSupervisado;
    using VelleLio.Silverlight.Controls.Complementos.Nomina;
    using SuperADMINISTRADOR.UI.Facturacion.CSharp;





    /// <summary>
    /// A derivation of VelleLio.Silverlight.Controls.PaginaBase
    /// </summary>
    public partial class ctrlBusquedaComprobantes : VelleLio.Silverlight.Controls.PaginaBase
    {

        /// <summary>
        /// Reloads _listaComprobantes from the grid and compares the receiver RFC of every checked
        /// row against the first non-empty RFC found. It stops at the first mismatch and returns
        /// false. rfcEnviar gets the reference RFC, and nombreReceptor gets that receiver's name.
        /// With no grid data or no checked rows it returns true and both outputs stay empty.
        /// Example: checked rows with RFCs A, A, B return false with rfcEnviar A.
        /// </summary>
        public bool EsMismoReceptor(out string rfcEnviar, out  string nombreReceptor)
        {

            // Out parameters must be assigned on every path, including the one with no grid data.
            rfcEnviar = "";
            nombreReceptor = "";

            var rfc = string.Empty;
            var esMismo = true;
            if (gridComprobantes.FuenteDatos != null)
            {
                // The grid hands back its current data, including the SeleccionadoGrid flags the
                // user toggled, and this replaces the cached list.
                _listaComprobantes = ((dynamic) gridComprobantes.ObtenerListaDatos());
                var comprobanteSeleccionados = _listaComprobantes.Where(c => c.SeleccionadoGrid);
                foreach (var comprobante in comprobanteSeleccionados.ToList())
                {
                    // Once a reference RFC is set, later rows are only compared with it. A first
                    // row with an empty RFC does not become the reference, so the next row with an
                    // RFC does.
                    if (!string.IsNullOrEmpty(rfc))
                    {
                        if (comprobante.Receptor.Rfc != rfc)
                        {
                            esMismo = false;
                            break;
                        }
                        continue;
                    }
                    // The name is taken from the same row as the reference RFC, so the two always
                    // describe one receiver.
                    rfc = comprobante.Receptor.Rfc;
                    nombreReceptor = comprobante.Receptor.Nombre;
                }
            }

            rfcEnviar = rfc;
            return esMismo;
        }

        /// <summary>
        /// Shared informational alert for actions that need at least one checked row; on Accept,
        /// focus goes back to the grid after 150 ms.
        /// </summary>
        private void MensajeSeleccionMinima()
        {
            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar un renglón previamente.", enumTipoAlerta.Informar, enumTipoSecuenciaBotones.BoxAceptar, ((object sss, EventArgs aaa) => { gridComprobantes.Foco(150); }));
        }

        /// <summary>
        /// Runs the search. With esTotales false it requests the result page; the response handler
        /// then calls this method again with esTotales true to get the row count. The optional cb
        /// is invoked only after that second, count response has been handled.
        /// </summary>
        private void BuscarComprobantes(bool esTotales = false,EventHandler cb=null)
        {
            txtNombreEmisor.Focus();
            // Every search clears the "check all" state, because the grid is about to be
            // repopulated.
            chkNinguno.IsChecked=true;
            chkTodos.IsChecked=false;
            // A query type of 0 is treated as type 1; type 2 switches the request to payroll
            // vouchers further down.
            if (cboTipoConsulta.SelectedId == 0) { cboTipoConsulta.SelectedId = 1; }
            
            // Validation and the request run inside a one-shot 150 ms timer, so they happen after
            // this method has returned. Each failed check shows an alert, refocuses the offending
            // control and abandons the search.
            Tools.TimerUnaSolaVez(150, (ss, aa) =>
                    {
                        if (!fechaInicio.Fecha.HasValue || fechaInicio.Text == "")
                        {
                            CajaAlerta.Mostrar(fechaInicio.TextoObligatorio, enumTipoAlerta.Error, enumTipoSecuenciaBotones.BoxAceptar, ((object s, EventArgs a) => { fechaInicio.Foco(150); }));
                            return;
                        }
                        if (!fechaFin.Fecha.HasValue || fechaFin.Text == "")
                        {
                            CajaAlerta.Mostrar(fechaFin.TextoObligatorio, enumTipoAlerta.Error, enumTipoSecuenciaBotones.BoxAceptar, ((object s, EventArgs a) => { fechaFin.Foco(150); }));
                            return;
                        }
                        if (!ValidarRangoFechas()) { return; }

                        if (cboEfecto.SelectedId == 0 && cboEfecto.Text != "Todos")
                        {
                            CajaAlerta.Mostrar(cboEfecto.TextoObligatorio, enumTipoAlerta.Error, enumTipoSecuenciaBotones.BoxAceptar, ((object s, EventArgs a) => { cboEfecto.Foco(150); }));
                            return;
                        }
                        if (cboEstado.SelectedId == 0 && cboEstado.Text!="Todos")
                        {
                            CajaAlerta.Mostrar(cboEstado.TextoObligatorio, enumTipoAlerta.Error, enumTipoSecuenciaBotones.BoxAceptar, ((object s, EventArgs a) => { cboEstado.Foco(150); }));
                            return;
                        }

                        
                        var tFechaInicio = "";
                        var tFechaFin = "";

                        // Dates are sent as dd/MM/yyyy strings. The "0#" format pads day and month
                        // to two digits, so day 5 and month 3 become 05 and 03.
                        if (fechaInicio.Fecha.HasValue || fechaInicio.Text != "")
                        {
                            tFechaInicio = fechaInicio.Fecha.Value.Day.ToString("0#") + "/" + fechaInicio.Fecha.Value.Month.ToString("0#") + "/" + fechaInicio.Fecha.Value.Year;
                        }
                        else
                        {
                            fechaInicio.Foco(100);return;
                        }
                        if (fechaFin.Fecha.HasValue || fechaFin.Text != "")
                        {
                            tFechaFin = fechaFin.Fecha.Value.Day.ToString("0#") + "/" + fechaFin.Fecha.Value.Month.ToString("0#") + "/" + fechaFin.Fecha.Value.Year;
                        }
                        else
                        {
                            fechaFin.Foco(100); return;
                        }
                        
                        // These six controls are passed to the generic print-filter service, which
                        // builds a query fragment for ReposicionXML from whatever the user filled
                        // in.
                        var filtroExtra = "";
                        var controles = new List<object>();
                        controles.Add(cboTipoPoliza);
                        controles.Add(txtNumeroPoliza);
                        controles.Add(txtUsuario);
                        controles.Add(txtConcepto);
                        controles.Add(txtReposicion);
                        controles.Add(txtFechaPoliza);

                        var srv=new ServiciosImpresionGenerica();
                        var mensajeError="";
                        srv.ObtenerFiltros(out filtroExtra, out  mensajeError, "ReposicionXML", "", "", controles, false, "", "", false, 0, "", false, false, false);


                        // The fragment comes back as a full "from ReposicionXML where ..." clause.
                        // The replacements strip that prefix and every "where" word, leaving bare
                        // conditions. The result is prefixed with " and " so the server can append
                        // it to its own conditions.
                        if (!string.IsNullOrEmpty(filtroExtra))
                        {
                            filtroExtra = filtroExtra.Replace("from ReposicionXML  where ", "");
                            filtroExtra = filtroExtra.Replace("from ReposicionXML ", "");
                            filtroExtra = filtroExtra.Replace("where", "");
                            if (!string.IsNullOrEmpty(filtroExtra))
                            {
                                filtroExtra = " and "+ filtroExtra;
                            }
                            
                        }

                        // Paid filter: id 1 adds "paid and assigned to a user", other positive ids
                        // except 3 add "unpaid and assigned", and ids 0 and 3 add nothing.
                        if (cboPagado.SelectedId!=3 && cboPagado.SelectedId>0)
                        {
                            if (cboPagado.SelectedId==1)
                            {
                                filtroExtra += " and (isnull(xmlPagado,0) = 1 and isnull(idUsuarioAsignado,0) > 0 )";
                            }
                            else
                            {
                                filtroExtra += " and (isnull(xmlPagado,0) = 0 and isnull(idUsuarioAsignado,0) > 0 )";
                            }
                        }




                        // The busy indicator stays on across both requests and is cleared only by
                        // the count response or a server error string.
                        busyIndicator.IsBusy = true;
                        var ajax = new AjaxRequest
                        {
                            Uri = "Fiscal/ObtenerComprobantesSL",
                            Params = new Dictionary<string, object>
							{
								{"esTotales", esTotales},
								{"serie", txtSerie.Text},
								{"folio", txtFolio.Text},
								{"fechaInicio", tFechaInicio},
								{"fechaFin", tFechaFin},
								{"tipoComprobante", cboTipoConsulta.SelectedId == 2?"nomina":cboEfecto.Text},
								{"formaPago", txtFormaPago.Text},
								{"importe", txtImporte.Text},
								{"emisorRFC", txtRFCEmisor.Text},
								{"emisorNombre", txtNombreEmisor.Text},
								{"receptorRFC", txtRFCReceptor.Text},
								{"receptorNombre", txtNombreReceptor.Text},
								{"tipoBusqueda", Tipo.ToString()},
                                {"estatusDocumento", cboEstado.Text},
								{
									"start", paginador.Inicio
								},
								{
									"limit",paginador.NumeroRegistrosPorPagina
								},
                                {"sinSerie", chkSinSerie.IsChecked},
                                {"soloXml", chkSoloXml.IsChecked},
                                {"filtroExtra", filtroExtra},
                                {"esNomina", (cboTipoConsulta.SelectedId == 2)?true:false},//Nomina
                                {"claveCliente", txtClaveReceptor.Text},//nomina,
                                {"uuids",_uuidRecibidos},
                                {"uuid", txtUUID.Text}
                                
                                
                                
											  }
						};

                        //async
                        ajax.AjaxResponse += ((object s, UploadStringCompletedEventArgs a) =>
                            {
                                // Only the count response ends the busy state; the page response
                                // leaves it on because another request follows.
                                if (esTotales) { busyIndicator.IsBusy = false; }
                                if (a.Error == null)
                                {
                                    // The server reports failures as a plain string starting with
                                    // "ERROR" rather than JSON, so this check must come before any
                                    // parsing.
                                    if (a.Result.StartsWith("ERROR"))
                                    {
                                        CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Error, enumTipoSecuenciaBotones.BoxAceptar);
                                        busyIndicator.IsBusy = false;
                                        return;
                                    }
                                    
                                    // Without "only XML", the first response is the JSON page and
                                    // the second is a bare integer count. The count is parsed with
                                    // int.Parse, so a non-numeric body would throw here.
                                    if (!chkSoloXml.IsChecked)
                                    {
                                        if (esTotales)
                                        {
                                            // The paginator receives the page stored by the
                                            // previous response together with the total. After
                                            // that, the user list is refreshed and the UUID filter
                                            // string is cleared so it applies to one search only.
                                            paginador.AsignarRegistros(_listaComprobantes, int.Parse(a.Result));
                                            ObtenerUsuarios();
                                            _uuidRecibidos = "";

                                            if (cb != null)
                                                cb(null, new EventArgs());
                                            
                                        }
                                        else
                                        {

                                            _listaComprobantes = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), a.Result);
                                            // The recursive call repeats the UI resets, the timer
                                            // and all validation before sending the count request
                                            // with the same filters.
                                            BuscarComprobantes(true,cb);
                                            

                                        }
                                    }
                                    else
                                    {
                                        // In "only XML" mode the grid is emptied and the server
                                        // replies with a ServerResult. On success, message holds a
                                        // server-relative file path that is joined to the server
                                        // URI and opened through the browser's window.open.
                                        gridComprobantes.FuenteDatos = new ListaComprobante();
                                        var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                        if (resultado.success)
                                        {
                                            var strFileName = Tools.ServerUri() + resultado.message;
                                            HtmlPage.Window.Invoke("open", strFileName);
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.BoxAceptar);

                                        }
                                    }
                                }
                            });
                        ajax.Request();
                    }
            );
        }

        
        private string ObtenerComprobantesSeleccionados(ctrlGrid grid, bool todos=false)
        {
            var uuids = "";
            IList<Comprobante> listaComprobante=new List<Comprobante>();
            if (grid.FuenteDatos != null)
            {

                if (todos)
                {
                    listaComprobante = _listaComprobantes.Select(c => c).Cast<Comprobante>().ToList();
                }
                else
                {
                    _listaComprobantes = grid.ObtenerListaDatos();
                    listaComprobante = _listaComprobantes.Where(c => c.SeleccionadoGrid).Cast<Comprobante>().ToList();
                }
                foreach (var comprobante in listaComprobante.ToList())
                {
                    uuids += comprobante.Id + "|";
                }
                // Removes the trailing separator left by the loop; when no rows qualified the
                // string is empty and is returned as is.
                if (uuids.Length > 0)
                {
                    uuids = uuids.Substring(0, uuids.Length - 1);
                }
                
            }
            return uuids;
        }

        /// <summary>
        /// Refreshes the cached list from the grid and returns the first checked voucher in list
        /// order, or null when the grid has no data or nothing is checked.
        /// </summary>
        private Comprobante ObtenerComprobanteSeleccionado(ctrlGrid grid)
        {
            if (grid.FuenteDatos != null)
            {
                _listaComprobantes = grid.ObtenerListaDatos();
                var comprobanteSeleccionados = _listaComprobantes.Where(c => c.SeleccionadoGrid);
                foreach (var comprobante in comprobanteSeleccionados.ToList())
                {
                    return comprobante;
                }
            }
            return null;
        }

        //AL CAMBIAR LAS FECHAS LAS COMPARAS
        private void fechaInicio_FechaSeleccionada(object sender, EventArgs e)
        {
            // When the range check fails, the picker's navigation is cancelled and the chosen
            // start date is cleared.
            if (!ValidarRangoFechas())
            {
                fechaInicio.CancelarNavegacion = true;
                fechaInicio.Fecha = null;
            }
        }

        /// <summary>
        /// Mirrors the start-date handler for the end date.
        /// </summary>
        private void fechaFin_FechaSeleccionada(object sender, EventArgs e)
        {
            if (!ValidarRangoFechas())
            {
                fechaFin.CancelarNavegacion = true;
                fechaFin.Fecha = null;
            }
        }

        /// <summary>
        /// Keeps the range ordered. When the start date is later than the end date, the end date is
        /// moved to the start date, so a start of the 10th and an end of the 4th become 10th to
        /// 10th. The comparison on nullable dates is false when either side is empty, so an empty
        /// date is left untouched.
        /// </summary>
        private bool ValidarRangoFechas()
        {
            var resultado = true;
            if (fechaInicio.Fecha > fechaFin.Fecha)
            {
                fechaFin.Fecha = fechaInicio.Fecha;
            }
            return resultado;
        }




        /// <summary>
        /// Each right-click hides any previous menu and builds a new one. Received searches get the
        /// assign-policy item when either relation permission is set, plus a recalculate-totals
        /// item; other search types get the policy-data item instead. Enviar, Descargar and
        /// Imprimir are enabled according to the matching Configuracion flags.
        /// </summary>
        private void gridComprobantes_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The old menu is only hidden; a new instance with new handlers replaces it in
            // _contextMenu.
            if (_contextMenu != null) _contextMenu.Mostrar(false);

            _contextMenu = new MenuClickDerecho
            {
                Visibility = Visibility.Visible,
                Fondo = null,
                FocoItem = null
            };
            if (_tipo == enumTipoBusquedaComprobante.Recibido)
            {
                if (_relacionesMisXmls || _relacionarXmlCualquierUsuario)
                {
                    _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/user_add.png", UriKind.Relative)) }
                            ,
                            Nombre = "asignarXML",
                            Texto = "Asignar póliza y reposición",
                            ToolTip = "Asignar datos de Póliza Contable, Concepto, Forma de pago, Persona/Caja, Tipo de Reposición, desasignarlos o cambiarlos también (XML Seleccionados)"
                        });
                }
            }
            else
            {
                _contextMenu.Items.Add(new ClickDerechoItem
                                   {
                                       ToolTip = "Asigna Tipo, Número y Fecha de Póliza donde se contabilizaron (XML Seleccionados)",
                                       Nombre = "Poliza",
                                       Texto = "Póliza-Asignar datos",
                                       Icono = new Image() { Source =  new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuCentros de ICG.png", UriKind.Relative)) },
                                   });
            }

            _contextMenu.Items.Add(new ClickDerechoItem
                                   {
                                       Icono = new Image
                                               {Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/page_white_text.png", UriKind.Relative))}
                                       ,
                                       Nombre = "listadoPagoXml",
                                       Texto = "Listado XML",
                                       ToolTip = "Imprime los resultados mostrados en un formato especial para el pago de los XML's Recibidos (XML Seleccionados)"
                                   });
            _contextMenu.Items.Add(new ClickDerechoItem
                                   {
                                       ToolTip = "Envíar por correo (XML Seleccionados)",
                                       Habilitado = Configuracion.PermiteEnviar,
                                       Nombre = "Enviar",
                                       Texto = "Enviar",
                                       Icono = new Image
                                               {Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/enviar_xml.png", UriKind.Relative))}
                                   });
            _contextMenu.Items.Add(new ClickDerechoItem
                                   {
                                       ToolTip = "Descargar .ZIP (XML Seleccionados)",
                                       Habilitado = Configuracion.PermiteDescargar,
                                        Nombre = "Descargar",
                                       Texto = "Descargar",
                                       Icono=new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/mnuDescargar.png", UriKind.Relative)) }
                                   });

            
            _contextMenu.Items.Add(new ClickDerechoItem
                                   {
                                       ToolTip = "Imprime en un solo .PDF los Comprobantes seleccionados",
                                       Habilitado = Configuracion.PermiteImprimir,
                                       Nombre = "Imprimir",
                                       Texto = "Imprimir seleccionados",
                                       Icono=new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/printer.png", UriKind.Relative)) }
                                   });

            _contextMenu.Items.Add(new ClickDerechoItem
                                   {
                                       ToolTip = "Exportar a EXCEL columnas y renglones mostrados",
                                       Nombre = "Exportar",
                                       Texto = "Exportar",
                                       Icono = new Image() { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/excel.png", UriKind.Relative)) }
                                   });
            _contextMenu.Items.Add(new ClickDerechoItem
                                   {
                                       ToolTip = "Verificar si están cancelados en el SAT (XML Seleccionados)",
                                       Nombre = "Verificar Cancelado",
                                       Texto = "Verificar Cancelado",
                                       Icono = new Image
                                       {
                                           Source =
                                               new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/table_go.png",
                                                                       UriKind.Relative))
                                       }
                                   });
            if (_tipo == enumTipoBusquedaComprobante.Recibido)
            {
                _contextMenu.Items.Add(new ClickDerechoItem
                                       {
                                           Icono = new Image
                                                   {
                                                       Source =
                                                           new BitmapImage(
                                                               new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/sc.png",
                                                                       UriKind.Relative))
                                                   }
                                           ,
                                           Nombre = "recalcularXML",
                                           Texto = "Recalcular Totales XML",
                                           ToolTip = "Recalcula los impuestos de un xml ya descargado."
                                       });
                }
            // Item clicks are handled by _contextMenu_ClickMenu, and losing focus hides the menu.
            _contextMenu.ClickMenu += _contextMenu_ClickMenu;
            _contextMenu.LostFocus += new RoutedEventHandler((s, a) => { _contextMenu.Mostrar(false); });

            // The menu is hidden, positioned at the click point and then shown, so its rendered
            // height can be read for the overflow check below.
            _contextMenu.Mostrar(false);
            _contextMenu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
            _contextMenu.HabilitarMenu(1, true);
            _contextMenu.Mostrar(true);

            // Keeps the menu inside the browser viewport. If its height plus a 20 px margin,
            // measured from the click point, passes the page body's client height, the menu is
            // moved up by the overflow. Example: body 600, menu 200 plus 20, click at Y 500 gives
            // 720, so the menu moves up 120 to Y 380.
            var h = double.Parse(HtmlPage.Window.Eval("document.body.clientHeight").ToString());
            var aH = _contextMenu.ObtenerAlto + 20;
            var vTop = e.GetPosition(null).Y;
            if ((aH + vTop) > h)
            {
                _contextMenu.PosicionarXY(e.GetPosition(null).X,vTop - ((aH + vTop) - h));
            }
        }





    }
}
