/*
 * A Silverlight popup for capturing and viewing CRM prospects, driven by the persistence manager
 * AdminP that IniciaAdministrador configures. The constructor wires the combo, toolbar and
 * RequestManager.FormComplete events. When the form completes, branches for the constructor's
 * company are reloaded and AdminP fetches an entity. AdminP_ResultadoBusqueda binds that Prospecto
 * to LayoutRoot_Fuente.DataContext. The address, generic-information, quotation-contact and
 * conversion handlers all cast that DataContext back to Prospecto, so they depend on a result
 * having been bound first. Leaving through the toolbar raises CerrarPopup with the current
 * prospect and closes the popup.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupProspectos : Popup
    {
        /// <summary>
        /// Raised by bbPerfil_btnSalir_onClick with the bound Prospecto as sender, so subscribers
        /// can read the record that was on screen.
        /// </summary>
        public event EventHandler CerrarPopup;

        #region Eventos

        /// <summary>
        /// Set while a convert-to-client request is pending and cleared in its response callback,
        /// so repeated clicks send only one request.
        /// </summary>
        bool _convirtiendo;
        /// <summary>
        /// Company and branch used when the bound prospect is new (Id 0), and for the initial
        /// branch reload in RequestManager_FormComplete.
        /// </summary>
        int _idEmpresa, _idSucursal;

        public PopupProspectos(int idEmpresa, int idSucursal)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures AdminP and busy_prospecto,
            // which exist only once the XAML is loaded.
            IniciaAdministrador();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            this.Loaded += new RoutedEventHandler(PopupProspectos_Loaded);

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            lblContactosCotizacion.Hipervinculo_onClick += new EventHandler(lblContactosCotizacion_Hipervinculo_onClick);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);

            bb.btnSalir_onClick += new EventHandler(bbPerfil_btnSalir_onClick);
            // Initial loading is deferred to RequestManager_FormComplete instead of running in the
            // constructor.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        void PopupProspectos_Loaded(object sender, RoutedEventArgs e)
        {
           
            // When focus moves forward past chkActivo, the address capture window opens,
            // continuing keyboard entry into the address.
            chkActivo.OnControlAdelante += new EventHandler((s, a) =>
            {
                txtDomicilio.MostrarVentanaDireccion();
            });

            txtDomicilio.Aceptar_Click += new EventHandler(txtDomicilio_Aceptar_Click);
            txtDomicilio.AntesAbrirCaptura += new EventHandler(txtDomicilio_AntesAbrirCaptura);

            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            // The press is marked handled so it does not bubble to parent elements; the conversion
            // itself runs on button release.
            imgConvertir.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });

            imgConvertir.MouseLeftButtonUp += new MouseButtonEventHandler(imgConvertir_MouseLeftButtonUp);

            bb.MostrarBoton(enumTipoBoton.Agregar, true);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Limpiar, true);

            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);      
        }


        /// <summary>
        /// Prevents a second quotation-contacts popup from opening while one is already open; the
        /// CerroVentana handler clears it.
        /// </summary>
        bool _abriendocc;
        void lblContactosCotizacion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendocc) { return; }
            _abriendocc = true;

                // The popup receives the prospect's current ContactosCotizacion list.
                var condicionesEntrega = new CuentasPorCobrar.PopupContactoCotizacion(((Prospecto)LayoutRoot_Fuente.DataContext).ContactosCotizacion, false, 0, 0);
                condicionesEntrega.CerroVentana += new EventHandler((s, a) =>
                {
                    _abriendocc = false;

                    // A non-null sender is the edited list, which is stored on the prospect and
                    // marks the toolbar as modified. A null sender clears the prospect's list
                    // without marking the toolbar.
                    if (s != null)
                    {
                        bb.ModificarBarra(true);
                        ((Prospecto)LayoutRoot_Fuente.DataContext).ContactosCotizacion = (ListaContactoCotizacion)s;
                    }
                    else
                    {
                        ((Prospecto)LayoutRoot_Fuente.DataContext).ContactosCotizacion = null;
                    }
                });
                condicionesEntrega.Show();
         
        }

        void imgConvertir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clicks that arrive while a request is pending are ignored.
            if (_convirtiendo == false)
            {
                _convirtiendo = true;

                var req = new AjaxRequest()
                {
                    Uri = "Crm/ConvertirProspectoEnCliente",
                    Params = new Dictionary<string, object>() { { "idProspecto", ((Prospecto)LayoutRoot_Fuente.DataContext).Id } },
                    AjaxResponse = (s, a) =>
                    {
                        // Reset before the result is parsed, so a failed conversion can be retried
                        // with another click.
                        _convirtiendo = false;

                        var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (resultado.success)
                        {
                            // On success the server message is treated as the new client key and
                            // shown with a "Cliente: " prefix, and the convert image is hidden. On
                            // failure the message is shown in an alert.
                            txtClaveCliente.Text = "Cliente: " + resultado.message;
                            imgConvertir.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else
                        {
                            CajaAlerta.Mostrar(resultado.message);
                        }
                    }
                };

                req.Request();
            }
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Restricts the branch combo to the selected company, then moves focus to it once the
            // reload finishes.
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                cboSucursales.Foco(0);
            });
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads prospects for the selected company and branch. If that pair has no records,
            // the key is set to "1" and focus skips to the name. For example, the first prospect
            // of a new branch gets key 1.
            cboProspecto.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id ={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (ss, aa) =>
             {
                 if (cboProspecto.NumeroRegistros == 0)
                 {
                     cboProspecto.Text = "1";
                     txtNombre.Foco(1);
                 }
                 else
                     cboProspecto.Foco(1);
             });
        }
       
        #endregion

        #region Informacion Genrica

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Hands the editor the prospect's FechasyComentarios, or a fresh InformacionGenerica
            // when none exists, along with the toolbar and AdminP.
            txtInformacionGenerica.EntidadInformacionGenerica = ((Prospecto)LayoutRoot_Fuente.DataContext).FechasyComentarios;
            if (((Prospecto)LayoutRoot_Fuente.DataContext).FechasyComentarios == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = bb;
            txtInformacionGenerica.Ap = AdminP;
        }

        /// <summary>
        /// The sender is the edited InformacionGenerica, which replaces the prospect's value.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Prospecto)LayoutRoot_Fuente.DataContext).FechasyComentarios = (InformacionGenerica)sender;            
        }

        #endregion
        #region Direccion

        void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // A Direccion is created on the prospect before capture, so the editor always works on
            // an object the prospect already holds.
            if (((Prospecto)LayoutRoot_Fuente.DataContext).Direccion == null)
            {
                ((Prospecto)LayoutRoot_Fuente.DataContext).Direccion = new Direccion();
            }
            txtDomicilio.EntidadDireccion = ((Prospecto)LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = bb;
        }


        void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((Prospecto)LayoutRoot_Fuente.DataContext).Direccion = (Direccion)sender;
            // After a one-time 500 ms delay, focus returns to the toolbar.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                bb.Focus();
                bb.EnviarFoco();
            });
        }
        #endregion
        #region Masters

        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Focus goes back to the name field after the print popup closes.
            var popupImpresionProspector = new PopupImpresionoProspectos();

            popupImpresionProspector.Closed += new EventHandler((s, a) =>
            {
                txtNombre.Foco(1);
            });

            popupImpresionProspector.Show();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Branches for the default company are reloaded first. Only after that does AdminP
            // request an entity, whose result arrives through AdminP_ResultadoBusqueda.
            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmpresa, (ss, aa) =>
            {
                AdminP.ObtenerEntidad
                    (enumTipoBusquedaEntidad.PorClave, 0, "Clave", busy_prospecto, (s, a) =>
                    {
                    }, 0);
            });
            // The "create new record" message is built here but starts hidden.
            AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(190, 0, 0, 0), enumColorMensajeFoco.CrearNuevoRegistro);
            AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;
        }

        void bbPerfil_btnSalir_onClick(object sender, EventArgs e)
        {
            // Checked for null because no handler may be subscribed.
            if (CerrarPopup != null)
                CerrarPopup(LayoutRoot_Fuente.DataContext, new EventArgs());
            this.Close();
        }

        private void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Binding happens before anything else, since the other handlers read the prospect
            // through this DataContext.
            LayoutRoot_Fuente.DataContext = (Prospecto)AdminP.Entidad;

            var prospecto = ((Prospecto)AdminP.Entidad);

            int idEmpresa = _idEmpresa;
            int iSuc = _idSucursal;

            // Existing prospects use their own company and branch. A non-client is editable and
            // can be converted; a client is locked and shows its client key.
            if (prospecto.Id != 0)
            {
                idEmpresa = prospecto.Empresa.Id;
                iSuc = prospecto.Sucursal.Id;
               
                if (!prospecto.EsCliente)
                {
                    txtClaveCliente.Text = "No es Cliente";
                    imgConvertir.Visibility = System.Windows.Visibility.Visible;
                    BloquearDatos(false);
                }
                else
                {
                    txtClaveCliente.Text = "Cliente: " + prospecto.ClaveCliente.ToString();
                    imgConvertir.Visibility = System.Windows.Visibility.Collapsed;
                    BloquearDatos(true);
                }
            }
            else
            {
                imgConvertir.Visibility = System.Windows.Visibility.Collapsed;
            }


            // The branch is selected inside the reload callback, because the branch list must
            // first be filled for the chosen company.
            cboEmpresas.SelectedId = idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa, (ss, aa) =>
            {
                cboSucursales.SelectedId = iSuc;
            });

            // A new prospect is always editable, and a key of "0" is bumped to "1".
            if (((Prospecto)AdminP.Entidad).Id == 0)
            {
                BloquearDatos(false);
                txtClaveCliente.Text = "No es Cliente";

                if (cboProspecto.Text == "0")
                {
                    cboProspecto.Text = "1";
                }

            }
        }

        /// <summary>
        /// True makes the contact text fields read-only and disables chkActivo plus the address and
        /// generic-info editors; false reverses both.
        /// </summary>
        private void BloquearDatos(bool bloquear)
        {
            txtNombre.EsSoloLectura = txtRfc.EsSoloLectura = txtCargo.EsSoloLectura = txtDepartamento.EsSoloLectura = txtTelefono.EsSoloLectura = txtCorreo.EsSoloLectura = bloquear;
            chkActivo.IsEnabled = txtDomicilio.IsEnabled = txtInformacionGenerica.IsEnabled = !bloquear;
        }

        /// <summary>
        /// Configura el administrador 
        /// </summary>
        private void IniciaAdministrador()
        {
            AdminP.Busy = busy_prospecto;
            AdminP.TipoEntidad = typeof(Prospecto);
            AdminP.TipoEntidadLista = typeof(ListaProspecto);
            AdminP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            AdminP.PropiedadClave = "Clave";

            //Para realizar la búsqueda en popup.

            AdminP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => {SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "CRM - Prospectos", "");});
            //Cuando se obtiene resultado del servidor
            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            // AdminP finds these controls by name string, so renaming cboProspecto or txtNombre in
            // XAML requires updating these values.
            AdminP.ControlClave = "cboProspecto";
            AdminP.ControlFoco = "txtNombre";
            AdminP.ControlValidarDuplicado = "txtNombre";
        }

        #endregion
    }
}
