/*
 * Shows a popup where the bank-terminal movements (CorteCajaMovimientoTerminal rows) of a cash cut
 * are captured in a grid, with a running total of their amounts. The constructor wires grid events
 * to checks that block editing or deleting rows, and fills the grid after a short delay. Combo
 * selections start chained reloads: bank, then bank accounts, then terminals; and comprobante
 * type, then series. Leaving the folio cell asks the server to validate the invoice. Accepting
 * stores the grid list into a JSON-made copy of the cut, and closing raises CerroVentana with the
 * accept flag and that copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupTransaccionesTerminal : Popup
    {
        #region Propiedades Privadas
        /// <summary>
        /// Set to true only by the accept button, before Close, so CerroVentana subscribers can
        /// tell an accepted close from any other close.
        /// </summary>
        private bool _esAceptar;
		/// <summary>
		/// Lets the user both delete and edit rows whose Automatico flag is set; it never overrides
		/// the TieneComplemento block.
		/// </summary>
		private bool _tienePermisoEliminar;
		/// <summary>
		/// When true, a row edit cannot finish until the current movement's Confirmado flag is set.
		/// </summary>
		private bool _confirmar;
		private bool _indicarTipoTarjeta;
		private bool _aceptaCreditos;

		/// <summary>
		/// Corte original, para validar total con los movimientos que me van modificando en la terminal.
		/// </summary>
		private CorteCajaGeneral _corteOriginal;
		private ComboText _cboTerminales;
		#endregion

        #region Eventos
        /// <summary>
        /// Raised from the Closed handler with an object[] { _esAceptar, _corteOriginal } as sender
        /// instead of the popup itself, so subscribers must cast the sender to read both values.
        /// </summary>
        public event EventHandler CerroVentana;
		/// <summary>
		/// Taken from the incoming cut's Sucursal at the end of the constructor and used only to
		/// filter the terminals combo.
		/// </summary>
		private int _idSucursal;
        #endregion

        #region Propiedades Publicas
		/// <summary>
		/// Null when no row is selected or the selected item is not a CorteCajaMovimientoTerminal;
		/// the reload callbacks that read it depend on a row being selected.
		/// </summary>
		public CorteCajaMovimientoTerminal MovimientoActual
		{
			get { return gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal; }
		}
		#endregion

		/// <summary>
		/// The optional flags default to false, which means no delete permission, no confirmation
		/// check, the card-type column removed, and credit invoices rejected.
		/// </summary>
		public PopupTransaccionesTerminal(CorteCajaGeneral corte, bool tienePermisoEliminar = false, bool confirmar = false, bool indicarTipoTarjeta = false, bool aceptaCreditos = false)
        {
            InitializeComponent();

			_confirmar = confirmar;
			_tienePermisoEliminar = tienePermisoEliminar;
			_indicarTipoTarjeta = indicarTipoTarjeta;
			// A JSON round trip gives a separate copy of the cut. The grid is bound to the
			// caller's corte.Terminales list, and this copy receives the grid list only when the
			// user accepts.
			_corteOriginal = JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), JsonManager.ConvertObjectToJSON(corte)) as CorteCajaGeneral;
			_aceptaCreditos = aceptaCreditos;

			// These types tell the grid which entity and list classes to create for new rows and
			// for ObtenerListaDatos.
			gridDetalle.TipoEntidadCaptura = typeof(CorteCajaMovimientoTerminal);
			gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteCajaMovimientoTerminal);

			gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);

			// Removing the column at index 11 happens before any data is loaded. The handlers
			// keyed on index 11 (hyperlink and end of cell edit) work on that card-type column
			// when it is shown.
			if(!_indicarTipoTarjeta){
				var listaColumnas = gridDetalle.Columnas;
				listaColumnas.Remove(listaColumnas[11]);
				gridDetalle.Columnas = listaColumnas;
			}

			// When confirmation is required and the row is not confirmed, the row edit is
			// cancelled. CancelarEdicion is reset only when the alert is dismissed, and focus then
			// moves to the checkbox in column 9. Otherwise the total is refreshed.
			gridDetalle.FinEdicionRenglon += (s, a) => {
				if (_confirmar && !MovimientoActual.Confirmado)
					{
					gridDetalle.CancelarEdicion = true;
					CajaAlerta.Mostrar("Debe de confirmar la terminal.", Controls.enumTipoAlerta.ADVERTENCIA, Controls.enumTipoSecuenciaBotones .Aceptar, (ss, aa) => {
						gridDetalle.CancelarEdicion = false;
						((CajaCheck)gridDetalle.ObtenerControlColumna(9)).Foco(50);
					});
				}
				else 
					ColocarTotales();
			};

			// Refreshes the total after a row is removed so the label does not show the deleted
			// amount.
			gridDetalle.DespuesEliminarRegistro += (s, a) => 
			{
				ColocarTotales();
			};

			// The grid is filled after 1000 ms instead of immediately. A null Terminales list
			// becomes an empty list, so the total shows 0.00.
			Tools.TimerUnaSolaVez(1000, (s, a) =>
			{
				gridDetalle.FuenteDatos = corte.Terminales == null ? new ListaCorteCajaMovimientoTerminal() : corte.Terminales;
				ColocarTotales();
			});


			gridDetalle.ElementoSeleccionadoCombo += new EventHandler(gridDetalle_ElementoSeleccionadoCombo);
			gridDetalle.HipervinculoColumnaClic += new EventHandler(gridDetalle_HipervinculoColumnaClic);
			gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
			gridDetalle.AntesEliminarRegistro += new EventHandler(gridDetalle_AntesEliminarRegistro);

			// Any way of closing reaches this handler. Unless the accept button ran first, the
			// flag is false and the copy still holds the original Terminales.
			this.Closed += (s, a) =>
				{
					this.CerroVentana(new object[] { _esAceptar, _corteOriginal }, new EventArgs());
				};

			btnImprimirTerminales.Boton_Click += (s, a) =>
				{
					ImprimirCorteCajaTerminales();
				};

			// Totals are recalculated on the copy, the grid list is stored into it, and the flag
			// is set before Close, because the Closed handler reads both of them.
			btnAceptar.Boton_Click += (s, a) =>
			{
				_corteOriginal.RecalcularTotales();
				_corteOriginal.Terminales = gridDetalle.ObtenerListaDatos();
				_esAceptar = true;
				this.Close();
			};

			_idSucursal = corte.Sucursal.Id;
        }

		/// <summary>
		/// Deletion is blocked by setting PuedeEliminarRenglon to false and re-enabled when the
		/// alert is dismissed, so the next attempt is checked again. A row with a complement is
		/// blocked even for users with delete permission.
		/// </summary>
		private void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
		{
			var movimiento = gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal;
			if (movimiento.TieneComplemento)
			{
				gridDetalle.PuedeEliminarRenglon = false;
				CajaAlerta.Mostrar("No puede modificar el registro, ya se generó el complemento de recepción de pagos.", Controls.enumTipoAlerta.ADVERTENCIA, Controls.enumTipoSecuenciaBotones .Aceptar, (ss, aa) => {
					gridDetalle.PuedeEliminarRenglon = true;
				});
			}
			else if (movimiento.Automatico && !_tienePermisoEliminar)
			{
				gridDetalle.PuedeEliminarRenglon = false;
				CajaAlerta.Mostrar("No puede eliminar el registo, consulte con el Administrador.", Controls.enumTipoAlerta.ADVERTENCIA, Controls.enumTipoSecuenciaBotones .Aceptar, (s, a) => {
					gridDetalle.PuedeEliminarRenglon = true;
				});
			}
		}

		/// <summary>
		/// Applies the same two rules as deletion, but ends the edit with TerminarEdicion(false)
		/// instead. An editable row gets focus on the combo in column 0.
		/// </summary>
		private void gridDetalle_InicioEdicion(object sender, EventArgs e)
		{
			// Takes the terminals combo from column 6 each time editing starts, so the field
			// refers to the current row's editor.
			_cboTerminales = (ComboText)gridDetalle.ObtenerControlColumna(6);
			var movimiento = gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal;
			if (movimiento.TieneComplemento)
			{
				gridDetalle.TerminarEdicion(false);
				CajaAlerta.Mostrar("No puede modificar el registro, ya se generó el complemento de recepción de pagos.", Controls.enumTipoAlerta.ADVERTENCIA, Controls.enumTipoSecuenciaBotones .Aceptar);
			}
			else if (movimiento.Automatico && !_tienePermisoEliminar)
			{
				gridDetalle.TerminarEdicion(false);
				CajaAlerta.Mostrar("No puede modificar el registro, consulte con el Administrador.", Controls.enumTipoAlerta.ADVERTENCIA, Controls.enumTipoSecuenciaBotones .Aceptar);
			}
			else
				((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(50);

		}

		/// <summary>
		/// For this event the grid passes the clicked column index as a boxed int in sender, not
		/// the control.
		/// </summary>
		private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
		{
			switch ((int)sender)
			{
				case 6:
					// Column 6 opens a generic catalog for creating or editing TerminalBancaria
					// records, with its capture columns defined inline.
					var cat = new ctrlCatalogoGenerico(null)
					{
						Icono = new Image(){ Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.Relative))},
						Titulo = "Terminal Bancaria (Altas, Bajas, Cambios, Consulta y/o Impresión)",
						CampoOrdenar = "Clave",
						Width = 574,
						EtiquetaClave = "Terminal Bancaria",
						EtiquetaTotales = "Terminales Bancarias",
						TituloReporte = "Terminal Bancaria",
						TipoEntidad = typeof(TerminalBancaria),
						TipoEntidadLista = typeof(ListaTerminalBancaria),
						Columnas = new ListaColumnaGrid()
						{
							new ColumnaGrid(){ Unico = true, Encabezado = "Clave", TipoEditor = Controls.Core.enumTipoEditor.CajaTexto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud=2, TextoAyuda="Indique la clave de la terminal, consecutivo.", TipoDato=enumTipoDato.eEntero, PropiedadMapeo="Clave" },
							new ColumnaGrid(){ Unico = false, Encabezado = "Banco", TipoEditor=Controls.Core.enumTipoEditor.ComboText, Entidad="Banco", EsObligatorio = true, Longitud=30, TextoObligatorio="Debe de indicar el Banco al que pertenece la Terminal Bancaria.", TextoAyuda = "Nombre del Banco al que pertenece la Terminal.", TipoDato=enumTipoDato.eCadena, Width=80, PropiedadMapeo="Banco.Id", Render="Banco.Nombre", Filtro="entidad.Tipo=1" },
							new ColumnaGrid(){ Unico = false, Encabezado = "Empresa", AutoCargarCombo=true, WidthLista=200, TipoEditor=Controls.Core.enumTipoEditor.ComboText, Entidad="Empresa", EsObligatorio = true, Longitud=30, TextoObligatorio="Debe de indicar la Empresa.", TextoAyuda="Empresa a la que pertenece la Terminal.", TipoDato=enumTipoDato.eCadena, Width=80, PropiedadMapeo="Empresa.Id", Render="Empresa.Clave" },
							new ColumnaGrid(){ Unico = false, Encabezado = "Sucursal", AutoCargarCombo=false, WidthLista=200, TipoEditor=Controls.Core.enumTipoEditor.ComboText, Entidad="Sucursal", EsObligatorio = true, Longitud=30, TextoObligatorio="Debe de indicar la Sucursal.", TextoAyuda="Nombre de la Sucursal a la que pertenece la Terminal.", TipoDato=enumTipoDato.eCadena, Width=80, PropiedadMapeo="Sucursal.Id", Render="Sucursal.Clave" },
							new ColumnaGrid(){ Unico = true, Encabezado = "Nombre", TipoEditor=Controls.Core.enumTipoEditor.CajaTexto, EsObligatorio = true, Longitud=30, TextoObligatorio="Debe de indicar el nombre.", TipoDato=enumTipoDato.eCadena, Width=80, TextoAyuda = "Nombre de la Terminal, 30 caracteres.", PropiedadMapeo="Nombre" },
							new ColumnaGrid(){ Unico = false, Encabezado = "Número", TipoEditor=Controls.Core.enumTipoEditor.CajaTexto, EsObligatorio = true, Longitud=30, TextoObligatorio="Debe de indicar el número de terminal.", TipoDato=enumTipoDato.eCadena, Width=80, PropiedadMapeo="Numero", TextoAyuda = "Número de Terminal, 30 caracteres."},
						}
					};
					// The catalog's FinEdicionCelda sender is an object[] holding the control and
					// the cell index, the same shape this popup's own grid uses.
					cat.GridCaptura.ProponerUltimoRenglon=false;
					cat.GridCaptura.FinEdicionCelda += (s, a) =>
					{
						// Cuando se selecciona un combo mande a cargar su lista de acuerdo a su propiedad filtro y sus padres
						int idPrevio = int.Parse(((object[]) s)[1].ToString());
						UIElement propiedadCambiada = (UIElement)((object[]) s)[0];
						switch (idPrevio)
						{
							// After the company cell, the next combo is reloaded with a filter on
							// the chosen company id, and its previous selection is put back once
							// the reload finishes.
							case 2:
								{
									int idprev = ((ComboText)cat.GridCaptura.ObtenerControlColumna(3)).SelectedId;
										((ComboText)cat.GridCaptura.ObtenerControlColumna(3)).Recargar("entidad.Empresa.Id = " + ((ComboText)cat.GridCaptura.ObtenerControlColumna(2)).SelectedId, (sss, aaa) => 
										{
											((ComboText)cat.GridCaptura.ObtenerControlColumna(3)).SelectedId = idprev;
										});
								}
								break;
							// This case copies the bank, company and branch selections from the
							// catalog combos onto the selected TerminalBancaria. int.Parse throws
							// when the selected Clave is not numeric.
							case 8:
								{
									var termBancaria = cat.GridCaptura.ItemSeleccionado as TerminalBancaria;
									termBancaria.Banco = new Banco()
									{
										Id = ((ComboText)cat.GridCaptura.ObtenerControlColumna(4)).SelectedId,
										Nombre = ((ComboText)cat.GridCaptura.ObtenerControlColumna(4)).SelectedItem.Nombre.ToString()
									};
									var termBancaria2 = cat.GridCaptura.ItemSeleccionado as TerminalBancaria;
									termBancaria2.Empresa = new EmpresaDTO()
									{
										Clave = int.Parse(((ComboText)cat.GridCaptura.ObtenerControlColumna(5)).SelectedItem.Clave.ToString()),
										Id = ((ComboText)cat.GridCaptura.ObtenerControlColumna(5)).SelectedId
									};
									var termBancaria3 = cat.GridCaptura.ItemSeleccionado as TerminalBancaria;
									termBancaria3.Sucursal = new SucursalDTO()
									{
										Clave = int.Parse(((ComboText)cat.GridCaptura.ObtenerControlColumna(6)).SelectedItem.Clave.ToString()),
										Id = ((ComboText)cat.GridCaptura.ObtenerControlColumna(6)).SelectedId
									};
								}
								break;
						}
					};
					cat.Closed += new EventHandler((s, a) =>
					{
					});
					cat.Show();
					break;
				// Opens the TipoTarjeta catalog tied to the card-type combo so an entry can be
				// chosen or added, then focuses the combo again.
				case 11:
					var cbo = (ComboText)gridDetalle.ObtenerControlColumna(11);
					ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TipoTarjeta), cbo, (s, a) =>
					{
						cbo.Foco(100);
					}, "");
					break;
			}
		}

		/// <summary>
		/// Handles combos by the entity they load, not by column, and both checks run
		/// independently.
		/// </summary>
		private void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
		{
			// Si cargo el combo de bancos, recargo las cuentas bancarias y despues las terminales
			if (((ComboText)sender).NombreEntidad == "Banco")
			{
				var idBancoSeleccionado = ((ComboText)sender).SelectedId;
				// When the bank id is 0 or less, RecargarCuentasBancarias returns without calling
				// back, so the terminals are not reloaded and focus does not move to column 4.
				RecargarCuentasBancarias(idBancoSeleccionado, (s, a) =>
				{
					RecargarTerminalesBancarias(((ComboText)sender).SelectedId, (ss, aa) =>
						{
							((ComboText)gridDetalle.ObtenerControlColumna(4)).Foco(100);
						});
				});
			}

			if (((ComboText)sender).NombreEntidad == "TipoComprobanteVenta")
				RecargarSeries(sender);

		}

		/// <summary>
		/// sender is an object[] of { editor control, column index }, and the index picks which row
		/// fields are updated.
		/// </summary>
		private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
		{
			int celda = int.Parse(((object[])sender)[1].ToString());
			UIElement control = (UIElement)((object[])sender)[0];
			// Leaving cell 7 rebuilds the row's references from the combos in columns 3, 4, 5, 6,
			// 0 and 1. Banco is always created. Each other reference becomes null when its combo's
			// SelectedId is 0 or less. The comprobante Clave comes from int.Parse of the combo
			// text.
			if (celda == 7)
			{
				(gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal).Banco = new Banco()
				{
					Id = ((ComboText)gridDetalle.ObtenerControlColumna(3)).SelectedId,
					Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(3)).Text
				};
				(gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal).CuentaBancaria = ((ComboText)gridDetalle.ObtenerControlColumna(4)).SelectedId > 0 ? new CuentaBancaria()
				{
					Id = ((ComboText)gridDetalle.ObtenerControlColumna(4)).SelectedId,
					Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(4)).SelectedItem.Nombre.ToString(),
				} : null;
				(gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal).MetodoPago = ((ComboText)gridDetalle.ObtenerControlColumna(5)).SelectedId > 0 ? new MetodoPagoIngreso()
				{
					Id = ((ComboText)gridDetalle.ObtenerControlColumna(5)).SelectedId,
					Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(5)).SelectedItem.Nombre.ToString(),
				} : null;
				(gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal).Terminal = ((ComboText)gridDetalle.ObtenerControlColumna(6)).SelectedId > 0 ? new TerminalBancaria()
				{
					Id = ((ComboText)gridDetalle.ObtenerControlColumna(6)).SelectedId,
					Numero = ((ComboText)gridDetalle.ObtenerControlColumna(6)).Text
				} : null;
				(gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal).TipoComprobante = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId > 0 ? new TipoComprobanteVentaDTO()
				{
					Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
					Clave = int.Parse(((ComboText)gridDetalle.ObtenerControlColumna(0)).Text)
				} : null;
				(gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal).Serie = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId > 0 ? new SerieFolioDocumentoDTO()
				{
					Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId,
					Serie = ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text
				} : null;
			}
			else if (celda == 2)
			{
				// An empty folio shows an alert and returns focus to column 2. Otherwise the
				// invoice is looked up with the cut's company and branch, the type id, the series
				// text, and the folio parsed as a long.
				CajaTexto tbFolio = (CajaTexto)((object[])sender)[0];
				if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text))
					CajaAlerta.Mostrar("Debe de indicar un Folio.", Controls.enumTipoAlerta.ADVERTENCIA, Controls.enumTipoSecuenciaBotones .Aceptar, (s, a) => {
						((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
					});
				else
					BuscarDatosFactura(_corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id, ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text, long.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text));
			}

			// This check runs separately from the one above and stores the chosen card type, with
			// its display name, on the current movement.
			if (celda == 11)
			{
				var cboTipoTarjeta = (ComboText)gridDetalle.ObtenerControlColumna(celda);
				var movActual = (gridDetalle.ItemSeleccionado as CorteCajaMovimientoTerminal);
				movActual.TipoTarjeta = new TipoTarjeta()
				{
					Id = cboTipoTarjeta.SelectedId,
					Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(celda)).SelectedItem.Nombre.ToString()
				};
			}
		}

		/// <summary>
		/// The sum runs 500 ms later, on the grid list as it is then, and it is called after row
		/// edits, deletions and the first load. For example, amounts 1000 and 234.5 give "Total:
		/// 1,234.50", with separators that follow the current culture.
		/// </summary>
		public void ColocarTotales()
		{
			Tools.TimerUnaSolaVez(500, (s, a) => 
			{
				var lista = (ListaCorteCajaMovimientoTerminal)gridDetalle.ObtenerListaDatos();
				lblTotalImporte.Text = "Total: " + lista.Sum<CorteCajaMovimientoTerminal>(P => P.Importe).ToString("#,##0.00");
			});
		}

        /// <summary>
        /// Turns on the busy indicator, posts the lookup, and handles the result asynchronously. A
        /// successful reply carries pipe-separated fields in message, and a failed reply's message
        /// is shown as is.
        /// </summary>
        private void BuscarDatosFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            busy.IsBusy = true;
            VelleLio.Silverlight.Base.AjaxRequest req = new AjaxRequest()
            {
                Uri = "Ventas/BuscarDatosFacturaPendienteCobro",
                Params = new Dictionary<string, object>
                {
                    {"idEmp", idEmp},
                    {"idSuc", idSuc},
                    {"idTipoComp", idTipoComp},
                    {"serie", serie},
                    {"folio", folio},
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    SuperADMINISTRADOR.UI.Core.ServerResult res = JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result) as SuperADMINISTRADOR.UI.Core.ServerResult;
                    if (res.success)
                    {
                        string[] par = res.message.Split('|');
                        // The other-worker warning does not stop the checks below, so a second
                        // alert can follow it.
                        if (this._corteOriginal.Cajero.Id != int.Parse(par[6])){
							CajaAlerta.Mostrar("ADVERTENCIA: La Factura se dio de alta para otro Trabajador, verifique.", Controls.enumTipoAlerta.ERROR, Controls.enumTipoSecuenciaBotones .Aceptar, (ss, aa) => {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                            });
						}
                        // The cancelled-invoice alert takes precedence over the credit check. A
                        // non-contado invoice is rejected only when _aceptaCreditos is false, and
                        // in that case the folio is cleared. A valid invoice moves focus to the
                        // bank combo.
                        if (!string.IsNullOrEmpty(par[4]))
                            CajaAlerta.Mostrar("La Factura se encuentra cancelada.", Controls.enumTipoAlerta.ERROR, Controls.enumTipoSecuenciaBotones .Aceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
                            });
                        else if (par[8] != "1" && !_aceptaCreditos)
                            CajaAlerta.Mostrar("La Factura no es de Contado, verifique.", Controls.enumTipoAlerta.ERROR, Controls.enumTipoSecuenciaBotones .Aceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(0);
                            });
                        else
                            ((ComboText)gridDetalle.ObtenerControlColumna(3)).Foco(50);
					}
                    else
                    {
						CajaAlerta.Mostrar(res.message, Controls.enumTipoAlerta.ERROR, Controls.enumTipoSecuenciaBotones .Aceptar, (ss, aa) =>
						{
							((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(50);
						});

                    }
                }
            };
            req.Request(null, null);
        }

		/// <summary>
		/// Reloads the accounts combo filtered by bank, by the cut's company and by accounts not
		/// marked as removed. It does nothing when idBanco is 0 or less.
		/// </summary>
		private void RecargarCuentasBancarias(int idBanco, EventHandler callback)
		{
			if (idBanco > 0)
			{
				busy.IsBusy = true;
				var cboCuentasBancarias = (ComboText)gridDetalle.ObtenerControlColumna(4);

				cboCuentasBancarias.Recargar("entidad.Banco.Id=" + idBanco + " and entidad.Empresa.Id = " + _corteOriginal.Empresa.Id + " and entidad.Dadobaja = 0 ", (s, a) =>
				{
					busy.IsBusy = false;
					// The saved account is reselected 400 ms after the reload, and the null check
					// is repeated inside the timer because the movement may change in the
					// meantime. The callback runs on both paths.
					if (MovimientoActual.CuentaBancaria != null)
						Tools.TimerUnaSolaVez(400, (ss, aa) =>
						{
							if (MovimientoActual.CuentaBancaria != null)
								cboCuentasBancarias.SelectedId = MovimientoActual.CuentaBancaria.Id;
							callback(null, new EventArgs());
						});
					else
						callback(null, new EventArgs());
				});
			}
		}

		/// <summary>
		/// Set once a comprobante type has yielded exactly one series. It lets the next call skip
		/// the reload when the series selection equals ValorAnterior.
		/// </summary>
		private bool _esUntipoYSerie;
		/// <summary>
		/// Keeps the list from the last reload that returned a single series.
		/// </summary>
		private ListaConsultaGenerica _listaSeries;
		private void RecargarSeries(object sender)
		{
			ComboText cboSerie = (ComboText)gridDetalle.ObtenerControlColumna(1);
			// Replaces a null ValorAnterior with an empty string so that the ToString comparison
			// below cannot fail.
			if (cboSerie.ValorAnterior == null) 
				cboSerie.ValorAnterior = "";

			// Protejo contra el hecho que no recargue la lista al poner dos tipos mismo con la misma serie
			if (_esUntipoYSerie)
				if (cboSerie.SelectedId.ToString() == cboSerie.ValorAnterior.ToString())// en este caso disparan el mismo evento, por eso lo pongo asi
				{
					// Selects the first series already loaded and returns without reloading,
					// because choosing a type with the same series raises the same event.
					cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
					return;
				}

			// Series are filtered by the cut's company and branch and by the comprobante type
			// chosen in the sender combo.
			cboSerie.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", _corteOriginal.Empresa.Id, _corteOriginal.Sucursal.Id, ((ComboText)sender).SelectedId), (s, a) =>
			{
				// With exactly one series, it is selected automatically, the grid's first editor
				// becomes column 2, and focus jumps to the folio. With any other count, the series
				// list is opened for the user.
				if (((ListaConsultaGenerica)cboSerie.ItemsSource).Count == 1)
				{
					cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
					_esUntipoYSerie = true;
					gridDetalle.IndiceColumnaPrimerEditor = 2;
					gridDetalle.ObtenerControlColumna(2).Foco();
					_listaSeries = cboSerie.ItemsSource as ListaConsultaGenerica;
				}
				else
				{
					cboSerie.Foco(0);
					cboSerie.MostrarLista();
				}
			});
		}

		/// <summary>
		/// Unlike the accounts reload, this one always calls back, even when idBanco is 0 or less.
		/// It filters terminals by bank and by the branch taken from the cut.
		/// </summary>
		private void RecargarTerminalesBancarias(int idBanco, EventHandler callback)
		{
			if (idBanco > 0)
			{
				var cboTerminales = (ComboText)gridDetalle.ObtenerControlColumna(6);
				cboTerminales.Recargar(String.Format("entidad.Banco.Id={0} and entidad.Sucursal.Id = {1}", idBanco, _idSucursal), (s, a) =>
				{
					if (MovimientoActual.Terminal != null)
						cboTerminales.SelectedId = MovimientoActual.Terminal.Id;
					callback(null, new EventArgs());
				});
			}
			else
				callback(null, new EventArgs());
		}

		/// <summary>
		/// A cut with Id 0 has not been saved yet, so only a warning is shown. Otherwise the cut id
		/// is posted and the report viewer opens when the response arrives, without reading what
		/// the response contains.
		/// </summary>
		private void ImprimirCorteCajaTerminales()
		{
			if (_corteOriginal.Id == 0)
			  CajaAlerta.Mostrar("Primero debe grabar el Corte de Caja.", Controls.enumTipoAlerta.ADVERTENCIA, Controls.enumTipoSecuenciaBotones.Aceptar);
			else
				new AjaxRequest()
				{
					Uri = "ventas/GuardarParametrosCorteCajaTerminales",
					Params = new Dictionary<string, object>()
							{
								{"idCorte", _corteOriginal.Id}
							},
					AjaxResponse = (s, a) =>
					{
						Tools.AbrirVisualizadorReporte(true);
					}
				}.Request(null, null);
		}

    }
}
