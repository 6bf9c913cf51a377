#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Inventario {
	
	
	public partial class PopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida : VelleLio.Silverlight.Controls.Popup {
		
		internal System.Windows.Controls.BusyIndicator busy_Articulo_Porcentajes;
		
		internal System.Windows.Controls.Grid LayoutRoot_Fuente;
		
		internal VelleLio.Silverlight.Controls.Fieldset fieldset1;
		
		internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
		
		internal VelleLio.Silverlight.Controls.BarraBotones bbPopupArticuloImpuestos;
		
		internal VelleLio.Silverlight.Controls.ComboText cboEmpresas;
		
		internal VelleLio.Silverlight.Controls.ComboText cboSucursales;
		
		internal VelleLio.Silverlight.Controls.ComboText cboCuentaInventarios;
		
		internal VelleLio.Silverlight.Controls.AdministradorPersistencia Pmanager;
		
		internal VelleLio.Silverlight.Controls.ctrlMensajeFoco ctrlMensajeFoco1;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo1;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo2;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo3;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo4;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo5;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo6;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo7;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo8;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo9;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo10;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo11;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtPorcentajePeriodo12;
		
		private bool _contentLoaded;
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Inventario/PopupCapturaPorcentajesSobreVentadeArtic" +
					"ulosParaCompraSugerida.xaml", System.UriKind.Relative));
			this.busy_Articulo_Porcentajes = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_Articulo_Porcentajes")));
			this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
			this.fieldset1 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset1")));
			this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
			this.bbPopupArticuloImpuestos = ((VelleLio.Silverlight.Controls.BarraBotones)(this.FindName("bbPopupArticuloImpuestos")));
			this.cboEmpresas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresas")));
			this.cboSucursales = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursales")));
			this.cboCuentaInventarios = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboCuentaInventarios")));
			this.Pmanager = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("Pmanager")));
			this.ctrlMensajeFoco1 = ((VelleLio.Silverlight.Controls.ctrlMensajeFoco)(this.FindName("ctrlMensajeFoco1")));
			this.txtPorcentajePeriodo1 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo1")));
			this.txtPorcentajePeriodo2 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo2")));
			this.txtPorcentajePeriodo3 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo3")));
			this.txtPorcentajePeriodo4 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo4")));
			this.txtPorcentajePeriodo5 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo5")));
			this.txtPorcentajePeriodo6 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo6")));
			this.txtPorcentajePeriodo7 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo7")));
			this.txtPorcentajePeriodo8 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo8")));
			this.txtPorcentajePeriodo9 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo9")));
			this.txtPorcentajePeriodo10 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo10")));
			this.txtPorcentajePeriodo11 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo11")));
			this.txtPorcentajePeriodo12 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajePeriodo12")));
		}
	}
}

#pragma warning restore 1591
