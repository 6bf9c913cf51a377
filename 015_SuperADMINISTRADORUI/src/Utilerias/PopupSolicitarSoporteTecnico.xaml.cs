/*
 * Lets a user send a support request from a popup. The popup holds the company, branch and user
 * ids given to its constructor. Accept checks that the message box has text. It then builds a
 * SoporteTecnico with those ids, the message and state id 1, and posts it as JSON with the company
 * and branch ids. The popup closes once the user dismisses the confirmation alert; Cancel closes
 * it at once.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class PopupSolicitarSoporteTecnico : Popup
    {
        /// <summary>
        /// Set only in the constructor; these ids fill both the request object and the extra
        /// request parameters.
        /// </summary>
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        private Int32 _idUsuario;

        public PopupSolicitarSoporteTecnico(Int32 idEmpresa, Int32 idSucursal, Int32 idUsuario)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idUsuario = idUsuario;

            // The handler runs on Loaded because focus and the parent lookup need the popup to be
            // in the visual tree.
            this.Loaded += delegate(object s, RoutedEventArgs a)
            {
                txtMensaje.Foco(0);

                // The containing Popup may not exist, so the help page is set only when one is
                // found.
                if (PopupBase != null)
                {
                    PopupBase.AyudaPagina = "Ayuda10-11-1Utilerias-SolicitarST.htm";
                }
            };

            btnCancelar.Boton_Click += delegate(object s, EventArgs a) { this.Close(); };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }
       
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Text made only of spaces is not empty, so it passes this check and is sent.
            if (String.IsNullOrEmpty(txtMensaje.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un mensaje.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno,
                  new EventHandler(delegate(object a, EventArgs s)
                  {
                      txtMensaje.Foco(0);
                  }), "");
            }
            else
            {
                // Only the Id of each related object is filled; the other fields are left unset in
                // the JSON.
                SoporteTecnico _soporte = new SoporteTecnico
                {
                    Empresa = new EmpresaDTO { Id = _idEmpresa },
                    Sucursal = new SucursalDTO { Id = _idSucursal },
                    UsuarioSolicita = new UsuarioDTO { Id = _idUsuario },
                    Reporte = txtMensaje.Text,
                    Estado = new EstadoSoporteTecnico { Id = 1 }
                };

                new AjaxRequest
                {
                    Uri = "Utilerias/GuardarSolicitudSoporteTecnico",
                    Params = new Dictionary<string, object>{
                            { "jsonSolicitud", JsonManager.ConvertObjectToJSON(_soporte) },
                            { "idEmp", _idEmpresa },
                            { "idSuc", _idSucursal }}

                    ,AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // The response is not inspected; any completed request shows the
                        // confirmation and then closes the popup.
                        CajaAlerta.Mostrar("Su reporte ha sido enviado.",
                            enumTipoAlerta.SoloMensaje, enumTipoSecuenciaBotones.Ninguno,
                            new EventHandler(delegate(object ss, EventArgs aa){ this.Close();}));
                    }

                }.Request();
            }
        }

        #region Propiedades
        /// <summary>
        /// Walks up from this control to the nearest ancestor of type Popup; the result can be
        /// null.
        /// </summary>
        private Popup PopupBase
        {
            get
            {
                Popup result = (Popup)AdministradorPersistencia.ObtenerPadre(typeof(Popup), this);
                return result;
            }
        }
        #endregion
    }
}
