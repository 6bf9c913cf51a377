/*
 * Builds a report of cost changes, titled as a price-change log, from filter boxes, combos and a
 * date range, then asks the server for it and opens the report viewer. On its first load the page
 * attaches to the enclosing PaginaBase, taking its print button, title and help page. It fills the
 * combos and restores the last filters saved in isolated storage. Printing sends fourteen strings
 * in a fixed order. On reply it saves the bound filter object back to storage, so the next visit
 * starts from those values. The line-level combo decides how many of the five line filter boxes
 * accept input.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras.ListasCostos
{
    public partial class VerificadorModificacionesCosto : PaginaBase
    {
        #region Propiedades
        
        /// <summary>
        /// Set at the end of the first Loaded run so that any later Loaded event does not subscribe
        /// the handlers or reload data again.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// True while a report request is pending; the print handler starts no new request until
        /// the response clears it.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Looks up the nearest enclosing PaginaBase on every read; code below checks it for null
        /// before using it as the host.
        /// </summary>
        private PaginaBase PaginaBase{get{ return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);}}

        #endregion
        #region Variables locales
        /// <summary>
        /// Replaced on first load with the host's button bar when a host is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        string _parametrosExtras = "";
        /// <summary>
        /// Article key mask, filled asynchronously on load and applied to the article filter when
        /// that box loses focus.
        /// </summary>
        private string _mascaraCapturaClave=string.Empty;
        /// <summary>
        /// Storage file holding the last used filters as JSON; written after each print response
        /// and read back by CargarUltimoTeclado on load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorPrecio_rptVerificadorModificacionesPrecio.txt";
        #endregion
        #region Constructor local
        /// <summary>
        /// parametrosExtras is kept as a '|'-separated string for CargarParametrosExtras, which
        /// runs once the host form completes.
        /// </summary>
        public VerificadorModificacionesCosto(string parametrosExtras = "")
        {
            InitializeComponent();
            _parametrosExtras = parametrosExtras;
            Loaded += new RoutedEventHandler(VerificadorPoliticasPrecio_Loaded);
            //Definiendo el comportamiento del control de combos
            ServiciosBusquedaGenerica sbg= new ServiciosBusquedaGenerica();
            // Each filter box passes key presses to the generic search for its entity type,
            // matching on Clave.
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true, null, "Clave");};
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true, null, "Clave");};
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave");};
            txtFiltroArticulo.LostFocus += new RoutedEventHandler(txtFiltroArticulo_LostFocus);

            // Both selection events reapply the rule that the chosen level count decides which
            // line boxes are enabled.
            cboLineas.ElementoSeleccionado += ((s, a) => { HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId); });
            cboLineas.CambioSelccion  += ((s, a) => { HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId); });

            // Each line box searches Linea limited to one level, so box 1 offers only level-1
            // lines, box 2 only level-2 lines, and so on through box 4.
            txtFiltroLinea1.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea1, true, null, "LineaImpresion", 1, " where obj.NumeroNivel = 1 ");};
            txtFiltroLinea2.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea2, true, null, "LineaImpresion", 2, " where obj.NumeroNivel = 2 "); };
            txtFiltroLinea3.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea3, true, null, "LineaImpresion", 3, " where obj.NumeroNivel = 3 "); };
            txtFiltroLinea4.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea4, true, null, "LineaImpresion", 4, " where obj.NumeroNivel = 4 "); };
        }

        #endregion
        #region Eventos
        #region VerificadorPoliticasPrecio_Loaded
        void VerificadorPoliticasPrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    // The host supplies the toolbar; its print button is routed to
                    // br_btnImprimir_onClick, so printing is started from the host, not from this
                    // page.
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "BITÁCORA DE CAMBIOS DE PRECIOS";
                    PaginaBase.AyudaPagina = "Ayuda02-17-6Ventas-BitacoraCambiosPrecios.htm";
                }

                // The mask arrives in a callback, so _mascaraCapturaClave holds its initial value
                // until then.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                });

                // Combos are filled before CargarUltimoTeclado assigns the DataContext; the
                // line-level list is requested here but filled only when its server reply arrives.
                cargarCombos();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                // Extra parameters are processed on the host's FormComplete event rather than
                // immediately.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                ctrlPredefinidoImp.NombrePantalla = "bitacoradecambiodeprecio";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorPoliticasPrecioUI);
                _cargoForma = true;
            }
        }
        #endregion
        #region txtFiltroArticulo_LostFocus
        void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key in the capture mask's format, using the mask held at
            // that moment.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }
        #endregion
        #region RequestManager_FormComplete
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }
        #endregion
        #region br_btnImprimir_onClick
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            bool puedoproseguir = true;  
            if (puedoproseguir)
            {
                string filtros = string.Empty;
                string filtrosFechas = string.Empty;

                //Cargagmos Filtros de PEstaña Principal 
                IList<object> objectos = new List<object>();
                objectos.Add(txtFiltroProveedor);
                objectos.Add(txtFiltroListaDePrecio);
                objectos.Add(txtFiltroCategoria);
                objectos.Add(txtFiltroArticulo);
                ServiciosImpresionGenerica servicio = new ServiciosImpresionGenerica();
                // Turns the four filter boxes into a filter string and a date-filter string for
                // the rptClaseListaDeCosto report.
                servicio.ObtenerFiltros(out filtros, out filtrosFechas, "rptClaseListaDeCosto", "", "", objectos, true);
                string nombreReporte = txtNombreReporte.Text.ToUpper();
                // The selected order id becomes an ORDER BY list: 1 sorts by provider key, cost
                // list key and article key; 2 uses article name last. Any other id is sent as its
                // digits unchanged.
                string ordenamiento  = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                switch (ordenamiento)
                {
                    case "1":
                        ordenamiento = "p.Clave asc, mlc.clavelistaDeCosto asc, a.Clave asc";
                        break;
                    case "2":
                        ordenamiento = "p.Clave asc, mlc.clavelistaDeCosto asc, a.Nombre asc";
                        break;
                }

                // The report name is sent uppercased with a trailing space.
                nombreReporte = nombreReporte+" ";
                string rango = servicio.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                // The server reads these by position, so the order must not change. Indexes 1 and
                // 2 read Fecha.Value, so both date pickers must hold a date. Index 12 is the
                // number of levels loaded into cboLineas.
                string[] parametrosSL = new string[] 
                {
                    /*0*/nombreReporte,
                    /*1*/cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),
                    /*2*/cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),
                    /*3*/ordenamiento, 
                    /*4*/filtros, 
                    /*5*/cboContenido.SelectedId.ToString(),
                    /*6*/rango,
                    /*7*/txtFiltroLinea1.Text,
                    /*8*/txtFiltroLinea2.Text,
                    /*9*/txtFiltroLinea3.Text,                                                    
                    /*10*/txtFiltroLinea4.Text,
                    /*11*/txtFiltroLinea5.Text,                             
                    /*12*/((ListaConsultaGenerica)cboLineas.ItemsSource).Count.ToString(),
                    /*13*/txtFiltroListaDePrecio.Text
                        };
                // The busy indicator is turned on before the pending-request check, so a second
                // click while printing shows busy again but sends nothing.
                busy_Verificador_Movtos_CxC.IsBusy = true;
                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    new AjaxRequest
                    {
                        Uri = "Compras/ObtenerModificacionesDeCosto",
                        Params = new Dictionary<string, object>
                    {
                        {"parametrosSL",parametrosSL}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            // The flag is cleared before anything else in the reply, so the next
                            // print can start even if a later step fails.
                            Imprimiendo = false;
                            busy_Verificador_Movtos_CxC.IsBusy = false;
                            Tools.AbrirVisualizadorReporte(true);

                            #region Guadar Fitlros en Isolated Strige
                            // What is saved is the bound DataContext object, so only filter values
                            // bound to it are restored on the next visit.
                            rptBitacoraCambioPrecio datos = (rptBitacoraCambioPrecio)LayoutRoot_Fuente.DataContext;
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datos), _nombreArchivoUltimosTecleados);
                            #endregion

                        }
                    }.Request();
                }
            }

        }
        #endregion
        #endregion
        #region Métodos
        #region HabilitaDesHabilitaCapturaLineas
        /// <summary>
        /// Enables boxes 1 to lineasSubLineas and clears and disables the rest up to 5. With 2,
        /// boxes 1 and 2 are enabled and 3 to 5 are emptied and locked; with 0, all five are
        /// locked.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                // Boxes are found by name, so they must be named txtFiltroLinea1 to
                // txtFiltroLinea5 in the XAML.
                CajaTexto control = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                control.Habilitar = true;
            }
            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto control = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                control.Text = string.Empty;
                control.Habilitar = false;
            }
        }
        #endregion
        #region CargarParametrosExtras
        void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                string[] parametros = _parametrosExtras.Split('|');
            }
        }
        #endregion
        #region CargarDatosIniciales
        /// <summary>
        /// First-run defaults: refills the combos, sets the report title and selects the first sort
        /// order.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            txtNombreReporte.Text = "BITÁCORA DE CAMBIOS DE PRECIOS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }
        #endregion
        #region cargarCombos
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista = new ListaConsultaGenerica();
            // Contenido offers only Detalle, Id 1, which is sent as parameter 5.
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Detalle", Nombre = "Detalle", ClaveNombre = "Detalle" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            // Ids 1 and 2 are the values the print handler's switch turns into sort clauses.
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Lista Precio - Artículo Clave", Nombre = "Lista Precio - Artículo Clave", ClaveNombre = "Lista Precio - Artículo Clave" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Lista Precio - Artículo Nombre", Nombre = "Lista Precio - Artículo Nombre", ClaveNombre = "Lista Precio - Artículo Nombre" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa-Sucursal", Nombre = "Empresa-Sucursal", ClaveNombre = "Empresa-Sucursal" });
            cboOrdenadoDespuesPor.ItemsSource = lista;

            //Carga Estructura Niveles
            AjaxRequest ajax = new AjaxRequest();
            // Levels come from the server, so cboLineas is empty until this reply arrives.
            ajax.Uri = "Ventas/CargarLineasSL";
            ajax.AjaxResponse += (s, a) =>
            {
                lista = new ListaConsultaGenerica();
                EstructuraNivel niveles = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);
                foreach (EtiquetaNivel etiqueta in niveles.NombresNiveles)
                {
                    // Each level becomes an item whose Id is the level number; level 3 labelled X
                    // shows as "03 X".
                    lista.Add(new ConsultaGenerica()
                    {
                        Id = etiqueta.Nivel,
                        Clave = etiqueta.Nivel.ToString(),
                        Nombre = etiqueta.NombreEtiqueta,
                        ClaveNombre = etiqueta.Nivel.ToString().PadLeft(2, '0') + " " + etiqueta.NombreEtiqueta
                    });
                }
                cboLineas.ItemsSource = lista;
            };
            ajax.Request();
        }
        #endregion



        #region CargarUltimoTeclado
        private void CargarUltimoTeclado()
        {
            // A previous print leaves JSON here; on a first visit the file yields an empty string
            // and the defaults branch runs.
            string ultimoTecleado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptBitacoraCambioPrecio datos = new rptBitacoraCambioPrecio();
            if (ultimoTecleado != "")
                datos = (rptBitacoraCambioPrecio)JsonManager.ConvertJsonToObject(typeof(rptBitacoraCambioPrecio), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                // The defaults set the date pickers to today, so printing right away covers a
                // single day.
                datos.Contenido = 1;
                datos.OrdenadoPor = 1;
                datos.Orden = 1;
                cfFechaDesde.Fecha = DateTime.Now;
                cfFechaHasta.Fecha = DateTime.Now;
                datos.FechaFin = DateTime.Now;
                datos.FechaInicio= DateTime.Now;
                datos.NombreReporte = "BITÁCORA DE CAMBIOS DE PRECIOS";  

                // CargarDatosIniciales fills the combos a second time, after the call made during
                // Loaded.
                CargarDatosIniciales();
            }
            // The restored or default object becomes the page's binding source, which is also what
            // the print reply saves.
            LayoutRoot_Fuente.DataContext = datos;
            // Applies the line-box rule for whatever level is selected at this point, before any
            // user change.
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
        }
        #endregion
        #endregion
    }
}
