/*
 * Event handlers for the article and service catalog page, most of them wired once in the Loaded
 * handler. They sync the current article (ArticuloActual) and the page entity (adminP.Entidad)
 * with the editors, and open popups for locations, margin, taxes, images and special lists. Any
 * edit that changes the article calls ModificarBarra(true) on the button bar to mark the page as
 * modified. Some popups and the components grid share private flags (abriendo, _lAbierto,
 * _EsBuscarArticuloLostFocus, _buscandoArticulo) that keep a popup from opening twice and keep
 * cell completion from running twice.
 */
#region referencias

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Base;
using VelleLio.Silverlight.Controls.CardexVicios;
using VelleLio.Silverlight.Controls.ComprasPagosComplemento;
using VelleLio.Silverlight.Controls.Composiciones;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.FondoCaja;
using VelleLio.Silverlight.Controls.FondoCajaCierre;
using VelleLio.Silverlight.Controls.FondoCajaPoliza;
using VelleLio.Silverlight.Controls.PolizaPagare;
using VelleLio.Silverlight.Controls.ProgramacionPagos;
using VelleLio.Silverlight.Controls.SinWizard.Core;
using Lite.Library;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Agentes;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.Polizas;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.UsrControles;

#endregion

namespace SuperADMINISTRADOR.UI.Inventario
{
	/// <summary>
	/// Catalogo de servicios relaciondaos a la venta de Articulos-Servicios en Conjunto 
	/// </summary>
	public partial class ArticulosServicios : PaginaBase
	{
		private void ArticulosServicios_Loaded(object sender, RoutedEventArgs e)
		{
			// Both catalog text boxes load their lists on every Loaded, before the one-time wiring
			// below.
			txtClaveProductoServicioSAT.CargarCatalogo();
			txtFraccion.CargarCatalogo();
			txtFraccion.CajaTexto_SeleccionListaCatalogo += txtFraccion_CajaTexto_SeleccionListaCatalogo;
            txtFraccion.LostFocus += txtFraccion_LostFocus;
			
            // Validar lista de Empresas-Sucursales a los que tiene acceso el Usuario  
			if (!string.IsNullOrEmpty(PaginaPrincipal.PermisosUsuario.LineaMayorPermiso))
			{
				// Limits the level control to entities whose Clave is in the user's permitted
				// list, which is joined straight into the filter text.
				controlNivel.FiltroMayor = " entidad.Clave in( " + PaginaPrincipal.PermisosUsuario.LineaMayorPermiso + ")";
			}

		// Loaded can fire more than once, for example when the page is re-added to the tree. The
		// rest of this block runs only on the first pass, so these handlers are not attached
		// twice. _isLoad is set at the end of the block.
		if (!_isLoad)
		{
				// Agrupador				
				cboAgrupador.Hipervinculo_onClick += delegate
				{
					// The link opens the generic catalog for AgrupadorArticulo, bound to this
					// combo so the choice flows back into it.
					ServiciosCatalogoGenerico.MostrarCatalogo(typeof(AgrupadorArticulo), cboAgrupador, null);
				};

				// Sets keyboard navigation for the agrupador: forward to the location box, back to
				// chk155.
				cboAgrupador.ControlSiguiente = txtLocalizacion;
				
				cboAgrupador.ControlAnterior = chk155;
				
                // Fetches the default product/service key asynchronously. _predefinidoSAT stays
                // unset until the callback runs.
                ServiciosArticulo.ObtenerPredefinidoClaveProducto((ss, aa) =>
                {
                    _predefinidoSAT = (c_ClaveProdServ)ss;
                });

                txtPorcentajeUtilidad.LostFocus += txtPorcentajeUtilidad_LostFocus;
                
			    txtLocalizacion.Hipervinculo_onClick += txtLocalizacion_Hipervinculo_onClick;			    
				
                // Loads the "other options" settings. Its results set flags such as
                // _otrasOpciones, which the permission callback below reads.
                ObtenerConfiguracionesOtrasOpciones();
				
                // When a conversion is cancelled, the editors are enabled again. If the sender is
                // true, focus goes back to the column 2 editor of the components grid after 100
                // ms.
                panelConversiones.cancelarConversion += (s, a) => 
				{ 
					HabilitarEditores(true);

					if ((bool)s)
						((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Foco(100);
				};
                // The "no sales" customs box is enabled only while the customs info box is
                // checked.
                chkInfoAduana.Click += (s, a) => { chkInfoAduanaNoVentas.IsEnabled = chkInfoAduana.IsChecked; };
				// The sender is an object array whose first element is the converted value, and it
				// is written into the column 2 editor.
				panelConversiones.aceptarConversion += (s, a) => 
				{
					object[] arrObj = (object[])s;
					((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Text = arrObj[0].ToString();
					((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Foco(100);
				};				
				
                PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
			    
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
				
                var br = PaginaBase.ObtenerBarraBotones();
			    
                // Runs once the user's permissions arrive. It shows the Otros button only when
                // _otrasOpciones is true, and enables the fixed-price box and the discount-policy
                // combo only when their permission flags are true.
                ObtenerPermisoUsuario((aa, rr) =>
				{
					if (_otrasOpciones)
					{
						br.MostrarBoton(enumTipoBoton.Otros, _otrasOpciones);
					}
					if (_modificarPrecioFijo)
					{
						chkPrecioFijo.IsEnabled = true;
					}
					else
					{
						chkPrecioFijo.IsEnabled = false;
					}

					if (_modificarPoliticadeDescuento)
					{
						cboPoliticaDescuento.IsEnabled = true;
					}
					else
					{
						cboPoliticaDescuento.IsEnabled = false;
					}
				});
				br.btnNuevo_onClick += br_btnNuevo_onClick;
				br.btnNuevo_onClickNormal += br_btnNuevo_onClickNormal;
                br.btnConfiguracion_onClick += barra_btnConfiguracion_onClick;

				// Busqueda
				br.btnBuscar_onClick += delegate
				{
					// Builds the company/branch filter for the search. If both configured catalog
					// ids are 0, the selected combo values are used instead. For example, company
					// 1 and branch 2 give " and (tblA.idEmpresa = 1 and tblA.idSucursal = 2)".
					string whereCombos = "";
					if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
					{
							whereCombos = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", cboEmpresas.SelectedId, cboSucursales.SelectedId);
					}
					else
					{
							whereCombos = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
					}

					// The filter goes after the "||||" prefix in the parameter string passed to
					// the generic search.
					string par = "||||" + whereCombos;

					BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(
						adminP, "Inventarios-ArticulosServicios", "", null, par);
				};	  //FIN Busqueda
				if (PaginaBase != null) 
				{
					PaginaBase.AyudaPagina = "Ayuda04-01-1Inventarios-Articulos-Servicios.htm";
				}

				// Chains tab order through the budget control: tax list, then its cboAnioVentas
				// combo, then cboDisponible1. The combo is found by name, so renaming it in XAML
				// breaks this line.
				cboImpuestoLista.ControlSiguiente = (ComboText)presupuesto1.FindName("cboAnioVentas");
				((ComboText)presupuesto1.FindName("cboAnioVentas")).ControlSiguiente = cboDisponible1;
			    presupuesto1.ControlSiguiente = "cboDisponible1";
                chkSolicitarCuentaPredial.Click += chkSolicitarCuentaPredial_Click;
                chkPredefinirCuentaPredial.Click += chkPredefinirCuentaPredial_Click;

			    _isLoad = true;
		}
	}

        

        /// <summary>
        /// Leaving the tariff box empty removes the tariff from the article and clears its name
        /// label. A non-empty text is left to the catalog selection handler.
        /// </summary>
        private void txtFraccion_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtFraccion.Text))
            {
                ArticuloActual.FraccionArancelaria = null;
                lblNombreFraccion.Text = "";
            }
        }

        /// <summary>
        /// The sender is an object array whose third element is the selected catalog row. The
        /// tariff is rebuilt from that row's Id, Clave and ClaveNombre.
        /// </summary>
        private void txtFraccion_CajaTexto_SeleccionListaCatalogo(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                var cg = (ConsultaGenericaBasica)((object[])sender)[2];
                ArticuloActual.FraccionArancelaria = new FraccionArancelaria { Id = int.Parse(cg.Id.ToString()), Clave = cg.Clave, Nombre = cg.ClaveNombre };
                // The label shows the name without the key. For example, ClaveNombre "A1 Caballos"
                // with Clave "A1" gives " Caballos".
                lblNombreFraccion.Text = cg.ClaveNombre.Replace(cg.Clave, "");
            }
        }
        
        /// <summary>
        /// Checks that the profit percentages are a comma-separated list of decimals. "10,15,20"
        /// passes. "10;20" and "10,,20" fail, the second because its empty piece cannot be parsed.
        /// </summary>
        private void txtPorcentajeUtilidad_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPorcentajeUtilidad.Text))
            {
                string[] lis = txtPorcentajeUtilidad.Text.Split(',');
                foreach (var b in lis)
                {
                    try
                    {
                        decimal.Parse(b);

                    }
                    catch
                    {
                        string mensaje = "Los importes del Porcentaje de utilidad debe de estar separados por una COMA.";
                        enumTipoAlerta tipo = enumTipoAlerta.Error;
                        enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                        CajaAlerta.Mostrar(mensaje, tipo, secuencia, delegate
                        {
                            txtPorcentajeUtilidad.Foco(50);
                        });
                        // Stops at the first bad piece so only one alert is shown. The alert's
                        // callback puts focus back on the box.
                        break;
                    }
                }
            }
        }

		#region ListaEspecialParaCompraSugerida




        private void cmbListaEspecialCompraSugerida_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ShowPopupListaEspecialParaCompraSugerida( "Lista Especial para CS", cmbListaEspecialCompraSugerida);
        }

        /// <summary>
        /// Opens the generic add/delete/edit catalog for ArticuloListaEspecialCS, bound to the
        /// given combo, ordered by Clave and with its titles built from the titulo argument.
        /// </summary>
        private void ShowPopupListaEspecialParaCompraSugerida( string titulo, ComboText cmd)

        {
            ctrlCatalogoGenerico catalago = new ctrlCatalogoGenerico(cmd)
            {
                Icono = new Image
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Lista Especial CompraSugerida " + titulo + "  (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "Lista Especial CS " + titulo,
                EtiquetaTotales = "Listas Especiales CS" + titulo,
                TituloReporte = "Lista Especial Compra sugerida " + titulo,
                TipoEntidad = typeof(ArticuloListaEspecialCS),
                TipoEntidadLista = typeof(ListaArticuloListaEspecialCS),
                Columnas = new ListaColumnaGrid
				{
					new ColumnaGrid
						{
							// Both columns are marked unique and required. Clave is a
							// right-aligned long number of length 3, and Nombre is alphanumeric of
							// length 20.
							Unico = true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Clave", EsObligatorio = true,
							TextoObligatorio = "Debe de indicar la clave.", Longitud = 3, Alineacion = TextAlignment.Right,
							TipoDato = enumTipoDato.NumericoLargo, PropiedadMapeo =
								"Clave", TextoAyuda = "Indique la Clave de la Lista Especial,(Numérico 2 dígitos)"
						},
					new ColumnaGrid
						{
							Unico = true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Nombre", EsObligatorio = true,
							TextoObligatorio = "Debe de indicar el nombre.", Longitud = 20, TipoDato = enumTipoDato.AlfaNumerico,
							Width = 120, PropiedadMapeo =
								"Nombre", TextoAyuda = "Nombre de la Lista Especial, (Alfanúmerico 30 caracteres)"
						},
				}
            };
            catalago.Show();
        }

		#endregion
		private void lblCalcularMargenUtilidad_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// abriendo blocks a second margin popup while one is open. Only the popup's Closed
			// event clears it.
			if (!abriendo)
			{
				abriendo = true;
				// The popup gets the selected company, branch and account, plus the article's id
				// and current margin.
				var pantallaCalcular = new PopupCalcularMargenUtilidad(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboCuentaSA.SelectedId,
																	ArticuloActual.Id, ArticuloActual.MargenUtilidad);
				pantallaCalcular.CerroVentana += (s, a) =>
				{
					// The popup's sender carries the new margin, which is written to the box and
					// marks the page as modified.
					txtMargenUtilidad.Text = s.ToString();
					PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				};

				pantallaCalcular.Closed += (s, a) =>
				{

					abriendo = false;
				};
				pantallaCalcular.Show();
			}
		}

		#region Imagenes
		/// <summary>
		/// The mouse wheel opens the image enlarged, titled with the article's key and name. The
		/// same applies to slots 2 and 3 below.
		/// </summary>
		private void imgArticulo1_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			BitmapImage src = (BitmapImage)imgArticulo1.Source;
			var pantalla = new PopupImagenAsignadoMaximizar(src, txtClave.Text + "  " + txtNombre.Text);
			pantalla.Show(); 
		}
		private void imgArticulo2_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			BitmapImage src = (BitmapImage)imgArticulo2.Source;
			var pantalla = new PopupImagenAsignadoMaximizar(src, txtClave.Text + "  " + txtNombre.Text);
			pantalla.Show();
		}
		private void imgArticulo3_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			BitmapImage src = (BitmapImage)imgArticulo3.Source;
			var pantalla = new PopupImagenAsignadoMaximizar(src, txtClave.Text + "  " + txtNombre.Text);
			pantalla.Show();
		}

		/// <summary>
		/// A right click asks for confirmation. On "Si", the image path is cleared and the
		/// placeholder image is shown. The same applies to slots 2 and 3.
		/// </summary>
		private void imgArticulo1_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			CajaAlerta.Mostrar("Quitar la imagen asignada", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarSiNo, (rr, aaa) =>
			   {
				   if (rr.ToString() == "Si")
				   {
					   ArticuloActual.RutaImagen1 = "";
					   imgArticulo1.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
					   PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				   }
			   });
		}

		private void imgArticulo2_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			CajaAlerta.Mostrar("Quitar la imagen asignada", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarSiNo, (rr, aaa) =>
			   {
				   if (rr.ToString() == "Si")
				   {
					   ArticuloActual.RutaImagen2 = "";
					   imgArticulo2.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
					   PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				   }
			   });
		}

		private void imgArticulo3_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			CajaAlerta.Mostrar("Quitar la imagen asignada", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarSiNo, (rr, aaa) =>
			{
				if (rr.ToString() == "Si")
				{
					ArticuloActual.RutaImagen3 = "";
					imgArticulo3.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
					PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				}
			});
		}

		private void imgArticulo1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// An image needs a saved article, because its file name comes from the article Id.
			if (ArticuloActual.Id != 0)
			{
				var openDialog1 = new OpenFileDialog();
				openDialog1.Multiselect = false;
				openDialog1.Filter = "Imagenes jpg (*.jpg)|*.jpg|Imagenes png (*.png)|*.png";
				// Muestra el cuadro de diálogo
				if ((bool)openDialog1.ShowDialog())
				{
					var name = openDialog1.File.Name;
					// The stored name is the Id padded to eight digits plus ".png". For example,
					// Id 42 gives "00000042.png".
					ArticuloActual.RutaImagen1 = ArticuloActual.Id.ToString().PadLeft(8, '0') + ".png";

					var stream = openDialog1.File.OpenRead();
					// The opened file stream is kept in ImagenArticulo1, and MostrarImagenLocal
					// shows it in slot 1.
					ImagenArticulo1 = stream;

					MostrarImagenLocal(ImagenArticulo1, 1);
					PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				}
			}
			else
			{
				CajaAlerta.Mostrar("Debe de guardar primero el Artículo.", enumTipoAlerta.Informacion);
			}
		}
		private void imgArticulo2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (ArticuloActual.Id != 0)
			{
				var openDialog1 = new OpenFileDialog();
				openDialog1.Multiselect = false;
				openDialog1.Filter = "Imagenes jpg (*.jpg)|*.jpg|Imagenes png (*.png)|*.png";
				// Muestra el cuadro de diálogo
				if ((bool)openDialog1.ShowDialog())
				{
					var name = openDialog1.File.Name;
					// Slot 2 keeps the chosen file's extension. For example, "foto.jpg" with Id 42
					// gives "00000042.jpg".
					var ext = name.Substring(name.LastIndexOf('.') + 1);
					ArticuloActual.RutaImagen2 = ArticuloActual.Id.ToString().PadLeft(8, '0') + "." + ext;
					var stream = openDialog1.File.OpenRead();
					ImagenArticulo2 = stream;

					MostrarImagenLocal(ImagenArticulo2, 2);
					PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				}
			}
			else
			{
				CajaAlerta.Mostrar("Debe de guardar primero el Artículo.", enumTipoAlerta.Informacion);
			}
		}
		private void imgArticulo3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (ArticuloActual.Id != 0)
			{
				var openDialog1 = new OpenFileDialog();
				openDialog1.Multiselect = false;
				openDialog1.Filter = "Imagenes jpg (*.jpg)|*.jpg|Imagenes png (*.png)|*.png";
				// Muestra el cuadro de diálogo
				if ((bool)openDialog1.ShowDialog())
				{
					var name = openDialog1.File.Name;
					ArticuloActual.RutaImagen3 = ArticuloActual.Id.ToString().PadLeft(8, '0') + ".png";
					var stream = openDialog1.File.OpenRead();
					ImagenArticulo3 = stream;

					MostrarImagenLocal(ImagenArticulo3, 3);
					PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				}
			}
			else
			{
				CajaAlerta.Mostrar("Debe de guardar primero el Artículo.", enumTipoAlerta.Informacion);
			}
		}
		#endregion

		private void cboImpuestoLista_Hipervinculo_onClick(object sender, EventArgs e)
		{
			var popupArtImpuestosConfig = new PopupArticuloImpuestos();
			popupArtImpuestosConfig.Show();
		}

		private void txtLocalizacion_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// _lAbierto stops the locations popup from opening twice. It is cleared when the popup
			// raises CerroVentana.
			if (_lAbierto)
				return;
			_lAbierto = true;
			PopupLocalizaciones localizPatalla = new PopupLocalizaciones(ArticuloActual.Id, ArticuloActual.Ubicaciones);
			localizPatalla.CerroVentana += (s, a) =>
			{
				_lAbierto = false;
				// The sender is an object array holding a flag and the edited locations. When the
				// flag is true, the list is copied to both ArticuloActual and the page entity, and
				// the page is marked as modified.
				bool cancelar = (bool)((object[])s)[0];
				if (cancelar)
				{
					ArticuloActual.Ubicaciones = (ListaLocalizacionArticulo)((object[])s)[1];
					((ArticuloServicio)adminP.Entidad).Ubicaciones = (ListaLocalizacionArticulo)((object[])s)[1];
					PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				}
			};
			localizPatalla.Show();
		}

		#region Bancos & Anticipos
		private void chkAnticipo_Click(object sender, System.EventArgs e)
		{
			ActivarAnticipos(chkAnticipo.IsChecked);
		}

		/// <summary>
		/// One chained assignment gives all six properties the same value: the three receivable
		/// combos become enabled and required together, or disabled and optional together.
		/// </summary>
		private void ActivarAnticipos(bool esAnticipo)
		{
			cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboConceptoAbonoCuentaxCobrar.IsEnabled =
			cboCuentaxCobrar.EsObligatorio = cboConceptoCuentaxCobrar.EsObligatorio = cboConceptoAbonoCuentaxCobrar.EsObligatorio =
			esAnticipo;
		}
		#endregion

		#region Gris Componentes
		private void gridComponentes_TerminoEdicionRenglon(object sender, EventArgs e)
		{

			panelConversiones.OcultarConversiones();
		}
		private void gridComponentes_InicioEdicion(object sender, EventArgs e)
		{
			HabilitarEditores(true);
		}
		private void gridComponentes_HipervinculoColumnaClic(object sender, EventArgs e)
		{
			// The sender is the clicked column index. Column 3 opens the unit catalog, and columns
			// 4 and 5 open other screens by their titles.
			switch ((int)sender)
			{
				case 3:
					ServiciosUnidadMedida.MostrarCatalogo("1", cboUnidadMedida1, 700);
					break;
				case 4: //Cuenta inventario
					PaginaPrincipal.AbrirPantalla("Cuentas de Inventarios");
					break;
				case 5: // Movimiento
					PaginaPrincipal.AbrirPantalla("Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios");
					break;
			}
		}

		private void gridComponentes_FinEdicionRenglon(object sender, EventArgs e)
		{
			Tools.TimerUnaSolaVez(1000, (se, ar) =>
			{

			});
		}

		private void gridComponentes_DespuesEliminarRegistro(object sender, EventArgs e)
		{
			BarraBotones barraBotones = PaginaBase.ObtenerBarraBotones();
			barraBotones.ModificarBarra(true);
		}

		private void gridComponentes_EditorKeyDown(object sender, KeyEventArgs e)
		{
			var columna = (int)sender;
			// F2 in column 0 starts the article search. Escape in column 0 clears both search
			// flags, so a later lost focus does not complete the cell.
			if (e.Key.Equals(Key.F2))
			{
				switch (columna)
				{
					case 0: ObtenerBusquedaArticulo(); break;
				}
			}
			if (e.Key.Equals(Key.Escape) && columna == 0)
			{
				_buscandoArticulo = false;
				_EsBuscarArticuloLostFocus = false;
			}
		}

		/// <summary>
		/// The sender is an object array whose second element is the column. For column 0,
		/// completion runs on lost focus only while _EsBuscarArticuloLostFocus is true. The flag is
		/// then set back to true.
		/// </summary>
		private void gridComponentes_CeldaLostFocus(object sender, EventArgs e)
		{
			var columna = int.Parse(((object[])sender)[1].ToString());
			if (columna == 0 && _EsBuscarArticuloLostFocus)
			{
				TerminaEdicionCelda(sender);
			}
			_EsBuscarArticuloLostFocus = true;
		}
		/// <summary>
		/// When column 0 ends normally, the flag is cleared first, so the lost focus that follows
		/// does not call TerminaEdicionCelda a second time.
		/// </summary>
		private void gridComponentes_FinEdicionCelda(object sender, EventArgs e)
		{
			var columna = int.Parse(((object[])sender)[1].ToString());
			if (columna == 0)
			{
				_EsBuscarArticuloLostFocus = false;
			}
			TerminaEdicionCelda(sender);
		}
		private void chkActivarProductoKIT_Click(object sender, EventArgs e)
		{
			// Unchecking KIT also unchecks and disables "show components" and disables the
			// components grid.
			if (chkActivarProductoKIT.IsChecked == true)
			{
				chkMosrarComponentes.IsEnabled = true;
				gridComponentes.Habilitar = true;
			}
			else
			{
				chkMosrarComponentes.IsChecked = false;
				chkMosrarComponentes.IsEnabled = false;
				gridComponentes.Habilitar = false;
			}
		}

        void cboUnidadMedida1_ElementoSeleccionado(object sender, System.EventArgs e)
        {
			int decimalPermitidos;
			if (cboUnidadMedida1.SelectedId != 0)
			{
				// The selected unit row's Extra field holds the allowed number of decimals, which
				// is copied to the decimals box.
				decimalPermitidos = int.Parse(((ConsultaGenerica)cboUnidadMedida1.SelectedItem).Extra);
				txtNumeroDecimales1.Text = decimalPermitidos.ToString();

				// Validar Que no se permita guardar la Unidad 1 y Unidad 2 igual
				if (cboUnidadMedida2.SelectedId > 0 && cboUnidadMedida1.SelectedId == cboUnidadMedida2.SelectedId)
				{
					cboUnidadMedida1.SelectedId = cboUnidadMedida2.SelectedId;
					cboUnidadMedida2.SelectedId = 0;
				}
			}
        }
		#endregion

		private void txtClave_LostFocus(object sender, RoutedEventArgs e)
		{
		}
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            var cti = (ArticuloServicio)adminP.Entidad;
             // Opens the inventory settings for the selected company and branch. When the popup
             // closes, the other-options settings are reloaded so their changes take effect.
             PopUpInventariosConfiguracion Popup = new PopUpInventariosConfiguracion(cboEmpresas.SelectedId,cboSucursales.SelectedId);
            Popup.Closed += (s, a) =>
            {
                
                ObtenerConfiguracionesOtrasOpciones();
            };
            
            Popup.Show();   
        }

        private void chkPredefinirCuentaPredial_Click(object sender, EventArgs e)
        {
            // "Predefine" and "request" for the property account exclude each other. Predefine
            // enables the account box for typing.
            if(chkPredefinirCuentaPredial.IsChecked == true)
            {
               chkSolicitarCuentaPredial.IsChecked = false;
               txtCuentaPredial.IsEnabled = true;
            }
            else
            {
                txtCuentaPredial.IsEnabled = false;
            }
        }

        private void chkSolicitarCuentaPredial_Click(object sender, EventArgs e)
        {
            // Requesting the account at a later step unchecks predefine, then disables and clears
            // the box.
            if(chkSolicitarCuentaPredial.IsChecked == true)
            {
                chkPredefinirCuentaPredial.IsChecked = false;
                txtCuentaPredial.IsEnabled = false;
                txtCuentaPredial.Text = "";
            }
        }

		private void cmbCategoria_ElementoSeleccionado(object sender, EventArgs e)
		{
			// Cancels the combo's default navigation so focus can move to the level control after
			// 150 ms.
			cmbCategoria.CancelarNavegacion = true;
			controlNivel.Foco(150);
		}


	private void gridPrecios_HipervinculoColumnaClic(object sender, EventArgs e)
	{
			var columna = (int)sender;
            // In the prices grid, a click on column 2 opens the article taxes popup.
            if (columna.Equals(2))
            {
                var popupArtImpuestosConfig = new PopupArticuloImpuestos();
                popupArtImpuestosConfig.Show();
            }
	}

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null check skips selection events that arrive while tabControl1 is still
            // unassigned.
            if (tabControl1 != null)
            {
                cambiarTab();
            }
        }
	}


}
