/*
 * Lets the user view and save configuration values for one company and branch through a set of
 * child controls. On the first Loaded event it fetches the stored values from the server. For each
 * value it finds the child control whose PropiedadFiltroReporte matches the field name and fills
 * it in. Accept reads the same controls back into a ConfiguracionGlobal list and posts it as JSON,
 * and the popup closes when the server answers. Both directions share one lazily built list of
 * child controls, so a control takes part only if it exposes PropiedadFiltroReporte.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Base;
using VelleLio.Silverlight.Controls.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupConfiguracionCapturaMovimientosCXP : VelleLio.Silverlight.Controls.Popup
    {  
        /// <summary>
        /// The two ids are stored here and reused by both the load request and the save request;
        /// nothing is fetched until Loaded.
        /// </summary>
        public PopupConfiguracionCapturaMovimientosCXP(int idEmpresa,int idSucursal)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            Loaded += PopupConfiguracionCapturaMovimientos_Loaded;
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) => { GrabarConfiguracion(); };
        }

        /// <summary>
        /// Loaded can fire again when the popup re-enters the visual tree, so this flag keeps the
        /// stored values from being requested and reapplied a second time.
        /// </summary>
        private bool _cargo = false;
        private void PopupConfiguracionCapturaMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo) return;
            ObtenerConfiguracionPorEmpresaSucursal();
            _cargo = true;
        }

        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// The first method that runs fills this list from BuscarHijos, and every later call reuses
        /// the same list instead of walking the tree again.
        /// </summary>
        List<Object> _listaHijos = new List<object>();

        private void GrabarConfiguracion()
        {
            busy_config_captura_cxc.IsBusy = true;

            // The list is searched for only while empty, so controls added after the first search
            // are not picked up.
            if (_listaHijos.Count.Equals(0))
                _listaHijos = Navegacion.BuscarHijos(busy_config_captura_cxc.Content, _listaHijos);

            ListaConfiguracionGlobal listaConfiguracionGlobal = new ListaConfiguracionGlobal();
            foreach (System.Windows.UIElement elemento in _listaHijos)
            {
                // The property value becomes Campo, the key that AsignarValorControl later matches
                // against the server's field names.
                if (elemento.GetType().GetProperty("PropiedadFiltroReporte") != null && elemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(elemento, null) != null)
                {
                    String valor = String.Empty;
                    // Types are compared exactly, so a subclass of these controls, or any other
                    // type that has the property, is still added but with an empty Valor.
                    if (elemento.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaCheck)))
                        valor = ((VelleLio.Silverlight.Controls.CajaCheck)elemento).IsChecked.ToString().ToLower();
                    else if (elemento.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                        valor = ((VelleLio.Silverlight.Controls.CajaTexto)elemento).Text;
                    else if (elemento.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                        valor = ((VelleLio.Silverlight.Controls.ComboText)elemento).SelectedId.ToString();
   
                    listaConfiguracionGlobal.Add(new ConfiguracionGlobal()
                    {
                        Campo = elemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(elemento, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO() { Id = _idEmpresa },
                        Sucursal = new SucursalDTO() { Id = _idSucursal },
                    });
                }
            }
            // Sends the list as JSON together with the ids and a true bGuardarEmpresaSucursal
            // flag; the popup closes only in the response handler.
            new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = { 
                    { "diversos", JsonManager.ConvertObjectToJSON(listaConfiguracionGlobal) },
                    { "bGuardarEmpresaSucursal", true},
					{ "idEmp", _idEmpresa},
					{ "idSuc", _idSucursal},
                    },
                AjaxResponse = (s, a) =>
                {
                     this.Close();
                }
            }.Request();


        }

        /// <summary>
        /// Sets the value of every child control whose PropiedadFiltroReporte equals the given
        /// name, without stopping at the first match, and skips values that equal "undefined".
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            if (_listaHijos.Count.Equals(0))
                _listaHijos = Navegacion.BuscarHijos(busy_config_captura_cxc.Content, _listaHijos);

            foreach (System.Windows.UIElement elemento in _listaHijos)
            {
                if (elemento.GetType().GetProperty("PropiedadFiltroReporte") != null && elemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(elemento, null)!=null
                    && elemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(elemento, null).ToString().Equals(PropiedadFiltroReporte) && !valor.Equals("undefined"))
                {
                    // Check boxes expect "true" or "false", which matches what GrabarConfiguracion
                    // stores. Combos expect integer text, because bool.Parse and int.Parse throw
                    // on anything else.
                    if (elemento.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaCheck)))
                        ((VelleLio.Silverlight.Controls.CajaCheck)elemento).IsChecked = bool.Parse(valor);
                    else if (elemento.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                        ((VelleLio.Silverlight.Controls.CajaTexto)elemento).Text = valor;
                    else if (elemento.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                        ((VelleLio.Silverlight.Controls.ComboText)elemento).SelectedId = int.Parse(valor); 
                }
            }
        }

        /// <summary>
        /// Runs once, from the first Loaded event, and marks the popup busy until the response has
        /// been applied.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_config_captura_cxc.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = { { "idEmp", _idEmpresa }, { "idSuc", _idSucursal } },
                AjaxResponse = (s, a) =>
                {
                    // The response text is deserialized into the same list type that
                    // GrabarConfiguracion sends.
                    ListaConfiguracionGlobal controlesPersonalizados = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                    foreach (ConfiguracionGlobal item in controlesPersonalizados)
                        AsignarValorControl(item.Campo, item.Valor);

                    // The busy indicator is cleared only after every value has been applied, and
                    // focus then moves to the Accept button.
                    busy_config_captura_cxc.IsBusy = false; 
                    btnAceptar.Foco(250);
                }
            }.Request();
        }
    }
}
