/*
 * Merges databases in a page that works in one of two modes, picked by the selected tab of
 * pnlUnirBaseDatos: index 0 merges from an uploaded backup file, index 1 merges from another
 * database chosen in cboBaseDatos. In file mode the click first checks the server's path settings,
 * then uploads, and the uploader's completion event starts the merge. In database mode the merge
 * starts right away. ProcesoUnir opens a SocketReparacion whose messages drive a progress bar,
 * posts the merge request, and on success signs the user out. The list of databases loaded when
 * the page first appears feeds both the combo and the lookup used to build the request.
 */
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Sockets;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class UnirBaseDatos : PaginaBase
    {
        /// <summary>
        /// Set once the first Loaded event has done its setup, so later Loaded events do not repeat
        /// the title setup or the database list request.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Guards btnUnir so a click is ignored while the previous click is still inside its
        /// handler.
        /// </summary>
        private bool _uniendo;

        private System.IO.Stream _archivoRecuperar;
        private string _archivoRecuperarNombre;

        private delegate void ReparacionHandler(string mensaje);
        private SocketReparacion _socketReparacion;

        /// <summary>
        /// Groups of databases as returned by Config/ObtenerListaBasesDeDatosSL, kept so
        /// CargarComboBaseDatos can flatten them.
        /// </summary>
        private ListaGrupoBaseDatos _listaGrupos;
        /// <summary>
        /// Databases shown in cboBaseDatos, in combo order; ProcesoUnir looks up the chosen entry
        /// here by name to get its server and credentials.
        /// </summary>
        private ListaBaseDatos _listaBaseDatos;

        /// <summary>
        /// Created in IniciarSockets, updated by socket messages, and closed when the merge request
        /// answers.
        /// </summary>
        ctrlBarraProgreso progresoUnion;

        public UnirBaseDatos()
        {
            InitializeComponent();
            _loaded = false;
            _uniendo = false;
            this.Loaded += new RoutedEventHandler(UnirBaseDatos_Loaded);
            btnUnir.MouseLeftButtonUp += new MouseButtonEventHandler(btnUnir_MouseLeftButtonUp);
            // In file mode the merge runs only after the upload finishes, so the server already
            // has the backup when ProcesoUnir posts.
            fileUploader.TerminoSubirArchivos += (s, a) =>
            {
                ProcesoUnir();
            };
        }

        private void UnirBaseDatos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.Titulo = "Unir Bases de Datos";
                    this.PaginaBase.AyudaPagina = "Ayuda10-09Utilerias-UnirBD.htm";
                    // Hides the parent page's button bar, print button and record count, because
                    // none of them apply to this page.
                    this.PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                    this.PaginaBase.MostrarBotonImprimir = false;
                    this.PaginaBase.MostrarRegistros = false;
                }
                ObtenerListaBasesDeDatos();
                _loaded = true;
            }
        }

        void btnUnir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_uniendo)
            {
                _uniendo = true;
                switch (pnlUnirBaseDatos.SelectedIndex)
                {
                    case 0:
                        // File mode needs a chosen backup before anything is sent; the alert's
                        // callback returns focus to the uploader.
                        if (!fileUploader.TieneArchivoSeleccionado)
                        {
                            CajaAlerta.Mostrar("Necesita seleccionar un archivo de respaldo.", enumTipoAlerta._error, enumTipoSecuenciaBotones._aceptar, (s, a) =>
                                {
                                    fileUploader.Foco();
                                });
                        }
                        else
                        {
                            // The upload starts only if the server reports that the physical and
                            // logical paths are set; otherwise VerificarRutaFisicaLogica sends the
                            // user to the settings screen.
                            VerificarRutaFisicaLogica((sen, arg) =>
                                {
                                    fileUploader.SubirArchivos();
                                });
                        }
                        break;
                    case 1:
                        ProcesoUnir();
                        break;
                }
                _uniendo = false;
            }
        }

        private void ProcesoUnir()
        {
            IniciarSockets((obj, sen) =>
            {
                // Stays empty in file mode, so strBaseDatos is then the Base64 of an empty string.
                string DatosBaseDatosReparar = "";
                if (pnlUnirBaseDatos.SelectedIndex == 1 && !string.IsNullOrEmpty(cboBaseDatos.Text))
                {
                    // Takes the first database whose name equals the combo text; the names come
                    // from _listaBaseDatos, so the text must match one of its entries.
                    BaseDatos bdg = _listaBaseDatos.Where(bd => bd.nombre == cboBaseDatos.Text).ToList()[0];
                    var bd = new BaseDatosInfraestructura
                    {
                        Login = Security.Base64Decode(bdg.Login),
                        NombreBaseDatos = bdg.nombre,
                        Password = Security.Base64Decode(bdg.password),
                        Servidor = bdg.servidor,
                        Empresa = "",
                        Grupo = "",
                        RutaBaseSA = "",
                        RutaBasesDatos = "",
                        RutaFisica = "",
                        RutaLogica = "",
                        RutaRespaldo = "",
                        ServidorWithoutSlash = "",
                        UrlImagen = "",
                        VersionActual = "",
                        VersionAnterior = ""
                    };
                    // Login and password are stored Base64-encoded in the list, decoded here into
                    // the object, and the whole JSON is Base64-encoded again for the request.
                    DatosBaseDatosReparar = JsonManager.ConvertObjectToJSON(bd);
                }
                busy_unir_base_datos.IsBusy = true;
                var ajax = new AjaxRequest();
                ajax.Uri = "Utilerias/UnirBaseDatos";
                ajax.Params = new Dictionary<string, object>();
                // unirDesde sends the tab index itself, so 0 means file and 1 means database on
                // the server side.
                ajax.Params.Add("unirDesde", pnlUnirBaseDatos.SelectedIndex);
                ajax.Params.Add("strBaseDatos", Security.Base64Encode(DatosBaseDatosReparar));
                ajax.Params.Add("reemplezarArchivos", chkReemplazar.IsChecked ? "1" : "0");
                ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_unir_base_datos.IsBusy = false;
                    // Whatever the outcome, the busy indicator, socket and progress bar are all
                    // cleaned up before the response is read; when the request itself fails,
                    // nothing else happens.
                    _socketReparacion.Desconectar();
                    progresoUnion.Cerrar();
                    if (a.Error == null)
                    {
                        ServerResult result = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success)
                        {
                            CajaAlerta.Mostrar("El proceso ha concluido satisfactoriamente.", enumTipoAlerta._informacion, enumTipoSecuenciaBotones._aceptar, (ss, aa) =>
                            {
                                // After a successful merge the user must confirm two alerts, and
                                // the second one ends the session so the merged data is loaded
                                // fresh.
                                CajaAlerta.Mostrar("Se va a cerrar la sesion para aplicar los cambios", enumTipoAlerta._informacion, enumTipoSecuenciaBotones._aceptar, (sss, aaa) =>
                                    {
                                        this.PaginaPrincipal.SalirSistema();
                                    });
                            });
                        }
                        else
                        {
                            CajaAlerta.Mostrar(result.message);
                        }
                        // The uploader is cleared after any answer the server gives, so the next
                        // file-mode merge needs a new file.
                        fileUploader.Resetear();
                    }
                });
                ajax.Request();
            });
        }

        private void VerificarRutaFisicaLogica(EventHandler callback)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Utilerias/VerificarRutaFisicaLogica";
            // The handler is assigned rather than added, so this request has just this one
            // response handler.
            ajax.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                ServerResult result = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (!result.success)
                {
                    CajaAlerta.Mostrar("Necesita configurar la ruta física y lógica de la base de datos. Vea: Configuración - Diversos - Diversos", enumTipoAlerta._informacion, enumTipoSecuenciaBotones._aceptar,
                        (ss, aa) =>
                        {
                            this.PaginaPrincipal.AbrirPantalla("Diversos");
                        }
                        );
                }
                else
                {
                    callback(this,new EventArgs());
                }
            });
            ajax.Request();
        }

        private void IniciarSockets(EventHandler callback)
        {
            // A new socket is made for each merge; ReciveMessage updates the progress bar created
            // a few lines below.
            _socketReparacion = new SocketReparacion(this.Dispatcher);
            _socketReparacion.ReciveMessage += new EventHandler(_socketReparacion_ReciveMessage);
            // The callback, which builds and posts the merge request, is handed to ConectarSocket.
            // The database name, user id and validation flag are set after this call.
            _socketReparacion.ConectarSocket(callback);
            _socketReparacion.NombreBaseDatos = this.PaginaPrincipal.DatosConexion.baseDatos;
            _socketReparacion.IdUsuario = this.PaginaPrincipal.DatosConexion.idUsuario;
            _socketReparacion.ValidarNombreBaseDatos = false;
            progresoUnion = ctrlBarraProgreso.Mostrar("Uniendo la Base de Datos, por favor espere...", this.LayoutRoot_Fuente);
            progresoUnion.MensajeProgreso = "Iniciando Union de Base Datos...";
            progresoUnion.ValorProgreso = 0;
        }

        private void _socketReparacion_ReciveMessage(object sender, EventArgs e)
        {
            try
            {

                busy_unir_base_datos.IsBusy = false;
                progresoUnion.Visibility = System.Windows.Visibility.Visible;
                // The sender carries the raw message text, which is parsed as a SocketMessage JSON
                // object.
                string msg = sender.ToString();
                SocketMessage MensajeRecibido = (SocketMessage)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SocketMessage), msg);
                progresoUnion.MensajeProgreso = MensajeRecibido.Message;
                progresoUnion.ValorProgreso = MensajeRecibido.Porcentage;
                // An empty TituloActividad keeps the default title on the bar.
                progresoUnion.TituloProgreso = MensajeRecibido.TituloActividad != "" ? MensajeRecibido.TituloActividad : "Uniendo la Base de Datos, por favor espere...";
            }
            catch
            {
            }
        }

        #region Base de Datos

        public void ObtenerListaBasesDeDatos()
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Config/ObtenerListaBasesDeDatosSL";
            ajax.Params = new Dictionary<string, object>();
            ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null)
                {
                    // A "{}" result is treated as no database list, so the combo and
                    // _listaBaseDatos stay unset.
                    if (a.Result != "{}")
                    {
                        _listaGrupos = (ListaGrupoBaseDatos)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaGrupoBaseDatos), a.Result);
                        CargarComboBaseDatos();
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Ocurrio un error....");
                }
            });
            ajax.Request();
        }


        #endregion


        /// <summary>
        /// Flattens every group into one combo list, leaving out the database of the current
        /// connection. Ids count up from 1. For example, with groups holding A (the current one), B
        /// and C, the combo gets B with Id 1 and C with Id 2, and _listaBaseDatos gets B then C.
        /// </summary>
        private void CargarComboBaseDatos()
        {
            cboBaseDatos.ItemsSource = new ListaConsultaGenerica();
            _listaBaseDatos = new ListaBaseDatos();
            int cont = 1;
            foreach (GrupoBaseDatos gbd in _listaGrupos)
            {
                foreach (BaseDatos bd in gbd.basesdedatos)
                {
                    if (this.PaginaPrincipal.DatosConexion.baseDatos != bd.nombre)
                    {
                        ((ListaConsultaGenerica)cboBaseDatos.ItemsSource).Add(new ConsultaGenerica { Id = cont, Clave = cont.ToString(), Nombre = bd.nombre, ClaveNombre = bd.nombre });
                        cont++;
                        _listaBaseDatos.Add(bd);
                    }
                }
            }
        }

        private PaginaBase PaginaBase
        {
            // Finds the enclosing PaginaBase each time the property is read; UnirBaseDatos_Loaded
            // checks it for null before using it.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Principal PaginaPrincipal
        {
            // Finds the enclosing Principal, which supplies the connection data and the sign-out
            // and screen-opening actions.
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }
    }
}
