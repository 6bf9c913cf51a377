/*
 * Hosts a popup window for capturing and editing CRM meetings (`Reunion`), each with an invitee
 * grid and an optional link to a client, prospect or opportunity. The constructor wires control
 * events and configures the `AdminP` persistence manager. Loading starts only when
 * `RequestManager.FormComplete` fires: it reloads the branch, user and meeting combos in sequence,
 * then either fetches an existing meeting or starts a new one tied to a given opportunity.
 * Relation lookups go through the server helpers at the end of the class, and their `ServerResult`
 * comes back as the callback's sender. Before saving, the typed start and end times are folded
 * into the entity's dates and the current user is added as an invitee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;
namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupReuniones : Popup
    {
        #region Variables
        /// <summary>
        /// Company id; it filters the branch combo on load and is written into every new `Reunion`.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Passed to `AdminP.ObtenerEntidad` on load, but only when `_claveOportunidad` is 0.
        /// </summary>
        private int _idReunion;
        /// <summary>
        /// Current user id; it scopes the user, meeting and opportunity searches, and it is always
        /// added to the invitee list on save.
        /// </summary>
        private int _idUsuario;
        /// <summary>
        /// When nonzero, loading starts a new meeting pre-linked to the opportunity with this key
        /// instead of fetching an existing meeting.
        /// </summary>
        private int _claveOportunidad;
        /// <summary>
        /// Stage order copied into `OrdenOportunidad`; when nonzero it also overrides the stage
        /// read from a looked-up opportunity.
        /// </summary>
        private int _etapaPertenece;
        /// <summary>
        /// True while a print popup opened from this window is showing; it stops a second one from
        /// being opened.
        /// </summary>
        private bool _popAbierto = false;
        #endregion
        #region Constructores
        /// <summary>
        /// Only the ids are stored here; combos and the entity are filled later, when
        /// `RequestManager.FormComplete` fires.
        /// </summary>
        public PopupReuniones(int idEmpresa, int idSucursal, int idReunion = 0, int idUsuario = 0, int claveOportunidad = 0,int etapaPertenece = 0)
        {
            InitializeComponent();
            // Must run after `InitializeComponent`, because it reads the `AdminP` and
            // `busy_reunion` controls created from XAML.
            IniciaAdministrador();
            this._idEmpresa = idEmpresa;
            this._claveOportunidad = claveOportunidad;
            this._etapaPertenece = etapaPertenece;
            this._idSucursal = idSucursal;
            this._idReunion = idReunion;
            this._idUsuario = idUsuario;
            this.Loaded += new RoutedEventHandler(PopupReuniones_Loaded);
            this.cboRelacion.ElementoSeleccionado += new EventHandler(cboRelacion_ElementoSeleccionado);
            this.txtNombre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtNombre_CajaTexto_KeyDown);
            this.cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            this.bb.btnSalir_onClick += (s, a) => { this.Close(); };
            
            // This event, not `Loaded`, starts the data-loading chain in
            // `RequestManager_FormComplete`.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Tells the grid to build rows as `ReunionInvitado` and its data source as
            // `ListaReunionInvitado`, the type saved in `Invitados`.
            this.gridDetalle.TipoEntidadCaptura = typeof(ReunionInvitado);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaReunionInvitado);
            this.gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            // Deleting an invitee marks the button bar as modified, so the change can be saved.
            this.gridDetalle.DespuesEliminarRegistro += (s, a) => { this.bb.ModificarBarra(true); };
            // Backward navigation out of the grid goes to the SMS checkbox when it is enabled,
            // otherwise to the reminder-time combo.
            this.gridDetalle.OnControlAtras += (s, a) => 
            {
                if (chkSMS.IsEnabled)
                    chkSMS.Foco(1);
                else
                    cboTiempoRecordar.Foco(1);
            };
            // Saving is routed through `AdminP_AntesGrabarEntidad`, which completes the entity and
            // then calls `EjecutarGrabar` itself.
            this.AdminP.AntesGrabarEntidad += new EventHandler(AdminP_AntesGrabarEntidad);
        }

        #endregion
        #region Eventos

        //Cambia la etiqueta del campo clave segun la relacion: cliente, prospecto u oportunidad
        private void cboRelacion_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The ids match the relation options: 1 client, 2 prospect, 3 opportunity; any other
            // id leaves the label unchanged.
            switch (this.cboRelacion.SelectedId)
            {
                case 1: //Cliente
                    this.txtClaveRelacion.Etiqueta = "Cliente, Distribuidor";
                    break;
                case 2: //Prospecto
                    this.txtClaveRelacion.Etiqueta = "Prospecto";
                    break;
                case 3: //Oportunidad
                    this.txtClaveRelacion.Etiqueta = "Oportunidad";
                    break;
                default:
                    break;
            }
        }

        void txtNombre_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Down, Enter and Tab all move forward from the name field to the start date.
            if (e.Key.Equals(Key.Down) || 
                e.Key.Equals(Key.Enter) ||
                e.Key.Equals(Key.Tab) )
            {
                txtFechaInicio.Foco(1);
            }
        }

        /// <summary>
        /// The time boxes must hold "H:m:s" text with three integer parts, otherwise `Split`
        /// indexing or `int.Parse` throws and nothing is saved. The parsed parts are added to the
        /// current date values; for example, "09:30:15" adds 9 hours, 30 minutes and 15 seconds to
        /// `FechaHoraInicio`.
        /// </summary>
        void AdminP_AntesGrabarEntidad(object sender, EventArgs e)
        {

            ((Reunion)this.LayoutRoot_Fuente.DataContext).FechaHoraInicio = ((Reunion)this.LayoutRoot_Fuente.DataContext).FechaHoraInicio.AddHours(int.Parse(txtHoraInicio.Text.Split(':')[0])).AddMinutes(int.Parse(txtHoraInicio.Text.Split(':')[1])).AddSeconds(int.Parse(txtHoraInicio.Text.Split(':')[2]));
            ((Reunion)this.LayoutRoot_Fuente.DataContext).FechaHoraFinal = ((Reunion)this.LayoutRoot_Fuente.DataContext).FechaHoraFinal.AddHours(int.Parse(txtHoraFinal.Text.Split(':')[0])).AddMinutes(int.Parse(txtHoraFinal.Text.Split(':')[1])).AddSeconds(int.Parse(txtHoraFinal.Text.Split(':')[2]));
            ((Reunion)this.LayoutRoot_Fuente.DataContext).Invitados = gridDetalle.ObtenerListaDatos();

            // If the current user is not among the grid's invitees, an invitee holding only that
            // user id is appended, so the owner is always saved as an invitee.
            if ((((Reunion)this.LayoutRoot_Fuente.DataContext).Invitados.Where(P => P.Usuario.Id == _idUsuario).Count()) == 0)
            {
                ((Reunion)this.LayoutRoot_Fuente.DataContext).Invitados.Add(new ReunionInvitado { Usuario = new UsuarioDTO { Id = _idUsuario } });
            }
            
            // Persisting happens only here, after the times and invitees have been copied into the
            // entity.
            this.AdminP.EjecutarGrabar();
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            int idUsuario;
            string nombreUsuario;

            // Column 0 of the grid holds the user combo; its selected id and text become the row's
            // `UsuarioDTO`.
            ComboText cbo = (ComboText)gridDetalle.ObtenerControlColumna(0);

            // An id of 0 or less means no valid user was picked: the row's user is cleared,
            // editing ends, and after 500 ms focus goes to the button bar.
            if (cbo.SelectedId > 0)
            {
                idUsuario = cbo.SelectedId;
                nombreUsuario = cbo.Text;

                ((ReunionInvitado)gridDetalle.ItemSeleccionado).Usuario = new UsuarioDTO { Id = idUsuario, Nombre = nombreUsuario };
            }
            else
            {
                ((ReunionInvitado)gridDetalle.ItemSeleccionado).Usuario = null;

                gridDetalle.TerminarEdicion(false);
                Tools.TimerUnaSolaVez(500, (ss, aa) => { this.bb.EnviarFoco(); });
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The new-record banner is created hidden here; it is shown only in the
            // pre-linked-opportunity branch below.
            this.AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", this.LayoutRoot_Fuente, new Thickness(190, 0, 0, 0), enumColorMensajeFoco.Gris);
            this.AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;

            // Each reload starts only in the previous one's callback, so branches, then the user,
            // then that user's meetings are loaded before the entity is built.
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + this._idEmpresa, (_s, _a) =>
            {
                this.cboUsuario.Recargar("entidad.Id = " + this._idUsuario, (_w, _q) =>
                {
                    this.cboReuniones.Recargar("entidad.Usuario.Id = " + this._idUsuario, (_E, _T) =>
                    {
                        // Default key for a new meeting; it stays 1 when the meeting combo has no
                        // entries.
                        int clave = 1;
                        // A fresh entity with the constructor's ids, and with start and end set to
                        // now, is bound before either branch runs, so later lookups always have a
                        // `Reunion` in `DataContext`.
                        this.AdminP.Entidad = new Reunion
                        {
                            Empresa = new EmpresaDTO { Id = _idEmpresa },
                            Sucursal = new SucursalDTO { Id = _idSucursal },
                            OrdenOportunidad = _etapaPertenece,
                            Usuario = new UsuarioDTO { Id = _idUsuario },
                            FechaHoraInicio = DateTime.Now,
                            FechaHoraFinal = DateTime.Now
                        };
                        this.LayoutRoot_Fuente.DataContext = this.AdminP.Entidad;
                        // A key of 0 loads the meeting through `AdminP`; after that, focus goes to
                        // the meeting combo and its dropdown is closed 300 ms later.
                        if (_claveOportunidad == 0)
                        {
                            this.AdminP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_reunion, (s, a) => { cboReuniones.Foco(0); Tools.TimerUnaSolaVez(300, (ss, aa) => { cboReuniones.OcultarLista(); }); }, _idReunion);
                        }
                        else
                        {
                            this.AdminP.IdAnterior = 0;
                            this.AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("ALTA: NUEVO REGISTRO", this.LayoutRoot_Fuente, new Thickness(190, 0, 0, 0), enumColorMensajeFoco.Gris);
                            this.AdminP.MensajeNuevo.Visibility = Visibility.Visible;

                            clave = 1;

                            // A negative key shows the new-record banner but skips the key
                            // numbering and the opportunity lookup.
                            if (_claveOportunidad > 0)
                            {
                                gridDetalle.FuenteDatos = new ListaReunionInvitado();
                                VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica cg;
                                cg = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)this.cboReuniones.ItemsSource;
                                if (cg.Count > 0)
                                {
                                    // The new key is the last listed meeting's `Clave` plus one;
                                    // for example, a last entry of "7" gives 8. The value must
                                    // parse as an integer.
                                    clave = int.Parse(cg[cg.Count - 1].Clave) + 1;
                                }
                                this.cboReuniones.Text = clave.ToString();
                                ((Reunion)this.AdminP.Entidad).Clave = clave;
                                this.LayoutRoot_Fuente.DataContext = this.AdminP.Entidad;

                                // The opportunity key is written into the relation box and parsed
                                // back from it for the server lookup.
                                txtClaveRelacion.Text = _claveOportunidad.ToString();
                                
                                int idEmpresa1 = cboEmpresas.SelectedId;
                                int idSucursal1 = cboSucursales.SelectedId;
                                int claveUsuario = int.Parse(txtClaveRelacion.Text);

                                // Only a successful result fills the opportunity name, links it,
                                // keeps `_etapaPertenece` as the stage and moves focus to the name
                                // field; a failure does nothing here.
                                BuscarOportunidadPorClave(idEmpresa1, idSucursal1, claveUsuario, (ss, aa) =>
                                 {
                                     ServerResult result = (ServerResult)ss;
                                     if (result.success)
                                     {
                                         OportunidadDTO oportunidad = (OportunidadDTO)JsonManager.ConvertJsonToObject(typeof(OportunidadDTO), result.message);
                                         this.lblNombreRelacion.Text = oportunidad.Nombre;
                                         ((Reunion)this.LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad { Id = oportunidad.Id, Clave = oportunidad.Clave };
                                         ((Reunion)this.LayoutRoot_Fuente.DataContext).OrdenOportunidad = _etapaPertenece;
                                         this.txtNombre.Foco(0);
                                     }
                                 });
                            }
                        }
                    }, claves: "0");

                }, claves: "0");
            }, claves: "0");
        }

        /// <summary>
        /// Changing company reloads its branches, then the meetings for that company and the newly
        /// selected branch.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, (s, a) =>
            {
                this.cboReuniones.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id ={1}", this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId), (ss, aa) =>
                {
                    // With no meetings for that pair, the key is set to "1" and focus skips ahead
                    // to the name field; otherwise the meeting combo takes focus.
                    if (this.cboReuniones.NumeroRegistros == 0)
                    {
                        this.cboReuniones.Text = "1";
                        this.txtNombre.Foco(1);
                    }
                    else
                    {
                        this.cboReuniones.Foco(1);
                    }
                }, claves: "0");

            }, claves: "0");
        }

        /// <summary>
        /// Shows the print, extra and attend buttons, and installs the key handler that resolves
        /// the relation key according to the selected relation type.
        /// </summary>
        void PopupReuniones_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Adicional1, true);
            bb.MostrarBoton(enumTipoBoton.Atender, true);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            // A single search service instance is captured by every branch of the key handler
            // below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.txtClaveRelacion.CajaTexto_KeyDown += (s, a) =>
            {
                switch (this.cboRelacion.SelectedId)
                {
                    case 1: //Cliente

                        // F2 opens the generic client search; a chosen client fills the key, name
                        // and `Cliente` link, and 500 ms later focus goes to the place field.
                        if (a.Key.Equals(Key.F2))
                        {
                            sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtClaveRelacion, false, (ss, aa) =>
                            {
                                Cliente cliente = (Cliente)ss;
                                if (cliente != null)
                                {
                                    ((Reunion)this.LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO
                                    {
                                        Id = cliente.Id,
                                        Clave = cliente.Clave,
                                        Nombre = cliente.Nombre
                                    };
                                    txtClaveRelacion.Text = cliente.Clave.ToString();
                                    lblNombreRelacion.Text = cliente.Nombre;

                                    Tools.TimerUnaSolaVez(500, (_ss, _aa) => { txtLugar.Foco(100); });
                                }
                            }, "Clave");
                        }
                        else
                        {
                            // Other keys trigger a lookup only for a forward-navigation key with a
                            // non-empty key box; `int.Parse` throws on non-numeric text.
                            if (Tools.teclaNavegacionSiguiente(a) && !string.IsNullOrEmpty(txtClaveRelacion.Text))
                            {
                                int claveCliente = int.Parse(txtClaveRelacion.Text);
                                int idEmpresa1 = cboEmpresas.SelectedId;
                                int idSucursal1 = cboSucursales.SelectedId;

                                ServiciosCliente.BuscarClientePorClave(claveCliente, idEmpresa1, idSucursal1, false, (ss, aa) =>
                                {
                                    Cliente cliente = (Cliente)ss;
                                    // An `Id` of 0 or less is treated as not found: an alert is
                                    // shown, then the key, name and `Cliente` link are cleared and
                                    // focus returns to the key box.
                                    if (cliente.Id > 0)
                                    {
                                        this.lblNombreRelacion.Text = cliente.Nombre;
                                        ((Reunion)this.LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO
                                        {
                                            Id = cliente.Id,
                                            Clave = cliente.Clave
                                        };
                                        this.txtLugar.Foco(100);
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("El Cliente indicado no existe.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) =>
                                        {
                                            this.txtClaveRelacion.Text = "";
                                            this.lblNombreRelacion.Text = "";
                                            ((Reunion)this.LayoutRoot_Fuente.DataContext).Cliente = null;
                                            this.txtClaveRelacion.Foco(500);
                                        });
                                    }
                                });
                            }
                        }
                        break;
                    case 2: //Prospecto

                        // F2 opens the prospect search, and the chosen prospect fills the key,
                        // name and `Prospecto` link.
                        if (a.Key.Equals(Key.F2))
                        {
                            sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), txtClaveRelacion, false, (ss, aa) =>
                            {
                                Prospecto prospecto = (Prospecto)ss;
                                ((Reunion)this.LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto
                                {
                                    Id = prospecto.Id,
                                    Clave = prospecto.Clave,
                                    Nombre = prospecto.Nombre
                                };
                                txtClaveRelacion.Text = prospecto.Clave.ToString();
                                lblNombreRelacion.Text = prospecto.Nombre;

                                Tools.TimerUnaSolaVez(500, (_ss, _aa) => { txtLugar.Foco(100); });

                            }, "Clave");
                        }
                        else
                        {
                            if (Tools.teclaNavegacionSiguiente(a) && !string.IsNullOrEmpty(txtClaveRelacion.Text))
                            {
                                int idEmpresa1 = cboEmpresas.SelectedId;
                                int idSucursal1 = cboSucursales.SelectedId;
                                int claveProspecto = int.Parse(txtClaveRelacion.Text);

                                // The server result's `message` carries the prospect as JSON on
                                // success, and the error text to show on failure.
                                BuscarProspectoPorClave(idEmpresa1, idSucursal1, claveProspecto, (ss, aa) =>
                                {
                                    ServerResult result = (ServerResult)ss;
                                    if (result.success)
                                    {
                                        Prospecto prospecto = (Prospecto)JsonManager.ConvertJsonToObject(typeof(Prospecto), result.message);
                                        this.lblNombreRelacion.Text = prospecto.Nombre;
                                        ((Reunion)this.LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto { Id = prospecto.Id, Clave = prospecto.Clave };
                                        this.txtLugar.Foco(100);
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) =>
                                        {
                                            this.lblNombreRelacion.Text = "";
                                            ((Reunion)this.LayoutRoot_Fuente.DataContext).Prospecto = null;
                                            this.txtClaveRelacion.Foco(500);
                                        });
                                    }
                                });
                            }
                        }
                        break;
                    case 3: //Oportunidad

                        if (a.Key.Equals(Key.F2))
                        {
                            // The filter limits the search to opportunities where the current user
                            // is the creator, the assignee, the contact person or an invitee.
                            this.txtClaveRelacion.TextoObligatorio = "Debe indicar la Oportunidad.";
                            string filtros = string.Format("(obj.Usuario.Id = {0} or obj.AsignadoA.Id = {0} or obj.InformacionGenerica.CodigoPersona.Id = {0} or inv.Invitado.Id = {0} )", this._idUsuario);
                            sbg.FiltrarBusqueda(a.Key, typeof(Oportunidad), txtClaveRelacion, false, (ss, aa) =>
                            {
                                Oportunidad oportunidad = (Oportunidad)ss;
                                // The chosen opportunity is also checked on the client against the
                                // creator, the assignee and the contact person.
                                if (oportunidad.Usuario.Id == _idUsuario || oportunidad.AsignadoA.Id == _idUsuario || oportunidad.InformacionGenerica.CodigoPersona.Id == _idUsuario)
                                {
                                    lblNombreRelacion.Text = oportunidad.Nombre;
                                    ((Reunion)this.LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad { Id = oportunidad.Id, Clave = oportunidad.Clave };
                                    ((Reunion)this.LayoutRoot_Fuente.DataContext).OrdenOportunidad = oportunidad.Etapa.Orden;
                                    this.txtLugar.Foco(100);
                                }
                                else
                                {
                                    // Failing those, an invitee matching the current user links
                                    // the opportunity; the `return` exits the callback, so the
                                    // delayed focus below is not scheduled.
                                    if (oportunidad.Invitados != null)
                                    {
                                        foreach (OportunidadInvitado opinv in oportunidad.Invitados)
                                        {
                                            if (opinv.Invitado.Id == _idUsuario)
                                            {
                                                lblNombreRelacion.Text = oportunidad.Nombre;
                                                ((Reunion)this.LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad { Id = oportunidad.Id, Clave = oportunidad.Clave };
                                                ((Reunion)this.LayoutRoot_Fuente.DataContext).OrdenOportunidad = oportunidad.Etapa.Orden;
                                                return;
                                            }
                                        }
                                    }
                                    // No match leaves the entity's `Oportunidad` link untouched
                                    // and clears only the key box and the name.
                                    CajaAlerta.Mostrar("La Oportunidad no pertenece al Usuario actual.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) =>
                                    {
                                        this.txtClaveRelacion.Text = "";
                                        this.lblNombreRelacion.Text = "";
                                    });
                                }

                                // Reached for owned opportunities and after the rejection alert;
                                // it moves focus to the place field after 500 ms.
                                Tools.TimerUnaSolaVez(500, (_ss, _aa) => { txtLugar.Foco(100); });
                            }, "Clave", 0, filtros, false);
                        }
                        else
                        {
                            if (Tools.teclaNavegacionSiguiente(a) && !string.IsNullOrEmpty(txtClaveRelacion.Text))
                            {
                                int idEmpresa1 = cboEmpresas.SelectedId;
                                int idSucursal1 = cboSucursales.SelectedId;
                                int claveOportunidad = int.Parse(txtClaveRelacion.Text);

                                // The server lookup is scoped to the current user as well (see
                                // `BuscarOportunidadPorClave`).
                                BuscarOportunidadPorClave(idEmpresa1, idSucursal1, claveOportunidad, (ss, aa) =>
                                {
                                    ServerResult result = (ServerResult)ss;
                                    if (result.success)
                                    {
                                        OportunidadDTO oportunidad = (OportunidadDTO)JsonManager.ConvertJsonToObject(typeof(OportunidadDTO), result.message);
                                        this.lblNombreRelacion.Text = oportunidad.Nombre;
                                        ((Reunion)this.LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad { Id = oportunidad.Id, Clave = oportunidad.Clave };
                                        ((Reunion)this.LayoutRoot_Fuente.DataContext).OrdenOportunidad = _etapaPertenece == 0 ? oportunidad.Etapa.Orden : _etapaPertenece;
                                        this.txtLugar.Foco(100);
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) =>
                                        {
                                            this.lblNombreRelacion.Text = "";
                                            ((Reunion)this.LayoutRoot_Fuente.DataContext).Oportunidad = null;
                                            this.txtClaveRelacion.Foco(500);
                                        });
                                    }
                                });
                            }
                        }
                        break;
                    default:
                        break;
                }
            };
        }

        #endregion
        #region Eventos Control
        /// <summary>
        /// The editor receives the meeting's `FechasyComentarios`, or a new empty
        /// `InformacionGenerica` when it is null, together with the button bar and `AdminP`.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            this.txtInformacionGenerica.EntidadInformacionGenerica = ((Reunion)this.LayoutRoot_Fuente.DataContext).FechasyComentarios;
            if (((Reunion)this.LayoutRoot_Fuente.DataContext).FechasyComentarios == null)
            {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            this.txtInformacionGenerica.Barra = bb;
            this.txtInformacionGenerica.Ap = AdminP;
        }

        /// <summary>
        /// The editor passes its edited `InformacionGenerica` as the sender, and it is stored back
        /// on the meeting.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Reunion)this.LayoutRoot_Fuente.DataContext).FechasyComentarios = (InformacionGenerica)sender;
        }
        /// <summary>
        /// Opens at most one print popup at a time; its `Closed` handler resets the flag.
        /// </summary>
        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!_popAbierto)
            {
                _popAbierto = true;
                PopupImpresionReuniones ppimp = new PopupImpresionReuniones();
                ppimp.Closed += (s, a) => { _popAbierto = false; };
                ppimp.Show();
            }
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Configures `AdminP` to persist `Reunion`/`ListaReunion`, keyed by `Clave` in
        /// `cboReuniones`, with `txtNombre` as the focus target. The generic search is filtered to
        /// meetings owned by the current user.
        /// </summary>
        private void IniciaAdministrador()
        {
            AdminP.Busy = busy_reunion;
            this.AdminP.TipoEntidad = typeof(Reunion);
            this.AdminP.TipoEntidadLista = typeof(ListaReunion);

            // Sub-keys list the controls that qualify the key, as "control,flag" pairs separated
            // by `|`.
            AdminP.SubClaves = "cboEmpresas,false|cboSucursales,true,|cboUsuario,false";
            AdminP.PropiedadClave = "Clave";
            AdminP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                string filtros = string.Format("(obj.Usuario.Id = {0})", _idUsuario);
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "CRM - Reuniones", filtros);
            };
            // Search results are shown by `AdminP_ResultadoBusqueda`, which fills the non-bound
            // fields.
            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            AdminP.ControlClave = "cboReuniones";
            AdminP.ControlFoco = "txtNombre";
            AdminP.ControlValidarDuplicado = "";
        }
        //Busqueda del Prospecto
        private void BuscarProspectoPorClave(int idEmprsa, int idSucursal, int clave, EventHandler cb)
        {
            // Sends the company, branch and key to the server. The JSON reply is converted to a
            // `ServerResult` and passed to `cb` as the sender, with null args.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Crm/BuscarProspectoPorClave",
                Params = new Dictionary<string, object>() 
                {
                    {"idempresa",idEmprsa},
                    {"idsucursal",idSucursal},
                    {"clave",clave}
                },
                AjaxResponse = (_s, _a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), _a.Result);
                    cb.Invoke(result, null);
                }
            };
            peticion.Request();
        }
        //Busqueda de la Oportunidad
        private void BuscarOportunidadPorClave(int idEmprsa, int idSucursal, int clave, EventHandler cb)
        {

            // Uses the per-user endpoint, so an opportunity not visible to `_idUsuario` comes back
            // as an unsuccessful result; the reply is handed to `cb` the same way as for
            // prospects.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Crm/BuscarOportunidadPorUsuario",
                Params = new Dictionary<string, object>() 
                {
                    {"idempresa",idEmprsa},
                    {"idsucursal",idSucursal},
                    {"idUsuario",_idUsuario},
                    {"claveOportunidad",clave},
                },
                AjaxResponse = (_s, _a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), _a.Result);
                    cb.Invoke(result, null);
                }
            };
            peticion.Request();
        }
        /// <summary>
        /// Binds the found entity; an `Id` of 0 is treated as a new meeting, and any other id as an
        /// existing one.
        /// </summary>
        void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.LayoutRoot_Fuente.DataContext = (Reunion)this.AdminP.Entidad;
            // For a new meeting, the dates reset to now, the time, relation and name boxes are
            // emptied, and the grid gets an empty invitee list.
            if (((Reunion)this.AdminP.Entidad).Id == 0)
            {
                ((Reunion)this.AdminP.Entidad).FechaHoraInicio = DateTime.Now;
                ((Reunion)this.AdminP.Entidad).FechaHoraFinal = DateTime.Now;
                txtHoraInicio.Text = "";
                txtHoraFinal.Text = "";
                txtClaveRelacion.Text = "";
                lblNombreRelacion.Text = "";

                gridDetalle.FuenteDatos = new ListaReunionInvitado();

                this.txtNombre.Foco(1);


                // A new meeting keyed "0", or with no meetings listed, is renumbered to "1".
                if (cboReuniones.Text == "0" || cboReuniones.NumeroRegistros == 0)
                {
                    cboReuniones.Text = "1";
                }


            }
            else
            {
                // Only one relation is shown, checked in this order: opportunity, then client,
                // then prospect.
                if (((Reunion)this.AdminP.Entidad).Oportunidad != null)
                {
                    this.txtClaveRelacion.Etiqueta = "Oportunidad";
                    this.txtClaveRelacion.Text = ((Reunion)this.AdminP.Entidad).Oportunidad.Clave.ToString();
                    this.lblNombreRelacion.Text = ((Reunion)this.AdminP.Entidad).Oportunidad.Nombre;
                }
                else if (((Reunion)this.AdminP.Entidad).Cliente != null)
                {
                    this.txtClaveRelacion.Etiqueta = "Cliente, Distribuidor";
                    this.txtClaveRelacion.Text = ((Reunion)this.AdminP.Entidad).Cliente.Clave.ToString();
                    this.lblNombreRelacion.Text = ((Reunion)this.AdminP.Entidad).Cliente.Nombre;
                }
                else if (((Reunion)this.AdminP.Entidad).Prospecto != null)
                {
                    this.txtClaveRelacion.Etiqueta = "Prospecto";
                    this.txtClaveRelacion.Text = ((Reunion)this.AdminP.Entidad).Prospecto.Clave.ToString();
                    this.lblNombreRelacion.Text = ((Reunion)this.AdminP.Entidad).Prospecto.Nombre;
                }

                gridDetalle.FuenteDatos = ((Reunion)this.AdminP.Entidad).Invitados;
                // The time boxes use the "HH:mm:ss" form that `AdminP_AntesGrabarEntidad` parses
                // back into hours, minutes and seconds.
                txtHoraInicio.Text = ((Reunion)this.AdminP.Entidad).FechaHoraInicio.ToString("HH:mm:ss");
                txtHoraFinal.Text = ((Reunion)this.AdminP.Entidad).FechaHoraFinal.ToString("HH:mm:ss");

                // The loaded times are recorded as the boxes' previous values.
                txtHoraInicio.ValorAnterior = txtHoraInicio.Text;
                txtHoraFinal.ValorAnterior = txtHoraFinal.Text;
            }
           
        }

        #endregion
    }
}
