/*
 * Builds the Kardex screen, which takes inventory movement filters from the user and asks the
 * server for reports on inventory movements, costs and stock, then opens the report viewer. The
 * Loaded handler runs once: it reads server settings, hooks the host page's print button, seeds
 * the combos and dates, and restores the last-used filters from isolated storage into the
 * LayoutRoot_Fuente DataContext. Each report method packs the current control values into a
 * positional string array, posts it with AjaxRequest, and shows the busy indicator until the
 * response arrives. After a successful print, the response handler writes the DataContext back to
 * storage so the next visit starts from the same filters. Further methods post fixed or date-range
 * requests to inventory maintenance endpoints and show the server's reply in a CajaAlerta.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Hipervinculos;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class HistoricodeMovimientosCostosyExistencias : VelleLio.Silverlight.Controls.PaginaBase
    {

        /// <summary>
        /// Starts as a fresh bar and is replaced in the Loaded handler by the host page's own bar
        /// whenever PaginaBase is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Filled asynchronously from the DiversosInventariosUtilizarKardexdeProveedor setting. It
        /// stays false until that reply arrives, or if the reply is empty.
        /// </summary>
        bool _utilizaRegenerarKardexdeProveedor = false;
        /// <summary>
        /// Set to true at the end of the first Loaded pass so the setup block cannot run twice,
        /// even if Loaded fires again before the handler is detached.
        /// </summary>
        bool _cargoForma = false;
        /// <summary>
        /// Sent as element 29 of the main print array and of the on-screen popup array. The code
        /// shown here never changes it, so those requests carry "0".
        /// </summary>
        int _lineasPorEmpresa = 0;
        /// <summary>
        /// Isolated storage file that holds the DataContext as JSON. CargarUltimoTeclado reads it,
        /// and each successful report response overwrites it.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "HMCE_rpt.txt";
        /// <summary>
        /// Filled by the ObtenerMascaraCapturaClave callback. txtFiltroArticulo_LostFocus uses it
        /// to rebuild the article key.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Number of decimals sent to every report. It keeps 2 unless the
        /// DiversosInventarioDecimales setting returns a non-empty value.
        /// </summary>
        int _numeroDecimalesUsar=2;

        /// <summary>
        /// Resolved again on each access through AdministradorPersistencia.ObtenerPadre, by type,
        /// starting from this control. It yields null when no matching ancestor exists, and the
        /// Loaded handler checks for that.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Resolved the same way as PaginaBase. The Loaded handler reads _datosConexion from it
        /// without a null check, so this page must sit under a Principal.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Wires every filter box's key handling and every report link. Settings and data loading
        /// wait for the Loaded handler because the host page is only reachable once the control is
        /// in the tree.
        /// </summary>
        public HistoricodeMovimientosCostosyExistencias()
            : base()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(HistoricodeMovimientosCostosyExistencias_Loaded);

            // One ServiciosBusquedaGenerica instance is captured by all the key handlers below.
            // Each handler only varies the entity type and the target box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true);
            };
            txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), this.txtFiltroCuenta, true);
            };

            // The article box is the only one that passes false as the last FiltrarBusqueda
            // argument. Every other filter box passes true.
            txtFiltroArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), this.txtFiltroArticulo, false);
            };

            txtfiltroProveedor.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), this.txtfiltroProveedor, true);
            };

            this.txtFiltroConcepto.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), this.txtFiltroConcepto, true);
            };
            txtFiltroNoIncluirConcepto.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), this.txtFiltroNoIncluirConcepto, true);
            };

            txtFiltroOrigenDestino.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(OrigenDestino), this.txtFiltroOrigenDestino, true);
            };


            // All three provider links call ImprimirKardexEspecialProveedor with different flag
            // pairs. They only become visible when the provider kardex setting is true.
            lnkListadoKardexProveedor.Hipervinculo_onClick += new EventHandler(lnkListadoKardexProveedor_Hipervinculo_onClick);
            lnkListadoKardexProveedorResumen.Hipervinculo_onClick += new EventHandler(lnkListadoKardexProveedorResumen_Hipervinculo_onClick);
            lnkListadoKardexProveedorDetalle.Hipervinculo_onClick += new EventHandler(lnkListadoKardexProveedorDetalle_Hipervinculo_onClick);

            lnkInterfazVentasGeneraKardex.Hipervinculo_onClick+=new EventHandler(lnkInterfazVentasGeneraKardex_Hipervinculo_onClick);
            lnkResumenKardexPorconcepto.Hipervinculo_onClick += lnkResumenKardexPorconcepto_Hipervinculo_onClick;
        }

        /// <summary>
        /// Prints the summary-by-concept report with the filters currently on screen.
        /// </summary>
        void lnkResumenKardexPorconcepto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.ImprimirResumendeKardexPorconcepto();
        }

        /// <summary>
        /// Only shows a warning with Accept and Cancel buttons. Its callback is empty, so neither
        /// button starts any processing from here.
        /// </summary>
        void lnkInterfazVentasGeneraKardex_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar(@"NO USUAR ESTA OPCION, Es exclusiva para casos de emergencia y solo se ejecuta una sola vez, por el Supervisor.  Por favor selecciona  la opción CANCELAR", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar,
              delegate(object ss, EventArgs aa)
              {
              });
        }

        /// <summary>
        /// Guarded by _cargoForma and detached at the end, so the setup runs on the first load
        /// only. The three server calls inside are asynchronous, so their fields and visibilities
        /// may update after the rest of the setup finishes.
        /// </summary>
        void HistoricodeMovimientosCostosyExistencias_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // The emergency link is shown only when the uppercased user name contains a fixed
                // marker string and the user id equals one of three fixed values. Otherwise it
                // keeps its XAML visibility.
                if (PaginaPrincipal._datosConexion.NombreUsuarioActual.ToUpper().IndexOf("VELLELIO") > -1)
                {
                    if (PaginaPrincipal._datosConexion.idUsuario == 5 || PaginaPrincipal._datosConexion.idUsuario == 163 || PaginaPrincipal._datosConexion.idUsuario == 1173)
                    {
                        lnkInterfazVentasGeneraKardex.Visibility = Visibility.Visible;
                    }
                }

                string parametro = "DiversosInventariosUtilizarKardexdeProveedor";
                // The reply arrives as send. An empty string collapses the three provider links
                // and the provider filter, just as a false value does.
                ServiciosArticulo.ObtenerValorXCampo(parametro, delegate(object send, EventArgs args)
                    {
                        if (!string.IsNullOrEmpty(send.ToString()))
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any letter case. Any
                            // other text throws a FormatException inside this callback.
                            _utilizaRegenerarKardexdeProveedor = send != null ? Convert.ToBoolean(send.ToString()) : false;
                            if (_utilizaRegenerarKardexdeProveedor)
                            {
                                lnkListadoKardexProveedor.Visibility = Visibility.Visible;
                                lnkListadoKardexProveedorDetalle.Visibility = Visibility.Visible;
                                lnkListadoKardexProveedorResumen.Visibility = Visibility.Visible;
                                txtfiltroProveedor.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                lnkListadoKardexProveedor.Visibility = Visibility.Collapsed;
                                lnkListadoKardexProveedorDetalle.Visibility = Visibility.Collapsed;
                                lnkListadoKardexProveedorResumen.Visibility = Visibility.Collapsed;
                                txtfiltroProveedor.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            lnkListadoKardexProveedor.Visibility = Visibility.Collapsed;
                            lnkListadoKardexProveedorDetalle.Visibility = Visibility.Collapsed;
                            lnkListadoKardexProveedorResumen.Visibility = Visibility.Collapsed;
                            txtfiltroProveedor.Visibility = Visibility.Collapsed;
                        }
                    });


                // Hooks the print button of the host page and sets its title and help page.
                // Without a PaginaBase the print button never reaches br_btnImprimir_onClick.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Kardex";
                    PaginaBase.AyudaPagina = "Ayuda04-09Inventarios-Kardex.htm";

                }
                // Order matters. CargarDatosIniciales fills the combos and default values first,
                // then CargarUltimoTeclado sets the DataContext, which may overwrite those values
                // through bindings with the stored ones.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;

                //mascara de captura de la clave
                ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
                {
                    // Stored for later use by the article box's LostFocus handler. Until this
                    // reply arrives, the field keeps its initial value.
                    _mascaraCapturaClave = send.ToString();
                });


                //decimales de exhibicion
                string parametro5 = "DiversosInventarioDecimales";
                // Only a non-empty reply changes the decimals. Otherwise the default of 2 stays.
                ServiciosArticulo.ObtenerValorXCampo(parametro5, delegate(object send, EventArgs args)
                    {
                        if (!string.IsNullOrEmpty(send.ToString()))
                        {
                            // int.Parse throws a FormatException if the setting is not an integer,
                            // and then _numeroDecimalesUsar keeps its previous value.
                            _numeroDecimalesUsar = int.Parse(send.ToString());
                        }

                    });


                // Configures the saved-presets control for this screen. Presets are stored against
                // the rptHistoricoMovimientosCostosExistencias type and the LayoutRoot_Fuente
                // DataContext.
                ctrlPredefinidoImp.NombrePantalla = "Kardex";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptHistoricoMovimientosCostosExistencias);
                // The lines filter is copied explicitly into LineasFiltro before a preset is
                // saved, so the preset holds whatever is in txtFiltroLineas at that moment.
                ctrlPredefinidoImp.AntesGuardarPredefinido += delegate(object s, EventArgs a)
                {
                    ((rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                };
                // The reverse copy after a preset loads puts LineasFiltro back into
                // txtFiltroLineas. The cast assumes CargarUltimoTeclado has already set the
                // DataContext.
                ctrlPredefinidoImp.DespuesCargarPredefinido += delegate(object s, EventArgs a)
                {
                    txtFiltroLineas.Text = ((rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext).LineasFiltro;
                };

                // Sets cfFechaDesde as the control that ctrlPredefinidoImp points to next.
                ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;

                // Once txtFiltroLineas finishes loading, it takes the stored LineasFiltro. A null
                // LineasFiltro leaves the box as it is.
                txtFiltroLineas.TerminoCargar += delegate(object s, EventArgs a)
                {
                    if (((rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext).LineasFiltro != null)
                    {
                        txtFiltroLineas.Text = ((rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext).LineasFiltro;
                    }
                };
                // A new delegate over the same target and method compares equal to the one added
                // in the constructor, so this removal works and Loaded will not call the handler
                // again.
                this.Loaded -= new RoutedEventHandler(HistoricodeMovimientosCostosyExistencias_Loaded);
            }
        }

        /// <summary>
        /// Checks that Empresa and Sucursal are filled, Empresa first, before Imprimir runs. Each
        /// missing value shows a stop alert, and accepting it moves focus to that field.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                if (!string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    Imprimir();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe indicar la Sucursal donde se consultara el KARDEX", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
                        delegate(object aa, EventArgs ss)
                        {
                            txtFiltroSucursal.Foco(100);
                        });

                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe indicar la Empresa donde se consultara el KARDEX", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object aa, EventArgs ss)
                    {
                        txtFiltroEmpresa.Foco(100);
                    });
            }
        }

        /// <summary>
        /// Detail link: sends detalle=true and mostrarProveedor=true.
        /// </summary>
        void lnkListadoKardexProveedorDetalle_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirKardexEspecialProveedor(true, true);
        }

        /// <summary>
        /// Summary link: sends both flags false.
        /// </summary>
        void lnkListadoKardexProveedorResumen_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirKardexEspecialProveedor(false, false);
        }

        /// <summary>
        /// Plain listing link: sends detalle=true and mostrarProveedor=false.
        /// </summary>
        void lnkListadoKardexProveedor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirKardexEspecialProveedor(true, false);
        }

        /// <summary>
        /// Enables txtFiltroLinea1 through txtFiltroLineaN and clears and disables the rest up to
        /// txtFiltroLinea5. For example, N=3 enables 1 to 3 and clears 4 and 5, and N=0 disables
        /// all five. Boxes are found by name, so N is expected to be between 0 and 5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {

                CajaTexto txtFiltroLineaBuscar = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLineaBuscar.Habilitar = true;
            }
            // Runs for the indices after N up to 5. When N is 5 it does not run at all.
            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto txtFiltroLineaBuscar = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLineaBuscar.Text = string.Empty;
                txtFiltroLineaBuscar.Habilitar = false;
            }
        }

        #region Otros
        /// <summary>
        /// Builds the main Kardex request from the screen, posts it to
        /// GenerarImpresiondeMovimientosdeInventarioconCosteos, and on response opens the viewer
        /// and saves the filters. br_btnImprimir_onClick has already required Empresa and Sucursal
        /// to be filled.
        /// </summary>
        private void Imprimir()
        {
            string filtro = string.Empty;
            string cargosData = string.Empty;
            // Controls passed to ObtenerFiltros together with the
            // HistoricoMovtoInventariosCostosExistencias report key.
            IList<object> listaControlesUnidades = new List<object>();

            listaControlesUnidades.Add(txtFiltroConcepto);
            listaControlesUnidades.Add(txtFiltroCantidad);
            listaControlesUnidades.Add(txtFiltroCostoUnitario);
            listaControlesUnidades.Add(txtFiltroLineas);
            listaControlesUnidades.Add(txtFiltroNoIncluirConcepto);

            ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();
            s.ObtenerFiltros(out filtro, out cargosData, "HistoricoMovtoInventariosCostosExistencias", string.Empty, string.Empty, listaControlesUnidades);
            string nombreReporte = txtNombreReporte.Text.ToUpper();

            //filtros bool
            bool isLineas = (!string.IsNullOrEmpty(txtFiltroLineas.Text[0].ToString() + txtFiltroLineas.Text[1].ToString() + txtFiltroLineas.Text[2].ToString() +
                                                   txtFiltroLineas.Text[3].ToString() + txtFiltroLineas.Text[4].ToString()) ? true : false);

            // The date-range text is appended to the report name to form the title in element 0.
            string fecha = s.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            s.ObtenerRangoFechas(DateTime.Now, DateTime.Now);

            // The server reads this array by position, so inserting or reordering elements shifts
            // every later field. The order is: 0 title, 1-2 dates as short date strings, 3-5
            // company, branch and account, 6-7 the first two line entries, 8-11 article, concept,
            // quantity and unit cost, 12 fixed "false", 13-15 page-break flags (14 and 15 both
            // come from chkSaltoEmpresaSucursal), 16 empty, 17-18 fixed "false", 19
            // negative-outputs flag, 20 decimals, 21 sale-price flag, 22 origin/destination, 23-25
            // sort ids, 26-28 line entries 3 to 5, 29 _lineasPorEmpresa, 30 isLineas, 31 excluded
            // concepts. isLineas is true when at least one of the first five line entries renders
            // as non-empty text.
            string[] parametros = new string[]{nombreReporte + fecha, 
                cfFechaDesde.Fecha.Value.ToShortDateString(),
                cfFechaHasta.Fecha.Value.ToShortDateString(),
                this.txtFiltroEmpresa.Text,
                this.txtFiltroSucursal.Text,
                this.txtFiltroCuenta.Text,
                this.txtFiltroLineas.Text[0].ToString(),
                this.txtFiltroLineas.Text[1].ToString(),
                this.txtFiltroArticulo.Text,
                this.txtFiltroConcepto.Text,
                this.txtFiltroCantidad.Text, 
                this.txtFiltroCostoUnitario.Text,
                "false",//true no utilizado
                chkSaltoCuenta.IsChecked.ToString().ToLower(),
                chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower() ,
                chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower() ,
                string.Empty/*string.Empty cargos*/, 
                "false",//sincostearlistado
                "false",//iscostoestimado,
                chkSenalarSalidasconNegativos.IsChecked.ToString(),//chksenalarsalidasconnegativos
                this._numeroDecimalesUsar.ToString(),//numero de decimales a imprimir
                chkEspecialConPrecioImporteVenta.IsChecked.ToString(),
                txtFiltroOrigenDestino.Text,
                cboOrdenadoPrimeroPor.SelectedId .ToString ()  ,
                cboOrdenadoDespuesPor1.SelectedId .ToString (),
                cboOrdenadoDespuesPor2.SelectedId.ToString (),
                this.txtFiltroLineas.Text[2].ToString(),
                this.txtFiltroLineas.Text[3].ToString(),
                this.txtFiltroLineas.Text[4].ToString(),
                _lineasPorEmpresa.ToString(),
                isLineas.ToString(),
                txtFiltroNoIncluirConcepto.Text
            /*Filtro no incluir conceptos*/
            };


            string ordenadoPrimero = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

            switch (ordenadoPrimero)
            {
                case "1":
                    ordenadoPrimero = "mi.TipoPoliza.Clave";
                    break;
                case "2":
                    ordenadoPrimero = "mi.Fecha,mi.TipoPoliza.Clave";
                    break;
                case "3":
                    ordenadoPrimero = "aso.Clave,mi.Fecha";
                    break;
                case "4":
                    ordenadoPrimero = "aso.Clave,ces.Clave,mid.ComprobanteFolio";
                    break;
                case "5":
                    ordenadoPrimero = "ces.Clave,mid.ComprobanteFolio";
                    break;

            }

            string ordenadoSegundo = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();

            switch (ordenadoSegundo)
            {
                case "1":
                    ordenadoSegundo = "ninguno";
                    break;
                case "2":
                    ordenadoSegundo = "ci.Clave";
                    break;
            }

            string ordenadoTercero = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();

            switch (ordenadoTercero)
            {
                case "1":
                    ordenadoTercero = "ninguno";
                    break;
                case "2":
                    ordenadoTercero = "mi.Empresa.Clave,mi.Sucursal.Clave";
                    break;
            }


            // Set before sending and cleared first thing in the response handler, so the page
            // stays blocked for the whole round trip.
            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos";
            ajax.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };

            // Runs when the server replies. It opens the viewer, then writes the current lines
            // filter into LineasFiltro before saving, so the stored JSON matches what was printed.
            ajax.AjaxResponse += delegate(object s1, UploadStringCompletedEventArgs a)
                {
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;

                    Tools.AbrirVisualizadorReporte();
                    ((rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                    rptHistoricoMovimientosCostosExistencias fo = (rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext;
                    // Overwrites the HMCE_rpt.txt contents with the DataContext as JSON.
                    // CargarUltimoTeclado reads it back on the next load.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(fo), _nombreArchivoUltimosTecleados);
                };

            ajax.Request();
        }

        /// <summary>
        /// Sets both date pickers to now, the report name to KARDEX and each sort combo to its
        /// first item. Called from Loaded, and again by CargarUltimoTeclado when there is no stored
        /// file.
        /// </summary>
        private void CargarDatosIniciales()
        {

            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            this.txtNombreReporte.Text = "KARDEX";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// Each combo gets its own two-item list with ids 1 and 2. Those ids are what SelectedId
        /// sends in the report arrays.
        /// </summary>
        private void cargarCombos()
        {

            ListaConsultaGenerica combo = new ListaConsultaGenerica();

            combo = new ListaConsultaGenerica();
            combo.Add(new ConsultaGenerica { Id = 1, Clave = "Línea - SubLínea... - Artículo", Nombre = "Línea - SubLínea... - Artículo", ClaveNombre = "Línea - SubLínea... - Artículo" });

            combo.Add(new ConsultaGenerica { Id = 2, Clave = @"Categor´´ia - Artículo", Nombre = "Categoría - Artículo", ClaveNombre = "Categoría - Artículo" });

            cboOrdenadoPrimeroPor.ItemsSource = combo;

            combo = new ListaConsultaGenerica();
            combo.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            combo.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });

            cboOrdenadoDespuesPor1.ItemsSource = combo;

            combo = new ListaConsultaGenerica();
            combo.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            combo.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });

            cboOrdenadoDespuesPor2.ItemsSource = combo;
        }

        /// <summary>
        /// Restores the filters from the stored JSON, or builds defaults when the file reads as
        /// empty. The result becomes the DataContext that every report method and preset handler
        /// later casts to rptHistoricoMovimientosCostosExistencias.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string valor = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptHistoricoMovimientosCostosExistencias fo = new rptHistoricoMovimientosCostosExistencias();
            // Any non-empty content is deserialized as the report type, so the stored file has to
            // match that type's JSON shape.
            if (valor != "")
            {
                fo = (rptHistoricoMovimientosCostosExistencias)JsonManager.ConvertJsonToObject(typeof(rptHistoricoMovimientosCostosExistencias), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {

                // The default range runs from day 1 of the current month to the day count that
                // Tools.DiasXMes returns for it. For example, a month for which it returns 30
                // gives day 1 to day 30.
                fo.FechaInicio = new DateTime(DateTime.Now.Year,DateTime.Now.Month,1);
                fo.FechaFin = new DateTime(DateTime.Now.Year,DateTime.Now.Month,Tools.DiasXMes(DateTime.Now.Year,DateTime.Now.Month));
                fo.Contenido = 1;
                fo.OrdenadoPor1 = 1;
                fo.OrdenadoPor2 = 1;
                fo.Orden = 1;
                fo.NombreReporte = "KARDEX";
                fo.SaltoEmpresa = false;
                fo.SaltoSucursal = false;
                // Runs the control defaults again after the object defaults are built, so the
                // controls are reset before the new DataContext is bound.
                CargarDatosIniciales();
            }
            // Assigned last, so bindings see either the stored values or the defaults built above.
            this.LayoutRoot_Fuente.DataContext = fo;
        }

        /// <summary>
        /// Opens the on-screen popup for one company, branch and account, plus an article or a
        /// concept. Each failed check shows its alert and returns right away. The alert callback
        /// only moves focus when the user accepts.
        /// </summary>
        private void lnkHistoricoDetalledeCostosyExistencias_Hipervinculo_onClick(object sender, EventArgs e)
        {
            bool _presentar = true;

            if (string.IsNullOrEmpty(this.txtFiltroEmpresa.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Empresa.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object a, EventArgs b)
                    {
                        _presentar = false;
                        txtFiltroEmpresa.Foco(0);
                    });
                return;
            }
            if (string.IsNullOrEmpty(this.txtFiltroSucursal.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Sucursal.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object a, EventArgs b)
                    {
                        _presentar = false;
                        txtFiltroSucursal.Foco(0);
                    });
                return;
            }
            if (string.IsNullOrEmpty(this.txtFiltroCuenta.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Cuenta de Inventario.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object a, EventArgs b)
                    {
                        _presentar = false;
                        txtFiltroCuenta.Foco(0);
                    });
                return;
            }
            if (string.IsNullOrEmpty(this.txtFiltroArticulo.Text) && string.IsNullOrEmpty(this.txtFiltroConcepto.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar un Artículo ó filtrar al menos por un Concepto.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object a, EventArgs b)
                    {
                        _presentar = false;
                        txtFiltroArticulo.Foco(0);
                    });
                return;
            }
            // A comma or hyphen in company, branch or account means more than one value was
            // entered, which this on-screen query rejects.
            if (txtFiltroSucursal.Text.IndexOf(',') > -1 || txtFiltroSucursal.Text.IndexOf('-') > -1 ||
                txtFiltroEmpresa.Text.IndexOf(',') > -1 || txtFiltroEmpresa.Text.IndexOf('-') > -1 ||
                txtFiltroCuenta.Text.IndexOf(',') > -1 || txtFiltroCuenta.Text.IndexOf('-') > -1)
            {
                CajaAlerta.Mostrar("Para consultas por pantalla se debe indicar solo una Empresa, una Sucursal, una Cuenta de Inventario y un solo Articulo.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
                  delegate(object a, EventArgs b)
                  {
                      _presentar = false;
                      txtFiltroEmpresa.Foco(0);
                  });
                return;
            }
            if (_presentar)
            {
                ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();
                // Despite its name, this holds the negative-outputs checkbox and goes into element
                // 19.
                string chkSaltoSucursal = chkSenalarSalidasconNegativos.IsChecked.ToString();
                string isCuenta = chkSaltoCuenta.IsChecked.ToString().ToLower();
                string isEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
                string fecha = s.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
                s.ObtenerRangoFechas(DateTime.Now, DateTime.Now);
                string titulo = "KARDEX ";
                // Same positional layout as Imprimir up to element 29, with the fixed title
                // "KARDEX ". Element 30 is the literal "False" and there is no excluded-concepts
                // element, so the array has 31 entries.
                string[] parametros = new string[]{titulo + fecha,            
                    cfFechaDesde.Fecha.Value.ToShortDateString(),
                    cfFechaHasta.Fecha.Value.ToShortDateString(),
                    this.txtFiltroEmpresa.Text,
                    this.txtFiltroSucursal.Text,
                    this.txtFiltroCuenta.Text,
                    this.txtFiltroLineas.Text[0].ToString(),
                    this.txtFiltroLineas.Text[1].ToString(),
                    this.txtFiltroArticulo.Text,
                    this.txtFiltroConcepto.Text,
                    this.txtFiltroCantidad.Text, 
                    this.txtFiltroCostoUnitario.Text,
                    "false",//true no utilizado
                    isCuenta,
                    isEmpresaSucursal,
                    isEmpresaSucursal,
                    string.Empty/*cargos*/, 
                    "false",//sincostearlistado
                    "false",//iscostoestimado
                    chkSaltoSucursal,//senalar salidas con negativos
                    this._numeroDecimalesUsar.ToString(),//numero de decimales a imprimir
                    chkEspecialConPrecioImporteVenta.IsChecked.ToString(),
                    this.txtFiltroOrigenDestino.Text,
                    this.cboOrdenadoPrimeroPor.SelectedId.ToString(),
                    this.cboOrdenadoDespuesPor1.SelectedId.ToString (),
                    this.cboOrdenadoDespuesPor2.SelectedId.ToString (),
                    this.txtFiltroLineas.Text[2].ToString(), this.txtFiltroLineas.Text[3].ToString(), this.txtFiltroLineas.Text[4].ToString(),this._lineasPorEmpresa.ToString(),"False"};
                // The popup receives the raw array. The filters are saved before it is shown, so
                // they persist even if the popup's own query fails.
                PopupArticulosHistoricoCostoExistencia _popUp = new PopupArticulosHistoricoCostoExistencia(parametros);

                rptHistoricoMovimientosCostosExistencias fo2 = (rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(fo2), _nombreArchivoUltimosTecleados);



                _popUp.Show();
            }
        }

        /// <summary>
        /// Rebuilds the article text from the box's Valor using the mask read at load.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        /// <summary>
        /// Posts the provider-purchase Kardex. detalle and mostrarProveedor come from whichever of
        /// the three provider links was clicked.
        /// </summary>
        private void ImprimirKardexEspecialProveedor(bool detalle, bool mostrarProveedor)
        {

            ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();
            string titulo = "KARDEX ESPECIAL POR PROVEEDOR - COMPRA";
            string chkSaltoSucursal = chkSenalarSalidasconNegativos.IsChecked.ToString();
            string isCuenta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            string isEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
            string fecha = s.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            s.ObtenerRangoFechas(DateTime.Now, DateTime.Now);
            // Dates are sent as yyyyMMdd here, not as short date strings. Elements 0-22 follow the
            // main layout, 23 is detalle, 24 is mostrarProveedor and 25-27 are the sort ids, for
            // 28 entries in all.
            string[] parametros = new string[]{titulo + fecha,            
                    cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),
                    cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
                    this.txtFiltroEmpresa.Text,
                    this.txtFiltroSucursal.Text,
                    this.txtFiltroCuenta.Text,
                    this.txtFiltroLineas.Text[0].ToString(),
                    this.txtFiltroLineas.Text[1].ToString(),
                    this.txtFiltroArticulo.Text,
                    this.txtFiltroConcepto.Text,
                    this.txtFiltroCantidad.Text, 
                    this.txtFiltroCostoUnitario.Text,
                    "false",//true no utilizado
                    isCuenta,
                    isEmpresaSucursal,
                    isEmpresaSucursal,
                    string.Empty/*cargos*/, 
                    "false",//sincostearlistado
                    "false",//iscostoestimado
                    chkSaltoSucursal,//senalar salidas con negativos
                    this._numeroDecimalesUsar.ToString(),//numero de decimales a imprimir
                    chkEspecialConPrecioImporteVenta.IsChecked.ToString(),
                    this.txtFiltroOrigenDestino.Text,
                    detalle.ToString(),
                    mostrarProveedor.ToString (),
                    this.cboOrdenadoPrimeroPor.SelectedId.ToString(),
                    this.cboOrdenadoDespuesPor1.SelectedId.ToString (),
                    this.cboOrdenadoDespuesPor2.SelectedId.ToString ()};




            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/GenerarImpresiondeKardexEspecialporProveedorCompra";
            ajax.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };

            // Clears busy, opens the viewer and saves the current DataContext. Unlike Imprimir, it
            // does not copy txtFiltroLineas into LineasFiltro first.
            ajax.AjaxResponse += delegate(object s1, UploadStringCompletedEventArgs a1)
            {
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;

                Tools.AbrirVisualizadorReporte();
                rptHistoricoMovimientosCostosExistencias fo2 = (rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(fo2), _nombreArchivoUltimosTecleados);
            };

            ajax.Request();
        }

        /// <summary>
        /// Sends the selected date range as yyyyMMdd to fetch sales from the interface. It then
        /// chains a second request that marks the returned folios as processed.
        /// </summary>
        void ActivarBusquedayCargadeVentasDesdeInterfaz()
        {
            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            try
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Inventarios/ObtenerVentasDesdeInterfazParaProcesarSalidas";
                ajax.Params = new Dictionary<string, object> { { "fechaInicial", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") }, { "fechaFinal", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") } };
                ajax.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                    // A reply without "success:" is treated as data separated by '~'. A reply that
                    // contains it is shown as is in the alert at the end.
                    if (aa.Result.IndexOf("success:") < 0)
                    {



                        // Segment 0 is the folio list and segment 1 the codes without a link
                        // reference. For example, "12,13~A1" sends "12,13" to be marked and then
                        // lists A1.
                        string[] listasSalida = aa.Result.Split(new char[] { '~' });
                        if (listasSalida.Length >= 1)
                        {
                            string listaFolios = listasSalida.GetValue(0).ToString();
                            // Split always returns at least one element, so segment 0 is always
                            // forwarded. The alert shows whatever text the marking endpoint
                            // returns.
                            new AjaxRequest()
                            {
                                Uri = "Inventarios/MarcarVentasenInterfazProcesadas",
                                Params = new System.Collections.Generic.Dictionary<string, object> { { "listaFolios", listaFolios } },
                                AjaxResponse = delegate(object sss, UploadStringCompletedEventArgs aaa)
                                {
                                    string terminoOk = aaa.Result;
                                    CajaAlerta.Mostrar("Registros Procesados Correctamente : " + terminoOk, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, null);
                                }
                            }.Request();
                        }
                        // The alert appears only when a second segment exists and is non-empty. It
                        // can show up before the marking request's own alert.
                        if (listasSalida.Length >= 2)
                        {
                            string codigosSinreferencia = listasSalida.GetValue(1).ToString();
                            if (!string.IsNullOrEmpty(codigosSinreferencia))
                            {
                                CajaAlerta.Mostrar("Codigos que no tienen referencia de enlace : \n" + codigosSinreferencia, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, null);
                            }
                        }
                        busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                        return;

                    }
                    // This path is reached only when the reply contains "success:".
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                    CajaAlerta.Mostrar(aa.Result, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, null);
                };
                ajax.Request();
            }
            catch
            {
                // The catch covers only exceptions thrown while building and sending the request.
                // The response delegate runs later, outside this try.
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }
        /// <summary>
        /// Posts a single-space parameter to ProcesarComprasyVentasNoProcesadas. A reply without
        /// "success:" only clears busy. A reply with it is shown in an alert.
        /// </summary>
        void ObtenerVentasyComprasNoProcesadasParaInventario()
        {
            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            try
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Inventarios/ProcesarComprasyVentasNoProcesadas";
                ajax.Params = new Dictionary<string, object> { { "parametros", " " } };
                ajax.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;

                    // Same reply rule used by ObtenerSaldo, TrasferirMovimientos and
                    // ObtenerVentasPorEmpresaSucursalF: there is no message unless "success:"
                    // appears in the result.
                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                        return;
                    }
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                    CajaAlerta.Mostrar(aa.Result, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, null);
                };
                ajax.Request();
            }
            catch
            {
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }

        /// <summary>
        /// Requests a pending-to-supply balance using fixed literal parameters (their roles are
        /// listed in the comment above the array). Only the last element comes from the screen:
        /// cfFechaHasta as yyyyMMdd.
        /// </summary>
        void ObtenerSaldo()
        {
            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            //tipo cons, cons suc, cons art, cons fol, tipo pedido, fecha consulta hsta
            string[] parametros = new string[]{"1","1","16","119910",
                "6",
                    cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")};
            try
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Inventarios/ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura";
                ajax.Params = new Dictionary<string, object> { { "parametros", parametros } };
                ajax.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;

                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                        return;
                    }
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                    CajaAlerta.Mostrar(aa.Result, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, null);
                };
                ajax.Request();
            }
            catch
            {
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }

        /// <summary>
        /// Posts two fixed literal values as parametrosSL to TrasferirMovimientos. It shows the
        /// reply only when it contains "success:".
        /// </summary>
        void TrasferirMovimientos()
        {
            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            string[] parametros = new string[] { "123590", "123588" };
            try
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Inventarios/TrasferirMovimientos";
                ajax.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };
                ajax.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;

                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                        return;
                    }
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                    CajaAlerta.Mostrar(aa.Result, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, null);
                };
                ajax.Request();
            }
            catch
            {
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }
        /// <summary>
        /// Posts an empty parametrosSL to ObtenerVentasPorEmpresaSucursalF, with the same reply
        /// handling as the methods above.
        /// </summary>
        void ObtenerVentasPorEmpresaSucursalF()
        {
            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            try
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Inventarios/ObtenerVentasPorEmpresaSucursalF";
                ajax.Params = new Dictionary<string, object> { { "parametrosSL", "" } };
                ajax.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;

                    if (aa.Result.IndexOf("success:") < 0)
                    {
                        busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                        return;
                    }
                    busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                    CajaAlerta.Mostrar(aa.Result, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, null);
                };
                ajax.Request();
            }
            catch
            {
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
            }
        }


        /// <summary>
        /// Posts the summary-by-concept Kardex. It uses the provider report's 28-element layout
        /// with empty strings in elements 23 and 24.
        /// </summary>
        private void ImprimirResumendeKardexPorconcepto()
        {

            ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();
            string titulo = "KARDEX RESUMEN POR CONCEPTOS";

            string chkSaltoSucursal = chkSenalarSalidasconNegativos.IsChecked.ToString();
            string isCuenta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            string isEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
            string fecha = s.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            s.ObtenerRangoFechas(DateTime.Now, DateTime.Now);
            // Dates are in yyyyMMdd format, and the sort ids sit at elements 25-27 as in
            // ImprimirKardexEspecialProveedor, not at 23-25 as in Imprimir.
            string[] parametros = new string[]{
                titulo + fecha,            
                cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),
                cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
                this.txtFiltroEmpresa.Text,
                this.txtFiltroSucursal.Text,
                this.txtFiltroCuenta.Text,
                this.txtFiltroLineas.Text[0].ToString(),
                this.txtFiltroLineas.Text[1].ToString(),
                this.txtFiltroArticulo.Text,
                this.txtFiltroConcepto.Text,
                this.txtFiltroCantidad.Text, 
                this.txtFiltroCostoUnitario.Text,
                "false",//true no utilizado
                isCuenta,
                isEmpresaSucursal,
                isEmpresaSucursal,
                string.Empty/*cargos*/, 
                "false",//sincostearlistado
                "false",//iscostoestimado
                    chkSaltoSucursal,//senalar salidas con negativos
                    this._numeroDecimalesUsar.ToString(),//numero de decimales a imprimir
                chkEspecialConPrecioImporteVenta.IsChecked.ToString(),
                this.txtFiltroOrigenDestino.Text,
                string.Empty,
                string.Empty,
                this.cboOrdenadoPrimeroPor.SelectedId.ToString(),
                    this.cboOrdenadoDespuesPor1.SelectedId.ToString(),
                    this.cboOrdenadoDespuesPor2.SelectedId.ToString()};


            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/GenerarImpresionResumendeKardexPorconcepto";
            ajax.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };

            // Clears busy, opens the viewer and saves the DataContext JSON so the same filters are
            // restored on the next load.
            ajax.AjaxResponse += delegate(object s1, UploadStringCompletedEventArgs a1)
            {
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;

                Tools.AbrirVisualizadorReporte();
                rptHistoricoMovimientosCostosExistencias fo2 = (rptHistoricoMovimientosCostosExistencias)this.LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(fo2), _nombreArchivoUltimosTecleados);
            };

            ajax.Request();
        }
    }






    #endregion



}
