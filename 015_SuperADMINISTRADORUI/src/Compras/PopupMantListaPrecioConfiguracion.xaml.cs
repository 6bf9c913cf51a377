/*
 * Edits five global price-list settings in a popup. On load, one request fetches their current
 * values as a single space-separated string, and the values fill four checkboxes and a text box by
 * position. Aceptar packs the controls back into setting entries with company and branch id 0,
 * posts them and closes the popup when the call returns. Cancelar closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupMantListaPrecioConfiguracion : VelleLio.Silverlight.Controls.Popup
    {
        private List<object> _listaHijos = new List<object>();

        public PopupMantListaPrecioConfiguracion()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupComprobanteConfiguracion_Loaded);

            btnCancelar.Boton_Click += (s, a) => { Close(); };
            // Saving is the only way Aceptar closes the popup, so the window stays open until the
            // server call returns.
            btnAceptar.Boton_Click += (s, a) => { GrabarConfiguracion(); };
        }
        void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerConfiguracionPorEmpresaSucursal();
        }

        private void GrabarConfiguracion()
        {
            // The indicator is not cleared on success because the popup closes in the response
            // handler.
            busy_configuracion_emision.IsBusy = true;
            ListaConfiguracionGlobal diversos = new ListaConfiguracionGlobal();
            // Checkbox settings are stored as lowercase text, so a checked box is saved as "true"
            // and an unchecked one as "false", matching what Boolean.Parse reads back on load.
            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosListaPrecioModificarListas",
                Valor = chkModificarOtrasListas.IsChecked.ToString().ToLower(),
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 }
            });
            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosListaPrecioModificarCosto",
                Valor = chkModificarCosto.IsChecked.ToString().ToLower(),
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 }
            });
            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosListaPrecioModificarListasDifPrec",
                Valor = chkModDiferenciaCosto.IsChecked.ToString().ToLower(),
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 }
            });
            // The text box value is saved exactly as typed, with no conversion, and is read back
            // as the fourth token on load.
            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosListaPrecioPuedenEliminar",
                Valor = txtListaEliminar.Text,
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 }
            });
            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosListaPrecioCambioOtraLpObligatoria",
                Valor = chkModPrecioOtraLpObligatorio.IsChecked.ToString().ToLower(),
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 }
            });
            
            

            // The flag is false and both ids are zero, matching the Id 0 set on every entry above.
            Dictionary<string, object> Params = new Dictionary<string, object>();
            Params.Add("diversos", VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(diversos));
            Params.Add("bGuardarEmpresaSucursal", false);
            Params.Add("idEmp", 0);
            Params.Add("idSuc", 0);
            VelleLio.Silverlight.Base.AjaxRequest request = new VelleLio.Silverlight.Base.AjaxRequest();
            request.Uri = "Configuracion/GuardarDiversosSL";
            request.Params = Params;
            // The reply body is not inspected; any completed call closes the popup.
            request.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                Close();
            });
            request.Request();
        }

        void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            if (_listaHijos.Count.Equals(0))
                _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);

            foreach (UIElement obj in _listaHijos)
            {
                if (obj.GetType().GetProperty("PropiedadFiltroReporte") != null)
                {
                    if (obj.GetType().GetProperty("PropiedadFiltroReporte").GetValue(obj, null) != null)
                    {
                        if (obj.GetType().GetProperty("PropiedadFiltroReporte").GetValue(obj, null).ToString().Equals(PropiedadFiltroReporte))
                        {
                            if (!valor.Equals("undefined"))
                            {
                                if (obj.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaCheck)))
                                {
                                    if (valor == "")
                                        ((VelleLio.Silverlight.Controls.CajaCheck)obj).IsChecked = false;
                                    else
                                        ((VelleLio.Silverlight.Controls.CajaCheck)obj).IsChecked = Boolean.Parse(valor);
                                }
                                else if (obj.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                                {
                                    ((VelleLio.Silverlight.Controls.CajaTexto)obj).Text = valor;
                                }
                                else if (obj.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                                {
                                    ((VelleLio.Silverlight.Controls.ComboText)obj).SelectedId = int.Parse(valor);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per load and fills the controls before Aceptar can save meaningful values.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_configuracion_emision.IsBusy = true;
            new VelleLio.Silverlight.Base.AjaxRequest()
            {
                // The comma-separated field order fixes the position of each value in the reply,
                // so reordering these names requires changing the indexes below.
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new Dictionary<string, object>()
                {
                    {"campo","DiversosListaPrecioModificarListas,DiversosListaPrecioModificarCosto,DiversosListaPrecioModificarListasDifPrec,DiversosListaPrecioPuedenEliminar,DiversosListaPrecioCambioOtraLpObligatoria"}
                },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    // For example, a reply of "true false true 5 false" gives campos[0] "true" for
                    // other lists, campos[1] "false" for cost, campos[2] "true" for price
                    // difference, campos[3] "5" for the delete list and campos[4] "false" for the
                    // mandatory change.
                    string[] campos = ((string)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(string), a.Result)).Split(' ');
                    chkModificarOtrasListas.IsChecked = Boolean.Parse(campos[0].ToString());
                    chkModificarCosto.IsChecked = Boolean.Parse(campos[1].ToString());
                    chkModDiferenciaCosto.IsChecked = Boolean.Parse(campos[2].ToString());
                    txtListaEliminar.Text = campos[3].ToString();
                    // Each checkbox gets a real true or false from Boolean.Parse, which also fixes
                    // the text written back on the next save.
                    chkModPrecioOtraLpObligatorio.IsChecked = Boolean.Parse(campos[4].ToString());

                    // The busy indicator goes off only after all five controls are filled, which
                    // keeps half-filled values out of sight.
                    busy_configuracion_emision.IsBusy = false;
                    // Focus moves to Aceptar so the user can confirm right away once the values
                    // are loaded.
                    btnAceptar.Foco(250);
                })
            }.Request();
        }
    }
}
