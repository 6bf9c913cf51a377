/*
 * Drives a screen that reports and generates suggested purchases from sales in earlier months. On
 * its first Loaded event it hooks the host page's print button, fills the combos, and restores the
 * last-used settings from isolated storage as the DataContext. In the background it fetches the
 * key-capture mask and the decimal count. Imprimir and GenerarCompraSugerida both read the form
 * into the same 25-slot positional string array and post it to two different Inventarios
 * endpoints. The first opens the report viewer; the second shows the returned rows in a popup.
 * Both block overlapping requests through _Imprimiendo, clear it in their response callback, and
 * save the bound settings model back to storage.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

#endregion

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadorGeneradorComprasSugeridaPorPeiodoAnterior 
    {
        #region : Declarations

        /// <summary>
        /// Starts as a fresh bar and is replaced on first load by the host page's own bar when a
        /// PaginaBase ancestor exists.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set after the first Loaded pass, so the one-time setup in the Loaded handler runs only
        /// once even if the control is loaded again.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// Re-entrancy guard shared by Imprimir and GenerarCompraSugerida. It is set before a
        /// request is posted and cleared in that request's response callback, so a second request
        /// is ignored while one is pending.
        /// </summary>
        private bool _Imprimiendo;
        private string _nombreOriginalReporte = string.Empty;
        /// <summary>
        /// Isolated-storage file that holds the JSON of the bound rptVerificadordeComprasSugeridas
        /// model. It is read in CargarUltimoTeclado and rewritten after every successful response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Inventario_rptComSug.txt";
        /// <summary>
        /// Stays empty until the asynchronous mask lookup started on load returns. An article key
        /// typed before then is rebuilt with the empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Sent to the server as parametros[14]. Keeps 2 unless the "DiversosInventarioDecimales"
        /// lookup returns a non-empty value.
        /// </summary>
        private int _numeroDecimalesUsar = 2;
        /// <summary>
        /// Holds the number of level names returned by Ventas/CargarLineasSL. It stays 0 if that
        /// call returns none.
        /// </summary>
        private int _lineasPorEmpresa = 0;
        /// <summary>
        /// Guards the generate-order link against repeated clicks. It is cleared either when the
        /// validation alert is accepted or when the generation response arrives.
        /// </summary>
        private bool _generandoOrdendeCompra = false;

        #endregion

        #region : Base

        /// <summary>
        /// Walks up the visual tree on every access to find the enclosing PaginaBase. Callers must
        /// handle null, as the Loaded handler does.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return
                    (PaginaBase)
                    AdministradorPersistencia.ObtenerPadre(typeof (PaginaBase), this, "");
            }
        }

        #endregion

        #region : Constructor

        /// <summary>
        /// A single ServiciosBusquedaGenerica instance is shared by every filter box's key handler.
        /// Each handler forwards the pressed key together with the entity type to search and the
        /// "Clave" field.
        /// </summary>
        public VerificadorGeneradorComprasSugeridaPorPeiodoAnterior()
        {
            InitializeComponent();
            Loaded += VerificadorGeneradorComprasSugeridaPorPeiodoAnterior_Loaded;
            ServiciosBusquedaGenerica sbg=new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", ""); });
            this.txtFiltroSucursal.CajaTexto_KeyDown +=new EventHandler<KeyEventArgs>((s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave", 0, "", false, "", ""); });
            this.txtFiltroCuenta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), this.txtFiltroCuenta, true, null, "Clave", 0, "", false, "", ""); });
            this.txtFiltroTipoArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(TipoArticulo), this.txtFiltroTipoArticulo, true, null, "Clave", 0, "", false, "", ""); });
            this.txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), this.txtFiltroArticulo, true, null, "Clave", 0, "", false, "", ""); });
            this.txtFiltroListaEspecialCS.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloListaEspecialCS), this.txtFiltroListaEspecialCS, true, null, "Clave", 0, "", false, "", ""); });
            this.txtFiltroCategoriaArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), this.txtFiltroCategoriaArticulo, true, null, "Clave", 0, "", false, "", ""); });
            this.txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), this.txtFiltroProveedor, true, null, "Clave", 0, "", false, "", ""); });
            // Its handler body is empty, so the label only reacts visually. Its visibility is
            // driven by ConsolidadoSucursalColumna in CargarUltimoTeclado.
            this.lblExistenciasenColumnaAGrid.Hipervinculo_onClick += new EventHandler(lblExistenciasenColumnaAGrid_Hipervinculo_onClick);
            this.txtFiltroConceptoES.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), this.txtFiltroConceptoES, true, null, "Clave", 0, "", false, "", ""); });
        }

        #endregion

        #region : ViewLoaded

        private void VerificadorGeneradorComprasSugeridaPorPeiodoAnterior_Loaded(object sender, RoutedEventArgs e)
        {
            // Hidden on every Loaded event. CargarUltimoTeclado shows it again only on the first
            // load, when the stored settings ask for consolidation by branch in columns.
            lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            if (!this._cargoForma)
            {
                // PaginaBase can be null when the control is hosted outside a page. In that case
                // the print button is never hooked and Imprimir cannot be reached from the
                // toolbar.
                if (PaginaBase != null)
                {
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = "Generación y Reportes de Compras Sugeridas ";
                    this.PaginaBase.AyudaPagina = "Ayuda04-22Inventarios-ComprasSugeridasBasePeriodosAnteriores.htm";
                }

                // The callback receives the mask as its sender. The lookup is asynchronous, so the
                // mask may still be empty right after load.
                EventHandler h = (send, args) => { this._mascaraCapturaClave = send.ToString(); };
                ServiciosArticulo.ObtenerMascaraCapturaClave(h);

                // Defaults must be set before the stored settings are applied. CargarUltimoTeclado
                // then replaces the DataContext, and its bindings override these defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                this.txtNombreReporte.Foco(400);
                _cargoForma = true;

                string key = "DiversosInventarioDecimales";
                // An empty result keeps the default of 2. A non-numeric result would make
                // int.Parse throw inside the callback.
                EventHandler n = (send, args) =>
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        this._numeroDecimalesUsar = int.Parse(send.ToString());
                    }
                };
                ServiciosArticulo.ObtenerValorXCampo(key, n);
                // Unsubscribing here, together with _cargoForma, keeps a later reload from hooking
                // the print button a second time.
                Loaded -= VerificadorGeneradorComprasSugeridaPorPeiodoAnterior_Loaded;
                this.ctrlPredefinidoImp.NombrePantalla = "ComprasSugeridas";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                // Tells the predefined-print control which screen name, layout root and settings
                // model type to use when it stores and loads presets.
                this.ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadordeComprasSugeridas);
            }
        }

        #endregion

        #region : Methods

        /// <summary>
        /// cargarCombos must run first, because SelectedId can only pick an item after ItemsSource
        /// has been set.
        /// </summary>
        private void CargarDatosIniciales()
        {
            this.cargarCombos();

            this.cfFechaDesde.Fecha = DateTime.Now;
            this.txtNombreReporte.Text = "Existencias";
            this.cboContenido.SelectedId = 1;
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            this.cboOrdenadoDespuesPor1.SelectedId = 1;
            this.cboOrdenadoDespuesPor2.SelectedId = 1;
            // Id 5 in this combo is "Nombre Ascendente".
            this.cboOrdenadoCantidadImporte.SelectedId = 5;
        }

        /// <summary>
        /// The Id values are what the rest of the screen relies on. Imprimir reads them through
        /// SelectedItem.Id, and both request builders send SelectedId as text, so changing an Id
        /// changes what the server receives.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista=new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() {Id=1, Clave="A Totales", Nombre="A Totales", ClaveNombre="A Totales"});
            lista.Add(new ConsultaGenerica() {Id=2, Clave="A Detalle", Nombre="A Detalle", ClaveNombre="A Detalle"});
            cboContenido.ItemsSource = lista;

            lista=new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Provedor - Artículo", Nombre = "Provedor - Artículo", ClaveNombre = "Provedor - Artículo" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Proveedor - Linea - Articulo", Nombre = "Proveedor - Linea - Articulo", ClaveNombre = "Proveedor - Linea - Articulo" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Proveedor - Categoria - Articulo", Nombre = "Proveedor - Categoria - Articulo", ClaveNombre = "Proveedor - Categoria - Articulo" });
            lista.Add(new ConsultaGenerica() { Id = 4, Clave = "Artículo", Nombre = "Artículo", ClaveNombre = "Artículo" });
            lista.Add(new ConsultaGenerica() { Id = 5, Clave = "Linea - Articulo", Nombre = "Linea - Articulo", ClaveNombre = "Linea - Articulo" });
            lista.Add(new ConsultaGenerica() { Id = 6, Clave = "Categoria - Articulo", Nombre = "Categoria - Articulo", ClaveNombre = "Categoria - Articulo" });
            lista.Add(new ConsultaGenerica() { Id = 7, Clave = "Provedor - Artículo - Sucursal", Nombre = "Provedor - Artículo - Sucursal", ClaveNombre = "Provedor - Artículo - Sucursal" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista=new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() {Id=1, Clave="Cuenta", Nombre="Cuenta", ClaveNombre="Cuenta"});
            lista.Add(new ConsultaGenerica() {Id=2, Clave="Ninguno", Nombre="Ninguno", ClaveNombre="Ninguno"});
            cboOrdenadoDespuesPor1.ItemsSource = lista;

            lista=new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() {Id=1, Clave="Empresa - Sucursal", Nombre="Empresa - Sucursal", ClaveNombre="Empresa - Sucursal"});
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa", Nombre = "Empresa", ClaveNombre = "Empresa" });
            lista.Add(new ConsultaGenerica() {Id=3, Clave="Ninguno", Nombre="Ninguno", ClaveNombre="Ninguno"});
            cboOrdenadoDespuesPor2.ItemsSource = lista;

            lista=new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() {Id=1, Clave="Cantidad Ascendente", Nombre="Cantidad Ascendente", ClaveNombre="Cantidad Ascendente"});
            lista.Add(new ConsultaGenerica() {Id=2, Clave="Cantidad Descendente", Nombre="Cantidad Descendente", ClaveNombre="Cantidad Descendente"});
            lista.Add(new ConsultaGenerica() {Id=3, Clave="Importe Ascendente", Nombre="Importe Ascendente", ClaveNombre="Importe Ascendente"});
            lista.Add(new ConsultaGenerica() {Id=4, Clave="Importe Descendente", Nombre="Importe Descendente", ClaveNombre="Importe Descendente"});
            lista.Add(new ConsultaGenerica() { Id = 5, Clave = "Nombre Ascendente", Nombre = "Nombre Ascendente", ClaveNombre = "Nombre Ascendente" });
            lista.Add(new ConsultaGenerica() { Id = 6, Clave = "Nombre Descendente", Nombre = "Nombre Descendente", ClaveNombre = "Nombre Descendente" });
            lista.Add(new ConsultaGenerica() {Id=7, Clave="Ninguno", Nombre="Ninguno", ClaveNombre="Ninguno"});
            cboOrdenadoCantidadImporte.ItemsSource = lista;

            // The levels request runs asynchronously after the combos above are already bound. Its
            // callback reassigns the captured lista variable, which leaves the lists given to the
            // combos untouched.
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/CargarLineasSL";
            req.AjaxResponse += new UploadStringCompletedEventHandler
                                (
                                    (s, a) =>
                                    {
                                        lista = new ListaConsultaGenerica();
                                        EstructuraNivel niveles =
                                            (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);
                                        foreach (var y in niveles.NombresNiveles)
                                        {
                                            // ClaveNombre pads the level number to two digits. For
                                            // example, level 3 named "Linea" becomes "03 Linea".
                                            lista.Add(new ConsultaGenerica() { Id = y.Nivel, Clave = y.Nivel.ToString(), Nombre = y.NombreEtiqueta, ClaveNombre = y.Nivel.ToString().PadLeft(2, '0') + " " + y.NombreEtiqueta });
                                        }
                                        // A response with no levels leaves _lineasPorEmpresa
                                        // unchanged instead of setting it to zero.
                                        if (lista.Count > 0)
                                            _lineasPorEmpresa = lista.Count;
                                    }
                                );
            req.Request();
        }

        /// <summary>
        /// Restores the settings model from isolated storage. When nothing is stored, it builds
        /// defaults spanning the current month, from day 1 to the last day reported by
        /// Tools.DiasXMes.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string rec = (string)IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            rptVerificadordeComprasSugeridas st = new rptVerificadordeComprasSugeridas();
            // Only an exact empty string counts as "nothing stored". Any other content is
            // deserialized as the settings model.
            if (rec != "")
            {
                st =
                    (rptVerificadordeComprasSugeridas)
                    JsonManager.ConvertJsonToObject(typeof (rptVerificadordeComprasSugeridas), rec);
            }
            else
            {
                st.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                st.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                st.Contenido = 1;
                st.OrdenadoPor1 = 2;
                st.OrdenadoPor2 = 1;
                st.Orden = 1;
                this.cboOrdenadoCantidadImporte.SelectedId = 5;
                st.NombreReporte = "Verificador de Compras Sugeridas";
                st.SaltoEmpresa = false;
                st.SaltoSucursal = false;
                // Runs the defaults a second time, so the combos are rebuilt and their selections
                // reset before the new model is bound below.
                this.CargarDatosIniciales();
            }
            // Contenido ids start at 1, so a stored 0 would leave cboContenido with nothing
            // selected. It is raised to 1 here.
            if (st.Contenido == 0) {
                st.Contenido = 1;
            }
            // Everything bound under LayoutRoot_Fuente now reads from and writes to this model.
            // That same object is serialized back to storage after each request.
            this.LayoutRoot_Fuente.DataContext = st;
            if (st.ConsolidadoSucursalColumna)
            {
                this.lblExistenciasenColumnaAGrid.Visibility = Visibility.Visible;
            }
            else
            {
                this.lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            }
            // A zero sort option maps to Id 5, "Nombre Ascendente".
            if (st.OrdenadoEspecial == 0)
                this.cboOrdenadoCantidadImporte.SelectedId = 5;
        }

        /// <summary>
        /// Posts the form to the print endpoint and opens the report viewer when the response
        /// arrives. Calls made while a request is pending are ignored through _Imprimiendo.
        /// </summary>
        private void Imprimir()
        {
            if (!_Imprimiendo)
            {
                this._Imprimiendo = true;
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

                string subTitulo = "";
                // Prefixing "" turns a null Text into an empty string. With name "Existencias" and
                // 80 percent the result is "EXISTENCIAS CALCULADO AL 80 PORC./VENTA PROYECTADA".
                if (!string.IsNullOrEmpty("" + txtPorcentajeProyeccionVentaPeriodoActual.Text)) {
                    subTitulo = this.txtNombreReporte.Text.ToUpper() + " CALCULADO AL " + txtPorcentajeProyeccionVentaPeriodoActual.Text + " PORC./VENTA PROYECTADA";
                }
                else {
                    subTitulo = this.txtNombreReporte.Text.ToUpper() + " CALCULADO ";
                }
                
                // The casts assume each combo has a selected item. A null SelectedItem would throw
                // here.
                int ordenadoPor1 = ((ConsultaGenerica) this.cboOrdenadoPrimeroPor.SelectedItem).Id;
                string clasificaPor1=ordenadoPor1.ToString();
                int ordenadoPor2 = ((ConsultaGenerica) this.cboOrdenadoDespuesPor1.SelectedItem).Id;
                string clasificaPor2 = ordenadoPor2.ToString();
                // Only Ids 1 and 2 are translated. Any other Id keeps its numeric text.
                switch (clasificaPor2)
                {
                    case "1":
                        clasificaPor2 = "ninguno";
                        break;
                    case "2":
                        clasificaPor2 = "ci.Clave";
                        break;
                }
                int ordenadoPor3 = ((ConsultaGenerica) this.cboOrdenadoDespuesPor2.SelectedItem).Id;
                string clasificaPor3 = ordenadoPor3.ToString();
                // Id 3 matches no case and remains "3".
                switch (clasificaPor3)
                {
                    case "1":
                        clasificaPor3 = "ninguno";
                        break;
                    case "2":
                        clasificaPor3 = "mi.Empresa.Clave,mi.Sucursal.Clave";
                        break;
                }
                int meses;
                // An empty period count means one month. Non-numeric text makes int.Parse throw.
                if (this.txtPeriodosAAnalizarVenta.Text != "")
                    meses = int.Parse(this.txtPeriodosAAnalizarVenta.Text);
                else
                {
                    meses = 1;
                }
                DateTime hoy = DateTime.Now;
                
                // Round-trips the chosen date through "yyyyMMdd" to keep only its year, month and
                // day. Fecha.Value throws if no date is chosen.
                string qry = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd");
                if (!string.IsNullOrEmpty(qry))
                    hoy = new DateTime(int.Parse(qry.Substring(0, 4)), int.Parse(qry.Substring(4, 2)), int.Parse(qry.Substring(6, 2)));
                // The analysis window runs from the first day of the month meses months back to
                // the last day of the previous month. With hoy on 15 May and meses 3, it covers 1
                // February to 30 April. The text is built day/month/year, so it parses as intended
                // only under a day-first culture.
                DateTime fechaInicialQry = Convert.ToDateTime("01/" + hoy.AddMonths((int)meses * -1).Month.ToString().PadLeft(2, '0') + "/" + hoy.AddMonths((int)meses * -1).Year.ToString().PadLeft(4, '0'));
                DateTime fechaFinalQry = Convert.ToDateTime(string.Concat(new string[] { DateTime.DaysInMonth(hoy.AddMonths(-1).Year, hoy.AddMonths(-1).Month).ToString().PadLeft(2, '0'), "/", hoy.AddMonths(-1).Month.ToString().PadLeft(2, '0'), "/", hoy.AddMonths(-1).Year.ToString().PadLeft(4, '0') }));
                string fechaPuntoReorden = sig.ObtenerRangoFechas(fechaInicialQry, fechaFinalQry, 0, false) + " (" + meses.ToString() + " Meses)";
                string saltoCuenta = this.chkSaltoCuenta.IsChecked.ToString().ToLower();
                string saltoEmpresaSucursal = this.chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
                string fechaPuntoReorden0 = sig.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaDesde.Fecha, 1, false);
                // The cap of 12 is applied after meses and the date ranges were computed. Only the
                // text shown on screen and sent as parametros[19] is capped; with 18 typed, the
                // range still spans 18 months.
                if (this.txtPeriodosAAnalizarVenta.Text != "")
                {
                    if(int.Parse(this.txtPeriodosAAnalizarVenta.Text)>12)
                        this.txtPeriodosAAnalizarVenta.Text = "12";
                }

                // The server reads these by position. GenerarCompraSugerida builds the same
                // 25-slot layout, so a slot added or moved here must be matched there and on the
                // server.
                string[] parametros = new string[25];
                parametros[0] = subTitulo;
                parametros[1] = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"); //fecha
                parametros[2] = cboContenido.SelectedId.ToString();   //contenido
                parametros[3] = cboOrdenadoPrimeroPor.SelectedId.ToString(); //Orden        
                parametros[4] = this.chkSaltoCuenta.IsChecked.ToString();
                parametros[5] = this.chkSaltoEmpresaSucursal.IsChecked.ToString(); //salto pagina empresa
                parametros[6] = this.txtFiltroEmpresa.Text; //filtroEmpresa
                parametros[7] = this.txtFiltroSucursal.Text; //filtro Sucursal
                parametros[8] = this.txtFiltroCuenta.Text; //filtro cuenta
                parametros[9] = this.txtFiltroProveedor.Text; //filtro Proveedor
                // Joins the first five entries of txtFiltroLineas.Text, each followed by "~". This
                // requires at least five entries to be present.
                parametros[10] = this.txtFiltroLineas.Text[0] + "~" + this.txtFiltroLineas.Text[1] + "~" + this.txtFiltroLineas.Text[2] + "~" + this.txtFiltroLineas.Text[3] + "~" + this.txtFiltroLineas.Text[4] + "~";
                parametros[11] = this.txtFiltroCategoriaArticulo.Text;
                parametros[12] = this.txtFiltroArticulo.Text;
                parametros[13] = this.txtFiltroNombreArticulo.Text;
                parametros[14] = this._numeroDecimalesUsar.ToString();
                parametros[15] = fechaPuntoReorden0;
                parametros[16] = this.txtPorcentajeProyeccionVentaPeriodoActual.Text;
                parametros[17] = this.chkSoloConCompraSugerida.IsChecked.ToString();
                parametros[18] = this.txtFiltroConceptoES.Text;
                parametros[19] =this.txtPeriodosAAnalizarVenta.Text;
                parametros[20] = fechaPuntoReorden;
                parametros[21] = this.txtFiltroTipoArticulo.Text;
                parametros[22] = this.chkSoloConCompraSugeridayExistencia.IsChecked.ToString();
                parametros[23] = this.txtFiltroListaEspecialCS.Text;
                parametros[24] = this.txtDiasSobrePuntodeReordenParaCS.Text;

                // Shows the busy indicator until the callback clears it, blocking input while the
                // server builds the report.
                this.busy_VerificadorGeneradorComprasSugeridaPorPeiodoAnterior.IsBusy = true;
                AjaxRequest req = new AjaxRequest();
                req.Uri = "Inventarios/GenerarImpresiondeComprasSugeridasPeriodoAnterior";
                req.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };
                req.AjaxResponse += new UploadStringCompletedEventHandler
                (
                    (s, a) =>
                    {
                        // The callback clears the busy state and the guard, then persists the
                        // bound model. The last-used settings are saved only once a response
                        // arrives.
                        this.busy_VerificadorGeneradorComprasSugeridaPorPeiodoAnterior.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        this._Imprimiendo = false;
                        rptVerificadordeComprasSugeridas st = (rptVerificadordeComprasSugeridas)this.LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(st), this._nombreArchivoUltimosTecleados);
                    }
                );
                req.Request();
            }
        }

        #endregion

        #region : Events

       private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Reformats the typed article key with the key mask. Until the mask lookup returns,
            // the mask is empty.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), this._mascaraCapturaClave);
        }

        private void lblExistenciasenColumnaAGrid_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.Imprimir();
        }

        /// <summary>
        /// Replaces the report name, which Imprimir upper-cases into the subtitle.
        /// </summary>
        private void chkUnidadAdicional_Click(object sender, EventArgs e)
        {
            groupCheck2("chkUnidadAdicional");
            this.txtNombreReporte.Text = "Compras Sugeridas ";
        }

        private void chkConsolidadoporSucursalColumna_Click(object sender, EventArgs e)
        {
            groupCheck2("chkConsolidadoporSucursalColumna");
            this.txtNombreReporte.Text = "COMPRAS SUGERIDAS ";
        }

        private void groupCheck2(string chkName)
        {
        }

        /// <summary>
        /// Enables txtFiltroLinea1 through txtFiltroLinea{n} and clears and disables the rest up to
        /// txtFiltroLinea5. With n = 3, boxes 1 to 3 are enabled and boxes 4 and 5 are emptied and
        /// disabled. Valid n is 0 to 5, because a larger n looks up a name beyond txtFiltroLinea5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto c = (CajaTexto) this.FindName("txtFiltroLinea" + i.ToString());
                c.Habilitar = true;
            }
            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto c = (CajaTexto) this.FindName("txtFiltroLinea" + i.ToString());
                c.Text = string.Empty;
                c.Habilitar = false;
            }
        }

        #region lnkGeneraErdeCompra

        /// <summary>
        /// Requests the suggested-purchase rows for one company and one branch and shows them in a
        /// popup for building an order. It uses the same parameter layout as Imprimir but a
        /// different endpoint.
        /// </summary>
        private void GenerarCompraSugerida()
        {
            // Exactly one company and one branch are required. A blank filter, or text such as
            // "01,02" that splits into two parts on a comma, opens the alert instead.
            if(this.txtFiltroEmpresa.Text.Trim().Length==0 || this.txtFiltroSucursal.Text.Trim().Length == 0 ||
                this.txtFiltroEmpresa.Text.Split(',').Length>1 || this.txtFiltroSucursal.Text.Split(',').Length > 1){
                    string msgg = "Para generar esta consulta se requiere indicar unicamemte una Empresa y una Sucursal.";
                    enumTipoAlerta tipoAlerta = enumTipoAlerta.Info;
                    enumTipoSecuenciaBotones enumT = enumTipoSecuenciaBotones.Aceptar;
                    // Both guards are reset only when the user accepts the alert. Until then,
                    // further clicks on the generate link are ignored.
                    EventHandler entradaDelPopup = (a, b) =>
                    {
                        this._Imprimiendo = false;
                        this._generandoOrdendeCompra = false;
                        this.txtFiltroEmpresa.Foco(100);
                    };
                    CajaAlerta.Mostrar(msgg, tipoAlerta, enumT, entradaDelPopup, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270d, null);
                return;
            }
            // If a print request is still pending, nothing is posted here.
            if (!_Imprimiendo)
            {
                this._Imprimiendo = true;
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

                // Unlike Imprimir, the subtitle always includes "CALCULADO AL" followed by the
                // percentage text, even when that text is empty.
                string subTitulo = this.txtNombreReporte.Text.ToUpper() + " CALCULADO AL " + txtPorcentajeProyeccionVentaPeriodoActual.Text + " PORC./VENTA";

                int meses;
                if (this.txtPeriodosAAnalizarVenta.Text != "")
                    meses = int.Parse(this.txtPeriodosAAnalizarVenta.Text);
                else
                {
                    meses = 1;
                }
                DateTime hoy = DateTime.Now;

                string qry = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd");
                if (!string.IsNullOrEmpty(qry))
                    hoy = new DateTime(int.Parse(qry.Substring(0, 4)), int.Parse(qry.Substring(4, 2)), int.Parse(qry.Substring(6, 2)));
                // Same window as in Imprimir: from the first day of the month meses months before
                // the chosen date to the last day of the month before it.
                DateTime fechaInicialQry = Convert.ToDateTime("01/" + hoy.AddMonths((int)meses * -1).Month.ToString().PadLeft(2, '0') + "/" + hoy.AddMonths((int)meses * -1).Year.ToString().PadLeft(4, '0'));
                DateTime fechaFinalQry = Convert.ToDateTime(string.Concat(new string[] { DateTime.DaysInMonth(hoy.AddMonths(-1).Year, hoy.AddMonths(-1).Month).ToString().PadLeft(2, '0'), "/", hoy.AddMonths(-1).Month.ToString().PadLeft(2, '0'), "/", hoy.AddMonths(-1).Year.ToString().PadLeft(4, '0') }));
                
                
                string fechaPuntoReorden = sig.ObtenerRangoFechas(fechaInicialQry, fechaFinalQry, 0, false) + " (" + meses.ToString() + " Meses)";
                string fechaPuntoReorden0 = sig.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaDesde.Fecha, 1, false);

                if (this.txtPeriodosAAnalizarVenta.Text != "")
                {
                    if (int.Parse(this.txtPeriodosAAnalizarVenta.Text) > 12)
                        this.txtPeriodosAAnalizarVenta.Text = "12";
                }

                // Must stay in the same order as Imprimir's array, because the server reads slots
                // by position.
                string[] parametros = new string[25];
                parametros[0] = subTitulo;
                parametros[1] = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"); //fecha
                parametros[2] = cboContenido.SelectedId.ToString();   //contenido
                parametros[3] = cboOrdenadoPrimeroPor.SelectedId.ToString(); //Orden        
                parametros[4] = this.chkSaltoCuenta.IsChecked.ToString();
                parametros[5] = this.chkSaltoEmpresaSucursal.IsChecked.ToString(); //salto pagina empresa
                parametros[6] = this.txtFiltroEmpresa.Text; //filtroEmpresa
                parametros[7] = this.txtFiltroSucursal.Text; //filtro Sucursal
                parametros[8] = this.txtFiltroCuenta.Text; //filtro cuenta
                parametros[9] = this.txtFiltroProveedor.Text; //filtro Proveedor
                parametros[10] = this.txtFiltroLineas.Text[0] + "~" + this.txtFiltroLineas.Text[1] + "~" + this.txtFiltroLineas.Text[2] + "~" + this.txtFiltroLineas.Text[3] + "~" + this.txtFiltroLineas.Text[4] + "~";
                parametros[11] = this.txtFiltroCategoriaArticulo.Text;
                parametros[12] = this.txtFiltroArticulo.Text;
                parametros[13] = this.txtFiltroNombreArticulo.Text;
                parametros[14] = this._numeroDecimalesUsar.ToString();
                parametros[15] = fechaPuntoReorden0;
                parametros[16] = this.txtPorcentajeProyeccionVentaPeriodoActual.Text; ;
                parametros[17] = this.chkSoloConCompraSugerida.IsChecked.ToString();
                parametros[18] = this.txtFiltroConceptoES.Text;
                parametros[19] = this.txtPeriodosAAnalizarVenta.Text;
                parametros[20] = fechaPuntoReorden;
                parametros[21] = this.txtFiltroTipoArticulo.Text;
                parametros[22] = this.chkSoloConCompraSugeridayExistencia.IsChecked.ToString();
                parametros[23] = this.txtFiltroListaEspecialCS.Text;
                parametros[24] = this.txtDiasSobrePuntodeReordenParaCS.Text;

                this.busy_VerificadorGeneradorComprasSugeridaPorPeiodoAnterior.IsBusy = true;
                AjaxRequest req = new AjaxRequest();
                req.Uri = "Inventarios/GenerarImpresiondeComprasSugeridasPeriodoAnteriorPantalla";
                req.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };
                req.AjaxResponse += new UploadStringCompletedEventHandler
                (
                    (s, a) =>
                    {
                        this.busy_VerificadorGeneradorComprasSugeridaPorPeiodoAnterior.IsBusy = false;
                        List<CompraSugeridaPorExistenciaVentaPeriodoAnterior> csp = new List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>();
                        List<CompraSugeridaPorExistenciaVentaPeriodoAnterior> cspX = new List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>();

                        // The response is expected to be a JSON list of
                        // CompraSugeridaPorExistenciaVentaPeriodoAnterior rows.
                        csp = (List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>)JsonManager.ConvertJsonToObject(typeof(List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>), a.Result);
                        // When "only with suggested purchase" is checked, only rows whose
                        // CantidadAComprarNeta is above zero are kept. Of rows with net 5, 0 and
                        // -2, only the 5 row remains. Otherwise the deserialized list is passed
                        // through as is.
                        if (this.chkSoloConCompraSugerida.IsChecked)
                        {
                            foreach (var listaC in csp)
                            {
                                if (listaC.CantidadAComprarNeta > 0)
                                    cspX.Add(listaC);
                            }
                        }
                        else
                        {
                            cspX = csp;
                        }

                        // The popup receives the same parameter array that produced the rows,
                        // along with the filtered list.
                        PopupCompraSugeridaParaOrdendeComprautomatica t = new PopupCompraSugeridaParaOrdendeComprautomatica(parametros, cspX);
                        t.Show();

                        // Both guards are released and the current settings saved only after the
                        // popup has been opened.
                        this._Imprimiendo = false;
                        this._generandoOrdendeCompra = false;
                        rptVerificadordeComprasSugeridas st = (rptVerificadordeComprasSugeridas)this.LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(st), this._nombreArchivoUltimosTecleados);
                    }
                );
                req.Request();
            }        
        }

        #endregion //GeneraErdeCompra

        /// <summary>
        /// Sets the flag before calling GenerarCompraSugerida, so repeated clicks are dropped until
        /// the alert is accepted or the response arrives.
        /// </summary>
        private void lnkGenerarOrdendeCompra_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!this._generandoOrdendeCompra)
            {
                this._generandoOrdendeCompra = true;
                this.GenerarCompraSugerida();
            }
        }

        #endregion
    }
}
