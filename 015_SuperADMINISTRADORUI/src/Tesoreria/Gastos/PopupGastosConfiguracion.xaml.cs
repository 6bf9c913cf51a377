/*
 * Edits the expense settings of one company and branch in a popup. When the popup loads, it fills
 * the rate combo. After the request manager raises FormComplete, it fetches the saved settings and
 * copies each one into the child control whose PropiedadFiltroReporte value equals the setting's
 * field name. On accept, it reads every tagged control in the same cached list as a string and
 * posts them all as JSON, then closes when the server answers. Closing raises CerroPopup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;
namespace SuperADMINISTRADOR.UI.Tesoreria.Gastos
{
	public partial class PopupGastosConfiguracion : Popup
	{
		/// <summary>
		/// Makes sure the FormComplete handler is attached only on the first Loaded, so later loads
		/// don't trigger the fetch again.
		/// </summary>
		private bool _cargo;
		private int _idEmpresa;
		private int _idSucursal;
		/// <summary>
		/// Cache of the descendants of the busy indicator's content. It is filled during loading,
		/// either by AsignarValorControl or by the empty-response branch. GrabarConfiguracion saves
		/// only the controls listed here.
		/// </summary>
		private List<object> _listaHijos = new List<object>();
		public event EventHandler CerroPopup;
		public PopupGastosConfiguracion(int idEmpresa,int idSucursal)
		{
			InitializeComponent();
			_idEmpresa = idEmpresa;
			_idSucursal = idSucursal;
			Loaded += PopupComprobanteConfiguracion_Loaded;
			btnCancelar.Boton_Click += delegate
			{
				Close();
			};
			btnAceptar.Boton_Click += delegate
			{
				GrabarConfiguracion();
			};
		}
		private void PopupComprobanteConfiguracion_Loaded(object sender,RoutedEventArgs e)
		{
			Closed += PopupGastosConfiguracion_Closed;
			CargarCombo();
			if (!_cargo) {
				PopupBase.RequestManager.FormComplete += delegate
				{
					ObtenerConfiguracionPorEmpresaSucursal();
				};
				_cargo = true;
			}
		}
		private void PopupGastosConfiguracion_Closed(object sender,EventArgs e)
		{
			// Passes an empty string as the sender.
			CerroPopup(string.Empty,new EventArgs());
		}
		/// <summary>
		/// Offers three fixed rate choices. ComboText stores the Id, so choosing "E" is saved as
		/// "3" and loaded back through SelectedId.
		/// </summary>
		private void CargarCombo()
		{
			ListaConsultaGenerica listaTas = new ListaConsultaGenerica();
			listaTas.Add(new ConsultaGenerica{Id = 1,Clave = "16",Nombre = "16",ClaveNombre = "16"});
			listaTas.Add(new ConsultaGenerica{Id = 2,Clave = "0",Nombre = "0",ClaveNombre = "0"});
			listaTas.Add(new ConsultaGenerica{Id = 3,Clave = "E",Nombre = "E",ClaveNombre = "E"});
			cboTipoTasa.ItemsSource = listaTas;
		}
		private void GrabarConfiguracion()
		{
			busy_configuracion_emision.IsBusy = true;
			ListaConfiguracionGlobal configuraciones = new ListaConfiguracionGlobal();
			foreach (UIElement control in _listaHijos) {
				// Skips any control that has no PropiedadFiltroReporte property or whose value is
				// null. The property's string value becomes the setting's Campo.
				if (control.GetType().GetProperty("PropiedadFiltroReporte") != null && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control,null) != null) {
					string valor = string.Empty;
					if (control.GetType().Equals(typeof(CajaCheck))) {
						// Saves the check state in lowercase, as "true" or "false", which
						// bool.Parse accepts when the value is loaded back.
						valor = ((CajaCheck)control).IsChecked.ToString().ToLower();
					}
					else if (control.GetType().Equals(typeof(CajaTexto))) {
						valor = ((CajaTexto)control).Text;
					}
					else if (control.GetType().Equals(typeof(ComboText))) {
						valor = ((ComboText)control).SelectedId.ToString();
					}
					else if (control.GetType().Equals(typeof(ctrlEditorHTML))) {
						valor = ((ctrlEditorHTML)control).HTML;
						if (!string.IsNullOrEmpty(valor)) {
							valor = Tools.ReemplazarCaracteres(valor);
						}
					}
					else if (control.GetType().Equals(typeof(ctrlGrid))) {
						// A grid is saved with an empty value, and loading skips it.
						valor = "";
					}
					else if (control.GetType().Equals(typeof(ctrlFecha))) {
						// Leaves the value empty when no date is chosen. A chosen date of 5 March
						// 2024 is saved as "05-03-2024".
						DateTime? fecha = ((ctrlFecha)control).Fecha;
						if (fecha.HasValue) {
							valor = ((ctrlFecha)control).Fecha.Value.ToString("dd-MM-yyyy");
						}
					}
					configuraciones.Add(new ConfiguracionGlobal{Campo = control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control,null).
					ToString(),Valor = valor,Empresa = new EmpresaDTO{Id = _idEmpresa},Sucursal = new SucursalDTO{Id = _idSucursal}});
				}
			}
			// Sends the list together with the company and branch ids and a flag asking for the
			// settings to be stored at that level.
			AjaxRequest peticion = new AjaxRequest{Uri = "Configuracion/GuardarDiversosSL",Params = new Dictionary<string,object>{{"diversos",JsonManager.ConvertObjectToJSON(configuraciones)},
			{"bGuardarEmpresaSucursal",true},{"idEmp",_idEmpresa},{"idSuc",_idSucursal}}};
			// Closes only after the response arrives, and the busy indicator stays on until then.
			peticion.AjaxResponse += delegate
			{
				Close();
			};
			peticion.Request(null,null);
		}
		private void AsignarValorControl(string PropiedadFiltroReporte,string valor)
		{
			// Collects the child controls only on the first call, and later settings reuse the
			// cached list.
			if (_listaHijos.Count.Equals(0)) {
				_listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content,_listaHijos);
			}
			int horas,minutos,segundos;
			foreach (UIElement control in _listaHijos) {
				// Applies the value only to controls whose tag matches the field name, and ignores
				// the literal value "undefined".
				if (control.GetType().GetProperty("PropiedadFiltroReporte") != null && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control,null) != null
				 && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control,null).ToString().Equals(PropiedadFiltroReporte) && !valor.Equals("undefined")) {
					if (control.GetType().Equals(typeof(CajaCheck))) {
						((CajaCheck)control).IsChecked = bool.Parse(valor);
					}
					else if (control.GetType().Equals(typeof(CajaTexto))) {
						// These two boxes expect "hh:mm:ss". For example, "08:30:00" sets Hora to
						// today at 08:30:00 and shows the same text. An empty value leaves the box
						// untouched.
						if (((CajaTexto)control).Name == "txtHoraSemanal" || ((CajaTexto)control).Name == "txtHoraFinSemana") {
							if (!string.IsNullOrEmpty(valor)) {
								horas = int.Parse(valor.Split(':')[0]);
								minutos = int.Parse(valor.Split(':')[1]);
								segundos = int.Parse(valor.Split(':')[2]);
								((CajaTexto)control).Hora = new DateTime(DateTime.Today.Year,DateTime.Today.Month,DateTime.Today.Day,horas,minutos,segundos);
								((CajaTexto)control).Text = valor;
							}
						}
						else {
							((CajaTexto)control).Text = valor;
						}
					}
					else if (control.GetType().Equals(typeof(ComboText))) {
						((ComboText)control).SelectedId = int.Parse(valor);
					}
					else if (control.GetType().Equals(typeof(ctrlEditorHTML))) {
						((ctrlEditorHTML)control).HTML = valor;
					}
					else if (control.GetType().Equals(typeof(ctrlGrid))) {
						// Grids take no stored value.
						continue;
					}
					else if (control.GetType().Equals(typeof(ctrlFecha))) {
						if (!string.IsNullOrEmpty(valor)) {
							((ctrlFecha)control).Fecha = Convert.ToDateTime(valor);
						}
					}
				}
			}
		}
		/// <summary>
		/// A zero argument falls back to the company or branch the popup was built with, and the
		/// parameterless call from FormComplete always uses those.
		/// </summary>
		private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0,int idSucursal = 0)
		{
			busy_configuracion_emision.IsBusy = true;
			AjaxRequest configuracion = new AjaxRequest{Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
			Params = new Dictionary<string,object>{{"idEmp",idEmpresa == 0 ? _idEmpresa : idEmpresa},{"idSuc",idSucursal == 0 ? _idSucursal : idSucursal}}};
			configuracion.AjaxResponse += delegate(object s,System.Net.UploadStringCompletedEventArgs a)
			{
				ListaConfiguracionGlobal listaConfiguracion = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal),a.Result);
				if (listaConfiguracion.Count > 0) {
					foreach (ConfiguracionGlobal config in listaConfiguracion) {
						AsignarValorControl(config.Campo,config.Valor);
					}
				}
				else {
					// When nothing is stored, it still collects the child controls so that a later
					// save can read them.
					_listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content,_listaHijos);
				}
				busy_configuracion_emision.IsBusy = false;
				// Returns focus to the accept button once the values are shown.
				btnAceptar.Foco(250);
			};
			configuracion.Request(null,null);
		}
		private void Popup_Closed(object sender, EventArgs e)
		{
			
		}
	}
}
