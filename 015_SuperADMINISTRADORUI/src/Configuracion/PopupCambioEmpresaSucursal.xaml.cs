/*
 * Lets the user pick a company, then one of its branches, and switches the session to that pair.
 * On load, after a 500 delay handed to Tools.TimerUnaSolaVez, the company combo reloads. With
 * exactly one company, that company is selected and its branches are fetched. Otherwise the first
 * company's Id goes onto the bound Empresa and the combo takes focus. Choosing a company reloads
 * the branch combo filtered by it. Proceeding, by button or Ctrl+C, checks both selections and
 * asks the server whether the company's access key is valid. Only then does it post the change,
 * update the Principal's connection data, close the popup and refresh the user data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Xml.Serialization;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.MonthPicker;
using VelleLio.SuperCALCULADORA.UI;
using SuperADMINISTRADOR.UI.Controles;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ModuloCALCULADORA;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupCambioEmpresaSucursal : Popup
    {
        /// <summary>
        /// Optional main screen; when it is null the server-side change still runs, but no local
        /// connection data is updated or reloaded.
        /// </summary>
        Principal _principal;

        /// <summary>
        /// The root visual is cast with as, so a root of another type passes null to the base
        /// Popup.
        /// </summary>
        public PopupCambioEmpresaSucursal(Principal p = null) : base((Application.Current.RootVisual as UserControlContainer))
        {
            InitializeComponent();
            _principal = p;


            this.Loaded+=PopupCambioEmpresaSucursal_Loaded;
            this.KeyDown += PopupCambioEmpresaSucursal_KeyDown;
            // The custom Tecla_Rapida event is routed to the same handler, so the Ctrl+C shortcut
            // works through either source.
            this.Tecla_Rapida += PopupCambioEmpresaSucursal_KeyDown;
        }

        private void PopupCambioEmpresaSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.C:
                    // Equality, not a flag test: Ctrl+Shift+C does not match, only Control alone.
                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        e.Handled = true;
                        FuncionProceder();
                    }
                    break;
            }
        }

        void PopupCambioEmpresaSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            // A fresh Empresa is the binding target; the multi-company branch below writes its Id.
            LayoutRoot_Fuente.DataContext = new Empresa();

            Tools.TimerUnaSolaVez(500, (ss, aa) =>
            {
                cboEmpresas.Recargar("", (s, a) =>
                {
                    if (cboEmpresas.ItemsSource != null)
                    {
                        // ItemsSource is only known as an enumerable, so Count is read by
                        // reflection; a source without a Count property makes GetProperty return
                        // null and this line throws.
                        int cuenta = (int)cboEmpresas.ItemsSource.GetType().GetProperty("Count").GetValue(cboEmpresas.ItemsSource, null);
                        // For example, a count of 1 selects that company at once, and a count of 3
                        // only preselects the first company's Id and focuses the combo; 0 does
                        // nothing.
                        if (cuenta == 1)
                        {
                            // Setting SelectedId alone does not run the selection handler here, so
                            // the branch lookup is started explicitly.
                            cboEmpresas.SelectedId = cboEmpresas.ItemsSource.Cast<ConsultaGenerica>().First().Id;
                            BuscarSucursalesxEmpresa();
                        }
                        else if (cuenta > 0)
                        {
                            var arrEmpresas = cboEmpresas.ItemsSource.Cast<object>();
                            var uno = arrEmpresas.First();
                            ((Empresa)LayoutRoot_Fuente.DataContext).Id = (int)uno.GetType().GetProperty("Id").GetValue(uno, null);
                            cboEmpresas.Foco(700);
                        }
                    }

                }, null);
            });
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarSucursalesxEmpresa();
        }

        void BuscarSucursalesxEmpresa()
        {
            // With no company selected nothing happens and the busy indicator is left untouched.
            if (cboEmpresas.SelectedItem != null)
            {
                busy_principal_cambio_empresa_sucursal.IsBusy = true;
                ObtenerSucursalesPorEmpresaCredenciales(((ConsultaGenerica)cboEmpresas.SelectedItem).Id);
            }
        }

        void ObtenerSucursalesPorEmpresaCredenciales(int idEmpresa)
        {
            // For company 7 the filter is "entidad.Empresa.id=7"; the busy indicator is passed so
            // the reload can clear it.
            cboSucursales.Recargar("entidad.Empresa.id=" + idEmpresa, (s, a) =>
            {
                // Once the branches load, focus moves from the company combo to the branch combo.
                cboEmpresas.EnviarSiguiente(cboSucursales);
            }, busy_principal_cambio_empresa_sucursal);
        }

        public void ValidarClaveAcceso(int idEmp, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Config/ValidarClaveAccesoPorEmpresa", Params = new Dictionary<string, object>() {
                    { "idEmpresa", idEmp}},
                AjaxResponse = (s, a) =>
                {
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The validity flag is passed as the sender argument, not in the EventArgs, so
                    // callers must cast sender to bool.
                    callback(r.success, new EventArgs());
                }
            }.Request(busy_principal_cambio_empresa_sucursal);
        }

        void CambiarEmrpesaSucursal()
        {
            try
            {
                // A SelectedId of 0 counts as no selection; each check refocuses its combo after
                // the alert.
                if (cboEmpresas.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboEmpresas.Foco(100); });
                    return;
                }
                if (cboSucursales.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboSucursales.Foco(100); });
                    return;
                }
                // The Ids actually sent are read from the selected items, not from SelectedId.
                int idEmpresa = ((ConsultaGenerica)cboEmpresas.SelectedItem).Id;
                int idSucursal = ((ConsultaGenerica)cboSucursales.SelectedItem).Id;

                ValidarClaveAcceso(idEmpresa, (sen, arg) =>
                {
                    if ((bool)sen)
                    {
                        // Disabled only after the key is validated, just before the change request
                        // is sent.
                        btnProceder.IsEnabled = false;
                        new AjaxRequest()
                        {
                            Uri = "Configuracion/CambioSucursaloEmpresa",
                            Params = new Dictionary<string, object>() {
                                { "idEmpresa", idEmpresa},
                                { "idSucursal", idSucursal},
                                { "AppComputerID", AppComputerGUID.getAppComputerID()}},
                            AjaxResponse = (s, a) =>
                            {
                                ServerResult r = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                                if (r.success)
                                {
                                    // Connection data is updated before Close and the reload
                                    // below, so CargarDatosUsuario and EsEmpresaDemo see the new
                                    // company and branch.
                                    if (_principal != null)
                                    {
                                        _principal._datosConexion.idEmpresa = idEmpresa;
                                        _principal._datosConexion.idSucursal = idSucursal;
                                    }
                                    this.Close();
                                    if (_principal != null)
                                    {
                                        _principal.CargarDatosUsuario();
                                        _principal.EsEmpresaDemo();
                                    }
                                }
                                else
                                {
                                    // A failed change raises the server's message from inside the
                                    // response callback.
                                    throw new Exception(r.message);
                                }
                            }
                        }.Request();
                    }
                    else
                    {
                        // On an invalid key, the alert's accept closes this popup and opens the
                        // Empresas screen. That screen is reached through the main screen found as
                        // the first child of the root grid, not through _principal.
                        CajaAlerta.Mostrar("Favor de verificar que los datos de la hoja de Documento de Clave de Acceso SuperADMINISTRADOR coincidan con los instalados y recapture la Clave de Acceso.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                        {
                            this.Close();
                            Principal c = (Principal)((Grid)(Application.Current.RootVisual as UserControlContainer).Content).Children[0];
                            c.AbrirPantalla("Empresas");
                        });
                    }
                });
            }
            catch (Exception exc)
            {
                // Catches exceptions thrown while the checks run and the validation request is set
                // up.
                CajaAlerta.Mostrar(exc.Message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, null, "");
            }
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            FuncionProceder();
        }

        void FuncionProceder()
        {
            CambiarEmrpesaSucursal();
        }
    }
}
