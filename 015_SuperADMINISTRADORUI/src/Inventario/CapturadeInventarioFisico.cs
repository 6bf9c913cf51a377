/*
 * Backs a physical inventory count capture page. It turns the lots chosen in a lot window into a
 * delimited string, saves the capture through an AjaxRequest to
 * "Inventarios/SaveMovimientosInventarioFisicoSL", and cancels it through
 * "Inventarios/CancelMovimientosInventarioFisicoSL". The flags _seEstaGuardando and
 * _aplicandoAjustes are shared across these steps and their callbacks, and they block a second
 * save or cancel while one is running. After a reply, the same refresh helpers run: totals,
 * capturing user, cancel and apply dates, and the animated cancelled label.
 */
using System;
using System.Collections.Generic;

using System.Windows;

using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Linq;
using System.Text;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using SuperADMINISTRADOR.UI.Reportes.Reportes;
using VelleLio.Silverlight.Controls.Reportes;
using VelleLio.Silverlight.Controls.Cartas;
using System.Xml.Serialization;
using SuperADMINISTRADOR.UI.Inventario.CapturaEntradasySalidas;
using Microsoft.Maps.MapControl;

using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class CapturadeInventarioFisico : PaginaBase
	{
		/// <summary>
		/// Handles the lot list window closing. The window passes the edited list as sender; a null
		/// sender means nothing is returned and the row is left as it was. The list is stored on
		/// the selected detail row, and the grid's pending row edit is then committed rather than
		/// cancelled.
		/// </summary>
		private void ppc_CerrarListaLotes(object sender, EventArgs e)
		{
			if (sender != null)
			{
				ListaLotesdeInventario lista = new ListaLotesdeInventario();
				lista = (ListaLotesdeInventario)sender;
				var total = lista.Sum(p => p.CantidadMovimientoActual);
				ObtenerItemSeleccionado().ListaLotesdeInventario = lista;
				this.gridDetalleMID.CancelarEdicion = false;
				this.gridDetalleMID.FinalizarEdicionRenglon(true);
			}
		}

		/// <summary>
		/// Same as ppc_CerrarListaLotes, except that _abrioVentanaLotes is cleared even when sender
		/// is null, so the lot window can be opened again after it closes without a result.
		/// </summary>
		private void mtto_CerroVentana(object sender, EventArgs e)
		{
			if (sender != null)
			{
				ListaLotesdeInventario lista = new ListaLotesdeInventario();
				lista = (ListaLotesdeInventario)sender;
				ObtenerItemSeleccionado().ListaLotesdeInventario = lista;
				gridDetalleMID.CancelarEdicion = false;
				gridDetalleMID.FinalizarEdicionRenglon(true);
			}
			_abrioVentanaLotes = false;
		}

		/// <summary>
		/// Builds one record per lot, with 16 fields separated by '¬' and records separated by '~',
		/// and drops the final '~'. For two lots the result is "r1~r2", one lot gives "r1" with no
		/// '~', and an empty list gives an empty string. Missing values are filled in on the lot
		/// objects themselves.
		/// </summary>
		private string ObtenerCadenaLotesdeInventario(ListaLotesdeInventario lista)
		{
			StringBuilder listaLotes = new StringBuilder();
			string listaLotesReturn = string.Empty;
			string fechaRegistro, fechaUltimoMovimiento, fechaCaducidad, descripcion, descAdic, noestatus;
			foreach (LotesdeInventario lote in lista)
			{
				fechaRegistro = "";
				fechaUltimoMovimiento = "";
				fechaCaducidad = "";
				// A date that formats as "00010101" is the default DateTime value, so it is
				// treated as unset and replaced by the current time.
				if (lote.FechaRegistro.ToString("yyyyMMdd") != "00010101")
				{
					fechaRegistro = Convert.ToDateTime(lote.FechaRegistro).ToString("yyyy/MM/dd HH:mm:ss");
				}
				else
				{
					fechaRegistro = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				}
				if (lote.FechaUltimoMovimiento.ToString("yyyyMMdd") != "00010101")
				{
					fechaUltimoMovimiento = Convert.ToDateTime(lote.FechaUltimoMovimiento).ToString("yyyy/MM/dd HH:mm:ss");
				}
				else
				{
					fechaUltimoMovimiento = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				}
				// An expiry date left as null is sent as an empty field, not as the current time.
				if (lote.FechaCaducidad != null)
				{
					fechaCaducidad = Convert.ToDateTime(lote.FechaCaducidad).ToString("yyyy/MM/dd HH:mm:ss");
				}
				// An unnumbered lot takes its 1-based position, so the third lot in the list gets
				// Numero 3. IndexOf finds the first equal item in the list.
				if (lote.Numero == 0)
				{
					lote.Numero = lista.IndexOf(lote) + 1;
				}
				// The alert appears once for each lot that has no identifier, and it does not stop
				// the loop.
				if (string.IsNullOrEmpty(lote.Identificador))
				{
					CajaAlerta.Mostrar("No se permite registrar Lotes sin Número Identificador, El Lote no se registrará", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (_a, _b) => { });
				}
				descripcion = string.Empty;
				descAdic = string.Empty;
				noestatus = string.Empty;
				if (!string.IsNullOrEmpty(lote.Descripcion))
				{
					descripcion = lote.Descripcion;
				}
				if (!string.IsNullOrEmpty(lote.DescripcionAdicional))
				{
					descAdic = lote.DescripcionAdicional;
				}
				// A lot without a status is given status Id 1 on the object itself, so the
				// Estatus.Id field written below is never null.
				if (lote.Estatus == null)
				{
					lote.Estatus = new TiposdeEstatusdeLotes() { Id = 1 };
				}
				if (!string.IsNullOrEmpty(lote.NombreEstatus))
				{
					noestatus = lote.NombreEstatus;
				}
				listaLotes.Append(
					string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}¬{10}¬{11}¬{12}¬{13}¬{14}¬{15}~",
						lote.Id.ToString(), //0
						lote.Numero.ToString(),
						lote.Identificador,
						fechaRegistro,
						fechaUltimoMovimiento,
						fechaCaducidad,
						lote.CantidadOriginal.ToString(), //6
						lote.CantidadEnSalidas.ToString(),
						lote.CantidadEnEntradas.ToString(),
						lote.Saldo.ToString(),
						lote.CantidadMovimientoActual.ToString(), //10
						descripcion,
						descAdic,
						lote.Estatus.Id,
						lote.EsProduccionInterna.ToString(), //14
						noestatus
						));
			}

			listaLotesReturn = listaLotes.ToString();
			if (!string.IsNullOrEmpty(listaLotesReturn))
			{
				listaLotesReturn = listaLotesReturn.Substring(0, listaLotesReturn.Length - 1);
			}

			return string.Format("{0}", listaLotesReturn);
		}

		private void LimpiarTotalesPantalla()
		{
			this.txtNumRegistros.Text = string.Empty;
			this.txtExistenciaSistema.Text = string.Empty;
			this.txtPendientePorSurtir.Text = string.Empty;
			this.txtConteoFisico.Text = string.Empty;
			this.txtDiferencia.Text = string.Empty;
		}

		/// <summary>
		/// Casts the grid's selected item directly. A null selection returns null, and any other
		/// item type throws an invalid cast exception.
		/// </summary>
		private MovimientosInventarioFisicoDetalle ObtenerItemSeleccionado()
		{
			return ((MovimientosInventarioFisicoDetalle)gridDetalleMID.ItemSeleccionado);
		}

		/// <summary>
		/// Stays true until the VerificarModulosEmpresa callback writes the server's answer.
		/// </summary>
		private bool _manejaModuloInventario = true;

		/// <summary>
		/// Asks the server whether the selected company has the inventory products module. The
		/// field is updated only when the callback runs, not when this method returns.
		/// </summary>
		public void VerificarModulosEmpresa()
		{
			ServiciosEmpresa.VerificarModuloEmpresa(cboEmpresa.SelectedId, enumModulosEmpresa.MODINVENTARIOPRODUCTOS, (ss, aa) =>
			{
				_manejaModuloInventario = (bool)ss;
			});
		}

		private void HabilitadesHabilitaColumnasGrid(bool habilitar)
		{
		}

		/// <summary>
		/// Saves the capture in stages: a re-entry guard, a check that both concepts are chosen,
		/// then the server's minimum date check for the company, then the observation and duplicate
		/// checks, and finally the save request. Each early exit resets the guard flags and
		/// re-enables the Save button, so the user can try again.
		/// </summary>
		private void GuardarMovimientodeInventarioFisico()
		{
			if (!_seEstaGuardando)
			{
				_seEstaGuardando = true;
				ObtenerBarraBotones().EsGuardar = false;
				// Both adjustment concepts are needed. On this path the flag and the button are
				// reset inside the alert callback, once the user closes the message.
				if (cboConceptoESEntradas.SelectedId == 0 || cboConceptoESSalidas.SelectedId == 0)
				{
					CajaAlerta.Mostrar("Debe seleccionar los conceptos para Entrada/Salida por Ajuste.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, (es, se) =>
					{
						cboConceptoESEntradas.Foco();
						_seEstaGuardando = false;
						ObtenerBarraBotones().EsGuardar = true;
					});
					return;
				}
				Principal.ValidarFechaMinimaProcesoxEmpresa(((MovimientosInventarioFisico)ctrlAP.Entidad).Fecha, cboEmpresa.SelectedId, (vfs, vfa) =>
				{
					if ((bool)vfs)
					{
						// Copies the grid rows into the bound entity before the detail string is
						// built.
						ColocarDatosIdenDetalle();

						if (!_aplicandoAjustes)
						{
							_aplicandoAjustes = true;

							var modificaRegistro = ObtenerBarraBotones().ModificaRegistro;
							if (modificaRegistro)
							{
								_modificaRegistros = true;
							}

							if (_comentarioObligatorio == true && txtObservaciones.Text.Trim().Length == 0)
							{
								CajaAlerta.Mostrar("Es necesario capturar las Observaciones para esta Captura de Inventario Físico.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, (es, se) => { txtObservaciones.Foco(0); });
								_seEstaGuardando = false;
								_aplicandoAjustes = false;
								ObtenerBarraBotones().EsGuardar = true;
								return;
							}

							// Only new captures (Id 0), or existing ones whose toolbar is in
							// modify mode, are sent. Otherwise the flags are simply released.
							if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id == 0 || (((MovimientosInventarioFisico)ctrlAP.Entidad).Id != 0 && _modificaRegistros))
							{
								_modificaRegistros = false;
								string cadenaDetalle1 = obtenerCadenaDetalle();
								if (!_noValidarSemejantes)
								{
									if (ExisteCostoExistenciaRepetido())
									{
										_seEstaGuardando = false;
										_aplicandoAjustes = false;
										ObtenerBarraBotones().EsGuardar = true;
										return;
									}
								}
								// New captures count their save calls upward, and the count is
								// sent as contadordeLlamadas. An existing capture always sends 1.
								// The counter is cleared after a successful save that yields an
								// Id.
								if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id == 0)
								{
									_contadorGuardadas++;
								}
								else
								{
									_contadorGuardadas = 1;
								}
								string hora = "";
								busy_CapturadeInventarioFisico.IsBusy = true;
								AjaxRequest request = new AjaxRequest();
								request.Uri = "Inventarios/SaveMovimientosInventarioFisicoSL";
								request.Params = new Dictionary<string, object>()
								{ 
									{ "id", ((MovimientosInventarioFisico)ctrlAP.Entidad).Id }, 
									{ "idEmpresa", cboEmpresa.SelectedId },
									{ "idSucursal", cboSucursal.SelectedId }, 
									{ "idCuentaInventario", cboCuentaInventario.SelectedId }, 
									{"folio", int.Parse(txtNumero.Text) }, 
									{ "fecha", dfFecha.Fecha.Value.ToString("yyyy-MM-dd") }, 
									{ "hora", hora }, 
									{ "observaciones", txtObservaciones.Text },
									{ "idConceptoEntradas", cboConceptoESEntradas.SelectedId},
									{ "idConceptoSalidas", cboConceptoESSalidas.SelectedId},
									{ "esParaAplicacionGlobal",chkEsParaAplicacionGlobal.IsChecked.ToString()},
									{ "detalleMovimientosInventarioFisico", cadenaDetalle1 }, 
									{ "contadordeLlamadas", _contadorGuardadas }, 
								};

								request.AjaxResponse = (s, a) =>
								{
									_seEstaGuardando = false;
									MovimientosInventarioFisico kardex = new MovimientosInventarioFisico();
									bool mostrarMensaje = true;
									// A reply counts as a success only when it contains no
									// "ERROR", checked case-insensitively, and not the
									// already-saved message. The success payload is a JSON string
									// "id|folio", for example "15|203", which is split on '|'.
									if ((a.Result.ToUpper().IndexOf("ERROR") == -1) && (a.Result.IndexOf("La Captura ya esta Grabada con  el Folio") == -1))
									{
										string resultado = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
										string[] ResultParams = resultado.Split('|');
										long id = (long)JsonManager.ConvertJsonToObject(typeof(long), ResultParams.GetValue(0).ToString());
										int folio = (int)JsonManager.ConvertJsonToObject(typeof(int), ResultParams.GetValue(1).ToString());
										// A first save writes the new id and folio to both
										// ctrlAP.Entidad and the page DataContext. It also clears
										// mostrarMensaje, so the text reads "guardó" (saved)
										// instead of "actualizó" (updated).
										if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id == 0)
										{
											((MovimientosInventarioFisico)ctrlAP.Entidad).Id = id;
											((MovimientosInventarioFisico)ctrlAP.Entidad).Folio = folio;
											mostrarMensaje = false;
											((MovimientosInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext).Id = id;
											((MovimientosInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext).Folio = folio;
										}
										if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id != 0)
										{
											_contadorGuardadas = 0;
											ctrlAP.IdAnterior = ((MovimientosInventarioFisico)ctrlAP.Entidad).Id;
											// Reloads the saved capture by id, ends modify mode
											// and deletes the locally stored draft of the last
											// capture.
											ctrlAP.ObtenerEntidadLong(enumTipoBusquedaEntidad.PorId, 0, "", busy_CapturadeInventarioFisico, null, id);
											var barraspa = (AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero) as PaginaBase).ObtenerBarraBotones();
											// liberar boton modificar
											barraspa.ModificarBarra(false);
											ctrlAP.OcultarNuevo();

											IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
											EvaluamosEstadoCancelado();
											if (mostrarMensaje)
											{
												CajaAlerta.Mostrar("Se actualizó correctamente la captura");
											}
											else
											{
												CajaAlerta.Mostrar("Se guardó correctamente la captura");
											}
										}
										CalcularTotales();
										QuienCapturoMovimiento();
										PonerFechayHoradeCancelacion();
										PonerFechayHoradeAplicado();
										EsAplicadoCanceladoAutomatico();
										_seEstaGuardando = false;
										busy_CapturadeInventarioFisico.IsBusy = false;
										MostrarOcultarTextoCancelado((MovimientosInventarioFisico)ctrlAP.Entidad);


										// When the folio typed in before saving differs from the
										// folio the server gave, the user is told, and
										// _folioAGrabar is cleared so the message shows only once.
										if ((_folioAGrabar != 0) && (_folioAGrabar != ((MovimientosInventarioFisico)ctrlAP.Entidad).Folio))
										{
											string mensajeerrorde = "El Folio con el que se grabó el Movimiento es [ " + ((MovimientosInventarioFisico)ctrlAP.Entidad).Folio.ToString() + " ] \nDebido a que el Folio anterior [" + _folioAGrabar.ToString() + "] ya fue utilizado ó este folio no se habia usado.";
											CajaAlerta.Mostrar(mensajeerrorde, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
											{
											});
											_folioAGrabar = 0;
										}

										_seEstaGuardando = false;
										_aplicandoAjustes = false;
										ctrlAP.TotalRegistros();
									}
									else
									{
										// For the already-saved reply, the result is
										// Base64-encoded JSON of a ServerResult. Its message is
										// shown, and the page leaves edit mode as it does after a
										// successful save. Other error replies only release the
										// busy indicator and _aplicandoAjustes.
										if (a.Result.IndexOf("La Captura ya esta Grabada con  el Folio") != -1)
										{
											ServerResult serverResult;
											serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), Security.Base64Decode(a.Result));

											CajaAlerta.Mostrar(serverResult.message + " Favor de consultarlo");

											var barraspa = (AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero) as PaginaBase).ObtenerBarraBotones();
											// liberar boton modificar
											barraspa.ModificarBarra(false);
											ctrlAP.OcultarNuevo();

											IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
											EvaluamosEstadoCancelado();
										}
										_aplicandoAjustes = false;
										busy_CapturadeInventarioFisico.IsBusy = false;
									}
								};
								request.Request();
								_aplicandoAjustes = false;
								ctrlAP.TotalRegistros();
							}
							else
							{
								ObtenerBarraBotones();
								_aplicandoAjustes = false;
								_seEstaGuardando = false;
								busy_CapturadeInventarioFisico.IsBusy = false;
							}

						}
					}
					else
					{
						// When the date fails the minimum process date check, the toolbar is put
						// back into modify mode so the user can correct the date.
						var barraspa = (AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero) as PaginaBase).ObtenerBarraBotones();
						barraspa.ModificarBarra(true);
						_seEstaGuardando = false;
					}
				});
			}
		}

		/// <summary>
		/// Stamps each detail row with the logged-in user id, creating the user object when it is
		/// null, and with its zero-based grid position as Orden. The first row gets 0, the second
		/// 1, and so on.
		/// </summary>
		private void ColocarDatosIdenDetalle()
		{
			((MovimientosInventarioFisico)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalle();
			MovimientosInventarioFisico _im = (MovimientosInventarioFisico)((FrameworkElement)this.LayoutRoot_Fuente).DataContext;

			_im.MovimientosInventarioFisicoDetalle = gridDetalleMID.ObtenerListaDatos();
			for (int i = 0; i < ((MovimientosInventarioFisico)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).MovimientosInventarioFisicoDetalle.Count; i++)
			{
				if (((MovimientosInventarioFisico)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).MovimientosInventarioFisicoDetalle[i].Usuario == null)
				{
					((MovimientosInventarioFisico)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).MovimientosInventarioFisicoDetalle[i].Usuario = new UsuarioDTO();
				}
				((MovimientosInventarioFisico)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).MovimientosInventarioFisicoDetalle[i].Usuario.Id = Principal.DatosConexion.idUsuario;
				((MovimientosInventarioFisico)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).MovimientosInventarioFisicoDetalle[i].Orden = i;
			}
		}

		/// <summary>
		/// The cancel date can be edited only while the capture is neither cancelled nor applied.
		/// </summary>
		private void EvaluamosEstadoCancelado()
		{
			if (ctrlAP.Entidad != null)
			{
				if (!((MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado.HasValue && !((MovimientosInventarioFisico)ctrlAP.Entidad).Aplicado)
				{
					dfFechaCancelado.IsEnabled = true;
				}
				else
				{
					dfFechaCancelado.IsEnabled = false;
				}
			}
		}

		/// <summary>
		/// Cancellation is refused for applied captures that have an apply date and for captures
		/// that are already cancelled or never saved (Id 0). Otherwise it sends the chosen cancel
		/// date with the current clock time.
		/// </summary>
		private void CancelarMovimientodeInventario()
		{
			if (!_aplicandoAjustes)
			{
				if (((MovimientosInventarioFisico)ctrlAP.Entidad).Aplicado && ((MovimientosInventarioFisico)ctrlAP.Entidad).FechaAplicado != null)
				{
					CajaAlerta.Mostrar("No se puede Cancelar Capturas de Inventario Físico que estan Aplicadas", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (se, ar) => { txtNumero.Foco(); });
					ObtenerBarraBotones().ModificarBarra(false);
				}
				else
				{
					if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id != 0 && ((MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado == null)
					{
						if (!esHoraValida(txtHoraAplicado.Text))
						{
							txtHoraAplicado.Text = txtHoraAplicado.Text;
						}
						_aplicandoAjustes = true;
						AjaxRequest request = new AjaxRequest();
						request.Uri = "Inventarios/CancelMovimientosInventarioFisicoSL";
						request.Params = new Dictionary<string, object>()
						{ 
							{"IdMovimientosInventarioFisico", ((MovimientosInventarioFisico)ctrlAP.Entidad).Id}, 
							{"fechaCancelado", dfFechaCancelado.Fecha.Value.ToString("yyyy-MM-dd")}, 
							{"horaCancelado", DateTime.Now.ToString("HH:mm:ss")}
						};

						request.AjaxResponse = (s, a) =>
						{
							MovimientosInventarioFisico ac = new MovimientosInventarioFisico();
							// A null, empty or "False" reply leaves the page unchanged. In that
							// case _aplicandoAjustes stays set, so later saves and cancels are
							// skipped.
							if (!string.IsNullOrEmpty(a.Result) && a.Result != "False")
							{
								MovimientosInventarioFisico mif = (MovimientosInventarioFisico)JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisico), a.Result);
								if (mif != null)
								{
									// Rebinds the page to the cancelled entity the server
									// returned: the DataContext, the grid rows, and the company
									// and branch selectors.
									ctrlAP.Entidad = mif;
									((FrameworkElement)LayoutRoot_Fuente).DataContext = ctrlAP.Entidad;

									gridDetalleMID.FuenteDatos = mif.MovimientosInventarioFisicoDetalle;
									cboEmpresa.SelectedId = mif.Empresa.Id;
									cboSucursal.SelectedId = mif.Sucursal.Id;
									PonerFechayHoradeCancelacion();
									EsAplicadoCanceladoAutomatico();
									EvaluamosEstadoCancelado();
									MostrarOcultarTextoCancelado((MovimientosInventarioFisico)ctrlAP.Entidad);
									ObtenerBarraBotones().ModificarBarra(false);
									_aplicandoAjustes = false;
								}
							}
						};
						request.Request();
					}
					else
					{
						CajaAlerta.Mostrar("No se puede modificar Capturas de Inventario Físico que estan Canceladas", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (se, ar) => { txtNumero.Foco(); });
						ObtenerBarraBotones().ModificarBarra(false);
					}
				}
			}
		}

		/// <summary>
		/// The pattern is not anchored, so a matching substring is enough. "09:30" and "x23:59y"
		/// pass, while "24:00" fails because neither "24" nor "4:" matches an hour.
		/// </summary>
		public static bool esHoraValida(string hora)
		{
			System.Text.RegularExpressions.Regex fechaValidar =
			new System.Text.RegularExpressions.Regex("([0-1][0-9]|2[0-3]):[0-5][0-9]");
			System.Text.RegularExpressions.Match resultado;
			resultado = fechaValidar.Match(hora);
			if (resultado.Success)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Starts the animated cancelled label when the capture has a cancel date, and stops it
		/// when it does not.
		/// </summary>
		private void MostrarOcultarTextoCancelado(MovimientosInventarioFisico mi)
		{
			if (mi.FechaCancelado != null)
			{
				txtCancelado.IniciarAnimacion();
			}
			else
			{
				txtCancelado.FinalizarAnimacion();
			}
		}

	}
}
