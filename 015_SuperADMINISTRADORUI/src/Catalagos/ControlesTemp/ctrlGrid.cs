/*
 * Code-behind for a grid user control. F2 shows or hides a search box. Text typed in it is
 * matched, ignoring accents and case, against every column of every row; the next matching row is
 * selected and a running "n de m" count is shown. Row hover colouring and header, cell and
 * hyperlink clicks pass 1-based indexes, parsed from element names, to optional delegates. Editor
 * events validate cells and rows. The selected row can be moved up or down in FuenteDatos.
 * Searches share state across calls through _ultimaLocalizacion, _ultimoIndiceEncontrado,
 * numeroEnters and countCoincidencias.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using Lite.Library;
using SuperADMINISTRADOR.UI.Core.Catalagos;
namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
	public partial class ctrlGrid : UserControl
	{
		/// <summary>
		/// Acts only on F2 and only outside edit mode; each press flips the search row between
		/// collapsed (height 0, disabled) and visible (height 15, enabled and focused).
		/// </summary>
		private void HabilitarLocalizacion(KeyEventArgs e)
		{
			if (this.EsEdicion || !e.Key.Equals(Key.F2))
			{
				return;
			}
			if (this.txtLocalizarDatoGrid.IsEnabled)
			{
				this.grdLocalizarDato.RowDefinitions[0].Height = new GridLength(0.0);
				this.txtLocalizarDatoGrid.IsEnabled = false;
			}
			else
			{
				this.grdLocalizarDato.RowDefinitions[0].Height = new GridLength(15.0);
				this.txtLocalizarDatoGrid.IsEnabled = true;
				this.txtLocalizarDatoGrid.Foco(0);
			}
		}
		/// <summary>
		/// Loaded can fire each time the control enters the visual tree, so _cargar makes the
		/// handler wiring and the first IniciarGrid run once; a second pass would attach every
		/// handler twice.
		/// </summary>
		private void ctrlGrid_Loaded(object sender, RoutedEventArgs e)
		{
			if (!this._cargar)
			{
				return;
			}
			this.txtLocalizarDatoGrid.TextoAyuda = this.TextoAyuda;
			this.txtLocalizarDatoGrid.OnControlAdelante += new EventHandler(this.txtLocalizarDatoGrid_OnControlAdelante);
			// Each text change runs a find-and-count search, so the selection follows the typing.
			this.txtLocalizarDatoGrid.CajaTexto_TextChanged += new EventHandler(delegate(object s, EventArgs a)
			{
				this.LocalizarDato(s.ToString(), false, false);
			});
			this.txtLocalizarDatoGrid.ControlSiguiente = (Control)this.txtLocalizarDatoGrid;
			this.txtLocalizarDatoGrid.ControlAnterior = (Control)this.txtLocalizarDatoGrid;
			this.IniciarGrid(true, false, null, false, default(int?), null);
			this._cargar = false;
		}
		private void txtLocalizarDatoGrid_OnControlAdelante(object sender, EventArgs e)
		{
			this.LocalizarDato(this.txtLocalizarDatoGrid.Text, false, true);
		}
		/// <summary>
		/// Finds the next row whose mapped column text contains the search text. It scans 1-based
		/// positions after _ultimoIndiceEncontrado and selects the first hit. In counting mode
		/// (determinarCoincidencias) it scans every row and counts hits without selecting. With
		/// esenter it only advances the "n de m" position.
		/// </summary>
		private void LocalizarDato(string texto = "", bool determinarCoincidencias = false, bool esenter = false)
		{
			this.encontro = false;
			if (!string.IsNullOrEmpty(texto))
			{
				string text = texto;
				// Lowercasing runs first, so "CANCIÓN" becomes "canción" and then "cancion"; only
				// the five acute vowels are folded.
				string resultado = text.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
				// A new term restarts from row 1 and clears the counters. Repeating the same term,
				// as Enter does, continues after the last hit.
				if (resultado != this._ultimaLocalizacion)
				{
					this.numeroEnters = 1;
					this.countCoincidencias = 0;
					this._ultimoIndiceEncontrado = 0;
				}
				this._ultimaLocalizacion = resultado;
				int poscion = 1;
				foreach (object current in this.ObtenerListaDatos())
				{
					if (poscion > this._ultimoIndiceEncontrado || determinarCoincidencias)
					{
						foreach (ColumnaGrid columna in this.Columnas)
						{
							// Render takes precedence over PropiedadMapeo as the property path
							// read from the row object.
							object elemento = Tools.ObtenerValorPropiedad((!string.IsNullOrEmpty(columna.Render)) ? columna.Render : columna.PropiedadMapeo, current, false);
							if (elemento != null)
							{
								string text2 = elemento.ToString();
								text2 = text2.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
								if (text2.ToString().ToLower().IndexOf(resultado.ToLower()) != -1)
								{
									if (!determinarCoincidencias)
									{
										this.encontro = true;
										this.SeleccionarRenglon(poscion, false, false, false, false, true, false);
										this._ultimoIndiceEncontrado = poscion;
										if (!esenter)
										{
											// After typing, a second pass counts all hits. Each
											// matching column adds one, so a row matching in two
											// columns counts twice.
											this.LocalizarDato(texto, true, false);
										}
										else
										{
											// Enter cycles the position shown. With hits at rows 2
											// and 4, the display goes "1 de 2", then "2 de 2". The
											// third Enter finds nothing after row 4 and wraps to
											// row 2; numeroEnters reaches 3, which is greater than
											// 2, so it resets to 1.
											this.numeroEnters++;
											if (this.numeroEnters > this.countCoincidencias)
											{
												this.numeroEnters = 1;
											}
											this.txtConincidencias.Text = string.Format("{0} de {1} {2}", this.numeroEnters, this.countCoincidencias.ToString("#,##0"), (this.countCoincidencias == 0 || this.countCoincidencias > 1) ? "Resultados" : "Resultado");
										}
										return;
									}
									// Enter searches never recount, so countCoincidencias keeps
									// the total from the last typed search.
									if (!esenter)
									{
										this.countCoincidencias++;
									}
								}
							}
						}
					}
					poscion++;
				}
				// Wraps once to the top when nothing follows the last hit. _ultimoIndiceEncontrado
				// is then 0, so a term with no match at all stops instead of recursing again.
				if (!determinarCoincidencias && !this.encontro && this._ultimoIndiceEncontrado > 0)
				{
					this._ultimoIndiceEncontrado = 0;
					this.LocalizarDato(texto, determinarCoincidencias, esenter);
				}
				if (esenter)
				{
					return;
				}
				if (this.countCoincidencias > 0)
				{
					this.txtConincidencias.Text = string.Format("1 de {0} {1}", this.countCoincidencias.ToString("#,##0"), (this.countCoincidencias == 0 || this.countCoincidencias > 1) ? "Resultados" : "Resultado");
					return;
				}
				// Reached only when the count is zero, so this shows "0 Resultados".
				this.txtConincidencias.Text = string.Format("{0} {1}", this.countCoincidencias.ToString("#,##0"), (this.countCoincidencias == 0 || this.countCoincidencias > 1) ? "Resultados" : "Resultado");
			}
			else
			{
				// Clearing the text resets the counters, but _ultimaLocalizacion is kept.
				this.numeroEnters = 1;
				this.countCoincidencias = 0;
				this.txtConincidencias.Text = "0 Resultados";
			}
		}
		private void tbencabezado_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (!this.Habilitar)
			{
				return;
			}
			if (this.kby != null)
			{
				// The column number is the part of the header's Name after the first '_', so a
				// name like "x_3" gives 3. The delegate, when set, replaces the built-in sort.
				this.kby(int.Parse(Tools.ObtenerValorPropiedad("Name", sender, false).ToString().Split(new char[]
				{
					'_'
				})[1]), new EventArgs());
				return;
			}
			this.OrdenarPorColumna(sender);
		}
		private void ctrlGrid_Hipervinculo_onClick(object sender, EventArgs e)
		{
			if (!this.Habilitar)
			{
				return;
			}
			// Same name parsing as the header: the number after '_' is passed as the row or column
			// index.
			int indice = int.Parse(((Etiqueta)sender).Name.Split(new char[]
			{
				'_'
			})[1]);
			if (this.kcp != null)
			{
				this.kcp(indice, new EventArgs());
			}
		}
		private void tbCelda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (!this.Habilitar)
			{
				return;
			}
			this.ClicRenglonGrid(sender, e);
		}
		private void tbCelda_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Unlike the other mouse handlers, the right-click path is not gated by Habilitar.
			this.ClicDerechoRenglonGrid(sender, e);
		}
		private void row_MouseLeave(object sender, MouseEventArgs e)
		{
			if (!this.Habilitar)
			{
				return;
			}
			int i = int.Parse(((TextBlock)sender).Name.Split(new char[]
			{
				'_'
			})[1]);
			// When the multi-selection set is non-empty it decides selection; otherwise only
			// IndiceSeleccionado counts.
			bool seleccionado = false;
			if (this._posicionesSeleccionadas.Count > 0)
			{
				seleccionado = this._posicionesSeleccionadas.Contains(i);
			}
			else
			{
				seleccionado = (i == this.IndiceSeleccionado);
			}
			if (!seleccionado)
			{
				Border b = (Border)this.grdBase.FindName(string.Format("renglon_{0}", i));
				bool resaltado = false;
				// A row carrying #FFFBFBBF, either as a solid brush or in either of its first two
				// gradient stops, is treated as marked and keeps its background.
				if (b.Background.GetType() == typeof(LinearGradientBrush))
				{
					resaltado = ((LinearGradientBrush)b.Background).GradientStops[0].Color.ToString() == "#FFFBFBBF";
					if (!resaltado)
					{
						resaltado = ((LinearGradientBrush)b.Background).GradientStops[1].Color.ToString() == "#FFFBFBBF";
					}
				}
				else
				{
					resaltado = (((SolidColorBrush)b.Background).Color.ToString() == "#FFFBFBBF");
				}
				if (!resaltado)
				{
					// Restores alternate striping: even rows get Color2 and odd rows get Color1.
					if(i % 2 == 0) {
						b.Background = new SolidColorBrush(this.Color2);
					} else {
						b.Background = new SolidColorBrush(this.Color1);
					}
				}
			}
			if (this.kcx != null)
			{
				this.kcx(i, new EventArgs());
			}
		}
		private void row_MouseEnter(object sender, MouseEventArgs e)
		{
			if (!this.Habilitar)
			{
				return;
			}
			int i = int.Parse(((TextBlock)sender).Name.Split(new char[]
			{
				'_'
			})[1]);
			// Only IndiceSeleccionado is checked here, not the multi-selection set, before the
			// hover colour is applied.
			if (i != this.IndiceSeleccionado)
			{
				Border border = (Border)this.grdBase.FindName(string.Format("renglon_{0}", i));
				bool flag = false;
				if (border.Background.GetType() == typeof(LinearGradientBrush))
				{
					flag = ((LinearGradientBrush)border.Background).GradientStops[0].Color.ToString() == "#FFFBFBBF";
					if (!flag)
					{
						flag = ((LinearGradientBrush)border.Background).GradientStops[1].Color.ToString() == "#FFFBFBBF";
					}
				}
				else
				{
					flag = (((SolidColorBrush)border.Background).Color.ToString() == "#FFFBFBBF");
				}
				if (!flag)
				{
					border.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#A3E1FF"));
				}
				if (this.kcw != null)
				{
					try
					{
						// Row names are 1-based while the data list is 0-based, so this reads i -
						// 1; any failure in the lookup or the delegate is swallowed.
						object listaDatos = this.ObtenerListaDatos()[i - 1];
						this.kcw(listaDatos, new EventArgs());
					}
					catch
					{
					}
				}
			}
		}
		private void EditoresKeyDown(object sender, KeyEventArgs e)
		{
			UIElement eleemento = (UIElement)FocusManager.GetFocusedElement();
			UIElement ctrl = null;
			// Finds the nearest editor ancestor of the focused element, checking CajaTexto,
			// ComboText, ctrlFecha and CajaCheck in that order, so its column number can be
			// reported.
			ctrl = (AdministradorPersistencia.ObtenerPadre(typeof(CajaTexto), eleemento, "") as UIElement);
			if (ctrl == null)
			{
				ctrl = (AdministradorPersistencia.ObtenerPadre(typeof(ComboText), eleemento, "") as UIElement);
			}
			if (ctrl == null)
			{
				ctrl = (AdministradorPersistencia.ObtenerPadre(typeof(ctrlFecha), eleemento, "") as UIElement);
			}
			if (ctrl == null)
			{
				ctrl = (AdministradorPersistencia.ObtenerPadre(typeof(CajaCheck), eleemento, "") as UIElement);
			}
			if (this.kcj != null)
			{
				this.kcj(this.ObtenerNumeroColumna(ctrl), e);
			}
		}
		private void edtr_LostFocus(object sender, RoutedEventArgs e)
		{
			UIElement lf = (UIElement)sender;
			if (this.kck != null)
			{
				this.kck(new object[]
				{
					sender,
					this.ObtenerNumeroColumna(lf)
				}, new EventArgs());
			}
			// When the flag is false, this focus loss skips validation and re-arms the flag, so
			// only the next loss validates.
			if (this._validarLostFocusControlEditor)
			{
				this.ValidarUnico(lf);
				return;
			}
			this._validarLostFocusControlEditor = true;
		}
		private void FinalizarEdicionCelda(object sender, EventArgs args)
		{
			if (this.ValidarControl((Control)sender))
			{
				// TrimStart and TrimEnd with an empty array trim whitespace, so "  abc " is stored
				// as "abc".
				if (sender.GetType().Equals(typeof(CajaTexto)) && !string.IsNullOrEmpty(((CajaTexto)sender).Text))
				{
					((CajaTexto)sender).Text = ((CajaTexto)sender).Text.TrimStart(new char[0]).TrimEnd(new char[0]);
				}
				if (this.kcf != null)
				{
					this.kcf(new object[]
					{
						sender,
						this.ObtenerNumeroColumna((UIElement)sender)
					}, new EventArgs());
				}
				if (!this.CancelarEdicion)
				{
					// The property is read by reflection because the editors are of different
					// types; a true value on the last editor triggers whole-row validation and
					// then ends row editing.
					if (sender.GetType().GetProperty("EsUltimoControlEditor").GetValue(sender, null) != null && (bool)sender.GetType().GetProperty("EsUltimoControlEditor").GetValue((UIElement)sender, null))
					{
						this.ValidarRenglon(delegate(object s, EventArgs a)
						{
							this.FinalizarEdicionRenglon(!this.CancelarEdicion);
						});
					}
				}
				else
				{
					this.CancelarEdicion = true;
				}
			}
			else
			{
				// An invalid cell shows its TextoObligatorio text, and closing the alert returns
				// focus to that editor.
				string etiqueta = Tools.ObtenerValorPropiedad("TextoObligatorio", sender, false).ToString();
				enumTipoAlerta tipo = enumTipoAlerta.Info;
				enumTipoSecuenciaBotones tipoai = enumTipoSecuenciaBotones.Ninguno;
				EventHandler alCerrar = delegate(object ss, EventArgs aa)
				{
					((dynamic)sender).Foco(150);
				};
				CajaAlerta.Mostrar(etiqueta, tipo, tipoai, alCerrar, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
			}
		}
		/// <summary>
		/// Checks editors in child order and stops at the first invalid one, resetting
		/// CancelarEdicion. It then applies the row limit: with MaximoRenglones 10 and
		/// IndiceSeleccionado 11, an alert appears and closing it ends editing unsaved. The
		/// callback runs only when both checks pass.
		/// </summary>
		private void ValidarRenglon(EventHandler callback)
		{
			foreach (UIElement elementoEditor in this._editor.Children)
			{
				UIElement ctrl = elementoEditor;
				if (!this.ValidarControl((Control)ctrl))
				{
					string etiqueta = Tools.ObtenerValorPropiedad("TextoObligatorio", ctrl, false).ToString();
					enumTipoAlerta tipo = enumTipoAlerta.Info;
					enumTipoSecuenciaBotones tipoai = enumTipoSecuenciaBotones.Ninguno;
					EventHandler alCerrar = delegate(object ss, EventArgs aa)
					{
						((dynamic)ctrl).Foco(150);
					};
					CajaAlerta.Mostrar(etiqueta, tipo, tipoai, alCerrar, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
					this.CancelarEdicion = false;
					return;
				}
			}
			if (this.MaximoRenglones > 0 && this.IndiceSeleccionado > this.MaximoRenglones)
			{
				string etiqueta2 = string.Format("El máximo de renglones a capturar son {0}", this.MaximoRenglones);
				enumTipoAlerta tipo2 = enumTipoAlerta.Info;
				enumTipoSecuenciaBotones tipoai2 = enumTipoSecuenciaBotones.Ninguno;
				EventHandler alCerrar2 = delegate(object ss, EventArgs aa)
				{
					this.TerminarEdicion(false);
				};
				CajaAlerta.Mostrar(etiqueta2, tipo2, tipoai2, alCerrar2, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
				return;
			}
			callback(this, new EventArgs());
		}
		/// <summary>
		/// IndiceSeleccionado is 1-based, so selecting row 3 removes list index 2 and inserts a
		/// clone at index 1. After the grid is rebuilt, row 2 is selected and focus returns to the
		/// grid. RemoveAt and Insert are called by reflection, so FuenteDatos must expose both.
		/// </summary>
		private void SubirRenglon()
		{
			if (this.PosicionesSeleccionadas.Count > 1 || this.IndiceSeleccionado <= 1)
			{
				return;
			}
			object elementoBajar = Tools.Clonar(this.ItemSeleccionado);
			this.FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(this.FuenteDatos, new object[]
			{
				this.IndiceSeleccionado - 1
			});
			this.FuenteDatos.GetType().GetMethod("Insert").Invoke(this.FuenteDatos, new object[]
			{
				this.IndiceSeleccionado - 2,
				elementoBajar
			});
			this.IniciarGrid(false, false, delegate(object ss, EventArgs aa)
			{
				this.SeleccionarRenglon(this.IndiceSeleccionado - 1, false, false, false, false, true, false);
				this.txtFocoGRID.Focus();
			}, false, default(int?), null);
		}
		private void BajarRenglon()
		{
			// Returns when IndiceSeleccionado is at least ObtenerTotalRegistros() - 1. Otherwise,
			// selecting row 3 removes index 2, inserts the clone at index 3, and reselects row 4.
			if (this.PosicionesSeleccionadas.Count > 1 || this.IndiceSeleccionado >= this.ObtenerTotalRegistros() - 1)
			{
				return;
			}
			object elementoBajar = Tools.Clonar(this.ItemSeleccionado);
			this.FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(this.FuenteDatos, new object[]
			{
				this.IndiceSeleccionado - 1
			});
			this.FuenteDatos.GetType().GetMethod("Insert").Invoke(this.FuenteDatos, new object[]
			{
				this.IndiceSeleccionado,
				elementoBajar
			});
			this.IniciarGrid(false, false, delegate(object ss, EventArgs aa)
			{
				this.SeleccionarRenglon(this.IndiceSeleccionado + 1, false, false, false, false, true, false);
				this.txtFocoGRID.Focus();
			}, false, default(int?), null);
		}
	}
}
