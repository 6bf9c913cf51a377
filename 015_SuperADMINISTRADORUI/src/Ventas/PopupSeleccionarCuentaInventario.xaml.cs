//Archivo de Clase para Popup de PopupSeleccionarCuentaInventario


using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupSeleccionarCuentaInventario : Popup
	{
		/// <summary>
		/// Becomes true only when Aceptar passes both checks below; it is the first element sent to
		/// CerroVentana, so closing by Cancelar or any other way reports false.
		/// </summary>
		private	bool	_esAceptar=false;
		public event EventHandler CerroVentana;
		/// <summary>
		/// When true, both combos are reloaded with a TipoOrigenDestino filter once the form
		/// completes; when false, the combos are used as loaded and only the busy indicator is
		/// cleared.
		/// </summary>
		private bool _cargarCuentasInveSegunTipo=false;
		public PopupSeleccionarCuentaInventario(bool cargarCuentasInveSegunTipo)
		{
			InitializeComponent();
			// The busy indicator stays on until RequestManager_FormComplete turns it off.
			busy.IsBusy=true;
			_cargarCuentasInveSegunTipo=cargarCuentasInveSegunTipo;
			Loaded += new System.Windows.RoutedEventHandler(PopupSeleccionarCuentaInventario_Loaded);
		}

		void PopupSeleccionarCuentaInventario_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			Closed+=new EventHandler(PopupSeleccionarCuentaInventario_Closed);
			btnCancelar.Boton_Click+=delegate{
				Close();
			};

			btnAceptar.Boton_Click += delegate
										  {
			                              	// A SelectedId of 0 means nothing is chosen; the
			                              	// alert's callback moves focus to the empty combo, and
			                              	// the return keeps the popup open.
			                              	if(cboOrigen.SelectedId==0)
			                              	{
			                              		CajaAlerta.Mostrar("Debe de indicar una Cuenta Origen.",enumTipoAlerta.Informacion,enumTipoSecuenciaBotones.NoSi,delegate(object ss, EventArgs aa) {cboOrigen.Foco(100);});
			                              		return;
			                              	}
											if (cboDestino.SelectedId == 0)
											{
												CajaAlerta.Mostrar("Debe de indicar una Cuenta Destino.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.NoSi, delegate(object ss, EventArgs aa) { cboDestino.Foco(100); });
                                                return;
											}
                                            _esAceptar=true;
											Close();
			                          	  };
			PopupBase.RequestManager.FormComplete+=new EventHandler(RequestManager_FormComplete);
			// This check runs whenever a destination is picked; if it matches the origin, the
			// alert callback clears the destination back to 0.
			cboDestino.ElementoSeleccionado+=delegate
			                                 	{
			                                 		if(cboDestino.SelectedId==cboOrigen.SelectedId)
			                                 		{
			                                 			CajaAlerta.Mostrar("Debe de indicar una Cuenta diferente.",enumTipoAlerta.Informacion,enumTipoSecuenciaBotones.NoSi,delegate(object ss, EventArgs aa) {cboDestino.SelectedId=0;cboDestino.Foco(100);});
			                                 		}
			                                 	};
		}

		void PopupSeleccionarCuentaInventario_Closed(object sender, EventArgs e)
		{
			// The names stay empty unless the matching id is above 0, so SelectedItem is read only
			// when an account is chosen.
			string nombreOrigen = "";
			string nombreDestino = "";
			if (cboOrigen.SelectedId > 0)
			{
				nombreOrigen = cboOrigen.SelectedItem.Nombre;
			}
			if (cboDestino.SelectedId > 0)
			{
				nombreDestino = cboDestino.SelectedItem.Nombre;
			}
			// The sender is an object array in this order: accept flag, origin id, destination id,
			// origin name, destination name.
			CerroVentana(new object[] {_esAceptar, cboOrigen.SelectedId, cboDestino.SelectedId, nombreOrigen, nombreDestino}, new EventArgs());
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			if(_cargarCuentasInveSegunTipo)
			{
				// Origin is filtered to type 1 and destination to type 2; the destination reload
				// starts in the origin's callback, and busy clears without waiting for it to
				// finish.
				cboOrigen.Recargar("entidad.TipoOrigenDestino = 1",delegate(object s, EventArgs a)
				{cboDestino.Recargar("entidad.TipoOrigenDestino = 2", delegate(object ss, EventArgs aa) {}, null, "0");
					busy.IsBusy = false;cboOrigen.Foco(200);
				},null,"0");
			}
			else
			{
				busy.IsBusy = false;cboOrigen.Foco(200);
			}
		}
	}
}
