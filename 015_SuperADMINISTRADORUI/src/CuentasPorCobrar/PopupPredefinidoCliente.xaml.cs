/*
 * Lets the user pick a company and branch, loads the client defaults stored for that pair from the
 * server, binds them to the form and saves them back. When the form finishes loading, a company
 * list with exactly one entry is selected automatically. That reloads the branches filtered by the
 * company, and a lone branch is likewise selected and its configuration fetched. Otherwise focus
 * moves to the combo the user must choose from. Accepting posts every bound field plus the
 * selected ids and closes the popup when the server replies.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class PopupPredefinidoCliente : Popup
    {
		public PopupPredefinidoCliente()
		{
			InitializeComponent();
			this.Loaded += PopupPredefinidoCliente_Loaded;
		}

		void PopupPredefinidoCliente_Loaded(object sender, RoutedEventArgs e)
		{
			// Form completion starts the auto-selection chain in RequestManager_FormComplete.
			base.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
			btnCancelar.Boton_Click += delegate
			{
				Close();
			};

			txtCuentaContable.OnControlAdelante += delegate
			{
				btnAceptar.Foco(1);
			};

			btnAceptar.Boton_Click += btnAceptar_Boton_Click;
			// Choosing a branch by hand fetches the configuration for the current company and
			// branch pair.
			cboSucursales.ElementoSeleccionado += delegate
			{
				ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
			};

			cboEmpresas.ElementoSeleccionado += delegate
			{
				// The branch list is reloaded first, and the callback runs after the reload so
				// ItemsSource holds the new company's branches before the count is checked.
				RecargarSucursales(delegate
					{
						var sucursales = (ListaConsultaGenerica)cboSucursales.ItemsSource;
						if (sucursales.Count == 1)
						{
							cboSucursales.SelectedId = sucursales[0].Id;
							ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
						}
						else
						{
							cboSucursales.Foco(100);
						}
					});
			};

		}

		private void btnAceptar_Boton_Click(object sender, EventArgs e)
		{
			busy_config.IsBusy = true;
			// The DataContext is set by ObtenerConfiguracion, so saving relies on a configuration
			// having been loaded first.
			PredefinidoCliente nuevoPredef = (PredefinidoCliente)LayoutRoot_Fuente.DataContext;
			new AjaxRequest
			{
				Uri = "CuentasPorCobrar/GuardarConfiguracionesPredefinidoCliente",
				Params = new Dictionary<string, Object>
				{
					{"id",nuevoPredef.Id},
					{"idEmpresa",cboEmpresas.SelectedId},
					{"idSucursal",cboSucursales.SelectedId},
					{"IdClase", nuevoPredef.IdClase},
					{"IdTipo", nuevoPredef.IdTipo},
					{"IdRegion", nuevoPredef.IdRegion},
					{"IdGrupo", nuevoPredef.IdGrupo},
					{"IdLista1", nuevoPredef.IdLista1},
					{"IdLista2", nuevoPredef.IdLista2},
					{"IdTotalesReportes", nuevoPredef.IdTotalesReportes},
					{"IdMoneda", nuevoPredef.IdMoneda},
					{"IdCondicionPago", nuevoPredef.IdCondicionPago},
					{"IdMetodoPago", nuevoPredef.IdMetodoPago},
					{"IdTipoEntrega", nuevoPredef.IdTipoEntrega},
					{"IdConducto", nuevoPredef.IdConducto},
					{"IdVendedor1", nuevoPredef.IdVendedor1},
					{"IdVendedor2", nuevoPredef.IdVendedor2},
					{"CuentaContable", nuevoPredef.CuentaContable},
					{"IdUsoCFDI", nuevoPredef.IdUsoCFDI},
					{"Descuento", nuevoPredef.Descuento},
				},
				AjaxResponse = (o, a) =>
				{
					Close();
				}
			}.Request();
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// This reads the company list despite the variable name. For example, one company with
			// three branches selects the company, reloads its branches and then focuses the branch
			// combo.
			var sucursales = (ListaConsultaGenerica)cboEmpresas.ItemsSource;
			if (sucursales.Count == 1)
			{
				cboEmpresas.SelectedId = sucursales[0].Id;
                EventHandler cb = delegate
                    {
                        var sucsursales = (ListaConsultaGenerica)cboSucursales.ItemsSource;
                        if (sucsursales.Count == 1)
                        {
                            cboSucursales.SelectedId = sucsursales[0].Id;
                            ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                        }
                        else
                        {
                            cboSucursales.Foco(100);
                        }
                    };
				RecargarSucursales(cb);
			}
			else
				cboEmpresas.Foco(100);
		}

		private void RecargarSucursales(EventHandler cb)
		{
			// The filter is built by concatenating the selected company id, so id 7 gives
			// "entidad.Empresa.Id = 7".
			cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, cb, null);
		}

		private void ObtenerConfiguracion(int idEmpresa, int idSucursal)
		{
			busy_config.IsBusy = true;
			new AjaxRequest
			{
				Uri = "CuentasPorCobrar/ObtenerConfiguracionesPredefinidoCliente",
				Params = new Dictionary<string, Object>
				{
					{ "idEmpresa", idEmpresa },
					{ "idSucursal", idSucursal }
				},
				AjaxResponse = (o, a) =>
				{
					busy_config.IsBusy = false;
					PredefinidoCliente nuevoPredef = null;
					// An empty result means no defaults are saved for the pair, so a new object
					// carrying only the selected ids is bound and its other fields keep their
					// defaults.
					if (string.IsNullOrEmpty(a.Result))
					{
						nuevoPredef = new PredefinidoCliente
						{
							IdEmpresa = cboEmpresas.SelectedId,
							IdSucursal = cboSucursales.SelectedId
						};
					}
					else
					{
						nuevoPredef = (PredefinidoCliente)JsonManager.ConvertJsonToObject(typeof(PredefinidoCliente), a.Result);
					}

					LayoutRoot_Fuente.DataContext = nuevoPredef;
					// After binding, focus goes to the first editable field so the user can start
					// filling the form.
					cboClase.Foco(1);
				}
			}.Request();
		}

	}
}
