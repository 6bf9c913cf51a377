/*
 * Collects the filters for a physical inventory count verification report on a Silverlight page
 * and then either asks the server to produce the report or opens a popup with the adjustment
 * history. On the first Loaded event it hooks into the host PaginaBase's print button and fills
 * the combos. It then restores the last-used filters from isolated storage as the DataContext
 * model and applies any parameters passed to the constructor on top of them. Imprimir and the
 * history hyperlink handler each turn the controls into a positional string array. Imprimir posts
 * that array through AjaxRequest and opens the report viewer, while the hyperlink handler passes
 * it to a popup. Both write the current DataContext model back to the same isolated storage file,
 * so the next load starts from those values.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Controles;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;
using System.Text;
using VelleLio.Silverlight.Controls.Core;
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadordeMovimientosdeInventarioFisico : PaginaBase
    {
        /// <summary>
        /// Raised only while TerminoCargar writes the saved LineasFiltro back into txtFiltroLineas,
        /// so that AntesControlAdelante does not move focus to txtFiltroArticulo during that
        /// assignment.
        /// </summary>
        private bool _cargandoUltimosTecleados = false;
        /// <summary>
        /// Makes the Loaded setup run once: it is set after the controls are filled and the stored
        /// filters are read, and the handler also unsubscribes itself.
        /// </summary>
        private bool _cargoForma = false;
        /// <summary>
        /// Replaced in the Loaded handler by the host page's bar when a PaginaBase ancestor is
        /// found; otherwise this locally created bar is kept.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        PaginaBase PaginaBase
        {
            // Looked up again on every access through AdministradorPersistencia.ObtenerPadre,
            // starting from this control, so each use in the Loaded handler repeats the lookup and
            // can yield null when the page has no PaginaBase ancestor.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        /// <summary>
        /// Isolated storage file holding the JSON of the rptVerificadorMovimientosInventariosFisico
        /// model; CargarUltimoTeclado reads it, and Imprimir and the history hyperlink overwrite
        /// it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VMIF_rptFisico.txt";

        //Parametros
        private int pEmpresa;
        /// <summary>
        /// pEmpresa and pSucursal also act as a one-shot flag: DesdeCapturaManual applies the
        /// constructor parameters only when both are nonzero, then resets both to 0.
        /// </summary>
        private int pSucursal;
        private int pCuentaInventario;
        private DateTime? pFecha = null;
        /// <summary>
        /// Comma-separated list of folios taken from the constructor parameters; DesdeCapturaManual
        /// parses each piece as an int.
        /// </summary>
        private string pNumero = "";
        /// <summary>
        /// Empty until ObtenerMascaraCapturaClave answers; txtFiltroArticulo_LostFocus formats with
        /// whatever value it holds at that moment.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Sent as the last entry of Imprimir's parameter array; stays 2 unless the server returns
        /// a nonempty value for DiversosInventarioDecimales.
        /// </summary>
        private int _numeroDecimalesUsar = 2;

        /// <summary>
        /// When nonempty, pParametros holds at least five pipe-separated fields in the order
        /// empresa, sucursal, cuenta de inventario, fecha, folios, for example "4|2|15|&lt;date
        /// text&gt;|0007,0012". The first three must parse as int and the fourth as a date, or the
        /// constructor throws; fewer than five fields also throw at GetValue.
        /// </summary>
        public VerificadordeMovimientosdeInventarioFisico(string pParametros = "")
        {
            InitializeComponent();

            // Work that needs the host page and the visual tree is deferred to Loaded.
            Loaded += VerificadordeMovimientosdeInventarioFisico_Loaded;

            #region BusquedasFiltros
            // A single search service serves all six filter boxes; each KeyDown lambda passes the
            // pressed key, the entity type to search and the box that receives the result.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta); };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo); };
            txtFiltroCapturo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroCapturo); };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria); };
            #endregion

            // The values are only stored here; DesdeCapturaManual applies them later, after the
            // stored filters have been restored, so they take precedence.
            if (pParametros.Length > 0)
            {
                string[] vParam = pParametros.Split(new char[] { '|' });
                pEmpresa = int.Parse(vParam.GetValue(0).ToString());
                pSucursal = int.Parse(vParam.GetValue(1).ToString());
                pCuentaInventario = int.Parse(vParam.GetValue(2).ToString());
                // Convert.ToDateTime parses with the current culture, so the date text must be in
                // a form that culture accepts.
                pFecha = Convert.ToDateTime(vParam.GetValue(3).ToString());
                pNumero = vParam.GetValue(4).ToString();
            }
        }

        void VerificadordeMovimientosdeInventarioFisico_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // With no PaginaBase ancestor, the title, help page and print button wiring are
                // all skipped, and the print button never reaches Imprimir.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // The host's print button is the only path from this page to Imprimir.
                    PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Movimientos de Inventarios";

                    PaginaBase.AyudaPagina = "Ayuda04-07-4Inventarios-Verificador-Capturas-Inventarios-Fisico.htm";
                }

                //Obtengo la mascara maxima captura de Claves Del Articulo
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                {
                    // The call does not wait for this callback, so the rest of the handler runs
                    // before the mask arrives and the mask may still be empty when the user first
                    // leaves the article filter.
                    _mascaraCapturaClave = send.ToString();
                });

                // Order matters: the defaults are set first, then the stored model becomes the
                // DataContext and fills gaps, and DesdeCapturaManual runs after both so that
                // incoming constructor parameters override them.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;

                #region Administracion Predefinido Impresion
                // The screen name, the source layout and the model type are handed to
                // ctrlPredefinidoImp for saving and loading print presets of this page.
                ctrlPredefinidoImp.NombrePantalla = "VerificadorMovimientosInventarioFisico";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimientosInventariosFisico);

                // Before a preset is saved, the line filter text is copied into the model, because
                // txtFiltroLineas is not otherwise written back to LineasFiltro except in
                // Imprimir's response.
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                {
                    //Mantiene el valor actual para que despues de guardar lo siga utilizando.
                    ((rptVerificadorMovimientosInventariosFisico)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                };
                // After a preset is loaded, the text box is refreshed from the model so that it
                // shows the LineasFiltro value now in the DataContext.
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                {
                    //Mantiene el valor actual,no deja que se tome el valor JSON Guardado en Archivo, unicamente desde la Carga de forma.
                    txtFiltroLineas.Text = ((rptVerificadorMovimientosInventariosFisico)LayoutRoot_Fuente.DataContext).LineasFiltro;
                };

                // The assignment waits until txtFiltroLineas raises TerminoCargar; the flag around
                // it keeps AntesControlAdelante from moving focus while the text is set from code.
                txtFiltroLineas.TerminoCargar += (s, a) =>
                {
                    _cargandoUltimosTecleados = true;
                    //Aqui se tiene asignar el valor hasta el evento de Carga de la Forma.
                    //de otra manera marcaria error, por la carga JSON del Predefinido.
                    txtFiltroLineas.Text = ((rptVerificadorMovimientosInventariosFisico)LayoutRoot_Fuente.DataContext).LineasFiltro;
                    _cargandoUltimosTecleados = false;

                };

                txtFiltroLineas.ControlSiguiente = txtFiltroArticulo;
                // When the user advances out of the line filter, focus goes to the article filter,
                // except during the restore in TerminoCargar.
                txtFiltroLineas.AntesControlAdelante += (s, a) => { if (!_cargandoUltimosTecleados) { txtFiltroArticulo.Focus();}  };
                #endregion
                // Together with _cargoForma, unsubscribing stops this setup from running again if
                // the page is loaded into the tree a second time.
                Loaded -= VerificadordeMovimientosdeInventarioFisico_Loaded;
                // Runs after the storage restore so that parameters passed in by a caller win over
                // the last-used filters.
                DesdeCapturaManual();

                string mvPopietario = "DiversosInventarioDecimales";
                // Int32.Parse throws if the returned text is nonempty but not a whole number.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(mvPopietario, (s, args) =>
                {
                    // An empty answer keeps the default of 2 decimals.
                    if (!string.IsNullOrEmpty((s.ToString())))
                    {
                        _numeroDecimalesUsar = Int32.Parse(s.ToString());
                    }
                });
            }
        }

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        /// <summary>
        /// cargarCombos must run first, because SelectedId needs the ItemsSource lists already in
        /// place; the dates are set to today on the controls, not on the model.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE CAPTURAS DE INVENTARIO FÍSICO";

            // The Ids refer to the lists in cargarCombos: A detalle, sort by Folio, then Cuenta
            // and Empresa - Sucursal for the two secondary sorts.
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 2;
            cboOrdenadoDespuesPor2.SelectedId = 2;
        }

        /// <summary>
        /// Each combo gets a fresh ListaConsultaGenerica, and the Id of each entry is what Imprimir
        /// and the hyperlink handler switch on. Renumbering or reordering an entry therefore
        /// changes the sort text sent out.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = lista;
            cboContenido.IsEnabled = true;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Folio", Nombre = "Folio", ClaveNombre = "Folio" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Fecha - Folio", Nombre = "Fecha - Folio", ClaveNombre = "Fecha - Folio" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Artículo - Fecha", Nombre = "Artículo - Fecha", ClaveNombre = "Artículo - Fecha" });
            lista.Add(new ConsultaGenerica { Id = 4, Clave = "Folio - Categoría - Artículo", Nombre = "Folio - Categoría - Artículo", ClaveNombre = "Folio - Categoría - Artículo" });
            lista.Add(new ConsultaGenerica { Id = 5, Clave = "Folio - Importe Diferencia de Mayor a Menor", Nombre = "Folio - Importe Diferencia de Mayor a Menor", ClaveNombre = "Folio - Importe Diferencia de Mayor a Menor" });
            lista.Add(new ConsultaGenerica { Id = 6, Clave = "Folio - Importe Diferencia de Menor a Mayor", Nombre = "Folio - Importe Diferencia de Menor a Mayor", ClaveNombre = "Folio - Importe Diferencia de Menor a Mayor" });
            lista.Add(new ConsultaGenerica { Id = 7, Clave = "Folio - Cantidad Diferencia de Mayor a Menor", Nombre = "Folio - Cantidad Diferencia de Mayor a Menor", ClaveNombre = "Folio - Cantidad Diferencia de Mayor a Menor" });
            lista.Add(new ConsultaGenerica { Id = 8, Clave = "Folio - Cantidad Diferencia de Menor a Mayor", Nombre = "Folio - Cantidad Diferencia de Menor a Mayor", ClaveNombre = "Folio - Cantidad Diferencia de Menor a Mayor" });
            // Ids 1 to 8 here match the eight cases of the vOrdenadoPrimeroPor switches.
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            cboOrdenadoDespuesPor1.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;
        }

        /// <summary>
        /// If the storage file has text, it is deserialized into the model; otherwise a new model
        /// gets current-month dates and default choices, and the controls are reset through
        /// CargarDatosIniciales.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string salida = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorMovimientosInventariosFisico rptImpresion = new rptVerificadorMovimientosInventariosFisico();
            if (salida != "")
            {
                // The JSON must describe rptVerificadorMovimientosInventariosFisico; JsonManager
                // builds the model from the file text, which is read a second time here.
                rptImpresion = (rptVerificadorMovimientosInventariosFisico)JsonManager.ConvertJsonToObject(typeof(rptVerificadorMovimientosInventariosFisico), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The default range starts on day 1 of the current month and ends on the day that
                // Tools.DiasXMes returns for the same year and month.
                rptImpresion.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                rptImpresion.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                rptImpresion.Contenido = 1;
                rptImpresion.Ordenado1 = 1;
                rptImpresion.Ordenado2 = 1;
                rptImpresion.Ordenado3 = 1;
                rptImpresion.NombreReporte = "VERIFICADOR DE CAPTURAS DE INVENTARIO FÍSICO";
                rptImpresion.SaltoFolio = false;
                rptImpresion.SaltoCuenta = false;
                rptImpresion.SaltoEmpresaSucursal = false;
                CargarDatosIniciales();
            }

            // The model becomes the DataContext of LayoutRoot_Fuente. The checks below set the
            // controls, not the model, for fields the JSON left null or 0.
            LayoutRoot_Fuente.DataContext = rptImpresion;
            if (rptImpresion.FechaInicio == null) cfFechaDesde.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            if (rptImpresion.FechaFin == null) cfFechaHasta.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
            if (rptImpresion.Contenido == 0) cboContenido.SelectedId = 1;
            if (rptImpresion.Ordenado1 == 0) cboOrdenadoPrimeroPor.SelectedId = 1;
            // A 0 for either secondary sort selects Id 2, the same choice that
            // CargarDatosIniciales makes.
            if (rptImpresion.Ordenado2 == 0) cboOrdenadoDespuesPor1.SelectedId = 2;
            if (rptImpresion.Ordenado3 == 0) cboOrdenadoDespuesPor2.SelectedId = 2;

            // The history link and its date box follow the stored MostarHistoricodeAjustes flag on
            // load; chkConHistoricodeAjustesIncluido_Click applies the same toggle on later
            // clicks.
            if (rptImpresion.MostarHistoricodeAjustes)
            {
                lnkConHistoricodeajustes.Visibility = Visibility.Visible;
                cfFechaAjustesDesde.Visibility = Visibility.Visible;
            }
            else
            {
                lnkConHistoricodeajustes.Visibility = Visibility.Collapsed;
                cfFechaAjustesDesde.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Both dates become pFecha, and empresa, sucursal and cuenta go into their filter boxes.
        /// This only happens when pEmpresa and pSucursal are both nonzero, and both are cleared
        /// afterwards so that a second call does nothing.
        /// </summary>
        private void DesdeCapturaManual()
        {
            if (pEmpresa != 0 && pSucursal != 0)
            {
                cfFechaDesde.Fecha = pFecha;
                cfFechaHasta.Fecha = pFecha;
                txtFiltroEmpresa.Text = pEmpresa.ToString();
                txtFiltroSucursal.Text = pSucursal.ToString();
                txtFiltroCuenta.Text = pCuentaInventario.ToString();

                //convierte a Entero para que si existen los zeros no los considere
                string listanumeros = string.Empty;
                // int.Parse throws on an empty or non-numeric piece. For pNumero "0007,0012", the
                // first pass gives "7," and the second appends "12", so the folio box shows
                // "7,12".
                string[] numeros = pNumero.Split(',');
                foreach (string numero in numeros)
                {
                    if (string.IsNullOrEmpty(listanumeros))
                    {
                        listanumeros += int.Parse(numero).ToString() + ",";
                    }
                    else listanumeros += int.Parse(numero).ToString();
                }

                txtFiltroFolio.Text = listanumeros;

                pEmpresa = 0;
                pSucursal = 0;
            }
        }

        /// <summary>
        /// Builds the parameter array for the printed report and posts it to the server. When the
        /// answer comes back, it opens the report viewer, saves the current model to isolated
        /// storage and, if requested, opens the Excel file.
        /// </summary>
        private void Imprimir()
        {
            //Estas variables son de salida todas las que son enviadas como parametro en el metodo.
            string nombreReporteSalida = string.Empty;
            string filtroActivoSalida = string.Empty;

            // ObtenerFiltros receives these eight filter controls and returns the report name and
            // active filter text through its out parameters.
            IList<object> filtros = new List<object>();
            filtros.Add(txtFiltroEmpresa); filtros.Add(txtFiltroSucursal);
            filtros.Add(txtFiltroCuenta); filtros.Add(txtFiltroArticulo);
            filtros.Add(txtFiltroFolio); filtros.Add(txtFiltroCantidad);
            filtros.Add(txtFiltroCostoUnitario); filtros.Add(txtFiltroProveedorArticulo);

            // Joins eight filter texts with "~" in a fixed order (empresa, sucursal, cuenta,
            // artículo, folio, cantidad, costo unitario, proveedor) and adds no separator after
            // the last one. Trailing commas are removed from the folio list, so "7,12," is sent as
            // "7,12".
            StringBuilder FiltroOpcionalesSQL = new StringBuilder();
            FiltroOpcionalesSQL.Append(txtFiltroEmpresa.Text + "~");
            FiltroOpcionalesSQL.Append(txtFiltroSucursal.Text + "~");
            FiltroOpcionalesSQL.Append(txtFiltroCuenta.Text + "~");
            FiltroOpcionalesSQL.Append(txtFiltroArticulo.Text + "~");
            FiltroOpcionalesSQL.Append(txtFiltroFolio.Text.TrimEnd(',') + "~");
            FiltroOpcionalesSQL.Append(txtFiltroCantidad.Text + "~");
            FiltroOpcionalesSQL.Append(txtFiltroCostoUnitario.Text + "~");
            FiltroOpcionalesSQL.Append(txtFiltroProveedorArticulo.Text);
            #region Parseo de parámetros

            ServiciosImpresionGenerica svrImpresion = new ServiciosImpresionGenerica();
            //Obtiene el nombre y rango de fechas de los filtros
            svrImpresion.ObtenerFiltros(out nombreReporteSalida, out filtroActivoSalida, "VerificaMovtoInventariosFisico", "", "", filtros, true, "", "", false, 0, "", false, false, false);

            string nombreReporte = txtNombreReporte.Text.ToUpper();
            // The cast and .Id assume a selected item; with no selection, SelectedItem yields null
            // and .Id throws.
            int Contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id;
            string vContenido = Contenido.ToString();

            int OrdPri = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
            string vOrdenadoPrimeroPor = OrdPri.ToString();

            // Replaces the Id text with a field list. For example, Id 5 becomes
            // "mi.Folio,mi.Fecha,(mid.Diferencia*mid.Costo) desc", ordering by folio, then date,
            // then difference times cost from largest to smallest. An Id outside 1 to 8 is sent as
            // its number.
            switch (vOrdenadoPrimeroPor)
            {
                case "1": vOrdenadoPrimeroPor = "mi.Folio,mid.Orden"; break;
                case "2": vOrdenadoPrimeroPor = "mi.Fecha,mi.Folio,mid.Orden"; break;
                case "3": vOrdenadoPrimeroPor = "aso.Clave,mi.Fecha,mi.Folio,mid.Orden"; break;
                case "4": vOrdenadoPrimeroPor = "mi.Folio,ca.Clave,aso.Clave"; break;
                case "5": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,(mid.Diferencia*mid.Costo) desc"; break;
                case "6": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,(mid.Diferencia*mid.Costo)"; break;
                case "7": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,mid.Diferencia desc"; break;
                case "8": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,mid.Diferencia"; break;
            }

            int OrdDesp1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id;
            string vOrdDespuesPor1 = OrdDesp1.ToString();

            // Ninguno is sent here as the word ninguno, while the hyperlink handler sends an empty
            // string for the same choice.
            switch (vOrdDespuesPor1)
            {
                case "1": vOrdDespuesPor1 = "ninguno"; break;
                case "2": vOrdDespuesPor1 = "ci.Clave"; break;
            }

            int OrdDesp2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id;
            string vOrdDespuesPor2 = OrdDesp2.ToString();

            switch (vOrdDespuesPor2)
            {
                case "1": vOrdDespuesPor2 = "ninguno"; break;
                // Imprimir sends this form of the empresa and sucursal sort; the hyperlink handler
                // sends "e.Clave,s.Clave" instead.
                case "2": vOrdDespuesPor2 = "mi.Empresa.Clave,mi.Sucursal.Clave"; break;
            }

            // IsChecked is used as a bool elsewhere, so these give "True" or "False".
            string vSaltoCuenta = chkSaltoCuenta.IsChecked.ToString();
            string vSaltoEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString();
            string vSaltoFolio = chkSaltoFolio.IsChecked.ToString();

            // The printable date range text is derived from the two date controls by
            // ObtenerRangoFechas.
            string RangoFechas = svrImpresion.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            #endregion

            // The entries are positional, 24 in total: the eighth is the fixed "1", the thirteenth
            // is empty and the fourteenth is "false". The line filter entry joins the first five
            // elements of txtFiltroLineas.Text with "~", so the text needs at least five elements
            // or the indexing throws.
            string[] pParametrosSL = { nombreReporte, cfFechaDesde.Text, cfFechaHasta.Text, vContenido, vOrdenadoPrimeroPor, vOrdDespuesPor1, vOrdDespuesPor2, "1", vSaltoCuenta, vSaltoEmpresaSucursal, nombreReporteSalida, RangoFechas, "", "false", chkSoloCapturasNoMarcadascomoGlobal.IsChecked.ToString(), txtFiltroCategoria.Text, vSaltoFolio, txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4], chkMostrarArticulosnoCapturadosConExistencia.IsChecked.ToString(), FiltroOpcionalesSQL.ToString(), chkSoloCapturasSelectivasNoAplicadas.IsChecked.ToString(), chkSoloCapturasSelectivasAplicadas.IsChecked.ToString(), txtFiltroCapturo.Text,_numeroDecimalesUsar.ToString() };

            // The busy indicator covers the page from here until the response callback clears it.
            busy_Verificador_Movtos_Inventarios.IsBusy = true;
            AjaxRequest puente = new AjaxRequest();
            puente.Uri = "Inventarios/GuardarParametrosVerificadorMovimientosInventarioFisicoSL";
            puente.Params = new Dictionary<string, object> { { "parametrosSL", pParametrosSL } };
            // The callback runs whether or not the call failed: it clears the busy state, opens
            // the viewer and saves the model in both cases, and only the Excel step checks
            // a.Error.
            puente.AjaxResponse += (s, a) =>
            {
                busy_Verificador_Movtos_Inventarios.IsBusy = false;
                //Se manda a llamar la funcion creada anteriormente con los datos guardados
                Tools.AbrirVisualizadorReporte(true);
                //Mantiene el valor actual
                ((rptVerificadorMovimientosInventariosFisico)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;

                // The model, with LineasFiltro just refreshed, is serialized to JSON over the
                // previous file content, and CargarUltimoTeclado reads it on the next load.
                rptVerificadorMovimientosInventariosFisico Guardar = ((rptVerificadorMovimientosInventariosFisico)LayoutRoot_Fuente.DataContext);
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(Guardar), _nombreArchivoUltimosTecleados);
                // Excel opens only when chkIncluirExcelDirecto is checked, the call raised no
                // error and the lowercased result differs from the failure text in the check; that
                // failure text shows a warning instead.
                if (chkIncluirExcelDirecto.IsChecked && a.Error == null)
                {
                    if (a.Result.ToString().ToLower() != "succes:false")
                    {
                        // The name uses the client's current date in ddMMyyyy form and sits under
                        // ArchivosExcelVerificadorCapturasInventarioFisico on the server URI.
                        string nombreArchivo = "Verificador de Capturas de Inventario Fisico " + DateTime.Now.ToString("ddMMyyyy");
                        string path = Tools.ServerUri() + "ArchivosExcelVerificadorCapturasInventarioFisico/" + nombreArchivo + ".xls";
                        // window.open runs through HtmlPage.Window.Eval; because the window is
                        // named ImpresionComprobante, the browser reuses that window if it is
                        // already open.
                        HtmlPage.Window.Eval("window.open(\"" + path + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                        busy_Verificador_Movtos_Inventarios.IsBusy = false;
                    }
                    else
                    {
                        string mostrarMensaje = "No se encontraron registros con los filtros indicados, No se generó el archivo.";
                        // When the warning is closed, its callback clears the busy state again; it
                        // is already off from the start of the response callback.
                        CajaAlerta.Mostrar(mostrarMensaje, enumTipoAlerta.SoloAvisos, enumTipoSecuenciaBotones.BotonesSeparados, (A, B) =>
                        {
                            busy_Verificador_Movtos_Inventarios.IsBusy = false;
                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
            };
            puente.Request();
        }

        /// <summary>
        /// Rewrites the article key using the capture mask from the server, and uses the empty mask
        /// if ObtenerMascaraCapturaClave has not answered yet.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        /// <summary>
        /// Shows the history link and its start-date box only while the history option is checked.
        /// </summary>
        private void chkConHistoricodeAjustesIncluido_Click(object sender, EventArgs e)
        {
            if (chkConHistoricodeAjustesIncluido.IsChecked)
            {
                lnkConHistoricodeajustes.Visibility = Visibility.Visible;
                cfFechaAjustesDesde.Visibility = Visibility.Visible;
            }
            else
            {
                lnkConHistoricodeajustes.Visibility = Visibility.Collapsed;
                cfFechaAjustesDesde.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Unlike printing, the history popup requires empresa, sucursal, cuenta and at least one
        /// folio, and checks them before building its own parameter array.
        /// </summary>
        private void lnkConHistoricodeajustes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            #region Parseo de Filtros

            bool _presentar = true;

            string mvLeyenda = string.Empty;

            // The checks run in this order and stop at the first empty filter; the alert's
            // callback moves focus to that box, and the method has already returned by then.
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                mvLeyenda = "Para consultas por pantalla debe indicar una Empresa.";
                CajaAlerta.Mostrar(mvLeyenda, enumTipoAlerta.SoloAvisos, enumTipoSecuenciaBotones.BotonesSeparados, (a, b) =>
                {
                    _presentar = false;
                    txtFiltroEmpresa.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroSucursal.Text))
            {
                mvLeyenda = "Para consultas por pantalla debe indicar una Sucursal.";
                CajaAlerta.Mostrar(mvLeyenda, enumTipoAlerta.SoloAvisos, enumTipoSecuenciaBotones.BotonesSeparados, (a, b) =>
                {
                    _presentar = false;
                    txtFiltroSucursal.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroCuenta.Text))
            {
                mvLeyenda = "Para consultas por pantalla debe indicar una Cuenta de Inventario.";
                CajaAlerta.Mostrar(mvLeyenda, enumTipoAlerta.SoloAvisos, enumTipoSecuenciaBotones.BotonesSeparados, (a, b) =>
                {
                    _presentar = false;
                    txtFiltroCuenta.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroFolio.Text))
            {
                mvLeyenda = "Para consultas por pantalla debe indicar al menos un folio.";
                CajaAlerta.Mostrar(mvLeyenda, enumTipoAlerta.SoloAvisos, enumTipoSecuenciaBotones.BotonesSeparados, (a, b) =>
                {
                    _presentar = false;
                    txtFiltroFolio.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                return;
            }

            if (_presentar)
            {
                #region ParseolosFiltros

                //Estas variables son de salida todas las que son enviadas como parametro en el metodo.
                string nombreReporteSalida = string.Empty;
                string filtroActivoSalida = string.Empty;

                IList<object> filtros = new List<object>();
                filtros.Add(txtFiltroEmpresa); filtros.Add(txtFiltroSucursal);
                filtros.Add(txtFiltroCuenta); filtros.Add(txtFiltroArticulo);
                filtros.Add(txtFiltroFolio); filtros.Add(txtFiltroCantidad);
                filtros.Add(txtFiltroCostoUnitario); filtros.Add(txtFiltroProveedorArticulo);

                // Nine fields this time: the same eight as Imprimir, followed by the category
                // filter after a "~".
                StringBuilder FiltroOpcionalesSQL = new StringBuilder();
                FiltroOpcionalesSQL.Append(txtFiltroEmpresa.Text + "~");
                FiltroOpcionalesSQL.Append(txtFiltroSucursal.Text + "~");
                FiltroOpcionalesSQL.Append(txtFiltroCuenta.Text + "~");
                FiltroOpcionalesSQL.Append(txtFiltroArticulo.Text + "~");
                FiltroOpcionalesSQL.Append(txtFiltroFolio.Text.TrimEnd(',') + "~");
                FiltroOpcionalesSQL.Append(txtFiltroCantidad.Text + "~");
                FiltroOpcionalesSQL.Append(txtFiltroCostoUnitario.Text + "~");
                FiltroOpcionalesSQL.Append(txtFiltroProveedorArticulo.Text + "~");
                FiltroOpcionalesSQL.Append(txtFiltroCategoria.Text);

                #region Parseo de parámetros

                ServiciosImpresionGenerica svrImpresion = new ServiciosImpresionGenerica();
                //Obtiene el nombre y rango de fechas de los filtros
                svrImpresion.ObtenerFiltros(out nombreReporteSalida, out filtroActivoSalida, "VerificaMovtoInventariosFisico", "", "", filtros, true, "", "", false, 0, "", false, false, false);

                string nombreReporte = txtNombreReporte.Text.ToUpper();
                string vContenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();

                string vOrdenadoPrimeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

                switch (vOrdenadoPrimeroPor)
                {
                    case "1": vOrdenadoPrimeroPor = "mi.Folio,mid.Orden"; break;
                    case "2": vOrdenadoPrimeroPor = "mi.Fecha,mi.Folio,mid.Orden"; break;
                    case "3": vOrdenadoPrimeroPor = "aso.Clave,mi.Fecha,mi.Folio,mid.Orden"; break;
                    case "4": vOrdenadoPrimeroPor = "mi.Folio,ca.Clave,aso.Clave"; break;
                    case "5": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,(mid.Diferencia*mid.Costo) desc"; break;
                    case "6": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,(mid.Diferencia*mid.Costo)"; break;
                    case "7": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,mid.Diferencia desc"; break;
                    case "8": vOrdenadoPrimeroPor = "mi.Folio,mi.Fecha,mid.Diferencia"; break;
                }

                string vOrdDespuesPor1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();

                switch (vOrdDespuesPor1)
                {
                    // Ninguno becomes an empty string for the popup.
                    case "1": vOrdDespuesPor1 = ""; break;
                    case "2": vOrdDespuesPor1 = "ci.Clave"; break;
                }

                string vOrdDespuesPor2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();

                switch (vOrdDespuesPor2)
                {
                    case "1": vOrdDespuesPor2 = ""; break;
                    case "2": vOrdDespuesPor2 = "e.Clave,s.Clave"; break;
                }

                string vConHistorico = string.Empty;
                // The adjustments start date is passed as yyyyMMdd text, or as an empty string
                // when none is picked; it is included even while its box is hidden.
                if (cfFechaAjustesDesde.Fecha != null) vConHistorico = cfFechaAjustesDesde.Fecha.Value.ToString("yyyyMMdd");

                string vSaltoCuenta = chkSaltoCuenta.IsChecked.ToString();
                string vSaltoEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString();
                string vSaltoFolio = chkSaltoFolio.IsChecked.ToString();

                string RangoFechas = svrImpresion.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                #endregion

                // 21 positional entries: the first 20 are built as in Imprimir, apart from the
                // sort and filter strings noted above, and the last is the adjustments date in
                // place of the selective-capture flags, capturer and decimals.
                String[] pParametrosSL = { nombreReporte, cfFechaDesde.Text, cfFechaHasta.Text, vContenido, vOrdenadoPrimeroPor, vOrdDespuesPor1, vOrdDespuesPor2, "1", vSaltoCuenta, vSaltoEmpresaSucursal, nombreReporteSalida, RangoFechas, "", "false", chkSoloCapturasNoMarcadascomoGlobal.IsChecked.ToString(), txtFiltroCategoria.Text, vSaltoFolio, txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4], chkMostrarArticulosnoCapturadosConExistencia.IsChecked.ToString(), FiltroOpcionalesSQL.ToString(), vConHistorico };

                // The popup receives the array when it is created and is shown only after the
                // model has been saved.
                PopupVerificadordeCapturasdeInventarioFisicoConHistoricodeAjustes c = new PopupVerificadordeCapturasdeInventarioFisicoConHistoricodeAjustes(pParametrosSL);

                //Guarda en IsolateStorage
                rptVerificadorMovimientosInventariosFisico Guardar = ((rptVerificadorMovimientosInventariosFisico)LayoutRoot_Fuente.DataContext);
                // The current DataContext model replaces the stored last-used filters before the
                // popup appears.
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(Guardar), _nombreArchivoUltimosTecleados);
                c.Show();
                #endregion Guarda en IsolateStorage

                #endregion

            }
        }

        /// <summary>
        /// Keeps the two selective-capture filters exclusive: checking No Aplicadas clears
        /// Aplicadas, and both may still be left unchecked.
        /// </summary>
        private void chkSoloCapturasSelectivasNoAplicadas_Click(object sender, EventArgs e)
        {
            if (chkSoloCapturasSelectivasAplicadas.IsChecked && chkSoloCapturasSelectivasNoAplicadas.IsChecked) chkSoloCapturasSelectivasAplicadas.IsChecked = false;
        }

        /// <summary>
        /// The mirror of the handler above: checking Aplicadas clears No Aplicadas.
        /// </summary>
        private void chkSoloCapturasSelectivasAplicadas_Click(object sender, EventArgs e)
        {
            if (chkSoloCapturasSelectivasNoAplicadas.IsChecked && chkSoloCapturasSelectivasAplicadas.IsChecked) chkSoloCapturasSelectivasNoAplicadas.IsChecked = false;
        }
    }
}
