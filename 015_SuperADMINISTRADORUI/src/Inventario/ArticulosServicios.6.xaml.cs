/*
 * Covers part of the article and service editing page: it sends the current article's mobile data
 * to the server, rebuilds the form when the search control returns an entity, and handles the
 * hyperlinks that open related screens, catalog editors and popups. ResultadoBusquedaNuevo does
 * most of the work. It binds adminP.Entidad to the layout, fills the price, offer, kit and budget
 * grids, reloads the branch combo filtered by the article's company, and starts asynchronous
 * lookups whose callbacks later set page fields such as _mascaraCapturaClave. GuardarArticuloMovil
 * stores the company and branch ids from the server reply in _idEmpresaObtieneCatalogo and
 * _idSucursalObtieneCatalogo. The _grabadoReciente flag skips one image reload after a result
 * arrives and is reset here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class ArticulosServicios : VelleLio.Silverlight.Controls.PaginaBase
	{
		/// <summary>
		/// Graba la información del artículo para móvil y obtiene la empresa y sucursal de las que se toma el catálogo
		/// </summary>
		public void GuardarArticuloMovil()
		{
			// The request is asynchronous, so _idEmpresaObtieneCatalogo and
			// _idSucursalObtieneCatalogo change only when the reply arrives; code that reads them
			// right after this call still sees the earlier values.
			new AjaxRequest
			{
				Uri = "Inventarios/GrabarArtMovil",
				Params = new Dictionary<string, object>
					{
						{ "idArticulo", this.ArticuloActual.Id },
						{ "idEmpresa", this.cboEmpresas.SelectedId },
						{ "idSucursal", this.cboSucursales.SelectedId },
						{ "clave", this.ArticuloActual.Clave },
						{ "nombre", this.ArticuloActual.Nombre },
						{ "nombreCorto", this.ArticuloActual.NombreCorto },
						{ "codigosExtras", this.ArticuloActual.CodigosExtras },
						{ "codigoEspecialProveedor", this.ArticuloActual.CodigoEspecialProveedor },
						{ "localizacion", this.ArticuloActual.Localizacion },
						{ "idUsuario", this.PaginaPrincipal.DatosConexion.idUsuario }
					},
				AjaxResponse = (ss, aa) =>
				{
					// The reply is read as two pipe-separated integers, company first, then
					// branch; for example "3|7" gives company 3 and branch 7. Int32.Parse throws
					// if either part is missing or not numeric.
					var res = aa.Result.Split('|');
					_idEmpresaObtieneCatalogo = Int32.Parse(res[0]);
					_idSucursalObtieneCatalogo = Int32.Parse(res[1]);
				}
			}.Request();
		}

		private void adminP_ResultadoBusqueda(object sender, EventArgs e)
		{
			// The handler only forwards, so the same refresh can run without event arguments.
			ResultadoBusquedaNuevo();
		}

		private void ResultadoBusquedaNuevo()
		{
			// The DataContext is set first so the bindings show the new entity before the grids
			// and combos below are filled from it.
			LayoutRoot_Fuente.DataContext = adminP.Entidad;
			tabVendedorTrabajador.IsSelected = true;
			// The budget control gets the article's budget history; the same list is assigned
			// again near the end of the refresh.
			presupuesto1.ListaPresupuesto = ((ArticuloServicio)adminP.Entidad).HistoricoPresupuestos;
			adminP.TotalRegistros();
			AsignarClaveSAT((ArticuloServicio)adminP.Entidad);


			gridPrecios.FuenteDatos = ArticuloActual.HistoricosPrecioVenta;
			gridOfertas.FuenteDatos = ArticuloActual.HistoricosOferta;

			// The level control is positioned on the article's Linea using the arguments 0 and
			// true.
			controlNivel.AsignarNivel(ArticuloActual.Linea, 0, true);

			ActivarAnticipos(ArticuloActual.EsAnticipo);

			// The series configuration link is shown only for articles that handle series.
			if ((ArticuloActual).ManejoSerie)
			{
				lnkConfiguracionSeries.Visibility = Visibility.Visible;
			}
			else
			{
				lnkConfiguracionSeries.Visibility = Visibility.Collapsed;
			}

			// For a kit the components grid shows the article's kit list and is editable. For any
			// other article it gets a new empty ListaArticuloKIT, so no list from the previous
			// article remains, and the show-components box is unchecked and disabled.
			if ((ArticuloActual).EsProductoKit)
			{
				gridComponentes.FuenteDatos = ArticuloActual.ArticuloKit;
				chkMosrarComponentes.IsEnabled = true;
				gridComponentes.Habilitar = true;
			}
			else
			{
				gridComponentes.FuenteDatos = new ListaArticuloKIT();
				chkMosrarComponentes.IsEnabled = false;
				gridComponentes.Habilitar = false;
				chkMosrarComponentes.IsChecked = false;
			}

			// These fields keep the company, branch and key the article had when it was loaded.
			this._idEmpresaCurrent = ArticuloActual.Empresa.Id;
			this._idSucursalCurrent = ArticuloActual.Sucursal.Id;
			this._claveArticuloCurrent = ArticuloActual.Clave;
			// The filter keeps only branches of the article's company that have neither company
			// nor branch catalog codes. After the reload, the callback writes the company combo's
			// selected id into the article, reselects the article's branch and then checks shared
			// catalogs. If the combo shows a different company, the article takes that id.
			cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + ArticuloActual.Empresa.Id,
						 (s, a) => { ArticuloActual.Empresa.Id = cboEmpresas.SelectedId; cboSucursales.SelectedId = ArticuloActual.Sucursal.Id; VerificarComparteCatalogos(); });

			// Obtener RFC de la empresa y, si maneja inventarios, cargar sus datos
			if (cboEmpresas.SelectedId != 0)
			{
				// The id is copied before the call. _manejaModuloInventario is read inside the
				// callback, so its value is checked only after the RFC lookup returns.
				int idEmpresa = this.cboEmpresas.SelectedId;
				ObtenerRfcEmpresa(idEmpresa, (send, args) =>
					{
						if (_manejaModuloInventario)
						{
							CargarDatosdeInventarios();
						}
					});
			}

			// Sets whether the property-account box is enabled, based on the newly loaded
			// article's flags.
			ActivarOpcionesCuentaPredial();
			// Obtener mascara de captura para el control
			Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
				{
					// The mask arrives as the callback's sender and is stored as text; until it
					// arrives the previous mask stays in place.
					_mascaraCapturaClave = send.ToString();
				});

			// The Generales tab is selected last, so it is the tab that shows, even though
			// tabVendedorTrabajador was selected earlier in the refresh.
			txtClave.Focus();
			presupuesto1.ListaPresupuesto = ((ArticuloServicio)adminP.Entidad).HistoricoPresupuestos;
			tabGenerales.IsSelected = true;
			AsignarConversiones();
			// Right after a save the images are not reloaded once, and the flag is cleared so the
			// next result loads them again.
			if (!_grabadoReciente)
			{
				AsignarImagnes();
			}
			else
			{
				_grabadoReciente = false;
			}
		}


		/// <summary>
		/// Handles three image slots the same way: if the path is not empty, MostrarImagen loads it
		/// with the article's company, branch, id and the slot number (1 to 3); if it is empty, the
		/// slot gets the packaged placeholder picture.
		/// </summary>
		private void AsignarImagnes()
		{
			var articuloActual = ((ArticuloServicio)adminP.Entidad);
			if (!String.IsNullOrEmpty(articuloActual.RutaImagen1))
			{
				this.MostrarImagen(articuloActual.RutaImagen1, articuloActual.Empresa.Id, articuloActual.Sucursal.Id, articuloActual.Id, 1);
			}
			else
			{
				this.imgArticulo1.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
			}

			if (!String.IsNullOrEmpty(articuloActual.RutaImagen2))
			{
				MostrarImagen(articuloActual.RutaImagen2, articuloActual.Empresa.Id, articuloActual.Sucursal.Id, articuloActual.Id, 2);
			}
			else
			{
				this.imgArticulo2.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
			}
			if (!String.IsNullOrEmpty(articuloActual.RutaImagen3))
			{
				MostrarImagen(articuloActual.RutaImagen3, articuloActual.Empresa.Id, articuloActual.Sucursal.Id, articuloActual.Id, 3);
			}
			else
			{
				this.imgArticulo3.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
			}
		}

		/// <summary>
		/// The property-account box is enabled only when SolicitarCuentaPredial is false and
		/// PredefinirCuentaPredial is true; every other combination disables it.
		/// </summary>
		private void ActivarOpcionesCuentaPredial()
		{
			if (ArticuloActual.SolicitarCuentaPredial)
			{
				txtCuentaPredial.IsEnabled = false;
			}
			else
			{
				if (ArticuloActual.PredefinirCuentaPredial)
				{
					txtCuentaPredial.IsEnabled = true;
				}
				else
				{
					txtCuentaPredial.IsEnabled = false;
				}
			}
		}

		private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
		{

			// These hyperlinks open the related screen by its name through the main page.
			this.PaginaPrincipal.AbrirPantalla("Empresas");
		}

		private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
		{
			this.PaginaPrincipal.AbrirPantalla("Sucursales");
		}

		private void cboMonedaPrecio_Hipervinculo_onClick(object sender, EventArgs e)
		{

			this.PaginaPrincipal.AbrirPantalla("Monedas");
		}

		private void etiqueta1_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// The customer-code popup needs a selected company, a selected branch and an article
			// that has been saved (non-zero Id). Otherwise an alert is shown, and closing it puts
			// the focus back on the key box with the value 70.
			if (cboEmpresas.SelectedId > 0 && cboSucursales.SelectedId > 0
				&& ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Id != 0)
			   new PopupCodigoArticuloCliente(((ConsultaGenerica)cboEmpresas.SelectedItem).Id, ((ConsultaGenerica)cboSucursales.SelectedItem).Id, ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Id).Show();
			else
				CajaAlerta.Mostrar("Primero debe de guardar el Artículo.", enumTipoAlerta._Informativo, enumTipoSecuenciaBotones.AceptarCancelar,
						(ss, aa) => { txtClave.Foco(70); });
		}

		private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
		{
			cboEmpresaElementoSeleccionado();
		}

		private void cboEmpresaElementoSeleccionado()
		{
			// When no company is selected the branch list is not reloaded and keeps its current
			// items.
			if (cboEmpresas.SelectedId != 0)
			{
				cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId,
						(s, a) => { ArticuloActual.Empresa.Id = cboEmpresas.SelectedId; cboSucursales.SelectedId = ArticuloActual.Sucursal.Id; VerificarComparteCatalogos(); });
			}
		}

		private void cboUnidadMedida2_ElementoSeleccionado(object sender, EventArgs e)
		{
			//Se asigna el numero de decimales en base a la unidad de medida escogida
			if (cboUnidadMedida2.SelectedId != 0)
			{
				this.txtNumeroDecimales2.Habilitar = true;
				txtNumDecimales.IsEnabled = true;
				// The selected unit's Extra text holds its number of decimals; int.Parse throws if
				// that text is not an integer.
				var numeroDecimales = int.Parse(((ConsultaGenerica)cboUnidadMedida2.SelectedItem).Extra);
				this.txtNumeroDecimales2.Text = numeroDecimales.ToString();
				// Each selection adds another handler to OnControlAdelante, and earlier handlers
				// are not removed.
				this.cboUnidadMedida2.OnControlAdelante += (s, a) => { txtNumeroDecimales2.Foco(50); };
				// The second unit may not be the same as the first one, so a matching choice is
				// reset to 0, meaning none selected.
				if (cboUnidadMedida1.SelectedId > 0 && cboUnidadMedida1.SelectedId == cboUnidadMedida2.SelectedId)
				{
					cboUnidadMedida2.SelectedId = 0;
				}
			}
			else
			{
				this.txtNumeroDecimales2.Habilitar = false;
				txtNumDecimales.IsEnabled = false;
				this.txtNumeroDecimales2.Text = string.Empty;
				// With no second unit, the decimals box is cleared and disabled, and moving
				// forward goes to the no-stock-outputs checkbox.
				this.cboUnidadMedida2.OnControlAdelante += (s, a) => { chkSalidasSinExistencia.Foco(0); };
			}
		}

		private void cmbTipo_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// Opens the generic catalog editor for article types, linked to cmbTipo. Both Clave
			// (an integer of length 2) and Nombre are required, and the accounting account is
			// optional.
			var o = new ctrlCatalogoGenerico(this.cmbTipo)
			{
				Icono = new Image { Source = new BitmapImage(new System.Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute)) },
				Titulo = "Tipo de Artículo (Altas, Bajas, Cambios, Consulta y/o Impresión)",
				CampoOrdenar = "Clave",
				Width = 574,
				EtiquetaClave = "Tipo de Artículo",
				EtiquetaTotales = "Tipos de Artículos",
				TituloReporte = "Tipo de Articulo",
				TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.TipoArticulo),
				TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaTipoArticulo),
				Columnas = new ListaColumnaGrid {
					new ColumnaGrid { Unico=true,Encabezado="Clave",TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.doInteger, PropiedadMapeo = "Clave" },
					new ColumnaGrid { Unico=true,Encabezado="Nombre",TipoEditor = enumTipoEditor.Texto, EsObligatorio = true,Longitud = 20, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.doTexto,Width =270, PropiedadMapeo = "Nombre" },
					new ColumnaGrid { Unico=true,Encabezado="Cuenta Contable",TipoEditor = enumTipoEditor.Texto, EsObligatorio = false,Longitud = 50, TextoObligatorio = "Debe de indicar la Cuenta Contable asociada al Tipo.", TipoDato = enumTipoDato.doTexto,Width =300, PropiedadMapeo = "CuentaContable" }
				}
			};
			o.Show();
		}

		private void cmbTipodeCargaCombustible_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// Builds the fuel-load-type catalog editor with only Clave and Nombre columns. It is
			// linked to cmbTipo, the same combo as the article-type catalog.
			var o = new ctrlCatalogoGenerico(this.cmbTipo)
			{
				Icono = new Image { Source = new BitmapImage(new System.Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute)) },
				Titulo = "Tipo de Carga de Combustible (Altas, Bajas, Cambios, Consulta y/o Impresión)",
				CampoOrdenar = "Clave",
				Width = 574,
				EtiquetaClave = "Tipo de Carga",
				EtiquetaTotales = "Tipos de Cargas",
				TituloReporte = "Tipo de Carga",
				TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.TipoCargaCombustible),
				TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaTipoCargaCombustible),
				Columnas = new ListaColumnaGrid {
					new ColumnaGrid { Unico=true,Encabezado="Clave",TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.doInteger, PropiedadMapeo = "Clave" },
					new ColumnaGrid { Unico=true,Encabezado="Nombre",TipoEditor = enumTipoEditor.Texto, EsObligatorio = true,Longitud = 20, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.doTexto,Width =470, PropiedadMapeo = "Nombre" }
				}
			};
			o.Show();
		}

		private void cmbNoProveedor_Hipervinculo_onClick(object sender, EventArgs e)
		{
			this.PaginaPrincipal.AbrirPantalla("Proveedores/Acreedores");
		}

		private void cmbCategoria_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// The category editor needs Clave (integer, length 8) and Nombre. The order number,
			// accounting code and cost center columns are optional and may repeat.
			var o = new ctrlCatalogoGenerico(this.cmbCategoria)
			{
				Icono = new Image { Source = new BitmapImage(new System.Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute)) },
				Titulo = "Categoría de Artículo (Altas, Bajas, Cambios, Consulta y/o Impresión)",
				CampoOrdenar = "Clave",
				Width = 594,
				EtiquetaClave = "Categoría de Artículo",
				EtiquetaTotales = "Categorías de Artículos",
				TituloReporte = "Categoría de Articulo",
				TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo),
				TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCategoriaArticulo),
				Columnas = new ListaColumnaGrid {
					new ColumnaGrid { Unico=true,Encabezado="Clave",TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 8, TextoObligatorio = "Debe de indicar la Clave.", TipoDato = enumTipoDato.doInteger, PropiedadMapeo = "Clave" },
					new ColumnaGrid { Unico=true,Encabezado="Nombre",TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.doTexto,Width =150, PropiedadMapeo = "Nombre" },
					new ColumnaGrid { Unico=false,Encabezado="Ordén",TipoEditor = enumTipoEditor.Texto, EsObligatorio = false,Longitud = 2, TextoObligatorio="Debe de indicar el Agrupador.",TipoDato = enumTipoDato.doInteger, Width = 40, PropiedadMapeo = "AgrupadorCategoria", TextoAyuda="Es un número entero utilizado identificar categorias del mismo tipo, para Reportes" },
					new ColumnaGrid { Unico=false,Encabezado="Código Contable",TipoEditor = enumTipoEditor.Texto, EsObligatorio = false,Longitud = 50,TipoDato = enumTipoDato.doTexto,Width =120, PropiedadMapeo = "CodigoContable", TextoAyuda="Código Contable. (50 números incluyendo espacios). Ejemplo 1105" },
					new ColumnaGrid { Unico=false,Encabezado="Centro de Costos",TipoEditor = enumTipoEditor.Texto, EsObligatorio = false,Longitud = 50,TipoDato = enumTipoDato.doTexto,Width =120, PropiedadMapeo = "CentroCostos", TextoAyuda="Centro de Costos. (50 números incluyendo espacios). Ejemplo 0010" }
				}
			};
			o.Show();
		}

		private void cboUnidadMedida1_Hipervinculo_onClick_1(object sender, EventArgs e)
		{
			// The first argument is the label text that ServiciosUnidadMedida.MostrarCatalogo
			// receives for the unit catalog it opens for this combo.
			SuperADMINISTRADOR.UI.Servicios.ServiciosUnidadMedida.MostrarCatalogo("1", cboUnidadMedida1, 700);
		}

		private void cboUnidadMedida2_Hipervinculo_onClick(object sender, EventArgs e)
		{
			SuperADMINISTRADOR.UI.Servicios.ServiciosUnidadMedida.MostrarCatalogo("2", cboUnidadMedida2, 700);
		}
		private void cmbUnidadMedidaCompra_Hipervinculo_onClick(object sender, EventArgs e)
		{
			SuperADMINISTRADOR.UI.Servicios.ServiciosUnidadMedida.MostrarCatalogo("de Compra", cmbUnidadMedidaCompra, 700);
		}

		private void lnkCodigoArtProveedor_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// The supplier-code popup needs a saved article. The cost-assignment flag is fetched
			// first and overwritten only when the reply is not empty; otherwise the previous value
			// of _asignarCostoArticuloProveedor is passed to the popup.
			if (((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Id != 0)
			{
				SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerCostoArticuloProveedor((send, args) =>
				{
					if (send != null && !String.IsNullOrEmpty(send.ToString()))
					{
						_asignarCostoArticuloProveedor = Boolean.Parse(send.ToString());
					}
					new PopupCodigoArticuloProveedor(((ConsultaGenerica)cboEmpresas.SelectedItem).Id, ((ConsultaGenerica)cboSucursales.SelectedItem).Id, ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Id, null, _asignarCostoArticuloProveedor).Show();
				});
			}
			else
			CajaAlerta.Mostrar("Primero debe de guardar el Artículo para poder asignar el código especial de Proveedor", enumTipoAlerta._Informativo, enumTipoSecuenciaBotones.AceptarCancelar,
					(ss, aa) => { });
		}

		/// <summary>
		/// Asigna al artículo la Información Genérica capturada
		/// </summary>
		private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
		{
			((ArticuloServicio)((FrameworkElement)LayoutRoot_Fuente).DataContext).InformacionGenerica = (InformacionGenerica)sender;
		}

		/// <summary>
		/// Before the capture opens, the control gets the article's existing generic information,
		/// or a new empty one when there is none, together with the button bar and the page's
		/// adminP.
		/// </summary>
		private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
		{
			this.txtInformacionGenerica.EntidadInformacionGenerica = ((ArticuloServicio)((FrameworkElement)LayoutRoot_Fuente).DataContext).InformacionGenerica;
			if (((ArticuloServicio)((FrameworkElement)LayoutRoot_Fuente).DataContext).InformacionGenerica == null)
			{
				this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
			}
			this.txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
			this.txtInformacionGenerica.Ap = this.adminP;
		}
	}
}
