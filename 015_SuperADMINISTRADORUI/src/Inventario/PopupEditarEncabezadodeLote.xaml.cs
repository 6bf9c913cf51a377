/*
 * Edits a lot header (lot number, expiry date and notes) in a dialog and hands the result back
 * through CerroVentana. The constructor stores the starting values and shows the busy indicator,
 * and Loaded copies the values into the controls and hides it again. Accept sets a flag and
 * closes, while Cancel just closes. The Closed handler checks that flag to decide whether
 * listeners get the edited values or a null sender.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class PopupEditarEncabezadodeLote : Popup
	{
		#region Propiedades

		/// <summary>
		/// Set only by the Accept button. The Closed handler reads it to choose between sending the
		/// edited values and sending null.
		/// </summary>
		bool _esAceptar = false;

		long _idLote = 0;
		string _loteNumero = "";
		string _observaciones = "";
		DateTime? _fechaCaducidad = null;

		#endregion

		#region Eventos

		public event EventHandler CerroVentana;

		#endregion

		#region Constructor/Destructor

		public PopupEditarEncabezadodeLote(long idLote, string lote, DateTime? fechaCaducidad, string observaciones)
		{
		    InitializeComponent();
            
            this._idLote = idLote;
            this._loteNumero = lote;
            this._fechaCaducidad = fechaCaducidad;
            this._observaciones = observaciones;
			// The controls are filled later, in Inicializar on Loaded. Until then the busy
			// indicator turned on below stays visible.
			this.Loaded += new RoutedEventHandler(PopupEditarEncabezadodeLote_Loaded);
			this.Closed += new EventHandler(PopupEditarEncabezadodeLote_Closed);
			btnCancelar.Boton_Click += new EventHandler(delegate(object s, EventArgs a)
			{
				this.Close();
			});
			btnAceptar.Boton_Click += new EventHandler(delegate(object s, EventArgs a)
			{
				// This has to be set before Close, because Close raises Closed, which reads the
				// flag.
				_esAceptar = true;
				this.Close();
			});

			busy_editar_mcxc.IsBusy = true;
		}

		void PopupEditarEncabezadodeLote_Closed(object sender, EventArgs e)
		{
			
			if (CerroVentana != null)
			{
				if (_esAceptar == true)
				{
                    // The sender is an object[] holding the lot number, the date text and the
                    // notes, in that order. Listeners must cast it and read it by index.
                    CerroVentana.Invoke(new object[] { txtNumeroLote.Text, dfFechaCaducidad.Fecha.ToString(), txtObservaciones.Text }, new EventArgs());
				}
				else
				{
					// A null sender tells listeners the dialog was cancelled.
					CerroVentana.Invoke(null, new EventArgs());
				}
			}
		}

		void PopupEditarEncabezadodeLote_Loaded(object sender, RoutedEventArgs e)
		{
			Inicializar();
		}
        
        #endregion

        void Inicializar()
        {
            dfFechaCaducidad.Fecha = this._fechaCaducidad;
            txtNumeroLote.Text = this._loteNumero;
            txtObservaciones.Text = this._observaciones;
            busy_editar_mcxc.IsBusy = false;
            this.txtNumeroLote.Foco();
        }

	}
}
