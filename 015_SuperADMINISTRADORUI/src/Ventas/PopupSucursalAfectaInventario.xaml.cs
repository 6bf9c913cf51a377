//Archivo de Clase para Popup de PopupSucursalAfectaInventario


using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupSucursalAfectaInventario : Popup
	{
		/// <summary>
		/// The branch preselected in the combo once the form's requests complete.
		/// </summary>
		private		int _idSucursalBase;
		private		bool	_esAceptar=false;
		public event EventHandler CerroVentana;

		public PopupSucursalAfectaInventario(int idSucursalBase)
		{
			InitializeComponent();
			_idSucursalBase=idSucursalBase;
			Loaded += new RoutedEventHandler(PopupSucursalAfectaInventario_Loaded);
		}
		#region Eventos

		void PopupSucursalAfectaInventario_Loaded(object sender, RoutedEventArgs e)
		{
			// Set here and cleared in RequestManager_FormComplete, so the combo is blocked until
			// its data is ready.
			busy_suc_afecta.IsBusy = true;
			btnCancelar.Boton_Click+=delegate{
				Close();
			};
			// There is no validation, so the reported id is whatever the combo holds, by default
			// the base branch.
			btnAceptar.Boton_Click+=delegate
			                        	{
			                        		_esAceptar=true;
			                        		Close();
			                        	};
			
			PopupBase.RequestManager.FormComplete+=new EventHandler(RequestManager_FormComplete);
			Closed+=new EventHandler(PopupSucursalAfectaInventario_Closed);
		}

		void PopupSucursalAfectaInventario_Closed(object sender, EventArgs e)
		{
			// The sender is an object array of the accept flag and the selected branch id.
			CerroVentana(new object[]{_esAceptar,cboSucursal.SelectedId},new EventArgs());
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			busy_suc_afecta.IsBusy=false;
			// Assigned only after loading completes, so the id can match an item in the combo.
			cboSucursal.SelectedId = _idSucursalBase;
			cboSucursal.Foco(200);
		}
		#endregion
	}
}
