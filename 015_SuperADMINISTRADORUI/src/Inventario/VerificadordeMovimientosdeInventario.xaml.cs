/*
 * Drives a screen for the inventory-movement check report: it gathers filters, sort choices and
 * options from its controls and sends them to the server, which prepares a printable report or an
 * Excel file. On first load it fills the combo boxes with defaults, restores the last-used
 * settings from isolated storage as the bound report object, reads two server settings, and
 * applies any values passed in through the constructor string. The print button and the Excel link
 * build the same ordered parameter array; only the Excel path adds one more entry and uses another
 * endpoint. After each server reply the bound report object is saved again, so the next visit
 * starts from it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections;
using VelleLio.SuperCALCULADORA;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadordeMovimientosdeInventario : PaginaBase
    {
        /// <summary>
        /// Walks up from this control to the nearest parent of type PaginaBase. It can yield null,
        /// which is why the Loaded handler checks it before wiring the toolbar.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        /// <summary>
        /// Set once the Loaded handler has run its setup, so a second Loaded event does nothing.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// Starts as a fresh bar and is replaced by the host page's bar during the first load when
        /// a host page is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file that holds the bound report object as JSON; it is written after
        /// each server reply and read back on load.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VMI_rptVMI.txt";
        /// <summary>
        /// pEmpresa through pNumero hold values parsed from the constructor string;
        /// DesdeCapturaManual applies them once both company and branch are non-zero.
        /// </summary>
        int pEmpresa = 0;
        int pSucursal = 0;
        /// <summary>
        /// Filled from a server setting during load; it only decides whether the Excel link and its
        /// format checkbox are shown.
        /// </summary>
        bool _utilizarExportacionAExcelEspecial = false;
        int pTipoPoliza = 0;
        DateTime? pFecha = null;
        long pNumero = 0;
        /// <summary>
        /// Key mask read from the server during load and applied when the article filter loses
        /// focus; until that reply arrives the field keeps its initial value.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;

        /// <summary>
        /// pParametros, when not empty, is split on '|' and read as five fields in this order:
        /// company, branch, policy type, date, number. An empty field leaves its default, so
        /// "3|7|2||15" gives pEmpresa 3, pSucursal 7, pTipoPoliza 2, pFecha still null and pNumero
        /// 15.
        /// </summary>
        public VerificadordeMovimientosdeInventario(string pParametros = "")
        {
            InitializeComponent();
            // Setup waits for Loaded because it needs the parent page and the named controls to be
            // ready.
            Loaded += new RoutedEventHandler(VerificadordeMovimientosdeInventario_Loaded);

            // All the search boxes below share one ServiciosBusquedaGenerica. Each key press in a
            // box is forwarded with the entity type that box looks up; the two origin/destination
            // boxes both use OrigenDestino.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta, true); };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true); };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), txtFiltroConcepto, true); };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true); };
            txtFiltroOrigenDestino.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(OrigenDestino), txtFiltroOrigenDestino, true); };
            txtFiltroOrigenDestinoAlterno.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(OrigenDestino), txtFiltroOrigenDestinoAlterno, true); };
            txtFiltroActividadPorMovimiento.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ActividadesPorMovimiento), txtFiltroActividadPorMovimiento, true); };

            cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);

            // Five fields are read by position, so the string has to hold at least five
            // '|'-separated parts.
            if (pParametros.Length > 0)
            {
                string[] strParametros = pParametros.Split('|');

                if (!string.IsNullOrEmpty(strParametros.GetValue(0).ToString()))
                { pEmpresa = Int32.Parse(strParametros.GetValue(0).ToString()); }

                if (!string.IsNullOrEmpty(strParametros.GetValue(1).ToString()))
                { pSucursal = Int32.Parse(strParametros.GetValue(1).ToString()); }

                if (!string.IsNullOrEmpty(strParametros.GetValue(2).ToString()))
                { pTipoPoliza = Int32.Parse(strParametros.GetValue(2).ToString()); }

                if (!string.IsNullOrEmpty(strParametros.GetValue(3).ToString()))
                { pFecha = Convert.ToDateTime(strParametros.GetValue(3).ToString()); }

                if (!string.IsNullOrEmpty(strParametros.GetValue(4).ToString()))
                { pNumero = Int64.Parse(strParametros.GetValue(4).ToString()); }
            }
        }

        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Ids 6, 7 and 8 are the pedimento-based orderings. They are only kept when Contenido
            // is 3 (Pedimentos); any other Contenido sends the choice back to 1 (Póliza). Ids 1 to
            // 5 and 9 to 16 are always kept. For example, choosing 7 with Contenido 2 falls back
            // to 1, while the same choice with Contenido 3 stays.
            if (cboOrdenadoPrimeroPor.SelectedId != 0)
            {
                if (cboOrdenadoPrimeroPor.SelectedId >= 6 && cboContenido.SelectedId != 3 && cboOrdenadoPrimeroPor.SelectedId != 9
                    && cboOrdenadoPrimeroPor.SelectedId != 10 && cboOrdenadoPrimeroPor.SelectedId != 11 && cboOrdenadoPrimeroPor.SelectedId != 12
                    && cboOrdenadoPrimeroPor.SelectedId != 13 && cboOrdenadoPrimeroPor.SelectedId != 14 && cboOrdenadoPrimeroPor.SelectedId != 15
                    && cboOrdenadoPrimeroPor.SelectedId != 16)
                {
                    cboOrdenadoPrimeroPor.SelectedId = 1;
                }
            }

            // The category filter is shown only for ordering 10 (Categorias - Artículo). Any other
            // choice hides it without clearing its text, so an old value still reaches
            // ObtenerFiltros.
            if (cboOrdenadoPrimeroPor.SelectedId == 10)
            {
                txtFiltroCategoria.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                txtFiltroCategoria.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The pedimento filter applies only to Contenido 3. Switching away clears its text as
            // well as hiding it, so a stale pedimento never reaches the filters.
            if (cboContenido.SelectedId != 0 && cboContenido.SelectedId == 3)
            {
                txtFiltroPedimento.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                txtFiltroPedimento.Text = string.Empty;
                txtFiltroPedimento.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        void VerificadordeMovimientosdeInventario_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs once. The flag and the unsubscribe further down both keep a reload of the page
            // from wiring the print handler a second time.
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    // Takes over the host page's toolbar and sends its print button to Imprimir;
                    // title and help page are set on the same host.
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Movimientos de Inventarios";
                    PaginaBase.AyudaPagina = "Ayuda04-03Inventarios-Verificador-Movimientos-Inventarios.htm";
                }

                // Order matters here. CargarDatosIniciales fills the combos and sets defaults,
                // then CargarUltimoTeclado binds the saved report object over them.
                // DesdeCapturaManual runs last so that values passed in the constructor override
                // both.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;

                #region parametros diversos inventarios
                #region utilizar exportacion a excel especial direto, de movimientos de inventario
                string parametroUtilizarExportacionEspecialdeMovInv = "DiversosInventariosUtilizarExportacionEspecialdeMovInv";
                // Asynchronous: the Excel link and its format checkbox stay as the XAML sets them
                // until this reply arrives. An empty reply leaves them untouched, and a non-empty
                // value that is not a boolean text makes Convert.ToBoolean throw.
                ServiciosArticulo.ObtenerValorXCampo(parametroUtilizarExportacionEspecialdeMovInv, (send, args) =>
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        _utilizarExportacionAExcelEspecial = Convert.ToBoolean(send.ToString());
                        if (_utilizarExportacionAExcelEspecial)
                        {
                            lnkReporteEspecialDirectoAExcel.Visibility = System.Windows.Visibility.Visible;
                            chkEspecialOtroFormato.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            lnkReporteEspecialDirectoAExcel.Visibility = System.Windows.Visibility.Collapsed;
                            chkEspecialOtroFormato.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                });
                #endregion

                #region MascaraCapturaClave
                // Also asynchronous; an article filter that loses focus before this reply arrives
                // is formatted with the initial mask.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send,args) => {
                    _mascaraCapturaClave = send.ToString();
                });
                #endregion
                #endregion

                // Configures the predefined-print control with this screen's name, the element
                // whose DataContext holds the settings, and the report type it stores.
                ctrlPredefinidoImp.NombrePantalla = "VerificadorMovimientoInventario";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimientosInventarios);

                Loaded -= VerificadordeMovimientosdeInventario_Loaded;
                DesdeCapturaManual();
            }
        }

        /// <summary>
        /// Print path: makes sure every sort combo has a selection, turns the choices into server
        /// sort expressions, packs everything into an ordered string array, posts it, and opens the
        /// report viewer when the server replies.
        /// lnkReporteEspecialDirectoAExcel_Hipervinculo_onClick repeats this logic, so a change to
        /// the maps or to the array layout belongs in both.
        /// </summary>
        void Imprimir()
        {
            // The casts below read SelectedItem directly, so each sort combo gets its first item
            // if nothing is selected; cboContenido gets no such guard.
            if (cboOrdenadoPrimeroPor.SelectedItem == null) { cboOrdenadoPrimeroPor.SeleccionarPrimerItem(); }
            if (cboOrdenadoDespuesPor1.SelectedItem == null) { cboOrdenadoDespuesPor1.SeleccionarPrimerItem(); }
            if (cboOrdenadoDespuesPor2.SelectedItem == null) { cboOrdenadoDespuesPor2.SeleccionarPrimerItem(); }
            #region variables
            string returnFiltros = string.Empty;
            string regresaFiltros = string.Empty;
            // ObtenerFiltros receives these controls in this order. Only regresaFiltros is passed
            // on, in slot 10.
            IList<object> listaFiltro = new List<object>();
            listaFiltro.Add(txtFiltroEmpresa);
            listaFiltro.Add(txtFiltroSucursal);
            listaFiltro.Add(txtFiltroCuenta);
            listaFiltro.Add(txtFiltroArticulo);
            listaFiltro.Add(cboTipoPoliza);
            listaFiltro.Add(txtFiltroNumeroPoliza);
            listaFiltro.Add(txtFiltroConcepto);
            listaFiltro.Add(txtFiltroDocumento);
            listaFiltro.Add(txtFiltroSerieDocumento);
            listaFiltro.Add(txtFiltroCantidad);
            listaFiltro.Add(txtFiltroCostoUnitario);
            listaFiltro.Add(txtFiltroImporteaCosto);
            listaFiltro.Add(txtFiltroSegundaCantidad);
            listaFiltro.Add(txtFiltroOrigenDestino);
            listaFiltro.Add(cboTipoMovto);
            listaFiltro.Add(txtFiltroPedimento);
            listaFiltro.Add(txtFiltroCentrodeCosto1);
            listaFiltro.Add(txtFiltroCentrodeCosto2);
            listaFiltro.Add(txtFiltroCentrodeCosto3);
            listaFiltro.Add(txtFiltroCentrodeCosto4);
            listaFiltro.Add(txtFiltroCentrodeCosto5);
            listaFiltro.Add(txtFiltroCategoria);
            listaFiltro.Add(txtFiltroOrigenDestinoAlterno);
            listaFiltro.Add(txtFiltroActividadPorMovimiento);

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out returnFiltros, out regresaFiltros, "VerificaMovtoInventarios", "", "", listaFiltro, true, "", "", false, 0, "",false);
            string nombreReporte = txtNombreReporte.Text.ToUpper();

            string contenido, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, saltoCuenta, saltoEmpresaSucursal, agrupaFecha, rangoFechas;
            #endregion

            contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            ordenadoPrimeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Maps the ordering id to the comma-separated sort fields the server expects. An id
            // missing from the switch would be passed through as its plain number. For example, id
            // 3 (Artículo - Fecha) becomes "aso.Clave,mi.Fecha,mi.Clave".
            switch (ordenadoPrimeroPor)
            {
                case "1": ordenadoPrimeroPor = "mi.TipoPoliza.Clave,mi.Clave,mi.Fecha,mid.Orden"; break;
                case "2": ordenadoPrimeroPor = "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave,mid.Orden"; break;
                case "3": ordenadoPrimeroPor = "aso.Clave,mi.Fecha,mi.Clave"; break;
                case "4": ordenadoPrimeroPor = "aso.Clave,ces.Clave,mi.Fecha,mid.ComprobanteFolio,mi.Clave"; break;
                case "5": ordenadoPrimeroPor = "ces.Clave,mi.Fecha,mid.ComprobanteFolio"; break;
                case "6": ordenadoPrimeroPor = "mi.Fecha,ia.NumeroPedimento,aso.Clave"; break;
                case "7": ordenadoPrimeroPor = "ca.Clave,aso.Clave,mi.Fecha,ia.NumeroPedimento"; break;
                case "8": ordenadoPrimeroPor = "li.LineaImpresion,aso.Clave,mi.Fecha,ia.NumeroPedimento"; break;
                case "9": ordenadoPrimeroPor = "li.LineaImpresion,aso.Clave,mi.Fecha,mi.Clave"; break;
                case "10": ordenadoPrimeroPor = "cat.Clave,aso.Clave"; break;
                case "11": ordenadoPrimeroPor = "od.Clave,li.LineaImpresion,mi.Fecha,aso.Clave"; break;
                case "12": ordenadoPrimeroPor = "oda.Clave,li.LineaImpresion,mi.Fecha,aso.Clave"; break;
                case "13": ordenadoPrimeroPor = "act.Clave,li.LineaImpresion,mi.Fecha,aso.Clave"; break;
                case "14": ordenadoPrimeroPor = "od.Clave,cat.Clave,mi.Fecha,aso.Clave"; break;
                case "15": ordenadoPrimeroPor = "oda.Clave,cat.Clave,mi.Fecha,aso.Clave"; break;
                case "16": ordenadoPrimeroPor = "act.Clave,cat.Clave,mi.Fecha,aso.Clave"; break;
            }

            ordenadoDespuesPor1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            // Id 1 is sent as the word "Ninguno" rather than an empty string; id 2 adds the
            // account key.
            switch (ordenadoDespuesPor1)
            {
                case "1": ordenadoDespuesPor1 = "Ninguno"; break;
                case "2": ordenadoDespuesPor1 = "ci.Clave"; break;
            }

            ordenadoDespuesPor2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (ordenadoDespuesPor2)
            {
                case "1": ordenadoDespuesPor2 = "Ninguno"; break;
                case "2": ordenadoDespuesPor2 = "mi.Empresa.Clave,mi.Sucursal.Clave"; break;
            }

            // IsChecked is a nullable bool, so these become "True" or "False", or an empty string
            // when the box is indeterminate.
            saltoCuenta = (chkSaltoCuenta.IsChecked).ToString();
            saltoEmpresaSucursal = (chkSaltoEmpresaSucursal.IsChecked).ToString();
            agrupaFecha = (chkAgrupaFecha.IsChecked).ToString();
            rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // Positional array. The server reads each slot by its index, so new values go at the
            // end and existing slots must not move. Slots 7, 12 and 13 are fixed values.
            string[] params1 =
            #region descripcion parametros
	        {
		        /*params[0]*/nombreReporte,
                /*params[1]*/cfFechaDesde.Text,
                /*params[2]*/cfFechaHasta.Text,
                /*params[3]*/contenido,
                /*params[4]*/ordenadoPrimeroPor,
                /*params[5]*/ordenadoDespuesPor1,
                /*params[6]*/ordenadoDespuesPor2,
                /*params[7]*/"1",
                /*params[8]*/saltoCuenta,
                /*params[9]*/saltoEmpresaSucursal,
                /*params[10]*/regresaFiltros,
                /*params[11]*/rangoFechas,
                /*params[12]*/"",
                /*params[13]*/"false",
                /*params[14]*/agrupaFecha,
                /*params[15]*/txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] + "~",
                /*params[16]*/txtFiltroCentrodeCosto1.Text + "~" + txtFiltroCentrodeCosto2.Text + "~" + txtFiltroCentrodeCosto3.Text + "~" + txtFiltroCentrodeCosto4.Text + "~" + txtFiltroCentrodeCosto5.Text,
                /*params[17]*/txtFiltroEmpresa.Text  + "~" + txtFiltroSucursal.Text + "~" + txtFiltroCuenta.Text + "~" + txtFiltroConcepto.Text
	        };
            #endregion           

            // The busy indicator stays on until the reply handler clears it.
            busy_Verificador_Movtos_Inventarios.IsBusy = true;
            AjaxRequest _AjaxRequest;
            _AjaxRequest = new AjaxRequest();
            _AjaxRequest.Uri = "Inventarios/GuardarParametrosVerificadorMovimientosInventarioSL";
            _AjaxRequest.Params = new Dictionary<string, object>() { { "parametrosSL", params1 } };
            // Runs when the server replies. It clears the busy state, opens the report viewer, and
            // saves the current DataContext so that the values just used are restored on the next
            // load.
            _AjaxRequest.AjaxResponse += (s, a) =>
            {
                busy_Verificador_Movtos_Inventarios.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);

                //que el save funcione aun despues del print
                rptVerificadorMovimientosInventarios _report = (rptVerificadorMovimientosInventarios)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_report), _nombreArchivoUltimosTecleados);
            };
            _AjaxRequest.Request();
        }

        /// <summary>
        /// Must run after the XAML is loaded. cargarCombos has to come first, because the
        /// SelectedId assignments below need the items to exist. Dates start at today and movement
        /// type starts at 3 (Ambos).
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE INVENTARIOS";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            cboTipoMovto.SelectedId = 3;
        }

        /// <summary>
        /// The ids set here are what the rest of the screen uses: Imprimir's switches map them to
        /// sort fields, and the ordering handler uses them to tell pedimento orderings (6-8) and
        /// the ones always allowed (9-16). Renumbering an item means changing those places too.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica list = new ListaConsultaGenerica();
            list.Add(new ConsultaGenerica() { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            list.Add(new ConsultaGenerica() { Id = 3, Clave = "Pedimentos", Nombre = "Pedimentos", ClaveNombre = "Pedimentos" });
            cboContenido.ItemsSource = list;

            list = new ListaConsultaGenerica();
            list.Add(new ConsultaGenerica() { Id = 1, Clave = "Póliza", Nombre = "Póliza", ClaveNombre = "Póliza" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "Fecha - Póliza", Nombre = "Fecha - Póliza", ClaveNombre = "Fecha - Póliza" });
            list.Add(new ConsultaGenerica() { Id = 3, Clave = "Artículo - Fecha", Nombre = "Artículo - Fecha", ClaveNombre = "Artículo - Fecha" });
            list.Add(new ConsultaGenerica() { Id = 4, Clave = "Artículo - Concepto - Documento", Nombre = "Artículo - Concepto - Documento", ClaveNombre = "Artículo - Concepto - Documento" });
            list.Add(new ConsultaGenerica() { Id = 5, Clave = "Concepto de Entrada/Salida - Documento", Nombre = "Concepto de Entrada/Salida - Documento", ClaveNombre = "Concepto de Entrada/Salida - Documento" });
            list.Add(new ConsultaGenerica() { Id = 6, Clave = "Fecha - Pedimento", Nombre = "Fecha - Pedimento", ClaveNombre = "Fecha - Pedimento" });
            list.Add(new ConsultaGenerica() { Id = 7, Clave = "Categorias - Fecha - Pedimento", Nombre = "Categorias - Fecha - Pedimento", ClaveNombre = "Categorias - Fecha - Pedimento" });
            list.Add(new ConsultaGenerica() { Id = 8, Clave = "Líneas - Fecha - Pedimento", Nombre = "Fecha - Pedimento - Líneas", ClaveNombre = "Fecha - Pedimento - Líneas" });
            list.Add(new ConsultaGenerica() { Id = 9, Clave = "Líneas - Artículo - Fecha", Nombre = "Líneas - Artículo - Fecha", ClaveNombre = "Líneas - Artículo - Fecha" });
            list.Add(new ConsultaGenerica() { Id = 10, Clave = "Categorias - Artículo", Nombre = "Categorias - Artículo", ClaveNombre = "Categorias - Artículo" });
            list.Add(new ConsultaGenerica() { Id = 11, Clave = "Origen/Destino - Líneas - Artículo", Nombre = "Origen/Destino - Líneas - Artículo", ClaveNombre = "Origen/Destino - Líneas - Artículo" });
            list.Add(new ConsultaGenerica() { Id = 12, Clave = "Origen/Destino Alterno- Líneas - Artículo", Nombre = "Origen/Destino Alterno - Líneas - Artículo", ClaveNombre = "Origen/Destino Alterno- Líneas - Artículo" });
            list.Add(new ConsultaGenerica() { Id = 13, Clave = "Actividad - Líneas - Artículo", Nombre = "Actividad - Líneas - Artículo", ClaveNombre = "Actividad - Líneas - Artículo" });
            list.Add(new ConsultaGenerica() { Id = 14, Clave = "Origen/Destino - Categoria - Artículo", Nombre = "Origen/Destino - Categoria - Artículo", ClaveNombre = "Origen/Destino - Categoria - Artículo" });
            list.Add(new ConsultaGenerica() { Id = 15, Clave = "Origen/Destino Alterno- Categoría - Artículo", Nombre = "Origen/Destino Alterno- Categoría - Artículo", ClaveNombre = "Origen/Destino Alterno- Categoría - Artículo" });
            list.Add(new ConsultaGenerica() { Id = 16, Clave = "Actividad - Categoría - Artículo", Nombre = "Actividad - Categoría - Artículo", ClaveNombre = "Actividad - Categoría - Artículo" });
            cboOrdenadoPrimeroPor.ItemsSource = list;

            list = new ListaConsultaGenerica();
            list.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            cboOrdenadoDespuesPor1.ItemsSource = list;

            list = new ListaConsultaGenerica();
            list.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoDespuesPor2.ItemsSource = list;

            list = new ListaConsultaGenerica();
            // For movement type, the Clave values ("0", "1", "2") sit one below the Ids (1, 2, 3),
            // and the default selection uses the Id.
            list.Add(new ConsultaGenerica() { Id = 1, Clave = "0", Nombre = "Manual", ClaveNombre = "Manual" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "1", Nombre = "Automático", ClaveNombre = "Automático" });
            list.Add(new ConsultaGenerica() { Id = 3, Clave = "2", Nombre = "Ambos", ClaveNombre = "Ambos" });
            cboTipoMovto.ItemsSource = list;
        }

        /// <summary>
        /// Restores the last settings. A non-empty saved file is turned back into the report
        /// object. Otherwise a default object is built for the current month, and
        /// CargarDatosIniciales runs again to reset the combos.
        /// </summary>
        void CargarUltimoTeclado()
        {
            string UltimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorMovimientosInventarios _report = new rptVerificadorMovimientosInventarios();
            // The empty-string check is the only test, so an unreadable file still goes to the
            // JSON converter. The file is read a second time for the conversion.
            if (UltimoTeclado != "")
            {
                _report = (rptVerificadorMovimientosInventarios)JsonManager.ConvertJsonToObject(typeof(rptVerificadorMovimientosInventarios), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The default range covers the whole current month: from day 1 to the day count
                // returned by Tools.DiasXMes, so a 30-day month ends on day 30.
                _report.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                _report.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                _report.Contenido = 1;
                _report.Ordenado1 = 1;
                _report.Ordenado2 = 1;
                _report.Ordenado3 = 1;
                _report.NombreReporte = "VERIFICADOR DE MOVIMIENTOS DE INVENTARIOS";
                _report.SaltoCuenta = false;
                _report.SaltoEmpresaSucursal = false;
                _report.AgruparFecha = false;
                CargarDatosIniciales();
            }

            // Binding this object is what brings the saved or default values into the controls. It
            // is also the same object that gets serialized after each server reply.
            LayoutRoot_Fuente.DataContext = _report;

            // Applies the same pedimento visibility rule as the Contenido handler to the value
            // just restored. Here the text is cleared on the visible branch, so a saved pedimento
            // never reappears.
            if (cboContenido.SelectedId != 0 && cboContenido.SelectedId == 3)
            {
                txtFiltroPedimento.Text = string.Empty;
                txtFiltroPedimento.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                txtFiltroPedimento.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Enables line filters 1 to lineasSubLineas and clears and disables the rest, up to 5. For
        /// example, 2 enables txtFiltroLinea1 and txtFiltroLinea2 and empties and disables 3, 4 and
        /// 5. Each box is found by name, so all five names must exist in the XAML.
        /// </summary>
        void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++) { CajaTexto txtFiltroLinea = (CajaTexto)FindName("txtFiltroLinea" + i.ToString()); txtFiltroLinea.Habilitar = true; }
            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto txtFiltroLinea = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLinea.Text = string.Empty;
                txtFiltroLinea.Habilitar = false;
            }
        }

        void DesdeCapturaManual()
        {
            // Constructor values are used only when both company and branch are non-zero. They are
            // then zeroed, so the values are applied once.
            if (pEmpresa != 0 && pSucursal != 0)
            {
                txtFiltroEmpresa.Text = pEmpresa.ToString();
                txtFiltroSucursal.Text = pSucursal.ToString();
                cfFechaDesde.Fecha = pFecha;
                cfFechaHasta.Fecha = pFecha;
                txtFiltroNumeroPoliza.Text = pNumero.ToString();
                // The policy type is selected inside the reload callback, because the id can only
                // match after the combo's items have arrived.
                cboTipoPoliza.Recargar("", (a, b) =>
                {
                    cboTipoPoliza.SelectedId = pTipoPoliza;
                });
                pEmpresa = 0;
                pSucursal = 0;
            }
        }

        /// <summary>
        /// Rebuilds the typed article key using the mask loaded at startup, through
        /// ServiciosArticulo.ArmarClaveFromMascara.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        #region barra de herramientas
        /// <summary>
        /// Wired to the host page's print button during the first load.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        #endregion

        /// <summary>
        /// Excel path: the same steps and the same positional array as Imprimir, plus slot 18 for
        /// the alternate-format checkbox. It posts to a different endpoint and, on reply, opens the
        /// generated file in a new browser window.
        /// </summary>
        private void lnkReporteEspecialDirectoAExcel_Hipervinculo_onClick(object sender, EventArgs e)
        {
            #region generar archivo excel
            // Each sort combo without a selection gets its first item, because the casts below
            // need SelectedItem.
            if (cboOrdenadoPrimeroPor.SelectedItem == null) { cboOrdenadoPrimeroPor.SeleccionarPrimerItem(); }
            if (cboOrdenadoDespuesPor1.SelectedItem == null) { cboOrdenadoDespuesPor1.SeleccionarPrimerItem(); }
            if (cboOrdenadoDespuesPor2.SelectedItem == null) { cboOrdenadoDespuesPor2.SeleccionarPrimerItem(); }
            #region variables
            string returnFiltros = string.Empty;
            string regresaFiltros = string.Empty;
            IList<object> listaFiltro = new List<object>();
            listaFiltro.Add(txtFiltroEmpresa);
            listaFiltro.Add(txtFiltroSucursal);
            listaFiltro.Add(txtFiltroCuenta);
            listaFiltro.Add(txtFiltroArticulo);
            listaFiltro.Add(cboTipoPoliza);
            listaFiltro.Add(txtFiltroNumeroPoliza);
            listaFiltro.Add(txtFiltroConcepto);
            listaFiltro.Add(txtFiltroDocumento);
            listaFiltro.Add(txtFiltroSerieDocumento);
            listaFiltro.Add(txtFiltroCantidad);
            listaFiltro.Add(txtFiltroCostoUnitario);
            listaFiltro.Add(txtFiltroImporteaCosto);
            listaFiltro.Add(txtFiltroSegundaCantidad);
            listaFiltro.Add(txtFiltroOrigenDestino);
            listaFiltro.Add(cboTipoMovto);
            listaFiltro.Add(txtFiltroPedimento);
            listaFiltro.Add(txtFiltroCentrodeCosto1);
            listaFiltro.Add(txtFiltroCentrodeCosto2);
            listaFiltro.Add(txtFiltroCentrodeCosto3);
            listaFiltro.Add(txtFiltroCentrodeCosto4);
            listaFiltro.Add(txtFiltroCentrodeCosto5);
            listaFiltro.Add(txtFiltroCategoria);
            listaFiltro.Add(txtFiltroOrigenDestinoAlterno);
            listaFiltro.Add(txtFiltroActividadPorMovimiento);

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out returnFiltros, out regresaFiltros, "VerificaMovtoInventarios", "", "", listaFiltro, true, "", "", false, 0, "",false);
            string nombreReporte = txtNombreReporte.Text.ToUpper();

            string contenido, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, saltoCuenta, saltoEmpresaSucursal, agrupaFecha, rangoFechas;
            #endregion

            contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            ordenadoPrimeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // This map has to stay identical to the one in Imprimir, since both send the same sort
            // fields for the same ids.
            switch (ordenadoPrimeroPor)
            {
                case "1": ordenadoPrimeroPor = "mi.TipoPoliza.Clave,mi.Clave,mi.Fecha,mid.Orden"; break;
                case "2": ordenadoPrimeroPor = "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave,mid.Orden"; break;
                case "3": ordenadoPrimeroPor = "aso.Clave,mi.Fecha,mi.Clave"; break;
                case "4": ordenadoPrimeroPor = "aso.Clave,ces.Clave,mi.Fecha,mid.ComprobanteFolio,mi.Clave"; break;
                case "5": ordenadoPrimeroPor = "ces.Clave,mi.Fecha,mid.ComprobanteFolio"; break;
                case "6": ordenadoPrimeroPor = "mi.Fecha,ia.NumeroPedimento,aso.Clave"; break;
                case "7": ordenadoPrimeroPor = "ca.Clave,aso.Clave,mi.Fecha,ia.NumeroPedimento"; break;
                case "8": ordenadoPrimeroPor = "li.LineaImpresion,aso.Clave,mi.Fecha,ia.NumeroPedimento"; break;
                case "9": ordenadoPrimeroPor = "li.LineaImpresion,aso.Clave,mi.Fecha,mi.Clave"; break;
                case "10": ordenadoPrimeroPor = "cat.Clave,aso.Clave"; break;
                case "11": ordenadoPrimeroPor = "od.Clave,li.LineaImpresion,mi.Fecha,aso.Clave"; break;
                case "12": ordenadoPrimeroPor = "oda.Clave,li.LineaImpresion,mi.Fecha,aso.Clave"; break;
                case "13": ordenadoPrimeroPor = "act.Clave,li.LineaImpresion,mi.Fecha,aso.Clave"; break;
                case "14": ordenadoPrimeroPor = "od.Clave,cat.Clave,mi.Fecha,aso.Clave"; break;
                case "15": ordenadoPrimeroPor = "oda.Clave,cat.Clave,mi.Fecha,aso.Clave"; break;
                case "16": ordenadoPrimeroPor = "act.Clave,cat.Clave,mi.Fecha,aso.Clave"; break;
            }

            ordenadoDespuesPor1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            switch (ordenadoDespuesPor1)
            {
                case "1": ordenadoDespuesPor1 = "Ninguno"; break;
                case "2": ordenadoDespuesPor1 = "ci.Clave"; break;
            }

            ordenadoDespuesPor2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (ordenadoDespuesPor2)
            {
                case "1": ordenadoDespuesPor2 = "Ninguno"; break;
                case "2": ordenadoDespuesPor2 = "mi.Empresa.Clave,mi.Sucursal.Clave"; break;
            }

            saltoCuenta = (chkSaltoCuenta.IsChecked).ToString();
            saltoEmpresaSucursal = (chkSaltoEmpresaSucursal.IsChecked).ToString();
            agrupaFecha = (chkAgrupaFecha.IsChecked).ToString();
            rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // Slots 0 to 17 match Imprimir's layout. Slot 18 is only added here.
            string[] params1 =
            #region descripcion parametros
	        {
		        /*params[0]*/nombreReporte,
                /*params[1]*/cfFechaDesde.Text,
                /*params[2]*/cfFechaHasta.Text,
                /*params[3]*/contenido,
                /*params[4]*/ordenadoPrimeroPor,
                /*params[5]*/ordenadoDespuesPor1,
                /*params[6]*/ordenadoDespuesPor2,
                /*params[7]*/"1",
                /*params[8]*/saltoCuenta,
                /*params[9]*/saltoEmpresaSucursal,
                /*params[10]*/regresaFiltros,
                /*params[11]*/rangoFechas,
                /*params[12]*/"",
                /*params[13]*/"false",
                /*params[14]*/agrupaFecha,
                /*params[15]*/txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] + "~",
                /*params[16]*/txtFiltroCentrodeCosto1.Text + "~" + txtFiltroCentrodeCosto2.Text + "~" + txtFiltroCentrodeCosto3.Text + "~" + txtFiltroCentrodeCosto4.Text + "~" + txtFiltroCentrodeCosto5.Text,
                /*params[17]*/txtFiltroEmpresa.Text + "~" + txtFiltroSucursal.Text + "~" + txtFiltroCuenta.Text + "~" + txtFiltroConcepto.Text,
                /*params[18]*/chkEspecialOtroFormato.IsChecked.ToString().ToLower()
	        };
            #endregion  

            busy_Verificador_Movtos_Inventarios.IsBusy = true;
            AjaxRequest _AjaxRequest;
            _AjaxRequest = new AjaxRequest();
            _AjaxRequest.Uri = "Inventarios/GenerarArchivoExcelVerificadorMovimientosInventarioSL";
            _AjaxRequest.Params = new Dictionary<string, object>() { { "parametrosSL", params1 } };
            // After the reply the settings are saved, and the file URL is built from the server
            // root, the ArchivosExcelMovInv folder, a fixed name, and today's date as ddMMyyyy
            // with an .xls extension. So the client only finds the file if the server used the
            // same name and date.
            _AjaxRequest.AjaxResponse += (s, a) =>
            {
                busy_Verificador_Movtos_Inventarios.IsBusy = false;

                //que el save funcione aun despues del print
                rptVerificadorMovimientosInventarios _report = (rptVerificadorMovimientosInventarios)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_report), _nombreArchivoUltimosTecleados);

                string nombreArchivoExcelEspecial = "Movimientos de Inventarios Al " + DateTime.Now.ToString("ddMMyyyy");
                string urlArchivoExcelEspecial = Tools.ServerUri() + "ArchivosExcelMovInv/" + nombreArchivoExcelEspecial + ".xls";
                // Opens the URL through JavaScript in a browser window named ImpresionComprobante,
                // with the toolbar and location bar turned off.
                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + urlArchivoExcelEspecial + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
            };
            _AjaxRequest.Request();
            #endregion
        }
    }
}
