/*
 * Drives a time-capture page where the signed-in user records hours against a project phase and
 * saves them as one record with activity rows. On load it asks the server for the user's hourly
 * cost and project list, then fetches the user's latest record. Choosing a project reloads its
 * phases, and choosing a phase loads that phase's budget accounts and looks up the matching
 * record. Every loaded or saved record goes into Pmanager.Entidad and flows through
 * ResultadoBusqueda, AsignarResultadoBusqueda and RecargarCombos, which rebind the combos, the
 * header and the grid. Grid edits keep each row's amount at hours × hourly cost, and finishing a
 * row refreshes the totals.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;


namespace SuperADMINISTRADOR.UI.Proyectos
{
   public partial class CapturaTiempos : PaginaBase
    {
        #region ATRIBUTOS PRIVADOS
            /// <summary>
            /// Hourly cost returned by the server for the current user, 0 until that response
            /// arrives; it fills the cost cell of an edited row when that cell is empty or "0".
            /// </summary>
            private decimal _costoHoraUsuario;
            /// <summary>
            /// Guards the Loaded handler so its subscriptions and initial requests run only once,
            /// even if Loaded fires again.
            /// </summary>
            private bool _cargado;
            /// <summary>
            /// Account list for the selected phase, filled by obtenerCuentas and used as the items
            /// of the column-1 combo in each edited grid row; it stays null until the first
            /// response.
            /// </summary>
            private ListaConsultaGenerica _listaAsignacionDetalle;
        #endregion

        #region CONSTRUCTORES
            public CapturaTiempos()
            {
                this.InitializeComponent();
                // Configures Pmanager before any of the page's own event wiring.
                this.InicializarAP();
                _costoHoraUsuario = 0;
                _cargado = false;                                

                this.Loaded += new RoutedEventHandler(CapturaTiempos_Loaded);
                this.cboProyectos.FiltradoLista = "";
                this.cboProyectos.Hipervinculo_onClick += delegate(object s, EventArgs a) { PaginaPrincipal.AbrirPantalla("Proyectos"); };
                // A SelectedId of 0 means no project is chosen, so the phases are left as they
                // are; otherwise they are reloaded for that project id, and then the phase combo
                // gets focus after 300 and its list opens.
                this.cboProyectos.ElementoSeleccionado += delegate(object s, EventArgs a) 
                {
                    if (cboProyectos.SelectedId != 0)
                    {
                        cboFases.Recargar("entidad.Proyecto.Id=" + cboProyectos.SelectedId, delegate(object ss, EventArgs aa) 
                        {
                            cboFases.Foco(300);
                            cboFases.DesplegarLista = true;
                        },null,"0"); 
                    }
                };
                this.cboFases.ElementoSeleccionado += new EventHandler(cboFases_ElementoSeleccionado);
            }
        #endregion

        #region <<< MÉTODOS >>>
            #region CapturaTiempos
                        
                private void CapturaTiempos_Loaded(object sender, RoutedEventArgs e)
                {
                    if (!_cargado)
                    {
                        this.gridActividades.InicioEdicion += new EventHandler(gridActividades_InicioEdicion);                        
                        this.gridActividades.DespuesEliminarRegistro += new EventHandler(gridActividades_DespuesEliminarRegistro);
                        this.gridActividades.FinEdicionCelda += new EventHandler(gridActividades_FinEdicionCelda); ;
                        this.gridActividades.FinEdicionRenglon += new EventHandler(gridActividades_FinEdicionRenglon);
                        // New grid rows are created as ProyectoTiempoDetalle, held in a
                        // ListaProyectoTiempoDetalle.
                        this.gridActividades.TipoEntidadCaptura = typeof(ProyectoTiempoDetalle);
                        this.gridActividades.TipoEntidadCapturaLista = typeof(ListaProyectoTiempoDetalle);
                        // PaginaBase walks up the parent chain and can be null, in which case
                        // help, toolbar handlers and button visibility are all skipped.
                        if (this.PaginaBase != null)
                        {
                            PaginaBase.AyudaPagina = "Ayuda11-04Proyectos-CapturaTiempos.htm";
                            this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(CapturaTiempos_btnNuevo_onClick);
                            this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(CapturaTiempos_btnNuevo_onClickNormal);
                            this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                            // All toolbar buttons are hidden first, so only Imprimir and Nuevo
                            // remain visible.
                            this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, true);
                        }                                                
                        // The cost and project requests are independent; the latest-record lookup
                        // runs only after the project list has loaded successfully.
                        this.ObtenerCostoHoraUsuario();
                        this.ObtenerProyectosUsuario(delegate(object s, EventArgs a) { this.BuscarUltimoProyectoTiempo();});
                        _cargado = true;
                    }
                }

                /// <summary>
                /// Grid column layout used by the handlers below: 0 date, 1 account combo, 3 hours,
                /// 4 hourly cost, 5 amount.
                /// </summary>
                private void gridActividades_InicioEdicion(object sender, EventArgs e)
                {
                    ctrlFecha dtpFecha = (ctrlFecha)gridActividades.ObtenerControlColumna(0);
                    ComboText cboAsignacionDetalle = (ComboText)gridActividades.ObtenerControlColumna(1);
                    // Each edit rebinds the account combo to the current phase's list and
                    // preselects the row's existing account, if it has one.
                    cboAsignacionDetalle.ItemsSource = _listaAsignacionDetalle;
                    if(((ProyectoTiempoDetalle)gridActividades.ItemSeleccionado).PresupuestoDetalle != null)
                        cboAsignacionDetalle.SelectedId = Convert.ToInt32(((ProyectoTiempoDetalle)gridActividades.ItemSeleccionado).PresupuestoDetalle.Id);
                    CajaTexto txtCostoHora = (CajaTexto)gridActividades.ObtenerControlColumna(4);
                    // A null date and DateTime.MinValue are both treated as empty and replaced
                    // with the current time.
                    if (dtpFecha.Fecha == null) { dtpFecha.Fecha = DateTime.Now; }
                    if (dtpFecha.Fecha == DateTime.MinValue) { dtpFecha.Fecha = DateTime.Now; }
                    if (txtCostoHora.Text == "" || txtCostoHora.Text == "0") { txtCostoHora.Text = _costoHoraUsuario.ToString(); }
                    // Recomputed here so the amount reflects the defaulted cost as soon as editing
                    // starts.
                    CalcularImporteGrid();
                }

                private void gridActividades_DespuesEliminarRegistro(object sender, EventArgs e)
                {
                    
                }

                /// <summary>
                /// The grid passes an object array as sender: the edited control at index 0 and the
                /// column index at index 1.
                /// </summary>
                private void gridActividades_FinEdicionCelda(object sender, EventArgs e)
                {
                    int numeroCelda = Convert.ToInt32(((object[])sender)[1]);
                    // For the account column, the row gets a new PresupuestoDetalle holding only
                    // the chosen id and its display name for the grid.
                    if (numeroCelda == 1)
                    {
                        ComboText cb = (ComboText)((object[])sender)[0];
                        ProyectoTiempoDetalle entidad = (ProyectoTiempoDetalle)gridActividades.ItemSeleccionado;
                        entidad.PresupuestoDetalle = new AsignacionPresupuestoProyectoDetalle()
                        {
                            Id = cb.SelectedId,
                            PresupuestoDetalleNombreGrid = cb.SelectedItem.Nombre
                        };
                    }                                                                                
                    // Runs after every cell, so changing either hours or cost immediately updates
                    // the amount.
                    CalcularImporteGrid();
                }

                private void gridActividades_FinEdicionRenglon(object sender, EventArgs e)
                {
                    SumaHorasImporte();
                }

                /// <summary>
                /// Amount = hours × hourly cost, read from the edit controls, for example 2.5 × 150
                /// = 375.0. Both texts must parse as decimals under the current culture, because
                /// Convert.ToDecimal throws on empty or non-numeric text.
                /// </summary>
                private void CalcularImporteGrid()
                {
                    CajaTexto txtCantidad = (CajaTexto)gridActividades.ObtenerControlColumna(3);
                    CajaTexto txtCostoHora = (CajaTexto)gridActividades.ObtenerControlColumna(4);
                    CajaTexto txtImporte = (CajaTexto)gridActividades.ObtenerControlColumna(5);
                    txtImporte.Text = Convert.ToDecimal(Convert.ToDecimal(txtCantidad.Text) * Convert.ToDecimal(txtCostoHora.Text)).ToString();
                }

                /// <summary>
                /// Totals cover only rows whose Fecha is set, which excludes the trailing blank
                /// row. "#,##0.00" gives, for example, 1234.5 → "1,234.50" with the current
                /// culture's separators.
                /// </summary>
                private void SumaHorasImporte()
                {
                    decimal totalHoras = 0, totalImporte = 0;
                    ListaProyectoTiempoDetalle lst = (ListaProyectoTiempoDetalle)gridActividades.FuenteDatos;
                    foreach (ProyectoTiempoDetalle item in lst)
                    {
                        if (item.Fecha != DateTime.MinValue)
                        {
                            totalHoras += item.Cantidad;
                            totalImporte += item.Importe;
                        }
                    }
                    txtTotalHoras.Text = totalHoras.ToString("#,##0.00");
                    txtTotalImporte.Text = totalImporte.ToString("#,##0.00");
                }
            #endregion           

            #region METODOS COMUNES
                /// <summary>
                /// Sets which entity types Pmanager loads and saves, the busy indicator, the keys
                /// and focus control, and routes its search, before-save and after-save events to
                /// this page.
                /// </summary>
                private void InicializarAP()
                {                    
                    Pmanager.Busy = busy_captura_tiempos;
                    Pmanager.TipoEntidad = typeof(ProyectoTiempo);
                    Pmanager.TipoEntidadLista = typeof(ListaProyectoTiempo);
                    Pmanager.SubClaves = "cboProyectos,true";             
                    Pmanager.ControlFoco = "cboFases";
                    // A generic search result opens the shared search dialog titled for this page.
                    Pmanager.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a) { Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Captura de Tiempos Proyecto"); } ;
                    Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
                    Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
                    Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
                }

                ///<sum>Llenar el combo Proyectos</sum>
                private void ObtenerProyectosUsuario(EventHandler _callback = null)
                {
                    // Requests the user's projects, converts each one into a ConsultaGenerica for
                    // the combo, and invokes the callback only on success; a reply whose first '|'
                    // segment is "false" stops the chain silently.
                    AjaxRequest objAjax = new AjaxRequest();
                    objAjax.Uri = "Proyectos/ObtenerProyectosUsuario";
                    objAjax.Params = new Dictionary<string, object>() { { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario } };
                    objAjax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        if (a.Result.Split('|')[0] != "false")
                        {
                            ListaProyecto listaProyecto = (ListaProyecto)JsonManager.ConvertJsonToObject(typeof(ListaProyecto), a.Result);
                            List<ConsultaGenerica> lstConsulta = new List<ConsultaGenerica>();
                            foreach (Proyecto item in listaProyecto)
                            {
                                ConsultaGenerica objConsulta = new ConsultaGenerica() { Id = item.Id, Clave = item.Clave, Nombre = item.Nombre,
                                    ClaveNombre = string.Format("{0} {1}", item.Clave, item.Nombre) };
                                lstConsulta.Add(objConsulta);
                            }
                            cboProyectos.ItemsSource = lstConsulta;
                            if (_callback != null) {_callback(this, new EventArgs());}
                        }
                    };
                    objAjax.Request(null, this.RequestManager);
                }

                ///<sum>Obtener Costo por Hora del Usuario</sum>
                private void ObtenerCostoHoraUsuario()
                {
                    // Fetches the user's hourly cost; the value comes back in the message field of
                    // a ServerResult.
                    AjaxRequest objAjax = new AjaxRequest();
                    objAjax.Uri = "Proyectos/ObtenerCostoHoraUsuario";
                    objAjax.Params = new Dictionary<string, object>() { { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario } };
                    objAjax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        if (a.Result.Split('|')[0] != "false")
                        {
                            ServerResult objResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            // The message must be a decimal string; it becomes the default cost
                            // for new grid rows.
                            _costoHoraUsuario = Convert.ToDecimal(objResult.message);
                        }
                    };
                    objAjax.Request();
                }

                ///<sum>Obtener asignaciones de las cuentas del Proyecto/Fase</sum>
                private void obtenerCuentas(EventHandler _callBack)
                {
                    // Fetches the accounts for the phase selected at call time. Unlike the other
                    // requests, success here is judged by the absence of a transport error rather
                    // than by a "false" prefix, and the callback receives the loaded list as
                    // sender.
                    AjaxRequest objAjax = new AjaxRequest();
                    objAjax.Uri = "Proyectos/LlenarComboAsignacionPresupuestoProyectoDetalle";
                    objAjax.Params = new Dictionary<string, object>() { { "idFase", cboFases.SelectedId } };
                    objAjax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        if (a.Error == null)
                        {
                            _listaAsignacionDetalle = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                            if (_callBack != null) { _callBack(_listaAsignacionDetalle, new EventArgs()); }
                        }
                    };
                    objAjax.Request(null, this.RequestManager);
                }
            #endregion            

            #region Encabezado
                ///<sum>Buscar registro segun las claves del administrador persistencia</sum>
                private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
                {
                    // Pmanager's search result is handled the same way as every other load,
                    // through ResultadoBusqueda.
                    ResultadoBusqueda();
                }

                private void ResultadoBusqueda()
                {
                    // Clears the modified flag before rebinding, then reloads projects and picks
                    // one of three paths from the entity's state.
                    this.PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
                    ObtenerProyectosUsuario(delegate(object ss, EventArgs aa) 
                    {
                        if (((ProyectoTiempo)Pmanager.Entidad).Id == 0) //Viene en blanco, ver si asigno los proyectos y fases del historial
                        {
                            // A record without a project gets an empty project and an empty phase,
                            // so their Id checks below read 0.
                            if (((ProyectoTiempo)Pmanager.Entidad).Proyecto == null) 
                            {
                                ((ProyectoTiempo)Pmanager.Entidad).Proyecto = new Proyecto();
                                ((ProyectoTiempo)Pmanager.Entidad).Fase = new FaseProyecto();
                            }
                            // No id and no project/phase means a blank screen, and focus goes to
                            // the project combo. No id but a project/phase means a new record for
                            // that selection, and focus goes to the grid. Otherwise an existing
                            // record is shown.
                            if (((ProyectoTiempo)Pmanager.Entidad).Proyecto.Id == 0 && ((ProyectoTiempo)Pmanager.Entidad).Fase.Id == 0 )
                            {
                                NuevoProyectoTiempo(true);
                                AsignarResultadoBusqueda(delegate { cboProyectos.Foco(200); });
                            }
                            else
                            {
                                Pmanager.MostrarNuevo();
                                AsignarResultadoBusqueda(delegate { gridActividades.Foco(200); });
                            }
                        }
                        else
                        {
                            Pmanager.OcultarNuevo();
                            AsignarResultadoBusqueda(delegate 
                            { 
                                gridActividades.Foco(200);
                                // The modified flag is cleared again after the controls and grid
                                // have been filled.
                                this.PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
                            });
                        }
                    });                    
                }

                /// <summary>
                /// The grid always holds a trailing blank row, so a count of 1 means no activities;
                /// the save is stopped and a notice is shown. With more rows the last one is
                /// removed before sending, and a count of 0 falls through to the save unchanged.
                /// </summary>
                private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
                {
                    if (((ListaProyectoTiempoDetalle)gridActividades.FuenteDatos).Count == 1)
                    {
                        CajaAlerta.Mostrar("Debe Indicar al menos una Actividad.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate { gridActividades.Foco(150);}, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        return;
                    }
                    else if (((ListaProyectoTiempoDetalle)gridActividades.FuenteDatos).Count > 1)
                    {
                        ListaProyectoTiempoDetalle listaNueva = ((ListaProyectoTiempoDetalle)gridActividades.FuenteDatos);
                        // This removal changes the grid's own list, which is also assigned as the
                        // record's Actividades.
                        listaNueva.Remove(listaNueva[listaNueva.Count - 1]); //Eliminar Renglon en Blanco
                        ((ProyectoTiempo)LayoutRoot_Fuente.DataContext).Actividades = listaNueva;
                    }

                    ProyectoTiempo objTiempo = (ProyectoTiempo)LayoutRoot_Fuente.DataContext;
                    // The record is stamped with the current user, serialized to JSON,
                    // Base64-encoded and posted.
                    objTiempo.Usuario = new UsuarioDTO() { Id = PaginaPrincipal.DatosConexion.idUsuario };
                    AjaxRequest objAjax = new AjaxRequest();
                    objAjax.Uri = "Proyectos/GuardarActualizarProyectoTiempo";
                    objAjax.Params = new Dictionary<string, object>() { { "_strEntidad", Security.Base64Encode(JsonManager.ConvertObjectToJSON(objTiempo)) } };
                    objAjax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // On success the saved record returned by the server replaces the entity
                        // and is rebound, with Nuevo hidden. On failure the reply has the form
                        // "false|message", and the text after '|' is shown to the user.
                        if (a.Result.Split('|')[0] != "false") //Mostrar resultado en la interfaz
                        {
                            ProyectoTiempo _entidad = (ProyectoTiempo)JsonManager.ConvertJsonToObject(typeof(ProyectoTiempo), a.Result);
                            this.Pmanager.Entidad = _entidad;
                            this.ResultadoBusqueda();
                            this.Pmanager.OcultarNuevo();
                            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);                            
                        }
                        else
                        {
                            string mensaje = a.Result.Split('|')[1];
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate { });
                        }
                    };
                    objAjax.Request(null, this.RequestManager);
                }

                private void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
                {
                    // After Pmanager saves, the header's DataContext becomes the object it passes
                    // as sender.
                    LayoutRoot_Fuente.DataContext = sender;
                }

                /// <summary>
                /// Order matters: the combos are restored first, then the header and grid are
                /// bound, the caller's callback runs, and the totals are recalculated from the
                /// newly bound rows.
                /// </summary>
                private void AsignarResultadoBusqueda(EventHandler callback = null)
                {
                    this.RecargarCombos(delegate(object s, EventArgs a) 
                    {
                        this.LayoutRoot_Fuente.DataContext = this.Pmanager.Entidad;
                        this.Pmanager.TotalRegistros();
                        gridActividades.FuenteDatos = ((ProyectoTiempo)Pmanager.Entidad).Actividades;
                        if (callback != null) { callback(this, new EventArgs()); }
                        SumaHorasImporte();
                    });
                }

                /// <summary>
                /// Only saved records (Id &gt; 0) restore project, then phase, then accounts, each
                /// waiting for the previous reload, and the callback fires after the account
                /// response. New records skip this and keep the account list already loaded.
                /// </summary>
                private void RecargarCombos(EventHandler _callBack = null)
                {
                    if (((ProyectoTiempo)Pmanager.Entidad).Id > 0)
                    {
                        cboProyectos.SelectedId = ((ProyectoTiempo)Pmanager.Entidad).Proyecto.Id;
                        cboFases.Recargar("entidad.Proyecto.Id=" + cboProyectos.SelectedId.ToString(), 
                            delegate 
                            {
                                cboFases.SelectedId = ((ProyectoTiempo)Pmanager.Entidad).Fase.Id;
                                obtenerCuentas(delegate(object sss, EventArgs aaa) 
                                {
                                    if (_callBack != null) { _callBack(this, new EventArgs()); }
                                });
                            }, null, "0");
                    }
                    else
                    {
                        if (_callBack != null) { _callBack(this, new EventArgs()); }
                    }
                }

                private void cboFases_ElementoSeleccionado(object sender, EventArgs e)
                {
                    // A phase id of 0 or less means nothing is chosen, and nothing is loaded.
                    if (cboFases.SelectedId > 0)
                    {
                        obtenerCuentas(
                            delegate(object ss, EventArgs aa) 
                            {
                                // The lookup key is project + phase + current user, sent as
                                // Base64-encoded JSON.
                                ProyectoTiempo _ent = new ProyectoTiempo()
                                { 
                                    Proyecto = new Proyecto() { Id = cboProyectos.SelectedId }, 
                                    Fase = new FaseProyecto() { Id = cboFases.SelectedId }, 
                                    Usuario = new UsuarioDTO() { Id = PaginaPrincipal.DatosConexion.idUsuario }
                                };
                                string strEntidad = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_ent));
                                AjaxRequest objAjax = new AjaxRequest();
                                objAjax.Uri = "Proyectos/BuscarProyectoTiempo";
                                objAjax.Params = new Dictionary<string, object>() { { "strEntidad", strEntidad } };
                                objAjax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                                {
                                    if (a.Result.Split('|')[0] != "false") //Mostrar resultado en la interfaz
                                    {
                                        ProyectoTiempo _entidad = (ProyectoTiempo)JsonManager.ConvertJsonToObject(typeof(ProyectoTiempo), a.Result);
                                        // When the server returns Id 0 the locally built entity is
                                        // kept, so ResultadoBusqueda treats it as a new record for
                                        // the chosen project and phase.
                                        this.Pmanager.Entidad = (_entidad.Id == 0 ? _ent : _entidad);
                                        this.ResultadoBusqueda();
                                    }
                                };
                                objAjax.Request();
                            }
                        );
                    }
                }

                /// <summary>
                /// With limpiando true the entity is replaced by a blank one. With false the
                /// current record is copied: the header and every activity lose their ids and each
                /// activity drops its parent link, so the next save creates new rows.
                /// </summary>
                private void NuevoProyectoTiempo(bool limpiando)
                {
                    this.Pmanager.MostrarNuevo();
                    if (limpiando)
                    {
                        Pmanager.Entidad = new ProyectoTiempo() { Proyecto = new Proyecto(), Fase = new FaseProyecto() };
                    }
                    else
                    {
                        ((ProyectoTiempo)Pmanager.Entidad).Id = 0;
                        foreach (ProyectoTiempoDetalle item in ((ProyectoTiempo)Pmanager.Entidad).Actividades)
                        {
                            item.Id = 0;
                            item.ProyectoTiempo = null;
                        }
                    }
                }
            #endregion

            #region Eventos Solicitar Datos
                /// <summary>
                /// Runs the latest-record lookup.
                /// </summary>
                private void RequestManager_FormComplete(object sender, EventArgs e) { this.BuscarUltimoProyectoTiempo(); }

                ///<sum>Buscar registro segun el Usuario</sum>
                private void BuscarUltimoProyectoTiempo()
                {
                    AjaxRequest objAjax = new AjaxRequest();
                    objAjax.Uri = "Proyectos/BuscarUltimoProyectoTiempo";
                    objAjax.Params = new Dictionary<string, object>() { { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario } };
                    objAjax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        if (a.Result.Split('|')[0] != "false") //Mostrar resultado en la interfaz
                        {
                            Pmanager.Entidad = (ProyectoTiempo)JsonManager.ConvertJsonToObject(typeof(ProyectoTiempo), a.Result);
                            this.ResultadoBusqueda();
                        }
                    };
                    objAjax.Request();
                }
            #endregion

            #region BotonesSuperiores
                
                void CapturaTiempos_btnNuevo_onClick(object sender, EventArgs e)
                {
                    // The toolbar passes a bool as sender that chooses between clearing the record
                    // and copying it.
                    this.NuevoProyectoTiempo((bool)sender);
                    this.ResultadoBusqueda();
                }

                void CapturaTiempos_btnNuevo_onClickNormal(object sender, EventArgs e)
                {
                }

                private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
                {
                    // Opens the print popup for time captures.
                    PopupImpresionCapturaTiempos popup = new PopupImpresionCapturaTiempos();
                    popup.Show();
                }

            #endregion



        #endregion

        #region <<< PROPIEDADES >>>
            /// <summary>
            /// Both properties look up their ancestor on every access through
            /// AdministradorPersistencia.ObtenerPadre, and either can be null when the page is not
            /// hosted under that parent type.
            /// </summary>
            private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
            private Home.Principal PaginaPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } } 
        #endregion
    }
}
