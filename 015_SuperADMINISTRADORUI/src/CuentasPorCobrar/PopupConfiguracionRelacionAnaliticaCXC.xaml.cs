/*
 * Edits the stored configuration for one company and branch pair. On first load it fetches the
 * saved field/value pairs and writes each into the control whose PropiedadFiltroReporte equals the
 * field name. Accept reads every such control back into ConfiguracionGlobal entries, posts them as
 * JSON and closes the popup. The controls are found once by walking the busy indicator's content
 * and cached in _listaHijos, which both directions share.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionRelacionAnaliticaCXC : Popup
    {
        /// <summary>
        /// Descendant controls of busy_config_captura_cxc. The list is filled only on the first
        /// AsignarValorControl call, so GrabarConfiguracion sees an empty list if no stored
        /// configuration was applied.
        /// </summary>
        private List<object> _listaHijos = new List<object>();
        /// <summary>
        /// Makes the configuration fetch happen once, even if Loaded is raised again.
        /// </summary>
        bool _cargo = false;
        int _idEmpresa;
        int _idSucursal;

        public PopupConfiguracionRelacionAnaliticaCXC(int idEmpresa, int idSucursal)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            Loaded += new RoutedEventHandler(PopupConfiguracionCapturaMovimientos_Loaded);
            btnCancelar.Boton_Click += (s, a) => Close();
            btnAceptar.Boton_Click += (s, a) => GrabarConfiguracion();

           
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
            busy_config_captura_cxc.IsBusy = true;

            ListaConfiguracionGlobal diversos = new ListaConfiguracionGlobal();
            string valorPropiedad = string.Empty;
            foreach (UIElement control in _listaHijos)
            {
                // Found by reflection: any control whose PropiedadFiltroReporte property exists
                // and is non-null becomes a setting, and that value is its field name.
                if (control.GetType().GetProperty("PropiedadFiltroReporte") != null && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) != null)
                {
                    valorPropiedad = string.Empty;
                    // The type checks need an exact match, so subclasses fall through. Such a
                    // control is still saved, with an empty value. A check box yields lowercase
                    // "true" or "false", which bool.Parse reads back on load. A combo yields its
                    // SelectedId as text.
                    if (control.GetType().Equals(typeof(CajaCheck)))
                        valorPropiedad = ((CajaCheck)control).IsChecked.ToString().ToLower();
                    else if (control.GetType().Equals(typeof(CajaTexto)))
                        valorPropiedad = ((CajaTexto)control).Text;
                    else if (control.GetType().Equals(typeof(ComboText)))
                        valorPropiedad = ((ComboText)control).SelectedId.ToString();

                    // Every entry carries this popup's company and branch ids.
                    diversos.Add(new ConfiguracionGlobal()
                    {
                        Campo = control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null).ToString(),
                        Valor = valorPropiedad,
                        Empresa = new EmpresaDTO { Id = _idEmpresa },
                        Sucursal = new SucursalDTO { Id = _idSucursal }
                    });
                }
            }

            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object>() { { "diversos", JsonManager.ConvertObjectToJSON(diversos) }, { "bGuardarEmpresaSucursal", true }, { "idEmp", _idEmpresa }, { "idSuc", _idSucursal } }
            };
            // The popup closes on the response, whatever the server returns.
            peticion.AjaxResponse += (s, a) => this.Close();
            peticion.Request();
        }

        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The first call walks the visual content and caches the result, and later calls reuse
            // the cached list.
            if (_listaHijos.Count.Equals(0))
                _listaHijos = Navegacion.BuscarHijos(busy_config_captura_cxc.Content, _listaHijos);


            foreach (UIElement control in _listaHijos)
            {
                if (control.GetType().GetProperty("PropiedadFiltroReporte") != null && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) != null)
                {
                    // A value of "undefined" leaves the control unchanged. Otherwise the text is
                    // parsed for the control's type: int.Parse throws on non-numeric text for a
                    // combo.
                    if (control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null).ToString().Equals(PropiedadFiltroReporte) && !valor.Equals("undefined"))
                    {
                        if (control.GetType().Equals(typeof(CajaCheck)))
                        {
                            ((CajaCheck)control).IsChecked = bool.Parse(valor);
                        }
                        else if (control.GetType().Equals(typeof(CajaTexto)))
                        {
                            ((CajaTexto)control).Text = valor;
                        }
                        else if (control.GetType().Equals(typeof(ComboText)))
                        {
                            ((ComboText)control).SelectedId = int.Parse(valor);
                        }
                    }
                }
            }
        }

        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the balance-repair popup on top of this one.
            new PopupRepararSaldos().Show();
        }

        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            // The busy indicator stays on until every returned pair has been applied. After that,
            // focus moves to Aceptar.
            busy_config_captura_cxc.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>() { { "idEmp", _idEmpresa }, { "idSuc", _idSucursal } },
                AjaxResponse = (s, a) =>
                {
                    // Each returned pair is routed to its control by field name. A field with no
                    // matching control is ignored.
                    ListaConfiguracionGlobal configuraciones = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    foreach (ConfiguracionGlobal config in configuraciones)
                    {
                        AsignarValorControl(config.Campo, config.Valor);
                    }
                    busy_config_captura_cxc.IsBusy = false;
                    btnAceptar.Foco(250);
                }
            }.Request();
        }
    }
}
