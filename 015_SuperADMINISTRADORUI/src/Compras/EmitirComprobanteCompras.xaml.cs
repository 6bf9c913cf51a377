/*
 * Code-behind logic for a purchase voucher capture page. DespuesBuscarComprobantePorFolio takes
 * the server reply to a folio search, sets the cancelled, accounting, date and "mark supplied"
 * controls from the parsed Compra, then chains AsignarComprobante, BuscarProveedor and a delayed
 * focus change. Smaller helpers call the server and fill controls from the reply. They fetch the
 * record count and the destination branches, and find the cancellation póliza id. Others filter
 * the supplier list, open the advances popup and reset the header when the branch changes. Several
 * of them read ComprobanteActual, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Inventarios;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Tesoreria;


namespace SuperADMINISTRADOR.UI.Compras {
	public partial class EmitirComprobantesCompras : PaginaBase {
		
		/// <summary>
		/// Runs on the reply to a folio search; respuesta.message holds the voucher as JSON, and a
		/// null parse is treated as a folio with no saved voucher.
		/// </summary>
		private void DespuesBuscarComprobantePorFolio(object s) {
			var respuesta = (ServerResult)s;
			var comprobante = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), respuesta.message);
			Compra compraOriginal = new Compra();

			// The message is parsed again and its comment and verdict text are blanked before it
			// is stored as JSON in the compraOriginal field, so that snapshot leaves out those two
			// texts.
			var compraOri = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), respuesta.message);
			if (compraOri != null) {
				compraOri.TextoComentario = "";
				compraOri.TextoVeredicto = "";
				this.compraOriginal = JsonManager.ConvertObjectToJSON(compraOri);
			}
			
			CargarUltimoTeclado();

			if (comprobante != null) {
				// A null póliza id becomes 0, so MostrarFondosPoliza hides that button.
				MostrarFondosPoliza(comprobante.idCapturaPoliza ?? 0, comprobante.idCapturaPoliza2 ?? 0);
				compraOriginal.Detalle = comprobante.Detalle;

				if (comprobante.FechaCancelacion != null) {
					txtMensajeCancelado.Visibility = Visibility.Visible;

					txtMotivoCancelacion.Text = comprobante.ObservacionesCancelacion;
					txtMotivoCancelacion.Visibility = Visibility.Visible;

					// The vehicle combo becomes a hyperlink only when the voucher is cancelled and
					// no vehicle is selected (SelectedId 0).
					if ((comprobante.FechaCancelacion != null) && (cboVehiculo.SelectedId == 0)) {
						cboVehiculo.EsHipervinculo = true;
					} else {
						cboVehiculo.EsHipervinculo = false;
					}
				} else {
					txtMensajeCancelado.Visibility = Visibility.Collapsed;
					txtMotivoCancelacion.Visibility = Visibility.Collapsed;
				}

				if (comprobante.ConsignadoA == null)
				{
					lblNombreConsignado.Text = "";
				}

				if (comprobante.IdCuentaContable != 0)
				{
					esUltimoNivel = true;
				}
				
				// Account and cost center lines are loaded only when account capture is enabled
				// for this page.
				if (_capturaCuentaContable)
				{
					ctrlNivelCuenta.ObtenerLineaPorId(comprobante.IdCuentaContable);
					ctrlNivelCentroCosto.ObtenerLineaPorId(comprobante.IdCentroCosto);
				}

				// A saved voucher (Id not 0) locks its emission date and time unless the user
				// permission or the page setting allows editing; a new one leaves both editable.
				if (comprobante.Id != 0) {
					txtFechaEmision.IsEnabled = false;
					if (Principal.PermisosUsuario.HabilitarFechaCompra || _DiversosComprasHabilitarFechaEmision) {
						txtFechaEmision.IsEnabled = true;
					}

					txtHoraEmision.IsEnabled = false;
					if (Principal.PermisosUsuario.HabilitarFechaCompra || _DiversosComprasHabilitarFechaEmision) {
						txtHoraEmision.IsEnabled = true;
					}

					_idsComprasDetalles = "";
					// Builds a comma-separated list of detail ids; for ids 4 and 9 the loop gives
					// "4,9," and the Substring cuts the trailing comma to "4,9".
					foreach (var detalle in comprobante.Detalle) {
						_idsComprasDetalles += detalle.Id.ToString() + ",";
					}
					_idsComprasDetalles = _idsComprasDetalles.Substring(0, (_idsComprasDetalles.Count()-1));

					if (comprobante.EstatusCompras != null) {
						// The "mark supplied" button shows only for the listed status ids and
						// voucher type keys; any other combination collapses it, and a null status
						// leaves it as it was.
						if ((comprobante.EstatusCompras.Id == 3) || (comprobante.EstatusCompras.Id == 2)) {
							if ((comprobante.TipoComprobanteCompra.Tipo.Clave == 1) || (comprobante.TipoComprobanteCompra.Tipo.Clave == 2) ||
								(comprobante.TipoComprobanteCompra.Tipo.Clave == 10) || (comprobante.TipoComprobanteCompra.Tipo.Clave == 12) ||
								(comprobante.TipoComprobanteCompra.Tipo.Clave == 15)) {
                    	    	btnMarcarSurtida.Visibility = Visibility.Visible;
							} else {
                    			btnMarcarSurtida.Visibility = Visibility.Collapsed;
							}
						} else {
                    		btnMarcarSurtida.Visibility = Visibility.Collapsed;
						}
					}

				} else {
					txtFechaEmision.IsEnabled = true;
					txtHoraEmision.IsEnabled = true;
					lblEstadoProcesado.FinalizarAnimacion();
				}
				
				// A nonzero VAT percent on the voucher replaces the series rate; zero keeps the
				// current rate.
				if (comprobante.PorcientoIVA != 0) {
					_tasaIvaSerie = comprobante.PorcientoIVA;
				}
			} else {
				// With no voucher found, the supplier, cancellation, póliza and account controls
				// are cleared, and the series VAT rate is shown with two decimals.
				if (_capturarVariosProveedoresPorCompra)
				{
					panelProveedorDetalle.lblNombreProveedorDetalle.Text = "";
					panelProveedorDetalle.txtProveedorDetalle.Text = "";
				}
				
				txtMensajeCancelado.Visibility = Visibility.Collapsed;
				txtMotivoCancelacion.Visibility = Visibility.Collapsed;

				btnPolizaBack.Visibility = Visibility.Collapsed;
				btnPoliza2Back.Visibility = Visibility.Collapsed;

				if (_capturaCuentaContable)
				{
					if (ctrlNivelCuenta.ObtenerIdSeleccionado(true) != 0) {
						ctrlNivelCuenta.ObtenerLineaPorId(0);
					}
				}

				if (ctrlNivelCentroCosto.ObtenerIdSeleccionado(true) != 0) {
					ctrlNivelCentroCosto.ObtenerLineaPorId(0);
				}

				lblEstadoProcesado.FinalizarAnimacion();
				
				txtPorcientoIVA.Text = _tasaIvaSerie.ToString("0.00");
			}
			
			// long.Parse throws a FormatException if the folio box is empty or not a whole number.
			_folioActual = long.Parse(txtFolio.Text);

			// Each step runs inside the previous step's callback: the voucher is assigned, then
			// the supplier is looked up, then the grid and button bar are updated, and focus moves
			// after a one-second one-shot timer.
			AsignarComprobante(respuesta, (s1, e) => {
				BuscarProveedor("", (s2, e2) => {
					MostrarGridOtrosCargos();
                    Pbase.ObtenerBarraBotones().ModificarBarra(false);
                    txtFolio.CancelarNavegacion = false;

					Tools.TimerUnaSolaVez(1000, (s3, e3) => {
						if(EsSOLTEDEX()) {
							cboComprobanteCopia.Foco(0);
						} else {
							if (_tipodetipoComprobante == 1) {
								cboSucursalDestino.Foco();
							} else {
								txtProveedor.Foco();
							}
						}
					});
				}, true);
			});

			// This runs right after the AsignarComprobante call returns, not inside its callback,
			// and resets the sale percent, supplier invoice number and row account when the search
			// failed.
			if (!respuesta.success) {
				txtPorcPrecioVenta.Text = _porcParaVenta;
				panelFacturaProveedor.txtNumeroFacturaProv.Text = "";
				panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedId = 0;
			}
		}

		/// <summary>
		/// Each póliza button is shown only for an id above zero; zero or a negative id collapses
		/// it.
		/// </summary>
		private void MostrarFondosPoliza(int idCapturaPoliza = 0, int idCapturaPoliza2 = 0) {
			if (idCapturaPoliza > 0) {
				btnPolizaBack.Visibility = Visibility.Visible;
			} else {
				btnPolizaBack.Visibility = Visibility.Collapsed;
			}
			if (idCapturaPoliza2 > 0) {
				btnPoliza2Back.Visibility = Visibility.Visible;
			} else {
				btnPoliza2Back.Visibility = Visibility.Collapsed;
			}
		}

		private void totales_CerrarTotales(object sender, EventArgs e) {
			AplicarModificacionesCentavosImpuestos(sender);
		}

		/// <summary>
		/// Sends the current voucher's company, branch, type and the series text, and writes the
		/// returned count into the record box before calling cb.
		/// </summary>
		private void ObtenerTotalRegistros(EventHandler cb = null) {
			AjaxRequest ajax = new AjaxRequest {
				Uri = "Compras/ObtenerNumeroComprobantes",
				Params = new Dictionary<string, object> {
					{ "idEmpresa", ComprobanteActual.Empresa.Id },
					{ "idSucursal", ComprobanteActual.Sucursal.Id },
					{ "idTipoComprobante", ComprobanteActual.TipoComprobanteCompra.Id },
					{ "serie", cboSerie.Text }
				},
				AjaxResponse = (s, a) => {
					Pbase.CajaTotalRegistros.Text = string.Format("Registros: {0}", a.Result);
					if (cb != null) {
						cb(null, new EventArgs());
					}
				}
			};
			ajax.Request();
		}

		/// <summary>
		/// Column 8 is 60 wide with additional discount and hidden otherwise. Column 12 is hidden
		/// when the margin is off. When the margin is on, it is set to 100 except for comprobante
		/// type 1, which keeps its previous width. IniciarGrid runs after the width changes.
		/// </summary>
		private void ManejoMargenUtilidadOperativa(bool margenUtilidadOperativa)
		{
			if (_utilizaDescuentoAdicional)
			{
				gridDetalle.Columnas[8].Width = 60;
			}
			else
			{
				gridDetalle.Columnas[8].Width = 0;
			}

			if (!margenUtilidadOperativa)
			{
				gridDetalle.Columnas[12].Width = 0;
				gridDetalle.IniciarGrid(false);
				txtPorcientoIVA.Visibility = Visibility.Collapsed;
				txtPorcPrecioVenta.Visibility = Visibility.Collapsed;
			}
			else
			{
				if (_tipodetipoComprobante != 1)
				{
					gridDetalle.Columnas[12].Width = 100;
				}
				
				gridDetalle.IniciarGrid(false);
				txtPorcientoIVA.Visibility = Visibility.Visible;
				txtPorcPrecioVenta.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Loads the destination branches for the selected company into cboSucursalDestino, then
		/// calls cb.
		/// </summary>
		private void RecargarComboSucursalDestino(EventHandler cb = null) {
            AjaxRequest ajax = new AjaxRequest {
                Uri = "Compras/ObtenerSucursalesTraspasos",
                Params = new Dictionary<string, object> {
                    { "idEmpresa", cboEmpresa.SelectedId }
                },
                AjaxResponse = (s, a) => {
                    var lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
					cboSucursalDestino.ItemsSource = lista;
					if (cb != null) {
						cb(null, new EventArgs());
					}
                }
            };
            ajax.Request();
		}

		/// <summary>
		/// A numeric filter closes the list. Text is upper-cased, accents are removed from vowels,
		/// and the text is split on spaces, dropping empty pieces. For example, "josé  pérez"
		/// becomes ["JOSE", "PEREZ"]. Up to 30 suppliers that pass filtrar are shown with the first
		/// one selected.
		/// </summary>
		private void FiltrarProveedores(string filtro = "") {
			if (!string.IsNullOrEmpty(filtro)) {
				if (Tools.IsNumeric(filtro)) {
					txtProveedor.CancelarNavegacion = false;
					listaProveedores.IsOpen = false;
				} else {
					if (_listaProveedores.Count > 0) {
						filtro = filtro.ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
						string[] filtroAux = filtro.Split(' ');

						var listaSeparada = filtroAux.Where(P => !string.IsNullOrEmpty(P.ToString())).Cast<string>().ToList();

						List<ConsultaGenericaBasica> lista = _listaProveedores.Where(l => filtrar(l, listaSeparada)).Take(30).Cast<ConsultaGenericaBasica>().ToList();

						if (lista.Count() > 0) {
							lstItems.ItemsSource = lista.Cast<Object>();
							lstItems.SelectedIndex = 0;

							if (!listaProveedores.IsOpen) {
								listaProveedores.IsOpen = true;
							}
						} else {
							// No match collapses the popup's visibility instead of setting IsOpen
							// false.
							listaProveedores.Visibility = Visibility.Collapsed;
						}
					}
				}
			} else {
				listaProveedores.IsOpen = false;
				lstItems.ItemsSource = new ListaConsultaGenericaBasica();
			}
		}
		
		/// <summary>
		/// Opens advances only for a supplier with a positive id; a null supplier does nothing, and
		/// id 0 or less shows a warning that returns focus to the supplier box.
		/// </summary>
		private void lbl_ver_anticipo_Hipervinculo_onClick(object sender, EventArgs e) {
			if (ComprobanteActual.Proveedor != null)
			{
				if (ComprobanteActual.Proveedor.Id > 0)
				{
					AbrirAnticiposProveedor();
				}
				else
				{
					CajaAlerta.Mostrar("Debe Seleccionar un proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, ee) => txtProveedor.Foco());
				}
			}
		}


		/// <summary>
		/// Opens the first póliza. If the voucher was cancelled on a date different from its
		/// emission, the server is also asked for the cancellation póliza id, and a second póliza
		/// screen opens when that id is not empty.
		/// </summary>
		private void lbl_ver_poliza1_Hipervinculo_onClick(object sender, EventArgs e) {
			if (ComprobanteActual.idCapturaPoliza > 0) {
				Principal.AbrirPantalla("Captura de Póliza", parametros: new object[] { ComprobanteActual.idCapturaPoliza ?? null, 0 });
				if (ComprobanteActual.FechaCancelacion != null && ComprobanteActual.FechaCancelacion != ComprobanteActual.FechaEmision) {
					var ajax = new AjaxRequest {
						Uri = "Compras/obtenerIdPolizaCancelada",
						Params = new Dictionary<string, object> {
						{ "idEmpresa", ComprobanteActual.Empresa.Id },
						{ "idSucursal", ComprobanteActual.Sucursal.Id },
						{ "idTipoComprobante", ComprobanteActual.TipoComprobanteCompra.Id },
						{ "serie", ComprobanteActual.Serie },
						{ "folio", ComprobanteActual.Folio }
					},
						AjaxResponse = (s, a) => {
							string IdCaptPol = a.Result;
							if (!string.IsNullOrEmpty(IdCaptPol)) {
								Principal.AbrirPantalla("Captura de Póliza", parametros: new object[] { IdCaptPol, 0 });
							}
						}
					};
					ajax.Request();
				}
			}
		}

		/// <summary>
		/// Same flow as the first póliza, using idCapturaPoliza2 and the second cancellation
		/// endpoint.
		/// </summary>
		private void lbl_ver_poliza2_Hipervinculo_onClick(object sender, EventArgs e) {
			if (ComprobanteActual.idCapturaPoliza2 > 0) {
				Principal.AbrirPantalla("Captura de Póliza", parametros: new object[] { ComprobanteActual.idCapturaPoliza2 ?? null, 0 });
				if (ComprobanteActual.FechaCancelacion != null && ComprobanteActual.FechaCancelacion != ComprobanteActual.FechaEmision) {
					var ajax = new AjaxRequest {
						Uri = "Compras/obtenerIdPolizaCancelada2",
						Params = new Dictionary<string, object> {
						{ "idEmpresa", ComprobanteActual.Empresa.Id },
						{ "idSucursal", ComprobanteActual.Sucursal.Id },
						{ "idTipoComprobante", ComprobanteActual.TipoComprobanteCompra.Id },
						{ "serie", ComprobanteActual.Serie },
						{ "folio", ComprobanteActual.Folio }
					},
						AjaxResponse = (s, a) => {
							string IdCaptPol = a.Result;
							if (!string.IsNullOrEmpty(IdCaptPol)) {
								Principal.AbrirPantalla("Captura de Póliza", parametros: new object[] { IdCaptPol, 0 });
							}
						}
					};
					ajax.Request();
				}
			}
		}
		
		private void AbrirAnticiposProveedor() {
			// The popup gets the selected company, 0 and the supplier id; when it closes, the
			// sender's ToString text is parsed as JSON into AnticiposSel.
			var anticipos = new PopupAnticiposProveedores(cboEmpresa.SelectedId, 0, ComprobanteActual.Proveedor.Id);
			anticipos.CerroPopup += (ss, aa) => {
				AnticiposSel = (ListaProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaProgramacionChequeDetalle), ss.ToString());
    		};
			anticipos.Show();
		}

		private void txtNumeroFacturaProv_LostFocus(object sender, RoutedEventArgs e) {
			BuscarFolioFacturaProveedor(panelFacturaProveedor.txtNumeroFacturaProv.Text);
		}

		private void cboSucursal_LostFocus(object sender, RoutedEventArgs e) {
			// Acts only when the branch text differs from its previous value; folio, voucher type
			// and series are then cleared before LimpiarParaNuevo(false) resets the rest.
			if (cboSucursal.ValorAnterior != null) {
				if (cboSucursal.ValorAnterior.ToString() != cboSucursal.Text) {
					txtFolio.Text = "";
                    cboComprobante.SelectedId = 0;
                    cboSerie.SelectedId = 0;
					cboSerie.SelectedItem = null;
					cboSerie.ItemsSource = null;
					txtFolio.Text = "";
					txtFolio.ValorAnterior = "";

					LimpiarParaNuevo(false);
				}
			}
		}
	}
}
