/*
 * Lets the user pick one file per dialog and sends it to FileUpload.ashx at the server address,
 * using one POST request for each chunk of up to 64 KiB. AbrirDialogoArchivo adds the picked file
 * to _fileColl and may call SubirArchivos, which starts StartUpload. StartUpload,
 * WriteToStreamCallback and ReadHttpResponseCallback then loop asynchronously until _dataSent
 * reaches the file length. Shared fields carry the current file, its stream and the byte counts
 * between callbacks. Progress and completion are sent back to the UI thread through the stored
 * dispatcher, and the loop ends with TerminoSubirArchivos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlFileUpload : ControlBase
    {
        #region Eventos privados
        /// <summary>
        /// Raised after each chunk write and after each response that leaves data still to send.
        /// The sender is the boxed progress fraction, not the control.
        /// </summary>
        public event EventHandler ProgresoSubir;
        #endregion

        #region Propiedades Privadas
        /// <summary>
        /// The sender is the FileInfo that was picked, not the control; nothing is raised when the
        /// dialog is cancelled.
        /// </summary>
        public event EventHandler TerminoSeleccionarArchivo;
        /// <summary>
        /// Raised on the UI thread after the last chunk is answered, or at once when SubirArchivos
        /// finds no queued files.
        /// </summary>
        public event EventHandler TerminoSubirArchivos;
        /// <summary>
        /// Raised before the dialog opens, so a handler can set PuedeSubir to false and skip the
        /// dialog for that click.
        /// </summary>
        public event EventHandler AntesSeleccionarArchivos;
        /// <summary>
        /// Each selection appends to this list, and only Resetear clears it.
        /// </summary>
        public List<FileInfo> _fileColl = new List<FileInfo>();
        private string _url = string.Empty;
        private FileInfo _file;
        /// <summary>
        /// The file is reopened for every chunk and closed before the next request.
        /// </summary>
        private Stream _fileStream;
        /// <summary>
        /// Callbacks run off the UI thread and use this dispatcher to update the progress bar.
        /// SubirArchivos sets it before any callback runs, and Resetear clears it.
        /// </summary>
        private Dispatcher _UIDispatcher;
        private long _dataLength;
        /// <summary>
        /// Counts the bytes already written. It is the offset for the next chunk and is never reset
        /// between chunks.
        /// </summary>
        private long _dataSent;
        private string _FileSize = "";
        /// <summary>
        /// 64 KiB sets both the read buffer size and the maximum number of bytes sent per request.
        /// </summary>
        private int _ChunkSize = 65536;
        /// <summary>
        /// Acts as a veto for a single click, because the click handler sets it back to true after
        /// every click.
        /// </summary>
        private bool _puedeSubir = true;
        /// <summary>
        /// When true, finishing an upload clears the queued files. When false, only the byte
        /// counters are reset and the files stay queued for the next SubirArchivos.
        /// </summary>
        private bool _reiniciarArchivos = true;
        private string _etiqueta = "Directorio";
        private string _text = "Seleccione el archivo.";
        private string _textoBoton = "Seleccionar";
        #endregion

        #region Propiedades Publicas
        public bool PuedeSubir
        {
            get
            {
                return _puedeSubir;
            }
            set
            {
                _puedeSubir = value;
            }
        }

        public bool ReiniciarArchivos
        {
            get
            {
                return _reiniciarArchivos;
            }
            set
            {
                _reiniciarArchivos = value;
            }
        }

        public string Etiqueta
        {
            get
            {
                return _etiqueta;
            }
            set
            {
                _etiqueta = value;
                txtUbicacionArchivo.Etiqueta = value;
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                txtUbicacionArchivo.Text = value;
            }
        }

        /// <summary>
        /// The setter only stores the value; the button text is copied from it when the Loaded
        /// handler runs.
        /// </summary>
        public string TextoBoton
        {
            get
            {
                return _textoBoton;
            }
            set
            {
                _textoBoton = value;

            }
        }

        public bool SubirAlSeleccionar
        {
            get
            {
                return _subirAlSeleccionar;
            }
            set
            {
                _subirAlSeleccionar = value;
            }
        }

        public string Filtro
        {
            get
            {
                return _filtro;
            }
            set
            {
                _filtro = value;
            }
        }

        /// <summary>
        /// Stays true after an upload when ReiniciarArchivos is false, because _fileColl is not
        /// cleared in that case.
        /// </summary>
        public bool TieneArchivoSeleccionado
        {
            get
            {
                if (_fileColl.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        public string Separador
        {
            get
            {
                return txtUbicacionArchivo.Separador;
            }
            set
            {
                txtUbicacionArchivo.Separador = value;
            }
        }

        public double WidthEtiqueta {
            get {
                return this.txtUbicacionArchivo.WidthEtiqueta;
            }
            set
            {
                this.txtUbicacionArchivo.WidthEtiqueta = value;
            }
        }

        /// <summary>
        /// Holds the length of the most recently picked file; neither reset method clears it.
        /// </summary>
        public long TamanoBytes { get; set; }
        #endregion

        public ctrlFileUpload()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ctrlFileUpload_Loaded);

            //Eventos Boton Control
            btnSeleccionar.Boton_Click += new EventHandler(btnSeleccionar_Boton_Click);
            btnSeleccionar.OnControlAdelante += new EventHandler(btnSeleccionar_OnControlAdelante);
            btnSeleccionar.OnControlAtras += new EventHandler(btnSeleccionar_OnControlAtras);
        }

        void btnSeleccionar_OnControlAtras(object sender, EventArgs e)
        {
            EnviarAnterior(ControlAnterior);
        }

        void btnSeleccionar_OnControlAdelante(object sender, EventArgs e)
        {
            EnviarSiguiente(ControlSiguiente);
        }

        private void ctrlFileUpload_Loaded(object sender, RoutedEventArgs e)
        {
            btnSeleccionar.Texto = TextoBoton;
            // In the designer no server address is read, so _url stays empty.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                _url = VelleLio.Silverlight.Base.Tools.ServerUri();
            }
        }

        private void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            if (this.AntesSeleccionarArchivos != null)
                this.AntesSeleccionarArchivos(this, new EventArgs());

            // A handler of AntesSeleccionarArchivos can set this to false to stop the dialog from
            // opening for this click only.
            if (PuedeSubir)
                AbrirDialogoArchivo();
                
            PuedeSubir = true;
        }
        /// <summary>
        ///Metodo que muestra el dialogo que permite seleccionar el archivo. 
        /// </summary>
        public void AbrirDialogoArchivo()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            // Only one file is picked per dialog, but each pick is appended to _fileColl rather
            // than replacing what is already there.
            openFile.Multiselect = false;
            openFile.Filter = Filtro;
            FileInfo archivoSeleccionado = null;
            if ((bool)openFile.ShowDialog())
            {
                foreach (FileInfo info in openFile.Files)
                {
                    _fileColl.Add(info);
                    TamanoBytes = info.Length;
                    txtUbicacionArchivo.Text = info.Name;
                    archivoSeleccionado = info;
                }
                if (this.TerminoSeleccionarArchivo != null)
                    this.TerminoSeleccionarArchivo(archivoSeleccionado, new EventArgs());
                if (SubirAlSeleccionar)
                    SubirArchivos();
            }
        }

        private bool _subirAlSeleccionar;
        private string _filtro;

        /// <summary>
        /// Método que comienza a subir los archivos seleccionados
        /// </summary>
        public void SubirArchivos()
        {
            progressUpload.Visibility = Visibility.Visible;
            // With no queued files, nothing is sent and completion is reported at once.
            if (_fileColl.Count > 0)
            {
                
                foreach (FileInfo info in _fileColl)
                {
                    // All queued files share the same _file, _fileStream and counter fields, so
                    // the chunk loop tracks only the file most recently passed to StartUpload.
                    _UIDispatcher = this.Dispatcher;
                    this._FileSize = GetFileSize(info.Length);
                    this.StartUpload(info);
                }
            }
            else
            {
                if (this.TerminoSubirArchivos != null)
                    this.TerminoSubirArchivos(this, new EventArgs());
            }

        }

        private void StartUpload(FileInfo file)
        {
            _file = file;
            _fileStream = _file.OpenRead();
            _dataLength = _fileStream.Length;
            // Example with 150000 bytes: the first request sends offset 0 with first=True and
            // last=False. The second sends offset 65536 and still has last=False, because 84464
            // bytes remain. The third sends offset 131072 with last=True, because only 18928 bytes
            // remain.
            long chunkLength = _dataLength - _dataSent;
            bool last = (chunkLength <= this._ChunkSize);
            bool first = (_dataSent == 0);

            string _ft = "document";

            var uriBuilder = new UriBuilder(_url + "FileUpload.ashx");
            // The original query from _url is read inside the argument list before it is replaced.
            // Its leading question mark is dropped and an ampersand is appended, so any parameters
            // in the base address are kept ahead of the upload ones.
            uriBuilder.Query = String.Format(
               "{5}file={0}" +
               "&offset={1}" +
               "&last={2}" +
               "&first={3}" +
               "&docType={4}"
               , Uri.EscapeDataString(_file.Name)
               , _dataSent
               , last
               , first
               , _ft
               ,String.IsNullOrEmpty(uriBuilder.Query)
                      ? String.Empty
                    : uriBuilder.Query.Remove(0, 1) + "&");

            var httpRequest = (HttpWebRequest)WebRequest.Create(uriBuilder.Uri);
            httpRequest.Method = "POST";
            // Each chunk is sent as its own POST; the request is passed as state so the callback
            // can recover it.
            httpRequest.BeginGetRequestStream(WriteToStreamCallback, httpRequest);
        }

        private void WriteToStreamCallback(IAsyncResult asynchronousResult)
        {
            var httpRequest = (HttpWebRequest)asynchronousResult.AsyncState;
            Stream requestStream = httpRequest.EndGetRequestStream(asynchronousResult);
            var buffer = new Byte[_ChunkSize];
            int bytesRead = 0;
            int tempTotal = 0;
            // Seeking to _dataSent lets each request resume where the previous one stopped. The
            // loop stops before writing a read that would exceed 64 KiB, and those bytes are read
            // again by the next request.
            _fileStream.Position = _dataSent;

            //Escribir la siguiente seccion del archivo.
            while ((bytesRead = _fileStream.Read(buffer, 0, buffer.Length)) != 0 &&
                (tempTotal + bytesRead) <= _ChunkSize)
            {
                requestStream.Write(buffer, 0, bytesRead);
                requestStream.Flush();
                _dataSent += bytesRead;
                tempTotal += bytesRead;

                // Actualizar la barra de progreso
                this._UIDispatcher.BeginInvoke(() => UpdateShowProgress(false));
            }
            // Closing the request stream finishes the body, and only then is the response
            // requested.
            requestStream.Close();
            //Mandar a llamar el servicio para que el servidor lea los archivos
            httpRequest.BeginGetResponse(new AsyncCallback(ReadHttpResponseCallback), httpRequest);
        }

        private void ReadHttpResponseCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.EndGetResponse(asynchronousResult);
                StreamReader httpResponseStreamReader = new StreamReader(httpResponse.GetResponseStream());
                httpResponseStreamReader.ReadToEnd();
                httpResponseStreamReader.Close();
            }
            catch
            {
                // The catch does not stop the loop: _dataSent has already moved past this chunk,
                // so the next chunk is still sent.
                this._UIDispatcher.BeginInvoke(() => MostrarError());
            }
            //Escribir otra seccion si es que la hay
            if (_dataSent < _dataLength)
            {
                // The stream is closed here because StartUpload opens a new one for the next
                // chunk.
                _fileStream.Close();
                this.StartUpload(_file);
                //Actualizar la barra de progreso hacia adelante
                this._UIDispatcher.BeginInvoke(() => UpdateShowProgress(false));
            }

            else
            {
                //Como ya se subió dejar de escribir, cerrar el fileStream
                _fileStream.Close();
                // After the final chunk the stream is disposed, and Resetear later also drops the
                // reference to it.
                _fileStream.Dispose();
                //Actualizar la barra de progreso de que se acabó
                this._UIDispatcher.BeginInvoke(() => UpdateShowProgress(true));
            }
        }

        private void UpdateShowProgress(bool complete)
        {
            if (complete)
            {
                // Resetear(false) clears the queued files and counters but keeps the file name
                // shown in the text box.
                if (ReiniciarArchivos)
                {
                    this.Resetear(false);
                }
                else
                {
                    this.ResetearDatos();
                }
                progressUpload.Visibility = Visibility.Collapsed;
                if (TerminoSubirArchivos != null)
                    this.TerminoSubirArchivos(this, new EventArgs());
            }
            else
            {
                // The value is a fraction from 0 to 1; for example, after 65536 of 150000 bytes it
                // is about 0.437.
                this.progressUpload.Value = (double)_dataSent / _dataLength;
                if (ProgresoSubir != null)
                    ProgresoSubir(this.progressUpload.Value, new EventArgs());
            }
        }
        #region Métodos

        /// <summary>
        ///Obtiene el tamaño del archivo y genera la descripción en KB, MB o GB.
        /// </summary>
        private string GetFileSize(Int64 length)
        {
            double okb = length;
            string size = "0 KB";

            // The thresholds are 1024 cubed, 1024 squared and 1024. For example, 1536 bytes gives
            // 1.5 followed by KB, and 0 bytes keeps the default of 0 KB.
            if (okb >= 1073741824)
            {
                size = String.Format("{0:##.##}", okb / 1073741824) + " GB";
            }
            else if (okb >= 1048576)
            {
                size = String.Format("{0:##.##}", okb / 1048576) + " MB";
            }
            else if (okb >= 1024)
            {
                size = String.Format("{0:##.##}", okb / 1024) + " KB";
            }
            else if (okb > 0 && okb < 1024)
            {
                // Any size from 1 to 1023 bytes is shown as 1 KB rather than as a fraction.
                size = "1 KB";
            }
            return size;
        }

        private void MostrarError()
        {

        }

        /// <summary>
        /// Método que regresa la cadena del texto del archivo
        /// </summary>
        public string ObtenerNombreArchivo()
        {
            // After a selection this holds only the file name, not a full path, unless Text was
            // set later.
            return txtUbicacionArchivo.Text;
        }

        public void Foco(int milisegundos = 0)
        {
            btnSeleccionar.Foco(milisegundos);
        }

        /// <summary>
        /// Método Público que resetea el estado de accion 
        /// </summary>
        public void Resetear(bool cambiarTexto = true)
        {
            // Clears the queue and all per-upload state, so the next SubirArchivos starts at
            // offset zero with first=True.
            _fileColl.Clear();
            _dataSent = 0;
            _dataLength = 0;
            _file = null;
            _UIDispatcher = null;
            _fileStream = null;
            _FileSize = "";
            progressUpload.Value = 0;
            if (cambiarTexto)
            {
                txtUbicacionArchivo.Text = "Seleccione el archivo.";
            }
        }

        /// <summary>
        /// Resets only the counters and the bar, leaving _fileColl and the shown text unchanged.
        /// </summary>
        public void ResetearDatos()
        {
            _dataSent = 0;
            _dataLength = 0;
            progressUpload.Value = 0;
        }
        #endregion
    }
}
