/*
 * Loads and saves per-company, per-branch configuration values for the controls in this popup. On
 * load it gathers the descendant controls, sets the entity types of the two grids and, after a
 * 2-second one-shot timer, starts two independent loads. One fills the grids with concepts and
 * inventory accounts filtered by comma-separated keys. The other fetches the stored configuration.
 * A control takes part when it exposes a non-null PropiedadFiltroReporte property. That value is
 * matched against each entry's Campo, and Valor is written into or read from the control according
 * to its exact type: CajaCheck, CajaTexto or ComboText. Accept posts every mapped value and closes
 * on the server's response; Cancel just closes.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Windows;
using System.Linq;



namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupConfiguracionCostoPromedioPonderado : Popup
    {
        #region Variables globales
         
            /// <summary>
            /// Flat list of the controls found under the busy indicator's content. It is filled on
            /// Loaded and on FormComplete, and lazily by the mapping methods when still empty. Both
            /// loading and saving walk it to find the mapped controls.
            /// </summary>
            private List<Object> _listaHijos = new List<Object>();
            /// <summary>
            /// Sent to the server as idEmp and stamped as Empresa.Id on every saved entry.
            /// </summary>
            private int _idEmpresa;
            /// <summary>
            /// Sent to the server as idSuc and stamped as Sucursal.Id on every saved entry.
            /// </summary>
            private int _idSucursal;
        #endregion

        #region Constructores

            /// <summary>
            /// Only stores the ids and wires events; no data is requested until the Loaded
            /// handler's timer fires. Accept closes the popup only after the save request answers.
            /// </summary>
            public PopupConfiguracionCostoPromedioPonderado(int idEmpresa, int idSucursal)
            {
                InitializeComponent();
                _idEmpresa = idEmpresa;
                _idSucursal = idSucursal;
                Loaded += new RoutedEventHandler(PopupConfiguracionCostoPromedioPonderado_Loaded);
                btnAceptar.Boton_Click += (s, a) => { GrabarConfiguracion(); };
                btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            }
            /// <summary>
            /// Besides the initial setup, subscribes to the request manager's FormComplete, so the
            /// same setup and delayed loads run again whenever that event is raised.
            /// </summary>
            void PopupConfiguracionCostoPromedioPonderado_Loaded(object sender, RoutedEventArgs e)
            {
                //Mandar Llamar al Form_Complete
                PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                // The control list must be built before the configuration arrives, because
                // BuscarValorPropiedadMapeoControl writes values only into controls in this list.
                _listaHijos = Servicios.Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioPonderado.Content, _listaHijos);
                // The busy flag is raised before the delay so the form shows as busy during the
                // 2-second wait too.
                busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = true;
                gridConceptos.TipoEntidadCaptura = typeof(ConceptoEntradaSalida);
                gridConceptos.TipoEntidadCapturaLista = typeof(ListaConceptoEntradaSalida);
                gridCuentas.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.CuentaInventario);
                gridCuentas.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCuentaInventario);
                
                // After 2000 ms both loads start back to back. Their responses can arrive in
                // either order, and nothing here waits for one before the other.
                Tools.TimerUnaSolaVez(2000, (ss, aa) =>
                {
                    //Mandar Llamar al metodo que obtiene la lista de las clase
                    ObtenerListasGrid();
                    ObtenerConfiguracionPorEmpresaSucursal();
                });
            }
            /// <summary>
            /// Repeats the Loaded setup: rebuilds the control list, resets the grid entity types
            /// and restarts both delayed loads.
            /// </summary>
            void RequestManager_FormComplete(object sender, EventArgs e)
            {
                _listaHijos = Servicios.Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioPonderado.Content, _listaHijos);
                busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = true;
                gridConceptos.TipoEntidadCaptura = typeof(ConceptoEntradaSalida);
                gridConceptos.TipoEntidadCapturaLista = typeof(ListaConceptoEntradaSalida);
                gridCuentas.TipoEntidadCaptura = typeof(CuentaInventarios);
                gridCuentas.TipoEntidadCapturaLista = typeof(Core.ListaCuentaInventario);

                Tools.TimerUnaSolaVez(2000, (ss, aa) =>
                {
                    //Mandar Llamar al metodo que obtiene la lista de las clase
                    ObtenerListasGrid();
                    ObtenerConfiguracionPorEmpresaSucursal();
                });
            }

            /// <summary>
            /// Closes without sending anything; unsaved control values are simply dropped.
            /// </summary>
            void btnCancelar_Boton_Click(object sender, EventArgs e)
            {
                Close();
            }
        #endregion 

        #region Metodos

            /// <summary>
            /// Chains two requests: the inventory-account request is started only inside the
            /// concept response. Each grid is filled with just the items whose key appears in its
            /// text box.
            /// </summary>
            private void ObtenerListasGrid()
            {
                busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Inventarios/ObtenerListaConceptosEntradaSalida",
                    AjaxResponse = (se, ar) =>
                    {
                        ListaConceptoEntradaSalida _listaNueva = new ListaConceptoEntradaSalida();
                        ListaConceptoEntradaSalida _listaResultado = (ListaConceptoEntradaSalida)JsonManager.ConvertJsonToObject(typeof(ListaConceptoEntradaSalida), ar.Result);
                        busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = false;
                        // The text box is read when the response arrives, not when the request was
                        // sent. Keys are matched exactly against Clave.ToString() with no
                        // trimming. For example, "3,7" keeps keys 3 and 7, but "3, 7" keeps only
                        // 3, because " 7" does not equal "7".
                        List<string> clavesModificadas = txtConceptosAIncluir.Text.Split(',').ToList();
                        foreach (Core.ConceptoEntradaSalida entrada in _listaResultado) 
                        {
                            if (clavesModificadas.IndexOf(entrada.Clave.ToString()) != -1) 
                            {
                                _listaNueva.Add(entrada);
                            }
                        }

                        gridConceptos.FuenteDatos = _listaNueva;

                        // Edit mode is started only after the filtered source is assigned.
                        gridConceptos.IniciarEdicion(1);
                        // Lowering and then raising the flag keeps the indicator on while the
                        // nested account request runs.
                        busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = false;
                        busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = true;
                        
                            #region ObtenerListaCuentasInventario
                                new AjaxRequest
                                {
                                    Uri = "Inventarios/ObtenerListaCuentasInventario",
                                    AjaxResponse = (_se, _ar) =>
                                    {
                                        ListaCuentaInventario _lista = new ListaCuentaInventario();
                                        ListaCuentaInventario _listaRes = (ListaCuentaInventario)JsonManager.ConvertJsonToObject(typeof(ListaCuentaInventario), _ar.Result);
                                        busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = false;
                                        // Same exact comma-separated key filter as for concepts,
                                        // applied to txtCuentasAIncluir.
                                        List<string> cuentas = txtCuentasAIncluir.Text.Split(',').ToList();
                                        foreach (Core.CuentaInventario cuenta in _listaRes)
                                        {
                                            if (cuentas.IndexOf(cuenta.Clave.ToString()) != -1)
                                            {
                                                _lista.Add(cuenta);
                                            }
                                        }
                                        // The account grid receives only the matching accounts; if
                                        // no key matches, the list is empty.
                                        gridCuentas.FuenteDatos = _lista;
                                        busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = false;
                                    }
                                }.Request();
                            #endregion 
                    }
                }.Request();
            }

            /// <summary>
            /// Requests the stored configuration list for _idEmpresa and _idSucursal. The response
            /// pushes each entry into its mapped control and then moves focus to the concepts grid.
            /// </summary>
            private void ObtenerConfiguracionPorEmpresaSucursal() 
            {
                busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                    Params = new Dictionary<string, object>
                    {
                        {"idEmp", _idEmpresa},
                        {"idSuc", _idSucursal}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);   
                        BuscarValorPropiedadMapeoControl(lista);
                        gridConceptos.Foco(150);
                    }
                }.Request();
            }
            /// <summary>
            /// Builds one ConfiguracionGlobal for every control in _listaHijos whose
            /// PropiedadFiltroReporte is non-null. The list is serialized to JSON and posted
            /// together with the company and branch ids. The busy flag stays set, and the popup
            /// closes only when the response handler runs.
            /// </summary>
            private void GrabarConfiguracion()
            {
                busy_PopupConfiguracionCostoPromedioPonderado.IsBusy = true;
                ListaConfiguracionGlobal config = new ListaConfiguracionGlobal();
                foreach (UIElement ui in _listaHijos)
                {
                    if (ui.GetType().GetProperty("PropiedadFiltroReporte") != null)
                    {
                        if (ui.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ui, null) != null) 
                        {
                            // Controls of any type other than the three checked below still
                            // produce an entry, with an empty Valor.
                            string valor = string.Empty;
                            // An exact type comparison is used, so a subclass of these controls
                            // falls through to the empty value.
                            if (ui.GetType().Equals(typeof(CajaCheck)))
                            {
                                // Lowercase "true" or "false" is what bool.Parse reads back when
                                // the configuration is loaded.
                                valor = ((CajaCheck)ui).IsChecked.ToString().ToLower();
                            }
                            else if (ui.GetType().Equals(typeof(CajaTexto)))
                            {
                                valor = ((CajaTexto)ui).Text;
                            }
                            else if (ui.GetType().Equals(typeof(ComboText)))
                            {
                                valor = ((ComboText)ui).SelectedId.ToString();
                            }
                            // Campo is the control's PropiedadFiltroReporte text; it is the same
                            // key the loader matches against.
                            config.Add(new ConfiguracionGlobal
                            {
                                Campo = ui.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ui, null).ToString(),
                                Valor = valor,
                                Empresa = new Core.EmpresaDTO{Id = _idEmpresa},
                                Sucursal = new SucursalDTO{Id = _idSucursal} 
                            });
                        }
                    }
                }

                // bGuardarEmpresaSucursal is sent as true alongside the serialized list and the
                // two ids.
                AjaxRequest peticion = new AjaxRequest();
                peticion.Uri = "Configuracion/GuardarDiversosSL";
                peticion.Params = new Dictionary<string, object>
                    {
                        {"diversos", JsonManager.ConvertObjectToJSON(config)},
                        {"bGuardarEmpresaSucursal", true},
                        {"idEmp", _idEmpresa},
                        {"idSuc", _idSucursal}
                    };
                peticion.AjaxResponse += (s, a) =>
                    {
                        Close();
                    };
                peticion.Request();   
            }
            /// <summary>
            /// Writes a single value into every mapped control whose PropiedadFiltroReporte equals
            /// the given name. The conversions are the same as those in
            /// BuscarValorPropiedadMapeoControl.
            /// </summary>
            private void AsignarValorControl(string PropiedadFiltroReporte, string valor) 
            {
               // Builds the control list on demand if it is still empty, so this works even before
               // Loaded has filled it.
               if (_listaHijos.Count.Equals(0))
                {
                    _listaHijos = Servicios.Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioPonderado.Content, _listaHijos);
                }
                foreach (UIElement ui in _listaHijos)
                {
                    if (ui.GetType().GetProperty("PropiedadFiltroReporte") != null)
                    {
                        // A value of "undefined" leaves the control untouched.
                        if (ui.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ui, null) != null
                                && ui.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ui, null).ToString().Equals(PropiedadFiltroReporte)
                                && !valor.Equals("undefined"))
                        {
                            // For a check box, an empty string means unchecked; any other value
                            // goes through bool.Parse, which throws unless the value is true or
                            // false. A ComboText value goes through int.Parse, which throws on an
                            // empty or non-numeric value.
                            if (ui.GetType().Equals(typeof(CajaCheck)))
                            {
                                if (valor == "")
                                {
                                    ((CajaCheck)ui).IsChecked = false;
                                }
                                else
                                {
                                    ((CajaCheck)ui).IsChecked = bool.Parse(valor);
                                }
                            }
                            else if (ui.GetType().Equals(typeof(CajaTexto)))
                            {
                                ((CajaTexto)ui).Text = valor;
                            }
                            else if (ui.GetType().Equals(typeof(ComboText)))
                            {
                                ((ComboText)ui).SelectedId = int.Parse(valor);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// For each mapped control, scans the whole configuration list and applies every entry
            /// whose Campo matches. With duplicate Campo entries the last one wins: entries
            /// ("x","true") then ("x","false") leave a CajaCheck mapped to "x" unchecked.
            /// </summary>
            private void BuscarValorPropiedadMapeoControl(ListaConfiguracionGlobal lista) 
            {
                // Lazily builds the control list when the configuration response arrives before
                // any control list exists.
                if (_listaHijos.Count.Equals(0))
                {
                    _listaHijos = Servicios.Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioPonderado.Content, _listaHijos);
                }
                foreach (UIElement ui in _listaHijos)
                {
                    if (ui.GetType().GetProperty("PropiedadFiltroReporte") != null)
                    {
                        if (ui.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ui, null) != null) 
                        {
                            foreach (ConfiguracionGlobal config in lista)
                            {
                                string PropiedadFiltroReporte = config.Campo;
                                string valor = config.Valor;
                                // The "undefined" check runs after the Campo match. An entry with
                                // a null Valor would throw here once its Campo matches a control.
                                if (ui.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ui, null).ToString().Equals(PropiedadFiltroReporte)
                                        && !valor.Equals("undefined"))
                                {
                                    if (ui.GetType().Equals(typeof(CajaCheck)))
                                    {
                                        // An empty value unchecks the box; otherwise bool.Parse
                                        // accepts "true" or "false" in any letter case. A
                                        // non-numeric ComboText value makes int.Parse throw inside
                                        // the response handler.
                                        if (valor == "")
                                        {
                                            ((CajaCheck)ui).IsChecked = false;
                                        }
                                        else
                                        {
                                            ((CajaCheck)ui).IsChecked = bool.Parse(valor);
                                        }
                                    }
                                    else if (ui.GetType().Equals(typeof(CajaTexto)))
                                    {
                                        ((CajaTexto)ui).Text = valor;
                                    }
                                    else if (ui.GetType().Equals(typeof(ComboText)))
                                    {
                                        ((ComboText)ui).SelectedId = int.Parse(valor);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        #endregion

    }
}
