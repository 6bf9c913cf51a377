/*
 * Lets the user write an email in a popup and sends it through a server request. The caller fills
 * the Para, Copia, Mensaje, ANombreDe and UrlsArchivosAdjuntos properties, and these are copied
 * into the controls when the popup loads. Outside sales mode, the sender-account combo is loaded
 * from a configuration request, and then the account used last time is reselected from isolated
 * storage. Pressing Aceptar checks that a recipient was entered and then calls EnviarCorreo. A
 * successful send closes the popup and saves the chosen account id for the next time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupRedactarCorreo : VelleLio.Silverlight.Controls.Popup
    {
        private int _idEmpresa;
        private int _idSucursal;
        private int _idUsuario;
        private bool _grabarRedaccion;
        private bool _tipo;
        private bool _esVentas;

        private string _copia;

        private IList<string> _urlsArchivosAdjuntos;

        private string _asunto = String.Empty;

        private string _idVentasEnviar = String.Empty;

        private bool _esEstadoCuenta;

        string _Correo = String.Empty;
        string _Correo1 = String.Empty;
        string _Correo2 = String.Empty;

        /// <summary>
        /// Isolated-storage file holding the id of the last outgoing account that sent
        /// successfully; it is written in EnviarCorreo and read in CargarUltimosTecleados.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "PopupRedactarCorreo.txt";

        private string _de = String.Empty;
        private string _para = String.Empty;
        private string _mensaje = String.Empty;
        private string _aNombreDe = String.Empty;

        /// <summary>
        /// UrlsArchivosAdjuntos must be assigned before the popup loads, because IniciarPantalla
        /// reads its Count and EnviarCorreo loops over it without a null check.
        /// </summary>
        public PopupRedactarCorreo(int idEmpresa, int idSucursal, bool tipo, bool grabarRedaccion = false, int idUsuario = 0, string asunto = "", bool bloquearAsunto = false, bool esVentas = false, string idVentasEnviar = "")
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _grabarRedaccion = grabarRedaccion;
            _idUsuario = idUsuario;
            _asunto = asunto;
            _tipo = tipo;
            _idVentasEnviar = idVentasEnviar;
            _esVentas = esVentas;
            if (bloquearAsunto)
            {
                txtAsunto.IsEnabled = false;
            }
            this.Loaded += new RoutedEventHandler(PopupRedactarCorreo_Loaded);

            txtAsunto.ControlSiguiente = txtEditor;
            txtAsunto.OnControlAdelante += (s, a) => { txtEditor.Focus(); };
            txtEditor.ControlAnterior = txtAsunto;
            txtEditor.OnControlAtras += (s, a) => { txtAsunto.Focus(); };
            txtEditor.ControlSiguiente = cboCorreoSaliente;
            txtEditor.OnControlAdelante += (s, a) => { cboCorreoSaliente.Focus(); };
        }

        private void PopupRedactarCorreo_Loaded(object sender, RoutedEventArgs e)
        {
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) => { ValidarPantalla(); };
            txtAsunto.OnControlAdelante += new EventHandler(txtAsunto_OnControlAdelante);
            IniciarPantalla();
            Tools.TimerUnaSolaVez(300, (ss, aa) => { txtPara.Foco(); });
        }

        public string De 
        {
            get { return _de; }
            set { _de = value; }
        }

        public string Para 
        {
            get { return _para; }
            set { _para = value; }
        }

        public string Copia 
        {
            get { return _copia; }
            set { _copia = value; }
        }

        public IList<string> UrlsArchivosAdjuntos 
        {
            get { return _urlsArchivosAdjuntos; }
            set { _urlsArchivosAdjuntos = value; }
        }

        public bool EsEstadoCuenta 
        {
            get { return _esEstadoCuenta; }
            set { _esEstadoCuenta = value; }
        }

        public string Mensaje 
        {
            get { return _mensaje; }
            set { _mensaje = value; }
        }

        public string ANombreDe 
        {
            get { return _aNombreDe; }
            set { _aNombreDe = value; }
        }

        private void txtAsunto_OnControlAdelante(object sender, EventArgs e)
        {
            txtEditor.Focus();
        }

        public void ValidarPantalla()
        {
            try
            {
                    // Only an empty recipient box is rejected here; any other text goes straight
                    // to EnviarCorreo.
                    if (string.IsNullOrEmpty(txtPara.Text))
                    {
                        lblMensaje.Text = "No ha indicado la(s) cuentas(s) de correo destino";
                        txtPara.Foco();
                    }
                    else
                    {
                        lblMensaje.Text = "";
                        EnviarCorreo();
                    }
            }
            catch (Exception ex)
            {
                // Catches exceptions raised while the request is built and issued; the response
                // handler runs later, outside this try.
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Error);
            }
        }

        /// <summary>
        /// An empty string in para, asunto, mensage or anombreDe means the matching on-screen field
        /// is used instead. When a callback is given, it runs as soon as the response arrives,
        /// whatever the result, and the popup neither closes nor saves the account id.
        /// </summary>
        public void EnviarCorreo(EventHandler callback = null, string para = "", string asunto = "", string mensage = "", string anombreDe = "")
        {
            busy_envio_correo.IsBusy = true;
            string archivos = string.Empty;
            // Joins the non-empty attachment URLs with a trailing semicolon on each, so ["a.pdf",
            // "", "b.xml"] becomes "a.pdf;b.xml;".
            foreach (var archivo in UrlsArchivosAdjuntos) {
                if (!string.IsNullOrEmpty(archivo))
                {
                    archivos += archivo + ";";
                }
            }

            new AjaxRequest()
            {
                // In the body, the editor's HTML has every '&' replaced by "_amp_". The "tipo"
                // parameter is sent as true whatever _tipo holds, and "oculta" is sent as 1 or 0.
                Uri = "Configuracion/EnviarCorreo",
                Params = new Dictionary<string, object>
                {
                    { "esEstadoCuenta", EsEstadoCuenta.ToString().ToLower() },
                    { "para",  para == "" ? txtPara.Text : para},
                    { "asunto", asunto == "" ?   txtAsunto.Text : asunto },
                    { "cuerpo", mensage == "" ? txtEditor.ObtenerHTML().Replace("&", "_amp_") : mensage },
                    { "archivos", archivos},
                    { "idEmpresa", _idEmpresa },
                    { "idSucursal", _idSucursal},
                    { "nombreRemitente", anombreDe == "" ?  txtAnombreDe.Text : anombreDe},
                    { "tipo", true },
                    { "idCorreoSaliente", cboCorreoSaliente.SelectedId },
                    { "esVentas", _esVentas },
                    { "copia", txtCopia.Text },
					{ "idVentasEnviar", _idVentasEnviar},
                    { "oculta", chkOculta.IsChecked ? 1 : 0 }
                },
                AjaxResponse = (s, a) =>
                {
                    busy_envio_correo.IsBusy = false;
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (callback == null)
                    {
                        // With no callback, the result is handled after a one-second delay: on
                        // success the popup closes and shows a confirmation, and otherwise the
                        // server message appears in lblMensaje.
                        Tools.TimerUnaSolaVez(1000, (ss, aa) =>
                        {
                            if (result.success)
                            {
                                this.Close();
                                // Saves the selected account id as text so that
                                // CargarUltimosTecleados can select it again when this popup is
                                // next opened.
                                IsolatedStorage.GrabarArchivo(cboCorreoSaliente.SelectedId.ToString(), _nombreArchivoUltimosTecleados);
                                CajaAlerta.Mostrar("Se envío el correo a: " + txtPara.Text + ".", enumTipoAlerta.Informacion);
                            }
                            else
                            {
                                lblMensaje.Text = result.message;
                            }
                        });
                    }
                    else
                    {
                        // The callback receives a null sender and empty EventArgs, so it is not
                        // told whether the send succeeded.
                        callback(null, new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Reads the stored account id and selects it only if the text parses as an integer; for
        /// example "2" selects Id 2, while unparsable content leaves the current selection
        /// unchanged.
        /// </summary>
        private void CargarUltimosTecleados() 
        {
            int ultimoTecleado = 0;
            string valor = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            bool x = Int32.TryParse(valor, out ultimoTecleado);            
            if (x)
            {
                cboCorreoSaliente.SelectedId = ultimoTecleado;
            }
        }

        private void BuscarOpcionesEspeciales() 
        {
            new AjaxRequest
            {
                Uri = "Compras/ObtenerConfiguracionesSL",
                Params = new Dictionary<string, object> { 
            {   "iEmpresa",_idEmpresa},{
                "iSucursal",_idSucursal} },
                AjaxResponse = (s, a) =>
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The configuration comes back as one pipe-delimited string in result.message,
                    // and fields 9, 10 and 11 are used, so it must have at least 12 fields or the
                    // indexing throws.
                    string[] opcionesEspeciales = result.message.Split('|');

                    _Correo1 = opcionesEspeciales[9].ToString();
                    _Correo2 = opcionesEspeciales[10].ToString();
                    _Correo = opcionesEspeciales[11].ToString();

                    var correosSalientes = new ListaConsultaGenerica();

                    // With _tipo true, only field 11 is offered, as Id 1. Otherwise field 9 is
                    // offered as Id 1 and field 10 as Id 2. Empty addresses are skipped, so the
                    // combo can end up empty. Because Id 1 names a different address in each mode,
                    // an id stored in one mode can select another account in the other.
                    if (_tipo)
                    {
                        if (_Correo != "")
                        {
                            correosSalientes.Add(new ConsultaGenerica
                            {
                                Id = 1,
                                Clave = _Correo,
                                Nombre = _Correo,
                                ClaveNombre = _Correo
                            });
                        }                        
                    }
                    else
                    {
                        if (_Correo1 != "")
                        {
                            correosSalientes.Add(new ConsultaGenerica
                            {
                                Id = 1,
                                Clave = _Correo1,
                                Nombre = _Correo1,
                                ClaveNombre = _Correo1
                            });
                        }

                        if (_Correo2 != "")
                        {
                            correosSalientes.Add(new ConsultaGenerica
                            {
                                Id = 2,
                                Clave = _Correo2,
                                Nombre = _Correo2,
                                ClaveNombre = _Correo2
                            });
                        }
                    }
                    
                    cboCorreoSaliente.ItemsSource = correosSalientes;

                    // A single available account is selected automatically. The stored id loaded
                    // right after can still replace that choice.
                    if (((ListaConsultaGenerica)cboCorreoSaliente.ItemsSource).Count == 1)
                    {
                        cboCorreoSaliente.SeleccionarPrimerItem();
                    }

                    CargarUltimosTecleados();
                }
            }.Request();
        }        

        private void IniciarPantalla()
        {
            // In sales mode the configuration request is skipped and the account combo is hidden,
            // so no outgoing accounts are loaded.
            if (!_esVentas)
            {
                BuscarOpcionesEspeciales();
            }
            
            cboCorreoSaliente.Visibility = _esVentas ? Visibility.Collapsed : Visibility.Visible;

            this.txtPara.Text = Para;
            if (UrlsArchivosAdjuntos.Count > 0)
            {
                StringBuilder conFormatoArchivos = new StringBuilder();
                string nombreArchivo;
                foreach (var archivo in UrlsArchivosAdjuntos)
                {
                    // Keeps the text after the last '/', so "docs/x/factura.pdf" shows as
                    // "factura.pdf". A URL ending in '/' gives an empty name and is left out of
                    // the list.
                    nombreArchivo = archivo.Split('/')[archivo.Split('/').Length - 1];
                    if (!string.IsNullOrEmpty(nombreArchivo))
                    {
                        conFormatoArchivos.Append(nombreArchivo + "; ");
                    }
                }
                txtArchivos.Text = conFormatoArchivos.ToString();
            }
            txtCopia.Text = Copia;
            txtAsunto.Text = _asunto;
            // The message is loaded as XAML into the editor, while EnviarCorreo sends the editor's
            // content as HTML.
            txtEditor.Xaml = Mensaje;
            txtAnombreDe.Text = ANombreDe;
        }


    }
}
