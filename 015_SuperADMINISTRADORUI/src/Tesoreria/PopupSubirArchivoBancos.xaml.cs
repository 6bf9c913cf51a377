/*
 * Uploads a selected bank file and asks the server to move it under a chosen date. The Subir
 * button starts the upload only when a file is selected. When the upload completes, the date is
 * posted as yyyyMMdd to Tesoreria/MoverArchivoExcel. A success or failure alert follows, and the
 * popup closes after either one.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Controller;
using SuperADMINISTRADOR.UI.Catalogos;
using System.Net;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupSubirArchivoBancos : VelleLio.Silverlight.Controls.Popup
    {

        public PopupSubirArchivoBancos()
        {
            this.InitializeComponent();

            // The date defaults to today, so it can be posted without the user picking one.
            txtFecha.Fecha = DateTime.Today;

            this.Loaded += new RoutedEventHandler(PopupSubirArchivoBancos_Loaded);
        }

        void PopupSubirArchivoBancos_Loaded(object sender, RoutedEventArgs e)
        {
            // Turning off upload on selection means files go up only when btnSubir calls
            // SubirArchivos.
            fileUpload.SubirAlSeleccionar = false;
            fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);
            btnSubir.Boton_Click += new EventHandler(btnSubir_Boton_Click);

            fileUpload.Foco(200);
        }

        /// <summary>
        /// Runs after the upload control finishes. It then sends the chosen date to the server,
        /// formatted as a four-digit year followed by two-digit month and day.
        /// </summary>
        private void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
        {
            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Tesoreria/MoverArchivoExcel",
                Params = new Dictionary<string, object> { { "fecha", txtFecha.Fecha.Value.ToString("yyyyMMdd") } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response is deserialized without checking a.Error first.
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // Both branches close the popup once the alert is acknowledged, so a retry
                    // means reopening it.
                    if (_result.success)
                    {
                        CajaAlerta.Mostrar("Se subió el archivo correctamente.", enumTipoAlerta.Info, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                        {
                            this.Close();
                        }));
                    }
                    else
                        CajaAlerta.Mostrar("No se subió el archivo, verifique.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                        {
                            this.Close();
                        }));
                }
            };

            ajax.Request();
        }

        /// <summary>
        /// Shows the busy indicator before starting the upload. With no file selected, it clears
        /// the indicator and shows an alert. On the upload path it leaves the indicator set.
        /// </summary>
        private void btnSubir_Boton_Click(object sender, EventArgs e)
        {
            busy.IsBusy = true;

            if (fileUpload.TieneArchivoSeleccionado)
                fileUpload.SubirArchivos();
            else
            {
                busy.IsBusy = false;
                CajaAlerta.Mostrar("Debe de seleccionar el archivo.", enumTipoAlerta.Info);
            }
        }
    }
}
