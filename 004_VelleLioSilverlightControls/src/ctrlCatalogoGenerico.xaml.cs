using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.Core;
using System.Collections;
using System.Linq;
using System.Reflection;
using System;
using System.Net;
using System.Windows;
using VelleLio.Base.Security;

namespace VelleLio.Silverlight.Controls
{
	public partial class ctrlCatalogoGenerico : Popup
	{
		#region Propiedddes

		public string Nota
		{
			get
			{
				return _nota;
			}
			set
			{
				_nota = value;
			}
		}

		public string NombreArchivoExportar
		{
			get
			{
				return _nombreArchivoExportar;
			}
			set
			{
				_nombreArchivoExportar = value;
			}
		}

		public bool ColocarOrdenadoNumerico
		{
			get
			{
				return _colocarOrdenadoNumerico;
			}
			set
			{
				_colocarOrdenadoNumerico = value;
			}
		}

		public string AyudaGrid
		{
			get
			{
				return _ayudaGrid;
			}
			set
			{
				_ayudaGrid = value;
			}
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.Category("Propiedades VELLELIO")]
		public string Select
		{
			get
			{
				return _select;
			}
			set
			{
				_select = value;
			}
		}

		public bool MostrarFiltroDatos
		{
			get
			{
				return _mostrarFiltroDatos;
			}
			set
			{
				_mostrarFiltroDatos = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string AgruparPor
		{
			get
			{
				return _agruparPor;
			}
			set
			{
				_agruparPor = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public ctrlGrid GridCaptura
		{
			get
			{
				return this.grid;
			}
		}

		private string _direccionOrdenado = "ASC";
		private string _filtro = string.Empty;
		private string _tituloReporte = string.Empty;
		private string _etiquetaClave = string.Empty;
		private string _etiquetaTotales = string.Empty;
		private bool _ordenarPorClave = true;
		private ComboText _comboRecargar = null;
		private ListaColumnaGrid _columnas;
		private Type _tipoEntidad;
		private Type _tipoEntidadLista;
		private string _textoAyuda;
		private string _campoOrdenar;
		private bool _guardando = false;
		private string _tituloInicial = string.Empty;
		private string _nota = "";
		private bool _guardarAlCapturarRenglon;
		private string _nombreArchivoExportar = string.Empty;
		private bool _colocarOrdenadoNumerico = true;
		private string _ayudaGrid = string.Empty;
		private string _select = string.Empty;
		private bool _mostrarFiltroDatos = true;
		private string _agruparPor = string.Empty;

		/// <summary>
		/// Columnas que usará el catalogo generico.
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public ListaColumnaGrid Columnas
		{
			get
			{
				return _columnas;
			}
			set
			{
				_columnas = value;

				// The grid's list is reused when it exists. The columns are copied into it and
				// each header is forced to left alignment, changing the passed objects.
				if (this.grid.Columnas != null)
				{
					this.grid.Columnas.Clear();
				}
				else
				{
					this.grid.Columnas = new ListaColumnaGrid();
				}

				foreach (ColumnaGrid col in this._columnas)
				{
					col.AlineacionEncabezado = TextAlignment.Left;
					this.grid.Columnas.Add(col);
				}
			}
		}

		/// <summary>
		/// Tipo de entidad para el grid.
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public Type TipoEntidad
		{
			get
			{
				return _tipoEntidad;
			}
			set
			{
				_tipoEntidad = value;
				this.grid.TipoEntidadCaptura = _tipoEntidad;
			}
		}

		/// <summary>
		/// Tipo de entidad para la lista
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public Type TipoEntidadLista
		{
			get
			{
				return _tipoEntidadLista;
			}
			set
			{
				_tipoEntidadLista = value;
				this.grid.TipoEntidadCapturaLista = _tipoEntidadLista;
			}
		}

		/// <summary>
		/// Texto de ayuda del titulo del grid
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public string TextoAyuda
		{
			get
			{
				return _textoAyuda;
			}
			set
			{
				_textoAyuda = value;
			}
		}

		/// <summary>
		/// Propiedad con la que se deberan de ordenar los datos en la busqueda
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public string CampoOrdenar
		{
			get
			{
				return _campoOrdenar;
			}
			set
			{
				_campoOrdenar = value;
			}
		}

		/// <summary>
		/// Indica la direccion con la que se ordenaran los datos en la busqueda,
		/// ASC o DESC
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public string DireccionOrdenado
		{
			get
			{
				return _direccionOrdenado;
			}
			set
			{
				_direccionOrdenado = value;
			}
		}

		/// <summary>
		/// Filtro de la entidad
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public string Filtro
		{
			get
			{
				return _filtro;
			}
			set
			{
				_filtro = value;
			}
		}

		/// <summary>
		/// Titulo que llevara el reporte
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public string TituloReporte
		{
			get
			{
				return _tituloReporte;
			}
			set
			{
				_tituloReporte = value;
			}
		}

		/// <summary>
		/// Nombre de la clave en el reporte
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public string EtiquetaClave
		{
			get
			{
				return _etiquetaClave;
			}
			set
			{
				_etiquetaClave = value;
			}
		}

		/// <summary>
		/// Nombre de la etiqueta Totales en el reporte
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public string EtiquetaTotales
		{
			get
			{
				return _etiquetaTotales;
			}
			set
			{
				_etiquetaTotales = value;
			}
		}

		/// <summary>
		/// Indica si la busqueda se debera de ordenar por la propiedad
		/// Clave de la entidad. Valor por default true. Si se guarda false
		/// el grid se ordenara por el Campo ordenar.
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public bool OrdenarPorClave
		{
			get
			{
				return _ordenarPorClave;
			}
			set
			{
				_ordenarPorClave = value;
			}
		}

		/// <summary>
		/// Indica si debera de guardarse cada renglon cuando sea capturado la edicion.
		/// El valor por default de esta propiedad es false.
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public bool GuardarAlCapturarRenglon
		{
			get
			{
				return _guardarAlCapturarRenglon;
			}
			set
			{
				_guardarAlCapturarRenglon = value;
			}
		}

		/// <summary>
		/// Establece el alto del grid.
		/// </summary>
		[System.ComponentModel.Category("Propiedades VELLELIO")]
		public double HeightGrid
		{
			get
			{
				// For the default star row this returns 1, not a pixel height.
				return this.rowGrid.Height.Value;
			}
			set
			{
				this.rowGrid.Height = new GridLength(value);
			}
		}
		#endregion

		#region Eventos
		public event EventHandler AntesCargarEntidades;
		public event EventHandler TerminoEdicionCelda;
		public event EventHandler TerminoEdicionRenglon;
		public event EventHandler AntesGrabarRegistros;
		public event EventHandler Barra_btnSalir;
		#endregion

		#region Metodos

		/// <summary>
		/// Constructor en el que se inicializan los componentes del control.
		/// </summary>
		/// <param name="comboRecargar">Combo que se recargara al cerrar la ventana.</param>
		public ctrlCatalogoGenerico(ComboText comboRecargar = null)
		{
			InitializeComponent();

			_comboRecargar = comboRecargar;
			this.Height = 330;
			this.Width = 580;
			// Moving back out of the grid lands on the search box.
			this.grid.ControlAnterior = this.txtBusqueda;
			_guardarAlCapturarRenglon = false;
			
			// Se inicializan los eventos.
			Loaded += ctrlCatalogoGenerico_Loaded;
			Closed += ctrlCatalogoGenerico_Closed;
			txtBusqueda.OnControlAtras += txtBusqueda_OnControlAtras;
			grid.AntesEliminarRegistro += grid_EliminarRegistro;
			this.txtBusqueda.GotFocus += txtBusqueda_GotFocus;

			// Se configura la barra de botones bojo un formato especifico para el catalogo.
			barra.btnEliminar_onClick += barra_btnEliminar_onClick;
			barra.btnSalir_onClick += barra_btnSalir_onClick;
			barra.btnNuevo_onClickNormal += barra_btnNuevo_onClick;
			barra.btnImprimir_onClick += barra_btnImprimir_onClick;
			// All buttons are hidden first, then only the catalog's buttons are shown.
			barra.MostrarBoton(enumTipoBoton.Ninguno, false);
			barra.MostrarBoton(enumTipoBoton.Eliminar, true);
			barra.MostrarBoton(enumTipoBoton.Imprimir, false);
			barra.MostrarBoton(enumTipoBoton.Salir, true);
			barra.MostrarBoton(enumTipoBoton.NuevoSinDatos, true);
			barra.MostrarBoton(enumTipoBoton.NuevoConDatos, true);

			barra.btnSalir.Tooltip = "Salir y Grabar";
			barra.btnNuevoSinDatos.Tooltip = "Nuevo registro";
		}

		/// <summary>
		/// Pregunta si se desea guardar antes de cerrar la ventana, o la cierra directamente.
		/// </summary>
		private void txtBusqueda_OnControlAtras(object sender, EventArgs e)
		{
			// Choosing Si saves with no callback, which reloads the combo and then closes.
			if (this.barra.EsGuardar)
			{
				CajaAlerta.Mostrar("¿Desea guardar el registro(s)?", enumTipoAlerta.question,
					enumTipoSecuenciaBotones.SiNoCancelar, (s, a) => {
						switch (((enumTipoBotonAlerta)s))
						{
							case enumTipoBotonAlerta.Si:
								this.Guardar();
							break;

							case enumTipoBotonAlerta.No:
								this.Close();
								break;

							case enumTipoBotonAlerta.Cancelar:
								this.txtBusqueda.Foco(0);
								break;
						}
					});
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// Termina la edicion en el grid
		/// </summary>
		void txtBusqueda_GotFocus(object sender, RoutedEventArgs e)
		{
			// An edit still open in the grid is ended when focus returns to the search box.
			if (this.grid.EsEdicion)
			{
				this.grid.TerminarEdicion(false);
			}
		}

		/// <summary>
		/// Realiza la busqueda de las entidades.
		/// </summary>
		void ctrlCatalogoGenerico_Loaded(object sender, RoutedEventArgs e)
		{
			// The title is captured once so each load can restore it.
			if (string.IsNullOrEmpty(_tituloInicial))
			{
				_tituloInicial = this.Titulo;
			}

			if (!String.IsNullOrEmpty(this.AyudaGrid))
			{
				this.grid.TextoAyuda = AyudaGrid;
			}

			if (!String.IsNullOrEmpty(this.Nota))
			{
				this.bdrNota.Visibility = System.Windows.Visibility.Visible;
				this.txtNota.Text = this.Nota;
			}

			// Export and edit-end handlers are attached only after the first load completes, so
			// filling the grid does not raise them.
			this.CargasEntidades(new EventHandler((s, a) =>
			{
				this.btnExportar.Click += new RoutedEventHandler((ss, aa) =>
				{
					this.grid.Exportar(this.NombreArchivoExportar);
				});
				this.grid.FinEdicionCelda += grid_FinEdicionCelda;
				this.grid.FinEdicionRenglon += grid_FinEdicionRenglon;
			}));
		}

		/// <summary>
		/// Se ejecuta al termina la edicion del ultimo renglon en el grid
		/// </summary>
		private void grid_FinEdicionRenglon(object sender, EventArgs e)
		{
			// Editing stays cancelled unless the key validates, so a row with an empty or zero key
			// is not accepted.
			this.grid.CancelarEdicion = true;
			bool lanzarEvento = true;
			int posColumna = 0;
			ColumnaGrid colClave = null;

			// If no column maps to "Clave", colClave stays null and validation leaves lanzarEvento
			// true.
			foreach (ColumnaGrid col in this.grid.Columnas)
			{
				if (col.PropiedadMapeo.Equals("Clave"))
				{
					colClave = col;
					break;
				}

				posColumna++;
			}

			lanzarEvento = ValidarColumnaClave(lanzarEvento, posColumna, colClave);

			if (lanzarEvento)
			{
				this.grid.CancelarEdicion = false;

				if (this.TerminoEdicionRenglon != null)
				{
					this.TerminoEdicionRenglon(sender, e);
				}

				if (this.GuardarAlCapturarRenglon)
				{
					// The save runs from a one-shot 100 ms timer, after this handler returns. The
					// busy indicator is cleared only after the save and the reload both finish.
					Tools.TimerUnaSolaVez(
						100,
						(s, a) =>
						{
							this.busyIndicator.IsBusy = true;
							Guardar(
								(ss, aa) =>
								{
									CargasEntidades((sss, aaa) =>
									{
										this.busyIndicator.IsBusy = false;
									});
								});
						});
				}
			}
		}

		/// <summary>
		/// Se ejecuta cuando se termina de editar una celda en el grid
		/// </summary>
		private void grid_FinEdicionCelda(object sender, EventArgs e)
		{
			bool lanzarEvento = true;
			// The sender is an object array whose second element holds the index of the edited
			// column.
			var posColumnaEditada = Int32.Parse(((object[])sender)[1].ToString());

			var colClave = this.grid.Columnas[posColumnaEditada];
			lanzarEvento = ValidarColumnaClave(lanzarEvento, posColumnaEditada, colClave);

			if (lanzarEvento && this.TerminoEdicionCelda != null)
			{
				this.TerminoEdicionCelda(sender, e);
			}			
		}

		/// <summary>
		/// Evento para buscar las entidades
		/// </summary>
		private void txtBusqueda_CajaTexto_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key.Equals(Key.Enter))
			{
				this.FiltarDatos(sender.ToString());
			}
			else if (e.Key.Equals(Key.Down))
			{
				// Down arrow moves into the grid only when it has rows.
				if (this.grid.ObtenerTotalRegistros() > 0)
				{
					this.grid.SeleccionarRenglon(1, false, false, false, false, true, false);
				}
			}
		}

		/// <summary>
		/// Ejecuta la busqueda que se guarda en el cuadro de texto
		/// </summary>
		private void btnBuscar_Click(object sender, RoutedEventArgs e)
		{
			this.FiltarDatos(this.txtBusqueda.Text);
		}

		/// <summary>
		/// Elimina el registro de la BD
		/// </summary>
		void barra_btnEliminar_onClick(object sender, EventArgs e)
		{
			if (this.grid.IndiceSeleccionado >= 0)
			{
				this.grid.EliminarRenglon(this.grid.IndiceSeleccionado, true, true, true);
			}
			else
			{
                CajaAlerta.Mostrar("Debe seleccionar un registro.", enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar);
			}
		}

		/// <summary>
		/// Realiza el guardado y cierra la ventana
		/// </summary>
		private void barra_btnSalir_onClick(object sender, EventArgs e)
		{
			// Barra_btnSalir is raised before the combo reloads and the popup closes.
			this.Guardar(new EventHandler((s, a) =>
			{
				if (this.Barra_btnSalir != null)
				{
					this.Barra_btnSalir(this, new EventArgs());
				}
			}));
		}

		/// <summary>
		/// Elimina un registro del grid y lo elimina de la BD
		/// </summary>
		void grid_EliminarRegistro(object sender, EventArgs e)
		{
			if (grid.ItemSeleccionado != null)
			{
				object id = grid.ItemSeleccionado.GetType().GetProperty("Id").GetValue(grid.ItemSeleccionado, null);
				// Rows whose Id is "0" send no delete request.
				if (id.ToString() != "0")
				{
					AjaxRequest ajax = new AjaxRequest
					{
						Uri = "Control/EliminarEntidad",
						Params = new Dictionary<string, object>() { { "entidad", this.TipoEntidad.Name }, { "id", id.ToString() } },
						AjaxResponse = (s, a) =>
						{
							// The grid is reloaded from the server after a delete.
							this.CargasEntidades();
						}
					};

					ajax.Request(this.busyIndicator);
				}
			}
		}

		/// <summary>
		/// Agrega un nuevo renglon en el grid.
		/// </summary>
		private void barra_btnNuevo_onClick(object sender, EventArgs e)
		{
            // The sender is a bool. Only the true branch proposes the next key. In both branches,
            // with nothing or the first row selected, the new row is edited at the end; otherwise
            // it is inserted at the selected index minus one.
            if ((bool)sender)
            {
                if (this.grid.IndiceSeleccionado > 0)
                {
                    this.grid.InsertarRegistro(this.grid.IndiceSeleccionado - 1);
                }
                else
                {
                    this.grid.IniciarEdicion(this.grid.ObtenerTotalRegistros());
                }

                try
                {
                    int posCol = 0;

                    foreach (var col in this.grid.Columnas)
                    {
                        // Matched case-insensitively here, while key validation only recognizes a
                        // column mapped exactly to "Clave".
                        if (!string.IsNullOrEmpty(col.PropiedadMapeo) && col.PropiedadMapeo.ToLower() == "clave")
                        {
                            var ctrl = this.grid.ObtenerControlColumna(posCol);

                            if (ctrl.GetType() == typeof(CajaTexto))
                            {
                                dynamic res = null;

                                try
                                {
                                    // Next key is the highest Clave plus one, e.g. keys 3, 7, 5
                                    // give "8". Max throws on an empty list, which is how an empty
                                    // grid gets "1".
                                    res = ((IList)this.grid.ObtenerListaDatos()).Cast<object>().ToList().Max(new Func<object, int>(P => ((dynamic)P).Clave));
                                }
                                catch
                                {
                                    (ctrl as CajaTexto).Text = "1";
                                    break;
                                }

                                if (res != null)
                                {
                                    int c = 1;
                                    // A maximum that does not parse as int leaves the key box
                                    // unchanged.
                                    if (int.TryParse(res.ToString(), out c))
                                    {
                                        (ctrl as CajaTexto).Text = (c + 1).ToString();
                                    }
                                }

                                break;
                            }
                        }

                        posCol++;
                    }
                }
                catch
                {
                    // Se suprime este error, en caso de existir, ya que no se puede mostrar una alerta.
                }
            }
			else
			{
				if (this.grid.IndiceSeleccionado > 0)
				{
                    this.grid.InsertarRegistro(this.grid.IndiceSeleccionado - 1, true);
				}
				else
				{
					this.grid.IniciarEdicion(this.grid.ObtenerTotalRegistros());
				}
			}
		}

		/// <summary>
		/// Guarda los registros y despues lanza la pantalla de impresion.
		/// </summary>
		void barra_btnImprimir_onClick(object sender, EventArgs e)
		{
			// Saving first makes the report reflect current edits. When records were sent, the
			// popup then closes, since the save reloads the combo after this callback.
			this.Guardar(new EventHandler((s, a) =>
			{
				// Se lanza la pantalla de reportes.
				var img = new ctrlImpresionCatalogoGenerico(this.TituloReporte, this.TituloReporte, this.txtBusqueda)
				{
					EtiquetaClave = this.EtiquetaClave,
					EtiquetaTotales = this.EtiquetaTotales,
					ColocarOrdenadoNumerico = this.ColocarOrdenadoNumerico,
					AgruparPor = this.AgruparPor,
					MostrarFiltroDatos = this.MostrarFiltroDatos,
					Select = this.Select,
					Filtro = this.Filtro,
					OrdenarPorClave = this.OrdenarPorClave,
					TipoEntidad = this.TipoEntidad
				};
				img.Show();
			}));
		}

		/// <summary>
		/// Regresa el foco al combo.
		/// </summary>
		void ctrlCatalogoGenerico_Closed(object sender, EventArgs e)
		{
			if (this._comboRecargar != null)
			{
				this._comboRecargar.Foco(500);
			}
		}

		/// <summary>
		/// Guarda los registros
		/// </summary>
		private void Guardar(EventHandler callback = null, bool esFiltro = false)
		{
			// Reentry guard: while a save request is pending, further calls do nothing. The flag
			// is reset only when the save response arrives.
			if (!this._guardando)
			{
				this._guardando = true;

				if (this.AntesGrabarRegistros != null)
				{
					this.AntesGrabarRegistros(grid, new EventArgs());
				}

				// The pending inserted row is dropped before serializing, so it is not sent with
				// the saved records.
				grid.EliminarRenglonInsertado();
				string jsonEntidades = string.Empty;

				// With an empty grid no request is made: the callback runs at once, or without a
				// callback the combo reloads and the popup closes.
				if (grid.FuenteDatos.Cast<object>().ToList().Count > 0)
				{
					jsonEntidades = JsonManager.ConvertObjectToJSON(typeof(JsonManager), grid.ObtenerListaDatos());
					jsonEntidades = Security.Base64Encode(jsonEntidades);

					AjaxRequest ajax = new AjaxRequest
					{
						Uri = "Control/GuardarActualizarCatalogoSL",
						Params = new Dictionary<string, object>() { 
							{ 
								"entidadLista",
								this.TipoEntidadLista.Name
							},
							{ 
								"entidad",
								this.TipoEntidad.Name
							},
							{
								"filtro",
								this.Filtro
							},
							{
								"jsonEntidades",
								jsonEntidades
							}
						},
						AjaxResponse = (s, a) =>
						{
							this._guardando = false;
							if (callback != null)
							{
								callback(this, new EventArgs());

								// RecargarCombo closes the popup, so searches pass esFiltro to
								// save and stay open. Every other save with a callback closes
								// after the callback returns.
								if (!esFiltro)
								{
									this.RecargarCombo();
								}
							}
							else
							{
								this.RecargarCombo();
							}
						}
					};

					ajax.Request(this.busyIndicator);
				}
				else if (callback != null)
				{
					callback(this, new EventArgs());
				}
				else
				{
					this.RecargarCombo();
				}
			}
		}

		private bool ValidarColumnaClave(bool lanzarEvento, int numeroColumna, ColumnaGrid col)
		{
			if (col != null && col.PropiedadMapeo.Equals("Clave"))
			{
				var textBoxClave = (CajaTexto)this.grid.ObtenerControlColumna(numeroColumna);

				if (String.IsNullOrEmpty(textBoxClave.Text))
				{
					lanzarEvento = false;
					EnviarMensajeClaveInvalida(textBoxClave);
				}
				else if (col.TipoDato.Equals(enumTipoDato.Numerico))
				{
					// Dots are removed before parsing, so "1.000" counts as 1000. A key that
					// parses to 0 is rejected like an empty one.
					if (int.Parse(textBoxClave.Text.Replace(".", "")).Equals(0))
					{
						lanzarEvento = false;
						EnviarMensajeClaveInvalida(textBoxClave);						
					}
				}
			}

			return lanzarEvento;
		}

		private void EnviarMensajeClaveInvalida(CajaTexto ctrl)
		{
			CajaAlerta.Mostrar("Debe de indicar una clave valida", enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) =>
			{
				ctrl.Foco(0);
			}));
		}

		private void RecargarCombo()
		{
			if (this._comboRecargar != null)
			{
				// The popup closes only after the combo has reloaded, so the combo lists the saved
				// records.
				this._comboRecargar.Recargar(this._comboRecargar.FiltroHQL, new EventHandler((ss, aa) =>
				{
					this.Close();
					return;
				}), null, this._comboRecargar.PropiedadesExtras);
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// carga todas las entidades en la BD
		/// </summary>
		/// <param name="callback">Metodo que se invocara despues de recuperar las entidades.</param>
		public void CargasEntidades(EventHandler callback = null)
		{
			// The plain load sends no query and no fields and is capped at 1000 records. Searches
			// allow 10000.
			AjaxRequest ajax = new AjaxRequest
			{
				Uri = "Control/BusquedaGenericaSL",
				Params = new Dictionary<string, object>() { 
					{"empresa", 0}, 
					{"sucursal", 0}, 
					{"start", 0}, 
					{"limit", 1000}, 
					{"fields", ""}, 
					{"entidad",	this.TipoEntidad.Name}, 
					{"orden", this.CampoOrdenar}, 
					{"dirSort", this.DireccionOrdenado}, 
					{"filtro", this.Filtro} 
				},
				AjaxResponse = (s, a) =>
				{
					var srv = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

					// The message is Base64-decoded only after these replacements: every backslash
					// is doubled first, then /Date( … )/ becomes \/Date( … )\/, the escaped date
					// form the JSON deserializer expects. Doubling after the date rewrite would
					// double the new escapes too.
					var list = (IList)JsonManager.ConvertJsonToObject(TipoEntidadLista, EncryptionHelper.Base64Decode(srv.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/")));
					// The count is the number of rows returned, so it never exceeds the request
					// limit.
					ActualizarNumeroRegistros(list.Count);
					grid.FuenteDatos = list;

					if (this.AntesCargarEntidades != null)
					{
						this.AntesCargarEntidades(this, new EventArgs());
					}

					// Restores the title captured on first load.
					Titulo = this._tituloInicial;
					this.txtBusqueda.Foco(500);

					if (callback != null)
					{
						// The callback receives the loaded list as its sender.
						callback(list, new EventArgs());
					}
				}
			};

			ajax.Request(this.busyIndicator);
		}

		/// <summary>
		/// Actualiza el numero de registros
		/// </summary>
		private void ActualizarNumeroRegistros(int total)
		{
			this.lblTotalRegistros.Text = "Registros: " + total;
		}

		/// <summary>
		/// Ejecuta el procedimiento de guardado y muestra los resultados filtrados.
		/// </summary>
		/// <param name="filtro"></param>
		private void FiltarDatos(string filtro = "")
		{
			// Pending edits are saved before the search replaces the grid contents. esFiltro keeps
			// the popup open.
			this.Guardar(
				new EventHandler((ss, aa) =>
				{
					BuscarFiltros(filtro);
				}), true
			);
		}

		private void BuscarFiltros(string filtro)
		{
			AjaxRequest ajax = new AjaxRequest
			{
				Uri = "Control/BusquedaGenericaSL",
				Params = new Dictionary<string, object>() {
					{ "empresa", 0 }, 
					{ "sucursal", 0 }, 
					{ "query", filtro }, 
					{ "start", 0 }, 
					{ "limit", 10000 }, 
					{ "fields", Tools.ConvertirArregloAString(ObtenerCamposPropiedades()) },
					{ "entidad", TipoEntidad.Name },
					{ "orden", this.CampoOrdenar },
					{ "dirSort", this.DireccionOrdenado },
					{ "filtro", this.Filtro }
				},
				AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
				{
					var srv = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

					// Same decoding and date escaping as the initial load, so searched rows
					// deserialize like loaded ones.
					var list = (IList)JsonManager.ConvertJsonToObject(TipoEntidadLista, EncryptionHelper.Base64Decode(srv.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/")));
					ActualizarNumeroRegistros(list.Count);
					this.grid.FuenteDatos = list;
					this.txtBusqueda.Foco(500);
				})
			};

			ajax.Request(this.busyIndicator);
		}

		/// <summary>
		/// Se llena el arreglo de propiedades y tipos de datos de propiedades que seran tomadas para el filtrado.
		/// </summary>
		/// <returns>Regresa el arreglo de cadenas.</returns>
		private string[] ObtenerCamposPropiedades()
		{
			// Inicializa el arreglo con las columnas de busqueda
			string[] wFields = new string[this.ObtenerTotalColumnasParaFiltro()];
			// The array is sized by columns with Buscar set, and i advances only for those that
			// also have a mapped property.
			int i = 0;

			foreach (ColumnaGrid wColumna in this.Columnas)
			{
				//Toma el nombre de la propiedad asociada a la columna y la guarda en el
				//arreglo
				if (wColumna.Buscar && !String.IsNullOrEmpty(wColumna.PropiedadMapeo))
				{
					string tipoDatoValor;

					// Numerico maps to "int", Fecha to "date", every other type to "string".
					switch (wColumna.TipoDato)
					{
						case enumTipoDato.Numerico:

							tipoDatoValor = "int";

							break;

						case enumTipoDato.Fecha:

							tipoDatoValor = "date";

							break;

						default:

							tipoDatoValor = "string";

							break;
					}

					// Each field is "property,type," with an empty third part, e.g. "Clave,int,".
					wFields.SetValue(String.Format("{0},{1},{2}", wColumna.PropiedadMapeo, tipoDatoValor, ""), i);
					i++;
				}
			}

			return wFields;
		}

		/// <summary>
		/// Retorna el total de columnas que se usan para la busqueda
		/// </summary>
		/// <returns></returns>
		private int ObtenerTotalColumnasParaFiltro()
		{
			int columnasVisibles = 0;

			foreach (ColumnaGrid wColumna in this.Columnas)
			{
				if (wColumna.Buscar)
				{
					columnasVisibles++;
				}
			}

			return columnasVisibles;
		}

		#endregion
	}
}
