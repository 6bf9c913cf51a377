/*
 * Drives a Silverlight capture page for postdated checks. The form has a header record bound to
 * LayoutRoot_Fuente.DataContext and mirrored in the persistence control ctrlAP, plus an editable
 * grid of invoice lines whose Abonar amounts are totalled in lblTotales. Records arrive by folio
 * through AJAX requests, through ctrlAP's navigation events, or are started fresh with a folio
 * from the server, and the client and each invoice line are checked on the server as they are
 * typed. Saving copies the grid into the record, posts it as JSON, reloads it by folio and then
 * prints it. The fields _cargo, _buscandoCliente, _idCliente and _filtrarEmpSuc are shared across
 * these handlers, and _filtrarEmpSuc comes from the company/branch configuration request before
 * invoice lookups read it.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	/// <summary>
	/// Clase ChequesPosfechados
	/// </summary>
	public partial class ChequesPosfechados : VelleLio.Silverlight.Controls.PaginaBase
	{
		#region Propiedades

		/// <summary>
		/// Retorna el registro activo como tipo ChequePosfechado
		/// </summary>
		private SuperADMINISTRADOR.UI.Core.ChequePosfechado ChequeActual
		{
			// Reads whatever record is bound to the form; the direct cast throws if the context
			// holds another type and yields null if nothing is bound yet.
			get { return (SuperADMINISTRADOR.UI.Core.ChequePosfechado)LayoutRoot_Fuente.DataContext; }
		}

		/// <summary>
		/// Retorna la pagina padre
		/// </summary>
		private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
		{
			// Resolved through ObtenerPadre on every read rather than cached.
			get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
		}

		/// <summary>
		/// Retorna la vista padre.
		/// </summary>
		private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
		{
			// Used both to open other screens and to read the connection's idEmpresa and
			// idSucursal, which seed new records and the company/branch combos.
			get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); }
		}

		#endregion Propiedades

		#region Constructores

		/// <summary>
		/// Constructor de la Clase ChequesPosfechados
		/// </summary>
		public ChequesPosfechados()
		{
			// InitializeComponent must run first so the named XAML controls used below exist
			// before their handlers are attached.
			InitializeComponent();
			// Wiring that needs the parent page waits for Loaded, when the control has been placed
			// under that parent.
			this.Loaded += ChequesPosfechados_Loaded;
			// ctrlAP is configured here, before any of its events can fire.
			InicializarAP();
			// While true, leaving the client box does not start a server lookup; the F2 search
			// sets it and its selection callback clears it.
			this._buscandoCliente = false;

			// New grid rows are created as ChequePosfechadoDetalle inside a
			// ListaChequePosfechadoDetalle, the list type that ColocarTotales and the save code
			// read back.
			gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ChequePosfechadoDetalle);
			gridDetalle.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle);
			gridDetalle.ImagenCeldaClic += gridDetalle_ImagenCeldaClic;
			gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
			gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;

			// Leaving the client box runs BuscarCliente unless the F2 search is in progress, in
			// which case the search's own callback runs the lookup after filling the box.
			txtCliente.LostFocus += (s, a) => { if (!_buscandoCliente) { BuscarCliente(); } };
			// Opens the client screen for _idCliente, which is 0 whenever no client has been
			// resolved.
			txtCliente.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Clientes/Deudores", null, null, _idCliente.ToString(), false, true); };
			txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
			txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;
			cboBanco.Hipervinculo_onClick += (s, a) =>
				{
					// Once the bank catalog closes, the bank list reloads with the filter
					// "entidad.Tipo = 1".
					SuperADMINISTRADOR.UI.Servicios.ServiciosBanco.AbrirCatalogoBancos((x, y) => { cboBanco.Recargar("entidad.Tipo = 1", null, null, "0"); }, false);
				};
			// Moving forward out of the folio box loads the check with that folio, unless the
			// folio equals txtFolio.ValorAnterior.
			txtFolio.OnControlAdelante += (s, a) => { BuscarChequePosfechadoPorFolio(); };

			cboEmpresas.Hipervinculo_onClick += (s, a) => { this.PaginaPrincipal.AbrirPantalla("Empresas"); };
			cboSucursales.Hipervinculo_onClick += (s, a) => { this.PaginaPrincipal.AbrirPantalla("Sucursales"); };

			// Picking a company reloads the branch list.
			cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
			cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
		}

		void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
		{
			
		}

		#endregion Constructores

		#region Manejadores de Eventos

		/// <summary>
		/// Manejador del evento Loaded la página
		/// </summary>
		/// <param name="sender">Objeto que origina el evento</param>
		/// <param name="e">Argumentos del evento</param>
		private void ChequesPosfechados_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded can fire each time the page is placed in the tree again; _cargo makes this
			// block run once so handlers are not subscribed repeatedly.
			if (!_cargo)
			{
				// The busy indicator stays on until the last-record load started from
				// RequestManager_FormComplete calls back.
				busy_salidas.IsBusy = true;
				var serviciosBusquedaGenerica = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

				cboEmpresas.Hipervinculo_onClick += (s, a) => { this.PaginaPrincipal.AbrirPantalla("Empresas"); };
				cboSucursales.Hipervinculo_onClick += (s, a) => { this.PaginaPrincipal.AbrirPantalla("Sucursales"); };

				txtCliente.CajaTexto_KeyDown += (s, a) =>
				{
					// F2 opens the generic client search; the chosen Cliente arrives as the sender
					// of the cargar handler.
					if (a.Key == Key.F2)
					{
						// Raised before the dialog opens so the LostFocus handler does not run
						// BuscarCliente while the search is showing.
						this._buscandoCliente = true;
						var ap = new VelleLio.Silverlight.Controls.AdministradorPersistencia
						{
							TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Cliente),
							TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCliente),
							PropiedadClave = "Clave"
						};

						EventHandler cancelo = (ss, aa) =>
						{
						};

						var cargar = new EventHandler((ssss, saaa) =>
						{
							// Fills key and name from the selection, clears the flag, then still
							// calls BuscarCliente so ChequeActual.Cliente and _idCliente come from
							// the server lookup for the selected company and branch.
							txtCliente.Text = ((SuperADMINISTRADOR.UI.Core.Cliente)ssss).Clave.ToString();
							lblNombreCliente.Text = ((SuperADMINISTRADOR.UI.Core.Cliente)ssss).Nombre;
							this._buscandoCliente = false;

							if (!string.IsNullOrEmpty(txtCliente.Text))
							{
								this.BuscarCliente();
							}
						});

						SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica(
							ap, "Clientes", "", cancelo, false, cargar, null, "");
					}
				};
				// ImprimirReporte refuses to print until the bound record has an Id above 0.
				this.PaginaBase.btnImprimir_onClick += (s, a) => { this.ImprimirReporte(); };

				if (this.PaginaBase != null)
				{
					// FormComplete is where the initial company, branch and last saved record get
					// loaded.
					this.PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
					PaginaBase.AyudaPagina = "Ayuda03-04CuentasPorCobrar-Captura-ChequesPosFechadas-Pagares.htm";
					PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += ChequesPosfechados_btnConfiguracion_onClick;
					PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += ChequesPosfechados_btnGrabar_onClick;
					PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += ChequesPosfechados_btnNuevo_onClickNormal;
				}

				// Set only after every subscription above has been made.
				_cargo = true;
			}
		}

		void ChequesPosfechados_btnConfiguracion_onClick(object sender, EventArgs e)
		{
			// The configuration popup receives the company and branch currently selected in the
			// combos.
			var popConfiguracion = new PopupConfiguracionChequePosfechado(cboEmpresas.SelectedId, cboSucursales.SelectedId);
			popConfiguracion.Show();
		}

		void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
		{ 
			// Totals are recomputed once, 500 ms after a row finishes editing, through a one-shot
			// timer instead of inside the edit event itself.
			VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (s, a) =>
			{
				this.ColocarTotales();
			});
		}

		/// <summary>
		/// Resolves txtCliente to a client for the selected company and branch; an empty box or a
		/// key of 0 or less clears the client and warns, and a positive key goes to
		/// CuentasPorCobrar/BuscarClienteCheque.
		/// </summary>
		private void BuscarCliente()
		{
			if (!string.IsNullOrEmpty(txtCliente.Text))
			{
				// int.Parse throws on non-numeric text or values beyond Int32, so the box is
				// expected to hold digits only.
				if (int.Parse(txtCliente.Text) > 0)
				{
					busy_salidas.IsBusy = true;

					new VelleLio.Silverlight.Base.AjaxRequest
					{
						Uri = "CuentasPorCobrar/BuscarClienteCheque",
						Params = new Dictionary<string, object>
						{
							{ "idEmpresa", this.cboEmpresas.SelectedId },
							{ "idSucursal", this.cboSucursales.SelectedId },
							{ "claveCliente", txtCliente.Text }
						},
						AjaxResponse = (s, a) =>
						{
							busy_salidas.IsBusy = false;
							// An empty response means no client matched; otherwise the JSON
							// becomes a ClienteDTO attached to the bound check and focus moves on
							// to cboTipo.
							if (!string.IsNullOrEmpty(a.Result))
							{
								this.ChequeActual.Cliente = (SuperADMINISTRADOR.UI.Core.ClienteDTO)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ClienteDTO), a.Result);
								_idCliente = this.ChequeActual.Cliente.Id;
								this.lblNombreCliente.Text = this.ChequeActual.Cliente.Nombre;
								this.cboTipo.Foco(200);
							}
							else
							{
								// ChequeActual.Cliente, _idCliente and the name label are cleared
								// together so they never disagree.
								this.ChequeActual.Cliente = null;
								_idCliente = 0;
								this.lblNombreCliente.Text = "";
								// Dismissing the warning sends focus back to the client box and
								// empties it.
								VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
									"El Cliente indicado no existe.",
									VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
									VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
									(ss, aa) => { txtCliente.Foco(200); txtCliente.Text = ""; });
							}
						}
					}.Request();
				}
				else
				{
					// A key such as "0" or "-3" is treated the same as an empty box.
					this.ChequeActual.Cliente = null;
					_idCliente = 0;
					this.lblNombreCliente.Text = "";

					VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
						"Debe de indicar un Cliente.",
						VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
						VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
						(s, a) => { txtCliente.Foco(200); txtCliente.Text = ""; });
				}
			}
			else
			{
				this.ChequeActual.Cliente = null;
				_idCliente = 0;
				this.lblNombreCliente.Text = "";

				VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
					"Debe de indicar un Cliente.",
					VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
					VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
					(s, a) => { txtCliente.Foco(200); txtCliente.Text = ""; });
			}
		}

		void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
		{
			// sender is an object array whose element 1 holds the edited column index; only column
			// 1, the invoice folio, triggers work.
			var arreglo = (object[])sender;
			var columna = int.Parse(arreglo[1].ToString());
			switch (columna)
			{
				case 1:
					// Nothing is looked up while the folio cell is empty; with series "A" in
					// column 0 and "1520" in column 1 this calls BuscarDatosFactura("A", 1520),
					// and a non-numeric folio makes int.Parse throw.
					if (!string.IsNullOrEmpty(((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text))
					{
						this.BuscarDatosFactura(((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(0)).Text,
							                    int.Parse(((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text));
					}
					break;
			}
		}

		void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
		{
			// The editor gets the bound record's InformacionGenerica, or a new empty one when the
			// record has none, so it never starts with null.
			this.txtInformacionGenerica.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.ChequePosfechado)LayoutRoot_Fuente.DataContext).InformacionGenerica;
			if (((SuperADMINISTRADOR.UI.Core.ChequePosfechado)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
			{
				txtInformacionGenerica.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();
			}
			// The editor also receives the toolbar and ctrlAP before it opens.
			this.txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
			this.txtInformacionGenerica.Ap = ctrlAP;
		}

		/// <summary>
		/// The accepted entity arrives as sender and is stored on ctrlAP.Entidad; the handlers here
		/// assign the same object to ctrlAP.Entidad and the DataContext.
		/// </summary>
		void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
		{
			((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
		}

		void ChequesPosfechados_btnNuevo_onClickNormal(object sender, EventArgs e)
		{
			// The next folio is requested first; inside the callback s carries the raw folio text
			// returned by the server.
			this.busy_salidas.IsBusy = true;
			this.ObtenerFolioCheque((s, a) =>
				{ 
					this.busy_salidas.IsBusy = false;
					if ((bool)sender)
					{
						// This branch replaces the record with a fresh one stamped with the
						// connection's company and branch.
						this.ctrlAP.Entidad = new SuperADMINISTRADOR.UI.Core.ChequePosfechado 
							{ 
								Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO { Id = this.PaginaPrincipal._datosConexion.idEmpresa },
								Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = this.PaginaPrincipal._datosConexion.idSucursal }};
						this.lblNombreCliente.Text = "";
						this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
						// A new record defaults its application date to today.
						this.txtFechaAplicaCheque.Fecha = DateTime.Today;
						this.gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle();
						this.txtFolio.Text = s.ToString(); 
						// ValorAnterior is set to the new folio so leaving the folio box does not
						// trigger a reload of that same folio.
						this.txtFolio.ValorAnterior = s.ToString();
						this.txtFolio.Foco();
						_idCliente = 0;
						this.ColocarTotales();
					}
					else
					{
						((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO { Id = this.PaginaPrincipal._datosConexion.idEmpresa };
						((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = this.PaginaPrincipal._datosConexion.idSucursal }; 
						((SuperADMINISTRADOR.UI.Core.ChequePosfechado)this.LayoutRoot_Fuente.DataContext).Id = 0;
						this.gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle();
						this.txtFolio.Text = s.ToString();
						this.ColocarTotales();
					}
				});
		}

		void ChequesPosfechados_btnGrabar_onClick(object sender, EventArgs e)
		{
			var cadBusqueda = false;
			var clientesErroneos = "";

			// ValidarControles must pass before anything is read or sent.
			if (VelleLio.Silverlight.Base.Tools.ValidarControles(this.busy_salidas))
			{
				var cheque = (SuperADMINISTRADOR.UI.Core.ChequePosfechado)this.LayoutRoot_Fuente.DataContext;
				// The grid rows are copied into the record before serialization so the JSON
				// includes the invoice lines.
				cheque.Detalle = this.gridDetalle.ObtenerListaDatos();

				var JSON = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(((SuperADMINISTRADOR.UI.Core.ChequePosfechado)this.LayoutRoot_Fuente.DataContext));
				// A check without lines is not sent; after the warning, editing restarts in the
				// grid.
				if (((SuperADMINISTRADOR.UI.Core.ChequePosfechado)this.LayoutRoot_Fuente.DataContext).Detalle.Count == 0)
				{
					VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
							"Debe de agregar las Facturas.",
							VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
							VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
							(s, a) => { this.gridDetalle.IniciarEdicion(1); });
				}
				else
				{
					if (!cadBusqueda)
					{
						this.busy_salidas.IsBusy = true;
						new VelleLio.Silverlight.Base.AjaxRequest
						{
							Uri = "Ventas/GrabarChequePosfechado",
							Params = new Dictionary<string, object>
							{
								{ "strJson", JSON }
							},
							AjaxResponse = (s, a) =>
							{
								this.busy_salidas.IsBusy = false;
								// The response is parsed as a ServerResult whose success flag
								// chooses between the reload path and showing its message as an
								// error.
								var serverResult = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
								if (serverResult.success)
								{
									// After a successful save the record count refreshes, the new
									// marker hides, and the toolbar gets ModificarBarra(false),
									// the opposite of the call made after a row is deleted.
									this.ctrlAP.TotalRegistros();
									this.ctrlAP.OcultarNuevo();
									this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
									// Setting ValorAnterior to "0" forces the folio lookup to run,
									// since a folio such as "125" differs from "0"; the print
									// callback runs only if the server returns the record.
									this.txtFolio.ValorAnterior = "0";
									this.BuscarChequePosfechadoPorFolio((ss, aa) => {
										this.ImprimirReporte();
									});
								}
								else
								{
									VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
										serverResult.message,
										VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
										VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
										null);
								}
							}
						}.Request();
					}
					else
					{
						var mensaje = "la Factura " + clientesErroneos + " No pertenece al Cliente seleccionado ";

						VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
							mensaje,
							VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
							VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
							(ss, ee) => { this.txtCliente.Foco(); }
						);
					}
				}
			}
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// The busy indicator raised here is cleared by the ObtenerEntidad callback at the end
			// of the chain.
			this.busy_salidas.IsBusy = true;
			this.cboEmpresas.SelectedId = this.PaginaPrincipal._datosConexion.idEmpresa;
			// Branches are reloaded for the connection's company, and only inside the reload
			// callback, when the list is filled, can the connection's branch be selected.
			this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.PaginaPrincipal._datosConexion.idEmpresa,
				(ss, aa) => 
				{
					this.cboSucursales.SelectedId = this.PaginaPrincipal._datosConexion.idSucursal;
					this.cboEmpresas.SelectedId = this.PaginaPrincipal._datosConexion.idEmpresa;
					// The configuration request sets _filtrarEmpSuc for the selected company and
					// branch; no callback is passed.
					this.ObtenerConfiguracionEmpresaSucursal(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
					if (this.PaginaPrincipal != null)
					{
						// The configuration button is shown or hidden according to the user's
						// VerConfiguracion permission.
						this.PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Configuracion, this.PaginaPrincipal.PermisosUsuario.VerConfiguracion);
					}
					// Loads the last record by Folio, then clears the busy indicator and focuses
					// the folio box.
					ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Ultimo, 0, "Folio", this.busy_salidas, (s, a) =>
						{
							busy_salidas.IsBusy = false; 
							txtFolio.Foco();
						});
				}, null, "0");
		}

		/// <summary>
		/// Returns without any request, leaving _filtrarEmpSuc unchanged and never calling
		/// callback, when either id is 0.
		/// </summary>
		void ObtenerConfiguracionEmpresaSucursal(int idEmpresa, int idSucursal, EventHandler callback = null)
		{
			if (idEmpresa == 0 || idSucursal == 0)
			{
				return;
			}

			var request = new VelleLio.Silverlight.Base.AjaxRequest
			{
				Uri = "CuentasPorCobrar/BuscarConfiguracionChequePosFechadosSL",
				Params = new Dictionary<string, object>
				{
					{ "iIdEmpresa", idEmpresa },
					{ "iIdSucursal", idSucursal }
				},
				AjaxResponse = (ssss, aaaa) =>
				{
					var serverResult = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), aaaa.Result);

					if (serverResult.success)
					{
						// The message is pipe-delimited and only its first field matters:
						// "True|..." sets the flag to true and any other first field sets it to
						// false; a failed result leaves the flag as it was.
						_filtrarEmpSuc = serverResult.message.Split('|')[0].ToLower() == "true";
					}

 					// The callback runs after every response, successful or not.
 					if (callback != null)
					{
						callback(null, new EventArgs());
					}
				}
			};
			request.Request();
		}

		void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
		{
			// Element 0 of sender is the 1-based row clicked; with 3 rows, clicking row 4, the
			// trailing entry row, does nothing, while clicking row 2 calls RemoveAt(1).
			var arreglo = (object[])sender;
			var fila = (int)arreglo[0];
			dynamic listado = this.gridDetalle.ObtenerListaDatos();
			if (listado.Count + 1 != fila)
			{
				if (listado == null)
				{
					listado = new SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle();
				}
				listado.RemoveAt(fila - 1);
				// The shortened list is assigned back as the grid source so the grid redraws, and
				// the toolbar is flagged as modified.
				gridDetalle.FuenteDatos = listado;
				PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
			}
		}

		void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
		{
			// The branch filter uses the connection's idEmpresa, then focus moves to the branch
			// combo once the reload finishes.
			this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.PaginaPrincipal._datosConexion.idEmpresa,
				(s, a) =>
				{
					cboSucursales.Foco();
				}, null, "0");
		}

		/// <summary>
		/// Runs after ctrlAP finds or navigates to a record; an Id of 0 is handled as a blank new
		/// record and any other Id as a stored one.
		/// </summary>
		void ctrlAP_ResultadoBusqueda(object sender, System.EventArgs e)
		{
			this.ctrlAP.TotalRegistros();
			// Rebinding the form to ctrlAP.Entidad keeps the two in step after navigation.
			this.LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad;
			// Configuration is requested again on each navigation, for the company and branch now
			// selected.
			this.ObtenerConfiguracionEmpresaSucursal(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
			if (((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Id == 0)
			{
				((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO { Id = this.PaginaPrincipal._datosConexion.idEmpresa };
				((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = this.PaginaPrincipal._datosConexion.idSucursal };
				this.lblNombreCliente.Text = "";
				this.txtFechaAplicaCheque.Fecha = DateTime.Today;
				this.txtFolio.Foco();
				this.gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle();
			}
			else
			{
				if (((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Cliente != null)
				{
					// The client name is shown only when the loaded record carries a client.
					this.lblNombreCliente.Text = ((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Cliente.Nombre;
				}
				// The grid shows the record's own detail list directly.
				gridDetalle.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.ChequePosfechado)ctrlAP.Entidad).Detalle;
			}
			this.ColocarTotales();
		}

		void ctrlAP_ResultadoEliminar(object sender, System.EventArgs e)
		{
			// After a delete the grid is emptied and the last remaining record is loaded by Folio.
			this.gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle();
			ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Ultimo, 0, "Folio", this.busy_salidas, (s, a) =>
				{
					this.busy_salidas.IsBusy = false; 
					this.txtFolio.Foco();
				});
		}

		#endregion Manejadores de Eventos

		#region Metodos

		private void ImprimirReporte()
		{
			// Only saved records, with Id above 0, can be printed; otherwise an error asks to save
			// first.
			if (((SuperADMINISTRADOR.UI.Core.ChequePosfechado)LayoutRoot_Fuente.DataContext).Id > 0)
			{
				this.busy_salidas.IsBusy = true;

				// The record id is posted to Ventas/GuardarParametrosChequePosfechado, and the
				// report viewer opens in the response handler without inspecting the response.
				var request = new VelleLio.Silverlight.Base.AjaxRequest
				{
					Uri   = "Ventas/GuardarParametrosChequePosfechado",
					Params = new Dictionary<string, object>
					{
						{ "idChequePosfechado", (((SuperADMINISTRADOR.UI.Core.ChequePosfechado)LayoutRoot_Fuente.DataContext).Id) }
					},

					AjaxResponse = (x, y) =>
					{
						VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
						this.busy_salidas.IsBusy = false;
						
					}
				};
				request.Request();
			}
			else
			{
				VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
					"Primero debe grabar.",
					VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
					VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
					null);
			}
		}

		private void ColocarTotales()
		{
			// Sums Abonar over the grid rows; with amounts 1234.5 and 250 the label reads "Total
			// Facturas:    1,484.50", formatted with the current culture's separators.
			SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle reng = gridDetalle.ObtenerListaDatos();
			if (reng == null)
			{
				// With no list the label shows a fixed zero; an empty list also yields 0.00
				// through Sum.
				this.lblTotales.Text = "Total Facturas:    0.00";
			}
			else
			{
				this.lblTotales.Text = string.Format("Total Facturas:    {0}", reng.Sum(P => P.Abonar).ToString("#,##0.00"));
			}
		}

		/// <summary>
		/// Guards the one-time setup in ChequesPosfechados_Loaded.
		/// </summary>
		private bool _cargo;
		/// <summary>
		/// Id of the resolved client, 0 when none; used by the client hyperlink.
		/// </summary>
		private int _idCliente;
		/// <summary>
		/// True while the F2 client search is open, which suppresses the LostFocus lookup.
		/// </summary>
		private bool _buscandoCliente;
		/// <summary>
		/// When true, invoice lookups send 0 instead of the selected company and branch ids.
		/// </summary>
		private bool _filtrarEmpSuc;

		private void BuscarChequePosfechadoPorFolio(EventHandler cb = null)
		{
			// An empty folio only shows the box's required-field text; an unchanged folio does
			// nothing at all, and in both cases cb is never called.
			if (!string.IsNullOrEmpty(txtFolio.Text))
			{
				if (txtFolio.Text != this.txtFolio.ValorAnterior.ToString())
				{
					busy_salidas.IsBusy = true;

					new VelleLio.Silverlight.Base.AjaxRequest
					{
						// Queries by folio within the selected company and branch.
						Uri = "Ventas/BuscarChequePosfechadoPorFolio",
						Params = new Dictionary<string, object>
						{
							{ "folio", txtFolio.Text },
							{ "idEmpresa", this.cboEmpresas.SelectedId },
							{ "idSucursal", this.cboSucursales.SelectedId }
						},

						AjaxResponse = (s, a) =>
						{
							this.busy_salidas.IsBusy = false;
							
							// An empty response means the folio is unused, so a new record is
							// started with that folio and ctrlAP shows its new marker.
							if (string.IsNullOrEmpty(a.Result))
							{
								// The typed folio is saved before rebinding and written back to
								// the box and to ValorAnterior, so it survives the new binding and
								// leaving the box again does not repeat the search.
								string folio = txtFolio.Text;
								this.ctrlAP.Entidad = new SuperADMINISTRADOR.UI.Core.ChequePosfechado
								{
									Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO { Id = this.PaginaPrincipal._datosConexion.idEmpresa },
									Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = this.PaginaPrincipal._datosConexion.idSucursal }
								};
								this.lblNombreCliente.Text = "";
								this._idCliente = 0;
								this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
								this.gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaChequePosfechadoDetalle();
								this.txtFolio.Text = folio;
								this.txtFolio.ValorAnterior = folio;
								this.txtFechaAplicaCheque.Fecha = DateTime.Today;
								this.txtCliente.Foco();
								this.ctrlAP.MostrarNuevo();
								this.ColocarTotales();
							}
							else
							{
								// A found record becomes ctrlAP.Entidad and the DataContext, its
								// Id becomes ctrlAP.IdAnterior, and its lines fill the grid.
								var entidad = (SuperADMINISTRADOR.UI.Core.ChequePosfechado)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ChequePosfechado), a.Result);
								this.ctrlAP.Entidad = entidad;
								this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
								this.ctrlAP.OcultarNuevo();
								this.ctrlAP.IdAnterior = entidad.Id;
								this.gridDetalle.FuenteDatos = entidad.Detalle;

								// _idCliente and the name label are taken from the loaded client
								// only when one is present.
								if (this.ChequeActual.Cliente != null)
								{
									_idCliente = this.ChequeActual.Cliente.Id;
									this.lblNombreCliente.Text = entidad.Cliente.Nombre;
								}
								this.txtCliente.Foco();
								this.ColocarTotales();
								// The optional callback runs only on this found-record path, after
								// totals are updated.
								if (cb != null)
								{
									cb(null, new EventArgs());
								}
							}
						}
					}.Request();
				}
			}
			else
			{
				VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
					this.txtFolio.TextoObligatorio,
					VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
					VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
					(s, a) => { this.txtFolio.Foco(); });
			}
		}

		/// <summary>
		/// Fetches an invoice by series and folio and fills the selected grid row; cancelled
		/// invoices and invoices with no balance are rejected and their edit is ended with
		/// TerminarEdicion(false).
		/// </summary>
		private void BuscarDatosFactura(string serie, long folio)
		{
			busy_salidas.IsBusy = true;

			new VelleLio.Silverlight.Base.AjaxRequest
			{
				Uri = "CuentasPorCobrar/BuscarDatosFacturaChequePagare",
				Params = new Dictionary<string, object>
					{
						{ "idEmp", (this._filtrarEmpSuc ? 0 : this.cboEmpresas.SelectedId) },
						{ "idSuc", (this._filtrarEmpSuc ? 0 : this.cboSucursales.SelectedId) },
						{ "serie", serie },
						{ "folio", folio }
					},
				AjaxResponse = (s, a) =>
				{
					busy_salidas.IsBusy = false;
					var serverResult = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);

					if (serverResult.success)
					{
						// The message is pipe-delimited: field 0 client id, 1 issue date, 2
						// non-empty when cancelled, 3 original amount, 4 balance; e.g. fields 17,
						// empty, 1200.00, 350.00 give IdCliente 17, original 1200.00 and balance
						// 350.00.
						string[] datos = serverResult.message.Split('|');
						if (!string.IsNullOrEmpty(datos[2]))
						{
							VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
								"La Factura se encuentra cancelada.",
								VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
								VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
								(ss, aa) => { ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(0); });
							gridDetalle.TerminarEdicion(false);
						}
						else if (decimal.Parse(datos[4]) == 0)
						{
							VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
								"La Factura no presenta saldo.",
								VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
								VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
								(ss, aa) => { ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(0); });
							gridDetalle.TerminarEdicion(false);
						}
						else
						{
							((SuperADMINISTRADOR.UI.Core.ChequePosfechadoDetalle)gridDetalle.ItemSeleccionado).IdCliente = int.Parse(datos[0]);
							gridDetalle.ObtenerControlColumna(2).Text = datos[1];
							((SuperADMINISTRADOR.UI.Core.ChequePosfechadoDetalle)gridDetalle.ItemSeleccionado).FechaEmision = Convert.ToDateTime(datos[1]);
							gridDetalle.ObtenerControlColumna(3).Text = datos[3];
							((SuperADMINISTRADOR.UI.Core.ChequePosfechadoDetalle)gridDetalle.ItemSeleccionado).ImporteOriginalFactura = decimal.Parse(datos[3]);
							gridDetalle.ObtenerControlColumna(4).Text = datos[4];
							((SuperADMINISTRADOR.UI.Core.ChequePosfechadoDetalle)gridDetalle.ItemSeleccionado).SaldoFactura = decimal.Parse(datos[4]);
							// Column 5 is prefilled with the full balance before focus moves
							// there.
							gridDetalle.ObtenerControlColumna(5).Text = datos[4];
							gridDetalle.ObtenerControlColumna(5).Foco(1);
						}
					}
					else
					{
						// A failed lookup shows the server's message and returns focus to the
						// folio cell, leaving the edit open.
						VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
							serverResult.message,
							VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
							VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Omision,
							(ss, aa) => { ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(0); });
					}
				}
			}.Request();
		}

		private void InicializarAP()
		{
			ctrlAP.Busy = this.busy_salidas;
			ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ChequePosfechado);
			ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaChequePosfechado);
			// These properties tell ctrlAP which entity and list types it handles and use Folio as
			// the key property, matching the "Folio" passed to ObtenerEntidad elsewhere.
			ctrlAP.ControlFoco = "cboVehiculo";
			ctrlAP.ControlClave = "";
			ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
			ctrlAP.PropiedadClave = "Folio";
			// ctrlAP's generic search opens the shared search dialog titled "Cheques Posfechados".
			ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => { SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "Cheques Posfechados", "", null, false, null, null, ""); };
			ctrlAP.ResultadoClaveSiguiente += (s, a) => { this.txtFolio.Foco(); };
			// Search and delete results are routed to the handlers that rebind the form and grid.
			ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
			ctrlAP.ResultadoEliminar += ctrlAP_ResultadoEliminar;
			ctrlAP.ControlValidarDuplicado = "";
		}

		private void ObtenerFolioCheque(EventHandler callback)
		{
			// No parsing happens here; the callback receives the raw response text as its sender,
			// which the caller turns into the folio with ToString.
			new VelleLio.Silverlight.Base.AjaxRequest
			{
				Uri = "Ventas/ObtenerFolioCheque",
				Params = new Dictionary<string, object>
				{
					{ "idEmpresa", this.cboEmpresas.SelectedId },
					{ "idSucursal", this.cboSucursales.SelectedId }
				},
				AjaxResponse = (s, a) =>
				{
					callback(a.Result, new EventArgs());
				}
			}.Request();
		}

		#endregion Metodos
	}
}
#pragma warning restore 1591
