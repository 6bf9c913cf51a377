/*
 * Popup that lets the user name a new accounting account under a parent and saves it through
 * ServiciosCuentaContable. The account passed in becomes the form's DataContext on first load.
 * Aceptar saves it, while Cancelar raises Cancelo and closes. The save callback reports the
 * outcome through AceptoCuenta or CuentaExistente and then closes the popup.
 */
#region libreria
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.Navigation;
#endregion
namespace SuperADMINISTRADOR.UI.Contabilidad
{
	public partial class PopupAltaCuentaContable : Popup
	{
		private CuentaContable _cuentaContable;
		bool _loaded;
		/// <summary>
		/// True while a save is in flight; further Aceptar clicks are ignored until the callback
		/// resets it.
		/// </summary>
		bool _guardando;
		public event EventHandler AceptoCuenta;
		public event EventHandler Cancelo;
		public event EventHandler CuentaExistente;

		public PopupAltaCuentaContable(CuentaContable cuentaContable)
		{
			InitializeComponent();
			_cuentaContable = cuentaContable; // donde se esta agregando la cuenta
			Loaded += new RoutedEventHandler(PopupAltaCuentaContable_Loaded);
			_loaded = false;
			_guardando = false;
			btnAceptar.Boton_Click += delegate(object s, EventArgs a) {
				MetodoGuardar();
			};
			btnCancelar.Boton_Click += delegate(object s, EventArgs a) {
				if(Cancelo != null) { Cancelo(this, new EventArgs()); }
				this.Close();
			};
		}
		void PopupAltaCuentaContable_Loaded(object sender, RoutedEventArgs e) {
			// Loaded can fire more than once, so binding and focus are applied only the first
			// time.
			if(!_loaded) {
				LayoutRoot_Fuente.DataContext = _cuentaContable;
				// Requires the account to have a Padre, otherwise this line throws.
				lblLineaPadre.Text = String.Format("{0} {1}", _cuentaContable.Padre.LineaImpresion, _cuentaContable.Padre.Nombre);
				txtNombre.Foco(100);
				_loaded = true;
			}
		}
		private void MetodoGuardar() {
			if(!_guardando) {
				_guardando = true;
				busy.IsBusy = true;
				var model = (CuentaContable)LayoutRoot_Fuente.DataContext;
				ServiciosCuentaContable.GuardarActualizarCuentaContable(model,delegate(object  sender, EventArgs args){
					_guardando = false;
					busy.IsBusy = false;
					// A non-null sender is forwarded to AceptoCuenta, while a null sender raises
					// CuentaExistente instead; the popup closes in both cases.
					if(sender!=null) {
						if(AceptoCuenta != null) { AceptoCuenta(sender, new EventArgs()); }
					} else if(CuentaExistente != null) { CuentaExistente(null, new EventArgs());}
					this.Close();
				});
			}
		}
	}
}
