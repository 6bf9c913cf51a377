/*
 * Builds the filter screen for the treasury movements verifier report and sends the chosen options
 * to the server before the report viewer is opened. The constructor wires lookup searches on the
 * filter boxes. The five account-level boxes chain so that a level's search is limited to children
 * of the keys typed in the level above. On the first Loaded event the page takes over the host's
 * print button, fills the combos and restores the values saved after the last print. Printing
 * turns the filters and combo choices into SQL fragments and an ordered string array, posts it,
 * then saves the form's data object as JSON for the next visit.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

#endregion

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class VerificadorMovimientosTesoreria : PaginaBase
    {
        #region Métodos Iniciales

        /// <summary>
        /// Replaced in the Loaded handler by the host page's own button bar whenever a host page is
        /// found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set once the first Loaded pass has finished, so the setup in the Loaded handler runs
        /// only one time.
        /// </summary>
        private bool _cargoForma;

        /// <summary>
        /// Raw text passed to the constructor; CargarParametrosExtras splits it on '|' to preset
        /// the dates, policy type and policy filter.
        /// </summary>
        private string _parametrosExtras = "";
        /// <summary>
        /// Isolated storage file that holds the JSON of the last report object printed, read back
        /// by CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorMovtosTesoreria_rptVerificadorMovimientosTesoreria.txt";
        /// <summary>
        /// Resolved on every access through AdministradorPersistencia.ObtenerPadre and cast to
        /// PaginaBase; it is not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        #endregion

        /// <summary>
        /// The optional parametrosExtras is only stored here and is applied later, from the
        /// FormComplete handler.
        /// </summary>
        public VerificadorMovimientosTesoreria(string parametrosExtras = "")
        {
            InitializeComponent();

            _parametrosExtras = parametrosExtras;

            Loaded += VerificadorMovimientosCuentasXCobrar_Loaded;
            // One search helper is shared by all the lookup handlers below; each handler passes
            // the entity type to search and the box that receives the result.
            ServiciosBusquedaGenerica helperBG = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                                                      helperBG.FiltrarBusqueda(a.Key, typeof (Empresa),
                                                              txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                                                       helperBG.FiltrarBusqueda(a.Key, typeof (Sucursal),
                                                               txtFiltroSucursal);
            txtFiltroPoliza.CajaTexto_KeyDown += (s, a) =>
                                                     helperBG.FiltrarBusqueda(a.Key, typeof (TipoPoliza),
                                                             txtFiltroPoliza);
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) =>
                                                       helperBG.FiltrarBusqueda(a.Key,
                                                               typeof (ConceptoIngresoEgresoTesoreria),
                                                               txtFiltroConcepto);
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                                                      helperBG.FiltrarBusqueda(a.Key, typeof (Cliente),
                                                              txtFiltroCliente);

            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
                                                        helperBG.FiltrarBusqueda(a.Key, typeof (Proveedor),
                                                                txtFiltroProveedor);

            //Cuentas
            txtFiltroCuentaTesoreria1.CajaTexto_KeyDown += (s, a) =>
                                                                   helperBG.FiltrarBusqueda(a.Key, typeof (CuentaTesoreriaNivel),
                                                                           txtFiltroCuentaTesoreria1, true, null, "LineaImpresion", 1,
                                                                           " where obj.NumeroNivel = 1 ");
            // Levels 2 to 4 narrow the search to children of the keys typed in the box above. For
            // example, level-1 text "10-20" becomes " and obj.Padre.Clave in(10,20) " because '-'
            // is turned into ','. When the box above is empty, only the level condition applies.
            txtFiltroCuentaTesoreria2.CajaTexto_KeyDown += (s, a) =>
                                                               {
                                                                   string pWhere = " where obj.NumeroNivel = 2 ";
                                                                   if (!string.IsNullOrEmpty(this.txtFiltroCuentaTesoreria1.Text))
                                                                   {
                                                                       pWhere += " and obj.Padre.Clave in(" +
                                                                                 this.txtFiltroCuentaTesoreria1.Text.Replace
                                                                                         ('-', ',') + ") ";
                                                                   }
                                                                   helperBG.FiltrarBusqueda(a.Key,
                                                                           typeof (CuentaTesoreriaNivel),
                                                                           txtFiltroCuentaTesoreria2, true, null, "LineaImpresion", 2,
                                                                           pWhere);
                                                               };
            txtFiltroCuentaTesoreria3.CajaTexto_KeyDown += (s, a) =>
                                                               {
                                                                   string pWhere = " where obj.NumeroNivel = 3 ";
                                                                   if (
                                                                           !string.IsNullOrEmpty(
                                                                                   this.txtFiltroCuentaTesoreria2.Text))
                                                                   {
                                                                       pWhere += " and obj.Padre.Clave in(" +
                                                                                 this.txtFiltroCuentaTesoreria2.Text.Replace(
                                                                                         '-', ',') + ") ";
                                                                   }
                                                                   helperBG.FiltrarBusqueda(a.Key,
                                                                           typeof (CuentaTesoreriaNivel),
                                                                           txtFiltroCuentaTesoreria3, true, null, "LineaImpresion", 3,
                                                                           pWhere);
                                                               };
            txtFiltroCuentaTesoreria4.CajaTexto_KeyDown += (s, a) =>
                                                               {
                                                                   string pWhere = " where obj.NumeroNivel = 4 ";
                                                                   if (
                                                                           !string.IsNullOrEmpty(
                                                                                   this.txtFiltroCuentaTesoreria3.Text))
                                                                   {
                                                                       pWhere += " and obj.Padre.Clave in(" +
                                                                                 this.txtFiltroCuentaTesoreria3.Text.Replace
                                                                                         ('-', ',') +
                                                                                 ") ";
                                                                   }
                                                                   helperBG.FiltrarBusqueda(a.Key,
                                                                           typeof (CuentaTesoreriaNivel),
                                                                           txtFiltroCuentaTesoreria4, true, null, "LineaImpresion", 4,
                                                                           pWhere);
                                                               };
            // Level 5 uses only its level condition and adds no parent restriction, unlike levels
            // 2 to 4.
            txtFiltroCuentaTesoreria5.CajaTexto_KeyDown += (s, a) =>
                                                               helperBG.FiltrarBusqueda(a.Key, typeof (CuentaTesoreriaNivel),
                                                                       txtFiltroCuentaTesoreria5, true, null, "LineaImpresion", 5,
                                                                       " where obj.NumeroNivel = 5 ");

            // Choosing a level count in this combo decides how many account boxes can be filled
            // in.
            cboCuentasTesoreria.ElementoSeleccionado += cboCuentasTesoreria_ElementoSeleccionado;
        }


        #region Métodos

        /// <summary>
        /// The selected item's Id is the level number, because cargarCombos builds those items with
        /// Id set to the level, so it becomes the count of boxes to enable.
        /// </summary>
        private void cboCuentasTesoreria_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(cboCuentasTesoreria.SelectedId);
        }


        /// <summary>
        /// A guard on _cargoForma plus removing the handler at the end keep this setup from running
        /// again, for example if Loaded fires a second time.
        /// </summary>
        private void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // Reloads the policy-type combo before the saved or extra values are assigned to
                // it.
                this.cboTipoPoliza.Recargar("");
                if (this.PaginaBase != null)
                {
                    this._br = this.PaginaBase.ObtenerBarraBotones();
                    // Subscribes to the host page's print button, so printing from the shared
                    // toolbar runs br_btnImprimir_onClick.
                    this.PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = "Verificador de Movimientos de Tesorería";
                    this.PaginaBase.AyudaPagina = "Ayuda07-19Tesoreria-VerificadorMovimientos.htm";
                }
                // Defaults are set first. CargarUltimoTeclado then replaces the DataContext with
                // the saved or default report object.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;
                // The extra parameters are applied only once FormComplete fires, after the
                // defaults above are in place, so they override them.
                this.PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

                // Gives the predefined-print control the screen name, the element whose
                // DataContext holds the report object, and the report type it works with.
                ctrlPredefinidoImp.NombrePantalla = "VerificadorMovimientosTesoreria";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof (rptVerificadorMovimientosTesoreria);

                Loaded -= VerificadorMovimientosCuentasXCobrar_Loaded;
            }
        }


        /// <summary>
        /// Handler for RequestManager.FormComplete. Its only job is to push the constructor's extra
        /// parameters into the controls.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        #endregion

        #region Eventos

        #region Imprimir

        /// <summary>
        /// True while a save request is in flight. A second click during that time does not send
        /// another request.
        /// </summary>
        private bool Imprimiendo;
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Empty ordering and content combos get their first item, so the Id casts below always
            // have a selected item to read.
            if (cboOrdenadoPrimeroPor.SelectedItem == null)
            {
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
            }

            if (cboContenido.SelectedItem == null)
            {
                cboContenido.SeleccionarPrimerItem();
            }

            if (cboOrdenadoDespuesPor1.SelectedItem == null)
            {
                cboOrdenadoDespuesPor1.SeleccionarPrimerItem();
            }

            if (cboOrdenadoDespuesPor2.SelectedItem == null)
            {
                cboOrdenadoDespuesPor2.SeleccionarPrimerItem();
            }

            string filtros = string.Empty;
            string auxiliarArmaFiltros = string.Empty;
            // The order of these controls is the input order for ObtenerFiltros, which builds the
            // SQL filter text from their values.
            var campos = new List<object>();
            campos.Add(txtFiltroEmpresa);
            campos.Add(txtFiltroSucursal);
            campos.Add(cboTipoPoliza);
            campos.Add(txtFiltroPoliza);
            campos.Add(cboEstadoSAT);
            campos.Add(txtFiltroConcepto);
            campos.Add(txtFiltroSerie);
            campos.Add(txtFiltroDocumento);
            campos.Add(cboTipoMovto);
            campos.Add(txtFiltroImporte);
            campos.Add(cfFechaVence1);
            campos.Add(cfFechaVence2);
            campos.Add(txtFiltroCliente);
            campos.Add(txtFiltroProveedor);
            var helperServiciosGenericos = new ServiciosImpresionGenerica();
            helperServiciosGenericos.ObtenerFiltros(out filtros, out auxiliarArmaFiltros, "VerificaMovtosCxP", "", "", campos);

            if (filtros.IndexOf("Vigentes") != -1)
            {
                filtros = filtros.Replace("( mt.FechaCancelacion = 'Vigentes')", "( mt.FechaCancelacion is null)");
            }
            if (filtros.IndexOf("Cancelados") != -1)
            {
                filtros = filtros.Replace("( mt.FechaCancelacion = 'Cancelados')", "( mt.FechaCancelacion is not null)");
            }
            if (filtros.IndexOf("Todos") != -1)
            {
                filtros = filtros.Replace("( mt.FechaCancelacion = 'Todos')", " 1 = 1 ");
            }
            // The movement-type labels map to a flag: any quoted 'Automático' becomes 1 and any
            // 'Manual' becomes 0. "Ambos" turns its whole comparison into "1 = 1".
            if (filtros.IndexOf("'Automático'") != -1)
            {
                filtros = filtros.Replace("'Automático'", "1");
            }
            if (filtros.IndexOf("'Manual'") != -1)
            {
                filtros = filtros.Replace("'Manual'", "0");
            }
            if (filtros.IndexOf("Ambos") != -1)
            {
                filtros = filtros.Replace("( mtd.MovimientoAutomatico = 'Ambos')", "1 = 1");
            }

            // The upper-cased report name gets the date-range text appended at the end, so the
            // title shows the period. That same text is also sent on its own at index 10.
            var p1 = txtNombreReporte.Text.ToUpper();
            var p4 = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            var p5 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Turns the ordering Id into a column list. The Ids 1, 2, 5 and 7 match the items
            // built in cargarCombos. Any other Id would be sent as its digits unchanged.
            switch (p5) // opcionPrimeroPor
            {
                case "1":
                    p5 = "mt.Clave";
                    break;
                case "2":
                    p5 = "mt.Fecha,mt.Clave";
                    break;
                case "5":
                    p5 = " cca.Clave,mcd.DocuSerie,mcd.DocuNumero";
                    break;
                case "7":
                    p5 = "mcd.DocuNumero";
                    break;
            }

            // Id 1 means no secondary ordering and is sent as the word "ninguno". Id 2 orders by
            // account key.
            var p6 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            switch (p6) // opcionDespues1
            {
                case "1":
                    p6 = "ninguno";
                    break;
                case "2":
                    p6 = "ct.Clave";
                    break;
            }

            // Id 2 orders by company key and then branch key. Id 1 is sent as "ninguno".
            var p7 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (p7) //opcionDespues2
            {
                case "1":
                    p7 = "ninguno";
                    break;
                case "2":
                    p7 = "e.Clave,s.Clave";
                    break;
            }

            // The nullable IsChecked values are sent as their text form, "True" or "False".
            var p8 = chkSaltoCuenta.IsChecked.ToString();
            var p9 = chkSaltoEmpresaSucursal.IsChecked.ToString();
            string p11 = helperServiciosGenericos.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            p1 += " " + p11;

            // The server action reads this array by position, so its order is a contract. Index 0
            // is the title, 1 and 2 are the date texts, 3 to 8 are content, ordering and
            // page-break options, and 9 is the SQL filter. Index 10 is the range, 11 and 12 are
            // fixed values, 13 to 17 are the five account-level texts, and 18 is the
            // national-currency flag.
            string[] parametrosRpt = { p1, cfFechaDesde.Text, cfFechaHasta.Text, p4, p5, p6, p7, p8, p9, filtros, p11, "", "false",
            txtFiltroCuentaTesoreria1.Text,
            txtFiltroCuentaTesoreria2.Text,
            txtFiltroCuentaTesoreria3.Text,
            txtFiltroCuentaTesoreria4.Text,
            txtFiltroCuentaTesoreria5.Text,
            chkMonedaNacional.IsChecked.ToString()
            };

            // The busy indicator is raised even when a request is already pending. That pending
            // request's response lowers it again.
            this.busy_Verificador_Movtos_Tesorería.IsBusy = true;
            if(!Imprimiendo)
            {
                Imprimiendo = true;
                var request = new AjaxRequest
                {
                    Uri = "Tesoreria/GuardarParametrosVerificadorMovimientosTesoreria",
                    Params = new Dictionary<string, object> {{"parametrosSL", parametrosRpt}}
                };
                // The response clears the in-flight flag and the busy indicator, then opens the
                // report viewer. It then stores the current DataContext as JSON, so the next visit
                // starts from these values.
                request.AjaxResponse += (s, a) =>
                {
                    Imprimiendo = false;
                    this.busy_Verificador_Movtos_Tesorería.IsBusy = false;
                    Tools.AbrirVisualizadorReporte();
                    var rpt = (rptVerificadorMovimientosTesoreria) this.LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(
                            JsonManager.ConvertObjectToJSON(rpt),
                            _nombreArchivoUltimosTecleados);
                };
                request.Request(null);
            }
        }

        #endregion

        #endregion

        #region Métodos

        /// <summary>
        /// Expects at least three '|'-separated parts, and empty parts are skipped. For example,
        /// "|3|15" leaves the dates unchanged, selects policy type Id 3 and writes "15" into the
        /// policy filter. When the first part is filled, that one date goes into both the start and
        /// end date.
        /// </summary>
        private void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                string[] arregloParametros = this._parametrosExtras.Split('|');
                if (!string.IsNullOrEmpty(arregloParametros[0]))
                {
                    this.cfFechaDesde.Fecha = DateTime.Parse(arregloParametros[0]);
                    this.cfFechaHasta.Fecha = DateTime.Parse(arregloParametros[0]);
                }
                if (!string.IsNullOrEmpty(arregloParametros[1]))
                {
                    this.cboTipoPoliza.SelectedId = Int32.Parse(arregloParametros[1]);
                }
                if (!string.IsNullOrEmpty(arregloParametros[2]))
                {
                    this.txtFiltroPoliza.Text = arregloParametros[2];
                }
            }
        }

        /// <summary>
        /// Fills the combos and sets today's dates and the default choices: content 2 (A Detalle),
        /// ordering Ids 1 (Póliza and Ninguno), and movement type 3 (Ambos). These Ids refer to the
        /// items built in cargarCombos.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = System.DateTime.Now;
            cfFechaHasta.Fecha = System.DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE TESORERÍA";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            cboTipoMovto.SelectedId = 3;
        }


        /// <summary>
        /// The Ids in these static lists are what br_btnImprimir_onClick reads and translates into
        /// SQL, so changing an Id here changes the generated query.
        /// </summary>
        void cargarCombos()
        {
            var lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Póliza", Nombre = "Póliza", ClaveNombre = "Póliza" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Fecha - Póliza", Nombre = "Fecha - Póliza", ClaveNombre = "Fecha - Póliza" });
 
            // Items are added in the order 7 then 5, so "Folio Comprobante" appears before the
            // concept option in the combo. The switch in the print handler works by Id, not by
            // position.
            lista.Add(new ConsultaGenerica() { Id = 7, Clave = "Folio Comprobante", Nombre = "Folio Comprobante", ClaveNombre = "Folio Comprobante" });
            lista.Add(new ConsultaGenerica() { Id = 5 , Clave = "Concepto de Cargo/Abono - Comprobante", Nombre = "Concepto de Cargo/Abono - Comprobante", ClaveNombre = "Concepto de Cargo/Abono - Comprobante" });

            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
 
            cboOrdenadoDespuesPor1.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = lista;

 

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Manual", Nombre = "Manual", ClaveNombre = "Manual" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Automático", Nombre = "Automático", ClaveNombre = "Automático" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Ambos", Nombre = "Ambos", ClaveNombre = "Ambos" });
            cboTipoMovto.ItemsSource = lista;

            //Cuentas

            var request = new AjaxRequest
                {
                    Uri = "Ventas/CargarLineasSL",
                    Params = new Dictionary<string, object> { { "tipo", 7 } }
                };
            // Each level from the server becomes an item whose Id is its level number. Its display
            // text is the number padded to two digits plus the label, so level 3 named "Cuenta"
            // shows as "03 Cuenta". All five account boxes start disabled until a level count is
            // chosen.
            request.AjaxResponse += (s, a) =>
            {
                lista = new ListaConsultaGenerica();
                var niveles = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);
                foreach (EtiquetaNivel etiqueta in niveles.NombresNiveles)
                {
                    lista.Add(new ConsultaGenerica() { Id = etiqueta.Nivel, Clave = etiqueta.Nivel.ToString(), Nombre = etiqueta.NombreEtiqueta, ClaveNombre = etiqueta.Nivel.ToString().PadLeft(2, '0') + " " + etiqueta.NombreEtiqueta });
                }
                cboCuentasTesoreria.ItemsSource = lista;
                HabilitaDesHabilitaCapturaLineas(0);

            };
            request.Request();
        }

        /// <summary>
        /// Enables boxes 1 to lineasSubLineas, and clears and disables the rest up to 5. For
        /// example, 3 enables levels 1 to 3 and empties and locks 4 and 5, while 0 locks all five.
        /// The boxes are found by name, so they must be called txtFiltroCuentaTesoreria1 to
        /// txtFiltroCuentaTesoreria5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < (lineasSubLineas + 1); i++)
            {
                CajaTexto ctrl = ((CajaTexto)this.FindName("txtFiltroCuentaTesoreria" + i.ToString()));
                ctrl.IsEnabled = true;
            }
            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto ctrl = ((CajaTexto)this.FindName("txtFiltroCuentaTesoreria" + i.ToString()));
                ctrl.Text = string.Empty;
                ctrl.IsEnabled = false;
            }
        }

        /// <summary>
        /// Restores the report object saved after the last print. When nothing was saved, it builds
        /// defaults covering the current month.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var datos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var type = typeof(rptVerificadorMovimientosTesoreria);
            dynamic obj = Activator.CreateInstance(type);
            // When the stored text is present, the object is rebuilt from the JSON saved by the
            // print handler.
            if(datos != "")
            {
                obj = JsonManager.ConvertJsonToObject(type, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The end date uses Tools.DiasXMes for the month's last day, so the default range
                // runs from the first to the last day of the current month.
                obj.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                obj.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                obj.Contenido = 1;
                obj.Ordenado1 = 1;
                obj.Ordenado2 = 1;
                obj.Ordenado3 = 1;
                obj.NombreReporte = "VERIFICADOR DE MOVIMIENTOS DE TESORERÍA";
                obj.NoMostrarEmpleados = false;
                obj.SaltoCuenta = false;
                obj.SaltoEmpresaSucursal = false;
                // CargarDatosIniciales runs a second time on this path, so the controls it sets
                // get their defaults again.
                CargarDatosIniciales();
            }
            // The restored or default object becomes the DataContext, which the print handler
            // later serializes back to the same file.
            LayoutRoot_Fuente.DataContext = obj;
        }
        #endregion

    }
}
