/*
 * Event handlers for the inventory movement capture page, most of them around the detail grid
 * gridDetalleMID. Before a row is edited, the account combo (column 0) and the concept combo
 * (column 3) are reloaded with filters built from the permitted and forbidden key lists. Cell and
 * row end events lead to TerminaEdicionCelda and CalcularTotales. A correction panel writes its
 * values into one grid row, and documents picked in a popup become new rows whose account keys are
 * filled in from a server lookup. The _EsBuscarArticuloLostFocus flag is shared by the key-down,
 * lost-focus and cell-end handlers, and _clave/_esFecha are set before buscarMovimientoPorNumero
 * runs.
 */
using System;
using System.Collections.Generic;

#region referencias

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using System.Windows.Browser;
using System.Collections;
using SuperADMINISTRADOR.UI.Operaciones;
using System.Linq;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Contabilidad;
using VelleLio.Silverlight.Controls.EditorHTML;

#endregion

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class CapturaMovimientosdeInventario : PaginaBase
	{
		#region Eventos

		private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
		{
		}

		private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
		{
			var temp = sender.ToString();
		}

		private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Passes the grid's current detail list to the concepts summary popup.
		/// </summary>
		private void lblResumenConceptos_Hipervinculo_onClick_1(object sender, EventArgs e)
		{
			var popUpResumendeConceptosMovtosInventarios = new PopUpResumendeConceptosMovtosInventarios(
				(ListaMovimientoInventarioDetalle)gridDetalleMID.ObtenerListaDatos());
			popUpResumendeConceptosMovtosInventarios.Show();
		}

		private void cboClave_Loaded(object sender, RoutedEventArgs e)
		{
		}
		#endregion

		

		/// <summary>
		/// Writes the correction panel's values into the item from ObtenerItemSeleccionado, copies
		/// that item into the grid row chosen in txtRenglonCambiar, rebinds the grid, then clears
		/// the panel and hides it.
		/// </summary>
		private void btnAplicarModificacion_Boton_Click(object sender, EventArgs e)
		{
			var estado = Visibility.Collapsed;

			// With no code in txtCodigoaCambiar the selected item keeps its values, but it is
			// still copied into the chosen row below.
			if (!string.IsNullOrEmpty(txtCodigoaCambiar.Text))
			{
				// Empty cost or quantity become "0.00" so decimal.Parse does not throw; the
				// resulting Importe is then 0.
				if (string.IsNullOrEmpty(txtCostoCambiar.Text))
					txtCostoCambiar.Text = "0.00";

				if (string.IsNullOrEmpty(txtCantidadCambiar.Text))
					txtCantidadCambiar.Text = "0.00";


				// A different code in txtCodigoCambiar swaps in _cambioArticulo; otherwise only
				// price, quantity and destinations change.
				if (txtCodigoCambiar.Text != txtCodigoaCambiar.Text)
				{
					//nuevo codigo en item seleccionado
					ObtenerItemSeleccionado().ArticuloServicio = _cambioArticulo;
					ObtenerItemSeleccionado().CostoUnitarioVenta = decimal.Parse(txtCostoCambiar.Text);
					ObtenerItemSeleccionado().CantidadVenta = decimal.Parse(txtCantidadCambiar.Text);
					// Importe is quantity times unit cost, e.g. 3 × 12.50 = 37.50.
					ObtenerItemSeleccionado().Importe = ObtenerItemSeleccionado().CantidadVenta * ObtenerItemSeleccionado().CostoUnitarioVenta;
					// Destinations are replaced only when a new one was chosen; otherwise the item
					// keeps its current ones.
					if (_destinoCambio != null) ObtenerItemSeleccionado().OrigenDestino = _destinoCambio;
					if (_destinoAlternoCambio != null) ObtenerItemSeleccionado().OrigenDestinoAlterno = _destinoAlternoCambio;

				}
                else
                {
                    //la solo es precio y cantidad
                    ObtenerItemSeleccionado().CostoUnitarioVenta = decimal.Parse(txtCostoCambiar.Text);
                    ObtenerItemSeleccionado().CantidadVenta = decimal.Parse(txtCantidadCambiar.Text);
                    ObtenerItemSeleccionado().Importe = ObtenerItemSeleccionado().CantidadVenta * ObtenerItemSeleccionado().CostoUnitarioVenta;
                    if (_destinoCambio != null) ObtenerItemSeleccionado().OrigenDestino = _destinoCambio;
                    if (_destinoAlternoCambio != null) ObtenerItemSeleccionado().OrigenDestinoAlterno = _destinoAlternoCambio;
                }
			}

			ListaMovimientoInventarioDetalle ListaMovimientos = gridDetalleMID.ObtenerListaDatos();

			// The typed row number is 1-based and Orden is compared 0-based, so "3" targets Orden
			// 2; int.Parse throws on empty or non-numeric text.
			_renglonModificado = int.Parse(txtRenglonCambiar.Text) - 1;
			foreach (var detalle in ListaMovimientos)
			{
				// Only the first row with that Orden is updated, because of the break.
				if (detalle.Orden == _renglonModificado)
				{
					detalle.ArticuloServicio = ObtenerItemSeleccionado().ArticuloServicio;
					detalle.CostoUnitarioVenta = ObtenerItemSeleccionado().CostoUnitarioVenta;
					// The purchase cost and quantity are set to the same values as the sale
					// fields.
					detalle.CostoUnitarioCompra = ObtenerItemSeleccionado().CostoUnitarioVenta;
					detalle.CantidadVenta = ObtenerItemSeleccionado().CantidadVenta;
					detalle.CantidadCompra = ObtenerItemSeleccionado().CantidadVenta;
					detalle.Importe = ObtenerItemSeleccionado().Importe;
					detalle.OrigenDestino = ObtenerItemSeleccionado().OrigenDestino;
					detalle.OrigenDestinoAlterno = ObtenerItemSeleccionado().OrigenDestinoAlterno;

					// Concept keys up to 100, and key 201, put the amount in ImporteCargo; any
					// other key puts it in ImporteAbono, e.g. key 50 is a charge and key 150 a
					// credit.
					if (detalle.ConceptoEntradaSalida.Clave <= 100 || detalle.ConceptoEntradaSalida.Clave == 201)
					{
						detalle.ImporteCargo = ObtenerItemSeleccionado().Importe;
					}
					else
					{
						detalle.ImporteAbono = ObtenerItemSeleccionado().Importe;
					}

					break;
				}
			}

			// The list is assigned back to FuenteDatos so the grid shows the changed row.
			gridDetalleMID.FuenteDatos = ListaMovimientos;
            
            // Marks the capture as modified and the change as a modification only.
            _modificaRegistros = true;
            _esSoloModificacion = true;
			txtCodigoaCambiar.Text = string.Empty;
			txtCodigoCambiar.Text = string.Empty;
			txtRenglonCambiar.Text = string.Empty;
			txtCantidadCambiar.Text = string.Empty;
			txtCostoCambiar.Text = string.Empty;
			txtDestinoCambiar.Text = "";
			txtDestinoAlternoCambiar.Text = "";

			// Runs after the fields are cleared; the toolbar is switched into modify mode and the
			// correction controls are hidden with the Collapsed state set at the top.
			CambiarSerieFolioaReferencia();
			PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
			OcultarActivarControlesCambiar(estado);
		}

		private void etiqueta5_Loaded(object sender, RoutedEventArgs e)
		{

		}
		private void etiqueta3_Hipervinculo_onClick(object sender, EventArgs e)
		{
			var popUpResumendeCuentas = new PopUpResumendeCuentasMovtosInventario((ListaMovimientoInventarioDetalle)gridDetalleMID.ObtenerListaDatos());
			popUpResumendeCuentas.Show();
		}

		private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
		{

		}

		private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Opens the companies screen by its name.
		/// </summary>
		private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
		{
			Principal.AbrirPantalla("Empresas");
		}

		/// <summary>
		/// Opens the branches screen by its name.
		/// </summary>
		private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
		{
			Principal.AbrirPantalla("Sucursales");
		}

		private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// Opens the generic catalog for TipoPoliza with no combo to fill (null ComboText),
			// sorted by Clave, with one column definition per property it edits.
			var ctrlCatGenericoMT = new ctrlCatalogoGenerico((ComboText)null)
			{
				Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) },
				Titulo = "Tipo de Póliza (Altas, Bajas, Cambios, Consulta y/o Impresión)",
				CampoOrdenar = "Clave",
				EtiquetaClave = "Tipo de Póliza",
				EtiquetaTotales = "Tipos de Pólizas",
				Width = 770,
				TituloReporte = "Tipo de Póliza",
				TipoEntidadLista = typeof(ListaTipoPoliza),
				TipoEntidad = typeof(TipoPoliza),
				Columnas = new ListaColumnaGrid
				{
					new ColumnaGrid{Unico = true, TipoEditor = enumTipoEditor.Texto, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.Caracter,PropiedadMapeo = "Clave"},
					new ColumnaGrid{Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = false, Longitud = 20, TipoDato = enumTipoDato.Caracter,Width =225,PropiedadMapeo = "Nombre"},
					new ColumnaGrid{Encabezado = "Inicia Enumeración",TipoEditor = enumTipoEditor.ComboBox,EsObligatorio = true,Longitud = 1,ValoresCombo = "Mes|Año",TipoDato= enumTipoDato.Caracter,Width =100,PropiedadMapeo = "IniciaNumeracion",Render = "IniciaNumeracionCompleta"},
					new ColumnaGrid{Encabezado = "Clase", TipoEditor = enumTipoEditor.ComboBox,EsObligatorio = true,Longitud = 20,Entidad = "ClasePoliza",TipoDato = enumTipoDato.Caracter,Width =50,PropiedadMapeo = "ClasePoliza.Id",Render = "ClasePoliza.Nombre",TextoObligatorio = "Debe de indicar la Clase de Póliza"},
					new ColumnaGrid{Encabezado = "Observaciones", TipoEditor = enumTipoEditor.Texto, EsObligatorio = false, Longitud = 20, TipoDato = enumTipoDato.Caracter,Width =240,PropiedadMapeo = "Observaciones"},
					new ColumnaGrid{Encabezado = "Orden", TipoEditor = enumTipoEditor.Texto, EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.Entero,Width =50,PropiedadMapeo = "OrdenPresentarCombo"},
				}
			};

			ctrlCatGenericoMT.Show();
		}

		/// <summary>
		/// Builds the filter for the account combo: if both lists exist they are joined into one IN
		/// list, e.g. "1,2" and "5" give "entidad.Clave  in (1,2,5)"; with one list that list is
		/// used, and with none the filter is empty. The lists are pasted into the text as they are,
		/// so they must be comma-separated keys.
		/// </summary>
		void gridDetalleMID_InicioEdicion(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(_cuentasPermitidas) && !string.IsNullOrEmpty(_cuentasPermitidasPerfil))
			{
				((ComboText)gridDetalleMID.ObtenerControlColumna(0)).Recargar("entidad.Clave  in (" + _cuentasPermitidas + "," + _cuentasPermitidasPerfil + ")", (ss, aa) => { return; });
			}
			else
				if (!string.IsNullOrEmpty(_cuentasPermitidas))
				{
					((ComboText)gridDetalleMID.ObtenerControlColumna(0)).Recargar("entidad.Clave  in (" + _cuentasPermitidas + ")", (ss, aa) => { return; });
				}
				else
					if (!string.IsNullOrEmpty(_cuentasPermitidasPerfil))
					{
						((ComboText)gridDetalleMID.ObtenerControlColumna(0)).Recargar("entidad.Clave  in (" + _cuentasPermitidasPerfil + ")", (ss, aa) => { return; });
					}
					else
					{
						((ComboText)gridDetalleMID.ObtenerControlColumna(0)).Recargar("", (ss, aa) => { return; });
					}

			// Concept filter: permitted and forbidden lists together give "in … and not in …",
			// either one alone gives its own clause, and neither gives an empty filter. Each
			// branch returns, so column 3 is reloaded exactly once.
			if (!string.IsNullOrEmpty(_conceptosNoPermitidos) && !string.IsNullOrEmpty(_conceptosPermitidos))
			{
				((ComboText)(gridDetalleMID.ObtenerControlColumna(3))).Recargar("entidad.Clave  in (" + _conceptosPermitidos + ") and entidad.Clave not in (" + _conceptosNoPermitidos + ")", (ss, aa) => { return; });
				return;
			}

			if (!string.IsNullOrEmpty(_conceptosNoPermitidos) && string.IsNullOrEmpty(_conceptosPermitidos))
			{
				((ComboText)(gridDetalleMID.ObtenerControlColumna(3))).Recargar("entidad.Clave not in (" + _conceptosNoPermitidos + ")", (ss, aa) => { return; });
				return;
			}

			if (string.IsNullOrEmpty(_conceptosNoPermitidos) && !string.IsNullOrEmpty(_conceptosPermitidos))
			{
				((ComboText)(gridDetalleMID.ObtenerControlColumna(3))).Recargar("entidad.Clave  in (" + _conceptosPermitidos + ")", (ss, aa) => { return; });
				return;
			}
			((ComboText)(gridDetalleMID.ObtenerControlColumna(3))).Recargar("", (ss, aa) => { return; });
		}
		/// <summary>
		/// After a one-shot delay of 1000, totals are recomputed and the per-row existence, customs
		/// and serial flags are reset for the next row.
		/// </summary>
		void gridDetalleMID_FinEdicionRenglon(object sender, EventArgs e)
		{
			Tools.TimerUnaSolaVez(1000, (se,ar) => { 
				CalcularTotales(false);
				_existeciaDisponible = 0;
                _manejaInfoAduanera = false;
                _manejaSerie = false;
			});
		}

		/// <summary>
		/// Totals are recomputed after a row is deleted.
		/// </summary>
		void gridDetalleMID_DespuesEliminarRegistro(object sender, EventArgs e)
		{
			CalcularTotales(false);
		}

		/// <summary>
		/// Marks the date as the search trigger and unlocks the grid, lblEditar and observations if
		/// the grid is disabled, before searching.
		/// </summary>
		private void dfFecha_OnControlAdelante(object sender, EventArgs e)
		{
			_esFecha = true;
			_clave = false;


			if (!gridDetalleMID.Habilitar)
			{
				gridDetalleMID.EsEdicion = true;
				gridDetalleMID.Habilitar = true;
				lblEditar.Habilitar = true;
				txtObservaciones.EsSoloLectura = false;
			}
			buscarMovimientoPorNumero();
		}

		/// <summary>
		/// sender is an object[] whose element 1 is the column index.
		/// </summary>
		void gridDetalleMID_FinEdicionCelda(object sender, EventArgs e)
		{
			var numeroCol = int.Parse(((object[])sender)[1].ToString());

			if (numeroCol == 0)
			{
				// Ending a cell in column 0 clears the flag that lets column 1's lost focus finish
				// the cell.
				_EsBuscarArticuloLostFocus = false;
			}
			TerminaEdicionCelda(sender);
		}

		/// <summary>
		/// sender is the list of documents chosen in the popup; each becomes a new detail row
		/// appended to the grid's current list.
		/// </summary>
		private void factPendiente_CerrarPopUpFaturas(object sender, EventArgs e)
		{
			IList<MovimientoAuxiliarDetalle>  ListaMov = new List<MovimientoAuxiliarDetalle>();

			ListaMov = ((IList<MovimientoAuxiliarDetalle>)sender).ToList();

			var ListaDetallesADD = new ListaMovimientoInventarioDetalle();
			ListaDetallesADD = (ListaMovimientoInventarioDetalle)gridDetalleMID.ObtenerListaDatos();

			foreach (var item in ListaMov)
			{
				var elemento = new MovimientoInventarioDetalle();

				// Only the account Id is known here; its Clave is filled in later from the server
				// response.
				elemento.CuentaInventario.Id = item.IdCuentaCxc;
				// For policy type "I" every new row gets the fixed concept Id 7 / Clave 101; for
				// any other type the document's own concept Id is used.
				if (cboTipoPoliza.Text == "I")
				{
					elemento.ConceptoEntradaSalida.Id = 7;
					elemento.ConceptoEntradaSalida.Clave = 101;
				}
				else
					elemento.ConceptoEntradaSalida.Id = item.IdConceptoCargoAbono;
				elemento.ComprobanteFolio = item.DocuNumero;
				elemento.ComprobanteAfectaFolio = item.DocuNumero;
				elemento.ComprobanteSerie = item.DocuSerie;
				// The document amount is always placed in ImporteAbono.
				elemento.ImporteAbono = item.ImporteMovimiento;
				elemento.Fecha = dfFecha.Fecha.Value;
				ListaDetallesADD.Add(elemento);
			}
			


			var elemento2 = new AjaxRequest
			{
				Uri = "CuentasPorCobrar/ObtenerCuentasDeCuentasPorPagar",
				AjaxResponse =
				(s, a) =>
				{
					var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					// When the server reports no client or an empty list, the grid is not rebound
					// and totals are not recomputed.
					if (serverResult.message != "No Existe el Cliente." && serverResult.message != "[]")
					{
						// Backslashes and "/Date(...)/" markers are escaped before deserializing
						// so the JSON dates are read by the converter.
						var lista =
							(ListaCuentaDeCuentaPorCobrar)
							JsonManager.ConvertJsonToObject(typeof(ListaCuentaDeCuentaPorCobrar),
															serverResult.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/",
																											")\\/"));
						// Each row takes the Clave of the first account with the same Id; rows
						// with no match keep an empty Clave.
						for (var x = 0; x < ListaDetallesADD.Count; x++)
						{
							for (var y = 0; y < lista.Count; y++)
							{
								if (ListaDetallesADD[x].CuentaInventario.Id == lista[y].Id)
								{
									ListaDetallesADD[x].CuentaInventario.Clave = lista[y].Clave;
									break;
								}
							}

						}
						gridDetalleMID.FuenteDatos = ListaDetallesADD;
						CambiarSerieFolioaReferencia();
						// Editing starts at index Count, the position after the last row.
						gridDetalleMID.IniciarEdicion(ListaDetallesADD.Count);
						CalcularTotales(false);
					}

				}
			};
			elemento2.Request();


		}

		/// <summary>
		/// sender here is the column index itself, not an object[].
		/// </summary>
		private void gridDetalleMID_EditorKeyDown(object sender, KeyEventArgs e)
		{
            int numeroCol = (int)sender;
			if (e.Key.Equals(Key.F8))
			{
				switch (numeroCol)
				{
					// F8 in column 1 opens the article search; a chosen article's Clave is written
					// into the cell and looked up if it is not blank.
					case 1:
						var ayudaBusqueda = new ServiciosBusquedaGenerica();
						ayudaBusqueda.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)), false,
						 (sendi, argi) =>
						 {
							 if (sendi != null)
							 {
								 var articuloServicio = (ArticuloServicio)sendi;
								 ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text = articuloServicio.Clave;
								if (!string.IsNullOrEmpty(((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text.Trim()))
								{
									BuscarArticuloCapturado();
								}
							 }
						 });
						break;
					// F8 in column 8 shows stock by branch for the chosen company and the selected
					// item's article, and puts focus back in column 8 when the popup closes.
					case 8:
						var popUpCantidad = new PopupExistenciaSucursales(((ConsultaGenerica)cboEmpresa.SelectedItem).Id,ObtenerItemSeleccionado().ArticuloServicio.Clave);
						popUpCantidad.Closed += (s, a) =>
						{
							((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Foco(0);
						};
						popUpCantidad.Show();
						break;
				}
			}

            // Backspace in column 1 stops the next lost focus from finishing the cell.
            if (e.Key.Equals(Key.Back))
            {
                if (numeroCol == 1)
                {
                    _EsBuscarArticuloLostFocus = false;
                }
            }
		}

		private void gridDetalleMID_CeldaLostFocus(object sender, EventArgs e)
		{
			// sender is an object[]: element 0 is the editor control, element 1 the column index.
			var numeroCol = int.Parse(((object[])sender)[1].ToString());

            if (numeroCol == 1)
            {
                // Column 1 finishes the cell on lost focus only while the flag is set.
                if (_EsBuscarArticuloLostFocus)
                    TerminaEdicionCelda(sender);
                
            }

            if ((int)numeroCol == 8)
            {
                var control = (UIElement)((object[])sender)[0];
                if (control.GetType().Equals(typeof(CajaTexto)))
                {
                    var caja = (CajaTexto)control;

                    // In column 8, empty text, "0" or "0.0" show the required-field alert; on
                    // accept the edit is cancelled and focus returns to column 8.
                    if (string.IsNullOrEmpty(caja.Text)||caja.Text=="0"||caja.Text=="0.0")
                    CajaAlerta.Mostrar(caja.TextoObligatorio, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar,
                                       (ssa, aas) =>
                                       {
                                           gridDetalleMID.CancelarEdicion = true;
                                           ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Foco(0);
                                       });

                }
            }
            // Set again after every lost focus, so column 1 finishes on its next blur unless the
            // column 0 cell end or Backspace clears the flag first.
            _EsBuscarArticuloLostFocus = true;
		}

		void gridDetalleMID_TerminoEdicionRenglon(object sender, EventArgs e)
		{
			// The conversions panel is hidden when row editing ends.
			panelConversiones.OcultarConversiones();
		}

		private void txtNumero_OnControlAdelante(object sender, EventArgs e)
		{
			// Marks the number field, not the date, as the search trigger.
			_clave = true;
            _esFecha = false;
			buscarMovimientoPorNumero();
		}

		

		private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
		{
			// The branch combo is reloaded with only the branches of the chosen company.
			cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), (ss, aa) => { return; });
		}

	}

}
