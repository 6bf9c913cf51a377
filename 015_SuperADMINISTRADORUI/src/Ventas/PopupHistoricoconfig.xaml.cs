/*
 * Shows the sales configuration change log for one company and branch in a grid. One second after
 * construction it asks the server for the changes. If any come back, the grid shows them; if none
 * do, an error alert appears whose button handler closes the popup. Clicking a hyperlink cell
 * opens a configuration popup with that row's before or after value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas {
	public partial class PopupHistoricoconfig : VelleLio.Silverlight.Controls.Popup {
		public PopupHistoricoconfig(int idEmp, int idSuc) {
			this.InitializeComponent();
			gridDetalle.TipoEntidadCaptura = typeof(BitacoraConfiguracionVenta);
			gridDetalle.TipoEntidadCapturaLista = typeof(ListaBitacoraConfiguracionVenta);
			// The request runs only once, one second after construction, and uses the ids passed
			// to the constructor.
			VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (s, a) => {
				this.ObtenerCambios(idEmp, idSuc);
			});
			gridDetalle.HipervinculoCeldaClic += new EventHandler(gridDetalle_HipervinculoCeldaClic);
		}
		void gridDetalle_HipervinculoCeldaClic(object sender, EventArgs e) {
			// The sender is an object array holding the row index first and the column index
			// second.
			int renglon = (int)((object[])sender)[0];
			int col = (int)((object[])sender)[1];
			gridDetalle.SeleccionarRenglon(renglon);
			BitacoraConfiguracionVenta b = (BitacoraConfiguracionVenta)gridDetalle.ItemSeleccionado;
			// Column 2 opens the value before the change; any other hyperlink column opens the
			// value after it.
			if (col == 2) {
				PopupComprobanteConfiguracion pop = new PopupComprobanteConfiguracion(0, 0, "",true, b.Antes); pop.Show();
			}
			else {
				PopupComprobanteConfiguracion pop = new PopupComprobanteConfiguracion(0, 0, "", true, b.Despues); pop.Show();
			}
		}
		private void ObtenerCambios(int idEmp, int idSuc) {
			new AjaxRequest() {
				Uri = "Ventas/ObtenerCambiosVentas",
				Params = new Dictionary<String, Object>() { { "idEmp", idEmp}, { "idSuc", idSuc} },
				AjaxResponse = (s, a) => {
					ListaBitacoraConfiguracionVenta l = (ListaBitacoraConfiguracionVenta)JsonManager.ConvertJsonToObject(typeof(ListaBitacoraConfiguracionVenta), a.Result);
					// An empty list leaves the grid unbound and shows the alert instead.
					if (l.Count > 0) {
						gridDetalle.FuenteDatos = l;
					}
					else {
                        String mensaje = "No se encontró histórico.";
						enumTipoAlerta tipoAlerta = enumTipoAlerta.Error;
						enumTipoSecuenciaBotones tipoSecuenciabotones = enumTipoSecuenciaBotones.Aceptar_Cancelar;
						EventHandler onClick = delegate(object ss, EventArgs aa) {
							this.Close();
						};
						VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, tipoAlerta, tipoSecuenciabotones, onClick);
					}
				}
			}.Request();
		}
	}
}
