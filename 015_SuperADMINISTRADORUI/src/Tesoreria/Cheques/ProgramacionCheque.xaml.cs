/*
 * Runs the screen that schedules cheque payments to suppliers. The user picks a company, branch
 * and payment type, and the server supplies the next folio for that combination. Pending supplier
 * documents load into the grid, optionally filtered by supplier and filter boxes. Checking rows
 * recomputes the amount totals, and saving copies only the checked rows into a new detail list
 * that is posted as JSON. The record being edited always lives in LayoutRoot_Fuente.DataContext,
 * and the grid is rebound whenever that record is replaced. The constructor and Loaded wire the
 * events, and the page's FormComplete event starts the chain that fills in default selections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using System.Windows.Automation;

using System.Windows.Browser;

using System.Net.Browser;
using System.Net;

using System.Windows.Graphics;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Printing;
using SuperADMINISTRADOR.UI.Tesoreria.ProgramacionPagos;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class ProgramacionCheques : PaginaBase
    {
        /// <summary>
        /// One-time guard for the Loaded handler. Loaded can fire again when the control re-enters
        /// the visual tree, and without this flag every event below would be attached again, so
        /// each handler would run more than once.
        /// </summary>
        bool cargandoForma = true;
        /// <summary>
        /// Supplier selected by key or by search. When null, ObtenerComprobantesPendientes sends 0
        /// as the supplier id, which loads documents from every supplier. It is reset to null
        /// whenever company or payment type changes.
        /// </summary>
        private ProveedorDTO _proveedor;
        /// <summary>
        /// Folio most recently loaded or started. PerderFocoFolio compares the folio text against
        /// it so that leaving an unchanged folio does nothing; resetting it to 0 makes the next
        /// folio focus loss run a lookup.
        /// </summary>
        private long _folioActual = 0;
        /// <summary>
        /// Re-entrancy guard for saving. It is set when a save starts and cleared either in the
        /// server response or right away when no rows are checked, so a second save request before
        /// the first answers is ignored.
        /// </summary>
        private bool _grabando = false;
        /// <summary>
        /// Set when the toolbar saves because the user is leaving the screen; the save response
        /// then closes the page.
        /// </summary>
        private bool _cerrandoPantalla;
        /// <summary>
        /// Set by cboEmpresa_LostFocus so that a following ElementoSeleccionado for the same
        /// company text skips a second branch reload. ElementoSeleccionado clears it at its end.
        /// </summary>
        bool EmpresaLost = false;

        /// <summary>
        /// Attaches handlers that only need the child controls. Handlers that reach the hosting
        /// page are attached in Loaded, where the page is looked up and checked for null.
        /// </summary>
        public ProgramacionCheques()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PagosPorAplicar_Loaded);
            InicializarAP();

            // Local instance captured by the filter-box lambda below; every key press in the
            // account filter goes through it.
            ServiciosBusquedaGenerica ServiciosBusquedaGenerica = new ServiciosBusquedaGenerica();

            linkEmpresa.Hipervinculo_onClick += new EventHandler(linkEmpresa_Hipervinculo_onClick);
            linkSucursal.Hipervinculo_onClick += new EventHandler(linkSucursal_Hipervinculo_onClick);
            linkTipoPago.Hipervinculo_onClick += new EventHandler(linkTipoPago_Hipervinculo_onClick);

            gridComprobantes.GridKeydown += new EventHandler(gridComprobantes_GridKeydown);

            gridComprobantes.AntesDibujarCelda += new EventHandler(gridComprobantes_AntesDibujarCelda);
            gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);

            txtProveedor.OnControlAdelante += new EventHandler(txtProveedor_OnControlAdelante);
            txtProveedor.Hipervinculo_onClick += new EventHandler(txtProveedor_Hipervinculo_onClick);
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);

            txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                ServiciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta, true);
            };

            // Checking the header box selects every grid row and unchecking clears them all; see
            // SeleccionarDetalle for how the totals are then written.
            chkTodos.Click += delegate { SeleccionarDetalle(chkTodos.IsChecked); };
            txtAbonar.OnControlAdelante += new EventHandler(txtAbonar_OnControlAdelante);
            ctrlPredefinidoImp.DespuesCargarPredefinido += new EventHandler(ctrlPredefinidoImp_DespuesCargarPredefinido);
        }

        private void PagosPorAplicar_Loaded(object sender, RoutedEventArgs e)
        {
            // Row and list types for the grid; the casts to ProgramacionChequeDetalle and
            // ListaProgramacionChequeDetalle throughout this class rely on these.
            gridComprobantes.TipoEntidadCaptura = typeof(ProgramacionChequeDetalle);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaProgramacionChequeDetalle);
            gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);

            cboTipoPago.ElementoSeleccionado += new EventHandler(cboTipoPago_ElementoSeleccionado);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboEmpresa.LostFocus += new RoutedEventHandler(cboEmpresa_LostFocus);
            cboTipoPago.LostFocus += new RoutedEventHandler(cboTipoPago_LostFocus);

            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);

            if (cargandoForma)
            {
                if (PaginaBase != null)
                {
                    // When the page finishes loading its form, RequestManager_FormComplete fills
                    // in the default company, branch and payment type.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Consultar, true);
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(ProgramacionCheques_btnNuevo_onClickNormal);
                    PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(ProgramacionCheques_btnEliminar_onClick);
                    PaginaBase.ObtenerBarraBotones().GrabarAlSalirPantalla += new EventHandler(ProgramacionCheques_GrabarAlSalirPantalla);

                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(ProgramacionCheques_btnConfiguracion_onClick);

                    btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
                    PaginaBase.AyudaPagina = "Ayuda07-14Tesoreria-ProgramacionPagos.htm";
                }

                // Sets up the predefined-print control with this screen's name, data root and
                // entity type; its DespuesCargarPredefinido event is handled in
                // ctrlPredefinidoImp_DespuesCargarPredefinido.
                ctrlPredefinidoImp.NombrePantalla = "ProgramacionCheque";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(ProgramacionCheque);
                // Cleared here, inside the block, so that later Loaded events skip all of the
                // wiring above.
                cargandoForma = false;
            }
        }

        /// <summary>
        /// Looked up again on every access and may return null; Loaded and the save response check
        /// for that before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }

        /// <summary>
        /// Cast of whatever is bound to the form. Any code that assigns DataContext therefore
        /// changes the record that delete and save act on.
        /// </summary>
        private ProgramacionCheque ComprobanteActual
        {
            get { return (ProgramacionCheque)LayoutRoot_Fuente.DataContext; }
        }

        private void ProgramacionCheques_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // The popup receives the currently selected company and branch ids, which may be 0 if
            // nothing is chosen yet.
            PopupProgramacionPagosConfiguracion ventanaConfiguracion = new PopupProgramacionPagosConfiguracion(cboEmpresa.SelectedId, cboSucursal.SelectedId);
            ventanaConfiguracion.Show();
        }

        /// <summary>
        /// Starts a blank record when focus leaves the payment-type combo with all three combos
        /// set. The empty-folio condition keeps a record that is already loaded from being replaced
        /// just because focus moved.
        /// </summary>
        private void cboTipoPago_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboEmpresa.SelectedId != 0 && cboSucursal.SelectedId != 0 && cboTipoPago.SelectedId != 0 && txtFolio.Text == "")
            {
                // The new record carries only the three ids, and its Detalle list becomes the grid
                // source, so the grid shows that list until documents are loaded.
                ProgramacionCheque comprobanteDTO = new ProgramacionCheque { Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId }, Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId }, TipoPago = new TipoPago { Id = cboTipoPago.SelectedId } };
                _proveedor = null;
                LayoutRoot_Fuente.DataContext = comprobanteDTO;
                gridComprobantes.FuenteDatos = comprobanteDTO.Detalle;
                ObtenerTotalRegistros();
                ObtenerSiguenteFolio();
            }
        }

        /// <summary>
        /// Supplier key confirmed. An empty key or "0" clears the supplier and loads pending
        /// documents from all suppliers; any other key is resolved on the server first.
        /// </summary>
        private void txtProveedor_OnControlAdelante(object sender, EventArgs e)
        {
            if (EsCombinacionValida())
            {
                if (!String.IsNullOrEmpty(txtProveedor.Text) && txtProveedor.Text != "0")
                {
                    BuscarProveedor();
                }
                else
                {
                    lblNombreProveedor.Text = "";
                    _proveedor = null;
                    ObtenerComprobantesPendientes();
                }
            }
        }

        /// <summary>
        /// If the company text differs from the previous value, the dependent branch, payment type
        /// and folio are cleared. Branches are then always reloaded for the selected company.
        /// </summary>
        private void cboEmpresa_LostFocus(object sender, RoutedEventArgs e)
        {
            EmpresaLost = true;
            _folioActual = 0;
            _proveedor = null;

            if (cboEmpresa.ValorAnterior != null && cboEmpresa.ValorAnterior.ToString() != cboEmpresa.Text.ToString())
            {
                cboSucursal.SelectedId = 0;
                cboTipoPago.SelectedId = 0;
                cboSucursal.Text = "";
                cboTipoPago.Text = "";
                txtFolio.Text = "";
            }
            cboSucursal.Recargar(String.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId), delegate
            {
                // Auto-selection happens only when exactly one branch exists, and the payment type
                // is picked only when its list also has exactly one entry.
                if (((ListaConsultaGenerica)cboSucursal.ItemsSource).Count == 1)
                {
                    cboSucursal.SelectedId = ((ListaConsultaGenerica)cboSucursal.ItemsSource)[0].Id;
                    if (((ListaConsultaGenerica)cboTipoPago.ItemsSource).Count == 1)
                    {
                        cboTipoPago.SelectedId = ((ListaConsultaGenerica)cboTipoPago.ItemsSource)[0].Id;
                    }
                }
            });
        }

        /// <summary>
        /// Runs the same reset and branch reload as LostFocus, unless LostFocus has just handled
        /// the event and the company text did not change. For example, a tab away sets EmpresaLost
        /// to true, and if this event then fires with the same text the whole block is skipped.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (!EmpresaLost || cboEmpresa.ValorAnterior.ToString() != cboEmpresa.Text.ToString())
            {
                _folioActual = 0;
                _proveedor = null;

                if (cboEmpresa.ValorAnterior.ToString() != cboEmpresa.Text.ToString())
                {
                    cboSucursal.SelectedId = 0;
                    cboTipoPago.SelectedId = 0;
                    txtFolio.Text = "";
                }
                cboSucursal.Recargar(String.Format("entidad.Empresa.Id={0}", cboEmpresa.SelectedId), delegate
                {
                    if (((ListaConsultaGenerica)cboSucursal.ItemsSource).Count == 1)
                    {
                        cboSucursal.SelectedId = ((ListaConsultaGenerica)cboSucursal.ItemsSource)[0].Id;
                        if(((ListaConsultaGenerica)cboTipoPago.ItemsSource).Count == 1) {
                            cboTipoPago.SelectedId = ((ListaConsultaGenerica)cboTipoPago.ItemsSource)[0].Id;
                        } else {
                            // With one branch but several payment types, focus moves to the
                            // payment-type combo so the user picks one.
                            cboTipoPago.Foco(1);
                        }
                    }
                });
            }
            EmpresaLost = false;
        }

        /// <summary>
        /// Recomputes the remaining amount after the amount to pay is entered. Commas are removed
        /// before parsing, so "10,000.00" to pay and "2,500.00" already paid gives 7,500.00.
        /// </summary>
        private void txtAbonar_OnControlAdelante(object sender, EventArgs e)
        {
            decimal abonar = string.IsNullOrEmpty(txtAbonar.Text) ? 0 : decimal.Parse(txtAbonar.Text.Replace(",", ""));
            decimal abonado = string.IsNullOrEmpty(txtAbonado.Text) ? 0 : decimal.Parse(txtAbonado.Text.Replace(",", ""));
            txtDisponible.Text = (abonar - abonado).ToString("#,##0.00");
        }

        /// <summary>
        /// The predefined load has already replaced the bound record. Its company and branch are
        /// copied into the combos, and once the branch list has reloaded the next folio is
        /// requested with elimino and predefinido set. That makes PerderFocoFolio keep the
        /// predefined record and only load pending documents, without looking the folio up.
        /// </summary>
        private void ctrlPredefinidoImp_DespuesCargarPredefinido(object sender, EventArgs e)
        {
            int _idEmpresa = ((ProgramacionCheque)LayoutRoot_Fuente.DataContext).Empresa.Id;
            int _idSucursal = ((ProgramacionCheque)LayoutRoot_Fuente.DataContext).Sucursal.Id;

            this.cboEmpresa.SelectedId = _idEmpresa;
            this.cboSucursal.Recargar(String.Format("entidad.Empresa.Id ={0}", _idEmpresa), delegate
            {
                this.cboSucursal.SelectedId = _idSucursal;
                ObtenerSiguenteFolio(false, true, true);
            });
        }

        private void txtProveedor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Proveedores/Acreedores");
        }

        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerComprobantesPendientes();
        }

        /// <summary>
        /// Deletes the bound record by Id. The response body is not read; the next folio is
        /// requested and focused, and the form contents are left as they are.
        /// </summary>
        private void ProgramacionCheques_btnEliminar_onClick(object sender, EventArgs e)
        {
            AjaxRequest temp = new AjaxRequest();
            temp.Uri = "Tesoreria/EliminarChequeProgramado";
            temp.Params = new Dictionary<string, object> {
                   {"idChequeProgramado", ComprobanteActual.Id}
                };
            temp.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                ObtenerSiguenteFolio(true, false, false);
            };
            temp.Request();
        }

        /// <summary>
        /// Only sets the flag; the save itself still runs through ctrlAP and
        /// ctrlAP_AntesGrabarEntidad.
        /// </summary>
        private void ProgramacionCheques_GrabarAlSalirPantalla(object sender, EventArgs e)
        {
            _cerrandoPantalla = true;
        }

        /// <summary>
        /// F2 opens the supplier search popup instead of typing a key.
        /// </summary>
        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaProveedor();
            }
        }

        /// <summary>
        /// Same reset as cboTipoPago_LostFocus but without the empty-folio check, so choosing a
        /// payment type always replaces the bound record with a blank one.
        /// </summary>
        private void cboTipoPago_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresa.SelectedId != 0 && cboSucursal.SelectedId != 0)
            {
                ProgramacionCheque comprobanteDTO = new ProgramacionCheque { Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId }, Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId }, TipoPago = new TipoPago { Id = cboTipoPago.SelectedId } };
                _proveedor = null;
                LayoutRoot_Fuente.DataContext = comprobanteDTO;
                gridComprobantes.FuenteDatos = comprobanteDTO.Detalle;
                ObtenerTotalRegistros();
                ObtenerSiguenteFolio();
            }
        }

        /// <summary>
        /// Clears the form for a new record when all three combos are set. LimpiarParaNuevo asks
        /// for the next folio asynchronously, so _folioActual below is parsed from the folio text
        /// shown before that answer arrives.
        /// </summary>
        private void ProgramacionCheques_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            if (EsCombinacionValida())
            {
                LimpiarParaNuevo();
                gridComprobantes.Habilitar = true;
                _folioActual = long.Parse(txtFolio.Text);
                txtProveedor.Foco(1);
                return;
            }
            // Shown when any of the three combos is unset, not only the payment type.
            CajaAlerta.Mostrar("Debe de indicar el Tipo de Pago.", enumTipoAlerta.Seleccionar, enumTipoSecuenciaBotones.Centrado, delegate
            {
                cboTipoPago.Foco(0);
            });
        }

        /// <summary>
        /// Builds and posts the record before ctrlAP saves it. Only checked rows are copied into
        /// fresh detail objects, so the grid's original rows are never sent. The copy replaces
        /// ComprobanteActual.Detalle, and the record is serialized to JSON for the request.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!_grabando)
            {
                _grabando = true;
                ListaProgramacionChequeDetalle listaDetalles = gridComprobantes.ObtenerListaDatos(), listaDetallesSeleccinados = new ListaProgramacionChequeDetalle();
                // OrderByDescending on a bool puts checked rows first and, being stable, keeps
                // their grid order; that order becomes the order of the saved details.
                List<ProgramacionChequeDetalle> listaDetallesOrdenada = listaDetalles.OrderByDescending(p => p.Seleccionado).Cast<ProgramacionChequeDetalle>().ToList();
                
                foreach (ProgramacionChequeDetalle detalle in listaDetallesOrdenada)
                {
                    if (detalle.Seleccionado)
                    {
                        ProgramacionChequeDetalle det = new ProgramacionChequeDetalle();
                        det.Empresa = new EmpresaDTO { Id = detalle.Empresa.Id };
                        det.Sucursal = new SucursalDTO { Id = detalle.Sucursal.Id };
                        // Each checked document is scheduled for its whole outstanding balance.
                        // Any partial Abono worked out by AsignarAbonoRenglon is not carried into
                        // the saved detail.
                        det.Abono = detalle.Saldo;
                        det.Saldo = detalle.Saldo;
                        det.Importe = detalle.Importe;
                        det.DiasPlazo = (detalle.FechaEmision - detalle.FechaVence).Days;
                        det.FechaEmision = detalle.FechaEmision;
                        det.FechaVence = detalle.FechaVence;

                        det.Folio = detalle.Folio;
                        det.Serie = detalle.Serie;
                        det.IdCompra = detalle.IdCompra;
                        det.FacturaProveedor = detalle.FacturaProveedor;
                        det.Proveedor = detalle.Proveedor;
                        det.Observacion = detalle.Observacion;
                        det.IdMovimientoCXPDetalle = detalle.IdMovimientoCXPDetalle;
                        det.Moneda = detalle.Moneda;
                        det.TipoCambio = detalle.TipoCambio;
                        det.Cuenta = detalle.Cuenta;

                        det.SubtotalGrabado = detalle.SubtotalGrabado;
                        det.IvaGrabado = detalle.IvaGrabado;
                        det.IvaRetenido = detalle.IvaRetenido;
                        det.IsrRetenido = detalle.IsrRetenido;
                        det.SubtotalTasa0 = detalle.SubtotalTasa0;
                        det.SubtotalExento = detalle.SubtotalExento;
                        det.Ieps = detalle.Ieps;
                        det.Subtotal = detalle.Subtotal;
                        det.Iva = detalle.Iva;

                        listaDetallesSeleccinados.Add(det);
                    }
                }
                ComprobanteActual.Detalle = new ListaProgramacionChequeDetalle();
                ComprobanteActual.Detalle = listaDetallesSeleccinados;

                // With nothing checked no request is sent, and the guard is cleared here so the
                // user can save again.
                if (listaDetallesSeleccinados.Count != 0)
                {
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Tesoreria/GuardarProgramacionCheque";
                    ajax.Params = new Dictionary<string, object> {
                     {"strJson", JsonManager.ConvertObjectToJSON(ComprobanteActual)}
                    };
                    ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_programacion_cheque.IsBusy = false;
                        _grabando = false;

                        // The server answer counts as success only when it is non-empty. The same
                        // text is then deserialized as the saved record and rebinds both the form
                        // and the grid.
                        ServerResult res = new ServerResult { message = a.Result, success = (a.Result == "" ? false : true) };
                        ProgramacionCheque progamacionCheque = (ProgramacionCheque)JsonManager.ConvertJsonToObject(typeof(ProgramacionCheque), res.message);
                        LayoutRoot_Fuente.DataContext = progamacionCheque;
                        gridComprobantes.FuenteDatos = progamacionCheque.Detalle;

                        // When saving came from leaving the screen, the page is closed as soon as
                        // the answer arrives, before the result is checked.
                        if (_cerrandoPantalla && PaginaBase != null)
                        {
                            PaginaBase.Salir();
                        }

                        if (res.success)
                        {
                            // After a successful save the record count is refreshed, the
                            // new-record state is hidden, and the toolbar is marked unmodified.
                            ObtenerTotalRegistros();
                            ctrlAP.OcultarNuevo();
                            txtProveedor.Foco();
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se guardo el pago, intente de nuevo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Centrado);
                        }
                    };
                    ajax.Request();
                }
                else
                {
                    _grabando = false;
                    CajaAlerta.Mostrar("No hay detalles Seleccionados.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Centrado);
                }
            }
        }

        /// <summary>
        /// Binds the record found by ctrlAP's search; it is attached in InicializarAP.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }

        /// <summary>
        /// Sets the defaults in a fixed order: company from the connection data, then the branch
        /// after its list reloads, then the payment types after their list reloads. Each step runs
        /// in the previous step's callback, so the filters use the values already chosen.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_programacion_cheque.IsBusy = false;
            cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", Principal.DatosConexion.idEmpresa), delegate
                {
                    if (Principal != null)
                    {
                        cboSucursal.SelectedId = Principal.DatosConexion.idSucursal;
                    }
                    cboTipoPago.Recargar("", delegate(object sss, EventArgs aaa)
                    {
                        // Asynchronous. If the server has a configured payment type, it may change
                        // the combo and request the folio again after the blank record below has
                        // already been built.
                        BuscarOpcionesEspeciales(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                        // A single payment type is picked and its folio is fetched; with several,
                        // focus waits on the combo.
                        if (((ListaConsultaGenerica)cboTipoPago.ItemsSource).Count == 1)
                        {
                            cboTipoPago.SelectedId = ((ListaConsultaGenerica)cboTipoPago.ItemsSource)[0].Id;
                            ObtenerSiguenteFolio();
                        }
                        else
                        {
                            cboTipoPago.Foco(1);
                        }
                        // The blank record uses whatever payment type is selected at this moment,
                        // which is 0 when several types exist and none has been chosen yet.
                        ProgramacionCheque comprobanteDTO = new ProgramacionCheque { Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId }, Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId }, TipoPago = new TipoPago { Id = cboTipoPago.SelectedId } };
                        _proveedor = null;
                        LayoutRoot_Fuente.DataContext = comprobanteDTO;
                        gridComprobantes.FuenteDatos = comprobanteDTO.Detalle;
                        ObtenerTotalRegistros();
                        txtFechaEmision.Fecha = DateTime.Now;                        
                    });
                });
        }

        /// <summary>
        /// A checkbox click marks the toolbar as modified and recomputes the totals.
        /// </summary>
        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            AsignarDatosAbono();
        }

        private void gridComprobantes_GridKeydown(object sender, EventArgs e)
        {
            // The grid passes the pressed key as the sender. Space toggles the checkbox named from
            // the selected index, mirrors the new state into the data row at IndiceSeleccionado -
            // 1, and then recomputes that row's Abono.
            if ((Key)sender == Key.Space)
            {
                CajaCheck caja = (CajaCheck)gridComprobantes.FindName("chk_" + gridComprobantes.IndiceSeleccionado.ToString() + "_0");
                ProgramacionChequeDetalle prog = (ProgramacionChequeDetalle)gridComprobantes.ItemSeleccionado;
                if (caja != null)
                {
                    if (caja.IsChecked)
                    {
                        prog.Seleccionado = caja.IsChecked = false;
                    }
                    else
                    {
                        prog.Seleccionado = caja.IsChecked = true;
                    }
                    ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1].Seleccionado = caja.IsChecked;
                    AsignarAbonoRenglon(gridComprobantes.IndiceSeleccionado - 1);
                }
            }
        }

        /// <summary>
        /// The sender is an object array: element 0 is the row number (one more than the data
        /// index), element 1 is the column, and element 3 is the cell's TextBlock. In column 9, a
        /// row whose FechaVence is on or before the current moment is drawn in red.
        /// </summary>
        private void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            int x = (int)((Object[])sender)[0];
            x--;

            int columna = (int)((Object[])sender)[1];
            TextBlock tb = (TextBlock)((Object[])sender)[3];
            // The weight is reset on every draw; only the color is changed conditionally.
            tb.FontWeight = FontWeights.Normal;
            if (columna == 9)
            {
                if (gridComprobantes.ObtenerListaDatos().Count > 0 && gridComprobantes.ObtenerListaDatos()[x].FechaVence != null && gridComprobantes.ObtenerListaDatos()[x].FechaVence <= DateTime.Now)
                {
                    tb.Foreground = new SolidColorBrush(Colors.Red);
                }
            }
        }

        private void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            // Element 0 of the sender is the clicked row. It is selected first so that
            // ItemSeleccionado refers to it, and the purchase is printed only when that row has an
            // IdCompra.
            int renglon = Int32.Parse(((Object[])sender)[0].ToString());
            gridComprobantes.SeleccionarRenglon(renglon);

            Int64 idCompra = 0;
            if (((ProgramacionChequeDetalle)gridComprobantes.ItemSeleccionado).IdCompra != null)
            {
                idCompra = (Int64)((ProgramacionChequeDetalle)gridComprobantes.ItemSeleccionado).IdCompra;
                ServiciosCompra.ImprimirCompra(idCompra);
            }
        }

        private void txtFolio_LostFocus(object sender, RoutedEventArgs e)
        {
            PerderFocoFolio();
        }

        private void linkChequera_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Chequera");
        }

        private void linkTipoPago_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Tipos de Pagos");
        }

        private void linkSucursal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void linkEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        /// <summary>
        /// The answer's message is split on '|' and its first field is read as a payment-type id.
        /// For example, "5|..." selects type 5 and requests its next folio, while a first field of
        /// "0" changes nothing.
        /// </summary>
        private void BuscarOpcionesEspeciales(int idEmpresa, int idSucursal)
        {
            AjaxRequest temp = new AjaxRequest();
            temp.Uri = "Tesoreria/ObtenerConfiguracionesProgramacionCheque";
            temp.Params = new Dictionary<string, object> {
                   {"iEmpresa", idEmpresa},
                   {"iSucursal", idSucursal}
                };
            temp.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                String[] configuraciones = res.message.Split('|');
                int tipoPagoConfigurado = 0;
                if (configuraciones[0] != null)
                {
                    tipoPagoConfigurado = Int32.Parse(configuraciones[0]);
                }

                if (tipoPagoConfigurado != 0)
                {
                    cboTipoPago.SelectedId = tipoPagoConfigurado;
                    ObtenerSiguenteFolio();
                }
            };
            temp.Request();
        }

        #region Funciones Auxiliares
        /// <summary>
        /// Selecting marks every data row as checked, sets its Observacion to "Liquida" and adds
        /// its Importe to a running sum. The existing checkbox's state is flipped rather than set.
        /// Clearing unchecks every row and zeroes each Abono.
        /// </summary>
        private void SeleccionarDetalle(bool seleccionar)
        {
            ListaProgramacionChequeDetalle detalles = gridComprobantes.ObtenerListaDatos();
            decimal abonado = 0;
            int rendlon = 0;
            foreach (ProgramacionChequeDetalle detalle in detalles)
            {
                if (seleccionar)
                {
                    abonado += detalle.Importe;
                    detalle.Observacion = "Liquida";
                    CajaCheck caja = (CajaCheck)gridComprobantes.FindName("chk_" + rendlon.ToString() + "_0");
                    ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[rendlon].Seleccionado = seleccionar;
                    if (caja != null)
                    {
                        if (caja.IsChecked)
                        {
                            caja.IsChecked = false;
                        }
                        else
                        {
                            caja.IsChecked = true;
                        }
                    }
                }
                else
                {
                    CajaCheck caja = (CajaCheck)gridComprobantes.FindName("chk_" + rendlon.ToString() + "_0");
                    ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[rendlon].Seleccionado = seleccionar;
                    if (caja != null)
                    {
                        caja.IsChecked = seleccionar;
                    }
                    detalle.Abono = 0;
                }
                // After each row the totals are recomputed and then overwritten with the running
                // Importe sum. For example, selecting two rows with Importe 100 and 250, with 1000
                // to pay, ends with "350.0" paid and "650.00" available; clearing ends with "0.0".
                AsignarDatosAbono();
                rendlon++;
                txtAbonado.Text = abonado.ToString("#,##0.0");
                txtDisponible.Text = ((txtAbonar.Text == "" ? 0 : decimal.Parse(txtAbonar.Text))- abonado).ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Resets the supplier, the amount boxes and totals, and the grid to an empty list, then
        /// marks the toolbar unmodified. By default it also fetches the next folio without focusing
        /// it (mandarFolio false) and moves focus to the supplier key.
        /// </summary>
        private void LimpiarParaNuevo(bool buscarFolio = true)
        {
            ctrlAP.MostrarNuevo();
            txtProveedor.Text = "";
            lblNombreProveedor.Text = "";
            _proveedor = null;
            txtAbonar.Text = "";
            txtDisponible.Text = "";
            txtAbonado.Text = "";
            lblTotalesDebe.Text = "";
            txtNoPagosPend.Text = "";
            gridComprobantes.FuenteDatos = new ListaProgramacionChequeDetalle();

            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            if (buscarFolio)
            {
                ObtenerSiguenteFolio(false);
                txtProveedor.Foco(1);
            }
        }

        /// <summary>
        /// Opens the generic supplier search limited to the selected company and branch. When a
        /// supplier is picked, its key and name are shown and its pending documents are loaded.
        /// </summary>
        private void ObtenerBusquedaProveedor()
        {
            AdministradorPersistencia ApProveedor = new AdministradorPersistencia { TipoEntidad = typeof(Proveedor), TipoEntidadLista = typeof(ListaProveedor), PropiedadClave = "Clave" };
            ApProveedor.ResultadoBusqueda += delegate
            {
                Proveedor proveedor = (Proveedor)ApProveedor.Entidad;
                txtProveedor.Text = proveedor.Clave.ToString();
                lblNombreProveedor.Text = proveedor.Nombre;
                // An existing _proveedor object is changed in place. If BuscarProveedor earlier
                // assigned that same object to the record's Proveedor, the record sees the new
                // values too.
                if (_proveedor == null)
                {
                    _proveedor = new ProveedorDTO();
                }
                _proveedor.Id = proveedor.Id;
                _proveedor.Clave = proveedor.Clave;
                _proveedor.Nombre = proveedor.Nombre;
                ObtenerComprobantesPendientes();
            };

            string xmldata = "";
            xmldata = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", cboEmpresa.SelectedId, cboSucursal.SelectedId);

            Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores", "", null, xmldata);
        }

        /// <summary>
        /// Asks the server how many records exist for the three combo ids and shows the plain
        /// answer as "Registros: n" in the page's total box.
        /// </summary>
        private void ObtenerTotalRegistros()
        {
            AjaxRequest temp = new AjaxRequest();
            temp.Uri = "Tesoreria/ObtenerNumeroCompProgramacionCheque";
            temp.Params = new Dictionary<string, object> {
                   {"idEmpresa", cboEmpresa.SelectedId},
                   {"idSucursal", cboSucursal.SelectedId},
                   {"idTipoPago", cboTipoPago.SelectedId}
                };
            temp.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                PaginaBase.CajaTotalRegistros.Text = String.Format("Registros: {0}", @a.Result);
            };
            temp.Request();
        }

        /// <summary>
        /// mandarFolio focuses the folio box once the answer arrives. elimino makes PerderFocoFolio
        /// run even when the folio equals _folioActual, and predefinido is passed through so that
        /// run keeps the bound record. The emission date is always reset to now.
        /// </summary>
        private void ObtenerSiguenteFolio(bool mandarFolio = true, bool elimino = false, bool predefinido = false)
        {
            AjaxRequest temp = new AjaxRequest();
            temp.Uri = "Tesoreria/ObtenerSiguenteFolio";
            temp.Params = new Dictionary<string, object> {
                   {"idEmpresa", cboEmpresa.SelectedId},
                   {"idSucursal", cboSucursal.SelectedId},
                   {"idTipoPago", cboTipoPago.SelectedId}
                };
            temp.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                txtFolio.Text = @a.Result;
                if (mandarFolio)
                {
                    txtFolio.Foco(1);
                }
                if (elimino)
                {
                    PerderFocoFolio(elimino, predefinido);
                }
                txtFechaEmision.Fecha = System.DateTime.Now;                
            };
            temp.Request();
        }

        /// <summary>
        /// Configures the persistence controller used for search, new and save. Entity types, key
        /// control and property are set here, and the sub-keys are given as name,flag pairs
        /// separated by '|'.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_programacion_cheque;
            ctrlAP.TipoEntidad = typeof(ProgramacionCheque);
            ctrlAP.TipoEntidadLista = typeof(ListaProgramacionCheque);
            ctrlAP.ControlFoco = "txtProveedor";
            ctrlAP.ControlValidarDuplicado = "txtClave";
            ctrlAP.ControlClave = "txtClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPago,false";
            ctrlAP.ResultadoClaveSiguiente += delegate
            {
                txtFolio.Foco();
            };
            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Programación de Cheques");
            };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
        }

        /// <summary>
        /// Resolves the typed key within the selected company and branch; an empty answer means the
        /// supplier was not found. When found, the busy indicator stays on until
        /// ObtenerComprobantesPendientes answers. When not found, it is cleared only after the
        /// alert is dismissed.
        /// </summary>
        private void BuscarProveedor()
        {
            busy_programacion_cheque.IsBusy = true;
            AjaxRequest temp = new AjaxRequest();
            temp.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";
            temp.Params = new Dictionary<string, object> {
                   {"claveProveedor", txtProveedor.Text},
                   {"empresa", cboEmpresa.SelectedId},
                   {"sucursal", cboSucursal.SelectedId}
                };
            temp.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {

                if (!string.IsNullOrEmpty(@a.Result))
                {
                    _proveedor = (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), @a.Result);
                    ComprobanteActual.Proveedor = _proveedor;
                    lblNombreProveedor.Text = _proveedor.Nombre;
                    ObtenerComprobantesPendientes();
                }
                else
                {
                    _proveedor = null;
                    CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Centrado, delegate
                    {
                        busy_programacion_cheque.IsBusy = false;
                    });
                }
            };
            temp.Request();
        }

        /// <summary>
        /// Works out one row's Abono from the available amount shown before this row is counted. An
        /// amount to pay of 0 is treated as no limit (999999999). A checked row receives its whole
        /// Saldo when it fits, otherwise whatever is available; for example, 300 available against
        /// a Saldo of 500 gives an Abono of 300. An unchecked row gets 0.
        /// </summary>
        private void AsignarAbonoRenglon(int numRenglon)
        {
            decimal disponible = ObtenerDisponible();
            if (ObtenerAbonar() == 0) { disponible = 999999999; }
            decimal saldo = ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[numRenglon].Saldo;
            if (((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[numRenglon].Seleccionado)
            {
                if (disponible >= saldo || disponible == 0)
                {
                    ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[numRenglon].Abono = saldo;
                }
                else if (disponible < saldo)
                {
                    if (disponible == 0)
                    {
                        ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[numRenglon].Seleccionado = false;
                        ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[numRenglon].Observacion = "";
                    }
                    else
                    {
                        ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[numRenglon].Abono = disponible;
                    }
                }
            }
            else
            {
                ((ListaProgramacionChequeDetalle)gridComprobantes.FuenteDatos)[numRenglon].Abono = 0;
            }
            // The grid is redrawn so the changed Abono shows, and then the totals are recomputed.
            gridComprobantes.IniciarGrid();
            AsignarDatosAbono();
        }

        /// <summary>
        /// The paid and available texts are first written from the sum of Abono and then replaced
        /// by figures based on the Saldo of checked rows, which is what the screen ends up showing.
        /// For example, with 1000 to pay and two rows (Saldo 400 checked, Saldo 600 not, Importe
        /// 500 and 700), it shows 400.00 paid, 600.00 available, and totals of 1,200.00, 1,000.00
        /// and 400.00.
        /// </summary>
        private void AsignarDatosAbono()
        {
            ListaProgramacionChequeDetalle detalles = gridComprobantes.ObtenerListaDatos();
            decimal abonar = string.IsNullOrEmpty(txtAbonar.Text) ? 0 : decimal.Parse(txtAbonar.Text.Replace(",", ""));
            decimal abono = ObtenerTotalAbonadoComprobantes();
            txtAbonado.Text = abono.ToString("#,##0.00");
            txtDisponible.Text = (abonar - abono).ToString("#,##0.00");

            decimal total = 0;
            decimal abonado = 0;
            decimal saldo = 0;
            foreach (ProgramacionChequeDetalle det in detalles)
            {
                if (det.Seleccionado)
                {
                    abonado += det.Saldo;
                }
                total += det.Importe;
                saldo += det.Saldo;
            }

            txtAbonado.Text = abonado.ToString("#,##0.00");
            txtDisponible.Text = (abonar - abonado).ToString("#,##0.00");
            lblTotalesDebe.Text = string.Format("Total Facturas: {0}    Total Saldo: {1}    Total Abonado: {2}", total.ToString("#,##0.00"), saldo.ToString("#,##0.00"), abonado.ToString("#,##0.00"));
        }

        /// <summary>
        /// Adds up Abono over every grid row, checked or not.
        /// </summary>
        private decimal ObtenerTotalAbonadoComprobantes()
        {
            ListaProgramacionChequeDetalle detalles = gridComprobantes.ObtenerListaDatos();
            decimal sumaAbon = 0;
            foreach (ProgramacionChequeDetalle programdetalle in detalles)
            {
                sumaAbon = sumaAbon + programdetalle.Abono;
            }
            return sumaAbon;
        }

        /// <summary>
        /// Reads the available amount shown on screen with commas removed; an empty box counts as
        /// 0.
        /// </summary>
        private decimal ObtenerDisponible()
        {
            if (!string.IsNullOrEmpty(txtDisponible.Text))
            {
                return decimal.Parse(txtDisponible.Text.Replace(",", ""));
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Reads the amount to pay the same way; AsignarAbonoRenglon treats a result of 0 as no
        /// limit.
        /// </summary>
        private decimal ObtenerAbonar()
        {
            if (!string.IsNullOrEmpty(txtAbonar.Text))
            {
                return decimal.Parse(txtAbonar.Text.Replace(",", ""));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Loads pending supplier documents into the grid. The four filter boxes are turned into a
        /// where clause, and the supplier id is 0 when none is chosen. Once the list arrives, the
        /// totals are recomputed and focus moves to the amount to pay.
        /// </summary>
        private void ObtenerComprobantesPendientes()
        {
            busy_programacion_cheque.IsBusy = true;
            IList<object> listaTextFiltros = new List<object>();
            listaTextFiltros.Add(txtFiltroCuenta);
            listaTextFiltros.Add(txtFiltroSerie);
            listaTextFiltros.Add(txtFiltroFolio);
            listaTextFiltros.Add(txtFiltroMoneda);

            ViewModels.ServiciosImpresionGenerica serviciosImpresionGenerica = new ViewModels.ServiciosImpresionGenerica();

            string whereFiltro;
            string joinFiltrosEspeciales;

            serviciosImpresionGenerica.ObtenerFiltros(out whereFiltro,
                out joinFiltrosEspeciales,
                entidadDetalle: "VentaDetalle",
                listaTextFiltros: listaTextFiltros);

            AjaxRequest temp = new AjaxRequest();
            temp.Uri = "Tesoreria/ObtenerComprobantesPendientesTesoreria";
            // The consolidated check sends 0 for both company and branch instead of the combo
            // values.
            temp.Params = new Dictionary<string, object>{ 
                  {"idEmp", chkConsolidado.IsChecked? 0 :cboEmpresa.SelectedId}, // Se determina si es pantalla consolidado
                  {"idSuc", chkConsolidado.IsChecked? 0 : cboSucursal.SelectedId}, // Se determina si es pantalla consolidado
                  {"idCta", 0},
                  {"idProveedor", _proveedor == null? 0 : _proveedor.Id},
                  {"where", whereFiltro}
               };

            temp.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                ListaProgramacionChequeDetalle detalles = (ListaProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaProgramacionChequeDetalle), @a.Result);
                gridComprobantes.FuenteDatos = detalles;                
                // The "#,###" format writes nothing for zero, so an empty result leaves the count
                // box blank.
                txtNoPagosPend.Text = detalles.Count().ToString("#,###");
                busy_programacion_cheque.IsBusy = false;
                txtAbonar.Foco(1);
                AsignarDatosAbono();

            };
            temp.Request();
        }

        /// <summary>
        /// True only when all three combos hold a positive id; new, supplier lookup and folio
        /// lookup all depend on it.
        /// </summary>
        private bool EsCombinacionValida()
        {
            if (cboEmpresa.SelectedId > 0 && cboSucursal.SelectedId > 0 && cboTipoPago.SelectedId > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs only for a non-empty folio that differs from _folioActual, or when elimino forces
        /// it, and only with a valid combination. For example, with _folioActual 15, typing 16
        /// triggers a lookup, while leaving 15 does nothing. Navigation away from the folio box is
        /// blocked while loading and released 1400 ms after the answer.
        /// </summary>
        private void PerderFocoFolio(bool elimino = false, bool predefinido = false)
        {
            if (!String.IsNullOrEmpty(txtFolio.Text))
            {
                if (_folioActual.ToString() != txtFolio.Text || elimino)
                {
                    if (EsCombinacionValida())
                    {
                        txtFolio.CancelarNavegacion = true;
                        busy_programacion_cheque.IsBusy = true;
                        if (!predefinido)
                        {
                            int idEmp = cboEmpresa.SelectedId;
                            int idSuc = cboSucursal.SelectedId;
                            int idTipoPago = cboTipoPago.SelectedId;
                            long folio = long.Parse(txtFolio.Text);

                            BuscarProgramacionChequePorFolio(idEmp, idSuc, idTipoPago, folio, delegate(object s, EventArgs a) 
                            {
                                ServerResult res = (ServerResult)s;
                                ProgramacionCheque comprobante = (ProgramacionCheque)JsonManager.ConvertJsonToObject(typeof(ProgramacionCheque), res.message);
                                busy_programacion_cheque.IsBusy = false;
                                // A found record is bound and the new-record state is hidden.
                                // Otherwise a new record is created with the three combo ids, the
                                // current time and the typed folio, and pending documents are
                                // requested for it.
                                if (comprobante != null)
                                {
                                    LayoutRoot_Fuente.DataContext = comprobante;
                                    gridComprobantes.FuenteDatos=comprobante.Detalle;
                                    txtNoPagosPend.Text = comprobante.Detalle.Count().ToString("#,###");
                                    ctrlAP.OcultarNuevo();
                                }
                                else
                                {
                                    ctrlAP.MostrarNuevo();
                                    ObtenerComprobantesPendientes();
                                    ctrlAP.Entidad = comprobante;
                                    ctrlAP.Entidad = new ProgramacionCheque();
                                    ((ProgramacionCheque)ctrlAP.Entidad).FechaElabora = System.DateTime.Now;
                                    if (((ProgramacionCheque)ctrlAP.Entidad).Empresa == null) { ((ProgramacionCheque)ctrlAP.Entidad).Empresa = new EmpresaDTO(); };
                                    ((ProgramacionCheque)ctrlAP.Entidad).Empresa.Id = cboEmpresa.SelectedId;
                                    if (((ProgramacionCheque)ctrlAP.Entidad).Sucursal == null) { ((ProgramacionCheque)ctrlAP.Entidad).Sucursal = new SucursalDTO(); };
                                    ((ProgramacionCheque)ctrlAP.Entidad).Sucursal.Id = cboSucursal.SelectedId;
                                    if (((ProgramacionCheque)ctrlAP.Entidad).TipoPago == null) { ((ProgramacionCheque)ctrlAP.Entidad).TipoPago = new TipoPago(); };
                                    ((ProgramacionCheque)ctrlAP.Entidad).TipoPago.Id = cboTipoPago.SelectedId;
                                    ((ProgramacionCheque)ctrlAP.Entidad).Folio = long.Parse(txtFolio.Text);
                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                }
                                // The grid is bound to the bound record's Detalle in both
                                // branches. In the not-found branch, the pending-documents answer
                                // arrives later and replaces this source.
                                gridComprobantes.FuenteDatos = ((ProgramacionCheque)LayoutRoot_Fuente.DataContext).Detalle;
                                _folioActual = long.Parse(txtFolio.Text);

                                Tools.TimerUnaSolaVez(1400, delegate
                                {
                                    txtFolio.CancelarNavegacion = false;
                                });                              
                            });
                        }
                        else
                        {
                            // Predefined path: the record placed by the predefined load stays
                            // bound, and only pending documents are loaded.
                            ctrlAP.MostrarNuevo();
                            ObtenerComprobantesPendientes();
                            _folioActual = long.Parse(txtFolio.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once without a Principal. When the message is empty, a new record is created
        /// through ctrlAP. The combo values and folio are copied into locals before NuevoRegistro,
        /// so its callback writes the values current at the time of the call. ControlFoco is blank
        /// during creation and is set to "txtFolio" afterwards.
        /// </summary>
        private void AsignarComprobante(ServerResult res)
        {
            if (Principal == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(res.message))
            {
                ProgramacionCheque comprobante = (ProgramacionCheque)JsonManager.ConvertJsonToObject(typeof(ProgramacionCheque), res.message);
            }
            else
            {
                gridComprobantes.Habilitar = true;
                int idEmpresa = 0;
                int idSucursal = 0;
                int idTipoPago = 0;
                long folio = 0;
                idEmpresa = cboEmpresa.SelectedId;
                idSucursal = cboSucursal.SelectedId;
                ctrlAP.IdAnterior = 0;
                idTipoPago = cboTipoPago.SelectedId;
                folio = long.Parse(txtFolio.Text);
                ctrlAP.Entidad = new ProgramacionCheque();
                ctrlAP.ControlFoco = "";
                ctrlAP.NuevoRegistro(true, delegate
                {
                    ((ProgramacionCheque)ctrlAP.Entidad).Id = 0;
                    ((ProgramacionCheque)ctrlAP.Entidad).Empresa.Id = idEmpresa;
                    ((ProgramacionCheque)ctrlAP.Entidad).Sucursal.Id = idSucursal;
                    ((ProgramacionCheque)ctrlAP.Entidad).TipoPago.Id = idTipoPago;
                    ((ProgramacionCheque)ctrlAP.Entidad).Folio = folio;
                    ((ProgramacionCheque)ctrlAP.Entidad).UsuarioElabora = new UsuarioDTO() { Id = Principal.DatosConexion.idUsuario };
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    gridComprobantes.FuenteDatos = ((ProgramacionCheque)LayoutRoot_Fuente.DataContext).Detalle;
                });
            }

            ctrlAP.ControlFoco = "txtFolio";
        }

        /// <summary>
        /// Looks a record up by company, branch, payment type and folio. The raw answer is wrapped
        /// in a ServerResult that is passed as the callback's sender, with success meaning a
        /// non-empty answer. The busy indicator is turned on here, and the callback has to turn it
        /// off.
        /// </summary>
        private void BuscarProgramacionChequePorFolio(int idEmp, int idSuc, int idTipoPago, long folio, EventHandler callback = null)
        {
            busy_programacion_cheque.IsBusy = true;
            AjaxRequest temp = new AjaxRequest();
            temp.Uri = "Tesoreria/BuscarProgramacionChequePorParametros";
            temp.Params = new Dictionary<string, object> {
                   {"idEmpresa", idEmp},
                   {"idSucursal", idSuc},
                   {"idTipoPago", idTipoPago},
                   {"folio", folio}
                };
            temp.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult res = new ServerResult { message = a.Result, success = (a.Result == "" ? false : true) };
                if (callback != null)
                {
                    callback(res, new EventArgs());
                }
            };
            temp.Request();
        }
        #endregion
}
}
