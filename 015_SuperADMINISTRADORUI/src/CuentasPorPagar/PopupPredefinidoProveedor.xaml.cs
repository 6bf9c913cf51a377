/*
 * Edits a supplier's default settings for one company and branch pair through a popup bound to a
 * PredefinidoProveedor. After the popup's request manager raises FormComplete, a single available
 * company is selected automatically and its branches are reloaded. A single branch is then
 * selected as well, and its configuration is fetched. Otherwise focus goes to the combo the user
 * must fill. Choosing a company reloads branches, choosing a branch loads that pair's defaults,
 * and choosing a third-party type narrows the operation types. Accepting posts the bound object's
 * fields together with the selected company and branch.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupPredefinidoProveedor
    {

        public PopupPredefinidoProveedor()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupPredefinidoCliente_Loaded);
            // This handler is attached in the constructor, while the other event wiring waits for
            // Loaded.
            cboTipoTercero.ElementoSeleccionado += new EventHandler(cboTipoTercero_ElementoSeleccionado);
        }

        void PopupPredefinidoCliente_Loaded(object sender, RoutedEventArgs e)
        {

            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            this.btnCancelar.Boton_Click += (s, a) => { this.Close(); }; 

            // Moving forward from the operation type skips straight to the accept button.
            this.cboTipoOperacion.OnControlAdelante += (s,a) => this.btnAceptar.Foco(1); 

            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            this.cboSucursales.ElementoSeleccionado += (s, a) => {
                this.ObtenerConfiguracion(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
            };

            this.cboEmpresas.ElementoSeleccionado += (s,a) => {

                // The callback runs after the branch list finishes reloading, so ItemsSource
                // already holds the new company's branches.
                this.RecargarSucursales((_s, _a) => { 

                    ListaConsultaGenerica sucs = (ListaConsultaGenerica)this.cboSucursales.ItemsSource;

                    // With exactly one branch it is selected and its defaults are loaded. With
                    // zero or several branches the choice is left to the user.
                    if (sucs.Count == 1)
                    {
                        this.cboSucursales.SelectedId = sucs[0].Id;
                        this.ObtenerConfiguracion(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
                    }
                    else
                        this.cboSucursales.Foco(100);

                });
            };

        }

        void cboTipoTercero_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.RecargarTipoOperacion(this.cboTipoTercero.SelectedId);
        }

        private void RecargarTipoOperacion(int tipoTercero)
        {
            string filtro = string.Empty;

                // Each third-party type maps to a filter on Clave; for example, type 2 yields
                // "Clave = 3  or Clave = 85". Types outside 1 to 5 match no case and leave filtro
                // as initialized.
                switch (tipoTercero)
                {
                    case 1:
                        filtro = "Clave = 3  or Clave = 6 or Clave = 85";
                        break;
                    case 2:
                        filtro = "Clave = 3  or Clave = 85";
                        break;
                    case 3:
                        filtro = "Clave = 13  or (Clave >= 14 and Clave <= 18 ) ";
                        break;
                    case 4:
                        filtro = "Clave = 19 or Clave = 11 or Clave = 3 or Clave = 6 or Clave = 86 or Clave = 85";
                        break;
                    case 5:
                        filtro = "Clave = 3 or Clave = 6 or Clave = 29 or Clave = 85 ";
                        break;
                }

                this.cboTipoOperacion.Recargar(filtro, (s,a) => { }, null, "0");

        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.busy_config.IsBusy = true;

            // Field values come from the object bound by ObtenerConfiguracion. Company and branch
            // are read from the combos instead of from the object.
            PredefinidoProveedor predefinido = (PredefinidoProveedor)this.LayoutRoot_Fuente.DataContext;


            new AjaxRequest
            {
                Uri = "CuentasPorPagar/GuardarConfiguracionesPredefinidoProveedor",
                Params = new Dictionary<string, object>
                {
                    { "id",predefinido.Id},
                    { "idEmpresa",this.cboEmpresas.SelectedId},
                    { "idSucursal",this.cboSucursales.SelectedId},
                    { "IdTipo",predefinido.IdTipo},
                    { "TiposOpTerceros",predefinido.TiposOpTerceros},
                    { "Operacion",predefinido.Operacion},
                    { "ClaseProveedor",predefinido.ClaseProveedor},
                    { "TipoProveedor",predefinido.TipoProveedor},
                    { "Moneda",predefinido.Moneda},
                    { "FormaPago",predefinido.FormaPago},
                    { "MetodoPago",predefinido.MetodoPago},
                    { "TotalReporte",predefinido.TotalReporte},
                    { "TipoEntregaProveedor",predefinido.TipoEntregaProveedor},
                    { "ConductoEntrega",predefinido.ConductoEntrega},
                    { "Rfc",predefinido.Rfc}
                },
                AjaxResponse = (s, a) =>
                {
                    // The popup closes without inspecting the server's response.
                    this.Close();
                }
            }.Request();
        }


        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ListaConsultaGenerica empresas = (ListaConsultaGenerica)this.cboEmpresas.ItemsSource;

            // This logic mirrors the company-selection handler in Loaded, so one company and one
            // branch lead straight to loading the configuration without user input.
            if (empresas.Count == 1)
            {
                this.cboEmpresas.SelectedId = empresas[0].Id;

                Action<object, EventArgs> selEmpresa = (s,a) => {

                    ListaConsultaGenerica sucs = (ListaConsultaGenerica)this.cboSucursales.ItemsSource;

                    if (sucs.Count == 1)
                    {
                        this.cboSucursales.SelectedId = sucs[0].Id;
                        this.ObtenerConfiguracion(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
                    }
                    else
                        this.cboSucursales.Foco(100);
                
                };

                // The lambda is wrapped in an EventHandler because RecargarSucursales takes that
                // delegate type as its completion callback.
                this.RecargarSucursales(new EventHandler(selEmpresa));
            }
            else
                this.cboEmpresas.Foco(100);
        }

        private void RecargarSucursales(EventHandler cb)
        {
            // The branch filter is built by concatenating the company id. For example, company 4
            // gives "entidad.Empresa.Id = 4". The callback runs once the reload finishes.
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, cb,null,"0");
        }

        private void ObtenerConfiguracion(int idEmpresa, int idSucursal)
        {
            this.busy_config.IsBusy = true;

            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerConfiguracionesPredefinidoProveedor",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa",idEmpresa},
                    { "idSucursal",idSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    this.busy_config.IsBusy = false;
                    PredefinidoProveedor predefinido = null;

                        // An empty result means no defaults are saved for this pair. A new object
                        // is seeded with the currently selected company and branch ids so that
                        // saving creates a record for them.
                        if (string.IsNullOrEmpty(a.Result))
                        {
                            predefinido = new PredefinidoProveedor
                            {
                                IdEmpresa = this.cboEmpresas.SelectedId,
                                IdSucursal = this.cboSucursales.SelectedId
                            };
                        }
                        else
                        {
                            predefinido = (PredefinidoProveedor)JsonManager.ConvertJsonToObject(typeof(PredefinidoProveedor), a.Result);
                        }

                        this.LayoutRoot_Fuente.DataContext = predefinido;

                        // Focus moves to the first editable field once the configuration is bound.
                        this.cboTipoProveedorTipo.Foco();
                }
            }.Request();
        }
    }
}
