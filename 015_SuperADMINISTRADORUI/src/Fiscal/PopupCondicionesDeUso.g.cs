#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Fiscal {
	
	
	public partial class PopupCondicionesDeUso : VelleLio.Silverlight.Controls.Popup {
		
		internal System.Windows.Controls.Grid LayoutRoot;
		
		internal VelleLio.Silverlight.Controls.Boton btnAceptar;
		
		private bool _contentLoaded;
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Fiscal/PopupCondicionesDeUso.xaml", System.UriKind.Relative));
			this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
			this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
		}
	}
}

#pragma warning restore 1591
