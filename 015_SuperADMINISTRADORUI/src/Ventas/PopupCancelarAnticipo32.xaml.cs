/*
 * Popup opened with the identifiers of a sale (id, series, folio, customer). Once loaded, it puts
 * focus on the cancellation-date field and wires the cancel button. That button closes the popup
 * and then raises CerroVentana.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupCancelarAnticipo32 : Popup
	{
		int _idCliente = 0;
		long _folio = 0, _idVenta = 0;
		/// <summary>
		/// Declared with new, so this event hides any inherited member named CerroVentana.
		/// Subscribers must attach through this class's type to be notified.
		/// </summary>
		public new event EventHandler CerroVentana;

		public PopupCancelarAnticipo32(long idVenta, string serie, long folio, int idCliente)
		{
			InitializeComponent();

			_idVenta = idVenta;
			_serie = serie;
			_folio = folio;
			_idCliente = idCliente;
			Loaded += new RoutedEventHandler(PopupCancelarAnticipo32_Loaded);
		}

		private string _serie = "";
		void PopupCancelarAnticipo32_Loaded(object sender, RoutedEventArgs e)
		{
			// The button is wired in Loaded, so its click does nothing before the popup has
			// loaded.
			btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
			txtFechaCancelacion.Foco(100);
		}

		void btnCancelar_Boton_Click(object sender, EventArgs e)
		{
			// The popup closes before CerroVentana is raised. Handlers run after it is already
			// closed and receive a null sender.
			Close();
			if (CerroVentana != null)
				CerroVentana(null, new EventArgs());
		}
	}
}
