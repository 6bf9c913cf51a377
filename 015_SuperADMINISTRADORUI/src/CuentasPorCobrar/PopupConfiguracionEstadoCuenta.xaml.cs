/*
 * A popup that loads and saves two configuration values for one company and branch: the XAML body
 * held in txtEditor and the text in txtAnombreDe. The screen type given to the constructor decides
 * which pair of Campo keys is read and written, out of six pairs. When Loaded fires, the popup
 * wires the accept and cancel buttons and requests the configuration list for the company and
 * branch. The response fills both controls from the matching keys. Accepting builds a two-entry
 * list, serializes it to JSON and posts it, and the popup closes once that save request answers.
 */
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionEstadoCuenta : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Selects the key pair used by both the load and the save. A value outside the six handled
        /// branches fills nothing on load and posts an empty list on save.
        /// </summary>
        private enumTipoPantalla _tipo;
        /// <summary>
        /// Sent with both requests and stamped on each saved entry, except in the SaldoCXC branch.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// When the caller omits tipo, the popup works on the CXC keys.
        /// </summary>
        public PopupConfiguracionEstadoCuenta(int idEmpresa, int idSucursal, enumTipoPantalla tipo = enumTipoPantalla.CXC)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            _tipo = tipo;
            // Button wiring and the initial fetch run on Loaded, not in the constructor.
            this.Loaded += new System.Windows.RoutedEventHandler(PopupConfiguracionEstadoCuenta_Loaded);
        }
        private void PopupConfiguracionEstadoCuenta_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The popup does not close here; GrabarConfiguracion closes it only when the save
            // response arrives.
            btnAceptar.Boton_Click += (s, a) => GrabarConfiguracion();
            // Cancel closes at once and sends nothing, so edits in the controls are discarded.
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            ObtenerConfiguracionPorEmpresaSucursal();
        }

        /// <summary>
        /// Returns true only for CXC; the other five screen types give false.
        /// </summary>
        private bool EsCXC()
        {
            if (_tipo.Equals(enumTipoPantalla.CXC))
                return true;

            return false;
        }
        private void GrabarConfiguracion()
        {
            // Not reset to false in this method, because the popup closes when the response comes
            // back.
            busy_conf_estado_cuenta.IsBusy = true;

            // Every branch adds exactly two entries: the *HTML key takes the editor's XAML and the
            // *ANombreDe key takes the txtAnombreDe text.
            ListaConfiguracionGlobal configuraciones = new ListaConfiguracionGlobal();

            if (_tipo.Equals(enumTipoPantalla.CXC))
            {
                // Keys for CXC, the default type. The same two keys are matched again when
                // loading, so a rename must change both places.
                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosEstadoCuentaHTML",
                    Valor = txtEditor.ObtenerXAML(),
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });

                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosEstadoCuentaANombreDe",
                    Valor = txtAnombreDe.Text,
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });
            }
            else if (_tipo.Equals(enumTipoPantalla.CXP))
            {
                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosEstadoCuentaCXPHTML",
                    Valor = txtEditor.ObtenerXAML(),
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });

                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosEstadoCuentaCXPANombreDe",
                    Valor = txtAnombreDe.Text,
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });
            }
            else if (_tipo.Equals(enumTipoPantalla.CircularCXC))
            {
                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosCircularCXCHTML",
                    Valor = txtEditor.ObtenerXAML(),
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });

                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosCircularCXCANombreDe",
                    Valor = txtAnombreDe.Text,
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });
            }
            else if (_tipo.Equals(enumTipoPantalla.CircularCXP))
            {
                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosCircularCXPHTML",
                    Valor = txtEditor.ObtenerXAML(),
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });

                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosCircularCXPANombreDe",
                    Valor = txtAnombreDe.Text,
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });
            }
            else if (_tipo.Equals(enumTipoPantalla.SaldoCXC))
            {
                // For SaldoCXC, both entries carry company and branch Id 1 instead of _idEmpresa
                // and _idSucursal. The request parameters below still carry the fields' ids.
                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosSaldoCXCHTML",
                    Valor = txtEditor.ObtenerXAML(),
                    Empresa = new EmpresaDTO() { Id = 1 },
                    Sucursal = new SucursalDTO() { Id = 1 }
                });

                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosSaldoCXCANombreDe",
                    Valor = txtAnombreDe.Text,
                    Empresa = new EmpresaDTO() { Id = 1 },
                    Sucursal = new SucursalDTO() { Id = 1 }
                });
            }
            else if (_tipo.Equals(enumTipoPantalla.SaldoCXP))
            {
                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosSaldoCXPHTML",
                    Valor = txtEditor.ObtenerXAML(),
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });

                configuraciones.Add(new ConfiguracionGlobal
                {
                    Campo = "DiversosSaldoCXPANombreDe",
                    Valor = txtAnombreDe.Text,
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal }
                });
            }


            // The payload is the list as JSON, passed through Tools.ReemplazarCaracteres before
            // sending. It also carries bGuardarEmpresaSucursal set to true and the popup's company
            // and branch ids.
            var ajax = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object>()
                {
                    {"diversos", Tools.ReemplazarCaracteres(JsonManager.ConvertObjectToJSON(configuraciones))},
                    {"bGuardarEmpresaSucursal", true},
                    {"idEmp", _idEmpresa},
                    {"idSuc", _idSucursal}
                }
            };
            // Subscribed before Request is called. The handler closes the popup whatever the
            // response contains.
            ajax.AjaxResponse += (s, a) => { this.Close(); };

            ajax.Request();
        }

        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            // Stays on until the loop in the response handler has finished filling the controls.
            busy_conf_estado_cuenta.IsBusy = true;
            new AjaxRequest
            {
                // Fetches every configuration entry for the company and branch. The handler below
                // keeps only the two keys for the current type.
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>()
                {
                    {"idEmp", _idEmpresa},
                    {"idSuc", _idSucursal}
                },
                AjaxResponse = (s, a) =>
                    {
                        // a.Result is the JSON body of the response, converted back into the same
                        // list type that the save sends.
                        ListaConfiguracionGlobal configuraciones = (ListaConfiguracionGlobal) VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                        // Each item is checked against the current type's two keys. If a key
                        // appears twice, the later item wins; if a key is absent, its control
                        // keeps whatever it held before.
                        foreach (ConfiguracionGlobal item in configuraciones)
                        {
                            if (_tipo.Equals(enumTipoPantalla.CXC))
                            {
                                if(item.Campo == "DiversosEstadoCuentaHTML")
                                {
                                    // The stored value is assigned as XAML, the same form that
                                    // ObtenerXAML produces when saving.
                                    txtEditor.Xaml = item.Valor;
                                }
                                if (item.Campo == "DiversosEstadoCuentaANombreDe")
                                {
                                    txtAnombreDe.Text = item.Valor;
                                }
                            }
                            else if (_tipo.Equals(enumTipoPantalla.CXP))
                            {
                                if (item.Campo == "DiversosEstadoCuentaCXPHTML")
                                {
                                    txtEditor.Xaml = item.Valor;
                                }
                                if (item.Campo == "DiversosEstadoCuentaCXPANombreDe")
                                {
                                    txtAnombreDe.Text = item.Valor;
                                }
                            }
                            else if (_tipo.Equals(enumTipoPantalla.CircularCXC))
                            {
                                if (item.Campo == "DiversosCircularCXCHTML")
                                {
                                    txtEditor.Xaml = item.Valor;
                                }
                                if (item.Campo == "DiversosCircularCXCANombreDe")
                                {
                                    txtAnombreDe.Text = item.Valor;
                                }
                            }
                            else if (_tipo.Equals(enumTipoPantalla.CircularCXP))
                            {
                                if (item.Campo == "DiversosCircularCXPHTML")
                                {
                                    txtEditor.Xaml = item.Valor;
                                }
                                if (item.Campo == "DiversosCircularCXPANombreDe")
                                {
                                    txtAnombreDe.Text = item.Valor;
                                }
                            }
                            else if (_tipo.Equals(enumTipoPantalla.SaldoCXC))
                            {
                                // SaldoCXC reads from the list fetched with _idEmpresa and
                                // _idSucursal, while its save writes Id 1.
                                if (item.Campo == "DiversosSaldoCXCHTML")
                                {
                                    txtEditor.Xaml = item.Valor;
                                }
                                if (item.Campo == "DiversosSaldoCXCANombreDe")
                                {
                                    txtAnombreDe.Text = item.Valor;
                                }
                            }
                            else if (_tipo.Equals(enumTipoPantalla.SaldoCXP))
                            {
                                if (item.Campo == "DiversosSaldoCXPHTML")
                                {
                                    txtEditor.Xaml = item.Valor;
                                }
                                if (item.Campo == "DiversosSaldoCXPANombreDe")
                                {
                                    txtAnombreDe.Text = item.Valor;
                                }
                            }
                        }

                        // Reached only after every item has been examined, so the busy indicator
                        // covers the whole fill.
                        busy_conf_estado_cuenta.IsBusy = false;
                        // Focus goes to Accept once loading finishes, so the user can confirm
                        // right away.
                        btnAceptar.Foco();
                    }

            }.Request();
        }
    }
}
