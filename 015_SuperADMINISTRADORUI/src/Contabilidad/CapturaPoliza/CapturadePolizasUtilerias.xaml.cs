/*
 * Lets the user pick a CSV file, uploads it to the server and asks the server to import it, either
 * as a preview that fills a grid or as a final import. Each import button sets _tipo and preview
 * mode, then SeleccionarArchivo opens the file dialog. SubirArchivo streams the file through a
 * WebClient, and the upload's completion calls ProcesoImportar, which posts a Base64-encoded JSON
 * parameter object and handles the ServerResult. The four fields carry the chosen type, mode and
 * file between these calls, so the Importar button can resend the last chosen file as a final
 * import.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using Lite.ExcelLibrary.SpreadSheet;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.IO;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class CapturadePolizasUtilerias : VelleLio.Silverlight.Controls.Popup
	{
        /// <summary>
        /// Sent to the server as TipoCatalogo; 10 shows gridPolizas, 22 shows gridPolizaCapturaSAT,
        /// and any other value shows neither grid.
        /// </summary>
        int _tipo = 0;
        /// <summary>
        /// Chooses the endpoint in ProcesoImportar: the preview endpoint when true, the final
        /// import endpoint when false.
        /// </summary>
        bool _preview = true;
        /// <summary>
        /// The last chosen file's stream stays open so a later final import can upload it again;
        /// SubirArchivo rewinds it before each copy.
        /// </summary>
        Stream _archivo = null;
        string _nombreArchivo = "";

		public CapturadePolizasUtilerias()
		{
			InitializeComponent();

            this.Loaded += new RoutedEventHandler(CapturadePolizasUtilerias_Loaded);

            // Marking the press handled stops it from bubbling to parent elements; the button's
            // action runs on mouse up.
            this.btnImportarPolizas.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnImportarPolizas.MouseLeftButtonUp += (ss, aa) =>
            {
                this._preview = true;
                this._tipo = 10;
                this.SeleccionarArchivo();
            };

            this.btnImportarCapturaSAT.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnImportarCapturaSAT.MouseLeftButtonUp += (ss, aa) =>
            {
                this._preview = true;
                this._tipo = 22;
                this.SeleccionarArchivo();
            };

            this.btnImportarDatosDIOT.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnImportarDatosDIOT.MouseLeftButtonUp += (ss, aa) =>
            {
                this._preview = true;
                this._tipo = 24;
                this.SeleccionarArchivo();
            };

            this.btnImportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Reuses the file and name chosen by the last preview, without reopening the dialog,
            // and switches to the final import endpoint.
            btnImportar.MouseLeftButtonUp += (ss, aa) =>
            {
                this._preview = false;
                SubirArchivo();
            };

            // Tells the grid which entity and list types its rows use.
            this.gridPolizas.TipoEntidadCaptura = typeof(CapturaPolizaDetalleImportar);
            this.gridPolizas.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleImportar);

            this.gridPolizas.Visibility = System.Windows.Visibility.Collapsed;

            this._tipo = 0;
            _preview = true;
            _archivo = null;
            _nombreArchivo = "";

            this.fsVisualizador.Visibility = System.Windows.Visibility.Collapsed;
            this.spVizualizador.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void CapturadePolizasUtilerias_Loaded(object sender, RoutedEventArgs e)
        { }

        private void SeleccionarArchivo()
        {
            OpenFileDialog open = new OpenFileDialog();

            open.Multiselect = false;
            open.Filter = "Archivo plano separado por comas CSV(*.csv)|*.csv";

            // Cancelling the dialog returns false, so the previous file, name and grid contents
            // stay as they were.
            if (open.ShowDialog().Value)
            {
                // A newly chosen file is uploaded at once, in the preview mode just set by the
                // button.
                _archivo = open.File.OpenRead();
                _nombreArchivo = open.File.Name;
                SubirArchivo();
            }
        }

        private void SubirArchivo()
        {
            WebClient wclient = new WebClient();

            // The import request starts only after the whole file has been copied into the request
            // stream and that stream is closed, so the server has the file before it is asked to
            // import it.
            wclient.OpenWriteCompleted += (s, a) =>
            {
                _archivo.Position = 0;
                PushData(_archivo, a.Result);
                a.Result.Close();
                ProcesoImportar();
            };

            UriBuilder builder = new UriBuilder(Tools.ServerUri() + "Config/FileUploadMethod");
            // ProcesoImportar sends an empty FileString, so the file name reaches the server only
            // through this query string.
            builder.Query = "sessionId=file&Filename=" + _nombreArchivo;

            wclient.OpenWriteAsync(builder.Uri);
        }

        private void ProcesoImportar()
        {
            // The busy indicator stays on until a successful response arrives.
            this.busy_importar_archivos.IsBusy = true;

            // Asks for a catalog import of type _tipo rather than a table import, with no deletion
            // of existing records and no update of records that already exist.
            ImportarCatalogoUI impparams = new ImportarCatalogoUI()
            {
                IdAccion = 0,
                NombreTabla = "",
                ImportarTabla = false,
                ImportarCatalogo = true,
                TipoCatalogo = this._tipo,
                FileString = "",
                FechaAplicacion = DateTime.Now,
                NoEliminarRegistros = true,
                SoloEliminarRegistros = false,
                ActualizarRegistroExistente = false
            };

            // The parameters travel as JSON encoded in Base64 under the single form key strEntity.
            string strParam = Security.Base64Encode(JsonManager.ConvertObjectToJSON(impparams));

            string uri = (_preview) ? "Utilerias/ImportDataFromFilePreview" : "Utilerias/ImportDataFromFile";

            var param = new AjaxRequest()
            {
                Uri = uri,
                Params = new Dictionary<string, object>{
                        {"strEntity", strParam}
                    },
            };

            param.AjaxResponse += (s, a) =>
            {
                // The handler acts only on responses without a transport error.
                if (a.Error == null)
                {
                    ServerResult conf = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (conf.success)
                    {
                        busy_importar_archivos.IsBusy = false;

                        this.fsVisualizador.Visibility = System.Windows.Visibility.Visible;
                        this.spVizualizador.Visibility = System.Windows.Visibility.Visible;

                        this.gridPolizas.Visibility = (this._tipo == 10) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        this.gridPolizaCapturaSAT.Visibility = (this._tipo == 22) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                        // errorLog holds two parts separated by '|': a server-relative path joined
                        // to the server URI, and Base64 text decoded for the result popup.
                        if (!string.IsNullOrEmpty(conf.errorLog))
                        {
                            string path = Tools.ServerUri() + conf.errorLog.Split('|')[0];

                            var res = new Utilerias.PopupResultadoImportarExportar(Security.Base64Decode(conf.errorLog.Split('|')[1]), path, "Resultado de Importación");
                            res.Show();
                        }
                        else
                        {
                            // In preview mode, message holds a Base64 JSON list whose type depends
                            // on _tipo; for type 24 nothing is loaded into a grid.
                            if (this._preview)
                            {
                                switch (this._tipo)
                                {
                                    case 10:
                                        ListaCapturaPolizaImportar lstPoliza = (ListaCapturaPolizaImportar)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaImportar),Security.Base64Decode(conf.message));
                                        this.gridPolizas.FuenteDatos = lstPoliza;
                                        break;

                                    case 22:
                                        ListaTransaccionPolizaNomina lstPolizaSAT = (ListaTransaccionPolizaNomina)JsonManager.ConvertJsonToObject(typeof(ListaTransaccionPolizaNomina), Security.Base64Decode(conf.message));
                                        this.gridPolizaCapturaSAT.FuenteDatos = lstPolizaSAT;
                                        break;
                                }
                            }
                            else
                            {
                                // A final import that reports success with no error log ends with
                                // this confirmation.
                                CajaAlerta.Mostrar("El proceso se ha completado satisfactoriamente.");
                            }
                        }
                    }
                    else
                    {
                        // When success is false, the server's message is shown as is.
                        CajaAlerta.Mostrar(conf.message);
                    }
                    this.busy_importar_archivos.IsBusy = false;
                }
            };

            param.Request(null);
        }

        private void PushData(Stream input, Stream output)
        {
            // The file is copied in 4096-byte chunks until Read returns 0, and only the n bytes
            // actually read are written; a 10000-byte file goes out as 4096, 4096 and 1808 bytes.
            byte[] bytes = new byte[4096];
            int n;

            while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, n);
            }
        }
	}
}
