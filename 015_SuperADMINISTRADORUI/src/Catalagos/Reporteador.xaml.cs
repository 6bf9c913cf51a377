/*
 * Lets the user upload a custom .rpx report layout to the server and download existing ones, for
 * one of seven report areas chosen by the constructor's tipo value. On load, LlenarCombo asks the
 * server for the reports stored under that area's folder and fills the combo. Picking a file
 * through FuncionSeleccionar opens it and stores the stream in FileDownUpLoad. It then hands the
 * file to UploadFormatos, which writes it to the server asynchronously and refills the combo when
 * the write completes. Selecting a name in the combo asks the area's download action for a path
 * and opens it in a browser window, and closing the popup raises CerroVentana.
 */
#region "Using"

using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using System.IO;

#endregion

namespace SuperADMINISTRADOR.UI.Catalagos
{
    /// <summary>
    /// Reporteador especial.
    /// </summary>
    public partial class Reporteador : Popup
    {
        #region "Eventos"

        /// <summary>
        /// Cuando se cierra la ventana.
        /// </summary>
        public event EventHandler CerroVentana;

        #endregion

        #region "Publicos"

        /// <summary>
        /// tipo picks the report area (1 invoices, 2 purchases, 3 treasury, 4 utilities, 5
        /// accounting, 6 sales, 7 receivables) and is read by the folder, upload-origin and
        /// download-action switches.
        /// </summary>
        public Reporteador(int tipo = 1)
        {
            // Stored first because the Loaded handler calls LlenarCombo, which switches on it.
            _tipo = tipo;
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(Reporteador_Loaded);
            this.KeyDown += new System.Windows.Input.KeyEventHandler(Reporteador_KeyDown);
            // The control's own KeyDown and the Popup's Tecla_Rapida event feed the same handler,
            // so Ctrl+Space reaches FuncionSeleccionar through either route.
            this.Tecla_Rapida += new EventHandler<System.Windows.Input.KeyEventArgs>(Reporteador_KeyDown);
            this.Closed += new EventHandler(Reporteador_Closed);
          
        }

        #endregion

        #region "Variables"
    
        private int _tipo;
        string fileNameToDownload = string.Empty;
        /// <summary>
        /// Name of the chosen file without its extension, sent as the nombre query value on upload.
        /// </summary>
        string fileNameToUpload = string.Empty;
        /// <summary>
        /// Open read stream of the picked file; FuncionSeleccionar sets it, and the upload
        /// completion closes and clears it, so null means no upload is pending.
        /// </summary>
        Stream FileDownUpLoad = null;

        #endregion

        #region "Privados"

        private void Reporteador_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Space:
                    // Only acts when Control is the sole modifier held, and marks the key handled
                    // so it goes no further.
                    if (System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
                    {
                        e.Handled = true;
                        FuncionSeleccionar();
                    }
                    break;
            }

        }

        void Reporteador_Loaded(object sender, RoutedEventArgs e)
        {
            this.LlenarCombo();
        }

        /// <summary>
        /// LLenar Combo
        /// </summary>
        private void LlenarCombo()
        {
            string rutaReporte = string.Empty;

            // Maps _tipo to the server folder to list; 4 maps to the Utilerias folder, and any
            // value outside 1 to 7 leaves the path empty.
            switch (_tipo)
            {
                //Facturas
                case 1:
                    rutaReporte = @"Reports\Especiales\Facturas"; 
                    break;

                //Compras
                case 2:
                    rutaReporte = @"Reports\Especiales\Compras"; 
                    break;

                //Tesoreria
                case 3:
                    rutaReporte = @"Reports\Especiales\Tesoreria"; 
                    break;
                
                //Cuenta por pagar
                case 4:
                    rutaReporte = @"Reports\Especiales\Utilerias"; 
                    break;

                //Contabilidad
                case 5:
                    rutaReporte = @"Reports\Especiales\Contabilidad";
                    break;
                //Venta
                case 6:
                    rutaReporte = @"Reports\Especiales\Ventas";
                    break;
                //Cuentas por Cobrar
                case 7:
                    rutaReporte = @"Reports\Especiales\CuentasPorCobrar";
                    break;
            }
     
            // Posts Ruta to ObtenerReporteRpxSL; the JSON reply is read as a list of
            // ConsultaGenerica and bound straight to the combo.
            AjaxRequest cpc = new AjaxRequest();
            cpc.Uri = "Utilerias/ObtenerReporteRpxSL";
            cpc.Params = new Dictionary<string, object>() { 
                { "Ruta", rutaReporte}
            };

            cpc.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.cboNombreReporte.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                if (this.cboNombreReporte.ItemsSource != null)
                {
                    // Clears the combo text after each rebind, including the refresh that follows
                    // every completed upload.
                    this.cboNombreReporte.Text = "";
                }
            });
            cpc.Request(null, this.RequestManager);
        }

        private void lnkInstaladorEditor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the report editor installer download in a new browser window through a
            // JavaScript eval.
            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"http://descargas.example/UtileriasSA/SuperREPORTEADOR_Instalador.zip\")");
        }

        void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            FuncionSeleccionar();
        }

        private void FuncionSeleccionar()
        {

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            // One file at a time, filtered to .rpx.
            dialog.Filter = "Archivos de formato(*.RPX)|*.rpx";

            if (dialog.ShowDialog().GetValueOrDefault())
            {
                // Keeps only the text before the first dot: "Ventas.Mensual.rpx" gives "Ventas".
                fileNameToUpload = dialog.File.Name.Split('.')[0];
                // The stream stays open here; the completion handler in UploadFormatos closes it
                // after copying.
                var fileStream = dialog.File.OpenRead();
                FileDownUpLoad = fileStream;

                this.txtDirectorio.Text = dialog.File.Name;
                string origen = "";
                // Maps _tipo to the origen query value; outside 1 to 7 it stays empty.
                switch (_tipo)
                {
                    //Facturas
                    case 1:
                        {
                            origen = "Facturas";
                            break;
                        }
                    //Compras
                    case 2:
                        {
                            origen = "Compras";
                            break;
                        }
                    //Tesoreria
                    case 3:
                        {
                            origen = "Tesoreria";
                            break;
                        }
                    //Utilerias - Cuentas por Pagar (esta exactamente igual que Utilerias)
                    case 4:
                        {
                            origen = "Utilerias";
                            break;
                        }
                    //Contabilidad
                    case 5:
                        {
                            origen = "Contabilidad";
                            break;
                        }
                    //Ventas
                    case 6:
                        {
                            origen = "Ventas";
                            break;
                        }
                    //Cuentas por Cobrar
                    case 7:
                        {
                            origen = "CuentaPorCobrar";
                            break;
                        }
                }
                // The upload starts as soon as a file is picked, with no separate confirm step.
                UploadFormatos(fileNameToUpload, origen);

            }
        }

        private void UploadFormatos(string nombre, string origen)
        {
            // Returns silently on an empty name or when no stream is pending; a file named ".rpx"
            // splits to an empty name and stops here.
            if (string.IsNullOrEmpty(nombre)) return;
            if (FileDownUpLoad == null) return;
            try
            {
                UriBuilder objAjax = new UriBuilder(Tools.ServerUri() + "Utilerias/RecuperarRPXSL");
                // For example nombre "Ventas" with tipo 6 gives the query
                // nombre=Ventas&origen=Ventas.
                objAjax.Query = string.Format("nombre={0}&origen={1}", nombre, origen);
                WebClient wc;
                OpenWriteCompletedEventHandler OpenWriteCompleted = delegate(object sender, OpenWriteCompletedEventArgs e)
                {
                    // When the write opens, e.Result is the request stream: the file is copied
                    // into it, both streams are closed, the field is cleared and the combo is
                    // reloaded so the new report shows.
                    PushData(FileDownUpLoad, e.Result);
                    e.Result.Close();
                    FileDownUpLoad.Close();
                    FileDownUpLoad = null;
                    this.LlenarCombo();
                };
                wc = new WebClient();
                wc.OpenWriteCompleted += OpenWriteCompleted;
                // The catch covers only building the URI and starting the write; the completion
                // handler runs later, outside this try.
                wc.OpenWriteAsync(objAjax.Uri);
                CajaAlerta.Mostrar("El reporte se cargo satisfactoriamente", enumTipoAlerta.Informacion);
            }
            catch
            {
                CajaAlerta.Mostrar("No se pudo cargar el reporte", enumTipoAlerta.Error);
            }
        }

        private void PushData(Stream input, Stream output)
        {
            // push data from input stream to output stream
            byte[] buffer = new byte[4096];
            int bytesRead;
            // Copies in 4096-byte chunks until Read returns 0; a 10000-byte file is written as
            // 4096, 4096 and 1808 bytes.
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        private void cboNombreReporte_ElementoSeleccionado(object sender, EventArgs e)
        {
            // No request is made while the combo text is empty.
            if (!string.IsNullOrEmpty(this.cboNombreReporte.Text))
            {
                string rpx = this.cboNombreReporte.Text;
                AjaxRequest cfd = new AjaxRequest();
                string nombreMetodo = "";
                // Picks the Utilerias action that serves the chosen area's report; outside 1 to 7
                // the URI ends at "Utilerias/".
                switch (_tipo)
                {
                    //Facturas
                    case 1:
                        {
                            nombreMetodo = "DescargarReporteSL";
                            break;
                        }
                    //Compras
                    case 2:
                        {
                            nombreMetodo = "DescargarReporteCompras";
                            break;
                        }
                    //Tesoreria
                    case 3:
                        {
                            nombreMetodo = "DescargarReporteTesoreria";
                            break;
                        }
                    //Cuenta por Pagar
                    case 4:
                        {
                            nombreMetodo = "DescargarReporteUtilerias";
                            break;
                        }
                    //Contabilidad
                    case 5:
                        {
                            nombreMetodo = "DescargarReporteContabilidad";
                            break;
                        }
                    //Venta
                    case 6:
                        {
                            nombreMetodo = "DescargarReporteVenta";
                            break;
                        }
                    //Cuentas por Cobrar
                    case 7:
                        {
                            nombreMetodo = "DescargarReporteCuentaPorCobrar";
                            break;
                        }
                }
                cfd.Uri = "Utilerias/" + nombreMetodo;
                cfd.Params = new Dictionary<string, object>() { 
                    { "nombreReporte", rpx}
                };

                cfd.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The reply must contain a '|'; the segment after the first one, minus its
                    // last character, is a server-relative path: "ok|Reports/x.rpx;" gives
                    // "Reports/x.rpx".
                    string destino = a.Result.Split('|')[1].ToString();
                    string destino2 = destino.Substring(0, a.Result.Split('|')[1].ToString().Length - 1);
                    string serverUri = Tools.ServerUri();
                    string destinoFinal = serverUri + destino2;

                    if (!string.IsNullOrEmpty(destino2))
                    {
                        // Opens the server root plus that path in a window with the target name
                        // "blank".
                        System.Windows.Browser.HtmlPage.Window.Navigate(new Uri(destinoFinal), "blank");
                    }
                });
                cfd.Request(null, this.RequestManager);
            }
        }

        void Reporteador_Closed(object sender, EventArgs e)
        {
            // Raised with a null sender whenever the popup closes, but only if there is a
            // subscriber.
            if (CerroVentana != null)
            {
                this.CerroVentana(null, new EventArgs());
            }
        }

        #endregion
    }
}
