/*
 * Loads and saves a company's global configuration entries, each a Campo/Valor pair, by matching
 * them to the popup's controls that expose a PropiedadFiltroReporte property. Those controls are
 * gathered from the busy indicator's content into _listaHijos, which both the load and the save
 * paths walk. On Loaded and on each RequestManager.FormComplete, a 2000 ms timer starts a fetch
 * for _idEmpresa, and the response is written into the matching controls. Picking another company
 * in cboEmpresas repeats the fetch. Accepting reads the same controls back into a list, posts it,
 * and closes the popup once the server answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupConfiguracionCostoPromedioGlobalEmpresa : Popup
    {
        /// <summary>
        /// Controls found under the busy indicator's content. The fetch fills this list if it is
        /// still empty, and the load and save paths share it.
        /// </summary>
        private List<object> _listaHijos = new List<object>();
        /// <summary>
        /// The company whose configuration is read and written. A positive selection in cboEmpresas
        /// replaces it.
        /// </summary>
        private int _idEmpresa;
        private readonly int _idSucursal;

        /// <summary>
        /// Handlers are wired here, but the first fetch waits for Loaded, where the controls are
        /// collected.
        /// </summary>
        public PopupConfiguracionCostoPromedioGlobalEmpresa(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            Loaded += PopupConfiguracionCostoPromedioGlobalEmpresa_Loaded;
            EsCatalogo = false;
            // Accept only starts the save. The popup closes later, from the save response.
            btnAceptar.Boton_Click += (s, a) => GrabarConfiguracion();
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Ids of 0 or below are ignored, so _idEmpresa keeps the last valid company and no
            // request is sent.
            if (cboEmpresas.SelectedId > 0)
            {
                _idEmpresa = cboEmpresas.SelectedId;
                ObtenerConfiguracionPorEmpresaSucursal();
            }
        }

        private void PopupConfiguracionCostoPromedioGlobalEmpresa_Loaded(object sender, RoutedEventArgs e)
        {
            PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
            // The controls are collected before the delayed fetch so that the response has targets
            // to fill.
            _listaHijos = Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioGlobalEmpresa.Content, _listaHijos);
            // The busy state stays on until BuscarValorPropiedadMapeoControl finishes mapping the
            // response.
            busy_PopupConfiguracionCostoPromedioGlobalEmpresa.IsBusy = true;
            Tools.TimerUnaSolaVez(2000, (ss, aa) =>
                                            {
                                                ObtenerConfiguracionPorEmpresaSucursal();
                                            });
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            _listaHijos = Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioGlobalEmpresa.Content, _listaHijos);
            busy_PopupConfiguracionCostoPromedioGlobalEmpresa.IsBusy = true;
            Tools.TimerUnaSolaVez(2000, (ss, aa) =>
                                            {
                                                int idEmp = _idEmpresa;
                                                // Puts the current _idEmpresa back into cboEmpresas
                                                // before reloading, so the combo shows the company
                                                // whose values are fetched.
                                                cboEmpresas.SelectedId = idEmp;
                                                ObtenerConfiguracionPorEmpresaSucursal();
                                            });
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            // The read asks for branch 0 with the current company, and the busy state is cleared
            // only by the mapping step that the response triggers.
            busy_PopupConfiguracionCostoPromedioGlobalEmpresa.IsBusy = true;
            var client = new AjaxRequest
                             {
                                 Uri = "Control/BuscarConfiguracionGlobalPorEmpSL",
                                 Params = new Dictionary<string, object>() 
                                { 
                                    { "idEmp" , _idEmpresa },
                                    { "idSuc" , 0 } 
                                },
                                 AjaxResponse = (s, a) =>
                                 {
                                     // a.Result holds the JSON body, which is deserialised into
                                     // ListaConfiguracionGlobal before it is mapped onto the
                                     // controls.
                                     ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal) JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal),a.Result);
                                     BuscarValorPropiedadMapeoControl(lista);
                                 }
                             };
            client.Request(null, null);
        }

        private void GrabarConfiguracion()
        {
            busy_PopupConfiguracionCostoPromedioGlobalEmpresa.IsBusy = true;
            var listaConfiguracion = new ListaConfiguracionGlobal();
            // Only controls whose PropiedadFiltroReporte is non-null produce an entry, and that
            // value's text becomes Campo.
            foreach (var comp in _listaHijos)
            {
                if (comp.GetType().GetProperty("PropiedadFiltroReporte")!=null)
                    if (comp.GetType().GetProperty("PropiedadFiltroReporte").GetValue(comp, null)!=null)
                    {
                        // A control of any type other than the three below still yields an entry,
                        // with an empty Valor.
                        var value = string.Empty;
                        if (comp.GetType().Equals(typeof(CajaCheck)))
                        {
                            // Stored in lower case, so true becomes "true", which bool.Parse
                            // accepts when the value is loaded back.
                            value = (((CajaCheck) comp).IsChecked.ToString()).ToLower();
                        }
                        else if (comp.GetType().Equals(typeof(CajaTexto)))
                        {
                            value = ((CajaTexto) comp).Text;
                        }
                        else if (comp.GetType().Equals(typeof(ComboText)))
                        {
                            // Stored as the selected id in text, so 5 becomes "5", which int.Parse
                            // reads back on load.
                            value = ((ComboText) comp).SelectedId.ToString();
                        }

                        // Every entry is tied to _idEmpresa and branch 1, the same branch that is
                        // sent as idSuc with the request.
                        listaConfiguracion.Add(new ConfiguracionGlobal()
                                                   {
                                                       Campo = comp.GetType().GetProperty("PropiedadFiltroReporte").GetValue(comp, null).ToString(),
                                                       Valor = value,
                                                       Empresa = new EmpresaDTO()
                                                                     {
                                                                         Id = _idEmpresa
                                                                     },
                                                       Sucursal = new SucursalDTO()
                                                                      {
                                                                          Id = 1
                                                                      }
                                                   });
                    }
            }

            // The list travels as a JSON string in the diversos parameter, alongside the company
            // and branch ids.
            var client = new AjaxRequest
                             {
                                 Uri = "Configuracion/GuardarDiversosSL",
                                 Params = new Dictionary<string, object>() 
                                { 
                                    { "diversos" , JsonManager.ConvertObjectToJSON(listaConfiguracion) },
                                    { "bGuardarEmpresaSucursal" , true },
                                    { "idEmp" , _idEmpresa },
                                    { "idSuc" , 1 } 
                                }
                             };
            // The popup closes only after the server responds, and the busy state is not cleared
            // on this path.
            client.AjaxResponse += (s, a) =>
                                 {
                                     Close();
                                 };
            client.Request(null, null);
        }

        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioGlobalEmpresa.Content, _listaHijos);
            }

            foreach (var comp in _listaHijos)
            {
                if (comp.GetType().GetProperty("PropiedadFiltroReporte") != null)
                    if (comp.GetType().GetProperty("PropiedadFiltroReporte").GetValue(comp, null) != null)
                        if (comp.GetType().GetProperty("PropiedadFiltroReporte").GetValue(comp, null).ToString().Equals(PropiedadFiltroReporte))
                            if (!valor.Equals("undefined"))
                            {
                                if (comp.GetType().Equals(typeof(CajaCheck)))
                                {
                                    if (valor == "")
                                    {
                                        ((CajaCheck)comp).IsChecked = (false);
                                    }
                                    else
                                    {
                                        ((CajaCheck)comp).IsChecked = (bool.Parse(valor));
                                    }
                                }
                                else if (comp.GetType().Equals(typeof(CajaTexto)))
                                {
                                    ((CajaTexto)comp).Text = (valor);
                                }
                                else if (comp.GetType().Equals(typeof(ComboText)))
                                {
                                    ((ComboText)comp).SelectedId = (int.Parse(valor));
                                }
                            }
            }
        }

        /// <summary>
        /// Writes each loaded Campo/Valor onto every control whose PropiedadFiltroReporte equals
        /// Campo, comparing each control against every list item. If two items share a Campo, the
        /// later one overwrites the earlier.
        /// </summary>
        private void BuscarValorPropiedadMapeoControl(ListaConfiguracionGlobal lista)
        {
            // Collects the controls again if the response arrives before any collection has filled
            // the list.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_PopupConfiguracionCostoPromedioGlobalEmpresa.Content, _listaHijos);
            }

            foreach (var comp in _listaHijos)
            {
                if (comp.GetType().GetProperty("PropiedadFiltroReporte") != null)
                    if (comp.GetType().GetProperty("PropiedadFiltroReporte").GetValue(comp, null) != null)
                        foreach (var item in lista)
                        {
                            var config = item;
                            string propiedad = config.Campo;
                            // A Valor of "undefined" leaves the control unchanged. An empty Valor
                            // unchecks a CajaCheck. Any other value goes through bool.Parse or
                            // int.Parse, which throw FormatException on text they cannot read.
                            string valor = config.Valor;

                            if (comp.GetType().GetProperty("PropiedadFiltroReporte").GetValue(comp, null).ToString().Equals(propiedad))
                                if (!valor.Equals("undefined"))
                                {
                                    // cboEmpresas is left out of the ComboText case, so a stored
                                    // value cannot change the selected company.
                                    if (comp.GetType().Equals(typeof(CajaCheck)))
                                    {
                                        if (valor == "")
                                        {
                                            ((CajaCheck)comp).IsChecked = (false);
                                        }
                                        else
                                        {
                                            ((CajaCheck)comp).IsChecked = (bool.Parse(valor));
                                        }
                                    }
                                    else if (comp.GetType().Equals(typeof(CajaTexto)))
                                    {
                                        ((CajaTexto)comp).Text = (valor);
                                    }
                                    else if (comp.GetType().Equals(typeof(ComboText)) && ((ComboText)comp).Name != "cboEmpresas")
                                    {
                                        ((ComboText)comp).SelectedId = (int.Parse(valor));
                                    }
                                }
                        }
            }
            // Clears the busy state set by the fetch, once every control has been compared with
            // every item.
            busy_PopupConfiguracionCostoPromedioGlobalEmpresa.IsBusy = (false);
        }
    }
}
