/*
 * Collects a company, branch, cashier and date, then asks the server to generate an authorization
 * key for a cash-register closing and shows that key in a text box. The constructor loads the XAML
 * and turns on the busy indicator, and the Loaded handler wires every event. The request manager's
 * FormComplete event ends that initial busy state and preselects the company passed to the
 * constructor. Picking a company reloads the branches filtered by that company, picking a branch
 * fetches its cashiers, and the generate button validates all four inputs before posting them.
 */
#pragma warning disable 1591

using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public class PopupAutorizacionCorteCaja : VelleLio.Silverlight.Controls.Popup
	{
		/// <summary>
		/// Company id given to the constructor; it is applied to cboEmpresa only when FormComplete
		/// fires, not during construction.
		/// </summary>
		private int _idEmpresa;
		internal System.Windows.Controls.BusyIndicator busy;
		internal System.Windows.Controls.Grid LayoutRoot_Fuente;
		internal VelleLio.Silverlight.Controls.ComboText cboCajero;
		internal VelleLio.Silverlight.Controls.ctrlFecha txtFechaCorte;
		internal VelleLio.Silverlight.Controls.Etiqueta linkEmpresa;
		internal VelleLio.Silverlight.Controls.Etiqueta linkSucursal;
		internal VelleLio.Silverlight.Controls.Etiqueta etiqueta1;
		internal VelleLio.Silverlight.Controls.Etiqueta etiqueta2;
		internal VelleLio.Silverlight.Controls.ComboText cboEmpresa;
		internal VelleLio.Silverlight.Controls.ComboText cboSucursal;
		internal VelleLio.Silverlight.Controls.Boton btnGenerar;
		internal VelleLio.Silverlight.Controls.CajaTexto txtClaveAutorizacion;
		private bool _contentLoaded;

		public PopupAutorizacionCorteCaja(int idEmpresa)
		{
			InitializeComponent();
			this._idEmpresa = idEmpresa;
			this.busy.IsBusy = true;
			this.Loaded += new System.Windows.RoutedEventHandler(this.PopupAutorizacionCorteCaja_Loaded);
		}

		private void PopupAutorizacionCorteCaja_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// This subscription is what clears the busy indicator set in the constructor; without
			// it the popup would stay busy after loading.
			this.PopupBase.RequestManager.FormComplete += new System.EventHandler(this.RequestManager_FormComplete);
			if (this.PopupBase != null)
			{
				this.PopupBase.AyudaPagina = "Ayuda02-07-3Ventas-AutorizarCorteCaja.htm";
			}
			this.btnGenerar.Boton_Click += new System.EventHandler(this.btnGenerar_Boton_Click);
			this.cboEmpresa.ElementoSeleccionado += delegate(object sm, System.EventArgs a)
			{
				this.busy.IsBusy = true;
				// The filter is built by concatenating the selected id, so company 5 yields
				// "entidad.Empresa.Id = 5"; the callback clears busy and moves focus to the branch
				// combo once its items arrive.
				this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId, delegate(object ss, System.EventArgs aa)
				{
					this.busy.IsBusy = false;
					this.cboSucursal.Foco(30);
				}, null, "0");
			};
			this.cboSucursal.ElementoSeleccionado += delegate(object s, System.EventArgs a)
			{
				// Each branch selection triggers a fresh cashier request, so the cashier list
				// always follows the current branch.
				this.RecargarCajeros();
			};
		}

		private void btnGenerar_Boton_Click(object sender, System.EventArgs e)
		{
			// Checks run in a fixed order (company, branch, cashier, date); the first one that
			// fails shows an alert whose callback refocuses that control, then returns so no
			// request is sent.
			if (this.cboEmpresa.SelectedId == 0)
			{
				VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una Empresa.", VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, delegate
				{
					this.cboEmpresa.Foco(50);
				}, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
				return;
			}
			if (this.cboSucursal.SelectedId == 0)
			{
				VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una Sucursal.", VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, delegate
				{
					this.cboSucursal.Foco(50);
				}, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
				return;
			}
			if (this.cboCajero.SelectedId == 0)
			{
				VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar un Cajero(a).", VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, delegate
				{
					this.cboCajero.Foco(50);
				}, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
				return;
			}
			if (string.IsNullOrEmpty(this.txtFechaCorte.Text))
			{
				VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la fecha.", VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, delegate
				{
					this.txtFechaCorte.Foco(50);
				}, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
				return;
			}
			this.busy.IsBusy = true;
			new VelleLio.Silverlight.Base.AjaxRequest
			{
				// Sends the three selected ids and the date formatted as two-digit day, two-digit
				// month and four-digit year joined by dashes.
				Uri = "Ventas/GenerarAutorizacionCorteCaja",
				Params = new Dictionary<string, object>
				{
					{
						"idEmpresa",
						this.cboEmpresa.SelectedId
					},
					{
						"idSucursal",
						this.cboSucursal.SelectedId
					},
					{
						"idCajero",
						this.cboCajero.SelectedId
					},
					{
						"fecha",
						this.txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy")
					}
				},
				AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
				{
					this.busy.IsBusy = false;
					// The reply is parsed as a ServerResult; on success its message is the
					// generated key, otherwise the same message is shown as an informational
					// alert.
					Core.ServerResult serverResult = (Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Core.ServerResult), a.Result);
					if (serverResult.success)
					{
						this.txtClaveAutorizacion.Text = serverResult.message;
						return;
					}
					VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(serverResult.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
				}
			}.Request(null, null);
		}

		private void RequestManager_FormComplete(object sender, System.EventArgs e)
		{
			this.busy.IsBusy = false;
			// Selecting the company here is expected to fire ElementoSeleccionado, which then
			// loads that company's branches.
			this.cboEmpresa.SelectedId = this._idEmpresa;
			this.cboEmpresa.Foco(10);
		}

		private void RecargarCajeros()
		{
			this.busy.IsBusy = true;
			// Emptying the cashier list before the request keeps a cashier from the previous
			// branch from being chosen while the new list loads.
			this.cboCajero.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
			new VelleLio.Silverlight.Base.AjaxRequest
			{
				Uri = "Ventas/ObtenerCajeros",
				Params = new Dictionary<string, object>
				{
					{
						"idsucursal",
						this.cboSucursal.SelectedId
					}
				},
				AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
				{
					this.busy.IsBusy = false;
					VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica listaConsultaGenerica = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), a.Result);
					this.cboCajero.ItemsSource = listaConsultaGenerica;
					// Focus moves to the cashier combo only after the new list has been assigned.
					this.cboCajero.Foco(0);
				}
			}.Request(null, null);
		}

		/// <summary>
		/// The _contentLoaded flag makes repeated calls do nothing; the first call loads the XAML
		/// and binds each named element to its field through FindName.
		/// </summary>
		public void InitializeComponent()
		{
			if (this._contentLoaded)
			{
				return;
			}
			this._contentLoaded = true;
			System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/PopupAutorizacionCorteCaja.xaml", System.UriKind.Relative));
			this.busy = (System.Windows.Controls.BusyIndicator)this.FindName("busy");
			this.LayoutRoot_Fuente = (System.Windows.Controls.Grid)this.FindName("LayoutRoot_Fuente");
			this.cboCajero = (VelleLio.Silverlight.Controls.ComboText)this.FindName("cboCajero");
			this.txtFechaCorte = (VelleLio.Silverlight.Controls.ctrlFecha)this.FindName("txtFechaCorte");
			this.linkEmpresa = (VelleLio.Silverlight.Controls.Etiqueta)this.FindName("linkEmpresa");
			this.linkSucursal = (VelleLio.Silverlight.Controls.Etiqueta)this.FindName("linkSucursal");
			this.etiqueta1 = (VelleLio.Silverlight.Controls.Etiqueta)this.FindName("etiqueta1");
			this.etiqueta2 = (VelleLio.Silverlight.Controls.Etiqueta)this.FindName("etiqueta2");
			this.cboEmpresa = (VelleLio.Silverlight.Controls.ComboText)this.FindName("cboEmpresa");
			this.cboSucursal = (VelleLio.Silverlight.Controls.ComboText)this.FindName("cboSucursal");
			this.btnGenerar = (VelleLio.Silverlight.Controls.Boton)this.FindName("btnGenerar");
			this.txtClaveAutorizacion = (VelleLio.Silverlight.Controls.CajaTexto)this.FindName("txtClaveAutorizacion");
		}
	}
}
