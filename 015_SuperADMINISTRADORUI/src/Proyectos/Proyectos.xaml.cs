/*
 * Runs a Silverlight data-entry page for projects. The Pmanager persistence helper loads and
 * navigates project entities, and ResultadoBusqueda is the one place that binds the current
 * Proyecto into the form, the sucursal combo and the phase and user grids. Client and project
 * lookups, saving and deleting go to server endpoints through AjaxRequest. Save and lookup replies
 * are read either as entity JSON or as "false|message" text; the delete reply is read as a
 * ServerResult. Phase edits are checked against the project's dates and against the other phases
 * for overlapping ranges. Control events are wired in the constructor, and handlers that need the
 * enclosing PaginaBase are wired on the first Loaded.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Clientes;

namespace SuperADMINISTRADOR.UI.Proyectos
{
	public partial class Proyectos : PaginaBase
	{
        /// <summary>
        /// Set while the print popup is open, so repeated clicks on the print button don't open a
        /// second popup; cleared again by the popup's Closed handler.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Guards Proyectos_Loaded so its handlers are attached only once, even if Loaded is raised
        /// more than once.
        /// </summary>
        private bool _cargado;

        #region Init
        public Proyectos()
		{
			InitializeComponent();
            // Configures Pmanager right after InitializeComponent, because it refers to
            // busy_proyectos and to controls by name.
            InicializarAP();
            _cargado = false;
            this.Loaded += new RoutedEventHandler(Proyectos_Loaded);

            //Manejo de Eventos
            this.cboEmpresas.Hipervinculo_onClick += delegate(object s, EventArgs a) { PaginaPrincipal.AbrirPantalla("Empresas"); };
            // Choosing an empresa reloads the sucursal combo filtered by that empresa.
            this.cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            this.cboSucursales.Hipervinculo_onClick += delegate(object s, EventArgs a) { PaginaPrincipal.AbrirPantalla("Sucursales"); };

            #region Manejando Eventos txtCliente
            this.txtCliente.Hipervinculo_onClick += delegate(object s, EventArgs a) { PaginaPrincipal.AbrirPantalla("Clientes/Deudores"); };
            // Each key press in the client box goes both to the generic search filter and to the
            // keyboard-navigation check below.
            this.txtCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                //Mostrando Busqueda
                new ServiciosBusquedaGenerica().FiltrarBusqueda(a.Key, typeof(Cliente), this.txtCliente, false, delegate(object ss, EventArgs aa)
                {
                    // The search callback hands back the chosen Cliente; a null result or an Id of
                    // 0 is ignored, so the current client stays assigned.
                    if (ss != null)
                        if (((Cliente)ss).Id != 0)
                            AsignarCliente((Cliente)ss);
                });

                //Buscando con Navegacion Teclado
                if (Tools.teclaNavegacionSiguiente(a))
                {
                    // The sender's text is tested; an empty value or "0" clears the client name
                    // label instead of querying the server.
                    if (s.ToString() == "" || s.ToString() == "0")
                        lblClienteNombre.Text = "";
                    else
                        BuscarCliente();
                }
            };
            #endregion

            #region Manejando Eventos txtClave
            // Same pattern as txtCliente, but the chosen Proyecto becomes Pmanager's entity and is
            // bound to the whole form.
            this.txtClave.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {                

                //Asignando en txtClave
                new ServiciosBusquedaGenerica().FiltrarBusqueda(a.Key, typeof(Proyecto), this.txtClave, false, delegate(object ss, EventArgs aa)
                    {
                        if (ss != null)
                            if (((Proyecto)ss).Id != 0)
                            {
                                // The entity is set on Pmanager before ResultadoBusqueda, because
                                // that method reads Pmanager.Entidad to bind the form.
                                Pmanager.Entidad = ss;
                                ResultadoBusqueda();
                            }
                    });

                //Buscando con Navegacion Teclado
                if (Tools.teclaNavegacionSiguiente(a) && !PaginaBase.EsNuevoRegistro)
                {
                    // Lookup by typed key runs only when the page is not on a new record, so
                    // typing a key for a new project doesn't replace what is being captured.
                    BuscarProyecto();
                }
            };
            #endregion

            // Both date pickers share one handler that keeps Hasta not before Desde and can
            // rebuild the default phase.
            this.cfFechaDesde.FechaSeleccionada += new EventHandler(cfFecha_FechaSeleccionada);
            this.cfFechaHasta.FechaSeleccionada += new EventHandler(cfFecha_FechaSeleccionada);
            // Each contact link opens the popup for a fixed slot, 0 to 2, in the project's
            // Contactos list.
            this.txtContacto1.Hipervinculo_onClick += delegate(object s, EventArgs a) { AbrirPopupContacto(0); };
            this.txtContacto2.Hipervinculo_onClick += delegate(object s, EventArgs a) { AbrirPopupContacto(1); };
            this.txtContacto3.Hipervinculo_onClick += delegate(object s, EventArgs a) { AbrirPopupContacto(2); };
            // Before the capture opens, the current InformacionGenerica is handed to the control;
            // on Aceptar the result is written back to the project.
            this.txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            this.txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);

        }

        void Proyectos_Loaded(object sender, RoutedEventArgs e)
        {
            // The handlers below are attached only once; without the flag, each further Loaded
            // would add another copy of every handler.
            if (!_cargado)
            {
                #region Init Grids
                this.gridFases.InicioEdicion += new EventHandler(gridFases_InicioEdicion);
                this.gridFases.DespuesEliminarRegistro += new EventHandler(gridFases_DespuesEliminarRegistro);
                this.gridFases.FinEdicionCelda += new EventHandler(gridFases_FinEdicionCelda);
                this.gridFases.FinEdicionRenglon += new EventHandler(gridFases_FinEdicionRenglon);
                // Phase rows may be deleted; new rows are created as FaseProyecto inside a
                // ListaFaseProyecto.
                this.gridFases.PuedeEliminarRenglon = true;
                this.gridFases.TipoEntidadCaptura = typeof(FaseProyecto);
                this.gridFases.TipoEntidadCapturaLista = typeof(ListaFaseProyecto);

                this.gridUsuarios.FinEdicionCelda += new EventHandler(gridUsuarios_FinEdicionCelda);
                this.gridUsuarios.TipoEntidadCaptura = typeof(ProyectoUsuario);
                this.gridUsuarios.TipoEntidadCapturaLista = typeof(ListaProyectoUsuario);
                #endregion
                #region Contextos
                // Handlers that need the enclosing PaginaBase are attached only when the parent
                // lookup finds one.
                if (this.PaginaBase != null)
                {
                    // When the form request completes, the first entity is loaded through
                    // RequestManager_FormComplete.
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                    this.PaginaBase.AyudaPagina = "Ayuda11-01Proyectos-Proyectos.htm";
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(Proyectos_btnNuevo_onClick);
                    // btnNuevo_onClickNormal carries a bool as its sender, which NuevoProyecto
                    // uses to choose between a blank project and a copy of the current one.
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(Proyectos_btnNuevo_onClickNormal);
                    this.PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(Proyectos_btnEliminar_onClick);
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                }
                #endregion
                _cargado = true;
            }
        }

        void Proyectos_btnEliminar_onClick(object sender, EventArgs e)
        {
            // Deletion happens only after the user answers Si in the confirmation box; any other
            // answer does nothing.
            CajaAlerta.Mostrar("¿Esta seguro de Eliminar?",  enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa) {
                
                if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                { 
                    //Eliminando....
                    AjaxRequest requestService = new AjaxRequest();
                    requestService.Uri = "Proyectos/EliminarProyecto";
                    // The id comes from the entity bound to LayoutRoot_Fuente, that is the project
                    // currently shown.
                    requestService.Params = new Dictionary<string, object>() { { "idProyecto", ((Proyecto)LayoutRoot_Fuente.DataContext).Id } };

                    requestService.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // The reply is read as a ServerResult; success reloads an entity through
                        // BuscarUltimaEntidad, failure shows the server's message as an error.
                        ServerResult _serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_serverResult.success)
                        {
                            BuscarUltimaEntidad();
                        }
                        else
                        {
                            CajaAlerta.Mostrar(_serverResult.message, enumTipoAlerta.Error);
                        }
                    };

                    requestService.Request();
                    
                }
                    
            });
        }
        #endregion
        #region Metodos
        private void InicializarAP()
        {
            // Pmanager is set up as the page's persistence helper: busy indicator, entity and list
            // types, key property and the controls used for the key, first focus and duplicate
            // check.
            this.Pmanager.Busy = busy_proyectos;

            this.Pmanager.TipoEntidad = typeof(Proyecto);
            this.Pmanager.TipoEntidadLista = typeof(ListaProyecto);
            // SubClaves is passed as written; Pmanager takes the empresa and sucursal combos as
            // parts of the key.
            this.Pmanager.SubClaves = "cboEmpresas,false|cboSucursales,true";
            this.Pmanager.PropiedadClave = "Clave";
            this.Pmanager.ControlClave = "txtClave";
            this.Pmanager.ControlFoco = "txtCliente";
            this.Pmanager.ControlValidarDuplicado = "txtNombre";
            this.Pmanager.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                // The generic search results open in a search window titled for this screen.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Administración de Proyectos - Proyectos");
            };
            this.Pmanager.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                // When Pmanager supplies the next key, focus jumps to the name field so capture
                // can continue.
                this.txtNombre.Foco();
            };
            this.Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            this.Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            this.Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
        }

        void gridFases_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array whose second element holds the index of the edited
            // column.
            int _colSeleccionada =  Convert.ToInt32(((object[])sender)[1]);    

            CajaTexto _cajaTextoFase = (CajaTexto)gridFases.ObtenerControlColumna(0);
            // CancelarEdicion is reset on every call, so a rejection from an earlier edit does not
            // block this one.
            gridFases.CancelarEdicion = false;
            
            //Validando Fecha
            if (_colSeleccionada == 2)
            {
                int _IndexFase = gridFases.IndiceSeleccionado;

                ctrlFecha _ctrlFechaFin = (ctrlFecha)gridFases.ObtenerControlColumna(2);
                // Validando Rangos entre las Fechas
                string _mensajeError = validarRangosFechas((ctrlFecha)gridFases.ObtenerControlColumna(1), _ctrlFechaFin);
                // First check: the phase's own start and end. When start is after end, both tests
                // in validarRangosFechas match and the later "La Fecha Fin" text wins, so the end
                // date is cleared.
                if (_mensajeError != "")
                {
                    gridFases.CancelarEdicion = true;
                    // The control to clear is chosen by the start of the message text, so changing
                    // these messages in validarRangosFechas also changes which control is cleared.
                    ctrlFecha _controlFoco = _mensajeError.StartsWith("La Fecha de Inicio") ? (ctrlFecha)gridFases.ObtenerControlColumna(1) : _ctrlFechaFin;
                    CajaAlerta.Mostrar(_mensajeError, enumTipoAlerta.Informacion, delegate(object ss, EventArgs aa)
                    {
                        _controlFoco.Fecha = null;
                        _controlFoco.Foco();
                    });
                    return;
                }

                //Validando Rangos con las otras fases
                _mensajeError = validarRangosFechaFase((ctrlFecha)gridFases.ObtenerControlColumna(1), _ctrlFechaFin, _IndexFase);
                if (_mensajeError != "")
                {
                    gridFases.CancelarEdicion = true;
                    ctrlFecha _controlFoco = (_mensajeError.Contains("Fecha Inicio")) ? (ctrlFecha)gridFases.ObtenerControlColumna(1) : _ctrlFechaFin;
                    CajaAlerta.Mostrar(_mensajeError, enumTipoAlerta.Informacion, delegate(object ss, EventArgs aa)
                    {
                        _controlFoco.Fecha = null;
                        _controlFoco.Foco();
                    });
                    return;
                }
            }

        }

        void gridFases_FinEdicionRenglon(object sender, EventArgs e)
        {
            
        }

        void gridFases_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            
        }

        void gridFases_InicioEdicion(object sender, EventArgs e)
        {
            // These two date controls are fetched but not used; the new row takes its dates from
            // the project pickers.
            ctrlFecha _ctrlFechaInicio = (ctrlFecha)gridFases.ObtenerControlColumna(1);
            ctrlFecha _ctrlFechaFin = (ctrlFecha)gridFases.ObtenerControlColumna(2);

            // A new phase row starts with an empty name and the project's full date range, so the
            // user only narrows it. Both project pickers must hold a date, as .Value is read.
            FaseProyecto _fp = new Core.FaseProyecto() { 
                Nombre = "",
                FechaInicio = cfFechaDesde.Fecha.Value,
                FechaFin = cfFechaHasta.Fecha.Value
            };

            gridFases.ItemSeleccionado = _fp;

        }

        void gridUsuarios_FinEdicionCelda(object sender, EventArgs e)
        {
            //Validando Usuario
            int _userId = ((ComboText)gridUsuarios.ObtenerControlColumna(0)).SelectedId;
            // A SelectedId of 0 or less means no user was chosen, and the row is left as it is.
            if (_userId > 0)
            {
                ProyectoUsuario _proyectoUsuarioSeleccionado = (ProyectoUsuario)gridUsuarios.ItemSeleccionado;
                // Only Id and Nombre of the chosen user are copied; Empresa and Sucursal are set
                // to empty DTOs.
                UsuarioDTO _user = new UsuarioDTO() { 
                    Id = ((ComboText)gridUsuarios.ObtenerControlColumna(0)).SelectedId,
                    Nombre = ((dynamic)((ComboText)gridUsuarios.ObtenerControlColumna(0)).SelectedItem).Nombre,
                    Empresa = new EmpresaDTO(),
                    Sucursal = new SucursalDTO()
                };
                
                _proyectoUsuarioSeleccionado.Usuario = _user;
            }
        }


        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // After Pmanager saves, the form is bound to the entity it passes as sender.
            this.LayoutRoot_Fuente.DataContext = sender;
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            //Limpiando las Fases Vacias
            if (((ListaFaseProyecto)gridFases.FuenteDatos).Count == 1)
            {
                CajaAlerta.Mostrar("Debe Indicar al menos una Fase.", enumTipoAlerta.Informacion, delegate(object s, EventArgs a) {
                    gridFases.Foco();
                });

                return;
            }
            if (((ListaProyectoUsuario)gridUsuarios.FuenteDatos).Count == 1)
            {
                CajaAlerta.Mostrar("Debe Indicar al menos una Usuario.", enumTipoAlerta.Informacion, delegate(object s, EventArgs a)
                {
                    gridUsuarios.Foco();
                });

                return;
            }

            //Removiendo Ultimo Elemento vacio de las listas
            if (((ListaFaseProyecto)gridFases.FuenteDatos).Count > 1)
            {
                ListaFaseProyecto _lstFases = (ListaFaseProyecto)gridFases.FuenteDatos;
                _lstFases.Remove(_lstFases[_lstFases.Count - 1]);
                ((Proyecto)LayoutRoot_Fuente.DataContext).Fases = _lstFases;
            }
            if (((ListaProyectoUsuario)gridUsuarios.FuenteDatos).Count > 1)
            {
                ListaProyectoUsuario _lstUsers = (ListaProyectoUsuario)gridUsuarios.FuenteDatos;
                _lstUsers.Remove(_lstUsers[_lstUsers.Count - 1]);
                ((Proyecto)LayoutRoot_Fuente.DataContext).Usuarios = _lstUsers;
            }
            else
            {
                CajaAlerta.Mostrar("Debe Indicar al menos una Usuario.", enumTipoAlerta.Informacion, delegate(object s, EventArgs a)
                {
                    gridUsuarios.Foco();
                });

                return;
            }
            Proyecto _proyecto = (Proyecto)LayoutRoot_Fuente.DataContext;

            AjaxRequest requestService = new AjaxRequest();
            requestService.Uri = "Proyectos/GuardarActualizarProyecto";
            // The project is serialized to JSON and Base64-encoded into a single _strEntidad
            // parameter.
            requestService.Params = new Dictionary<string, object>() { { "_strEntidad", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_proyecto)) } };

            requestService.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                // A reply whose first pipe-separated part is "false" carries an error message in
                // its second part; any other reply is the saved project as JSON.
                if (a.Result.Split('|')[0] != "false")
                {                    
                    Proyecto _proy = (Proyecto)JsonManager.ConvertJsonToObject(typeof(Proyecto), a.Result);
                    // The saved project returned by the server replaces the entity and is rebound,
                    // so ids assigned on save appear in the form.
                    Pmanager.Entidad = _proy;
                    ResultadoBusqueda();

                    // After a successful save the page leaves new-record mode and the toolbar is
                    // set back.
                    Pmanager.OcultarNuevo();
                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                }
                else
                {
                    String _mensaje = a.Result.Split('|')[1];                    
                    CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Informacion, delegate(object ss, EventArgs aa)
                    {
                    });
                }
            };

            // Sent through RequestManager, like the client and project lookups.
            requestService.Request(null, RequestManager);
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            ResultadoBusqueda();
        }

        private void ResultadoBusqueda()
        {
            // Everything below reads Pmanager.Entidad, so it must be set before this method is
            // called.
            this.LayoutRoot_Fuente.DataContext = this.Pmanager.Entidad;

            // The sucursal combo is reloaded with a filter on the project's empresa; only when the
            // reload finishes is the saved sucursal selected, since the items are not there
            // before.
            cboSucursales.Recargar("entidad.Empresa.Id=" + ((Proyecto)Pmanager.Entidad).Empresa.Id, delegate(object s, EventArgs a) {
                ((Proyecto)Pmanager.Entidad).Empresa.Id = cboEmpresas.SelectedId;
                cboSucursales.SelectedId = ((Proyecto)Pmanager.Entidad).Sucursal.Id;
            });

            // The phase and user grids are bound straight to the entity's lists, so grid edits
            // change those lists.
            this.Pmanager.TotalRegistros();
            this.gridFases.FuenteDatos = ((Proyecto)Pmanager.Entidad).Fases;
            this.gridUsuarios.FuenteDatos = ((Proyecto)Pmanager.Entidad).Usuarios;

            // A project with Id > 0 shows its client's name; a new project (Id 0) clears the
            // label.
            if (((Proyecto)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                lblClienteNombre.Text = ((Proyecto)LayoutRoot_Fuente.DataContext).Cliente.Nombre;
            }
            else
            {
                lblClienteNombre.Text = "";
            }
            // 550 is passed to Foco; the same method is called elsewhere with 350 and 700.
            txtCliente.Foco(550);            
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // An empresa id of 0 leaves the sucursal combo as it is; otherwise it is reloaded and
            // the empresa id is copied into the current entity.
            if (cboEmpresas.SelectedId != 0)
                this.cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object s, EventArgs a) {
                    ((Proyecto)Pmanager.Entidad).Empresa.Id = cboEmpresas.SelectedId;
                });
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Requests an entity with key 0 on field "Clave", not by the key field, and when that
            // finishes runs the same lookup again through BuscarUltimaEntidad and then focuses the
            // key box.
            this.Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.NoUsarCampoPropiedadClave, 0, "Clave", busy_proyectos, delegate(object s, EventArgs a)
            {
                BuscarUltimaEntidad(delegate(object ss, EventArgs aa)
                {
                    txtClave.Foco(700);
                });
            }, 0);
        }

        /// <summary>
        /// Wraps the same Pmanager.ObtenerEntidad call; the optional callback runs after the entity
        /// arrives, and with no callback nothing else happens afterwards.
        /// </summary>
        private void BuscarUltimaEntidad(EventHandler callback = null)
        {
            this.Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.NoUsarCampoPropiedadClave, 0, "Clave", busy_proyectos, delegate(object s, EventArgs a)
            {
                if (callback != null)
                {
                    callback(s, new EventArgs());
                }
            }, 0);
        }
        
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // While a popup is open, further clicks are ignored; the flag is cleared only when
            // that popup raises Closed.
            if (!_imprimiendo)
            {
                PopupImpresionProyectos _popupImpresion = new PopupImpresionProyectos();
                _popupImpresion.Closed += delegate(object s, EventArgs a)
                {
                    _imprimiendo = false;
                };
                _popupImpresion.Show();
                _imprimiendo = true;
            }
        }

        void Proyectos_btnNuevo_onClick(object sender, EventArgs e)
        {
            
        }

        private void Proyectos_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // The toolbar passes a bool as sender: true creates a blank project, false keeps the
            // current data as a new record.
            NuevoProyecto((bool)sender);
        }

        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Proyecto)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {            
            // Gives the capture control the project's current InformacionGenerica, or a new empty
            // one when it is null, together with the toolbar and Pmanager.
            this.txtInformacionGenerica.EntidadInformacionGenerica = ((Proyecto)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Proyecto)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            this.txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = this.Pmanager;
        }

        private void AbrirPopupContacto(int indexContacto)
        {
            // A project with no contacts gets three empty ones, one for each contact link, so
            // indexes 0 to 2 are valid. A list with one or two entries is not filled up.
            if (((Proyecto)Pmanager.Entidad).Contactos.Count == 0)
            {
                ((Proyecto)Pmanager.Entidad).Contactos.Add(new Contacto());
                ((Proyecto)Pmanager.Entidad).Contactos.Add(new Contacto());
                ((Proyecto)Pmanager.Entidad).Contactos.Add(new Contacto());
            }
            // A null slot is replaced before the popup opens, so ctrlContacto always receives an
            // object.
            if (((Proyecto)Pmanager.Entidad).Contactos[indexContacto] == null)
                ((Proyecto)Pmanager.Entidad).Contactos[indexContacto] = new Contacto();
            // The popup gets the contact, its 1-based number (index 0 shows as 1) and the toolbar;
            // Aceptar writes the edited contact back to the same slot.
            ctrlContacto ctrlContactoTemp = new ctrlContacto(((Proyecto)Pmanager.Entidad).Contactos[indexContacto], indexContacto + 1, PaginaBase.ObtenerBarraBotones());
            ctrlContactoTemp.Aceptar_Click += delegate(object s, EventArgs a)
            {
                ((Proyecto)Pmanager.Entidad).Contactos[indexContacto] = (Contacto)s;
            };
            ctrlContactoTemp.Show();
        }

        private void BuscarCliente()
        {
            // The client key text is parsed as an integer and sent with the selected empresa and
            // sucursal ids, so the same key can give different clients under different branches.
            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "CuentasPorCobrar/BuscarClientePorClaveCompletoSL";
            _ajaxRequest.Params = new Dictionary<string, object>() {
                { "claveCliente", int.Parse(txtCliente.Valor) },
                { "idEmpresa", cboEmpresas.SelectedId },
                { "idSucursal", cboSucursales.SelectedId }
            };
            _ajaxRequest.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                // A reply starting with "false" means no client; the user is warned and focus
                // returns to the client box.
                if (a.Result.Split('|')[0] != "false")
                {
                    // Any other reply is client JSON, which AsignarCliente copies into the
                    // project.
                    AsignarCliente((Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result));
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontró el Cliente.", enumTipoAlerta.Advertencia, delegate(object ss, EventArgs aa)
                    {
                        txtCliente.Foco(350);
                    });
                }
            };
            _ajaxRequest.Request(null, RequestManager);
        }

        /// <summary>
        /// Stores only the client's Id, Nombre and Clave as a ClienteDTO on the project, shows the
        /// name, and moves focus on to the project key.
        /// </summary>
        private void AsignarCliente(Cliente cliente)
        {
            ((Proyecto)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
            {
                Id = cliente.Id,
                Nombre = cliente.Nombre,
                Clave = cliente.Clave
            };
            lblClienteNombre.Text = ((Proyecto)LayoutRoot_Fuente.DataContext).Cliente.Nombre;
            txtClave.Foco(350);
        }

        private void BuscarProyecto()
        {
            AjaxRequest _ajaxRequest = new AjaxRequest();
            // The typed key is read before the request, so it can be put back after NuevoProyecto
            // rebinds the form to an empty project.
            string _claveProyecto = this.txtClave.Valor;
            _ajaxRequest.Uri = "Proyectos/BuscarProyecto";
            _ajaxRequest.Params = new Dictionary<string, object>() {
                { "claveProyecto", _claveProyecto },
                { "idEmpresa", cboEmpresas.SelectedId },
                { "idSucursal", cboSucursales.SelectedId }
            };
            _ajaxRequest.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                Proyecto _proyecto = (Proyecto)JsonManager.ConvertJsonToObject(typeof(Proyecto), a.Result);
                // An Id of 0 in the reply means no project has this key under the selected empresa
                // and sucursal; a blank new project is started with the typed key kept.
                if (_proyecto.Id > 0)
                {
                    Pmanager.Entidad = _proyecto;
                    ResultadoBusqueda();
                }
                else
                {
                    NuevoProyecto(true);
                    this.txtClave.Text = _claveProyecto;
                }
            };
            _ajaxRequest.Request(null, RequestManager);
        }

        private void NuevoProyecto(bool limpiando)
        {
            // New-record mode is switched on before the entity is replaced.
            Pmanager.MostrarNuevo();
            
            if (limpiando)
            {
                // A blank project takes its empresa and sucursal from the connection data of the
                // main page.
                Pmanager.Entidad = new Proyecto() {
                    Empresa = new EmpresaDTO() { Id = this.PaginaPrincipal.DatosConexion.idEmpresa },
                    Sucursal = new SucursalDTO() { Id = this.PaginaPrincipal.DatosConexion.idSucursal }
                };
            }
            else
            {
                ((Proyecto)Pmanager.Entidad).Id = 0;
                foreach (FaseProyecto _fase in ((Proyecto)Pmanager.Entidad).Fases)
                {
                    _fase.Id = 0;
                    _fase.Proyecto = null;
                }
                foreach (Contacto _contacto in ((Proyecto)Pmanager.Entidad).Contactos)
                {
                    _contacto.Id = 0;
                }
                ((Proyecto)Pmanager.Entidad).InformacionGenerica = new InformacionGenerica();
            }
            
            // Rebinds the form, grids and client label to the new or cleared entity.
            ResultadoBusqueda();
        }

        /// <summary>
        /// Returns an empty string when the range is valid or either date is missing. Example:
        /// start 10 and end 5 match both tests, and the second message is returned.
        /// </summary>
        private string validarRangosFechas(ctrlFecha fechaInicio, ctrlFecha fechaFin)
        {
            string _mensajeError = ""; 
            //Validando Rangos Fechas
            if (fechaFin.Fecha != null)
                if (fechaInicio.Fecha != null)
                    if (fechaInicio.Fecha.Value > fechaFin.Fecha.Value)
                        _mensajeError = "La Fecha de Inicio no puede ser mayor a la fecha Fin";
            if (fechaInicio.Fecha != null)
                if (fechaFin.Fecha != null)
                    if (fechaFin.Fecha.Value < fechaInicio.Fecha.Value)
                        _mensajeError = "La Fecha Fin no puede ser menor a la fecha de Inicio";

            return _mensajeError;
        }

        /// <summary>
        /// Assumes both phase dates and both project dates are set. Project-range errors are
        /// checked first, and only when there are none are the other phases checked. With both
        /// bounds exceeded, the end-date message wins.
        /// </summary>
        private string validarRangosFechaFase(ctrlFecha fechaInicio, ctrlFecha fechaFin, int rowFase)
        {
            string _mensajeError = "";

            //Validando que no se exceda el Rango de la Fase con respecto al Rango del Proyecto
            if (fechaInicio.Fecha.Value < this.cfFechaDesde.Fecha.Value)
            {
                _mensajeError = "La Fecha Inicio de la Fase no puede ser menor a la Fecha Inicio del Proyecto.";
            }
            if (fechaFin.Fecha.Value > this.cfFechaHasta.Fecha.Value)
            {
                _mensajeError = "La Fecha Fin de la Fase no puede ser Mayor a la Fecha Fin del Proyecto.";
            }

            //Validando que no se exceda el Rango entre las Fases.
            if (_mensajeError == "")
                for (int _i = 0; _i < ((ListaFaseProyecto)gridFases.FuenteDatos).Count; _i++)
			    {
                    // rowFase is compared with _i + 1, so list index _i is skipped when it equals
                    // the selected index minus one.
                    if (_i + 1 != rowFase)
                    {
                        FaseProyecto _fase = ((ListaFaseProyecto)gridFases.FuenteDatos)[_i];
                        DateTime _valorMinimo = fechaInicio.Fecha.Value,
                        _valorMaximo = fechaFin.Fecha.Value,
                        _rangoMinimo = _fase.FechaInicio,
                        _rangoMaximo = _fase.FechaFin;

                        // Ranges overlap when the other phase starts or ends inside the edited
                        // range, or covers it. Example: edited 5–10 against an existing 8–12
                        // matches on the start 8; against 1–20 it matches as covering.
                        if ((_rangoMinimo >= _valorMinimo && _rangoMinimo <= _valorMaximo) ||
                            (_rangoMaximo >= _valorMinimo && _rangoMaximo <= _valorMaximo) ||
                            (_rangoMinimo <= _valorMinimo && _rangoMaximo >= _valorMaximo) ||
                            (_rangoMinimo == _valorMinimo && _rangoMaximo == _valorMaximo)
                            )
                        {
                            _mensajeError = "Ya existe Fase con un Rango de Fechas que coincide con este Rango";
                            // The first overlap found is enough; the loop stops there.
                            break;
                        }
                    }			 
			    }
            

            return _mensajeError;
        }

        private void cfFecha_FechaSeleccionada(object sender, EventArgs e)
        {
            // Runs only when both project dates are set. If Desde is later than Hasta, Hasta is
            // moved up to Desde.
            if (cfFechaDesde.Fecha != null)
                if (cfFechaHasta.Fecha != null)
                {
                    if (cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
                        cfFechaHasta.Fecha = cfFechaDesde.Fecha.Value;

                    // A count of 2 is taken to mean the phase grid still has only its default
                    // phase and the trailing row; it is then replaced by one "Ejecución" phase
                    // covering the whole project range.
                    if (((ListaFaseProyecto)gridFases.FuenteDatos).Count == 2)
                    {
                        //La Fase no se ha modificado, seteando automaticamente.
                        this.gridFases.FuenteDatos = new ListaFaseProyecto() {
                            new FaseProyecto() {
                                Nombre = "Ejecución",
                                FechaInicio = cfFechaDesde.Fecha.Value,
                                FechaFin = cfFechaHasta.Fecha.Value
                            }
                        };
                    }
                }
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// Each read walks up from this control to find the enclosing PaginaBase, so the value is
        /// looked up again on every access.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        /// <summary>
        /// Looks up the enclosing Principal page the same way; it is used to open other screens and
        /// to read the connection's empresa and sucursal.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        #endregion
    }
}
