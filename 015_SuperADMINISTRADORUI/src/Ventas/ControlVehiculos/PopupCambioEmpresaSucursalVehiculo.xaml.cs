/*
 * Moves a vehicle, identified by its id and current key, to another company and branch. The
 * constructor only stores the current ids and wires the events. When PopupBase.RequestManager
 * raises FormComplete, the company combo is set to the current company and the branch list is
 * reloaded for it, and the current branch is selected once that reload finishes. After that, each
 * change of company reloads the branches. Proceder checks that both ids are set, then posts the
 * change and closes on success.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupCambioEmpresaSucursalVehiculo : Popup
    {
        #region CONSTRUCTOR

        int _idEmpresaActual;
        int _idSucursalActual;
        int _idVehiculo;
        int _claveActual;
        public PopupCambioEmpresaSucursalVehiculo(int idVehiculo, int claveActual, int idEmpresaActual, int idSucusalActual)
        {
            InitializeComponent();

            _idVehiculo = idVehiculo;
            _claveActual = claveActual;
            _idEmpresaActual = idEmpresaActual;
            _idSucursalActual = idSucusalActual;

            // The current company and branch are preselected only after FormComplete, not here in
            // the constructor.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            btnCancelar.Boton_Click += delegate { this.Close(); };
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
        }

        #endregion

        #region METODOS

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The filter is built from the selected id. Company 3, for example, gives
            // "entidad.Empresa.Id = 3". No callback is passed, so no branch is preselected after a
            // user-driven change.
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, null, null, "0");
        }

        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // A SelectedId of 0 means nothing is chosen. The company is checked before the branch,
            // and the first failure stops the method.
            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.Alerta);
                return;
            }
            if (cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Sucursal.", enumTipoAlerta.Alerta);
                return;
            }

            // The button stays disabled while the request is pending. It is re-enabled only on
            // failure, since on success the popup closes.
            btnProceder.IsEnabled = false;
            var request = new AjaxRequest
            {
                Uri = "Vehiculos/CambiarVehiculoEmpresaSucursal",
                Params = new Dictionary<string, object>()
                {
                    {"idVehiculo", _idVehiculo},
                    {"claveActual", _claveActual},
                    {"idEmpresaDestino", cboEmpresas.SelectedId},
                    {"idSucusalDestino", cboSucursales.SelectedId}
                },
                AjaxResponse = (sender2, e2) =>
                {
                    // The JSON response is read as a ServerResult, and only its success flag
                    // decides between closing and alerting.
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), e2.Result);
                    if (result.success)
                    {
                        this.Close();
                    }
                    else {
                        btnProceder.IsEnabled = true;
                        CajaAlerta.Mostrar("No se pudo cambiar de Empresa/Sucursal.", enumTipoAlerta.Alerta);
                    }
                }
            };
            request.Request((BusyIndicator)null, (RequestManager)null);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = _idEmpresaActual;
            // The branch is selected inside the reload callback, because setting it before the new
            // list arrives would target the old items.
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (s, a) =>
            {
                cboSucursales.SelectedId = _idSucursalActual;
                cboSucursales.Foco(50);
            }, null, "0");
        }

        #endregion
    }
}
