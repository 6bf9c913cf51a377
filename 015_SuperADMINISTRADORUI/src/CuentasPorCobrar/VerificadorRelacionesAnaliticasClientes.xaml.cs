/*
 * Collects filters and options for an analytic-relations balance report in two modes: receivables
 * by customer when tipo is 1, and payables by supplier when tipo is 2. The constructor adapts the
 * controls to the mode and wires the key-driven lookups. The Loaded handler runs once; it wires
 * the toolbar and checkboxes, fills the combos, restores the last used settings from isolated
 * storage into LayoutRoot_Fuente.DataContext, and fetches the user's configuration and
 * permissions. Imprimir validates the month and year fields, builds a filter condition and sends
 * one of two requests. On a response it opens the report viewer and saves the settings under
 * NOMBRE_ARCHIVO, which CargarUltimoTeclado reads back the next time the page loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;

//Controles basicos
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using C1.Silverlight.Images;
using Microsoft.Maps.MapControl;
using System.ServiceModel;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class VerificadorRelacionesAnaliticasClientes : PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// Isolated-storage file name used both to save and to restore the report settings; the
        /// constructor switches it to the supplier name in payables mode, so each mode keeps its
        /// own saved settings.
        /// </summary>
        private string NOMBRE_ARCHIVO = "RELACIONANALITICA_CLIENTE";
        /// <summary>
        /// Set at the end of the first Loaded pass so the wiring in the Loaded handler is not
        /// repeated when Loaded fires again.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Filled from the fourth pipe-separated field of the permissions response; when true, the
        /// consolidation checkbox is checked on load.
        /// </summary>
        private bool _consolidado;
        /// <summary>
        /// Guard against overlapping print requests: set when Imprimir starts, and cleared in each
        /// alert callback and each response handler.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Report mode: 2 means payables/suppliers, and any other value takes the
        /// receivables/customers branches of the if statements, although some handlers test
        /// explicitly for 1.
        /// </summary>
        private int Tipo;
        /// <summary>
        /// Holds the configuration deserialized by BuscarConfiguracionPorUsuario; it stays null if
        /// the server returns an empty result.
        /// </summary>
        ConfiguracionDiot _config;

        //Principal
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        /// <summary>
        /// Like PaginaBase, this is resolved through AdministradorPersistencia.ObtenerPadre on
        /// every access rather than cached.
        /// </summary>
        Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }
        /// <summary>
        /// Depends on PaginaBase being resolvable, so it is only used from the Loaded handler
        /// onward.
        /// </summary>
        BarraBotones Barra { get { return PaginaBase.ObtenerBarraBotones(); } }
        #endregion
        /// <summary>
        /// Configures the page for the given mode before it is shown. The constructor null-checks
        /// PaginaBase, while the Loaded handler uses it directly.
        /// </summary>
        public VerificadorRelacionesAnaliticasClientes(int tipo)
        {
            InitializeComponent();
            _imprimiendo = false;
            Tipo = tipo;
            // Payables mode hides the customer-only controls (credit limit, its comparison
            // checkboxes, seller filter, no-employees option). It repoints each filter at the
            // payables properties and shows the supplier-invoice filter and the DIOT option.
            if (tipo == 2)
            {
                txtLimiteCredito.Visibility = chkMenor.Visibility = chkIgual.Visibility = chkMayor.Visibility = Visibility.Collapsed;
                txtFiltroVendedor.Visibility = Visibility.Collapsed;
                chkSinEmpleados.Visibility = Visibility.Collapsed;
                // The text-file link becomes visible only after a DIOT print completes, and
                // clicking it downloads the file.
                lblArchivoTexto.Hipervinculo_onClick += new EventHandler(lblArchivoTexto_Hipervinculo_onClick);

                NOMBRE_ARCHIVO = "RELACIONANALITICA_PROVEEDOR";
                if (PaginaBase != null)
                {
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Saldos de Cuentas por Pagar";
                }
                txtNombreReporte.TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: RELACIÓN ANALÍTICA DE PROVEEDORES.";
                // These property paths are what ServiciosImpresionGenerica.ObtenerFiltros uses to
                // build the filter condition in Imprimir, so they must match the payables entity
                // graph.
                txtFiltroEmpresa.PropiedadFiltroReporte = "det.MovimientoCXP.Empresa.Clave";
                txtFiltroSucursal.PropiedadFiltroReporte = "det.MovimientoCXP.Sucursal.Clave";
                txtFiltroCuenta.PropiedadFiltroReporte = "det.CXP.Clave";
                txtFiltroCliente.Etiqueta = "Proveedor";
                txtFiltroCliente.PropiedadFiltroReporte = "det.Proveedor.Clave";
                txtFiltroGrupoCliente.Etiqueta = "Grupo del Proveedor";
                txtFiltroGrupoCliente.PropiedadFiltroReporte = "det.Proveedor.Grupo.Clave";
                txtFiltroConcepto.PropiedadFiltroReporte = "det.ConceptoCargoAbonoCXP.Clave";
                txtFiltroFacturaProveedor.Visibility = Visibility.Visible;
                // Moves the supplier-invoice filter into its position in the layout, since it is
                // visible only in this mode.
                txtFiltroFacturaProveedor.Margin = new Thickness(32, 310, 0, 0);
                chkDiot.Visibility = Visibility.Visible;
            }
            else
            {

                // Receivables mode chains focus from the seller filter to the credit-limit box.
                // Moving forward out of the credit-limit box triggers a print, so Enter on the
                // last field launches the report.
                txtFiltroVendedor.ControlSiguiente = txtLimiteCredito;
                txtLimiteCredito.ControlAnterior = txtFiltroVendedor;
                txtLimiteCredito.OnControlAdelante += (s, a) =>
                {
                    Imprimir();
                };
            }
            this.Loaded += new RoutedEventHandler(RelacionesAnaliticasClientes_Loaded);
            // One lookup service is shared by all the key-down handlers below. Each handler passes
            // the pressed key, the entity type to search and the target filter box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0); };
            // Account, customer/supplier and concept lookups pick the entity type at key time
            // according to Tipo.
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => {
                if (Tipo == 2)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta, true, null, "Clave");
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuenta, true, null, "Clave");
                }
            };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => {
                if (Tipo == 2)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroCliente, true, null, "Clave");
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave");
                }
            };
            // The seller lookup only runs in receivables mode; in payables mode the box is
            // collapsed and key presses do nothing.
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => {
                if (Tipo == 1)
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave");
            };
            txtFiltroGrupoCliente.CajaTexto_KeyDown += (s, a) =>
            {
                // Group lookup passes "1" or "2" as the last argument depending on the
                // constructor's tipo, with an empty callback.
                if (tipo == 1)
                    sbg.FiltrarBusqueda(a.Key, typeof(Grupo), txtFiltroGrupoCliente, true, delegate(Object ss, EventArgs ee) { },
                    "Clave", 0,"1");
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(Grupo), txtFiltroGrupoCliente, true, delegate(Object ss, EventArgs ee) { },
                    "Clave", 0,"2");
            };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tipo == 2)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorPagar), txtFiltroConcepto, true, null, "Clave");
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorCobrar), txtFiltroConcepto, true, null, "Clave");
                }
            };
        }

        #region Eventos
        /// <summary>
        /// Performs the one-time wiring of the page once it is in the visual tree.
        /// </summary>
        void RelacionesAnaliticasClientes_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                // The help page and the title depend on the mode; the title set here replaces the
                // one assigned in the constructor.
                PaginaBase.AyudaPagina = Tipo == 1 ? "Ayuda03-18CuentasPorCobrar-Relaciones-Analiticas.htm" : "Ayuda06-14CuentasPorPagar-Relaciones-Analiticas-CxP.htm";
                PaginaBase.btnImprimir_onClick += (s, a) => { Imprimir(); };
                PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
                PaginaBase.Titulo = "Impresión";
                // Both Click and CambioSeleccion rerun chkAnualizar_Cambio, so mouse and non-mouse
                // selection changes both move the month fields.
                chkAnualizar.Click += (s, a) => { chkAnualizar_Cambio(); };
                chkAnualizar.CambioSeleccion += (s, a) => { chkAnualizar_Cambio(); };
                // The three comparison checkboxes act like radio buttons. Clicking the checked one
                // leaves it checked, and checking one clears the other two, so exactly one stays
                // selected after any click.
                chkMenor.Click += (s, a) =>
                {
                    if (!chkMenor.IsChecked)
                    {
                        chkMenor.IsChecked = true;
                    }
                    if (chkMenor.IsChecked == true)
                    {
                        chkIgual.IsChecked = chkMayor.IsChecked = false;
                    }
                };
                chkIgual.Click += (s, a) =>
                {
                    if (!chkIgual.IsChecked)
                    {
                        chkIgual.IsChecked = true;
                    }
                    if (chkIgual.IsChecked == true)
                    {
                        chkMenor.IsChecked = chkMayor.IsChecked = false;
                    }
                };
                chkMayor.Click += (s, a) =>
                {
                    if (!chkMayor.IsChecked)
                    {
                        chkMayor.IsChecked = true;
                    }
                    if (chkMayor.IsChecked == true)
                    {
                        chkMenor.IsChecked = chkIgual.IsChecked = false;
                    }
                };
                // The combos must be filled before CargarUltimoTeclado restores the saved
                // settings, because that method assigns SelectedId values that refer to these item
                // ids.
                CargarCombos();
                // Hides every navigation and editing button in the shared toolbar; only the
                // privileges button stays visible on this print-only page.
                Barra.MostrarBoton(enumTipoBoton.btnPrimero, false);
                Barra.MostrarBoton(enumTipoBoton.btnAvanzar, false);
                Barra.MostrarBoton(enumTipoBoton.btnCancelar, false);
                Barra.MostrarBoton(enumTipoBoton.btnModificar, false);
                Barra.MostrarBoton(enumTipoBoton.btnIr, false);
                Barra.MostrarBoton(enumTipoBoton.btnNuevo, false);
                Barra.MostrarBoton(enumTipoBoton.btnAnterior, false);
                Barra.MostrarBoton(enumTipoBoton.btnEliminar, false);
                Barra.MostrarBoton(enumTipoBoton.btnSalir, false);
                Barra.MostrarBoton(enumTipoBoton.btnUltimo, false);
                Barra.MostrarBoton(enumTipoBoton.btnGrabar, false);
                Barra.MostrarBoton(enumTipoBoton.btnImagen, false);
                Barra.MostrarBoton(enumTipoBoton.btnPrivilegios, true);
                Barra.btnConfiguracion_onClick += new System.EventHandler(Barra_btnConfiguracion_onClick);
                // Restores the saved settings first, then starts the configuration request, then
                // focuses the report title. The configuration result arrives later,
                // asynchronously.
                CargarUltimoTeclado();
                BuscarConfiguracionPorUsuario();
                txtNombreReporte.Foco();
                _cargo = true;

                // The predefined-print control gets a screen name per mode, the panel whose data
                // context holds the settings, and the settings type.
                ctrlPredefinidoImp.NombrePantalla = Tipo == 2 ? "RelacionesAnaliticasCXP" : "RelacionesAnaliticasCXC";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptRelacionAnalitica);

                // The callback runs after _consolidado is set from the permissions response and
                // checks consolidation only when the permission is granted.
                ObtenerPermisoUsuario((x, y) => { if (_consolidado) chkConsolidacion.IsChecked = _consolidado; });
            }
        }
        /// <summary>
        /// Opens the DIOT archive from the server's Diot folder in a new browser window through
        /// JavaScript eval, then hides the link until the next DIOT print.
        /// </summary>
        void lblArchivoTexto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            string uri = Tools.ServerUri();
            HtmlPage.Window.Eval("window.open(\"" + uri + "Diot/DEC_A29.zip\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
            lblArchivoTexto.Visibility = Visibility.Collapsed;
        }
        void Barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Opens the configuration popup with the arguments 1, 1 in both modes.
            PopupConfiguracionRelacionAnaliticaCXC f = new PopupConfiguracionRelacionAnaliticaCXC(1, 1);
            f.Show();
        }
        /// <summary>
        /// Fetches the DIOT configuration for the connected user; an empty response leaves _config
        /// unchanged.
        /// </summary>
        void BuscarConfiguracionPorUsuario()
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorPagar/ObtenerConfiguracionDiot",
                Params = new Dictionary<string, object>()
                {
                    {"idUsuario", Principal._datosConexion.idUsuario}
                },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _config=(ConfiguracionDiot)JsonManager.ConvertJsonToObject(typeof(ConfiguracionDiot),a.Result);                       
                    }
                }
            }.Request();
        }
        /// <summary>
        /// Validates the form and sends the report request; at most one run is in flight because of
        /// _imprimiendo.
        /// </summary>
        void Imprimir()
        {
            // Moves focus to the page before the delayed work reads the fields.
            PaginaBase.Focus();
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                int tiempo = 500;

                    // The checks and the request run inside a one-shot 500 ms timer after the
                    // focus change. Each failed check shows an alert and returns, and the alert's
                    // accept callback refocuses the field and clears _imprimiendo, so printing
                    // stays blocked until the alert is dismissed.
                    Tools.TimerUnaSolaVez(tiempo, delegate (Object ss, EventArgs aa)
                    {
                        string condicion = string.Empty;
                        string condicionAux = string.Empty;

                        if (string.IsNullOrEmpty(txtMes.Text))
                        {
                            CajaAlerta.Mostrar("Debe indicar el mes de inicio.",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object aaa, EventArgs bb)
                            {
                                txtMes.Foco();
                                _imprimiendo = false;
                            }, string.Empty);
                            return;
                        }

                        // The start month must be between 1 and 12. For example, "0" or "13" is
                        // rejected.
                        if (int.Parse(txtMes.Text) == 0 || int.Parse(txtMes.Text) > 12)
                        {
                            CajaAlerta.Mostrar("Debe indicar un numero de mes de inicio válido.",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object aaa, EventArgs bb)
                            {
                                txtMes.Foco();
                                _imprimiendo = false;
                            }, string.Empty);
                            return;
                        }

                        if (string.IsNullOrEmpty(txtAlMes.Text))
                        {
                            CajaAlerta.Mostrar("Debe indicar el mes fin.",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object aaa, EventArgs bb)
                            {
                                txtAlMes.Foco();
                                _imprimiendo = false;
                            }, string.Empty);
                            return;
                        }

                        // The end-month range check only runs when annualizing, because only then
                        // can the user edit the end month.
                        if (chkAnualizar.IsChecked == true)
                        {
                            if (int.Parse(txtAlMes.Text) == 0 || int.Parse(txtAlMes.Text) > 12)
                            {
                                CajaAlerta.Mostrar("Debe indicar un numero de mes fin válido.",
                                enumTipoAlerta.Informacion,
                                enumTipoSecuenciaBotones.Aceptar, delegate (object aaa, EventArgs bb)
                                {
                                    txtAlMes.Foco();
                                    _imprimiendo = false;
                                }, string.Empty);
                                return;
                            }
                        }




                        if (string.IsNullOrEmpty(txtAnio.Text))
                        {
                            CajaAlerta.Mostrar("Debe indicar el año.",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object aaa, EventArgs bb)
                            {
                                txtAnio.Foco();
                                _imprimiendo = false;
                            }, string.Empty);
                            return;
                        }

                        // The year must be nonzero and at least four characters long. For example,
                        // "24" is rejected even though it parses.
                        if (int.Parse(txtAnio.Text) == 0 || txtAnio.Text.Length < 4)
                        {
                            CajaAlerta.Mostrar("Debe indicar un numero año válido.",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object aaa, EventArgs bb)
                            {
                                txtAnio.Foco();
                                _imprimiendo = false;
                            }, string.Empty);
                            return;
                        }

                        // Compares the months numerically. For example, start 5 and end 3 is
                        // rejected, while start 5 and end 5 passes.
                        if (int.Parse(txtAlMes.Text) < int.Parse(txtMes.Text))
                        {
                            CajaAlerta.Mostrar("El mes fin no puede ser menor al mes de inicio.",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object aaa, EventArgs bb)
                            {
                                txtAlMes.Foco();
                                _imprimiendo = false;
                            }, string.Empty);
                            return;
                        }

                        condicion = "";
                        condicionAux = "";
                        // The filter controls passed to ObtenerFiltros produce condicion; the
                        // supplier-invoice filter is included only in payables mode.
                        List<object> parametros = new List<object>();
                        parametros.Add(txtFiltroEmpresa);
                        parametros.Add(txtFiltroSucursal);
                        parametros.Add(txtFiltroCuenta);
                        parametros.Add(txtFiltroConcepto);
                        parametros.Add(txtFiltroCliente);
                        parametros.Add(txtFiltroVendedor);
                        parametros.Add(txtFiltroGrupoCliente);
                        if (Tipo == 2)
                            parametros.Add(txtFiltroFacturaProveedor);
                        ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                        sig.ObtenerFiltros(out condicion, out condicionAux, "VerificaMovtosCxC", "", "", parametros, true, "", "", false, 0, "", false, false, false);
                        // In receivables mode this appends a clause that keeps only customers with
                        // no payroll code (null or empty CodigoNomina).
                        if (chkSinEmpleados.IsChecked == true && Tipo == 1)
                        {
                            condicion += " and (det.Cliente.CodigoNomina is null or det.Cliente.CodigoNomina = '') ";
                        }

                        string strOrdenadoPrimero = cboOrdenadoPrimero.SelectedId.ToString();
                        string strOrderPor = cboOrdenadoPrimeroPor.SelectedId.ToString();

                        // The parameter array is positional: the endpoint sees the values only by
                        // their order, so inserting or reordering entries shifts every later
                        // value. Anualizar and both page-break flags are lowercased, while the
                        // later flags keep the "True"/"False" casing of ToString.
                        string[] parametrosImp = new string[] { 
                        txtNombreReporte.Text, strOrderPor, chkAnualizar.IsChecked.ToString().ToLower(), txtMes.Text, txtAlMes.Text, condicion, cboContenido.SelectedId.ToString(),
                        chkSaltoCuenta.IsChecked.ToString().ToLower(), chkSaltoSucursal.IsChecked.ToString().ToLower(), txtAnio.Text, strOrdenadoPrimero, chkDiot.IsChecked.ToString(),
                        chkConsolidacion.IsChecked.ToString(),chkNotasCreditoNegativas.IsChecked.ToString(),txtLimiteCredito.Text,chkMenor.IsChecked.ToString(),
                        chkIgual.IsChecked.ToString(),chkMayor.IsChecked.ToString(),txtFiltroCuenta.Text,chkPesos.IsChecked.ToString() };
                        busy_clientes_relaciones_analiticas.IsBusy = true;
                        // Receivables with totals content (ids 2 or 3 in cboContenido) sends the
                        // full settings object and returns. Every other combination falls through
                        // to the parameter-array request below.
                        if (cboContenido.SelectedId == 2 || cboContenido.SelectedId == 3)
                        {
                            if (Tipo == 1)
                            {
                                int Mes2 = 0;
                                // If the end month does not parse, this path uses 12.
                                if (!int.TryParse(txtAlMes.Text, out Mes2))
                                {
                                    Mes2 = 12;
                                }
                                // Writes the current form values into the object already bound to
                                // LayoutRoot_Fuente, so the same object is serialized for the
                                // request and saved for the next load.
                                rptRelacionAnalitica dataContext = ((rptRelacionAnalitica)this.LayoutRoot_Fuente.DataContext);
                                dataContext.StrWhere = condicion;
                                dataContext.NombreReporte = txtNombreReporte.Text;
                                dataContext.OrdenadoPrimero = cboOrdenadoPrimero.SelectedId;
                                dataContext.Orden = cboOrdenadoPrimeroPor.SelectedId;
                                dataContext.Contenido = cboContenido.SelectedId;
                                dataContext.OrdenadoDespuesPor = cboOrdenadoDespuesPor.SelectedId;
                                dataContext.Anualizado = chkAnualizar.IsChecked;
                                dataContext.Consolidacion = chkConsolidacion.IsChecked;
                                dataContext.SaltoEmpSuc = chkSaltoSucursal.IsChecked;
                                dataContext.NoMostrarEmpleados = chkSinEmpleados.IsChecked;
                                dataContext.NotasCreditoNegativo = chkNotasCreditoNegativas.IsChecked;
                                dataContext.SaltoGrupoClientes = chkSaltoCuenta.IsChecked;
                                dataContext.Empresa = txtFiltroEmpresa.Text;
                                dataContext.Sucursal = txtFiltroSucursal.Text;
                                dataContext.Mes = Convert.ToInt32(txtMes.Text);
                                dataContext.Mes2 = Mes2;
                                dataContext.Anio = txtAnio.Text;
                                dataContext.Cuenta = txtFiltroCuenta.Text;
                                dataContext.Concepto = txtFiltroConcepto.Text;
                                dataContext.Cliente = txtFiltroCliente.Text;
                                dataContext.GrupoCliente = txtFiltroGrupoCliente.Text;
                                dataContext.Vendedor = txtFiltroVendedor.Text;
                                // An empty credit-limit box is sent as 0.
                                dataContext.LimiteCredito = decimal.Parse(string.IsNullOrEmpty(txtLimiteCredito.Text) ? "0" : txtLimiteCredito.Text);
                                dataContext.Menor = chkMenor.IsChecked;
                                dataContext.Igual = chkIgual.IsChecked;
                                dataContext.Mayor = chkMayor.IsChecked;
                                // The settings are serialized to JSON and then Base64-encoded as
                                // the single strParametros argument.
                                string strParametros = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(dataContext);
                                new AjaxRequest()
                                {
                                    Uri = "CuentasPorCobrar/ObtenerRelacionesAnaliticas",
                                    Params = new Dictionary<string, object>()
                            {
                                {"strParametros",VelleLio.Silverlight.Base.Security.Base64Encode(strParametros)}
                            },
                                    AjaxResponse = (s, a) =>
                                    {
                                        // Both outcomes release the print guard and the busy
                                        // indicator before the result is checked.
                                        _imprimiendo = false;
                                        busy_clientes_relaciones_analiticas.IsBusy = false;
                                        ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                        // The viewer opens and the settings are saved only when
                                        // the server reports success; otherwise the server's
                                        // message is shown in an error alert.
                                        if (res.success)
                                        {
                                            Tools.AbrirVisualizadorReporte(true);
                                            IsolatedStorage.GrabarArchivo(strParametros, NOMBRE_ARCHIVO);
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar("Ocurrio un error al imprimir el reporte: " + res.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                                        }
                                    }
                                }.Request();
                                return;
                            }
                        }
                        new AjaxRequest()
                        {
                            // The endpoint is chosen by mode, and the positional parameter array
                            // is sent unchanged.
                            Uri = Tipo == 2 ? "CuentasPorPagar/GuardarParametrosRelacionesAnaliticasProveedores" : 
                                              "CuentasPorCobrar/GuardarParametrosRelacionesAnaliticasClientes",
                            Params = new Dictionary<string, object>()
                            {
                                {"parametros", parametrosImp}
                            },
                            AjaxResponse = (s, a) =>
                            {
                                _imprimiendo = false;
                                // After a DIOT print in payables mode, the link to download the
                                // text file is shown.
                                if(Tipo == 2 && chkDiot.IsChecked == true)
                                    lblArchivoTexto.Visibility = Visibility.Visible;
                                busy_clientes_relaciones_analiticas.IsBusy = false;
                                Tools.AbrirVisualizadorReporte(true);
                                // Saves whatever object currently sits in
                                // LayoutRoot_Fuente.DataContext as the restored settings for the
                                // next load; this handler does not check the response.
                                object dataContext = this.LayoutRoot_Fuente.DataContext;
                                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(dataContext), NOMBRE_ARCHIVO);
                            }
                        }.Request();
                    });


            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// The ids added here are the values Imprimir reads through SelectedId. For example,
        /// cboContenido ids 2 and 3 select the totals request in receivables mode.
        /// </summary>
        void CargarCombos()
        {
            AgregarItemCombo(cboOrdenadoPrimero, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimero, 2, "Ninguno");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, Tipo == 2 ? "Clave Proveedor" : "Clave Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, Tipo == 2 ? "Nombre Proveedor" : "Nombre Cliente");
            AgregarItemCombo(cboContenido, 1, "A Detalle (Muestra Relaciones Analíticas y Auxiliares por " + (Tipo == 2 ? "Proveedor)" : "Cliente)"));
            AgregarItemCombo(cboContenido, 2, "A Totales (Solo Relaciones Analíticas)");
            AgregarItemCombo(cboContenido, 3, "A Totales por Sucursal");
            AgregarItemCombo(cboOrdenadoDespuesPor, 1, "Ninguno");
            AgregarItemCombo(cboOrdenadoDespuesPor, 2, "Saldo Anterior");
            AgregarItemCombo(cboOrdenadoDespuesPor, 3, "Cargo");
            AgregarItemCombo(cboOrdenadoDespuesPor, 4, "Abono");
            AgregarItemCombo(cboOrdenadoDespuesPor, 5, "Saldo Actual");
        }
        /// <summary>
        /// Creates the combo's item list on first use, then appends an item whose Clave and
        /// ClaveNombre both carry the visible text.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }
            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }
        /// <summary>
        /// Sets defaults when no saved settings exist: totals content, the first ordering options,
        /// and the previous month in both month boxes.
        /// </summary>
        void CargarDatosIniciales()
        {
            int mes = DateTime.Today.Month;
            cboContenido.SelectedId = 2;
            if (Tipo == 2)
            {
                txtNombreReporte.Text = "RELACIÓN ANALÍTICA DE PROVEEDORES";
                txtFiltroEmpresa.PropiedadFiltroReporte = "det.MovimientoCXP.Empresa.Clave";
                txtFiltroSucursal.PropiedadFiltroReporte = "det.MovimientoCXP.Sucursal.Clave";
                txtFiltroCuenta.PropiedadFiltroReporte = "det.CXP.Clave";
                txtFiltroCliente.PropiedadFiltroReporte = "det.Proveedor.Clave";
                txtFiltroGrupoCliente.PropiedadFiltroReporte = "det.Proveedor.Grupo.Clave";
            }
            cboOrdenadoPrimero.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            // The default month is the previous month. For example, in March the start and end
            // month are 2; in January they are 12, while the year is still set to the current
            // year.
            if (mes > 1)
            {
                txtMes.Text = (mes - 1).ToString();
            }
            else
            {
                txtMes.Text = "12";
            }
            txtAlMes.Text = txtMes.Text;
            txtAnio.Text = DateTime.Today.Year.ToString();
        }
        /// <summary>
        /// Restores the last used settings from isolated storage, or builds defaults, and then
        /// binds the result as the data context of LayoutRoot_Fuente.
        /// </summary>
        void CargarUltimoTeclado()
        {
            string archivo = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO);
            rptRelacionAnalitica datos = new rptRelacionAnalitica();
            // An empty string from LeerArchivo means nothing has been saved yet for this mode.
            if (archivo != "")
            {
                datos = (rptRelacionAnalitica)JsonManager.ConvertJsonToObject(typeof(rptRelacionAnalitica), IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO));
                // Accents the saved title. For example, "RELACIONES ANALITICAS" becomes
                // "RELACIÓNES ANALITICAS", which the check below catches and replaces with the
                // default title for the mode.
                datos.NombreReporte = datos.NombreReporte.Replace("RELACION", "RELACIÓN");
                datos.NombreReporte = string.IsNullOrEmpty(datos.NombreReporte) ? "RELACIONES ANALÍTICAS" : datos.NombreReporte;
                if (datos.NombreReporte.Contains("RELACIÓNES"))
                {
                    datos.NombreReporte = Tipo == 2 ? "RELACIONES ANALÍTICAS DE CUENTAS POR PAGAR" : "RELACIONES ANALÍTICAS DE CUENTAS POR COBRAR";
                }
                // Saved settings without a secondary ordering get item 1, "Ninguno".
                if (datos.OrdenadoDespuesPor == 0)
                {
                    datos.OrdenadoDespuesPor = 1;
                }
                // The end month is editable only when the saved settings were annualized, matching
                // chkAnualizar_Cambio.
                txtAlMes.IsEnabled = datos.Anualizado;
            }
            else
            {
                // Defaults for a first use; CargarDatosIniciales then also fills the controls
                // directly.
                datos.NombreReporte = Tipo == 2 ? "RELACIONES ANALÍTICAS DE CUENTAS POR PAGAR" : "RELACIONES ANALÍTICAS DE CUENTAS POR COBRAR";
                datos.Contenido = 1;
                datos.Orden = 1;
                datos.Mes = DateTime.Today.Month;
                datos.AlMes = DateTime.Today.Month;
                datos.Anio = DateTime.Today.Year.ToString();
                datos.OrdenadoPrimero = 1;
                datos.OrdenadoDespuesPor = 1;
                CargarDatosIniciales();
            }
            LayoutRoot_Fuente.DataContext = datos;
        }
        /// <summary>
        /// Fetches the user's extra-option permissions as a pipe-separated string, stores the
        /// fourth field as the consolidation flag and then invokes the callback.
        /// </summary>
        void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>()
                {
                    {"idUsuario", Principal.DatosConexion.idUsuario}
                },
                AjaxResponse = (s, a) =>
                {
                    string[] permisos = a.Result.Split('|');
                    _consolidado = bool.Parse(permisos[3]);
                    callback(null, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// Annualizing turns the single month into a range from January. For example, month 7
        /// becomes start 1 and end 7. Unchecking copies the end month back into the start month and
        /// locks the end month again.
        /// </summary>
        void chkAnualizar_Cambio()
        {
            if (chkAnualizar.IsChecked)
            {
                txtAlMes.IsEnabled = true;
                txtAlMes.Text = txtMes.Text;
                txtMes.Text = "1";
                // When annualizing with a year of "0" or an empty year, the current year is filled
                // in.
                if (txtAnio.Text == "0" || txtAnio.Text == "")
                {
                    txtAnio.Text = DateTime.Today.Year.ToString();
                }
            }
            else
            {
                txtAlMes.IsEnabled = false;
                txtMes.Text = txtAlMes.Text;
            }
        }
        #endregion
    }
}
