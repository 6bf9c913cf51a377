using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using Lite;
using Lite.Elementos;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;


namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
	public partial class ctrlCatalogoLineasComisionesEsquemaParcial : Popup
	{
		
		internal System.Windows.Controls.BusyIndicator busy_comision_linea_esquema;
		
		internal System.Windows.Controls.Grid LayoutRoot_Fuente;
		
		internal VelleLio.Silverlight.Controls.ComboText cboClave;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtNombre;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtEnero;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtFebrero;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtMarzo;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtAbril;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtMayo;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtJunio;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtJulio;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtAgosto;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtSeptiembre;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtOctubre;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtNoviembre;
		
		internal VelleLio.Silverlight.Controls.CajaTexto txtDiciembre;
		
		internal VelleLio.Silverlight.Controls.BarraBotones bb;
		
		internal VelleLio.Silverlight.Controls.AdministradorPersistencia ctrlAP;
		
		private bool _contentLoaded;
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/Comisiones/ctrlCatalogoLineasComisionesEsqu" +
						"emaParcial.xaml", System.UriKind.Relative));
			this.busy_comision_linea_esquema = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_comision_linea_esquema")));
			this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
			this.cboClave = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboClave")));
			this.txtNombre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombre")));
			this.txtEnero = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtEnero")));
			this.txtFebrero = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFebrero")));
			this.txtMarzo = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtMarzo")));
			this.txtAbril = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtAbril")));
			this.txtMayo = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtMayo")));
			this.txtJunio = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtJunio")));
			this.txtJulio = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtJulio")));
			this.txtAgosto = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtAgosto")));
			this.txtSeptiembre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtSeptiembre")));
			this.txtOctubre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtOctubre")));
			this.txtNoviembre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNoviembre")));
			this.txtDiciembre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtDiciembre")));
			this.bb = ((VelleLio.Silverlight.Controls.BarraBotones)(this.FindName("bb")));
			this.ctrlAP = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("ctrlAP")));
		}
	}
}
