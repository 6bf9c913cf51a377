/*
 * Runs the screen for the accounts-receivable balance-aging report. The constructor wires the
 * filter lookups, three check boxes that act as one choice, and the closing exchange-rate option.
 * The Loaded handler runs once: it hooks the toolbar and send buttons, then asks the server for
 * configuration flags. That reply fills the combos and restores the inputs saved last time. Every
 * print or send path first calls ActualizarIds, then ImprimirClic, which builds the filter clause
 * and a positional parameter array. EnviarImprimir then posts either that array or the bound
 * rptSaldosCxC object and saves the bound object to isolated storage for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using SuperADMINISTRADOR.UI.InfoOrganizacion;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.ToolBar;
using System.Security.Cryptography;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class SaldosCuentasPorCobrar : PaginaBase
    {
        #region Variables
        /// <summary>
        /// The Principal page is looked up through AdministradorPersistencia.ObtenerPadre on every
        /// access and is not cached, so each use repeats the search.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)(AdministradorPersistencia.ObtenerPadre(typeof(Principal), this));
            }
        }
        /// <summary>
        /// Resolved like PaginaPrincipal on each access. The Loaded handler checks it for null
        /// before wiring the toolbar, but several later lines use it without a check.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)(AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this));
            }
        }

        /// <summary>
        /// Set at the end of the first Loaded pass so the one-time wiring in
        /// SaldosCuentasPorCobrar_Loaded is not repeated.
        /// </summary>
        private bool _cargoForma = false;
        #endregion
        #region Variables y Funciones Privadas Saldos
        /// <summary>
        /// These three flags come from the '|'-separated reply of ObtenerConfiguracionesSaldos, in
        /// order. They stay false until that reply arrives.
        /// </summary>
        private bool _actConsiderarTodosAbonos = false;
        /// <summary>
        /// When true, cboOrdenadoDespuesPor1 gets the Moneda option and chkMonedaOriginal is shown.
        /// The value is also sent as slot 33 of the print parameters.
        /// </summary>
        private bool _actMostrarMoneda = false;
        private bool _mostrarDatosEspeciales = false;
        /// <summary>
        /// Isolated-storage file that holds the last used report parameters as JSON.
        /// CargarUltimoTeclado reads it and both branches of EnviarImprimir overwrite it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "SaldosCxC_rptAntSaldosCxC.txt";
        /// <summary>
        /// Holds the raw server reply from a request made with ActualizarTC true. The exchange-rate
        /// hyperlink path passes it to PopupCambiarTCComprobantesConSaldo.
        /// </summary>
        private string idsComprobantesParaActTC = "";
        #endregion
        #region Funciones Publicas
        /// <summary>
        /// tipo chooses between receivable lookups (1) and payable lookups (any other value) for
        /// the account, client and consignee filters. It is captured by the closures, so it is
        /// checked on every keystroke.
        /// </summary>
        public SaldosCuentasPorCobrar(int tipo)
        {
            InitializeComponent();
            // Checking the negatives box clears the historical box, so both cannot be left on
            // through this box.
            chkNegativos.Click += (s, a) =>
            {
                if (chkNegativos.IsChecked)
                {
                    chkHistorico.IsChecked = false;
                }
            };
            // chkMenor, chkIgual and chkMayor act as a radio group. A click that unchecks a box
            // re-checks it, then the other two are cleared, so after any click exactly the clicked
            // box stays checked.
            chkMenor.Click += (s, a) =>
            {
                if (chkMenor.IsChecked == false)
                {
                    chkMenor.IsChecked = true;
                }
                if (chkMenor.IsChecked)
                {
                    chkIgual.IsChecked = chkMayor.IsChecked = false;
                }
            };
            chkIgual.Click += (s, a) =>
            {
                if (chkIgual.IsChecked == false)
                {
                    chkIgual.IsChecked = true;
                }
                if (chkIgual.IsChecked)
                {
                    chkMenor.IsChecked = chkMayor.IsChecked = false;
                }
            };
            chkMayor.Click += (s, a) =>
            {
                if (chkMayor.IsChecked == false)
                {
                    chkMayor.IsChecked = true;
                }
                if (chkMayor.IsChecked)
                {
                    chkMenor.IsChecked = chkIgual.IsChecked = false;
                }
            };
            // Moving forward out of the days-to-due field sends focus to cboVencimientos.
            txtFiltroDiasPorVencer.OnControlAdelante += (s, a) => { cboVencimientos.Foco(1); };
            this.Loaded += new RoutedEventHandler(SaldosCuentasPorCobrar_Loaded);
            // A single ServiciosBusquedaGenerica serves every lookup box. Each KeyDown passes the
            // key, the entity type to search and the target box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtRegionCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Region), txtRegionCliente, true);
            };
            txtFiltroVendedorFactura.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedorFactura, true);
            };
            txtRfcCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                // The RFC box searches clients by the "Rfc" field and passes false where the other
                // lookups pass true.
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtRfcCliente, false, null, "Rfc");
            };
            txtClienteCabecera.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtClienteCabecera, true);
            };
            txtFiltroCobrador.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroCobrador, true);
            };
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };
            txtFiltroFormaPago.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(FormaPago), txtFiltroFormaPago, true);
            };
            txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (tipo == 1)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuenta, true);
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta, true);
                }
            };
            txtFiltroCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (tipo == 1)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true);
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroCliente, true);
                }
            };
            txtFiltroGrupoCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(GrupoTipo), txtFiltroGrupoCliente, true, delegate { });
            };
            txtFiltroVendedorCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedorCliente, true);
            };
            txtConsignado.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (tipo == 1)
                {
                    // Consignee lookups search by "Clave" and pass "1" for receivables or "2" for
                    // payables as the last argument.
                    sbg.FiltrarBusqueda(a.Key, typeof(ConsignadoA), txtConsignado, true, delegate { }, "Clave", 0, "1");
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ConsignadoA), txtConsignado, true, delegate { }, "Clave", 0, "2"); 
                }
            };
            #region Tipo de cambio al cierre
            lblCambioTCRegistrosConSaldo.Hipervinculo_onClick += new EventHandler(lblCambioTCRegistrosConSaldo_Hipervinculo_onClick);
            // Content option 3 (Diferencia Cambiaria) shows the closing-rate box and sends focus
            // there. The hyperlink for changing rates appears only with the
            // PoderModificarTCenAntiguedadSaldosCXC permission. Any other option hides both. Every
            // selection refreshes the report title.
            cboContenido.ElementoSeleccionado += (s, a) =>
            {
                if (cboContenido.SelectedId == 3)
                {
                    txtTipoCambioCierre.Visibility = Visibility.Visible;

                    if (PaginaPrincipal.PermisosUsuario.PoderModificarTCenAntiguedadSaldosCXC)
                    {
                        lblCambioTCRegistrosConSaldo.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        lblCambioTCRegistrosConSaldo.Visibility = Visibility.Collapsed;
                    }

                    cboContenido.CancelarNavegacion = true;
                    txtTipoCambioCierre.Foco(100);
                }
                else
                {
                    txtTipoCambioCierre.Visibility = Visibility.Collapsed;

                    lblCambioTCRegistrosConSaldo.Visibility = Visibility.Collapsed;
                }
                CambiarNombreReporte();
            };
            txtTipoCambioCierre.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                a.Handled = true;
            };
            #endregion
            // After the closing rate, focus moves on to the first ordering combo and the title is
            // rebuilt so it includes the typed rate.
            txtTipoCambioCierre.ControlSiguiente = cboOrdenadoPrimeroPor;
            txtTipoCambioCierre.OnControlAdelante += (s, a) => { CambiarNombreReporte(); };
            cfFechaAl.FechaSeleccionada += (s, a) => { CambiarNombreReporte(); };

                        // Kept hidden until the first Loaded pass makes it visible.
                        chkConsiderarTodosAbonos.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Exchange-rate updates are refused when the cut-off date falls in the current month of
        /// the current year. Otherwise the ids are refreshed and a print request runs with
        /// ActualizarTC true. Its reply fills idsComprobantesParaActTC before the callback opens
        /// the popup.
        /// </summary>
        void lblCambioTCRegistrosConSaldo_Hipervinculo_onClick(object sender, EventArgs e)
        {
           
            if (cfFechaAl.Fecha.Value.Month != DateTime.Now.Month || cfFechaAl.Fecha.Value.Year != DateTime.Now.Year)
            {
                ActualizarIds(delegate (object _sssd, EventArgs _asdasd)
                {

                    ImprimirClic(false, true, delegate (object aas, EventArgs ssas)
                    {
                        // The popup receives the cut-off date and the id text stored by
                        // EnviarImprimir's response handler just before this callback runs.
                        PopupCambiarTCComprobantesConSaldo popCambTC = new PopupCambiarTCComprobantesConSaldo(cfFechaAl.Fecha.Value, idsComprobantesParaActTC);
                        popCambTC.Show();
                    });

                });
            }
            else
            {
                CajaAlerta.Mostrar("No puede cambiar tipo de cambio del mismo mes.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object aa, EventArgs ss) { cfFechaAl.Foco(1); });
            }
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Does the one-time page setup. The configuration request, and with it the combo filling
        /// and the restore of saved inputs, only starts when PaginaBase is found.
        /// </summary>
        void SaldosCuentasPorCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
				// Moving forward out of the RFC box triggers a normal print, the same as the print
				// button.
				txtRfcCliente.OnControlAdelante += delegate(object s,EventArgs a) { ActualizarIds(delegate(object _sssd, EventArgs _asdasd) { ImprimirClic(); }); };
            	/*propiedades de botonera de impresion principal*/
                if (PaginaBase != null)
                {
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Análisis de Antigüedad de Saldos de Cuentas por Cobrar";
                    PaginaBase.AyudaPagina = "Ayuda03-10CuentasPorCobrar-Analisis-Antiguedad-SaldosCxC.htm";
                    // Requests configuration for company 1 and branch 1. Its reply drives
                    // cargarCombos, CargarDatosIniciales and CargarUltimoTeclado, in that order.
                    BuscarOpcionesEspeciales(1, 1);
                }
                cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
                ((PaginaBase)PaginaBase).ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, false);
                // The down press is marked handled and the send action runs on the button release.
                btnEnviar.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a) { a.Handled = true; });
                btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);
                btnEnviarEspeciales.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a) { a.Handled = true; });
                btnEnviarEspeciales.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviarEspeciales_MouseLeftButtonUp);
                // Fire-and-forget request. No reply handler is attached, and nothing waits for it.
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/ActualizarDetalles"
                }.Request();
                // The Configurar button's visibility is decided later by the reply to this
                // permission check.
                ObtenerPermisoUsuario();
                PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Visible;
                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(SaldosCuentasPorCobrar_btnConfiguracion_onClick);
                cfFechaAl.Foco(300);
                this._cargoForma = true;
                // Unsubscribing stops a later Loaded event, such as the page re-entering the tree,
                // from running this setup again. The _cargoForma guard covers the same case.
                this.Loaded -= new RoutedEventHandler(SaldosCuentasPorCobrar_Loaded);
                chkCondicionesCredito.Visibility = Visibility.Visible;
                chkConsiderarTodosAbonos.Visibility = Visibility.Visible;
                // The predefined-print control is given the screen key, the root whose DataContext
                // holds the parameters, and the rptSaldosCxC type.
                ctrlPredefinidoImp.NombrePantalla = "SaldosCXC";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptSaldosCxC);
				
            }
        }

        /// <summary>
        /// The special send needs exactly one company. The text must not be empty and must contain
        /// no ',' or '-', so inputs like "1,3" or "1-5" are rejected. It then runs a mail-mode
        /// print with TipoEnvio "Especial", which lands in slot 39.
        /// </summary>
        void btnEnviarEspeciales_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            { 
                if (txtFiltroEmpresa.Text.IndexOf(',') == -1 && txtFiltroEmpresa.Text.IndexOf('-') == -1)
                {
                    ActualizarIds(delegate(object _sssd, EventArgs _asdasd) {
                        bool endirecto = true;
                        string nombreImp = "Especial";
                        ImprimirClic(endirecto, false,null, nombreImp);
                    });
                        
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Seleccionar Solo Una Empresa.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs ee) { txtFiltroEmpresa.Foco(1); });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar Una Empresa.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs ee) { txtFiltroEmpresa.Foco(1); });
            }
        }
        /// <summary>
        /// Option 6 (Cliente - Importe Menor a Mayor) forces both secondary orderings to Ninguno
        /// and locks them. Any other choice unlocks them but keeps their current values.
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
        /// A plain send by mail, with the same single-company check as the special send but an
        /// empty TipoEnvio.
        /// </summary>
        void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                if (txtFiltroEmpresa.Text.IndexOf(',') == -1 && txtFiltroEmpresa.Text.IndexOf('-') == -1)
                {
                    ActualizarIds(delegate(object _sssd, EventArgs _asdasd) { ImprimirClic(true); }); 
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Seleccionar Solo Una Empresa.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs ee) { txtFiltroEmpresa.Foco(1); });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar Una Empresa.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs ee) { txtFiltroEmpresa.Foco(1); });
            }
        }
        /// <summary>
        /// Focus moves to the report-name box first. A one-shot 500 timer then delays the id
        /// refresh and the print.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            txtNombreReporte.Foco(1);
            Tools.TimerUnaSolaVez(500, delegate(object ss, EventArgs dd)
            {
                ActualizarIds(delegate(object _sssd, EventArgs _asdasd) { ImprimirClic(); });
            });
        }

        /// <summary>
        /// Posts to CuentasPorCobrar/ActualizarIds and passes the reply straight to the callback.
        /// Every print path waits on this request before it reads the filters.
        /// </summary>
        void ActualizarIds(EventHandler callback){
            AjaxRequest ar = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ActualizarIds",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    callback(s, a);
                }
            };
            ar.Request();
        }
        /// <summary>
        /// Builds the filter clause and the positional parameter array from the controls, then
        /// hands them to EnviarImprimir. In mail mode the client filter stays out of the clause,
        /// but the client text still reaches the server as the separate clientes value in
        /// EnviarImprimir's second branch.
        /// </summary>
        void ImprimirClic(bool Correo=false,bool ActualizarTC =false, EventHandler callback=null,string TipoEnvio="")
        {
            Focus();
            string parametros = "";
            string ParametrosFiltros = "";
            IList<object> Campos = new List<object>();
            Campos.Add(txtFiltroEmpresa);

            // With all payments considered, the branch and consignee filters are left out of the
            // generic clause. The branch is added below as a hand-built condition instead.
            if (!chkConsiderarTodosAbonos.IsChecked)
            {
                Campos.Add(txtFiltroSucursal);
            }
            Campos.Add(txtFiltroCuenta);
            if (!Correo)
            {
                Campos.Add(txtFiltroCliente);
            }
            if (!chkConsiderarTodosAbonos.IsChecked)
            {
                Campos.Add(txtConsignado);
            }
            Campos.Add(txtFiltroGrupoCliente);
            Campos.Add(txtFiltroVendedorCliente);
            Campos.Add(txtFiltroFormaPago);
            Campos.Add(txtClienteCabecera);
            Campos.Add(txtFiltroVendedorFactura);
            Campos.Add(txtFiltroCobrador);
            Campos.Add(txtRfcCliente);
            ServiciosImpresionGenerica sim = new ServiciosImpresionGenerica();
            // ObtenerFiltros turns the listed boxes into filter text, in list order, and returns
            // it through parametros.
            sim.ObtenerFiltros(out parametros, out ParametrosFiltros, "VerificaMovtosCxC", "", "", Campos, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario);
            // Keeps charges ('C') from the listed branches, or any payment ('A') for the same
            // client, series and number dated on or before the cut-off. coalesce makes a null
            // series match an empty one. Both sides are yyyyMMdd strings, since convert style 112
            // gives that form, so comparing them as text also compares them as dates.
            if (chkConsiderarTodosAbonos.IsChecked && !string.IsNullOrEmpty(txtFiltroSucursal.Text))
            {
                // Adds " and " if the text already contains "where" in any case, otherwise starts
                // a where clause.
                parametros += (parametros.ToLower().Contains("where") ? " and " : " where ");
                parametros += "(det.MovimientoCXC.Sucursal.Clave in (" + txtFiltroSucursal.Text + ") and det.CargoAbono = 'C') ";

                parametros += " or (det.id in (select dets.Id from MovimientoCXCDetalle dets where 1=1 and dets.CargoAbono = 'A' and (dets.Cliente.Id = det.Cliente.Id) and (coalesce(dets.DocuSerie,'') = coalesce(det.DocuSerie,'')) and (dets.DocuNumero = det.DocuNumero) and (convert(varchar,coalesce(dets.FechaCancelacion, dets.MovimientoCXC.Fecha),112) <= '" + cfFechaAl.Fecha.Value.ToString("yyyyMMdd") + "' or convert(varchar,dets.MovimientoCXC.Fecha,112) <='" + cfFechaAl.Fecha.Value.ToString("yyyyMMdd") + "') ))";
            }

            // Keeps only clients with an empty or null payroll code. The condition is always
            // joined with " and ".
            if (chkMostrarEmpleados.IsChecked)
            {
                parametros += " and (det.Cliente.CodigoNomina is null or det.Cliente.CodigoNomina = '') ";
            }

            string i1 = chkRenglonDireccion.IsChecked.ToString();
            string i2 = chkRenglonTelefonos.IsChecked.ToString();
            string i4 = txtNombreReporte.Text.ToUpper();
            string i5 = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            // "Totales por Sucursal" forces the secondary orderings to 1 and 2. This must happen
            // before i7 and i8 are read below, or the forced values would not be sent.
            if (i5 == "4")
            {
                cboOrdenadoDespuesPor1.SelectedId = 1;
                cboOrdenadoDespuesPor2.SelectedId = 2;
            }
            string i6 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Turns the ordering id into an order-by field list. For example, id 2 becomes
            // "det.Venta.FechaEmision,det.Cliente.Clave". Ids with no case (6, 7, 8) are sent as
            // the bare number text.
            switch (i6)
            {
                case "1":
                    i6 = "det.Cliente.Clave";
                    break;
                case "2": 
                    i6 = "det.Venta.FechaEmision,det.Cliente.Clave";
                    break;
                case "3":
                    i6 = "det.Cliente.Nombre";
                    break;
                case "4":
                    i6 = "det.Cliente.Grupo.Tipo.Clave,det.Cliente.Clave";
                    break;
                case "5":
                    i6 = "det.Cliente.Grupo.Tipo.Clave,det.Cliente.Nombre";
                    break;
                case "9":
                    i6 = "det.Cliente.Clave,con.Clave";
                    break;
                case "10":
                    i6 = "cuentaVenta.Clave,det.Cliente.Clave";
                    break;
            }
            string i7 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            // Id 1 becomes the word "ninguno" and ids 2 to 4 become a field. Id 4 exists only when
            // the Moneda option was added.
            switch (i7)
            {
                case "1":
                    i7 = "ninguno";
                    break;
                case "2":
                    i7 = "det.CXC.Clave";
                    break;
                case "3":
                    i7 = "det.Cliente.VendedorAsignado.Clave";
                    break;
                case "4":
                    i7 = "det.Moneda.Clave";
                    break;
            }
            string i8 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            // Id 3 (Por Vencimiento) has no case, so it is sent as "3".
            switch (i8)
            {
                case "1":
                    i8 = "ninguno";
                    break;
                case "2":
                    i8 = "det.MovimientoCXC.Empresa.Clave,det.MovimientoCXC.Sucursal.Clave";
                    break;
            }
            string i9 = chkSaltoGrupoCliente.IsChecked.ToString();
            string i10 = chkSalto.IsChecked.ToString();
            string i11 = chkSaltoEmpresaSucursal.IsChecked.ToString();
            // The cut-off date is passed as both the start and the end of the range.
            string i14 = sim.ObtenerRangoFechas(cfFechaAl.Fecha, cfFechaAl.Fecha);
            bool i16 = chkMostrarComprobantesPagados.IsChecked;
            int i17 = 1;
            // The first checked box wins: Menor before Igual, otherwise 3. The constructor's click
            // handlers keep only one of the three checked.
            i17 = (chkMenor.IsChecked ? 1 : (chkIgual.IsChecked ? 2 : 3));
            //1 -  Vencimientos menor a la fecha de corte
            //2- Venrencimeintos igual a la fecha de corte
            //3- Vencimientos mayor a la fecha de corte
            int i18 = 1;
            // The due-date trio uses the same precedence, Menor before Igual, otherwise 3.
            i18 = (chkMenorVencimiento.IsChecked ? 1 : (chkIgualVencimiento.IsChecked ? 2 : 3));
            // Each value's meaning is fixed by its position, shown by the index comments.
            // Inserting or reordering entries shifts every later slot. Slot 18 is forced to "true"
            // when a folio is typed, slot 27 sends "0" for an empty rate, and slot 14 is always
            // "false".
            string[] parametrosSL = new string[] 
            {  
                cfFechaAl.Text,//0
                i1,//1
                i2,//2
                i4,//3
                i5,//4
                i6,//5
                i7,//6
                i8,//7
                i9,//8
                i10,//9
                i11,//10
                parametros,//11  
                i14,//12
                chkResumen.IsChecked.ToString().ToLower(),//13
                "false",//14
                txtFiltroDiasVencidos.Text,//15
                txtFiltroDiasPorVencer.Text,//16
                chkHistorico.IsChecked.ToString().ToLower(),//17
                (string.IsNullOrEmpty(txtFiltroFolio.Text) ?  i16.ToString().ToLower():"true"), //18 si mostrar Comprobantes pagados no esta seleccionado
                cboVencimientos.SelectedId.ToString(),//19
                chkNegativos.IsChecked.ToString().ToLower(), //20
                txtFiltroSerie.Text,//21
                txtFiltroFolio.Text, //22
                i17.ToString(), //23
                chkConsignados.IsChecked.ToString(), //24
                chkUnaColumna.IsChecked.ToString(), //25
                chkPesos.IsChecked.ToString(), //26
                (string.IsNullOrEmpty(txtTipoCambioCierre.Text) ? "0" : txtTipoCambioCierre.Text), //27
                (chkMostrarIVA.IsChecked ? "1" : "0"), //28
                chkCondicionesCredito.IsChecked.ToString(), //29
                chkConsiderarTodosAbonos.IsChecked.ToString(), //30
                chkMostColVencimientos.IsChecked.ToString(), //31
                chkReporteEspecialAnalitico.IsChecked.ToString(), //32
                _actMostrarMoneda.ToString(), //33
                chkMonedaOriginal.IsChecked.ToString(),//34
                chkClientesExcedido.IsChecked.ToString(),//35
                txtFechaVencimiento.Text,//36
                i18.ToString(), //37
                txtCuentadeventas.Text, //38
                TipoEnvio //39
            };
            EnviarImprimir(parametrosSL, Correo, ActualizarTC, callback);
        }

        /// <summary>
        /// The reply message is split on '|' and its first three parts are parsed with
        /// Boolean.Parse, so each part must be "True" or "False" in any case.
        /// </summary>
        private void BuscarOpcionesEspeciales(int idEmpresa, int idSucursal)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerConfiguracionesSaldos",
                Params = new Dictionary<string, object>(){
                { "iEmpresa", idEmpresa },
                { "iSucursal", idSucursal }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    Core.ServerResult res = (Core.ServerResult)(JsonManager.ConvertJsonToObject(typeof(Core.ServerResult), a.Result));
                    string[] arrResult = res.message.Split('|');
                    _actConsiderarTodosAbonos = Boolean.Parse(arrResult[0]);
                    _actMostrarMoneda = Boolean.Parse(arrResult[1]);
                    _mostrarDatosEspeciales = Boolean.Parse(arrResult[2]);
                    chkMonedaOriginal.Visibility = _actMostrarMoneda ? Visibility.Visible : Visibility.Collapsed;
                    // The order matters: combos must hold their items before CargarDatosIniciales
                    // selects ids, and the saved-input restore runs last so it overrides those
                    // defaults.
                    cargarCombos();
                    CargarDatosIniciales();
                    CargarUltimoTeclado();
                    // After a 500 delay, shows the special send button and checks the all-payments
                    // box when the flag is on. A false flag never unchecks the box.
                    Tools.TimerUnaSolaVez(500, delegate(object ss, EventArgs dd)
                    {
                        btnEnviarEspeciales.Visibility = _mostrarDatosEspeciales == true ? Visibility.Visible : Visibility.Collapsed;
                        if (_actConsiderarTodosAbonos == true)
                        {
                            chkConsiderarTodosAbonos.IsChecked = _actConsiderarTodosAbonos;
                        }
                    });
                }
            }.Request();
        }

        private void SaldosCuentasPorCobrar_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Opens the saldos configuration popup with company 1 and branch 1, the same ids used
            // for the configuration request.
            PopupConfiguracionSaldos p = new PopupConfiguracionSaldos(1, 1);
            p.Show();
        }

        /// <summary>
        /// Defaults: the cut-off is now, and every ordering and content combo selects id 1. The
        /// title is rebuilt for that date.
        /// </summary>
        private void CargarDatosIniciales()
        {
            this.cfFechaAl.Fecha = DateTime.Now;
            CambiarNombreReporte();
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// For content 3 the title ends with the closing-rate text, so it is rebuilt whenever the
        /// rate or the content changes.
        /// </summary>
        private void CambiarNombreReporte()
        {
            if (cboContenido.SelectedId == 3)
            {
                txtNombreReporte.Text = string.Format("DIFERENCIA CAMBIARIA DE CXC CON TIPO CAMBIO AL CIERRE {0}", txtTipoCambioCierre.Text);
            }
            else
            {
                txtNombreReporte.Text = "ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR COBRAR";
            }
        }
        #endregion
        #region Saldos
        /// <summary>
        /// These ids are the ones ImprimirClic's switch statements translate. Items are appended on
        /// each call, and this runs once per configuration reply.
        /// </summary>
        private void cargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "A Detalle");
            AgregarItemCombo(cboContenido, 2, "A Totales por Cliente");
            AgregarItemCombo(cboContenido, 3, "Diferencia Cambiaria");
            AgregarItemCombo(cboContenido, 4, "A Totales por Sucursal");
            AgregarItemCombo(cboContenido, 5, "Seguimiento de Cobranza");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Clave Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Fecha Emision");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Nombre Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 4, "Tipo de Grupo Cliente - Tipo de Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 5, "Tipo de Grupo Cliente - Tipo de Nombre Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 6, "Cliente - Importe Menor a Mayor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 7, "Cliente - Cobrador");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 8, "Region - Grupo - Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 9, "Cliente - Consignado - Zona");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 10, "Cuenta de Venta - Cliente");
            AgregarItemCombo(cboOrdenadoDespuesPor1, 1, "Ninguno");
            AgregarItemCombo(cboOrdenadoDespuesPor1, 2, "Cuenta");
            AgregarItemCombo(cboOrdenadoDespuesPor1, 3, "Vendedor");
            if(_actMostrarMoneda == true)
            {
                AgregarItemCombo(cboOrdenadoDespuesPor1, 4, "Moneda");
            }
            AgregarItemCombo(cboOrdenadoDespuesPor2, 1, "Ninguno");
            AgregarItemCombo(cboOrdenadoDespuesPor2, 2, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoDespuesPor2, 3, "Por Vencimiento");
            AgregarItemCombo(cboVencimientos, 1, "Vencidos");
            AgregarItemCombo(cboVencimientos, 2, "Vencer");
            AgregarItemCombo(cboVencimientos, 3, "Todos");
        }
        /// <summary>
        /// Creates the ListaConsultaGenerica on first use. The display text goes into Clave, Nombre
        /// and ClaveNombre alike.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }
        /// <summary>
        /// Restores the last inputs from isolated storage into a rptSaldosCxC. It then applies the
        /// UI side effects of ordering 6 and content 3, or fills defaults when the file is empty.
        /// The result becomes the DataContext that EnviarImprimir reads back and saves.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            String strObejtoGuardado = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type u = typeof(rptSaldosCxC);
            Object structOBj = Activator.CreateInstance(u);
            if (strObejtoGuardado != "")
            {
                structOBj = JsonManager.ConvertJsonToObject(u, VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                // The properties are reached through dynamic, so a missing property fails at run
                // time, not at compile time.
                if (((dynamic)structOBj).Orden == 6)
                {
                    cboOrdenadoDespuesPor1.IsEnabled = false;
                    cboOrdenadoDespuesPor2.IsEnabled = false;
                    // A restored ordering 6 locks both secondary combos and selects id 2. The
                    // selection handler, by contrast, selects 1.
                    cboOrdenadoDespuesPor1.SelectedId = cboOrdenadoDespuesPor2.SelectedId = 2;
                }
                if (((dynamic)structOBj).Contenido == 3)
                {
                    txtTipoCambioCierre.Visibility = Visibility.Visible;
                }
            }
            else
            {
                ((dynamic)structOBj).Fecha = DateTime.Now;
                ((dynamic)structOBj).RenglonDireccionColonia = false;
                ((dynamic)structOBj).RenglonTelefonosCorreo = false;
                ((dynamic)structOBj).NombreReporte = "ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR COBRAR";
                ((dynamic)structOBj).Contenido = 1;
                ((dynamic)structOBj).Orden = 1;
                ((dynamic)structOBj).OrdenadoPor1 = 1;
                ((dynamic)structOBj).OrdenadoPor2 = 1;
                ((dynamic)structOBj).SaltoGrupoClientes = false;
                ((dynamic)structOBj).SaltoHoja = false;
                ((dynamic)structOBj).SaltoEmpresaSucursal = false;
                // After filling the default object, the controls are reset through the same
                // defaults path used at first load.
                CargarDatosIniciales();
            }
            CambiarNombreReporte();
            LayoutRoot_Fuente.DataContext = structOBj;
        }
        /// <summary>
        /// The busy indicator goes on here and is turned off in the reply handler of either branch.
        /// </summary>
        private void EnviarImprimir(string[] parametros, bool correo=false, bool ActualizarTC = false, EventHandler callback = null)
        {
            string parametrosSL = "";
            busy_Saldos_Movtos_CxC.IsBusy = true;

            // This branch sends the bound rptSaldosCxC object, with its cut-off fields updated, as
            // Base64-encoded JSON to ObtenerAntiguedadSaldos. The positional array is not used
            // here, and unlike the other branch, this reply handler does not run callback.
            if (chkConsiderarTodosAbonos.IsChecked)
            {
                var objParametros = ((rptSaldosCxC)LayoutRoot_Fuente.DataContext);
                objParametros.FechaFin = cfFechaAl.Fecha.Value.ToString("yyyyMMdd");
                objParametros.FechaAl = cfFechaAl.Fecha.Value;
                // The day and month are padded to two digits by "0#". For example, day 5 of month
                // 3 becomes " al 05/03/" followed by the year.
                objParametros.RangoFechas = string.Format(" al {0}/{1}/{2} ", cfFechaAl.Fecha.Value.Day.ToString("0#"), cfFechaAl.Fecha.Value.Month.ToString("0#"), cfFechaAl.Fecha.Value.Year);

                parametrosSL = Security.Base64Encode(JsonManager.ConvertObjectToJSON(objParametros));

                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/ObtenerAntiguedadSaldos",
                    Params = new Dictionary<string, object>()
                {
                    {"strParametros", parametrosSL},
                    {"ClienteCabecera", txtClienteCabecera.Text }
                },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_Saldos_Movtos_CxC.IsBusy = false;

                        // Outside mail mode, Excel output opens a new window on the server's .xls
                        // named with today's ddMMyyyy, and otherwise the report viewer opens. In
                        // mail mode, an empty or "[]" reply means no mail was sent.
                        if (!correo)
                        {
                            if (chkEnviarDirectoAExcel.IsChecked)
                            {
                                string NombreRep = "Analisis de Antiguedad de Saldos CxC " + DateTime.Now.ToString("ddMMyyyy");
                                var uri = Tools.ServerUri() + "AntiguedadSaldosCxC/" + NombreRep + ".xls";
                                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + uri + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                            }
                            else
                            {
                                Tools.AbrirVisualizadorReporte(true);
                            }

                        }
                        else if (a.Result == "" || a.Result == "[]")
                        {
                            CajaAlerta.Mostrar("No se envió ningun correo verificar que el Cliente o Clientes tengan correo asignado y opción saldo activada", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs aa) { });
                        }
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objParametros), _nombreArchivoUltimosTecleados);
                    }
                }.Request();
            }
            else
            {
                // Sends the positional array together with the values the server receives
                // separately: type 1, mail mode, client, company and branch text, the ActualizarTC
                // flag and the column option.
                AjaxRequest ar = new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosSaldosCXCSL",
                    Params = new Dictionary<string, object>()
                {
                    {"parametrosSL", parametros}, 
                    {"tipo", 1},
                    {"correo", correo},
                    {"clientes",txtFiltroCliente.Text},
                    {"ClaveEmpresa", txtFiltroEmpresa.Text},
                    {"ClaveSucursal", txtFiltroSucursal.Text},
                    {"UsaFechaActual",false},
                    {"usarFechaFacturaProveedor",false},
                    {"ActualizarTC",ActualizarTC},
                    {"mostrarColumnas",chkColumnas.IsChecked}
                },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_Saldos_Movtos_CxC.IsBusy = false;

                        // Replies are tried in order: a normal print first, then an exchange-rate
                        // update, then a mail error, then mail success.
                        if (!correo && !ActualizarTC)
                        {
                            if (chkEnviarDirectoAExcel.IsChecked)
                            {
                                // The brackets are trimmed from both ends. For example, a reply of
                                // "[]" leaves "", which shows the no-records alert instead of
                                // opening the file.
                                string Resultados = ((Object)a.Result).ToString().TrimEnd(']');
                                if (!string.IsNullOrEmpty(Resultados.TrimStart(new char[] { '[' })))
                                {
                                   string NombreRep = "Analisis de Antiguedad de Saldos CxC " + DateTime.Now.ToString("ddMMyyyy");
                                    var uri = Tools.ServerUri() + "AntiguedadSaldosCxC/" + NombreRep + ".xls";
                                    System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + uri + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("No hay registros para los filtros especificados", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, null);
                                }
                            }
                            else
                            {
                                Tools.AbrirVisualizadorReporte(true);
                            }
                        }
                        else if (ActualizarTC)
                        {
                            // The raw reply is kept for the exchange-rate popup, which callback
                            // opens right after.
                            idsComprobantesParaActTC = a.Result;
                        }
                        else if (a.Result.IndexOf("ERROR") != -1)
                        {
                            // An error reply contains "ERROR" and is split on '|'. The second part
                            // is the message, so "ERROR|text" shows "text".
                            string[] result = a.Result.Split('|');
                            string msj = result[1];
                            CajaAlerta.Mostrar(msj, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs aa) { });
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Correo enviado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs aa) { });
                        }
                        // callback runs after the reply is handled, so idsComprobantesParaActTC is
                        // already set when the exchange-rate popup opens.
                        if(callback != null)
                        {
                            callback(s, a);
                        }
                        // Saves the bound object unchanged, without the cut-off updates the other
                        // branch applies.
                        object Datos = LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(Datos), _nombreArchivoUltimosTecleados);
                    }
                };
                ar.Request();
            }
        }
        #endregion
        #region Recursibilidad
        /// <summary>
        /// The first '|'-separated part of the reply is parsed as a boolean that shows or hides the
        /// toolbar's Configurar button.
        /// </summary>
        private void ObtenerPermisoUsuario()
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>(){
                    {"idUsuario", PaginaPrincipal.DatosConexion.idUsuario}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    string[] datosResult = a.Result.Split('|');
                    Boolean permiso = Boolean.Parse(datosResult[0]);

                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Configurar, permiso);
                }
            }.Request();
        }
        #endregion
    }
}
