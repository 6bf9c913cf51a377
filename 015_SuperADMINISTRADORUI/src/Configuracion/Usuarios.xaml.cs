/*
 * Edits user records, which hold general data, permissions, salesperson budgets, email settings,
 * reconciliation series and a picture, on a page whose persistence manager Pmanager holds the
 * current Usuario entity. The constructor and the first Loaded event wire the handlers, and
 * RequestManager_FormComplete then runs a chain of asynchronous loads that ends by fetching an
 * entity. Pmanager_ResultadoBusqueda copies each loaded entity into the controls and records the
 * company and branch that ValidarCambiosIds later compares against. Saving runs
 * Pmanager_AntesGrabarEntidad, a server check of the login name, preGuardar,
 * nombreRepetidoPersona, GuardarUsuario, Pmanager.EjecutarGrabar and then
 * Pmanager_DespuesGrabarEntidad, which uploads a newly picked picture. The fields _gravando,
 * nombreValido, _grabadoReciente and ImagenUsuario1 carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using System.ServiceModel;
using SuperADMINISTRADOR.UI.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Configuracion;
using SuperADMINISTRADOR.UI.TableManager;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;

using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Base.Licencia;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.OrdenadorGral;

using SuperADMINISTRADOR.UI.Configuracion.Informes;
using SuperADMINISTRADOR.UI.InformacionGeneral;
using VelleLio.Silverlight.Base.JsonEntities;
using SuperADMINISTRADOR.UI.Compras;
using VelleLio.Silverlight.Controls.UnoClickComputoSat.V4;
using SuperADMINISTRADOR.UI.ControlBancos;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.Catalagos.Contabilidad;
using VelleLio.Silverlight.Controls.Comprimir;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class Usuarios : PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// Looks up the nearest ancestor of type PaginaBase on every access, using
        /// AdministradorPersistencia.ObtenerPadre. Usuarios_Loaded checks it for null before
        /// subscribing to toolbar events, but the other handlers use it without a check.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this)); }
        }
        /// <summary>
        /// Looks up the main page on every access. Handlers use it to open other screens and to
        /// read the login's company, branch and permissions.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get { return ((SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this)); }
        }
        /// <summary>
        /// Set by the password confirmation key handler. When it is true, GuardarUsuario stamps
        /// FechaContrasena with today's date.
        /// </summary>
        bool modificoFecha;
        /// <summary>
        /// Holds the entity's Contrasena as it was when the record loaded. The confirmation handler
        /// compares it with the typed password to decide modificoFecha.
        /// </summary>
        string strContraseña = "";
        /// <summary>
        /// True while a save is running. preGuardar sets it, and each path that ends the save chain
        /// clears it. Pmanager_AntesGrabarEntidad ignores new save requests while it is set.
        /// </summary>
        bool _gravando = false;
        /// <summary>
        /// Set when the duplicate login alert switches to tabPermisos. cambiarTab then focuses
        /// txtUsuario once instead of txtCodigoNomina, and resets the flag.
        /// </summary>
        bool _focoMensajeUsuario = false;
        /// <summary>
        /// When true, Pmanager_ResultadoBusqueda disables both password boxes after every load.
        /// </summary>
        bool _esDemo = false;
        /// <summary>
        /// preGuardar resets this to true and nombreRepetidoPersona sets it to false on a name
        /// match. GuardarUsuario only saves while it is true.
        /// </summary>
        bool nombreValido = true;
        /// <summary>
        /// Stream of the locally picked picture. It stays open until the upload after a save copies
        /// it, closes it and sets the field to null.
        /// </summary>
        System.IO.Stream ImagenUsuario1;
        /// <summary>
        /// Set once an upload has started. The next Pmanager_ResultadoBusqueda then keeps the local
        /// preview instead of reloading the picture from the server, and clears the flag.
        /// </summary>
        bool _grabadoReciente = false;
        /// <summary>
        /// Makes the Usuarios_Loaded wiring run only once, because Loaded can fire again when the
        /// page is re-attached.
        /// </summary>
        bool _loaded;
        bool _focoNombre;
        /// <summary>
        /// When false, the next tab change skips the automatic focus and turns the flag back on.
        /// Usuarios_btnNuevo_onClick clears it so that jumping to the first tab leaves focus on
        /// txtNombre.
        /// </summary>
        bool _enviarFocoControlTab = true;
        /// <summary>
        /// Rebuilt by DibujarSeriesConciliacion with one entry for each series checkbox it creates.
        /// </summary>
        List<CajaCheck> _listCheckSeries;
        #endregion
        /// <summary>
        /// Wires the handlers that need no loaded data. The rest waits for the first Loaded event,
        /// because the persistence manager and the parent page are only set up then.
        /// </summary>
        public Usuarios(Boolean esDemo)
        {
            InitializeComponent();
            _esDemo = esDemo;
            this.Loaded += new RoutedEventHandler(Usuarios_Loaded);
            // This one search service instance is shared by the accounting report and supplier key
            // handlers below.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            _loaded = false;

            cboUsuaCancela1.ElementoSeleccionado += new EventHandler(cboUsuaCancela1_ElementoSeleccionado);
            cboUsuaCancela2.ElementoSeleccionado += new EventHandler(cboUsuaCancela2_ElementoSeleccionado);
            cboUsuaCancela3.ElementoSeleccionado += new EventHandler(cboUsuaCancela3_ElementoSeleccionado);
            imgArticulo1.MouseLeftButtonDown += new MouseButtonEventHandler(imgArticulo1_MouseLeftButtonDown);
            imgArticulo1.MouseRightButtonDown += new MouseButtonEventHandler(imgArticulo1_MouseRightButtonDown);
            imgArticulo1.MouseWheel += new MouseWheelEventHandler(imgArticulo1_MouseWheel);

            chkActivarCorreo.Click += new EventHandler(chkActivarCorreo_Click);

            // The supplier hyperlink opens the supplier and creditor catalog screen.
            txtProveedor.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                PaginaPrincipal.AbrirPantalla("Proveedores/Acreedores");
            };
            // Passes every key to the generic search for ReporteContabilidad. The true argument
            // differs from the supplier call, and the call has no selection callback.
            txtReportesEspecialesContabilidad.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ReporteContabilidad), txtReportesEspecialesContabilidad, true, null);
            };
            // Runs the generic search first. When the user picks from the search window, the
            // callback assigns the supplier and moves focus to the next control after 500 ms.
            txtProveedor.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedor, false, delegate(object ss, EventArgs aa)
                {
                    AsignarProveedor((SuperADMINISTRADOR.UI.Core.Proveedor)ss);
                    Tools.TimerUnaSolaVez(500, delegate(object ssss, EventArgs aaaa) { txtProveedor.ControlSiguiente.Focus(); });
                });
                // On a forward navigation key the typed key is resolved directly. The sender's
                // string is parsed as an int: "15" sends BuscarProveedorPorClave(15, selected
                // company, selected branch), text that is not a number clears the supplier, and 0
                // or a negative number does nothing.
                if(Tools.teclaNavegacionSiguiente(a))
                {
                    int idProveedor = 0;
                    if (int.TryParse(s.ToString(), out idProveedor))
                    {
                        if (idProveedor > 0)
                        {
                            int idProveedor1 = idProveedor;
                            int idEmp = cboEmpresas.SelectedId;
                            int idSuc = cboSucursales.SelectedId;
                            ServiciosProveedor.BuscarProveedorPorClave(idProveedor1, idEmp, idSuc, delegate(object ss, EventArgs aa)
                            {
                                Proveedor proveedor = null;
                                // A null result and a supplier with Id 0 are both treated as not
                                // found.
                                if (ss != null && ((Proveedor)ss).Id > 0)
                                {
                                    proveedor = (Proveedor)ss;
                                }
                                AsignarProveedor(proveedor);
                                if (proveedor == null)
                                {
                                    // Shows the alert and puts focus back on the supplier box, so
                                    // the user can correct the key.
                                    CajaAlerta.Mostrar("No se encontró el Proveedor con esa clave", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object sss, EventArgs aaa) { txtProveedor.Foco(100); });
                                    return;
                                }
                                // The focus change is delayed 100 ms so it happens after the key
                                // event has been handled.
                                Tools.TimerUnaSolaVez(100, delegate(Object ssss, EventArgs aaaa) { txtProveedor.ControlSiguiente.Focus(); });
                            });
                        }
                    }
                    else
                    {
                        AsignarProveedor(null);
                    }
                }
            };
            // Opens the permissions tree with type 1 and the entity's current CuentasContables
            // string. The chosen value is written back when the user saves in the tree.
            lnkCuentasContables.Hipervinculo_onClick += new EventHandler(delegate(object s, EventArgs a)
            {
                AbrirPermisosCatalogo(1, ((Usuario)Pmanager.Entidad).CuentasContables);
            });

            // Same as the accounts link but with type 2, which AbrirPermisosCatalogo stores in
            // CentrosCostos.
            lnkCentrosCostos.Hipervinculo_onClick += new EventHandler(delegate(object s, EventArgs a)
            {
                AbrirPermisosCatalogo(2, ((Usuario)Pmanager.Entidad).CentrosCostos);
            });

            txtClienteDescuento.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtClienteDescuento_CajaTexto_KeyDown);
            _listCheckSeries = new List<CajaCheck>();
            // Toggling the master series check unchecks every series box and enables the boxes
            // only if the master is now checked. SeriesConciliacion is cleared in both cases, so
            // turning it on starts with no series chosen.
            chkSeriesPermitidas.Click += new EventHandler(delegate(object s, EventArgs a)
            {
                foreach (UIElement elemento in spSeriesConciliacion.Children)
                {
                    if (elemento.GetType() == typeof(CajaCheck))
                    {
                        CajaCheck cc = (CajaCheck)elemento;
                        cc.IsChecked = false;
                        cc.IsEnabled = chkSeriesPermitidas.IsChecked;
                    }
                }
                ((Usuario)Pmanager.Entidad).SeriesConciliacion = "";
            });
        }
        /// <summary>
        /// Runs only when the box has a value, which is parsed as an int for claveCliente.
        /// CancelarNavegacion stops the box from moving focus itself, because the response handler
        /// chooses where focus goes.
        /// </summary>
        private void BuscarClienteDescuento()
        {
            if (!string.IsNullOrEmpty(txtClienteDescuento.Valor))
            {
                txtClienteDescuento.CancelarNavegacion = true;
                // The lookup is limited to the company and branch selected in the page's key
                // combos.
                var Request = new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/BuscarClientePorClaveCompletoSL",
                    Params = new Dictionary<string, object>
                        {
                            { "claveCliente", int.Parse(txtClienteDescuento.Valor) },
                            { "idEmpresa", cboEmpresas.SelectedId },
                            { "idSucursal", cboSucursales.SelectedId }
                        }
                };
                Request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response is split on '|'. A first segment of "false" means no client was
                    // found. Otherwise the whole response is read as the client's JSON.
                    string[] datos = a.Result.Split('|');
                    if (datos[0] == "false")
                    {
                        // After the alert the client is cleared from the bound user, the name
                        // label is emptied and focus goes back to the box.
                        CajaAlerta.Mostrar("El Cliente indicado no existe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object ss, EventArgs aa)
                        {
                            ((Usuario)LayoutRoot_Fuente.DataContext).ClienteDescuento = null;
                            lblNombreClienteDes.Text = "";
                            txtClienteDescuento.Foco();
                        });
                        return;
                    }
                    // On success the client is stored on the bound user and its name shown. Focus
                    // then moves to txtUsuario.
                    Cliente cliente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                    ((Usuario)LayoutRoot_Fuente.DataContext).ClienteDescuento = cliente;
                    lblNombreClienteDes.Text = cliente.Nombre;
                    txtUsuario.Foco();
                };
                // Unlike the other AjaxRequest calls here, this one passes the page's
                // RequestManager.
                Request.Request(null, RequestManager);
            }
        }
        /// <summary>
        /// A pick in the search window triggers BuscarClienteDescuento. Typing a value other than
        /// empty or "0" and pressing a forward key does the same. For an empty or "0" value, each
        /// key press marks the toolbar as modified and clears the discount client.
        /// </summary>
        void txtClienteDescuento_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            sbg.FiltrarBusqueda(e.Key, typeof(Cliente), txtClienteDescuento, false, delegate(object s, EventArgs a)
            {
                BuscarClienteDescuento();
            });
            if (txtClienteDescuento.Valor != "" && txtClienteDescuento.Valor != "0")
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    BuscarClienteDescuento();
                }
            }
            else
            {
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                txtClienteDescuento.Text = "";
                ((Usuario)Pmanager.Entidad).ClienteDescuento = null;
            }
        }
        /// <summary>
        /// One-time setup after the page enters the visual tree. InicializarAP runs first because
        /// the later steps and FormComplete rely on Pmanager being configured.
        /// </summary>
        void Usuarios_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                InicializarAP();
                // These ControlSiguiente and ControlAnterior pairs replace the default navigation
                // order between controls that sit on different parts of the tabs.
                txtComproCancelar.ControlSiguiente = txtConfiContrasenaAut;
                txtConfiContrasenaAut.ControlAnterior = txtComproCancelar;
                txtProspectosMensuales.ControlSiguiente = cboSupervisorVenta;
                cboSupervisorVenta.ControlAnterior = txtProspectosMensuales;
                txtProspectosMensuales.ControlAnterior = txtCostoHora;
                txtCostoHora.ControlSiguiente = txtProspectosMensuales;
                cboTotalesReportes.ControlAnterior = txtRFC1;
                chkVendedor.ControlAnterior = cboTotalesReportes;
                cboDisponible1.ControlAnterior = chkVendedor;

                cboPoliza.Hipervinculo_onClick += new EventHandler(cboPoliza_Hipervinculo_onClick);
                txtRFC1.CajaTexto_TextChanged += new EventHandler(txtRFC_CajaTexto_TextChanged);
                txtContrasena.CajaTextoContraseña_TextChanged += new EventHandler(txtContrasena_CajaTextoContraseña_TextChanged);
                txtContrasenaAut.CajaTextoContraseña_TextChanged += new EventHandler(txtContrasenaAut_CajaTextoContraseña_TextChanged);
                txtNomCorto.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtNomCorto_CajaTexto_KeyDown);
                txtConfigContra.CajaContrasena_KeyDown += new EventHandler<KeyEventArgs>(txtConfigContra_CajaContrasena_KeyDown);
                txtConfiContrasenaAut.CajaContrasena_KeyDown += new EventHandler<KeyEventArgs>(txtConfiContrasenaAut_CajaContrasena_KeyDown);
                txtDomicilio.Aceptar_Click += new EventHandler(txtDomicilio_Aceptar_Click);
                txtDomicilio.AntesAbrirCaptura += new EventHandler(txtDomicilio_AntesAbrirCaptura);
                //Para captura del control informaciongenerica y su evento de antes de abrir y el evento aceptar
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                cboChofer.Hipervinculo_onClick += new EventHandler(cboChofer_Hipervinculo_onClick);
                // The toolbar and request manager come from the parent page, so they are only
                // wired when that page is found.
                if (PaginaBase != null)
                {
                    // FormComplete starts the data load chain in RequestManager_FormComplete. No
                    // entity exists until that chain finishes.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(Usuarios_btnConfiguracion_onClick);
                    PaginaBase.AyudaPagina = "Ayuda01-06Configuracion-Usuarios_Vendedores-Trabajadores.htm";
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(Usuarios_btnNuevo_onClick);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                }

                // Makes the toolbar's Configuración button visible; its click opens
                // UsuariosOpciones.
                CargarTipoUsuario();
                presupuesto1.CerroDistribucion += new EventHandler(presupuesto1_CerroDistribucion);
                presupuesto2.CerroDistribucion += new EventHandler(presupuesto2_CerroDistribucion);

                // Choosing the company the user belongs to reloads the branch-belongs combo,
                // filtered by that company's id. The callback is empty.
                cboEmpresaPertenece.ElementoSeleccionado += delegate(object s, EventArgs a)
                {
                    cboSucursalPertenece.Recargar("entidad.Empresa.Id=" + cboEmpresaPertenece.SelectedId, delegate(object ss, EventArgs aa)
                    {
                    });
                };
                // Links the two budget controls into the tab order. presupuesto1 goes back to the
                // supervisor commission box and forward to the first control of presupuesto2.
                // presupuesto2 goes back to the third control of presupuesto1 (index 2) and
                // forward to cboDisponible1. This needs presupuesto1 to expose at least three
                // controls.
                List<object> controles1 = presupuesto1.ObtenerControles();
                List<object> controles2 = presupuesto2.ObtenerControles();
                presupuesto1.AtrasControl = txtPorcentajeComisionSupervisor;
                presupuesto1.SiguienteControl = (Control)controles2[0];
                presupuesto2.AtrasControl = (Control)controles1[2];
                presupuesto2.SiguienteControl = cboDisponible1;
                // When presupuesto2 raises Descargo, cboDisponible1's back link is moved to
                // txtCostoHora.
                presupuesto2.Descargo += delegate(object s, EventArgs a)
                {
                    cboDisponible1.ControlAnterior = txtCostoHora;
                };
                _loaded = true;
            }
        }
        /// <summary>
        /// Opens the Personal screen, passing cboChofer. This only happens once an entity is
        /// loaded.
        /// </summary>
        void cboChofer_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (Pmanager.Entidad != null)
                PaginaPrincipal.AbrirPantalla("Personal", null, null, "", false, true, cboChofer);
        }
        
        /// <summary>
        /// tipo 1 edits CuentasContables and any other value edits CentrosCostos. The tree sends
        /// its result as the sender of Click_Guardar, and its ToString is stored on the entity
        /// before the toolbar is marked as modified.
        /// </summary>
        private void AbrirPermisosCatalogo(int tipo, string cuentas)
        {
            SuperADMINISTRADOR.UI.Catalagos.Contabilidad.ctrlPermisosTreeview ctrlPermisos = new SuperADMINISTRADOR.UI.Catalagos.Contabilidad.ctrlPermisosTreeview(tipo, cuentas);
            ctrlPermisos.Click_Guardar += new EventHandler(delegate(object ss, EventArgs aa)
            {
                if (tipo == 1)
                {
                    ((Usuario)Pmanager.Entidad).CuentasContables = ss.ToString();
                }
                else
                {
                    ((Usuario)Pmanager.Entidad).CentrosCostos = ss.ToString();
                }
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            });
            ctrlPermisos.Show();
        }
        /// <summary>
        /// Keeps the bound DataContext user, Pmanager.Entidad, the key box and the name label in
        /// step. Passing null clears all four.
        /// </summary>
        void AsignarProveedor(Proveedor proveedor)
        {
            if (proveedor != null)
            {
                ((Usuario)LayoutRoot_Fuente.DataContext).Proveedor = proveedor;
                ((Usuario)Pmanager.Entidad).Proveedor = proveedor;
                txtProveedor.Text = proveedor.Clave.ToString();
                lblProveedor.Text = proveedor.Nombre;
            }
            else
            {
                ((Usuario)LayoutRoot_Fuente.DataContext).Proveedor = null;
                ((Usuario)Pmanager.Entidad).Proveedor = null;
                txtProveedor.Text = "";
                lblProveedor.Text = "";
            }
        }
        /// <summary>
        /// Configures Pmanager for Usuario records keyed by "Clave". SubClaves ties key lookups to
        /// cboEmpresas and cboSucursales, cboUsuarios is the key control and txtNombre is checked
        /// for duplicates. The last two lines hook the save sequence.
        /// </summary>
        void InicializarAP()
        {
            Pmanager.Busy = busy_usuarios;
            Pmanager.TipoEntidad = typeof(Usuario);
            Pmanager.TipoEntidadLista = typeof(ListaUsuario);
            Pmanager.PropiedadClave = "Clave";
            // A generic search result opens the shared search window under the
            // "Configuracion-Usuarios" key.
            Pmanager.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Configuracion-Usuarios");
            };
            // The next-key result needs no action on this page, so the handler is empty.
            Pmanager.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
            };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.SubClaves = "cboEmpresas,false|cboSucursales,false";
            Pmanager.ControlClave = "cboUsuarios";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
        }
        /// <summary>
        /// Moves focus to the first field of the newly selected tab, unless _enviarFocoControlTab
        /// asks for one change to be skipped. Tab names that are not matched get no focus change.
        /// </summary>
        void cambiarTab()
        {
            if (_enviarFocoControlTab)
            {
                switch (((TabItem)tabPadre.SelectedItem).Name)
                {
                    case "tabGenerales":
                        txtRFC1.Foco();
                        break;
                    case "tabPermisos":
                        {
                            // This branch is taken after the duplicate login alert switched tabs,
                            // so focus lands on the login field that needs fixing.
                            if (_focoMensajeUsuario)
                            {
                                txtUsuario.Foco();
                                _focoMensajeUsuario = false;
                            }
                            else
                            {
                                txtCodigoNomina.Foco();
                            }
                        }
                        break;
                    case "tabVendedorTrabajador":
                        chkVendedor.Foco();
                        break;
                    case "tabDiversos":
                        {
                            cboDisponible1.Foco();
                        }
                        break;
                }
            }
            else
            {
                _enviarFocoControlTab = true;
            }
        }
        /// <summary>
        /// Only new users (Id 0) are checked. txtNombre is compared with every name in cboUsuarios,
        /// ignoring spaces and case, so "Juan  Perez" matches "JUANPEREZ". Because cboUsuarios only
        /// holds the selected company and branch, duplicates elsewhere are not found. Existing
        /// users go straight to GuardarUsuario whatever grabando is.
        /// </summary>
        private void nombreRepetidoPersona(Boolean grabando = false)
        {
            if (((Usuario)Pmanager.Entidad).Id == 0)
            {
                string nomb = txtNombre.Text;
                string n = "";
                string c = "";


                // The first match stops the loop and keeps that entry's key and name for the alert
                // text.
                foreach (ConsultaGenerica item in cboUsuarios.ItemsSource)
                {

                    if (item.Nombre.Replace(" ", "").ToUpper() == nomb.Replace(" ", "").ToUpper())
                    {
                        c = item.Clave;
                        n = item.Nombre;
                        nombreValido = false;
                        break;
                    }
                }
                if (!nombreValido)
                {
                    // Clearing busy and _gravando inside the alert callback keeps the page busy
                    // until the user dismisses the alert, and lets a new save start afterwards.
                    CajaAlerta.Mostrar("No se acepta nombre existente: " + c + " " + n, enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object ss, EventArgs ee)
                    {
                        busy_usuarios.IsBusy = false;
                        _gravando = false;
                        txtNombre.Foco(70);
                    });
                }
                // A new user is saved only when this is a save request and no name matched.
                if (grabando && nombreValido)
                {
                    GuardarUsuario();
                }
            }
            else
            {
                GuardarUsuario();
            }
        }
        /// <summary>
        /// Finds the parent page starting from txtNombre rather than from this page.
        /// </summary>
        private void CargarTipoUsuario()
        {
            PaginaBase pb = ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNombre));
            BarraBotones Barra = pb.ObtenerBarraBotones();
            Barra.MostrarBoton(enumTipoBoton.Configuracion, true);
        }
        /// <summary>
        /// Opens the options window for the selected company and branch ids and gives it
        /// "cboUsuaAuto1" as the target. Both combos need a selected item, or the casts fail.
        /// </summary>
        void cboUsuaCancela1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            UsuariosOpciones c = new UsuariosOpciones(((ConsultaGenerica)cboEmpresas.SelectedItem).Id, ((ConsultaGenerica)cboSucursales.SelectedItem).Id, tabPadre, "cboUsuaAuto1");
            c.Show();
        }

        /// <summary>
        /// The seven email settings controls follow the state of the Activate Email checkbox.
        /// Pmanager_ResultadoBusqueda applies the same rule from ActivarCorreo on load.
        /// </summary>
        void chkActivarCorreo_Click(object sender, EventArgs e)
        {
            txtServidorSMTPCompra.IsEnabled = ((CajaCheck)sender).IsChecked;
            txtPuertoSMTPCompra.IsEnabled = ((CajaCheck)sender).IsChecked;
            chkUtilizaSSLCompra.IsEnabled = ((CajaCheck)sender).IsChecked;
            txtUsuarioCompra.IsEnabled = ((CajaCheck)sender).IsChecked;
            txtContraseñaCompra.IsEnabled = ((CajaCheck)sender).IsChecked;
            txtCorreoElectronicoCompra.IsEnabled = ((CajaCheck)sender).IsChecked;
            txtDestinatarioCompra.IsEnabled = ((CajaCheck)sender).IsChecked;
        }
        /// <summary>
        /// The sender is the saved Usuario. The page goes back to the first tab and stops the busy
        /// indicator. A picture is uploaded only for a record with a non-zero Id, and _gravando is
        /// cleared last.
        /// </summary>
        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            tabGenerales.IsSelected = true;
            busy_usuarios.IsBusy = false;
            if (((Usuario)sender).Id != 0)
            {
                Usuario usuario = (Usuario)sender;
                UploadFileImagenes(usuario.Empresa.Id, usuario.Sucursal.Id, usuario.Id);
            }
            _gravando = false;
        }

        /// <summary>
        /// Refuses saves on the backup system. Otherwise a save goes ahead only when
        /// ValidarCambiosIds passes and no save is already running.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (PaginaPrincipal.PermisosUsuario.EsSistemaDeRespaldo)
            {
                CajaAlerta.Mostrar("No se puede Agregar/Actualizar usuarios en el sistema de respaldo.", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object ss, EventArgs aa) { return; });
                return;
            }
            if (ValidarCambiosIds() && !_gravando)
            {

                // A null or blank ClaveAcceso skips the server check and goes straight to
                // preGuardar.
                if (((Usuario)Pmanager.Entidad).ClaveAcceso != null)
                {
                    if (((Usuario)Pmanager.Entidad).ClaveAcceso.Trim() != "")
                    {
                        // Asks the server whether the login name exists, sending the user's Id
                        // along with the name.
                        AjaxRequest Request = new AjaxRequest();
                        Request.Uri = "Configuracion/ExisteNombreLogin";
                        Request.Params = new Dictionary<string, object>{
                            { "idUsuario", ((Usuario)Pmanager.Entidad).Id },
                            { "NombreLogin", ((Usuario)Pmanager.Entidad).ClaveAcceso}};
                        Request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            // success false means the name is free and the save continues. success
                            // true shows the alert and stops, and _gravando is not set here.
                            if (!sr.success)
                            {
                                preGuardar();
                            }
                            else
                            {
                                CajaAlerta.Mostrar("El nombre de Usuario ya existe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object ss, EventArgs ee)
                                {
                                    // If the permissions tab is already open, focus goes to the
                                    // login field now. Otherwise the flag is set and the tab is
                                    // selected, so cambiarTab can move the focus.
                                    if (((TabItem)tabPadre.SelectedItem).Name == "tabPermisos")
                                    {
                                        txtUsuario.Foco(70);
                                    }
                                    else
                                    {
                                        _focoMensajeUsuario = true;
                                        tabPermisos.IsSelected = true;
                                    }
                                });
                            }
                        };
                        Request.Request(null);
                    }
                    else
                    {
                        preGuardar();
                    }
                }
                else
                {
                    preGuardar();
                }
            }
        }

        /// <summary>
        /// Marks the save as running and resets nombreValido, so a failed check on an earlier
        /// attempt does not block this one. It then runs the duplicate name check with grabando
        /// true.
        /// </summary>
        void preGuardar()
        {
            _gravando = true;
            busy_usuarios.IsBusy = true;
            nombreValido = true;
            nombreRepetidoPersona(true);
        }
        /// <summary>
        /// Prepares the entity and calls Pmanager.EjecutarGrabar, or clears busy and _gravando when
        /// validation fails.
        /// </summary>
        void GuardarUsuario()
        {
            //Sucursales Pertenece-Comparte.
            if (((Usuario)Pmanager.Entidad).Sucursales == null)
            {
                ListaSucursalDTO listSucursales = new ListaSucursalDTO();
                listSucursales.Add(((Usuario)Pmanager.Entidad).Sucursal);
                ((Usuario)Pmanager.Entidad).Sucursales = listSucursales;
            }
            else if (((Usuario)Pmanager.Entidad).Sucursales.Count == 0)
            {
                ListaSucursalDTO listSucursales = new ListaSucursalDTO();
                listSucursales.Add(((Usuario)Pmanager.Entidad).Sucursal);
                ((Usuario)Pmanager.Entidad).Sucursales = listSucursales;
            }
            // The password is hashed with MD5.GetMd5String only when it is non-empty, at most 29
            // characters long and different from ValorAnterior. Pmanager_ResultadoBusqueda sets
            // ValorAnterior to "", so any text typed after a load counts as a change. An empty box
            // keeps the stored value.
            if (!string.IsNullOrEmpty(txtContrasena.Text) && txtContrasena.Text.Length <= 29)
            {
                if (txtContrasena.ValorAnterior != null)
                {
                    if (txtContrasena.ValorAnterior.ToString() != txtContrasena.Text)
                    {
                        ((Usuario)Pmanager.Entidad).Contrasena = MD5.GetMd5String(txtContrasena.Text);
                    }
                }
            }
            // Uses the same rule as the login password, applied to the authorization password.
            if (!string.IsNullOrEmpty(txtContrasenaAut.Text) && txtContrasenaAut.Text.Length <= 29)
            {
                if (txtContrasenaAut.ValorAnterior != null)
                {
                    if (txtContrasenaAut.ValorAnterior.ToString() != txtContrasenaAut.Text)
                    {
                        ((Usuario)Pmanager.Entidad).ContrasenaAut = MD5.GetMd5String(txtContrasenaAut.Text);
                    }
                }
            }
            if (nombreValido)
            {
                ((Usuario)Pmanager.Entidad).Nombre = txtNombre.Text;

                // modificoFecha comes from the password confirmation key handler.
                if (modificoFecha)
                    ((Usuario)Pmanager.Entidad).FechaContrasena = DateTime.Today;
                // Budget rows whose Actualizado flag is false get Id 0 before each grid's list is
                // copied onto the entity.
                foreach (Presupuesto presupuesto in presupuesto1.ListaPresupuesto)
                    if (!presupuesto.Actualizado) presupuesto.Id = 0;
                ((Usuario)Pmanager.Entidad).PresupuestosVentas = presupuesto1.ListaPresupuesto;
                foreach (Presupuesto presupuesto in presupuesto2.ListaPresupuesto)
                    if (!presupuesto.Actualizado) presupuesto.Id = 0;
                ((Usuario)Pmanager.Entidad).PresupuestosTrabajosRealizados = presupuesto2.ListaPresupuesto;

                // Each required email field that is empty raises its own alert, so up to five
                // alerts can appear. Each alert's callback focuses the related box. Adding ""
                // turns a null value into an empty string before the test.
                if (((Usuario)Pmanager.Entidad).ActivarCorreo == true)
                {
                    Boolean validarAuthenticado = true;
                    if (string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).ServidorSMTP + ""))
                    {
                        validarAuthenticado = false;
                        CajaAlerta.Mostrar("debe Capturar Servidor SMTP ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object aa, EventArgs ss)
                        {
                            txtServidorSMTPCompra.Foco();
                        });
                    }
                    if (string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).PuertoSMTP + ""))
                    {
                        validarAuthenticado = false;
                        CajaAlerta.Mostrar("debe Capturar Puerto SMTP ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object aa, EventArgs ss)
                        {
                            txtPuertoSMTPCompra.Foco();
                        });
                    }
                    if (string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).UsuarioCorreo + ""))
                    {
                        validarAuthenticado = false;
                        CajaAlerta.Mostrar("debe Capturar Usuario Correo ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object aa, EventArgs ss)
                        {
                            txtUsuarioCompra.Foco();
                        });
                    }
                    if (string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).UsuarioContraseña + ""))
                    {
                        validarAuthenticado = false;
                        CajaAlerta.Mostrar("debe Capturar Usuario Contraseña ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object aa, EventArgs ss)
                        {
                            txtContraseñaCompra.Foco();
                        });
                    }
                    if (string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).CorreoDestinatario + ""))
                    {
                        validarAuthenticado = false;
                        CajaAlerta.Mostrar("debe Capturar Correo Destinatario ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object aa, EventArgs ss)
                        {
                            txtCorreoElectronicoCompra.Foco();
                        });
                    }
                    // The save only runs when every field is present. Otherwise busy and _gravando
                    // are cleared so the user can fill in the data and save again.
                    if (validarAuthenticado)
                    {
                        Pmanager.EjecutarGrabar();
                    }
                    else
                    {
                        busy_usuarios.IsBusy = false;
                        _gravando = false;
                    }

                }
                else
                {
                    Pmanager.EjecutarGrabar();
                }
            }
            else
            {
                busy_usuarios.IsBusy = false;
                _gravando = false;
            }

        }
        /// <summary>
        /// Runs the first data load as a chain of callbacks. It reloads branches for the login's
        /// company, leaving out rows with catalog codes, visits every tab, then draws the series
        /// checkboxes. After that it selects the login's company and branch, reloads the user list
        /// and finally fetches the entity with key 0.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id=" + PaginaPrincipal._datosConexion.idEmpresa +
                                    " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", delegate(object sss, EventArgs aaaa)
            {
                TabsComplete(delegate(object ts, EventArgs ta)
                {
                    DibujarSeriesConciliacion(delegate(object rs, EventArgs ra)
                    {
                        IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();
                        for (int i = 0; i < 2; i++)
                        {
                            ConsultaGenerica cg = new ConsultaGenerica();
                            if (i == 1)
                            {
                                cg.Nombre = "otro";
                            }
                            else
                            {
                                cg.Nombre = "Empresa";
                            }
                            lista.Add(cg);
                        }
                        // These selections rely on the branch combo already being reloaded above,
                        // so they happen inside its callback.
                        cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                        cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                        //Solo hay 1, Seleccionarlo.
                        if (cboSucursales.Count == 1) cboSucursales.SeleccionarPrimerItem();
                        cboUsuarios.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString() + " and entidad.Sucursal.Id=" + cboSucursales.SelectedId.ToString(), delegate(object s, EventArgs a)
                        {
                            // After the entity arrives, focus moves to the user combo after 700
                            // ms.
                            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.PorClave, 0, "Clave", busy_usuarios, delegate(object dd, EventArgs ara) { cboUsuarios.Foco(700); });

                        });
                    });
                });
            });
        }

        /// <summary>
        /// Runs after each entity load and copies the entity into the controls.
        /// LayoutRoot_Fuente.DataContext is set to Pmanager.Entidad here, so from then on the
        /// handlers that write through DataContext change the same object.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Both password boxes and their ValorAnterior are emptied. The stored value is kept in
            // strContraseña for the confirmation handler, and GuardarUsuario keeps the stored hash
            // unless a new password is typed.
            strContraseña = ((Usuario)Pmanager.Entidad).Contrasena;
            txtContrasena.Text = "";
            txtContrasena.ValorAnterior = "";
            txtConfigContra.Text = "";
            txtConfigContra.ValorAnterior = "";
            if (((Usuario)Pmanager.Entidad).ContrasenaAut != null)
            {
                // The stored authorization value is placed in its confirmation box, but not in
                // txtContrasenaAut.
                txtConfiContrasenaAut.Text = ((Usuario)Pmanager.Entidad).ContrasenaAut;
            }

            if (((Usuario)Pmanager.Entidad).ClienteDescuento != null)
            {
                lblNombreClienteDes.Text = ((Usuario)Pmanager.Entidad).ClienteDescuento.Nombre;
            }
            else
            {
                lblNombreClienteDes.Text = "";
            }
            Pmanager.TotalRegistros();
            // An empty budget list, or one whose first row has PresupuestoAnual 0, gives the grid
            // a new empty list. Otherwise the grid shows the entity's own list.
            if (((Usuario)Pmanager.Entidad).PresupuestosVentas.Count() != 0)
            {
                if (((Usuario)Pmanager.Entidad).PresupuestosVentas[0].PresupuestoAnual == 0)
                {
                    presupuesto1.ListaPresupuesto = new List<Presupuesto>();
                }
                else
                {
                    presupuesto1.ListaPresupuesto = ((Usuario)Pmanager.Entidad).PresupuestosVentas;
                }
            }
            else
            {
                presupuesto1.ListaPresupuesto = new List<Presupuesto>();
            }
            if (((Usuario)Pmanager.Entidad).PresupuestosTrabajosRealizados.Count() != 0)
            {
                if (((Usuario)Pmanager.Entidad).PresupuestosTrabajosRealizados[0].PresupuestoAnual == 0)
                {
                    presupuesto2.ListaPresupuesto = new List<Presupuesto>();
                }
                else
                {
                    presupuesto2.ListaPresupuesto = ((Usuario)Pmanager.Entidad).PresupuestosTrabajosRealizados;
                }
            }
            else
            {
                presupuesto2.ListaPresupuesto = new List<Presupuesto>();
            }
            // The DataContext is set only after the budget grids are filled.
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

            txtRFC1.RFC_CURP_Valido = ((Usuario)Pmanager.Entidad).Rfc;
            txtCURP.RFC_CURP_Valido = ((Usuario)Pmanager.Entidad).Curp;


            // Reloads branches for the selected company and then selects the entity's branch.
            combo1_ElementoSeleccionado(this, new EventArgs());
            // The confirmation box is enabled only when a password is stored. A user with no
            // password gets a cleared and disabled box until a password is typed.
            if (((Usuario)Pmanager.Entidad).Contrasena != "" && ((Usuario)Pmanager.Entidad).Contrasena != null)
            {
                txtConfigContra.Habilitar = true;
                txtConfigContra.IsEnabled = true;
            }
            else
            {
                txtConfigContra.Text = "";
                txtConfigContra.Habilitar = false;
                txtConfigContra.IsEnabled = false;
            }

            if (((Usuario)Pmanager.Entidad).ContrasenaAut != "" && ((Usuario)Pmanager.Entidad).ContrasenaAut != null)
            {
                txtConfiContrasenaAut.Habilitar = true;
                txtConfiContrasenaAut.IsEnabled = true;
            }
            else
            {
                txtConfiContrasenaAut.Text = "";
                txtConfiContrasenaAut.Habilitar = false;
                txtConfiContrasenaAut.IsEnabled = false;
            }
            // In demo mode both login password boxes stay disabled for every record.
            if (_esDemo)
            {
                txtContrasena.IsEnabled = txtConfigContra.IsEnabled = false;
            }
            // Right after a save the local preview is kept, because the upload may not have
            // finished yet. Any other load fetches the picture from the server.
            if (_grabadoReciente)
            {
                _grabadoReciente = false;
            }
            else
            {
                AsignarImagnes();
            }


            txtServidorSMTPCompra.IsEnabled = ((Usuario)Pmanager.Entidad).ActivarCorreo;
            txtPuertoSMTPCompra.IsEnabled = ((Usuario)Pmanager.Entidad).ActivarCorreo;
            chkUtilizaSSLCompra.IsEnabled = ((Usuario)Pmanager.Entidad).ActivarCorreo;
            txtUsuarioCompra.IsEnabled = ((Usuario)Pmanager.Entidad).ActivarCorreo;
            txtContraseñaCompra.IsEnabled = ((Usuario)Pmanager.Entidad).ActivarCorreo;
            txtCorreoElectronicoCompra.IsEnabled = ((Usuario)Pmanager.Entidad).ActivarCorreo;
            txtDestinatarioCompra.IsEnabled = ((Usuario)Pmanager.Entidad).ActivarCorreo;


            // These are the baseline ids that ValidarCambiosIds compares against when saving an
            // existing user.
            _idEmpresaCurrent = ((Usuario)Pmanager.Entidad).Empresa.Id;
            _idSucursalCurrent = ((Usuario)Pmanager.Entidad).Sucursal.Id;

            txtNombre.Visibility = System.Windows.Visibility.Visible;
            txtNombre.EsObligatorio = true;

            txtCURP.Habilitar = false;
            Pmanager.ControlValidarDuplicado = "txtNombre";
            txtCURP.IsEnabled = false;
            // CURP starts disabled and the RFC length is 13. Typing in the RFC box then re-enables
            // CURP through txtRFC_CajaTexto_TextChanged.
            txtRFC1.Longitud = 13;
            _focoNombre = true;
            // When the entity has a company it belongs to, the branch-belongs combo is reloaded
            // for that company and its branch selected afterwards.
            if (((Usuario)Pmanager.Entidad).EmpresaPertenece != null)
                cboSucursalPertenece.Recargar("entidad.Empresa.Id=" + ((Usuario)Pmanager.Entidad).EmpresaPertenece.Id, delegate(object s, EventArgs a)
                {
                    if (((Usuario)Pmanager.Entidad).SucursalPertenece != null)
                        cboSucursalPertenece.SelectedId = ((Usuario)Pmanager.Entidad).SucursalPertenece.Id;
                });
            //Al finalizar.
            AsignarProveedor(((Usuario)Pmanager.Entidad).Proveedor);
            // AsignarSeries runs near the end and resets the toolbar's modified flag after the
            // controls have been filled.
            AsignarSeries();
            txtNombre.Foco(100);
        }

        /// <summary>
        /// Selects the last tab and then walks back to the first one, one step every 100 ms. With
        /// four tabs that is index 3, 2, 1, 0, about 300 ms, before the callback runs. Each step
        /// raises SelectionChanged, so cambiarTab runs for every tab.
        /// </summary>
        void TabsComplete(EventHandler callback)
        {
            tabPadre.SelectedIndex = tabPadre.Items.Count - 1;
            TabsCompleteDetail(callback);
        }
        /// <summary>
        /// Calls itself from a one-shot timer until index 0 is reached. Only then is the callback
        /// called, once.
        /// </summary>
        void TabsCompleteDetail(EventHandler callback)
        {
            if (tabPadre.SelectedIndex != 0)
            {
                Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a) 
                {
                    tabPadre.SelectedIndex = tabPadre.SelectedIndex - 1;
                    TabsCompleteDetail(callback);
                });
            }
            else
            {
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// SeriesConciliacion holds series ids separated by commas. For "3,7" the boxes named
        /// chkSerieConciliacion_3 and chkSerieConciliacion_7 are checked and the other boxes
        /// unchecked. An empty value unchecks the master box and disables every series box.
        /// </summary>
        private void AsignarSeries()
        {
            string series = (string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).SeriesConciliacion))? "" : ((Usuario)Pmanager.Entidad).SeriesConciliacion;
            chkSeriesPermitidas.IsChecked = !string.IsNullOrEmpty(series);
            string[] x = series.Split(',');
            if (chkSeriesPermitidas.IsChecked)
            {
                foreach (UIElement elemento in spSeriesConciliacion.Children)
                {
                    if (elemento.GetType() == typeof(CajaCheck))
                    {
                        CajaCheck cc = (CajaCheck)elemento;
                        cc.IsEnabled = true;
                        cc.IsChecked = false;
                        foreach (string s in x)
                        {
                            // Removing the name prefix leaves the series id, which is compared
                            // with each id from the list.
                            if (cc.Name.Replace("chkSerieConciliacion_", "") == s)
                            {
                                cc.IsChecked = true;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (UIElement elemento in spSeriesConciliacion.Children)
                {
                    if (elemento.GetType() == typeof(CajaCheck))
                    {
                        CajaCheck cc = (CajaCheck)elemento;
                        cc.IsChecked = false;
                        cc.IsEnabled = false;
                    }
                }
            }
            // Called with false here, after the controls are filled, while the edit handlers call
            // it with true.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }

        /// <summary>
        /// Fetches the reconciliation series and appends them to the panel's existing children. A
        /// company label is added whenever the company id changes from the previous item, and a
        /// branch label whenever the branch id changes. This grouping assumes the list arrives
        /// ordered by company and then branch.
        /// </summary>
        private void DibujarSeriesConciliacion(EventHandler callback = null)
        {
            chkSeriesPermitidas.IsChecked = false;
            ServiciosCuentaTesoreria.ObtenerSeriesConciliacion(delegate(object s, EventArgs a) {
                ListaIndicacionConciliacionSerie lista = (ListaIndicacionConciliacionSerie)s;
                _listCheckSeries = new List<CajaCheck>();
                int intEmp = 0;
                int intSuc = 0;
                bool sw = false;
                if (lista != null)
                {
                    foreach (IndicacionConciliacionSerie item in lista)
                    {
                        if (intEmp != item.Empresa.Id)
                        {
                            intEmp = item.Empresa.Id;
                            Etiqueta lblEmp = new Etiqueta();
                            lblEmp.Text = item.Empresa.Nombre;
                            // sw is true after the first item, so every company header except the
                            // first gets a blank label before it.
                            if (sw)
                            {
                                Etiqueta lblEspacio = new Etiqueta();
                                lblEspacio.Text = " ";
                                spSeriesConciliacion.Children.Add(lblEspacio);
                            }
                            spSeriesConciliacion.Children.Add(lblEmp);
                        }
                        if (intSuc != item.Sucursal.Id)
                        {
                            intSuc = item.Sucursal.Id;
                            Etiqueta lblSuc = new Etiqueta();
                            lblSuc.Text = item.Sucursal.Nombre;
                            spSeriesConciliacion.Children.Add(lblSuc);
                        }
                        CajaCheck caja = new CajaCheck();
                        // The checkbox name carries the series id. AsignarSeries and
                        // ClickCheckSeries read it back by removing the prefix.
                        caja.Name = "chkSerieConciliacion_" + item.Id;
                        caja.Posicion = enumEtiquetaCheck.Derecha;
                        caja.Separador = " ";
                        caja.WidthEtiqueta = 180;
                        caja.Etiqueta = item.Nombre;
                        caja.WidthEtiqueta = 180;
                        caja.VerticalAlignment = VerticalAlignment.Top;
                        caja.HorizontalAlignment = HorizontalAlignment.Left;
                        caja.IsChecked = false;
                        caja.Click += delegate(object ss, EventArgs aa)
                        {
                            ClickCheckSeries();
                        };
                        _listCheckSeries.Add(caja);
                        spSeriesConciliacion.Children.Add(caja);
                        ScrollViewer.SetHorizontalScrollBarVisibility(spSeriesConciliacion, ScrollBarVisibility.Auto);
                        ScrollViewer.SetVerticalScrollBarVisibility(spSeriesConciliacion, ScrollBarVisibility.Visible);
                        sw = true;
                    }
                }
                // The callback runs even when the service returns null, so the load chain in
                // RequestManager_FormComplete still completes.
                if (callback != null) callback(null, new EventArgs());
            });
        }

        /// <summary>
        /// Rebuilds SeriesConciliacion from the checked boxes in panel order. With boxes 3 and 7
        /// checked it becomes "3,7", and with none checked it becomes "". The toolbar is then
        /// marked as modified.
        /// </summary>
        private void ClickCheckSeries()
        {
            List<string> lista = new List<string>();
            foreach (UIElement elemento in spSeriesConciliacion.Children)
            {
                if (elemento.GetType() == typeof(CajaCheck))
                {
                    CajaCheck cc = (CajaCheck)elemento;
                    if (cc.IsChecked)
                    {
                        lista.Add(cc.Name.Replace("chkSerieConciliacion_", ""));
                    }
                }
            }
            string cadena = "";
            if (lista.Count > 0)
            {
                cadena = string.Join(",", lista.ToArray());
            }
            ((Usuario)Pmanager.Entidad).SeriesConciliacion = cadena;
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        #region Informacion Generica
        /// <summary>
        /// Gives the general information editor the bound user's current data, or a new
        /// InformacionGenerica when there is none. It also passes the toolbar and Pmanager.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((Usuario)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            //Nueva información generica...
            if (((Usuario)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }

            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();

            txtInformacionGenerica.Ap = Pmanager;
        }

        /// <summary>
        /// The editor sends the accepted data as the sender, and it is stored on the bound user.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Usuario)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Same as the inline editor, but for the popup opened from the hyperlink. It writes to
        /// Pmanager.Entidad.
        /// </summary>
        void popupInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Usuario)Pmanager.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }
        #endregion

        #region Direccion
        /// <summary>
        /// Gives the address editor the bound user's Direccion and the toolbar before it opens.
        /// </summary>
        void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtDomicilio.EntidadDireccion = ((Usuario)LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = PaginaBase.ObtenerBarraBotones();
        }

        /// <summary>
        /// The accepted address arrives as the sender and replaces the bound user's Direccion.
        /// </summary>
        void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((Usuario)LayoutRoot_Fuente.DataContext).Direccion = (Direccion)sender;
        }
        #endregion

        /// <summary>
        /// On the general tab, a forward key in the short name box cancels the default navigation
        /// and focuses RFC after 70 ms.
        /// </summary>
        private void txtNomCorto_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
            {
                if (((TabItem)tabPadre.SelectedItem).Name == "tabGenerales")
                {
                    txtNomCorto.CancelarNavegacion = true;
                    txtRFC1.Foco(70);
                }
            }
        }

        /// <summary>
        /// With the confirmation empty but a password typed, a forward key clears the password, and
        /// modificoFecha becomes true unless the stored value was empty. Differing non-empty
        /// entries block navigation and show an alert. Any other case sets modificoFecha by
        /// comparing the typed password with the value captured at load.
        /// </summary>
        void txtConfigContra_CajaContrasena_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtConfigContra.Text == "" && txtContrasena.Text != "")
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    txtContrasena.Text = "";
                    if (strContraseña != txtContrasena.Text)
                    {
                        modificoFecha = true;
                    }
                    else
                    {
                        modificoFecha = false;
                    }
                }
            }
            else if (txtConfigContra.Text != "" && txtContrasena.Text != "" && txtConfigContra.Text != txtContrasena.Text)
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    txtConfigContra.CancelarNavegacion = true;
                    CajaAlerta.Mostrar("La contraseña no coincide, por favor verifique.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object ss, EventArgs ee)
                    {
                        txtConfigContra.Foco(70);
                    });
                }
            }
            else
            {
                if (strContraseña != txtContrasena.Text)
                {
                    modificoFecha = true;
                }
                else
                {
                    modificoFecha = false;
                }
            }
        }

        /// <summary>
        /// Same rules as the login confirmation, but without changing modificoFecha. Only a
        /// non-empty mismatch blocks navigation.
        /// </summary>
        void txtConfiContrasenaAut_CajaContrasena_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtConfiContrasenaAut.Text == "" && txtContrasenaAut.Text != "")
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    txtContrasenaAut.Text = "";
                }
            }
            else if (txtConfiContrasenaAut.Text != "" && txtContrasenaAut.Text != "")
            {
                if (txtConfiContrasenaAut.Text != txtContrasenaAut.Text)
                {
                    if (Tools.teclaNavegacionSiguiente(e))
                    {
                        txtConfiContrasenaAut.CancelarNavegacion = true;
                        CajaAlerta.Mostrar("La contraseña no coincide, por favor verifique.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarDespuesCancelar, delegate(object ss, EventArgs ee)
                        {
                            txtConfiContrasenaAut.Foco(70);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// A password of a single space is wiped. A password that is not blank enables the
        /// confirmation box, and a blank one disables and clears it.
        /// </summary>
        void txtContrasena_CajaTextoContraseña_TextChanged(object sender, EventArgs e)
        {
            if (txtContrasena.Text == " ")
            {
                txtContrasena.Text = "";
            }
            else
            {
                if (txtContrasena.Text.Trim() != "")
                {
                    txtConfigContra.Habilitar = true;
                    txtConfigContra.IsEnabled = true;
                }
                else
                {
                    txtConfigContra.Habilitar = false;
                    txtConfigContra.IsEnabled = false;
                    txtConfigContra.Text = "";
                }
            }
        }

        /// <summary>
        /// Applies the same rules as the login password box to the authorization password and its
        /// confirmation box.
        /// </summary>
        void txtContrasenaAut_CajaTextoContraseña_TextChanged(object sender, EventArgs e)
        {
            if (txtContrasenaAut.Text == " ")
            {
                txtContrasenaAut.Text = "";
            }
            else
            {
                if (txtContrasenaAut.Text.Trim() != "")
                {
                    txtConfiContrasenaAut.Habilitar = true;
                    txtConfiContrasenaAut.IsEnabled = true;
                }
                else
                {
                    txtConfiContrasenaAut.Habilitar = false;
                    txtConfiContrasenaAut.IsEnabled = false;
                    txtConfiContrasenaAut.Text = "";
                }
            }
        }



        /// <summary>
        /// The sender's ToString is the RFC text. With 4 or more characters, CURP is enabled only
        /// when Tools.EsPersonaFisica accepts the RFC, and is cleared otherwise. An empty RFC
        /// disables and clears CURP, and 1 to 3 characters leave CURP unchanged.
        /// </summary>
        void txtRFC_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            String rfc = sender.ToString();

            if (rfc.Length >= 4)
            {
                txtCURP.IsEnabled = Tools.EsPersonaFisica(rfc);
                if (!Tools.EsPersonaFisica(rfc))
                {
                    txtCURP.Text = "";
                }
            }
            else if (rfc.Length.Equals(0))
            {
                txtCURP.IsEnabled = false;
                txtCURP.Text = "";
            }
        }

        /// <summary>
        /// Opens the policy type catalog. When it closes, the combo is reloaded with no filter and
        /// focused.
        /// </summary>
        void cboPoliza_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ServiciosTipoPoliza.AbrirCatalogoTipoPoliza(delegate(object s, EventArgs a)
            {
                cboPoliza.Recargar("", delegate(object ss, EventArgs aa)
                {
                    cboPoliza.Foco();
                });
            });
        }

        /// <summary>
        /// Closing the distribution in one budget control reloads the third combo (index 2) of the
        /// other, so both show the same distribution list.
        /// </summary>
        void presupuesto2_CerroDistribucion(object sender, EventArgs e)
        {
            RecargarComboDistribucion(presupuesto1.ObtenerControles()[2]);
        }
        /// <summary>
        /// Remembers the selected id, reloads with an empty filter and selects the same id again in
        /// the callback.
        /// </summary>
        private void RecargarComboDistribucion(object sender)
        {
            ComboText cbo = (ComboText)sender;
            int idSeleccionado = cbo.SelectedId;
            cbo.Recargar("", delegate(object s, EventArgs a)
            {
                cbo.SelectedId = idSeleccionado;
            });
        }
        void presupuesto1_CerroDistribucion(object sender, EventArgs e)
        {
            RecargarComboDistribucion(presupuesto2.ObtenerControles()[2]);
        }
        #region Menu Botón de Configuracion
        /// <summary>
        /// Opens the options window for the selected company and branch with an empty target.
        /// </summary>
        void Usuarios_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            UsuariosOpciones c = new UsuariosOpciones(((ConsultaGenerica)cboEmpresas.SelectedItem).Id, ((ConsultaGenerica)cboSucursales.SelectedItem).Id, tabPadre,"");
            c.Show();
        }

        /// <summary>
        /// Moves to the first tab without the automatic tab focus, focuses the name and clears the
        /// password box. When sender is false and the entity has a non-null Direccion, the current
        /// data becomes the template for a new user: the address, user and first budget rows get Id
        /// 0. Login name and password are cleared in both cases.
        /// </summary>
        void Usuarios_btnNuevo_onClick(object sender, EventArgs e)
        {
            _enviarFocoControlTab = false;
            tabPadre.SelectedItem = tabPadre.Items[0];
            txtNombre.Foco(100);
            txtContrasena.Text = "";
            // The sender is read as a bool. Only false keeps the loaded data as a template.
            if (!(bool)sender)
            {
                if (Pmanager.Entidad.GetType().GetProperty("Direccion") != null)
                {
                    if (Pmanager.Entidad.GetType().GetProperty("Direccion").GetValue(Pmanager.Entidad, null) != null)
                    {
                        // Uses reflection on the entity's runtime type to set the address Id to 0,
                        // so the address is treated as new together with the user.
                        Pmanager.Entidad.GetType().GetProperty("Direccion").GetValue(Pmanager.Entidad, null).GetType().GetProperty("Id").SetValue(Pmanager.Entidad.GetType().GetProperty("Direccion").GetValue(Pmanager.Entidad, null), 0, null);
                        ((Usuario)Pmanager.Entidad).Id = 0;
                        //Agregar columnas en caso de que exista un presupuesto.
                        if (((Usuario)Pmanager.Entidad).PresupuestosVentas != null)
                            if (((Usuario)Pmanager.Entidad).PresupuestosVentas.Count != 0)
                                ((Usuario)Pmanager.Entidad).PresupuestosVentas[0].Id = 0;
                        if (((Usuario)Pmanager.Entidad).PresupuestosTrabajosRealizados != null)
                            if (((Usuario)Pmanager.Entidad).PresupuestosTrabajosRealizados.Count != 0)
                                ((Usuario)Pmanager.Entidad).PresupuestosTrabajosRealizados[0].Id = 0;
                    }
                    else
                    {
                        ((Usuario)Pmanager.Entidad).Direccion = new Direccion();
                    }
                }
                ((Usuario)Pmanager.Entidad).ClaveAcceso = "";
                ((Usuario)Pmanager.Entidad).Contrasena = "";
            }
        }
        #endregion
        #region Impresion
        /// <summary>
        /// Opens the user print popup with no argument.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionUsuarios popupImpresionCatalogoUsuario = new PopupImpresionUsuarios(null);
            popupImpresionCatalogoUsuario.Show();
        }


        #endregion
        #region Sucursales y Empresas

        /// <summary>
        /// Reloads branches for the selected company, leaving out rows with catalog codes. The
        /// callback then selects the entity's branch, so it needs an entity with a Sucursal.
        /// </summary>
        void combo1_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedItem != null)
            {
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString() + " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", delegate(object s, EventArgs a)
                {
                    cboSucursales.SelectedId = ((Usuario)Pmanager.Entidad).Sucursal.Id;
                });
            }
        }

        /// <summary>
        /// Company and branch ids of the user as loaded. They are set in Pmanager_ResultadoBusqueda
        /// and cboUsuarios_ElementoSeleccionado.
        /// </summary>
        int _idEmpresaCurrent;
        int _idSucursalCurrent;
        /// <summary>
        /// For an existing user, saving is refused when the company or branch differs from the
        /// loaded ones. For example, a user loaded with Empresa 1 and now set to 2 gets the "La
        /// Empresa" warning and false. New users (Id 0) always pass.
        /// </summary>
        Boolean ValidarCambiosIds()
        {
            string msj = "Se modificó {0} que identifica el Usuario y no se puede actualizar\n\nDebe seleccionar el dato correcto y proceda a Guardar de nuevo";
            if (((Usuario)Pmanager.Entidad).Id != 0)
            {
                if (_idEmpresaCurrent != ((Usuario)Pmanager.Entidad).Empresa.Id)
                {
                    CajaAlerta.Mostrar(String.Format(msj, "La Empresa"), enumTipoAlerta.Cuidado);
                    return false;
                }
                if (_idSucursalCurrent != ((Usuario)Pmanager.Entidad).Sucursal.Id)
                {
                    CajaAlerta.Mostrar(String.Format(msj, "La Sucursal"), enumTipoAlerta.Cuidado);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reloads the user list for the selected company and branch. The current entity's Id is
        /// selected again afterwards, when an entity exists.
        /// </summary>
        void cboSucursales_ElementoSeleccionado_1(object sender, EventArgs e)
        {

            if (cboSucursales.SelectedItem != null)
            {
                cboUsuarios.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString() + " and entidad.Sucursal.Id=" + cboSucursales.SelectedId.ToString(), delegate(object s, EventArgs a)
                {
                    if (Pmanager != null)
                    {
                        if (Pmanager.Entidad != null)
                        {
                            cboUsuarios.SelectedId = ((Usuario)Pmanager.Entidad).Id;
                        }
                    }

                });
            }
        }



        /// <summary>
        /// Loads the chosen user and, once it arrives, resets the company and branch baseline used
        /// by ValidarCambiosIds.
        /// </summary>
        void cboUsuarios_ElementoSeleccionado(object sender, EventArgs e)
        {
            Pmanager.BuscarEntidadPorId(cboUsuarios.SelectedId, true, delegate(object aa, EventArgs dd)
            {
                _idEmpresaCurrent = ((Usuario)Pmanager.Entidad).Empresa.Id;
                _idSucursalCurrent = ((Usuario)Pmanager.Entidad).Sucursal.Id;
            });
        }


        /// <summary>
        /// Keeps the three authorizing user combos distinct. If the chosen key equals the text of
        /// either other combo, this combo is reset to 0. For example, with cboUsuaAuto1 showing
        /// "5", picking key "5" here clears the pick.
        /// </summary>
        void cboUsuaAuto2_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (((ComboText)sender).Text != "")
            {
                if (cboUsuaAuto1.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave ||
                    cboUsuaAuto3.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave)
                {
                    cboUsuaAuto2.SelectedId = 0;
                }
            }
        }

        /// <summary>
        /// Same distinct-value rule, checked against cboUsuaAuto1 and cboUsuaAuto2.
        /// </summary>
        void cboUsuaAuto3_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (((ComboText)sender).Text != "")
            {
                if (cboUsuaAuto1.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave ||
                    cboUsuaAuto2.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave)
                {
                    cboUsuaAuto3.SelectedId = 0;
                }
            }
        }
        /// <summary>
        /// Same distinct-value rule, checked against cboUsuaAuto2 and cboUsuaAuto3.
        /// </summary>
        void cboUsuaAuto1_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (((ComboText)sender).Text != "")
            {
                if (cboUsuaAuto2.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave ||
                    cboUsuaAuto3.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave)
                {
                    cboUsuaAuto1.SelectedId = 0;
                }
            }
        }

        /// <summary>
        /// Keeps the three cancelling user combos distinct, in the same way as the authorizing
        /// ones.
        /// </summary>
        void cboUsuaCancela1_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (((ComboText)sender).Text != "")
            {
                if (cboUsuaCancela2.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave ||
                    cboUsuaCancela3.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave)
                {
                    cboUsuaCancela1.SelectedId = 0;
                }
            }
        }

        /// <summary>
        /// Same rule, checked against cboUsuaCancela1 and cboUsuaCancela3.
        /// </summary>
        void cboUsuaCancela2_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (((ComboText)sender).Text != "")
            {
                if (cboUsuaCancela1.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave ||
                    cboUsuaCancela3.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave)
                {
                    cboUsuaCancela2.SelectedId = 0;
                }
            }
        }

        /// <summary>
        /// Same rule, checked against cboUsuaCancela1 and cboUsuaCancela2.
        /// </summary>
        void cboUsuaCancela3_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (((ComboText)sender).Text != "")
            {
                if (cboUsuaCancela1.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave ||
                    cboUsuaCancela2.Text == ((ConsultaGenerica)((ComboText)sender).SelectedItem).Clave)
                {
                    cboUsuaCancela3.SelectedId = 0;
                }
            }
        }

        void cajaTexto2_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the user profiles screen with the selected menu profile id, but only once an
        /// entity is loaded.
        /// </summary>
        void combo2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((AdministradorPersistencia)Pmanager).Entidad != null)
            {
                PaginaPrincipal.AbrirPantalla("Perfiles de Usuario", null, null, "", false, true, cmbPerfilMenu.SelectedId);
            }
        }
        /// <summary>
        /// Opens the same options window as the toolbar's Configuración button.
        /// </summary>
        void etiqueta2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            UsuariosOpciones c = new UsuariosOpciones(((ConsultaGenerica)cboEmpresas.SelectedItem).Id, ((ConsultaGenerica)cboSucursales.SelectedItem).Id, tabPadre, "");
            c.Show();
        }


        //Evento de hypervinculo de control CTRL de información generica...
        void txtInformacionGenerica_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            // Opens the general information popup on the entity's current data. Accepting it
            // writes back through popupInformacionGenerica_Aceptar_Click.
            ctrlInformacionGenerica popupInformacionGenerica = new ctrlInformacionGenerica(((Usuario)Pmanager.Entidad).InformacionGenerica, null, null);
            popupInformacionGenerica.Aceptar_Click += new EventHandler(popupInformacionGenerica_Aceptar_Click);
            popupInformacionGenerica.Show();
        }
        //Evento de hypervinculo de control de empresa...
        void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Empresas");
        }
        //Evento de hypervinculo de control de sucursal...
        void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales");
        }
        //Evento de hypervinculo de control de catalogo de usuario...
        void cboCatalogosEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the options window with "cboUsuaAuto1" as the target, like the cancelling
            // combo hyperlink.
            UsuariosOpciones c = new UsuariosOpciones(((ConsultaGenerica)cboEmpresas.SelectedItem).Id, ((ConsultaGenerica)cboSucursales.SelectedItem).Id, tabPadre, "cboUsuaAuto1");
            c.Show();
        }

        /// <summary>
        /// The null check covers SelectionChanged events raised before tabPadre is assigned.
        /// </summary>
        void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabPadre != null)
            {
                cambiarTab();
            }
        }
        #endregion


        /// <summary>
        /// Opens the branches popup on the current entity, passing the toolbar.
        /// </summary>
        void lblSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            UsuariosSucursales popupSucursales = new UsuariosSucursales((Usuario)Pmanager.Entidad, PaginaBase.ObtenerBarraBotones(), null, null);
            popupSucursales.Show();
        }
        #region Catalogo Control para grupos de totales
        /// <summary>
        /// Opens the generic catalog editor for the totals groups (AreaEmpresa) bound to
        /// cboTotalesReportes. It has two unique columns: a 2-digit integer key (1-99) and a name
        /// of up to 30 characters.
        /// </summary>
        void cboTotalesReportes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico gts = new ctrlCatalogoGenerico(cboTotalesReportes);
            gts.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuUsuarios, Vendedores yo Trabajadores.png", UriKind.RelativeOrAbsolute)) };
            gts.Titulo = "Grupos para totales (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            gts.CampoOrdenar = "Clave";
            gts.Width = 574;
            gts.EtiquetaClave = "Grupos para totales";
            gts.EtiquetaTotales = "Grupos para totales";
            gts.TituloReporte = "Configuración - Usuarios - Grupos para totales";
            gts.TipoEntidad = typeof(AreaEmpresa);
            gts.TipoEntidadLista = typeof(ListaAreaEmpresa);

            gts.Columnas = new ListaColumnaGrid{ new ColumnaGrid{Unico=true,TipoEditor=enumTipoEditor.TextBox,Encabezado="Clave",EsObligatorio=false,Longitud=2,TipoDato=enumTipoDato.Entero,PropiedadMapeo="Clave",TextoAyuda="Número de Grupo para totales (1-99)."},
                                                new ColumnaGrid{Unico=true,TipoEditor=enumTipoEditor.TextBox,Encabezado="Nombre",EsObligatorio=false,Longitud=30,TipoDato=enumTipoDato.Alfabetico,Width=470,PropiedadMapeo="Nombre",TextoAyuda="Nombre de Grupo para totales (30 caracteres)."}};
            gts.Show();
        }
        #endregion

        #region Catalogo Control para tipos de usuario
        /// <summary>
        /// Same generic catalog setup, for user types bound to cmbTipoUsuario, with a narrower name
        /// column of 350.
        /// </summary>
        void combo1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico gts = new ctrlCatalogoGenerico(cmbTipoUsuario);
            gts.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuUsuarios, Vendedores yo Trabajadores.png", UriKind.RelativeOrAbsolute)) };
            gts.Titulo = "Tipos de Usuario (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            gts.CampoOrdenar = "Clave";
            gts.Width = 574;
            gts.EtiquetaClave = "Tipos de Usuario";
            gts.EtiquetaTotales = "Tipos de Usuarios";
            gts.TituloReporte = "Tipos de Usuario";
            gts.TipoEntidad = typeof(TipoUsuario);
            gts.TipoEntidadLista = typeof(ListaTipoUsuario);

            gts.Columnas = new ListaColumnaGrid{ new ColumnaGrid{Unico=true,TipoEditor=enumTipoEditor.TextBox,Encabezado="Clave",EsObligatorio=false,Longitud=2,TipoDato=enumTipoDato.Entero,PropiedadMapeo="Clave",TextoAyuda="Número del Tipo de Usuario (1-99)."},
                                                new ColumnaGrid{Unico=true,TipoEditor=enumTipoEditor.TextBox,Encabezado="Nombre",EsObligatorio=false,Longitud=30,TipoDato=enumTipoDato.Alfabetico,Width=350,PropiedadMapeo="Nombre",TextoAyuda="Nombre del Tipo de Usuario (30 caracteres)."}};
            gts.Show();
        }
        #endregion

        #region Catalogo Control para rutas de ventas
        /// <summary>
        /// Same generic catalog setup, for sales routes (Ruta) bound to cboRutaVenta.
        /// </summary>
        void cboRutaVenta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico gts = new ctrlCatalogoGenerico(cboRutaVenta);
            gts.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuUsuarios, Vendedores yo Trabajadores.png", UriKind.RelativeOrAbsolute)) };
            gts.Titulo = "Rutas de Ventas (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            gts.CampoOrdenar = "Clave";
            gts.Width = 574;
            gts.EtiquetaClave = "Rutas de Venta";
            gts.EtiquetaTotales = "Rutas de Ventas";
            gts.TituloReporte = "Rutas de Venta";
            gts.TipoEntidad = typeof(Ruta);
            gts.TipoEntidadLista = typeof(ListaRuta);
            gts.Columnas = new ListaColumnaGrid{ new ColumnaGrid{Unico=true,TipoEditor=enumTipoEditor.TextBox,Encabezado="Clave",EsObligatorio=false,Longitud=2,TipoDato=enumTipoDato.Entero,PropiedadMapeo="Clave",TextoAyuda="Número de la Ruta de Venta (1-99)."},
                                                new ColumnaGrid{Unico=true,TipoEditor=enumTipoEditor.TextBox,Encabezado="Nombre",EsObligatorio=false,Longitud=30,TipoDato=enumTipoDato.Alfabetico,Width=470,PropiedadMapeo="Nombre",TextoAyuda="Nombre de la Ruta de Venta (30 caracteres)."}};
            gts.Show();
        }
        #endregion

        #region Contactos
        /// <summary>
        /// The three contact links map to indexes 0, 1 and 2 of the entity's Contactos list.
        /// </summary>
        void txtContacto1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(0);
        }

        void txtContacto2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(1);
        }

        void txtContacto3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(2);
        }

        //Metodo para abrir Contacto, depende de el indice de lista contacto
        private void AbrirPopupContacto(int indexContacto)
        {
            // An empty Contactos list is filled with three new contacts, so indexes 0 to 2 exist.
            if (((Usuario)Pmanager.Entidad).Contactos.Count == 0)
            {
                ((Usuario)Pmanager.Entidad).Contactos.Add(new Contacto());
                ((Usuario)Pmanager.Entidad).Contactos.Add(new Contacto());
                ((Usuario)Pmanager.Entidad).Contactos.Add(new Contacto());
            }
            // A null slot gets a new Contacto before the popup opens, which is numbered
            // indexContacto + 1. The accepted contact replaces that slot.
            if (((Usuario)Pmanager.Entidad).Contactos[indexContacto] == null)
            {
                ((Usuario)Pmanager.Entidad).Contactos[indexContacto] = new Contacto();
            }
            ctrlContacto poupContacto = new ctrlContacto(((Usuario)Pmanager.Entidad).Contactos[indexContacto], indexContacto + 1, PaginaBase.ObtenerBarraBotones());
            poupContacto.Aceptar_Click += new EventHandler(delegate(object s, EventArgs a)
            {
                ((Usuario)Pmanager.Entidad).Contactos[indexContacto] = (Contacto)s;
            });
            poupContacto.Show();
        }
        #endregion

        #region Imagenes
        /// <summary>
        /// Lets the user pick one jpg or png file. The file name goes into RutaImagen1 and its
        /// stream is kept open in ImagenUsuario1 for the upload after the next save. It is also
        /// shown as a preview and the toolbar is marked as modified.
        /// </summary>
        void imgArticulo1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog opendlg = new OpenFileDialog();
            opendlg.Multiselect = false;
            opendlg.Filter = "Imagenes jpg (*.jpg)|*.jpg|Imagenes png (*.png)|*.png";
            if (opendlg.ShowDialog() == true)
            {
                ((Usuario)Pmanager.Entidad).RutaImagen1 = opendlg.File.Name;
                // mostramos la imagen
                System.IO.Stream stream = opendlg.File.OpenRead();
                ImagenUsuario1 = stream;
                MostrarImagenLocal(ImagenUsuario1, 1);
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }
        /// <summary>
        /// Asks for confirmation. Only the answer "Si" clears RutaImagen1 and shows the placeholder
        /// picture.
        /// </summary>
        void imgArticulo1_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            CajaAlerta.Mostrar("Quitar la imagen asignada", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.CancelarDespuesAceptar, delegate(object rr, EventArgs aaa)
            {
                if (rr.ToString() == "Si")
                {
                    ((Usuario)Pmanager.Entidad).RutaImagen1 = "";
                    imgArticulo1.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                }
            });
        }
        //Enviar imagen a guardar:
        void UploadFileImagenes(int idEmpresa, int idSucursal, long idArticulo)
        {
            // Nothing is uploaded when RutaImagen1 is empty. A path loaded from the server with no
            // new file picked is not uploaded either, because ImagenUsuario1 is then null.
            if (string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).RutaImagen1))
            {
                return;
            }
            if (!string.IsNullOrEmpty(((Usuario)Pmanager.Entidad).RutaImagen1) && ImagenUsuario1 != null)
            {
                // The query carries the company, branch, the entity's Id (not the idArticulo
                // argument), the file name and picture number 1.
                UriBuilder u = new UriBuilder(Tools.ServerUri() + "Configuracion/RecuperaImagenesUsuario");
                u.Query = string.Format("idEmpresa={0}&idSucursal={1}&idUsuario={2}&nombreImagen={3}&numero={4}",
                    idEmpresa, idSucursal, ((Usuario)Pmanager.Entidad).Id, ((Usuario)Pmanager.Entidad).RutaImagen1, 1);
                WebClient w = new WebClient();

                // When the request stream opens, the picture is copied into it. Both streams are
                // then closed and the field set to null, so the same picture is not sent again.
                w.OpenWriteCompleted += (sender, e) =>
                {
                    // enviamos los datos de la imagen del articulo
                    PushDataL(ImagenUsuario1, e.Result);

                    // cerramos el stream de escritura
                    e.Result.Close();
                    ImagenUsuario1.Close();
                    ImagenUsuario1 = null;
                };
                w.OpenWriteAsync(u.Uri);
                // Set as soon as the upload starts, so the reload that follows the save keeps the
                // local preview.
                _grabadoReciente = true;
            }
        }
        /// <summary>
        /// Rewinds the input to position 0, because the preview already read the stream, and copies
        /// it in chunks of 4096 bytes until Read returns 0. A 10,000-byte file is written as 4096,
        /// 4096 and 1808 bytes.
        /// </summary>
        private void PushDataL(System.IO.Stream input, System.IO.Stream output)
        {
            byte[] buffer = new byte[4096];
            input.Position = 0;
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, read);
            }
        }
        /// <summary>
        /// Asks the server for the stored picture's path and loads it from the server root. The
        /// reply uses '|' where the path has '/', so "dir|pic.jpg" becomes ServerUri() +
        /// "dir/pic.jpg". Only picture number 1 is shown.
        /// </summary>
        void MostrarImagen(string nombreArchivo, int IdEmpresa, int IdSucursal, long IdUsuario, int numero = 1)
        {
            if (!string.IsNullOrEmpty(nombreArchivo))
            {
                AjaxRequest Request = new AjaxRequest();
                Request.Uri = "Configuracion/MostrarImagenUsuarioSL";
                Request.Params = new Dictionary<string, object>();
                Request.Params.Add("nombre", nombreArchivo);
                Request.Params.Add("idEmpresa", IdEmpresa);
                Request.Params.Add("idSucursal", IdSucursal);
                Request.Params.Add("idUsuario", IdUsuario);
                Request.Params.Add("numero", numero);
                Request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // A request error or an empty reply leaves the current picture unchanged.
                    if (a.Error == null && a.Result != "")
                    {
                        BitmapImage bi3 = new BitmapImage();
                        string newNombre = a.Result.Replace('|', '/');
                        try
                        {
                            bi3 = new BitmapImage(new Uri(Tools.ServerUri() + newNombre, UriKind.RelativeOrAbsolute));
                            if (bi3 != null)
                            {
                                if (numero == 1)
                                {
                                    imgArticulo1.Source = bi3;
                                }
                            }
                        }
                        catch
                        {
                            // An exception while building the picture shows a warning that the
                            // file was not found or is damaged.
                            CajaAlerta.Mostrar("El Archivo de la imagen # " + numero + " no se encontro o esta dañado ", enumTipoAlerta.Cuidado);
                        }
                    }
                };
                Request.Request(null);
            }
        }
        //Mostrar imagen en la parte visible del formulario
        void MostrarImagenLocal(System.IO.Stream stream, int numero)
        {
            // SetSource reads the stream, which is why PushDataL rewinds it before uploading.
            BitmapImage bi3 = new BitmapImage();
            bi3.SetSource(stream);
            switch (numero)
            {
                case 1:
                    imgArticulo1.Source = bi3;
                    break;
            }
        }
        /// <summary>
        /// Shows the stored picture from the server, or the placeholder when the user has none.
        /// </summary>
        void AsignarImagnes()
        {
            Usuario _usuario = (Usuario)Pmanager.Entidad;
            if (!string.IsNullOrEmpty(_usuario.RutaImagen1))
            {
                MostrarImagen(_usuario.RutaImagen1, _usuario.Empresa.Id, _usuario.Sucursal.Id, _usuario.Id, 1);
            }
            else
            {
                imgArticulo1.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
            }
        }
        //Mostrar un imagen dentro de un popup
        void imgArticulo1_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Scrolling the mouse wheel over the picture opens an enlarged popup titled with the
            // user combo text and the name. The source is cast to BitmapImage.
            BitmapImage img = (BitmapImage)imgArticulo1.Source;
            SuperADMINISTRADOR.UI.Inventario.PopupImagenAsignadoMaximizar PopupImgMaximizado = new Inventario.PopupImagenAsignadoMaximizar(img, cboUsuarios.Text + "  " + txtNombre.Text);
            PopupImgMaximizado.Show();
        }
        #endregion
    }
}
