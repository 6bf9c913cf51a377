/*
 * Edits a comment passed in by the caller and hands the accepted text back through
 * CerrarComentarioTablero. Both buttons close the window. The Closed handler raises the event only
 * when Aceptar went through with non-empty text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
	public partial class PopupComentarioSalidaEntradaVehiculo : Popup
	{
		//atributos
		bool _esAceptar = false;
		string _comentario = "";
		long _idCompra;

		public event EventHandler CerrarComentarioTablero;

		public PopupComentarioSalidaEntradaVehiculo(string comentario)
		{
			InitializeComponent();
			this._comentario = comentario;
			this.Closed += new EventHandler(PopupComentarioTablero_Closed);
			this.Loaded += new RoutedEventHandler(PopupCalculoCostos_Loaded);
		}

		void PopupCalculoCostos_Loaded(object sender, RoutedEventArgs e)
		{
			txtComentario.Text = this._comentario;
			txtComentario.Foco(100);

			btnAceptar.Boton_Click += delegate(object s, EventArgs a)
			{
				this.CerrarVentana();
			};

			btnCancelar.Boton_Click += delegate(object s, EventArgs a) { this.Close(); };
		}

		/// <summary>
		/// Este método valida que se haya capturado el comentario antes de aceptar y cerrar la ventana.
		/// </summary>
		void CerrarVentana()
		{
			if (!string.IsNullOrEmpty(txtComentario.Text))
			{
				// This flag must be set before Close, because the Closed handler reads it to tell
				// acceptance from cancellation.
				this._esAceptar = true;
				this.Close();
			}
			else
			{
				// An empty box keeps the dialog open, and focus returns to the box once the alert
				// is dismissed.
				CajaAlerta.Mostrar("Debe Capturar el Comentario.", 
					                enumTipoAlerta.Error, 
					                enumTipoSecuenciaBotones.Ninguno, 
					                delegate(Object aa, EventArgs ee) {
						                txtComentario.Foco(1);
				                }, "");
			}
		}

		void PopupComentarioTablero_Closed(object sender, EventArgs e)
		{
			// The comment text is passed as the event's sender, not in its arguments, so listeners
			// must cast sender to string.
			if (this._esAceptar && this.CerrarComentarioTablero != null)
				this.CerrarComentarioTablero(txtComentario.Text, new EventArgs());
		}
	}
}
