/*
 * Loads the configuration values stored for one company and branch into the popup's input
 * controls, and saves them back. Each control is matched through a PropiedadFiltroReporte property
 * read by reflection: its value is the configuration field name, and the control's exact type
 * decides how the value is read or written. The Loaded handler runs the load once, and its
 * response fills the controls through AsignarValorControl. Aceptar collects every tagged control
 * into a list, posts it and closes the popup on the response. Both directions share one list of
 * child controls that is built on first use.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Net;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.ViewModels.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionChequePosfechado : Popup
    {
        /// <summary>
        /// Set after the first Loaded event so that a later Loaded does not fetch the values and
        /// overwrite the controls again.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Child controls of the busy indicator's content, found on first use by either saving or
        /// assigning and then reused, so controls added afterwards are not seen.
        /// </summary>
        List<object> _listaHijos = new List<object>();
        
        private int _idEmpresa;
        private int _idSucursal;

        public PopupConfiguracionChequePosfechado(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            this.Loaded += new RoutedEventHandler(PopupConfiguracionCapturaMovimientos_Loaded);

            this.btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            this.btnAceptar.Boton_Click += (s, a) => { GrabarConfiguracion(); };
        }


        private void PopupConfiguracionCapturaMovimientos_Loaded(object sender, RoutedEventArgs e)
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
            //GUARDAMOS EN CONFIGURACIONES
            ListaConfiguracionGlobal _lista = new ListaConfiguracionGlobal();
            string _valor;
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_config_captura_cxc.Content, _listaHijos);
            }
            foreach (var _control in _listaHijos)
            {
                // Only controls whose PropiedadFiltroReporte is non-null are saved, and that value
                // becomes Campo.
                if (_control.GetType().GetProperty("PropiedadFiltroReporte") != null &&
                    _control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(_control, null) != null)
                {
                    _valor = string.Empty;

                    // Types are compared exactly, so a subclass matches no branch and is still
                    // saved with an empty Valor.
                    if (_control.GetType().Equals(typeof(CajaCheck)))
                    {
                        // Stored as lowercase "true" or "false", which Boolean.Parse in
                        // AsignarValorControl reads back.
                        _valor = ((CajaCheck)_control).IsChecked.ToString().ToLower();
                    }
                    else if (_control.GetType().Equals(typeof(CajaTexto)))
                    {
                        _valor = ((CajaTexto)_control).Text;
                    }
                    else if (_control.GetType().Equals(typeof(ComboText)))
                    {
                        // For example, id 3 is stored as "3" and restored with Convert.ToInt32.
                        _valor = ((ComboText)_control).SelectedId.ToString();
                    }

                    _lista.Add(new ConfiguracionGlobal
                    {
                        Campo = _control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(_control, null).ToString(),
                        Valor = _valor,
                        Empresa = new EmpresaDTO() { Id = _idEmpresa },
                        Sucursal = new SucursalDTO() { Id = _idSucursal },
                    });
                }
            }

            var _request = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object> { { "diversos", VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_lista) },
                                                          { "bGuardarEmpresaSucursal", true },
                                                          { "idEmp", _idEmpresa },
                                                          { "idSuc", _idSucursal },},
            };
            // The popup closes on any response because the result is not inspected.
            _request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.Close();
            };
            _request.Request();
        }

        /// <summary>
        /// Writes one stored value into every cached control whose PropiedadFiltroReporte text
        /// equals the field name, and skips a value of "undefined". For a CajaCheck the text must
        /// parse as a Boolean, and for a ComboText as an Int32, or the parse throws.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_config_captura_cxc.Content, _listaHijos);            
            }

            foreach (var _control in _listaHijos)
            {
                if (_control.GetType().GetProperty("PropiedadFiltroReporte") != null &&
                    _control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(_control, null) != null &&
                    _control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(_control, null).ToString().Equals(PropiedadFiltroReporte) &&
                    !valor.Equals("undefined"))
                {
                    if (_control.GetType().Equals(typeof(CajaCheck)))
                    {
                        ((CajaCheck)_control).IsChecked = Boolean.Parse(valor);
                    }
                    else if (_control.GetType().Equals(typeof(CajaTexto)))
                    {
                        ((CajaTexto)_control).Text = valor;
                    }
                    else if (_control.GetType().Equals(typeof(ComboText)))
                    {
                        ((ComboText)_control).SelectedId = Convert.ToInt32(valor);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the stored pairs for the company and branch and passes each Campo and Valor to
        /// AsignarValorControl. A field with no matching control changes nothing.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_config_captura_cxc.IsBusy = true;
            var _request = new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object> { { "idEmp", _idEmpresa }, { "idSuc", _idSucursal } },
            };
            _request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                var _result = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                foreach (var _item in _result)
                {
                    AsignarValorControl(_item.Campo, _item.Valor);
                }
                // Busy is cleared only after every value is assigned.
                busy_config_captura_cxc.IsBusy = false;
                btnAceptar.Foco(250);
            };
            _request.Request();
        }

        /// <summary>
        /// Opens a PopupRepararSaldos on top, without closing this popup.
        /// </summary>
        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupRepararSaldos busqueda = new PopupRepararSaldos();
            busqueda.Show();
        }
    }
}
