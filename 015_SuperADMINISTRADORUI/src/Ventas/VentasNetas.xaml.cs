/*
 * Builds the parameter screen for a net sales summary by inventory line, or for net purchases when
 * constructed with tipo 2, and sends the chosen parameters to the server before opening the report
 * viewer. The constructor wires lookup searches and control events. The first Loaded event fills
 * the combos, restores the last-used values from isolated storage into LayoutRoot_Fuente's data
 * context, and computes the accumulated-period dates. Changing the period dates rebuilds the
 * accumulated-period combo in LlenaComboAcumulado, and choosing an option there recomputes the
 * accumulated start date in AcumuladoSetear. Printing is guarded by _isPrinting, and after each
 * print the data context is saved back so the next visit restores it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Globalization;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class VentasNetas : PaginaBase
    {

        #region Propiedades...

        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access, so it can be
        /// null when the control has no PaginaBase ancestor; the Loaded handler checks for that
        /// before using the host's button bar and title.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return ((PaginaBase)(AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "")));
            }
        }

        /// <summary>
        /// Also resolved on each access; chkReporteEspecial_Check reads its connection data to
        /// decide which presets apply.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return ((Principal)(AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "")));
            }
        }

        /// <summary>
        /// Holds a locally created bar until the Loaded handler replaces it with the host page's
        /// bar.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Number of line levels returned by the CargarLineasSL request; it stays 0 until that
        /// response arrives with at least one level, and it is sent as a print parameter.
        /// </summary>
        private int _lineasPorEmpresa;
        /// <summary>
        /// Isolated-storage file holding the last values typed; the constructor swaps it for a
        /// separate purchases file so the two variants do not overwrite each other.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VentasNetas_rptResumenVentasNetas.txt";
        /// <summary>
        /// The value 2 selects the purchases variant; every other value behaves as sales.
        /// </summary>
        private int Tipo;
        #endregion


        #region Propiedades y Metodos para Imprensión 
        /// <summary>
        /// True from the moment a print request is sent until a timer after its response, so
        /// repeated clicks in between are ignored.
        /// </summary>
        private bool _isPrinting;
        /// <summary>
        /// Loaded can fire again when the control is re-added to the visual tree; this flag keeps
        /// the one-time setup from running twice.
        /// </summary>
        private bool _loaded;

        #endregion

        #region Metodos...
        public VentasNetas(int tipo)
        {
            InitializeComponent();
            Tipo = tipo;
            _loaded = false;
            // The purchases variant relabels filters and points each filter's
            // PropiedadFiltroReporte at purchase-query aliases (compra, prov, cDetalle, dc)
            // instead of the sales ones defined in XAML; the special report checkbox is hidden
            // because it only applies to sales.
            if (tipo == 2)
            {
                txtFiltroCliente.Etiqueta = "Proveedor";
                cboEstadoSAT.Etiqueta = "Estado";
                txtNombreReporte.TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: RESUMEN DE COMPRAS NETAS POR LÍNEAS DE INVENTARIOS.";
                _nombreArchivoUltimosTecleados = "ComprasNetas_rptResumenComprasNetas.txt";

                txtFiltroTipoComprobante.PropiedadFiltroReporte = "dc.Clave";
                txtFiltroSerie.PropiedadFiltroReporte = "compra.Serie";
                txtFiltroFolio.PropiedadFiltroReporte = "compra.Folio";

                txtFiltroCliente.PropiedadFiltroReporte = "prov.Clave";
                txtFiltroMoneda.PropiedadFiltroReporte = "compra.Moneda.Clave";
                txtFiltroVendedor.PropiedadFiltroReporte = "compra.Vendedor";
                txtFiltroTrabajador.PropiedadFiltroReporte = "compra.Trabajador";
                txtFiltroArticulo.PropiedadFiltroReporte = "cDetalle.Articulo.Clave";
                txtFiltroCuentaInventario.PropiedadFiltroReporte = "compra.CuentaInventario.Clave";
                chkReporteEspecial.Visibility = System.Windows.Visibility.Collapsed;
            }

            this.Loaded += new RoutedEventHandler(VentasNetas_Loaded);

            // One search service instance is captured by every lookup handler below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);

            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);

            };

            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                // Tipo is read when the key is pressed, not when the handler is attached, so the
                // lookup type always follows the current variant.
                sbg.FiltrarBusqueda(a.Key, Tipo == 2 ? typeof(TipoComprobanteCompra) : typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true);

            };

            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
            {
                // Unlike the other lookups, the series search passes false, an empty callback and
                // "Serie" as the property to fill.
                sbg.FiltrarBusqueda(a.Key, Tipo == 2 ? typeof(SerieFolioComprobanteCompra) : typeof(SerieFolioDocumento), txtFiltroSerie, false, delegate(object ss, EventArgs aa) { }, "Serie");

            };

            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, Tipo == 2 ? typeof(Proveedor) : typeof(Cliente), txtFiltroCliente, true);

            };

            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda, true);

            };

            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true);

            };

            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroTrabajador, true);

            };

            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true);
            };

            txtFiltroCuentaInventario.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaInventario), txtFiltroCuentaInventario, true);
            };

            txtFiltroLinea1.CajaTexto_KeyDown += (s, a) =>
            {
                // The extra clause restricts the level-1 lookup to lines whose NumeroNivel is 1.
                sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea1, true, null, "LineaImpresion", 1, " where obj.NumeroNivel = 1 ");
            };

            txtFiltroLinea2.CajaTexto_KeyDown += (s, a) =>
            {
                // When the level-1 box has text, its keys become a parent filter; for example
                // "A-B" is turned by ClavesParaConsulta into "A,B", giving " where obj.NumeroNivel
                // = 2  and obj.Padre.Clave in(A,B) ".
                string cadenaAdicional = " where obj.NumeroNivel = 2 ";
                if (!string.IsNullOrEmpty(txtFiltroLinea1.Text))
                    cadenaAdicional += " and obj.Padre.Clave in(" + ClavesParaConsulta(txtFiltroLinea1.Text) + ") ";

                sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea2, true, null, "LineaImpresion", 2, cadenaAdicional);
            };
            txtFiltroLinea3.CajaTexto_KeyDown += (s, a) =>
            {
                // Same pattern as level 2; the parent filter is taken from the level-1 box.
                string cadenaAdicional = " where obj.NumeroNivel = 3 ";
                if (!string.IsNullOrEmpty(txtFiltroLinea1.Text))
                    cadenaAdicional += " and obj.Padre.Clave in(" + ClavesParaConsulta(txtFiltroLinea1.Text) + ") ";

                sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea3, true, null, "LineaImpresion", 3, cadenaAdicional);
            };
            txtFiltroLinea4.CajaTexto_KeyDown += (s, a) =>
            {
                // Same pattern as level 2; the parent filter is taken from the level-1 box.
                string cadenaAdicional = " where obj.NumeroNivel = 4 ";
                if (!string.IsNullOrEmpty(txtFiltroLinea1.Text))
                    cadenaAdicional += " and obj.Padre.Clave in(" + ClavesParaConsulta(txtFiltroLinea1.Text) + ") ";

                sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea4, true, null, "LineaImpresion", 4, cadenaAdicional);
            };

            // Both a click and a selection change run the same preset logic, so keyboard and mouse
            // changes give the same result.
            chkReporteEspecial.Click += (s, a) =>
            {
                chkReporteEspecial_Check();
            };

            chkReporteEspecial.CambioSeleccion += (s, a) =>
            {
                chkReporteEspecial_Check();
            };

            // The chosen line level decides how many of the five line filter boxes stay editable.
            cboLineas.ElementoSeleccionado += (s, a) =>
            {
                HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
            };

            cboLineas.CambioSelccion += (s, a) =>
            {
                HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
            };

            cfFechaDesde.FechaSeleccionada += (s, a) =>
            {
                ValidaFecha();
            };

            cfFechaHasta.FechaSeleccionada += (s, a) =>
            {
                ValidaFecha();
            };

            // The combo is rebuilt only when both dates are set, because LlenaComboAcumulado reads
            // both Fecha values through .Value.
            cfFechaHasta.CambioSeleccion += (s, a) =>
            {
                if (cfFechaHasta.Fecha.HasValue && cfFechaDesde.Fecha.HasValue)
                    LlenaComboAcumulado();
            };

            cfFechaDesde.CambioSeleccion += (s, a) =>
            {
                if (cfFechaHasta.Fecha.HasValue && cfFechaDesde.Fecha.HasValue)
                    LlenaComboAcumulado();
            };

            // After a user selection, options 1 to 3 compute the accumulated start date
            // automatically, so focus moves on to cboContenido; option 4 (Especial) enables
            // cfFechaDesdeAcum, so focus goes there for manual entry.
            cboAcumulado.ElementoSeleccionado += (s, a) =>
            {
                cboAcumulado_cambio(delegate(object ss, EventArgs aa)
                {
                    switch (cboAcumulado.SelectedId)
                    {
                        case 1:
                        case 2:
                        case 3:
                            cboContenido.Foco(100);
                            break;
                        case 4:
                            cfFechaDesdeAcum.Foco(100);
                            break;
                    }
                });
            };

            cboAcumulado.CambioSelccion += (s, a) =>
            {
                // A plain selection change passes no callback, so the dates are recomputed but
                // focus is not moved.
                cboAcumulado_cambio(null);
            };
        }

        /// <summary>
        /// Turns dashes into commas and keeps only letters, digits and commas; for example "01 -
        /// 02,x!" becomes "01 , 02,x!" and then "01,02,x". An empty string yields an empty string.
        /// </summary>
        private static string ClavesParaConsulta(string texto)
        {
            return new string(texto.Replace('-', ',').Where(ch => char.IsLetterOrDigit(ch) || ch == ',').ToArray());
        }

        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        void VentasNetas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {

                #region Barra PaginaBase

                // The host page provides the print button, title and help page; without a host
                // none of these are set.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // The print handler is attached here, once, because _loaded stops this block
                    // from running again.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    // The special-report fields stay hidden until chkReporteEspecial_Check shows
                    // them.
                    txtDAM.Visibility = System.Windows.Visibility.Collapsed;
                    txtClaveSucursal.Visibility = System.Windows.Visibility.Collapsed;

                    PaginaBase.EsCatalogo = false;
                    if (Tipo == 2)
                    {
                        this.PaginaBase.Titulo = "Compras Netas";
                        this.PaginaBase.AyudaPagina = "Ayuda05-07Compras-Resumen-Compras-Netas-Lineas.htm";
                    }
                    else
                    {
                        this.PaginaBase.Titulo = "Ventas Netas";
                        this.PaginaBase.AyudaPagina = "Ayuda02-20Ventas-Resumen-Ventas-Netas-Lineas.htm";
                    }
                }

                #endregion
                // Order matters: CargarDatosIniciales fills the combos and defaults,
                // CargarUltimoTeclado then replaces the data context so the restored values
                // override those defaults, and AcumuladoSetear needs cfFechaDesde.Fecha to hold a
                // value.
                CargarDatosIniciales();

                CargarUltimoTeclado();

                AcumuladoSetear();

                txtNombreReporte.Foco(400);

                // Gives the predefined-print control the screen name, the data source and the
                // report type that match the current variant.
                ctrlPredefinidoImp.NombrePantalla = Tipo == 2 ? "ComprasNetas" : "VentasNetas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = Tipo == 2 ? typeof(rptResumenComprasNetaPorLinea) : typeof(rptResumenVentasNetaPorLinea);
                _loaded = true;
            }
        }
        /*   Administración del Botón Imprimir Agregado    */
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // While a request is outstanding, further clicks do nothing.
            if (!_isPrinting)
            {
                // Id 0 means no accumulated option is selected, which happens after
                // LlenaComboAcumulado rebuilds the list; printing waits until one is chosen.
                if (cboAcumulado.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe seleccionar la opcion de acumulados", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Solo_Aceptar, delegate
                    {
                        cboAcumulado.Foco(1);
                    }
                        );

                    return;
                }
                _isPrinting = true;

                string filtros = string.Empty;
                string filtrosOrdenados = string.Empty;
                // These controls are passed in this order to ObtenerFiltros, which builds the
                // filter text (filtros) and an ordered description (filtrosOrdenados) from them.
                List<object> _cajasParaFiltrar = new List<object>();
                _cajasParaFiltrar.Add(txtFiltroEmpresa);
                _cajasParaFiltrar.Add(txtFiltroSucursal);
                _cajasParaFiltrar.Add(txtFiltroTipoComprobante);
                _cajasParaFiltrar.Add(txtFiltroSerie);
                _cajasParaFiltrar.Add(txtFiltroFolio);
                _cajasParaFiltrar.Add(cboEstadoSAT);
                _cajasParaFiltrar.Add(txtFiltroCliente);
                _cajasParaFiltrar.Add(txtFiltroMoneda);
                _cajasParaFiltrar.Add(txtFiltroVendedor);
                _cajasParaFiltrar.Add(txtFiltroTrabajador);
                _cajasParaFiltrar.Add(txtFiltroArticulo);
                _cajasParaFiltrar.Add(txtFiltroCuentaInventario);
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

                if (Tipo == 2)
                {

                    sig.ObtenerFiltros(out filtros, out filtrosOrdenados, "Compra Neta", "", "", _cajasParaFiltrar, true);
                }
                else
                {
                    if (chkReporteEspecial.IsChecked)
                        sig.ObtenerFiltros(out filtros, out filtrosOrdenados, "VENTAS ARTICULO FACTURA", "", "", _cajasParaFiltrar, true);
                    else
                        sig.ObtenerFiltros(out filtros, out filtrosOrdenados, "Venta Neta", "", "", _cajasParaFiltrar, true);
                    filtros = filtros.Replace("( Estado = 'Vigentes')", " (vDetalle.Venta.Estado = 1 or (Total > 0 and vDetalle.Venta.Estado = 1)) ");
                    filtros = filtros.Replace("( Estado = 'Cancelados')", "(vDetalle.Venta.Estado = 0 )");
                    filtros = filtros.Replace("where  ( Estado = 'Todos') and ", "where ");
                    filtros = filtros.Replace("where  ( Estado = 'Todos')", "");
                    filtros = filtros.Replace("and  ( Estado = 'Todos')", "");
                }
                string nombreReporte = txtNombreReporte.Text.ToUpper();
                // These casts require each combo to have a selected item; the defaults from
                // CargarDatosIniciales provide one.
                string Contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                string CboAcumulado = ((ConsultaGenerica)cboAcumulado.SelectedItem).Id.ToString();
                string Ordendado1Clave = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

                // The first-sort id becomes a key expression: 1 gives company and branch keys
                // joined by '*', 2 gives only the company key, and any other id (3) gives
                // "ninguno". The prefix is vd for sales and cd for purchases.
                if (Ordendado1Clave == "1")
                {
                    Ordendado1Clave = "vd.Empresa.Clave*vd.Sucursal.Clave";
                    if (Tipo == 2)
                        Ordendado1Clave = "cd.Empresa.Clave*cd.Sucursal.Clave";
                }

                else if (Ordendado1Clave == "2")
                {
                    Ordendado1Clave = "vd.Empresa.Clave";
                    if (Tipo == 2)
                        Ordendado1Clave = "cd.Empresa.Clave";
                }


                else
                    Ordendado1Clave = "ninguno";

                string Ordendado2Clave = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();
                string Ordendado3Clave = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();
                string LineasSublineas = cboLineas.Text;
                string descripcionFiltrosOrdenados = string.Empty;

                // The boolean flags travel as the strings "True" or "False".
                string bSaltoEmpresa = chkEmpresa.IsChecked.ToString();
                string bSaltoSucursal = chkSucursal.IsChecked.ToString();
                string TipoReporte = chkReporteEspecial.IsChecked.ToString();

                string fechaCadena = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                // The parameter array is positional, so inserting or reordering an entry shifts
                // every later value. All four date pickers must hold a value here, because each
                // one is read through .Value and formatted as yyyy-MM-dd.
                string[] parametrosSL = new string[] { nombreReporte, cfFechaDesde.Fecha.Value.ToString("yyyy-MM-dd"), cfFechaHasta.Fecha.Value.ToString("yyyy-MM-dd"), CboAcumulado, cfFechaDesdeAcum.Fecha.Value.ToString("yyyy-MM-dd"), cfFechaHastaAcum.Fecha.Value.ToString("yyyy-MM-dd"), Contenido, Ordendado1Clave, Ordendado2Clave, bSaltoEmpresa, bSaltoSucursal, Ordendado3Clave, filtros, LineasSublineas, txtFiltroLinea1.Text, txtFiltroLinea2.Text, txtFiltroLinea3.Text, txtFiltroLinea4.Text, txtFiltroLinea5.Text, _lineasPorEmpresa.ToString(), "", "", fechaCadena, "", "false", TipoReporte, txtDAM.Text, txtClaveSucursal.Text };
                busy_Ventas_Netas.IsBusy = true;
                new AjaxRequest()
                {
                    // The endpoint follows Tipo, like every other per-variant choice.
                    Uri = Tipo == 2 ? "Compras/GuardarParametrosComprasNetasSL" : "Ventas/GuardarParametrosVentasNetasSL",
                    Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } },
                    AjaxResponse = (s, a) =>
                    {

                        // On response the viewer is opened and the bound data context is saved as
                        // JSON, which CargarUltimoTeclado reads on the next visit.
                        Tools.AbrirVisualizadorReporte(true);
                        rptResumenNetaPorLineaBase fc = (rptResumenNetaPorLineaBase)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(fc), _nombreArchivoUltimosTecleados);

                        // For the special report, a non-empty result is taken as a server-relative
                        // path: backslashes become slashes and it is opened in a new browser
                        // window prefixed with Tools.ServerUri().
                        if (chkReporteEspecial.IsChecked && a.Result != "")
                        {
                            string url = a.Result;
                            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + Tools.ServerUri() + url.Replace(@"\", "/") + "\")");
                        }

                        // Busy state and _isPrinting are cleared 1300 ms after the response, not
                        // immediately, so clicks within that time are also ignored.
                        Tools.TimerUnaSolaVez(1300, delegate(object sr, EventArgs ars)
                        {
                            busy_Ventas_Netas.IsBusy = false;
                            _isPrinting = false;
                        });
                    }
                }.Request();
            }

        }

        /// <summary>
        /// When checked, the title, the extra fields and a preset article filter are filled only
        /// for two specific database names; under any other database the fields keep their current
        /// values. Unchecking restores the sales title and hides and clears the extra fields.
        /// </summary>
        private void chkReporteEspecial_Check()
        {
            
           
            if (chkReporteEspecial.IsChecked)
            {
                if (PaginaPrincipal._datosConexion.baseDatos == "SOLTEDEX")
                {
                    txtNombreReporte.Text = "REPORTE DE VENTAS VARILLA Y ALAMBRON";
                    txtDAM.Visibility = System.Windows.Visibility.Visible;
                    txtClaveSucursal.Visibility = System.Windows.Visibility.Visible;
                    txtFiltroArticulo.Text = "7020,7030,7040,7050,7060,7070,7080,9005";
                    txtDAM.Text = "CAO";
                }
                if (PaginaPrincipal._datosConexion.baseDatos == "LANVEDOR")
                {
                    txtNombreReporte.Text = "REPORTE DE VENTAS VARILLA Y ALAMBRON";
                    txtDAM.Visibility = System.Windows.Visibility.Visible;
                    txtClaveSucursal.Visibility = System.Windows.Visibility.Visible;
                    txtFiltroArticulo.Text = "2010001,2010002,2010003,2010004,2010005,2010006,2010007,2010008,2020011";
                    txtDAM.Text = "KMA";
                    txtClaveSucursal.Text = "123";
                }
            }
            else
            {
                // The checkbox is hidden in the purchases variant, so only the sales title is
                // needed here.
                txtNombreReporte.Text = "RESUMEN DE VENTAS NETAS POR LÍNEAS DE INVENTARIOS";
                txtDAM.Visibility = System.Windows.Visibility.Collapsed;
                txtClaveSucursal.Visibility = System.Windows.Visibility.Collapsed;
                txtFiltroArticulo.Text = "";
                txtDAM.Text = "";
            }


        }

        private void cboContenido_ComboText_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key cancels the combo's own navigation. On a backward-navigation key, focus
            // goes to cfFechaHastaAcum when it is enabled, otherwise to cboAcumulado.
            this.cboContenido.CancelarNavegacion = true;
            if (e.teclaNavegacionAnterior())
            {
                if (cfFechaHastaAcum.Habilitar)
                {
                    cfFechaHastaAcum.Foco( 100);
                }
                else
                {
                    cboAcumulado.Foco( 100);
                }
            }

        }


        /// <summary>
        /// Also called from ObtenerNuevoUltimoTecleado, so the combo lists are rebuilt and the
        /// defaults reapplied whenever saved values are missing or unreadable.
        /// </summary>
        private void CargarDatosIniciales()
        {
            // Starts the server request for line levels; cboLineas is filled only when that
            // response arrives.
            cargarCombos();

            cfFechaDesde.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaHasta.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);

            cfFechaDesdeAcum.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaHastaAcum.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);

            if (Tipo == 2)
            {
                txtNombreReporte.Text = "RESUMEN DE COMPRAS NETAS POR LÍNEAS DE INVENTARIOS";
            }
            else
            {
                txtNombreReporte.Text = "RESUMEN DE VENTAS NETAS POR LÍNEAS DE INVENTARIOS";
            }             
            
            // Each combo is given id 1, the first entry of the lists built in cargarCombos.
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            cboAcumulado.SelectedId = 1;
        }

              
        private void ValidaFecha()
        {
            // The check runs only when both dates are set. A start date later than the end date
            // blocks navigation from the end date and returns focus to the start date once the
            // alert is accepted.
            if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null)
            {
                if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                {
                    cfFechaHasta.CancelarNavegacion = true;
                    CajaAlerta.Mostrar("Rango de Fechas Incorrecto, Fecha final menor que fecha inicial", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Solo_Aceptar, delegate
                    {
                        cfFechaDesde.Foco(0);
                    }
                    );
                }
            }
        }


        private void LlenaComboAcumulado()
        {
            bool r1 = false;



            // The difference is read through .Value, so both dates must be set; the event handlers
            // check for that before calling this method.
            TimeSpan? part = cfFechaHasta.Fecha - cfFechaDesde.Fecha;
            double totalDias = part.Value.TotalDays;
            double diaInicio = Convert.ToDouble(this.cfFechaDesde.Fecha.Value.DayOfWeek);
            double diaFin = Convert.ToDouble(this.cfFechaHasta.Fecha.Value.DayOfWeek);
            r1 = false;
            int ini = cfFechaDesde.Fecha.Value.Month;
            int fin = cfFechaHasta.Fecha.Value.Month;
            

            // A new DateTimeFormatInfo is culture-independent; Monday is set as the first day so
            // week numbers split on Mondays.
            System.Globalization.DateTimeFormatInfo dfi = new System.Globalization.DateTimeFormatInfo();
            dfi.FirstDayOfWeek = DayOfWeek.Monday;
            System.Globalization.Calendar cal = dfi.Calendar;

            int week1stDate = cal.GetWeekOfYear(cfFechaDesde.Fecha.Value, dfi.CalendarWeekRule, dfi.FirstDayOfWeek);
            int week2ndDate = cal.GetWeekOfYear(cfFechaHasta.Fecha.Value, dfi.CalendarWeekRule, dfi.FirstDayOfWeek);

            ListaConsultaGenerica list = new ListaConsultaGenerica();


            ConsultaGenerica sem = new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Semana calendario",
                Nombre = "Semana calendario",
                ClaveNombre = "Semana calendario"
            };

            ConsultaGenerica mes = new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Mes calendario",
                Nombre = "Mes calendario",
                ClaveNombre = "Mes calendario"
            };

            ConsultaGenerica anio = new ConsultaGenerica()
            {
                Id = 3,
                Clave = "Año calendario",
                Nombre = "Año calendario",
                ClaveNombre = "Año calendario"
            };

            ConsultaGenerica esp = new ConsultaGenerica()
            {
                Id = 4,
                Clave = "Especial",
                Nombre = "Especial",
                ClaveNombre = "Especial"
            };

            // Dates in different weeks remove Semana calendario. For example, a Sunday followed by
            // the next Monday falls in two weeks and leaves Mes, Año and Especial.
            if (week1stDate != week2ndDate)
            {
                r1 = true;

                list = new ListaConsultaGenerica();
                list.Add(mes);
                list.Add(anio);
                list.Add(esp);

                // The selection is reset to 0 before the list is swapped, so printing asks for a
                // new choice.
                cboAcumulado.SelectedId = 0;
                cboAcumulado.ItemsSource = list;
            }

            // Dates in different months also remove Mes calendario. Because this check runs after
            // the week check, it replaces that list and leaves only Año and Especial.
            if (ini != fin)
            {
                r1 = true;

                list = new ListaConsultaGenerica();
                list.Add(anio);
                list.Add(esp);
                cboAcumulado.SelectedId = 0;
                cboAcumulado.ItemsSource = list;
            }

            // Guarantees a non-null source before it is counted below.
            if (cboAcumulado.ItemsSource == null)
                cboAcumulado.ItemsSource = new ListaConsultaGenerica();

            if (!r1)
            {
                // Within one week and one month, the full four-option list is restored only if a
                // shorter list is showing; an existing full list and its selection are left alone.
                if (cboAcumulado.ItemsSource.Cast<object>().Count() < 4)
                {
                    list = new ListaConsultaGenerica();
                    list.Add(sem);
                    list.Add(mes);
                    list.Add(anio);
                    list.Add(esp);
                    cboAcumulado.SelectedId = 0;
                    cboAcumulado.ItemsSource = list;
                }

            }

            if (!string.IsNullOrEmpty(cboAcumulado.Text))
            {
                var r = cboAcumulado.FindName(cboAcumulado.Text);
            }

            // When the data context is one of the two concrete report types, its saved
            // CboAcumulado choice is selected again.
            if (LayoutRoot_Fuente.DataContext.GetType() == typeof(rptResumenComprasNetaPorLinea) || LayoutRoot_Fuente.DataContext.GetType() == typeof(rptResumenVentasNetaPorLinea))
                cboAcumulado.SelectedId = ((rptResumenNetaPorLineaBase)LayoutRoot_Fuente.DataContext).CboAcumulado;

            // The accumulated period always ends on the report's end date.
            cfFechaHastaAcum.Fecha = cfFechaHasta.Fecha;





        }

        private void cboAcumulado_cambio(EventHandler _Callback = null)
        {

            // Id 0 (no choice) neither recomputes the dates nor runs the callback.
            if (cboAcumulado.SelectedId != 0)
            {
                cboAcumulado.CancelarNavegacion = true;
                AcumuladoSetear(_Callback);
            }
        }
        /// <summary>
        /// Derives the accumulated start date from cfFechaDesde, which must hold a value. The
        /// option comes from the saved data context when it is a concrete report type, otherwise
        /// from the combo.
        /// </summary>
        private void AcumuladoSetear(EventHandler _Callback = null)
        {


            DateTime fd = Tools.ConvertirFechaSinHora(DateTime.Now);
            DateTime ff = cfFechaDesde.Fecha.Value;

            cfFechaHastaAcum.Habilitar = false;

            DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
            System.Globalization.Calendar cal = dfi.Calendar;

            int? idEspecial = 0;

            if (LayoutRoot_Fuente.DataContext.GetType() == typeof(rptResumenComprasNetaPorLinea) || LayoutRoot_Fuente.DataContext.GetType() == typeof(rptResumenVentasNetaPorLinea))
                idEspecial = ((rptResumenNetaPorLineaBase)LayoutRoot_Fuente.DataContext).CboAcumulado;
            else
                idEspecial = cboAcumulado.SelectedId;

            switch (idEspecial)
            {
                case 1:
                    // (DayOfWeek + 6) % 7 counts days since Monday, so the date moves back to that
                    // week's Monday: Wednesday (3) goes back 2 days and Sunday (0) goes back 6.
                    fd = ff.AddDays(-(((int)ff.DayOfWeek + 6) % 7));
                    cfFechaDesdeAcum.Habilitar = false;
                    break;

                case 2:
                    // Month option: the first day of the start date's month.
                    fd = new DateTime(ff.Year, ff.Month, 1);
                    cfFechaDesdeAcum.Habilitar = false;
                    break;

                case 3:
                    // The string "01/01/year" reads as January 1 whether the current culture puts
                    // the day or the month first.
                    fd = Convert.ToDateTime("01/01/" + ff.Year.ToString());
                    cfFechaDesdeAcum.Habilitar = false;
                    break;

                case 4:
                    // Especial leaves fd at today and lets the user edit the start date; any
                    // option outside 1 to 4 also leaves fd at today without changing whether the
                    // field is enabled.
                    cfFechaDesdeAcum.Habilitar = true;
                    break;
            }


            // This runs for every option, so choosing Especial resets the start picker to today
            // before the user edits it.
            cfFechaDesdeAcum.Fecha = fd;
            cfFechaHastaAcum.Fecha = cfFechaHasta.Fecha;

            // The callback runs only after both accumulated dates are set, so the focus moves in
            // the constructor's handler see final values.
            if (_Callback != null)
                _Callback(string.Empty, new EventArgs());


        }

        private void cargarCombos()
        {

            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            // The Id values of these fixed lists are what the print handler and the focus switch
            // compare against.
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa(Todas las Sucursales)", Nombre = "Empresa(Todas las Sucursales)", ClaveNombre = "Empresa(Todas las Sucursales)" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Ninguno(Todas las Empresas)", Nombre = "Ninguno(Todas las Empresas)", ClaveNombre = "Ninguno(Todas las Empresas)" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;


            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Línea y Sublínea", Nombre = "Línea y Sublínea", ClaveNombre = "Línea y Sublínea" });
            cboOrdenadoDespuesPor.ItemsSource = lista;


            lista = new ListaConsultaGenerica();
            // The label drops the SAT part in the purchases variant.
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Fecha-Tp.Compr.-Serie-Folio-" + (Tipo == 2 ? "Est." : "E.SA"), Nombre = "Tipo Comprobante - Serie - Folio - Estado" + (Tipo == 2 ? "" : " SAT"), ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado" + (Tipo == 2 ? "" : " SAT") });
            cboOrdenadoDespuesPor2.ItemsSource = lista;



            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = lista;

            AjaxRequest req = new AjaxRequest();
            if (Tipo == 2)
                req.Uri = "Compras/CargarLineasSL";
            else
                req.Uri = "Ventas/CargarLineasSL";

            req.AjaxResponse += (s, a) =>
            {
                // Each level from the response becomes one item whose ClaveNombre is the
                // zero-padded level plus its name; for example level 3 named "X" gives "03 X".
                lista = new ListaConsultaGenerica();

                EstructuraNivel en = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);

                foreach (EtiquetaNivel etiqueta in en.NombresNiveles)
                    lista.Add(new ConsultaGenerica() { Id = etiqueta.Nivel, Clave = etiqueta.Nivel.ToString(), Nombre = etiqueta.NombreEtiqueta, ClaveNombre = etiqueta.Nivel.ToString().PadLeft(2, '0') + " " + etiqueta.NombreEtiqueta });

                cboLineas.ItemsSource = lista;
                // An empty response leaves _lineasPorEmpresa at its previous value.
                if (lista.Count > 0)
                    this._lineasPorEmpresa = lista.Count;
            };
            req.Request();

        }


        /// <summary>
        /// Habilita y deshabilita las capturas de las lineas y sublineas
        /// de acuerdo a la seleccion del combo
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {

            // For a selection of n, boxes 1 to n are enabled and boxes n+1 to 5 are cleared and
            // disabled. For example, n = 2 leaves boxes 1 and 2 editable and empties 3, 4 and 5;
            // with 0, all five are cleared and disabled.
            for (int j = 1; j < (lineasSubLineas + 1); j++)
            {
                CajaTexto cajaTexto = (CajaTexto)this.FindName("txtFiltroLinea" + j.ToString());
                cajaTexto.Habilitar = true;
            }
            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto cajaTexto = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                cajaTexto.Text = string.Empty;
                cajaTexto.Habilitar = false;
            }

        }

        private void CargarUltimoTeclado()
        {
            // An empty result means nothing has been saved yet, and defaults are used.
            string ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptResumenNetaPorLineaBase catalogo = new rptResumenNetaPorLineaBase();
            if (ultimosTecleados != "")
            {
                try
                {
                    // A file that fails to parse falls back to the same defaults instead of
                    // stopping the page load.
                    catalogo = (rptResumenNetaPorLineaBase)JsonManager.ConvertJsonToObject(typeof(rptResumenNetaPorLineaBase), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    catalogo = new rptResumenNetaPorLineaBase();
                    ObtenerNuevoUltimoTecleado(catalogo);
                }
            }
            else
            {
                ObtenerNuevoUltimoTecleado(catalogo);
            }

            // The restored or default object becomes the binding source for every field on the
            // page.
            LayoutRoot_Fuente.DataContext = catalogo;

            // Runs with whatever cboLineas holds now, which may come before the asynchronous
            // line-level response fills it.
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
        }

        /// <summary>
        /// Fills the passed object with today's dates, option id 1 for every combo and no page
        /// breaks, then reruns CargarDatosIniciales, which issues another line-level request and
        /// resets the controls.
        /// </summary>
        private void ObtenerNuevoUltimoTecleado(rptResumenNetaPorLineaBase ultimosTecleados)
        {
            ultimosTecleados.PeriodoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.PeriodoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.CboAcumulado = 1;
            ultimosTecleados.Contenido = 1;
            ultimosTecleados.Ordenado1 = 1;
            ultimosTecleados.Ordenado2 = 1;
            ultimosTecleados.Ordenado3 = 1;
            ultimosTecleados.NombreReporte = Tipo == 2 ? "RESUMEN DE COMPRAS NETAS POR LÍNEA DE INVENTARIO" : "RESUMEN DE VENTAS NETAS POR LÍNEA DE INVENTARIO";
            ultimosTecleados.SaltoEmpresa = false;
            ultimosTecleados.SaltoSucursal = false;

            CargarDatosIniciales();
        }

        #endregion

    }
}
