/*
 * A multi-page setup wizard, shown as a popup, registers a new company. The user moves through
 * seven tab pages: welcome, company and access key, optional e-mail, invoicing certificates and
 * series, first client, first item, and user credentials. Next and Back run through CambiarPagina,
 * which checks the page being left and may call the server before it changes tab. The
 * SelectionChanged handler keeps _paginaActual in step with the tab and places focus. Finalizar
 * chains the certificate, key and optional logo uploads, each followed by a server-side move, and
 * then sends one JSON RegistroEmpresa built from every page.
 */
using Divelements.SilverlightTools;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Configuracion;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ElementosComunes;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Contabilidad;


namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlWizard : Popup
    {
        /// <summary>
        /// Host screen passed to the constructor. It is used to open the sales screen, to read
        /// _version for registration, and to update the company caption and hide the demo image
        /// once registration succeeds.
        /// </summary>
        private Principal _principal;
        /// <summary>
        /// Assigned only when the demo-company response arrives in CargarEmpresaDemo. The company
        /// address handlers, the test e-mail (its Id) and RegistrarEmpresa all read it, so they
        /// rely on that response having arrived.
        /// </summary>
        private Empresa _empresa;
        /// <summary>
        /// Client address. It starts as an empty Direccion and is replaced by whatever the address
        /// control returns on Aceptar. Page 4 validation checks its Pais value.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.Direccion _direccionCliente = new Core.Direccion();
        /// <summary>
        /// Written only by the tab SelectionChanged handler. The constructor's tab changes happen
        /// before that handler is attached, so the value stays at its default 0 until the user
        /// first changes page.
        /// </summary>
        private int _paginaActual;

        /// <summary>
        /// One-shot flag. CargarModulosEmpresa clears it before sending its request, so the module
        /// list and demo company load only the first time page 1 is entered.
        /// </summary>
        private bool _cargarEmpresaDemo = true;

        public ctrlWizard(Principal principal)
        {
            this.InitializeComponent();

            // Every tab is selected once, from last to first. The sequence ends on index 0, so the
            // wizard opens on the welcome page.
            tabControl.SelectedIndex = 6;
            tabControl.SelectedIndex = 5;
            tabControl.SelectedIndex = 4;
            tabControl.SelectedIndex = 3;
            tabControl.SelectedIndex = 2;
            tabControl.SelectedIndex = 1;
            tabControl.SelectedIndex = 0;

            // All other event wiring waits for Loaded; only the host reference is stored here.
            this.Loaded += new RoutedEventHandler(ctrlWizard_Loaded);
            _principal = principal;
        }

        /// <summary>
        /// Attaches every control handler and starts the PAC list request. It must run before any
        /// navigation, because it also attaches the handler that keeps _paginaActual current.
        /// </summary>
        void ctrlWizard_Loaded(object sender, RoutedEventArgs e)
        {
            #region Redes sociales.
            // Handling the press stops it from bubbling to parent elements. The matching release
            // handler opens the social page in a new browser window through JavaScript eval.
            imgFacebook.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            imgFacebook.MouseLeftButtonUp += (s, a) =>
            {
                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"https://www.facebook.com/EmpresaEjemplo\")");
            };

            imgTwitter.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            imgTwitter.MouseLeftButtonUp += (s, a) =>
            {
                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"https://twitter.com/empresa_ejemplo\")");
            };
            #endregion

            //Este Evento me impide utilizar las teclas de Inicio y Fin dentro del control del asistente.
            tabControl.KeyDown += (s, a) =>
            {
                if (a.Key == Key.End || a.Key == Key.Home)
                {
                    a.Handled = true;
                }
            };

            // The hyperlink on the regime combo opens the editable regime catalog. That catalog
            // reloads the combo when it closes.
            cboRegimen.Hipervinculo_onClick += (s, a) =>
            {
                AbrirCatalogoRegimenes();
            };

            // Both buttons belong to the end panel bdrFin, which appears only after a successful
            // registration. "Yes" opens the sales voucher screen with fixed arguments and then
            // closes the wizard.
            btnSiEmite.Boton_Click += (s, a) =>
            {
                this._principal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false);
                this.Close();
            };

            btnNoEmite.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            // Forward navigation out of the item checkbox goes to the item key when capture is on,
            // or straight to Next when it is off.
            chkCapturarArticulo.OnControlAdelante += (s, a) =>
            {
                if (!chkCapturarArticulo.IsChecked)
                {
                    btnSiguiente.Foco(1);
                }
                else
                {
                    txtClaveArticulo.Foco(1);
                }
            };

            // These two checkboxes act as an exclusive pair. Checking one clears the other, and
            // clicking a box that is already checked checks it again, so neither can be cleared by
            // itself. CambiarPagina reads chkNoDisponeClave when leaving page 0.
            chkDisponeClave.Click += (s, a) =>
            {
                if (chkDisponeClave.IsChecked)
                {
                    chkNoDisponeClave.IsChecked = false;
                }
                else
                {
                    chkDisponeClave.IsChecked = true;
                }
            };

            chkNoDisponeClave.Click += (s, a) =>
            {
                if (chkNoDisponeClave.IsChecked)
                {
                    chkDisponeClave.IsChecked = false;
                }
                else
                {
                    chkNoDisponeClave.IsChecked = true;
                }
            };

            // The four item fields are enabled only while capture is checked. Page 5 validation in
            // CambiarPagina also runs only in that state.
            chkCapturarArticulo.Click += (s, a) =>
            {
                txtNombreArticulo.IsEnabled = chkCapturarArticulo.IsChecked;
                txtClaveArticulo.IsEnabled = chkCapturarArticulo.IsChecked;
                cboUnidadMedida1.IsEnabled = chkCapturarArticulo.IsChecked;
                txtPrecioBase.IsEnabled = chkCapturarArticulo.IsChecked;

                if (chkCapturarArticulo.IsChecked)
                {
                    txtClaveArticulo.Foco(1);
                }
            };

            btnFinalizar.Boton_Click += new EventHandler(btnFinalizar_Boton_Click);

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);

            // Next and Back never change the tab directly. CambiarPagina validates the current
            // page first and may stop the move or wait for the server.
            btnSiguiente.Boton_Click += (s, a) =>
            {
                this.CambiarPagina(EnumPagina.Siguiente);
            };

            btnAnterior.Boton_Click += (s, a) =>
            {
                this.CambiarPagina(EnumPagina.Anterior);
            };

            // The company address Aceptar event gets two handlers. This one stores the returned
            // address in _empresa. The one attached further down moves focus to Next.
            this.txtDireccionEmpresa.Aceptar_Click += new EventHandler(txtDireccionEmpresa_Aceptar_Click);
            this.txtDireccionEmpresa.AntesAbrirCaptura += new EventHandler(txtDireccionEmpresa_AntesAbrirCaptura);

            this.txtDomicilioCliente.AntesAbrirCaptura += new EventHandler(txtDomiciliocliente_AntesAbrirCaptura);
            this.txtDomicilioCliente.Aceptar_Click += new EventHandler(txtDomiciliocliente_Aceptar_Click);

            this.txtClaveAcceso.CajaContrasena_KeyDown += new EventHandler<KeyEventArgs>(txtClaveAcceso_CajaContrasena_KeyDown);

            // Toggling demo mode fills the fixed demo values and locks the company fields, or
            // unlocks them when cleared.
            chkEsDemo.Click += new EventHandler((s, a) =>
            {
                this.AplicarConfiguracionDemo(chkEsDemo.IsChecked);
            });

            imgBuscarArchivo.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            // Moving forward from the client e-mail opens the client address window directly.
            txtCorrecoCliente.OnControlAdelante += (s, a) =>
            {
                this.txtDomicilioCliente.MostrarVentanaDireccion();
            };

            // The password's TextChanged handler enables the confirmation box only while the
            // password has non-blank text.
            this.txtContrasena.CajaTextoContraseña_TextChanged += new EventHandler(txtContrasena_CajaTextoContraseña_TextChanged);

            this.txtConfigContra.CajaContrasena_KeyDown += new EventHandler<KeyEventArgs>(txtConfigContra_CajaContrasena_KeyDown);

            // The label and the image share one handler, so either one opens the access-key file
            // picker.
            imgBuscarArchivo.MouseLeftButtonUp += new MouseButtonEventHandler(imgBuscarArchivo_MouseLeftButtonUp);
            lblClaveAcceso.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            lblClaveAcceso.MouseLeftButtonUp += new MouseButtonEventHandler(imgBuscarArchivo_MouseLeftButtonUp);

            #region combos

            // Selecting a preset loads its server settings. Pressing Enter on text that matches no
            // preset offers to save the current fields under that name.
            this.cboServidorSMTPVenta.ElementoSeleccionado += new EventHandler(cboServidorSMTPVenta_ElementoSeleccionado);
            this.cboServidorSMTPVenta.ComboText_KeyUp += new EventHandler<KeyEventArgs>(cbo_ComboText_KeyUp);

            // These assignments set an explicit focus order around the company-name box.
            this.txtNombreEmpresa.ControlAnterior = cboTipoEmpresa;
            this.txtNombreEmpresa.ControlSiguiente = txtRfcCliente;

            // In both handlers, CancelarNavegacion stops the combo's own move to its next control,
            // so focus lands on Next instead.
            cboRegimen.OnControlAdelante += new EventHandler((s, a) =>
            {
                this.cboRegimen.CancelarNavegacion = true;
                btnSiguiente.Foco(1);
            });

            cboRegimen.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                this.cboRegimen.CancelarNavegacion = true;
                btnSiguiente.Foco(1);
            });

            chkUsarDatosPruebaPAC.Click += new EventHandler((s, a) =>
            {
                // With test data checked, the user and password boxes are locked, and their values
                // come from the selected PAC's Extra field.
                this.txtUsuarioPAC.IsEnabled = !this.chkUsarDatosPruebaPAC.IsChecked;
                this.txtContraseñaPAC.IsEnabled = !this.chkUsarDatosPruebaPAC.IsChecked;
                ConsultaGenerica cg = (ConsultaGenerica)this.cboPAC.SelectedItem;
                string usuario = string.Empty;
                string contra = string.Empty;
                //Se coloca el usuario depruebas y la contraseña para el PAC seleccionado
                if (!string.IsNullOrEmpty(cg.Extra))
                {
                    // When Extra is not empty, it is read as "user|password" and split on '|'. It
                    // must contain a '|', or index [1] throws.
                    usuario = cg.Extra.Split('|')[0];
                    contra = cg.Extra.Split('|')[1];
                }
                // If Extra is empty, both boxes are cleared.
                this.txtUsuarioPAC.Text = usuario;
                this.txtContraseñaPAC.Text = contra;
            });
            #endregion
            this.txtSerie.LostFocus += (s, a) =>
            {
                // The series is stored upper-cased once the box loses focus.
                if (!string.IsNullOrEmpty(this.txtSerie.Text))
                {
                    this.txtSerie.Text = this.txtSerie.Text.ToUpper();
                }
            };

            // The PAC list is requested once per load. cboPAC is filled when the response arrives.
            this.ObtenerPACS();

            this.tabControl.SelectionChanged += (s, a) =>
            {
                // This is the only place that updates _paginaActual; CambiarPagina reads it to
                // decide what to validate.
                this._paginaActual = tabControl.SelectedIndex;

                switch (this.tabControl.SelectedIndex)
                {
                    case 1:
                        txtNombre.Foco(200);
                        break;
                    case 2:
                        cboServidorSMTPVenta.Foco(200);
                        break;
                    case 3:
                        this.txtSerie.Foco(200);
                        break;
                    case 4:
                        // On the client page, the person-type combo is disabled while client
                        // capture is off, so focus goes to the checkbox instead.
                        if (cmbTipoPersona.IsEnabled)
                        {
                            cmbTipoPersona.Foco(200);
                        }
                        else
                        {
                            chkCapturarCliente.Foco(1);
                        }
                        break;
                    case 5:
                        if (chkCapturarArticulo.IsChecked)
                        {
                            txtClaveArticulo.Foco(1);
                        }
                        else
                        {
                            chkCapturarArticulo.Foco(1);
                        }
                        break;
                    case 6:
                        txtUsuario.Foco(1);
                        break;
                    default:
                        break;
                }
            };

            hbProbarCorreo.Click += new RoutedEventHandler(hbProbarCorreo_Click);

            // Moving forward from the CURP box opens the company address window.
            this.txtCurp.OnControlAdelante += (s, a) =>
            {
                this.txtDireccionEmpresa.MostrarVentanaDireccion();
            };

            this.cmbTipoPersona.ElementoSeleccionado += new EventHandler(cmbTipoPersona_ElementoSeleccionado);

            this.txtDireccionEmpresa.Aceptar_Click += new EventHandler((s, a) =>
            {
                this.btnSiguiente.Foco(1);
            });

            this.txtContraseña.CajaContrasena_KeyDown += (s, a) =>
            {
                // Enter, Tab or Down in the e-mail password box ends page 2 on the Next button
                // instead of the control's own navigation.
                if (a.Key.Equals(Key.Enter) || a.Key.Equals(Key.Tab) || a.Key.Equals(Key.Down))
                {
                    this.txtContraseña.CancelarNavegacion = true;
                    this.btnSiguiente.Foco(1);
                }
            };

            txtNombreArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key.Equals(Key.Enter) || a.Key.Equals(Key.Tab) || a.Key.Equals(Key.Down) && !string.IsNullOrEmpty(txtNombre.Text))
                {
                    cboUnidadMedida1.Foco(1);
                }
            };

            txtPrecioBase.CajaTexto_KeyDown += (s, a) =>
            {
                // In the price box, the keys that Tools.teclaNavegacionSiguiente accepts move
                // focus to Next and cancel the control's own navigation.
                if (Tools.teclaNavegacionSiguiente(a))
                {
                    this.txtPrecioBase.CancelarNavegacion = true;
                    this.btnSiguiente.Foco(1);
                }
            };

            chkCapturarCliente.Click += new EventHandler(chkCapturarCliente_Click);

            txtNombre.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key.Equals(Key.Enter) || a.Key.Equals(Key.Tab) || a.Key.Equals(Key.Down) && !string.IsNullOrEmpty(txtNombre.Text))
                {
                    // The module list gets focus, its first item is selected, and Focus is then
                    // called a second time on the list.
                    this.lstModulos2.Foco(100);
                    this.lstModulos2.SeleccionarItem(0);
                    this.lstModulos2.Focus();
                }
            };

            // The welcome page starts with focus on the "has key" box. Forward navigation from the
            // "no key" box goes to Next.
            chkDisponeClave.Foco(1);

            this.chkDisponeClave.ControlSiguiente = chkNoDisponeClave;
            this.chkNoDisponeClave.ControlAnterior = chkDisponeClave;
            this.chkNoDisponeClave.OnControlAdelante += (s, a) =>
            {
                btnSiguiente.Foco(1);
            };
        }

        /// <summary>
        /// When the confirmation box is left with a forward key, the two passwords are compared.
        /// </summary>
        void txtConfigContra_CajaContrasena_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
            {
                ValidarContrasenaUsuario();
            }
        }

        /// <summary>
        /// Returns false only when both boxes hold text and the texts differ. In that case it shows
        /// an alert and blocks navigation. Example: "abc" against "abd" gives false, and "abc"
        /// against "abc" gives true.
        /// </summary>
        private bool ValidarContrasenaUsuario()
        {
            // If the confirmation is empty while the password is not, the password is cleared and
            // the method returns true.
            if (this.txtConfigContra.Text == "" && this.txtContrasena.Text != "")
            {
                this.txtContrasena.Text = "";
                return true;
            }
            else
            {
                if (this.txtConfigContra.Text != "" && this.txtContrasena.Text != "" && this.txtConfigContra.Text != this.txtContrasena.Text)
                {
                    this.txtConfigContra.CancelarNavegacion = true;
                    CajaAlerta.Mostrar("La contraseña no coincide, por favor verifique.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        this.txtConfigContra.Foco(1);
                    });
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps the confirmation box consistent with the password box.
        /// </summary>
        void txtContrasena_CajaTextoContraseña_TextChanged(object sender, EventArgs e)
        {
            // A lone space is cleared at once. That fires this handler again, and the second pass
            // takes the blank branch.
            if (this.txtContrasena.Text == " ")
            {
                this.txtContrasena.Text = "";
            }
            else
            {
                // A blank password disables and empties the confirmation, so a stale confirmation
                // cannot remain.
                if (this.txtContrasena.Text.Trim() == "")
                {
                    this.txtConfigContra.Habilitar = false;
                    this.txtConfigContra.IsEnabled = false;
                    this.txtConfigContra.Text = "";
                }
                else
                {
                    this.txtConfigContra.Habilitar = true;
                    this.txtConfigContra.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Checks the user name, then the password, then the confirmation, in that order, stopping
        /// at the first empty one. Then it requires the two to match before starting the upload
        /// chain.
        /// </summary>
        void btnFinalizar_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtUsuario.Text))
            {

                CajaAlerta.Mostrar("Debe indicar el nombre para acceder al Sistema.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (ss, esValida) =>
                    {
                        txtUsuario.Foco(1);
                    });
            }
            else if (string.IsNullOrEmpty(txtContrasena.Text))
            {

                CajaAlerta.Mostrar("Debe de indicar la contraseña para iniciar sesión.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (ss, esValida) =>
                {
                    txtContrasena.Foco(1);
                });
            }
            else if (string.IsNullOrEmpty(txtConfigContra.Text))
            {

                CajaAlerta.Mostrar("Debe de confirmar la contraseña para iniciar sesión.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (ss, esValida) =>
                {
                    txtConfigContra.Foco(1);
                });
            }
            else
            {
                // Both boxes are known to be non-empty here, so this call can only fail on a
                // mismatch.
                if (!ValidarContrasenaUsuario())
                {
                    return;
                }

                this.SubirArchivos();
            }
        }

        /// <summary>
        /// The six client fields are enabled together with the checkbox. The page 4 checks in
        /// CambiarPagina apply only while it is checked.
        /// </summary>
        void chkCapturarCliente_Click(object sender, EventArgs e)
        {
            this.cmbTipoPersona.IsEnabled = this.chkCapturarCliente.IsChecked;
            this.txtnombre2.IsEnabled = this.chkCapturarCliente.IsChecked;
            this.txtapellidoM.IsEnabled = this.chkCapturarCliente.IsChecked;
            this.txtapellidoP.IsEnabled = this.chkCapturarCliente.IsChecked;
            this.txtRfcCliente.IsEnabled = this.chkCapturarCliente.IsChecked;
            this.txtCorrecoCliente.IsEnabled = this.chkCapturarCliente.IsChecked;

            if (chkCapturarCliente.IsChecked)
            {
                this.cmbTipoPersona.Foco(1);
            }
        }

        /// <summary>
        /// The address control passes the edited Direccion as sender. It is kept for validation and
        /// registration, and its display text is shown in the box.
        /// </summary>
        void txtDomiciliocliente_Aceptar_Click(object sender, EventArgs e)
        {
            _direccionCliente = (Core.Direccion)sender;
            this.txtDomicilioCliente.Text = _direccionCliente.DireccionUI;
            this.btnSiguiente.Foco(1);
        }

        /// <summary>
        /// The same Direccion instance is handed to the control each time, so reopening the window
        /// edits the address already captured.
        /// </summary>
        void txtDomiciliocliente_AntesAbrirCaptura(object sender, EventArgs e)
        {
            if (_direccionCliente == null)
            {
                _direccionCliente = new Core.Direccion();
            }
            this.txtDomicilioCliente.EntidadDireccion = _direccionCliente;
            this.txtDomicilioCliente.Barra = null;
        }

        /// <summary>
        /// The trade-name box is cleared on every selection. Type 1 hides it. Type 2 shows it and
        /// hides the surname and given-name fields, relabelling the remaining label as "Nombre".
        /// Any other type shows the personal fields and the trade-name box.
        /// </summary>
        void cmbTipoPersona_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.txtNombreEmpresa.Visibility = this.cmbTipoPersona.SelectedId == 1 ? Visibility.Collapsed : Visibility.Visible;
            this.txtNombreEmpresa.Text = string.Empty;

            if (this.cmbTipoPersona.SelectedId == 2)
            {
                this.txtNombreEmpresa.Foco(1);
                this.txtapellidoP.Visibility = Visibility.Collapsed;
                this.txtapellidoM.Visibility = Visibility.Collapsed;
                this.txtnombre2.Visibility = Visibility.Collapsed;
                this.lblApellidoM.Visibility = Visibility.Collapsed;
                this.lblNombreP.Visibility = Visibility.Collapsed;
                this.lblApellidoP.Text = "Nombre";
            }
            else
            {
                this.txtapellidoP.Visibility = Visibility.Visible;
                this.txtapellidoM.Visibility = Visibility.Visible;
                this.txtnombre2.Visibility = Visibility.Visible;
                this.lblApellidoM.Visibility = Visibility.Visible;
                this.lblNombreP.Visibility = Visibility.Visible;
                this.lblApellidoP.Text = "Apellido Paterno";
            }
        }

        void hbProbarCorreo_Click(object sender, RoutedEventArgs e)
        {
            this.EnviodeCorreodePrueba();
        }

        /// <summary>
        /// The callback parameter is not used. The response JSON is turned into ConsultaGenerica
        /// rows whose Extra fields are used by the test-data checkbox.
        /// </summary>
        private void ObtenerPACS(EventHandler callback = null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/ObtenerPacsSL";
            ajax.AjaxResponse += (s, a) =>
            {
                cboPAC.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
            };
            ajax.Request();
        }

        //Colocar lógica para el evento en el combo de servidor predefinido.
        void cbo_ComboText_KeyUp(object sender, KeyEventArgs e)
        {
            // The sender is the inner ComboText of the preset combo.
            ComboText _cbo = (ComboText)sender;

            if (e.Key == Key.Enter && _cbo.Text != "")
            {
                bool existe = false;

                // Items are read dynamically by Nombre. The match is exact, so a name that differs
                // only in letter case counts as new.
                foreach (dynamic cbo in this.cboServidorSMTPVenta.ItemsSource)
                {
                    if (cbo.Nombre == _cbo.Text)
                    {
                        existe = true;
                    }
                }

                // Nothing happens when the name already exists; the save prompt appears only for
                // new names.
                if (existe == false)
                {
                    CajaAlerta.Mostrar("¿Desea Guardar el Predefinido: \"" + _cbo.Text + "\"?",
                             enumTipoAlerta.Pregunta,
                             enumTipoSecuenciaBotones.AceptarCancelar,
                             new EventHandler((s, a) =>
                             {
                                 if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                                 {
                                     // The preset is built from the current server fields. After
                                     // saving, the combo reloads and takes focus again.
                                     ConfiguracionSMTP _entityLocal = this.PickupConfiguracionSMTP(_cbo);
                                     this.GuardarPredefinidoSMTP(_entityLocal, (sss, aaa) =>
                                     {
                                         _cbo.Recargar("", (ssss, aaaa) =>
                                         {
                                             _cbo.Foco(100);
                                         });
                                     });
                                 }
                             }));
                }
            }
        }

        /// <summary>
        /// Una vez que el usuario seleccionó un elemento del combo de tipo servidor SMTP, nos comunicamos con el core y recuperamos el predefinido
        /// seleccionado con el fin de colocar las propiedades en los campos de captura.
        /// </summary>
        void cboServidorSMTPVenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 0 means no real preset is selected, so nothing is requested.
            if (this.cboServidorSMTPVenta.SelectedId != 0)
            {
                int idPredefinido = this.cboServidorSMTPVenta.SelectedId;
                ObtenerPredefinidoSMTP(idPredefinido, (ss, aa) =>
                {
                    ConfiguracionSMTP _entityLocal = (ConfiguracionSMTP)ss;

                    //Recupero el predefinido y lo coloco en los campos respectivos.
                    this.txtServidorSMTP.Text = _entityLocal.Servidor;
                    // ValorAnterior is set to the same value as Text for server, port and
                    // password.
                    this.txtServidorSMTP.ValorAnterior = _entityLocal.Servidor;
                    this.txtPuertoSMTP.Text = _entityLocal.Puerto.ToString();
                    this.txtPuertoSMTP.ValorAnterior = _entityLocal.Puerto;
                    this.chkUtilizaSSL.IsChecked = _entityLocal.SSL;
                    this.txtContraseña.Text = _entityLocal.Contrasena;
                    this.txtContraseña.ValorAnterior = _entityLocal.Contrasena;
                    // The preset fills the server, port, SSL and password only. The e-mail box is
                    // left as it is and receives focus.
                    this.txtCorreoelectronico.Foco(1);
                });
            }
        }

        /// <summary>
        /// Enter in the access-key box checks the key with the server before leaving. An empty key
        /// shows an alert instead.
        /// </summary>
        void txtClaveAcceso_CajaContrasena_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (!string.IsNullOrEmpty(this.txtClaveAcceso.Text))
                {
                    // Navigation stays blocked while the server call is pending. It is released
                    // only when the key is rejected.
                    this.txtClaveAcceso.CancelarNavegacion = true;

                    string claveAcceso = this.txtClaveAcceso.Text;

                    this.VerificarClaveAcceso(claveAcceso, (esValida, aa) =>
                    {
                        if (!(bool)esValida)
                        {
                            this.txtClaveAcceso.CancelarNavegacion = false;
                            CajaAlerta.Mostrar(Etiquetas.ClaveAccesoIncorrecta, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                            {
                                this.txtClaveAcceso.Foco(1);
                            });
                        }
                        else
                        {
                            // A valid key moves focus to the RFC box.
                            this.txtRFC.Foco(1);
                        }
                    });
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de indicar la clave de acceso", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        this.txtClaveAcceso.Foco(1);
                    });
                }
            }
        }

        /// <summary>
        /// After the user confirms, the server is told not to show the wizard again, and the popup
        /// closes from that call's response.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("¿Realmente desea salir del Asistente de instalación de NUEVA EMPRESA?",
                        enumTipoAlerta.Pregunta,
                        enumTipoSecuenciaBotones.AceptarCancelar,
                        new EventHandler((s, a) =>
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                            {
                                this.MarcarEmpresaNoMostrarAsistente(new EventHandler((ss, aa) => { this.Close(); }));
                            }
                        }));
        }

        /// <summary>
        /// The company Direccion is created on demand and handed to the control for editing. This
        /// relies on _empresa already being set by the demo-company load.
        /// </summary>
        void txtDireccionEmpresa_AntesAbrirCaptura(object sender, EventArgs e)
        {
            if (_empresa.Direccion == null)
            {
                _empresa.Direccion = new Core.Direccion();
            }

            this.txtDireccionEmpresa.EntidadDireccion = _empresa.Direccion;
            this.txtDireccionEmpresa.Barra = null;
        }

        void txtDireccionEmpresa_Aceptar_Click(object sender, EventArgs e)
        {
            // Replaces the company's address with the edited one returned by the control as
            // sender, and shows its display text.
            _empresa.Direccion = (Core.Direccion)sender;
            this.txtDireccionEmpresa.Text = _empresa.Direccion.DireccionUI;
        }

        /// <summary>
        /// Reads a text file chosen by the user and builds one record per company in the form of
        /// '|'-separated fields. It then fills page 1 from the record the user picks, or from the
        /// only record. Any exception during parsing is caught and reported as an invalid file.
        /// </summary>
        void imgBuscarArchivo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IList<string> empresas = new List<string>();

            var fileDialog = new OpenFileDialog();
            string f = "";
            fileDialog.Multiselect = false;
            // Only .txt files can be chosen, one at a time.
            fileDialog.Filter = "Archivos de Texto|*.txt";

            if (fileDialog.ShowDialog().GetValueOrDefault() && fileDialog.File != null)
            {
                // The whole file is read into memory as a single string before parsing starts.
                Stream stream = fileDialog.File.OpenRead();
                using (StreamReader reader = new StreamReader(stream))
                {
                    f = reader.ReadToEnd();
                }
                stream.Close();

                if (!string.IsNullOrEmpty(f))
                {
                    try
                    {
                        // Two layouts are recognised by their opening text. Any other content gets
                        // the invalid-file alert.
                        if (f.StartsWith("Documento de Clave de Acceso"))
                        {
                            if (f.IndexOf("SuperADMINISTRADOR") != -1)
                            {
                                // Lines are split on '\n', and '\r' is stripped from each line
                                // read, so both line-ending styles work.
                                string[] lineas = f.Split('\n');

                                for (int i = 0; i < lineas.Length; i++)
                                {
                                    // Each header line starts a block whose fields sit at fixed
                                    // line offsets below it.
                                    if (lineas[i].IndexOf("Documento de Clave de Acceso SuperADMINISTRADOR") != -1)
                                    {
                                        // Line +3 gives the company name.
                                        string emp = lineas[i + 3].Replace("\n", "").Replace("\r", "") + "|";
                                        // Lines +5 through +18 give 14 S/N flags, one per line,
                                        // taken from whether the line ends in "Si".
                                        emp += lineas[i + 5].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 6].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 7].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 8].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 9].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 10].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 11].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 12].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 13].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 14].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 15].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 16].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 17].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += lineas[i + 18].Replace("\n", "").Replace("\r", "").EndsWith("Si") ? "S" : "N";
                                        emp += "|";

                                        // Line +20 gives the access key: the text after its first
                                        // ':', trimmed.
                                        int posClaveAcceso = lineas[i + 20].IndexOf(":");
                                        string claveAcceso = lineas[i + 20].Substring(posClaveAcceso + 1, lineas[i + 20].Length - posClaveAcceso - 1).Replace("\n", "").Replace("\r", "").Trim();

                                        emp += claveAcceso + "|";

                                        string tipoEmpresa = lineas[i + 21].Replace("\n", "").Replace("\r", "").Trim();

                                        // Line +21 gives the company type as a digit from
                                        // keywords: normal 1, filial 2, despacho 3, corporativo 4.
                                        // If no keyword is present, the field stays empty.
                                        if (tipoEmpresa.ToLower().IndexOf("normal") != -1)
                                        {
                                            emp += "1";
                                        }

                                        if (tipoEmpresa.ToLower().IndexOf("filial") != -1)
                                        {
                                            emp += "2";
                                        }

                                        if (tipoEmpresa.ToLower().IndexOf("despacho") != -1)
                                        {
                                            emp += "3";
                                        }

                                        if (tipoEmpresa.ToLower().IndexOf("corporativo") != -1)
                                        {
                                            emp += "4";
                                        }

                                        emp += "|";

                                        int posNumeroUsuarios = lineas[i + 22].IndexOf(":");

                                        // Line +22 gives the user count from the 11 characters
                                        // after the ':'. A shorter line throws, and the catch
                                        // reports the file as invalid.
                                        emp += lineas[i + 22].Substring(posNumeroUsuarios + 1, 11).Trim();

                                        empresas.Add(emp);

                                        // Adding 24 here plus the loop's own ++ makes the search
                                        // resume 25 lines below the header. Example: a header at
                                        // index 2 resumes at index 27.
                                        i += 24;
                                    }
                                }

                                // Demo mode is turned off so the imported values can be edited.
                                if (this.chkEsDemo.IsChecked)
                                {
                                    this.chkEsDemo.IsChecked = false;
                                    this.AplicarConfiguracionDemo(false);
                                }

                                // With several companies, the picker popup reports {accepted,
                                // index} in an object array. With one company, it is used
                                // directly. With none, empresas[0] throws, and the catch shows the
                                // alert.
                                if (empresas.Count > 1)
                                {
                                    PupupClavesAcceso p = new PupupClavesAcceso(empresas);
                                    p.CerroVentana += (s, a) =>
                                    {
                                        object[] res = (object[])s;
                                        if ((bool)res[0])
                                        {
                                            ColocarDatosEmpresaClaveAcceso(empresas, (int)res[1]);
                                        }
                                    };
                                    p.Show();
                                }
                                else
                                {
                                    ColocarDatosEmpresaClaveAcceso(empresas, 0);
                                }
                            }
                        }
                        else if (f.StartsWith("SuperADMINISTRADOR"))
                        {
                            string[] lineas = f.Split('\n');

                            // In the column layout, the first seven lines are skipped. Blank lines
                            // are ignored.
                            for (int i = 7; i < lineas.Length; i++)
                            {
                                string l = lineas[i].Replace("\n", "").Replace("\r", "").Trim();

                                string res = "";

                                if (!string.IsNullOrEmpty(l))
                                {
                                    if (EsLineaModulos(l))
                                    {
                                        //Estamos ante una linea que incluye todos los datos, incluido el nombre de la estación.
                                        res = l.Substring(0, 46).TrimStart().TrimEnd() + "|";
                                        // Columns 46 to 59 hold the 14 S/N module flags.
                                        res = res + l.Substring(46, 14) + "|";
                                        // The 8 characters from column 60 give both the user count
                                        // (the digits) and the company type (the first non-digit).
                                        // Example: "5N" gives "5" and type N, which becomes 1.
                                        string numeroUsuarios = System.Text.RegularExpressions.Regex.Match(l.Substring(60, 8).Trim(), @"\d+").Value.ToString();
                                        res = res + numeroUsuarios + "|";
                                        string claseEmpresa = ExtraerTipoEmpresa(l.Substring(60, 8).Trim());

                                        if (claseEmpresa == "N")
                                        {
                                            res += "1";
                                        }

                                        if (claseEmpresa == "F")
                                        {
                                            res += "2";
                                        }

                                        if (claseEmpresa == "D")
                                        {
                                            res += "3";
                                        }

                                        if (claseEmpresa == "C")
                                        {
                                            res += "4";
                                        }

                                        res += "|";


                                        // The 7 characters from column 73 give the access key, so
                                        // a data line needs at least 80 characters.
                                        res += l.Substring(73, 7).Trim();

                                        empresas.Add(res);
                                    }
                                    else
                                    {
                                        //Estamos ante una linea de 2, la primera es la que incluye el nombre de la empresa.
                                        res = l.TrimStart().TrimEnd() + "|";

                                        // When a line does not pass EsLineaModulos, it holds only
                                        // the name, and the next line carries the other columns.
                                        // The loop index is therefore advanced by one extra line.
                                        i = i + 1;

                                        l = lineas[i].Replace("\n", "").Replace("\r", "");
                                        res = res + l.Substring(46, 14) + "|";
                                        string numeroUsuarios = System.Text.RegularExpressions.Regex.Match(l.Substring(60, 8).Trim(), @"\d+").Value.ToString();
                                        res = res + numeroUsuarios + "|";
                                        string claseEmpresa = ExtraerTipoEmpresa(l.Substring(60, 8).Trim());

                                        if (claseEmpresa == "N")
                                        {
                                            res += "1";
                                        }

                                        if (claseEmpresa == "F")
                                        {
                                            res += "2";
                                        }

                                        if (claseEmpresa == "D")
                                        {
                                            res += "3";
                                        }

                                        if (claseEmpresa == "C")
                                        {
                                            res += "4";
                                        }

                                        res += "|";

                                        res += l.Substring(73, 7).Trim();

                                        empresas.Add(res);
                                    }
                                }
                            }

                            //Desmarcamos el modo DEMO.
                            if (this.chkEsDemo.IsChecked)
                            {
                                this.chkEsDemo.IsChecked = false;
                                this.AplicarConfiguracionDemo(false);
                            }

                            // Same choice as the first layout: a picker for several records, or a
                            // direct fill for a single one.
                            if (empresas.Count > 1)
                            {
                                PupupClavesAcceso p = new PupupClavesAcceso(empresas);
                                p.CerroVentana += (s, a) =>
                                {
                                    object[] res = (object[])s;
                                    if ((bool)res[0])
                                    {
                                        ColocarDatosEmpresaClaveAcceso(empresas, (int)res[1]);
                                    }
                                };
                                p.Show();
                            }
                            else
                            {
                                ColocarDatosEmpresaClaveAcceso(empresas, 0);
                            }
                        }
                        else
                        {
                            // Unrecognised content gets the same message as a parsing exception.
                            CajaAlerta.Mostrar("Archivo no válido, trate de capturar los datos manualmente.",
                                VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                        }
                    }
                    catch
                    {
                        CajaAlerta.Mostrar("Archivo no válido, trate de capturar los datos manualmente.",
                            VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first character that int.Parse rejects. Returns "" when every character is a
        /// digit or the text is empty. Example: "12F" gives "F".
        /// </summary>
        private string ExtraerTipoEmpresa(string linea)
        {
            foreach (char _c in linea.ToCharArray())
            {
                try
                {
                    int.Parse(_c.ToString()).ToString();
                }
                catch
                {
                    return _c.ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// A line counts as a full data line when it has at least 60 characters and every character
        /// in columns 46 to 59 is 'S' or 'N'.
        /// </summary>
        private bool EsLineaModulos(string str)
        {
            if (str.Length >= 60)
            {
                str = str.Substring(46, 14);
                foreach (char _c in str.ToCharArray())
                {
                    if (_c != 'S' && _c != 'N')
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Record fields read here: [0] name, [1] flags, [2] user count, [3] company type digit,
        /// [4] access key.
        /// </summary>
        private void ColocarDatosEmpresaClaveAcceso(IList<string> empresas, int posEmpresa)
        {
            string[] datos = empresas[posEmpresa].Split('|');

            this.txtNombre.Text = datos[0];
            // All modules are cleared first. The loop then enables the first 14 from the flag
            // string in order, so the list needs at least 14 items and the flags at least 14
            // characters.
            this.DeseleccionarModulos(false);
            ListaSubModulo _modulos = (ListaSubModulo)this.lstModulos2.ItemsSource;
            if (_modulos != null && _modulos.Count > 0)
            {
                for (int i = 0; i <= 13; i++)
                {
                    _modulos[i].Habilitado = datos[1].ToCharArray()[i].ToString() == "S" ? true : false;
                }
            }

            // The RFC is cleared because neither file layout supplies one.
            this.txtRFC.Text = string.Empty;
            this.txtNumeroUsuarios.Text = datos[2];
            // An empty type field makes int.Parse throw at this point.
            this.cboTipoEmpresa.SelectedId = int.Parse(datos[3]);
            this.txtClaveAcceso.Text = datos[4].Trim();
            this.txtNombre.Foco(1);
        }

        /// <summary>
        /// Opens a generic catalog editor for fiscal regimes, bound to cboRegimen. The editor has
        /// two required columns: a two-character unique key and a name.
        /// </summary>
        private void AbrirCatalogoRegimenes()
        {
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico(cboRegimen);
            ctrl.Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuTipos de Cambio.png", UriKind.Relative)) };
            ctrl.Titulo = "Regímenes Fiscales (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrl.Width = 650;
            ctrl.EtiquetaClave = "Régimen";
            ctrl.EtiquetaTotales = "Regímenes";
            ctrl.OrdenarPorClave = true;
            ctrl.NombreArchivoExportar = "Regímenes Fiscales";
            ctrl.AyudaGrid = "Regímenes Fiscales, seleccione con Enter o doble clic para editar.";
            ctrl.TituloReporte = "Regímenes  Fiscales";
            ctrl.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.RegimenFiscal);
            ctrl.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaRegimenFiscal);
            ctrl.Columnas = new ListaColumnaGrid {
                                    new ColumnaGrid() {Unico=true, TextoAyuda = "Clave del Régimen Fiscal (1-99) ", EsObligatorio = true,
                                        TextoObligatorio = "Debe de indicar la Clave.",
                                        PropiedadMapeo = "Clave", Width = 65, Encabezado = "Clave",
                                        TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto, Longitud = 2, TipoDato = enumTipoDato.TextoAlfanumerico },
                                    new ColumnaGrid() { TextoAyuda = "Nombre del Régimen Fiscal (100 caracteres) ", EsObligatorio = true, TextoObligatorio = "Debe de indicar el Nombre.",
                                        PropiedadMapeo = "Nombre", Width = 200, Encabezado = "Nombre",
                                        TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto, Longitud = 150, TipoDato = enumTipoDato.TextoLibre }
                                };

            // When the catalog closes, the combo is reloaded, and the entry whose Clave equals the
            // combo's current text is selected again, so edits appear without losing the choice.
            ctrl.Closed += (s, a) =>
            {
                cboRegimen.Recargar("", (ss, aa) =>
                {
                    cboRegimen.Foco(0);
                    cboRegimen.SelectByProperty("Clave", cboRegimen.Text, true);
                });
            };
            ctrl.Show();
        }

        #region Métodos
        //Metodos

        private void MarcarEmpresaNoMostrarAsistente(EventHandler cb)
        {
            // The popup is disabled while the request runs. cb is invoked from the response
            // handler without reading a.Result.
            this.IsEnabled = false;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/CambiarEstadoAsistente";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idEmpresa", 1);//Por lo menos se coloca el primer parámetro para que no de un error por indeterminación.
            ajax.AjaxResponse += (s, a) =>
            {
                cb.Invoke(null, new EventArgs());
            };
            ajax.Request();
        }

        /// <summary>
        /// Checks the server, port, password and e-mail in that order. The first empty one shows
        /// its own TextoObligatorio message and gets focus back.
        /// </summary>
        private void EnviodeCorreodePrueba()
        {
            string correoDestinatario = "";

            // The recipient is the same address as the sender account, so the test message goes to
            // the account being configured.
            correoDestinatario = this.txtCorreoelectronico.Text;

            if (string.IsNullOrEmpty(this.txtServidorSMTP.Text))
            {
                CajaAlerta.Mostrar(this.txtServidorSMTP.TextoObligatorio, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtServidorSMTP.Foco();
                });
            }
            else if (string.IsNullOrEmpty(this.txtPuertoSMTP.Text))
            {
                CajaAlerta.Mostrar(this.txtPuertoSMTP.TextoObligatorio, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtPuertoSMTP.Foco();
                });
            }
            else if (string.IsNullOrEmpty(this.txtContraseña.Text))
            {
                CajaAlerta.Mostrar(this.txtContraseña.TextoObligatorio, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtContraseña.Foco();
                });
            }
            else if (string.IsNullOrEmpty(this.txtCorreoelectronico.Text))
            {
                CajaAlerta.Mostrar(this.txtCorreoelectronico.TextoObligatorio, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtCorreoelectronico.Foco();
                });
            }
            else
            {
                this.EnviarCorreo(correoDestinatario);
            }
        }

        /// <summary>
        /// Sends the typed SMTP settings to the server for a test send, showing the busy indicator
        /// until the reply arrives.
        /// </summary>
        private void EnviarCorreo(string correoDestinatario)
        {
            busy_correo.IsBusy = true;
            string servidorSMTP = string.Empty;
            string puertoSMTP = string.Empty;
            bool utilizaSSL = false;
            string correoelectronico = string.Empty;
            string contraseña = string.Empty;
            string correo = string.Empty;

            servidorSMTP = this.txtServidorSMTP.Text;
            puertoSMTP = this.txtPuertoSMTP.Text;
            utilizaSSL = this.chkUtilizaSSL.IsChecked;
            correoelectronico = this.txtCorreoelectronico.Text;
            contraseña = this.txtContraseña.Text;
            correo = this.txtCorreoelectronico.Text;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/EnviarCorreodePrueba";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("servidorSMTP", servidorSMTP);
            ajax.Params.Add("puertoSMTP", puertoSMTP);
            ajax.Params.Add("utilizaSSL", utilizaSSL);
            // The account name and password are sent Base64-encoded. Server, port, SSL and
            // addresses are sent as typed.
            ajax.Params.Add("usuario", VelleLio.Base.Security.EncryptionHelper.Base64Encode(correoelectronico));
            ajax.Params.Add("contrasena", VelleLio.Base.Security.EncryptionHelper.Base64Encode(contraseña));
            ajax.Params.Add("correo", correo);
            ajax.Params.Add("destinatario", correoDestinatario);

            // Reads _empresa.Id, so the demo-company load must already have set _empresa.
            ajax.Params.Add("idEmp", this._empresa.Id);
            ajax.Params.Add("idSuc", 1);

            // The busy indicator is cleared when the reply arrives. The server's message is shown
            // on failure, and a fixed success text otherwise.
            ajax.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                busy_correo.IsBusy = false;

                if (!result.success)
                {
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        busy_correo.IsBusy = false;
                    },"");
                }
                else
                {
                    CajaAlerta.Mostrar("Prueba de envío CORRECTA.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        busy_correo.IsBusy = false;
                    },"");
                }
            };
            ajax.Request(null, RequestManager);
        }

        /// <summary>
        /// The entity is serialized to JSON and Base64-encoded into one parameter. The callback
        /// runs only when the response reports no Error.
        /// </summary>
        private void GuardarPredefinidoSMTP(ConfiguracionSMTP _entityLocal, EventHandler _callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/GuardarActualizarPredefinidoSMTP";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("strEntity", VelleLio.Silverlight.Base.Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entityLocal)));
            ajax.AjaxResponse += (ss, aa) =>
            {
                if (aa.Error == null)
                {
                    if (_callback != null)
                    {
                        _callback.Invoke("" as object, new EventArgs());
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Builds a preset from the page 2 fields, under the name typed in the combo.
        /// </summary>
        private ConfiguracionSMTP PickupConfiguracionSMTP(ComboText _cbo)
        {
            ConfiguracionSMTP _entityLocal = new ConfiguracionSMTP();
            _entityLocal.Nombre = _cbo.Text;
            _entityLocal.Servidor = this.txtServidorSMTP.Text;

            // An empty port is written back to the box as "0" before conversion. Non-numeric text
            // makes Convert.ToInt32 throw.
            this.txtPuertoSMTP.Text = this.txtPuertoSMTP.Text == "" ? "0" : this.txtPuertoSMTP.Text;

            _entityLocal.Puerto = Convert.ToInt32(this.txtPuertoSMTP.Text);
            _entityLocal.SSL = chkUtilizaSSL.IsChecked;
            // The user and the sender address both come from the e-mail box, and the recipient is
            // left empty.
            _entityLocal.Usuario = this.txtCorreoelectronico.Text;
            _entityLocal.Contrasena = this.txtContraseña.Text;
            _entityLocal.Correo = this.txtCorreoelectronico.Text;
            _entityLocal.Destinatario = "";

            return _entityLocal;
        }

        /// <summary>
        /// Obtiene el predefinido del servidor SMTP
        /// </summary>
        private void ObtenerPredefinidoSMTP(int idPredefinido, EventHandler _callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/ObtenerPredefinidoSMTP";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idPredefinido", idPredefinido);
            // The preset is passed to the callback as the sender. Nothing is called when the
            // response has an Error or no callback was given.
            ajax.AjaxResponse += (ss, aa) =>
            {
                if (aa.Error == null)
                {
                    if (_callback != null)
                    {

                        ConfiguracionSMTP parametro = (ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSMTP), aa.Result);
                        _callback.Invoke(parametro, new EventArgs());
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Loads the full module list into lstModulos2 and then calls cb. It does nothing once
        /// _cargarEmpresaDemo is false, and in that case cb is never called.
        /// </summary>
        private void CargarModulosEmpresa(EventHandler cb)
        {
            // The flag is cleared before the request, so re-entering page 1 while the response is
            // pending does not start a second load.
            if (_cargarEmpresaDemo)
            {
                //Para evitar estar sobreescribiendo con la demo
                _cargarEmpresaDemo = false;
                this.busy_empresa.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Configuracion/BusquedaModulosSL";
                ajax.AjaxResponse += (s, a) =>
                {
                    ListaSubModulo _lista = (ListaSubModulo)JsonManager.ConvertJsonToObject(typeof(ListaSubModulo), a.Result);
                    this.lstModulos2.ItemsSource = _lista;
                    // busy_empresa stays on after this point. The demo-company response clears it.
                    cb.Invoke(null, new EventArgs());
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Sets every module's Habilitado to the argument, so the default call clears them all.
        /// </summary>
        private void DeseleccionarModulos(bool seleccionar = false)
        {
            ListaSubModulo _lsm = (ListaSubModulo)this.lstModulos2.ItemsSource;
            if (_lsm != null)
            {
                foreach (SubModulo modulo in _lsm)
                {
                    modulo.Habilitado = seleccionar;
                }
            }
        }

        /// <summary>
        /// Clears all modules, then enables each list item whose Id appears in the given list. Ids
        /// that are not in the list stay cleared.
        /// </summary>
        private void SeleccionarModulos(ListaSubModulo modulos)
        {
            this.DeseleccionarModulos();
            ListaSubModulo _modulos = (ListaSubModulo)this.lstModulos2.ItemsSource;
            if (_modulos != null)
            {
                if (modulos != null)
                {
                    foreach (SubModulo modulo in modulos)
                    {
                        foreach (SubModulo _modulo in _modulos)
                        {
                            if (_modulo.Id == modulo.Id)
                            {
                                _modulo.Habilitado = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one S/N character per module.
        /// </summary>
        private string ObtenerModulosSeleccionados()
        {
            string strModulos = "";

            ListaSubModulo _modulos = (ListaSubModulo)this.lstModulos2.ItemsSource;

            if (_modulos != null)
            {
                int l = _modulos.Count;
                int contador = 0;
                foreach (SubModulo _modulo in _modulos)
                {
                    if (contador <= l)
                    {
                        // Each flag is prepended, so the string lists modules from last to first.
                        // Example: [on, off, off] gives "NNS".
                        strModulos = (_modulo.Habilitado ? "S" : "N") + strModulos;
                    }
                    contador++;
                }
            }

            return strModulos.ToString();
        }

        /// <summary>
        /// Sends the company name, module flags, key, type letter and user count to the server. The
        /// callback receives the success flag as its sender.
        /// </summary>
        public void VerificarClaveAcceso(string claveAcceso, EventHandler callback)
        {
            string tipoEmpresa = string.Empty;

            //Forzamos el tipo de empresa por defecto si no ha sido asignado.
            if (this.cboTipoEmpresa.SelectedItem != null && this.cboTipoEmpresa.SelectedItem.ToString() == "System.Object")
            {
                // A selected item whose text is "System.Object" is replaced by id 1 before the
                // type is read.
                this.cboTipoEmpresa.SelectedId = 1;//Normal
            }

            // Type ids 1 to 4 map to the letters N, F, D and C. Any other id leaves the letter
            // empty.
            if ((ConsultaGenerica)this.cboTipoEmpresa.SelectedItem != null)
            {
                switch (((ConsultaGenerica)this.cboTipoEmpresa.SelectedItem).Id)
                {
                    case 1:
                        tipoEmpresa = "N";
                        break;
                    case 2:
                        tipoEmpresa = "F";
                        break;
                    case 3:
                        tipoEmpresa = "D";
                        break;
                    case 4:
                        tipoEmpresa = "C";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // With nothing selected, N is sent and the first item is selected for the user.
                tipoEmpresa = "N";
                this.cboTipoEmpresa.SeleccionarPrimerItem();
            }

            this.busy_empresa.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/ValidarAccesso";
            ajax.Params = new Dictionary<string, object>();
            // Ampersands in the company name are replaced with a marker token before sending.
            ajax.Params.Add("nombreEmpresa", this.txtNombre.Text.Replace("&", "_ampersam_"));
            ajax.Params.Add("modulos", this.ObtenerModulosSeleccionados());
            ajax.Params.Add("password", claveAcceso);
            ajax.Params.Add("tipoEmpresa", tipoEmpresa);
            ajax.Params.Add("numeroUsuarios", this.txtNumeroUsuarios.Text);
            ajax.AjaxResponse += (s, a) =>
            {
                busy_empresa.IsBusy = false;

                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // txtClaveAcceso casts this sender with (bool), and CambiarPagina parses its
                // ToString().
                callback.Invoke(result.success, new EventArgs());
            };
            ajax.Request();
        }

        /// <summary>
        /// Runs on every entry to page 1. The first time, it loads the modules and then the demo
        /// company into the page. Later times, it only focuses the demo checkbox.
        /// </summary>
        private void CargarEmpresaDemo()
        {
            if (_cargarEmpresaDemo)
            {
                this.CargarModulosEmpresa((s, a) =>
                {
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Configuracion/ObtenerEmpresaDemo";
                    ajax.AjaxResponse += (ss, aa) =>
                    {
                        // The busy indicator set by CargarModulosEmpresa is cleared here, even
                        // when the result is empty.
                        busy_empresa.IsBusy = false;

                        // An empty result leaves the page and _empresa untouched.
                        if (!string.IsNullOrEmpty(aa.Result))
                        {
                            Empresa _entity = (Empresa)JsonManager.ConvertJsonToObject(typeof(Empresa), aa.Result);

                            this.txtNombre.Text = _entity.Nombre;
                            this.txtClaveAcceso.Text = _entity.ClaveAccesoEnc;
                            this.chkEsDemo.IsChecked = _entity.EsDemo;
                            this.cboTipoEmpresa.SelectedId = _entity.Clase.Id;
                            this.txtNumeroUsuarios.Text = _entity.NumeroEstaciones.ToString();
                            this.txtRFC.Text = _entity.Rfc;
                            this.txtCurp.Text = string.IsNullOrEmpty(_entity.Curp) ? "" : _entity.Curp;
                            this.txtDireccionEmpresa.EntidadDireccion = _entity.Direccion;

                            this.SeleccionarModulos(_entity.Modulos);
                            // This is the only assignment of _empresa. Its Id and Direccion are
                            // used later by the test e-mail and by registration.
                            _empresa = _entity;
                            // The checkbox is set from EsDemo, and the matching field locks are
                            // applied.
                            this.AplicarConfiguracionDemo(_entity.EsDemo);
                            this.chkEsDemo.Foco(1);
                        }
                    };
                    ajax.Request();
                });
            }
            else
            {
                this.chkEsDemo.Foco(1);
            }
        }
        #endregion

        /// <summary>
        /// Turning demo on fills fixed demo values and enables modules. Either way, the five
        /// company fields are locked while demo is on and unlocked when it is off. Turning demo off
        /// does not restore earlier values.
        /// </summary>
        private void AplicarConfiguracionDemo(bool esdemo)
        {
            if (esdemo)
            {
                this.txtNombre.Text = "DEMOSTRACION EMPRESA EJEMPLO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";
                this.txtNumeroUsuarios.Text = "1";
                this.cboTipoEmpresa.SeleccionarPrimerItem();
                this.txtClaveAcceso.Text = "GTABAEX";

                ListaSubModulo _modulos = (ListaSubModulo)this.lstModulos2.ItemsSource;
                if (_modulos != null)
                {
                    // Every module except the last is enabled, and the last one keeps its current
                    // state. Example: with 15 modules, indices 0 to 13 are enabled.
                    for (int i = 0; i < _modulos.Count; i++)
                    {
                        if (i < _modulos.Count - 1)
                        {
                            _modulos[i].Habilitado = true;
                        }
                    }
                }
            }
            this.txtNombre.IsEnabled = !esdemo;
            this.txtNumeroUsuarios.IsEnabled = !esdemo;
            this.cboTipoEmpresa.IsEnabled = !esdemo;
            this.txtClaveAcceso.IsEnabled = !esdemo;
            this.lstModulos2.IsEnabled = !esdemo;
        }

        /// <summary>
        /// Validates the page being left, changes tab by one, and then refreshes the title, step
        /// text and buttons. validarClaveAcceso and validarSerie are set to false only by its own
        /// recursive calls, to skip checks already passed.
        /// </summary>
        private void CambiarPagina(EnumPagina en, bool validarClaveAcceso = true, bool validarSerie = true)
        {
            // Leaving the welcome page while "no key" is checked shows the demo offer instead of
            // moving. Accepting it closes the wizard and opens the sales screen.
            if (_paginaActual == 0 && chkNoDisponeClave.IsChecked)
            {
                PopupUsarDemo pd = new PopupUsarDemo(_principal);

                pd.CerrarVentana += (s, a) =>
                {
                    if ((bool)s)
                    {
                        this.Close();

                        this._principal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false);
                    }

                };
                pd.Show();
                return;
            }
            else if (_paginaActual == 1)
            {
                // Next on page 1 first checks the key with the server and returns. A valid key
                // re-enters with the key check off, so the field checks below run only after the
                // server accepts the key.
                if (validarClaveAcceso && en.Equals(EnumPagina.Siguiente))
                {
                    string claveAcceso = this.txtClaveAcceso.Text;
                    this.VerificarClaveAcceso(claveAcceso, (esValida, aa) =>
                    {
                        if (bool.Parse(esValida.ToString()))
                        {
                            this.CambiarPagina(EnumPagina.Siguiente, false);
                        }
                        else
                        {
                            CajaAlerta.Mostrar(Etiquetas.ClaveAccesoIncorrecta, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                            {
                                this.txtClaveAcceso.Foco(1);
                            });
                        }
                    });
                    return;
                }
            }

            // These required-field checks are not limited to Next, so leaving page 1 in either
            // direction needs the name, users, key, RFC and type filled.
            if (_paginaActual == 1)
            {
                if (string.IsNullOrEmpty(this.txtNombre.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el Nombre de le Empresa.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        this.txtNombre.Foco(1);
                    });
                    return;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.txtNumeroUsuarios.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Número de Usuarios/Sucursales.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.txtNumeroUsuarios.Foco(1);
                        });
                        return;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(this.txtClaveAcceso.Text))
                        {
                            CajaAlerta.Mostrar("Debe de indicar la Clave Acceso.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                            {
                                this.txtClaveAcceso.Foco(1);
                            });
                            return;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(this.txtRFC.Text))
                            {
                                CajaAlerta.Mostrar("Debe de indicar el R.F.C.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                {
                                    this.txtRFC.Foco(1);
                                });
                                return;
                            }
                            else
                            {
                                if (this.cboTipoEmpresa.SelectedId == 0)
                                {
                                    CajaAlerta.Mostrar("Debe de indicar el Tipo de Empresa.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                    {
                                        this.cboTipoEmpresa.Foco(1);
                                    });
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Next on page 3 requires the key file, certificate file, certificate password, PAC,
            // PAC user, PAC password and regime, in that order.
            if (en.Equals(EnumPagina.Siguiente) && _paginaActual == 3)
            {
                if (!this.fileKey.TieneArchivoSeleccionado)
                {
                    CajaAlerta.Mostrar("Debe de seleccionar la Llave privada (archivo con extensión .key).", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.fileKey.Foco(1);
                    });
                    return;
                }

                if (!this.fileCer.TieneArchivoSeleccionado)
                {
                    CajaAlerta.Mostrar("Debe de seleccionar el Certificado de Sello Digital (archivo con extensión .cer).", enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.fileCer.Foco(1);
                    });
                    return;
                }

                if (string.IsNullOrEmpty(this.txtContraseñaClavePrivadaCertificadosVigente.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la contraseña.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.txtContraseñaClavePrivadaCertificadosVigente.Foco(1);
                    });
                    return;
                }

                if (this.cboPAC.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de seleccionar un PAC.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.cboPAC.Foco(1);
                    });
                    return;
                }

                if (string.IsNullOrEmpty(this.txtUsuarioPAC.Text))
                {
                    CajaAlerta.Mostrar("Debe indicar el usuario para timbrar CFDI.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.txtUsuarioPAC.Foco(1);
                    });
                    return;
                }

                if (string.IsNullOrEmpty(this.txtContraseñaPAC.Text))
                {
                    CajaAlerta.Mostrar("Debe indicar la contraseña para timbrar CFDI.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.txtContraseñaPAC.Foco(1);
                        });
                    return;
                }

                if (this.cboRegimen.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de inidicar el Régimen Fiscal SAT.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                     {
                         cboRegimen.Foco(1);
                     });
                    return;
                }

                // An empty series asks for confirmation. Accepting re-enters with the series check
                // off, and cancelling returns focus to the series box.
                if (string.IsNullOrEmpty(this.txtSerie.Text) && validarSerie)
                {
                    CajaAlerta.Mostrar("No indicó ninguna Serie a manejar, ¿Desea Emitir Facturas con Serie vacia?.", enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.AceptarCancelar, (se, ar) =>
                    {

                        if (((enumTipoBotonAlerta)se).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            //Cambiamos de pagína.
                            this.CambiarPagina(EnumPagina.Siguiente, true, false);
                        }
                        else
                        {
                            txtSerie.Foco(1);
                        }
                    });
                    return;
                }
            }

            // The client checks apply only to Next with client capture on. Person type 1 needs
            // both surnames and the given name, and type 2 needs the trade name.
            if (en.Equals(EnumPagina.Siguiente) && _paginaActual == 4 && chkCapturarCliente.IsChecked)
            {
                if (this.cmbTipoPersona.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Tipo de Persona.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.cmbTipoPersona.Foco(1);
                    });
                    return;
                }

                if (this.cmbTipoPersona.SelectedId == 1)
                {
                    if (string.IsNullOrEmpty(txtapellidoP.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Apellido Paterno.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.txtapellidoP.Foco(1);
                        });
                        return;
                    }

                    if (string.IsNullOrEmpty(txtapellidoM.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Apellido Materno.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.txtapellidoM.Foco(1);
                        });
                        return;
                    }

                    if (string.IsNullOrEmpty(txtnombre2.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Nombre.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.txtnombre2.Foco(1);
                        });
                        return;
                    }
                }

                if (this.cmbTipoPersona.SelectedId == 2)
                {
                    if (string.IsNullOrEmpty(this.txtNombreEmpresa.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar la Razón Social.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                       {
                           this.txtNombreEmpresa.Foco(1);
                       });
                        return;
                    }
                }

                if (string.IsNullOrEmpty(this.txtRfcCliente.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el R.F.C.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.txtRfcCliente.Foco(1);
                    });
                    return;
                }

                // A client address counts as captured once its Pais has a value.
                if (!_direccionCliente.Pais.HasValue)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Domicilio.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.txtDomicilioCliente.MostrarVentanaDireccion();
                    });
                    return;
                }
            }

            // The item checks apply only to Next with item capture on: key, name, unit of measure
            // and base price.
            if (en.Equals(EnumPagina.Siguiente) && _paginaActual == 5 && chkCapturarArticulo.IsChecked)
            {
                if (string.IsNullOrEmpty(this.txtClaveArticulo.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la clave.", enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.txtClaveArticulo.Foco(1);
                        });
                    return;
                }

                if (string.IsNullOrEmpty(this.txtNombreArticulo.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el nombre.", enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.txtNombreArticulo.Foco(1);
                        });
                    return;
                }

                if (this.cboUnidadMedida1.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar una Unidad de Medida.", enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.cboUnidadMedida1.Foco(1);
                        });
                    return;
                }

                if (string.IsNullOrEmpty(this.txtPrecioBase.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el precio base.", enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.txtPrecioBase.Foco(1);
                        });
                    return;
                }
            }

            // The tab moves one step, bounded to pages 0 to 6. The SelectionChanged handler then
            // updates _paginaActual before the switch below reads it.
            if (en.Equals(EnumPagina.Siguiente))
            {
                if (this._paginaActual < 6)
                {
                    this.tabControl.SelectedIndex = this.tabControl.SelectedIndex + 1;
                }
            }
            else
            {
                if (this._paginaActual > 0)
                {
                    this.tabControl.SelectedIndex = this.tabControl.SelectedIndex - 1;
                }
            }

            switch (this._paginaActual)
            {
                case 0:
                    this.txtTituloW.Text = "Asistente de Instalación (Bienvenida)";
                    break;
                case 1:
                    this.txtTituloW.Text = "Alta Empresa";
                    // Entering page 1 triggers the one-time module and demo-company load.
                    this.CargarEmpresaDemo();
                    break;
                case 2:
                    this.txtTituloW.Text = "Alta Correo Electrónico (opcional)";
                    this.cboServidorSMTPVenta.Foco(200);
                    break;
                case 3:
                    this.txtTituloW.Text = "Alta de Series y Folios";
                    break;
                case 4:
                    this.txtTituloW.Text = "Alta de Primer Cliente (Incluye 1 = Público en General)";
                    break;
                case 5:
                    this.txtTituloW.Text = "Alta de Primer Artículo";
                    break;
                case 6:
                    this.txtTituloW.Text = "Credenciales de acceso";
                    break;
                default:
                    break;
            }

            // The step text is hidden on the welcome page and otherwise shows the page index.
            // Example: page 3 shows "Paso 3 de 6".
            this.txtPaso.Visibility = this._paginaActual == 0 ? Visibility.Collapsed : Visibility.Visible;
            this.txtPaso.Text = string.Format("Paso {0} de 6", _paginaActual);
            this.btnAnterior.IsEnabled = _paginaActual > 0 ? true : false;

            // Finalizar is enabled only on the last page, and Next everywhere else.
            this.btnFinalizar.IsEnabled = (_paginaActual == 6) ? true : false;
            this.btnSiguiente.IsEnabled = (_paginaActual == 6) ? false : true;
        }

        /// <summary>
        /// Runs the uploads in sequence: certificate, then key, then the logo if one was chosen.
        /// Each upload is followed by MoverATemporal, and registration starts from the last
        /// callback in the chain.
        /// </summary>
        private void SubirArchivos()
        {
            busy_usuario.IsBusy = true;
            fileCer.SubirArchivos();
            fileCer.TerminoSubirArchivos += new EventHandler((s, a) =>
            {
                MoverATemporal((ss, aa) =>
                {
                    fileKey.SubirArchivos();
                    fileKey.TerminoSubirArchivos += new EventHandler((z, y) =>
                    {
                        MoverATemporal((sss, saa) =>
                        {
                            if (fileLogo.TieneArchivoSeleccionado)
                            {
                                this.fileLogo.SubirArchivos();
                                fileLogo.TerminoSubirArchivos += new EventHandler((d, e) =>
                                {
                                    MoverATemporal((sss1, s4aa) =>
                                    {
                                        RegistrarEmpresa();
                                    });
                                });
                            }
                            else
                            {
                                RegistrarEmpresa();
                            }
                        });
                    });
                });
            });
        }

        /// <summary>
        /// Asks the server to move the uploaded certificate files. cb is called from the response
        /// handler without reading the result.
        /// </summary>
        public void MoverATemporal(EventHandler cb)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/MoverCsdTemporal";
            ajax.AjaxResponse += (s, a) =>
            {
                cb.Invoke(null, new EventArgs());
            };
            ajax.Request();
        }

        /// <summary>
        /// Rebuilds _empresa.Modulos from the list items that are enabled. The module list must
        /// already be loaded.
        /// </summary>
        private void AsignarModulosEmpresa()
        {
            _empresa.Modulos = new ListaSubModulo();

            ListaSubModulo _modulos = (ListaSubModulo)this.lstModulos2.ItemsSource;
            foreach (SubModulo _m in _modulos)
            {
                if (_m.Habilitado)
                {
                    _empresa.Modulos.Add(_m);
                }
            }
        }

        /// <summary>
        /// Builds the RegistroEmpresa payload from every page, locks the wizard buttons, and sends
        /// it with the company name, module flags and key.
        /// </summary>
        private void RegistrarEmpresa()
        {
            this.AsignarModulosEmpresa();
            RegistroEmpresa ri = new RegistroEmpresa();
            ri.IdEmpresa = this._empresa.Id;
            ri.IdClaseEmpresa = this.cboTipoEmpresa.SelectedId;
            ri.RfcEmpresa = this.txtRFC.Text;
            ri.CurpEmpresa = this.txtCurp.Text;
            ri.ListaModulos = _empresa.Modulos;
            ri.DireccionEmpresa = this._empresa.Direccion;
            ri.NumeroEstaciones = int.Parse(txtNumeroUsuarios.Text);
            ri.ServidorSMTP = this.txtServidorSMTP.Text;
            ri.Puerto = this.txtPuertoSMTP.Text;
            ri.UtilizaSSL = chkUtilizaSSL.IsChecked;
            ri.Correo = this.txtCorreoelectronico.Text;
            ri.ContrasenaCorreo = this.txtContraseña.Text;
            ri.Serie = this.txtSerie.Text;
            ri.ContrasenaCSD = this.txtContraseñaClavePrivadaCertificadosVigente.Text;
            ri.Pac = this.cboPAC.SelectedId;
            ri.UsuarioPAC = this.txtUsuarioPAC.Text;
            ri.PassPAC = this.txtContraseñaPAC.Text;
            ri.IdRegimen = this.cboRegimen.SelectedId;
            //Colocamos los nombres de archivos.
            ri.NombreCer = this.fileCer.ObtenerNombreArchivo();
            ri.NombreKey = this.fileKey.ObtenerNombreArchivo();
            ri.NombreLogo = this.fileLogo.ObtenerNombreArchivo();
            // Client data goes into the payload only when client capture is on. Type 1 joins the
            // name as "paterno materno nombre", for example "A B C"; other types use the trade
            // name.
            if (chkCapturarCliente.IsChecked)
            {
                ri.ClaveCliente = 2;
                ri.TipoPersonaSAT = this.cmbTipoPersona.SelectedId;
                if (this.cmbTipoPersona.SelectedId == 1)
                {
                    ri.NombreCliente = string.Format("{0} {1} {2}", txtapellidoP.Text, txtapellidoM.Text, txtnombre2.Text);
                }
                else
                {
                    ri.NombreCliente = this.txtNombreEmpresa.Text;
                }
                ri.RfcCliente = this.txtRfcCliente.Text;
                ri.CorreoCliente = this.txtCorrecoCliente.Text;
                ri.DireccionCliente = this._direccionCliente;
            }
            if (chkCapturarArticulo.IsChecked)
            {
                ri.ClaveArticulo = this.txtClaveArticulo.Text;
                ri.NombreArticulo = this.txtNombreArticulo.Text;
                ri.IdUnidadMedida = this.cboUnidadMedida1.SelectedId;
                // The base price is parsed as a decimal, so non-numeric text throws here.
                ri.PrecioBase = string.IsNullOrEmpty(this.txtPrecioBase.Text) ? 0 : decimal.Parse(this.txtPrecioBase.Text);
            }
            if (!string.IsNullOrEmpty(this.txtContrasena.Text))
            {
                ri.ContrasenaUsuario = this.txtContrasena.Text;
            }
            if (!string.IsNullOrEmpty(this.txtUsuario.Text))
            {
                ri.ClaveAccesoUsuario = this.txtUsuario.Text;
            }

            string strRegistroEmpresa = JsonManager.ConvertObjectToJSON(ri);

            // All four navigation buttons are disabled while the request is pending.
            this.btnCancelar.IsEnabled = false;
            this.btnAnterior.IsEnabled = false;
            this.btnSiguiente.IsEnabled = false;
            this.btnFinalizar.IsEnabled = false;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/RegistrarEmpresa";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("empresa", this.txtNombre.Text);
            ajax.Params.Add("modulos", this.ObtenerModulosSeleccionados());
            ajax.Params.Add("claveAcceso", this.txtClaveAcceso.Text);
            ajax.Params.Add("version", _principal._version);
            ajax.Params.Add("correo", this.txtCorreoelectronico.Text);
            ajax.Params.Add("tipo", "3");
            ajax.Params.Add("idEmpresa", "1");
            ajax.Params.Add("esDemo", false);
            ajax.Params.Add("configuracion", strRegistroEmpresa);
            ajax.AjaxResponse += (s, a) =>
            {
                busy_usuario.IsBusy = false;

                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // On success, the end panel is shown and the host is updated. On failure, Cancel,
                // Back and Finish are enabled again, Next stays off, and the server message is
                // shown.
                if (result.success)
                {
                    bdrFin.Visibility = Visibility.Visible;
                    _principal.CambiarTextoEmpresa(this.txtNombre.Text);
                    this._principal.grdImagenDemo.Visibility = Visibility.Collapsed;
                    btnSiEmite.Foco(1);
                }
                else
                {
                    this.btnCancelar.IsEnabled = true;
                    this.btnAnterior.IsEnabled = true;
                    this.btnSiguiente.IsEnabled = false;
                    this.btnFinalizar.IsEnabled = true;
                    CajaAlerta.Mostrar(result.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Peligro, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                }
            };
            ajax.Request();
        }
    }
}
