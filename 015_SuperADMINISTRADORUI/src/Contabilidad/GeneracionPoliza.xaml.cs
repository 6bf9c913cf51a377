/*
 * Builds and submits poliza generation requests from a Silverlight page. The user picks a saved
 * poliza definition in cboPoliza, which is fetched from the server and used to fill the module,
 * type, number, concepts and filters, while ResetearPropiedades maps each filter control to the
 * query column for that module. Imprimir validates the form, turns the filter controls into where
 * clauses for the main and continuation poliza, and then either opens the electronic accounting
 * window (format 1) or posts to Contabilidad/GenerarPoliza and opens or hands off the result. The
 * per-user settings in _config arrive asynchronously after the host form completes and decide what
 * happens with the result. The last form state is kept as JSON in isolated storage under a name
 * keyed by the selected poliza; CargarUltimoTeclado restores it and Imprimir writes it after each
 * generation.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using Lite.ExcelLibrary.SpreadSheet;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Clientes;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Artículos;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Clientes.CuentasxCobrar;
using SuperADMINISTRADOR.UI.Proveedores;
using SuperADMINISTRADOR.UI.Proveedores.CuentasxPagar;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Caja;
using SuperADMINISTRADOR.UI.Artículos.Plantillas;
using System.Windows.Browser;
using System.Windows.Resources;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Clientes.Estilos;
using System.Windows.Threading;
using SuperADMINISTRADOR.UI.Contabilidad.GenerarPoliza;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class GeneracionPoliza : PaginaBase
    {
        #region Variables
        /// <summary>
        /// Base name of the isolated-storage file that holds the last form state.
        /// NombreUltltimaImpresion prefixes it with the selected poliza id, so each definition
        /// keeps its own saved values.
        /// </summary>
        const string NOMBRE_ARCHIVO = "GeneracionPolizaTemporal";
        /// <summary>
        /// Per-user settings from Contabilidad/ObtenerConfiguracion. It stays null until that
        /// request answers with a non-empty body, and while it is null Imprimir opens the result
        /// URL unconditionally and skips the Access hand-off.
        /// </summary>
        private ConfiguracionPoliza _config;
        /// <summary>
        /// Definition loaded for cboPoliza by BuscarPolizaCargar. AsignarConceptoGeneralPoliza
        /// prefers its ConceptoGeneral over the combo text as the concept prefix.
        /// </summary>
        private PolizaGenerar _poliza;
        /// <summary>
        /// Definition loaded for the continuation combo; BuscarPolizaCargar stores into this field
        /// only when called with esPoliza2 true.
        /// </summary>
        private PolizaGenerar _poliza2;
        /// <summary>
        /// Set at the end of the first Loaded pass so that handler subscriptions and toolbar setup
        /// run only once. A second Loaded event would otherwise attach every handler again and
        /// trigger each action twice.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// True while a server generation request is outstanding. Imprimir ignores new triggers
        /// until the response handler resets it, which prevents duplicate submissions.
        /// </summary>
        private bool _imprimiendo;
        #endregion

        /// <summary>
        /// Isolated-storage name for the saved form state. For example, with poliza id 12 selected
        /// it is "12GeneracionPolizaTemporal"; with id 0 or less the bare base name is used. The
        /// setter discards its value, so the name always follows cboPoliza.
        /// </summary>
        public string NombreUltltimaImpresion
        {
            // The name is recomputed on each read, so a save or load that happens after the
            // selection changes uses the new id.
            get
            {
                var nombre = NOMBRE_ARCHIVO;

                if (cboPoliza.SelectedId > 0)
                    nombre = string.Concat(cboPoliza.SelectedId.ToString(), nombre);

                return nombre;
            }
            set { }
        }

        #region Propiedades
        /// <summary>
        /// Walks up the visual tree through AdministradorPersistencia to the hosting PaginaBase.
        /// The lookup runs on every access instead of being cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                var res = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");

                return (PaginaBase)res;
            }
        }

        /// <summary>
        /// Same parent lookup for the Principal shell, which supplies connection data such as
        /// idUsuario, idEmpresa and idSucursal.
        /// </summary>
        private Principal Principal
        {
            get
            {
                var res = AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");

                if (res != null)
                    return (Principal)res;
                else
                    return null;
            }
        }

        /// <summary>
        /// Toolbar of the hosting page. Each access repeats the PaginaBase lookup before asking the
        /// page for its button bar.
        /// </summary>
        private VelleLio.Silverlight.Controls.BarraBotones Barra
        {
            get
            {
                return PaginaBase.ObtenerBarraBotones();
            }
        }
        #endregion

        /// <summary>
        /// Builds the page and defers most setup to Loaded. It also links the format combo to the
        /// number field: any format other than 1 makes txtNumeroPoliza mandatory, and only format 2
        /// shows chkPolizaDia.
        /// </summary>
        public GeneracionPoliza()
        {
            InitializeComponent();

            _cargo = false;

            this.Loaded += GeneracionPoliza_Loaded;
            cboFormatoPolizaGenerar.ElementoSeleccionado += (s, a) =>
            {
                // CargarConfigurarPoliza applies these same two rules after it sets the format
                // from a loaded definition.
                txtNumeroPoliza.EsObligatorio = cboFormatoPolizaGenerar.SelectedId != 1;

                chkPolizaDia.Visibility = cboFormatoPolizaGenerar.SelectedId == 2 ? Visibility.Visible : Visibility.Collapsed;
            };

            // Starts hidden because no format is selected yet.
            chkPolizaDia.Visibility = Visibility.Collapsed;
        }

        #region Eventos

        /// <summary>
        /// One-time setup on first load. It shows the busy indicator until the host RequestManager
        /// reports FormComplete, hides the record counter, wires the print triggers, date fields
        /// and search boxes, restores the saved form state and rebuilds the toolbar so that only
        /// configuration is offered.
        /// </summary>
        void GeneracionPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo == false)
            {
                busy_generacion_polizas.IsBusy = true;

                // FormComplete starts the second setup phase (fixed combos, poliza list, user
                // configuration) in RequestManager_FormComplete, which also clears the busy
                // indicator.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

                PaginaBase.Titulo = "Impresión";

                Barra.Visibility = Visibility.Collapsed;

                // The two red-invoice checkboxes are mutually exclusive; each click handler
                // unchecks the other one.
                chkSoloFacturasCanceRojo.Click += new EventHandler(SoloFacturasCanceRojo_Click);

                chkNoMostrarFacturasEnrojo.Click += new EventHandler(chkNoMostrarFacturasEnrojo_Click);

                // Generation can start from the page print button or by moving forward out of the
                // account filter box. Both paths go through the debounce and the _imprimiendo
                // guard in Imprimir.
                PaginaBase.btnImprimir_onClick += (s, a) => { this.Imprimir(); };
                txtFiltroCuentaContable.OnControlAdelante += (s, a) => { this.Imprimir(); };
                // Changing the start date rebuilds the general concept, because the concept ends
                // with the date range text.
                txtFechaInicio.LostFocus += (s, a) => { AsignarConceptoGeneralPoliza(); };
                txtFechaInicio.FechaSeleccionada += (s, a) => { AsignarConceptoGeneralPoliza(); };
                // Leaving the end date runs the normalisation in txtFechaFin_LostFocus. Picking a
                // date from the calendar skips that check and only copies the date and rebuilds
                // the concept.
                txtFechaFin.LostFocus += new RoutedEventHandler(txtFechaFin_LostFocus);
                // The poliza date follows the chosen end date, so a poliza is dated on the last
                // day of the range unless the user edits it afterwards.
                txtFechaFin.FechaSeleccionada += (s, a) => { txtFechaPoliza.Fecha = txtFechaFin.Fecha; AsignarConceptoGeneralPoliza(); };

                // One search service is shared by all filter boxes. Each KeyDown forwards the key
                // together with the entity type that box searches.
                var sbg = new ServiciosBusquedaGenerica();
                txtEmp.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmp);
                };
                txtSuc.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSuc);
                };
                txtFiltroTipoCom.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoCom);
                };
                // ResetearPropiedades relabels this box per module, so its current label decides
                // whether it searches clients, suppliers or cash box types. A label outside the
                // three cases keeps the Cliente type.
                txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    var tipo = typeof(Cliente);

                    switch (txtFiltroCliente.Etiqueta)
                    {
                        case "Cliente":
                            tipo = typeof(Cliente);
                            break;
                        case "Proveedor":
                            tipo = typeof(Proveedor);
                            break;
                        case "Tipo Caja":
                            tipo = typeof(TipoCajaChica);
                            break;
                    }

                    sbg.FiltrarBusqueda(a.Key, tipo, txtFiltroCliente);
                };
                txtFiltroMoneda.CajaTexto_KeyDown += (s, a) =>
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda);
                    };
                txtFiltroCategoriaArtículo.CajaTexto_KeyDown += (s, a) =>
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArtículo);
                    };

                // The help topic is set only when the host page is found.
                if (PaginaBase != null)
                    this.PaginaBase.AyudaPagina = "Ayuda08-02Contabilidad-GeneracionDePolizas.htm";

                // The combo hyperlink opens the poliza definition catalog. On close the list is
                // reloaded and the selection is restored.
                cboPoliza.Hipervinculo_onClick += (s, a) =>
                    {
                        AbrirCatalogoPolizasGenerar();
                    };

                // Selecting a main definition loads and applies it. Selecting a continuation loads
                // it into _poliza2 without touching the main fields.
                cboPoliza.ElementoSeleccionado += cboPoliza_ElementoSeleccionado;

                cboPolizaContinuacion.ElementoSeleccionado += cboPolizaContinuacion_ElementoSeleccionado;

                // Moving forward from the consolidation checkbox goes to the company filter.
                chkConsolidarCuentas.ControlSiguiente = txtEmp;

                // Restores the saved state for whatever cboPoliza holds at this point. The
                // selection handler restores it again when the user picks a definition.
                CargarUltimoTeclado();

                #region Nueva opcion
                // Configuracion de la poliza
                Barra.MostrarBoton(enumTipoBoton.Buscar, false);
                // The toolbar was hidden above and is shown again here with Buscar hidden and
                // Configuracion shown.
                Barra.Visibility = Visibility.Visible;
                Barra.MostrarBoton(enumTipoBoton.Configuracion, true);
                Barra.btnConfiguracion_onClick += GeneracionPoliza_btnConfiguracion_onClick;
                #endregion

                _cargo = true;
            }
        }

        /// <summary>
        /// Opens the per-user configuration popup. The popup reports through CerroVentana with a
        /// boolean sender, and only true reloads _config from the server.
        /// </summary>
        void GeneracionPoliza_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            var ventana = new PopupConfiguracionPoliza(this.Principal._datosConexion.idUsuario);
            ventana.CerroVentana += (s, a) =>
                {
                    if ((bool)s)
                    {
                        // Cargar la configuracion del usuario
                        BuscarConfiguracionPorUsuario();
                    }
                };
            ventana.Show();
        }

        /// <summary>
        /// Completion handler for the WebClient started in DescargarPoliza. A download that failed
        /// is dropped without a message; a successful stream is written to disk by
        /// GrabarArchivoCliente.
        /// </summary>
        void client_OpenReadCompleted(object sender, System.Net.OpenReadCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                GrabarArchivoCliente(e);
            }
        }

        /// <summary>
        /// Checking "only red invoices" clears "do not show red invoices", so the request never
        /// carries both as true.
        /// </summary>
        private void SoloFacturasCanceRojo_Click(object sender, EventArgs e)
        {
            if (chkNoMostrarFacturasEnrojo.IsChecked == true)
                chkNoMostrarFacturasEnrojo.IsChecked = false;
        }

        void chkNoMostrarFacturasEnrojo_Click(object sender, EventArgs e)
        {
            if (chkSoloFacturasCanceRojo.IsChecked == true)
                chkSoloFacturasCanceRojo.IsChecked = false;
        }

        /// <summary>
        /// When a continuation poliza is chosen, its definition is loaded into _poliza2 and its
        /// voucher-type filter is shown in the second-poliza box. A callback is passed, so
        /// CargarConfigurarPoliza does not overwrite the main form. Clearing the selection (id 0)
        /// only empties that box.
        /// </summary>
        private void cboPolizaContinuacion_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboPolizaContinuacion.SelectedId > 0)
            {
                var id = cboPolizaContinuacion.SelectedId;

                this.BuscarPolizaCargar(id, (s, a) =>
                    {
                        var data = (PolizaGenerar)s;

                        this.txtTiposComprobantesSegundaPoliza.Text = data.FiltroTipoComprobante;
                        // Account consolidation becomes available once a continuation poliza has
                        // loaded. Otherwise CargarUltimoTeclado sets its availability from the
                        // saved state.
                        this.chkConsolidarCuentas.IsEnabled = true;

                        this.txtFechaInicio.Foco();
                    }, true);
            }
            else
            {
                this.txtTiposComprobantesSegundaPoliza.Text = "";
            }
        }

        /// <summary>
        /// Normalises the end date on blur. An empty end date takes the start date, and an end
        /// before the start is raised to it; for example, start on day 10 and end on day 5 becomes
        /// end on day 10. The result is then copied into the poliza date and the concept is
        /// rebuilt.
        /// </summary>
        private void txtFechaFin_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtFechaFin.Fecha == null)
                txtFechaFin.Fecha = txtFechaInicio.Fecha;

            if (txtFechaInicio.Fecha != null && txtFechaFin.Fecha != null)
            {
                if (txtFechaFin.Fecha < txtFechaInicio.Fecha)
                    txtFechaFin.Fecha = txtFechaInicio.Fecha;
            }

            this.txtFechaPoliza.Fecha = txtFechaFin.Fecha;
            this.AsignarConceptoGeneralPoliza();
        }

        void cboPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Stops the combo's own navigation so that this page handles the selection itself.
            cboPoliza.CancelarNavegacion = true;
            // Loads the saved state for the newly selected id, because NombreUltltimaImpresion now
            // includes that id. The definition fetched next is applied on top of it by
            // CargarConfigurarPoliza.
            CargarUltimoTeclado();

            var id = cboPoliza.SelectedId;

            BuscarPolizaCargar(id);
        }
        #endregion

        #region Metodos

        #region Carga Formulario
        /// <summary>
        /// Second setup phase, run when the host page finishes its own requests: clears the busy
        /// indicator, focuses the poliza combo, fills the fixed combos, loads the definition list
        /// and requests the user configuration.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_generacion_polizas.IsBusy = false;
            cboPoliza.Foco();

            CargarCombos();

            // Lists only definitions that are not cheque polizas and are visible. The empty
            // callback means nothing runs after the reload.
            cboPoliza.Recargar("entidad.EsPolizaCheque = false and entidad.Visible = true", (obj, events) =>
                {
                });

            // _config arrives asynchronously. Until it does, Imprimir behaves as if no
            // configuration exists.
            BuscarConfiguracionPorUsuario();
        }

        #region Tipo de Poliza
        /// <summary>
        /// Maps the filter controls to the query columns for a module and enables or disables them.
        /// For the main poliza (esSegundaPoliza false), it first resets every control to defaults:
        /// sales-invoice columns, the Cliente label, the category filter hidden and the red-invoice
        /// checks disabled. It then applies the module overrides. For the continuation poliza the
        /// resets and most overrides are skipped, but the unconditional enable, disable and
        /// clearing steps in some cases still run on the shared controls.
        /// </summary>
        private void ResetearPropiedades(int modulo, bool esSegundaPoliza = false)
        {
            if (esSegundaPoliza == false)
            {
                txtEmp.IsEnabled = true;

                txtSuc.IsEnabled = true;

                txtFiltroTipoCom.IsEnabled = true;

                txtSerie.Etiqueta = "Serie";
                txtSerie.PropiedadFiltroReporte = "v.Serie";
                txtSerie.IsEnabled = true;

                txtFolio.Etiqueta = "Folio";
                txtFolio.PropiedadFiltroReporte = "v.Folio";
                txtFolio.IsEnabled = true;

                cboEstadoComprobante.PropiedadFiltroReporte = "v.Estado";
                cboEstadoComprobante.IsEnabled = true;

                txtFiltroCliente.IsEnabled = true;
                txtFiltroCliente.Etiqueta = "Cliente";
                txtFiltroCliente.PropiedadFiltroReporte = "cliente.Clave";

                txtFiltroMoneda.IsEnabled = true;
                txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";

                chkNoMostrarFacturasEnrojo.IsEnabled = chkSoloFacturasCanceRojo.IsEnabled = false;

                txtFiltroCategoriaArtículo.PropiedadFiltroReporte = "";
                txtFiltroCategoriaArtículo.Visibility = Visibility.Collapsed;
            }

            // modulo is compared with enumPolizaFormatoBase values. A value with no case keeps
            // only the defaults set above.
            switch (modulo)
            {
                case (int)enumPolizaFormatoBase.FacturaVentas:
                    if (esSegundaPoliza == false)
                    {
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                    }

                    // The red-invoice options are enabled only for the sales-invoice modules (this
                    // one and FacturaVentasCategoria). This runs for the continuation poliza too.
                    chkNoMostrarFacturasEnrojo.IsEnabled = chkSoloFacturasCanceRojo.IsEnabled = true;
                    break;
                case (int)enumPolizaFormatoBase.Nota:
                    if (esSegundaPoliza == false)
                    {
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtFiltroCliente.PropiedadFiltroReporte = "cliente.Clave";
                        // For notes, serie and folio filter the detail document fields rather than
                        // the header.
                        txtSerie.PropiedadFiltroReporte = "det.DocuSerie";
                        txtFolio.PropiedadFiltroReporte = "det.DocuNumero";
                    }
                    break;
                case (int)enumPolizaFormatoBase.DepositosBancarios:
                    if (esSegundaPoliza == false)
                    {
                        txtSerie.PropiedadFiltroReporte = "v.Serie";
                        txtFolio.PropiedadFiltroReporte = "v.Folio";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tcv.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tcv.Clave";
                        // In this module the currency filter goes through the voucher's Moneda
                        // property, and the voucher type uses the tcv alias.
                        txtFiltroMoneda.PropiedadFiltroReporte = "v.Moneda.Clave";
                    }
                    break;
                case (int)enumPolizaFormatoBase.Compras:
                    if (esSegundaPoliza == false)
                    {                        
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";
                        txtSerie.PropiedadFiltroReporte = "v.Serie";
                        txtFolio.PropiedadFiltroReporte = "v.Folio";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                    }
                    break;
                case (int)enumPolizaFormatoBase.RecepcionCompras:
                    if (esSegundaPoliza == false)
                    {                        
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtSerie.PropiedadFiltroReporte = "det.DocuSerie";
                        txtFolio.PropiedadFiltroReporte = "det.DocuNumero";
                    }
                    break;
                case (int)enumPolizaFormatoBase.AltasBajas:
                    if (esSegundaPoliza == false)
                    {                       
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtSerie.PropiedadFiltroReporte = "det.DocuSerie";
                        txtFolio.PropiedadFiltroReporte = "det.FolioCheque";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";
                    }
                    break;
                case (int)enumPolizaFormatoBase.Movimientos:
                    // Movimientos sets its company and branch columns even for the continuation
                    // poliza. It then allows only the company filter and disables all others.
                    txtEmp.PropiedadFiltroReporte = "emp.Clave";
                    txtSuc.PropiedadFiltroReporte = "suc.Clave";

                    txtEmp.IsEnabled = true;
                    txtSuc.IsEnabled = false;
                    txtFiltroTipoCom.IsEnabled = false;
                    txtSerie.IsEnabled = false;
                    txtFolio.IsEnabled = false;
                    txtFiltroCliente.IsEnabled = false;
                    txtFiltroMoneda.IsEnabled = false;

                    // For the main poliza the disabled filters are also emptied, so values typed
                    // under another module are not kept.
                    if (esSegundaPoliza == false)
                    {
                        txtSuc.Text = "";
                        txtFiltroTipoCom.Text = "";
                        txtSerie.Text = "";
                        txtFolio.Text = "";
                        txtFiltroCliente.Text = "";
                        txtFiltroMoneda.Text = "";
                    }
                    break;
                // Proforma uses detail document columns and forces the state filter to empty and
                // disabled.
                case (int)enumPolizaFormatoBase.Proforma:
                    if (esSegundaPoliza == false)
                    {
                        cboEstadoComprobante.PropiedadFiltroReporte = "v.Estado";                        
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";

                        txtSerie.PropiedadFiltroReporte = "det.DocuSerie";
                        txtFolio.PropiedadFiltroReporte = "det.DocuNumero";
                        txtFiltroCliente.PropiedadFiltroReporte = "cliente.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";

                        cboEstadoComprobante.SelectedId = 0;
                        cboEstadoComprobante.Text = "";
                        cboEstadoComprobante.IsEnabled = false;
                    }

                    break;
                // Cobros disables the state, type, serie, folio, client and currency filters
                // whether or not this is the second poliza, which leaves company and branch. Its
                // branch column uses the sucursal alias.
                case (int)enumPolizaFormatoBase.Cobros:

                    cboEstadoComprobante.IsEnabled = false;
                    txtFiltroTipoCom.IsEnabled = false;

                    if (esSegundaPoliza == false)
                    {
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "sucursal.Clave";

                        txtFiltroCliente.Etiqueta = "Cliente";
                    }

                    txtSerie.IsEnabled = false;
                    txtFolio.IsEnabled = false;
                    txtFiltroCliente.IsEnabled = false;
                    txtFiltroMoneda.IsEnabled = false;
                    break;
                // Pagos locks the voucher-type filter and resets and locks the movement-type
                // combo, including when called for the continuation poliza.
                case (int)enumPolizaFormatoBase.Pagos:
                    txtFiltroTipoCom.IsEnabled = false;

                    if (esSegundaPoliza == false)
                    {
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtSerie.PropiedadFiltroReporte = "det.ComprobanteSerie";
                        txtFolio.PropiedadFiltroReporte = "det.ComprobanteFolio";
                        txtFiltroCliente.PropiedadFiltroReporte = "cliente.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";
                    }
                    
                    cboTipoMovimiento.SelectedId = 0;
                    cboTipoMovimiento.Text = "";
                    cboTipoMovimiento.IsEnabled = false;
                    break;
                // This module relabels the client box as Proveedor, so key searches in that box
                // look up suppliers.
                case (int)enumPolizaFormatoBase.CuentasPorCobrar:
                    if (esSegundaPoliza == false)
                    {
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtSerie.PropiedadFiltroReporte = "v.Serie";
                        txtFolio.PropiedadFiltroReporte = "v.Folio";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                    }
                    break;
                // Cash expenses reuse the folio box as the expense filter, labelled Gasto, and
                // disable serie and state.
                case (int)enumPolizaFormatoBase.GastosCaja:
                    if (esSegundaPoliza == false)
                    {
                        txtFiltroTipoCom.PropiedadFiltroReporte = "t.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "t.Clave";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";
                        txtFolio.PropiedadFiltroReporte = "gasto.Clave";
                        txtFolio.Etiqueta = "Gasto";
                    }

                    txtSerie.IsEnabled = false;
                    cboEstadoComprobante.IsEnabled = false;
                    break;
                // Cash cut and cash movement share one setup. The client box filters cash box
                // types, the folio box becomes the cut filter, and serie and state are cleared and
                // locked.
                case (int)enumPolizaFormatoBase.CorteCaja:
                case (int)enumPolizaFormatoBase.MovimientosCaja:
                    if (esSegundaPoliza == false)
                    {
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tipo.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tipo.Clave";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroCliente.Etiqueta = "Tipo Caja";
                        txtFiltroCliente.PropiedadFiltroReporte = "cajaTipo.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";

                        txtFolio.Etiqueta = "Corte";
                        txtFolio.PropiedadFiltroReporte = "corte.Clave";
                    }

                    txtSerie.Text = "";
                    txtSerie.IsEnabled = false;
                    cboEstadoComprobante.SelectedId = 0;
                    cboEstadoComprobante.Text = "";
                    cboEstadoComprobante.IsEnabled = false;

                    break;
                // Supplier payments blank the voucher-type and serie columns and disable those
                // boxes. Folio filters the payment movement.
                case (int)enumPolizaFormatoBase.PagoProveedores:
                    if (esSegundaPoliza == false)
                    {
                        txtFiltroTipoCom.PropiedadFiltroReporte = "";
                        txtFiltroTipoCom.Etiqueta = "";
                        txtFiltroTipoCom.IsEnabled = false;
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtSerie.Etiqueta = "Serie";
                        txtSerie.PropiedadFiltroReporte = "";
                        txtSerie.IsEnabled = false;
                        txtFolio.Etiqueta = "Folio Pago";
                        txtFolio.PropiedadFiltroReporte = "movPagCXP.Folio";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";

                        cboEstadoComprobante.IsEnabled = false;
                    }
                    break;
                // In this variant the serie box filters the entry-voucher folio and the folio box
                // filters the payment movement.
                case (int)enumPolizaFormatoBase.PagoProveedoresGastos:
                    if (esSegundaPoliza == false)
                    {
                        txtFiltroTipoCom.PropiedadFiltroReporte = "";
                        txtFiltroTipoCom.Etiqueta = "";
                        txtFiltroTipoCom.IsEnabled = false;
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtSerie.Etiqueta = "Folio Comprobante Entrada";
                        txtSerie.PropiedadFiltroReporte = "mpcxcd.Folio";
                        txtFolio.Etiqueta = "Folio Pago";
                        txtFolio.PropiedadFiltroReporte = "mov.Folio";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";
                    }
                    break;
                case (int)enumPolizaFormatoBase.DevoluciónVenta:
                    if (esSegundaPoliza == false)
                    {
                        this.txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";

                        txtSerie.PropiedadFiltroReporte = "v.Serie";
                        txtFolio.PropiedadFiltroReporte = "v.Folio";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "proveedor.Clave";

                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                    }
                    break;
                // This is the only module that shows the article-category filter and gives it a
                // column.
                case (int)enumPolizaFormatoBase.FacturaVentasCategoria:
                    if (esSegundaPoliza == false)
                    {
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtSerie.PropiedadFiltroReporte = "v.Serie";
                        txtFolio.PropiedadFiltroReporte = "v.Folio";
                        txtFiltroCliente.PropiedadFiltroReporte = "cliente.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";
                        cboEstadoComprobante.PropiedadFiltroReporte = "v.Estado";
                        txtFiltroCategoriaArtículo.PropiedadFiltroReporte = "cat.Clave";
                        txtFiltroCategoriaArtículo.Visibility = Visibility.Visible;
                    }

                    chkNoMostrarFacturasEnrojo.IsEnabled = chkSoloFacturasCanceRojo.IsEnabled = true;
                    break;
                // Generic income and expense filter only by company, branch and voucher type. The
                // continuation type filter gets no column, and the other boxes get blank columns
                // and are disabled.
                case (int)enumPolizaFormatoBase.IngresosEgresosGenericos:
                    if (esSegundaPoliza == false)
                    {
                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "moneda.Clave";
                        txtSerie.PropiedadFiltroReporte = "";
                        txtSerie.IsEnabled = false;
                        txtFolio.PropiedadFiltroReporte = "";
                        txtFolio.IsEnabled = false;
                        txtFiltroCliente.PropiedadFiltroReporte = "";
                        txtFiltroCliente.IsEnabled = false;
                        txtFiltroMoneda.PropiedadFiltroReporte = "";
                        txtFiltroMoneda.IsEnabled = false;
                        cboEstadoComprobante.PropiedadFiltroReporte = "";
                        txtFiltroCategoriaArtículo.PropiedadFiltroReporte = "";
                        txtFiltroCategoriaArtículo.IsEnabled = false;
                        txtFiltroCategoriaArtículo.Visibility = Visibility.Collapsed;
                    }
                    break;
                // Initial and physical inventory share one setup with their own aliases and a
                // supplier filter.
                case (int)enumPolizaFormatoBase.InventarioInicial:
                case (int)enumPolizaFormatoBase.InventarioFisico:
                    if (esSegundaPoliza == false)
                    {
                        this.txtSerie.PropiedadFiltroReporte = "c.Serie";
                        this.txtFolio.PropiedadFiltroReporte = "c.Folio";
                        txtEmp.PropiedadFiltroReporte = "emp.Clave";
                        txtSuc.PropiedadFiltroReporte = "suc.Clave";

                        txtFiltroTipoCom.PropiedadFiltroReporte = "tc.Clave";
                        this.txtTiposComprobantesSegundaPoliza.PropiedadFiltroReporte = "tc.Clave";
                        txtFiltroMoneda.PropiedadFiltroReporte = "m.Clave";
                        txtFiltroCliente.Etiqueta = "Proveedor";
                        txtFiltroCliente.PropiedadFiltroReporte = "p.Clave";
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Opens the definition catalog. After it closes, the list is reloaded and copied into the
        /// continuation combo, and the previously selected id is reselected and reloaded so catalog
        /// edits appear in the form. With nothing selected, it only refocuses the combo.
        /// </summary>
        private void AbrirCatalogoPolizasGenerar()
        {
            var ventana = new ctrlPolizaGenerar(false);
            ventana.Closed += (s, a) =>
            {
                var idSeleccionado = cboPoliza.SelectedId;

                cboPoliza.Recargar("entidad.EsPolizaCheque = false and entidad.Visible = true", (ss, aa) =>
                    {
                        cboPolizaContinuacion.ItemsSource = cboPoliza.ItemsSource;

                        if (idSeleccionado > 0)
                            BuscarPolizaCargar(cboPoliza.SelectedId = (int)idSeleccionado);
                        else
                            cboPoliza.Foco();
                    });
            };
            ventana.Show();
        }

        /// <summary>
        /// Generation entry point. Focus first moves to the page so the control being edited loses
        /// focus. The work then runs in a 500 ms one-shot timer, which also collapses repeated
        /// triggers.
        /// </summary>
        private void Imprimir()
        {
            PaginaBase.Focus();

            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (ss, aa) =>
                {
                    // A server request already in flight makes this call do nothing.
                    if (_imprimiendo == false)
                    {
                        // The number is required for every format except 1. The alert text comes
                        // from the field's own help text.
                        if (string.IsNullOrEmpty(txtNumeroPoliza.Text) && cboFormatoPolizaGenerar.SelectedId != 1)
                        {
                            CajaAlerta.Mostrar(txtNumeroPoliza.TextoAyuda, enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                            {
                                txtNumeroPoliza.Foco();
                            });
                            return;
                        }

                        // Both range dates and the poliza date default to today only when both
                        // range dates are empty.
                        if (txtFechaInicio.Fecha == null && txtFechaFin.Fecha == null)
                        {
                            txtFechaInicio.Fecha = DateTime.Today;
                            txtFechaFin.Fecha = DateTime.Today;
                            txtFechaPoliza.Fecha = DateTime.Today;
                        }

                        // Content 1 is the totals-by-account option built in CargarCombos.
                        if (cboContenido.SelectedId == 0)
                            cboContenido.SelectedId = 1;

                        // A module is required, because it decides what the server generates.
                        if (cboModulo.SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe de indicar el módulo a generar.", VelleLio.Silverlight.Controls.enumTipoAlerta.Atencion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                            {
                                cboPoliza.Foco();
                            });

                            return;
                        }

                        string where = string.Empty;
                        string whereSegundaPoliza = string.Empty;
                        string rangoFecha = string.Empty;
                        // The two control lists differ only in the third entry: the main list uses
                        // txtFiltroTipoCom and the second uses txtTiposComprobantesSegundaPoliza.
                        // The two where clauses therefore differ only in the voucher-type
                        // condition.
                        var campos = new List<object>();
                        var campos2 = new List<object>();

                        campos.Add(txtEmp);
                        campos.Add(txtSuc);
                        campos.Add(txtFiltroTipoCom);
                        campos.Add(txtSerie);
                        campos.Add(txtFolio);
                        campos.Add(cboEstadoComprobante);
                        campos.Add(txtFiltroCliente);
                        campos.Add(txtFiltroMoneda);
                        campos.Add(txtFiltroCategoriaArtículo);

                        campos2.Add(txtEmp);
                        campos2.Add(txtSuc);
                        campos2.Add(txtTiposComprobantesSegundaPoliza);
                        campos2.Add(txtSerie);
                        campos2.Add(txtFolio);
                        campos2.Add(cboEstadoComprobante);
                        campos2.Add(txtFiltroCliente);
                        campos2.Add(txtFiltroMoneda);
                        campos2.Add(txtFiltroCategoriaArtículo);

                        var _Campo = new ServiciosImpresionGenerica();
                        // Each call fills a where string from its control list with alias v. The
                        // second call overwrites rangoFecha, and the range sent to the server is
                        // taken from the poliza date instead.
                        _Campo.ObtenerFiltros(out where, out rangoFecha, "v", "", "", campos, true);
                        _Campo.ObtenerFiltros(out whereSegundaPoliza, out rangoFecha, "v", "", "", campos2, true);
                        _Campo.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);

                        // Parameters for the server or the electronic window. Dates are sent as
                        // yyyyMMdd strings, and an empty poliza number is sent as 0.
                        var parametros = new rptGenerarPolizaBaseUI
                        {
                            FechaInicioRender = txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                            FechaFinRender = txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),                            
                            Contenido = cboContenido.SelectedId,
                            idModuloGenerar = cboModulo.SelectedId,
                            TipoPoliza = cboTipoPoliza.Text,
                            NumeroPoliza = string.IsNullOrEmpty(txtNumeroPoliza.Text) ? 0 : Convert.ToInt32(txtNumeroPoliza.Text),
                            FechaPolizaRender = txtFechaPoliza.Fecha.Value.ToString("yyyyMMdd"),
                            ConceptoGeneral = txtConceptoGeneralPoliza.Text,
                            ConceptoRenglon = txtConceptoRenglon.Text,
                            idFormato = cboFormatoPolizaGenerar.SelectedId,
                            ContabilizarEmpresaSucursal = chkContabilizarEmpresaSucursal.IsChecked,
                            FiltroTipoComprobante = txtFiltroTipoCom.Text,
                            IdPolizaSiguiente = cboPolizaContinuacion.SelectedId,
                            Where = where,
                            IdPolizaGenerar = cboPoliza.SelectedId,
                            TipoMovimiento = cboTipoMovimiento.SelectedId,
                            FiltroCodigoContable = txtFiltroCuentaContable.Text,
                            RangoFecha = _Campo.ObtenerRangoFechas(txtFechaPoliza.Fecha, txtFechaPoliza.Fecha),
                            WhereSegundaPoliza = whereSegundaPoliza,
                            ConsolidarCuentas = chkConsolidarCuentas.IsChecked,
                            SoloFacturasEnRojo = chkSoloFacturasCanceRojo.IsChecked,
                            NoMostrarFacturasEnRojo = chkNoMostrarFacturasEnrojo.IsChecked,
                            
                            Empresa = txtEmp.Text,
                            Sucursal = txtSuc.Text,

                            Serie = txtSerie.Text,
                            Folio = txtFolio.Text,
                            Cliente = txtFiltroCliente.Text,
                            Moneda = txtFiltroMoneda.Text,
                            IdEstado = cboEstadoComprobante.SelectedId,
                        };

                        // Format 1 does not call the generation service here. It opens the
                        // electronic accounting window with company and branch from the
                        // connection, and year and month taken from the end date.
                        if (cboFormatoPolizaGenerar.SelectedId == 1)
                        {
                            var numero = 0;

                            // TryParse leaves 0 when the number is empty or not numeric, because
                            // the number is optional for this format.
                            int.TryParse(txtNumeroPoliza.Text, out numero);

                            var parametros2 = new rptGenerarPolizaUI
                            {
                                IdEmpresa = Principal.DatosConexion.idEmpresa,
                                IdSucursal = Principal.DatosConexion.idSucursal,
                                FechaPoliza = txtFechaFin.Fecha.Value,
                                Concepto = txtConceptoGeneralPoliza.Text,
                                ConceptoRenglon = txtConceptoRenglon.Text,
                                Parametros = parametros,
                                TipoPolizaId = cboTipoPoliza.SelectedId,
                                NumeroPoliza = numero,
                                Anio = txtFechaFin.Fecha.Value.Year,
                                Mes = txtFechaFin.Fecha.Value.Month,
                                PolizaDia = false,
                                PolizaEjercicio = true,
                                FiltroEmpresa = txtEmp.Text,
                                FiltroSucursal = txtSuc.Text,
                            };

                            var ventana2 = new GeneracionPolizaContabilidadElectronica(parametros2, parametros, Principal, enumTipoGeneracionPoliza.GeneracionPoliza);
                            ventana2.Show();

                            // The form DataContext (the rptPolizaGenerar restored by
                            // CargarUltimoTeclado) is saved as JSON right away, so the next visit
                            // restores these values.
                            var ultimoRegistro = ((FrameworkElement)LayoutRoot_Fuente).DataContext;

                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ultimoRegistro), NombreUltltimaImpresion);
                        }
                        else
                        {
                            // Every other format is generated on the server. The flag and busy
                            // indicator block further triggers until the response arrives.
                            _imprimiendo = true;

                            busy_generacion_polizas.IsBusy = true;

                            var ajax = new AjaxRequest();
                            ajax.Uri = "Contabilidad/GenerarPoliza";
                            // The parameter object is sent as JSON and Base64-encoded in a single
                            // "parametros" value.
                            ajax.Params = new Dictionary<string, object> { { "parametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(parametros)) } };
                            ajax.AjaxResponse = (s, a) =>
                                {
                                    // Both guards are reset before the error check, so a failed
                                    // request does not leave generation locked.
                                    busy_generacion_polizas.IsBusy = false;
                                    _imprimiendo = false;

                                    if (a.Error == null)
                                    {
                                        var resultado = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);

                                        if (resultado.success)
                                        {
                                            // The report viewer is opened before the download URL
                                            // is built.
                                            VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);

                                            if (cboFormatoPolizaGenerar.SelectedId > 0)
                                            {
                                                // Format 4 uses the path returned in message. Other
                                                // formats use "Poliza/" plus
                                                // ObtenerNombreArchivoPoliza plus ".zip", for
                                                // example "Poliza/yyyyMMdd Diario 15 Ventas.zip" for
                                                // type Diario, number 15 and definition Ventas.
                                                var url = Tools.ServerUri() + (cboFormatoPolizaGenerar.SelectedId == 4 ? resultado.message : ("Poliza/" + ObtenerNombreArchivoPoliza() + ".zip"));

                                                // With a configuration loaded, the URL opens only if
                                                // Descargar is set. Without a configuration it
                                                // always opens.
                                                if (_config != null)
                                                {
                                                    if (_config.Descargar)
                                                    {
                                                        var webBrowser1 = HtmlPage.Window;

                                                        webBrowser1.Invoke("open", url);
                                                    }
                                                }
                                                else
                                                {
                                                    var webBrowser1 = HtmlPage.Window;

                                                    webBrowser1.Invoke("open", url);
                                                }                                                                                               
                                            }

                                            if (_config != null)
                                            {
                                                var lista = resultado.Lista;

                                                // When the configuration has TipoBaseDatos 1, an
                                                // Access path and a non-empty Lista, the page's
                                                // GrabarPolizaAccess JavaScript function receives
                                                // the path Base64-encoded, with backslashes replaced
                                                // by ¬, along with the list.
                                                if (_config.TipoBaseDatos == 1 && !string.IsNullOrEmpty(_config.RutaAccess) && !string.IsNullOrEmpty(lista))
                                                {
                                                    var webBrowser1 = HtmlPage.Window;

                                                    webBrowser1.Invoke("GrabarPolizaAccess", Security.Base64Encode(_config.RutaAccess.Replace("\\", "¬")), lista);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When the server reports failure, its message is
                                            // shown and focus returns to the poliza combo.
                                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (s2, a2) =>
                                            {
                                                cboPoliza.Foco(0);
                                            });
                                        }
                                    }
                                    
                                    // The form state is saved after every response, including
                                    // failures and request errors.
                                    var ultimoRegistro2 = ((FrameworkElement)LayoutRoot_Fuente).DataContext;

                                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ultimoRegistro2), NombreUltltimaImpresion);
                                };
                            ajax.Request();
                        }
                    }
                });
        }

        /// <summary>
        /// Requests the settings for the current user. An empty response leaves _config unchanged,
        /// so a previous value or null remains.
        /// </summary>
        private void BuscarConfiguracionPorUsuario()
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Contabilidad/ObtenerConfiguracion";
            ajax.Params = new Dictionary<string, object> { { "idUsuario", Principal._datosConexion.idUsuario } };
            ajax.AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _config = (ConfiguracionPoliza)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPoliza), a.Result);
                    }
                };
            ajax.Request();
        }

        /// <summary>
        /// Writes a downloaded stream to the path from ObtenerRutaDescargar and skips the write
        /// when that path is empty. File.Create then Close creates or truncates the file first. The
        /// whole text is read and written with WriteLine, so one newline is appended. Any exception
        /// is shown in an alert instead of propagating.
        /// </summary>
        private void GrabarArchivoCliente(System.Net.OpenReadCompletedEventArgs e)
        {
            try
            {
                using (var reader = e.Result)
                {
                    var rutaDescargar = ObtenerRutaDescargar();

                    if (!string.IsNullOrEmpty(rutaDescargar))
                    {
                        var streamReader = new System.IO.StreamReader(reader);

                        var fileStream = System.IO.File.Create(rutaDescargar);
                        fileStream.Close();

                        var streamWriter = new System.IO.StreamWriter(rutaDescargar);
                        streamWriter.WriteLine(streamReader.ReadToEnd());

                        streamWriter.Close();                        
                    }
                }
            }
            catch (Exception ex)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, null);
            }
        }

        /// <summary>
        /// Builds the folder from the configuration, a backslash, then NombreArchivo (or the poliza
        /// file name when NombreArchivo is empty), then ".txt". If the folder does not exist, it
        /// alerts and returns an empty string.
        /// </summary>
        private string ObtenerRutaDescargar()
        {
            var ruta = "";

            if (System.IO.Directory.Exists(_config.Ruta))
            {
                return _config.Ruta + "\\" + (string.IsNullOrEmpty(_config.NombreArchivo) ? ObtenerNombreArchivoPoliza() : _config.NombreArchivo) + ".txt";
            }
            else
            {
                CajaAlerta.Mostrar("No se encontro la ruta: " + _config.Ruta + ", no se guardo el archivo.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, null);
                return ruta;
            }
        }

        /// <summary>
        /// Sets the general concept to a prefix followed by the formatted date range. The prefix is
        /// _poliza.ConceptoGeneral when a definition is loaded, otherwise the combo text. Because
        /// the prefix comes from the stored value each time, repeated date changes replace the
        /// range instead of appending another one. Nothing happens unless both dates are set.
        /// </summary>
        private void AsignarConceptoGeneralPoliza()
        {
            var serv = new ServiciosImpresionGenerica();

            if (this.txtFechaInicio.Fecha != null && this.txtFechaFin.Fecha != null)
            {
                var rango = serv.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha);

                if (this._poliza != null)
                    this.txtConceptoGeneralPoliza.Text = string.Format("{0}{1}", this._poliza.ConceptoGeneral, rango);
                else
                    this.txtConceptoGeneralPoliza.Text = string.Format("{0}{1}", this.cboPoliza.Text, rango);
            }
        }

        /// <summary>
        /// Joins the poliza date as yyyyMMdd, the type text, the number and the definition name
        /// with single spaces. This name is used for the zip URL and the default text file name.
        /// </summary>
        private string ObtenerNombreArchivoPoliza()
        {
            return string.Format("{0} {1} {2} {3}", this.txtFechaPoliza.Fecha.Value.ToString("yyyyMMdd"),
                this.cboTipoPoliza.Text, this.txtNumeroPoliza.Text, this.cboPoliza.Text);
        }

        #region Carga combos de Informacion Poliza
        /// <summary>
        /// Fetches a definition by id. On success it stores the definition in _poliza or _poliza2,
        /// then either applies it through CargarConfigurarPoliza or passes it to callBack as the
        /// sender. A result with success false is ignored without a message.
        /// </summary>
        private void BuscarPolizaCargar(int idPolizaGenerar, EventHandler callBack = null, bool esPoliza2 = false)
        {
            var salida = new AjaxRequest();
            salida.Uri = "Contabilidad/BuscarPolizaGenerar";
            salida.Params = new Dictionary<string, object> { { "idPoliza", idPolizaGenerar } };
            salida.AjaxResponse = (s, a) =>
                {
                    var info = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                    if (info.success)
                    {
                        var item = (PolizaGenerar)JsonManager.ConvertJsonToObject(typeof(PolizaGenerar), info.message);

                        if (esPoliza2)
                            _poliza2 = item;
                        else
                            _poliza = item;

                        if (callBack == null)
                            CargarConfigurarPoliza(item);
                        else
                            callBack(item, new EventArgs());
                    }
                };
            salida.Request();
        }

        /// <summary>
        /// Copies a loaded definition into the form, applies the format rules, remaps the filters
        /// for its module, and then loads the continuation list and any stored continuation poliza.
        /// </summary>
        private void CargarConfigurarPoliza(PolizaGenerar poliza)
        {
            if (poliza.Modulo != null)
                cboModulo.SelectedId = poliza.Modulo.Id;
            else
                cboPoliza.SelectedId = 0;

            if (poliza.TipoPoliza != null)
                cboTipoPoliza.SelectedId = poliza.TipoPoliza.Id;

            txtNumeroPoliza.Text = poliza.NumeroPoliza.ToString();

            txtConceptoGeneralPoliza.Text = poliza.ConceptoGeneral;

            txtConceptoRenglon.Text = poliza.ConceptoRenglon;
            
            // A definition without a format leaves the combo at 0, which also makes the number
            // mandatory.
            cboFormatoPolizaGenerar.SelectedId = (poliza.FormatoPoliza != null ? poliza.FormatoPoliza.Id : 0);

            chkPolizaDia.Visibility = cboFormatoPolizaGenerar.SelectedId == 2 ? Visibility.Visible : Visibility.Collapsed;

            txtNumeroPoliza.EsObligatorio = cboFormatoPolizaGenerar.SelectedId != 1;

            chkContabilizarEmpresaSucursal.IsChecked = poliza.ContabilizarEmpresaSucursal;

            txtFiltroTipoCom.Text = poliza.FiltroTipoComprobante;

            // Content defaults to totals by account when the restored state has none.
            if (cboContenido.SelectedId == 0)
                cboContenido.SelectedId = 1;

            // The concept is derived from the dates only when the definition has none. Otherwise
            // the stored concept is kept.
            if (string.IsNullOrEmpty(poliza.ConceptoGeneral))
                AsignarConceptoGeneralPoliza();

            txtFiltroTipoCom.Text = poliza.FiltroTipoComprobante;

            // The serie is overwritten only when the definition has one; otherwise the restored
            // value remains.
            if (!string.IsNullOrEmpty(poliza.Serie))
                txtSerie.Text = poliza.Serie;

            // Filter mapping runs after the fields are filled, so module-specific clearing such as
            // Movimientos applies to the final values.
            ResetearPropiedades(poliza.Modulo.Clave);

            cboPolizaContinuacion.SelectedId = 0;
            // Reloads the continuation list without the current definition. If a continuation is
            // stored, it is selected, its mapping is applied in second-poliza mode, and the
            // selection handler is called directly to load it.
            cboPolizaContinuacion.Recargar("entidad.Id != " + cboPoliza.SelectedId, (s, a) =>
                {
                    if (poliza.PolizaSiguiente != null)
                    {
                        cboPolizaContinuacion.SelectedId = poliza.PolizaSiguiente.Id;

                        ResetearPropiedades(poliza.PolizaSiguiente.Modulo.Clave, true);

                        cboPolizaContinuacion_ElementoSeleccionado(null, new EventArgs());

                        chkConsolidarCuentas.IsEnabled = true;
                    }

                    // Focus ends on the start date whether or not a continuation exists.
                    this.txtFechaInicio.Foco();
                });
        }
        #endregion

        #endregion

        #region Carga Controles
        /// <summary>
        /// Fills the three fixed combos. Their ids are what Imprimir sends: content 1 or 2,
        /// movement 1 Cargo or 2 Abono, state 1 Vigente or 2 Cancelado.
        /// </summary>
        private void CargarCombos()
        {
            #region Contenido
            var contenido = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            contenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "A totales por Código Contable", Nombre = "A totales por Código Contable", ClaveNombre = "A totales por Código Contable" });
            contenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "A detalle por Comprobante", Nombre = "A detalle por Comprobante", ClaveNombre = "A detalle por Comprobante" });
            cboContenido.ItemsSource = contenido;
            #endregion

            #region Movimientos de cuentas
            var listaMovimiento = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            listaMovimiento.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Cargo", Nombre = "Cargo", ClaveNombre = "Cargo" });
            listaMovimiento.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Abono", Nombre = "Abono", ClaveNombre = "Abono" });
            cboTipoMovimiento.ItemsSource = listaMovimiento;
            #endregion

            #region Estado del comprobante
            var estadoComprobantes = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            estadoComprobantes.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Vigente", Nombre = "Vigente", ClaveNombre = "Vigente" });
            estadoComprobantes.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Cancelado", Nombre = "Cancelado", ClaveNombre = "Cancelado" });
            cboEstadoComprobante.ItemsSource = estadoComprobantes;
            #endregion
        }

        /// <summary>
        /// Appends an item to a combo and creates the list when ItemsSource is null. An existing
        /// source is cast to ListaConsultaGenerica.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }

        private void ActivarCasillas(ctrlCatalogoGenerico ctaBan, ComboText cbo)
        {

        }
        #endregion

        #region Mostrar VentanasChildUI
        /// <summary>
        /// Opens the accounting entries popup for a poliza. When it closes, the grid's current row
        /// is selected again with the given flags.
        /// </summary>
        private void MostrarVentanaAsientosContables(int idPoliza, ctrlGrid grid, string nombrePoliza)
        {
            var ventana = new PopupAsientoContablePoliza(idPoliza , nombrePoliza, false);
            ventana.Closed += (s, a) =>
            {
                grid.SeleccionarRenglon(grid.IndiceSeleccionado, false, false, false, false, true);
            };
            ventana.Show();
        }
        #endregion

        #region Teclado
        /// <summary>
        /// Restores the saved state for the current selection, or defaults to today's dates,
        /// content 1 and no consolidation when nothing is stored. IdPolizaGenerar is always set to
        /// the current selection, so a restored file cannot change which definition is selected.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var idSeleccionado = cboPoliza.SelectedId;

            var ultimoRegistro = IsolatedStorage.LeerArchivo(NombreUltltimaImpresion);

            var ultimoRegistroRender = new rptPolizaGenerar();
            if (!string.IsNullOrEmpty(ultimoRegistro))
            {
                ultimoRegistroRender = (rptPolizaGenerar)JsonManager.ConvertJsonToObject(typeof(rptPolizaGenerar), ultimoRegistro);
                ((FrameworkElement)LayoutRoot_Fuente).DataContext = ultimoRegistroRender;
            }
            else
            {
                ultimoRegistroRender.ConsolidarCuentas = false;
                ultimoRegistroRender.FechaInicio = DateTime.Today;
                ultimoRegistroRender.FechaFin = DateTime.Today;
                ultimoRegistroRender.FechaPoliza = DateTime.Today;
                ultimoRegistroRender.IdContenido = 1;
            }

            ultimoRegistroRender.IdPolizaGenerar = idSeleccionado;
            ((FrameworkElement)LayoutRoot_Fuente).DataContext = ultimoRegistroRender;
            // Consolidation is enabled only when the restored state had it checked. Loading a
            // continuation poliza enables it later.
            chkConsolidarCuentas.IsEnabled = ultimoRegistroRender.ConsolidarCuentas;
        }
        #endregion

        #region Funciones
        /// <summary>
        /// Starts an asynchronous download from a relative or absolute URL.
        /// client_OpenReadCompleted handles completion and writes the file through
        /// GrabarArchivoCliente.
        /// </summary>
        private void DescargarPoliza(string url)
        {
            var webclient = new System.Net.WebClient();

            var uri = new Uri(url, UriKind.RelativeOrAbsolute);

            webclient.OpenReadCompleted += new System.Net.OpenReadCompletedEventHandler(client_OpenReadCompleted);
            webclient.OpenReadAsync(uri);
        }
        #endregion
        #endregion
    }
}
