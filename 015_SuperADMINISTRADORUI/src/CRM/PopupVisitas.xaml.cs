/*
 * Drives a Silverlight popup for capturing and editing a CRM visit (Visita). The constructor
 * stores the company, branch, user and opportunity context and wires control events. When
 * RequestManager.FormComplete is raised, the branch and user combos are reloaded in sequence and a
 * blank visit is created through NuevaVisita, which may then be tied to a preset opportunity.
 * AdminP holds the current entity, and LayoutRoot_Fuente.DataContext is pointed at it, so handlers
 * read and change the Visita through that DataContext. Server calls use AjaxRequest with callbacks
 * that feed folios, lookups and task lists back into the form, and saving passes through
 * AntesGrabarEntidad before AdminP.EjecutarGrabar runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Net;
using SuperADMINISTRADOR.UI.Core;
using System.ServiceModel;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.CajasTextoAcceso;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupVisitas : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Context passed to the constructor. These values seed the first visit and the default
        /// branch, and _idUsuario scopes opportunity searches and lookups.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        int _idVisita;
        int _idUsuario;
        int _claveOportunidad;
        int _etapaPertenece;
        /// <summary>
        /// Blocks a second print popup while one is open; it is cleared in the popup's Closed
        /// handler.
        /// </summary>
        bool _popAbierto;
        /// <summary>
        /// One flag guards both the folio search (F2) and the visit-motive catalog, so while either
        /// is open the other will not open.
        /// </summary>
        bool _abierto;
        /// <summary>
        /// Blocks a second location popup until the current one raises Closed.
        /// </summary>
        bool abrio;
        /// <summary>
        /// Optional arguments default to 0, and 0 means none. For example, claveOportunidad 0 skips
        /// the opportunity preload in RequestManager_FormComplete, and etapaPertenece 0 lets a
        /// looked-up opportunity supply its own stage order.
        /// </summary>
        public PopupVisitas(int idEmpresa, int idSucursal, int idVisita = 0, int idUsuario = 0,
            int claveOportunidad = 0, int etapaPertenece = 0, bool esVendedor = false)
        {
            InitializeComponent();
            // Runs before the fields are assigned, which works because IniciaAdministrador only
            // configures AdminP and reads none of the _id fields.
            IniciaAdministrador();

            _idEmpresa = idEmpresa;
            _claveOportunidad = claveOportunidad;
            _etapaPertenece = etapaPertenece;
            _idSucursal = idSucursal;
            _idVisita = idVisita;
            _idUsuario = idUsuario;

            // A non-seller gets the user combo enabled so visits can be filed for other users.
            // When esVendedor is true, the combo keeps whatever state the markup gives it.
            if (!esVendedor)
            {
                cboUsuario.IsEnabled = true;
            }

            this.Loaded += new RoutedEventHandler(PopupVisitas_Loaded);
            lblUbicacion.Hipervinculo_onClick += new EventHandler(lblUbicacion_Hipervinculo_onClick);
            cboRelacion.ElementoSeleccionado += new EventHandler(cboRelacion_ElementoSeleccionado);
            txtNombre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtNombre_CajaTexto_KeyDown);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboMotivo.Hipervinculo_onClick += new EventHandler(cboMotivo_Hipervinculo_onClick);
            txtFolio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolio_CajaTexto_KeyDown);
            bb.btnSalir_onClick += (s, a) =>
                {
                    this.Close();
                };

            
            // The first data load is deferred to this event instead of running in the constructor
            // or in Loaded.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            AdminP.AntesGrabarEntidad += new EventHandler(AdminP_AntesGrabarEntidad);
        }
        /// <summary>
        /// On F2, opens the generic visit search limited to the selected user. For user 7, the
        /// filter is "(obj.Usuario.Id = 7)". Any other key is ignored here.
        /// </summary>
        private void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                // The closing callback resets _abierto, so a repeated F2 while the search is open
                // does nothing.
                if (_abierto) { return; }
                _abierto = true;
                string filtro =String.Format( "(obj.Usuario.Id = {0})",cboUsuario.SelectedId.ToString());
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica(AdminP,"CRM - Visitas",filtro,
                new EventHandler((ss, aa) => { _abierto = false; }),false);
            }

        }
        /// <summary>
        /// Opens the MotivoVisita catalog bound to cboMotivo, guarded by the same _abierto flag as
        /// the folio search.
        /// </summary>
        private void cboMotivo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            
            if (_abierto) { return; }
            _abierto = true;
            SuperADMINISTRADOR.UI.Servicios.ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MotivoVisita), cboMotivo, 
                new EventHandler((s, a) =>
            {
                _abierto = false;
            }));
           
        }
        /// <summary>
        /// Shows the visit's location from the Visita in the DataContext, passing the user's name,
        /// then Longitud, then Latitud in that order. The link is only made visible by
        /// AdminP_ResultadoBusqueda when both coordinates are present.
        /// </summary>
        private void lblUbicacion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (abrio) { return; }
            abrio = true;
            PopupUbicacion popup = new PopupUbicacion(((Visita)LayoutRoot_Fuente.DataContext).Usuario.Nombre,
                ((Visita)LayoutRoot_Fuente.DataContext).Longitud, ((Visita)LayoutRoot_Fuente.DataContext).Latitud);
            popup.Closed += new EventHandler((s, a) =>
            {
                abrio = false;
            });
            popup.Show();
        }
        /// <summary>
        /// A branch change asks the server for the next folio for the current company, branch and
        /// user selections.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerSiguienteFolio(new EventHandler((ss, aa) =>
                {
                    ((Visita)LayoutRoot_Fuente.DataContext).Folio = (long)ss;
                    // Storing the folio in ValorAnterior as well makes txtFolio_OnControlAdelante
                    // see the box as unchanged, so it does not try to load an existing visit.
                    txtFolio.ValorAnterior = (long)ss;
                    txtNombre.Foco(1);
                }));
        }
        /// <summary>
        /// Runs before AdminP saves. It merges the typed time into FechayHora, then checks subject,
        /// date and time in that order. The first missing field shows an alert and returns focus to
        /// that box, and the save does not run.
        /// </summary>
        private void AdminP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            Visita visbusca =(Visita) LayoutRoot_Fuente.DataContext;
            if (!string.IsNullOrEmpty(txtHoraInicio.Text))
            {
                DateTime tmpHora = ((Visita)LayoutRoot_Fuente.DataContext).FechayHora;
                // txtHoraInicio must hold three colon-separated integers. "09:30:15" splits into 9
                // hours, 30 minutes and 15 seconds, which are added to FechayHora in that order.
                // Fewer parts or non-numeric parts make Split indexing or int.Parse throw.
                tmpHora = tmpHora.AddHours(int.Parse(txtHoraInicio.Text.Split(':')[0]));
                tmpHora = tmpHora.AddMinutes(int.Parse(txtHoraInicio.Text.Split(':')[1]));
                visbusca.FechayHora = tmpHora.AddSeconds(int.Parse(txtHoraInicio.Text.Split(':')[2]));
            }

            if (string.IsNullOrEmpty(txtNombre.Text))
            {
                string msg = "Debe de indicar el asunto";
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                new EventHandler((s, a) => { txtNombre.Foco(50); }));
            }
            else if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                string msg = "Debe de indicar la fecha";
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                new EventHandler((s, a) => { txtFechaInicio.Foco(50); }));
            }
            else if (string.IsNullOrEmpty(txtHoraInicio.Text))
            {
                string msg = "Debe de indicar la hora";
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                new EventHandler((s, a) => { txtHoraInicio.Foco(50); }));
            }
            else
            {
                // With all fields present, any collection or review tasks are linked first.
                // EjecutarGrabar runs only when that step calls back.
                VerificarTareasCobranzaRevision(new EventHandler((ss, aa) =>
                {
                    AdminP.EjecutarGrabar();
                }));
            }
                      
        }
        /// <summary>
        /// Initial load. Branches are reloaded for the starting company, then users, and only after
        /// both finish is a new visit created. The creation needs both combos filled, because
        /// NuevaVisita's folio request reads their selected ids.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Creates the new-record message with no text and hides it. NuevaVisita replaces it
            // with the visible "ALTA" message.
            AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(190, 00, 0, 0));
            AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;
            cboSucursales.Recargar(@"entidad.Empresa.Id = " + _idEmpresa, new EventHandler((_s, _a) =>
            {
                cboUsuario.Recargar(@"entidad.Empresa.Id = " + _idEmpresa, new EventHandler((_w, _q) =>
                {
                    NuevaVisita(_idEmpresa, _idSucursal,_idUsuario,false);
                    // When the popup was opened for a specific opportunity, its key is written
                    // into the relation box and looked up for the combos' current company and
                    // branch.
                    if (_claveOportunidad > 0)
                    {
                        txtClaveRelacion.Text = _claveOportunidad.ToString(); 

                        int empresa = cboEmpresas.SelectedId;
                        int sucursal = cboSucursales.SelectedId;
                        int claveOportunidad = int.Parse(txtClaveRelacion.Text);

                        BuscarOportunidadPorClave(empresa, sucursal, claveOportunidad, 
                            new EventHandler((ss, aa) =>
                        {
                            ServerResult resultado = (ServerResult)ss;
                            // On success, the opportunity's Id and Clave are attached and the
                            // stage order comes from the constructor's etapaPertenece. On failure,
                            // nothing is shown and the relation stays empty.
                            if (resultado.success)
                            {
                                OportunidadDTO oportunidad =
                                    (OportunidadDTO)JsonManager.ConvertJsonToObject(typeof(OportunidadDTO), resultado.message);
                                lblNombreRelacion.Text = oportunidad.Nombre;
                                ((Visita)LayoutRoot_Fuente.DataContext).Oportunidad = new Core.Oportunidad()
                                {
                                    Id = oportunidad.Id,
                                    Clave = oportunidad.Clave
                                };
                                ((Visita)LayoutRoot_Fuente.DataContext).OrdenOportunidad = _etapaPertenece;
                                txtNombre.Foco(0);
                            }
                        }));
                    }

                }), null);
            }), null);


        }
        /// <summary>
        /// Resets the form to a new visit. With dejandoDatos false, a fresh Visita is built from
        /// the given ids and the current time. With true, the current entity is reused with Id
        /// cleared to 0, so the other field values carry into the new record.
        /// </summary>
        private void NuevaVisita(int idEmpresa, int idSucursal, int idUsuario,bool dejandoDatos=false)
        {
            lblUbicacion.Visibility = Visibility.Collapsed;

            if (!dejandoDatos)
            {
                AdminP.Entidad = new Visita()
                {
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                    OrdenOportunidad = _etapaPertenece,
                    Usuario = new UsuarioDTO() { Id = idUsuario },
                    FechayHora = DateTime.Now
                };
            }
            else
            {
                ((Visita)AdminP.Entidad).Id = 0;
                ((Visita)AdminP.Entidad).FechayHora = DateTime.Now;
                ((Visita)AdminP.Entidad).OrdenOportunidad = _etapaPertenece;
            }

            // The DataContext is assigned before the folio request so the callback's cast finds
            // this entity. It is assigned again at the end of the method.
            LayoutRoot_Fuente.DataContext = AdminP.Entidad;

            // IdAnterior 0 marks that no saved record is loaded. AdminP_ResultadoBusqueda sets it
            // to the entity's Id when one is loaded.
            AdminP.IdAnterior = 0;
            AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("ALTA: NUEVO REGISTRO", LayoutRoot_Fuente, new Thickness(190, 00, 0, 0));
            AdminP.MensajeNuevo.Visibility = Visibility.Visible;
            txtClaveRelacion.Etiqueta = "Relación";
            lblNombreRelacion.Text = "";
            txtClaveRelacion.Text = "";

            // The folio arrives asynchronously and is written into whichever Visita is the
            // DataContext when the response comes back.
            ObtenerSiguienteFolio(new EventHandler((ss, aa) =>
            {
                ((Visita)LayoutRoot_Fuente.DataContext).Folio = (long)ss;
                txtFolio.ValorAnterior = (long)ss;
                txtNombre.Foco(1);
            }));
            LayoutRoot_Fuente.DataContext = AdminP.Entidad;
        }
        /// <summary>
        /// A company change reloads branches, then users, filtered by the new company id. It then
        /// reselects the constructor's branch id and requests a new folio for the resulting
        /// selection.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar(@"entidad.Empresa.Id = " + cboEmpresas.SelectedId, new EventHandler((s, a) =>
            {
                cboUsuario.Recargar(@"entidad.Empresa.Id = " + cboEmpresas.SelectedId, new EventHandler((_w, _q) =>
                {
                    cboSucursales.SelectedId = _idSucursal;
                    
                    ObtenerSiguienteFolio(new EventHandler((ss, aa) =>
                    {
                        ((Visita)LayoutRoot_Fuente.DataContext).Folio = (long)ss;
                        txtFolio.ValorAnterior = (long)ss;
                        txtNombre.Foco(1);
                    }));
                }), null);
            }), null);
        }
        /// <summary>
        /// Enter, Tab or Down in the subject box moves focus to the motive combo.
        /// </summary>
        private void txtNombre_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Tab) || e.Key.Equals(Key.Down))
            {
                cboMotivo.Foco(1);
            }
        }
        /// <summary>
        /// Relabels the relation-key box for the chosen relation type. 1 is customer or
        /// distributor, 2 is prospect and 3 is opportunity. Any other id leaves the label
        /// unchanged. The same ids select the lookup branch in the relation-key handler set up in
        /// PopupVisitas_Loaded.
        /// </summary>
        private void cboRelacion_ElementoSeleccionado(object sender, EventArgs e)
        {
            switch (cboRelacion.SelectedId)
            {
                case 1:
                    {
                        txtClaveRelacion.Etiqueta = "Cliente, Distribuidor";
                        break;
                    }
                case 2:
                    {
                        txtClaveRelacion.Etiqueta = "Prospecto";
                        break;
                    }
                case 3:
                    {
                        txtClaveRelacion.Etiqueta = "Oportunidad";
                        break;
                    }
            }
        }
        /// <summary>
        /// Before the generic-information editor opens, it gets the visit's FechasyComentarios, or
        /// a new empty InformacionGenerica when the visit has none, so the editor never starts with
        /// null.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica =((Visita)LayoutRoot_Fuente.DataContext).FechasyComentarios;
            if(((Visita)LayoutRoot_Fuente.DataContext).FechasyComentarios==null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new Core.InformacionGenerica(); 
            }
            txtInformacionGenerica.Barra = bb;
            txtInformacionGenerica.Ap = AdminP;
        }
        /// <summary>
        /// The editor passes the edited InformacionGenerica as the sender, and it is stored back on
        /// the visit.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Visita)LayoutRoot_Fuente.DataContext).FechasyComentarios = (InformacionGenerica)sender;
        }
        /// <summary>
        /// Shows the extra buttons and hooks their handlers, the generic-information editor, the
        /// folio "forward" event and the relation-key handler. These subscriptions are made here
        /// rather than in the constructor.
        /// </summary>
        private void PopupVisitas_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Nuevo, true);
            bb.MostrarBoton(enumTipoBoton.InformacionGenerica, true);

            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnNuevo_onClick += new EventHandler(bb_btnNuevo_onClick);

            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            txtFolio.OnControlAdelante += new EventHandler(txtFolio_OnControlAdelante);

            // A single search-service instance is captured by every branch of the relation-key
            // handler below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // The relation-key handler dispatches on the selected relation type. F2 opens a search
            // for that type, and a next-navigation key with a typed key looks that key up
            // directly.
            txtClaveRelacion.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                switch (cboRelacion.SelectedId)
                {
                    case 1:
                        {
                            if (a.Key.Equals(Key.F2))
                            {
                                // Customer search. A chosen Cliente is stored as a ClienteDTO with
                                // Id, Clave and Nombre, and the box and label are filled. Focus
                                // moves to the contact field after a 500 ms one-shot timer.
                                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtClaveRelacion, false, new EventHandler((ss, aa) =>
                                {
                                    Cliente cte = ss as Cliente;
                                    if (cte != null)
                                    {
                                        ((Visita)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
                                        {
                                            Id = cte.Id,
                                            Clave = cte.Clave,
                                            Nombre = cte.Nombre
                                        };
                                        txtClaveRelacion.Text = cte.Clave.ToString();
                                        lblNombreRelacion.Text = cte.Nombre;

                                        Tools.TimerUnaSolaVez(500, new EventHandler((_ss, _aa) =>
                                        {
                                            txtContacto.Foco(100);
                                            return;
                                        }));
                                    }
                                }));
                            }
                            else if (Tools.teclaNavegacionSiguiente(a) && !string.IsNullOrEmpty(txtClaveRelacion.Text))
                            {
                                busy.IsBusy = true;
                                int claveCliente = int.Parse(txtClaveRelacion.Text);
                                int idemp = cboEmpresas.SelectedId;
                                int idsuc = cboSucursales.SelectedId;
                                bool esReferencia = false;
                                ServiciosCliente.BuscarClientePorClave(claveCliente, idemp, idsuc, esReferencia, new EventHandler((ss, aa) =>
                                    {
                                        busy.IsBusy = false;
                                        Cliente cte = (Cliente)ss;
                                        // The lookup returns a Cliente in both cases. An Id above
                                        // 0 means it was found, and any other Id is treated as not
                                        // found.
                                        if (cte.Id > 0)
                                        {
                                            lblNombreRelacion.Text = cte.Nombre;
                                            ((Visita)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
                                            {
                                                Id = cte.Id,
                                                Clave = cte.Clave
                                            };
                                            txtContacto.Foco(100);
                                            return;
                                        }
                                        // On not found, the alert's callback clears the key, the
                                        // label and the visit's Cliente, then refocuses the key
                                        // box.
                                        string msgCambiaPrecios = "El Cliente indicado no existe.";
                                        CajaAlerta.Mostrar(msgCambiaPrecios, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                            new EventHandler((_s, _a) =>
                                            {
                                                txtClaveRelacion.Text = "";
                                                lblNombreRelacion.Text = "";
                                                ((Visita)LayoutRoot_Fuente.DataContext).Cliente = null;
                                                txtClaveRelacion.Foco(500);
                                            }));
                                    }));
                            }
                            break;
                        }
                    case 2:
                        {
                            if (a.Key.Equals(Key.F2))
                            {
                                // Prospect search, handled the same way as the customer search,
                                // storing a Prospecto with Id, Clave and Nombre.
                                sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), txtClaveRelacion, false, new EventHandler((ss, aa) =>
                                  {
                                      Prospecto prp = ss as Prospecto;
                                      if (prp != null)
                                      {
                                          ((Visita)LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto()
                                          {
                                              Id = prp.Id,
                                              Clave = prp.Clave,
                                              Nombre = prp.Nombre
                                          };
                                          txtClaveRelacion.Text = prp.Clave.ToString();
                                          lblNombreRelacion.Text = prp.Nombre;

                                          Tools.TimerUnaSolaVez(500, new EventHandler((_ss, _aa) =>
                                          {
                                              txtContacto.Foco(100);
                                              return;
                                          }));
                                          
                                      }
                                  }));
                            }
                            else if (Tools.teclaNavegacionSiguiente(a) && !string.IsNullOrEmpty(txtClaveRelacion.Text))
                            {
                                busy.IsBusy = true;
                                int idEmpresa = cboEmpresas.SelectedId;
                                int idSucursal = cboSucursales.SelectedId;
                                int claveProspecto = int.Parse(txtClaveRelacion.Text);
                                // Direct prospect lookup. The server result's message holds the
                                // prospect as JSON on success and the alert text on failure.
                                BuscarProspectoPorClave(idEmpresa, idSucursal, claveProspecto, new EventHandler((ss, aa) =>
                                {
                                    busy.IsBusy = false;
                                    ServerResult resultado = (ServerResult)ss;
                                    if (resultado.success)
                                    {
                                        Prospecto prospecto =
                                            (Prospecto)JsonManager.ConvertJsonToObject(typeof(Prospecto), resultado.message);

                                        lblNombreRelacion.Text = prospecto.Nombre;
                                        ((Visita)LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto()
                                        {
                                            Id = prospecto.Id,
                                            Clave = prospecto.Clave
                                        };
                                        txtContacto.Foco(100);
                                    }
                                    else
                                    {
                                        string msgNoEncontrado = resultado.message;
                                        CajaAlerta.Mostrar(msgNoEncontrado, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                            new EventHandler((_s, _a) =>
                                            {
                                                // On failure, only the label and the visit's
                                                // Prospecto are cleared. The typed key stays in the
                                                // box.
                                                lblNombreRelacion.Text = "";
                                                ((Visita)LayoutRoot_Fuente.DataContext).Prospecto = null;
                                                txtClaveRelacion.Foco(500);
                                            }));
                                    }
                                }));
                            }
                            break;
                        }
                    case 3:
                        {
                            if (a.Key.Equals(Key.F2))
                            {
                                txtClaveRelacion.TextoObligatorio = "Debe indicar la Oportunidad.";
                                // The search is limited to opportunities tied to the popup's user
                                // as creator, assignee, information-generic person or invitee. For
                                // _idUsuario 12, every {0} becomes 12.
                                string filtro = string.Format("(obj.Usuario.Id = {0} or obj.AsignadoA.Id = {0} or obj.InformacionGenerica.CodigoPersona.Id = {0} or inv.Invitado.Id = {0} )",_idUsuario);
                                sbg.FiltrarBusqueda(a.Key, typeof(Oportunidad), txtClaveRelacion, false, new EventHandler((ss, aa) =>
                                {
                                            
                                    // The chosen opportunity is checked again on the client. It is
                                    // accepted if the user is its creator, its assignee or its
                                    // CodigoPersona, and otherwise if the user appears among its
                                    // Invitados.
                                    Oportunidad opt = ss as Oportunidad;
                                    if(opt.Usuario.Id== _idUsuario || opt.AsignadoA.Id == _idUsuario || opt.InformacionGenerica.CodigoPersona.Id == _idUsuario)
                                    {
                                        lblNombreRelacion.Text = opt.Nombre;

                                        ((Visita)LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad()
                                        {
                                            Id = opt.Id,
                                            Clave = opt.Clave

                                        };
                                        ((Visita)LayoutRoot_Fuente.DataContext).OrdenOportunidad = opt.Etapa.Orden;
                                        txtContacto.Foco(100);
                                    }
                                    else
                                    {
                                        if(opt.Invitados!=null)
                                        {
                                            foreach(OportunidadInvitado inv in opt.Invitados)
                                            {
                                                if(inv.Invitado.Id==_idUsuario)
                                                {
                                                    lblNombreRelacion.Text = opt.Nombre;

                                                    ((Visita)LayoutRoot_Fuente.DataContext).Oportunidad = new Oportunidad()
                                                    {
                                                        Id = opt.Id,
                                                        Clave = opt.Clave

                                                    };
                                                    ((Visita)LayoutRoot_Fuente.DataContext).OrdenOportunidad = opt.Etapa.Orden;
                                                    // Returning on an invitee match also skips the timer
                                                    // below, so focus does not move to the contact field
                                                    // on this path.
                                                    return;
                                                }
                                            }
                                        }

                                        // No match in any role shows this alert and clears the key
                                        // and the label. The visit's Oportunidad is left as it
                                        // was.
                                        string msgNoEncontrado = "La Oportunidad no pertenece al Usuario actual.";
                                        CajaAlerta.Mostrar(msgNoEncontrado, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                            new EventHandler((_s, _a) =>
                                            {
                                                txtClaveRelacion.Text = "";
                                                lblNombreRelacion.Text = "";
                                            }));
                                    }
                                    // Reached after both an accepted match and the rejection
                                    // alert, scheduling focus to the contact field 500 ms later.
                                    Tools.TimerUnaSolaVez(500, new EventHandler((_ss, _aa) =>
                                    {
                                        txtContacto.Foco(100);
                                        return;
                                    }));
                                }), "Clave", 0, filtro);
                            }
                            else if (Tools.teclaNavegacionSiguiente(a))
                            {
                                if (!string.IsNullOrEmpty(txtClaveRelacion.Text))
                                {
                                    busy.IsBusy = true;
                                    int idEmpresa = cboEmpresas.SelectedId;
                                    int idSucursal = cboSucursales.SelectedId;
                                    int claveOportunidad = int.Parse(txtClaveRelacion.Text);
                                    // Direct opportunity lookup, filtered on the server by the
                                    // constructor's _idUsuario.
                                    BuscarOportunidadPorClave(idEmpresa, idSucursal, claveOportunidad, new EventHandler((ss, aa) =>
                                    {
                                        busy.IsBusy = false;
                                        ServerResult resultado = (ServerResult)ss;
                                        if (resultado.success)
                                        {
                                            OportunidadDTO oportunidad =
                                                (OportunidadDTO)JsonManager.ConvertJsonToObject(typeof(OportunidadDTO), resultado.message);

                                            lblNombreRelacion.Text = oportunidad.Nombre;
                                            ((Visita)LayoutRoot_Fuente.DataContext).Oportunidad = new Core.Oportunidad()
                                            {
                                                Id = oportunidad.Id,
                                                Clave = oportunidad.Clave
                                            };
                                            ((Visita)LayoutRoot_Fuente.DataContext).OrdenOportunidad =
                                                _etapaPertenece == 0 ? oportunidad.Etapa.Orden : _etapaPertenece;
                                            txtContacto.Foco(100);
                                        }
                                        else
                                        {
                                            string msgNoEncontrado = resultado.message;
                                            CajaAlerta.Mostrar(msgNoEncontrado, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                                new EventHandler((_s, _a) =>
                                                {
                                                    lblNombreRelacion.Text = "";
                                                    ((Visita)LayoutRoot_Fuente.DataContext).Oportunidad = null;
                                                    txtClaveRelacion.Foco(500);
                                                }));
                                        }
                                    }));
                                }
                            }
                            break;
                        }
                }
                return;
            });
        }
        /// <summary>
        /// The sender is a bool that is negated into dejandoDatos. A sender of true builds a fresh
        /// Visita, and false reuses the current one with Id reset. The current combo selections are
        /// used in both cases.
        /// </summary>
        void bb_btnNuevo_onClick(object sender, EventArgs e)
        {
            NuevaVisita(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboUsuario.SelectedId, !((bool)sender));
        }
        void txtFolio_OnControlAdelante(object sender, EventArgs e)
        {
            // Replacing null with "" lets the comparison below call ToString safely.
            if (txtFolio.ValorAnterior == null)
            {
                txtFolio.ValorAnterior = "";
            }
            // Only a changed folio triggers a lookup. If ValorAnterior holds 15 and the box shows
            // "15", nothing happens. If the box shows "12", the visit with folio 12 is fetched.
            // Empty and zero folios are ignored, and non-numeric text makes long.Parse throw.
            if (txtFolio.Text != txtFolio.ValorAnterior.ToString())
            {
                if (string.IsNullOrEmpty(txtFolio.Text))
                {
                    return;
                }
                if (long.Parse(txtFolio.Text) == 0)
                {
                    return;
                }
                ObtenerVisitaPorFolio( new EventHandler((s, a) =>
                {
                    bb.ModificarBarra(false);
                    string json = s.ToString();
                    // An empty response means no visit has that folio, so the form is reset to a
                    // fresh visit. Otherwise the JSON is loaded into AdminP and shown by calling
                    // the search-result handler directly.
                    if (string.IsNullOrEmpty(json))
                    {
                        NuevaVisita(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboUsuario.SelectedId, false);
                    }
                    else
                    {
                        Visita visita = (Visita)JsonManager.ConvertJsonToObject(typeof(Visita), s.ToString());
                        AdminP.Entidad = visita;
                        this.AdminP_ResultadoBusqueda(null, new EventArgs());
                    }
                }));
            }
        }
        /// <summary>
        /// Opens the visit-printing popup, allowing only one open at a time.
        /// </summary>
        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!_popAbierto)
            {
                _popAbierto = true;
                PopupImpresionVisitas visitaimpresion = new PopupImpresionVisitas();
                visitaimpresion.Closed += new EventHandler((s, a) =>
                {
                    _popAbierto = false;
                });
                visitaimpresion.Show();
            }
        }
        /// <summary>
        /// Displays AdminP.Entity. An entity with Id 0 is treated as new: the time is reset to now
        /// and the time and relation boxes are cleared. A saved entity becomes IdAnterior, and its
        /// relation and time are shown.
        /// </summary>
        private void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = (Visita)AdminP.Entidad;
            if (((Visita)AdminP.Entidad).Id == 0)
            {
                lblUbicacion.Visibility = Visibility.Collapsed;
                AdminP.MensajeNuevo.Visibility = Visibility.Visible;
                ((Visita)AdminP.Entidad).FechayHora = DateTime.Now;
                txtHoraInicio.Text = "";
                txtClaveRelacion.Text = "";
                lblNombreRelacion.Text = "";
            }
            else
            {
                AdminP.IdAnterior = ((Visita)AdminP.Entidad).Id;
                AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;
                if (!string.IsNullOrEmpty(((Visita)AdminP.Entidad).Latitud) &&
                    !string.IsNullOrEmpty(((Visita)AdminP.Entidad).Longitud))
                {
                    lblUbicacion.Visibility = Visibility.Visible;
                }
                else
                {
                    lblUbicacion.Visibility = Visibility.Collapsed;
                }

                // Only one relation is shown, checked in order Oportunidad, then Cliente, then
                // Prospecto. The first one that is not null sets the label, key and name.
                if (((Visita)AdminP.Entidad).Oportunidad != null)
                {
                    txtClaveRelacion.Etiqueta = "Oportunidad";
                    txtClaveRelacion.Text = ((Visita)AdminP.Entidad).Oportunidad.Clave.ToString();
                    lblNombreRelacion.Text = ((Visita)AdminP.Entidad).Oportunidad.Nombre;
                }
                else if (((Visita)AdminP.Entidad).Cliente != null)
                {
                    txtClaveRelacion.Etiqueta = "Cliente, Distribuidor";
                    txtClaveRelacion.Text = ((Visita)AdminP.Entidad).Cliente.Clave.ToString();
                    lblNombreRelacion.Text = ((Visita)AdminP.Entidad).Cliente.Nombre;
                }
                else if (((Visita)AdminP.Entidad).Prospecto != null)
                {
                    txtClaveRelacion.Etiqueta = "Prospecto";
                    txtClaveRelacion.Text = ((Visita)AdminP.Entidad).Prospecto.Clave.ToString();
                    lblNombreRelacion.Text = ((Visita)AdminP.Entidad).Prospecto.Nombre;
                }
                // The time box is refilled in HH:mm:ss format, matching the three-part split in
                // AdminP_AntesGrabarEntidad, and recorded as its previous value.
                txtHoraInicio.Text = ((Visita)AdminP.Entidad).FechayHora.ToString("HH:mm:ss");
                txtHoraInicio.ValorAnterior = txtHoraInicio.Text;
            }

            txtNombre.Foco(200);
        }
        #region Metodos Adicionales
        /// <summary>
        /// Before saving a visit that has a customer, fetches that customer's collection and review
        /// tasks for the selected user. Without a customer, or when the list is empty, the callback
        /// runs at once.
        /// </summary>
        private void VerificarTareasCobranzaRevision(EventHandler cb)
        {
            if (((Visita)LayoutRoot_Fuente.DataContext).Cliente != null)
            {
                busy.IsBusy = true;
                string uri = "Crm/ObtenerTareasCobranzaRevision";
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = uri;
                ajax.Params = new Dictionary<string, object>{  
                    { "idVendedor",cboUsuario.SelectedId }, 
                    { "idCliente", ((Visita)LayoutRoot_Fuente.DataContext).Cliente.Id }
                };
                ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaTarea tareas = (ListaTarea)JsonManager.ConvertJsonToObject(typeof(ListaTarea), a.Result);

                    if (tareas.Count > 0)
                    {
                        // Whatever task list comes back is passed to PopupRelacionarTareaVisita,
                        // which is shown only when the list is not empty.
                        PopupRelacionarTareaVisita popTC = new PopupRelacionarTareaVisita(tareas);
                        popTC.CerroVentana =new EventHandler((ss,aa)=>
                            {
                                // The close callback's sender is an object array. Element 0 is a
                                // bool telling whether to proceed, and element 1 is the
                                // List<Tarea> chosen. When several tasks share a kind, the last
                                // one of that kind wins its id field.
                                bool cerroPopUp = (bool)((object[])ss)[0];
                                if (cerroPopUp)
                                {
                                    IList<Tarea> tareasTCR = (List<Tarea>)((object[])ss)[1];
                                    foreach (Tarea tar in tareasTCR)
                                    {
                                        if (tar.EsCobranza)
                                        {
                                            ((Visita)LayoutRoot_Fuente.DataContext).IdTareaCobranza = tar.Id;
                                        }
                                        else if (tar.EsRevision)
                                        {
                                            ((Visita)LayoutRoot_Fuente.DataContext).IdTareaRevision = tar.Id;
                                        }
                                    }
                                    cb.Invoke(null, new EventArgs());
                                }
                                else
                                {
                                    // Closing without proceeding turns off the busy indicator and
                                    // never calls the callback, so the save is abandoned.
                                    busy.IsBusy = false;
                                }
                            });
                        popTC.Show();
                    }
                    else
                    {
                        cb.Invoke(null, new EventArgs());
                    }
                });
                ajax.Request();
            }
            else
            {
                cb.Invoke(null, new EventArgs());
            }
        }
        /// <summary>
        /// Fetches a visit by the typed folio, scoped to the selected company, branch and user. The
        /// raw response string is handed to the callback as its sender.
        /// </summary>
        private void ObtenerVisitaPorFolio(EventHandler cb)
        {
            busy.IsBusy = true;
            string uri = "Crm/ObtenerVisitaPorFolio";
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = uri;
            ajax.Params = new Dictionary<string, object>{  
                { "idEmp",cboEmpresas.SelectedId }, 
                { "idSuc", cboSucursales.SelectedId },
                {"idUsuario",cboUsuario.SelectedId},
                { "folio", txtFolio.Text }
            };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy.IsBusy=false;
                cb.Invoke(a.Result, new EventArgs());
            });
            ajax.Request();
        }
        /// <summary>
        /// Looks up a prospect by key and hands the parsed ServerResult to the callback as its
        /// sender, with null EventArgs. The busy indicator is left to the caller.
        /// </summary>
        private void BuscarProspectoPorClave(int idEmprsa, int idSucursal, int clave, EventHandler cb)
        {
            string uri = "Crm/BuscarProspectoPorClave";
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = uri;
            ajax.Params = new Dictionary<string, object>{  
                { "idempresa",idEmprsa }, 
                { "idsucursal", idSucursal },
                { "clave", clave },
            };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult jsonres = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                cb.Invoke(jsonres, null);
            });

            ajax.Request();
        }
        /// <summary>
        /// Calls the per-user opportunity endpoint, sending the constructor's _idUsuario rather
        /// than the user combo's selection. The parsed ServerResult is the callback's sender.
        /// </summary>
        private void BuscarOportunidadPorClave(int idEmprsa, int idSucursal, int clave, EventHandler cb)
        {
            string uri = "Crm/BuscarOportunidadPorUsuario";
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = uri;
            ajax.Params = new Dictionary<string, object>{  
                { "idempresa",idEmprsa }, 
                { "idsucursal", idSucursal },
                { "idUsuario", _idUsuario },
                { "claveOportunidad", clave },
            };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult jsonres = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                cb.Invoke(jsonres, null);
            });

            ajax.Request();
        }
        /// <summary>
        /// Requests the next folio for the selected company, branch and user. The response is
        /// parsed as a long and passed boxed as the sender, which is why callers cast it with
        /// (long). A non-numeric response makes long.Parse throw.
        /// </summary>
        private void ObtenerSiguienteFolio(EventHandler cb)
        {
            busy.IsBusy = true;
            string uri = "Crm/ObtenerSiguienteFolio";
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = uri;
            ajax.Params = new Dictionary<string, object>{  
                { "idEmp", cboEmpresas.SelectedId}, 
                { "idSuc", cboSucursales.SelectedId },
                {"idUsuario", cboUsuario.SelectedId }
            };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy.IsBusy = false;
                cb.Invoke(long.Parse(a.Result), new EventArgs());
            });
            ajax.Request();
        }
        /// <summary>
        /// Configures AdminP for Visita records. It sets the entity and list types, uses Folio as
        /// the key property held in txtFolio, sets txtNombre as the focus control, and names the
        /// three combos, each paired with a flag, in SubClaves.
        /// </summary>
        private void IniciaAdministrador()
        {
            AdminP.Busy = busy;
            AdminP.TipoEntidad = typeof(Visita);
            AdminP.TipoEntidadLista = typeof(ListaVisita);
            AdminP.SubClaves = "cboEmpresas,false|cboSucursales,true,|cboUsuario,false";
            AdminP.PropiedadClave = "Folio";
            // When AdminP asks for a generic search, the same user-filtered visit search as the F2
            // folio shortcut opens for the sender cast to AdministradorPersistencia, and no close
            // callback is passed.
            AdminP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {                
                string filtro =String.Format( "(obj.Usuario.Id = {0})",cboUsuario.SelectedId.ToString());
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica(s as AdministradorPersistencia, "CRM - Visitas", filtro, null, false);
            });
            // Loaded search results go through AdminP_ResultadoBusqueda, the same handler the
            // folio lookup calls directly.
            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            AdminP.ControlClave = "txtFolio";
            AdminP.ControlFoco = "txtNombre";
            AdminP.ControlValidarDuplicado = "";

        }
        #endregion


    }
}
