/*
 * A Silverlight page where the user picks a company, an inventory account, an article filter,
 * branches to exclude and a date range, then either queries or applies a global average cost per
 * company through server requests. On load it sets default dates, asks the server for stored
 * configuration values and for the article key mask, and waits for the page's request manager to
 * report completion before selecting the company and copying the stored defaults into the
 * controls. Query and apply share one request method and differ only in its aplicar flag; apply
 * first needs a "Si" confirmation. Other buttons request a log report, export the grid to Excel,
 * open a parameter popup or close the page, and busy_costo is raised before each server call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System.Collections;
using Divelements.SilverlightTools;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Inventario;
using System.Net;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CalculoyGeneraciondeTraspasosEnBaseAPronostico : PaginaBase
    {
        #region Propiedades
        /************************************************************
         PROPIEDADES
         ***********************************************************/
        private Home.Principal Principal
        {
            // Resolves the enclosing Home.Principal through
            // AdministradorPersistencia.ObtenerPadre, repeating the lookup on every read;
            // PaginaPrincipal below performs the same lookup.
            get { return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        private PaginaBase PaginaBase
        {
            // Shares its name with the PaginaBase type; the Loaded handler reads it for
            // RequestManager and again, after a null check, to set the help page.
            get { return (PaginaBase)(VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this)); }
        }

        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)(VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this)); }
        }

        /// <summary>
        /// Company passed to the constructor; RequestManager_FormComplete selects it in cboEmpresa
        /// before any stored default can replace it.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private bool _popUpAbierto;
        /// <summary>
        /// The _p fields hold defaults parsed from the server configuration string in
        /// BuscarOpcionesEspeciales; zero or empty means no stored value, and
        /// AsignaPredefinidosaCajasyCombos then leaves the control unchanged.
        /// </summary>
        private int _pIdEmpresa;
        private int _pCuentaInventario;
        private string _clave = string.Empty;
        private string _nombre = string.Empty;
        /// <summary>
        /// Filled asynchronously by the ObtenerMascaraCapturaClave callback started in the Loaded
        /// handler, and used to reformat the article filter when it loses focus.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        private string _pSucursalesaExcluir = "";
        private string _pArticulo = "";
        private string _pCategorias = "";
        #endregion

        #region Constructor
        public CalculoyGeneraciondeTraspasosEnBaseAPronostico(int idEmpresa, int idSucursal)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            // One lookup helper is created here and captured by the key-down delegate, so every
            // keystroke in the filter box goes through the same instance.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                // Filters on the ArticuloServicio type, matching on its "Clave" field.
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo,
                    false, null, "Clave");
            };
            this.Loaded += new RoutedEventHandler(CalculoyGeneraciondeTraspasosEnBaseAPronostico_Loaded);
            // The grid's entity and list types are set here, before the Loaded handler assigns an
            // empty list as its data source.
            gridResumen.TipoEntidadCaptura = typeof(AsignacionSurtidoCalculoProductosSucursal);
            gridResumen.TipoEntidadCapturaLista = typeof(ListaAsignacionSurtidoCalculoProductosSucursal);

            this.txtFiltroArticulo.LostFocus += new RoutedEventHandler(txtFiltroArticulo_LostFocus);
            gridResumen.ImagenCeldaClic += new EventHandler(gridResumen_ImagenCeldaClic);
            txtBuscarArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtBuscarArticulo_CajaTexto_KeyDown);
            // Links focus navigation in both directions between the final date and the consult
            // button.
            dfFechaFinal.ControlSiguiente = btnConsultar;
            btnConsultar.ControlAnterior = dfFechaFinal;

            // Focus moves to the button first, then the filter is checked; an empty filter shows
            // an alert that returns focus to it, otherwise the query runs with aplicar left at
            // false.
            btnConsultar.MouseLeftButtonUp += (s, a) =>
            {
                btnConsultar.Foco();
                if (string.IsNullOrEmpty(txtFiltroArticulo.Text))
                {
                    CajaAlerta.Mostrar("Se debe indicar al menos una clave de Articulo ó una Categoria",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, delegate(object o, EventArgs f)
                        {
                            txtFiltroArticulo.Foco(10);
                        });
                    return;
                }
                ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa();
            };

            btnBitacoraAplicaciones.MouseLeftButtonUp += (s, a) =>
            {
                ObtenerBitacora();
            };
            
            btnBitacoraAplicaciones.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnBitacoraAplicaciones_MouseLeftButtonDown);
            btnAplicar.MouseLeftButtonDown += new MouseButtonEventHandler(btnAplicar_Boton_Click);
            // The button-up event is marked handled so it does not bubble further; the export
            // itself runs on button-down.
            btnExportarXls.MouseLeftButtonUp += (s, a) =>
            {
                a.Handled = true;
            };
            btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);
            
            btnTerminar.MouseLeftButtonUp += (s, a) =>
            {
                Salir();
            };

            btnConfigurarParametros.MouseLeftButtonUp += (s, a) =>
            {
                ConfigurarParametros();
            };
        }
        #endregion

        #region Metodos
        #region EventosControles
        /// <summary>
        /// Rebuilds the key from the control's Valor using the stored mask; if focus is lost before
        /// the mask arrives, the initial empty mask is used.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString()
                , _mascaraCapturaClave);
        }
        /// <summary>
        /// Carga inicial de formulario cuando se termina de abrir la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = _idEmpresa;
            busy_costo.IsBusy = false;
            AsignaPredefinidosaCajasyCombos();
            cboEmpresa.Foco(100);
        }

        /// <summary>
        /// Asigna los parametros predefinidos en componentes de interfaz
        /// </summary>
        private void AsignaPredefinidosaCajasyCombos()
        {
            // Called both from FormComplete and from the configuration response, so whichever
            // finishes later applies the defaults; each guard skips unset values, so earlier
            // selections are kept.
            if (_pIdEmpresa > 0)
                cboEmpresa.SelectedId = _pIdEmpresa;
            if (_pCuentaInventario > 0)
                cboCuentaInventario.SelectedId = _pCuentaInventario;
            if (!string.IsNullOrEmpty(_pArticulo))
                txtFiltroArticulo.Text = _pArticulo;
            if (!string.IsNullOrEmpty(_pSucursalesaExcluir))
                txtSucursalesExcluir.Text = _pSucursalesaExcluir;

        }

        /// <summary>
        /// Only Enter starts the search; other keys are ignored here.
        /// </summary>
        void txtBuscarArticulo_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                BuscarArticuloSegunTexto();
            }
        }
        /// <summary>
        /// ObtenerItemSeleccionado yields null when no row is selected, and in that case an alert
        /// with an empty callback is shown and the handler returns.
        /// </summary>
        void gridResumen_ImagenCeldaClic(object sender, EventArgs e)
        {
            _popUpAbierto = true;
            ListaCalificaPostProduccionDetalle lexamen = new ListaCalificaPostProduccionDetalle();
            if (ObtenerItemSeleccionado() == null)
            {
                CajaAlerta.Mostrar("Debe seleccionar un articulo para ver su kardex",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, delegate(object aa, EventArgs ss)
                    {
                    });
                return;
            }
        }
        #endregion

        #region Eventos de Botones
        /// <summary>
        /// Evento que consulta articulos que se deben ser costeados de acuerdo al registro de documentos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConsultar_Boton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                CajaAlerta.Mostrar("Se debe indicar al menos una clave de Articulo ó una Categoria",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, delegate(object o, EventArgs f)
                    {
                        txtFiltroArticulo.Foco(10);
                    });
                return;
            }
            ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa();
        }
        /// <summary>
        /// Evento que  ejecuta proceso de calculo de costo promedio global
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAplicar_Boton_Click(object sender, EventArgs e)
        {
            btnAplicar.Foco();
            CajaAlerta.Mostrar("Este proceso modificará los costos de las salidas y de las entradas por traspaso de la fecha indicada, asignandoles el costo promedio global por empresa, esta acción no es reversible, desea continuar ?", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate(Object sst, EventArgs oi)
            {
                if (sst.ToString() == "Si")
                {
                    // The filter is checked only after the user confirms, so an empty filter still
                    // shows the confirmation first.
                    if (String.IsNullOrEmpty(txtFiltroArticulo.Text))
                    {
                        CajaAlerta.Mostrar("Se debe indicar al menos una clave de Articulo ó una Categoria",
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, delegate(object o, EventArgs f)
                            {
                                txtFiltroArticulo.Foco(10);
                            });
                        return;
                    }

                    // Passing true sends aplicar=true to the server and disables btnAplicar inside
                    // the request method.
                    ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa(true);
                }
                else
                {
                    btnAplicar.Foco();
                }
            });
        }
        /// <summary>
        /// Evento que visualiza bitacora de costos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBitacoraAplicaciones_MouseLeftButtonDown(object sender, EventArgs e)
        {
            ObtenerBitacora();
        }

        /// <summary>
        /// Evento que cierra la pagina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            Salir();
        }

        /// <summary>
        /// Evento que exporta datos a excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            // FuenteDatos is cast to the list type that the Loaded handler assigns, so Count is
            // available even before any query; zero rows shows an alert instead.
            if (((ListaAsignacionSurtidoCalculoProductosSucursal)this.gridResumen.FuenteDatos).Count > 0)
            {
                // Exportamos a Excel
                var tituloReporte = "Listado de Sucursales consideradas en el Calculo de Costo Promedio Global por Empresa :  " + 
                    "Cuenta de Inventarios " + cboCuentaInventario.Text + " Al " +
                    dfFechaInicial.Fecha.Value.ToString("ddMMyyyy") + "-" +
                    System.DateTime.Now.ToString("hhmmss");
                gridResumen.Exportar(tituloReporte);
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que exportar",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, delegate(object se, EventArgs ar)
                    {
                        btnExportarXls.Foco();
                    });
            }
        }
        #endregion
        
        #region Metodos Propios
        private void BuscarArticuloSegunTexto()
        {
            // pos is the row index passed to SeleccionarRenglon and starts at the first row; an
            // empty grid list selects nothing.
            int pos = 0;
            ListaAsignacionSurtidoCalculoProductosSucursal listaTemporal = gridResumen.ObtenerListaDatos();
            if (listaTemporal.Count > 0)
            {
                for (int i = 0; i < listaTemporal.Count; i++)
                {
                }
                if (pos >= 0)
                {
                    gridResumen.SeleccionarRenglon(pos, false, false, false, false, true);
                }
            }
        }

        /// <summary>
        /// Conversion de lista
        /// </summary>
        /// <param name="listaFinal"></param>
        /// <returns></returns>
        public ListaAsignacionSurtidoCalculoProductosSucursal ObtenerListaConvertida(IList<AsignacionSurtidoCalculoProductosSucursal> listaFinal)
        {
            // Copies the items in their input order into a new typed list; an empty input gives an
            // empty list and a null input throws in the foreach.
            ListaAsignacionSurtidoCalculoProductosSucursal lista = new ListaAsignacionSurtidoCalculoProductosSucursal();

            foreach (AsignacionSurtidoCalculoProductosSucursal item in listaFinal)
            {
                lista.Add(item);
            }

            return lista;
        }

        /// <summary>
        /// obtiene el tipo de costeo del articulo seleccionado
        /// </summary>
        /// <param name="idArticulo"></param>
        private void CargarTipoCosteo(Int64 idArticulo)
        {
            // Posts idArticulo to Inventarios/ObtenerTipoCostoArticulo; the response handler
            // returns when the call reports an error.
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            request.Params = new Dictionary<string, object>
            {
                { "idArticulo", idArticulo }
            };

            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error != null) return;
            };

            request.Request();
        }

        /// <summary>
        /// Obtiene el articulo seleccionado en el grid
        /// </summary>
        private AsignacionSurtidoCalculoProductosSucursal ObtenerItemSeleccionado()
        {
            // A null ItemSeleccionado casts to null, which gridResumen_ImagenCeldaClic treats as
            // no selection.
            return ((AsignacionSurtidoCalculoProductosSucursal)gridResumen.ItemSeleccionado);
        }

        private void ImprimirKardex(string claveArticulo)
        {
            var BusAlmacen = string.Empty;
            var BusSubAlmacen = string.Empty;
            var tituloReporte = "KARDEX ";

            var todasEmpresas = "false";
            var todasSucursales = "false";

            ServiciosImpresionGenerica servImpre = new ServiciosImpresionGenerica();
            string rangoFecha = servImpre.ObtenerRangoFechas(dfFechaInicial.Fecha, dfFechaFinal.Fecha, 0, false);

            string rangoFechaUltimaImpresion = servImpre.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0, false);

            // The server reads this array by position, so entries must keep this order: title with
            // date range, both dates, company text, account text, then the article key among fixed
            // flags.
            var parametrosSL = new string[] { 
            tituloReporte+rangoFecha,
            dfFechaInicial.Fecha.Value.ToShortDateString(),
            dfFechaFinal.Fecha.Value.ToShortDateString(),
            cboEmpresa.Text,
            "0",
            cboCuentaInventario.Text,
        "","",
            claveArticulo,
            "","","",
            "false",
           todasEmpresas,
           todasSucursales,
           "false","","false","false","false","4","False",""

        };

            // The busy indicator stays up until the response arrives; the handler then clears it
            // and opens the report viewer without checking a.Error.
            this.busy_costo.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos";

            request.Params = new Dictionary<string, object>
            {
                { "parametrosSL", parametrosSL }
            };

            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.busy_costo.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            request.Request();
        }

        /// <summary>
        /// Abre la configuracion de parametros de la empresa seleccionada
        /// </summary>
        private void ConfigurarParametros()
        {
            // Opens the configuration popup for the company selected in cboEmpresa, converted with
            // Convert.ToInt32.
            PopupConfiguracionCostoPromedioGlobalEmpresa popUpGo = new PopupConfiguracionCostoPromedioGlobalEmpresa(Convert.ToInt32(cboEmpresa.SelectedId), 0);
            popUpGo.Show();
        }

        private void BuscarOpcionesEspeciales()
        {
            AjaxRequest request = new AjaxRequest();
            // Five setting names are requested in this order, and the response handler reads the
            // pipe-separated reply by the same positions: company, excluded branches, inventory
            // account, article and categories.
            request.Uri = "Control/BuscarConfiguracionGlobalEspecificaCostos";
            request.Params = new Dictionary<string, object>
            {
                { "campo", @"InventarioEmpresaParaCostoPromedioGlobal,InventarioRelaciondeSucursalesaExcluirenCostoPromedioGlobal,InventarioCuentaInventariosCostoPromedioGlobal,InventarioArticuloenCostoPromedioGlobal,InventarioCategoriasCostoPromedioGlobal" }
            };
            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
              string valoresOpciones= (String)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
              // Parsing runs when the text is longer than 10 characters or has at least five
              // parts; "3|1,2|7|A01|X" gives company 3, branches "1,2", account 7, article "A01"
              // and categories "X", while "5" is skipped and the fields keep their values.
              if ((valoresOpciones.Length > 10) || (valoresOpciones.Split('|').Length >= 5))
              {
                  // Split always returns at least one element, and parts 0 and 2 must be integers
                  // or int.Parse throws.
                  if (valoresOpciones.Split('|').Length>=1)
                  _pIdEmpresa = int.Parse(valoresOpciones.Split('|')[0].ToString());
                  if (valoresOpciones.Split('|').Length>=2)
                  _pSucursalesaExcluir = valoresOpciones.Split('|')[1].ToString();
                  if (valoresOpciones.Split('|').Length>=3)
                  _pCuentaInventario = int.Parse(valoresOpciones.Split('|')[2].ToString());
                  if (valoresOpciones.Split('|').Length>=4)
                  _pArticulo = valoresOpciones.Split('|')[3].ToString();
                  if (valoresOpciones.Split('|').Length>=5)
                  _pCategorias = valoresOpciones.Split('|')[4].ToString();
              }
              // Runs whether or not the reply was parsed, pushing whatever defaults the fields
              // currently hold into the controls.
              AsignaPredefinidosaCajasyCombos();
            };
            request.Request();
        }
        #endregion
        #region Peticiones al servidor

        /// <summary>
        /// Consulta o aplica el costo promedio global por empresa de los articulos
        /// </summary>
        private void ObtenerListadeArticulosConCostoProemdioGlobalPorEmpresa(bool aplicar=false)
        {
            // Raises the busy indicator and stops the processed animation; in apply mode
            // btnAplicar is also disabled for this request.
            busy_costo.IsBusy = true;
            txtProcesado.FinalizarAnimacion();
            if (aplicar==true)
                btnAplicar.IsEnabled = false;
            AjaxRequest conexion = new AjaxRequest();
            conexion.Uri = "Inventarios/ObtenerListadeArticulosConCostoProemdioGlobal";
            // Dates are sent as yyyy-MM-dd here, while ObtenerBitacora uses yyyyMMdd, and the
            // article filter is sent from Valor rather than Text.
            conexion.Params = new Dictionary<string, object>
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "sucursalesExcluir", txtSucursalesExcluir.Valor.ToString() },
                { "idCuentaInventario", cboCuentaInventario.SelectedId },
                { "claveArticulo", txtFiltroArticulo.Valor.ToString() },
                { "fechaInicial", dfFechaInicial.Fecha.Value.ToString("yyyy-MM-dd") },
                { "fechaFinal", dfFechaFinal.Fecha.Value.ToString("yyyy-MM-dd") },
                { "aplicar", aplicar }
            };
            conexion.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                // On success the handler clears the busy indicator and writes zero through
                // "#,##0.00", which displays as 0.00; on error it changes nothing.
                if (a.Error == null)
                {
                    busy_costo.IsBusy = false;
                    Decimal d2 = new Decimal(0);
                    txtTotalRegistros.Text = d2.ToString("#,##0.00");
                }
            };
            conexion.Request();
        }

        /// <summary>
        /// Genera el reporte de la bitacora de aplicaciones de costo promedio global
        /// de acuerdo a los parametros establecidos en la interfaz de usuario
        /// </summary>
        private void ObtenerBitacora()
        {
            // Sends the same company, account and date range as the cost query, with the article
            // taken from the filter's Text; the response clears busy and opens the report viewer.
            busy_costo.IsBusy = true;
            txtProcesado.FinalizarAnimacion();
            AjaxRequest conexion = new AjaxRequest();
            conexion.Uri = "Inventarios/ObtenerBitacoraCostoPromedioGloal";
            conexion.Params = new Dictionary<string, object>
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "idCuentaInventario", cboCuentaInventario.SelectedId },
                { "claveArticulo", txtFiltroArticulo.Text },
                { "fechaInicial", dfFechaInicial.Fecha.Value.ToString("yyyyMMdd") },
                { "fechaFinal", dfFechaFinal.Fecha.Value.ToString("yyyyMMdd") }
            };
            conexion.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_costo.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            conexion.Request();
        }
        #endregion

        /// <summary>
        /// Carga inicial en la interfaz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalculoyGeneraciondeTraspasosEnBaseAPronostico_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts two asynchronous requests, for the stored configuration and for the key mask,
            // then raises busy and subscribes to FormComplete, which clears busy and selects the
            // company.
            BuscarOpcionesEspeciales();
            ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
            {
                _mascaraCapturaClave = send.ToString();

            });
            this.busy_costo.IsBusy = true;
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            // The default range runs from the first day of the current month to now, so on the
            // 17th it covers days 1 through 17.
            dfFechaInicial.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dfFechaFinal.Fecha = System.DateTime.Now;
            txtProcesado.FinalizarAnimacion();
            // An empty list is assigned so the export check and BuscarArticuloSegunTexto can read
            // Count before any query has filled the grid.
            gridResumen.FuenteDatos = new ListaAsignacionSurtidoCalculoProductosSucursal();
            if (PaginaBase != null)
                    PaginaBase.AyudaPagina = "Ayuda04-24Inventarios-GeneracionAplicacionCtoPromGlobal.htm";
            
        }
        #endregion
}
}
