/*
 * Builds the filter form for a price-change log report, sends the chosen filters to the server and
 * opens the report viewer when the server answers. On first load the page hooks the host page's
 * print button, fills the combo boxes (the line-level list comes from the server) and restores the
 * last-used values from isolated storage into LayoutRoot_Fuente's DataContext. Lookup boxes run a
 * generic search on each key press, and the line-level combo decides how many of the five line
 * filter boxes may be typed into. Printing packs the filters into a positional string array, and
 * the response handler saves the current DataContext as JSON so the next load can restore it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class VerificadorModificacionesPrecio : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Used as the page title, as the default report name in CargarDatosIniciales and as the
        /// name in the default data built by CargarUltimoTeclado.
        /// </summary>
        private const string NombreReporteInicial = "BITÁCORA DE CAMBIOS DE PRECIOS";

        /// <summary>
        /// Loaded can be raised more than once for the same control, so this flag keeps the host
        /// handlers from being subscribed twice and the combos from being reloaded.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// Set while a report request is pending and cleared in its response handler, so repeated
        /// clicks send only one request.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Replaced on load by the host page's button bar; the new instance is kept only when no
        /// host page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        private string _parametrosExtras = "";
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Isolated-storage file that holds the JSON of the last printed DataContext, read back by
        /// CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorPrecio_rptVerificadorModificacionesPrecio.txt";

        /// <summary>
        /// Asks AdministradorPersistencia for a parent of type PaginaBase each time it is read, so
        /// every use repeats the lookup.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// All lookup handlers below share one ServiciosBusquedaGenerica instance; only the entity
        /// type, target box, field and level differ between calls.
        /// </summary>
        public VerificadorModificacionesPrecio(string parametrosExtras = "")
        {
            InitializeComponent();
            _parametrosExtras = parametrosExtras;
            Loaded += VerificadorPoliticasPrecio_Loaded;

            ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroListaDePrecio.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ListaDePrecio), txtFiltroListaDePrecio, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo), txtFiltroCategoria, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "", null, "");
            // After the article key is typed, it is rewritten into the masked key format.
            txtFiltroArticulo.LostFocus += txtFiltroArticulo_LostFocus;

            // Both the pick and the selection-change events pass the chosen level count on, so the
            // line boxes follow the combo either way.
            cboLineas.ElementoSeleccionado += (s, a) => HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
            cboLineas.CambioSelccion += (s, a) => HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);

            // Line boxes search on LineaImpresion with their own level number and a where clause
            // on NumeroNivel, so box N only offers level-N lines.
            txtFiltroLinea1.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Linea), txtFiltroLinea1, true, null, "LineaImpresion", 1, " where obj.NumeroNivel = 1 ", false, "", "", null, "");
            txtFiltroLinea2.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Linea), txtFiltroLinea2, true, null, "LineaImpresion", 2, " where obj.NumeroNivel = 2 ", false, "", "", null, "");
            txtFiltroLinea3.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Linea), txtFiltroLinea3, true, null, "LineaImpresion", 3, " where obj.NumeroNivel = 3 ", false, "", "", null, "");
            txtFiltroLinea4.CajaTexto_KeyDown += (s, a) =>
                busqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Linea), txtFiltroLinea4, true, null, "LineaImpresion", 4, " where obj.NumeroNivel = 4 ", false, "", "", null, "");
        }

        private void VerificadorPoliticasPrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargoForma)
            {
                return;
            }

            if (PaginaBase != null)
            {
                // The print handler is attached once, because _cargoForma stops this block from
                // running a second time.
                _br = PaginaBase.ObtenerBarraBotones();
                PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = NombreReporteInicial;
                PaginaBase.AyudaPagina = "Ayuda02-17-6Ventas-BitacoraCambiosPrecios.htm";
            }

            // The mask arrives asynchronously; until the callback runs, _mascaraCapturaClave keeps
            // its empty initial value.
            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });

            // Combos are loaded before the saved values are bound; cboLineas is filled later, when
            // its server request returns.
            cargarCombos();
            CargarUltimoTeclado();
            txtNombreReporte.Foco(400);
            // This uses PaginaBase without the null check above, so a host page is required by
            // this point.
            PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

            ctrlPredefinidoImp.NombrePantalla = "bitacoradecambiodeprecio";
            ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorPoliticasPrecioUI);
            _cargoForma = true;
        }

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        /// <summary>
        /// Collects the four lookup controls into a SQL-like filter and description, maps the sort
        /// choice, and sends everything to Compras/ObtenerModificacionesDePrecio.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtro = string.Empty;
            string descripcionFiltro = string.Empty;

            IList<object> controlesFiltro = new List<object>();
            controlesFiltro.Add(txtFiltroEmpresa);
            controlesFiltro.Add(txtFiltroListaDePrecio);
            controlesFiltro.Add(txtFiltroCategoria);
            controlesFiltro.Add(txtFiltroArticulo);

            ServiciosImpresionGenerica impresion = new ServiciosImpresionGenerica();
            impresion.ObtenerFiltros(out filtro, out descripcionFiltro, "rptClaseListaDePrecio", "", "", controlesFiltro, true, "", "", false, 0, "", false, false, false);

            string nombreReporte = txtNombreReporte.Text.ToUpper();

            // Sort Id 1 orders by price-list key, article key and modification date; Id 2 uses
            // article name instead of key. Any other Id would be sent as its bare number.
            string ordenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            switch (ordenadoPor)
            {
                case "1":
                    ordenadoPor = "lp.Clave asc, a.Clave asc, hp.fechaModificacion asc";
                    break;
                case "2":
                    ordenadoPor = "lp.Clave asc, a.Nombre asc, hp.fechaModificacion asc";
                    break;
            }

            // The report name, already upper-cased, goes out with one trailing space.
            nombreReporte += " ";
            string rangoFechas = impresion.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // The server gets a plain string array, so each value is identified only by its
            // position. Dates use yyyy/MM/dd, and the twelfth entry is the number of levels in
            // cboLineas, not the level selected.
            string[] parametros = new string[]
            {
                nombreReporte,
                cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),
                cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),
                ordenadoPor,
                filtro,
                cboContenido.SelectedId.ToString(),
                rangoFechas,
                txtFiltroLinea1.Text,
                txtFiltroLinea2.Text,
                txtFiltroLinea3.Text,
                txtFiltroLinea4.Text,
                txtFiltroLinea5.Text,
                ((ListaConsultaGenerica)cboLineas.ItemsSource).Count.ToString(),
                txtFiltroListaDePrecio.Text,
                txtFiltroEmpresa.Text
            };

            // The busy indicator is switched on before the pending check, so a second click while
            // printing leaves it on until the first response clears it.
            busy_Verificador_Movtos_CxC.IsBusy = true;

            if (Imprimiendo)
            {
                return;
            }

            Imprimiendo = true;

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Compras/ObtenerModificacionesDePrecio";
            peticion.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };
            peticion.AjaxResponse += (s, a) =>
            {
                Imprimiendo = false;
                busy_Verificador_Movtos_CxC.IsBusy = false;
                // The viewer opens only after the response, and the DataContext is saved
                // afterwards, so values persist only for prints that got an answer.
                Tools.AbrirVisualizadorReporte(true);

                SuperADMINISTRADOR.UI.Core.rptBitacoraCambioPrecio datos = (SuperADMINISTRADOR.UI.Core.rptBitacoraCambioPrecio)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datos), _nombreArchivoUltimosTecleados);
            };
            // No busy indicator or request manager is passed, which is why
            // busy_Verificador_Movtos_CxC is toggled by hand above.
            peticion.Request((BusyIndicator)null, (RequestManager)null);
        }

        /// <summary>
        /// Enables boxes 1 to n and clears and disables boxes n+1 to 5; for n = 2, boxes 1 and 2
        /// are enabled and 3, 4 and 5 are emptied and disabled, and for n = 0 all five are
        /// disabled. The box names run from txtFiltroLinea1 to txtFiltroLinea5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int nivel = 1; nivel < lineasSubLineas + 1; nivel++)
            {
                CajaTexto caja = (CajaTexto)FindName("txtFiltroLinea" + nivel.ToString());
                caja.Habilitar = true;
            }

            for (int nivel = lineasSubLineas + 1; nivel < 6; nivel++)
            {
                CajaTexto caja = (CajaTexto)FindName("txtFiltroLinea" + nivel.ToString());
                caja.Text = string.Empty;
                caja.Habilitar = false;
            }
        }

        private void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                _parametrosExtras.Split('|');
            }
        }

        /// <summary>
        /// Runs only when no saved values exist: it reloads the combos, sets the default report
        /// name and selects the first sort option.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            txtNombreReporte.Text = NombreReporteInicial;
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// The three fixed lists are built synchronously; the line-level list is requested from
        /// Ventas/CargarLineasSL and assigned when it returns.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Detalle", Nombre = "Detalle", ClaveNombre = "Detalle" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Lista Precio - Artículo Clave", Nombre = "Lista Precio - Artículo Clave", ClaveNombre = "Lista Precio - Artículo Clave" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Lista Precio - Artículo Nombre", Nombre = "Lista Precio - Artículo Nombre", ClaveNombre = "Lista Precio - Artículo Nombre" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa-Sucursal", Nombre = "Empresa-Sucursal", ClaveNombre = "Empresa-Sucursal" });
            cboOrdenadoDespuesPor.ItemsSource = lista;

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Ventas/CargarLineasSL";
            peticion.AjaxResponse += (s, a) =>
            {
                // This reassigns the captured local variable, not the lists already bound to the
                // other combos, so those stay as they were.
                lista = new ListaConsultaGenerica();
                SuperADMINISTRADOR.UI.Core.EstructuraNivel estructura = (SuperADMINISTRADOR.UI.Core.EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.EstructuraNivel), a.Result);
                foreach (SuperADMINISTRADOR.UI.Core.EtiquetaNivel etiqueta in estructura.NombresNiveles)
                {
                    lista.Add(new ConsultaGenerica
                    {
                        Id = etiqueta.Nivel,
                        Clave = etiqueta.Nivel.ToString(),
                        Nombre = etiqueta.NombreEtiqueta,
                        ClaveNombre = etiqueta.Nivel.ToString().PadLeft(2, '0') + " " + etiqueta.NombreEtiqueta
                    });
                }
                cboLineas.ItemsSource = lista;
            };
            peticion.Request((BusyIndicator)null, (RequestManager)null);
        }

        /// <summary>
        /// An empty file content means nothing has been saved yet. In that case it uses today's
        /// dates, option 1 for content, sort and order, and the initial report name; otherwise it
        /// restores the saved JSON.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptBitacoraCambioPrecio datos = new SuperADMINISTRADOR.UI.Core.rptBitacoraCambioPrecio();

            if (contenido != "")
            {
                datos = (SuperADMINISTRADOR.UI.Core.rptBitacoraCambioPrecio)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptBitacoraCambioPrecio), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                datos.Contenido = 1;
                datos.OrdenadoPor = 1;
                datos.Orden = 1;
                // Both date pickers are set directly as well as in datos, so the dates show even
                // before the DataContext is assigned.
                cfFechaDesde.Fecha = DateTime.Now;
                cfFechaHasta.Fecha = DateTime.Now;
                datos.FechaFin = DateTime.Now;
                datos.FechaInicio = DateTime.Now;
                datos.NombreReporte = NombreReporteInicial;
                // This calls cargarCombos a second time, which sends a second request for the line
                // levels.
                CargarDatosIniciales();
            }

            // The print handler later casts this DataContext to rptBitacoraCambioPrecio, so it
            // must stay that type.
            LayoutRoot_Fuente.DataContext = datos;
            // Runs right after the asynchronous line request is sent, so cboLineas may not have
            // its items yet when its selection is read here.
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
        }
    }
}
