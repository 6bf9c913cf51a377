/*
 * Registers a database with the server-side configuration, either by reusing one that already
 * exists on the server or by creating a new demo database. The popup gets the server, user and
 * password from its constructor and the group, company short name and database name from its
 * controls. On load it fills the group combo from the server. Pressing Proceder validates the
 * three inputs, asks the server whether the database exists and whether it is already in the menu
 * XML, and then confirms the branch with the user. On success it closes the popup and, if a menu
 * was given, makes it reload its database lists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupAltaBaseDatos : Popup
    {
        /// <summary>
        /// Connection data supplied by the creating screen; the parameterless constructor leaves
        /// all three null, and they are sent with every create and existence request.
        /// </summary>
        string _usuario;
        string _contrasena;
        string _servidor;
        /// <summary>
        /// Optional owner menu; when null, a successful create only closes the popup and nothing is
        /// refreshed or saved locally.
        /// </summary>
        MenuBaseDatos _menu;

        /// <summary>
        /// Builds the popup over the application root visual, which must be a UserControlContainer
        /// or the cast throws.
        /// </summary>
        public PopupAltaBaseDatos()
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            AddHandlers();
        }

        public PopupAltaBaseDatos(string usuario, string contrasena, string servidor)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            AddHandlers();
            _usuario = usuario;
            _contrasena = contrasena;
            _servidor = servidor;
        }

        /// <summary>
        /// Only this overload sets _menu, so only popups opened through it refresh the menu and
        /// save the last created database.
        /// </summary>
        public PopupAltaBaseDatos(string usuario, string contrasena, string servidor, MenuBaseDatos menu)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            AddHandlers();
            _usuario = usuario;
            _contrasena = contrasena;
            _servidor = servidor;
            _menu = menu;
        }

        private void AddHandlers()
        {
            Loaded += PopupAltaBaseDatos_Loaded;
            Tecla_Rapida += PopupAltaBaseDatos_KeyDown;
            KeyDown += PopupAltaBaseDatos_KeyDown;
        }

        private void PopupAltaBaseDatos_Loaded(object sender, RoutedEventArgs e)
        {
            // Clears the busy indicator before the group list request starts.
            busy_alta_base_datos.IsBusy = false;
            CargarListaGrupos();
        }

        private void PopupAltaBaseDatos_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Requests the group list and turns each group into a ConsultaGenerica with a running
        /// 1-based Id and the group name as both Nombre and ClaveNombre, so groups ["Norte","Sur"]
        /// become Id 1 and Id 2. The combo is then bound and focused.
        /// </summary>
        private void CargarListaGrupos()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Config/ObtenerListaGruposSL";
            ajax.AjaxResponse += (s, a) =>
            {
                var respuesta = JsonManager.ConvertJsonToObject(typeof(ListaGrupoBaseDatos), a.Result) as ListaGrupoBaseDatos;
                // Conversion
                var coleccion = new ListaConsultaGenerica();
                int contador = 1;
                foreach (var g in respuesta)
                {
                    coleccion.Add(new ConsultaGenerica()
                    {
                        Id = contador,
                        Nombre = g.grupo,
                        ClaveNombre = g.grupo
                    });
                    contador++;
                }
                cboGrupoBaseDatos.ItemsSource = coleccion;
                cboGrupoBaseDatos.Foco(600);
            };
            ajax.Request(busy_alta_base_datos);
        }

        /// <summary>
        /// Registers a database that already exists on the server by posting to CrearBaseDatosXML.
        /// It sends the same six parameters as AgregarNuevaBaseDatos, so the two differ only in
        /// endpoint and in the local file write.
        /// </summary>
        private void AgregarBaseDatosExistente()
        {
            busy_alta_base_datos.IsBusy = true;
            try
            {
                var dic = new Dictionary<string, object>();
                dic.Add("grupo", cboGrupoBaseDatos.Text);
                dic.Add("empresa", txtNombreCortoEmpresa.Text);
                // User and password go through Security.Base64Encode before sending; servidor and
                // the typed names are sent unchanged.
                dic.Add("usuario", Security.Base64Encode(_usuario));
                dic.Add("contrasena", Security.Base64Encode(_contrasena));
                dic.Add("servidor", _servidor);
                dic.Add("baseDatos", txtNombreBaseDatos.Text);

                var ajax = new AjaxRequest();
                ajax.Uri = "Config/CrearBaseDatosXML";
                ajax.Params = dic;
                ajax.AjaxResponse += (s, a) =>
                {
                    // Turns off the busy indicator as soon as any response arrives, whatever the
                    // result.
                    busy_alta_base_datos.IsBusy = false;
                    var result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    if (result.success)
                    {
                        this.Close();
                        // Refreshes the owner menu so that the newly registered database appears
                        // in its lists.
                        if (_menu != null)
                            _menu.AjaxObtenerListasBasesDatos(null);
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message);
                    }
                };
                ajax.Request(busy_alta_base_datos);
            }
            catch (Exception ex)
            {
                busy_alta_base_datos.IsBusy = false;
                CajaAlerta.Mostrar(ex.Message);
            }
        }

        /// <summary>
        /// Creates a new database on the server through CrearBaseDatos, using the same parameters
        /// and error handling as AgregarBaseDatosExistente.
        /// </summary>
        private void AgregarNuevaBaseDatos()
        {
            busy_alta_base_datos.IsBusy = true;
            try
            {
                var dic = new Dictionary<string, object>();
                dic.Add("grupo", cboGrupoBaseDatos.Text);
                dic.Add("empresa", txtNombreCortoEmpresa.Text);
                dic.Add("usuario", Security.Base64Encode(_usuario));
                dic.Add("contrasena", Security.Base64Encode(_contrasena));
                dic.Add("servidor", _servidor);
                dic.Add("baseDatos", txtNombreBaseDatos.Text);

                var ajax = new AjaxRequest();
                ajax.Uri = "Config/CrearBaseDatos";
                ajax.Params = dic;
                ajax.AjaxResponse += (s, a) =>
                {
                    busy_alta_base_datos.IsBusy = false;
                    var result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    if (result.success)
                    {
                        this.Close();
                        if (_menu != null)
                        {
                            // Guarda la última base de datos que se creó
                            IsolatedStorage.BorrarArchivo("UltimaBaseDatos.txt");
                            // Replaces the file with "grupo|baseDatos", for example group "Norte"
                            // and database "Demo01" give "Norte|Demo01". The controls are read
                            // after Close and still hold the typed values.
                            IsolatedStorage.GrabarArchivo(string.Format("{0}|{1}", cboGrupoBaseDatos.Text, txtNombreBaseDatos.Text), "UltimaBaseDatos.txt");
                            _menu.AjaxObtenerListasBasesDatos(null);
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message);
                    }
                };
                ajax.Request(busy_alta_base_datos);
            }
            catch (Exception ex)
            {
                busy_alta_base_datos.IsBusy = false;
                CajaAlerta.Mostrar(ex.Message);
            }
        }

        /// <summary>
        /// Asks the server whether servidor/baseDatos is already registered in the menu XML. The
        /// callback receives that answer as a boxed bool in its sender argument, with empty
        /// EventArgs.
        /// </summary>
        public void VerificarExisteBaseDatosEnMenuXML( string servidor, string baseDatos, EventHandler callback)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Config/ExisteBaseDatosXML";
            ajax.Params = new Dictionary<string, object>()
            {
                {"servidor", servidor},
                {"baseDatos", baseDatos}
            };
            ajax.AjaxResponse += (s, a) =>
            {
                var resultado = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                callback(resultado.success, new EventArgs());
            };
            ajax.Request(busy_alta_base_datos);
        }

        private void btnProceder1_Boton_Click(object sender, EventArgs e)
        {
            FuncionProceder();
        }

        /// <summary>
        /// Runs the whole registration decision. Missing fields stop it with a message. If the
        /// server reports the database exists and the menu XML lacks it, the user is asked to reuse
        /// it. If the XML already has it, the user is told so. If it does not exist and there is no
        /// error, the user is asked to create a demo database.
        /// </summary>
        private void FuncionProceder()
        {
            busy_alta_base_datos.IsBusy = true;
            int tipoError = 0;   // 1=cboGrupoBaseDatos , 2=txtNombreCortoEmpresa, 3=txtNombreBaseDatos
            try
            {
                // Validaciones
                if (string.IsNullOrEmpty(cboGrupoBaseDatos.Text))
                {
                    tipoError = 1;
                    throw new Exception("Debe indicar el Grupo de Base de Datos.");
                }

                if (string.IsNullOrEmpty(txtNombreCortoEmpresa.Text))
                {
                    tipoError = 2;
                    throw new Exception("Debe indicar el Nombre Corto Empresa.");
                }

                if (string.IsNullOrEmpty(txtNombreBaseDatos.Text))
                {
                    tipoError = 3;
                    throw new Exception("Debe indicar el Nombre de Base de Datos.");
                }

                var ajax = new AjaxRequest();
                ajax.Uri = "Config/ExisteBaseDatos";
                ajax.Params = new Dictionary<string,object>()
                {
                    {"usuario", Security.Base64Encode(_usuario)},
                    {"contrasena", Security.Base64Encode(_contrasena)},
                    {"servidor", _servidor},
                    {"baseDatos", txtNombreBaseDatos.Text}
                };
                ajax.AjaxResponse += (s, a) =>
                {
                    var result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                    // success here means the database already exists on the server, so the flow
                    // goes on to the menu XML check instead of creating anything.
                    if (result.success)
                    {
                        VerificarExisteBaseDatosEnMenuXML(_servidor, txtNombreBaseDatos.Text, (existe, aa) =>
                        {
                            // Not yet in the menu XML, so the existing database can be registered
                            // after the user accepts.
                            if (!(bool)existe)
                            {
                                busy_alta_base_datos.IsBusy = false;
                                CajaAlerta.Mostrar("Después de este paso se REUTILIZARÁ una Base de Datos existente.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (sss, aaa) =>
                                {
                                    if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.Aceptar)
                                    {
                                        AgregarBaseDatosExistente();
                                    }
                                    else
                                    {
                                        txtNombreCortoEmpresa.Foco(100);
                                    }
                                });
                            }
                            else
                            {
                                // Already registered, so nothing is sent and focus goes back to
                                // the database name for a different value.
                                CajaAlerta.Mostrar("La base de datos ya fue agregada previamente.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                {
                                    txtNombreBaseDatos.Foco(100);
                                });
                            }
                        });
                        // Returns so that the create-new branch below runs only when the database
                        // does not exist.
                        return;
                    }
                    busy_alta_base_datos.IsBusy = false;
                    if (result.error)
                    {
                        throw new Exception(result.message);
                    }
                    else
                    {
                        // Advertencia de bases de datos Demo
                        CajaAlerta.Mostrar("Después de este paso se AGREGARÁ una nueva Base de Datos con datos iniciales para TRABAJAR EN DEMOSTRACIÓN.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                        {
                            if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Aceptar)
                            {
                                AgregarNuevaBaseDatos();
                            }
                            else
                            {
                                txtNombreCortoEmpresa.Foco(100);
                            }
                        });
                    }
                };
                ajax.Request(busy_alta_base_datos);
            }
            catch (Exception ex)
            {
                busy_alta_base_datos.IsBusy = false;

                // tipoError records which check failed, so after the alert is accepted focus moves
                // to that field; server or other exceptions leave it at 0 and no field is focused.
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    switch (tipoError)
                    {
                        case 1:
                            cboGrupoBaseDatos.Foco(150);
                            break;
                        case 2:
                            txtNombreCortoEmpresa.Foco(150);
                            break;
                        case 3:
                            txtNombreBaseDatos.Foco(150);
                            break;
                        default:
                            break;
                    }
                });
            }
        }

        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            // Closes without sending anything and without refreshing the menu.
            this.Close();
        }
    }
}
