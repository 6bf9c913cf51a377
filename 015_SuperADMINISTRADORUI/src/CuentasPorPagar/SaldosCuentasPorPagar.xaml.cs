/*
 * Collects filters and options for the supplier aging-of-balances report and sends them to the
 * server to print, export to Excel, e-mail, or prepare an exchange-rate update. The constructor
 * relabels the customer-named controls for suppliers and wires the search boxes and checkbox
 * rules. The Loaded handler runs once: it hooks the host page's buttons, fills the combos, applies
 * defaults, restores the last-used settings from isolated storage, and asks the server for options
 * and permissions. ImprimirClic turns the controls into a fixed-order string array, and
 * EnviarImprimir posts it and then saves the data context as JSON for the next visit. The
 * exchange-rate link first runs ImprimirClic in update mode and opens its popup only from the
 * response callback.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;


namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class SaldosCuentasPorPagar : PaginaBase
    {
        #region "Variables Globales"

        /// <summary>
        /// Keeps the Loaded setup from running twice; it is set true near the end of that handler,
        /// before the handler unhooks itself.
        /// </summary>
        private Boolean _cargoForma = false;

        /// <summary>
        /// Set from the first '|' field of the saldos configuration reply in
        /// BuscarOpcionesEspeciales; it stays false until that reply arrives.
        /// </summary>
        private Boolean _actConsiderarTodosAbonos;
        /// <summary>
        /// Set from the second '|' field of that reply and sent to the server as parameter 34; it
        /// stays false if the report is run before the reply arrives.
        /// </summary>
        private Boolean _actMostrarMoneda;

        #endregion

        #region "Propiedades"

        /// <summary>
        /// Resolved on every access through AdministradorPersistencia.ObtenerPadre, using this
        /// control and the Principal type; here it supplies user permissions and the connection's
        /// user id.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        /// <summary>
        /// Resolved the same way on every access, for the hosting PaginaBase. Inside this class the
        /// property hides the base type's name, so PaginaBase means the host page, not the type.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #endregion

        /// <summary>
        /// Holds the raw server reply from the last run with ActualizarTC true. That run is made
        /// from the rate-change link, which passes this value to
        /// PopupCambiarTCComprobantesConSaldo.
        /// </summary>
        private String idsComprobantesParaActTC = "";
        /// <summary>
        /// Name of the isolated-storage file that holds the last-used settings. The constructor
        /// replaces this initial value with the supplier file name before any code reads it.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "SaldosCxC_rptAntSaldosCxC.txt";

        /// <summary>
        /// tipo picks the entity types for the account, party and consignee searches. A value of 1
        /// searches the receivable types (customer accounts, customers, consignee kind "1"); any
        /// other value searches the payable types (consignee kind "2"). The lines that follow point
        /// the shared filter controls at supplier properties and report paths.
        /// </summary>
        public SaldosCuentasPorPagar(int tipo)
        {
            InitializeComponent();

            // The due-date columns option is shown and the single-column option is hidden. The
            // hidden checkbox's value is still sent as parameter 26.
            chkMostColVencimientos.Visibility = System.Windows.Visibility.Visible;
            chkUnaColumna.Visibility = System.Windows.Visibility.Collapsed;

            txtNombreReporte.TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR PAGAR.";
            chkSaltoGrupoCliente.TextoAyuda = "Active para que realice un salto de hoja por Grupo de Proveedores.";

            _nombreArchivoUltimosTecleados = "SaldosCxP_rptAntSaldosCxP.txt";
            txtFiltroGrupoCliente.Etiqueta = "Grupo del Proveedor";
            txtFiltroGrupoCliente.PropiedadMapeo = "GrupoProveedor";
            txtFiltroVendedorCliente.Etiqueta = "Vendedor del Proveedor";
            txtFiltroVendedorCliente.PropiedadMapeo = "VendedorProveedor";
            chkSaltoGrupoCliente.Etiqueta = "¿Salto de hoja por Grupo Proveedores?";
            chkSaltoGrupoCliente.PropiedadMapeo = "SaltoGrupoProveedores";
            chkRenglonDireccion.Etiqueta = "Renglón de Dirección, Colonia, Ciudad, Municipio, Estado y C.P. del Proveedor";
            chkRenglonTelefonos.Etiqueta = "Renglón de Teléfonos, Correo electrónico y Messenger del Proveedor";

            // PropiedadFiltroReporte is the property path each filter box contributes when
            // ServiciosImpresionGenerica.ObtenerFiltros builds the filter string in ImprimirClic.
            txtFiltroEmpresa.PropiedadFiltroReporte = "det.MovimientoCXP.Empresa.Clave";
            txtFiltroSucursal.PropiedadFiltroReporte = "det.MovimientoCXP.Sucursal.Clave";
            txtFiltroCuenta.PropiedadFiltroReporte = "det.CXP.Clave";
            txtFiltroGrupoCliente.PropiedadFiltroReporte = "det.Proveedor.Grupo.Clave";
            txtFiltroVendedorCliente.PropiedadFiltroReporte = "det.Proveedor.VendedorAsignado.Clave";

            txtFiltroFacturaProveedor.Visibility = Visibility.Visible;
            txtFiltroFacturaProveedor.Margin = new Thickness(10, 35, 0, 0);

            txtFiltroDiasPorVencer.EsUltimoControl = false;
            
            // These three checkboxes behave like radio buttons. Clicking a checked one re-checks
            // it so the choice cannot be cleared, and checking one clears the other two.
            // ImprimirClic reads them as 1 (chkMenor), 2 (chkIgual) or 3 (chkMayor).
            chkMenor.Click += delegate(object s, EventArgs a)
            {
                if (!chkMenor.IsChecked) chkMenor.IsChecked = true;
                if (chkMenor.IsChecked) { chkIgual.IsChecked = chkMayor.IsChecked = false; }
            };
            chkIgual.Click += delegate(object s, EventArgs a)
            {
                if (!chkIgual.IsChecked) chkIgual.IsChecked = true;
                if (chkIgual.IsChecked) { chkMenor.IsChecked = chkMayor.IsChecked = false; }
            };
            chkMayor.Click += delegate(object s, EventArgs a)
            {
                if (!chkMayor.IsChecked) chkMayor.IsChecked = true;
                if (chkMayor.IsChecked) { chkMenor.IsChecked = chkIgual.IsChecked = false; }
            };

            // Setup that needs the host page waits until Loaded, when the ancestor lookups can
            // find it.
            Loaded += new RoutedEventHandler(SaldosCuentasPorCobrar_Loaded);

            // All the key handlers below share this one search service. Each passes the pressed
            // key, the entity type to search and the box that receives the result.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(Object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(Object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            });
            txtFiltroCuenta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(Object s, KeyEventArgs a)
            {
                if(tipo == 1)
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuenta, true);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta, true);
            });
            txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(Object s, KeyEventArgs a)
            {
                if (tipo == 1)
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroProveedor, true);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true);
            });
            txtFiltroGrupoCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(Object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(GrupoTipo), txtFiltroGrupoCliente, true, new EventHandler(delegate(Object ss, EventArgs ee)
                {
                }));
            });
            txtFiltroVendedorCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(Object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedorCliente, true);
            });
            txtConsignado.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(Object s, KeyEventArgs a)
            {
                // The last argument selects the consignee kind: "1" for customers when tipo is 1,
                // "2" for suppliers otherwise.
                if (tipo == 1)
                    sbg.FiltrarBusqueda(a.Key, typeof(ConsignadoA), txtConsignado, true, new EventHandler(delegate(Object ss, EventArgs ee)
                    {
                    }), "Clave", 0, "1"); //para Clientes
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(ConsignadoA), txtConsignado, true, new EventHandler(delegate(Object ss, EventArgs ee)
                    {
                    }), "Clave", 0, "2"); //para Proveedores
            });
            lblCambioTCRegistrosConSaldo.Hipervinculo_onClick += new EventHandler(lblCambioTCRegistrosConSaldo_Hipervinculo_onClick);

            // Content id 3 (exchange difference) shows the closing-rate box. The rate-change link
            // stays visible only if the user has PoderModificarTCenAntiguedadSaldos. Any other
            // content id hides both. The report title is rebuilt on every selection.
            cboContenido.ElementoSeleccionado += delegate(Object s, EventArgs a)
                {
                    lblCambioTCRegistrosConSaldo.Visibility = lblCambioTCRegistrosConSaldo.Visibility = txtTipoCambioCierre.Visibility = cboContenido.SelectedId == 3 ? Visibility.Visible : Visibility.Collapsed;
                    if (cboContenido.SelectedId == 3)
                    {
                        if (this.PaginaPrincipal.PermisosUsuario.PoderModificarTCenAntiguedadSaldos)
                        {
                            lblCambioTCRegistrosConSaldo.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            lblCambioTCRegistrosConSaldo.Visibility = Visibility.Collapsed;
                        }
                        // Cancels the combo's own navigation and sends focus to the rate box, so
                        // the closing rate is entered next.
                        cboContenido.CancelarNavegacion = true; txtTipoCambioCierre.Foco(100);
                    }
                    CambiarNombreReporte();
                };
            txtTipoCambioCierre.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a) { a.Handled = true; };  //evita confusiones
            // From the rate box, navigation goes to the primary sort combo. Leaving the box
            // rebuilds the title so it shows the entered rate.
            txtTipoCambioCierre.ControlSiguiente = cboOrdenadoPrimeroPor;
            txtTipoCambioCierre.OnControlAdelante += delegate(Object s, EventArgs a) { CambiarNombreReporte(); };
            // Changing the cut-off date also rebuilds the title.
            cfFechaAl.FechaSeleccionada += delegate(Object s, EventArgs a) { CambiarNombreReporte(); };
        }

        /// <summary>
        /// A rate change is allowed only when the cut-off date falls outside the current month and
        /// year. For example, month 5 of this year passes while today is in month 6, but any day of
        /// the current month shows an alert and returns focus to the date. cfFechaAl.Fecha.Value
        /// throws if the date is empty. The popup is created inside the callback because
        /// idsComprobantesParaActTC is filled only when the update-mode response arrives.
        /// </summary>
        void lblCambioTCRegistrosConSaldo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (cfFechaAl.Fecha.Value.Month != DateTime.Now.Month || cfFechaAl.Fecha.Value.Year != DateTime.Now.Year)
            {
                ImprimirClic(false, true, new EventHandler(delegate(Object aas, EventArgs ssas)
                {
                    PopupCambiarTCComprobantesConSaldo p = new PopupCambiarTCComprobantesConSaldo(cfFechaAl.Fecha.Value, idsComprobantesParaActTC);
                    p.Show();
                }));
            }
            else
            {
                CajaAlerta.Mostrar("No puede cambiar tipo de cambio del mismo mes.",enumTipoAlerta.Incorrecto,enumTipoSecuenciaBotones.Aceptar,
                                    new EventHandler(delegate(Object aa,EventArgs ss)
                                                    {
                                                        cfFechaAl.Foco(1);
                                                    }));
            }
        }

        /// <summary>
        /// The order of the steps matters. The print button is hooked and options are requested for
        /// company 1 and branch 1. Then the combos get their items, defaults are applied, and the
        /// stored settings are restored last so they override the defaults.
        /// </summary>
        void SaldosCuentasPorCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Análisis de Antigüedad de Saldos de Cuentas por Pagar";
                    PaginaBase.AyudaPagina = "Ayuda06-09CuentasPorPagar-Analisis-Antiguedad-Saldos-CxP.htm";

                    BuscarOpcionesEspeciales(1,1);
                }

                cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);

                // The Personalizado2 button is always hidden here. Personalizado1 depends on the
                // permission reply requested below.
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Personalizado2, false);

                cargarCombos();
                CargarDatosIniciales();
                CargarUltimoTeclado();
                
                // Mouse-down is marked handled, so the e-mail send happens only on mouse-up.
                btnEnviar.MouseLeftButtonDown += delegate(Object s, MouseButtonEventArgs a) { a.Handled = true; };
                btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);
                
                ObtenerPermisoUsuario();
                PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Visible;
                // The configuration button opens the saldos settings popup. Options changed there
                // are read again only the next time this screen loads.
                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(SaldosCuentasPorCobrar_btnConfiguracion_onClick);
                
                cfFechaAl.Foco(300);
                _cargoForma = true;
                
                // Unsubscribing with a new delegate works because delegate removal matches on
                // target and method, so the handler runs only on the first load.
                Loaded -= new RoutedEventHandler(SaldosCuentasPorCobrar_Loaded);
                // Gives the predefined-print control the screen name, the bound layout and the
                // settings type whose JSON is stored between visits.
                ctrlPredefinidoImp.NombrePantalla = "SaldosCXP";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;                
                ctrlPredefinidoImp.TipoUI = typeof(rptSaldosCxP);
            }
        }

        /// <summary>
        /// Primary sort id 6 resets both secondary sorts to Ninguno (id 1) and locks them. Any
        /// other id unlocks them and keeps their current selections.
        /// </summary>
        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboOrdenadoPrimeroPor.SelectedId == 6)
            {
                cboOrdenadoDespuesPor1.SelectedId = 1;
                cboOrdenadoDespuesPor2.SelectedId = 1;
                cboOrdenadoDespuesPor1.IsEnabled = false;
                cboOrdenadoDespuesPor2.IsEnabled = false;
            }
            else
            {
                cboOrdenadoDespuesPor1.IsEnabled = true;
                cboOrdenadoDespuesPor2.IsEnabled = true;
            }
        }

        /// <summary>
        /// Sending by e-mail needs exactly one company. An empty company filter, or one containing
        /// a comma or a hyphen, shows an alert and returns focus to that filter. Otherwise the
        /// report runs in e-mail mode.
        /// </summary>
        void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                if (txtFiltroEmpresa.Text.IndexOf(',') > -1 || txtFiltroEmpresa.Text.IndexOf('-') > -1)
                {
                    CajaAlerta.Mostrar("Debe Seleccionar Solo Una Empresa.", enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar,
                    new EventHandler(delegate(Object ss, EventArgs ee) { txtFiltroEmpresa.Foco(1); }));

                    return;
                }
                else ImprimirClic(true);
            }
            else
                CajaAlerta.Mostrar("Debe Seleccionar Una Empresa.", enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar,
                   new EventHandler(delegate(Object ss, EventArgs ee) { txtFiltroEmpresa.Foco(1); }));
        }

        /// <summary>
        /// The host page's print button runs the report in normal mode: no e-mail, no rate update,
        /// no callback.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirClic();
        }

        /// <summary>
        /// Reads every option into a 36-element string array. Each position is fixed, so inserting
        /// or moving an entry shifts every later parameter the server reads. The array is passed to
        /// EnviarImprimir together with the mode flags and the callback.
        /// </summary>
        private void ImprimirClic(bool Correo = false, bool ActualizarTC = false, EventHandler callback = null)
        {
            // Moves focus to the page before the controls' values are read.
            base.Focus();
            String filtros = string.Empty;
            String msjError = string.Empty;
            IList<Object> controlesFiltros = new List<Object>();
            controlesFiltros.Add(txtFiltroEmpresa);
            controlesFiltros.Add(txtFiltroSucursal);
                        controlesFiltros.Add(txtFiltroCuenta);
            // In e-mail mode the supplier filter is left out of the filter string. EnviarImprimir
            // still sends its text separately as proveedores.
            if (!Correo) controlesFiltros.Add(txtFiltroProveedor);
            controlesFiltros.Add(txtFiltroGrupoCliente);
            controlesFiltros.Add(txtFiltroVendedorCliente);
            controlesFiltros.Add(txtFiltroFacturaProveedor);
            ServiciosImpresionGenerica filtrosImpresion = new ServiciosImpresionGenerica();
            // Builds one filter string from the listed controls, using the path each control
            // received in the constructor.
            filtrosImpresion.ObtenerFiltros(out filtros, out msjError, "VerificaMovtosCxP", "", "", controlesFiltros, true);

            String p0 = chkRenglonDireccion.IsChecked.ToString();
            String p1 = chkRenglonTelefonos.IsChecked.ToString();
            String p2 = txtNombreReporte.Text.ToUpper();
            String p3 = cboContenido.SelectedId.ToString();
            // Content id 4 (totals by branch) forces the secondary sorts to Ninguno and Empresa -
            // Sucursal before their ids are read below. This also changes what the combos show.
            if (p3 == "4") { cboOrdenadoDespuesPor1.SelectedId = 1; cboOrdenadoDespuesPor2.SelectedId = 2; }
            String p4 = cboOrdenadoPrimeroPor.SelectedId.ToString();
            // Maps sort ids to property paths. Ids without a case pass through as their number
            // text; for example, 6 reaches the server as "6".
            switch (p4)
            {
                case "1":
                    p4 = "det.Proveedor.Clave"; break;
                case "2":
                    p4 = "det.Proveedor.Nombre"; break;
                case "3":
                    p4 = "det.Proveedor.Nombre"; break;
                case "4":
                    p4 = "det.Proveedor.Grupo.Tipo.Clave,det.Proveedor.Clave"; break;
                case "5":
                    p4 = "det.Proveedor.Grupo.Tipo.Clave,det.Proveedor.Nombre"; break;
            }
            // Id 1 becomes the literal "ninguno" and ids 2 and 3 become paths. For example,
            // Vendedor (3) gives det.Proveedor.VendedorAsignado.Clave.
            String p5 = cboOrdenadoDespuesPor1.SelectedId.ToString();
            switch (p5)
            {
                case "1":
                    p5 = "ninguno"; break;
                case "2":
                    p5 = "det.CXP.Clave"; break;
                case "3":
                    p5 = "det.Proveedor.VendedorAsignado.Clave"; break;
            }
            // Only ids 1 and 2 are mapped. The due-date orders 3 and 4 reach the server as "3" and
            // "4".
            String p6 = cboOrdenadoDespuesPor2.SelectedId.ToString();
            switch (p6)
            {
                case "1":
                    p6 = "ninguno"; break;
                case "2":
                    p6 = "det.MovimientoCXP.Empresa.Clave,det.MovimientoCXP.Sucursal.Clave"; break;
            }
            String p7 = chkSaltoGrupoCliente.IsChecked.ToString();
            String p8 = chkSalto.IsChecked.ToString();
            String p9 = chkSaltoEmpresaSucursal.IsChecked.ToString();
            // The cut-off date is passed as both ends of the range.
            String p11 = filtrosImpresion.ObtenerRangoFechas(cfFechaAl.Fecha, cfFechaAl.Fecha, 0, false);
            Boolean p13 = chkMostrarComprobantesPagados.IsChecked;
            // If no comparison box is checked, for example before the first click, the result
            // falls to 3.
            int menorIgualMayor = 1;
            if (chkMenor.IsChecked) menorIgualMayor = 1;
            else if (chkIgual.IsChecked) menorIgualMayor = 2;
            else menorIgualMayor = 3;
            // Some flags are lowercased and others keep the "True"/"False" text from ToString.
            // Typing a folio sends "true" in place of the paid-vouchers flag. An empty closing
            // rate is sent as "0".
            String[] Parametros = { cfFechaAl.Text,
                                    p0,
                                    p1,
                                    p2,
                                    p3,
                                    p4,
                                    p5,
                                    p6,
                                    p7,
                                    p8,
                                    p9,
                                    filtros,
                                     p11,
                                     chkResumen.IsChecked.ToString().ToLower(),
                                     "false",
                                     txtFiltroDiasVencidos.Text,
                                     txtFiltroDiasPorVencer.Text,
                                     chkHistorico.IsChecked.ToString().ToLower(),
                                     string.IsNullOrEmpty(txtFiltroFolio.Text) ? p13.ToString().ToLower() : "true",
                                     "0",
                                     "false",
                                     txtFiltroSerie.Text,
                                     txtFiltroFolio.Text,
                                     menorIgualMayor.ToString(),
                                     "false",
                                     chkUnaColumna.IsChecked.ToString(),
                                     chkPesos.IsChecked.ToString(),
                                     string.IsNullOrEmpty(txtTipoCambioCierre.Text) ? "0" : txtTipoCambioCierre.Text,
                                     chkMostrarIVA.IsChecked ? "1" : "0",
                                     "false",
                                     "false",
                                     chkMostColVencimientos.IsChecked.ToString(),
                                     chkReporteEspecialAnalitico.IsChecked.ToString(),
                                     _actMostrarMoneda.ToString(),
                                     chkColumnasVencimiento.IsChecked.ToString(),
                                     chkFechaDifEntradaCompra.IsChecked.ToString()
                                };

            EnviarImprimir(Parametros, Correo, ActualizarTC, callback);
        }

        /// <summary>
        /// Splits the reply's message on '|' and parses the first two fields as booleans. For
        /// example, "true|false" sets _actConsiderarTodosAbonos true and _actMostrarMoneda false. A
        /// reply with fewer than two fields or non-boolean text throws inside the callback.
        /// </summary>
        private void BuscarOpcionesEspeciales(Int32 idEmpresa, Int32 idSucursal)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "CuentasPorCobrar/ObtenerConfiguracionesSaldos";
            ajax.Params = new Dictionary<String, Object>();

            ajax.Params.Add("iEmpresa", idEmpresa);
            ajax.Params.Add("iSucursal", idSucursal);

            ajax.AjaxResponse = delegate(Object s, UploadStringCompletedEventArgs a)
            {
                ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                String[] resArray = res.message.Split('|');
                _actConsiderarTodosAbonos = Boolean.Parse(resArray[0]);
                _actMostrarMoneda = Boolean.Parse(resArray[1]);
            };
            ajax.Request();
        }

        /// <summary>
        /// Opens the configuration popup for company 1 and branch 1, the same pair
        /// BuscarOpcionesEspeciales reads at load.
        /// </summary>
        void SaldosCuentasPorCobrar_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            CuentasPorCobrar.PopupConfiguracionSaldos p = new CuentasPorCobrar.PopupConfiguracionSaldos(1, 1);
            p.Show();
        }

        /// <summary>
        /// Sets the defaults: today's date, the standard title and the first item of each combo.
        /// Selecting by id requires cargarCombos to have run first.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cfFechaAl.Fecha = DateTime.Now;
            CambiarNombreReporte();
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// The title depends only on the content id. With id 3 and a rate of 20.5 it ends in "AL
        /// CIERRE 20.5"; an empty rate leaves a trailing space.
        /// </summary>
        private void CambiarNombreReporte()
        {
            if (cboContenido.SelectedId == 3)
                txtNombreReporte.Text = string.Format("DIFERENCIA CAMBIARIA DE CXP CON TIPO CAMBIO AL CIERRE {0}", txtTipoCambioCierre.Text);
            else txtNombreReporte.Text = "ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR PAGAR";
        }

        /// <summary>
        /// These ids are the values the handlers and ImprimirClic test: content 3 shows the rate
        /// box, and content 4 forces the secondary sorts.
        /// </summary>
        private void cargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "A Detalle");
            AgregarItemCombo(cboContenido, 2, "A Totales por Proveedor");
            AgregarItemCombo(cboContenido, 3, "Diferencia Cambiaria");
            AgregarItemCombo(cboContenido, 4, "A Totales por Sucursal");
            AgregarItemCombo(cboContenido, 5, "Seguimiento de Cobranza");
            AgregarItemCombo(cboContenido, 6, "A Detalle Basico");


            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Proveedor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Nombre Proveedor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Grupo Proveedor - Proveedor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 4, "Grupo Proveedor - Nombre Proveedor");

            AgregarItemCombo(cboOrdenadoDespuesPor1, 1, "Ninguno");
            AgregarItemCombo(cboOrdenadoDespuesPor1, 2, "Cuenta");
            AgregarItemCombo(cboOrdenadoDespuesPor1, 3, "Vendedor");

            AgregarItemCombo(cboOrdenadoDespuesPor2, 1, "Ninguno");
            AgregarItemCombo(cboOrdenadoDespuesPor2, 2, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoDespuesPor2, 3, "Por Vencimiento Menor-Mayor");
            AgregarItemCombo(cboOrdenadoDespuesPor2, 4, "Por Vencimiento Mayor-Menor");

        }

        /// <summary>
        /// Creates the list on first use and then appends to it, so calling cargarCombos twice
        /// would duplicate every item. Clave, Nombre and ClaveNombre all hold the display text.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null) cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                Nombre = nombre,
                ClaveNombre = nombre
            });
        }

        /// <summary>
        /// If the stored file has text, it is deserialized into rptSaldosCxP and the order and
        /// content rules are replayed: order 6 locks the secondary sorts, and content 3 shows the
        /// rate controls, subject to permission. Otherwise a fresh instance gets default values.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            String cadena = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type t = typeof(rptSaldosCxP);
            Object obj = Activator.CreateInstance(t);

            if (cadena != "")
            {
                obj = JsonManager.ConvertJsonToObject(t, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));

                if (((dynamic)obj).Orden == 6)
                {
                    cboOrdenadoDespuesPor1.IsEnabled = false;
                    cboOrdenadoDespuesPor2.IsEnabled = false;
                    cboOrdenadoDespuesPor1.SelectedId = cboOrdenadoDespuesPor2.SelectedId = 2;
                }

                if (((dynamic)obj).Contenido == 3)
                {
                    lblCambioTCRegistrosConSaldo.Visibility = txtTipoCambioCierre.Visibility = Visibility.Visible;

                    if (this.PaginaPrincipal.PermisosUsuario.PoderModificarTCenAntiguedadSaldos)
                    {
                        lblCambioTCRegistrosConSaldo.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        lblCambioTCRegistrosConSaldo.Visibility = Visibility.Collapsed; 
                    }
                }
                else lblCambioTCRegistrosConSaldo.Visibility = Visibility.Collapsed;
            }
            else
            {
                ((dynamic)obj).Fecha = DateTime.Now;
                ((dynamic)obj).RenglonDireccionColonia = false;
                ((dynamic)obj).RenglonTelefonosCorreo = false;
                ((dynamic)obj).NombreReporte = "ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR PAGAR";
                ((dynamic)obj).Contenido = 1;
                ((dynamic)obj).Orden = 1;
                ((dynamic)obj).OrdenadoPor1 = 1;
                ((dynamic)obj).OrdenadoPor2 = 1;
                ((dynamic)obj).SaltoGrupoProveedores = false;
                ((dynamic)obj).SaltoHoja = false;
                ((dynamic)obj).SaltoEmpresaSucursal = false;

                // When nothing is stored, the defaults are written both to the new object and to
                // the controls.
                CargarDatosIniciales();
            }

            // The title is recomputed after the content has been restored.
            CambiarNombreReporte();
            // Setting the object as DataContext is what applies the restored values to the bound
            // controls. EnviarImprimir saves this same object after every response.
            LayoutRoot_Fuente.DataContext = obj;
        }

        /// <summary>
        /// Besides the parameter array, it sends the supplier, company and branch texts and two
        /// date options as separate fields. The busy indicator stays on until the response arrives,
        /// and the response is then handled according to the mode.
        /// </summary>
        private void EnviarImprimir(String[] parametros, Boolean correo = false, Boolean ActualizarTC = false, EventHandler callback = null)
        {
            busy_Saldos_Movtos_CxC.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "CuentasPorPagar/GuardarParametrosSaldosCXPSL";
            ajax.Params = new Dictionary<String, Object>();

            ajax.Params.Add("parametrosSL", parametros);
            ajax.Params.Add("correo", correo);
            ajax.Params.Add("proveedores",txtFiltroProveedor.Text);
            ajax.Params.Add("ClaveEmpresa",txtFiltroEmpresa.Text);
            ajax.Params.Add("ClaveSucursal",txtFiltroSucursal.Text);
            ajax.Params.Add("UsaFechaActual",chkUsaFechaActual.IsChecked);
            ajax.Params.Add("usarFechaFacturaProveedor",chkUsarFechaFacturaProveedor.IsChecked);

            ajax.Params.Add("ActualizarTC", ActualizarTC);

            ajax.AjaxResponse = delegate(Object s, UploadStringCompletedEventArgs a)
            {
                busy_Saldos_Movtos_CxC.IsBusy = false;

                if (!correo && !ActualizarTC)
                {
                    if (chkEnviarDirectoAExcel.IsChecked == true)
                    {
                        // The reply is read as a JSON array. If trimming the brackets leaves
                        // nothing, as with "[]", no rows matched the filters.
                        String pResultado = a.Result.ToString().TrimEnd(']');                        
                        if(!String.IsNullOrEmpty(pResultado.TrimStart('[')))
                        {
                            // The workbook name carries today's date in ddMMyyyy form and opens in
                            // a named browser window, so the next export reuses that window.
                            String fileName = "Analisis de Antiguedad de Saldos CxP " + DateTime.Now.ToString("ddMMyyyy");
                            String uri = Tools.ServerUri() + "AntiguedadSaldosCxP/" + fileName + ".xls";
                            HtmlPage.Window.Eval("window.open(\"" + uri + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        else CajaAlerta.Mostrar("No hay registros para los filtros especificados",enumTipoAlerta.Informacion);
                    }
                    else Tools.AbrirVisualizadorReporte(true);
                }
                else if (ActualizarTC)
                {
                    // Stored as raw text for the rate popup, whose callback runs after this
                    // assignment.
                    idsComprobantesParaActTC = a.Result;
                }
                else
                {
                    // An error reply contains "ERROR" and the message after the first '|'. An
                    // "ERROR" reply with no '|' would throw on index 1.
                    if (a.Result.IndexOf("ERROR") != -1) { CajaAlerta.Mostrar(a.Result.Split('|')[1], enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(Object ss, EventArgs aa) { })); }
                    else CajaAlerta.Mostrar("Correo enviado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(Object ss, EventArgs aa) { }));
                }
                // The callback runs in every mode, after the mode handling, so the rate popup sees
                // idsComprobantesParaActTC already set.
                if (callback != null) callback(s, a);

                // The current settings are saved after each response, whatever it contained, so
                // the next load restores them.
                Object obj = LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(obj), _nombreArchivoUltimosTecleados);
            };
            ajax.Request(null);
        }

        /// <summary>
        /// The first '|' field of the reply, parsed as a boolean, decides whether the
        /// Personalizado1 button is shown. Non-boolean text throws in the callback.
        /// </summary>
        private void ObtenerPermisoUsuario()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            ajax.Params = new Dictionary<String, Object>();

            ajax.Params.Add("idUsuario", PaginaPrincipal.DatosConexion.idUsuario);

            ajax.AjaxResponse = delegate(Object s, UploadStringCompletedEventArgs a)
            {
                String[] result = a.Result.Split('|');
                Boolean r = Boolean.Parse(result[0]);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Personalizado1, r);
            };
            ajax.Request();
        }

        /// <summary>
        /// Has no body; loading this checkbox does nothing here.
        /// </summary>
        private void chkColumnasVencimiento_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Has no body; the page's own Loaded work is done in SaldosCuentasPorCobrar_Loaded.
        /// </summary>
        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
