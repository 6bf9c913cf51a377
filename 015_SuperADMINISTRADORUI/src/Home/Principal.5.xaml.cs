/*
 * Holds event handlers for the Principal page's dashboard grids, its screen search box and some
 * startup server calls, each sending an AjaxRequest to a server endpoint and acting in its
 * AjaxResponse callback. Image-cell clicks on the pending-purchase and current-order grids switch
 * on the column index to print a PDF, open a report, show a popup, or mark a purchase after a
 * yes/no question. The page shares _config, _permisosUsuario, _datosConexion and the Application's
 * ImprimirInterno property: ObtenerConfiguracionReportes writes that property and the order print
 * handler reads it to choose between an internal viewer and a browser window. The search box
 * filters screen entries by their ClaveNombre text, and a picked entry opens the screen named
 * after its first colon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Inicio;
using SuperADMINISTRADOR.UI.Modificar;
using SuperADMINISTRADOR.UI.Emitir;
using SuperADMINISTRADOR.UI.Consulta;
using System.Collections;
using SuperCALCULADORA;
using System.Reflection;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Modificar.Facturas;
using SuperADMINISTRADOR.UI.Configuracion;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        /// <summary>
        /// Sends the status text to Configuracion/GuardarEstatusCompPend; the response handler is
        /// empty, so nothing on the page changes after saving and a server failure goes unnoticed.
        /// </summary>
        private void linkGuardarEstatus_Hipervinculo_onClick(object sender, EventArgs e)
        {
            String estatus = txtEstatusCompPend.Text;
            // Null or empty text sends no request at all.
            if (!String.IsNullOrEmpty(estatus))
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Configuracion/GuardarEstatusCompPend";
                request.Params = new Dictionary<string, object>() { { "estatusOrdComp", estatus } };
                request.AjaxResponse += (s, a) =>
                {
                };
                request.Request(null);
            }
        }

        /// <summary>
        /// Counterpart of the save handler: asks the server for the stored status and writes the
        /// raw result text into the same text box.
        /// </summary>
        private void obtenerEstatusCompPendGen()
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/ObtenerEstatusCompPendGen";
            request.AjaxResponse += (s, a) =>
            {
                txtEstatusCompPend.Text = a.Result.ToString();
            };
            request.Request(null);
        }

        /// <summary>
        /// The grid passes an object[] as sender with the row at [0] and the column at [1], both
        /// parsed from their string form; rows are 1-based, so row 1 reads listaCompras[0].
        /// </summary>
        private void grdCompPendientes_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString());
            int columna = int.Parse(((object[])sender)[1].ToString());

            ListaOrdenCompraPendienteSurtir listaCompras = grdCompPendientes.ObtenerListaDatos();

            // Column 0 prints the clicked purchase as a PDF.
            if (columna == 0)
            {
                long idCompraEmitida = listaCompras[fila - 1].IdCompra;

                AjaxRequest request = new AjaxRequest();
                request.Uri = "Compras/ImprimirCompra";

                request.Params = new Dictionary<string, object>()
                {
                    { "idCompra", idCompraEmitida },
                    { "tipo", 0 },
                    { "esEnviarCorreo", false },
                    { "compraCadena", "" },
                    { "cargosExtrasSubtotales", false },
                    { "noManejaCosto", true }
                };

                request.AjaxResponse += (s, a) =>
                {
                    // Every backslash in the raw response text is turned into a forward slash
                    // before parsing, so the path returned in message is read with forward
                    // slashes.
                    var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace(@"\", "/"));
                    if (serverResult.success)
                    {
                        // On success, message is a path relative to the server root; ".pdf" is
                        // appended when the window opens.
                        String url = Tools.ServerUri() + serverResult.message;
                        // The browser's available screen size becomes the height and width of the
                        // new window, so the PDF opens at full screen size.
                        Decimal w = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        Decimal h = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                        // The fixed window name "ImpresionComprobante" makes later prints load
                        // into the same browser window when it is still open.
                        HtmlPage.Window.Eval("window.open(\"" + url + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                    }
                    else
                    {
                        CajaAlerta.Mostrar(serverResult.message);
                    }
                };

                request.Request(null);
            }
            else if (columna == 1)
            {
                // Column 1 does nothing for users whose NoUsarCosto permission is set.
                if (!_permisosUsuario.NoUsarCosto)
                {
                    // The where clause limits the report to the clicked purchase by its IdCompra.
                    String condicion = "where cd.idDocumentoCompraEmitido = " + listaCompras[fila - 1].IdCompra.ToString();
                    // Eleven positional report parameters: a title, a fixed start date and today's
                    // date as yyyy/MM/dd as end date, then flags, with the where clause in the
                    // ninth slot.
                    String[] parametros = new String[] { "ÓRDENES DE COMPRA PENDIENTES DE SURTIR", "2010/01/01", DateTime.Now.ToString("yyyy/MM/dd"), "1", "", "1", "false", "false", condicion, "", "false" };

                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "Compras/GuardarParametrosOrdenCompraPendDeSurtirSL";
                    request.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };
                    request.AjaxResponse += (s, a) =>
                    {
                        // The viewer opens once the server answers, whatever the answer contains,
                        // so it reads the parameters just stored.
                        Tools.AbrirVisualizadorReporte(true);
                    };
                    request.Request(null);
                }
            }
            else if (columna == 12)
            {
                // Selecting the row first makes ItemSeleccionado return the clicked purchase for
                // the comment popup.
                grdCompPendientes.SeleccionarRenglon(fila, false, false, false, false, true, false);
                OrdenCompraPendienteSurtir compra = (OrdenCompraPendienteSurtir)grdCompPendientes.ItemSeleccionado;

                PopupComentarioTablero popupComentario = new PopupComentarioTablero(compra.ComentarioTablero, compra.IdCompra);
                // After the comment popup closes, the pending list is searched again with true as
                // first argument; the surtido path below passes false.
                popupComentario.CerrarComentarioTablero += (s, a) =>
                {
                    ActivarBusquedaComprobantesPendientes(true, _permisosUsuario.ComprobantesPendPorUsuarioSesion, _permisosUsuario.ComprobantesPendPorSucursalSesion, _permisosUsuario.TiposComprobanteParaCompPend);
                };
                popupComentario.Show();
            }
            else if (columna == 13)
            {
                grdCompPendientes.SeleccionarRenglon(fila, false, false, false, false, true, false);

                // Only the Si button continues; any other answer leaves the purchase untouched.
                CajaAlerta.Mostrar("¿Esta seguro de marcar como surtido?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, new EventHandler((ss, aa) =>
                {
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                    {
                        // The item is read inside the callback, which relies on the row selected
                        // just before the question.
                        OrdenCompraPendienteSurtir compra = (OrdenCompraPendienteSurtir)grdCompPendientes.ItemSeleccionado;
                        // The busy indicator stays on until Compras/SurtirCompra answers, then the
                        // pending list is reloaded whatever the result.
                        busyIndicator.IsBusy = true;

                        AjaxRequest request = new AjaxRequest();
                        request.Uri = "Compras/SurtirCompra";
                        request.Params = new Dictionary<string, object>() { { "idCompra", compra.IdCompra } };
                        request.AjaxResponse += (sss, aaa) =>
                        {
                            busyIndicator.IsBusy = false;
                            ActivarBusquedaComprobantesPendientes(false, _permisosUsuario.ComprobantesPendPorUsuarioSesion, _permisosUsuario.ComprobantesPendPorSucursalSesion, _permisosUsuario.TiposComprobanteParaCompPend);
                        };
                        request.Request(null);
                    }
                }));
            }
        }

        /// <summary>
        /// Same sender layout as the purchase grid; only columns 6, 7 and 8 act, other columns fall
        /// through the switch.
        /// </summary>
        private void grdPedidos_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString());
            int columna = int.Parse(((object[])sender)[1].ToString());

            ListaFacturaPedidoVigente pdData = grdPedidos.ObtenerListaDatos();

            Int64 idVenta = 0;

            switch (columna)
            {
                case 6:
                    idVenta = pdData[fila - 1].IdDocto;
                    // Popup blocking is checked before the request is sent and the result is used
                    // in the response to decide whether window.open is attempted.
                    var popupBloqueados = Tools.PopupBloqueados();
                    // The grid is disabled while the print request is pending and enabled again in
                    // the response.
                    grdPedidos.Habilitar = false;
                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "Ventas/ImprimirVentaSL";

                    request.Params = new Dictionary<string, object>()
                    {
                        { "idVenta", idVenta },
                        { "tipo", 0 },
                        { "formato", "" }
                    };

                    request.AjaxResponse += (s, a) =>
                    {
                        grdPedidos.Habilitar = true;
                        // _imprimiendo is reset here once the print answer arrives.
                        _imprimiendo = false;
                        var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (serverResult.success)
                        {
                            String url = Tools.ServerUri() + serverResult.message;
                            Decimal w = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            Decimal h =  Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                            // ImprimirInterno is looked up by reflection on the running
                            // Application type; ObtenerConfiguracionReportes stores its value, and
                            // when the property is missing the code falls back to a browser
                            // window.
                            var prop = Application.Current.GetType().GetProperty("ImprimirInterno");
                            if (prop != null)
                            {
                                if ((bool)prop.GetValue(Application.Current, null))
                                {
                                    // Mostrar iFrame Interno para Imprimir
                                    string title = "Impresión Comprobante de VENTA";
                                    bool redimensionable = false;

                                    // Internal printing shows the PDF in a non-resizable popup
                                    // inside the root visual container instead of a browser
                                    // window.
                                    ctrlPopupAyuda.Mostrar(url + ".pdf", null, null, true, (UserControlContainer)System.Windows.Application.Current.RootVisual, null, title, redimensionable, null, "");
                                }
                                else
                                {
                                    // Capturar si window.open esta bloqueado
                                    if (!popupBloqueados)
                                    {
                                        // When popups are blocked, nothing is opened and no
                                        // message is shown.
                                        HtmlPage.Window.Eval("window.open(\"" + url + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                    }
                                }
                            }
                            else
                            {
                                if (!popupBloqueados)
                                {
                                    HtmlPage.Window.Eval("window.open(\"" + url + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar(serverResult.message);
                        }
                    };

                    request.Request(null);
                    break;

                case 7:
                    // Se verifica en el Pedido seleccionado si requiere autorizacion
                    var pedidoPorAutorizar = pdData[fila - 1];
                    // Column 7 acts only when a configuration exists, invoicing with overdue
                    // balance is restricted, and the clicked order asks for authorization;
                    // otherwise the click is ignored.
                    if(_config != null && _config.NoFacturarConSaldoVencido && pedidoPorAutorizar.SolicitaAutorizacion)
                    {
                        // Se verifica si existe algún usuario para Autorizar
                        if(_config.UsuarioAutoriza != null || _config.UsuarioAutoriza2 != null)
                        {
                            // Si la expresión tiene asignado algún usuario
                            if (_config.UsuarioAutoriza != null)
                            {
                                // Si es el usuario parafacturar con saldo vencido
                                if(_datosConexion.idUsuario == _config.UsuarioAutoriza.Id)
                                {
                                    // The current user matches the first authorizing user, so the
                                    // authorization popup opens for the order's company, branch
                                    // and document.
                                    PopupAutorizacionPedido popupCaja = new PopupAutorizacionPedido(_config, pedidoPorAutorizar.IdEmpresa,
                                                                            pedidoPorAutorizar.IdSucursal,
                                                                            pedidoPorAutorizar.IdDocto);

                                    popupCaja.Show();
                                }
                                else
                                {
                                    // O el segundo usuario paraautorizar
                                    if (_config.UsuarioAutoriza2 != null)
                                    {
                                        // Reached only when a first authorizing user is assigned
                                        // and is not the current user; the second one is compared
                                        // here.
                                        if (_datosConexion.idUsuario == _config.UsuarioAutoriza2.Id)
                                        {
                                            PopupAutorizacionPedido popupCaja = new PopupAutorizacionPedido(_config, pedidoPorAutorizar.IdEmpresa,
                                                                            pedidoPorAutorizar.IdSucursal,
                                                                            pedidoPorAutorizar.IdDocto);

                                            popupCaja.Show();                                            
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar(@"El Usuario actual no tiene acceso para autorizar Pedidos, consulte al Administrador del Sistema.", 
                                                                enumTipoAlerta.Exclamacion);
                                        }
                                    }                                    
                                    else
                                    {
                                        CajaAlerta.Mostrar(@"El Usuario actual no tiene acceso para autorizar Pedidos, consulte al Administrador del Sistema.",
                                                            enumTipoAlerta.Exclamacion);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Neither authorizing user is assigned, so the process cannot start.
                            CajaAlerta.Mostrar(@"Para poder Autorizar primero debe de asignar a los Usuarios encargados de este proceso.", 
                                                enumTipoAlerta.Exclamacion);
                        }
                    }
                    break;
                case 8:
                    var pedido = pdData[fila - 1];
                    // Column 8 looks up the sale using company and branch from _config plus the
                    // order's comprobante type, series and folio; the callback's sender is the
                    // Venta found.
                    ServiciosVenta.BuscarVenta(_config.IdEmpresa, _config.IdSucursal, pedido.IdTipoComprobante, pedido.Serie, pedido.Folio, new EventHandler((_ss, _aa) =>
                    {
                        PopupComprobantePendienteEntregar popupPendienteEntregar = new PopupComprobantePendienteEntregar((Venta)_ss, false, 0, false);
                        popupPendienteEntregar.Show();
                    }));
                    break;
            }
        }

        /// <summary>
        /// Loads the user's screen list; the callback stores it in pantallas, which the search
        /// filtering uses, and then builds the shortcuts.
        /// </summary>
        public void IniciarMenu()
        {
            new IniciarMenuUsuario(this, new EventHandler((ss, aa) =>
            {
                pantallas = (ListaConsultaGenericaBasica)ss;
                CargarAccesosDirectos();
            }), PermisosUsuario.EsSistemaDeRespaldo);
        }

        /// <summary>
        /// Here sender[0] is already an int row number and is cast directly; rows are 1-based like
        /// the image-cell handlers.
        /// </summary>
        private void grdPedidos_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            if (_config != null)
            {
                int num = (int)(((object[])sender)[0]);
                ListaFacturaPedidoVigente pdData = grdPedidos.ObtenerListaDatos();

                FacturaPedidoVigente pedido = pdData[num - 1];

                // Orders that still ask for authorization cannot be invoiced from here and get the
                // overdue-balance message instead.
                if (!pedido.SolicitaAutorizacion)
                {
                    grdPedidos.SeleccionarRenglon(num, false, false, false, false, true, false);

                    // Se le cargan los datos de configuracion del pedido vigente
                    pedido.IdEmpresa = _config.IdEmpresa;
                    // The order object is modified in place with the configured company, branch,
                    // comprobante type and series, which the emit screen then receives.
                    pedido.IdSucursal = _config.IdSucursal;
                    pedido.IdTipoComprobanteFactura = _config.IdTipoComprobante;
                    pedido.SerieFactura = _config.Serie;

                    //Se preguntara si desea Facturar el pedido seleccionado
                    string msg = String.Format("¿Desea Facturar {0}?", (pedido.Tipo == "Pedido" ? "el Pedido" : "la Cotizacion"));
                    // The question says Pedido only when Tipo is exactly "Pedido"; any other type
                    // is named as a Cotizacion.
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, new EventHandler((s, a) =>
                    {
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        {
                            //Emitir
                            if (_config.SeleccionarSerieAlFacturar)
                            {
                                // Si es True abrir ventana para seleccionar la serie
                                PopupSeleccionarSerie serie = new PopupSeleccionarSerie(_config.IdEmpresa, _config.IdSucursal, _config.IdTipoComprobante);
                                // The series popup returns an object[]: [0] is true when a series
                                // was accepted and [1] is that series, which replaces the
                                // configured series; closing without accepting opens nothing.
                                serie.CerroVentana += (ss, aa) =>
                                {
                                    object[] data = (object[])ss;
                                    if ((bool)data[0])
                                    {
                                        pedido.SerieFactura = data[1].ToString();
                                        AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, pedido);
                                    }
                                };
                                serie.Show();
                            }
                            else
                            {
                                AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, pedido);
                            }
                        }
                    }));
                }
                else
                {
                    // The message includes the configured number of overdue days.
                    CajaAlerta.Mostrar("Para poder Facturar se requiere autorizar el Pedido ya que cuenta con saldo vencido mayor a " + _config.NumeroDiasSaldoVencido + " días.",
                                            enumTipoAlerta.Exclamacion);
                }
            }
            else
            {
                CajaAlerta.Mostrar("Para poder Facturar, primero debe configurar dicho proceso.", enumTipoAlerta.Exclamacion);
            }
        }

        /// <summary>
        /// _abriendoConfig blocks a second configuration popup while one is open; it is cleared on
        /// Closed, after which BuscarConfiguracion reloads the settings.
        /// </summary>
        private void imgConfigurarPedidosVigentes_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_abriendoConfig)
            {
                _abriendoConfig = true;
                PopupConfiguracionFacturarPedidos popupCaja = new PopupConfiguracionFacturarPedidos(_datosConexion.idEmpresa,
                                                                                                    _datosConexion.idSucursal);

                popupCaja.Closed += (s, a) =>
                {
                    _abriendoConfig = false;
                    BuscarConfiguracion();
                };
                popupCaja.Show();
            }
        }

        /// <summary>
        /// Asks the server for the report setting of the connected company and branch, stores it as
        /// a bool in the Application's ImprimirInterno property when that property exists, then
        /// calls cb; follow-up work that needs the setting belongs in cb.
        /// </summary>
        private void ObtenerConfiguracionReportes(EventHandler cb)
        {
            AjaxRequest request = new AjaxRequest();

            request.Uri = "Configuracion/ObtenerConfiguracionReportes";
            request.Params = new Dictionary<string, object>()
            {
                { "idEmp", _datosConexion.idEmpresa },
                { "idSuc", _datosConexion.idSucursal }
            };

            request.AjaxResponse += (s, a) =>
            {
                var prop = Application.Current.GetType().GetProperty("ImprimirInterno");
                if (prop != null)
                {
                    // bool.Parse throws unless the result text is "true" or "false"
                    // (case-insensitive, surrounding spaces allowed), in which case cb is not
                    // reached.
                    prop.SetValue(Application.Current, bool.Parse(a.Result), null);
                }
                // Retornar a donde se mando llamar esta función
                cb.Invoke(null, new EventArgs());
            };

            request.Request(null);
        }

        /// <summary>
        /// Shows the tips popup only when the server answers true; the answer must parse as a bool.
        /// </summary>
        private void MostrarConsejo()
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/MostrarConsejo";

            request.AjaxResponse += (s, a) =>
            {
                bool mostrarConsejos = bool.Parse(a.Result);
                if (mostrarConsejos)
                {
                    PopupSabiasQue popupSabiasQue = new PopupSabiasQue();
                    popupSabiasQue.Show();
                }
            };

            request.Request(null);
        }

        /// <summary>
        /// Posts with no parameters and ignores the response.
        /// </summary>
        private void GrabarBitacoraInicioSesion()
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/GrabarBitacoraInicioSesion";

            request.AjaxResponse += (s, a) =>
            {
            };

            request.Request(null);
        }

        /// <summary>
        /// Bindings are set in code so the list item shows ClaveNombre with Ayuda as tooltip; they
        /// are skipped in design mode, where no data context exists.
        /// </summary>
        private void txtItem_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                TextBlock txtBlock = (TextBlock)sender;

                txtBlock.SetBinding(TextBlock.TextProperty, new Binding("ClaveNombre"));
                txtBlock.SetBinding(ToolTipService.ToolTipProperty, new Binding("Ayuda"));
            }
        }

        /// <summary>
        /// Returns true only when every term occurs in the part of ClaveNombre after its first
        /// colon, uppercased with accented vowels made plain; e.g. "X:Órdenes" becomes "ORDENES"
        /// and matches "ORD". An empty term list returns false, and terms are compared as given, so
        /// they must already be uppercase without accents.
        /// </summary>
        bool filtrar(ConsultaGenericaBasica l, IList<String> cadenas)
        {
            bool flag = false;

            foreach (String item in cadenas)
            {
                // Index [1] needs at least one colon in ClaveNombre, otherwise this throws; with
                // several colons only the text up to the second one is searched.
                flag = l.ClaveNombre.Split(new char[] { ':' })[1].ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U").Contains(item);

                if (!(flag))
                {
                    return false;
                }                
            }
            return flag;
        }

        private void txtBuscador_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            // The search control passes its text as the sender itself.
            var txt = sender.ToString();

            if (txt.Length >= 0)
            {
                if ((Visibility)lstPantallas.Visibility == Visibility.Collapsed)
                    lstPantallas.Visibility = Visibility.Visible;
                // The list is made visible and filtered on each text change, including when the
                // text is cleared.
                FiltrarPantallas(txt);
            }
            else
                lstPantallas.Visibility = Visibility.Collapsed;
        }

        private void stackLista_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press is marked handled so it goes no further; the selection is acted on at
            // mouse up.
            e.Handled = true;
        }

        private void stackLista_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens unless an item of the list is selected.
            if (lstItems.SelectedItem != null)
            {
                StackPanel parent = (StackPanel)sender;
                // The first child of the item's StackPanel is the TextBlock bound to ClaveNombre
                // in txtItem_Loaded.
                TextBlock txtItem = (TextBlock)parent.Children[0];

                string claveNombre = txtItem.Text;

                lstItems.ItemsSource = new ListaConsultaGenericaBasica();
                lstPantallas.IsOpen = false;

                txtBuscador.Text = "";

                // The text is trimmed at both ends before the screen name is extracted.
                AplicaSeleccionPantalla(claveNombre.TrimStart().TrimEnd());
            }
        }

        /// <summary>
        /// Clears and closes the search list, empties the search box, then opens the screen named
        /// after the first colon; e.g. "ABC: Ventas" opens "Ventas".
        /// </summary>
        private void AplicaSeleccionPantalla(string claveNombre)
        {
            lstItems.ItemsSource = new ListaConsultaGenericaBasica();
            lstPantallas.IsOpen = false;

            txtBuscador.Text = "";

            // Text without a colon throws here, and only the segment between the first and second
            // colon is kept.
            claveNombre = claveNombre.Split(new char[] { ':' })[1];

            AbrirPantalla(claveNombre.TrimStart().TrimEnd());
        }
    }
}
