/*
 * Builds the documents section of a CRM opportunity stage and prints sales vouchers from the main
 * page. For an accordion item that stands for one stage, ObtenerComprobantesPorEtapaOportunidad
 * asks the server for the stage's sales vouchers and appends a header link and a grid to the item.
 * It then chains to ObtenerDocumentosAgregadosPorEtapaOportunidad, which appends the attached
 * files the same way, so vouchers always come before files. Clicking a voucher's print image calls
 * ImprimirComprobante. That method picks a server endpoint by print scheme and shows the resulting
 * PDF either inside the application or in a browser window, guarded by the shared _imprimiendo
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Funcionalidades;
using SuperADMINISTRADOR.UI.Integracion;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Clientes;
using VelleLio.Silverlight.Controls.Funcionalidades.Controles;
using SuperADMINISTRADOR.UI.Bancos;
using SuperADMINISTRADOR.UI.Productos;
using System.Windows.Controls.DataVisualization;
using SuperADMINISTRADOR.UI.Core.Helpers;
using SuperADMINISTRADOR.UI.Sistema;
using SuperADMINISTRADOR.UI.Reportes.Agenda;
using SuperADMINISTRADOR.UI.CRM;
using SuperADMINISTRADOR.UI.Administracion;
using SuperADMINISTRADOR.UI.Reportes.Deudores;
using VelleLio.Silverlight.Controls.Funcionalidades.Core;
using VelleLio.Silverlight.Controls.Tabs.Core;
using VelleLio.Silverlight.Controls.Tabs;


namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region OPORTUNIDADES

        /// <summary>
        /// Shared print guard: true from the moment a print request is sent until its response
        /// arrives. While it is true, ImprimirComprobante ignores further calls, so repeated clicks
        /// cannot send duplicate requests.
        /// </summary>
        bool _imprimiendo = false;
        /// <summary>
        /// orden is the accordion item's zero-based position. The server receives orden + 1, and
        /// the local panel names use orden as given. For example, the first stage has orden 0,
        /// sends 1 and gets the panel name "stackComprobantes0".
        /// </summary>
        private void ObtenerComprobantesPorEtapaOportunidad(int idOportunidad, int orden, AccordionItem ac)
        {
            // The request is asynchronous. Everything below AjaxResponse runs only when the server
            // answers, after Request() has already returned.
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Crm/ObtenerComprobantesPorEtapaOportunidad",
                Params = new Dictionary<string, object>() 
                { 
                    { "idOportunidad", idOportunidad },
                    { "orden", orden + 1 },
                },
                AjaxResponse = (s, a) =>
                {
                    // The response JSON is deserialized into a ListaVenta. Its Count feeds the
                    // link caption, and the list itself becomes the grid's data source.
                    ListaVenta listVenta = (ListaVenta)JsonManager.ConvertJsonToObject(typeof(ListaVenta), a.Result);
                    // Outer panel for this stage's vouchers, holding the header row first and the
                    // grid second.
                    StackPanel stackComp = new StackPanel { Name = "stackComprobantes" + orden };
                    StackPanel stackCompAgregar = new StackPanel() { Orientation = Orientation.Horizontal };
                    stackCompAgregar.Children.Add(new Image()
                    {
                        Margin = new Thickness(1, 1, 2, 1),
                        Height = 16,
                        Width = 16,
                        Source = new BitmapImage(new Uri(@"/SuperADMINISTRADOR.UI;component/Content/css/factura-electronica.png", UriKind.Relative))
                    });
                    // The caption shows the number of vouchers returned, e.g. "Comprobantes (3)".
                    // Clicking it adds a voucher instead of listing them.
                    var linkAgregarComp = new Etiqueta { Text = string.Format("Comprobantes ({0})", listVenta.Count), Width = 150, EsHipervinculo = true };
                    ToolTipService.SetToolTip(linkAgregarComp, "Agregar Comprobante de Venta");
                    stackCompAgregar.Children.Add(linkAgregarComp);

                    // Opens the voucher issuing screen with the opportunity id and the one-based
                    // stage number. These use the same numbering sent to the server, so a new
                    // voucher lands in this stage.
                    linkAgregarComp.Hipervinculo_onClick += (_s, _a) =>
                    {
                        int ido = idOportunidad;
                        int ord = orden + 1;
                        AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, ido, ord);
                    };

                    //AGREGAR ELEMENTOS AL STACK DE COMPROBANTES
                    stackComp.Children.Add(stackCompAgregar);

                    // A new grid is built on every call. It shows the vouchers of this stage only,
                    // with a transparent background so it blends into the accordion item.
                    ctrlGrid gridComprobantes = new ctrlGrid();
                    gridComprobantes.ColorFondo = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
                    // Column order matters to the click handlers below: Tipo is index 0,
                    // SerieFolio 1, Emisión 2, Cancelación 3, RFC 4, Nombre Cliente 5 and Imprimir
                    // 6.
                    gridComprobantes.Columnas = new ListaColumnaGrid 
                    {
                        new ColumnaGrid { Encabezado = "Tipo", PropiedadMapeo = "TipoComprobanteVenta.Nombre", Width = 60, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "SerieFolio", TipoColumna = enumTipoColumna.Hipervinculo, AlineacionEncabezado = System.Windows.TextAlignment.Left, Alineacion = System.Windows.TextAlignment.Left, PropiedadMapeo = "SerieFolio", Width = 80, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "Emisión", PropiedadMapeo = "FechaEmision", Render = "FechaEmisionRender", Width = 140, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "Cancelación", PropiedadMapeo = "FechaCancelacionRender", Render = "FechaCancelacionRender", Width = 80, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "RFC Cliente", PropiedadMapeo = "Cliente.Rfc", Width = 100, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "Nombre Cliente", PropiedadMapeo = "Cliente.Nombre", Width = 350, ColocarToolTipAutomatico=true, TipoColumna=enumTipoColumna.Hipervinculo},
                        new ColumnaGrid { Encabezado = "Imprimir", ToolTipImagen="Clic para imprimir el Comprobante", TipoColumna = enumTipoColumna.Imagen, TipoRutaImagen = enumRutasImagen.Acciones, Render = "ImprimirRender", Alineacion = System.Windows.TextAlignment.Left, Width = 80 },
                    };
                    gridComprobantes.Margin = new System.Windows.Thickness(0, 0, 0, 15);
                    // The grid raises hyperlink clicks with the sender as an object array holding
                    // {row, column}. The row is selected first so that ItemSeleccionado returns
                    // the clicked voucher.
                    gridComprobantes.HipervinculoCeldaClic += (_s, _a) =>
                    {
                        int fila = (int)((object[])_s)[0];
                        int columna = (int)((object[])_s)[1];
                        gridComprobantes.SeleccionarRenglon(fila, false, false, false, false, true, false);
                        Venta venta = (Venta)gridComprobantes.ItemSeleccionado;
                        // Only column 5, the client name, reacts here. It opens the debtors screen
                        // with the client's id as the parameter string, for example "42". A click
                        // on SerieFolio (column 1) selects the row and does nothing more.
                        if (columna == 5)
                        {
                            int idCliente = venta.Cliente.Id;
                            string parametros = idCliente.ToString();
                            AbrirPantalla("Clientes/Deudores", null, null, parametros, false, true);
                        }
                    };
                    // Print image clicks use the same {row, column} sender convention. Any image
                    // cell prints the selected row's voucher.
                    gridComprobantes.ImagenCeldaClic += (_s, _a) =>
                    {
                        int fila = (int)((object[])_s)[0];
                        int columna = (int)((object[])_s)[1];
                        gridComprobantes.SeleccionarRenglon(fila, false, false, false, false, true, false);
                        Venta venta = (Venta)gridComprobantes.ItemSeleccionado;

                        // The grid shows "Imprimiendo..." until ImprimirComprobante invokes the
                        // callback. The callback is only called from inside a server response, so
                        // the message stays while a print is already running and this call is
                        // ignored.
                        gridComprobantes.MostrarMensaje(true, "Imprimiendo...");
                        // The voucher type's Clave is passed as the print scheme, and it decides
                        // which endpoint ImprimirComprobante uses.
                        ImprimirComprobante(venta.TipoComprobanteVenta.Clave, venta.Id, (ss, aa) =>
                        {
                            gridComprobantes.MostrarMensaje(false, "");
                        });
                    };

                    // The entity and list types tell the grid how to map rows. They are set before
                    // FuenteDatos, which binds the data.
                    gridComprobantes.TipoEntidadCaptura = typeof(Venta);
                    gridComprobantes.TipoEntidadCapturaLista = typeof(ListaVenta);
                    gridComprobantes.FuenteDatos = listVenta;
                    stackComp.Children.Add(gridComprobantes);
                    
                    //AGREGAR ELEMENTOS AL NIVEL (STACK) 
                    ((StackPanel)((ScrollViewer)(ac.Content)).Content).Children.Add(stackComp);
                    // The new panel is appended to the StackPanel inside the item's ScrollViewer,
                    // so the item's content must have exactly that structure or the casts throw.
                    // After the layout refresh, the files section is requested, which keeps the
                    // vouchers above the files.
                    ac.UpdateLayout();

                    //Ahora obtenemos los archivos adjuntos de la etapa
                    ObtenerDocumentosAgregadosPorEtapaOportunidad(idOportunidad, orden, ac);
                }
            };
            // Sends the request. Nothing is added to the accordion item until the response
            // arrives.
            request.Request();
        }

        /// <summary>
        /// Builds the files section of a stage with the same pattern as the vouchers. It sends the
        /// one-based stage to the server and appends its panel to the same accordion item.
        /// </summary>
        private void ObtenerDocumentosAgregadosPorEtapaOportunidad(int idOportunidad, int orden, AccordionItem ac)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Crm/ObtenerArchivosPorEtapaOportunidad",
                Params = new Dictionary<string, object>() 
                { 
                    { "idOportunidad", idOportunidad },
                    { "orden", orden + 1 },
                },
                AjaxResponse = (s, a) =>
                {
                    // The response is deserialized into a ListaArchivoOportunidad. Its Count
                    // appears in the link caption, e.g. "Archivos (2)".
                    ListaArchivoOportunidad listArchivos = (ListaArchivoOportunidad)JsonManager.ConvertJsonToObject(typeof(ListaArchivoOportunidad), a.Result);
                    StackPanel stackArchivos = new StackPanel { Name = "stackArchivos" + orden };

                    StackPanel stackArchivoAgregar = new StackPanel() { Orientation = Orientation.Horizontal };
                    stackArchivoAgregar.Children.Add(new Image()
                    {
                        Margin = new Thickness(1, 1, 2, 1),
                        Height = 16,
                        Width = 16,
                        Source = new BitmapImage(new Uri(@"/SuperADMINISTRADOR.UI;component/Content/css/iconos/page_white_stack.png", UriKind.Relative))
                    });
                    // Header link. Clicking it opens the upload popup rather than listing files.
                    var linkAgregarArchivos = new Etiqueta { Text = string.Format("Archivos ({0})", listArchivos.Count), Width = 150, EsHipervinculo=true, };
                    stackArchivoAgregar.Children.Add(linkAgregarArchivos);
                    ToolTipService.SetToolTip(linkAgregarArchivos, "Agregar archivos (Excel, PowerPoint, TXT, PDF, etx...");

                    linkAgregarArchivos.Hipervinculo_onClick += (_s, _a) =>
                    {
                        // The popup receives the one-based stage number so the upload is stored
                        // under this stage.
                        PopupSubirArchivoOportunidad popup = new PopupSubirArchivoOportunidad(idOportunidad, orden + 1);
                        // When the popup closes, ObtenerLlamadasPorEtapaOportunidad is called with
                        // the same zero-based orden and accordion item.
                        popup.Closed += (__s, __a) =>
                        {
                            ObtenerLlamadasPorEtapaOportunidad(idOportunidad, orden, ac);
                        };
                        popup.Show();
                    };

                    //AGREGAR ELEMENTOS AL STACK DE ARCHIVOS
                    stackArchivos.Children.Add(stackArchivoAgregar);

                    ctrlGrid gridArchivos = new ctrlGrid();
                    gridArchivos.ColorFondo = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
                    gridArchivos.Columnas = new ListaColumnaGrid 
                    {
                        new ColumnaGrid { Encabezado = "Nombre", Alineacion = System.Windows.TextAlignment.Center, AlineacionEncabezado = System.Windows.TextAlignment.Center, PropiedadMapeo = "Nombre", Width = 180, ColocarToolTipAutomatico = true },
                        new ColumnaGrid { Encabezado = "Fecha", Alineacion = System.Windows.TextAlignment.Center, AlineacionEncabezado = System.Windows.TextAlignment.Center, PropiedadMapeo = "Fecha",Render="FechaRender", Width = 115, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "Comentarios", Alineacion = System.Windows.TextAlignment.Center, AlineacionEncabezado = System.Windows.TextAlignment.Center, PropiedadMapeo = "Comentarios", Width = 180, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "Usuario", Alineacion = System.Windows.TextAlignment.Center, AlineacionEncabezado = System.Windows.TextAlignment.Center, PropiedadMapeo = "Usuario.Nombre", Width = 180, ColocarToolTipAutomatico=true },
                        new ColumnaGrid { Encabezado = "Descargar", ToolTipImagen="Clic para descargar el Archivo", TipoColumna = enumTipoColumna.Imagen, TipoRutaImagen = enumRutasImagen.Acciones, Render = "DescargarRender", Alineacion = System.Windows.TextAlignment.Left, Width = 80 },
                    };
                    gridArchivos.Margin = new System.Windows.Thickness(0, 0, 0, 15);
                    // Any image cell click downloads the clicked row's file. The row is selected
                    // first so that ItemSeleccionado is that file.
                    gridArchivos.ImagenCeldaClic += (_s, _a) =>
                    {
                        int fila = (int)((object[])_s)[0];
                        int columna = (int)((object[])_s)[1];
                        gridArchivos.SeleccionarRenglon(fila, false, false, false, false, true, false);
                        ArchivoOportunidad archivo = (ArchivoOportunidad)gridArchivos.ItemSeleccionado;
                        // The download path is built from the file's own opportunity id, stage
                        // number and name under "Oportunidades/". For example, id 7, stage 2 and
                        // "plan.pdf" give the server URI followed by "Oportunidades/7/2/plan.pdf".
                        string url = Tools.ServerUri() + "Oportunidades/" + archivo.IdOportunidad + "/" + archivo.Orden + "/" + archivo.Nombre;
                        // Opens the path through the browser's window.open, so the browser handles
                        // the download or display.
                        HtmlPage.Window.Invoke("open", url);
                    };

                    gridArchivos.TipoEntidadCaptura = typeof(ArchivoOportunidad);
                    gridArchivos.TipoEntidadCapturaLista = typeof(ListaArchivoOportunidad);
                    // Binds the files after the entity types are set, as the vouchers grid does.
                    gridArchivos.FuenteDatos = listArchivos;
                    stackArchivos.Children.Add(gridArchivos);

                    //AGREGAR ELEMENTOS AL NIVEL (STACK) 
                    ((StackPanel)((ScrollViewer)(ac.Content)).Content).Children.Add(stackArchivos);
                    // The files panel goes to the same inner StackPanel as the vouchers panel,
                    // below it, because it is appended later.
                    ac.UpdateLayout();
                }
            };
            // Sends the request. The files section appears only when the response arrives.
            request.Request();
        }

        #endregion OPORTUNIDADES

        #region IMPRIMIR

        /// <summary>
        /// Imprimir un comprobante
        /// </summary>
        /// <param name="esquema">50 Mostrar Impresión PDF / 10 Factura Electrónica</param>
        /// <param name="idVenta">Id de la Venta</param>
        /// <param name="callback">El Callback para quitar el efecto de CARGANDO...</param>
        private void ImprimirComprobante(int esquema, long idVenta, EventHandler callback)
        {
            // Checked once, before any request is sent. The response handlers use this value to
            // decide whether to open a browser window.
            bool popupBloqueados = Tools.PopupBloqueados();
            // A call made while another print is pending does nothing and never invokes its
            // callback.
            if (!_imprimiendo)
            {
                // Set before the request is sent. Each response handler clears it whether or not
                // the server succeeded.
                _imprimiendo = true;
                // Only the four listed schemes send a request. The first pair and the second pair
                // differ in endpoint and in how the returned path is used.
                switch (esquema)
                {
                    case (int)enumEsquemaImpresion.FACTURA_ELECTRONICA:
                    case (int)enumEsquemaImpresion.IMPRESION_PDF:
                        // Electronic invoice and PDF schemes ask ImprimirVentaSL with tipo 0 and
                        // an empty formato. On success, message is a path without extension, and
                        // ".pdf" is appended below.
                        AjaxRequest ImprimirVentaSL = new AjaxRequest
                        {
                            Uri = "Ventas/ImprimirVentaSL",

                            Params = new Dictionary<string, object> { 
                    { "idVenta", idVenta },
                    { "tipo", 0 },
                    { "formato", "" } },

                            AjaxResponse = (s, a) =>
                            {
                                // The guard is cleared before the result is parsed, so another
                                // print can start once this response is handled.
                                _imprimiendo = false;
                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (result.success)
                                {
                                    // The server-relative path in message is made absolute with
                                    // the server URI.
                                    string direccion = Tools.ServerUri() + result.message;
                                    // The available screen size is read from the browser and
                                    // passed as the popup's height and width, so the window fills
                                    // the usable screen.
                                    decimal windowsWidth =
                                        decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                    decimal windowsHeight =
                                        decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                                    // ImprimirInterno is read by reflection from the running
                                    // Application subclass, so applications without that property
                                    // skip this check. When present, the value is cast to bool, so
                                    // it must be a bool property.
                                    var propiedadImprimirInterno = System.Windows.Application.Current.GetType().GetProperty("ImprimirInterno");
                                    if (propiedadImprimirInterno != null)
                                    {
                                        // When true, the PDF is shown inside the application in a
                                        // help popup, hosted in the root visual. The root visual
                                        // must be a UserControlContainer for the cast to succeed.
                                        if ((bool)propiedadImprimirInterno.GetValue(System.Windows.Application.Current, null))
                                        {
                                            string titulo = "Impresión Comprobante de VENTA";
                                            bool mostrarToolBar = false;
                                            ctrlPopupAyuda.Mostrar(direccion + ".pdf", null, null, true, (UserControlContainer)System.Windows.Application.Current.RootVisual, null, titulo, mostrarToolBar);
                                        }
                                        else
                                        {
                                            // The browser window opens only if popups were not
                                            // found blocked. Otherwise nothing is shown and only
                                            // the callback runs.
                                            if (!popupBloqueados)
                                            {
                                                // The named target "ImpresionComprobante" makes
                                                // later prints reuse the same browser window instead
                                                // of opening new ones.
                                                HtmlPage.Window.Eval("window.open(\"" + direccion + ".pdf" + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + windowsHeight + ",width=" + windowsWidth + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (!popupBloqueados)
                                        {
                                            HtmlPage.Window.Eval("window.open(\"" + direccion + ".pdf" + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + windowsHeight + ",width=" + windowsWidth + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                        }
                                    }
                                }
                                else
                                {
                                    // On failure, the server's message is shown to the user as an
                                    // alert.
                                    CajaAlerta.Mostrar(result.message);
                                }
                                // Runs after success or failure, so the caller can always remove
                                // its loading message once the server answers.
                                callback(null, new EventArgs());
                            }
                        };
                        ImprimirVentaSL.Request();
                        break;
                    // Ticket and A4 schemes use ImprimirVentaPDF, which returns a message that may
                    // carry several parts separated by '|'.
                    case (int)enumEsquemaImpresion.NOTAVENTA_TICKET:
                    case (int)enumEsquemaImpresion.FACTURA_A4:
                        AjaxRequest request2 = new AjaxRequest
                        {
                            Uri = "Ventas/ImprimirVentaPDF",
                            Params = new Dictionary<string, object> { 
                        { "idVenta", idVenta }
                    },

                            AjaxResponse = (ss, aa) =>
                            {
                                // Here the result is parsed before the guard is cleared. In the
                                // previous branch the order is the reverse.
                                ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                _imprimiendo = false;
                                if (r.success)
                                {
                                    // Only the text before the first '|' is used as the path, and
                                    // no extension is added. For example, "Temp/v.pdf|x" gives the
                                    // server URI plus "Temp/v.pdf".
                                    string direccion = Tools.ServerUri() + r.message.Split('|')[0];
                                    decimal windowsWidth =
                                        decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                    decimal windowsHeight =
                                        decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                    var propiedadImprimirInterno = System.Windows.Application.Current.GetType().GetProperty("ImprimirInterno");
                                    if (propiedadImprimirInterno != null)
                                    {
                                        if ((bool)propiedadImprimirInterno.GetValue(System.Windows.Application.Current, null))
                                        {
                                            string titulo = "Impresión Comprobante de VENTA";
                                            bool mostrarToolBar = false;
                                            // Same in-application display as the first branch, but
                                            // with the path used as returned.
                                            ctrlPopupAyuda.Mostrar(direccion, null, null, true, (UserControlContainer)System.Windows.Application.Current.RootVisual, null, titulo, mostrarToolBar);
                                        }
                                        else
                                        {
                                            // As above, a blocked popup state means no window is
                                            // opened.
                                            if (!popupBloqueados)
                                            {
                                                HtmlPage.Window.Eval("window.open(\"" + direccion + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + windowsHeight + ",width=" + windowsWidth + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (!popupBloqueados)
                                        {
                                            HtmlPage.Window.Eval("window.open(\"" + direccion + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + windowsHeight + ",width=" + windowsWidth + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                        }
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar(r.message);
                                }
                                // Like the first branch, the callback runs once per server
                                // response, whatever the outcome.
                                callback(null, new EventArgs());
                            }
                        };
                        request2.Request();
                        break;
                }
            }
        }
        #endregion IMPRIMIR
    }
}
