/*
 * Popup that binds the given ListaAgrupadoCantidad to grdDetalle once, in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Services;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupComprobanteTotalesCantidad : Popup
	{
		public PopupComprobanteTotalesCantidad(ListaAgrupadoCantidad detalle)
		{
			this.InitializeComponent();

			grdDetalle.FuenteDatos = detalle;
		}
	}
}
