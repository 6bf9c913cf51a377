/*
 * Registers loyalty point cards: the user looks a card up by its code, binds either the card found
 * or a fresh one to the form, optionally links a customer, address and generic information, then
 * saves through an Ajax call and emails the cardholder. The constructor configures the persistence
 * control ctrlAP, and the Loaded handler subscribes the page's event handlers. When the form
 * completes, the page loads company, card types and branches in that order and ends by starting a
 * new card. The same TarjetaDePuntos object is normally held by both LayoutRoot_Fuente.DataContext
 * and ctrlAP.Entidad, so most handlers that replace or edit it reassign both.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.CRM.ProgramaLealtad
{
    public partial class RegistroTarjetas : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded event so that a later Loaded event returns early instead of
        /// subscribing every handler a second time.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// True while the print popup is open; it is reset in the popup's Closed handler, so a
        /// second print request is ignored until then.
        /// </summary>
        bool _abriendo = false;

        /// <summary>
        /// Resolved on every access by walking up the element's parents; nothing is cached.
        /// </summary>
        Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), (FrameworkElement)this, ""); }
        }

        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), (FrameworkElement)this, ""); }
        }

        public RegistroTarjetas()
        {
            InitializeComponent();
            // Runs before Loaded, so ctrlAP's search and save events are wired from construction.
            InicializarAP();

            this.Loaded += new RoutedEventHandler(RegistroTarjetas_Loaded);
        }

        void RegistroTarjetas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;

            _cargo = true;

            // FormComplete starts the initial chain of company, card type and branch loading.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            txtDomicilio.Aceptar_Click += new EventHandler(txtDomicilio_Aceptar_Click);
            txtDomicilio.AntesAbrirCaptura += new EventHandler(txtDomicilio_AntesAbrirCaptura);

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);

            // The toolbar's delete and print buttons are hidden; printing still reaches
            // AbrirPopupLlamadas through the page's own print event subscribed below.
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);

            PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(RegistroTarjetas_btnNuevo_onClick);
            PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(RegistroTarjetas_btnImprimir_onClick);


            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            chkCliente.Click += new EventHandler(chkCliente_Click);

            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCliente_CajaTexto_KeyDown);

            txtCliente.LostFocus += new RoutedEventHandler(txtCliente_LostFocus);

            txtTarjeta.OnControlAdelante += new EventHandler(txtTarjeta_OnControlAdelante);

            cboTipo.Hipervinculo_onClick += new EventHandler(cboTipo_Hipervinculo_onClick);

            if (PaginaBase != null)
                PaginaBase.AyudaPagina = "Ayuda02-26-2Ventas-RegistroTarjetas.htm";
        }

        /// <summary>
        /// Searches the customer only when the text differs from ValorAnterior, or when there is no
        /// previous value; for example, a previous value of 15 with text "15" does nothing, while
        /// text "16" runs a search.
        /// </summary>
        void txtCliente_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtCliente.Text))
            {
                return;
            }
            if (txtCliente.ValorAnterior != null)
            {
                if (txtCliente.Text != txtCliente.ValorAnterior.ToString())
                {
                    BuscarCliente();
                }
            }
            else
            {
                BuscarCliente();
            }

        }

        /// <summary>
        /// The customer key is read with int.Parse, which throws FormatException for non-numeric
        /// text; the company and branch ids come from the combo boxes.
        /// </summary>
        private void BuscarCliente()
        {
            busy.IsBusy = true;
            ServiciosCliente.BuscarClientePorClave(int.Parse(txtCliente.Text), (int)cboEmpresas.SelectedId, (int)cboSucursales.SelectedId, false, (s, a) =>
            {
                // The callback clears the busy indicator first, then treats a null result as "not
                // found".
                busy.IsBusy = false;
                Cliente cliente = (Cliente)s;

                if (cliente != null)
                {

                    ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO() { Id = cliente.Id, Clave = cliente.Clave, Nombre = cliente.Nombre };
                    lblNombreCliente.Text = cliente.Nombre;
                    txtNombre.Text = cliente.Nombre;

                    // Only the first contact is used; its email fills txtCorreo, which
                    // ArmarCorreoNotificacion later uses as the recipient.
                    if (cliente.Contactos != null && cliente.Contactos.Count > 0)
                    {
                        txtTelefono.Text = cliente.Contactos[0].Tel_casa;
                        txtCorreo.Text = cliente.Contactos[0].Correo;
                    }

                    // Reassigns the edited data context to ctrlAP so that both references stay on
                    // the same entity.
                    ctrlAP.Entidad = ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext);
                }
                else
                {
                    // When the key matches no customer, the key box, the label and the entity's
                    // customer are all cleared.
                    txtCliente.Text = lblNombreCliente.Text = "";
                    ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).Cliente = null;
                    ctrlAP.Entidad = ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext);
                }
            });
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Card types depend on both company and branch, so choosing a branch reloads them with
            // a filter built from both ids.
            cboTipo.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, (s, a) => { }, null, "0");
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Both print events open the same popup, and _abriendo keeps them from opening two.
            AbrirPopupLlamadas();
        }

        void RegistroTarjetas_btnImprimir_onClick(object sender, EventArgs e)
        {
            AbrirPopupLlamadas();
        }


        /// <summary>
        /// Runs when the user moves forward from the card code; a null ValorAnterior is treated as
        /// "", so the first code entered always triggers a lookup, and an unchanged code does not.
        /// </summary>
        void txtTarjeta_OnControlAdelante(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTarjeta.Text))
                return;

            if (txtTarjeta.ValorAnterior == null)
                txtTarjeta.ValorAnterior = "";

            if (txtTarjeta.ValorAnterior.ToString() != txtTarjeta.Text)
            {
                busy.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Ventas/ObtenerTarjetaPorCodigo",
                    Params = new Dictionary<string, object>() { { "codigo", txtTarjeta.Text }, { "idempresa", cboEmpresas.SelectedId }, { "idsucursal", cboSucursales.SelectedId } },
                    AjaxResponse = (s, a) =>
                    {
                        busy.IsBusy = false;
                        // An empty response means no card exists for the code. A new card is then
                        // built with Id 0 and the typed code, and AsignarEntidad routes it to
                        // InicializarNuevo, which keeps the code.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // A found card is deserialized from JSON; with Id greater than 0,
                            // AsignarEntidad loads it as an existing record.
                            var _tarjeta = (TarjetaDePuntos)JsonManager.ConvertJsonToObject(typeof(TarjetaDePuntos), a.Result);
                            AsignarEntidad(_tarjeta);

                            chkCliente.Foco(50);
                        }
                        else
                        {
                            AsignarEntidad(new TarjetaDePuntos()
                            {
                                Id = 0,
                                CodigoTarjeta = txtTarjeta.Text
                            });
                        }
                    }
                }.Request(busy: null);
            }
        }

        void txtCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 in the customer box opens the generic customer search.
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaCliente();
            }
        }



        void chkCliente_Click(object sender, EventArgs e)
        {
            // The customer box is enabled only while the checkbox is checked. Unchecking clears
            // the customer on both the data context and ctrlAP.Entidad, in case they hold
            // different objects.
            txtCliente.IsEnabled = chkCliente.IsChecked;

            if (!chkCliente.IsChecked)
            {
                ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).Cliente = null;
                ((TarjetaDePuntos)ctrlAP.Entidad).Cliente = null;
                lblNombreCliente.Text = "";
                txtCliente.Text = "";
            }
            else
                txtCliente.Foco(1);
        }

        void RegistroTarjetas_btnNuevo_onClick(object sender, EventArgs e)
        {
            InicializarNuevo();
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSucursales();
        }

        void cboTipo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the card types screen so that types can be maintained from here.
            PaginaPrincipal.AbrirPantalla("Tipos de tarjetas", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Company defaults to the connection's company. Types are then reloaded, and in their
            // callback branches are reloaded, which finally calls InicializarNuevo.
            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;

            cboTipo.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, (s, a) =>
            {
                RecargarSucursales();
            }, null, "0");
        }

        void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The address popup is given the entity's current address and the toolbar before it
            // opens.
            txtDomicilio.EntidadDireccion = ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = PaginaBase.ObtenerBarraBotones();
        }

        void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).Direccion = (Direccion)sender;
        }

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // If the entity has no generic information yet, the popup edits a new empty object;
            // this object reaches the entity only when Aceptar fires.
            txtInformacionGenerica.EntidadInformacionGenerica = ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();

            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((TarjetaDePuntos)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Saves the card by serializing the data context. The server replies "flag|payload": for
        /// example "true|{json}" binds the returned card, while "false|message" shows the message
        /// in an alert. Boolean.Parse throws if the first segment is not "true" or "false",
        /// ignoring case.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            busy.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "Ventas/GuardarTarjetaPuntos",
                Params = new Dictionary<string, object>() { { "objTarjeta", JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext) } },
                AjaxResponse = (s, a) =>
                {
                    // Captured before ctrlAP.Entidad is replaced below; an Id of 0 means the card
                    // was new and selects the wording of the notification email.
                    long idAnterior = ((TarjetaDePuntos)ctrlAP.Entidad).Id;
                    string[] _res = a.Result.Split('|');
                    busy.IsBusy = false;

                    if (Boolean.Parse(_res[0]))
                    {
                        var _tarjeta = (TarjetaDePuntos)JsonManager.ConvertJsonToObject(typeof(TarjetaDePuntos), _res[1]);

                        // The saved card from the server replaces both references, carrying any Id
                        // assigned by the server.
                        ctrlAP.Entidad = _tarjeta;
                        LayoutRoot_Fuente.DataContext = _tarjeta;

                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        ctrlAP.TotalRegistros();
                        ctrlAP.OcultarNuevo();

                        if (idAnterior == 0)
                        {
                            ArmarCorreoNotificacion(false);
                        }
                        else { ArmarCorreoNotificacion(true); }
                    }
                    else
                        CajaAlerta.Mostrar(_res[1], enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                }
            }.Request(busy: null);

        }

        /// <summary>
        /// Called after a ctrlAP search; it binds whatever entity the search left in ctrlAP.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            TarjetaDePuntos _tarjeta = (TarjetaDePuntos)ctrlAP.Entidad;
            AsignarEntidad(_tarjeta);
        }

        private void AsignarEntidad(TarjetaDePuntos t)
        {
            // Only an Id greater than 0 is loaded as an existing card; any other card starts a new
            // record that keeps only its code.
            if (t.Id > 0)
            {
                ctrlAP.OcultarNuevo();

                ctrlAP.Entidad = t;
                LayoutRoot_Fuente.DataContext = t;

                // The customer checkbox and box reflect whether the card has a customer.
                chkCliente.IsChecked = t.Cliente != null;
                txtCliente.IsEnabled = t.Cliente != null;

                if (t.Cliente != null)
                {
                    lblNombreCliente.Text = t.Cliente.Nombre;
                }
                else
                    lblNombreCliente.Text = "";

                // Formats with thousands grouping; for example, a balance of 12345 shows as
                // "12,345 Puntos" under a culture that uses commas.
                lblSaldo.Text = t.Saldo.ToString("#,##0") + " Puntos";
                // The type list is reloaded asynchronously, so the card's type is selected inside
                // the callback, after the items exist.
                cboTipo.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, (s, a) =>
                {
                    if (t.TipoTarjeta != null)
                    {
                        cboTipo.SelectedId = t.TipoTarjeta.Id;
                    }
                }, null, "0");
            }
            else
                InicializarNuevo(t);
        }

        private void AbrirPopupLlamadas()
        {
            if (_abriendo)
                return;

            _abriendo = true;

            PopupImpresionTarjetas _Popup = new PopupImpresionTarjetas();
            _Popup.Closed += new EventHandler((s, a) =>
            {
                _abriendo = false;
            });
            _Popup.Show();
        }

        /// <summary>
        /// Reloads branches for the selected company; once they arrive, the branch defaults to the
        /// connection's branch and a new card is started.
        /// </summary>
        void RecargarSucursales()
        {
            cboSucursales.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId, (s, a) =>
            {
                cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                InicializarNuevo();
            }, null, "0");
        }
        void ObtenerBusquedaCliente()
        {
            string filtro = "";

            // Cancelling the search returns focus to the customer box.
            EventHandler _alCancelar = (_dd, _LK) => { txtCliente.Foco(1); };

            ServiciosCliente.BusquedaGenericaSQL((s, a) =>
            {
                // Same handling as BuscarCliente: a selected customer fills name, phone and email,
                // and no selection clears the customer.
                Cliente _Cliente = (Cliente)s;

                if (_Cliente != null)
                {
                    ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO() { Id = _Cliente.Id, Clave = _Cliente.Clave, Nombre = _Cliente.Nombre };

                    lblNombreCliente.Text = _Cliente.Nombre;
                    txtNombre.Text = _Cliente.Nombre;

                    if (_Cliente.Contactos.Count > 0)
                    {
                        txtTelefono.Text = _Cliente.Contactos[0].Tel_casa;
                        txtCorreo.Text = _Cliente.Contactos[0].Correo;
                    }

                    ctrlAP.Entidad = ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext);
                }
                else
                {
                    txtCliente.Text = lblNombreCliente.Text = "";
                    ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext).Cliente = null;
                    ctrlAP.Entidad = ((TarjetaDePuntos)LayoutRoot_Fuente.DataContext);
                }
            }, filtro, _alCancelar);
        }

        /// <summary>
        /// Resets the form to a new card. With t given, the card code from t is kept and focus
        /// moves to the customer checkbox; otherwise focus goes to the card code box.
        /// </summary>
        private void InicializarNuevo(TarjetaDePuntos t=null)
        {
            // Resets ctrlAP's previous-id state for the new record.
            ctrlAP.IdAnterior = 0;
            lblSaldo.Text = "0 Puntos";
            ctrlAP.TotalRegistros();
            ctrlAP.MostrarNuevo();
            txtCliente.Text = lblNombreCliente.Text = "";
            txtCliente.IsEnabled = false;

            // Company and branch fall back to the connection's values only when no id (0) is
            // selected, so a user's choice survives.
            if (cboEmpresas.SelectedId == 0)
                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;

            if (cboSucursales.SelectedId == 0)
                cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;

            // The new card starts with Id 0, which AsignarEntidad and the save response treat as
            // not yet saved.
            LayoutRoot_Fuente.DataContext = new TarjetaDePuntos()
            {
                Id = 0,
                Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId },
                CodigoTarjeta = t==null?"":t.CodigoTarjeta
            };
            ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;

            if(t==null)
                txtTarjeta.Foco(50);
            else
                chkCliente.Foco(50);

            // Reloads types for the current company and branch with no callback, so no type is
            // preselected.
            cboTipo.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, null, null, "0");
        }

        private void InicializarAP()
        {
            // Configures ctrlAP with the busy indicator, the entity and list types, the control to
            // focus, and "Id" as the key property.
            ctrlAP.Busy = busy;
            ctrlAP.TipoEntidad = typeof(TarjetaDePuntos);
            ctrlAP.TipoEntidadLista = typeof(ListaTarjetaDePuntos);
            ctrlAP.ControlFoco = "txtTarjeta";
            ctrlAP.PropiedadClave = "Id";

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // Generic search results are shown under the "Tarjetas de Puntos" title.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tarjetas de Puntos");
            };

            ctrlAP.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);

            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);

            // When a next key is requested, focus returns to the card code box.
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                txtTarjeta.Foco(1);
            };

        }
        /// <summary>
        /// Builds an HTML body only when the email box is non-empty and contains '@'; actualizacion
        /// picks between the creation and modification wording. Card number and name are
        /// HTML-encoded before being placed in the markup.
        /// </summary>
        public void ArmarCorreoNotificacion(bool actualizacion)
        {
            string _Asunto = "";
               

            if (!string.IsNullOrEmpty(txtCorreo.Text))
            {

                if (txtCorreo.Text.IndexOf('@') >= 0)
                {

                    if (!actualizacion)
                    {
                        _Asunto += "<tr><font size=2>Se ha dado de Alta satisfactoriamente una tarjeta de puntos con el Numero : " + HttpUtility.HtmlEncode(this.txtTarjeta.Text) + ":</font></tr>  ";
                    }
                    else
                    {
                        _Asunto += "<tr><font size=2>Se ha realizado una modificacion a los datos de la tarjeta de puntos con el Numero : " + HttpUtility.HtmlEncode(this.txtTarjeta.Text) + ":</font></tr>  ";
                    }
                    _Asunto += "<tr><font size=2>A Nombre de : " + HttpUtility.HtmlEncode(this.txtNombre.Text) + ":</font></tr>  "; 
                    _Asunto += "<tr><font size=2> </font></tr>  ";
                    _Asunto += "<tr><font size=2>A partir de hoy ya puede acumular puntos en cada una de sus compras.</tr>";
                    _Asunto += "<tr><font size=2> </font></tr>  ";
                    _Asunto += "<tr><font size=2>Agradecemos su preferencia.</tr>";

                    _Asunto += " ";


                }



                
                // _Asunto stays empty when the address has no '@', so no email is sent.
                if (!string.IsNullOrEmpty(_Asunto))
                {
                  
                    mandarCorreo(_Asunto);
                }
            }
        }

        /// <summary>
        /// Posts the message to Configuracion/EnviarCorreo, addressed to txtCorreo. The subject is
        /// fixed text plus the current company's name, and the response is ignored.
        /// </summary>
        public void mandarCorreo(string mensaje)
        {


            new AjaxRequest()
            {
                Uri = "Configuracion/EnviarCorreo",
                Params = new Dictionary<string, object>() { 
                    
                    { "esEstadoCuenta", "false" },
                    { "para",this.txtCorreo.Text},
                    { "asunto", "AVISO -  ALTA DE TARJETA DE PUNTOS " + PaginaPrincipal._datosConexion.NombreEmpresaActual },
                    { "cuerpo", mensaje }, 
                    { "archivos", "" }, 
                    { "idEmpresa", PaginaPrincipal._datosConexion.idEmpresa }, 
                    { "idSucursal", PaginaPrincipal._datosConexion.idSucursal }, 
                    { "nombreRemitente", "Envia" },
                    { "tipo", true }, 
                    { "idCorreoSaliente", 1 },
                    
                },
                AjaxResponse = (s, a) =>
                {
                }
            }.Request(busy: null);
        }

    }
}
