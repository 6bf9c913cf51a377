/*
 * Shows a popup where the user picks a company, a branch and a purchase voucher type, enters the
 * current password, and asks the server to authorize a randomly generated four-digit temporary
 * code. The constructor stores the initial company and branch ids. The Loaded handler wires the
 * events and generates a first code. When the form completes, the company is preselected, the
 * branches reload, and then the vouchers reload, in that order. Saving validates the selections,
 * posts the request, and reports the server's answer.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
	public partial class PopupCrearContrasenaTipoComprobanteCompra : Popup
	{
		/// <summary>
		/// Initial ids, applied once the form data is ready; the branch id is reapplied after every
		/// branch reload.
		/// </summary>
		int _idEmpresa = 0;
		int _idSucursal = 0;

		public PopupCrearContrasenaTipoComprobanteCompra(int idEmpresa, int idSucursal)
		{
			InitializeComponent();
			_idEmpresa = idEmpresa;
			_idSucursal = idSucursal;

			Loaded += PopupCrearContrasenaResguardo_Loaded;
		}

		void PopupCrearContrasenaResguardo_Loaded(object sender, RoutedEventArgs e)
		{
			// Subscribing here rather than in the constructor means PopupBase is already
			// available.
			this.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;

			this.cboEmpresa.ElementoSeleccionado += (s, a) =>
			{
				// Changing the company invalidates the branch list, so it is reloaded with the new
				// filter.
				RecargarSucursal();
			};

			this.btnCrearContrasena.Boton_Click += btnCrearContrasena_Boton_Click;

			this.btnGenerarRandom.Boton_Click += (s, a) =>
			{
				GenerarRandom();
			};

			GenerarRandom();

			this.txtContrasenaActual.Foco(100);
		}

		void btnCrearContrasena_Boton_Click(object sender, EventArgs e)
		{
			GuardarContrasena();
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			cboEmpresa.SelectedId = _idEmpresa;
			// The vouchers load only after the branches finish, so the chained callbacks keep the
			// loads in sequence.
			RecargarSucursal(new EventHandler((x, y) =>
			{
				cboComprobante.Recargar("", new EventHandler((s, a) =>
				{
					// With several vouchers the user must choose one, so focus moves there; a
					// single voucher is selected automatically.
					if (cboComprobante.NumeroRegistros > 1)
					{
						busy.IsBusy = false;
						cboComprobante.Foco(10);
					}
					else if (cboComprobante.NumeroRegistros == 1)
					{
						cboComprobante.SelectedId = cboComprobante.ObtenerPrimerId();
					}
				}));
			}));
		}

		#region Guardar
		void GuardarContrasena()
		{
			// Checks run in order, and only the first missing value raises an alert that refocuses
			// its field.
			if (cboEmpresa.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
				{
					cboEmpresa.Foco();
				});
			}
			else if (cboSucursal.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
				{
					cboSucursal.Foco();
				});
			}
			else if (cboComprobante.SelectedId == 0)
			{
				CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
				{
					cboComprobante.Foco();
				});
			}
			else if (string.IsNullOrEmpty(txtContrasenaActual.Text))
			{
				CajaAlerta.Mostrar("Debe de indicar la contraseña actual.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
				{
					txtContrasenaActual.Foco();
				});
			}
			else
			{
				busy.IsBusy = true;

				var request = new AjaxRequest
				{
					Uri = "Configuracion/AutorizarEmisionTipoComprobanteCompra",
					Params = new Dictionary<string, object>
						{
							{ "idEmp", cboEmpresa.SelectedId },
							{ "idSuc", cboSucursal.SelectedId },
							{ "idTipoComp",cboComprobante.SelectedId},
							{ "token", txtContraseña.Text },
							{ "contrasenaActual", MD5.GetMd5String(txtContrasenaActual.Text) }
						},
					AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
					{
						busy.IsBusy = false;
						// On success, accepting the alert closes the popup; on failure the
						// server's message is shown and the popup stays open.
						var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

						if (result.success)
						{
							CajaAlerta.Mostrar("Se Generó la Contraseña Temporal " + txtContraseña.Text, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (Ss, aa) =>
							{
								this.Close();
							});
						}
						else
						{
							CajaAlerta.Mostrar(result.message, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
						}
					}
				};

				request.Request();
			}
		}
		#endregion

		#region Generar Contraseña Aleatorio
		void GenerarRandom()
		{
			var bytes = new byte[4];
			new RNGCryptoServiceProvider().GetBytes(bytes);
			// The remainder is 0 to 9997, so adding 1 gives 1 to 9998; "000#" pads to four digits,
			// so 7 becomes "0007".
			var valor = (int)(BitConverter.ToUInt32(bytes, 0) % 9998) + 1;
			txtContraseña.Text = valor.ToString("000#");
		}
		#endregion

		void RecargarSucursal(EventHandler cb = null)
		{
			// Filters the branches by the selected company, for example "entidad.Empresa.Id =3".
			this.cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId), (x, y) =>
			{
				cboSucursal.SelectedId = _idSucursal;

				if (cb != null)
					cb(null, new EventArgs());
			});
		}
	}
}
