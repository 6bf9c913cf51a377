/*
 * Part of the check-voucher issuing page. It loads the capture catalogs (currency, check type,
 * treasury concept, policy, payment type) from the check service into list-backed combos. It also
 * handles the popups for petty-cash replenishment, DIOT tax data and configuration, copying what
 * each popup returns into `ComprobanteActual` and the amount fields. Choosing a company reloads
 * the branch combos, and choosing a payment type reloads the checkbook combo. Page-level flags
 * (`_abrioConfiguracion`, `_eliminando`) stop the configuration popup and the delete flow from
 * starting again while one is already in progress.
 */
#region Referencias

using System;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Ayudas;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

#endregion

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
	public partial class EmitirComprobantesCheques : PaginaBase
	{
		#region Combos de Captura

		/// <summary>
		/// Requests the capture catalogs and fills the five combos from the response. The busy
		/// indicator is raised right after the request is sent and cleared first thing in the
		/// response handler. `callback` runs only after every combo has been rebuilt.
		/// </summary>
		private void
			ObtenerCombos(EventHandler callback)
		{
			// The response object arrives as the sender and is kept in `_combosCheque` so other
			// handlers can read the catalogs later.
			ServiciosCheque.ObtenerCombos(_principal, (s, a) =>
			                                           	{
															busy_emitir_comprobantes_cheques.IsBusy = false;
			                                           		_combosCheque = (CombosCheques) s;

			                                           		// Each combo gets a new empty list before it is
			                                           		// filled, so calling this again replaces the items.
			                                           		// `AgregarItemCombo` creates a list only when none
			                                           		// exists, so without this reset it would append to
			                                           		// the old items.
			                                           		cboMoneda.ItemsSource = new ListaConsultaGenerica();
			                                           		foreach (Moneda mon in _combosCheque.Monedas)
			                                           		{
			                                           			// Currencies carry their `TipoMoneda` key in
			                                           			// `Extra`, so the currency type is available from
			                                           			// the selected item without another lookup.
			                                           			AgregarItemCombo(cboMoneda, mon.Id, mon.Clave, mon.Nombre,
			                                           			                 mon.TipoMoneda.Clave);
			                                           		}

			                                           		cboTipo.ItemsSource = new ListaConsultaGenerica();
			                                           		foreach (TipoCheque tip in _combosCheque.TiposCheques)
			                                           		{
			                                           			AgregarItemCombo(cboTipo, tip.Id, tip.Clave, tip.Nombre);
			                                           		}

			                                           		cboConceptoTesoreria.ItemsSource = new ListaConsultaGenerica();
			                                           		foreach (ConceptoIngresoEgresoTesoreria cpi in _combosCheque.Conceptos)
			                                           		{
			                                           			AgregarItemCombo(cboConceptoTesoreria, cpi.Id, cpi.Clave, cpi.Nombre);
			                                           		}

			                                           		cboPoliza.ItemsSource = new ListaConsultaGenerica();
			                                           		foreach (PolizaGenerar pol in _combosCheque.Polizas)
			                                           		{
			                                           			AgregarItemCombo(cboPoliza, pol.Id, pol.Clave, pol.Nombre);
			                                           		}

			                                           		cboTipoPago.ItemsSource = new ListaConsultaGenerica();
			                                           		foreach (TipoPago tp in _combosCheque.TiposPagos)
			                                           		{
			                                           			// The payment type's `TipoPoliza` key goes into
			                                           			// `Extra`. `cboTipoPago_ElementoSeleccionado` later
			                                           			// splits this on spaces and uses the first token.
			                                           			AgregarItemCombo(cboTipoPago, tp.Id, tp.Clave, tp.Nombre, tp.TipoPoliza.Clave);
			                                           		}
			                                           		
															// The sender is null and the event args are empty;
															// callers only learn that the combos are ready.
															callback(null, new EventArgs());
			                                           	});
			busy_emitir_comprobantes_cheques.IsBusy = true;
		}

		/// <summary>
		/// Appends one item to a combo's list, creating the list if the combo has none.
		/// `ClaveNombre` puts the key and a space before the name unless the key is 0: key 5 with
		/// name "Pesos" gives "5 Pesos", and key 0 gives just "Pesos". `Extra` defaults to an empty
		/// string.
		/// </summary>
		private void AgregarItemCombo(ComboText cbo, int id, int clave, string nombre, string extra = "")
		{
			if (cbo.ItemsSource == null)
				cbo.ItemsSource = new ListaConsultaGenerica();

			((ListaConsultaGenerica) cbo.ItemsSource).Add(new ConsultaGenerica
			                                              	{
			                                              		Id = id,
			                                              		Clave = clave.ToString(),
			                                              		ClaveNumero = clave,
			                                              		Nombre = nombre,
																ClaveNombre = string.Format("{0}{1}", clave == 0 ? "" : clave.ToString() + " ", nombre),
																Extra = extra
			                                              	});
		}

		#endregion

		#region Reposicion

		/// <summary>
		/// Checks company, branch and provider in that order and stops at the first one missing,
		/// with a warning that returns focus to that control. Only when all three are set does it
		/// open the replenishment popup.
		/// </summary>
		private void linkReposicion_Hipervinculo_onClick(object sender, EventArgs e)
		{
			if (cboEmpresa.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => cboEmpresa.Foco(100));
				return;
			}
			if (cboSucursal.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => cboSucursal.Foco(100));
				return;
			}
			if (ComprobanteActual.Proveedor == null)
			{
				CajaAlerta.Mostrar("Debe de indicar el Proveedor.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => txtProveedor.Foco(100));
				return;
			}
			// A provider object whose Id is 0 counts as missing, the same as a null provider.
			if (ComprobanteActual.Proveedor.Id == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar el Proveedor.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => txtProveedor.Foco(100));
				return;
			}
			// Unset petty-cash start and end dates are both replaced with `DateTime.Now`. The
			// current petty-cash type and the ids of the detail rows already chosen are passed
			// along, so the popup can show the previous selection.
			var w = new PopupChequeReposicion(cboEmpresa.SelectedId, cboSucursal.SelectedId, ComprobanteActual.FechaInicioCajaChica.HasValue
				? ComprobanteActual.FechaInicioCajaChica.Value
				: DateTime.Now, ComprobanteActual.FechaFinCajaChica.HasValue ? ComprobanteActual.FechaFinCajaChica.Value : DateTime.Now
				, ComprobanteActual.IdTipoCajaChica, ComprobanteActual.IdsDetalleCajaChica);
			// The popup returns an object array as the sender. By position: 0 is the amount, 1 the
			// detail ids, 2 and 3 the start and end date strings, 4 the petty-cash type id and 5
			// the travel-expense type.
			w.CerroVentana += (ss, aa) =>
			                  	{
			                  		if (!string.IsNullOrEmpty(ss.ToString()))
			                  		{
										// The travel-expense type is read first because it decides
										// where the amount goes. For type 2 it goes into the
										// travel-expense fields; for any other type it overwrites
										// the amount to pay and the available amount.
										_tipoViatico = int.Parse(((object[])ss)[5].ToString());
			                  			if (_tipoViatico != 2)
			                  			{
			                  				txtAbonar.Text = ((object[]) ss)[0].ToString();
			                  				txtDisponible.Text = ((object[]) ss)[0].ToString();
			                  			}
			                  			ComprobanteActual.IdsDetalleCajaChica = ((object[]) ss)[1].ToString();
			                  			// Each back link is visible only while its id string is
			                  			// non-empty, whether for replenishment details or for
			                  			// expenses.
			                  			linkReposicionBack.Visibility = !string.IsNullOrEmpty(ComprobanteActual.IdsDetalleCajaChica)
			                  			                                	? Visibility.Visible
			                  			                                	: Visibility.Collapsed;
			                  			linkGastosBack.Visibility = !string.IsNullOrEmpty(ComprobanteActual.IdsGastos)
			                  			                            	? Visibility.Visible
			                  			                            	: Visibility.Collapsed;
			                  			// An empty date string leaves the stored date as it was
			                  			// instead of failing to parse.
			                  			if (((object[]) ss)[2].ToString() != "")
			                  				ComprobanteActual.FechaInicioCajaChica = DateTime.Parse(((object[]) ss)[2].ToString());
			                  			if (((object[]) ss)[3].ToString() != "")
			                  				ComprobanteActual.FechaFinCajaChica = DateTime.Parse(((object[]) ss)[3].ToString());
			                  			ComprobanteActual.IdTipoCajaChica = int.Parse(((object[]) ss)[4].ToString());
			                  			if (_tipoViatico == 2)
			                  			{
											// For type 2 the amount to pay keeps what the user
											// typed, and the difference is the popup amount minus
											// that value. With 1500 returned and 1200 typed, the
											// fields show "1,500.00" and "300.00". `decimal.Parse`
											// throws if the amount-to-pay text is not a valid
											// number.
											txtImpViatico.Text = decimal.Parse(((object[])ss)[0].ToString()).ToString("#,##0.00####");
											txtImpDiferencia.Text = (decimal.Parse(((object[]) ss)[0].ToString()) - decimal.Parse(txtAbonar.Text)).ToString("#,##0.00####");
											txtImpViatico.Visibility = Visibility.Visible;
											txtImpDiferencia.Visibility = Visibility.Visible;
			                  			}
			                  			else
			                  			{
											txtImpViatico.Visibility = Visibility.Collapsed;
											txtImpDiferencia.Visibility = Visibility.Collapsed;
			                  			}
			                  			// The applied amount is cleared because it no longer
			                  			// matches the amount that was replaced.
			                  			txtAplicado.Text = "";
			                  			ObtenerBarraBotones().ModificarBarra(true);

			                  			// The replenishment concept and currency replace the
			                  			// current selections only when they are positive;
			                  			// otherwise the user's choice stays. The provider is then
			                  			// looked up by the replenishment provider key.
			                  			cboConceptoTesoreria.SelectedId = _conceptoReposicion > 0
			                  			                                  	? _conceptoReposicion
			                  			                                  	: cboConceptoTesoreria.SelectedId;
			                  			cboMoneda.SelectedId = _monedaReposicion > 0 ? _monedaReposicion : cboMoneda.SelectedId;
			                  			BuscarProveedor(_claveProveedorReposicion);
			                  		}
			                  	};
			w.Show();
		}

		#endregion

		#region DIOT

		/// <summary>
		/// Opens the DIOT data popup for the current voucher. On close it copies the returned tax
		/// breakdown into the voucher and recomputes its totals.
		/// </summary>
		private void lblDatosDiot_Hipervinculo_onClick(object sender, EventArgs e)
		{
			var w = new PopupDatosDiotCheque(ComprobanteActual);
			w.CerroPopup += (aa, ss) =>
			                	{
			                		if (!string.IsNullOrEmpty(aa.ToString()))
			                		{
			                			// The result must hold at least seven pipe-separated
			                			// fields: invoice, taxed subtotal, taxed VAT, withheld
			                			// VAT, withheld ISR, zero-rate subtotal and exempt
			                			// subtotal. Fewer fields would raise an index error. Each
			                			// empty amount field becomes 0.
			                			var valores = aa.ToString().Split('|');
										ComprobanteActual.Factura = valores[0].ToString();
										ComprobanteActual.SubtotalGrabado = valores[1].ToString() == "" ? 0 : decimal.Parse(valores[1].ToString());
										ComprobanteActual.IvaGrabado = valores[2].ToString() == "" ? 0 : decimal.Parse(valores[2].ToString());
										ComprobanteActual.IvaRetenido = valores[3].ToString() == "" ? 0 : decimal.Parse(valores[3].ToString());
										ComprobanteActual.IsrRetenido = valores[4].ToString() == "" ? 0 : decimal.Parse(valores[4].ToString());
										ComprobanteActual.SubtotalTasa0 = valores[5].ToString() == "" ? 0 : decimal.Parse(valores[5].ToString());
										ComprobanteActual.SubtotalExento = valores[6].ToString() == "" ? 0 : decimal.Parse(valores[6].ToString());
										// Subtotal is the sum of the three subtotals, and total is
										// subtotal plus VAT minus both withholdings. For example,
										// taxed 1000, zero-rate 200, exempt 0, VAT 160, withheld
										// VAT 10 and withheld ISR 100 give subtotal 1200 and total
										// 1250.
										ComprobanteActual.Subtotal = ComprobanteActual.SubtotalGrabado + ComprobanteActual.SubtotalTasa0 + ComprobanteActual.SubtotalExento;
										ComprobanteActual.Iva = ComprobanteActual.IvaGrabado;
										ComprobanteActual.Total = ComprobanteActual.Subtotal + ComprobanteActual.Iva - ComprobanteActual.IvaRetenido - ComprobanteActual.IsrRetenido;
			                		}
			                	};
			w.Show();
		}

		#endregion

		/// <summary>
		/// Ignores a selection with no positive id. Otherwise it sets a default policy type on the
		/// voucher and reloads the checkbooks for the selected company, branch and payment type.
		/// </summary>
		private void cboTipoPago_ElementoSeleccionado(object sender, EventArgs e)
		{
			if (cboTipoPago.SelectedId <= 0) return ;
			var extra = ((ConsultaGenerica) cboTipoPago.SelectedItem).Extra;
			var clavesPol = extra.Split(' ');
			// The first key from `Extra` is used only when the voucher's payment type has no
			// `TipoPoliza` yet, so an existing one is never overwritten.
			// `ComprobanteActual.TipoPago` itself must not be null.
			if (ComprobanteActual.TipoPago.TipoPoliza == null)
			{
				ComprobanteActual.TipoPago.TipoPoliza = new TipoPoliza {Clave = clavesPol[0].ToString()};
			}
			// The ids are read into locals before the reload starts, and the reload runs with
			// these values.
			var idEmpresa = cboEmpresa.SelectedId;
			var idSucursal = cboSucursal.SelectedId;
			var idTipoPago = cboTipoPago.SelectedId;


			cboChequeraRecargar(idEmpresa, idSucursal, idTipoPago, (s, a) =>
			                                                       	{
			                                                       		// When no checkbook matches, the selection and text
			                                                       		// are cleared so nothing from the previous list
			                                                       		// stays selected. Focus then moves to the checkbook
			                                                       		// combo either way.
			                                                       		if (((ListaConsultaGenerica) cboChequera.ItemsSource).Count == 0)
			                                                       		{
			                                                       			cboChequera.SelectedId = 0;
			                                                       			cboChequera.Text = "";
			                                                       		}
			                                                       		cboChequera.Foco(1);
			                                                       	});
		}

		#region Control Empresas y Sucursales

		/// <summary>
		/// Clears both branch selections and copies the company name to the voucher. When the item
		/// has `Extra`, its first space-separated token is passed to the capture control as the
		/// RFC. The capture structure is then rebuilt for the new company before the branch lists
		/// are loaded.
		/// </summary>
		private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
		{
			cboSucursal.SelectedId = 0;
			cboSucursalPoliza.SelectedId = 0;
			ComprobanteActual.Empresa.Nombre = ((ConsultaGenerica) cboEmpresa.SelectedItem).Nombre;
			if (((dynamic) cboEmpresa.SelectedItem).Extra != null)
			{
				string rfc = ((string) ((ConsultaGenerica) cboEmpresa.SelectedItem).Extra).Split(' ')[0];
				ctrlCaptura.Rfc = rfc;
			}
			busy_emitir_comprobantes_cheques.IsBusy = true;
			// The busy indicator was raised just before this call, and each branch of the callback
			// below clears it. When exactly one branch exists, it is cleared only after
			// `VerificarComparteCatalogos` finishes.
			ctrlCaptura.ReiniciarEstructuraCtrlNivel(cboEmpresa.SelectedId, 0, (rs, ra) =>
			                                                                   	{
			                                                                   		cboSucursal.ItemsSource =
			                                                                   			_principal.ObtenerSucursalesCombo(
			                                                                   				cboEmpresa.SelectedId, null, false, true);
			                                                                   		cboSucursalPoliza.ItemsSource =
			                                                                   			_principal.ObtenerSucursalesCombo(
			                                                                   				cboEmpresa.SelectedId, null, false, true);
			                                                                   		// A company with a single branch selects it
			                                                                   		// automatically and moves focus on to the payment
			                                                                   		// type; otherwise focus goes to the branch combo for
			                                                                   		// the user to choose. The policy branch combo is
			                                                                   		// auto-selected on its own rule, independent of
			                                                                   		// this.
			                                                                   		if (((ListaConsultaGenerica) cboSucursal.ItemsSource).Count == 1)
			                                                                   		{
			                                                                   			cboSucursal.SeleccionarPrimerItem();
			                                                                   			
			                                                                   			// `SelectedId` is also set explicitly to the first
			                                                                   			// item's Id right after `SeleccionarPrimerItem`.
			                                                                   			cboSucursal.SelectedId =
			                                                                   				((ListaConsultaGenerica)
			                                                                   				 cboSucursal.ItemsSource)[0].Id;
																						VerificarComparteCatalogos((vs, va) =>
																													{
																														busy_emitir_comprobantes_cheques.IsBusy = false;
																														cboChequera.ItemsSource = null;
																														cboTipoPago.Foco();
																													});
			                                                                   		}
			                                                                   		else
			                                                                   		{
			                                                                   			busy_emitir_comprobantes_cheques.IsBusy = false;
			                                                                   			cboSucursal.Foco();
			                                                                   		}
			                                                                   		if (((ListaConsultaGenerica) cboSucursalPoliza.ItemsSource).Count == 1)
			                                                                   		{
			                                                                   			cboSucursalPoliza.SeleccionarPrimerItem();

			                                                                   			cboSucursalPoliza.SelectedId =
			                                                                   				((ListaConsultaGenerica)
			                                                                   				 cboSucursalPoliza.ItemsSource)[0].Id;
			                                                                   		}

			                                                                   	});
			// This runs immediately, before the reload callback, because checkbooks depend on the
			// company and the old list must not stay selectable.
			cboChequera.ItemsSource = null;
			cboChequera.Text = "";
		}

		#endregion

		#region Click Botones

		/// <summary>
		/// `_abrioConfiguracion` keeps the configuration popup from opening twice. It is reset when
		/// the popup closes, and the special options are then reloaded so any changes take effect.
		/// </summary>
		private void EmitirComprobantesCheques_btnConfiguracion_onClick(object sender, EventArgs e)
		{
			if (!_abrioConfiguracion)
			{
				_abrioConfiguracion = true;
				var popup = new PopupComprobanteChequeConfiguracion(cboEmpresa.SelectedId, cboSucursal.SelectedId, _tipo);
				popup.Closed += (s, a) =>
				                	{
				                		_abrioConfiguracion = false;
				                		BuscarOpcionesEspeciales();
				                	};
				popup.Show();
			}
		}

		#endregion

		#region Eventos Control A/P

		/// <summary>
		/// After a deletion, the provider name and the bank-data combo are cleared so nothing from
		/// the deleted record stays visible.
		/// </summary>
		private void ctrlAP_ResultadoEliminar(object sender, EventArgs e)
		{
			lblNombreProveedor.Text = "";
			cboDatosBancarios.ItemsSource = null;
			cboDatosBancarios.Text = "";
		}

		/// <summary>
		/// Configures the persistence control: it shares the page's busy indicator, works with
		/// `Cheque` and `ListaCheque`, keys records by `Folio` and starts focus on the provider
		/// field. It also hooks search, pre-save, delete and generic-search events to this page's
		/// handlers.
		/// </summary>
		private void InicializarAP()
		{
			ctrlAP.Busy = busy_emitir_comprobantes_cheques;
			ctrlAP.TipoEntidad = typeof (Cheque);
			ctrlAP.TipoEntidadLista = typeof (ListaCheque);
			ctrlAP.ControlFoco = "txtProveedor";
			ctrlAP.PropiedadClave = "Folio";
			ctrlAP.IdAnterior = 0;
			// Sub-keys are pipe-separated pairs of control name and a boolean flag. Company and
			// branch are flagged true; payment type and checkbook are flagged false.
			ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPago,false|cboChequera,false";
			ctrlAP.ResultadoClaveSiguiente += (s, a) => txtProveedor.Focus();
			ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
			ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
			ctrlAP.ResultadoEliminar += ctrlAP_ResultadoEliminar;
			ctrlAP.ResultadoObtenerBusquedaGenerica +=
				(s, a) =>
				ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia) s,
				                                                  "Tesoreria-Cuenta_Bancaria_Checkera", "");
		}

		#endregion

		/// <summary>
		/// Starts deleting the current voucher after confirmation. `_eliminando` blocks a second
		/// delete while one is in progress. Every path that does not reach `EliminarComprobante`
		/// resets the flag; when that call is reached, the flag is left set.
		/// </summary>
		private void VerificarEliminarComprobante()
		{
			if (_eliminando) return;
			_eliminando = true;
			if (ComprobanteActual != null)
			{
				if (ComprobanteActual.Id > 0)
				{
					// Only saved vouchers (Id > 0) get here. The emission date must have a value,
					// or `.Value` throws. The service answers with a bool, and false ends the flow
					// with the flag reset.
					Principal.ValidarFechaMinimaProcesoContabilidad(txtFechaEmision.Fecha.Value, cboEmpresa.SelectedId, (vs, va) =>
					                                                                                                    	{
					                                                                                                    		var conf = (bool) vs;
					                                                                                                    		if (conf)
					                                                                                                    		{
					                                                                                                    			// A voucher with a cancellation date cannot be
					                                                                                                    			// deleted. Otherwise the user must answer Yes to the
					                                                                                                    			// confirmation; No resets the flag and returns focus
					                                                                                                    			// to the provider field.
					                                                                                                    			if (!ComprobanteActual.FechaCancelacion.HasValue)
					                                                                                                    			{
					                                                                                                    				CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?",
					                                                                                                    				                   enumTipoAlerta.Confirmacion,
					                                                                                                    				                   enumTipoSecuenciaBotones.SiNo,
					                                                                                                    				                   (s, a) =>
					                                                                                                    				                   	{
					                                                                                                    				                   		if (((enumTipoBotonAlerta) s).Equals(enumTipoBotonAlerta.Si))
					                                                                                                    				                   		{
					                                                                                                    				                   			EliminarComprobante();
					                                                                                                    				                   		}
					                                                                                                    				                   		else
					                                                                                                    				                   		{
					                                                                                                    				                   			_eliminando = false;
					                                                                                                    				                   			txtProveedor.Foco();
					                                                                                                    				                   		}
					                                                                                                    				                   	});
					                                                                                                    			}
					                                                                                                    			else
					                                                                                                    			{
					                                                                                                    				_eliminando = false;
					                                                                                                    				CajaAlerta.Mostrar("No se puede eliminar un Comprobante que esta Cancelado.",
					                                                                                                    				                   enumTipoAlerta.Informacion,
					                                                                                                    				                   enumTipoSecuenciaBotones.Aceptar);
					                                                                                                    			}
					                                                                                                    		}
					                                                                                                    		else
					                                                                                                    			_eliminando = false;

					                                                                                                    	}, true);
					// Returning here keeps `_eliminando` set while the date check runs; the
					// callbacks above reset it when needed.
					return;
				}
				// A voucher that has not been saved has nothing to delete, so the flag is simply
				// reset.
				_eliminando = false;
				return;
			}
			_eliminando = false;
		}
	}
}
