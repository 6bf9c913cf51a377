/*
 * Lets the user photograph a deposit slip with a webcam and upload it through a SOAP photo
 * service. The constructor binds the shared CaptureSource to the on-screen brush and wires the
 * capture-completed handler. cameraButton_Click starts the camera, and btnTomarFoto_Click checks
 * the name and asks for a frame. The handler then shows the frame, converts it with GetPngStream
 * and StreamToByte, and sends it with the company, branch, deposit and database ids and the name.
 * The take-photo button stays disabled from capture until the service returns an empty result, and
 * closing the popup stops the camera.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using VelleLio.Silverlight.Controls;

// Using required by capture
using System.Windows.Browser;
using System.IO;
using System.ServiceModel;
using System.Text;

using SuperADMINISTRADOR.UI.WS_FOTO;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupCapturaFichasDeposito : Popup
    {
        #region Properties
        /// <summary>
        /// Sent unchanged, with the three ids below, in the GuardarFotoAsync call.
        /// </summary>
        private string _idBaseDatos = "";
        /// <summary>
        /// One capture source feeds the live preview brush, takes the snapshots and is stopped on
        /// close; it lives as long as the popup.
        /// </summary>
        private CaptureSource src = new CaptureSource();
        /// <summary>
        /// Most recent captured frame; it is shown in the snapshot image and is the source of the
        /// uploaded bytes.
        /// </summary>
        private WriteableBitmap lastSnapshot;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idDeposito;
        #endregion Propierties

        #region Constructor
        public PopupCapturaFichasDeposito(int idEmpresa, int idSucursal, int idDeposito, string idBaseDatos)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idDeposito = idDeposito;
            _idBaseDatos = idBaseDatos;

            // Binding the brush here means the preview appears as soon as cameraButton_Click calls
            // Start.
            this.cameraBrush.SetSource(src);

            // Runs after each CaptureImageAsync from btnTomarFoto_Click; disabling the take-photo
            // button keeps a second capture from starting while this frame is uploaded.
            src.CaptureImageCompleted += (s, a) =>
            {
                this.lastSnapshot = a.Result;

                this.snapshot.Visibility = Visibility.Visible;
                this.snapshot.Source = lastSnapshot;
                btnTomarFoto.IsEnabled = false;

                // Obtenemos el misma URL de la app
                string buri = ((Uri)HtmlPage.Document.DocumentUri).ToString();
                buri = buri.ToLower().Replace("default.aspx", "").Split('?')[0] + "CFD/Api/Foto.asmx";

                // A new binding and client are built for each upload, with no transport security.
                BasicHttpBinding _BasicHttpBinding = obtenerBasicHttpBinding(BasicHttpSecurityMode.None);
                SuperADMINISTRADOR.UI.WS_FOTO.FotoSoapClient soapFoto = new SuperADMINISTRADOR.UI.WS_FOTO.FotoSoapClient(_BasicHttpBinding, new EndpointAddress(buri));
                Stream streamPng = GetPngStream(lastSnapshot);
                byte[] data = StreamToByte(streamPng);
                // The typed name is sent with the image; btnTomarFoto_Click refuses to capture
                // while it is empty.
                soapFoto.GuardarFotoAsync(data, _idEmpresa, _idSucursal, _idDeposito, _idBaseDatos, txtNombre.Text);

                soapFoto.GuardarFotoCompleted += (ss, aa) =>
                {
                    // An empty result means the save worked, so the camera is ready for another
                    // shot; any other text is treated as failure and leaves the button disabled
                    // and the frame visible.
                    if (string.IsNullOrEmpty(aa.Result))
                    {
                        btnTomarFoto.IsEnabled = true;
                        snapshot.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se pudo grabar la foto, favor de intentar mas tarde.", enumTipoAlerta.Informativo);
                    }
                };
            };

            // The source stays idle until the user asks for the camera, since device access is
            // only requested in cameraButton_Click.
            src.Stop();

            this.Closed += PopupCapturaFichasDeposito_Closed;
        }

        #endregion Constructor

        #region Methods
        /// <summary>
        /// Releases the camera when the popup closes; Stop is skipped unless capture is running.
        /// </summary>
        private void PopupCapturaFichasDeposito_Closed(object sender, EventArgs e)
        {
            if (src.State == CaptureState.Started)
                src.Stop();
        }

        /// <summary>
        /// WriteableBitmap.Pixels holds each pixel as a packed ARGB int in row-major order, and the
        /// loops unpack it into separate red, green, blue and alpha bytes. Example: 0x80FF4020
        /// gives R 0xFF, G 0x40, B 0x20, A 0x80, and for width 640 pixel (3, 2) sits at 640*2+3 =
        /// 1283.
        /// </summary>
        private Stream GetPngStream(WriteableBitmap bmp)
        {
            EditableImage img = new EditableImage(bmp.PixelWidth, bmp.PixelHeight);

            for (int y = 0; y < bmp.PixelHeight; ++y)
            {
                for (int x = 0; x < bmp.PixelWidth; ++x)
                {
                    int p = bmp.Pixels[(bmp.PixelWidth * y) + x];

                    img.SetPixel(x, y,
                        (byte)((p >> 16) & 0xff),
                        (byte)((p >> 8) & 0xff),
                        (byte)((p >> 0) & 0xff),
                        (byte)((p >> 24) & 0xff)
                    );
                }
            }

            return img.GetStream();
        }

        /// <summary>
        /// Uses existing permission or else prompts the user. The buttons switch only after Start
        /// succeeds, so a failure leaves the camera button enabled for another try.
        /// </summary>
        private void cameraButton_Click(object sender, RoutedEventArgs e)
        {
            if (CaptureDeviceConfiguration.AllowedDeviceAccess ||
                CaptureDeviceConfiguration.RequestDeviceAccess())
            {
                try
                {
                    snapshot.Visibility = Visibility.Collapsed;
                    src.Start();

                    this.btnCamara.IsEnabled = false;
                    this.btnTomarFoto.IsEnabled = true;
                }
                catch
                {
                    CajaAlerta.Mostrar("Ocurrio un error al activar la camara.", enumTipoAlerta.Error);
                }
            }
            else
            {
                CajaAlerta.Mostrar("No se encontró una cámara instalada.", enumTipoAlerta.Error);
            }
        }

        /// <summary>
        /// Copies the rest of the stream from its current position in 16 KB chunks until Read
        /// returns 0; the input stream is not disposed here.
        /// </summary>
        public static byte[] StreamToByte(System.IO.Stream input)
        {
            var buffer = new byte[16 * 1024];
            using (var ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Limits of int.MaxValue and 30-minute timeouts let a full image travel as one buffered
        /// UTF-8 message; the caller picks the security mode.
        /// </summary>
        private BasicHttpBinding obtenerBasicHttpBinding(BasicHttpSecurityMode typeSecurity)
        {
            BasicHttpBinding _BasicHttpBinding = new BasicHttpBinding();
            _BasicHttpBinding.Name = "FotoEndpoint";
            _BasicHttpBinding.CloseTimeout = TimeSpan.FromMinutes(30);
            _BasicHttpBinding.OpenTimeout = TimeSpan.FromMinutes(30);
            _BasicHttpBinding.ReceiveTimeout = TimeSpan.FromMinutes(30);
            _BasicHttpBinding.SendTimeout = TimeSpan.FromMinutes(30);
            _BasicHttpBinding.MaxBufferSize = int.MaxValue;
            _BasicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;
            _BasicHttpBinding.TextEncoding = System.Text.Encoding.UTF8;
            _BasicHttpBinding.TransferMode = TransferMode.Buffered;
            _BasicHttpBinding.Security.Mode = typeSecurity;

            return _BasicHttpBinding;
        }
        #endregion Methods

        /// <summary>
        /// A name is required before any frame is taken, and the alert's callback puts focus back
        /// on the name box; the captured frame arrives in the handler set in the constructor.
        /// </summary>
        private void btnTomarFoto_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(txtNombre.Text))
            {
                CajaAlerta.Mostrar("Debe de agregar un nombre a la imagen.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtNombre.Foco(150); });
                return;
            }

            src.CaptureImageAsync();
        }

    }
}
