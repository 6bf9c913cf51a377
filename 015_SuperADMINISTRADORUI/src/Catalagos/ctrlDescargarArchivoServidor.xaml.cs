/*
 * Shows a full-screen transparent popup that downloads the file at a given URL, reports progress
 * while it arrives and then offers to save it locally. The constructor sizes the control from the
 * browser's available screen area, hosts the control in a popup, opens it and starts the download
 * at once. Completion goes to webClient_OpenReadCompleted. On error it shows an alert that closes
 * the popup when accepted; otherwise it asks for a save location, copies the downloaded stream
 * there and closes the popup.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.IO;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;



namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlDescargarArchivoServidor : UserControl
    {
        private System.Windows.Controls.Primitives.Popup _popup = new System.Windows.Controls.Primitives.Popup();
        private string _urlDescargar = string.Empty;
        private WebClient _webClient;

        public ctrlDescargarArchivoServidor(string urlArchivo)
        {
            InitializeComponent();
            // Subtracting 20 and 60 leaves a margin inside the available screen area: an available
            // 1366 by 728 gives a control of 1346 by 668.
            double width = (Double)HtmlPage.Window.Eval("screen.availWidth") - 20;
            double height = (Double)HtmlPage.Window.Eval("screen.availHeight") - 60;
            // When either size comes out negative, the screen is read three more times and the
            // last reading is used, whatever its value.
            if (width < 0 || height < 0) {
                for (int i = 0; i < 3; i++) {
                    width = (Double)HtmlPage.Window.Eval("screen.availWidth") - 20;
                    height = (Double)HtmlPage.Window.Eval("screen.availHeight") - 60;
                }    
            }
            

            this.Width = width;
            this.Height = height;

            this.Background = new SolidColorBrush(Colors.Transparent);
            // The control puts itself on screen: it becomes the popup's child, and the popup opens
            // before the download starts.
            _popup.Child = this;
            _popup.IsOpen = true;
            _urlDescargar = urlArchivo;

            DescargarArchivo();

            
        }

        public void Write(System.IO.Stream from, System.IO.Stream to)
        {
            for (int a = from.ReadByte(); a != -1; a = from.ReadByte())
            {
                to.WriteByte((byte)a);
            }
        }

        private void DescargarArchivo()
        {            
            // The file name shown here and later offered in the save dialog is the text after the
            // last slash, so "docs/reporte.pdf" gives "reporte.pdf", and a URL ending in a slash
            // gives an empty name.
            String[] archivos = _urlDescargar.Split('/');
            String nombreArchivo = archivos[_urlDescargar.Split('/').Length - 1];
            txtArchivo.Text = nombreArchivo;

            _webClient = new WebClient();

            
            Random aleatorio = new Random();
            // A random query value makes each request URL differ, so a cached copy of an earlier
            // download is not reused.
            string address = _urlDescargar + "?random=" + aleatorio.Next();

            _webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);            
            _webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);

            // RelativeOrAbsolute accepts either a full URL or a relative path.
            _webClient.OpenReadAsync(new Uri(address, System.UriKind.RelativeOrAbsolute));
        }

        public static void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            // Copies in 8192-byte chunks until Read returns 0, which marks the end of the input;
            // the streams are neither rewound nor closed here.
            byte[] buffer = new byte[8192];

            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                CajaAlerta.Mostrar("No se pudo descargar el archivo indicado, favor de intentarlo mas tarde.",
                               enumTipoAlerta.Error,
                               enumTipoSecuenciaBotones.SoloAceptar,
                               (s, a) => { _popup.IsOpen = false; });
                return;
            }

            String[] archivos = _urlDescargar.Split('/');
            String nombreArchivo = archivos[_urlDescargar.Split('/').Length - 1];

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // DefaultFileName is set by invoking its setter through reflection, so a missing
            // setter shows up as an exception at run time rather than as a compile error.
            saveFileDialog.GetType().GetMethod("set_DefaultFileName").Invoke(saveFileDialog, new object[] { nombreArchivo });

            bool? result = saveFileDialog.ShowDialog();
            // Cancelling the dialog leaves the result false or null, so nothing is written, but
            // the popup still closes below.
            if (result == true)
            {
                using (Stream stream = saveFileDialog.OpenFile())
                {
                    CopyStream(e.Result, stream);
                }
            }
            _popup.Child = null;
            _popup.IsOpen = false;

        }

        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Integer division of longs truncates the percentage: 512 of 2048 bytes gives 25, and
            // 2047 of 2048 gives 99.
            int progreso = int.Parse((e.BytesReceived * 100 / e.TotalBytesToReceive).ToString());
            txtProgreso.Text = (String.Format("Descargando {0}%", progreso));
            progress.Minimum = 0;
            progress.Maximum = 100;
            progress.Value = progreso;
        }
    }
}
