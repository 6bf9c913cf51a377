/*
 * Drives a report screen for suggested purchases, built from stock and sales figures. On its first
 * Loaded event it connects to the enclosing PaginaBase: the parent's print button is routed to
 * Imprimir, and the title and help page are set. It also fetches the article key mask and the
 * decimals setting asynchronously, fills the combos, and restores the last parameters saved in
 * isolated storage as the form's DataContext. Imprimir checks the zero-stock filters and blocks
 * repeat requests with _Imprimiendo. It then posts a fixed-order string array to the server, opens
 * the report viewer and saves the DataContext as JSON for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Walks up the visual tree from this control to the nearest PaginaBase on every read, with
        /// no caching, so each access repeats the lookup. Loaded checks it for null before using
        /// it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        #endregion Propiedades

        #region Variables

        /// <summary>
        /// Set to true at the end of the first Loaded run, so the setup block runs only once even
        /// if Loaded fires again.
        /// </summary>
        bool _cargoForma;
        /// <summary>
        /// Blocks a second print request while one is pending. It is set before the request is sent
        /// and cleared only inside the response callback, so print clicks do nothing until the
        /// server answers.
        /// </summary>
        bool _Imprimiendo;

        /// <summary>
        /// Starts as a fresh bar and is replaced in Loaded by the parent page's bar when a parent
        /// is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Number of level labels returned by Ventas/CargarLineasSL. It is overwritten only when
        /// the response holds at least one level, so an empty response keeps the previous value.
        /// </summary>
        int _lineasPorEmpresa;
        string _nombreOriginalReporte = string.Empty;
       /// <summary>
       /// Isolated storage file that holds the JSON of the last used
       /// rptVerificadordeComprasSugeridas, written after each print and read by
       /// CargarUltimoTeclado.
       /// </summary>
       string _nombreArchivoUltimosTecleados = "Inventario_rptComSug.txt";
        /// <summary>
        /// Stays empty until the asynchronous mask request answers. Any article key formatted
        /// before then uses the empty mask.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Defaults to 2 and is replaced only when the DiversosInventarioDecimales setting comes
        /// back non-empty. It is sent as element 14 of the print parameters.
        /// </summary>
        int _numeroDecimalesUsar = 2;

        #endregion Variables

        #region Constructores
        public VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias()
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias_Loaded);
            // One search service instance, captured by all six key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            #region Equivalente a Otro Control CajaTexto
            // Each filter box forwards its key presses to FiltrarBusqueda with the entity type to
            // search and "Clave" as the field. Apart from the type and the target box, the
            // arguments match across the six handlers.
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((object s, KeyEventArgs a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true,null, "Clave", 0, "", false, "", "", null, ""));
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((object s, KeyEventArgs a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, ""));
            txtFiltroCuenta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((object s, KeyEventArgs a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta, true, null, "Clave", 0, "", false, "", "", null, ""));
            txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((object s, KeyEventArgs a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "", null, ""));
            txtFiltroCategoriaArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((object s, KeyEventArgs a) => sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArticulo, true, null, "Clave", 0, "", false, "", "", null, ""));
            txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((object s, KeyEventArgs a) => sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true, null, "Clave", 0, "", false, "", "", null, ""));

            #endregion Equivalente a Otro Control CajaTexto
            lblExistenciasenColumnaAGrid.Hipervinculo_onClick += new EventHandler(lblExistenciasenColumnaAGrid_Hipervinculo_onClick);
        }
        #endregion Constructores

        #region Eventos

        private void VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias_Loaded(object sender, RoutedEventArgs e)
        {
            // Hidden on every Loaded. CargarUltimoTeclado shows it again when the restored
            // parameters have ConsolidadoSucursalColumna set.
            lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    //Padre
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Subscribed only inside the once-only block, so one click on the parent's
                    // print button calls Imprimir a single time.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    //Propiedades Pagina Base
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Generación y Reportes de Compras Sugeridas ";
                    PaginaBase.AyudaPagina = "Ayuda04-05Inventarios-Compras Sugeridas.htm";
                }

                // The service hands the mask back as the callback's sender, and its string form is
                // stored as is.
                EventHandler objMascaraClaveArticulo = (send, args) => { _mascaraCapturaClave = send.ToString(); };
                ServiciosArticulo.ObtenerMascaraCapturaClave(objMascaraClaveArticulo);

                // Defaults are put on the controls first. CargarUltimoTeclado then sets the
                // DataContext and its own values, so its assignments come last.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;

                string campo = "DiversosInventarioDecimales";
                // An empty result keeps the default of 2. A non-numeric result would make
                // int.Parse throw inside the callback.
                EventHandler obj = (send, args) => { if (!string.IsNullOrEmpty(send.ToString())) { _numeroDecimalesUsar = int.Parse(send.ToString()); } };
                ServiciosArticulo.ObtenerValorXCampo(campo, obj);
                // Removing a new delegate built from the same target and method removes the
                // original subscription, because C# delegate equality compares target and method.
                Loaded -= new RoutedEventHandler(VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias_Loaded);

                // Tells the predefined-print control which screen it belongs to, which layout
                // supplies its values and which parameter type to use.
                ctrlPredefinidoImp.NombrePantalla = "ComprasSugeridas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadordeComprasSugeridas);
            }
        }
        #endregion Eventos


        #region Metodos

        private void CargarDatosIniciales()
        {
            cargarCombos();

            // The single date picker defaults to today. Imprimir uses this one date for both ends
            // of the captured range.
            cfFechaDesde.Fecha = System.DateTime.Now;

            txtNombreReporte.Text = "Existencias";

            // SelectedId 1 picks the item whose Id is 1 in each combo's list, if such an item
            // exists.
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            // The extra ordering combo starts on name ascending, the same value
            // CargarUltimoTeclado forces when no special ordering was saved.
            cboOrdenadoCantidadImporte.SelectedId = (int)enumFiltroReporteOrdenarPor.NombreAscendente; 
        }

        /// <summary>
        /// Gives every combo a list whose Clave, Nombre and ClaveNombre carry the same text, with
        /// the Id taken from the matching enum. The local list is replaced with a new instance
        /// before each combo, so each ItemsSource keeps its own list.
        /// </summary>
        private void cargarCombos()
        {
            //Por si queremos un combo para escoger el contenido
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = (int)enumTipoCompraSugerida.SoloImprimirCompraSugerida, Clave = "Solo Imprimir Compra Sugerida", Nombre = "Solo Imprimir Compra Sugerida", ClaveNombre = "Solo Imprimir Compra Sugerida" }); 
            lista.Add(new ConsultaGenerica { Id = (int)enumTipoCompraSugerida.CalcularMinimosMaximoyPuntodeReordenEImprimirCompraSugrida, Clave = "Calcular Minimos, Maximo y Punto de Reorden e Imprimir Compra Sugerida", Nombre = "Calcular Minimos, Maximo y Punto de Reorden e Imprimir Compra Sugerida", ClaveNombre = "Calcular Minimos, Maximo y Punto de Reorden e Imprimir Compra Sugerida" }); 
            lista.Add(new ConsultaGenerica { Id = (int)enumTipoCompraSugerida.SoloCalcularEImprimirCompraSugerida, Clave = "Solo Calcular e Imprimir Compra Sugerida", Nombre = "Solo Calcular e Imprimir Compra Sugerida", ClaveNombre = "Solo Calcular e Imprimir Compra Sugerida" }); 
            lista.Add(new ConsultaGenerica { Id = (int)enumTipoCompraSugerida.CalcularCompraSugeridaGenerarOrdendeCompra, Clave = "Calcular Compra Sugerida/Generar Orden de Compra", Nombre = "Calcular Compra Sugerida/Generar Orden de Compra", ClaveNombre = "Calcular Compra Sugerida/Generar Orden de Compra" }); 
            cboContenido.ItemsSource = lista;

            //Por si queremos un combo para escoger el agupador primario
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoPrimeroPor.ProverdorArticulo, Clave = "Provedor - Artículo", Nombre = "Provedor - Artículo", ClaveNombre = "Provedor - Artículo" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoPrimeroPor.ProverdorLineaArticulo, Clave = "Proveedor - Linea - Articulo", Nombre = "Proveedor - Linea - Articulo", ClaveNombre = "Proveedor - Linea - Articulo" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoPrimeroPor.ProverdorCategoriaArticulo, Clave = "Proveedor - Categoria - Articulo", Nombre = "Proveedor - Categoria - Articulo", ClaveNombre = "Proveedor - Categoria - Articulo" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoPrimeroPor.Articulo, Clave = "Artículo", Nombre = "Artículo", ClaveNombre = "Artículo" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoPrimeroPor.LineaArticulo, Clave = "Linea - Articulo", Nombre = "Linea - Articulo", ClaveNombre = "Linea - Articulo" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoPrimeroPor.CategoriaArticulo, Clave = "Categoria - Articulo", Nombre = "Categoria - Articulo", ClaveNombre = "Categoria - Articulo" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            //Por si queremos un combo para escoger el agupador primario

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoDespuesPor.Cuenta, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoDespuesPor.Ninguno, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = lista;


            //Por si queremos un combo para escoger el agupador primario
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoDespuesPor2.PorEmpresaSucursal, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoDespuesPor2.PorEmpresa, Clave = "Empresa", Nombre = "Empresa", ClaveNombre = "Empresa" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoDespuesPor2.Ninguno, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;

            //Por si queremos un combo para escoger el agupador primario
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = (int)enumFiltroReporteOrdenarPor.CantidadAscendente, Clave = "Cantidad Ascendente", Nombre = "Cantidad Ascendente", ClaveNombre = "Cantidad Ascendente" });
            lista.Add(new ConsultaGenerica { Id = (int)enumFiltroReporteOrdenarPor.CantidadDescendente, Clave = "Cantidad Descendente", Nombre = "Cantidad Descendente", ClaveNombre = "Cantidad Descendente" });
            lista.Add(new ConsultaGenerica { Id = (int)enumFiltroReporteOrdenarPor.ImporteAscendente, Clave = "Importe Ascendente", Nombre = "Importe Ascendente", ClaveNombre = "Importe Ascendente" });
            lista.Add(new ConsultaGenerica { Id = (int)enumFiltroReporteOrdenarPor.ImporteDescendente, Clave = "Importe Descendente", Nombre = "Importe Descendente", ClaveNombre = "Importe Descendente" });
            lista.Add(new ConsultaGenerica { Id = (int)enumFiltroReporteOrdenarPor.NombreAscendente, Clave = "Nombre Ascendente", Nombre = "Nombre Ascendente", ClaveNombre = "Nombre Ascendente" });
            lista.Add(new ConsultaGenerica { Id = (int)enumFiltroReporteOrdenarPor.NombreDescendente, Clave = "Nombre Descendente", Nombre = "Nombre Descendente", ClaveNombre = "Nombre Descendente" });
            lista.Add(new ConsultaGenerica { Id = (int)enumFiltroReporteOrdenarPor.Ninguno, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoCantidadImporte.ItemsSource = lista;

            // Sent asynchronously, so cargarCombos returns before the levels arrive. The callback
            // reassigns the captured local list, which leaves the lists already bound to the
            // combos untouched.
            AjaxRequest ar = new AjaxRequest();
                ar.Uri = "Ventas/CargarLineasSL";
                ar.AjaxResponse += new UploadStringCompletedEventHandler((object s, UploadStringCompletedEventArgs a) =>
                {
                    lista = new ListaConsultaGenerica();
                    // The JSON reply becomes an EstructuraNivel. Each level is turned into an item
                    // whose ClaveNombre pads the level to two digits, so level 3 named X reads "03
                    // X".
                    EstructuraNivel estructuraNivel = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);

                    foreach (EtiquetaNivel _obj in estructuraNivel.NombresNiveles)
                    {
                        lista.Add(new ConsultaGenerica { Id = _obj.Nivel, Clave = _obj.Nivel.ToString(), Nombre = _obj.NombreEtiqueta, ClaveNombre = _obj.Nivel.ToString().PadLeft(2, '0') + " " + _obj.NombreEtiqueta });
                    }

                    //Solo para contar las lineas
                    if (lista.Count > 0)
                    {
                        // Only the count is kept here. The built list is not bound to any control
                        // in this method.
                        _lineasPorEmpresa = lista.Count;
                    }
                });
                ar.Request();

        }

        private void CargarUltimoTeclado()
        {
            // An empty string means nothing has been saved yet, which takes the default branch
            // below.
            string str = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadordeComprasSugeridas obj = new rptVerificadordeComprasSugeridas();

            if (str != "")
            {
                obj = (rptVerificadordeComprasSugeridas)JsonManager.ConvertJsonToObject(typeof(rptVerificadordeComprasSugeridas), str);
            }
            else
            {
                // The range covers the current month: day 1 through the last day reported by
                // Tools.DiasXMes, for example day 30 in a 30-day month.
                obj.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                obj.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                obj.Contenido = (int)enumTipoCompraSugerida.SoloImprimirCompraSugerida;
                obj.OrdenadoPor1 = (int)enumOrdenadoPrimeroPor.ProverdorArticulo;
                obj.OrdenadoPor2 = (int)enumOrdenadoDespuesPor.Cuenta;
                obj.Orden = (int)enumOrdenadoDespuesPor2.PorEmpresaSucursal;
                cboOrdenadoCantidadImporte.SelectedId = (int)enumFiltroReporteOrdenarPor.NombreAscendente;
                obj.NombreReporte = "Verificador de Compras Sugeridas";
                obj.SaltoEmpresa = false;
                obj.SaltoSucursal = false;
                // On a first visit this runs CargarDatosIniciales a second time. That rebuilds
                // every combo and sends another levels request.
                CargarDatosIniciales();
            }
            // A saved object with no content type, deserialized as 0, falls back to print-only so
            // the content combo has a valid choice.
            if (obj.Contenido==0)
            {
                obj.Contenido =(int)enumTipoCompraSugerida.SoloImprimirCompraSugerida ;
            }

            // Imprimir reads this same object back from the DataContext and saves it, so edits
            // made through bindings become the next visit's defaults.
            LayoutRoot_Fuente.DataContext = obj;

            if (obj.ConsolidadoSucursalColumna)
            {
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Visible;
            }
            else
            {
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            }
            // An OrdenadoEspecial of 0 means no special ordering was stored, so the combo falls
            // back to name ascending.
            if (obj.OrdenadoEspecial == 0)
            {
                cboOrdenadoCantidadImporte.SelectedId = (int)enumFiltroReporteOrdenarPor.NombreAscendente;
            }

        }

        private void Imprimir()
        {
            // The zero-stock report requires an empresa, a sucursal and an inventory cuenta. If
            // any is missing, the alert's callback moves focus to the empresa filter, and the
            // method returns before _Imprimiendo is touched, so printing can be retried.
            if (chkEnCeros.IsChecked == true)
            {
                if (txtFiltroEmpresa.Text.Length == 0 || txtFiltroSucursal.Text.Length == 0 || txtFiltroCuenta.Text.Length == 0)
                {
                    CajaAlerta.Mostrar("Para el reporte  de Articulos con EXISTENCIA EN CERO se debe indicar  al menos una Empresa, una Sucursal y una Cuenta de Inventario."
                       , enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler((object aa, EventArgs gg) =>
                       {
                           txtFiltroEmpresa.Foco(100);
                       }), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270d, null);
                    return;
                }
            }
            // Later calls are ignored until the pending response clears the flag.
            if (!_Imprimiendo)
            {
                _Imprimiendo = true;
                ServiciosImpresionGenerica serv = new ServiciosImpresionGenerica();
                string nombReporte = txtNombreReporte.Text.ToUpper();
                int ordenadoCantImp = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                string ordenadoDespuesPor1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
                // Combo Id 1 becomes "ninguno" and Id 2 becomes "ci.Clave". Any other Id keeps its
                // numeric text.
                switch (ordenadoDespuesPor1)
                {
                    case "1":
                        ordenadoDespuesPor1 = "ninguno";
                        break;

                    case "2":
                        ordenadoDespuesPor1 = "ci.Clave";
                        break;
                    default:
                        break;
                }
                string ordenadoDespuesPor2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
                // Same mapping for the second grouping: Id 1 becomes "ninguno", Id 2 becomes the
                // empresa and sucursal key list, and other Ids stay numeric.
                switch (ordenadoDespuesPor2)
                {
                    case "1":
                        ordenadoDespuesPor2 = "ninguno";
                        break;

                    case "2":
                        ordenadoDespuesPor2 = "mi.Empresa.Clave,mi.Sucursal.Clave";
                        break;
                    default:
                        break;
                }
                // IsChecked is a nullable bool. The explicit cast throws InvalidOperationException
                // if the box is in the indeterminate state.
                bool saltoCuenta = (bool)chkSaltoCuenta.IsChecked;
                string saltoCuentaString = saltoCuenta.ToString().ToLower();
              
                bool saltoSucursal = (bool)chkSaltoEmpresaSucursal.IsChecked;
                string saltoSucursalString = saltoSucursal.ToString().ToLower();
                // Both ends of the range come from the same date picker, so the string describes a
                // single day.
                string fechasRangoCaptura = serv.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaDesde.Fecha, 1, false);
                // Each element's position is marked by its trailing comment. Inserting or
                // reordering an element shifts every later index. Elements 4 and 5 use the
                // nullable bool's ToString, which gives "True" or "False". Element 10 joins five
                // line filter entries, each followed by "~".
                string[] _infoAdicional =
                {
                    nombReporte,//0
                    cfFechaDesde.Text,//1
                    cboContenido.SelectedId.ToString(),//2
                    cboOrdenadoPrimeroPor.SelectedId.ToString(),//3
                    chkSaltoCuenta.IsChecked.ToString(),//4
                    chkSaltoEmpresaSucursal.IsChecked.ToString(),//5
                    txtFiltroEmpresa.Text,//6
                    txtFiltroSucursal.Text,//7
                    txtFiltroCuenta.Text,//8
                    txtFiltroProveedor.Text,//9
                    txtFiltroLineas.Text[0]+"~"+txtFiltroLineas.Text[1]+"~"+txtFiltroLineas.Text[2]+"~"+txtFiltroLineas.Text[3]+"~"+txtFiltroLineas.Text[4]+"~",//10
                    txtFiltroCategoriaArticulo.Text,//11
                    txtFiltroArticulo.Text,//12
                    txtFiltroNombreArticulo.Text,//13
                    _numeroDecimalesUsar.ToString(),//14
                    fechasRangoCaptura,//15
               };
                // The busy indicator stays on until the response callback turns it off.
                busy_VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias.IsBusy = true;
                AjaxRequest ar = new AjaxRequest();
                ar.Uri = "Inventarios/GenerarImpresiondeComprasSugeridasyGeneraciondeOrdenesdeCompra";
                // The whole array travels under the single parameter name parametrosSL.
                ar.Params = new Dictionary<string, object>() { { "parametrosSL", _infoAdicional } };
                ar.AjaxResponse += new UploadStringCompletedEventHandler((object s, UploadStringCompletedEventArgs a) =>
                {
                    busy_VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias.IsBusy = false;



                    // The response body is not read here. The viewer is opened once the server
                    // answers.
                    Tools.AbrirVisualizadorReporte(true);
                    // Cleared only after the reply arrives, which allows the next print.
                    _Imprimiendo = false;

                    rptVerificadordeComprasSugeridas objInfo = (rptVerificadordeComprasSugeridas)LayoutRoot_Fuente.DataContext;
                    // Saves the parameters used for this print to the same file
                    // CargarUltimoTeclado reads at the next Loaded.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objInfo), _nombreArchivoUltimosTecleados);
                });
                ar.Request();
                
            }
        }

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key through the article mask when focus leaves the box.
            // Until the mask request answers, the mask is empty.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }


        void lblExistenciasenColumnaAGrid_Hipervinculo_onClick(object sender, EventArgs e)
        {
          
        }
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Route the parent's print button to the same path used by the form.
            Imprimir();
        }
        private void chkUnidadAdicional_Click(object sender, EventArgs e)
        {

            groupCheck2("chkUnidadAdicional");
            // Renames the report when this box is clicked. chkConsolidadoporSucursalColumna_Click
            // sets an upper-case variant instead.
            txtNombreReporte.Text = "Compras Sugeridas ";
        }
        void chkConsolidadoporSucursalColumna_Click(object sender, EventArgs e)
        {
            groupCheck2("chkConsolidadoporSucursalColumna");
            txtNombreReporte.Text = "COMPRAS SUGERIDAS ";
        }

        void groupCheck2(string chkName)
        {
        }

        /// <summary>
        /// Enables the boxes txtFiltroLinea1 through txtFiltroLinea{n}, then clears and disables
        /// the rest up to 5. With n = 3, boxes 1 to 3 are enabled and boxes 4 and 5 are emptied and
        /// disabled.
        /// </summary>
        void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                VelleLio.Silverlight.Controls.CajaTexto txtCaptura = (VelleLio.Silverlight.Controls.CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtCaptura.Habilitar = true;
            }


            // Starts right after the last enabled box and stops at 5, so n = 5 leaves nothing to
            // disable.
            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                VelleLio.Silverlight.Controls.CajaTexto txtCaptura = (VelleLio.Silverlight.Controls.CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtCaptura.Text = string.Empty;
                txtCaptura.Habilitar = false;
            }
        }
        #endregion Metodos
    }
}
