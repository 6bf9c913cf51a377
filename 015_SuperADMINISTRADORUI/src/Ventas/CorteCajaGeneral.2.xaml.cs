/*
 * Runs the screen where a cashier's daily cash closing is looked up, filled in, saved and printed
 * for a chosen company, branch, cashier and date. Every lookup and save is an asynchronous
 * AjaxRequest or ServiciosVenta call, so steps chain through callbacks instead of running in
 * sequence. The current closing lives only in LayoutRoot_Fuente.DataContext, exposed as
 * CorteActual, and each popup works on a JSON copy that replaces it when the popup is accepted.
 * Configuration flags from ObtenerConfiguraciones gate cash counting, invoice carry-over, card
 * totals and the pre-close checks. Loading starts from RequestManager_FormComplete, which fills
 * company, branch, deposit accounts, configuration and cashiers before any search can run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Printing;
using SuperADMINISTRADOR.UI.Impresion;
using VelleLio.Base.Security;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class CorteCajaGeneralEsp : PaginaBase
	{
        /// <summary>
        /// Walks up from this control to the nearest PaginaBase on every read and caches nothing,
        /// so it is only usable once the control has a parent. The toolbar, record counter, print
        /// event, request manager and Salir are all reached through it.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "") as VelleLio.Silverlight.Controls.PaginaBase;
            }
        }
        /// <summary>
        /// Nearest Principal ancestor, found fresh on each read. It supplies PermisosUsuario, which
        /// drives the state combo, configuration button and unlock button, and _datosConexion,
        /// which holds the logged-in company, branch and user ids.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "") as Principal;
            }
        }
        /// <summary>
        /// Reads and writes the binding source directly. Replacing LayoutRoot_Fuente.DataContext,
        /// as the popup handlers do, therefore replaces CorteActual. It returns null whenever the
        /// DataContext is not a CorteCajaGeneral.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.CorteCajaGeneral CorteActual
        {
            get
            {
                return LayoutRoot_Fuente.DataContext as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral;
            }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }
		/// <summary>
		/// Set once the Loaded handler has wired everything, so a later Loaded event does not
		/// subscribe every handler a second time.
		/// </summary>
		private bool _cargo = false;
        /// <summary>
        /// Blocks GuardarCorteCaja while a save is in flight. Every exit path of that method clears
        /// it again: a blocked transit check, a validation message, a server error, or the
        /// re-search that follows a successful save.
        /// </summary>
        private bool _grabando = false;
        /// <summary>
        /// This flag and the ones below stay false, or at their initial values, until the
        /// ObtenerConfiguraciones response fills them from its pipe-separated fields. Until then
        /// every check they gate is skipped.
        /// </summary>
        private bool _solictarEfectivo = false;
        private bool _noSaldoAnterior = false;
        private bool _solicitarDatosDeposito = false;
        private bool _noMostrarTarjetas = false;
        private bool _indicarTipoTarjeta = false;
        private bool _trasladaFacturasPendientes = false;
        private bool _aceptaCreditosPendientes = false;
        private bool _verificarTraspasos = false;
        private bool _verificarTicket = false;
        private bool _verificarAuditoriasDiarias = false;
        /// <summary>
        /// Ticket printer settings read from configuration fields 6 and 7. They are only passed on
        /// to the partial-delivery popup.
        /// </summary>
        private string _ticketera = "";
        private int _tipoTicketera = 1;

		/// <summary>
		/// Event wiring is left to the Loaded handler, which relies on the parent lookups behind
		/// Pbase and Principal.
		/// </summary>
		public CorteCajaGeneralEsp()
		{
			InitializeComponent();
            this.Loaded += new RoutedEventHandler(CorteCajaGeneral_Loaded);
		}

		/// <summary>
		/// Subscribes all control, hyperlink and toolbar events and sets toolbar visibility, all
		/// inside the _cargo guard. cboSucursal.ElementoSeleccionado gets two handlers: one loads
		/// deposit accounts and configuration, the other reloads cashiers.
		/// </summary>
		private void CorteCajaGeneral_Loaded(object sender, RoutedEventArgs e)
		{
			if (!_cargo)
			{
                txtFechaCorte.LostFocus += new RoutedEventHandler(txtFechaCorte_LostFocus);
                // Users whose permissions forbid changing a closing's state cannot pick it.
                // GuardarCorteCaja enforces the same permission again when saving.
                cboEstado.IsEnabled = !Principal.PermisosUsuario.NoPermitirModificarEstadoCorteCaja;
                btnDesbloquearEfectivo.Boton_Click += new EventHandler(btnDesbloquearEfectivo_Boton_Click);
                cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
                cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
				_cargo = true;

                Pbase.CajaTotalRegistros.Text = "";
                Pbase.btnImprimir_onClick += (s,a)=>{ ImprimirCorteCaja(true); };

                lblParcialidades.Hipervinculo_onClick += new EventHandler(lblParcialidades_Hipervinculo_onClick);
                linkContarBilletes.Hipervinculo_onClick += new EventHandler(linkContarBilletes_Hipervinculo_onClick);
                txtFacturasLiquidar.Hipervinculo_onClick += new EventHandler(txtFacturasLiquidar_Hipervinculo_onClick);                
                txtFichasDeposito.Hipervinculo_onClick += new EventHandler(txtFichasDeposito_Hipervinculo_onClick);
                txtCheques.Hipervinculo_onClick += new EventHandler(txtCheques_Hipervinculo_onClick);
                lnkTerminales.Hipervinculo_onClick += new EventHandler(lnkTerminales_Hipervinculo_onClick);

                // FormComplete starts the first data load; see RequestManager_FormComplete.
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, false);
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Grabar, true);
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                // The configuration button is only shown with the VerConfiguracion permission. The
                // same permission, together with the cash-count flag, controls the unlock button
                // in ObtenerConfiguraciones.
                if (Principal.PermisosUsuario.VerConfiguracion)
                    Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, true);
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Primero, true);
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Anterior, true);
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Siguiente, true);
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Ultimo, true);
                Pbase.ObtenerBarraBotones().btnPrimero_onClick += new EventHandler(CorteCajaGeneral_btnPrimero_onClick);
                Pbase.ObtenerBarraBotones().btnUltimo_onClick += new EventHandler(CorteCajaGeneral_btnUltimo_onClick);
                Pbase.ObtenerBarraBotones().btnAnterior_onClick += new EventHandler(CorteCajaGeneral_btnAnterior_onClick);
                Pbase.ObtenerBarraBotones().btnSiguiente_onClick += new EventHandler(CorteCajaGeneral_btnSiguiente_onClick);
                etqFacturaCredito.Hipervinculo_onClick += new EventHandler(etqFacturaCredito_Hipervinculo_onClick);

                lnkAnalisisVentas.Hipervinculo_onClick += (s, a) => { ImprimirAnalisisVentas(); };
                lnkCorteCajaSucursal.Hipervinculo_onClick += (s, a) => { ImprimirCorteCajaSucursal(); };
                lnkCorteCajaGeneral.Hipervinculo_onClick += new EventHandler(lnkCorteCajaGeneral_Hipervinculo_onClick);

                txtEntregasParciales.Hipervinculo_onClick += new EventHandler(txtEntregasParciales_Hipervinculo_onClick);
                Pbase.ObtenerBarraBotones().btnGrabar_onClick += (s, a) => { GuardarCorteCaja(); };
                Pbase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => { ImprimirCorteCaja(true); };
                Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(CorteCajaGeneral_btnConfiguracion_onClick);
                cboSucursal.ElementoSeleccionado += (s, a) => { RecargarCajeros(); };
                btnBuscar.Boton_Click += (s, a) => { EjecutarBuscar(); };

                // Uses the PaginaBase property declared at the end of the class, which does the
                // same ancestor lookup as Pbase.
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda02-07Ventas-Corte-Caja-General.htm";
                }
            }
		}
        /// <summary>
        /// Loads the closing for the current filters, then handles two cases that apply only when
        /// nothing is saved yet for that date (Id 0). With carry-over enabled, it fetches invoices
        /// still pending from the previous closing. With cash counting required, it forces a count
        /// before the page can be used. Both follow-ups start inside the same search callback and
        /// are independent requests, so their responses can arrive in either order.
        /// </summary>
        private void EjecutarBuscar()
        {
            BuscarCorteCaja((ss, aa) =>
            {
                // Id 0 is how the search marks a closing that does not exist on the server yet.
                if (_trasladaFacturasPendientes && CorteActual.Id == 0)
                {
                    // This endpoint takes the date as yyyyMMdd, while the search endpoint uses
                    // dd-MM-yyyy.
                    new AjaxRequest()
                    {
                        Uri = "Ventas/ObtenerFacturasPendientesLiquidarCorteAnterior",
                        Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idCajero", cboCajero.SelectedId }, { "fecha", txtFechaCorte.Fecha.Value.ToString("yyyyMMdd") } },
                        AjaxResponse = (_s, _a) =>
                        {
                            // An empty result means there is nothing to carry over, and the list
                            // is replaced with an empty one.
                            if (!string.IsNullOrEmpty(_a.Result))
                            {
                                // This response is Base64 text wrapping JSON, so it is decoded
                                // before it is deserialized.
                                ListaComprobantePendienteLiquidar Lst = (ListaComprobantePendienteLiquidar)JsonManager.ConvertJsonToObject(typeof(ListaComprobantePendienteLiquidar), EncryptionHelper.Base64Decode(_a.Result));
                                foreach (var itm in Lst)
                                {
                                    // Clearing the back-reference and setting Id to 0 lets each
                                    // carried invoice be sent as a new entry of this closing,
                                    // following the same Id 0 convention the closing itself uses.
                                    itm.CorteCaja = null;
                                    itm.Id = 0;
                                }
                                (LayoutRoot_Fuente.DataContext as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral).FacturasPorLiquidar = CorteActual.FacturasPorLiquidar = Lst;
                                // The displayed total is refreshed by hand after the list is
                                // swapped.
                                txtFacturasLiquidar.Text = CorteActual.SumaFacturasPorLiquidar.ToString("#,##0.00");
                            }
                            else
                            {
                                (LayoutRoot_Fuente.DataContext as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral).FacturasPorLiquidar = new ListaComprobantePendienteLiquidar();
                                txtFacturasLiquidar.Text = CorteActual.SumaFacturasPorLiquidar.ToString("#,##0.00");
                            }
                            // Difference is TotalABC minus the pending-invoice sum. For example,
                            // 1,000.00 minus 250.00 gives 750.00. GuardarCorteCaja and
                            // ObtenerImportesCorteCaja use the same formula.
                            CorteActual.Diferencia = CorteActual.TotalABC - CorteActual.SumaFacturasPorLiquidar;
                        }
                    }.Request();
                }

                // With cash counting required, the cash grid stays hidden until a count is
                // accepted.
                if (_solictarEfectivo && CorteActual != null && CorteActual.Id == 0)
                {
                    grdContado.Visibility = Visibility.Collapsed;
                    AbrirConteoEfectivo((_S, _A) =>
                    {
                        // AbrirConteoEfectivo passes the popup's accepted/cancelled bool as the
                        // sender. Cancelling leaves the page entirely. If the count is locked,
                        // AbrirConteoEfectivo returns early and this callback never runs, so the
                        // grid stays hidden.
                        if (!(bool)_S)
                            Pbase.Salir();
                        else
                        {
                            grdContado.Visibility = Visibility.Visible;
                            // Passing a callback makes GuardarCorteCaja skip its "print?" prompt,
                            // so this save happens without asking.
                            GuardarCorteCaja((__W, __A) =>
                            {
                            });
                        }
                    });
                }               
            });            
        }
        /// <summary>
        /// The popup gets a deep copy made by a JSON round trip, so edits inside it do not touch
        /// the bound closing. CerroVentana sends an object array: index 0 is a bool for "closed
        /// with save" and index 1 is the edited closing. The same contract is used by every popup
        /// handler below.
        /// </summary>
        private void lblParcialidades_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupCorteCajaEfectivosPPD Pop = new PopupCorteCajaEfectivosPPD((SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(CorteActual)));
            Pop.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                bool CerroGuardo = (bool)(s as object[])[0];
                if (CerroGuardo)
                {
                    // Accepting swaps in the popup's copy as the whole DataContext and marks the
                    // toolbar as modified.
                    LayoutRoot_Fuente.DataContext = (s as object[])[1] as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral;
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    CorteActual.Dolares = CorteActual.Dolares;
                }
            });
            Pop.Show();
        }
        /// <summary>
        /// The server returns the date of the last closing for the selected company, branch and
        /// cashier, and the page then searches that date. An empty result means there is none, and
        /// the page stays as it is.
        /// </summary>
        void CorteCajaGeneral_btnUltimo_onClick(object sender, EventArgs e)
        {

            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerPrimerUltimoCorte",
                Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idCajero", cboCajero.SelectedId }, { "esprimero", false } },
                AjaxResponse = (S, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            txtFechaCorte.Fecha = Convert.ToDateTime(a.Result);
                            EjecutarBuscar();
                        }
                    }

            }.Request();
        }
        /// <summary>
        /// Same as the "last" button, but it asks for the first closing by sending esprimero =
        /// true.
        /// </summary>
        void CorteCajaGeneral_btnPrimero_onClick(object sender, EventArgs e)
        {

            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerPrimerUltimoCorte",
                Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idCajero", cboCajero.SelectedId }, { "esprimero", true } },
                AjaxResponse = (S, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        txtFechaCorte.Fecha = Convert.ToDateTime(a.Result);
                        EjecutarBuscar();
                    }
                }

            }.Request();
        }
        /// <summary>
        /// Moves one day forward and searches again. Nothing happens when no date is set.
        /// </summary>
        void CorteCajaGeneral_btnSiguiente_onClick(object sender, EventArgs e)
        {
            if (txtFechaCorte.Fecha != null)
            {
                txtFechaCorte.Fecha = txtFechaCorte.Fecha.Value.AddDays(1);
                EjecutarBuscar();
            }
        }

        /// <summary>
        /// Moves one day back and searches again. Nothing happens when no date is set.
        /// </summary>
        void CorteCajaGeneral_btnAnterior_onClick(object sender, EventArgs e)
        {
            if (txtFechaCorte.Fecha != null)
            {
                txtFechaCorte.Fecha = txtFechaCorte.Fecha.Value.AddDays(-1);
                EjecutarBuscar();
            }
        }
        
        /// <summary>
        /// Unlike the other popups, this one receives CorteActual itself rather than a JSON copy.
        /// On save, only the FacturasCredito list is copied back, and the totals are recalculated.
        /// </summary>
        void etqFacturaCredito_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CorteCajaFacturasCredito Ventana = new CorteCajaFacturasCredito(CorteActual);
            Ventana.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                bool CerroGuardo = (bool)(s as object[])[0];
                if (CerroGuardo)
                {
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    CorteActual.FacturasCredito = ((SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)(s as object[])[1]).FacturasCredito;
                    CorteActual.RecalcularTotales();
                }
            });
            Ventana.Show();
        }
        /// <summary>
        /// Reloads branches filtered by the chosen company id, shows the busy indicator while
        /// loading, and moves focus to the branch combo when done.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy_corte_caja_general.IsBusy = true;
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, aa) => 
            {
                busy_corte_caja_general.IsBusy = false; 
                cboSucursal.Foco(5);
            });
        }
        /// <summary>
        /// Rejects dates after today. The three nested checks require non-empty text, a parsed
        /// date, and a date later than DateTime.Today. For example, if today is the 10th, entering
        /// the 11th shows the alert and clears the date. Focus returns to the box only after the
        /// alert is dismissed.
        /// </summary>
        void txtFechaCorte_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFechaCorte.Text))
            if (txtFechaCorte.Fecha != null)
            if (txtFechaCorte.Fecha.Value > DateTime.Today)
            {
                    CajaAlerta.Mostrar("La fecha no puede ser mayor a la actual , verifique.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna, (S, a) =>
                    {
                        txtFechaCorte.Foco(50);
                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                txtFechaCorte.Fecha = null;
            }
        }        
        /// <summary>
        /// Changing branch refreshes deposit accounts and configuration flags. The second
        /// subscription from Loaded reloads the cashiers.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerCuentasDeposito();
            ObtenerConfiguraciones();
        }

        /// <summary>
        /// An unsaved closing (Id 0) has nothing stored to unlock, so the request is not sent.
        /// Otherwise the confirmation message is shown when any response arrives; its result text
        /// is not read.
        /// </summary>
        private void btnDesbloquearEfectivo_Boton_Click(object sender, EventArgs e)
        {
            if (CorteActual.Id == 0)
            {
                CajaAlerta.Mostrar("El Corte actual no está bloqueado.", enumTipoAlerta.Advertencia);
                return;
            }
            busy_corte_caja_general.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Ventas/DesbloquearEfectivoCorteCaja",
                Params = new Dictionary<string, object>() { { "idCorte", CorteActual.Id } },
                AjaxResponse = (_S, _A) =>
                {
                    CajaAlerta.Mostrar("El Corte actual se ha desbloqueado.", enumTipoAlerta.Advertencia);
                    busy_corte_caja_general.IsBusy = false;
                }
            }.Request();
        }
        /// <summary>
        /// Opens the configuration popup for the selected company and branch.
        /// </summary>
        void CorteCajaGeneral_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            new PopupConfiguracionCorteCajaGeneral(cboEmpresa.SelectedId, cboSucursal.SelectedId).Show();
        }
        /// <summary>
        /// Makes sure a partial-delivery list exists, then passes the popup a JSON copy along with
        /// the ticket printer settings and the company, cashier and account names. Company and
        /// cashier must be selected, because their SelectedItem is read directly; an unselected
        /// account becomes an empty name.
        /// </summary>
        void txtEntregasParciales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (CorteActual.DesgloseEntregaParcial == null)
            {
                CorteActual.DesgloseEntregaParcial = new ListaCorteCajaDesgloseEntregaParcial();
            }
            PopupCapturaCorteCajaEntregaParcial Ventana = new PopupCapturaCorteCajaEntregaParcial((ListaCorteCajaDesgloseEntregaParcial)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDesgloseEntregaParcial), JsonManager.ConvertObjectToJSON(CorteActual.DesgloseEntregaParcial)), _ticketera, _tipoTicketera, cboEmpresa.SelectedItem.Nombre, cboCajero.SelectedItem.Nombre, Convert.ToString(cboCuentas.SelectedItem == null ? "" : cboCuentas.SelectedItem.Nombre));
            Ventana.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                bool CerroGuardo = (bool)(s as object[])[0];
                if (CerroGuardo)
                {
                    // The toolbar is only marked modified when the total changes. For example, if
                    // the current total is 500.00 and the edited rows sum to 650.00, it is marked.
                    // If both are 500.00 it is not, although the list is still replaced.
                    if (CorteActual.TotalDesgloseEntregasParciales != ((ListaCorteCajaDesgloseEntregaParcial)(s as object[])[1]).Sum(P => P.Importe))
                    {
                        Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                    CorteActual.DesgloseEntregaParcial = (s as object[])[1] as ListaCorteCajaDesgloseEntregaParcial;
                    CorteActual.RecalcularTotales();
                }
            });
            Ventana.Show();
        }

        /// <summary>
        /// Same pattern as partial deliveries, applied to the cash breakdown. On save it compares
        /// totals to decide whether to mark the toolbar and replaces the list, but it does not
        /// recalculate totals.
        /// </summary>
        void txtEntregadoEfectivo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (CorteActual.DesgloseEfectivo == null)
            {
                CorteActual.DesgloseEfectivo = new ListaCorteCajaDesgloseEfectivo();
            }
            PopupCapturaCorteCajaEfectivo Ventana = new PopupCapturaCorteCajaEfectivo((ListaCorteCajaDesgloseEfectivo)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDesgloseEfectivo), JsonManager.ConvertObjectToJSON(CorteActual.DesgloseEfectivo)));
            Ventana.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                bool CerroGuardo = (bool)(s as object[])[0];
                if (CerroGuardo)
                {
                    if (CorteActual.TotalDesgloseEfectivo != ((ListaCorteCajaDesgloseEfectivo)(s as object[])[1]).Sum(P => P.Importe))
                    {
                        Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                    CorteActual.DesgloseEfectivo = (s as object[])[1] as ListaCorteCajaDesgloseEfectivo;
                }
            });
            Ventana.Show();
        }
        void lnkCorteCajaGeneral_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Whether the terminal popup asks for card type comes from configuration field 11. After
        /// accepting, the totals are recalculated, focus returns to the terminals box, and the
        /// toolbar is marked modified.
        /// </summary>
        void lnkTerminales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            bool MostrarTarjetas = true;
            MostrarTarjetas = this._indicarTipoTarjeta;
            PopupTransaccionesTerminal Ventana = new PopupTransaccionesTerminal((SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(CorteActual)), false, false, MostrarTarjetas, false);
            Ventana.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                if ((bool)(s as object[])[0])
                {
                    LayoutRoot_Fuente.DataContext = (s as object[])[1] as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral;
                    CorteActual.RecalcularTotales();
                    txtTerminales.Foco(500);
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                }
            });
            Ventana.Show();
        }
        /// <summary>
        /// First load once the page's requests are ready. It preselects the logged-in company and
        /// branch, then loads accounts and configuration and reloads cashiers. RecargarCajeros then
        /// selects the current user and today's date.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
            ObtenerCuentasDeposito();
            ObtenerConfiguraciones();
            RecargarCajeros();
        }
        void txtFacturasLiquidar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Configuration field 15 controls whether the pending-invoice popup accepts pending
            // credits.
            bool aceptaCreditosPendientes = true;
            aceptaCreditosPendientes = this._aceptaCreditosPendientes;
            CorteCajaFacturasPendientes InstanciaCorteCajaFacturas = new CorteCajaFacturasPendientes((SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(CorteActual)), false, false, aceptaCreditosPendientes);
            InstanciaCorteCajaFacturas.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                if ((bool)(s as object[])[0])//Cerró y Guardó
                {
                    LayoutRoot_Fuente.DataContext = (s as object[])[1] as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral;
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                }
            });
            InstanciaCorteCajaFacturas.Show();
        }
        void linkContarBilletes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirConteoEfectivo();
        }
        /// <summary>
        /// Opens the cash-count popup on a JSON copy. When counting is required and the closing is
        /// already locked by a previous count, it only shows a warning and returns without calling
        /// cb. Otherwise cb, when given, receives the accepted/cancelled bool as its sender after
        /// the popup closes.
        /// </summary>
        void AbrirConteoEfectivo(EventHandler cb = null)
        {
            if (_solictarEfectivo && CorteActual.BloqueadoPorConteoEfectivo)
            {
                CajaAlerta.Mostrar("Consulte al administrador del sistema para que de acceso a modificar el conteo de efectivo.", enumTipoAlerta.Precaución);                
                return;
            }
            CorteCajaConteoEfectivo Ventana = new CorteCajaConteoEfectivo((SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(CorteActual)), false);
            Ventana.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                if ((bool)(s as object[])[0])
                {
                    // An accepted count locks the closing, shows the counted total with two
                    // decimals, and saves right away. The empty callback on that save suppresses
                    // the print prompt.
                    LayoutRoot_Fuente.DataContext = (s as object[])[1] as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral;
                    CorteActual.BloqueadoPorConteoEfectivo = true;
                    txtConteoEfectivo.Text = CorteActual.TotalConteoEfectivo.ToString("0.00");
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    GuardarCorteCaja((ss,aa)=>{ });
                }
                if (cb != null)
                    cb((bool)(s as object[])[0], new EventArgs());
            });
            Ventana.Show();
        }
        /// <summary>
        /// Deposit slips are edited on a JSON copy. When accepted, the copy becomes the
        /// DataContext, the toolbar is marked modified, and totals are recalculated.
        /// </summary>
        void txtFichasDeposito_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CorteCajaDepositos Ventana = new CorteCajaDepositos((SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(CorteActual)), false, false);
            Ventana.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                if ((bool)(s as object[])[0])
                {
                    LayoutRoot_Fuente.DataContext = (s as object[])[1] as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral;
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    CorteActual.RecalcularTotales();
                }
            });
            Ventana.Show();
        }
        /// <summary>
        /// Cheques follow the same pattern. The displayed cheque sum is refreshed by hand before
        /// totals are recalculated.
        /// </summary>
        void txtCheques_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CorteCajaCheques Ventana = new CorteCajaCheques((SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(CorteActual)), false, false, true);
            Ventana.CerroVentana += new EventHandler((object s, EventArgs a) =>
            {
                if ((bool)(s as object[])[0])
                {
                    LayoutRoot_Fuente.DataContext = (s as object[])[1] as SuperADMINISTRADOR.UI.Core.CorteCajaGeneral;
                    txtCheques.Text = CorteActual.SumaCheques.ToString("0.00");
                    CorteActual.RecalcularTotales();
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                }
            });
            Ventana.Show();
        }
        /// <summary>
        /// Saves the closing after the transit-transfer check. With no callback, a successful save
        /// ends with a "print?" prompt; with a callback, that callback runs instead. Calls made
        /// while a save is in flight are ignored through _grabando.
        /// </summary>
        void GuardarCorteCaja(EventHandler callback = null)
        {
            if (!_grabando)
            {
                _grabando = true;
                ObtenerTraspasosTransito((ss,aa)=>
                {
                    // The sender is true when transfers in transit blocked the close. In that case
                    // the page has already been exited and only the flag is cleared.
                    if ((bool)ss == false)
                    {
                        // When no state is chosen (SelectedId 0), state 2 is used.
                        if (cboEstado.SelectedId == 0)
                        {
                            CorteActual.Estado = new EstadoCorteCajaGeneral() { Id = 2 };
                        }
                        else
                        {
                            CorteActual.Estado = new EstadoCorteCajaGeneral() { Id = cboEstado.SelectedId };
                        }
                        // Users without permission to change state can only save a closing whose
                        // combo shows state 2. The message calls state 1 "in revision" and any
                        // other state "closed".
                        if (Principal.PermisosUsuario.NoPermitirModificarEstadoCorteCaja && cboEstado.SelectedId != 2)
                        {
                            CajaAlerta.Mostrar("No puede modificarse el Corte de Caja, esta " + (cboEstado.SelectedId == 1 ? " en Revisión" : "Cerrado"), enumTipoAlerta.Advertencia);
                            _grabando = false;
                            return;
                        }
                        // An account must be chosen whenever the branch has deposit accounts
                        // loaded. With an empty list, saving goes ahead without one.
                        if (cboCuentas.NumeroRegistros > 0 && cboCuentas.SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe de indicar una Cuenta de depósito.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (sss, aaa) => { cboCuentas.Foco(0); });
                            _grabando = false;
                            return;
                        }
                        // The lock is set from the configuration flag, so with cash counting
                        // required every saved closing is locked.
                        CorteActual.BloqueadoPorConteoEfectivo = _solictarEfectivo;
                        CorteActual.SaldoFinal = CorteActual.SaldoCargoFavor;
                        if (cboCuentas.SelectedId > 0)
                        {
                            CorteActual.CuentaDeposito = new CuentaDepositoCorteCaja() { Id = cboCuentas.SelectedId };
                        }
                        else
                        {
                            CorteActual.CuentaDeposito = null;
                        }
                        // Each save appends one history entry stamped with the local time and the
                        // logged-in user. It is "Alta" for a new closing (Id 0) and
                        // "Actualización" otherwise.
                        if (CorteActual.Historico == null) CorteActual.Historico = new ListaCorteGlobalModificacion();
                        CorteActual.Historico.Add(new CorteGlobalModificacion() { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO() { Id = Principal._datosConexion.idUsuario }, TipoModificacion = (CorteActual.Id == 0 ? "Alta" : "Actualización") });
                        CorteActual.Diferencia = CorteActual.TotalABC - CorteActual.SumaFacturasPorLiquidar;
                        // The closing is posted as JSON with every "&" replaced by ";amp_", and
                        // the date is sent as the text of the date box.
                        new AjaxRequest()
                        {
                            Uri = "Ventas/GuardarCorte",
                            Params = new Dictionary<string, object>() { { "strJson", JsonManager.ConvertObjectToJSON(CorteActual).Replace("&", ";amp_") }, { "strFecha", txtFechaCorte.Text } },
                            AjaxResponse = (sender2, arg2) =>
                            {
                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), arg2.Result);
                                if (result.success)
                                {
                                    // On success the toolbar is reset to unmodified, and the
                                    // closing is searched again so the page shows the stored
                                    // record, including its new Id.
                                    Pbase.ObtenerBarraBotones().ModificarBarra(false);
                                    BuscarCorteCaja((x, y) =>
                                    {
                                        // The save flag is cleared only inside the re-search
                                        // callback, so it stays set until the reload has finished.
                                        _grabando = false;
                                        if (callback == null)
                                        {
                                            CajaAlerta.Mostrar("Desea imprimir el Corte de Caja.", enumTipoAlerta.Confirmación, enumTipoSecuenciaBotones.SiNoCancelar, (opcion, yy) =>
                                            {
                                                if (((enumTipoBotonAlerta)opcion).Equals(enumTipoBotonAlerta.BotonSi))
                                                {
                                                    ImprimirCorteCaja(true);
                                                }
                                            });
                                        }
                                        else
                                            callback(null, new EventArgs());

                                    });
                                }
                                else
                                {
                                    // On failure the server's message is shown and the page keeps
                                    // its unsaved data.
                                    _grabando = false;
                                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);
                                }
                            }
                        }.Request();
                    }
                    else
                        _grabando = false;
                });
                
            }
        }
        /// <summary>
        /// Clears the cashier list, then loads workers whose branch is the selected branch. When
        /// loading finishes it selects the logged-in user, resets the date to today and focuses the
        /// combo, so every branch change also resets the date.
        /// </summary>
        private void RecargarCajeros()
        {
            cboCajero.ItemsSource = new ListaConsultaGenerica();
            cboCajero.Recargar("entidad.EsTrabajador = 1 and entidad.SucursalPertenece.Id = " + cboSucursal.SelectedId, (ss, aa) => { cboCajero.SelectedId = Principal._datosConexion.idUsuario; txtFechaCorte.Fecha = DateTime.Today; cboCajero.Foco(0); });
        }
        /// <summary>
        /// Checks that company, branch, cashier and date are set, in that order, and focuses the
        /// first missing one. It then fetches the saved closing, or a blank one with Id 0, and
        /// triggers the amount calculation. When a check fails, cb is never called.
        /// </summary>
        private void BuscarCorteCaja(EventHandler cb = null)
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { cboEmpresa.Foco(0); });
                return;
            }
            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Sucursal.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { cboSucursal.Foco(0); });
                return;
            }
            if (cboCajero.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un cajero (a).", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { cboCajero.Foco(0); });
                return;
            }
            if (string.IsNullOrEmpty(txtFechaCorte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { txtFechaCorte.Foco(0); });
                return;
            }
            new AjaxRequest()
            {
                Uri = "Ventas/BuscarCorteCajaPorParametros",
                Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idCajero", cboCajero.SelectedId }, { "fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") } },
                AjaxResponse = (s, a) =>
                {
                    SuperADMINISTRADOR.UI.Core.CorteCajaGeneral actual = (SuperADMINISTRADOR.UI.Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CorteCajaGeneral), a.Result);
                    // For a new closing, the keys come from the filters and no deposit account is
                    // set. For an existing closing, the account combo shows the stored account, or
                    // none.
                    if (actual.Id == 0)
                    {//Nuevo Corte
                        actual.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId };
                        actual.Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId };
                        actual.Cajero = new UsuarioDTO() { Id = cboCajero.SelectedId };
                        actual.Fecha = txtFechaCorte.Fecha.Value;
                        actual.CuentaDeposito = null;
                        cboCuentas.SelectedId = 0;
                    }
                    else
                    {
                        cboCuentas.SelectedId = actual.CuentaDeposito == null ? 0 : actual.CuentaDeposito.Id;
                    }
                    // The amounts request starts before the DataContext is assigned just below.
                    // Its handler writes into whatever CorteActual is when the response arrives,
                    // and cb only runs from there.
                    ObtenerImportesCorteCaja(cb);
                    LayoutRoot_Fuente.DataContext = actual;
                    Pbase.ObtenerBarraBotones().ModificarBarra(false);

                    txtConteoEfectivo.Text = CorteActual.TotalConteoEfectivo.ToString("0.00");
                    // The general total is the counted cash plus cajaTexto21, with an empty box
                    // counting as 0. For example, "1500.00" and "250.50" give "1,750.50".
                    txtTotalGen.Text = ((string.IsNullOrEmpty(txtConteoEfectivo.Text) ? 0 : decimal.Parse(txtConteoEfectivo.Text))
                        + (string.IsNullOrEmpty(cajaTexto21.Text) ? 0 : decimal.Parse(cajaTexto21.Text))).ToString("#,##0.00");

                }
            }.Request();
        }

        /// <summary>
        /// Reports through the callback's sender whether the close is blocked. Only when the
        /// transfer check is enabled and the local clock reads 15:00 or later are transfers in
        /// transit requested for the company and branch. For example, at 14:59 the callback gets
        /// false without a request. If any transfers are found, an alert lists the count, and
        /// dismissing it leaves the page and then reports true.
        /// </summary>
        private void ObtenerTraspasosTransito(EventHandler callback = null)
        {
            if (_verificarTraspasos)
            {
                int hora = DateTime.Now.Hour;
                if (hora >= 15)
                {
                    int idCorte = 0;
                    int idTraspaso = 0;
                    int idEmp = cboEmpresa.SelectedId;
                    int idSuc = cboSucursal.SelectedId;
                    DateTime? _fechaInicio = null;
                    DateTime? _fechaFin = null;
                    // Zero ids and null dates are passed, so the query is limited only by company
                    // and branch.
                    ServiciosVenta.ObtenerTraspasosEnTransito(idCorte, idTraspaso, idEmp, idSuc,_fechaInicio,_fechaFin
                    , (send, arrg) =>
                    {
                        ListaTraspasoTransito Lista = (ListaTraspasoTransito)send;
                        if (Lista.Count > 0)
                        {
                            CajaAlerta.Mostrar("No se puede realizar el cierre del día, hay " + Lista.Count + " Traspaso(s) en tránsito, primero debe de recibirlos.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna,
                                (ss,aa) => 
                                {
                                    PaginaBase.Salir();
                                    if (callback != null) callback(true, new EventArgs());
                                });
                        }
                        else
                        {
                            if (callback != null) callback(false, new EventArgs());
                        }
                    });
                }
                else
                {
                    if (callback != null) callback(false, new EventArgs());
                }
            }
            else
            {
                if (callback != null) callback(false, new EventArgs());
            }
        }
        /// <summary>
        /// Same gate as the transfer check: the flag must be on and it must be 15:00 or later. The
        /// service's bool means an audit capture exists up to the cut date. False shows an alert,
        /// leaves the page and reports true (blocked). Every other path reports false.
        /// </summary>
        private void ObtenerCapturasAuditoriaDiaria(EventHandler callback = null)
        {
            if (_verificarAuditoriasDiarias)
            {
                int hora = DateTime.Now.Hour;
                if (hora >= 15)
                {
                    int idEmp = cboEmpresa.SelectedId;
                    int idSuc = cboSucursal.SelectedId;
                    int articulo = 0;
                    string fechaFin = txtFechaCorte.Fecha.Value.ToString("yyyyMMdd");
                    ServiciosVenta.ExisteAuditoriasExpress(idEmp, idSuc, articulo, fechaFin
                    , (send, arrg) =>
                    {
                        bool conAuditoria = (bool)send;
                        if (conAuditoria == false)
                        {
                            CajaAlerta.Mostrar("No se puede realizar el cierre del día, porque no  hay  captura diaria de Auditoria para Certificación ó esta incompleta, no se han capturado conteos o causas de diferencia."
                                , enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna,
                                (ss, aa) =>
                                {
                                    PaginaBase.Salir();
                                    if (callback != null) callback(true, new EventArgs());
                                });
                        }
                        else
                        {
                            if (callback != null) callback(false, new EventArgs());
                        }
                    });
                }
                else
                {
                    if (callback != null) callback(false, new EventArgs());
                }
            }
            else
            {
                if (callback != null) callback(false, new EventArgs());
            }
        }
        /// <summary>
        /// Reports the amount of unbilled tickets for the cashier up to the cut date as the
        /// callback's sender. When the check is off it sends an int 0, which is why the caller
        /// compares through decimal.Parse of ToString.
        /// </summary>
        private void ObtenerTicketPendientes(EventHandler callback = null)
        {
            if (_verificarTicket)
            {
                int idEmp = cboEmpresa.SelectedId;
                int idSuc = cboSucursal.SelectedId;
                int idTrab = cboCajero.SelectedId;
                string fechaFin = txtFechaCorte.Fecha.Value.ToString("yyyyMMdd");
                ServiciosVenta.ObtenerTicketSinFacturar(idEmp, idSuc, idTrab, fechaFin
                    , (send, arrg) =>
                    {
                        if (callback != null) callback(decimal.Parse(send.ToString()), new EventArgs());
                    });
            }
            else
            {
                if (callback != null) callback(0, new EventArgs());
            }
        }

        /// <summary>
        /// Fetches the computed amounts as one pipe-separated string and copies fields 0–13 into
        /// CorteActual. Most values are rounded with Math.Round, which by default rounds halves to
        /// even (2.345 becomes 2.34). Field 13 (card payments) is skipped when cards are hidden.
        /// Fields 10 and 11 are only applied to a new closing.
        /// </summary>
        private void ObtenerImportesCorteCaja(EventHandler cb = null)
        {
            busy_corte_caja_general.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerImportesCorteCaja",
                Params = new Dictionary<string, object>() { { "idEmp", cboEmpresa.SelectedId }, { "idSuc", cboSucursal.SelectedId }, { "idTrabajador", cboCajero.SelectedId }, { "fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") } },
                AjaxResponse = (s, a) =>
                {
                    string[] Datos = a.Result.Split('|');
                    // With cards hidden, TotalPagosTarjetas keeps whatever value the loaded
                    // closing had.
                    if (_noMostrarTarjetas == false)
                    {
                        CorteActual.TotalPagosTarjetas = decimal.Parse(Datos[13]);
                    }
                    //Ventas de Contado
                    CorteActual.VentasContado = Math.Round(decimal.Parse(Datos[0]), 2);

                    //Ventas Credito
                    CorteActual.VentasCredito = Math.Round(decimal.Parse(Datos[1]), 2);

                    //Anticipo en Efectivo
                    CorteActual.AnticipoEntregado = Math.Round(decimal.Parse(Datos[2]), 2);

                    //Aplicación de Anticipos
                    CorteActual.AplicacionAnticipos = Math.Round(decimal.Parse(Datos[3]), 2);

                    //se modifica la venta de contado con el calculo de Aplicación de Anticipo
                    CorteActual.VentasContado = CorteActual.VentasContado + CorteActual.AplicacionAnticipos - CorteActual.AnticipoEntregado;

                    //Aplicación de Anticipos al credito
                    CorteActual.AnticiposAplicadosCredito = Math.Round(decimal.Parse(Datos[4]), 2);

                    //se modifica la venta al credito con el calculo de Aplicación de Anticipo
                    CorteActual.VentasCredito = CorteActual.VentasCredito + CorteActual.AnticiposAplicadosCredito;

                    //se calcula la devolucion
                    CorteActual.DevolucionesRebajasSobreVentas = Math.Round(decimal.Parse(Datos[5]), 2);

                    // Credit returns are taken from field 6.
                    CorteActual.DevolucionesCredito = Math.Round(decimal.Parse(Datos[6]), 2);

                    //se agrega el folio de las devoluciones
                    CorteActual.FoliosDevoluciones = Datos[7];

                    // Field 8 is shown in the label and not stored on the closing.
                    lblFolios.Text = Datos[8];

                    //Traspasos Contado o Credito
                    CorteActual.TraspasosContadoCredito = Math.Round(decimal.Parse(Datos[9]), 2);

                    // The terminal totals text comes from the closing's own property and is not
                    // read from the response.
                    txtTerminales.Text = CorteActual.TotalesTerminalesLetra;

                    // Only a new closing takes the previous pending balance and its date. A saved
                    // closing keeps the values it was stored with. When the no-previous-balance
                    // option is on, the balance is 0 and the date is still taken from field 11.
                    if (CorteActual.Id == 0)
                    {//solo si es nuevo registro
                        if (_noSaldoAnterior == false)
                        {
                            CorteActual.SaldoPendienteLiquidarVentaDelDia = Math.Round(decimal.Parse(Datos[10]), 2);
                        }
                        else
                        {
                            CorteActual.SaldoPendienteLiquidarVentaDelDia = 0;
                        }

                        CorteActual.FechaSaldoPendiente = Convert.ToDateTime(Datos[11]);
                        txtFechaSaldoAnterior.Fecha = CorteActual.FechaSaldoPendiente;

                    }
                    // Returns paid back by cheque come from field 12.
                    CorteActual.DevolucionesRebajasSobreVentasCheque = Math.Round(decimal.Parse(Datos[12]), 2);


                    // Difference is recomputed last, once every amount is in place.
                    CorteActual.Diferencia = CorteActual.TotalABC - CorteActual.SumaFacturasPorLiquidar;
                    busy_corte_caja_general.IsBusy = false;
                    if (cb != null) cb(null, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// Fills the deposit-account combo for the branch. The combo and its label are only made
        /// visible here; an empty list leaves their visibility as it was. GuardarCorteCaja requires
        /// a selection whenever this list is non-empty.
        /// </summary>
        private void ObtenerCuentasDeposito()
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerCuentasDeposito",
                Params = new Dictionary<string, object>() { { "idSucursal", cboSucursal.SelectedId } },
                AjaxResponse = (s, a) =>
                {
                    ListaConsultaGenerica Datos = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboCuentas.ItemsSource = Datos;
                    if (Datos.Count > 0)
                    {
                        cboCuentas.Visibility = lblCuenta.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Runs three gates before printing: unbilled tickets, then the daily audit, then transfers
        /// in transit. Each gate is only requested after the previous one passes. With all three
        /// clear, it stores the print parameters (closing id, carry-over flag and esEspecial =
        /// true) on the server and then opens the report viewer.
        /// </summary>
        private void ImprimirCorteCaja(bool guardar = true)
        {
            ObtenerTicketPendientes((pendiente, aas) =>
            {
                // Any non-zero unbilled amount stops printing. For example, 1234.5 is reported as
                // "1,234.50".
                if (decimal.Parse(pendiente.ToString()) == 0)
                {
                        ObtenerCapturasAuditoriaDiaria((sss, aaa) =>
                        {
                            if ((bool)sss == false)
                            {
                                ObtenerTraspasosTransito((ss, aa) =>
                                {
                                    if ((bool)ss == false)
                                    {
                                        busy_corte_caja_general.IsBusy = true;
                                        new AjaxRequest()
                                        {
                                            Uri = "Ventas/GuardarParametrosCorteCajaPorCajero",
                                            Params = new Dictionary<string, object>()
                                            {
                                                { "idCorte", CorteActual.Id },
                                                { "trasladaFacturas", _trasladaFacturasPendientes },
                                                { "esEspecial", true }

                                            },
                                            AjaxResponse = (s, a) =>
                                            {
                                                busy_corte_caja_general.IsBusy = false;
                                                Tools.AbrirVisualizadorReporte(true);
                                            }
                                        }.Request();
                                    }
                                });
                            }
                        });
                }else
                    CajaAlerta.Mostrar("No se puede imprimir el corte, primero debe de facturar los tickets, Tickets sin facturar: " + ((decimal)pendiente).ToString("#,##0.00"), enumTipoAlerta.Advertencia);         
            });            
        }
        /// <summary>
        /// Requires a company and a date; the branch is not checked, so 0 can be sent. The report
        /// covers the first of the chosen month through the chosen day. For example, a date of the
        /// 17th covers the 1st to the 17th of that month.
        /// </summary>
        private void ImprimirAnalisisVentas()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { cboEmpresa.Foco(0); });
                return;
            }
            if (string.IsNullOrEmpty(txtFechaCorte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { txtFechaCorte.Foco(0); });
                return;
            }
            rptAnalisisVentaDiaUI Aux = new rptAnalisisVentaDiaUI()
                {
                    IdEmpresa = cboEmpresa.SelectedId,
                    IdSucursal = cboSucursal.SelectedId,
                    FechaInicio = new DateTime(txtFechaCorte.Fecha.Value.Year, txtFechaCorte.Fecha.Value.Month, 1),
                    FechaFin = new DateTime(txtFechaCorte.Fecha.Value.Year, txtFechaCorte.Fecha.Value.Month, txtFechaCorte.Fecha.Value.Day),
                    StrWhere = "",
                    NombreReporte = "",
                    RangoFechas = ""
                };
            rptAnalisisVentaDiaUI par = Aux;
            PopupAnalisisVentasImprimirEnviar Ventana = new PopupAnalisisVentasImprimirEnviar(par);
            Ventana.Show();
        }
        /// <summary>
        /// Requires company, branch and date, then opens the branch closing popup for that day.
        /// </summary>
        private void ImprimirCorteCajaSucursal()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { cboEmpresa.Foco(0); });
                return;
            }
            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Sucursal.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { cboSucursal.Foco(0); });
                return;
            }
            if (string.IsNullOrEmpty(txtFechaCorte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Precaución, enumTipoSecuenciaBotones.Ninguna, (s, a) => { txtFechaCorte.Foco(0); });
                return;
            }
            PupupContenidoCorteCajaSucursal Ventana = new PupupContenidoCorteCajaSucursal(cboEmpresa.SelectedId, cboSucursal.SelectedId, txtFechaCorte.Fecha.Value);
            Ventana.Show();
        }
        /// <summary>
        /// Reads configuration as a pipe-separated string. Fields 0–7, 9, 11, 14 and 15 become
        /// flags and printer settings; the other fields are not read. The response needs at least
        /// 16 fields, each flag field parseable as a bool. It also updates the visibility of the
        /// pending-invoice link and the unlock button, and disables the previous-balance box when
        /// previous balances are off.
        /// </summary>
        public void ObtenerConfiguraciones()
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerConfiguracionCorteCaja",
                Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId } },
                AjaxResponse = (s, a) =>
                {
                    string[] Datos = a.Result.Split('|');
                    this._solictarEfectivo = bool.Parse(Datos[0]);
                    this._noSaldoAnterior = bool.Parse(Datos[1]);
                    this._solicitarDatosDeposito = bool.Parse(Datos[2]);
                    this._noMostrarTarjetas = bool.Parse(Datos[3]);

                    this._verificarTraspasos = bool.Parse(Datos[4]);
                    this._verificarTicket = bool.Parse(Datos[5]);
                    this._ticketera = Datos[6];
                    this._tipoTicketera = int.Parse(Datos[7]);
                    this._verificarAuditoriasDiarias = bool.Parse(Datos[9]);

                    this._indicarTipoTarjeta = bool.Parse(Datos[11]);
                    this._trasladaFacturasPendientes = bool.Parse(Datos[14]);
                    this._aceptaCreditosPendientes = bool.Parse(Datos[15]);
                    txtFacturasLiquidar.Visibility = this._trasladaFacturasPendientes ? Visibility.Visible : Visibility.Collapsed;
                    // The unlock button needs both the VerConfiguracion permission and required
                    // cash counting.
                    btnDesbloquearEfectivo.Visibility = Principal.PermisosUsuario.VerConfiguracion && _solictarEfectivo ? Visibility.Visible : System.Windows.Visibility.Collapsed;

                    if (this._noSaldoAnterior)
                        txtSaldoAnterior.IsEnabled = false;
                }
            }.Request();
        }
        /// <summary>
        /// Same ancestor lookup as Pbase. It is read for the help page and for leaving the page
        /// after a blocking alert.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "") as VelleLio.Silverlight.Controls.PaginaBase;
            }
        }
	}
}
