/*
 * Prepares the printed list for a physical inventory count. The user picks company, branch,
 * inventory account, line, article, category and supplier filters, plus sort orders and print
 * options, and the page sends them to a server action that builds the report. On first load the
 * page attaches to the enclosing page's print button, fills the combos with defaults and restores
 * the last inputs saved as JSON in isolated storage. A server setting read at load decides whether
 * company, branch and account are required before printing. When the print request answers, the
 * current inputs are written back to that file so the next visit starts from them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.SuperCALCULADORA;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ListadoParaTomadeInventarioFisico : PaginaBase
    {
        #region Variables
        /// <summary>
        /// Set after the first Loaded pass so its setup runs once; the handler also unsubscribes
        /// itself.
        /// </summary>
        bool _cargoForma = false;
        /// <summary>
        /// Replaced in the Loaded handler by the button bar of the enclosing page when one is
        /// found.
        /// </summary>
        VelleLio.Silverlight.Controls.BarraBotones _br = new VelleLio.Silverlight.Controls.BarraBotones();
        /// <summary>
        /// Isolated-storage file holding the last inputs as JSON; written in Imprimir's response
        /// and read back by CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "LPTIVF_rpt.txt";
        /// <summary>
        /// Stays false until the server setting arrives; while false, Imprimir demands company,
        /// branch and inventory account so that existence and cost can be computed.
        /// </summary>
        private bool _noMostrarExistenciayCostoEnListado = false;
        /// <summary>
        /// Article key capture mask, filled asynchronously by PaginaBase_Loaded_1 and applied when
        /// the article filter loses focus.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        #endregion

        public ListadoParaTomadeInventarioFisico(string pParametros = "")
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(HistoricodeMovimientosCostosyExistencias_Loaded);

            // One search service is shared by the six filter boxes; each KeyDown passes the
            // pressed key, the catalog type to search and the box that receives the result.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta);
            txtFiltroProveedorArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedorArticulo);
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo);
            txtFiltroCategoriaArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArticulo);
        }

        #region Eventos
        /// <summary>
        /// One-time setup: wires the page bar, fills defaults, restores saved inputs, reads the
        /// cost/existence setting and configures the saved-presets control.
        /// </summary>
        void HistoricodeMovimientosCostosyExistencias_Loaded(object sender, RoutedEventArgs e)
        {            
            if (!_cargoForma)
            {
                // Without an enclosing page the print handler is never subscribed, so Imprimir
                // cannot be reached from the button bar.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new System.EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Listado para toma de Inventario Físico";
                    PaginaBase.AyudaPagina = "Ayuda04-07-3Inventarios-Listado-Toma-Inventario-Fisico.htm";
                }
                // Defaults go first so CargarUltimoTeclado can then install the saved inputs as
                // the DataContext over them.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;
                string variable = "DiversosInventariosNoMostarCostoyExistencia";
                // Asynchronous: until the reply arrives the flag keeps its false default, so a
                // print started earlier still demands company, branch and account. A reply that is
                // not boolean text makes Convert.ToBoolean throw a FormatException.
                ServiciosArticulo.ObtenerValorXCampo(variable, (send, args) =>
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        _noMostrarExistenciayCostoEnListado = Convert.ToBoolean(send.ToString());
                    }
                });

                // The presets control stores and reloads named settings for this screen through
                // LayoutRoot_Fuente's DataContext. After a preset loads, the line filter is copied
                // by hand from its Linea, as CargarUltimoTeclado also does.
                ctrlPredefinidoImp.NombrePantalla = "ListadoTomaInventarioFisico";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptListadoParaTomadeInventarioFisicoUI);
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s,a) =>
                    {
                        txtFiltroLineas.Text = ((rptListadoParaTomadeInventarioFisicoUI)LayoutRoot_Fuente.DataContext).Linea;
                    };
                this.Loaded -= new RoutedEventHandler(HistoricodeMovimientosCostosyExistencias_Loaded);
            }
        }
        /// <summary>
        /// Resolved again on every access through AdministradorPersistencia.ObtenerPadre; it can be
        /// null, which the Loaded handler checks.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }        
        #endregion

        #region Metodos
        /// <summary>
        /// Enables line boxes 1 through lineasSubLineas and clears and disables the rest up to 5.
        /// With 2, boxes 1–2 are enabled and boxes 3–5 are emptied and disabled. It relies on
        /// controls named txtFiltroLinea1 to txtFiltroLinea5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto txtFiltroLinea = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLinea.Habilitar = true;                
            }

            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto txtFiltroLinea = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLinea.Text = string.Empty;
                txtFiltroLinea.Habilitar = false;
            }
        }

        /// <summary>
        /// Requests the article key mask; _mascaraCapturaClave keeps its empty start value until
        /// the callback runs.
        /// </summary>
        private void PaginaBase_Loaded_1(object sender, RoutedEventArgs e)
        {
            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });
        }

        /// <summary>
        /// Checks the required filters, packs every option into a positional string array and asks
        /// the server to generate the report. When the server answers, it opens the viewer and
        /// saves the inputs.
        /// </summary>
        private void Imprimir()
        {
            // The three checks run in order (company, branch, account). Each stops at the first
            // empty box, shows the alert and, when the alert is accepted, puts focus back on that
            // box. They are all skipped when existence and cost are hidden.
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text.Trim())&&!_noMostrarExistenciayCostoEnListado)
            {
                CajaAlerta.Mostrar("Debe indicar la Empresa,Sucursal y Cuenta de Inventario, para obtener la existencia y costos especificos, si no desea que aparescan la existencia y el costo en el Listado, favor de desactivarlo en otras Opciones de Inventario en la pantalla de Articulos tercera pestaña(Favor de llamar al Administrador del Sistema)"
                , enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ad, fd) => { txtFiltroEmpresa.Foco(0); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }
            if (string.IsNullOrEmpty(txtFiltroSucursal.Text.Trim()) && !_noMostrarExistenciayCostoEnListado)
            {
                CajaAlerta.Mostrar("Debe indicar la Empresa,Sucursal y Cuenta de Inventario, para obtener la existencia y costos especificos, si no desea que aparescan la existencia y el costo en el Listado, favor de desactivarlo en otras Opciones de Inventario en la pantalla de Articulos tercera pestaña(Favor de llamar al Administrador del Sistema)"
                , enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ad, fd) => { txtFiltroSucursal.Foco(0); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }
            if (string.IsNullOrEmpty(txtFiltroCuenta.Text.Trim()) && !_noMostrarExistenciayCostoEnListado)
            {
                CajaAlerta.Mostrar("Debe indicar la Empresa,Sucursal y Cuenta de Inventario, para obtener la existencia y costos especificos, si no desea que aparescan la existencia y el costo en el Listado, favor de desactivarlo en otras Opciones de Inventario en la pantalla de Articulos tercera pestaña(Favor de llamar al Administrador del Sistema)"
                , enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ad, fd) => { txtFiltroCuenta.Foco(0); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }
            string alias1 = string.Empty, alias2 = string.Empty;
            List<object> parametros = new List<object>();
            ServiciosImpresionGenerica servicio = new ServiciosImpresionGenerica();            
            servicio.ObtenerFiltros(out alias1, out alias2, "HistoricoMovtoInventariosCostosExistencias", "", "",
            parametros, true, "", "", false, 0, "", false, false, false);

            string NombreReporte = txtNombreReporte.Text.ToUpper();

            // Turns the selected Id into sort-expression text; an Id not listed in the cases keeps
            // its numeric text.
            string ordenado1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            switch (ordenado1)
            {
                case "1": ordenado1 = "mi.TipoPoliza.Clave"; break;
                case "2": ordenado1 = "mi.Fecha,mi.TipoPoliza.Clave"; break;
                case "3": ordenado1 = "aso.Clave,mi.Fecha"; break;
                case "4": ordenado1 = "aso.Clave,ces.Clave,mid.ComprobanteFolio"; break;
                case "5": ordenado1 = "ces.Clave,mid.ComprobanteFolio"; break;
            }

            string ordenado2 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            switch (ordenado2)
            {
                case "1": ordenado2 = "ninguno"; break;
                case "2": ordenado2 = "ci.Clave"; break;
            }

            string ordenado3 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (ordenado3)
            {
                case "1": ordenado3 = "ninguno"; break;
                case "2": ordenado3 = "mi.Empresa.Clave,mi.Sucursal.Clave"; break;
            }

            // IsChecked is a nullable bool, so these become "true" or "false", or an empty string
            // when unset.
            string saltoCuenta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            string saltoEmpSuc = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
            string saltoLinSub = chkSaltoLineaSubLinea.IsChecked.ToString().ToLower();            

            // The server reads these by position, so adding or reordering entries shifts every
            // later value. The first line entry joins the five line levels with '~': levels
            // "01","A","","","" give "01~A~~~". The second level is also sent on its own.
            string[] parametrosSL = {  
                                    NombreReporte,
                                    txtFiltroEmpresa.Text,
                                    txtFiltroSucursal.Text,
                                    txtFiltroCuenta.Text,
                                    txtFiltroLineas.Text[0]+"~"+txtFiltroLineas.Text[1]+"~"+txtFiltroLineas.Text[2]+"~"+txtFiltroLineas.Text[3]+"~"+txtFiltroLineas.Text[4],
                                    txtFiltroLineas.Text[1], 
                                    txtFiltroArticulo.Text,
                                    saltoLinSub,
                                    saltoCuenta,
                                    saltoEmpSuc,
                                    saltoEmpSuc,
                                    "",
                                    _noMostrarExistenciayCostoEnListado.ToString(),
                                    cboOrdenadoPrimeroPor.SelectedId.ToString(),
                                    cboOrdenadoDespuesPor1.SelectedId.ToString(),
                                    cboOrdenadoDespuesPor2.SelectedId.ToString(),
                                    txtFiltroCategoriaArticulo.Text,
                                    txtFiltroProveedorArticulo.Text,
                                    chkSoloArticulosdelaSucursal.IsChecked.ToString(),
                                    chkFormatoEspecial.IsChecked.ToString(),
                                    chkSoloArticulosConExistencia.IsChecked.ToString(),
                                    chkImprimirCodigodeBarras.IsChecked.ToString(),
                                    chkExtenderDescripcion.IsChecked.ToString()
                                };

            // Busy indicator stays on until the response callback clears it.
            busy_HistoricodeMovimientosCostosyExistencias.IsBusy = true;
            new AjaxRequest() { Uri = "Inventarios/GenerarImpresiondeListadoParaTomadeInventarioFisico", Params = new Dictionary<string, object>() {
            {"parametrosSL", parametrosSL}
                }, AjaxResponse = (s, a) =>
            {
                busy_HistoricodeMovimientosCostosyExistencias.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);

                // Linea is copied from the filter into the DataContext before it is serialized, so
                // the saved JSON carries the line selection.
                rptListadoParaTomadeInventarioFisicoUI datos = (rptListadoParaTomadeInventarioFisicoUI)LayoutRoot_Fuente.DataContext;
                datos.Linea = txtFiltroLineas.Text;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datos), _nombreArchivoUltimosTecleados);
            }
            }.Request();
        }

        /// <summary>
        /// Fills the combos and sets the default title and sort selections (1, 2, 1).
        /// CargarUltimoTeclado calls it again when no saved inputs exist.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            txtNombreReporte.Text = "LISTADO PARA TOMA DE INVENTARIO FÍSICO";
            cboOrdenadoPrimeroPor.SelectedId = 1;cboOrdenadoDespuesPor1.SelectedId = 2;cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// Builds the fixed sort-option lists with Ids 1–2, 1–2 and 1–3, then requests the line
        /// level structure from the server.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Cuenta de Inventario", Nombre = "Cuenta de Inventario", ClaveNombre = "Cuenta de Inventario" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Línea - SubLínea - Artículo", Nombre = "Línea - SubLínea - Artículo", ClaveNombre = "Línea - SubLínea - Artículo" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Categoría - Artículo", Nombre = "Categoría - Artículo", ClaveNombre = "Categoría - Artículo" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Localizacion - Artículo", Nombre = "Localizacion - Artículo", ClaveNombre = "Localizacion - Artículo" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;

            new AjaxRequest() { Uri = "Ventas/CargarLineasSL", AjaxResponse = (s, a) =>
            {
                lista = new ListaConsultaGenerica();
                EstructuraNivel estructura = (EstructuraNivel)(JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result));
                foreach (EtiquetaNivel nivel in estructura.NombresNiveles)
                {
                    // Each level label is prefixed with its number padded to two digits: level 3
                    // named "Línea" gives "03 Línea".
                    lista.Add(new ConsultaGenerica() { Id = nivel.Nivel, Clave = nivel.Nivel.ToString(), Nombre = nivel.NombreEtiqueta, ClaveNombre = nivel.Nivel.ToString().PadLeft(2,'0') + " " + nivel.NombreEtiqueta});
                }
            }
            }.Request();
        }

        /// <summary>
        /// Restores the inputs saved by the last print, or builds defaults when the file holds
        /// nothing, and makes them the DataContext of LayoutRoot_Fuente.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptListadoParaTomadeInventarioFisicoUI datos = new rptListadoParaTomadeInventarioFisicoUI();
            // Any content other than an empty string is deserialized; the file is read a second
            // time for that.
            if (json != "")
            {
                datos = (rptListadoParaTomadeInventarioFisicoUI)JsonManager.ConvertJsonToObject(typeof(rptListadoParaTomadeInventarioFisicoUI), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                datos.Ordenado1 = 1;
                datos.Ordenado2 = 1;
                datos.Ordenado3 = 1;
                datos.NombreReporte = "LISTADO PARA TOMA DE INVENTARIO FÍSICO";
                datos.SaltoCuenta = false;
                datos.SaltoLinea = false;
                datos.SaltoEmpresaSucursal = false;
                // Resets the combos and title text to match the default object built above.
                CargarDatosIniciales();
            }
            LayoutRoot_Fuente.DataContext = datos;
            // The line filter is set by hand from the restored Linea.
            txtFiltroLineas.Text = ((rptListadoParaTomadeInventarioFisicoUI)LayoutRoot_Fuente.DataContext).Linea;
        }
        #endregion

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key according to the capture mask loaded earlier.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        /// <summary>
        /// Subscribed to the enclosing page's print button in the Loaded handler.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();            
        }

    }
}
