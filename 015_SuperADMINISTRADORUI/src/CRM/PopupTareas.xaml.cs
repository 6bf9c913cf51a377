/*
 * Provides the capture popup for CRM tasks (Tarea), with loading, searching and saving handed to
 * the persistence administrator AdminP. The constructor stores the ids it is given, configures
 * AdminP and wires the handlers. When RequestManager.FormComplete fires, the sucursal, usuario and
 * tarea combos reload one after another, and then a new Tarea is built. The popup then either
 * opens the task given by _idTarea or, when an opportunity key was passed, prepares a new task
 * already linked to that opportunity. All handlers read and write the same Tarea, held both in
 * AdminP.Entidad and in LayoutRoot_Fuente.DataContext. Before AdminP saves, the date fields are
 * merged with the hour text boxes and the current user is added as a guest.
 */
using System;
using System.Linq;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupTareas : Popup
    {
        /// <summary>
        /// Company and branch given at construction. They seed the Empresa and Sucursal of the new
        /// Tarea built in RequestManager_FormComplete and filter the first sucursal reload.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;

        /// <summary>
        /// _idTarea is the task AdminP.ObtenerEntidad opens. _idUsuario filters every task and
        /// opportunity list and is added as a guest on save. A nonzero _claveOportunidad switches
        /// the load to opportunity mode. _etapaPertenece becomes the task's OrdenOportunidad.
        /// </summary>
        private int _idTarea;
        private int _idUsuario;
        private int _claveOportunidad;
        private int _etapaPertenece;

        /// <summary>
        /// The optional arguments default to 0. With claveOportunidad 0 the popup opens an existing
        /// or new task normally. With etapaPertenece 0, the Enter-key opportunity lookup falls back
        /// to the opportunity's own stage order.
        /// </summary>
        public PopupTareas(int idEmpresa, int idSucursal, int idTarea = 0, int idUsuario = 0, int claveOportunidad = 0, int etapaPertenece = 0)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            _idTarea = idTarea;
            _idUsuario = idUsuario;
            _claveOportunidad = claveOportunidad;
            _etapaPertenece = etapaPertenece;

            // AdminP is configured here, before any of the events wired below can make it load or
            // save.
            IniciaAdministrador();

            cboRelacion.ElementoSeleccionado += new EventHandler(cboRelacion_ElementoSeleccionado);

            this.Loaded += new System.Windows.RoutedEventHandler(PopupTareas_Loaded);

            txtNombre.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtNombre_CajaTexto_KeyDown);

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

            // The exit button closes the popup directly, without any save step.
            bb.btnSalir_onClick += (s, a) => { base.Close(); };

            // Moving forward out of cboTiempoRecordar switches tabPadre to the tab at index 1.
            cboTiempoRecordar.OnControlAdelante += (s, a) =>
            {
                tabPadre.SelectedIndex = 1;
            };

            // Combos and the entity are not loaded in the constructor. They load only once the
            // form reports it is complete.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // The handler for this event calls AdminP.EjecutarGrabar itself, so saving goes
            // through it.
            AdminP.AntesGrabarEntidad += new EventHandler(AdminP_AntesGrabarEntidad);


        }

        /// <summary>
        /// Only the caption of txtClaveRelacion changes here. The same SelectedId later decides how
        /// the typed key is resolved in its KeyDown handler: 1 is a client, 2 a prospect and 3 an
        /// opportunity. Any other id leaves the caption as it was.
        /// </summary>
        void cboRelacion_ElementoSeleccionado(object sender, EventArgs e)
        {
            switch (cboRelacion.SelectedId)
            {
                case 1:
                    txtClaveRelacion.Etiqueta = "Cliente, Distribuidor";
                    break;
                case 2:
                    txtClaveRelacion.Etiqueta = "Prospecto";
                    break;
                case 3:
                    txtClaveRelacion.Etiqueta = "Oportunidad";
                    break;
            }
        }

        /// <summary>
        /// Tab, Enter or Down in the name box moves focus to the start date.
        /// </summary>
        void txtNombre_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key.Equals(System.Windows.Input.Key.Tab) || e.Key.Equals(System.Windows.Input.Key.Enter) || e.Key.Equals(System.Windows.Input.Key.Down))
            {
                txtFechaInicio.Foco(1);
            }
        }

        /// <summary>
        /// First each date is cut back to midnight by rebuilding it from year, month and day. Then
        /// the time from the hour box is added: for example "09:30:15" adds 9 hours, 30 minutes and
        /// 15 seconds. Each hour box needs three colon-separated integers. Otherwise Split indexing
        /// or Int32.Parse throws and the save call below is never reached. FechaInicio and FechaFin
        /// must also have values for .Value to succeed.
        /// </summary>
        void AdminP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ((Tarea)LayoutRoot_Fuente.DataContext).FechaInicio = new DateTime(((Tarea)LayoutRoot_Fuente.DataContext).FechaInicio.Value.Year, ((Tarea)LayoutRoot_Fuente.DataContext).FechaInicio.Value.Month, ((Tarea)LayoutRoot_Fuente.DataContext).FechaInicio.Value.Day);
            ((Tarea)LayoutRoot_Fuente.DataContext).FechaFin = new DateTime(((Tarea)LayoutRoot_Fuente.DataContext).FechaFin.Value.Year, ((Tarea)LayoutRoot_Fuente.DataContext).FechaFin.Value.Month, ((Tarea)LayoutRoot_Fuente.DataContext).FechaFin.Value.Day);

            ((Tarea)LayoutRoot_Fuente.DataContext).FechaInicio = ((Tarea)LayoutRoot_Fuente.DataContext).FechaInicio.Value.AddHours(Int32.Parse(txtHoraInicio.Text.Split(':')[0])).AddMinutes(Int32.Parse(txtHoraInicio.Text.Split(':')[1])).AddSeconds(Int32.Parse(txtHoraInicio.Text.Split(':')[2]));
            ((Tarea)LayoutRoot_Fuente.DataContext).FechaFin = ((Tarea)LayoutRoot_Fuente.DataContext).FechaFin.Value.AddHours(Int32.Parse(txtHoraFinal.Text.Split(':')[0])).AddMinutes(Int32.Parse(txtHoraFinal.Text.Split(':')[1])).AddSeconds(Int32.Parse(txtHoraFinal.Text.Split(':')[2]));

            ((Tarea)LayoutRoot_Fuente.DataContext).Invitados = grdInvitados.ObtenerListaDatos();

            // If the current user is not among the guests taken from the grid, the user is added
            // as a guest carrying only its Id.
            if(((Tarea)LayoutRoot_Fuente.DataContext).Invitados.Where(P => P.Invitado.Id == this._idUsuario).Count() == 0)
            {
                ((Tarea)LayoutRoot_Fuente.DataContext).Invitados.Add(new TareaInvitado() { Invitado = new UsuarioDTO() { Id = this._idUsuario } });
            }

            // The save is started only after the dates and guest list above are adjusted, so the
            // adjusted values are what get persisted.
            AdminP.EjecutarGrabar();  
        }

        /// <summary>
        /// Runs once the form's requests have completed. It builds the initial Tarea and chooses
        /// between the normal load and opportunity mode.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            
            // A green focus message is anchored to LayoutRoot_Fuente with a 190-pixel left margin
            // and kept in AdminP.MensajeNuevo. It is collapsed at once, so it stays hidden until
            // something makes it visible.
            AdminP.MensajeNuevo = VelleLio.Silverlight.Controls.ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new System.Windows.Thickness(190, 0, 0, 0), enumColorMensajeFoco.Verde);
            AdminP.MensajeNuevo.Visibility = System.Windows.Visibility.Collapsed;

            // Each reload runs in the previous one's callback: sucursales first, then usuario,
            // then tarea. The Tarea is created only after cboTarea has its items, which the
            // next-key calculation below reads.
            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmpresa, (_s, _a) =>
            {
                cboUsuario.Recargar("entidad.Id = " + _idUsuario, (_w, _q) =>
                {
                    cboTarea.Recargar("entidad.Usuario.Id = " + _idUsuario, (_tr, _ty) =>
                    {

                        // The new task starts with the constructor's company, branch and user, and
                        // both dates set to today at midnight.
                        Tarea tarea = new Tarea() { 
                            Empresa = new EmpresaDTO() { Id = _idEmpresa}, 
                            Sucursal = new SucursalDTO() {Id= _idSucursal }, 
                            Usuario = new UsuarioDTO() { Id = this._idUsuario },
                            FechaInicio = DateTime.Today,
                            FechaFin = DateTime.Today
                        };

                        // AdminP.Entidad and the DataContext refer to the same object, so edits
                        // through either one are seen by the other.
                        AdminP.Entidad = tarea;
                        LayoutRoot_Fuente.DataContext = AdminP.Entidad;

                        // Normal mode: AdminP loads the task with id _idTarea through the key
                        // combo. Afterwards it focuses cboTarea and closes its dropdown 300 ms
                        // later.
                        if (_claveOportunidad == 0)
                        {
                            AdminP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.PorComboControl, 0, "Clave", busy, (s, a) => 
                            { 
                                cboTarea.Foco(); 
                                Tools.TimerUnaSolaVez(300, (ss, aa) => { cboTarea.OcultarLista(); }); 
                            }, _idTarea);
                        }
                        else
                        {
                            // Opportunity mode: the relation key is pre-filled, the guest grid
                            // gets an empty list, and the new task takes the next key number.
                            txtClaveRelacion.Text = _claveOportunidad.ToString();
                            int nuevaClave = 1;
                            grdInvitados.FuenteDatos = (System.Collections.IEnumerable)new ListaTareaInvitado();

                            // The next key is the last item's Clave plus one. For example, a last
                            // Clave of "7" gives 8, and an empty list gives 1. It reads the last
                            // item, not the largest one, and int.Parse throws if that Clave is not
                            // numeric.
                            var lista = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboTarea.ItemsSource;
                            if (lista.Count > 0)
                            {
                                nuevaClave = int.Parse(lista[lista.Count - 1].Clave) + 1;
                            }

                            cboTarea.Text = nuevaClave.ToString();
                            ((Tarea)AdminP.Entidad).Clave = nuevaClave;
                            // The DataContext is assigned the same entity again after its Clave is
                            // set.
                            LayoutRoot_Fuente.DataContext = AdminP.Entidad;
 
                            // These locals hide the fields of the same names. The values come from
                            // the combos' current selection, not from the constructor arguments.
                            int _idEmpresa = this.cboEmpresas.SelectedId;
                            int _idSucursal = this.cboSucursales.SelectedId;
                            int claveOportunidad = Int32.Parse(txtClaveRelacion.Text);

                            // On success the task is linked to the opportunity's Id and Clave.
                            // OrdenOportunidad is set to _etapaPertenece as given, even when it is
                            // 0. When success is false, this callback changes nothing.
                            BuscarOportunidadPorClave(_idEmpresa, _idSucursal, claveOportunidad, (ss, aa) =>
                            {
                                var resultado = (ServerResult)ss;

                                if (resultado.success)
                                {
                                    var OportunidadDTO = (OportunidadDTO)JsonManager.ConvertJsonToObject(typeof(OportunidadDTO), resultado.message);
                                    lblNombreRelacion.Text = OportunidadDTO.Nombre;

                                    ((Tarea)LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad { Id = OportunidadDTO.Id, Clave = OportunidadDTO.Clave};
                                    ((Tarea)LayoutRoot_Fuente.DataContext).OrdenOportunidad = this._etapaPertenece;



                                    chkCorreo.Foco(100);
                                }
                            });
                        }
                    }, busy: null, todos: "0");
                }, busy: null, todos: "0");
            }, busy: null, todos: "0");
           
        }

        /// <summary>
        /// Changing the company reloads its branches and then the user's tasks for that company and
        /// branch. With no tasks, the key is set to "1" and focus goes to the name box; otherwise
        /// focus goes to the task combo.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, (s, a) => 
            {
                // The filter combines company, newly loaded branch and current user, and is built
                // by string concatenation.
                cboTarea.Recargar("(obj.entidad.Empresa.Id = " + this.cboEmpresas.SelectedId + " and obj.entidad.Sucursal.Id =" + this.cboSucursales.SelectedId + " and obj.entidad.Usuario.Id = " + this._idUsuario + ")", (ss, aa) => 
                                {
                                    if (cboTarea.NumeroRegistros == 0)
                                    {
                                        cboTarea.Text = "1";
                                        txtNombre.Foco(1);
                                    }
                                    else
                                        cboTarea.Foco(1);

                                }, busy: null, todos: "0");
            }, busy: null, todos: "0");
        }

        /// <summary>
        /// Shows the delete, print and communicate buttons and wires the print, generic-information
        /// and guest-grid handlers. It also attaches the key handler that resolves the relation
        /// key.
        /// </summary>
        void PopupTareas_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Eliminar, true);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.btnComunicar, true);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);

            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);


            // These types make the grid create TareaInvitado rows inside a ListaTareaInvitado
            // list.
            grdInvitados.TipoEntidadCaptura = typeof(TareaInvitado);
            grdInvitados.TipoEntidadCapturaLista = typeof(ListaTareaInvitado);

            grdInvitados.FinEdicionCelda += new EventHandler(grdInvitados_FinEdicionCelda);

            grdInvitados.DespuesEliminarRegistro += (s, a) => { bb.ModificarBarra(true); };
            // One search service instance is captured by the key handler below and shared by all
            // its F2 searches.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // For each relation type, F2 opens a search window. A forward-navigation key with a
            // non-empty key instead looks the key up directly. Int32.Parse throws if the typed key
            // is not numeric.
            txtClaveRelacion.CajaTexto_KeyDown += (s, a) => {
                switch (cboRelacion.SelectedId)
                {
                    case 1:
                        if (a.Key.Equals(Key.F2))
                        {
                            sbg.FiltrarBusqueda(a.Key,
                                            typeof(Cliente),
                                            this.txtClaveRelacion,
                                            false,
                                            (ss, aa) =>
                                            {
                                                // A null result means no client was chosen, and
                                                // nothing is changed.
                                                if (ss != null)
                                                {
                                                    var resultado = (Cliente)ss;
                                                    ((Tarea)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO() 
                                                                                                                    { Id = resultado.Id, Clave = resultado.Clave, Nombre = resultado.Nombre };
                                                    this.txtClaveRelacion.Text = resultado.Clave.ToString();
                                                    this.lblNombreRelacion.Text = resultado.Nombre;
                                                    chkCorreo.Foco(100);
                                                }
                                            }
                                        );
                        }
                        else if (Tools.teclaNavegacionSiguiente(a) && !String.IsNullOrEmpty(txtClaveRelacion.Text))
                        {
                            // Clients marked as inactive are excluded, since verbaja is passed as
                            // false.
                            int claveCliente = Int32.Parse(txtClaveRelacion.Text);
                            int _idEmpresa = this.cboEmpresas.SelectedId;
                            int _idSucursal = this.cboSucursales.SelectedId;
                            bool verbaja = false;

                            ServiciosCliente.BuscarClientePorClave(claveCliente, _idEmpresa, _idSucursal, verbaja, (ss, aa) =>
                            {
                                var resultado = (Cliente)ss;

                                // An Id greater than zero is the found case. Otherwise the alert
                                // clears the key, the name and the task's Cliente, then refocuses
                                // the key box after 500 ms.
                                if (resultado.Id > 0)
                                {
                                    this.lblNombreRelacion.Text = resultado.Nombre;
                                    ((Tarea)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
                                                                                                { Id = resultado.Id, Clave = resultado.Clave};
                                    chkCorreo.Foco(100);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("El Cliente indicado no existe.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (_s, _a) =>
                                    {
                                        this.txtClaveRelacion.Text = "";
                                        this.lblNombreRelacion.Text = "";
                                        ((Tarea)LayoutRoot_Fuente.DataContext).Cliente = null;

                                        this.txtClaveRelacion.Foco(500);
                                    });
                                }
                            });
                        }
                        break;
                    case 2:
                        if (a.Key.Equals(Key.F2))
                        {
                            sbg.FiltrarBusqueda(a.Key,
                                            typeof(Prospecto),
                                            this.txtClaveRelacion,
                                            false,
                                            (ss, aa) =>
                                            {
                                                // The chosen prospect's Id, Clave and Nombre are
                                                // copied into a new Prospecto on the task, and focus
                                                // moves to chkCorreo.
                                                var resultado = (Prospecto)ss;
                                                ((Tarea)LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto()
                                                                                                                    { Id = resultado.Id, Clave = resultado.Clave, Nombre = resultado.Nombre };
                                                this.txtClaveRelacion.Text = resultado.Clave.ToString();
                                                this.lblNombreRelacion.Text = resultado.Nombre;
                                                chkCorreo.Foco(100);
                                            }
                                        );
                        }
                        else if (Tools.teclaNavegacionSiguiente(a) && !String.IsNullOrEmpty(txtClaveRelacion.Text))
                        {
                            int _idEmpresa = this.cboEmpresas.SelectedId;
                            int _idSucursal = this.cboSucursales.SelectedId;
                            int claveProspecto = Int32.Parse(txtClaveRelacion.Text);

                            // On success the ServerResult message holds the prospect as JSON. On
                            // failure the message holds the text shown in the alert.
                            BuscarProspectoPorClave(_idEmpresa, _idSucursal, claveProspecto, (ss, aa) =>
                            {
                                var resultado = (ServerResult)ss;

                                if (resultado.success)
                                {
                                    var prospecto = (Prospecto)JsonManager.ConvertJsonToObject(typeof(Prospecto), resultado.message);
                                    lblNombreRelacion.Text = prospecto.Nombre;
                                    ((Tarea)LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto { Id = prospecto.Id, Clave = prospecto.Clave };
                                    chkCorreo.Foco(100);
                                }
                                else
                                {
                                    // On failure the name and the task's Prospecto are cleared,
                                    // while the typed key stays in the box.
                                    CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (_ss, _aa) =>
                                    {
                                        this.lblNombreRelacion.Text = "";
                                        ((Tarea)LayoutRoot_Fuente.DataContext).Prospecto = null;
                                        this.txtClaveRelacion.Foco(500);
                                    }); 
                                }
                            });
                        }
                        break;
                    case 3:
                        if (a.Key.Equals(Key.F2))
                        {
                            // From here on the relation key is mandatory, with this text as its
                            // message.
                            this.txtClaveRelacion.TextoObligatorio = "Debe indicar la Oportunidad.";
                            // The single placeholder is used four times, so the search lists
                            // opportunities the user created, is assigned to, is the
                            // InformacionGenerica person of, or is a guest of. For example,
                            // _idUsuario 5 gives "obj.Usuario.Id = 5 or ...".
                            string filtro = string.Format("(obj.Usuario.Id = {0} or obj.AsignadoA.Id = {0} or obj.InformacionGenerica.CodigoPersona.Id = {0} or inv.Invitado.Id = {0})", _idUsuario);
                            sbg.FiltrarBusqueda(a.Key,
                                            typeof(Oportunidad),
                                            this.txtClaveRelacion,
                                            false,
                                            (ss, aa) =>
                                            {
                                                var resultado = (Oportunidad)ss;

                                                // Ownership is checked again on the chosen result. A
                                                // match on creator, assignee or person links the
                                                // opportunity directly.
                                                if (resultado.Usuario.Id == _idUsuario || resultado.AsignadoA.Id == _idUsuario || resultado.InformacionGenerica.CodigoPersona.Id == _idUsuario)
                                                {
                                                    this.lblNombreRelacion.Text = resultado.Nombre;
                                                    ((Tarea)LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad() { Id = resultado.Id, Clave = resultado.Clave };
                                                }
                                                else
                                                {
                                                    if (resultado.Invitados != null)
                                                    {
                                                        foreach(OportunidadInvitado oi in resultado.Invitados)
	                                                    {
                                                            // A guest match links the opportunity, sets its
                                                            // stage order and returns. That return skips the
                                                            // stage assignment and tab switch after the if/else.
                                                            if (oi.Invitado.Id == _idUsuario)
                                                            {
                                                                this.lblNombreRelacion.Text = resultado.Nombre;
                                                                ((Tarea)LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad() { Id = resultado.Id, Clave = resultado.Clave };
                                                                ((Tarea)LayoutRoot_Fuente.DataContext).OrdenOportunidad = resultado.Etapa.Orden;
                                                                return;
                                                            }
	                                                    }
                                                    }

                                                    // When the user has no part in the opportunity, the
                                                    // alert clears the key and name on Aceptar. The
                                                    // stage-order line and tab switch below still run
                                                    // afterwards.
                                                    string msg = "La Oportunidad no pertenece al Usuario actual.";
                                                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (_s, _a) =>
                                                    {
                                                        this.txtClaveRelacion.Text = "";
                                                        this.lblNombreRelacion.Text = ""; 
                                                    });
                                                }

                                                ((Tarea)LayoutRoot_Fuente.DataContext).OrdenOportunidad = resultado.Etapa.Orden;
                                                // Both the direct-owner path and the rejection path
                                                // end on the tab at index 1.
                                                this.tabPadre.SelectedIndex = 1;
                                            },
                                            "Clave",
                                            0,
                                            filtro
                                        );
                        }
                        else if (Tools.teclaNavegacionSiguiente(a) && !String.IsNullOrEmpty(txtClaveRelacion.Text))
                        {
                            int _idEmpresa = this.cboEmpresas.SelectedId;
                            int _idSucursal = this.cboSucursales.SelectedId;
                            // On success the stage order is _etapaPertenece when nonzero, else the
                            // opportunity's own Etapa.Orden. For example, 0 and Orden 3 give 3,
                            // while 2 gives 2. On failure the alert clears the name and the task's
                            // Oportunidad.
                            int claveOportunidad = Int32.Parse(txtClaveRelacion.Text);

                            BuscarOportunidadPorClave(_idEmpresa, _idSucursal, claveOportunidad, (ss, aa) =>
                            {
                                var resultado = (ServerResult)ss;

                                if (resultado.success)
                                {
                                    var OportunidadDTO = (OportunidadDTO)JsonManager.ConvertJsonToObject(typeof(OportunidadDTO), resultado.message);
                                    lblNombreRelacion.Text = OportunidadDTO.Nombre;

                                    ((Tarea)LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad() { Id = OportunidadDTO.Id, Clave = OportunidadDTO.Clave}; 
                                    ((Tarea)LayoutRoot_Fuente.DataContext).OrdenOportunidad = this._etapaPertenece == 0 ? OportunidadDTO.Etapa.Orden : this._etapaPertenece; 

                                    chkCorreo.Foco(100);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (_ss, _aa) =>
                                    {  
                                        this.lblNombreRelacion.Text = "";
                                        ((Tarea)LayoutRoot_Fuente.DataContext).Oportunidad = null;
                                        this.txtClaveRelacion.Foco(500);
                                    });
                                }
                            });
                        }
                        break;
                }
            };
        }

        /// <summary>
        /// Column 0 of the guest grid is a ComboText. A selected id above zero stores a UsuarioDTO
        /// with that id and the combo text as the row's guest, and returns.
        /// </summary>
        void grdInvitados_FinEdicionCelda(object sender, EventArgs e)
        {
            var cb = (ComboText)grdInvitados.ObtenerControlColumna(0);

            if (cb.SelectedId > 0)
            {
                ((TareaInvitado)grdInvitados.ItemSeleccionado).Invitado = new UsuarioDTO() { Id = cb.SelectedId, Nombre = cb.Text };
                return;
            }

             ((TareaInvitado)grdInvitados.ItemSeleccionado).Invitado = null;
            // Without a selection the row's guest is cleared, editing ends with false, and focus
            // goes to the button bar 500 ms later.
            grdInvitados.TerminarEdicion(false);

             Tools.TimerUnaSolaVez(500, (ss, aa) =>
            {
                 bb.EnviarFoco();
            });

           

           
        }

        /// <summary>
        /// The capture window edits the task's existing FechasyComentarios, or a new
        /// InformacionGenerica when the task has none. It also receives the bar and AdminP.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((Tarea)LayoutRoot_Fuente.DataContext).FechasyComentarios;
            if (((Tarea)LayoutRoot_Fuente.DataContext).FechasyComentarios == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }

            txtInformacionGenerica.Barra = bb;
            txtInformacionGenerica.Ap = AdminP;
        }

        /// <summary>
        /// The sender is the InformacionGenerica edited in the capture window. It is stored back
        /// onto the task.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Tarea)LayoutRoot_Fuente.DataContext).FechasyComentarios = (InformacionGenerica)sender;
        }

        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs after AdminP finishes a search. An entity with Id 0 is treated as a new task; any
        /// other Id fills the controls from the loaded task.
        /// </summary>
        void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            tabPadre.SelectedIndex = 0;
                LayoutRoot_Fuente.DataContext = AdminP.Entidad;
            // For a new task both dates become DateTime.Now, with the current time. The hour
            // boxes, relation and guests are cleared, and the key falls back to "1" when it is "0"
            // or the combo has no records.
            if (((Tarea)AdminP.Entidad).Id == 0)
            {
                ((Tarea)AdminP.Entidad).FechaInicio = DateTime.Now;
                ((Tarea)AdminP.Entidad).FechaFin =DateTime.Now;
                this.txtHoraInicio.Text = "";
                this.txtHoraFinal.Text = "";
                this.txtClaveRelacion.Text = "";
                this.lblNombreRelacion.Text = "";
                grdInvitados.FuenteDatos = new ListaTareaInvitado();
                this.txtNombre.Foco(1);
                if (cboTarea.Text == "0" || cboTarea.NumeroRegistros == 0)
                {
                    cboTarea.Text = "1";
                }
            }
            else
            {
                // Only one relation is shown, chosen in the order Oportunidad, then Prospecto,
                // then Cliente.
                if (((Tarea)AdminP.Entidad).Oportunidad != null)
                {
                    this.txtClaveRelacion.Etiqueta = "Oportunidad";
                    this.txtClaveRelacion.Text = ((Tarea)AdminP.Entidad).Oportunidad.Clave.ToString();
                    this.lblNombreRelacion.Text = ((Tarea)AdminP.Entidad).Oportunidad.Nombre;
                }
                else if(((Tarea)AdminP.Entidad).Prospecto != null)
                {
                    this.txtClaveRelacion.Etiqueta = "Prospecto";
                    this.txtClaveRelacion.Text = ((Tarea)AdminP.Entidad).Prospecto.Clave.ToString();
                    this.lblNombreRelacion.Text = ((Tarea)AdminP.Entidad).Prospecto.Nombre;
                }
                else if(((Tarea)AdminP.Entidad).Cliente != null)
                {
                    this.txtClaveRelacion.Etiqueta = "Cliente, Distribuidor";
                    this.txtClaveRelacion.Text = ((Tarea)AdminP.Entidad).Cliente.Clave.ToString();
                    this.lblNombreRelacion.Text = ((Tarea)AdminP.Entidad).Cliente.Nombre;
                }

                grdInvitados.FuenteDatos = ((Tarea)AdminP.Entidad).Invitados; 

                // The hours are written as "HH:mm:ss", the same three-part form that
                // AdminP_AntesGrabarEntidad splits on ':' when saving.
                txtHoraInicio.Text = ((Tarea)AdminP.Entidad).FechaInicio.Value.ToString("HH:mm:ss");
                txtHoraFinal.Text = ((Tarea)AdminP.Entidad).FechaFin.Value.ToString("HH:mm:ss");

                // The hour boxes' ValorAnterior is set to the hours just loaded.
                txtHoraInicio.ValorAnterior = txtHoraInicio.Text;
                txtHoraFinal.ValorAnterior = txtHoraFinal.Text;
            }
        }

        /// <summary>
        /// Posts the company, branch, the field _idUsuario and the key. The JSON reply is turned
        /// into a ServerResult and passed to cb as the sender, with null event args, which is how
        /// the callers cast it.
        /// </summary>
        private void BuscarOportunidadPorClave(int idEmprsa, int idSucursal, int clave, EventHandler cb)
        {
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Crm/BuscarOportunidadPorUsuario",
                Params = new Dictionary<string, object> { { "idempresa", idEmprsa }, { "idsucursal", idSucursal }, { "idUsuario", this._idUsuario }, { "claveOportunidad", clave } },
                AjaxResponse = (s, a) =>
                {
                    var contenido = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    cb(contenido, null);
                }
            };

            peticion.Request(null);
        }

        /// <summary>
        /// Tells AdminP the entity and list types, the key property "Clave" and the busy indicator.
        /// SubClaves lists cboEmpresas, cboSucursales and cboUsuario with flags, separated by '|'.
        /// </summary>
        private void IniciaAdministrador()
        {
            AdminP.Busy = busy;
            AdminP.TipoEntidad = typeof(Tarea);
            AdminP.TipoEntidadLista = typeof(ListaTarea);
            AdminP.SubClaves = "cboEmpresas,false|cboSucursales,true,|cboUsuario,false";
            AdminP.PropiedadClave = "Clave";

            // AdminP's generic search window is opened with the filter "(obj.Usuario.Id = N)", so
            // it lists only the current user's tasks.
            AdminP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                var filtro = string.Format("(obj.Usuario.Id = {0})", this._idUsuario);
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "CRM - Tareas", filtro, null, false, null, null, "");
            };

            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            // The key, focus and duplicate-check controls are given by name as strings. The
            // duplicate-check name is left empty.
            AdminP.ControlClave = "cboTarea";
            AdminP.ControlFoco = "txtNombre";
            AdminP.ControlValidarDuplicado = "";
        }

        /// <summary>
        /// Same request and callback pattern as BuscarOportunidadPorClave, but it sends no user id,
        /// only company, branch and key.
        /// </summary>
        private void BuscarProspectoPorClave(int idEmprsa, int idSucursal, int clave, EventHandler cb)
        {
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Crm/BuscarProspectoPorClave",
                Params = new Dictionary<string, object> { { "idempresa", idEmprsa }, { "idsucursal", idSucursal }, { "clave", clave } },
                AjaxResponse = (s, a) =>
                {
                    var contenido = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    cb(contenido, null);
                }
            };

            peticion.Request(null);
        }

    } 

}
