/*
 * Builds a popup for issuing a temporary four-digit password tied to a company, branch, receipt
 * type, series and folio, then sends it to the server for authorization. The constructor stores
 * the two keys and shows the busy indicator. Loaded wires the handlers and generates a first code.
 * The request manager's FormComplete then starts a chain: company is selected, branches reload,
 * receipt types reload, series reload, and the next folio is fetched into txtFolio. Saving
 * validates every field in screen order before posting.
 */
#region [01. USING] 
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
#endregion

namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
	/*----------(+) 5.6.1. Crear Popup (Inicio) ----------*/
	#region [2016.01.07] [VisitasEspeciales] [Modal] [Contraseña] => [Crear Contraseña para Comprobantes Fiscales]
	public partial class PopupCrearContrasenaComprobante : VelleLio.Silverlight.Controls.Popup
	{
		#region [01. VARIABLES] [02. CONSTRUCTOR] [03. PROPIEDADES]
		/// <summary>
		/// Preselected in cboEmpresa when FormComplete fires.
		/// </summary>
		private int _idEmpresa; // [KEY OBLIGATORIO]
		/// <summary>
		/// Reapplied to cboSucursal after every branch reload, including reloads caused by the user
		/// picking another company.
		/// </summary>
		private int _idSucursal; // [KEY OBLIGATORIO]
		#endregion

		/*----------(+) 5.9. .NET ----------*/
		#region [05. METODOS (.NET)]
		public PopupCrearContrasenaComprobante(int idEmpresa, int idSucursal) 
		{
			// Busy stays on from here until a later step in the FormComplete chain clears it.
			InitializeComponent();
			_idEmpresa = idEmpresa; // [KEY OBLIGATORIO]
			_idSucursal = idSucursal; // [KEY OBLIGATORIO]
			// -- (+) --
			this.Loaded += new RoutedEventHandler(PopupCrearContrasenaResguardo_Loaded);
			// -- (+) --
			busy.IsBusy = true;
		}
		#endregion
		/*----------(+) 5.9. .NET ----------*/

		/*----------(+) 5.10. EVENTOS ----------*/
		#region [99. EVENTOS]
		/*----------(+) ...Silverlight ...----------*/
		#region [99.01. EVENTOS Silverlight]

		#region [99.02.01. PopupCrearContrasenaResguardo_Loaded]
		void PopupCrearContrasenaResguardo_Loaded(object sender, RoutedEventArgs e)
		{
			// -- (+) --
			this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
			// -- (+) --
			cboEmpresa.ElementoSeleccionado += (s, a) => 
			{
				// -- (+) --
				RecargarSucursal(null);
			};
			// -- (+) --
			cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
			// Generating runs once now and again on each press of btnGenerarRandom, so the field
			// always holds a code before saving.
			btnCrearContrasena.Boton_Click += new EventHandler(btnCrearContrasena_Boton_Click);
			btnGenerarRandom.Boton_Click += (s, a) =>
			{
				// -- (+) --
				GenerarRandom();
			};
			// -- (+) --
			GenerarRandom();
			// -- (+) --
			txtContrasenaActual.Foco(100);
		}
		#endregion

		#region [99.02.02. btnCrearContrasena_Boton_Click]
		/// <summary>
		/// All validation and the server call happen in GuardarContrasena.
		/// </summary>
		void btnCrearContrasena_Boton_Click(object sender, EventArgs e)
		{
			// -- (+) --
			GuardarContrasena();
		}
		#endregion

		#region [99.02.03. RequestManager_FormComplete]
		/// <summary>
		/// Only receipt types with SolicitaContrasenaGrabar = 1 are offered. With several, busy is
		/// cleared and the user chooses. With exactly one, it is selected and the series step runs
		/// directly, because setting SelectedId here is followed by an explicit handler call. With
		/// none, nothing further runs.
		/// </summary>
		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// -- (+) --
			cboEmpresa.SelectedId = _idEmpresa;
			// -- (+) --
			RecargarSucursal((x, y) => 
			{
				// -- (+) --
				cboComprobante.Recargar("entidad.SolicitaContrasenaGrabar = 1", (s, a) => 
				{
					// -- (+) --
					if (cboComprobante.NumeroRegistros > 1)
					{
						// -- (+) --
						busy.IsBusy = false;
						// -- (+) --
						cboComprobante.Foco(10);
					}
					else if (cboComprobante.NumeroRegistros == 1)
					{
						// -- (+) --
						cboComprobante.SelectedId = (int)cboComprobante.ObtenerPrimerId();
						// -- (+) --
						cboComprobante_ElementoSeleccionado(null, new EventArgs());
					}
				});
			});
		}
		#endregion
		
		#region [99.02.04. cboComprobante_ElementoSeleccionado]
		/// <summary>
		/// The folio is cleared first so a stale value from the previous selection cannot be saved.
		/// The series filter combines the current company, branch and receipt type. One series is
		/// auto-selected; several leave the choice to the user. Either way, the folio lookup then
		/// runs with the series text as it stands.
		/// </summary>
		void cboComprobante_ElementoSeleccionado(object sender, EventArgs e) {
			// -- (+) --
			busy.IsBusy = true;
			// -- (+) --
			txtFolio.Text = "";
			// -- (+) --
			cboSerie.Recargar(
				string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId),
				(s, a) => 
				{
					// -- (+) --
					cboSerie.Text = "";
					// -- (+) --
					if (cboSerie.NumeroRegistros > 1)
					{
						// -- (+) --
						cboSerie.Foco(1);
					}
					else if (cboSerie.NumeroRegistros == 1)
					{
						// -- (+) --
						cboSerie.SelectedId = (int)cboSerie.ObtenerPrimerId();
						// -- (+) --
						txtFolio.Foco(50);
					}
					// -- (+) --
					BuscarFolioPorSerie((x, y) => 
					{
						// -- (+) --
						txtFolio.Text = x.ToString();
					});
				});
		}
		#endregion

		#region [99.02.05 BuscarFolioPorSerie]
		/// <summary>
		/// The callback receives the next folio as its sender argument, not as event data.
		/// </summary>
		private void BuscarFolioPorSerie(EventHandler callback = null)
		{
			// -- (+) --
			this.busy.IsBusy = true;
			// -- (+) --
			new VelleLio.Silverlight.Base.AjaxRequest
			{
				// The lookup is keyed by the series text, not its id.
				Uri = "Ventas/BuscarSerieSL",
				Params = new Dictionary<string, Object>
				{
					{ "empresa", this.cboEmpresa.SelectedId },
					{ "sucursal", this.cboSucursal.SelectedId },
					{ "documento", this.cboComprobante.SelectedId },
					{ "serie", this.cboSerie.Text},
					{ "nolock", true }
				},
				AjaxResponse = (s, a) =>
				{
					// -- (+) --
					ServerResult serverResult = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					// -- (+) --
					this.busy.IsBusy = false;
					// On failure, busy is cleared but the callback is not called, so txtFolio
					// stays empty.
					if(serverResult.success)
					{
						// -- (+) --
						string[] resultado = serverResult.message.ToString().Split('|');
						// The first '|'-separated field is the last folio used. For example, a
						// message of "120|..." yields 121.
						callback.Invoke(long.Parse(resultado[0]) + 1, new EventArgs());
					}
				}
			}.Request();
		}
		#endregion
		
		#region [99.02.06. GuardarContrasena]
		/// <summary>
		/// Checks run in order company, branch, receipt type, series, folio, current password. Only
		/// the first failure is reported, and its alert moves focus to the offending control once
		/// closed.
		/// </summary>
		private void GuardarContrasena() {
			// -- (+) --
			if (cboEmpresa.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, (s, a) => { cboEmpresa.Foco(10); });
				return;
			}
			else if (cboSucursal.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, (s, a) => { cboSucursal.Foco(10); });
				return;
			}
			else if (cboComprobante.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, (s, a) => { cboComprobante.Foco(10); });
				return;
			}
			else if (cboSerie.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, (s, a) => { cboSerie.Foco(10); });
				return;
			}
			
			// -- (+) --
			int v = 0;
			// -- (+) --
			if(!string.IsNullOrEmpty(this.txtFolio.Text))
			{
				// -- (+) --
				v = int.Parse(this.txtFolio.Text);
			}
			// -- (+) --
			if(v == 0)
			{
				// An empty folio counts as 0, so blank and zero are rejected the same way.
				CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, (s, a) => { txtFolio.Foco(10); });
				return;
			}
			// -- (+) --
			else if(string.IsNullOrEmpty(this.txtContrasenaActual.Text))
			{
				CajaAlerta.Mostrar("Debe de indicar la contraseña actual.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, (s, a) => { txtContrasenaActual.Foco(10); });
				return;
			}
			// -- (+) --
			this.busy.IsBusy = true;
			// -- (+) --
			new VelleLio.Silverlight.Base.AjaxRequest
			{
				// The generated code travels as token in clear text, while the current password is
				// sent only as its MD5 string.
				Uri = "Configuracion/AutorizarEmisionComprobante",
				Params = new Dictionary<string, Object>
				{
					{ "idEmp", cboEmpresa.SelectedId },
					{ "idSuc", cboSucursal.SelectedId },
					{ "idTipoComp", cboComprobante.SelectedId },
					{ "serie", cboSerie.Text },
					{ "folio", txtFolio.Text },
					{ "token", txtContraseña.Text },
					{ "contrasenaActual", MD5.GetMd5String(txtContrasenaActual.Text) }
				},
				AjaxResponse = (s, a) =>
				{
					// -- (+) --
					this.busy.IsBusy = false;
					// Busy is cleared before parsing, so it is off whatever the result.
					ServerResult serverResult = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					// -- (+) --
					if(serverResult.success)
					{
						// -- (+) --
						CajaAlerta.Mostrar("Se Generó la Contraseña Temporal " + this.txtContraseña.Text, enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, (Ss, aa) => { Close(); });
					}
					else
					{
						// -- (+) --
						CajaAlerta.Mostrar(serverResult.message, enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.BASIC, null);
					}
				}
			}.Request();
		}
		#endregion
		
		#region [99.02.07. GenerarRandom]
		/// <summary>
		/// The "000#" format pads to four digits. For example, 42 becomes "0042" and 7 becomes
		/// "0007".
		/// </summary>
		private void GenerarRandom()
		{
			// -- (+) --
			txtContraseña.Text = SiguienteAleatorio(1, 9999).ToString("000#");
		}

		/// <summary>
		/// Returns a value from minimo up to maximo - 1, so the call above yields 1 through 9998.
		/// </summary>
		private static int SiguienteAleatorio(int minimo, int maximo)
		{
			// -- (+) --
			System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
			uint rango = (uint)(maximo - minimo);
			// limite is the largest multiple of rango that fits in a uint. Rejecting draws at or
			// above it makes every remainder equally likely, avoiding the bias a plain modulo
			// would give.
			uint limite = uint.MaxValue - (uint.MaxValue % rango);
			byte[] bytes = new byte[4];
			uint valor;
			do
			{
				// Four random bytes form one uint candidate. The loop repeats only in the rare
				// case a draw lands in the rejected top slice.
				rng.GetBytes(bytes);
				valor = BitConverter.ToUInt32(bytes, 0);
			} while (valor >= limite);
			// -- (+) --
			return minimo + (int)(valor % rango);
		}
		#endregion
		
		#region [99.02.08. RecargarSucursal]
		private void RecargarSucursal(EventHandler cb = null)
		{
			// -- (+) --
			cboSucursal.Recargar(
				string.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId),
				(sss, aaa) => 
				{
					// -- (+) --
					cboSucursal.SelectedId = _idSucursal;
					// -- (+) --
					if(cb != null)
					{
						cb.Invoke(null, new EventArgs());
					}
				});
		}
		#endregion

		#endregion
		/*----------(+) ...Silverlight ... (Fin) ----------*/
		#endregion
	}
	#endregion
	/*----------(+) 5.6.1. Crear Popup (Fin) ----------*/
}
