/*
 * Asks another user to approve a sensitive sales action. On construction it requests the users who
 * may approve for the current user, from a Ventas action chosen by the authorization kind, and
 * fills the combo with them. Aceptar checks that an approver and a password were entered, then
 * posts them with the client id and kind to a password check. Each way the popup closes raises
 * CerroVentana with an object array as sender, whose first element says whether approval was
 * granted. If the current user is among the approvers, the popup closes approved without asking
 * for a password.
 */
using VelleLio.Silverlight.Base;
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupAutorizacionesCredito : Popup
    {
        /// <summary>
        /// Listeners read the result from the sender, an object array that starts with a bool for
        /// approved and the approving user id, which is 0 when not approved.
        /// </summary>
        public event EventHandler CerroVentana;
        int _idUsuarioActual;
        int _idCliente;
        enumTipoAutorizacionVentana _tipo;

        /// <summary>
        /// idCliente and tipo are only forwarded to the server, and tipo also picks the action that
        /// lists approvers. The approver request starts here, so the combo is filled asynchronously
        /// after construction.
        /// </summary>
        public PopupAutorizacionesCredito(int idUsuarioActual, int idCliente = 0, enumTipoAutorizacionVentana tipo = enumTipoAutorizacionVentana.Credito)
        {
            InitializeComponent();

            this._idUsuarioActual = idUsuarioActual;
            this._idCliente = idCliente;
            this._tipo = tipo;

            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            this.ObtenerUsuariosAutorizanCredito();
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // SelectedId 0 means no approver was chosen; the password reaches the server only
            // after both checks pass.
            if (this.cboUsuario.SelectedId.Equals(0))
                CajaAlerta.Mostrar("Debe de indicar el Usuario que autoriza", enumTipoAlerta.Informacion);
            else if (String.IsNullOrEmpty(this.txtContrasena.Text)) 
                 CajaAlerta.Mostrar("Debe de indicar la contraseña", enumTipoAlerta.Informacion); 
            else
                 this.ValidarContrasenaUsuario(this.cboUsuario.SelectedId, this.txtContrasena.Text);
        }
        
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Cancel reports [false, 0], the same shape as the no-approvers case.
            this.Close();
            if (CerroVentana != null)
                CerroVentana(new object[] { false, 0 }, new EventArgs());               
        }

        public void ObtenerUsuariosAutorizanCredito() 
        {
            // busy stays on until the response arrives; the response handler clears it first.
            this.busy.IsBusy = true;

            AjaxRequest webService = new AjaxRequest();
            webService.Uri = "Ventas/" + this.MetodoController;
            webService.Params = new Dictionary<string, object>()
            {
                { "idUsuario", this._idUsuarioActual }
            };

            webService.AjaxResponse = (s, a) =>
            {
                this.busy.IsBusy = false;
                ListaConsultaGenerica result = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                this.cboUsuario.ItemsSource = result;
                // With no approvers the user can only acknowledge the notice, and doing so closes
                // the popup as not approved.
                if (result.Count == 0) 
                    CajaAlerta.Mostrar("El usuario actual no tiene asignados los usuarios que autorizan, verifique.", 
                                        enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (Ss, aa) => 
                                            {
                                                this.Close();
                                                if (CerroVentana != null)
                                                    CerroVentana(new object[] { false, 0 }, new EventArgs());   
                                            });
                else
                {
                    // When the current user is one of the approvers, the popup closes at once with
                    // [true, current user id] and no password is asked; break stops at the first
                    // match so the event is raised once.
                    foreach (ConsultaGenerica item in result)
                    {
                        if (item.Id == this._idUsuarioActual)
                        {
                            this.Close();
                            if (CerroVentana != null)
                                CerroVentana(new object[] { true, this._idUsuarioActual }, new EventArgs());   
                            
                            break;
                        }
                    }
                }
                this.cboUsuario.Foco(0);
            };

            webService.Request();
        }

        /// <summary>
        /// Maps the authorization kind to the Ventas action name. Any other kind yields an empty
        /// string, leaving the Uri as just "Ventas/". Assigned values are ignored by the setter.
        /// </summary>
        public string MetodoController
        {
            get
            {
                string MetodoController = "";

                switch (this._tipo)
                {
                    case enumTipoAutorizacionVentana.Credito:
                        MetodoController = "ObtenerUsuariosAutorizanCredito";
                        break;
                    case enumTipoAutorizacionVentana.Cancelacion:
                        MetodoController = "ObtenerUsuariosAutorizanCancelar";
                        break;
                    case enumTipoAutorizacionVentana.Eliminar:
                        MetodoController = "ObtenerUsuariosAutorizanEliminar";
                        break;
                    case enumTipoAutorizacionVentana.Costos:
                        MetodoController = "ObtenerUsuariosAutorizanCostos";
                        break;
                    case enumTipoAutorizacionVentana.Precios:
                        MetodoController = "ObtenerUsuariosAutorizanPrecios";
                        break;                    
                }

                return MetodoController;
            }
            set
            {
            }
        }

        public void ValidarContrasenaUsuario(int idUsuario, string contrasena)
        {
            this.busy.IsBusy = true;

            AjaxRequest webService = new AjaxRequest();
            // The password check goes to the same CuentasPorCobrar action for every kind; tipo is
            // sent as its integer value.
            webService.Uri = "CuentasPorCobrar/ValidarContrasenaUsuarioCreditoVentas";
            webService.Params = new Dictionary<string, object>()
            {
                { "idusuario", idUsuario },
                { "contrasena", contrasena },
                {"idCliente",this._idCliente},
                {"tipo", (int)this._tipo}
            };

            webService.AjaxResponse = (s, a) =>
            {
                this.busy.IsBusy = false;
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // On failure the popup stays open and focus returns to the password box once the
                // alert is dismissed, so the user can retry.
                if (!result.success)                
                    CajaAlerta.Mostrar("Contraseña incorrecta, verifique.",
                                        enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (Ss, aa) => this.txtContrasena.Foco(10));                
                else
                {
                    this.Close();
                    // Success sends four elements: true, the chosen approver id, the server's
                    // message and the approver's Nombre taken from the combo's selected item.
                    if (CerroVentana != null)
                        CerroVentana(new object[] { true, this.cboUsuario.SelectedId, result.message, this.cboUsuario.SelectedItem.Nombre }, new EventArgs());
                }
                
            };

            webService.Request();
        }
    }
}
