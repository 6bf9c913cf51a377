/*
 * Drives a popup for capturing and editing a quotation request (PeticionCotizacion) that is bound
 * to LayoutRoot_Fuente and saved through the AdminP persistence manager. When RequestManager
 * completes the form, the branch and seller combos reload and a blank request for the
 * constructor's company and branch becomes the DataContext. The user picks a relation type, then
 * resolves a client or prospect key through server lookups, an F2 search or the prospect popup,
 * and every handler writes the result into that same DataContext object. Choosing a seller fills
 * the e-mail field that resending uses. Saving goes through AntesGrabarEntidad, which uploads a
 * selected file before letting AdminP save.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CRM
{
	public partial class PopupPeticionesCotizaciones : Popup
	{		
		#region Identificadores
		/// <summary>
		/// Company id from the constructor; FormComplete uses it with _idSucursal to filter the
		/// combos and to seed each new request.
		/// </summary>
		int _idEmpresa;
		int _idSucursal;

        /// <summary>
        /// True while the print popup is open, so a second click on Imprimir does nothing until
        /// that popup closes.
        /// </summary>
        bool abrio = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Takes the company and branch that new requests start with; wires every control and
		/// AdminP event.
		/// </summary>
		public PopupPeticionesCotizaciones(int idEmpresa, int idSucursal)
		{
			InitializeComponent();

			// AdminP is configured here (entity types, keys, search handlers) before it is handed
			// to PManager.
			IniciaAdministrador();
			PManager = AdminP;

			_idEmpresa = idEmpresa;
			_idSucursal = idSucursal;

            cboRelacion.ElementoSeleccionado += new EventHandler(cboRelacion_ElementoSeleccionado);
            Loaded += new RoutedEventHandler(PopupPeticionesCotizaciones_Loaded);
            cboVendedor.ElementoSeleccionado += new EventHandler(cboVendedor_ElementoSeleccionado);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            txtClaveRelacion.Hipervinculo_onClick += new EventHandler(txtClaveRelacion_Hipervinculo_onClick);
            bb.btnSalir_onClick += (s, a) => { Close(); };
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);
            // Save is intercepted here so that a pending file upload can finish before AdminP
            // actually saves.
            AdminP.AntesGrabarEntidad += new EventHandler(AdminP_AntesGrabarEntidad);

            // FormComplete is where the PeticionCotizacion DataContext is created; the other
            // handlers cast LayoutRoot_Fuente.DataContext to that type.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
		}
        #endregion

        #region Metodos
        /// <summary>
        /// Runs when the key field is clicked as a hyperlink, which cboRelacion enables only for
        /// prospects. It does nothing unless both a company and a branch are selected, because the
        /// prospect popup and the lookup are scoped to them.
        /// </summary>
        private void txtClaveRelacion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId > 0 && cboSucursales.SelectedId > 0)
            {
                PopupProspectos ppp = new PopupProspectos(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                ppp.CerrarPopup += (s, a) =>
                {
                    // Only an object whose exact type is Prospecto is applied; a null sender or
                    // any other object leaves the form untouched.
                    if (s != null && s.GetType() == typeof(Prospecto))
                    {
                        this.txtClaveRelacion.Text = ((Prospecto)s).Clave.ToString();
                        int idEmp = cboEmpresas.SelectedId;
                        int idSuc = cboSucursales.SelectedId;
                        // The key is read back from the text box just filled with Clave, so the
                        // lookup uses the chosen prospect's key.
                        int clave = int.Parse(txtClaveRelacion.Text);
                        // The prospect is fetched again by key within the selected company and
                        // branch; the server reply supplies the name or an error text.
                        BuscarProspectoPorClave(idEmp, idSuc, clave, (ss, aa) => {
                            ServerResult r = ((ServerResult)ss);
                            if (r.success)
                            {
                                Prospecto pp = (Prospecto)JsonManager.ConvertJsonToObject(typeof(Prospecto), r.message);
                                this.lblNombreRelacion.Text = pp.Nombre;
                                ((PeticionCotizacion)this.LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto() { Id = pp.Id, Clave = pp.Clave };
                                this.cboVendedor.Foco(50);
                            }
                            else
                            {
                                string mensaje = r.message;
                                enumTipoAlerta tipo = enumTipoAlerta.Confirmacion;
                                enumTipoSecuenciaBotones tipb = enumTipoSecuenciaBotones.Positivo;
                                // On failure the server's message is shown, and after the user
                                // accepts, the name label and the request's Prospecto are cleared
                                // and focus returns to the key field.
                                CajaAlerta.Mostrar(mensaje, tipo, tipb, (_s, _a) =>
                                {
                                    lblNombreRelacion.Text = "";
                                    ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Prospecto = null;
                                    txtClaveRelacion.Foco(500);
                                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                            }
                        });
                    }

                };
                ppp.Show();
            }
        }
        #endregion

        #region AdminP
        /// <summary>
        /// Last step of the save chain: AntesGrabarEntidad starts SubirArchivos, and its completion
        /// event lands here to run the actual save.
        /// </summary>
        void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
        {
            AdminP.EjecutarGrabar();
        }

        void AdminP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Either branch leads to one EjecutarGrabar call: directly when no file is selected,
            // or through fileUpload_TerminoSubirArchivos after the upload.
            if (fileUpload.TieneArchivoSeleccionado)
            {
                //Sube su propio archivo antes de guardar
                fileUpload.SubirArchivos();
            }
            else
            {
                AdminP.EjecutarGrabar();
            }
        }
        #endregion

        #region Toolbar
        /// <summary>
        /// Opens the print popup at most once at a time, using the abrio flag.
        /// </summary>
        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (abrio)
            {
                return;
            }
            abrio = true;
            PopupImpresionPeticionCotizacion ppi = new PopupImpresionPeticionCotizacion();
            // Clearing the flag on Closed lets the button work again.
            ppi.Closed += (s, a) => { abrio = false; };
            ppi.Show();
            
            
        }
        #endregion

        #region Controles dependientes del usuario
        /// <summary>
        /// When a seller is chosen, the server is asked for that seller's e-mail; with no seller
        /// (id 0 or less) the e-mail field is emptied.
        /// </summary>
        void cboVendedor_ElementoSeleccionado(object sender, EventArgs e)
        {
            //Recargar
            if (cboVendedor.SelectedId > 0)
            {
                new AjaxRequest()
                {
                    Uri = "Crm/ObtenerCorreoVendedor",
                    Params = new Dictionary<string, object>()
                    {
                        { "idVendedor", cboVendedor.SelectedId}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // The raw response text becomes the recipients list that ReenviarCorreo
                        // later sends.
                        txtCorreos.Text = a.Result;
                    }
                }.Request(null);
            }
            else
            {
                 txtCorreos.Text = "";
            }
        }

        /// <summary>
        /// Adapts the key field to the relation type: 1 client, 2 prospect, 3 opportunity, 4 none.
        /// </summary>
        private void cboRelacion_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reset first so that only the prospect case ends up as a hyperlink; an id outside 1–4
            // leaves the field enabled, plain and with its old label.
            txtClaveRelacion.IsEnabled = true;
            txtClaveRelacion.EsHipervinculo = false;
            switch (cboRelacion.SelectedId)
            {
                case 1: //cliente
                    txtClaveRelacion.Etiqueta = "Cliente";
                    break;
                case 2: //prospecto                    
                    txtClaveRelacion.Etiqueta = "Prospecto";
                    txtClaveRelacion.EsHipervinculo = true;
                    break;
                case 3: //oportunidad
                    txtClaveRelacion.Etiqueta = "Oportunidad";
                    break;
                // With no relation, any previous key, name and all three relation objects are
                // cleared, and the field is disabled so nothing new can be entered.
                case 4: //nuevo
                    txtClaveRelacion.Text = "";
                    lblNombreRelacion.Text = "";
                    ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Oportunidad = null;
                    ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Cliente = null;
                    ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Prospecto = null;
                    txtClaveRelacion.IsEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// Chained reloads: branches filtered by the new company, then that company's sellers, then
        /// focus moves to the relation combo.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            //recargar sucursales y vendedores            
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                RecargarVendedores(cboEmpresas.SelectedId, (ss, aa) => { cboRelacion.Foco(1); });
            });
        }

        /// <summary>
        /// Reloads the seller combo with only sellers of the given company and calls cb once the
        /// reload finishes.
        /// </summary>
        private void RecargarVendedores(int idEmpresa, EventHandler cb)
        {
            cboVendedor.Recargar(" entidad.EsVendedor = 1 and entidad.Empresa.Id = " + idEmpresa, (ss, aa) =>
            {
                // cb receives a null sender, so callers must not rely on it.
                cb.Invoke(null, new EventArgs());
            });
        }
        #endregion

        #region RequestManager
        /// <summary>
        /// Resets the form to a new request: branches, then sellers, are reloaded for the
        /// constructor's company before the blank entity is bound, so the combos hold matching
        /// items when binding happens.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            //recargar los combos
            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmpresa, (s, a) =>
            {
                RecargarVendedores(_idEmpresa, (aa, dd) =>
                {
                    // The new request carries only the company and branch ids; relation, seller
                    // and the rest start empty.
                    PeticionCotizacion peticion = new PeticionCotizacion()
                    {
                        Empresa = new EmpresaDTO() { Id = _idEmpresa},
                        Sucursal = new SucursalDTO() { Id = _idSucursal}
                    };

                    LayoutRoot_Fuente.DataContext = peticion;
                    // AdminP.IdAnterior is set to 0, and a red "ALTA: NUEVO REGISTRO" banner is
                    // attached to the form through MensajeNuevo.
                    AdminP.IdAnterior = 0;
                    AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("ALTA: NUEVO REGISTRO", this.LayoutRoot_Fuente, new Thickness(190, 0, 0, 0), enumColorMensajeFoco.Rojo);
                    AdminP.MensajeNuevo.Visibility = Visibility.Visible;
                    cboRelacion.Foco(50);

                    // The toolbar change is deferred by 500 ms rather than applied immediately.
                    Tools.TimerUnaSolaVez(500, (_se, _sa) => { bb.ModificarBarra(false); });

                });
            });
        }
        #endregion

        #region PopupPeticionesCotizaciones- Loaded

        /// <summary>
        /// Sets which toolbar buttons are visible (print hidden, save and others shown) and
        /// attaches the key-field keyboard handling.
        /// </summary>
        void PopupPeticionesCotizaciones_Loaded(object sender, RoutedEventArgs e)
        {
            this.bb.MostrarBoton(enumTipoBoton.Imprimir, false);
            this.bb.MostrarBoton(enumTipoBoton.Guardar, true);
            this.bb.MostrarBoton(enumTipoBoton.Personalizable, true);
            this.bb.MostrarBoton(enumTipoBoton.Informacion, true);



            lblReenviar.Hipervinculo_onClick += new EventHandler(lblReenviar_Hipervinculo_onClick);

            //Obtiene la información de la clave
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Key handling depends on the relation type: only client (1) and prospect (2) react,
            // and the other types ignore keys.
            txtClaveRelacion.CajaTexto_KeyDown += (s, a) =>
            {
                switch (cboRelacion.SelectedId)
                {
                    case 1:
                        #region Cliente
                        // F2 opens a generic client search over the key field; only a non-null
                        // result is applied.
                        if (a.Key.Equals(Key.F2))
                        {
                            sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtClaveRelacion, false, (ss, aa) =>
                            {
                                Cliente cliente = (Cliente)ss;
                                if (cliente != null)
                                {
                                    ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
                                    {
                                        Id = cliente.Id,
                                        Clave = cliente.Clave,
                                        Nombre = cliente.Nombre
                                    };
                                    // A client's assigned seller, if any, is preselected, which
                                    // also triggers the seller e-mail lookup through
                                    // ElementoSeleccionado.
                                    if (cliente.VendedorAsignado != null)
                                    {
                                        cboVendedor.SelectedId = cliente.VendedorAsignado.Id;
                                    }
                                        txtClaveRelacion.Text = cliente.Clave.ToString();
                                        lblNombreRelacion.Text = cliente.Nombre;

                                    cboVendedor.Foco(50);
                                }
                            });
                        }
                        else if (Tools.teclaNavegacionSiguiente(a) && !String.IsNullOrEmpty(txtClaveRelacion.Text)) //Buscar la clave
                        {
                            // The busy indicator stays on until the server callback turns it off.
                            busy.IsBusy = true;
                            int id = int.Parse(txtClaveRelacion.Text);
                            int idem = cboEmpresas.SelectedId;
                            int idsuc = cboSucursales.SelectedId;
                            bool all = false;
                            ServiciosCliente.BuscarClientePorClave(id, idem, idsuc, all, (ss, aa) =>
                            {
                                busy.IsBusy = false;
                                Cliente cliente = (Cliente)ss;
                                // A returned client with Id 0 or less is treated as "not found".
                                if (cliente.Id > 0)
                                {
                                    lblNombreRelacion.Text = cliente.Nombre;
                                    ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
                                    {
                                        Id = cliente.Id,
                                        Clave = cliente.Clave
                                    };

                                    if (cliente.VendedorAsignado != null)
                                    {
                                        cboVendedor.SelectedId = cliente.VendedorAsignado.Id;
                                    }
                                    cboVendedor.Foco(50);
                                }
                                else
                                {
                                    // When the client is not found, accepting the alert clears the
                                    // key, the name label and the request's Cliente, then
                                    // refocuses the key field.
                                    string mensaje = "El Cliente indicado no existe.";
                                    enumTipoAlerta tipo = enumTipoAlerta.Confirmacion;
                                    enumTipoSecuenciaBotones tipb = enumTipoSecuenciaBotones.Positivo;
                                    CajaAlerta.Mostrar(mensaje, tipo, tipb, (_s, _a) =>
                                    {
                                        txtClaveRelacion.Text = "";
                                        lblNombreRelacion.Text = "";
                                        ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Cliente = null;
                                        txtClaveRelacion.Foco(500);
                                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                }
                            });
                        }
                        #endregion
                        break;
                    case 2:
                        #region Prospectos
                        if (a.Key.Equals(Key.F2))
                        {
                            sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), txtClaveRelacion, false, (ss, aa) =>
                            {
                                Prospecto pp = (Prospecto)ss;
                                if (pp != null)
                                {
                                    ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto()
                                    {
                                        Id = pp.Id,
                                        Clave = pp.Clave,
                                        Nombre = pp.Nombre
                                    };
                                    txtClaveRelacion.Text = pp.Clave.ToString();
                                    lblNombreRelacion.Text = pp.Nombre;
                                    // Focus to the seller combo is delayed 500 ms after the search
                                    // result is applied.
                                    Tools.TimerUnaSolaVez(500, (_ss, _aa) =>
                                    {
                                        cboVendedor.Foco(50);
                                    });
                                }
                            });
                        }
                        else if (Tools.teclaNavegacionSiguiente(a) && !String.IsNullOrEmpty(txtClaveRelacion.Text)) //Buscar la clave
                        {
                            int idem = cboEmpresas.SelectedId;
                            int idsuc = cboSucursales.SelectedId;
                            int clave = int.Parse(txtClaveRelacion.Text);
                            // Same prospect lookup and error handling as the hyperlink path in
                            // txtClaveRelacion_Hipervinculo_onClick.
                            BuscarProspectoPorClave(idem, idsuc, clave, (ss, aa) => {
                                ServerResult r = ((ServerResult)ss);
                                if(r.success)
                                {
                                    Prospecto pp = (Prospecto)JsonManager.ConvertJsonToObject(typeof(Prospecto), r.message);
                                    this.lblNombreRelacion.Text = pp.Nombre;
                                    ((PeticionCotizacion)this.LayoutRoot_Fuente.DataContext).Prospecto = new Prospecto() { Id = pp.Id, Clave = pp.Clave };
                                    this.cboVendedor.Foco(50);
                                }
                                else
                                {
                                    string mensaje = r.message;
                                    enumTipoAlerta tipo = enumTipoAlerta.Confirmacion;
                                    enumTipoSecuenciaBotones tipb = enumTipoSecuenciaBotones.Positivo;
                                    CajaAlerta.Mostrar(mensaje, tipo, tipb, (_s, _a) =>
                                    {
                                        lblNombreRelacion.Text = "";
                                        ((PeticionCotizacion)LayoutRoot_Fuente.DataContext).Prospecto= null;
                                        txtClaveRelacion.Foco(500);
                                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                }
                            });
                        }
                        #endregion
                        break;
                }
            };
            
        }
        /// <summary>
        /// Resend link handler; the work and its double-click guard are in ReenviarCorreo.
        /// </summary>
        void lblReenviar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ReenviarCorreo();
        }
        #endregion

        #region AdminP
        /// <summary>
        /// Binds a loaded or new entity to the form and rebuilds the relation fields, which are not
        /// bound directly.
        /// </summary>
        void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = (PeticionCotizacion)AdminP.Entidad;

            //Modificando su origen
            if(((PeticionCotizacion)AdminP.Entidad).Id == 0)
            {
                lblReenviar.Visibility = System.Windows.Visibility.Collapsed;
                this.txtClaveRelacion.Text = "";
                lblNombreRelacion.Text = "";
                this.txtClaveRelacion.IsEnabled = true;
                this.txtClaveRelacion.Etiqueta = "Relación";
                cboRelacion.Foco(1);
            }
            else
            {
                lblReenviar.Visibility = System.Windows.Visibility.Visible;
                this.txtClaveRelacion.IsEnabled = true;
                // Relation type 4 (none) keeps the key field disabled; this reads RelacionadaA.Id
                // without a null check.
                if(((PeticionCotizacion)AdminP.Entidad).RelacionadaA.Id == 4)
                {
                    this.txtClaveRelacion.IsEnabled = false;
                }
                // Only one relation is shown, checked in the order Oportunidad, then Cliente, then
                // Prospecto.
                if(((PeticionCotizacion)AdminP.Entidad).Oportunidad != null)
                {
                    txtClaveRelacion.Etiqueta = "Oportunidad";
                    txtClaveRelacion.Text = ((PeticionCotizacion)AdminP.Entidad).Oportunidad.Clave.ToString();
                    lblNombreRelacion.Text = ((PeticionCotizacion)AdminP.Entidad).Oportunidad.Nombre;
                }
                else if(((PeticionCotizacion)AdminP.Entidad).Cliente != null)
                {
                    txtClaveRelacion.Etiqueta = "Cliente";
                    txtClaveRelacion.Text = ((PeticionCotizacion)AdminP.Entidad).Cliente.Clave.ToString();
                    lblNombreRelacion.Text = ((PeticionCotizacion)AdminP.Entidad).Cliente.Nombre;
                }
                else if(((PeticionCotizacion)AdminP.Entidad).Prospecto != null)
                {
                    txtClaveRelacion.Etiqueta = "Prospecto";
                    txtClaveRelacion.Text = ((PeticionCotizacion)AdminP.Entidad).Prospecto.Clave.ToString();
                    lblNombreRelacion.Text = ((PeticionCotizacion)AdminP.Entidad).Prospecto.Nombre;
                }
            }

        }
        #endregion

        #region Métodos
        /// <summary>
        /// Posts the company, branch and key to the server and parses the reply as a ServerResult.
        /// The result is passed as the callback's sender with null args; on success its message
        /// holds the prospect as JSON, otherwise an error text.
        /// </summary>
        private void BuscarProspectoPorClave(int idEmprsa, int idSucursal,int clave, EventHandler cb)
        {
            new AjaxRequest()
            {
                Uri = "Crm/BuscarProspectoPorClave",
                Params = new Dictionary<string, object>()
                {
                    {"idempresa", idEmprsa},
                    {"idsucursal",idSucursal},
                    {"clave",clave}
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    cb.Invoke(r, null);
               }
            }.Request();
        }

        /// <summary>
        /// Configures AdminP for PeticionCotizacion: entity and list types, the key property
        /// "Clave", the sub-key controls, the initial focus control, and the generic-search and
        /// search-result handlers.
        /// </summary>
        private void IniciaAdministrador()
        {
            AdminP.Busy = busy;
            AdminP.TipoEntidad = typeof(PeticionCotizacion);
            AdminP.TipoEntidadLista = typeof(ListaPeticionCotizacion);
            AdminP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            AdminP.PropiedadClave = "Clave";
            AdminP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // A generic search request opens the shared search dialog titled "CRM - Asignar
                // cotizaciones" over this manager.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "CRM - Asignar cotizaciones", "", null, false, null, null);
            };
            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            AdminP.ControlClave = "";
            AdminP.ControlFoco = "cboRelacion";
            AdminP.ControlValidarDuplicado = "";
      
        }

        /// <summary>
        /// Asks the server to resend the assignment e-mail of the current request to the addresses
        /// in txtCorreos; the clic flag ignores clicks while a request is pending.
        /// </summary>
        private void ReenviarCorreo()
        {
            if (clic)
            {
                return;
            }
            clic = true;
            busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Crm/ReEnviarCorreoAsignacionCotizacion",
                Params = new Dictionary<string, object>()
                {
                    { "idPeticion", ((PeticionCotizacion)AdminP.Entidad).Id },
                    { "correos", txtCorreos.Text.Replace("&", "_amp_") }
                },                
                AjaxResponse = (s, a) =>
                {
                    // Any response clears the flag and busy state and shows the success message.
                    clic = false;
                    busy.IsBusy = false;
                    CajaAlerta.Mostrar("Se re-envió el correo correctamente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Positivo, null, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
            }.Request();
        }

        /// <summary>
        /// True while a resend request is in flight; set and cleared only in ReenviarCorreo.
        /// </summary>
        bool clic;
        #endregion
    }
}
