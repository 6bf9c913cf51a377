/*
 * Edits the settings for the SuperLEAD application: a background image, a logo, two HTML bodies
 * (the application HTML and a welcome email) with its subject, and the SMTP account. When the
 * popup loads, the code wires its handlers and fetches the background list (tipo 1), then the logo
 * list (tipo 2). Only after both lists arrive does it load the saved configuration, because that
 * step selects list items by name. Choosing an SMTP preset fills the mail fields, and typing a new
 * preset name and pressing Enter can save the current fields as a preset. A test email can be sent
 * once the required fields are filled, and Aceptar posts everything and closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using System.Net;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CRM.SuperLEAD
{
    public partial class PopupConfiguracionAplicacion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Company and branch ids from the constructor; they are sent only with the test-email
        /// request, not with the save request.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;

        #region + Constructores

        /// <summary>
        /// Stores the ids; all handler wiring and every server request wait until the Loaded event.
        /// </summary>
        public PopupConfiguracionAplicacion(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            this.Loaded += PopupConfiguracionAplicacion_Loaded;
        }
        #endregion

        #region + Metodos

        void PopupConfiguracionAplicacion_Loaded(Object sender, RoutedEventArgs e)
        {
            cboServidorSMTPVenta.ElementoSeleccionado += new EventHandler(cboServidorSMTPVenta_ElementoSeleccionado);
            this.hbProbarCorreo.Click += new RoutedEventHandler(hbProbarCorreo_Click);
            cboServidorSMTPVenta.ComboText_KeyUp += new EventHandler<KeyEventArgs>(cbo_ComboText_KeyUp);

            this.btnCancelar.Boton_Click += (object s, EventArgs a) =>
            {
                this.Close();
            };

            this.btnAceptar.Boton_Click += (object s, EventArgs a) =>
            {
                Guardar();
            };

            // The callback runs once, after backgrounds and then logos are loaded, because
            // ObtenerImagenesFondo chains tipo 2 when it gets a callback. The saved-configuration
            // step casts both lists' DataContext and loops over them, so it needs them populated
            // first.
            ObtenerImagenesFondo(1, (object ss, EventArgs aa) =>
            {
                ObtenerConfiguracionAplicacionSuperLead();
            });

            fileUploader.SubirAlSeleccionar = true;
            fileUploader2.SubirAlSeleccionar = true;

            // When an upload finishes, AgregarImagenes runs with the uploader's type: 1 for
            // backgrounds here and 2 for logos on fileUploader2. It then refreshes only that list.
            fileUploader.TerminoSubirArchivos += (object s, EventArgs a) =>
            {
                AgregarImagenes(1);
            };

            fileUploader.TerminoSeleccionarArchivo += (object s, EventArgs a) =>
            {
            };


            fileUploader2.TerminoSubirArchivos += (object s, EventArgs a) =>
            {
                AgregarImagenes(2);
            };

            fileUploader2.TerminoSeleccionarArchivo += (object s, EventArgs a) =>
            {
            };
        }

        void hbProbarCorreo_Click(object sender, RoutedEventArgs e)
        {
            EnviodeCorreodePrueba();
        }

        #region [Servidor SMTP]
        #region -> Métodos Privados

        /// <summary>
        /// Obtiene el predefinido identificado de Servidor SMTP
        /// </summary>
        private void ObtenerPredefinidoSMTP(int idPredefinido, System.EventHandler _callback)
        {
            // Sends the preset id and deserializes the reply into ConfiguracionSMTP. The result
            // reaches the callback as the sender argument, not as the EventArgs. If the request
            // reports an error or no callback was given, nothing happens.
            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Configuracion/ObtenerPredefinidoSMTP";

            _ajaxRequest.Params = new Dictionary<string, object>();
            _ajaxRequest.Params.Add("idPredefinido", idPredefinido);
            _ajaxRequest.AjaxResponse += (object ss, UploadStringCompletedEventArgs aa) =>
            {
                if (aa.Error == null && _callback != null)
                {
                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP result =
                        (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP), aa.Result);

                    _callback(result, new EventArgs());
                }
            };

            _ajaxRequest.Request();
        }

        void cboServidorSMTPVenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A SelectedId of 0 sends no request, so the fields keep whatever they hold.
            if (cboServidorSMTPVenta.SelectedId != 0)
            {
                ObtenerPredefinidoSMTP(cboServidorSMTPVenta.SelectedId, (object s, EventArgs a) =>
                {
                    // The preset arrives through the sender parameter and is cast back here.
                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP resultado = (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)s;

                    // Each text field gets both Text and ValorAnterior set to the preset value.
                    // The port's ValorAnterior receives the integer, while Text receives its
                    // string form. The SSL checkbox only gets IsChecked.
                    txtServidorSMTP.Text = resultado.Servidor;
                    txtServidorSMTP.ValorAnterior = resultado.Servidor;

                    txtPuertoSMTP.Text = resultado.Puerto.ToString();
                    txtPuertoSMTP.ValorAnterior = resultado.Puerto;

                    chkUtilizaSSL.IsChecked = resultado.SSL;

                    txtUsuario.Text = resultado.Usuario;
                    txtUsuario.ValorAnterior = resultado.Usuario;

                    txtContraseña.Text = resultado.Contrasena;
                    txtContraseña.ValorAnterior = resultado.Contrasena;

                    txtCorreoElectronico.Text = resultado.Correo;
                    txtCorreoElectronico.ValorAnterior = resultado.Correo;
                });
            }
        }

        /// <summary>
        /// Serializes the preset to JSON, Base64-encodes it and sends it as strEntity. On success
        /// the callback gets an empty string as sender, and the server's reply body is not read.
        /// </summary>
        private void GuardarPredefinidoSMTP(SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _entityLocal, System.EventHandler _callback)
        {
            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Configuracion/GuardarActualizarPredefinidoSMTP";
            _ajaxRequest.Params = new System.Collections.Generic.Dictionary<string, object>();
            _ajaxRequest.Params.Add("strEntity", JsonManager.ConvertObjectToJSON(_entityLocal).Base64Encode());
            _ajaxRequest.AjaxResponse += (object ss, UploadStringCompletedEventArgs aa) =>
            {
                if(aa.Error == null && _callback != null)
                {
                    _callback("", new EventArgs());
                }
            };

            _ajaxRequest.Request();
        }

        /// <summary>
        /// Checks the fields in a fixed order: server, port, user, password, email. The first empty
        /// one shows its own TextoObligatorio text in an error alert, takes focus once Aceptar is
        /// pressed, and stops the remaining checks. The test is sent only when all five fields hold
        /// text.
        /// </summary>
        private void EnviodeCorreodePrueba()
        {
            string correoDestinatario;
            // The recipient is read from the same field as the sender address, so the test message
            // goes to the configured account itself.
            correoDestinatario = txtCorreoElectronico.Text;

            if (String.IsNullOrEmpty(txtServidorSMTP.Text))
            {
                CajaAlerta.Mostrar(txtServidorSMTP.TextoObligatorio, enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                (object s, EventArgs a) =>
                {
                    txtServidorSMTP.Foco(0);
                });
                return;
            }

            if (String.IsNullOrEmpty(txtPuertoSMTP.Text))
            {
                CajaAlerta.Mostrar(txtPuertoSMTP.TextoObligatorio, enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                 (object s, EventArgs a) =>
                 {
                     txtPuertoSMTP.Foco(0);
                 });
                return;
            }

            if (String.IsNullOrEmpty(txtUsuario.Text))
            {
                CajaAlerta.Mostrar(txtUsuario.TextoObligatorio, enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                (object s, EventArgs a) =>
                {
                    txtUsuario.Foco(0);
                });
                return;
            }

            if (String.IsNullOrEmpty(txtContraseña.Text))
            {
                CajaAlerta.Mostrar(txtContraseña.TextoObligatorio, enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                 (object s, EventArgs a) =>
                 {
                     txtContraseña.Foco(0);
                 });
                return;
            }

            if (String.IsNullOrEmpty(txtCorreoElectronico.Text))
            {
                CajaAlerta.Mostrar(txtCorreoElectronico.TextoObligatorio, enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                  (object s, EventArgs a) =>
                  {
                      txtCorreoElectronico.Foco(0);
                  });
                return;
            }

            //Enviar Correo ahora
            EnviarCorreo(correoDestinatario);
        }

        /// <summary>
        /// Turns the busy indicator on until the reply arrives and reads the current field values.
        /// The port is sent as the raw text typed.
        /// </summary>
        private void EnviarCorreo(string correoDestinatario)
        {
            busy.IsBusy = true;

            string servidorSMTP, puertoSMTP, usuario, contrasena, correo;

            bool utilizaSSL;
            servidorSMTP = string.Empty;
            puertoSMTP = string.Empty;
            utilizaSSL = false;
            usuario = string.Empty;
            contrasena = string.Empty;
            correo = string.Empty;

            servidorSMTP = txtServidorSMTP.Text;
            puertoSMTP = txtPuertoSMTP.Text;
            utilizaSSL = chkUtilizaSSL.IsChecked;
            usuario = txtUsuario.Text;
            contrasena = txtContraseña.Text;
            correo = txtCorreoElectronico.Text;



            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Configuracion/EnviarCorreodePrueba";

            _ajaxRequest.Params = new Dictionary<string, object>();
            _ajaxRequest.Params.Add("servidorSMTP", servidorSMTP);
            _ajaxRequest.Params.Add("puertoSMTP", puertoSMTP);
            _ajaxRequest.Params.Add("utilizaSSL", utilizaSSL);
            // Only the user and password are Base64-encoded with EncryptionHelper. The server,
            // port, SSL flag and addresses go as they are, together with the company and branch
            // ids.
            _ajaxRequest.Params.Add("usuario", EncryptionHelper.Base64Encode(usuario));
            _ajaxRequest.Params.Add("contrasena", EncryptionHelper.Base64Encode(contrasena));
            _ajaxRequest.Params.Add("correo", correo);
            _ajaxRequest.Params.Add("destinatario", correoDestinatario);
            _ajaxRequest.Params.Add("idEmp", _idEmpresa);
            _ajaxRequest.Params.Add("idSuc", _idSucursal);

            _ajaxRequest.AjaxResponse += (object s, UploadStringCompletedEventArgs a) =>
            {
                // The reply is parsed as a ServerResult. The busy indicator is cleared before
                // either alert appears.
                SuperADMINISTRADOR.UI.Core.ServerResult result =
                     (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);

                busy.IsBusy = false;
                // When success is false, the server's message is shown in an informational alert
                // and the success text is skipped.
                if (!result.success)
                {
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, 
                    (object ss, EventArgs aa) =>
                    {

                    });
                    return;
                }
                CajaAlerta.Mostrar("Prueba de envío CORRECTA.", enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, 
                    (object ss, EventArgs aa) =>
                    {

                    });
            };
            // This request, unlike the others in this class, is issued with RequestManager.
            _ajaxRequest.Request(null, RequestManager);
        }
        #endregion
        #endregion

        #region [Métodos Públicos/Internos]
        /// <summary>
        ///     Carga los datos en el objeto de configuración SMTP
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP PickupConfiguracionSMTP(VelleLio.Silverlight.Controls.ComboText _cbo)
        {
            // Builds a preset from the current fields, using the combo's typed text as the preset
            // Nombre.
            SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _entityLocal = new SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP();
            _entityLocal.Nombre = _cbo.Text;
            _entityLocal.Servidor = txtServidorSMTP.Text;

            // An empty port box is rewritten to "0" in the control itself before conversion, so
            // Convert.ToInt32 gets a number. For example, "" becomes a stored Puerto of 0, and the
            // field then shows 0.
            txtPuertoSMTP.Text = (txtPuertoSMTP.Text == "" ? "0" : txtPuertoSMTP.Text);
            _entityLocal.Puerto = Convert.ToInt32(txtPuertoSMTP.Text);
            _entityLocal.SSL = chkUtilizaSSL.IsChecked;
            _entityLocal.Usuario = txtUsuario.Text;
            _entityLocal.Contrasena = txtContraseña.Text;
            _entityLocal.Correo = txtCorreoElectronico.Text;

            return _entityLocal;
        }

        /// <summary>
        /// Runs only for Enter when the combo has text. This handler is attached only to
        /// cboServidorSMTPVenta, so the sender is that combo.
        /// </summary>
        void cbo_ComboText_KeyUp(object sender, KeyEventArgs e)
        {
            ComboText _cbo = (ComboText)sender;
            if (e.Key == Key.Enter && _cbo.Text != "")
            {
                bool existe = false;
                // The items are read dynamically by their Nombre property and compared exactly and
                // case-sensitively. The loop does not stop at a match; only whether any item
                // matched matters. For example, typing "Correo" when "correo" exists still counts
                // as new.
                foreach (dynamic _item in cboServidorSMTPVenta.ItemsSource)
                {
                    if (_item.Nombre == _cbo.Text)
                    {
                        existe = true;
                    }
                }

                if (!existe)
                {
                    // For an unmatched name, the user is asked Si/No/Cancelar, and only Si saves
                    // the preset; No and Cancelar do nothing.
                    CajaAlerta.Mostrar("¿Desea Guardar el Predefinido: \"" + _cbo.Text + "\"?", enumTipoAlerta.Pregunta,
                                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNoCancelar, (object s, EventArgs a) =>
                                            {
                                                if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                                                {

                                                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _configuracionPredefinida = PickupConfiguracionSMTP(_cbo);

                                                    // After the preset is saved, the combo is reloaded,
                                                    // and focus returns to it in the reload callback.
                                                    GuardarPredefinidoSMTP(_configuracionPredefinida, (object sss, EventArgs aaa) =>
                                                    {
                                                        cboServidorSMTPVenta.Recargar("", null, null);
                                                        _cbo.Recargar("", (object ssss, EventArgs aaaa) =>
                                                        {
                                                            _cbo.Foco(100);
                                                        });
                                                    });
                                                }
                                            });

                }
            }

        }


        #endregion

        #endregion

        void Guardar()
        {
            string nombreFondo, nombreLogo;
            nombreFondo = "";
            nombreLogo = "";

            // Both a background and a logo must be selected. A missing one shows an error alert,
            // focuses that list after Aceptar, and stops the save.
            if (listaImagenes.SelectedItem == null)
            {
                CajaAlerta.Mostrar("Debe indicar un fondo de pantalla.", enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                (object ss, EventArgs aa) =>
                {
                    listaImagenes.Focus();
                });
                return;
            }

            if (listaLogos.SelectedItem == null)
            {
                CajaAlerta.Mostrar("Debe indicar un logotipo.", enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                   (object ss, EventArgs aa) =>
                   {
                       listaLogos.Focus();
                   });
                return;
            }

            // The Nombre of each selected item is sent, not its Ruta.
            nombreFondo = (listaImagenes.SelectedItem as SuperADMINISTRADOR.UI.Core.FondoPantalla).Nombre;
            nombreLogo = (listaLogos.SelectedItem as SuperADMINISTRADOR.UI.Core.FondoPantalla).Nombre;

            // In both HTML bodies, "&" is replaced with "_ampersam_" and "+" with "_mas_". For
            // example, "a+b&c" is sent as "a_mas_b_ampersam_c". A null or empty editor sends "".
            string html = !string.IsNullOrEmpty(ctrlEditor.HTML) ? ctrlEditor.HTML.Replace("&", "_ampersam_").Replace("+", "_mas_") : "";
            string correoBienvenida = !string.IsNullOrEmpty(ctrlEditorCorreo.HTML) ? ctrlEditorCorreo.HTML.Replace("&", "_ampersam_").Replace("+", "_mas_") : "";

            string servidorSMTP, puertoSMTP, usuario, contrasena, correo;
            bool utilizaSSL;
            servidorSMTP = string.Empty;
            puertoSMTP = string.Empty;
            utilizaSSL = false;
            usuario = string.Empty;
            contrasena = string.Empty;
            correo = string.Empty;

            servidorSMTP = txtServidorSMTP.Text;
            puertoSMTP = txtPuertoSMTP.Text;
            utilizaSSL = chkUtilizaSSL.IsChecked;
            usuario = txtUsuario.Text;
            contrasena = txtContraseña.Text;
            correo = txtCorreoElectronico.Text;

            // User and password are Base64-encoded as in the test email, and the port goes as raw
            // text. The popup closes as soon as any reply arrives, and the reply is not read.
            new AjaxRequest()
            {
                Uri = "Crm/GuardarConfiguracionAplicacionSuperLead",
                Params = new Dictionary<string, object>()
                    {
                        {"nombreFondo", nombreFondo},
                        {"nombreLogo", nombreLogo},
                        {"html", html},
                        {"correoBienvenida", correoBienvenida},
                        {"asunto", txtAsunto.Text},
                        {"servidorSMTP", servidorSMTP},
                        {"puertoSMTP", puertoSMTP},
                        {"utilizaSSL", utilizaSSL},
                        {"usuario", VelleLio.Base.Security.EncryptionHelper.Base64Encode(usuario)},
                        {"contrasena", VelleLio.Base.Security.EncryptionHelper.Base64Encode(contrasena)},
                        {"correo", correo}
                    },
                AjaxResponse = (object s, System.Net.UploadStringCompletedEventArgs a) =>
                {

                    this.Close();

                }
            }.Request();
        }

        /// <summary>
        /// Loads the saved settings into the form. Nothing is applied if the reply is empty, parses
        /// to null, or has no FondoPantalla.
        /// </summary>
        private void ObtenerConfiguracionAplicacionSuperLead()
        {
            new AjaxRequest()
            {
                Uri = "Crm/ObtenerConfiguracionAplicacionSuperLead",
                AjaxResponse = (object s, UploadStringCompletedEventArgs a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        SuperADMINISTRADOR.UI.Core.ConfiguracionAplicacionCRM result =
                            (SuperADMINISTRADOR.UI.Core.ConfiguracionAplicacionCRM)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ConfiguracionAplicacionCRM), a.Result);

                        if (result != null && !string.IsNullOrEmpty(result.FondoPantalla))
                        {
                            // Uses the lists already bound by ObtenerImagenesFondo, which is why
                            // this method runs from the load-chain callback.
                            SuperADMINISTRADOR.UI.Core.ListaFondoPantalla lista1 = (SuperADMINISTRADOR.UI.Core.ListaFondoPantalla)listaImagenes.DataContext;
                            SuperADMINISTRADOR.UI.Core.ListaFondoPantalla lista2 = (SuperADMINISTRADOR.UI.Core.ListaFondoPantalla)listaLogos.DataContext;

                            // Null HTML bodies are turned into "" before they are given to the
                            // editors.
                            if (result.Html == null)
                            {
                                result.Html = "";
                            }

                            if (result.CorreoBienvenida == null)
                            {
                                result.CorreoBienvenida = "";
                            }

                            ctrlEditor.HTML = result.Html;
                            ctrlEditorCorreo.HTML = result.CorreoBienvenida;

                            // Selects the first background whose Nombre equals the saved one. If
                            // none matches, the selection stays as it was; the logo loop below
                            // works the same way.
                            for (int i = 0; i < lista1.Count; i++)
                            {
                                if (lista1[i].Nombre == result.FondoPantalla)
                                {
                                    listaImagenes.SelectedIndex = i;
                                    break;
                                }
                            }

                            for (int i = 0; i < lista2.Count; i++)
                            {
                                if (lista2[i].Nombre == result.Logotipo)
                                {
                                    listaLogos.SelectedIndex = i;
                                    break;
                                }
                            }

                            txtServidorSMTP.Text = result.ServidorSMTP;
                            txtPuertoSMTP.Text = result.PuertoSMTP.ToString();
                            chkUtilizaSSL.IsChecked = result.UtilizaSSL;
                            // User and password are Base64-decoded, the reverse of the encoding
                            // applied when saving.
                            txtUsuario.Text = result.Usuario.Base64Decode();
                            txtContraseña.Text = result.Contrasena.Base64Decode();
                            txtCorreoElectronico.Text = result.Correo;
                        }
                    }

                }
            }.Request();
        }

        /// <summary>
        /// Any tipo other than 1 is treated as the logo uploader. That uploader is disabled while
        /// the request runs and re-enabled when any reply arrives.
        /// </summary>
        private void AgregarImagenes(int tipo)
        {
            if (tipo == 1)
                fileUploader.IsEnabled = false;
            else
                fileUploader2.IsEnabled = false;

            new AjaxRequest()
            {
                Uri = "Crm/AgregarImagenAplicacionSuperLead",
                Params = new Dictionary<string, object>()
                    {
                        {"tipo", tipo}
                    },
                AjaxResponse = (object ss, UploadStringCompletedEventArgs aa) =>
                {
                    if (tipo == 1)
                        fileUploader.IsEnabled = true;
                    else
                        fileUploader2.IsEnabled = true;

                    // Reloads only the list of this type, without a callback, so the other list is
                    // not fetched again.
                    ObtenerImagenesFondo(tipo);
                }
            }.Request();
        }

        /// <summary>
        /// Fetches the images of one type and binds them to the matching list. When called as (1,
        /// cb), it loads type 1 and then calls itself with (2, cb), so cb fires once after both
        /// lists are bound. A direct call as (2, cb) fires cb after the logos alone. Without cb
        /// there is no chaining.
        /// </summary>
        private void ObtenerImagenesFondo(int tipo, EventHandler cb = null)
        {
            new AjaxRequest()
            {
                Uri = "Crm/ObtenerImagenesFondo",
                Params = new Dictionary<string, object>()
                    {
                        {"tipo", tipo}
                    },
                AjaxResponse = (object s, UploadStringCompletedEventArgs a) =>
                {
                    SuperADMINISTRADOR.UI.Core.ListaFondoPantalla imagenes = (SuperADMINISTRADOR.UI.Core.ListaFondoPantalla)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaFondoPantalla), a.Result);

                    foreach (SuperADMINISTRADOR.UI.Core.FondoPantalla imagen in imagenes)
                    {
                        // Each Ruta is the server URI plus a folder chosen by type plus the
                        // Nombre. For example, tipo 2 with Nombre "logo.png" gives ServerUri() +
                        // "Mobile/Logos/logo.png".
                        imagen.Ruta = Tools.ServerUri() + (tipo == 1 ? "Mobile/Fondos/" : "Mobile/Logos/") + imagen.Nombre;
                    }

                    // Replacing the DataContext rebinds the list to the new collection of this
                    // type.
                    if (tipo == 1)
                        listaImagenes.DataContext = imagenes;
                    else
                        listaLogos.DataContext = imagenes;

                    if (tipo == 1 && cb != null)
                    {
                        ObtenerImagenesFondo(2, cb);
                    }

                    if (tipo == 2 && cb != null)
                        cb(null, new EventArgs());
                }
            }.Request();
        }
    }
}
