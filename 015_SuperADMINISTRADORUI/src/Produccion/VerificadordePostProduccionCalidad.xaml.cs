/*
 * Builds a Silverlight page that collects filters, sort choices and flags for a production
 * verification report with quality parameters, sends them to the server, and opens the report
 * viewer. On its first load the page attaches to the enclosing PaginaBase for its button bar and
 * print event. It also fetches the article key mask and the inventory decimals setting, fills the
 * combo boxes, and restores the last used options from isolated storage into a
 * rptVerificadordeProducciones bound as the data context. Printing packs the control values into a
 * positional string array, and the _Imprimiendo flag lets only one request run at a time. When the
 * response arrives, the page saves the data context back to the same storage file, so the next
 * session starts with those options.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using System.Net;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class VerificadordePostProduccionCalidad : PaginaBase
    {

        #region Variables Internas
        /// <summary>
        /// Set at the end of the first Loaded run so that the one-time setup is not repeated if
        /// Loaded is raised again.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// Set before the print request is sent and cleared only in its response handler; while it
        /// is true, Imprimir does nothing.
        /// </summary>
        private bool _Imprimiendo;

        /// <summary>
        /// Recomputed on every access through AdministradorPersistencia.ObtenerPadre with the
        /// PaginaBase type and this control; Loaded checks the result for null before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Replaced with the parent's button bar in Loaded when a parent page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        string _nombreOriginalReporte = string.Empty;

        /// <summary>
        /// Name of the isolated-storage file that holds the JSON of the last used report options;
        /// CargarUltimoTeclado reads it and the print response writes it.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "PostPCalidad_rptPostPCalidad.txt";

        /// <summary>
        /// Empty until the asynchronous callback in Loaded stores the mask;
        /// txtFiltroArticulo_LostFocus passes whatever value it holds at that moment.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Stays at 2 unless the server returns a non-empty DiversosInventarioDecimales value; it
        /// is sent to the report as one of the positional parameters.
        /// </summary>
        int _numeroDecimalesUsar = 2;

        #endregion

        #region Constructor

        public VerificadordePostProduccionCalidad()
        {
            
            InitializeComponent();

            Loaded += new RoutedEventHandler(VerificadordePostProduccionCalidad_Loaded);

            chkAplicados.Click += new EventHandler(chkAplicados_Click);
            chkNoAplicados.Click += new EventHandler(chkNoAplicados_Click);
            chkTodos.Click += new EventHandler(chkTodos_Click);

            // Captured by the four key-down handlers below, so one instance serves every lookup
            // for the page's lifetime.
            ServiciosBusquedaGenerica busquedas = new ServiciosBusquedaGenerica();


            // Each filter box forwards the pressed key to FiltrarBusqueda with the entity type it
            // searches and "Clave" as the field; the true and null arguments are the same in all
            // four handlers.
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                busquedas.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa),
                                              txtFiltroEmpresa, true, null, "Clave");
            };

            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                busquedas.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal),
                                              txtFiltroSucursal, true, null, "Clave");
            };
            txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                busquedas.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaInventario),
                                              txtFiltroCuenta, true, null, "Clave");
            };

            txtFiltroArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                busquedas.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio),
                                              txtFiltroArticulo, true, null, "Clave");
            };

        }

        #endregion

        #region Controles

        void VerificadordePostProduccionCalidad_Loaded(object sender, RoutedEventArgs e)
        {
            // Collapsed on every load; CargarUltimoTeclado shows it again when the restored
            // options have ConsolidadoSucursalColumna set.
            lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            if (!_cargoForma)
            {

                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Existencias";
                    PaginaBase.AyudaPagina = "Ayuda12-04Produccion-VerificadorPostProduccion-Calidad.htm";
                }

                // Asynchronous: the mask is stored whenever the callback runs, which may be after
                // the user has started typing.
                ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                });

                // CargarDatosIniciales sets the control defaults first; CargarUltimoTeclado then
                // installs the restored options object as the data context.
                CargarDatosIniciales();
                CargarUltimoTeclado();

                txtNombreReporte.Foco(400);
                _cargoForma = true;

                // Only a non-empty value replaces the default of 2. The value is parsed with
                // int.Parse, which throws on text that is not an integer.
                ServiciosArticulo.ObtenerValorXCampo("DiversosInventarioDecimales", delegate(object send, EventArgs args)
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                        _numeroDecimalesUsar = int.Parse(send.ToString());
                });

                // Unsubscribing and the _cargoForma flag together keep this setup to a single run.
                Loaded -= new RoutedEventHandler(VerificadordePostProduccionCalidad_Loaded);
                // Configures the preset control to save and load rptVerificadordeProducciones
                // objects taken from LayoutRoot_Fuente.
                ctrlPredefinidoImp.NombrePantalla = "VERIFICADOR DE PRODUCCION";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadordeProducciones);

                // Before a preset is saved, the current line filter text is copied into the data
                // context so that the preset carries it.
                ctrlPredefinidoImp.AntesGuardarPredefinido += new EventHandler(delegate(object s, EventArgs a)
                {
                    ((rptVerificadordeProducciones)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                });

                // After a preset is loaded, its stored line filter is pushed back into the line
                // filter control.
                ctrlPredefinidoImp.DespuesCargarPredefinido += new System.EventHandler(delegate(object s, EventArgs a)
                {
                    txtFiltroLineas.Text = ((rptVerificadordeProducciones)LayoutRoot_Fuente.DataContext).LineasFiltro;
                });

                // When the line filter control finishes loading, it shows the value already held
                // in the data context.
                txtFiltroLineas.TerminoCargar += new EventHandler(delegate(object s, EventArgs a)
                {
                    txtFiltroLineas.Text = ((rptVerificadordeProducciones)LayoutRoot_Fuente.DataContext).LineasFiltro;
                });
            }
        }

        /// <summary>
        /// Fills the combos, then sets the date range to run from the first day of the current
        /// month at midnight to the current moment.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaDesde.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE PRODUCCION";
            // The selection is set to 2 and then to 1, so it ends on Id 1, "PostProduccion con
            // Calidad".
            cboContenido.SelectedId = 2;
            cboContenido.SelectedId = 1;
            // Defaults: first sort "Fecha - Folio - Articulo", first after-sort Id 2 "Ninguno",
            // and second after-sort Id 2 "Empresa".
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 2;
            cboOrdenadoDespuesPor2.SelectedId = 2;
        }

        /// <summary>
        /// Each combo gets a fixed list of ConsultaGenerica items. Their Id is what Imprimir later
        /// reads through SelectedId or SelectedItem.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "PostProduccion con Calidad", Nombre = "PostProduccion con Calidad", ClaveNombre = "PostProduccion con Calidad" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Solo PostProduccion", Nombre = "Solo PostProduccion", ClaveNombre = "Solo PostProduccion" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Fecha - Folio - Articulo", Nombre = "Fecha - Folio - Articulo", ClaveNombre = "Fecha - Folio - Articulo" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Fecha - Folio - Lineas - Articulo", Nombre = "Fecha - Folio - Lineas - Articulo", ClaveNombre = "Fecha - Folio - Lineas - Articulo" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Fecha - Folio - Categoria - Articulo", Nombre = "Fecha - Folio - Categoria - Articulo", ClaveNombre = "Fecha - Folio - Categoria - Articulo" });
            lista.Add(new ConsultaGenerica { Id = 4, Clave = "Fecha - Folio - Turno - Articulo", Nombre = "Fecha - Folio - Turno - Articulo", ClaveNombre = "Fecha - Folio - Turno - Articulo" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa", Nombre = "Empresa", ClaveNombre = "Empresa" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;

            // Requests the level structure from Ventas/CargarLineasSL. Each level becomes an item
            // whose ClaveNombre is the level padded to two digits plus its label; for example,
            // level 3 labelled Linea gives "03 Linea".
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/CargarLineasSL";
            request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                lista = new ListaConsultaGenerica();
                SuperADMINISTRADOR.UI.Core.EstructuraNivel estructuraNivel = (SuperADMINISTRADOR.UI.Core.EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.EstructuraNivel), a.Result);
                foreach (var nombre in estructuraNivel.NombresNiveles)
                {
                    lista.Add(new ConsultaGenerica { Id = nombre.Nivel, Clave = nombre.Nivel.ToString(), Nombre = nombre.NombreEtiqueta, ClaveNombre = nombre.Nivel.ToString().PadLeft(2, '0') + " " + nombre.NombreEtiqueta });
                }
            });
            request.Request();
        }

        /// <summary>
        /// Restores the saved options or builds defaults, then binds the result to
        /// LayoutRoot_Fuente.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            // An empty string means no options have been saved yet, which selects the defaults
            // branch.
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadordeProducciones rptV = new rptVerificadordeProducciones();

            if (contenido != "")
            {
                // A stored object without LineasFiltro gets five empty entries, one for each of
                // the five line filter boxes.
                rptV = (rptVerificadordeProducciones)JsonManager.ConvertJsonToObject(typeof(rptVerificadordeProducciones), contenido);
                if (rptV.LineasFiltro == null)
                {
                    rptV.LineasFiltro = new List<string>() { "", "", "", "", "" };
                }
            }
            else
            {
                // Covers the whole current month; the last day comes from Tools.DiasXMes with the
                // current year and month.
                rptV.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                rptV.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                rptV.Contenido = 1;
                rptV.OrdenadoPor1 = 1;
                rptV.OrdenadoPor2 = 1;
                rptV.Orden = 1;
                rptV.NombreReporte = "VERIFICADOR DE PRODUCCION CON PARAMETROS DE CALIDAD";
                rptV.SaltoEmpresa = false;
                rptV.SaltoSucursal = false;
                rptV.LineasFiltro = new List<string>() { "", "", "", "", "" };
                // In this branch the control defaults are applied a second time after the defaults
                // object has been built.
                CargarDatosIniciales();
            }
            // Id 0 matches no item in the content combo, so it is changed to 1.
            if (rptV.Contenido == 0)
                rptV.Contenido = 1;
            LayoutRoot_Fuente.DataContext = rptV;
            // The consolidated-columns label follows the restored ConsolidadoSucursalColumna flag.
            if (rptV.ConsolidadoSucursalColumna)
            {
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Visible;
            }
            else
            {
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            }

            // If no status box is checked after the restore, Aplicados becomes the selected
            // option.
            if (!chkAplicados.IsChecked && !chkNoAplicados.IsChecked && !chkTodos.IsChecked && !chkNoAplicados.IsChecked)
                groupCheck1("chkAplicados");
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Does nothing while a previous print is still pending.
        /// </summary>
        private void Imprimir()
        {
            if (!_Imprimiendo)
            {
                _Imprimiendo = true;
                //Obtener los filtros
                string botonesConFiltro, botonesConFiltroEtiqueta;
                IList<object> parametros = new List<object>();
                ServiciosImpresionGenerica filtrosImp = new ServiciosImpresionGenerica();
                // Asks the generic print service for filters under the "VerificadordeExistencias"
                // key, which fills the two out strings and the parametros list.
                filtrosImp.ObtenerFiltros(out botonesConFiltro,
                                          out botonesConFiltroEtiqueta,
                                          "VerificadordeExistencias",
                                          string.Empty,
                                          string.Empty,
                                          parametros);

                string ordenado1 = string.Empty, ordenado2 = string.Empty;

                int ord1 =  ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                ord1.ToString();

                ord1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id;
                ordenado1 = ord1.ToString();
                switch (ordenado1)
                {
                    case "1":
                        ordenado1 = "ninguno";
                        break;
                    case "2":
                        ordenado1 = "ci.Clave";
                        break;
                }

                // The selected Id is turned into text and then mapped by the switch. An Id with no
                // case keeps its digits; for example, Id 3 ("Ninguno") stays "3".
                int ord2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id;
                ordenado2 = ord2.ToString();
                switch (ordenado2)
                {
                    case "1":
                        ordenado2 = "ninguno";
                        break;
                    case "2":
                        ordenado2 = "Emp.Clave,Suc.Clave";
                        break;
                }
                var saltarCuenta = chkSaltoCuenta.IsChecked;
                saltarCuenta.ToString().ToLower();

                var saltarEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked;
                saltarEmpresaSucursal.ToString().ToLower();

                // The returned range text is appended to the upper-cased report name to form the
                // first parameter.
                string fechaDesde = filtrosImp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaDesde.Fecha, 1, false);

                // The report name is rewritten from the content choice, so the title always
                // matches: Id 1 gives the quality title, and any other Id gives the plain one.
                if (cboContenido.SelectedId == 1)
                {
                    txtNombreReporte.Text = "VERIFICADOR DE PRODUCCION CON PARAMETROS DE CALIDAD";
                }
                else
                {
                    txtNombreReporte.Text = "VERIFICADOR DE PRODUCCION";
                }

                string nrep = txtNombreReporte.Text.ToUpper();

                // The array carries no names, so the receiving side can only tell values apart by
                // position, and the order must be kept. It holds the title with its range, two
                // dates, company, branch, account, folio, five line filters, category, article,
                // traceability, decimals, the content and three sort Ids, and six flags written as
                // "True" or "False".
                string[] parametrosSL = new string[] { nrep + fechaDesde,
                    cfFechaDesde.Text, cfFechaHasta.Text, txtFiltroEmpresa.Text, txtFiltroSucursal.Text, txtFiltroCuenta.Text, txtFiltroFolio.Text,
                    this.txtFiltroLineas.txtFiltroLinea1.Text, this.txtFiltroLineas.txtFiltroLinea2.Text,this.txtFiltroLineas.txtFiltroLinea3.Text,
                    this.txtFiltroLineas.txtFiltroLinea4.Text,this.txtFiltroLineas.txtFiltroLinea5.Text, 
                    txtFiltroCategoriaArticulo.Text, txtFiltroArticulo.Text, txtFiltroTrazabilidad.Text, _numeroDecimalesUsar.ToString(),
                    cboContenido.SelectedId.ToString(), 
                    cboOrdenadoPrimeroPor.SelectedId.ToString(),cboOrdenadoDespuesPor1.SelectedId.ToString(), cboOrdenadoDespuesPor2.SelectedId.ToString(),
                    chkSaltoCuenta.IsChecked.ToString(), chkSaltoEmpresaSucursal.IsChecked.ToString(), chkSoloConExistencia.IsChecked.ToString(),
                    chkAplicados.IsChecked.ToString(),chkNoAplicados.IsChecked.ToString(),chkTodos.IsChecked.ToString()
                };
                // The busy indicator stays on until the response handler clears it.
                busy_VerificadordePostProduccionCalidad.IsBusy = true;
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Produccion/GenerarImpresiondeVerificadordeProduccion";
                request.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
                // The options are saved only here, after the server answers, so the values used
                // for this print are what the next CargarUltimoTeclado restores.
                request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_VerificadordePostProduccionCalidad.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    _Imprimiendo = false;
                    rptVerificadordeProducciones rptV = ((rptVerificadordeProducciones)LayoutRoot_Fuente.DataContext);
                    rptV.LineasFiltro = txtFiltroLineas.Text;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rptV), _nombreArchivoUltimosTecleados);
                });
                request.Request();
            }
        }
        #endregion

        #region eventos

        /// <summary>
        /// On leaving the article box, the typed value is rebuilt into a key using the mask fetched
        /// during Loaded.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        #endregion

        #region botonera

        /// <summary>
        /// Wired to the parent page's print button in Loaded.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        #endregion


        /// <summary>
        /// Each status box passes its own Name to groupCheck1, so the clicked box becomes the only
        /// checked one.
        /// </summary>
        void chkAplicados_Click(object sender, EventArgs e)
        {
            groupCheck1(chkAplicados.Name);
        }
        void chkNoAplicados_Click(object sender, EventArgs e)
        {
            groupCheck1(chkNoAplicados.Name);
        }
        void chkTodos_Click(object sender, EventArgs e)
        {
            groupCheck1(chkTodos.Name);
        }
        private void groupCheck1(String chkName)
        {
            chkAplicados.IsChecked = (chkAplicados.Name == chkName);
            chkNoAplicados.IsChecked = (chkNoAplicados.Name == chkName);
            chkTodos.IsChecked = (chkTodos.Name == chkName);
            chkNoAplicados.IsChecked = (chkNoAplicados.Name == chkName);
        }
        /// <summary>
        /// Enables the first lineasSubLineas of the boxes txtFiltroLinea1 to txtFiltroLinea5, then
        /// clears and disables the rest. For example, 3 enables boxes 1 to 3 and empties and
        /// disables boxes 4 and 5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto ctxFiltro = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                ctxFiltro.Habilitar = true;
            }
            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto ctxFiltro = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                ctxFiltro.Text = string.Empty;
                ctxFiltro.Habilitar = false;
            }
        }
    }
}
