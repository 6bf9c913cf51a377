/*
 * Silverlight page that looks up a sale by company, branch, voucher type, series and folio, loads
 * its pending delivery-load lines into an editable grid and submits them with observations to
 * generate a material supply document. On load it waits for the request manager to finish, then
 * fills the combos in a chain, each reload starting in the previous one's callback. Folio lookup
 * runs BuscarFactura, then BuscarComprobantePorFolio, then ObtenerCargaEntrega, which replaces
 * CargaActual. Cell validation and GenerarSurtidoMaterial both read CargaActual, so a sale must be
 * loaded before editing or submitting.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
	public partial class CargaEntregaSurtirComprobanteArticulos : VelleLio.Silverlight.Controls.PaginaBase
	{
		#region Propiedades

		/// <summary>
		/// Guards the Loaded work so it runs once; it becomes true only inside the voucher combo
		/// reload callback, before the series reload finishes.
		/// </summary>
		private bool _cargoPantalla = false;

		/// <summary>
		/// Raised with a null sender after a successful generation, once the printed document's
		/// callback fires.
		/// </summary>
		public event EventHandler RegresoMaterial;

		/// <summary>
		/// Replaced by each ObtenerCargaEntrega response; its Detalle list is indexed by the grid's
		/// 1-based selected row minus one.
		/// </summary>
		private CargaEntrega _cargaActual;

		public CargaEntrega CargaActual
		{
			get { return _cargaActual; }
			set { _cargaActual = value; }
		}

		private ConfiguracionCargaEntrega _configuracion;

		public ConfiguracionCargaEntrega Configuracion
		{
			get { return _configuracion; }
			set { _configuracion = value; }
		}

		/// <summary>
		/// Looks up the enclosing page through AdministradorPersistencia.ObtenerPadre on every
		/// access, not cached.
		/// </summary>
		private VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }
		/// <summary>
		/// Found the same way; used for the connection's default company and branch ids.
		/// </summary>
		private SuperADMINISTRADOR.UI.Home.Principal Principal { get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }
		#endregion

		#region Constructor

		public CargaEntregaSurtirComprobanteArticulos()
		{
			if (!this._cargoPantalla)
			{
				this.InitializeComponent();

				this.Loaded += new System.Windows.RoutedEventHandler(CargaEntregaRegresarArticulos_Loaded);

				cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
				// Choosing a voucher type reloads the series filtered by company, branch and type,
				// then focuses the series combo; RecargarSerie also clears the folio.
				cboComprobante.ElementoSeleccionado += delegate(object s, EventArgs a)
				{
					RecargarSerie
					(
						cboEmpresa.SelectedId,
						cboSucursal.SelectedId,
						cboComprobante.SelectedId,
						delegate(object ss, EventArgs aa)
						{
							cboSerie.Foco(1);
						}
					);
				};

				// Leaving the folio box and advancing from it both start the sale lookup.
				this.txtFolio.LostFocus += delegate(object s, RoutedEventArgs a)
				{
					BuscarFactura();
				};
				txtFolio.ControlSiguiente = gridDetalle;

				this.txtFolio.OnControlAdelante += delegate(object s, EventArgs a)
				{
					BuscarFactura();
				};

				// Rows created in the grid are CargaEntregaDetalle items held in a
				// ListaCargaEntregaDetalle.
				gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.CargaEntregaDetalle);
				gridDetalle.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCargaEntregaDetalle);
				gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
				gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
				gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
				gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
				gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
				gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);
				gridDetalle.ControlSiguiente = btnRegresar;

				// Starts with an empty list so the grid has a source before any sale is loaded.
				this.gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaCargaEntregaDetalle();

				this.cboSerie.ElementoSeleccionado += new EventHandler
				(
					delegate(object s, EventArgs a)
					{
					}
				);

				btnRegresar.Boton_Click += delegate
				{
					GenerarSurtidoMaterial();
				};
			}
		}

		private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
		{
			// Reloads branches filtered by the chosen company and focuses the branch combo when
			// done.
			this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId, delegate(object aa, EventArgs ss)
			{
				this.cboSucursal.Foco(0);
				return;

			}, null, "0");
		}

		private void BuscarFactura()
		{
			long folio = 0;
			// Text that is not a number parses to 0, so "abc" or "-5" give no request and the box
			// is just cleared.
			long.TryParse(this.txtFolio.Text, out folio);

			if (folio > 0)
			{
				int idEmp = this.cboEmpresa.SelectedId;
				int idSuc = this.cboSucursal.SelectedId;
				int idCom = this.cboComprobante.SelectedId;
				string serie = this.cboSerie.Text;
				long fol = folio;

				BuscarComprobantePorFolio(idEmp, idSuc, idCom, serie, fol, delegate(object ss, EventArgs aa)
				{
					// A null sender means no sale matched: the client label and grid are reset,
					// and the folio is cleared once the alert is accepted.
					if (ss != null)
					{
						var cmp = (SuperADMINISTRADOR.UI.Core.Venta)ss;
						lblCliente.Text = cmp.Cliente.Nombre;
						this.ObtenerCargaEntrega(cmp.Id);
					}
					else
					{
						lblCliente.Text = "";
						this.gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaCargaEntregaDetalle();

						CajaAlerta.Mostrar("No se encontró el comprobante.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, delegate(object sss, EventArgs aaa)
						{
							txtFolio.Text = "";
						});
					}
				});
			}
			else
			{
				txtFolio.Text = "";
			}
		}

		void CargaEntregaRegresarArticulos_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			if (!_cargoPantalla)
			{
				PaginaBase.AyudaPagina = "Ayuda02-10-25Ventas-SurtirComprobante.htm";

				// Busy stays on through the whole combo chain and is cleared only in the innermost
				// series callback.
				this.busy.IsBusy = true;
				// Once the form completes: set the connection's company, reload its branches, set
				// the connection's branch, reload voucher types, then reload series.
				PaginaBase.RequestManager.FormComplete += delegate(object s, EventArgs a)
				{
					this.cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
					this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId, delegate(object aa, EventArgs ss)
					{
						this.cboSucursal.SelectedId = Principal.DatosConexion.idSucursal;
						this.cboComprobante.Recargar("", delegate(object ssa, EventArgs aas)
						{
							this.cboComprobante.Foco(1);
							cboSerie.Recargar("", delegate(object sss, EventArgs aaa)
							{
								busy.IsBusy = false;
								this.cboSucursal.Foco(1);
							}, null, "0");
							_cargoPantalla = true;
						}, null, "Tipo.Clave");
					}, null, "0");
				};
			}
		}

		void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
		{
			// The sender carries the finished row's 1-based index; with 3 rows, finishing row 3
			// gives 3 == 3, and focus moves to observations after a 100 ms one-shot timer.
			Int32 idx = Convert.ToInt32(sender);
			Int32 cnt = ((ListaCargaEntregaDetalle)this.gridDetalle.ObtenerListaDatos()).Count;
			if (idx == cnt)
			{
					VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, delegate(object ss, EventArgs aa)
					{
						this.txtObservaciones.Focus();
					});
			}
		}

		void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
		{
			// The sender is an object array whose first element is the text box being edited; text
			// that does not parse counts as 0 and passes.
			CajaTexto _txt = (CajaTexto)((object[])sender)[0];
			decimal ctd = 0;
			decimal.TryParse(_txt.Text, out ctd);
			// Example: original quantity 10 and typed 12 cancels the edit and shows "no puede ser
			// mayor a 10"; the format shows 1234.5 as "1,234.5".
			decimal max = CargaActual.Detalle[gridDetalle.IndiceSeleccionado-1].CantidadOriginal;
			if (ctd > max)
			{
				gridDetalle.CancelarEdicion = true;

				CajaAlerta.Mostrar(string.Format("La Cantidad a capturar no puede ser mayor a {0}", max.ToString("#,##0.####")), enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
				{
					_txt.Focus();
					// Focus returns to the box and the cancel flag is reset only after the alert
					// is accepted.
					gridDetalle.CancelarEdicion = false;
					return;
				});
			}

				
		}
		
		void gridDetalle_InicioEdicion(object sender, EventArgs e)
		{
		}

		void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
		{
			// Keeps CargaActual.Detalle pointing at the grid's list after a row is removed.
			CargaActual.Detalle = (ListaCargaEntregaDetalle)this.gridDetalle.FuenteDatos;
		}

		void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
		{
		}

		void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
		{
		}

		#endregion

		#region Metodos

		private void RecargarSerie(int idEmpresa, int idSucursal, int idTipoComprobante, EventHandler callback = null)
		{
			// Builds the series filter from the three ids, for example "entidad.Empresa.Id=1 and
			// entidad.Sucursal.Id=2 and entidad.TipoComprobante.Id=3".
			string psParam = string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", idEmpresa, idSucursal, idTipoComprobante);
			this.cboSerie.Recargar(psParam, delegate(object s, EventArgs a)
			{
				if (callback != null)
					callback(null, new EventArgs());
			}, null, "0");
			// The folio is cleared right away, not in the reload callback, so a folio typed for
			// the previous series is not kept.
			this.txtFolio.Text = "";
		}

		/// <summary>
		/// Asks the server for the series set in _configuracion; on success the part of the message
		/// before the first '|' plus one, e.g. "41|..." giving 42, goes into the folio box and to
		/// the callback.
		/// </summary>
		private void BuscarFolioPorSerie(EventHandler callback = null)
		{
			new AjaxRequest
			{
				Uri = "Ventas/BuscarSerieSL",
				Params = new Dictionary<string, object>
				{
					{ "empresa", _configuracion.IdEmpresa },
					{ "sucursal", _configuracion.IdSucursal },
					{ "documento", _configuracion.Serie.TipoComprobante.Id.ToString() },
					{ "serie", _configuracion.Serie.Serie },
					{ "nolock", true }
				},

				AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
				{
					ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					if (result.success)
					{
						string[] folioySerie = ((object)result.message).ToString().Split('|');
						Int64 folio = Int64.Parse(folioySerie[0]) + 1;
						this.txtFolio.Text = folio.ToString();
						if (callback != null)
							callback(Int64.Parse(folioySerie[0]) + 1, new EventArgs());
					}
				}
			}.Request();
		}

		private void BuscarComprobantePorFolio(int idEmp, int idSuc, int idCom, string serie, Int64 folio, EventHandler callback = null)
		{
			busy.IsBusy = true;
			new AjaxRequest
			{
				Uri = "Ventas/BuscarVentaPorParametros",
				Params = new Dictionary<string, object>
				{
					{ "empresa", idEmp },
					{ "sucursal", idSuc },
					{ "comprobante", idCom },
					{ "serie", serie },
					{ "folio", folio }
				},

				AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
				{
					// The raw response is taken as the message without JSON parsing; a message
					// whose first '|' part is "ERROR" shows an error and stops without calling
					// back.
					ServerResult result = new ServerResult() { message = a.Result };
					busy.IsBusy = false;
					if (!string.IsNullOrEmpty(result.message))
					{
						if (result.message.Split('|')[0] == "ERROR")
						{
							CajaAlerta.Mostrar("Ocurrio un error al buscar el Comprobante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
							return;
						}
					}

					// Any other response is read as a Venta and passed to the callback as the
					// sender.
					var cmp = (SuperADMINISTRADOR.UI.Core.Venta)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.Venta), result.message);

					if (callback != null)
						callback(cmp, new EventArgs());
				}
			}.Request();
		}

		private void ObtenerCargaEntrega(long idVenta)
		{
			new AjaxRequest
			{
				Uri = "Ventas/ObtenerCargaEntregaSinSurtir",
				Params = new Dictionary<string, object>
				{
					{ "idVenta", idVenta}
				},

				AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
				{
					// Each response replaces CargaActual; when it has no detail lines the grid
					// keeps its previous source and only an alert is shown.
					CargaActual = (CargaEntrega)JsonManager.ConvertJsonToObject(typeof(CargaEntrega), a.Result);

					if (CargaActual.Detalle.Count > 0)
						this.gridDetalle.FuenteDatos = CargaActual.Detalle;
					else
						CajaAlerta.Mostrar("No hay Artículos para regresar de esa FACTURA.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa) { return; });
				}
			}.Request();
		}

		private void GenerarSurtidoMaterial()
		{
			// Observations are required before anything is sent.
			if (string.IsNullOrEmpty(txtObservaciones.Text))
			{
				CajaAlerta.Mostrar("Debe indicar observaciones", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { txtObservaciones.Foco(0); });
				return;
			}

			// The current observations and grid rows are copied into CargaActual so the serialized
			// load matches what is on screen.
			CargaActual.Observaciones = txtObservaciones.Text;
			CargaActual.Detalle = (ListaCargaEntregaDetalle)gridDetalle.ObtenerListaDatos();

			string strCargaEntrega = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(CargaActual);
			int tipoDeComprobante;
			// The voucher type comes from the selected item's Extra text; no selection or a
			// non-numeric value falls back to 0.
			try
			{
				tipoDeComprobante = int.Parse(cboComprobante.SelectedItem.Extra);
			}
			catch
			{
				tipoDeComprobante = 0;
			}

			this.busy.IsBusy = true;
			// The load is serialized to JSON and sent Base64-encoded along with the voucher type.
			new AjaxRequest
			{
				Uri = "Ventas/GenerarSurtidoMaterial",
				Params = new Dictionary<string, object>
				{
					{ "strCargaEntrega", Security.Base64Encode(strCargaEntrega) },
					{ "tipoDeComprobante", tipoDeComprobante }
				},

				AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
				{
					busy.IsBusy = false;
					ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					if (result.success)
					{

						// A successful message has the form "id|text": the first part is the new
						// document id, the second is shown to the user.
						Int64 _idVentaRegresoMaterial = Convert.ToInt64(result.message.Split('|')[0]);

						// Sends the new id to AsignacionIdCopiado; its response is ignored and the
						// alert below is shown without waiting for it.
						new AjaxRequest
							{
								Uri = "Ventas/AsignacionIdCopiado",
								Params = new Dictionary<string, object>
								{
									{ "idComprobante", _idVentaRegresoMaterial }
								},

								AjaxResponse = delegate(object sas, UploadStringCompletedEventArgs asa)
								{

								}
							}.Request();


						var msg = result.message.Split('|')[1];
						// After the alert is accepted the emitted CFDI is printed, and
						// RegresoMaterial is raised from the print callback.
						CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
						{
							ServiciosVenta.ImprimirCFDIEmitido(_idVentaRegresoMaterial, delegate(object sss, EventArgs aaa)
							{
								if (RegresoMaterial != null)
									RegresoMaterial(null, new EventArgs());
							});
						});
					}
					else
					{
						// On failure the server's message is shown as an error and the page state
						// is left unchanged.
						VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
						{
						});
					}
				}
			}.Request();
		}
		#endregion
	}
}
