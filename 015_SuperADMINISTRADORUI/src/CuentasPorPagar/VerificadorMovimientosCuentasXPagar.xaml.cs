/*
 * Builds the screen that gathers options and filters for the payables movement verification
 * report, sends them to the server and remembers the last choices between visits. The constructor
 * ties each filter control to a query column and wires key-down searches. The Loaded handler runs
 * once: it hooks the host page's print button, fills the combo lists and binds the saved or
 * default report object as the DataContext. On print, empty combos are filled, the filter controls
 * become one filter string, sort choices become column lists, and a fixed-position string array is
 * posted; the answer opens the report viewer and saves the DataContext back to storage.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class VerificadorMovimientosCuentasXPagar : PaginaBase
    {
        /// <summary>
        /// Looks up the enclosing PaginaBase ancestor of this control on each access, so it can be
        /// null until the page is placed in its host.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        /// <summary>
        /// Set once the Loaded work has run, so a second Loaded event does not hook the print
        /// button twice or reload the defaults.
        /// </summary>
        bool _cargoForma = false;
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Picks the report type restored in CargarUltimoTeclado: 2 selects the payables report,
        /// any other value the receivables one.
        /// </summary>
        int Tipo;
        /// <summary>
        /// Pipe-separated date, policy type id and policy key read by CargarParametrosExtras; left
        /// empty, that method does nothing.
        /// </summary>
        string _parametrosExtras = "";
        /// <summary>
        /// The constructor replaces this with the payables file name; CargarUltimoTeclado reads
        /// that file and the print response writes it.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VerificadorMovtosCxC_rptVerificadorMovimientosCxC.txt";
        /// <summary>
        /// True while a print request is pending, so a second click cannot post the parameters
        /// again before the answer arrives.
        /// </summary>
        bool Imprimiendo = false;

        public VerificadorMovimientosCuentasXPagar(int tipo, string parametrosExtras = "")
        {
            InitializeComponent();
            Tipo = tipo;
            // The accumulated option is hidden on this screen, yet its checked state is still sent
            // as a report parameter on print.
            chkAcumulados.Visibility = System.Windows.Visibility.Collapsed;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR";
            txtNombreReporte.TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR.";
            _nombreArchivoUltimosTecleados = "VerificadorMovtosCxP_rptVerificadorMovimientosCxP.txt";
            // Each PropiedadFiltroReporte is the column expression, with its table alias, that
            // ServiciosImpresionGenerica.ObtenerFiltros writes for that control.
            txtFiltroDocumento.PropiedadFiltroReporte = "md.DocuNumero";
            txtFiltroEmpresa.PropiedadFiltroReporte = "e.Clave";
            txtFiltroSucursal.PropiedadFiltroReporte = "s.Clave";
            cboEstadoSAT.PropiedadFiltroReporte = "md.FechaCancelacion";
            cboTipoPoliza.PropiedadFiltroReporte = "tp.Clave";
            txtFiltroCuenta.PropiedadFiltroReporte = "ccxp.Clave";
            txtFiltroPoliza.PropiedadFiltroReporte = "m.Clave";
            txtFiltroConcepto.PropiedadFiltroReporte = "cca.Clave";
            cboTipoMovto.PropiedadFiltroReporte = "md.MovimientoAutomatico";
            txtFiltroDocumentoAfecta.PropiedadFiltroReporte = "md.DocuAfectaNumero";
            cfFechaVence2.EsUltimoControl = false;
            // The supplier filter reuses the box named for clients; PropiedadMapeo binds it to the
            // Proveedor property of the report object.
            txtFiltroCliente.PropiedadMapeo = "Proveedor";
            txtFiltroSerie.PropiedadFiltroReporte = "md.DocuSerie";
            txtFiltroDocumento.PropiedadFiltroReporte = "md.DocuNumero";
            Loaded += new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            // One search service shared by every key-down handler below.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
            // Each handler passes the pressed key, the entity type to search and the box to fill,
            // matching on Clave.
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "");
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "");
            });
            txtFiltroCuenta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaDeCuentaPorPagar), txtFiltroCuenta, true, null, "Clave", 0, "");
            });
            txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroCliente, true, null, "Clave", 0, "");
            });
            txtFiltroPoliza.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoPoliza), txtFiltroPoliza, true, null, "Clave", 0, "");
            });
            txtFiltroConcepto.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ConceptoCargoAbonoCuentaPorPagar), txtFiltroConcepto, true, null, "Clave", 0, "");
            });
        
        }

        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 9 is the Cobrador entry in cargarCombos; only that ordering shows the payment
            // periods option, every other choice hides it.
            if (cboOrdenadoPrimeroPor.SelectedId == 9) //si es Cobrador
            {
                chkPeriodosPagos.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                chkPeriodosPagos.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            // Together with the unsubscribe at the end of this block, this keeps the setup to a
            // single run even if the control is loaded again.
            if (!_cargoForma)
            {
                // Reloads the policy type list before any saved or default values are applied to
                // it.
                cboTipoPoliza.Recargar("", null, null, "0");
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Printing is triggered by the host page's toolbar, not by a button on this
                    // control, so this subscription is the only way the report gets requested.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Movimientos de Cuentas por Pagar";
                    PaginaBase.AyudaPagina = "Ayuda06-08CuentasPorPagar-Verificador-Movimientos-CxP.htm";
                }
                // Sets the combo sources and defaults first; CargarUltimoTeclado then sets the
                // DataContext from the saved or default report object.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                this.txtNombreReporte.Foco(400);
                _cargoForma = true;
                // Extra parameters are applied only when the host reports the form complete, after
                // the controls have their lists and defaults.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                ctrlPredefinidoImp.NombrePantalla = "VerificadorMovimientosCXP";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // The print presets control works on the same DataContext and report type that the
                // print response saves.
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosCxP);
                Loaded -= new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Runs after the form is complete so saved or default values do not overwrite the
            // pushed date and policy values.
            CargarParametrosExtras();
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Fills any empty ordering or content combo with its first item, since the casts below
            // read SelectedItem and need a selection.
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
            string filtroFolios = string.Empty;
            // The order of controls here is the order in which ObtenerFiltros reads them when
            // building the filter string.
            System.Collections.Generic.IList<object> Lista = new System.Collections.Generic.List<object>();
            Lista.Add(txtFiltroEmpresa);
            Lista.Add(txtFiltroSucursal);
            Lista.Add(cboTipoPoliza);
            Lista.Add(txtFiltroCuenta);
            Lista.Add(txtFiltroCliente);
            Lista.Add(txtFiltroPoliza);
            Lista.Add(cboEstadoSAT);
            Lista.Add(txtFiltroConcepto);
            Lista.Add(txtFiltroSerie);
            Lista.Add(txtFiltroDocumento);
            // Id 3 is the Ambos entry; it is switched to 0, which matches no item in the list,
            // before the control is added to the filter list.
            if (cboTipoMovto.SelectedId == 3)
            {
                cboTipoMovto.SelectedId = 0;
            }
            Lista.Add(cboTipoMovto);
            Lista.Add(txtFiltroDocumentoAfecta);
            Lista.Add(txtFiltroImporte);
            Lista.Add(txtFiltroFormaPago);
            Lista.Add(cfFechaVence1);
            Lista.Add(cfFechaVence2);
            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica si = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();            
            Lista.Add(txtFiltroFacturaProveedor);
            // Returns the combined filter text in filtros and the folio filter in filtroFolios,
            // which is not sent below.
            si.ObtenerFiltros(out filtros, out filtroFolios, "VerificaMovtosCxP", "", "", Lista);
            if (filtros.IndexOf("Ambos") != -1)
            {
                filtros = filtros.Replace("( mpd.MovimientoAutomatico = 'Ambos')", "1 = 1"); 
            }
            if (filtros.IndexOf("Vigentes") != -1)
            {
                filtros = filtros.Replace("( mpd.FechaCancelacion = 'Vigentes')", "( mpd.FechaCancelacion is null)"); 
            }
            if (filtros.IndexOf("Cancelados") != -1)
            {
                filtros = filtros.Replace("( mpd.FechaCancelacion = 'Cancelados')", "( mpd.FechaCancelacion is not null)"); 
            }
            if (filtros.IndexOf("Todos") != -1)
            {
                filtros = filtros.Replace("( mpd.FechaCancelacion = 'Todos')", " 1 = 1 "); 
            }
            // The automatic flag is numeric, so the quoted labels become 1 for Automático and 0
            // for Manual.
            if (filtros.IndexOf("'Automático'") != -1)
            {
                filtros = filtros.Replace("'Automático'", "1");
            }
            if (filtros.IndexOf("'Manual'") != -1)
            {
                filtros = filtros.Replace("'Manual'", "0");
            }


            string nombreReporte = txtNombreReporte.Text.ToUpper();
            // Contenido is the id from cargarCombos: 1 for totals, 2 for detail.
            string contenido = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            string ordenado1 = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Maps the first ordering id to a column list with table aliases; for example id 3
            // gives p.Clave,m.Fecha. An id with no case here, such as 10, is sent as its own
            // number text.
            switch (ordenado1)
            {
                case "1":
                    ordenado1 = "m.Clave";
                    break;
                case "2":
                    ordenado1 = "m.Fecha,m.Clave";
                    break;
                case "3":
                    ordenado1 = "p.Clave,m.Fecha";
                    break;
                case "4":
                    ordenado1 = "p.Clave,md.DocuAfectaSerie,md.DocuAfectaNumero,cca.Clave,md.DocuSerie,md.DocuNumero";
                    break;
                case "5":
                ordenado1 = "cca.Clave,md.DocuSerie,md.DocuNumero";
                    break;
                case "6":
                    ordenado1 = "fp.Clave";
                    break;
                case "7":
                    ordenado1 = "mcd.DocuNumero";
                    break;
                case "8":
                    ordenado1 = "c.Nombre";
                    break;
                case "9":
                    ordenado1 = "cob.Clave";
                    break;
                case "11":
                    ordenado1 = "mc.Fecha";
                    break;
            }

            // Id 1 becomes the word ninguno, meaning no second ordering; id 2 orders by account.
            string ordenado2 = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            switch (ordenado2)
            {
                case "1":
                    ordenado2 = "ninguno";
                    break;
                case "2":
                    ordenado2 = "ccxp.Clave";
                    break;
            }

            // Id 1 again means no third ordering; id 2 orders by company then branch.
            string ordenado3 = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (ordenado3)
            {
                case "1":
                    ordenado3 = "ninguno";
                    break;
                case "2":
                    ordenado3 = "e.Clave,s.Clave";
                    break;
            }

            // IsChecked is a nullable bool, so these strings are True, False or empty.
            string saltoC = chkSaltoCuenta.IsChecked.ToString();
            string saltoES = chkSaltoEmpresaSucursal.IsChecked.ToString();

            // The readable date range is added to the title and also sent as its own parameter.
            string parametrosReporte = si.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

            nombreReporte = nombreReporte + " " + parametrosReporte;
            // The server reads this array by position, so the order of entries must not change.
            // Both dates need a value, as .Value throws on an empty date.
            string[] parametrosSL = new string[]{
												nombreReporte,
												cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), 
                                                cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),
                                                contenido, 
                                                ordenado1,
                                                ordenado2,
                                                ordenado3,
                                                saltoC, 
                                                saltoES,
                                                filtros,
                                                parametrosReporte,
                                                "",//filtroFolios
                                                "false",
                                                chkMonedaNacional.IsChecked.ToString(),
                                                "false",
                                                chkPeriodosPagos.IsChecked.ToString(),
                                                chkAcumulados.IsChecked.ToString(),
                                                "",
                                                txtFiltroNumCuenta.Text
			};


            // The busy indicator turns on even when a request is already pending; the pending
            // response turns it off.
            busy_Verificador_Movtos_CxC.IsBusy = true;
            if (!Imprimiendo)
            {
                Imprimiendo = true;
                AjaxRequest q = new AjaxRequest();
                q.Uri = "CuentasPorPagar/GuardarParametrosVerificadorMovimientosCXPSL";


                // The whole array goes as one named parameter, parametrosSL.
                q.Params = new System.Collections.Generic.Dictionary<string, object>() { { "parametrosSL", parametrosSL } };

                // Clears the guard and busy flag on response, then opens the viewer and saves the
                // bound report object as JSON under the file name read at load.
                q.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    Imprimiendo = false;
                    busy_Verificador_Movtos_CxC.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosCxP reporteActual = (SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosCxP)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(reporteActual), _nombreArchivoUltimosTecleados);
                };
                q.Request();
            }
        }

        void CargarParametrosExtras()
        {
            if (!String.IsNullOrEmpty(_parametrosExtras))
            {
                // The string must hold at least three pipe-separated parts, or indexing past the
                // array throws. An empty part leaves that control as it is.
                string[] parametros = _parametrosExtras.Split('|');
                if (!String.IsNullOrEmpty(parametros[0]))
                {
                    // Both ends of the date range come from the first part, giving a one-day
                    // range.
                    cfFechaDesde.Fecha = DateTime.Parse(parametros[0]);
                    cfFechaHasta.Fecha = DateTime.Parse(parametros[0]);
                }
                if (!String.IsNullOrEmpty(parametros[1]))
                {
                    // The second part must parse as an integer; otherwise int.Parse throws.
                    cboTipoPoliza.SelectedId = int.Parse(parametros[1]);
                }
                if (!String.IsNullOrEmpty(parametros[2]))
                {
                    txtFiltroPoliza.Text = parametros[2];
                }
            }
        }

        void CargarDatosIniciales()
        {
            cargarCombos();
            // Both dates start at today; a saved or default report bound later by
            // CargarUltimoTeclado supplies its own dates.
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR";
            // Defaults to detail content, first ordering by policy and no second or third
            // ordering; 3 selects Ambos in the movement type list.
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            cboTipoMovto.SelectedId = 3;

        }

        void cargarCombos()
        {
            // Each list item uses the same text for Clave, Nombre and ClaveNombre; the Id is what
            // the print handler reads.
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica Cons = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            cboContenido.ItemsSource = Cons;

            Cons = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Póliza", Nombre = "Póliza", ClaveNombre = "Póliza" });
            // Ids are not in list order: Acumulado Diario is id 11, placed second, and ids 7 and 8
            // have mappings in the print handler but no entry here.
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 11, Clave = "Acumulado Diario", Nombre = "Acumulado Diario", ClaveNombre = "Acumulado Diario" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Fecha - Póliza", Nombre = "Fecha - Póliza", ClaveNombre = "Fecha - Póliza" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Proveedor - Fecha", Nombre = "Proveedor - Fecha", ClaveNombre = "Proveedor - Fecha" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 4, Clave = "Proveedor - Comprobante Afecta - Concepto - Comprobante", Nombre = "Proveedor - Comprobante Afecta - Concepto - Comprobante", ClaveNombre = "Proveedor - Comprobante Afecta - Concepto - Comprobante" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 5, Clave = "Concepto de Cargo/Abono - Comprobante", Nombre = "Concepto de Cargo/Abono - Comprobante", ClaveNombre = "Concepto de Cargo/Abono - Comprobante" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 6, Clave = "Metodo de Pago", Nombre = "Metodo de Pago", ClaveNombre = "Metodo de Pago" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 9, Clave = "Cobrador", Nombre = "Cobrador", ClaveNombre = "Cobrador" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 10, Clave = "Cobrador - Pagos", Nombre = "Cobrador - Pagos", ClaveNombre = "Cobrador - Pagos" });
            cboOrdenadoPrimeroPor.ItemsSource = Cons;

            Cons = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            cboOrdenadoDespuesPor1.ItemsSource = Cons;

            Cons = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            
            // These labels are the exact texts the print handler searches for and rewrites in the
            // filter string.
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = Cons;

            Cons = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoDespuesPor2.ItemsSource = Cons;

            Cons = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            // Manual and Automático texts are replaced with 0 and 1 in the filter; Ambos is id 3,
            // the value reset to 0 before filtering.
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Manual", Nombre = "Manual", ClaveNombre = "Manual" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Automático", Nombre = "Automático", ClaveNombre = "Automático" });
            Cons.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Ambos", Nombre = "Ambos", ClaveNombre = "Ambos" });
            cboTipoMovto.ItemsSource = Cons;
            
        }

        void CargarUltimoTeclado()
        {
            string ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // The report class is created through reflection and held as dynamic, so the property
            // names set below are checked only at run time.
            Type t = (Tipo == 2) ? typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosCxP) : typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosCxC);
            dynamic reporte = Activator.CreateInstance(t);
            // A non-empty file is read again and parsed as JSON into the chosen type, replacing
            // the fresh instance.
            if (ultimoTeclado != "")
            {
                reporte = JsonManager.ConvertJsonToObject(t, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // Without saved data the range covers the whole current month, from day 1 to the
                // day count from Tools.DiasXMes, for example day 1 to day 30 in a 30-day month.
                reporte.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                reporte.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                reporte.Contenido = 1;
                reporte.Ordenado1 = 1;
                reporte.Ordenado2 = 1;
                reporte.Ordenado3 = 1;
                reporte.NombreReporte = "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR";
                reporte.NoMostrarEmpleados = false;
                reporte.SaltoCuenta = false;
                reporte.SaltoEmpresaSucursal = false;
                // Resets the screen defaults again so the controls agree with this new default
                // report.
                CargarDatosIniciales();
            }
            // The bound object is the one the print response serializes back to the same file.
            LayoutRoot_Fuente.DataContext = reporte;

            // The visibility handler does not run for a restored value, so the Cobrador check is
            // repeated here after binding.
            if (cboOrdenadoPrimeroPor.SelectedId == 9) //si es Cobrador
            {
                chkPeriodosPagos.Visibility = System.Windows.Visibility.Visible;
            }
        }
    }
}
