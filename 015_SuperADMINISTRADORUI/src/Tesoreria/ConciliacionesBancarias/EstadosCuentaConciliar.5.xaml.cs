/*
 * Handles the reconciliation screen's three movement grids (grdAnteriores, grdNosotros, grdEllos),
 * the totals boxes and the posting of saved balances. Grid cell events check dates against the
 * period in indicacionesConsolidacion, and a nonzero charge blanks and locks the credit column.
 * Deleting a row that is not conciliated calls the server after a short timer, then recomputes
 * totals and differences. When a totals box loses focus, it recalculates the differences and the
 * current balance and posts them through GuardarSaldos. The shared terminoEdicion flag is set when
 * a grdAnteriores row edit ends, and the next start of an edit uses it to unlock the credit column
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Controles;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
	public partial class EstadosCuentaConciliar : PaginaBase
	{

		/// <summary>
		/// tipo chooses which labels supply the balances: 1 reads the Nosotros totals, and any
		/// other value reads the Ellos totals. The optional callback runs only after the server
		/// replies.
		/// </summary>
		private void GuardarSaldos(int tipo, EventHandler callback = null)
		{
			// The company, branch, treasury account and series ids come from the current
			// selections, and the period dates come from indicacionesConsolidacion.
			ConciliacionSaldos saldos = new ConciliacionSaldos()
			{
				Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId }, Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId },
				CT = new CuentaTesoreriaNivel() { Id = controlNivel.ObtenerIdSeleccionado(true) }, Serie = new IndicacionConciliacionSerie() { Id = indicacionesConsolidacion.Serie.Id },
				FechaInicio = indicacionesConsolidacion.FechaInicio.Value, FechaFin = indicacionesConsolidacion.FechaFin.Value, Tipo = tipo,
			};

			// These start at zero, and TryParse also leaves zero when a label is empty or not
			// numeric, so a bad label is saved as 0.
			decimal saldoA = 0;
			decimal cargos = 0;
			decimal abonos = 0;

			if (tipo == 1)
			{
				decimal.TryParse(lblTotalSaldoAnterior.Text, out saldoA);
				decimal.TryParse(lblTotalCargos.Text, out cargos);
				decimal.TryParse(lblTotalAbonos.Text, out abonos);
			}
			else
			{
				decimal.TryParse(lblTotalSaldoAnteriorEllos.Text, out saldoA);
				decimal.TryParse(lblTotalCargosEllos.Text, out cargos);
				decimal.TryParse(lblTotalAbonosEllos.Text, out abonos);
			}


			saldos.SaldoAnterior = saldoA;
			saldos.Cargos = cargos;
			saldos.Abonos = abonos;

			new AjaxRequest
			{
				// The balances object is serialized to JSON and then Base64 encoded into the
				// single "strObjeto" parameter.
				Uri = "Tesoreria/guardarSaldosConciliacion", Params = new Dictionary<string, object> { { "strObjeto", Security.Base64Encode(JsonManager.ConvertObjectToJSON(saldos)) } }, AjaxResponse = (sen, a) =>
				{
					// Clears the busy indicator that is set right after the request is issued
					// below.
					busy_estado_cuenta.IsBusy = false;
					var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof (ServerResult), a.Result);
					if (callback != null)
					{
						// The callback gets a null sender, so handlers must not depend on it.
						callback(null, new EventArgs());
					}
				}
			}.Request();

			// Set after Request() returns; the response handler turns it off again.
			busy_estado_cuenta.IsBusy = true;
		}

		private void LinkImportarConta_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// The popup receives the company, the branch, both period dates formatted dd/MM/yyyy,
			// the account's accounting code and the branch-only checkbox state.
			PopupImportarMovContabilidad cajaImportarMov = new PopupImportarMovContabilidad(cboEmpresas.SelectedId, cboSucursales.SelectedId, indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy"), indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy"), _cuentaServer.CodigoContable, chkSoloSucursal.IsChecked);
			cajaImportarMov.CerroPopup += (aaa, sss) =>
				{
					// The popup passes its result as the sender; a nonempty value is parsed as
					// JSON and replaces _lNosotros before GuardarMovimientos runs.
					if (!string.IsNullOrEmpty(aaa.ToString()))
					{
						_lNosotros = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof (ListaConciliacionBancaria), aaa.ToString());
						GuardarMovimientos();
					}
				};
			cajaImportarMov.Show();
		}

		private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
		{
			// Builds a pipe-separated argument: selected tab index, level number, print line,
			// start date and end date. The two account fields become empty segments when
			// _cuentaServer is null.
			Principal.AbrirPantalla("Verificador de Estados de Cuenta", null, null,
				tcEstadoCuenta.SelectedIndex + "|" + (_cuentaServer == null ? "" : _cuentaServer.NumeroNivel.ToString()) + "|" + (_cuentaServer != null ? _cuentaServer.LineaImpresion : "") + "|" + indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + "|" + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy"), false);

		}

		#region Eventos de la grid de los movimientos anteriores

		private void grdAnteriores_FinEdicionCelda(object sender, EventArgs e)
		{
			// The grid sends an object[] whose element 0 is the edited control and element 1 is
			// the column index.
			var tipo = int.Parse(((object[]) sender)[1].ToString());
			if (tipo == 1)//fecha de movimiento
			{
				var control = (UIElement)((object[])sender)[0];
				if (control.GetType().Equals(typeof(ctrlFecha)))
				{
					var fecha = (ctrlFecha)control;
					// Previous movements must fall strictly before the period start, so a date
					// equal to FechaInicio is rejected too.
					if (fecha.Fecha >= indicacionesConsolidacion.FechaInicio.Value)
					{
						const string txt = "La fecha debe ser menor a la del periodo";
						const enumTipoAlerta tipoAlerta = enumTipoAlerta.Invalido;
						const enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Ninguno;
						// After the alert is accepted, focus returns to the column 0 text box of
						// the same grid.
						EventHandler ok = (aaa, sss) =>
						{
							((CajaTexto)grdAnteriores.ObtenerControlColumna(0)).Foco(1);
						};
						CajaAlerta.Mostrar(txt, tipoAlerta, botones, ok);
					}
				}
			}
		}

		private void grdEllos_FinEdicionCelda(object sender, EventArgs e)
		{
			var tipo = int.Parse(((object[])sender)[1].ToString());
			if (tipo == 0)//fecha de movimiento
			{
				var control = (UIElement)((object[])sender)[0];
				if (control.GetType().Equals(typeof(ctrlFecha)))
				{
					var fecha = (ctrlFecha)control;
					// Bank-side dates may equal the period end but must not be after it.
					if (fecha.Fecha > indicacionesConsolidacion.FechaFin.Value)
					{
						const string txt = "La fecha no debe ser mayor a la del periodo";
						const enumTipoAlerta tipoAlerta = enumTipoAlerta.Invalido;
						const enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Ninguno;
						EventHandler ok = (aaa, sss) =>
							{
								((ctrlFecha)grdEllos.ObtenerControlColumna(0)).Foco(1);
							};
						CajaAlerta.Mostrar(txt, tipoAlerta, botones, ok);
					}

				}
			}
			//si es la columna del cargo, borramos la de abonos
			if (tipo == 3)
			{
				var cargo = (UIElement)((object[])sender)[0];
				if (cargo.GetType().Equals(typeof(CajaTexto)))
				{
					var ctxt = (CajaTexto) cargo;
					if (!string.IsNullOrEmpty(ctxt.Text))
					{
						// A charge of exactly zero leaves the credit column alone, so a row can
						// still take a credit.
						if (!Decimal.Parse(ctxt.Text).Equals(0))
						{
							((CajaTexto) grdEllos.ObtenerControlColumna(4)).Text = "";
							((ConciliacionBancaria) grdEllos.ItemSeleccionado).Abono = 0;
							((CajaTexto) grdEllos.ObtenerControlColumna(4)).IsEnabled = false;
							// Column 4 is the credit column. It is emptied, the row's Abono is
							// zeroed and the box is disabled before the row edit is finalized, so
							// no row holds both a charge and a credit.
							grdEllos.FinalizarEdicionRenglon(true);
						}
					}
				}
			}
		}

		private void grdNosotros_FinEdicionCelda(object sender, EventArgs e)
		{
			var tipo = int.Parse(((object[])sender)[1].ToString());
			if (tipo == 2)//fecha de movimiento
			{
				var control = (UIElement)((object[])sender)[0];
				if (control.GetType().Equals(typeof(ctrlFecha)))
				{
					var fecha = (ctrlFecha)control;
					// In grdNosotros the date sits in column 2. Unlike grdEllos, focus on error
					// goes to column 1.
					if (fecha.Fecha > indicacionesConsolidacion.FechaFin.Value)
					{
						const string txt = "La fecha no debe ser mayor a la del periodo";
						const enumTipoAlerta tipoAlerta = enumTipoAlerta.Invalido;
						const enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Ninguno;
						EventHandler ok = (aaa, sss) =>
						{
							((ctrlFecha)grdNosotros.ObtenerControlColumna(1)).Foco(1);
						};
						CajaAlerta.Mostrar(txt, tipoAlerta, botones, ok);
					}
				}
			}

			//si es la columna del cargo, borramos la de abonos
			if (tipo == 5)
			{
				var cargo = (UIElement)((object[])sender)[0];
				if (cargo.GetType().Equals(typeof(CajaTexto)))
				{
					var cargoTxt = (CajaTexto)cargo;
					if (!string.IsNullOrEmpty(cargoTxt.Text))
					{
						// Column 5 is the charge and column 6 the credit, and they follow the same
						// charge-clears-credit rule as grdEllos.
						if (!Decimal.Parse(cargoTxt.Text).Equals(0))
						{
							((CajaTexto)grdNosotros.ObtenerControlColumna(6)).Text = "";
							((ConciliacionBancaria)grdNosotros.ItemSeleccionado).Abono = 0;
							((CajaTexto)grdNosotros.ObtenerControlColumna(6)).IsEnabled = false;
							grdNosotros.FinalizarEdicionRenglon(true);
						}
					}
				}
			}

		}

		private void grdAnteriores_DespuesEliminarRegistro(object sender, EventArgs e)
		{
			// The deleted item arrives as the sender. Conciliated movements are never removed on
			// the server here.
			if (!((ConciliacionBancaria)sender).Conciliado)
			{
				// After a 500 ms one-shot delay the server delete is requested and the totals are
				// recalculated, even if EliminarMovimiento shows a validation alert instead.
				Tools.TimerUnaSolaVez(500, (ss, ee) =>
				{
					EliminarMovimiento(((ConciliacionBancaria)sender).Id);
					ObtenerTotalesGrids(5, null, true);
				});
			}
		}

		/// <summary>
		/// Sends the delete only when a company, a branch and a treasury account are all selected.
		/// Otherwise it alerts about the first one missing, checking in that order. The server
		/// reply is ignored.
		/// </summary>
		private void EliminarMovimiento(Int64 idMov)
		{
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                    {
                        new AjaxRequest
                        {
                            Uri = "Tesoreria/EliminarMovimientosEstadoCuentaConciliacion",
                            Params = new Dictionary<string, object> { { "idMov", idMov } },
                            AjaxResponse = (s, a) =>
                            {
                            }
                        }.Request();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar la Cuenta de Tesorería.",
                            enumTipoAlerta.Invalido, enumTipoSecuenciaBotones.Ninguno,
                            (ss, ee) =>
                            {

                            });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal.",
                        enumTipoAlerta.Invalido, enumTipoSecuenciaBotones.Ninguno,
                        (ss, ee) =>
                        {

                        });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa.",
                    enumTipoAlerta.Invalido, enumTipoSecuenciaBotones.Ninguno,
                    (ss, ee) =>
                    {

                    });
            }
		}


		private void grdAnteriores_AntesDibujarCelda(object sender, EventArgs e)
		{
			// Element 4 of the sender array is the row item, and element 3 is the TextBlock drawn
			// for the cell.
			var mov = (ConciliacionBancaria) ((object[]) sender)[4];
			if (mov.Editado)
			{
				var tbc = (TextBlock) ((object[]) sender)[3];
				// Rows flagged Editado are drawn bold red so local changes stand out.
				tbc.FontWeight = FontWeights.Bold;
				tbc.Foreground = new SolidColorBrush(Colors.Red);
			}
		}

		private void grdAnteriores_InicioEdicion(object sender, EventArgs e)
		{

			// Only resets the flag; this grid has no locked credit column to restore.
			if (terminoEdicion)
			{
				terminoEdicion = false;
			}
		}

		private void grdEllos_InicioEdicion(object sender, EventArgs e)
		{
			if (terminoEdicion)
			{
				// After a 250 ms delay, the credit column that a nonzero charge disabled is
				// re-enabled for the new edit.
				Tools.TimerUnaSolaVez(250, (aa, ss) =>
				{
					((CajaTexto)grdEllos.ObtenerControlColumna(4)).IsEnabled = true;
				});
				terminoEdicion = false;
			}

		}

		private void grdNosotros_InicioEdicion(object sender, EventArgs e)
		{
			if (terminoEdicion)
			{
				Tools.TimerUnaSolaVez(250, (aa, ss) =>
				{
					((CajaTexto)grdNosotros.ObtenerControlColumna(6)).IsEnabled = true;
				});
				terminoEdicion = false;
			}

			//No deja editar un movimiento ya conciliado
			if (((ConciliacionBancaria)grdNosotros.ItemSeleccionado).Conciliado)
			{
				grdNosotros.TerminarEdicion(false);
			}

		}

		private void lblTotalAbonos_OnControlAdelante(object sender, EventArgs e)
		{
			// Forward navigation out of the credits total moves focus into grdNosotros.
			grdNosotros.Foco(1);
		}

		private void grdNosotros_DespuesEliminarRegistro(object sender, EventArgs e)
		{
			if (!((ConciliacionBancaria)sender).Conciliado)
			{
				Tools.TimerUnaSolaVez(500, (ss, ee) =>
				{
					EliminarMovimiento(((ConciliacionBancaria)sender).Id);
					ObtenerTotalesGrids(1, null, true);
					CalcularDiferencias(1);
				});
			}
		}

		private void grdEllos_DespuesEliminarRegistro(object sender, EventArgs e)
		{
			if (!((ConciliacionBancaria)sender).Conciliado)
			{
				Tools.TimerUnaSolaVez(500, (ss, ee) =>
				{
					EliminarMovimiento(((ConciliacionBancaria)sender).Id);
					ObtenerTotalesGrids(2, null, true);
					CalcularDiferencias(2);
				});
			}
		}

		#region eventos de los totales
		private void lblTotalCargos_LostFocus(object sender, RoutedEventArgs e)
		{

			// Empty boxes count as 0, and any other text goes through decimal.Parse.
			decimal SA = string.IsNullOrEmpty(lblTotalSaldoAnterior.Text) ? 0 : decimal.Parse(lblTotalSaldoAnterior.Text);
			decimal c = string.IsNullOrEmpty(txtTotalCargos.Text) ? 0 : decimal.Parse(txtTotalCargos.Text);
			decimal a = string.IsNullOrEmpty(txtTotalAbonos.Text) ? 0 : decimal.Parse(txtTotalAbonos.Text);

			_totalCargoNosotros = string.IsNullOrEmpty(lblTotalCargos.Text) ? 0 : decimal.Parse(lblTotalCargos.Text);
			_totalAbonoNosotros = string.IsNullOrEmpty(lblTotalAbonos.Text) ? 0 : decimal.Parse(lblTotalAbonos.Text);

			// Each difference is the Nosotros total minus the captured total.
			decimal difCargos = (_totalCargoNosotros ) - c;
			decimal difAbonos = (_totalAbonoNosotros) - a;
			// Nosotros balance adds charges and subtracts credits. Example: previous 1000, charges
			// 200, credits 50 gives 1150; with a captured charge total of 180, difCargos is 20.
			decimal saldoActual = SA + _totalCargoNosotros - _totalAbonoNosotros;
			

			lblTotalesCargosCaptura.Text = difCargos.ToString("#,##0.00");
			lblTotalesAbonosCaptura.Text = difAbonos.ToString("#,##0.00");
			lblTotalSaldoActual.Text = saldoActual.ToString("#,##0.00");

			// Saves as type 1 and moves focus to the credits total only after the server answers.
			GuardarSaldos(1, (s, args) =>
			{
				lblTotalAbonos.Foco(100);
			});
		}

		private void lblTotalAbonos_LostFocus(object sender, RoutedEventArgs e)
		{
            decimal SA = string.IsNullOrEmpty(lblTotalSaldoAnterior.Text) ? 0 : decimal.Parse(lblTotalSaldoAnterior.Text);
			decimal c = string.IsNullOrEmpty(txtTotalCargos.Text) ? 0 : decimal.Parse(txtTotalCargos.Text);
			decimal a = string.IsNullOrEmpty(txtTotalAbonos.Text) ? 0 : decimal.Parse(txtTotalAbonos.Text);
			_totalCargoNosotros = string.IsNullOrEmpty(lblTotalCargos.Text) ? 0 : decimal.Parse(lblTotalCargos.Text);
			_totalAbonoNosotros = string.IsNullOrEmpty(lblTotalAbonos.Text) ? 0 : decimal.Parse(lblTotalAbonos.Text);
			decimal difCargos = (_totalCargoNosotros ) - c;
			decimal difAbonos = (_totalAbonoNosotros) - a;
			decimal saldoActual = SA + _totalCargoNosotros - _totalAbonoNosotros;

			lblTotalesCargosCaptura.Text = difCargos.ToString("#,##0.00");
			lblTotalesAbonosCaptura.Text = difAbonos.ToString("#,##0.00");
			lblTotalSaldoActual.Text = saldoActual.ToString("#,##0.00");

			// Same calculation as the charges handler, but it saves without moving focus.
			GuardarSaldos(1);
		}

		private void lblTotalCargosEllos_LostFocus(object sender, RoutedEventArgs e)
		{
			_totalCargoEllos = string.IsNullOrEmpty(lblTotalCargosEllos.Text) ? 0 : decimal.Parse(lblTotalCargosEllos.Text);


			// The charge difference is updated only when both values are present; otherwise the
			// old text stays.
			if (!(string.IsNullOrEmpty(txtTotalCargos.Text) || string.IsNullOrEmpty(lblTotalCargosEllos.Text)))
			{
				lblTotalesCargosCaptura.Text = (decimal.Parse(lblTotalCargosEllos.Text) - decimal.Parse(txtTotalCargos.Text)).ToString("#,##0.00");
			}
            decimal SA = string.IsNullOrEmpty(lblTotalSaldoAnteriorEllos.Text) ? 0 : decimal.Parse(lblTotalSaldoAnteriorEllos.Text);
            // The Ellos balance uses the opposite sign: previous 1000, credits 50, charges 200
            // gives 850.
            lblTotalSaldoActual.Text = (SA + (string.IsNullOrEmpty(lblTotalAbonosEllos.Text) ? 0 : decimal.Parse(lblTotalAbonosEllos.Text)) - (string.IsNullOrEmpty(lblTotalCargosEllos.Text) ? 0 : decimal.Parse(lblTotalCargosEllos.Text))).ToString("#,##0.00");

			// Saves as type 2, then focuses the Ellos credits total after the reply.
			GuardarSaldos(2, (s, a) => { lblTotalAbonosEllos.Foco(100); });
			
		}

		private void lblTotalAbonosEllos_LostFocus(object sender, RoutedEventArgs e)
		{
			_totalAbonoEllos = string.IsNullOrEmpty(lblTotalAbonosEllos.Text) ? 0 : decimal.Parse(lblTotalAbonosEllos.Text);

			if (!(string.IsNullOrEmpty(txtTotalAbonos.Text) || string.IsNullOrEmpty(lblTotalAbonosEllos.Text)))
			{
				lblTotalesAbonosCaptura.Text = (decimal.Parse(lblTotalAbonosEllos.Text) - decimal.Parse(txtTotalAbonos.Text) ).ToString("#,##0.00");
			}

            decimal SA = string.IsNullOrEmpty(lblTotalSaldoAnteriorEllos.Text) ? 0 : decimal.Parse(lblTotalSaldoAnteriorEllos.Text);
            lblTotalSaldoActual.Text = (SA + (string.IsNullOrEmpty(lblTotalAbonosEllos.Text) ? 0 : decimal.Parse(lblTotalAbonosEllos.Text)) - (string.IsNullOrEmpty(lblTotalCargosEllos.Text) ? 0 : decimal.Parse(lblTotalCargosEllos.Text))).ToString("#,##0.00");
			// Saves as type 2 without moving focus.
			GuardarSaldos(2);
		}

		/// <summary>
		/// tipo 1 compares the Nosotros totals with the captured totals, and any other value
		/// compares the Ellos totals. Each difference changes only when both of its texts are
		/// nonempty.
		/// </summary>
		public void CalcularDiferencias(int tipo)
		{

			if (tipo == 1)//Propios
			{
				if (!string.IsNullOrEmpty(txtTotalCargos.Text) && !string.IsNullOrEmpty(lblTotalCargos.Text))
				{
					lblTotalesCargosCaptura.Text = (decimal.Parse(lblTotalCargos.Text) - decimal.Parse(txtTotalCargos.Text)).ToString("#,##0.00");
				}

				if (!string.IsNullOrEmpty(txtTotalAbonos.Text) && !string.IsNullOrEmpty(lblTotalAbonos.Text))
				{
					lblTotalesAbonosCaptura.Text = (decimal.Parse(lblTotalAbonos.Text) - decimal.Parse(txtTotalAbonos.Text)).ToString("#,##0.00");
				}
			}
			else//otros bancos
			{
				if (!string.IsNullOrEmpty(txtTotalCargos.Text) && !string.IsNullOrEmpty(lblTotalCargosEllos.Text))
				{
					lblTotalesCargosCaptura.Text = (decimal.Parse(lblTotalCargosEllos.Text) - decimal.Parse(txtTotalCargos.Text)).ToString("#,##0.00");
				}

				if (!string.IsNullOrEmpty(txtTotalAbonos.Text) && !string.IsNullOrEmpty(lblTotalAbonosEllos.Text))
				{
					lblTotalesAbonosCaptura.Text = (decimal.Parse(lblTotalAbonosEllos.Text) - decimal.Parse(txtTotalAbonos.Text)).ToString("#,##0.00");
				}
			}
		}
		#endregion

		private void grdAnteriores_FinEdicionRenglon(object sender, EventArgs e)
		{
			// The sender carries the row position. The previous row is read at index i - 2, so for
			// i = 3 the Orden of item 1 plus one is used, and for i of 1 or less the Orden stays
			// 1.
			var i = Convert.ToInt32(sender);
            //Edicion de registro de la grid Anteriores 
			var _con = (ConciliacionBancaria) grdAnteriores.ItemSeleccionado;
			// Marks the row for red bold drawing in grdAnteriores_AntesDibujarCelda.
			_con.Editado = true;
		    _con.Orden = 1;
            //obtiene el orden anterior
            if (i > 1)
            {
                _con.Orden = ((ListaConciliacionBancaria)grdAnteriores.FuenteDatos)[i - 2].Orden + 1;
            }
			if (_con.Tipo == 0){
				// A row with Tipo 0 is saved with Tipo 1.
				_con.Tipo = 1;
			}

            if (_con.Id == 0)
            {
                // New rows (Id 0) always start unconciliated.
                _con.Conciliado = false;
            }

			guardarActualizarMovimiento(_con, 0, (s, a) =>
			{
				// The captured _con still has Id 0 here only if it was new; in that case the
				// server result s becomes its Id.
				if (_con.Id == 0)
				{
					_con.Id = Convert.ToInt64(s);

					_lAnteriores.Add(_con);
					// The added row is placed in order before the related lists are saved.
					_lAnteriores = OrdenarLista(_lAnteriores);

                    if (_listaAnteriores == null)
                    {
                        // Ensures _listaAnteriores has at least one list before
                        // GuardarCambiosListaRelacionar, whether it was null or empty.
                        _listaAnteriores = new List<ListaConciliacionBancaria> { new ListaConciliacionBancaria() };
                    }

                    if (_listaAnteriores.Count == 0)
                    {
                        _listaAnteriores = new List<ListaConciliacionBancaria> { new ListaConciliacionBancaria() };
                    }

					GuardarCambiosListaRelacionar(_listaAnteriores, ctrlPaginadorAnteriores, grdAnteriores);
				}
				// Totals are recomputed for both new and existing rows.
				ObtenerTotalesGrids(5, null, true);
			});
			// Set right away, before the server replies; the next InicioEdicion handler reads and
			// clears it.
			terminoEdicion = true;
		}

        #endregion



	}
}
