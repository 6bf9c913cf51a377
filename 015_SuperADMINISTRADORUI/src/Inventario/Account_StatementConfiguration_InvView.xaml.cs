/*
 * Popup for editing two inventory account-statement settings for one company and branch: an HTML
 * template in txtEditor and a text value in txtAnombreDe. Once loaded, it wires the accept and
 * cancel buttons and asks the server for the saved configuration list, filling both controls from
 * the entries it recognises. Accept sends both values back as a JSON list and closes the popup
 * when the reply arrives. Cancel closes without sending anything.
 */
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Windows;
using System;
using System.Collections.Generic;
using System.Net;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupConfiguraciónEstadodeCuentaInventarios : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Company and branch ids from the constructor; they scope the fetch and are stamped on
        /// every saved entry and request.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        public PopupConfiguraciónEstadodeCuentaInventarios(int idEmpresa, int idSucursal)
        {
            // Required to initialize variables
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            // Button wiring and the initial fetch run only once the Loaded event fires, not in the
            // constructor.
            this.Loaded += new RoutedEventHandler(PopupConfiguracionEstadoCuenta_Loaded); 
        }

        void PopupConfiguracionEstadoCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            btnAceptar.Boton_Click += (s, a) =>
            {
                GrabarConfiguracion();
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            ObtenerConfiguracionPorEmpresaSucursal();
        }

        /// <summary>
        /// Both entries carry the same company and branch, and the ids are also sent as separate
        /// request parameters beside the serialized list.
        /// </summary>
        private void GrabarConfiguracion()
        {
            busy_conf_estado_cuenta.IsBusy = true;
            ListaConfiguracionGlobal lstConfiguracionGlobal = new ListaConfiguracionGlobal();
            
            lstConfiguracionGlobal.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosEstadoCuentaInvHTML", 
                Valor = txtEditor.HTML,
                Empresa = new EmpresaDTO() { Id = _idEmpresa },
                Sucursal = new SucursalDTO() { Id = _idSucursal }
            });

            lstConfiguracionGlobal.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosEstadoCuentaANombreDeInv", 
                Valor = txtAnombreDe.Text,
                Empresa = new EmpresaDTO() { Id = _idEmpresa },
                Sucursal = new SucursalDTO() { Id = _idSucursal }
            });

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/GuardarDiversosSL";
            request.Params = new Dictionary<string, object>();
            request.Params["diversos"] = JsonManager.ConvertObjectToJSON(lstConfiguracionGlobal);
            request.Params["bGuardarEmpresaSucursal"] = true;
            request.Params["idEmp"] = _idEmpresa;
            request.Params["idSuc"] = _idSucursal;
            // The popup closes on any completed response; the reply body in a.Result is not read.
            request.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                this.Close();

            });
            request.Request();
        }

        /// <summary>
        /// Fetches every global configuration entry for the company and branch and copies only the
        /// matching ones into the editor and text box.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_conf_estado_cuenta.IsBusy = true;

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            request.Params = new Dictionary<string, object>();
            request.Params["idEmp"] = _idEmpresa;
            request.Params["idSuc"] = _idSucursal;

            request.AjaxResponse = (s, a) =>
            {
                ListaConfiguracionGlobal lstConfiguracionGlobal = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                // Entries with other field names are ignored; if a name appears twice, the later
                // entry overwrites the earlier one.
                foreach (ConfiguracionGlobal configuracionGlobal in lstConfiguracionGlobal)
                {
                    if (configuracionGlobal.Campo == "DiversosEstadoCuentaHTMLInv")
                    {
                        txtEditor.HTML = configuracionGlobal.Valor;
                    }

                    if (configuracionGlobal.Campo == "DiversosEstadoCuentaANombreDeInv")
                    {
                        txtAnombreDe.Text = configuracionGlobal.Valor;
                    }
                }
            
                // The busy indicator clears only here, after the list has been applied.
                busy_conf_estado_cuenta.IsBusy = false;
                btnAceptar.Foco(250);
            };
            request.Request();

        }
    }
}
