/*
 * Uploads a file from a popup and then registers it with the server under `_idOportunidad` and
 * `_orden`, both fixed at construction. Clicking the button checks that a file is selected, locks
 * the controls and starts the upload. When the uploader reports it has finished, an AJAX request
 * sends the two ids with the comments. Its response unlocks the controls and asks whether to add
 * another file.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CRM
{
	public partial class PopupSubirArchivoOportunidad : Popup
	{
		private int _idOportunidad;
		private int _orden;
		public PopupSubirArchivoOportunidad(int idOportunidad, int idOrden)
		{
			InitializeComponent();
			_idOportunidad = idOportunidad;
			_orden = idOrden;
			btnSubir.Boton_Click += new EventHandler(btnSubir_Boton_Click);
			fileUploader.TerminoSubirArchivos += new EventHandler(fileUploader_TerminoSubirArchivos);
			// After a file is picked, focus moves to the comments box so the user can type before
			// uploading.
			fileUploader.TerminoSeleccionarArchivo += (s, a) =>
			{
				txtComentarios.Foco(100);
			};
		}
		private void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
		{
			// Runs only after the uploader reports completion, and reads `txtComentarios.Text` at
			// this moment, so text typed during the upload is included.
			new AjaxRequest
			{
				Uri = "Crm/AgregarArchivoOportunidad",
				Params = new Dictionary<String, Object> {
                    {"idOportunidad",_idOportunidad},
                    {"orden",_orden},
					{"comentarios",txtComentarios.Text}
                },
				AjaxResponse = (ss, aa) =>
				{
					// This is the only place that re-enables the controls disabled in
					// `btnSubir_Boton_Click`.
					fileUploader.IsEnabled = true;
					btnSubir.IsEnabled = true;
					CajaAlerta.Mostrar("El archivo se subio correctamente. ¿Desea agregar otro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNoCancelar, (s, a) =>
					{
						// `Boton1` is the first button of the `SiNoCancelar` sequence; either
						// other button closes the popup.
						if (s.Equals(enumTipoBotonAlerta.Boton1))
						{
							fileUploader.AbrirDialogoArchivo();
						}
						else
						{
							Close();
						}
					});
				}
			}.Request();
		}
		private void btnSubir_Boton_Click(object sender, EventArgs e)
		{
			if (fileUploader.TieneArchivoSeleccionado)
			{
				// Both controls stay disabled until the server responds, which blocks starting a
				// second upload meanwhile.
				fileUploader.IsEnabled = false;
				btnSubir.IsEnabled = false;
				fileUploader.SubirArchivos();
			}
			else
				CajaAlerta.Mostrar("Debe seleccionar un archivo.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
				{
					// With no file selected, closing the alert opens the file dialog directly.
					fileUploader.AbrirDialogoArchivo();
				});
		}
	}
}
