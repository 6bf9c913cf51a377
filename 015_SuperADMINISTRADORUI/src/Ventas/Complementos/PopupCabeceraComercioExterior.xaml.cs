/*
 * Edits the foreign-trade header of an invoice and its goods lines in a popup, and hands the
 * result back to the caller through CerroVentana. The constructor normalizes the incoming object,
 * binds its goods list to the grid and keeps a JSON round-tripped snapshot of it. Loaded wires the
 * buttons, and the form's FormComplete later binds that snapshot as the form's DataContext. Grid
 * editing events fill tariff fraction, unit, quantity, price and total from the invoice lines and
 * the server. Accept validates the combos, copies the non-blank grid rows into the DataContext and
 * returns it; Cancel returns the snapshot, or null when no object was supplied.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Resultados.Complementos;
using VelleLio.Silverlight.Controls.Resultados.Eventos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.Complementos
{
	public partial class PopupCabeceraComercioExterior : VelleLio.Silverlight.Controls.Popup
	{
		/// <summary>
		/// Snapshot built in the constructor by serializing the incoming object to JSON and reading
		/// it back. FormComplete binds it as the DataContext, and Cancel sends it back to the
		/// caller.
		/// </summary>
		private ComercioExterior _comercioExteriorOriginal;

		/// <summary>
		/// Raised after Close; the sender carries the result, which is the edited ComercioExterior,
		/// the snapshot, or null.
		/// </summary>
		public event EventHandler CerroVentana;

		/// <summary>
		/// True when the caller passed null, so that Cancel reports null instead of the empty
		/// object created here.
		/// </summary>
		private bool _eraNull;
		/// <summary>
		/// Only forwarded to PopupDestinatario when a recipient is added.
		/// </summary>
		private int _idCliente;
		/// <summary>
		/// Invoice lines; column 0 of the grid is checked against their Articulo.Clave, and the
		/// matching line supplies quantity and totals.
		/// </summary>
		private ListaVentaDetalle _detalleFactura = null;
        /// <summary>
        /// Voucher type; the value "T" enables the transfer fields and their extra checks on
        /// Accept.
        /// </summary>
        private string _tipoComp = "";

		public PopupCabeceraComercioExterior(ComercioExterior comercioExterior, int idCliente, ListaVentaDetalle detalleFactura, string tipoComp)
		{
			InitializeComponent();

			// A null argument is replaced by an empty object so the code below can dereference it.
			if (comercioExterior == null)
			{
				comercioExterior = new ComercioExterior();
				_eraNull = true;
			}

			_idCliente = idCliente;
			_detalleFactura = detalleFactura;
            _tipoComp = tipoComp;

            // Motive, owner registration and owner country are enabled only for type "T". The
            // country box then filters a generic search over PaisSAT on each key press.
            if (_tipoComp == "T")
            {
                cboMotivo.IsEnabled = txtNumRegPropietario.IsEnabled = txtPaisPropietario.IsEnabled = true;
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                txtPaisPropietario.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(PaisSAT), txtPaisPropietario); };
            }

            gridDetalle.EditorKeyDown += new KeyEventHandler(gridDetalle_EditorKeyDown);
			gridDetalle.TipoEntidadCaptura = typeof(ComercioExteriorMercancia);
			gridDetalle.TipoEntidadCapturaLista = typeof(ListaComercioExteriorMercancia);
			gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
			gridDetalle.HipervinculoCeldaClic += new EventHandler(gridDetalle_HipervinculoCeldaClic);
			
			// The grid needs a list to bind to, so a missing goods list becomes an empty one
			// before it is assigned.
			if (comercioExterior.DetalleMercancia == null)
			{
				comercioExterior.DetalleMercancia = new ListaComercioExteriorMercancia();
			}

			gridDetalle.FuenteDatos = comercioExterior.DetalleMercancia;
			
			// The snapshot is taken after the goods list is guaranteed, so it always carries a
			// non-null DetalleMercancia.
			_comercioExteriorOriginal = (ComercioExterior)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ComercioExterior), VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(comercioExterior));
			
			if (!string.IsNullOrEmpty(comercioExterior.NombreDestinatario))
			{
				btnEliminarDestinatario.Visibility = Visibility.Visible;
			}

			// The busy indicator stays on until RequestManager_FormComplete clears it.
			busy.IsBusy = true;
			Loaded += new RoutedEventHandler(PopupCabeceraComercioExterior_Loaded);
		}

		private void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
		{
			// The sender is the column index of the editor. Only column 3 (the tariff fraction)
			// reacts, and only to F2.
			switch ((int)sender)
			{
				case 3:
					if (e.Key.Equals(Key.F2))
					{
						AdministradorPersistencia administradorPersistencia = new AdministradorPersistencia();
						administradorPersistencia.TipoEntidad = typeof(FraccionArancelaria);
						administradorPersistencia.TipoEntidadLista = typeof(ListaFraccionArancelaria);

						// Opens a generic search over FraccionArancelaria. A non-null selection
						// fills the fraction text and the selected item's fraction and locks the
						// unit combo. A null selection re-enables the combo so the unit can be
						// chosen by hand.
						ServiciosBusquedaGenerica.MostrarBusquedaGenerica(administradorPersistencia, "FraccionArancelaria", "", null, false, delegate(object s, EventArgs a)
						{
							if (s != null)
							{
								((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4)).IsEnabled = false;
								((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = ((FraccionArancelaria)s).Fraccion;
								((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).FraccionArancelaria = (FraccionArancelaria)s;
								// The fraction's UnidadMedida text is parsed as the combo id. The
								// item's unit is then rebuilt from the combo's selected item,
								// whose Clave and Nombre are read dynamically.
								VelleLio.Silverlight.Controls.ComboText cboR = ((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4));
								cboR.SelectedId = int.Parse(((FraccionArancelaria)s).UnidadMedida);
								((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).UnidadMedida = new UnidadMedidaComercioExterior() { Id = ((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4)).SelectedId, Clave = int.Parse(((dynamic)cboR.SelectedItem).Clave.ToString()), Nombre = ((dynamic)((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4)).SelectedItem).Nombre };
							}
							else
							{
								((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4)).IsEnabled = true;
							}
						});
					}
					break;
				default:
					break;
			}
		}

		void gridDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
		{
			// The sender is an object array whose first element is the clicked row index. The row
			// is selected first so ItemSeleccionado points at it.
			int indiceRenglon = (int)((object[])sender)[0];

			gridDetalle.SeleccionarRenglon(indiceRenglon, false, false, false, false, true, false);

			ComercioExteriorMercancia cem = (ComercioExteriorMercancia)gridDetalle.ItemSeleccionado;

			// Specific information can only be edited once the row has an identification number.
			if (!string.IsNullOrEmpty(cem.NumeroIdentificacion))
			{
				PopupInformacionEspecifica pop = new PopupInformacionEspecifica(cem);
				
				// On a non-null result, only Marca, Modelo, SubModelo and NumeroSerie are copied
				// onto whatever row is selected when the popup closes.
				pop.CerroVentana += delegate(object s, EventArgs a)
				{
					if (s != null)
					{
                        ((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).Marca = ((ComercioExteriorMercancia)s).Marca;
						((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).Modelo = ((ComercioExteriorMercancia)s).Modelo;
						((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).SubModelo = ((ComercioExteriorMercancia)s).SubModelo;
						((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).NumeroSerie = ((ComercioExteriorMercancia)s).NumeroSerie;
					}
				};

				pop.Show();
			}
		}

		void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
		{
			// The second element of the sender array is the column whose edit just finished.
			int columna = int.Parse(((object[])sender)[1].ToString());

			switch (columna)
			{
				case 0:
					VelleLio.Silverlight.Controls.CajaTexto txtNoIden = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(0);

					// The identification number must equal the article key of at least one invoice
					// line. Otherwise the alert clears the cell and returns focus to it.
					if (_detalleFactura.Where(P => P.Articulo.Clave == txtNoIden.Text).Count() == 0)
					{
						CajaAlerta.Mostrar("El NoIdent debe ser igual por lo menos a el Código del Artículo de un renglón de la factura.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object Sss, EventArgs aaa)
						{
							txtNoIden.Text = "";
							txtNoIden.Foco(50);
						});
					}
					else
					{
						busy.IsBusy = true;

						// When several invoice lines share the key, the first one is used.
						VentaDetalle detalleItem = _detalleFactura.Where(P => P.Articulo.Clave == txtNoIden.Text).FirstOrDefault();

						new AjaxRequest
						{
							// Asks the server for the article's tariff fraction. An empty reply
							// leaves fraction and unit untouched, and the quantity and total steps
							// below still run.
							Uri = "Ventas/ObtenerInfoFraccionArancelaria",
							Params = new Dictionary<string, object> { {"idArticulo", detalleItem.Articulo.Id}},
							AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
							{
								busy.IsBusy = false;

								if (!string.IsNullOrEmpty(a.Result))
								{
									FraccionArancelaria fa = (FraccionArancelaria)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(FraccionArancelaria), a.Result);
									((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = fa.Fraccion;
									((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).FraccionArancelaria = fa;
									VelleLio.Silverlight.Controls.ComboText cboR = ((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4));
									cboR.SelectedId = int.Parse(fa.UnidadMedida);
									((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).UnidadMedida = new UnidadMedidaComercioExterior() { Id = ((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4)).SelectedId, Clave = int.Parse(((dynamic)cboR.SelectedItem).Clave.ToString()), Nombre = ((dynamic)((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4)).SelectedItem).Nombre };
									((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Focus();
								}
								else
								{
									((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Focus();
								}

								// Applies the article's conversion factor to get the foreign-trade
								// quantity and a unit price that keeps the line total. Example:
								// Cantidad1 10 × factor 2.5 = 25, and Total 500 / 25 = 20. The
								// format keeps at least two and at most six decimals.
								if (detalleItem.Articulo.ValorConversionComercioExterior > 0 && detalleItem.Articulo.ConversionComercioExterior != null)
								{
									decimal cantidad;
									cantidad = detalleItem.Cantidad1 * detalleItem.Articulo.ValorConversionComercioExterior;
									((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = cantidad.ToString("0.00####");
									((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = (detalleItem.Total / cantidad).ToString("0.00####");
								}

								((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = detalleItem.Total.ToString("0.00####");
								((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(5)).Foco(50);
							}
						}.Request();
					}
					break;
				// Leaving the price column recomputes the total in column 5 as quantity × price,
				// with empty cells counted as 0. Example: 3 × 12.5 gives 37.5.
				case 2:
					VelleLio.Silverlight.Controls.CajaTexto txtCantidad = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1);
					VelleLio.Silverlight.Controls.CajaTexto txtPrecio = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(2);
					VelleLio.Silverlight.Controls.CajaTexto txtTotal = (VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(5);

					decimal _cantidad = string.IsNullOrEmpty(txtCantidad.Text) ? 0 : decimal.Parse(txtCantidad.Text);
					decimal _precio = string.IsNullOrEmpty(txtPrecio.Text) ? 0 : decimal.Parse(txtPrecio.Text);

					txtTotal.Text = (_cantidad * _precio).ToString();
					break;
				// Leaving the unit column stores the chosen unit on the selected item only when a
				// real id (greater than 0) is chosen.
				case 4:
					VelleLio.Silverlight.Controls.ComboText cboR = (VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(4);

					if (cboR.SelectedId > 0)
					{
						((ComercioExteriorMercancia)gridDetalle.ItemSeleccionado).UnidadMedida = new UnidadMedidaComercioExterior() { Id = cboR.SelectedId, Clave = int.Parse(((dynamic)cboR.SelectedItem).Clave.ToString()), Nombre = ((dynamic)cboR.SelectedItem).Nombre };
					}
					break;
				// Columns 1 and 3 need no action when their edit ends.
				case 1:
					break;
				case 3:
					break;
				default:
					break;
			}
		}

		void PopupCabeceraComercioExterior_Loaded(object sender, RoutedEventArgs e)
		{
			btnEliminarDestinatario.Boton_Click += new EventHandler(btnEliminarDestinatario_Boton_Click);
			btnAgregar.Boton_Click += new EventHandler(btnAgregar_Boton_Click);

			btnCancelar.Boton_Click += delegate(object s, EventArgs a)
			{
				this.Close();
				// Close runs before the event is raised. The caller gets null when it originally
				// passed null, otherwise the snapshot object.
				CerroVentana(_eraNull ? null : _comercioExteriorOriginal, new EventArgs());
			};

			btnAceptar.Boton_Click += delegate(object s, EventArgs a)
			{
				// The checks run in this order, and the first failure shows an error, focuses the
				// field and stops Accept: operation type, document key, certificate of origin,
				// subdivision.
				if (cboTipoOperacion.SelectedId == 0)
				{
					CajaAlerta.Mostrar("Debe de indicar el Tipo de Operación.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
					{
						cboTipoOperacion.Foco(50);
					});
					return;
				}

				if (cboClavePedimento.SelectedId == 0)
				{
					CajaAlerta.Mostrar("Debe de indicar la Clave del Pedimento.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
					{
						cboClavePedimento.Foco(50);
					});
					return;
				}

				if (cboCertificadoOrigen.SelectedId == 0)
				{
					CajaAlerta.Mostrar("Debe de indicar el Certificado Origen.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
					{
						cboCertificadoOrigen.Foco(50);
					});
					return;
				}

				if (cboSubdivision.SelectedId == 0)
				{
					CajaAlerta.Mostrar("Debe de indicar la Sub división.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
					{
						cboSubdivision.Foco(50);
					});
					return;
				}

                // For type "T" a transfer motive is also required.
                if (_tipoComp == "T" && cboMotivo.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Cuando el Tipo de Comprobantes es \"T\" debe de indicar un Motivo de Traslado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                    {
                        cboMotivo.Foco(50);
                    });
                    return;
                }

                // The conditional yields false for any other type, so && never evaluates the
                // motive's Clave then. With type "T", motive key 5 also requires the owner's
                // registration number and, in the next check, the owner's country.
                if ((_tipoComp == "T" ? string.IsNullOrEmpty(txtNumRegPropietario.Text) : false) && int.Parse(((dynamic)cboMotivo.SelectedItem).Clave) == 5)
                {
                    CajaAlerta.Mostrar("Debe de indicar el NumRegIdTrib del Propietario.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                    {
                        txtNumRegPropietario.Foco(50);
                    });
                    return;
                }

                if ((_tipoComp == "T" ? string.IsNullOrEmpty(txtPaisPropietario.Text) : false) && int.Parse(((dynamic)cboMotivo.SelectedItem).Clave) == 5)
                {
                    CajaAlerta.Mostrar("Debe de indicar la clave del País del Propietario.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                    {
                        txtPaisPropietario.Foco(50);
                    });
                    return;
                }

				// The grid's rows replace the DataContext's goods list. Rows without an
				// identification number are dropped, so blank grid rows are not returned.
				ListaComercioExteriorMercancia detalles = gridDetalle.ObtenerListaDatos();
				
				((ComercioExterior)LayoutRoot_Fuente.DataContext).DetalleMercancia.Clear();

				foreach (ComercioExteriorMercancia iDet in detalles)
				{
					if (!string.IsNullOrEmpty(iDet.NumeroIdentificacion))
					{
						((ComercioExterior)LayoutRoot_Fuente.DataContext).DetalleMercancia.Add(iDet);
					}
				}

                // Id 0 means no motive was chosen, so the motive is cleared. Otherwise it is
                // rebuilt from the combo's id and the parsed Clave.
                if (cboMotivo.SelectedId == 0)
                {
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).MotivoTraslado = null;
                }
                else
                {
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).MotivoTraslado = new MotivoTrasladoComercioExterior() { Id = cboMotivo.SelectedId, Clave = int.Parse(((dynamic)cboMotivo.SelectedItem).Clave) };
                }

				// The result is the DataContext itself, which FormComplete or PopupDestinatario
				// may have replaced.
				this.Close();
				CerroVentana(LayoutRoot_Fuente.DataContext, new EventArgs());
			};
			
			// Subscribed here, so only a form completion raised after Loaded reaches the handler.
			base.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
		}

		/// <summary>
		/// Every recipient field is set to an empty string rather than null. The button is hidden
		/// again until a recipient with a name is added.
		/// </summary>
		void btnEliminarDestinatario_Boton_Click(object sender, EventArgs e)
		{
			((ComercioExterior)LayoutRoot_Fuente.DataContext).NombreDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).CalleDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).CiudadDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).CodigoPostalDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).ColoniaDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).CurpDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).RfcDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).EstadoDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).MunicipioDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).NumeroExteriorDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).NumeroInteriorDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).NumeroRegistroDestinatario = "";
			((ComercioExterior)LayoutRoot_Fuente.DataContext).PaisDestinatario = "";
			btnEliminarDestinatario.Visibility = Visibility.Collapsed;
		}

		void btnAgregar_Boton_Click(object sender, EventArgs e)
		{
			// The recipient popup receives the current DataContext and the client id. The object
			// it returns becomes the new DataContext.
			PopupDestinatario pop = new PopupDestinatario((ComercioExterior)this.LayoutRoot_Fuente.DataContext, _idCliente);

			pop.CerroVentana += new EventHandler(delegate(object s, EventArgs a)
			{
				this.LayoutRoot_Fuente.DataContext = s;

				// The delete button is shown only when the returned recipient has a name. It is
				// never hidden here.
				if (!string.IsNullOrEmpty(((ComercioExterior)s).NombreDestinatario))
				{
					btnEliminarDestinatario.Visibility = Visibility.Visible;
				}
			});

			pop.Show();
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// Clears the busy state set in the constructor and binds the snapshot, so the form
			// edits that copy and not the caller's instance.
			busy.IsBusy = false;
			this.LayoutRoot_Fuente.DataContext = _comercioExteriorOriginal;
			cboTipoOperacion.Foco(250);
		}
	}
}
