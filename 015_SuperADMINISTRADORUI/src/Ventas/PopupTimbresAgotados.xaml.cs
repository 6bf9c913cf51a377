/*
 * Lets the user choose a PAC from a server-provided list, enter a username and password, and ask
 * the server to switch the PAC for one company, branch, receipt type and series. The PAC list is
 * fetched into the combo box when the popup loads. Aceptar validates the inputs, then sends the
 * change. If the server reports success, the popup closes. Otherwise it shows the server's message
 * and stays open. Every close, including Cancelar, raises CerroVentana with a boolean sender
 * telling whether the change succeeded.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Ventas 
{
    public partial class PopupTimbresAgotados : VelleLio.Silverlight.Controls.Popup 
    {
        private int _idEmp;
        private int _idSuc;
        private int _idTipoComp;
        private string _serie;
        /// <summary>
        /// Becomes true only after the server reports success, so Cancelar or any other close
        /// reports false.
        /// </summary>
        private bool _esAceptar;

        public event EventHandler CerroVentana;

        public PopupTimbresAgotados(int idEmp, int idSuc, int idTipoComp, string serie) 
        {
            InitializeComponent();
            _idEmp = idEmp;
            _idSuc = idSuc;
            _idTipoComp = idTipoComp;
            _serie = serie;

            this.Loaded += (s, a) => { ObtenerPACS(); };
            btnCancelar.Boton_Click += (s, a) => { base.Close(); };
            btnAceptar.Boton_Click += (s, a) => { CambiarPAC(); };
            // The sender is the boxed accept flag, not the popup.
            this.Closed += (s, a) => { CerroVentana(_esAceptar, new EventArgs()); };
        }

        private void ObtenerPACS() 
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/ObtenerPacsSL";
            request.AjaxResponse += (s, a) => 
            {
                cboPAC.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                cboPAC.Foco();
            };
            request.Request();
        }

        private void CambiarPAC() 
        {
            // The checks run in order (PAC, then user, then password), and only the first missing
            // value is reported. A SelectedId of 0 is taken to mean no PAC was chosen, and nothing
            // is sent until all three are filled in.
            if (cboPAC.SelectedId == 0)
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar un PAC.", enumTipoAlerta.Alerta);
            else if (string.IsNullOrEmpty(txtUsuarioPAC.Text))
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar un usuario.", enumTipoAlerta.Alerta);
            else if (string.IsNullOrEmpty(txtContraseñaPAC.Text))
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una contraseña.", enumTipoAlerta.Alerta);
            else 
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Ventas/CambiarPACSerie";
                request.Params = new Dictionary<string, object>();
                request.Params.Add("idEmp", _idEmp);
                request.Params.Add("idSuc", _idSuc);
                request.Params.Add("idTipoComp", _idTipoComp);
                request.Params.Add("serie", _serie);
                request.Params.Add("pac", cboPAC.SelectedId);
                request.Params.Add("usuario", txtUsuarioPAC.Text);
                request.Params.Add("contrasena", txtContraseñaPAC.Text);
                request.AjaxResponse += (s, a) => 
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // On failure the popup stays open with its inputs intact, so the user can
                    // correct them and press Aceptar again.
                    if (result.success) 
                    {
                        _esAceptar = true;
                        base.Close();
                    }
                    else
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);
                };
                request.Request();
            }
        }
    }
}
