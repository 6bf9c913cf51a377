/*
 * Shows a popup where the user picks company, branch, voucher type, series and folio, then looks
 * up that sale through ServiciosVenta.BuscarVenta. If the sale can still be reissued, the popup
 * closes and hands it to CerroVentana listeners. The dropdowns depend on each other: FormComplete
 * preselects the company and loads its branches, a company change reloads the branches, and a
 * voucher change reloads the series filtered by company, branch and voucher. The search callback
 * and the Closed handler share _venta, which stays null unless a valid sale was found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupRefacturacion : Popup
	{
		/// <summary>
		/// Raised when the popup closes, with the found sale as sender, or null.
		/// </summary>
		public event EventHandler CerroVentana;
		private Int32 _idEmpresa;
		/// <summary>
		/// Set only by the search callback when the sale passes both checks, and reset to null on
		/// every rejection.
		/// </summary>
		private Venta _venta = null;

		//----------------------------------------------
		public PopupRefacturacion(Int32 idEmpresa)
		{
			InitializeComponent();
			_idEmpresa = idEmpresa;
			// Handlers are attached only once the control has loaded.
			this.Loaded += new RoutedEventHandler(PopupRefacturacion_Loaded);
		}

		//----------------------------------------------
		private void PopupRefacturacion_Loaded(object sender, RoutedEventArgs e)
		{
			this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
			this.cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
			this.cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
			this.btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
			this.Closed += new EventHandler(PopupRefacturacion_Closed);
			// Stays busy until the branch reload started by FormComplete finishes.
			this.busy.IsBusy = true;
		}

		//----------------------------------------------
		private void PopupRefacturacion_Closed(object sender, EventArgs e)
		{
			// Listeners get null as sender when the popup closes without a successful search.
			CerroVentana(_venta,new EventArgs());
		}

		//----------------------------------------------
		private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
		{
			busy.IsBusy = true;
			// The filter is built from the three selected ids: company 3, branch 5 and voucher 2
			// give "entidad.Empresa.Id = 3 and entidad.Sucursal.Id = 5 and
			// entidad.TipoComprobante.Id = 2".
			cboSerie.Recargar(
				String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}",
								cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), (s1, a1) =>
								{
									// Clears any previous series text so an old value can't pass
									// validation.
									this.cboSerie.Text = "";
									busy.IsBusy = false;
									this.cboSerie.Foco(1);
								}, null);
		}

		//----------------------------------------------
		private void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// Preselects the company given to the constructor before its branches are loaded.
			this.cboEmpresa.SelectedId = _idEmpresa;
			RecargarSucursales((s1, a1) => { busy.IsBusy = false; this.cboSucursal.Foco(20); });
		}

		//----------------------------------------------
		private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
		{
			RecargarSucursales((s1, a1) => { this.cboSucursal.Foco(20); });
		}

		//----------------------------------------------
		private void RecargarSucursales(EventHandler cb)
		{
			busy.IsBusy = true;
			// Series and folio depend on the previous company or branch, so they are emptied
			// before the branches reload.
			cboSerie.ItemsSource = new ListaConsultaGenerica();
			txtFolio.Text = "";
			this.cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (s1, a1) =>
			{
				busy.IsBusy = false;
				// The callback is optional and runs only after busy is cleared.
				if (cb != null)
					cb(null, new EventArgs());
			}, null);
		}

		//----------------------------------------------
		private void btnBuscar_Boton_Click(object sender, EventArgs e)
		{
			// Fields are checked in screen order, and the first missing one shows an alert and
			// gets focus.
			if (cboEmpresa.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Empresa", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton, (s1, a1) => cboEmpresa.Foco(10));
				return;
			}
			if (cboSucursal.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Sucursal", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton, (s1, a1) => cboSucursal.Foco(10));
				return;
			}
			if (cboComprobante.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar el Comprobante", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton, (s1, a1) => cboComprobante.Foco(10));
				return;
			}
			if (String.IsNullOrEmpty(cboSerie.Text))
			{
				CajaAlerta.Mostrar("Debe de indicar la Serie", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton, (s1, a1) => cboSerie.Foco(10));
				return;
			}
			if (String.IsNullOrEmpty(txtFolio.Text))
			{
				CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura a refacturar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton, (s1, a1) => txtFolio.Foco(10));
				return;
			}
			// A folio of zero is rejected with the same message as an empty one.
			if (long.Parse(txtFolio.Text) == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura a refacturar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton, (s1, a1) => txtFolio.Foco(10));
				return;
			}

			// The lookup is asynchronous, and the callback gets the sale as s1, or null when none
			// matches.
			ServiciosVenta.BuscarVenta(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, long.Parse(txtFolio.Text), (s1, a1) =>
				{
					if (s1!=null)
					{
						Venta temp = (Venta)s1;
						// Any cancellation date marks the invoice as cancelled.
						if (temp.FechaCancelacion != null) //verifica que no este cancelada
						{
							CajaAlerta.Mostrar("La factura se encuentra cancelada.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton);
							_venta = null;
							return;
						}
						// An invoice counts as already reissued only when the flag is set and the
						// reference is non-empty.
						if (temp.EsRefacturacion && !String.IsNullOrEmpty(temp.SerieFolioRefacturadoEn)) //verifica que no este ya refacturada
						{
							CajaAlerta.Mostrar("La factura se encuentra refacturada en " + temp.SerieFolioRefacturadoEn, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton);
							_venta = null;
							return;
						}

						_venta = temp;
						// Closing raises Closed, which passes this sale on through CerroVentana.
						this.Close();
					}
					else
					{
						_venta = null;
						CajaAlerta.Mostrar("No existe la factura indicada.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.UnBoton);
					}
				});
		}
	}
}
