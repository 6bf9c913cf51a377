/*
 * Drives a cash-cut report screen. On first load it fills the sort combo, wires key-driven lookups
 * on the filter boxes, sets up the host page's toolbar and print button, and restores the
 * last-entered settings from isolated storage. Both printing and the deposits link go through
 * Imprimir. After a short delay, Imprimir fills in defaults, builds two filter strings (one from
 * txtTipoCom, one from txtTipoCompPen) plus the sort clause and date range, and posts them to the
 * server. A print response opens the report viewer and saves the form for next time. A deposits
 * response opens a popup, and closing that popup can call Imprimir again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.request;
using SuperADMINISTRADOR.UI.CxC;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Res;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CorteCaja : PaginaBase
    {
        /// <summary>
        /// Isolated-storage key for the last-entered settings. Imprimir's print response writes it
        /// and CargarUltimoTeclado reads it.
        /// </summary>
        const string NOMBRE_ARCHIVO = "InformeIngresoUltimosTecleados";

        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access, not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Supplies _datosConexion, whose idEmpresa and idSucursal are passed to the configuration
        /// and other-income popups.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        /// <summary>
        /// Reached through PaginaBase, so it depends on the same ancestor lookup.
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                return PaginaBase.ObtenerBarraBotones();
            }
        }

        /// <summary>
        /// Guards the Loaded handler, because Silverlight raises Loaded each time the control joins
        /// the visual tree; without it the handlers would be attached again.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Set before a server request and cleared only inside its response handler. While a
        /// request is pending, further Imprimir calls do nothing.
        /// </summary>
        bool _imprimiendo;

        public CorteCaja()
        {
            InitializeComponent();

            Loaded += InformeIngresos_Loaded;
        }


        void InformeIngresos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                CargarCombos();

                // One lookup service is shared by all six handlers. Each handler passes its entity
                // type and target box, and filters on "Clave".
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                txtEmp.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmp, true, null, "Clave"); };
                txtSuc.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSuc, true, null, "Clave"); };
                txtTipoCom.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtTipoCom, true, null, "Clave"); };
                txtTipoCompPen.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtTipoCompPen, true, null, "Clave"); };
                txtChequera.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Chequera), txtChequera, true, null, "Clave"); };
                txtMetodoPago.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(MetodoPagoIngreso), txtMetodoPago, true, null, "Clave"); };

                lblOtrosIngresos.Hipervinculo_onClick += lblOtrosIngresos_Hipervinculo_onClick;
                lblEgresos.Hipervinculo_onClick += lblEgresos_Hipervinculo_onClick;
                lblDepositos.Hipervinculo_onClick += lblDepositos_Hipervinculo_onClick;
                

                // Adapts the host page's chrome to this screen: total-record box hidden, Editar
                // hidden, Guardar shown.
                PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
                PaginaBase.Titulo = "Impresión";
                Barra.MostrarBoton(enumTipoBoton.Editar, false);
                Barra.MostrarBoton(enumTipoBoton.Guardar, true);
                Barra.btnConfiguracion_onClick += Barra_btnConfiguracion_onClick;
                // The page's print button calls Imprimir with its default esImprimir = true, which
                // produces the report rather than the deposits list.
                PaginaBase.btnImprimir_onClick += ((s, a) => Imprimir());

                // Restores the saved settings before focus is set, so the name box shows restored
                // text.
                CargarUltimoTeclado();
                txtNombreReporte.Foco(0);

                PaginaBase.AyudaPagina = "Ayuda03-13CuentasPorCobrar-CorteCaja.htm";


                // Gives the predefined-print control this screen's name, its data root and the
                // report type whose instance sits in that root's DataContext.
                ctrlPredefinidoImp.NombrePantalla = "CorteCaja";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptInformeIngreso);

                _cargo = true;
            }
        }

        /// <summary>
        /// Deposits need a voucher type because txtTipoCom.Text is sent as a request parameter.
        /// Imprimir(false) returns a deposit list instead of opening the report.
        /// </summary>
        void lblDepositos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTipoCom.Text))
            {
                Imprimir(false);
            }
            else
            {
                // When the alert closes, focus returns to the voucher-type box.
                CajaAlerta.Mostrar("Debe de indicar un Tipo de Comprobante.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.AceptarNoCancelar, (s, a) => txtTipoCom.Foco(1), "");
            }
        }

        /// <summary>
        /// Egresos and Otros ingresos open the same popup and differ only in the concept type.
        /// </summary>
        void lblEgresos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirCapturaOtrosIngresosEgresos(enumTipoConcepto.Egreso);
        }

        void lblOtrosIngresos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirCapturaOtrosIngresosEgresos(enumTipoConcepto.Ingreso);
        }

        void Barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupConfiguracionCorteCaja p = new PopupConfiguracionCorteCaja(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal);
            p.Show();
        }

        private void AbrirCapturaOtrosIngresosEgresos(enumTipoConcepto tipo)
        {
            // Reads Fecha.Value, so both date boxes must hold a date when this runs.
            PopupOtrosIngresosCaja p = new PopupOtrosIngresosCaja(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,txtTipoCom.Text, txtFechaInicio.Fecha.Value, txtFechaFin.Fecha.Value, tipo);
            p.Show();
        }

        /// <summary>
        /// The Ids 1 to 3 are what Imprimir's switch maps to sort clauses. The display text does
        /// not affect the ordering.
        /// </summary>
        void CargarCombos()
        {
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() {Id=1, Clave ="Empresa - Sucursal - Serie Folio", Nombre = "Empresa - Sucursal - Serie Folio", ClaveNombre = "Empresa - Sucursal - Serie Folio" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal - Serie Folio", Nombre = "Empresa - Sucursal - Serie Folio" , ClaveNombre = "Empresa - Sucursal - Serie Folio" });
            lcg.Add(new ConsultaGenerica() { Id = 3, Clave = "Empresa - Sucursal - Serie Folio", Nombre = "Empresa - Sucursal - Serie Folio" , ClaveNombre = "Empresa - Sucursal - Serie Folio" });
            cboOrdenadoPrimeroPor.ItemsSource = lcg;
        }

        void Imprimir(bool esImprimir = true)
        {
            // Focus moves to the page and the work runs in a one-shot 500 ms timer, so the body
            // executes on a later tick and not inside the triggering event.
            PaginaBase.Focus();
            Tools.TimerUnaSolaVez(500, delegate(object ss, EventArgs aa)
            {

                if (!_imprimiendo)
                {
                    _imprimiendo = true;
                    // SelectedId 0 means nothing is selected. It falls back to 2 (empresa,
                    // sucursal, client key).
                    if (cboOrdenadoPrimeroPor.SelectedId == 0)
                    {
                        cboOrdenadoPrimeroPor.SelectedId = 2;
                    }

                    // Empty dates become today. If the start is later than the end, the end is
                    // moved up; for example, start on the 10th and end on the 5th both become the
                    // 10th.
                    if (string.IsNullOrEmpty(txtFechaInicio.Text))
                        txtFechaInicio.Fecha = DateTime.Today;

                    if (string.IsNullOrEmpty(txtFechaFin.Text))
                        txtFechaFin.Fecha = DateTime.Today;

                    if (txtFechaInicio.Fecha > txtFechaFin.Fecha)
                        txtFechaFin.Fecha = txtFechaInicio.Fecha;

                    if (string.IsNullOrEmpty(txtNombreReporte.Text))
                        txtNombreReporte.Text = "CORTE DE CAJA";

                    // Each ObtenerFiltros call fills two of these through out parameters.
                    string filtro = string.Empty;
                    string filtro2 = string.Empty;
                    string tiposGastosCaja = string.Empty;
                    string conceptosIngreso = string.Empty;

                    List<object> objetos = new List<object>();
                    objetos.Add(txtEmp);
                    objetos.Add(txtSuc);
                    objetos.Add(txtTipoCom);
                    objetos.Add(txtSerie);
                    objetos.Add(txtFolio);
                    objetos.Add(txtMetodoPago);
                    objetos.Add(txtChequera);
                    ServiciosImpresionGenerica simp = new ServiciosImpresionGenerica();
                    // The first filter set uses the main voucher-type box.
                    simp.ObtenerFiltros(out filtro, out tiposGastosCaja, "InformeIngresos", "", "", objetos, true);


                    // Same boxes as the first list except txtTipoCompPen. It yields filtro2, which
                    // is sent beside chkIncluirPendientes.
                    List<object> objetos2 = new List<object>();
                    objetos2.Add(txtEmp);
                    objetos2.Add(txtSuc);
                    objetos2.Add(txtTipoCompPen);
                    objetos2.Add(txtSerie);
                    objetos2.Add(txtFolio);
                    objetos2.Add(txtMetodoPago);
                    objetos2.Add(txtChequera);

                    simp.ObtenerFiltros(out filtro2, out conceptosIngreso, "InformeIngresos", "", "", objetos2, true);

                    string rangoFechas = simp.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);
                    string orden = string.Empty;
                    // Builds an ordering clause over det.MovimientoCXC paths. An Id outside 1 to 3
                    // leaves it empty.
                    switch (cboOrdenadoPrimeroPor.SelectedId)
                    {
                        case 1:
                            orden = " det.MovimientoCXC.Empresa.Clave asc, det.MovimientoCXC.Sucursal.Clave asc ";
                            break;
                        case 2:
                            orden = " det.MovimientoCXC.Empresa.Clave asc, det.MovimientoCXC.Sucursal.Clave asc, det.Cliente.Clave asc ";
                            break;
                        case 3:
                            orden = " det.MovimientoCXC.Empresa.Clave asc, det.MovimientoCXC.Sucursal.Clave asc, det.Cliente.Nombre asc ";
                            break;
                    }


                    // The values travel as a positional array, so their order is fixed. A
                    // checkbox's bool? prints as "true" or "false" in lowercase, or as an empty
                    // string when its state is null. Every case-sensitive occurrence of "where" is
                    // removed from both filters.
                    string[] param = new string[]{
                            txtNombreReporte.Text,
                            txtFechaInicio.Text,
                            txtFechaFin.Text,
                            orden,
							"",//Variables herramiendas de parmetros
                            chkEmpresa.IsChecked.ToString().ToLower(),
                            chkSuc.IsChecked.ToString().ToLower(),
                            chkTipoComp.IsChecked.ToString().ToLower(),
                            filtro.Replace("where", ""),
                            chkIncluirPendientes.IsChecked.ToString().ToLower(),
                            filtro2.Replace("where", ""),
                            rangoFechas,
                            txtTipoCom.Text,
                            esImprimir.ToString().ToLower(),
                            txtSuc.Text
                        };

                    // The busy indicator stays on until the response arrives.
                    busy_informe_ingresos.IsBusy = true;
                    AjaxRequest solicitud = new AjaxRequest();
                    solicitud.Uri = "CuentasPorCobrar/GuardarParametrosInformeIngresos";
                    solicitud.Params = new Dictionary<string, object>() { { "parametros", param } };
                    solicitud.AjaxResponse = ((s, a) =>
                        {
                            busy_informe_ingresos.IsBusy = false;

                            // Print path: opens the viewer, then stores the form's DataContext as
                            // JSON under NOMBRE_ARCHIVO, so the next load of the screen restores
                            // these values.
                            if (esImprimir)
                            {
                                Tools.AbrirVisualizadorReporte(true);

                                object oo = LayoutRoot_Fuente.DataContext;
                                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(oo), NOMBRE_ARCHIVO);
                                _imprimiendo = false;
                            }
                            else
                            {
                                _imprimiendo = false;
                                // Deposits path: the response body is parsed as a ListaDeposito
                                // and shown in a popup.
                                this.MostrarVentanaDepositos((ListaDeposito)JsonManager.ConvertJsonToObject(typeof(ListaDeposito), a.Result));
                            }
                        });

                    solicitud.Request();
                }
            });
        }

        /// <summary>
        /// When the popup closes, its sender is an object[]. Element 0 says whether to continue.
        /// Element 1 picks reloading the deposits (true, Imprimir(false)) or printing the report
        /// (false, Imprimir(true)).
        /// </summary>
        private void MostrarVentanaDepositos(ListaDeposito dep)
        {
            PopupDepositosEfectuadosCorteCaja p = new PopupDepositosEfectuadosCorteCaja(dep);
            p.CerroVentana += delegate(object s, EventArgs a)
            {
                if ((bool)((object[])s)[0])
                {
                    if ((bool)((object[])s)[1]) Imprimir(false);
                    else Imprimir(true);
                }
            };
            p.Show();
        }


        void CargarUltimoTeclado()
        {
            // An empty or missing read falls to the else branch, which shows defaults.
            string lastread = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO);
            if (!string.IsNullOrEmpty(lastread))
            {
                rptInformeIngreso k = (rptInformeIngreso)JsonManager.ConvertJsonToObject(typeof(rptInformeIngreso), lastread);
                // The saved data shares the report type with the income report, so its title text
                // is rewritten for this screen.
                k.Titulo = k.Titulo.Replace("INFORME DE INGRESOS", "CORTE DE CAJA");
                LayoutRoot_Fuente.DataContext = k;
            }
            else
            {
                // With nothing saved, the page starts from a new report object plus the default
                // values.
                LayoutRoot_Fuente.DataContext = new rptInformeIngreso();
                CargarDatosIniciales();
            }
        }

        /// <summary>
        /// Defaults: sort option 1, title "CORTE DE CAJA", and today as both start and end date.
        /// </summary>
        void CargarDatosIniciales()
        {
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            txtNombreReporte.Text = "CORTE DE CAJA";
            this.txtFechaInicio.Fecha = DateTime.Today;
            this.txtFechaFin.Fecha = DateTime.Today;
        }


    }
}
