/*
 * Lets the user edit stored configuration values for one company and branch through a set of
 * controls whose PropiedadFiltroReporte property names the setting each one holds. On the first
 * Loaded event, ObtenerConfiguracionPorEmpresaSucursal fetches the settings, and
 * AsignarValorControl copies each value into the matching control, finding the controls on its
 * first call. Accept runs GrabarConfiguracion, which reads the same controls back into a
 * ConfiguracionGlobal list, posts it as JSON and closes the popup when the server answers. Cancel
 * closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionCapturaMovimientos : Popup
    {
        /// <summary>
        /// Controls found under the busy indicator's content, filled once by AsignarValorControl
        /// and reused by GrabarConfiguracion; it stays empty until at least one loaded setting has
        /// been applied.
        /// </summary>
        List<object> _listaHijos = new List<object>();
        /// <summary>
        /// Guards against Loaded firing more than once, so a second Loaded neither repeats the
        /// request nor overwrites values the user has already edited.
        /// </summary>
        bool _cargo = false;
        private int _idEmpresa;
        private int _idSucursal;


        public PopupConfiguracionCapturaMovimientos(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this.Loaded += new RoutedEventHandler(PopupConfiguracionCapturaMovimientos_Loaded);
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            btnAceptar.Boton_Click += (s, a) =>
            {
                GrabarConfiguracion();
            };
        }

        void PopupConfiguracionCapturaMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                ObtenerConfiguracionPorEmpresaSucursal();
                _cargo = true;
            }
        }


        private void GrabarConfiguracion()
        {
            // The busy flag is not cleared here because the popup closes as soon as the save
            // request gets a response.
            busy_config_captura_cxc.IsBusy = true;
            ListaConfiguracionGlobal lconf = new ListaConfiguracionGlobal();
            string valor;
            
            // Only controls with a non-null PropiedadFiltroReporte are saved, and that value
            // becomes Campo; a checked CajaCheck whose property is "X" yields Campo "X", Valor
            // "true".
            foreach (UIElement item in _listaHijos)
            {
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null)
                    if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                    {
                        valor = string.Empty;
                        // Exact type comparison, so a subclass of these controls matches no branch
                        // and its setting is saved with an empty value.
                        if (item.GetType().Equals(typeof(CajaCheck)))
                            valor = ((CajaCheck)item).IsChecked.ToString().ToLower();
                        else if (item.GetType().Equals(typeof(CajaTexto)))
                            valor = ((CajaTexto)item).Text;
                        else if (item.GetType().Equals(typeof(ComboText)))
                            valor = ((ComboText)item).SelectedId.ToString();

                        lconf.Add(new ConfiguracionGlobal
                        {
                            Campo = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString(),
                            Valor = valor,
                            Empresa = new EmpresaDTO { Id = _idEmpresa },
                            Sucursal = new SucursalDTO { Id = _idSucursal }
                        });
                    }
            }           

            AjaxRequest Ajax = new AjaxRequest();
            Ajax.Uri = "Configuracion/GuardarDiversosSL";
            Ajax.Params = new Dictionary<string, object>();
            Ajax.Params.Add("diversos", JsonManager.ConvertObjectToJSON(lconf));
            Ajax.Params.Add("bGuardarEmpresaSucursal", true);
            Ajax.Params.Add("idEmp", _idEmpresa);
            Ajax.Params.Add("idSuc", _idSucursal);
            // Any response closes the popup; its result is not inspected.
            Ajax.AjaxResponse += (s, a) =>
            {
                this.Close();
            };
            Ajax.Request();
        }

        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The control tree is walked only when the list is empty, so a second call reuses the
            // controls found by the first.
            if (_listaHijos.Count.Equals(0))
                _listaHijos = Navegacion.BuscarHijos(busy_config_captura_cxc.Content, _listaHijos);

            foreach (UIElement item in _listaHijos)
            {
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null)
                    if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                        if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(PropiedadFiltroReporte))
                        {
                            // An "undefined" value leaves the control as it is; any other value is
                            // parsed by control type, and text that Boolean.Parse or int.Parse
                            // rejects throws here.
                            if (!valor.Equals("undefined"))
                            {
                                if (item.GetType().Equals(typeof(CajaCheck)))
                                    ((CajaCheck)item).IsChecked = Boolean.Parse(valor);
                                else if (item.GetType().Equals(typeof(CajaTexto)))
                                    ((CajaTexto)item).Text = valor;
                                else if (item.GetType().Equals(typeof(ComboText)))
                                    ((ComboText)item).SelectedId = int.Parse(valor);
                            }
                        }
            }
        }


        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_config_captura_cxc.IsBusy = true;

            AjaxRequest conf = new AjaxRequest();
            conf.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            conf.Params = new Dictionary<string, object>();
            conf.Params.Add("idEmp", _idEmpresa);
            conf.Params.Add("idSuc", _idSucursal);
            conf.AjaxResponse += (s, a) =>
            {
                // Each returned entry is matched to a control by Campo; the busy indicator clears
                // and focus moves to Accept only after all entries have been applied.
                ListaConfiguracionGlobal lconf = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                foreach (ConfiguracionGlobal item in lconf)
                {
                    AsignarValorControl(item.Campo, item.Valor);
                }

                busy_config_captura_cxc.IsBusy = false;
                btnAceptar.Foco(250);
            };
            conf.Request();
        }

     }
}
