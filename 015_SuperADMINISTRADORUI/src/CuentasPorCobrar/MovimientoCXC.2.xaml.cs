/*
 * Handles the invoice-payment part of the receivable-movement page. The user picks a voucher type,
 * series and folio, and the page asks the server for that invoice's balance. The accepted payment
 * data is then passed on to popupFacSaldo_CerrarPopUpFaturas as one object array. The series list
 * reloads whenever the voucher type changes, and the forward key in the folio box starts the
 * balance lookup after a short delay. Focus order and event handlers are wired once in the Loaded
 * handler, guarded by _cargo, and two small popups copy a payment date and time or an operation
 * number onto every selected detail row.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;
using System.Net;
using Silverlight.MonthPicker.Controls;
using Lite.Library.HtmlBuilders;
using SLVisifire.Charts;
using Lite.Library.PdfBuilders;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Compras;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Data;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
	public partial class MovimientoCXC : PaginaBase {
		/// <summary>
		/// Ventas de Pop Up
		/// </summary>
		#region UI Popups
		void CerrarCapturaFormaPago() {
			// Clearing Venta matters because AceptarDatosComprobante does nothing while it is
			// null, so invoice data from a dismissed popup is not sent on later.
			Venta = null;
			gridFactura.Visibility = bdrFactura.Visibility = System.Windows.Visibility.Collapsed;
			// Re-enables the header fields so the movement header can be edited again once the
			// invoice popup is hidden.
			cboEmpresa.IsEnabled = cboSucursal.IsEnabled = cboTipoPoliza.IsEnabled = txtNumero.IsEnabled = dfFecha.IsEnabled = true;
			((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(5);
		}
		#endregion

		#region UI Events
		private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e) {
			RecargarSeries();
		}
		/// <summary>
		/// Reloads the series combo filtered by the selected company, branch and voucher type. With
		/// no callback it picks a focus target itself: when exactly one series comes back, that
		/// series is selected and the folio box gets focus; otherwise the series combo gets focus
		/// so the user can choose. When a callback is passed, it runs instead and focus is left to
		/// the caller.
		/// </summary>
		void RecargarSeries(EventHandler callback = null) {
			cboComprobante.CancelarNavegacion = true;
			cboSerie.Recargar(String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), delegate(object sende, EventArgs args) {
				if (callback == null) {
					if ((cboSerie.ItemsSource as ListaConsultaGenerica).Count == 1) {
						cboSerie.SelectedId = (cboSerie.ItemsSource as ListaConsultaGenerica)[0].Id;
						txtFolio.Foco(0);
					}
					else
						cboSerie.Foco(100);
				}
				else {
					callback(null, new EventArgs());
				}
			});
		}

		/// <summary>
		/// Sets the busy indicator first, then waits 500 ms before the lookup. BuscarSaldoFactura
		/// clears the indicator both in its response handler and in its catch block.
		/// </summary>
		private void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e) {
			if (Tools.teclaNavegacionSiguiente(e)){
				busy_movimientoCXC.IsBusy = true;
				Tools.TimerUnaSolaVez(500, delegate(object s, EventArgs a) { BuscarSaldoFactura(); });
			}
		}
		#endregion

		private void dfFecha_LostFocus(object sender, RoutedEventArgs e) {
			// The future-date check runs only when _noFechaPostActual is set and no month search
			// is in progress. A later date is reset to now after the alert closes.
			if (_noFechaPostActual && !_buscandoPorMes) {
				if (dfFecha.Fecha > DateTime.Now) {
					CajaAlerta.Mostrar("No puede ser mayor la fecha captura a la fecha actual.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs ee) {
						dfFecha.Fecha = DateTime.Now;
						dfFecha.Foco(1);
					});
				}
			}
			// Records that the user edited the date and moves the month tabs to match. For
			// example, a date in March selects tab index 2.
			_cambioFechaManual = true;
			if (dfFecha.Fecha.HasValue)
				tcMeses.SelectedIndex = dfFecha.Fecha.Value.Month - 1;
		}

		/// <summary>
		/// When the bank-account detail is visible but has no data, the user must confirm before
		/// the payment is accepted. Choosing cancel sends focus to the first control of that
		/// detail.
		/// </summary>
		private void buscarFactura() {
			if (ctrlCuentasCPDet.Visibility == System.Windows.Visibility.Visible && ctrlCuentasCPDet.ObtenerDatos() == null) {

				CajaAlerta.Mostrar("No ha capturado Cuentas Bancarias, ¿desea continuar?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarYCancelar, delegate(object ss, EventArgs aa) {
					if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar)) {
						AceptarDatosComprobante();
					}
					else {
						ctrlCuentasCPDet.EnviarControlFoco(0);
					}
				});
			}
			else {
				AceptarDatosComprobante();
			}
		}

		/// <summary>
		/// Copies the popup fields into Venta and hands everything to
		/// popupFacSaldo_CerrarPopUpFaturas. Saldo becomes the amount typed as the payment. An
		/// empty payment box sets both Saldo and TotalFactura to zero.
		/// </summary>
		private void AceptarDatosComprobante() {
			if (Venta != null) {
				if (txtAbono.Text != "")
					Venta.Saldo = decimal.Parse(txtAbono.Text);
				else
				{
					Venta.Saldo = ((decimal)0);
					Venta.TotalFactura = ((decimal)0);
				}
				gridFactura.Visibility = bdrFactura.Visibility = Visibility.Collapsed;
				if (Venta != null) {
					Venta.FormaPago = txtFormaPago.Text;
					// An empty difference box counts as zero.
					Venta.Diferencia = string.IsNullOrEmpty(txtDiferencia.Text) ? 0 : decimal.Parse(txtDiferencia.Text);
				}
				int idNivel = controlNivel.ObtenerIdSeleccionado();
				string valueFA = "";
				// The application date travels as a short date string, or as an empty string when
				// the field is blank.
				if (!string.IsNullOrEmpty(ctrlFechaAplicacion.Text)) {
					valueFA = ctrlFechaAplicacion.Fecha.Value.ToShortDateString();
				}

				cboEmpresa.IsEnabled = cboSucursal.IsEnabled = cboTipoPoliza.IsEnabled = txtNumero.IsEnabled = dfFecha.IsEnabled = true;
				var objetoCuentas = ctrlCuentasCPDet.ObtenerDatos();
				// Items are passed by position in one object array, so their order must match what
				// popupFacSaldo_CerrarPopUpFaturas reads. Item 5 carries the method combo's text
				// as the payment form, and item 8 is always true.
				popupFacSaldo_CerrarPopUpFaturas(new object[] { Venta, _ultimoTipoComprobanteSeleccionado, _ultimaSerieSeleccionada, cboMetodo.SelectedId, cboChequera.SelectedId, cboMetodo.Text /*FORMA PAGO*/, cboChequera.Text, cboComprobante.ItemsSource, true, idNivel, valueFA, objetoCuentas, txtFechaPago.Fecha, txtHoraPago.Text }, new EventArgs());
			}
		}

		/// <summary>
		/// Checks folio, voucher type and series in that order before sending any request. numError
		/// records which check failed, so the alert's close callback can focus that field.
		/// </summary>
		private void BuscarSaldoFactura() {
			int numError = 0;
			try {
				if (String.IsNullOrEmpty(txtFolio.Text)) {
					numError = 1;
					throw new ArgumentException("Debe de indicar un Número de Folio.");
				}
				if (cboComprobante.SelectedId == 0) {
					numError = 2;
					throw new ArgumentException("Debe de indicar un tipo de Comprobante.");
				}
				if (cboSerie.SelectedId == 0) {
					numError = 3;
					throw new ArgumentException("Debe de indicar una Serie.");
				}
				AjaxRequest ajaxRequest = new AjaxRequest();
				ajaxRequest.Uri = "Ventas/ObtenerSaldoFactura";
				// Company, branch and voucher type are sent as ids, but the series is sent as its
				// text.
				ajaxRequest.Params = new Dictionary<String, Object> { { "empresa", cboEmpresa.SelectedId}, { "sucursal", cboSucursal.SelectedId },
					{"comprobante", cboComprobante.SelectedId},{"serie", cboSerie.Text},{"folio", txtFolio.Valor } };
				ajaxRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) {
					busy_movimientoCXC.IsBusy = false;

					// The reply is a flag and a payload separated by '|'. The payload is either
					// the invoice balance as JSON or an error message to show.
					var json = a.Result.Split('|');
					bool Succes = bool.Parse(json[0]);
					string Respuesta = json[1];
					if (Succes) {
						Venta = (VentaSaldo)JsonManager.ConvertJsonToObject(typeof(VentaSaldo), Respuesta);
						// TotalFactura keeps the original balance, because AceptarDatosComprobante
						// later overwrites Saldo with the payment amount. For example, a balance
						// of 1500 fills the payment box with "1500.00" and the balance box with
						// "1,500.00".
						Venta.TotalFactura = Venta.Saldo;
						lblCliente2.Text = Venta.Cliente.Nombre;
						txtAbono.IsEnabled = true;
						txtAbono.Text = Venta.Saldo.ToString("0.00");
						txtSaldo.Text = Venta.Saldo.ToString("#,##0.00");

						// PPD invoices, when _cargarCuentasBancos is set, get the larger 637x250
						// popup. It shows a reset bank-account detail for this company and
						// customer, plus empty payment date and time fields. All other invoices
						// get the 455x180 layout with those parts hidden.
						if (Venta.EsPPD && _cargarCuentasBancos) {
							gridFactura.Height = 250;
							gridFactura.Width = 637;
							gridFactura.UpdateLayout();
							ctrlCuentasCPDet.IdEmpresa = cboEmpresa.SelectedId;
							ctrlCuentasCPDet.IdCliente = Venta.Cliente.Id;
							ctrlCuentasCPDet.Reiniciar();
							ctrlCuentasCPDet.Visibility = System.Windows.Visibility.Visible;

							txtFechaPago.Visibility = System.Windows.Visibility.Visible;
							txtHoraPago.Visibility = System.Windows.Visibility.Visible;
							txtFechaPago.Fecha = null;
							txtFechaPago.Text = "";
							txtHoraPago.Text = "";
						}
						else {
							txtFechaPago.Visibility = System.Windows.Visibility.Collapsed;
							txtHoraPago.Visibility = System.Windows.Visibility.Collapsed;
							gridFactura.Height = 180;
							gridFactura.Width = 455;
							gridFactura.UpdateLayout();
							ctrlCuentasCPDet.Visibility = System.Windows.Visibility.Collapsed;
						}
						txtAbono.Foco(1);

					}
					else {
						// On a server-side refusal the message is shown; after it closes, the
						// customer label is cleared and focus returns to the folio box.
						CajaAlerta.Mostrar(Respuesta, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object qs, EventArgs ea) {
							lblCliente.Text = "";
							txtFolio.Foco(150);
						});
					}
				};
				ajaxRequest.Request();
			}
			catch (Exception ex) {
				// No request was sent on this path, so the busy indicator must be cleared here.
				busy_movimientoCXC.IsBusy = false;
				CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) {
					switch (numError) {
						case 1:
							txtFolio.Foco(0);
							break;
						case 2:
							cboComprobante.Foco(0);
							break;
						case 3:
							cboSerie.Foco(0);
							break;
					}
				});
			}

		}
		/// <summary>
		/// Loaded can fire more than once in Silverlight. The _cargo guard keeps every handler
		/// below from being attached twice, which would run each action twice.
		/// </summary>
		private void MovimientoCXC_Loaded(object sender, RoutedEventArgs e) {
			if (!_cargo) {
				if (PaginaBase != null) {
					PaginaBase.ObtenerBarraBotones().AntesEliminarEntidad += new EventHandler(MovimientoCXC_AntesEliminarEntidad);
				}
				txtFechaPago.ControlSiguiente = this.txtAbono;

				// The operation-number popup's three controls form a closed focus loop.
				txtNumeroOperacion.ControlAnterior = btnCancelarNumeroOperacion;
				txtNumeroOperacion.ControlSiguiente = btnAceptarNumeroOperacion;
				btnAceptarNumeroOperacion.ControlAnterior = txtNumeroOperacion;
				btnAceptarNumeroOperacion.ControlSiguiente = btnCancelarNumeroOperacion;
				btnCancelarNumeroOperacion.ControlAnterior = btnAceptarNumeroOperacion;
				btnCancelarNumeroOperacion.ControlSiguiente = txtNumeroOperacion;

				txtFechaPagoIndividual.ControlSiguiente = txtHoraPagoIndividual;
				txtHoraPagoIndividual.ControlAnterior = txtFechaPagoIndividual;
				txtHoraPagoIndividual.ControlSiguiente = btnAceptarFecha;
				btnAceptarFecha.ControlAnterior = txtFechaPagoIndividual;
				btnAceptarFecha.ControlSiguiente = btnCancelarFecha;
				btnCancelarFecha.ControlAnterior = btnAceptarFecha;

				// The layout is made at least as tall as the page minus 60. For example, a page of
				// 800 and a layout of 600 gives 740; otherwise the current actual height is
				// pinned.
				if (PaginaBase.ActualHeight - 60 > LayoutRoot_Fuente.ActualHeight)
					LayoutRoot_Fuente.Height = PaginaBase.ActualHeight - 60;
				else
					LayoutRoot_Fuente.Height = LayoutRoot_Fuente.ActualHeight;

				ctrlCuentasCP.ControlSiguiente = btnAceptarCuentas;
				cboChequera.OnControlAdelante += new EventHandler(cboChequera_OnControlAdelante);
				ctrlCuentasCPDet.ControlAnterior = cboMetodo;
				ctrlCuentasCPDet.ControlSiguiente = btnAceptar;
				ctrlCuentasCPDet.AsignarNavegacion();
				// Moving forward from the method combo jumps to the accept button only when the
				// bank-account detail is collapsed.
				cboMetodo.OnControlAdelante += delegate(object ss, EventArgs aa) {
					if (ctrlCuentasCPDet.Visibility == System.Windows.Visibility.Collapsed) {
						btnAceptar.Foco(100);
					}
				};
				gridDetalle.HipervinculoCeldaClic += new EventHandler(gridDetalle_HipervinculoCeldaClic);
				btnCancelarNumeroOperacion.Boton_Click += new EventHandler(btnCancelarNumeroOperacion_Boton_Click);
				btnCancelarFecha.Boton_Click += new EventHandler(btnCancelarFecha_Boton_Click);
				btnAceptarFecha.Boton_Click += new EventHandler(btnAceptarFecha_Boton_Click);
				btnAceptarNumeroOperacion.Boton_Click += new EventHandler(btnAceptarNumeroOperacion_Boton_Click);
				gridDetalle.CajaTexto_SeleccionListaCatalogo += new EventHandler(gridDetalle_CajaTexto_SeleccionListaCatalogo);
				ReiniciarNivel(PaginaPrincipal.DatosConexion.idEmpresa, PaginaPrincipal.DatosConexion.idSucursal);

				gridDetalle.HipervinculoColumnaClic += new EventHandler(gridDetalle_HipervinculoColumnaClic);
				
				Barra.MostrarBoton(enumTipoBoton.Imprimir, false);
				Barra.btnConfiguracion_onClick += new EventHandler(Barra_btnConfiguracion_onClick);
				Barra.btnNuevo_onClickNormal += new EventHandler(Barra_btnNuevo_onClickNormal);
				Barra.btnBuscar_onClick += new EventHandler(Barra_btnBuscar_onClick);
				// Mouse-down is marked handled, sets clickbusqueda and focuses the button; the
				// search itself runs on mouse-up.
				btnBuscarPolizas.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => {
					a.Handled = true;
					clickbusqueda = true;
					btnBuscarPolizas.Focus();
				});
				btnBuscarPolizas.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => {
					BusquedaGenerica();
				});


				PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
				PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
				btnCargarFacturas.Boton_Click += new EventHandler(btnCargarFacturas_Boton_Click);
				btnEliminarNoPagadas.Boton_Click += new EventHandler(btnEliminarNoPagadas_Boton_Click);

				if (PaginaBase != null) {
					PaginaBase.AyudaPagina = "Ayuda03-05CuentasPorCobrar-Captura-Movimientos-CxC.htm";
				}

				// Sets the tab order of the invoice popup, from voucher type through series,
				// folio, balance, payment, difference and payment form to the checkbook and method
				// combos.
				cboComprobante.ControlSiguiente = cboSerie;
				cboSerie.ControlAnterior = cboComprobante;
				cboSerie.ControlSiguiente = txtFolio;
				txtFolio.ControlAnterior = cboSerie;
				txtFolio.ControlSiguiente = txtSaldo;
				txtSaldo.ControlAnterior = txtFolio;
				txtSaldo.ControlSiguiente = txtAbono;
				txtAbono.ControlAnterior = txtSaldo;
				txtAbono.ControlSiguiente = txtDiferencia;
				txtDiferencia.ControlAnterior = txtAbono;
				txtDiferencia.ControlSiguiente = txtFormaPago;
				txtFormaPago.ControlAnterior = txtDiferencia;
				txtFormaPago.ControlSiguiente = cboChequera;
				cboChequera.ControlAnterior = txtFormaPago;
				cboChequera.ControlSiguiente = cboMetodo;
			}
			// Set after the first pass so later Loaded events skip the wiring.
			_cargo = true;
		}

		private void Barra_btnBuscar_onClick(object sender, EventArgs e) {
			BusquedaGenerica();
		}

		/// <summary>
		/// An empty date asks whether to clear date and time on every selected row; cancelling
		/// returns focus to the date box. Otherwise the entered date and time are copied onto each
		/// selected row. Either way the popup is hidden and the grid is redrawn with
		/// IniciarGrid(false).
		/// </summary>
		private void btnAceptarFecha_Boton_Click(object sender, EventArgs e) {
			if (string.IsNullOrEmpty(txtFechaPagoIndividual.Text)) {
				CajaAlerta.Mostrar("¿Desea eliminar la Fecha y Pago?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarYCancelar, delegate(object ss, EventArgs aa) {
					if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar)) {
						foreach (var item in gridDetalle.ObjetosSeleccionados) {
							(item as MovimientoCXCDetalle).FechaPago = null;
							(item as MovimientoCXCDetalle).HoraPago =  "";
						}

						this.bdrFactura.Visibility = gridFechaPago.Visibility = System.Windows.Visibility.Collapsed;
						gridDetalle.IniciarGrid(false);

					}
					else {
						txtFechaPagoIndividual.Foco(10);
					}
				});
			}
			else {
				foreach (var item in gridDetalle.ObjetosSeleccionados) {
					(item as MovimientoCXCDetalle).FechaPago = txtFechaPagoIndividual.Fecha;
					(item as MovimientoCXCDetalle).HoraPago = txtHoraPagoIndividual.Text;
				}

				this.bdrFactura.Visibility = gridFechaPago.Visibility = System.Windows.Visibility.Collapsed;
				gridDetalle.IniciarGrid(false);
			}


		}

		private void btnCancelarFecha_Boton_Click(object sender, EventArgs e) {
			this.bdrFactura.Visibility = gridFechaPago.Visibility = System.Windows.Visibility.Collapsed;
		}
		/// <summary>
		/// Works like the date popup, except that the operation number is stored in each selected
		/// row's FormaPago field. An empty box clears it after confirmation.
		/// </summary>
		private void btnAceptarNumeroOperacion_Boton_Click(object sender, EventArgs e) {
			if (string.IsNullOrEmpty(txtNumeroOperacion.Text)) {
				CajaAlerta.Mostrar("¿Desea dejar vacío el Número de Operación?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarYCancelar, delegate(object ss, EventArgs aa) {
					if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar)) {
						foreach (var item in gridDetalle.ObjetosSeleccionados) {
							(item as MovimientoCXCDetalle).FormaPago = "";
						}

						this.bdrFactura.Visibility = gridNumOperacion.Visibility = System.Windows.Visibility.Collapsed;
						gridDetalle.IniciarGrid(false);

					}
					else {
						txtNumeroOperacion.Foco(10);
					}
				});
			}
			else {
				foreach (var item in gridDetalle.ObjetosSeleccionados) {
					(item as MovimientoCXCDetalle).FormaPago = txtNumeroOperacion.Text;
				}

				this.bdrFactura.Visibility = gridNumOperacion.Visibility = System.Windows.Visibility.Collapsed;
				gridDetalle.IniciarGrid(false);
			}


		}

		private void btnCancelarNumeroOperacion_Boton_Click(object sender, EventArgs e) {
			this.bdrFactura.Visibility = gridNumOperacion.Visibility = System.Windows.Visibility.Collapsed;
		}

		/// <summary>
		/// When the bank-account detail is showing, moving forward from the checkbook combo asks it
		/// to select the bank matching the checkbook's text.
		/// </summary>
		void cboChequera_OnControlAdelante(object sender, EventArgs e) {
			if (ctrlCuentasCPDet.Visibility == System.Windows.Visibility.Visible) {
				ctrlCuentasCPDet.SeleccionarBanco(cboChequera.Text);
			}
		}
	}
}
