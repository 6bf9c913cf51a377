/*
 * Popup that collects customs data: a pedimento number and, if enabled, serial numbers. On load it
 * fetches the pedimento list under a busy indicator, then restores the values passed in. Accept or
 * Cancel records the choice and closes. Closed then raises CerrarInformacion with the two texts,
 * or with a null sender after Cancel.
 */
using System;
using System.Windows;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupComprobanteInformacionAduanera : Popup
	{
		private bool _manejaInfoAduanera;
		private bool _manejaSerie;
		/// <summary>
		/// Set by the two buttons just before Close. The Closed handler reads it to decide what to
		/// report.
		/// </summary>
		private bool _esAceptar;
		private string _series;
		private string _numeroPedimento;

		public PopupComprobanteInformacionAduanera(bool manejaInfoAduanera, bool manejaSeries, string series = "", string numeroPedimento = "")
		{
			InitializeComponent();

			_manejaInfoAduanera = manejaInfoAduanera;
			_manejaSerie = manejaSeries;
			_series = series;
			_numeroPedimento = numeroPedimento;

			Closed += PopupComprobanteInformacionAdicional_Closed;
			// A completed request anywhere in RequestManager applies the control visibility again.
			RequestManager.FormComplete += RequestManager_FormComplete;
			btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; Close(); };
			btnCancelar.Boton_Click += (s, a) => { _esAceptar = false; Close(); };
			Loaded += PopupComprobanteInformacionAduanera_Loaded;
			Navegacion.AsignarNavegacion(busy_comprobante_informacion_aduanal, null);
		}

		void PopupComprobanteInformacionAduanera_Loaded(object sender, RoutedEventArgs e)
		{
			// Fields are filled in the callback, once the pedimento list has arrived, so the
			// restored text is not overwritten by the load.
			txtNumeroPedimento.ObtenerPedimentos((s, a) =>
			{
				busy_comprobante_informacion_aduanal.IsBusy = false;

				OcultarControles();
				txtNumeroPedimento.Text = _numeroPedimento;
				txtNumeroPedimento.Foco(100);
			});
			busy_comprobante_informacion_aduanal.IsBusy = true;
		}

		 public event EventHandler CerrarInformacion;

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			OcultarControles();
		}

		void PopupComprobanteInformacionAdicional_Closed(object sender, EventArgs e)
		{
			// After Accept, the sender is an object array: index 0 holds the serial numbers and
			// index 1 the pedimento. After Cancel, or any other close, the sender is null.
			if (_esAceptar)
			{
				if (CerrarInformacion != null)
					CerrarInformacion(new object[] { txtNumerosSeries.Text, txtNumeroPedimento.Text }, new EventArgs());
			}
			else
			{
				if (CerrarInformacion != null)
					CerrarInformacion(null, new EventArgs());
			}
		}

		private void ColocarNumeroProgresivo()
		{

		}

		private void CargarSeleccion()
		{

		}

		private void ObtenerEjercicios(EventHandler cb)
		{
		}

		private void ObtenerPatentes(EventHandler cb)
		{
		}

		/// <summary>
		/// May run more than once, from the load callback and from FormComplete. Each run sets the
		/// same state again.
		/// </summary>
		private void OcultarControles()
		{
			if (!_manejaInfoAduanera)
				txtNumerosSeries.Foco(250);

			// With series support, the box is refilled from _series each time this runs. Without
			// it, the box is collapsed and sends back whatever text it holds.
			if (!_manejaSerie)
				txtNumerosSeries.Visibility = Visibility.Collapsed;
			else
				txtNumerosSeries.Text = _series;
		}
	}
}
