/*
 * Shows a popup for report templates: it lists the files the server holds in a folder picked from
 * the constructor flags, and it lets the user upload a new .rpx or .csv file. Ctrl+C or the select
 * button opens a file dialog. The chosen file's stream is kept in FileDownUpLoad until the
 * asynchronous upload copies it to the server, closes it and reloads the list. Picking an entry in
 * the combo asks the server for the file's path and opens it in a new browser window. Closing the
 * popup raises CerroVentana.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class ReporteadorCircular : Popup
    {
        /// <summary>
        /// fileNameToUpload holds the name without extension; FileDownUpLoad stays open from file
        /// selection until the upload completes.
        /// </summary>
        private String fileNameToDownload = String.Empty;
        private String fileNameToUpload = String.Empty;
        private Stream FileDownUpLoad;
        private int _tipo;
        private bool _esEtiqueta;
        private bool _esCsv;

        public ReporteadorCircular(int tipo, Boolean esEtiqueta, Boolean esCsv)
        {
            this._tipo = tipo;
            this._esCsv = esCsv;
            InitializeComponent();
            this._esEtiqueta = esEtiqueta;
            // The handlers are attached after the flags are stored, so LlenarCombo sees the final
            // values when Loaded fires.
            this.Loaded += Reporteador_Loaded;
            this.KeyDown += Reporteador_KeyDown;
            // Tecla_Rapida is routed to the same handler, so the Ctrl+C shortcut works through
            // both key sources.
            this.Tecla_Rapida += Reporteador_KeyDown;
            this.Closed += Reporteador_Closed;
        }

        private void Reporteador_KeyDown(object sender, KeyEventArgs e)
        {

            switch (e.Key)
            {
                case Key.C:
                    // Only an exact Ctrl modifier counts; Ctrl+Shift+C does not open the dialog.
                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        e.Handled = true;
                        FuncionSeleccionar();
                    }
                    break;
            }
        }

        private void Reporteador_Loaded(object sender, RoutedEventArgs e)
        {
            LlenarCombo();
        }

        private void LlenarCombo()
        {
            String Ruta = String.Empty;

            // With both label and CSV flags set, the temporary documents folder is used whatever
            // _tipo is. Otherwise tipo 3 and 2 pick their own folders, and any other value falls
            // through to the receivables folder.
            if (this._esEtiqueta)
            {
                if (this._esCsv)
                    Ruta = "Documentos\\Temp";
                else
                {
                    if (this._tipo == 3)
                        Ruta = "Reports\\Especiales\\Compras\\EtiquetasCompra";
                    else if (this._tipo == 2)
                        Ruta = "Reports\\Especiales\\CuentasPorPagar\\EtiquetasProveedores";
                    else
                        Ruta = "Reports\\Especiales\\CuentasPorCobrar\\EtiquetasClientes";
                }
            }
            else
            {
                // Outside label mode, tipo 3 is treated like any value other than 2 and lists the
                // receivables audit folder.
                if (this._tipo == 2)
                    Ruta = "Reports\\Especiales\\CuentasPorPagar\\AuditoriaSaldo";
                else
                    Ruta = "Reports\\Especiales\\CuentasPorCobrar\\AuditoriaSaldo";

            }

            new AjaxRequest
            {
                Uri = "Utilerias/ObtenerReporteRpxSL",
                Params = new Dictionary<string, object> { { "Ruta", Ruta }, { "esCsv", this._esCsv } },
                AjaxResponse = (o, a) =>
                {
                    cboNombreReporte.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                    // Clears the typed text after a non-null list arrives, so no earlier name
                    // stays shown as if it were selected.
                    if (cboNombreReporte.ItemsSource != null)
                        cboNombreReporte.Text = "";


                }
            }.Request(null, RequestManager);


        }

        private void lnkInstaladorEditor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"http://www.instalador.example/ARCHIVOS/SADMIN2019/SuperREPORTEADOR_Instalador.zip\")");
        }

        private void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            FuncionSeleccionar();
        }

        private void FuncionSeleccionar()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "Archivos de formato(*." + (this._esCsv ? "CSV)|*.csv" : "RPX)|*.rpx");
            if (dialog.ShowDialog().Value)
            {
                // Keeps only the text before the first dot, so "saldo.v2.rpx" is sent as "saldo".
                fileNameToUpload = dialog.File.Name.Split('.')[0];
                Stream Ram=     dialog.File.OpenRead();
                this.FileDownUpLoad = Ram;
                txtDirectorio.Text = dialog.File.Name;
                // The origin depends only on _tipo: 2 gives the payables audit, 3 the purchase
                // labels, and anything else the receivables audit. The label flag travels
                // separately in the query.
                this.UploadFormatos(fileNameToUpload, this._tipo == 2 ?  "AuditoriaSaldoCXP" : this._tipo == 3 ? "EtiquetasCompra" :  "AuditoriaSaldoCXC");
            }
        }

        private void UploadFormatos(string nombre, string origen)
        {
            // Returns when there is no name or the stream was already consumed, because the
            // completion handler sets FileDownUpLoad to null.
            if (String.IsNullOrEmpty(nombre) || FileDownUpLoad == null)
                return;
          
            try
            {
                UriBuilder builder = new UriBuilder(Tools.ServerUri() + "Utilerias/RecuperarRPXSL");
                builder.Query = String.Format("nombre={0}&origen={1}&esEtiqueta={2}&esCsv={3}", nombre, origen, this._esEtiqueta, this._esCsv);
                WebClient req = new WebClient();
                req.OpenWriteCompleted += new OpenWriteCompletedEventHandler((sender, e) =>
                {
                    // Copies the local file into the request stream. Both streams are then closed
                    // and the field is cleared, so the same stream is never sent twice. The list
                    // is reloaded so the uploaded file appears.
                    PushData(FileDownUpLoad, e.Result);
                    e.Result.Close();
                    FileDownUpLoad.Close();
                    FileDownUpLoad = null;
                    this.LlenarCombo();
                });
                req.OpenWriteAsync(builder.Uri);
                // This alert is shown once the upload has been started; the catch below only sees
                // exceptions raised while building or starting the request.
                CajaAlerta.Mostrar("El reporte se cargo satisfactoriamente", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Completa, null);
            }
            catch (Exception)
            {
                CajaAlerta.Mostrar("No se pudo cargar el reporte", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Completa, null);
            }
        }

        void PushData(Stream input, Stream output)
        {
            // Copies in 4096-byte chunks until Read returns 0, so a 10000-byte file is written as
            // 4096, 4096 and 1808 bytes.
            byte[] buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        private void cboNombreReporte_ElementoSeleccionado(object sender, System.EventArgs e)
        {

            // A request is made only when the combo shows a name.
            if (!String.IsNullOrEmpty(cboNombreReporte.Text))
            {
        

                new AjaxRequest
                {
                    Uri = "Utilerias/DescargarReporteCircularSL",
                    Params = new Dictionary<string, object> { { "nombreReporte", cboNombreReporte.Text }, { "esEtiqueta", _esEtiqueta }, { "tipo", this._tipo }, { "esCsv", this._esCsv} },
                    AjaxResponse = (o, a) =>
                    {
                        // Takes the second '|'-separated part of the reply and drops its last
                        // character, so "x|Reports/a.rpx;" becomes "Reports/a.rpx". That part is
                        // appended to the server root to build the URL.
                        String rut = a.Result.Split('|')[1];
                        String rutftp = rut.Substring(0, a.Result.Split('|')[1].Length - 1);
                        String Servidor = Tools.ServerUri();
                        String ruta = Servidor + rutftp;
                        if (!String.IsNullOrEmpty(rutftp))
        
                            HtmlPage.Window.Navigate(new Uri(ruta), "blank");
                   
                        
                    }
                }.Request(null, RequestManager);
            }
        }

        public event EventHandler CerroVentana;
        private void Reporteador_Closed(object sender, EventArgs e)
        {
            // The event is raised with a null sender, so subscribers cannot tell which popup
            // closed.
            if (CerroVentana != null)
                CerroVentana.Invoke(null, new EventArgs());
        }
    }
}
