/*
 * Lets the user consult and then apply the daily global average cost per company for articles
 * filtered by key or category, over a date range, inventory account and list of branches to
 * exclude. On load it fetches the key capture mask and the stored default filters, and applies
 * those defaults once the form's pending requests finish. Consulting and applying share one server
 * call that differs only by the aplicar flag. While that call runs, a socket session reports
 * progress into the progress bar, and the result fills a detail grid plus a grid with one row per
 * article. A second call produces the application log as a report, and clicking an image cell in
 * the detail grid prints that article's kardex.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.Sockets.Base;
using VelleLio.Silverlight.Controls.Usuarios;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCalculodeCostoPromedioGlobalDiario : PaginaBase
    {
        #region Variables Privadas
        /// <summary>
        /// Default filter values loaded by BuscarOpcionesEspeciales and pushed into the controls by
        /// AsignaPredefinidosaCajasyCombos; a value of 0 means no stored default and leaves the
        /// combo as it is.
        /// </summary>
        private string _clave = string.Empty;
        private string _nombre = string.Empty;
        /// <summary>
        /// Filled asynchronously in the Loaded handler; until that reply arrives it is empty, and
        /// txtFiltroArticulo_LostFocus rebuilds the key with an empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        private DateTime _inicio = DateTime.Now;
        private bool _popUpAbierto;
        private SocketRegeneracionKardex _socket;
        private int _idEmpresa;
        private int _idSucursal;
        private bool mensajeEnviado;
        private int _pIdEmpresa;
        private int _pCuentaInventario;

        #endregion Variables Privadas

        #region Variables Locales

        /// <summary>
        /// Text defaults from the stored configuration; an empty string means none is stored and
        /// the matching box is left untouched.
        /// </summary>
        private string _pSucursalesaExcluir = "";
        private string _pArticulo = "";
        private string _pCategorias = "";

        #endregion Variables Locales

        #region Propiedades

        /// <summary>
        /// Looks up the ancestor Principal through AdministradorPersistencia on every access rather
        /// than caching it, so it reflects wherever this popup is currently hosted.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        /// <summary>
        /// Resolves the hosting PaginaBase; Loaded uses it to hook RequestManager.FormComplete and
        /// to set the help page.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Performs the same lookup as Principal;
        /// ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa reads the session id from it to
        /// start the progress socket.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        #endregion


        #region Constructores

        /// <summary>
        /// The company and branch ids are stored here; the company is applied to cboEmpresa only
        /// when FormComplete fires, because the combo may not be loaded yet at construction.
        /// </summary>
        public PopupCalculodeCostoPromedioGlobalDiario(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each filter box runs the generic search on key-down, looking up articles for the
            // article box and categories for the category box.
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo); };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria); };

            Loaded += new RoutedEventHandler(PopupCalculodeCostoPromedioGlobalDiario_Loaded);

            // Both grids capture the same item and list types, since the second grid shows a
            // subset of the rows in the first.
            gridResumen.TipoEntidadCaptura = typeof(ArticuloPromedioGlobalporEmpresa);
            gridResumen.TipoEntidadCapturaLista = typeof(ListaArticuloPromedioGlobalporEmpresa);

            gridPromedios.TipoEntidadCaptura = typeof(ArticuloPromedioGlobalporEmpresa);
            gridPromedios.TipoEntidadCapturaLista = typeof(ListaArticuloPromedioGlobalporEmpresa);

            txtFiltroArticulo.LostFocus += new RoutedEventHandler(txtFiltroArticulo_LostFocus);
            gridResumen.ImagenCeldaClic += new EventHandler(gridResumen_ImagenCeldaClic);
            txtBuscarArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtBuscarArticulo_CajaTexto_KeyDown);

            // Links the focus chain so moving forward from the final date lands on the consult
            // button and back again.
            dfFechaFinal.ControlSiguiente = btnConsultar;
            btnConsultar.ControlAnterior = dfFechaFinal;

            txtSucursalesExcluir.ControlSiguiente = txtFiltroCategoria;

            // Consulting needs at least one article key or one category; with both empty the alert
            // returns focus to the article box and no request is sent.
            btnConsultar.MouseLeftButtonUp += (s, a) =>
            {
                btnConsultar.Foco(0);

                //Verificar si hay algun dato en las cajas
                if (string.IsNullOrEmpty(txtFiltroArticulo.Text) && string.IsNullOrEmpty(txtFiltroCategoria.Text))
                {
                    CajaAlerta.Mostrar("Se debe indicar al menos una clave de Articulo ó una Categoria", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.NA, delegate(object aa, EventArgs ss) { txtFiltroArticulo.Foco(10); });
                    return;
                }
                // Runs with aplicar left false, so this only reads the costs and does not change
                // any movement.
                ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa();
            };

            btnBitacoraAplicaciones.MouseLeftButtonUp += (s, a) =>
            {
                ObtenerBitacora();
            };
            
            btnBitacoraAplicaciones.MouseLeftButtonDown += new MouseButtonEventHandler(btnBitacoraAplicaciones_MouseLeftButtonDown);
            // Applying is hooked to the button press rather than the release, and it goes through
            // a confirmation first.
            btnAplicar.MouseLeftButtonDown += new MouseButtonEventHandler(btnAplicar_Boton_Click);

            // Marks the release as handled so it does not route on to parent elements; the export
            // itself runs on the press.
            btnExportarXls.MouseLeftButtonUp += (s, a) =>
            {
                a.Handled = true;
            };

            this.btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);
            btnTerminar.MouseLeftButtonUp += (sc, oi) => { Salir(); };
            btnConfigurarParametros.MouseLeftButtonUp += (so, io) => { ConfigurarParametros(); };
        }

        #endregion Constructores

        #region Eventos

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed value into a full article key using the capture mask loaded at
            // startup.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        /// <summary>
        /// Fires once the page's pending requests complete; it sets the constructor's company, then
        /// overrides it with any stored defaults and clears the busy indicator.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = _idEmpresa;

            busy_costo.IsBusy = false;
            AsignaPredefinidosaCajasyCombos();
            cboEmpresa.Foco(100);
        }

        /// <summary>
        /// Called both here and after the stored options arrive, so whichever of the two finishes
        /// later still leaves the stored defaults in the controls.
        /// </summary>
        private void AsignaPredefinidosaCajasyCombos()
        {
            if (_pIdEmpresa > 0)
            {
                cboEmpresa.SelectedId = _pIdEmpresa;
            }
            if (_pCuentaInventario > 0)
            {
                cboCuentaInventario.SelectedId = _pCuentaInventario;
            }

            if (!string.IsNullOrEmpty(_pArticulo))
            {
                txtFiltroArticulo.Text = _pArticulo;
            }
            if (!string.IsNullOrEmpty(_pCategorias))
            {
                txtFiltroCategoria.Text = _pCategorias;
            }
            if (!string.IsNullOrEmpty(_pSucursalesaExcluir))
            {
                txtSucursalesExcluir.Text = _pSucursalesaExcluir;
            }
        }

        private void txtBuscarArticulo_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                BuscarArticuloSegunTexto();
            }
        }

        /// <summary>
        /// Exports only when the detail grid has rows; the title combines the account name, the
        /// initial date as ddMMyyyy and the current time so each file name differs.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            if (((ListaArticuloPromedioGlobalporEmpresa)this.gridResumen.FuenteDatos).Count > 0)
            {
                string tituloExportacion = "Listado de Sucursales consideradas en el Calculo de Costo Promedio Global por Empresa :  " +
                    "Cuenta de Inventarios " + cboCuentaInventario.Text + " Al " + dfFechaInicial.Fecha.Value.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");

                gridResumen.Exportar(tituloExportacion);
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que exportar", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.NA, delegate(object se, EventArgs ar) { btnExportarXls.Foco(0); });
            }
        }

        /// <summary>
        /// Printing the kardex requires a selected row whose article key is not null and whose
        /// article id is not 0; a selected row that fails this test is skipped without any alert.
        /// </summary>
        private void gridResumen_ImagenCeldaClic(object sender, EventArgs e)
        {
            _popUpAbierto = true;

            if (ObtenerItemSeleccionado() != null)
            {
                if (ObtenerItemSeleccionado().ClaveArticulo != null && ObtenerItemSeleccionado().IdArticulo != 0)
                {
                    ImprimirKardex(ObtenerItemSeleccionado().ClaveArticulo);
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar un articulo para ver su kardex", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.NA, delegate(object aa, EventArgs ss) { return; });
            }
        }

        /// <summary>
        /// Repeats the same validation as the consult button's release handler before running a
        /// consult-only request.
        /// </summary>
        private void btnConsultar_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFiltroArticulo.Text) && string.IsNullOrEmpty(txtFiltroCategoria.Text))
            {
                CajaAlerta.Mostrar("Se debe indicar al menos una clave de Articulo ó una Categoria", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.NA, delegate(object aa, EventArgs ss) { txtFiltroArticulo.Foco(10); });
                return;
            }
            ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa();
        }

        /// <summary>
        /// Warns that applying rewrites the costs of outgoing movements and incoming transfers for
        /// the date and cannot be undone; only the "Si" answer goes on.
        /// </summary>
        private void btnAplicar_Boton_Click(object sender, EventArgs e)
        {
            btnAplicar.Foco(0);
            CajaAlerta.Mostrar("Este proceso modificará los costos de las salidas y de las entradas por traspaso de la fecha indicada, asignandoles el costo promedio global por empresa, esta acción no es reversible, desea continuar ?", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.SiNo,
                delegate(object sst, EventArgs oi)
                {
                    if (sst.ToString() == "Si")
                    {
                        // The filter check happens after confirmation, so an empty filter is
                        // reported only once the user has said yes.
                        if (string.IsNullOrEmpty(txtFiltroArticulo.Text) && string.IsNullOrEmpty(txtFiltroCategoria.Text))
                        {
                            CajaAlerta.Mostrar("Se debe indicar al menos una clave de Articulo ó una Categoria", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.NA, delegate(object aa, EventArgs ss) { txtFiltroArticulo.Foco(10); });
                            return;
                        }
                        // Passing true makes the server apply the costs, and the response handler
                        // keeps btnAplicar disabled afterwards.
                        ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa(true);
                    }
                    else
                    {
                        btnAplicar.Foco(0);
                        return;
                    }
                });
        }

        private void btnBitacoraAplicaciones_MouseLeftButtonDown(object sender, EventArgs e)
        {
            ObtenerBitacora();
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            Salir();
        }

        /// <summary>
        /// Starts two independent asynchronous loads, the stored options and the key mask, then
        /// shows the busy indicator until FormComplete clears it.
        /// </summary>
        private void PopupCalculodeCostoPromedioGlobalDiario_Loaded(object sender, RoutedEventArgs e)
        {
            BuscarOpcionesEspeciales();
            ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args) { _mascaraCapturaClave = send.ToString(); });
            busy_costo.IsBusy = true;
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Defaults the range to the first day of the current month through today, for example
            // 01/MM/yyyy of the current month up to now.
            dfFechaInicial.Fecha = Convert.ToDateTime("01" + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString());
            dfFechaFinal.Fecha = DateTime.Now;

            txtProcesado.FinalizarAnimacion();
            // Starts the detail grid with an empty list so the export check can read a count
            // before any consult has run.
            gridResumen.FuenteDatos = new ListaArticuloPromedioGlobalporEmpresa();
            if (PaginaBase != null) { PaginaBase.AyudaPagina = "Ayuda04-24Inventarios-GeneracionAplicacionCtoPromGlobal.htm"; }
        }

        #endregion Eventos

        #region Metodos Publicos

        /// <summary>
        /// Obtieme los articulos con un costo promedio Global por empresa
        /// </summary>    
        /// <param name="aplicar"></param>>
        private void ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa(Boolean aplicar = false)
        {
            // Shows progress before sending the request; LeerSocket clears the busy indicator
            // again, so the progress bar is what the user sees while the server works.
            busy_costo.IsBusy = true;
            LeerSocket(PaginaPrincipal._datosConexion.SessionId);

            barraRegeneracion.ValorProgreso = 0;
            barraRegeneracion.Visibility = Visibility.Visible;

            txtHoraInicial.Visibility = Visibility.Visible;
            txtHoraInicial.Text=
                DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToString("HH:mm:ss");

            txtProcesado.FinalizarAnimacion();

            // Disabling the button at once keeps a second apply from being started while this one
            // is still running.
            if (aplicar)
            {
                btnAplicar.IsEnabled = false;
            }
            
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Inventarios/ObtenerListadeArticulosConCostoProemdioGlobal";
            // Dates go as yyyy-MM-dd here; the log request uses yyyyMMdd, so each endpoint
            // receives its own format.
            peticion.Params = new Dictionary<string, object>
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "sucursalesExcluir", txtSucursalesExcluir.Valor.ToString() },
                { "idCuentaInventario", cboCuentaInventario.SelectedId },
                { "categoria", txtFiltroCategoria.Valor.ToString() },
                { "claveArticulo", txtFiltroArticulo.Valor.ToString() },
                { "fechaInicial", dfFechaInicial.Fecha.Value.ToString("yyyy-MM-dd") },
                { "fechaFinal", dfFechaFinal.Fecha.Value.ToString("yyyy-MM-dd") },
                { "aplicar", aplicar }
            };

            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                // Nothing in this handler runs when the request failed, so the grids, labels and
                // busy indicator keep their previous state.
                if (a.Error == null)
                {
                    busy_costo.IsBusy = false;
                    ListaArticuloPromedioGlobalporEmpresa lista = (ListaArticuloPromedioGlobalporEmpresa)JsonManager.ConvertJsonToObject(typeof(ListaArticuloPromedioGlobalporEmpresa), a.Result);

                    List<ArticuloPromedioGlobalporEmpresa> notaOrdenada;

                    // Sorts the rows by article key so rows of the same article sit next to each
                    // other, which the grouping loop below depends on.
                    notaOrdenada = ((from P in lista orderby P.ClaveArticulo select P).Cast<ArticuloPromedioGlobalporEmpresa>().ToList());

                    // The label shows whether the data was only consulted or also applied;
                    // btnAplicar is enabled only after a consult-only run, so an apply stays
                    // blocked until a fresh consult.
                    if (aplicar)
                    {
                        txtProcesado.Text = "CONSULTA/APLICADO";
                        txtProcesado.IniciarAnimacion();
                        btnAplicar.IsEnabled = false;
                    }
                    else
                    {
                        txtProcesado.Text = "SOLO CONSULTA";
                        txtProcesado.IniciarAnimacion();
                        btnAplicar.IsEnabled = true;
                    }
                    //Grid 1
                    gridResumen.FuenteDatos = ObtenerListaConvertida(notaOrdenada);

                    //Obtenemos los costos promedios:
                    ListaArticuloPromedioGlobalporEmpresa promedioGlobal = new ListaArticuloPromedioGlobalporEmpresa();
                    // Collects the first row of each article from the sorted list; for keys A, A,
                    // B it keeps the first A and the B, giving one average per article.
                    ListaArticuloPromedioGlobalporEmpresa promedioConsultado = new ListaArticuloPromedioGlobalporEmpresa();

                    promedioGlobal = (ObtenerListaConvertida(notaOrdenada));

                    String articuloPromedio = "";
         
                    foreach (var detail in promedioGlobal)
                    {
                        // The empty-string test lets the first row in always, because
                        // articuloPromedio starts empty.
                        if (detail.ClaveArticulo != articuloPromedio || articuloPromedio == "")
                        {
                            promedioConsultado.Add(detail);
                            articuloPromedio = detail.ClaveArticulo;
                        }                       
                    }

                    //Grid 2                
                    gridPromedios.FuenteDatos = promedioConsultado;
                    // Milliseconds, so the socket is stopped and the progress bar hidden 20
                    // seconds after the response arrives.
                    int timeToClose = 20000;

                    Tools.TimerUnaSolaVez(timeToClose, delegate(object send, EventArgs argu)
                    {
                        new SocketService().DetenerSocket();
                        if (_socket != null)
                        {
                            _socket.Desconectar();
                        }
                        barraRegeneracion.Visibility = Visibility.Collapsed;
                    });

                    // Counts every returned row, not one per article, and formats it with
                    // thousands separators and two decimals, so 1234 rows shows "1,234.00".
                    decimal count = lista.Count;
                    txtTotalRegistros.Text = count.ToString("#,##0.00");
                }
            });
            peticion.Request();

            
        }

        /// <summary>
        /// Obtiene la bitacora en formato de Excel
        /// </summary>        
        private void ObtenerBitacora()
        {
            // Sends the current filters to the log endpoint; its text fields are taken from Text,
            // while the consult request uses Valor.
            busy_costo.IsBusy = true;
            txtProcesado.FinalizarAnimacion();
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Inventarios/ObtenerBitacoraCostoPromedioGloal";

            peticion.Params = new Dictionary<string, object>
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "idCuentaInventario", cboCuentaInventario.SelectedId },
                { "categoria", txtFiltroCategoria.Text },
                { "claveArticulo", txtFiltroArticulo.Text },
                { "fechaInicial", dfFechaInicial.Fecha.Value.ToString("yyyyMMdd") },
                { "fechaFinal", dfFechaFinal.Fecha.Value.ToString("yyyyMMdd") }
            };

            // The reply body is not read; once the server has answered, the shared report viewer
            // is opened to show what it produced.
            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                busy_costo.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            });
            //Se ejecuta la accion AJAX
            peticion.Request();
        }

        #endregion Metodos Publicos

        #region Metodos Privados

        /// <summary>
        /// Finds the first row whose key plus name contains the search text, ignoring case, and
        /// selects it; for "tor" a row "A10 TORNILLO" matches.
        /// </summary>
        private void BuscarArticuloSegunTexto()
        {
            int i = 0;
            // Reads the rows currently held by the detail grid, so the search covers only the last
            // consult's results.
            ListaArticuloPromedioGlobalporEmpresa lRecepcionDetalle = ((dynamic)gridResumen.ObtenerListaDatos());
            if (lRecepcionDetalle.Count > 0)
            {
                for (int j = 0; j < lRecepcionDetalle.Count; j++)
                {
                    string nombreArticulo = lRecepcionDetalle[j].ClaveArticulo + " " + lRecepcionDetalle[j].NombreArticulo;
                    nombreArticulo = nombreArticulo.ToUpper();

                    if (nombreArticulo.IndexOf(txtBuscarArticulo.Valor.Trim().ToUpper()) >= 0)
                    {
                        i = j;
                        break;
                    }
                }

                if (i >= 0)
                {
                    gridResumen.SeleccionarRenglon(i);
                }
            }
        }

        /// <summary>
        /// Copies the items into the list type the grids expect, keeping their order.
        /// </summary>
        public ListaArticuloPromedioGlobalporEmpresa ObtenerListaConvertida(IList<ArticuloPromedioGlobalporEmpresa> listaFinal)
        {
            ListaArticuloPromedioGlobalporEmpresa newLista = new ListaArticuloPromedioGlobalporEmpresa();

            foreach (var detOrd in listaFinal)
            {
                newLista.Add(detOrd);
            }

            return newLista;
        }

        /// <summary>
        /// Asks the server for an article's costing type; the reply is received but nothing is done
        /// with it.
        /// </summary>
        private void CargarTipoCosteo(Int64 idArticulo)
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            peticion.Params = new Dictionary<string, object>
            {
                { "idArticulo", idArticulo }
            };
            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null)
                {

                }
            });
            peticion.Request();
        }

        /// <summary>
        /// Casts the detail grid's selection to the row type; returns null when nothing is
        /// selected.
        /// </summary>
        private ArticuloPromedioGlobalporEmpresa ObtenerItemSeleccionado()
        {
            return (ArticuloPromedioGlobalporEmpresa)gridResumen.ItemSeleccionado;
        }

        /// <summary>
        /// Requests the kardex report for one article over the current date range, company and
        /// inventory account, then opens the report viewer.
        /// </summary>
        private void ImprimirKardex(string claveArticulo)
        {
            string vTitulodeReporte = "KARDEX ";
            string pResumido = "false", pInventarioInicial = "false";

            ServiciosImpresionGenerica servicio = new ServiciosImpresionGenerica();

            string vRangoFechas = servicio.ObtenerRangoFechas(dfFechaInicial.Fecha, dfFechaFinal.Fecha);
            string vFechaHoy = servicio.ObtenerRangoFechas(DateTime.Now, DateTime.Now);

            // The server reads these 23 values by position, so entries must keep their order; the
            // article key is the ninth entry.
            string[] listaComboParametros = new string[]
            {
                vTitulodeReporte + vRangoFechas,
                dfFechaInicial.Fecha.Value.ToShortDateString(),
                dfFechaFinal.Fecha.Value.ToShortDateString(),
                cboEmpresa.Text,
                "0",
                cboCuentaInventario.Text,
                "",
                "",
                claveArticulo,
                "",
                "",
                "",
                "false",
                pResumido,
                pInventarioInicial,
                pInventarioInicial,
                "",
                "false",
                "false",
                "false",
                "4",
                "False",
                ""
            };

            busy_costo.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos";
            peticion.Params = new Dictionary<string, object>
            {
                { "parametrosSL", listaComboParametros }
            };
            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                busy_costo.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            });
            peticion.Request();
        }

        private void ConfigurarParametros()
        {
            // Opens the configuration popup for the selected company; the stored defaults it edits
            // are read again only on the next load of this form.
            PopupConfiguracionCostoPromedioGlobalEmpresa ventana = new PopupConfiguracionCostoPromedioGlobalEmpresa(cboEmpresa.SelectedId, 0);
            ventana.Show();
        }

        private void BuscarOpcionesEspeciales()
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Control/BuscarConfiguracionGlobalEspecificaCostos";

            // Asks for five configuration fields in one comma-separated request; the reply is
            // expected to return their values in the same order, separated by pipes.
            peticion.Params = new Dictionary<string, object>
            {
                { "campo", "InventarioEmpresaParaCostoPromedioGlobal" + "," + "InventarioRelaciondeSucursalesaExcluirenCostoPromedioGlobal" + "," + "InventarioCuentaInventariosCostoPromedioGlobal" + "," + "InventarioArticuloenCostoPromedioGlobal" + "," + "InventarioCategoriasCostoPromedioGlobal" }
            };

            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                string vSave = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
                // Reads the reply only when it is longer than 10 characters or has at least five
                // pipe-separated parts; for "3|5,7|12|A001|CAT1" the company is 3, excluded
                // branches "5,7", account 12, article "A001" and categories "CAT1".
                if (vSave.Length > 10 || vSave.Split('|').Length >= 5)
                {
                    if (vSave.Split('|').Length >= 1)
                    {
                        // The company and account parts go through int.Parse, so they must be
                        // numeric whenever this block runs.
                        _pIdEmpresa = int.Parse(vSave.Split('|')[0].ToString());
                    }
                    if (vSave.Split('|').Length >= 2)
                    {
                        _pSucursalesaExcluir = vSave.Split('|')[1].ToString();
                    }
                    if (vSave.Split('|').Length >= 3)
                    {
                        _pCuentaInventario = int.Parse(vSave.Split('|')[2].ToString());
                    }
                    if (vSave.Split('|').Length >= 4)
                    {
                        _pArticulo = vSave.Split('|')[3].ToString();
                    }
                    if (vSave.Split('|').Length >= 5)
                    {
                        _pCategorias = vSave.Split('|')[4].ToString();
                    }
                }
                // Pushes whatever defaults were read into the controls, even when the reply was
                // too short and the fields kept their earlier values.
                AsignaPredefinidosaCajasyCombos();

            });
            peticion.Request();
        }

        /// <summary>
        /// Opens the socket reader for the session and turns each message into a progress text and
        /// percentage on the bar.
        /// </summary>
        void LeerSocket(string sessionId)
        {
            barraRegeneracion.MensajeProgreso = "Iniciando Generación y Aplicación de Costos Globales..";
            barraRegeneracion.ValorProgreso = 0;
            busy_costo.IsBusy = false;
            barraRegeneracion.Visibility = System.Windows.Visibility.Visible;

            new SocketService().IniciarLecturaSocket(sessionId, new EventHandler((sender, a) =>
            {
                // Each message arrives as the sender's text; empty messages are ignored.
                if (!string.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        busy_costo.IsBusy = false;
                        var textJsonResult = sender.ToString();
                        // The message must parse as a SocketMessage; if parsing or the cast fails,
                        // the catch hides the progress bar instead of showing a wrong value.
                        SocketMessage socketRspuesta = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), textJsonResult);

                        barraRegeneracion.MensajeProgreso = socketRspuesta.Message;
                        barraRegeneracion.ValorProgreso = (double)socketRspuesta.Porcentage;
                    }
                    catch
                    {
                        barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                    }

                }
            }));
        }

        #endregion Metodos Privados
    }
}
