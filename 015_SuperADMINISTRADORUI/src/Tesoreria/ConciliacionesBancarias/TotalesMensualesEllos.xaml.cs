/*
 * Code-behind for a treasury report page that collects filters, asks the server to store them as
 * report parameters, and then opens the report viewer. On its first load it attaches to the parent
 * page's print button, sets the title and help page, and fills the form from the last values kept
 * in isolated storage or from a '|' separated parameter string. The content combo offers four
 * fixed layouts. The treasury-account combo is filled from a server list of levels, and the level
 * picked decides how many of the five account filter boxes are enabled. Printing sends an
 * eleven-item string array and shows a busy indicator until the reply arrives. A flag blocks a
 * second print request while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Messaging;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Linq;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class TotalesMensualesEllos : PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// The parent PaginaBase is found through AdministradorPersistencia.ObtenerPadre on every
        /// read, with no caching. The result is null when the cast fails, which the Loaded handler
        /// checks before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                PaginaBase papa = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase;
                return papa;
            }
        }
        /// <summary>
        /// Placeholder bar, replaced in the Loaded handler by the parent page's own bar when a
        /// parent is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated storage file read by CargarUltimoTeclado; its JSON must deserialize into
        /// rptVerificadorEstadoCuentaConc.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "Verificador_rptVerificadorEstadoCuentaConc.txt";
        /// <summary>
        /// When not empty, FormComplete treats this as '|' separated fields: index 3 is parsed as
        /// the start date and index 2 holds space-separated account line codes.
        /// </summary>
        private string _parametrosExtras = "";
        /// <summary>
        /// Limits the Loaded work to a single run, since a Silverlight Loaded event can fire again
        /// when the control is re-added to the visual tree.
        /// </summary>
        private bool _loaded;
        #endregion

        #region Constructores

        public TotalesMensualesEllos()
        {
            {
                this.InitializeComponent();
                _loaded = false;
                this.Loaded += new RoutedEventHandler(DiariodeTesoreria_Loaded);

                #region Asociación de KeyDown
                // One search service instance is shared by every filter box handler below. Each
                // handler passes the pressed key, the entity type to search and the box that
                // receives the result.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true);
                };
                this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true);
                };
                this.txtFiltroCuentaTesoreria1.CajaTexto_KeyDown += (s, a) =>
                {
                    // All five account boxes search CuentaTesoreriaNivel; the number after
                    // "LineaImpresion" matches the box's own number, 1 to 5.
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria1, true, null, "LineaImpresion", 1, "");
                };
                this.txtFiltroCuentaTesoreria2.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria2, true, null, "LineaImpresion", 2, "");
                };
                this.txtFiltroCuentaTesoreria3.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria3, true, null, "LineaImpresion", 3, "");
                };
                this.txtFiltroCuentaTesoreria4.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria4, true, null, "LineaImpresion", 4, "");
                };
                this.txtFiltroCuentaTesoreria5.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), this.txtFiltroCuentaTesoreria5, true, null, "LineaImpresion", 5, "");
                };
                #endregion
            }
            // Picking a level in the account combo enables that many filter boxes; see
            // HabilitaDesHabilitaCapturaLineas.
            this.cboCuentasTesoreria.ElementoSeleccionado += new EventHandler(cboCuentasTesoreria_ElementoSeleccionado);
            // Keeps the start date from staying null, which the print handler relies on when it
            // reads Fecha.Value.
            cfFechaDesde.LostFocus +=new RoutedEventHandler(cfFechaDesde_LostFocus);
        }
        #endregion

        private void DiariodeTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            // _loaded is set even when no parent is found, so in that case FormComplete never runs
            // for this instance.
            if (!_loaded)
            {
                if (this.PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Printing is driven by the parent page's button, not by a control on this
                    // page.
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    PaginaBase.EsCatalogo = false;
                    // Title shown by the parent page; CargarDatosIniciales uses the same text as
                    // the default report name.
                    PaginaBase.Titulo = "TOTALES MENSUALES DE ELLOS (BANCOS)";
                    PaginaBase.AyudaPagina = "Ayuda07-16-3Tesoreria-VerificadorEdoCta.htm";

                    FormComplete();
                }
                _loaded = true;
            }
        }      
        void cboCuentasTesoreria_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(cboCuentasTesoreria.SelectedId);
        }

        bool imprimiendo = false;
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Falls back to the first layout (Id 1), so the cast of SelectedItem below has an item
            // to read.
            if (cboContenido.SelectedItem == null || cboContenido.Text == "")
                cboContenido.SelectedId = 1;

            // Guards against a second click while a request is pending. The flag is cleared only
            // in the response handler.
            if (!imprimiendo)
            {
                imprimiendo = true;

                # region Obtener Filtros
                string filtroEmpresa = string.Empty;
                string filtroSucursal = string.Empty;
                List<object> listaAUsar = new List<object>();
                listaAUsar.Add(txtFiltroEmpresa);
                listaAUsar.Add(txtFiltroSucursal);

                ServiciosImpresionGenerica serviciosImpresion = new ServiciosImpresionGenerica();
                // Builds the company and branch filter strings from the two boxes in listaAUsar;
                // only the company filter goes into the parameter array.
                serviciosImpresion.ObtenerFiltros(out filtroEmpresa, out filtroSucursal, "rptDiarioTesoreria",
                    "", "", listaAUsar, true);
                #endregion

                #region
                string nombreReporte = txtNombreReporte.Text.ToUpper();
                // Layout Id from the fixed list built in cargarCombos (1 to 4), sent as text.
                string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                string rangoFechas = serviciosImpresion.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaDesde.Fecha, 0, false);
                #endregion

                #region Enviar Parametros al Servidor
                // Positions are fixed, as the numbered comments mark. Both dates go as eight-digit
                // year, month, day strings. The five account boxes are sent as typed, and boxes
                // disabled by HabilitaDesHabilitaCapturaLineas go empty because that method clears
                // them.
                string[] parametrosSL = { nombreReporte, //1
                                          cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), //2
                                          contenido, //3
                                          filtroEmpresa, // 4
                                          rangoFechas, // 5
                                          txtFiltroCuentaTesoreria1.Text, // 6
                                          txtFiltroCuentaTesoreria2.Text, //7
                                          txtFiltroCuentaTesoreria3.Text, //8
                                          txtFiltroCuentaTesoreria4.Text, //9
                                          txtFiltroCuentaTesoreria5.Text, //10
                                          cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")}; //11

                var request = new AjaxRequest
                {
                    Uri = "Tesoreria/GuardarParametrosTotalesMensualesBancosEllos",
                    Params = new Dictionary<string, object>
                    {
                        {"parametrosSL", parametrosSL}
                    }
                };
                // Runs when the server replies: it clears the guard and the busy indicator, then
                // opens the report viewer.
                request.AjaxResponse += (s, a) =>
                {
                    imprimiendo = false;
                    busy_totales_bancos_ellos.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                };
                request.Request();
                // The busy indicator is raised after the call is sent; the reply handler lowers
                // it.
                busy_totales_bancos_ellos.IsBusy = true;
                # endregion
            }            
        }

        #region Metodos
        public void FormComplete()
        {
            // With no extra parameters, the page loads defaults and then the last saved values.
            // Otherwise it binds a blank rptVerificadorEstadoCuentaConc and fills the fields from
            // the string below.
            if (String.IsNullOrEmpty(_parametrosExtras))
            {
                CargarDatosIniciales();
                CargarUltimoTeclado();
            }
            else
            {
                LayoutRoot_Fuente.DataContext = new rptVerificadorEstadoCuentaConc();
            }
            // Defaults to the first layout when the combo shows no text.
            if (cboContenido.Text == "")
                cboContenido.SelectedId = 1;

            txtNombreReporte.Foco(400);

            // Gives the predefined-print control the screen name, the root whose DataContext holds
            // the values, and the type of that object.
            ctrlPredefinidoImp.NombrePantalla = "VerificadorEstadoCuentaConc";
            ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorEstadoCuentaConc);

            if (!String.IsNullOrEmpty(_parametrosExtras))
            {
                cargarCombos();
                // Index 3 of the '|' split must parse as a date; DateTime.Parse throws otherwise.
                cfFechaDesde.Fecha = DateTime.Parse(_parametrosExtras.Split('|')[3]);
                if (_parametrosExtras.Split('|').Count() > 1)
                {
                    // Index 2 is split on single spaces. The token count, 1 to 5, decides how many
                    // boxes are enabled and filled. For example, "A B" fills boxes 1 and 2 and
                    // leaves boxes 3 to 5 as they were. Any other count changes nothing.
                    string lineas = _parametrosExtras.Split('|')[2];
                    string[] lineasAUsar = lineas.Split(' ');
                    switch (lineasAUsar.Count())
                    {
                        case 1:
                            txtFiltroCuentaTesoreria1.IsEnabled = true;
                            txtFiltroCuentaTesoreria1.Text = lineasAUsar[0];
                            break;
                        case 2:
                            txtFiltroCuentaTesoreria1.IsEnabled = true;
                            txtFiltroCuentaTesoreria2.IsEnabled = true;
                            txtFiltroCuentaTesoreria1.Text = lineasAUsar[0];
                            txtFiltroCuentaTesoreria2.Text = lineasAUsar[1];
                            break;
                        case 3:
                            txtFiltroCuentaTesoreria1.IsEnabled = true;
                            txtFiltroCuentaTesoreria2.IsEnabled = true;
                            txtFiltroCuentaTesoreria3.IsEnabled = true;
                            txtFiltroCuentaTesoreria1.Text = lineasAUsar[0];
                            txtFiltroCuentaTesoreria2.Text = lineasAUsar[1];
                            txtFiltroCuentaTesoreria3.Text = lineasAUsar[2];
                            break;
                        case 4:
                            txtFiltroCuentaTesoreria1.IsEnabled = true;
                            txtFiltroCuentaTesoreria2.IsEnabled = true;
                            txtFiltroCuentaTesoreria3.IsEnabled = true;
                            txtFiltroCuentaTesoreria4.IsEnabled = true;
                            txtFiltroCuentaTesoreria1.Text = lineasAUsar[0];
                            txtFiltroCuentaTesoreria2.Text = lineasAUsar[1];
                            txtFiltroCuentaTesoreria3.Text = lineasAUsar[2];
                            txtFiltroCuentaTesoreria4.Text = lineasAUsar[3];
                            break;
                        case 5:
                            txtFiltroCuentaTesoreria1.IsEnabled = true;
                            txtFiltroCuentaTesoreria2.IsEnabled = true;
                            txtFiltroCuentaTesoreria3.IsEnabled = true;
                            txtFiltroCuentaTesoreria4.IsEnabled = true;
                            txtFiltroCuentaTesoreria5.IsEnabled = true;
                            txtFiltroCuentaTesoreria1.Text = lineasAUsar[0];
                            txtFiltroCuentaTesoreria2.Text = lineasAUsar[1];
                            txtFiltroCuentaTesoreria3.Text = lineasAUsar[2];
                            txtFiltroCuentaTesoreria4.Text = lineasAUsar[3];
                            txtFiltroCuentaTesoreria5.Text = lineasAUsar[4];
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets to defaults: reloads both combos, sets the start date to now and sets the report
        /// name to the page title.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            txtNombreReporte.Text = "TOTALES MENSUALES DE ELLOS (BANCOS)";
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            #region 
            {
                // Fixed layout options; their Id is what the print handler sends as the content
                // parameter.
                lista = new ListaConsultaGenerica();
                lista.Add(new ConsultaGenerica() { Id = 1, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
                lista.Add(new ConsultaGenerica() { Id = 2, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
                lista.Add(new ConsultaGenerica() { Id = 3, Clave = "A Totales Día", Nombre = "A Totales Día", ClaveNombre = "A Totales Día" });
                lista.Add(new ConsultaGenerica() { Id = 4, Clave = "A Detalle Día", Nombre = "A Detalle Día", ClaveNombre = "A Detalle Día" });
                cboContenido.ItemsSource = lista;
                cboContenido.SeleccionarPrimerItem();

                // Both selection events call seleccionComboContenido, which has an empty body.
                cboContenido.ElementoSeleccionado += (s, a) =>
                {
                    seleccionComboContenido();
                };

                cboContenido.CambioSelccion += (s, a) =>
                {
                    seleccionComboContenido();
                };
            }
            #endregion

            // The level list for the treasury-account combo comes from the server, requested with
            // tipo 7; the reply is handled asynchronously.
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Ventas/CargarLineasSL",
                Params = new Dictionary<string, object>
                {
                    {"tipo", (int)7}
                }
            };
            request.AjaxResponse += (s, a) =>
            {
                lista = new ListaConsultaGenerica();
                #region 
                EstructuraNivel estructuraNivel = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);
                foreach (EtiquetaNivel etiquetaNivel in estructuraNivel.NombresNiveles)
                {
                    // Each level becomes an item whose Id is the level number, so SelectedId
                    // doubles as the count of boxes to enable. The display text pads the number to
                    // two digits: level 3 named X shows as "03 X".
                    lista.Add(new ConsultaGenerica() { Id = etiquetaNivel.Nivel, Clave = etiquetaNivel.Nivel.ToString(), Nombre = etiquetaNivel.NombreEtiqueta, ClaveNombre = etiquetaNivel.Nivel.ToString().PadLeft(2, '0') + " " + etiquetaNivel.NombreEtiqueta });
                }

                cboCuentasTesoreria.ItemsSource = lista;
                #endregion

                #region Habilitar Deshabilitar Textbox
                // Clears and disables all five boxes until a level is picked.
                if (String.IsNullOrEmpty(_parametrosExtras)) // Este if esta porque sino te truena por que aun no se ha llenado el ItemsSource
                    HabilitaDesHabilitaCapturaLineas(0);
                #endregion
            };
            request.Request();
        }

        /// <summary>
        /// Boxes 1 to n are enabled, and the rest up to 5 are cleared and disabled. For example, n
        /// = 2 enables boxes 1 and 2 and empties 3, 4 and 5, while n = 0 empties all five. Boxes
        /// are looked up by name, so txtFiltroCuentaTesoreria1 to 5 must exist in the XAML.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto txt = ((CajaTexto)FindName("txtFiltroCuentaTesoreria" + i.ToString()));
                txt.IsEnabled = true;
            }

            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto txt = ((CajaTexto)FindName("txtFiltroCuentaTesoreria" + i.ToString()));
                txt.Text = string.Empty;
                txt.IsEnabled = false;
            }
        }

        private void seleccionComboContenido()
        {
        }

        private void CargarUltimoTeclado()
        {
            // An empty string means no saved values. The file is read a second time inside the try
            // for deserializing.
            string archivoTxt = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorEstadoCuentaConc ultimoTeclado = new rptVerificadorEstadoCuentaConc();

            if (archivoTxt != "")
            {
                // A read or parse failure falls into the catch and gets the same defaults as an
                // empty file.
                try { ultimoTeclado = (rptVerificadorEstadoCuentaConc)JsonManager.ConvertJsonToObject(typeof(rptVerificadorEstadoCuentaConc), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados)); }
                catch
                {
                    ultimoTeclado.FechaInicio = DateTime.Now;
                    ultimoTeclado.FechaFin = DateTime.Now;
                    ultimoTeclado.Orden = 1;

                    ultimoTeclado.OrdenadoPor = 1;
                    ultimoTeclado.NombreReporte = "TOTALES MENSUALES DE ELLOS (BANCOS)";
                    ultimoTeclado.SaltoEmpresa = false;
                    ultimoTeclado.SaltoSucursal = false;

                    // CargarDatosIniciales already ran from FormComplete, so this loads the combos
                    // again and resets the date and report name.
                    CargarDatosIniciales();
                }
            }
            else
            {
                ultimoTeclado.FechaInicio = DateTime.Now;
                ultimoTeclado.FechaFin = DateTime.Now;
                ultimoTeclado.Orden = 1;

                ultimoTeclado.OrdenadoPor = 1;
                ultimoTeclado.NombreReporte = "TOTALES MENSUALES DE ELLOS (BANCOS)";
                ultimoTeclado.SaltoEmpresa = false;
                ultimoTeclado.SaltoSucursal = false;

                CargarDatosIniciales();
            }

            // Bound last, so the page shows either the saved values or the defaults built above.
            LayoutRoot_Fuente.DataContext = ultimoTeclado;
          
        }

        #endregion

        #region Eventos
        private void chkEmpresa_Click(object sender, EventArgs e)
        {
        }

        private void chkSucursal_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A cleared start date is replaced by today's date at midnight, which keeps Fecha.Value
        /// readable when printing.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha == null)
            {
                cfFechaDesde.Fecha = DateTime.Now.Date;
            }
        }
        #endregion
    }
}
