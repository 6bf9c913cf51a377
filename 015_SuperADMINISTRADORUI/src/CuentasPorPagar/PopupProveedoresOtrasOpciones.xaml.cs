/*
 * Loads configuration values for one company and branch into this popup's mapped controls, then
 * saves them back. On Loaded it collects the child controls of the busy container into _listaHijos
 * and requests the configuration for the company and branch. Each returned Campo/Valor pair is
 * written into every child whose PropiedadMapeo equals Campo. Accept rebuilds a list from all
 * mapped children and posts it as JSON. The popup closes only when the save responds, and closing
 * raises Cerro.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar {
    
    
    public partial class PopupProveedoresOtrasOpciones : VelleLio.Silverlight.Controls.Popup {

        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Shared by loading and saving. It is filled on Loaded, and GrabarConfiguracion only reads
        /// it, so Accept saves nothing until Loaded has run.
        /// </summary>
        private List<object> _listaHijos = new List<object>();

        /// <summary>
        /// Raised from the Closed handler, so it fires both after Cancel and after a completed
        /// save.
        /// </summary>
        public event EventHandler Cerro;

        public PopupProveedoresOtrasOpciones(int idEmpresa, int idSucursal) {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            this.Loaded += PopupProveedoresOtrasOpciones_Loaded;
            this.Closed += PopupProveedoresOtrasOpciones_Closed;
        }

        private void PopupProveedoresOtrasOpciones_Closed(object sender, EventArgs e) {
            if (Cerro != null) {
                Cerro(this, new EventArgs());
            }
        }

        private void PopupProveedoresOtrasOpciones_Loaded(object sender, RoutedEventArgs e) {
            // The children are gathered before the request is sent so that AsignarValorControl has
            // controls to match. BuscarHijos receives the current list, and its result replaces
            // it.
            _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_proveedores.Content, _listaHijos);
            ObtenerConfiguracionPorEmpresaSucursal();
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            lnkCambiarProveedor.Hipervinculo_onClick += lnkCambiarProveedor_Hipervinculo_onClick;
            lnkPredefinidos.Hipervinculo_onClick += lnkPredefinidos_Hipervinculo_onClick;
            btnAceptar.Boton_Click += (s, a) => {
                GrabarConfiguracion();
            };
        }

        private void lnkPredefinidos_Hipervinculo_onClick(object sender, EventArgs e) {
            PopupPredefinidoProveedor popup = new PopupPredefinidoProveedor();
            popup.Show();
        }

        private void lnkCambiarProveedor_Hipervinculo_onClick(object sender, EventArgs e) {
            // Passes the same company and branch ids, so the transfer popup works on the same
            // pair.
            ProveedoresTransferenciasMov popup = new ProveedoresTransferenciasMov(_idEmpresa, _idSucursal);
            popup.Show();
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void ObtenerConfiguracionPorEmpresaSucursal() {
            new AjaxRequest {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object> {
                    { "idEmp", _idEmpresa },
                    { "idSuc", _idSucursal }
                },
                AjaxResponse = (s, a) => {
                    // Each returned entry is routed by its Campo name to the matching controls.
                    // Once all entries are applied, focus goes to the Accept button.
                    ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    foreach (ConfiguracionGlobal configuracion in lista) {
                        AsignarValorControl(configuracion.Campo, configuracion.Valor);
                    }
                    btnAceptar.Foco(250);
                }
            }.Request(null, null);
        }

        private void AsignarValorControl(string propiedadMapeo, string valor) {
            // Rebuilds the list if it is still empty when a response value arrives.
            if (_listaHijos.Count.Equals(0)) {
                _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_proveedores.Content, _listaHijos);
            }
            // Every matching control gets the value, not just the first. A value of "undefined" is
            // skipped, so that control keeps its state. Types are compared exactly, so subclasses
            // are not assigned. Example: Valor "true" on a CajaCheck is parsed by bool.Parse and
            // checks the box; a ComboText needs integer text for int.Parse.
            foreach (UIElement control in _listaHijos) {
                if (control.GetType().GetProperty("PropiedadMapeo") != null
                    && control.GetType().GetProperty("PropiedadMapeo").GetValue(control, null).ToString().Equals(propiedadMapeo)
                    && !valor.Equals("undefined")) {
                    if (control.GetType().Equals(typeof(CajaCheck))) {
                        ((CajaCheck)control).IsChecked = bool.Parse(valor);
                    } else if (control.GetType().Equals(typeof(CajaTexto))) {
                        ((CajaTexto)control).Text = valor;
                    } else if (control.GetType().Equals(typeof(ComboText))) {
                        ((ComboText)control).SelectedId = int.Parse(valor);
                    }
                }
            }
        }

        private void GrabarConfiguracion() {
            ListaConfiguracionGlobal lista = new ListaConfiguracionGlobal();
            string valor;
            // Every child that exposes PropiedadMapeo produces an entry. A child of any type not
            // handled below sends an empty string.
            foreach (UIElement control in _listaHijos) {
                if (control.GetType().GetProperty("PropiedadMapeo") != null) {
                    valor = string.Empty;
                    if (control.GetType().Equals(typeof(CajaCheck))) {
                        // Lowercased so True becomes "true", which bool.Parse accepts again on the
                        // next load.
                        valor = ((CajaCheck)control).IsChecked.ToString().ToLower();
                    } else if (control.GetType().Equals(typeof(CajaTexto))) {
                        valor = ((CajaTexto)control).Text;
                    } else if (control.GetType().Equals(typeof(ComboText))) {
                        valor = ((ComboText)control).SelectedId.ToString();
                    }
                    lista.Add(new ConfiguracionGlobal {
                        Campo = control.GetType().GetProperty("PropiedadMapeo").GetValue(control, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO { Id = _idEmpresa },
                        Sucursal = new SucursalDTO { Id = _idSucursal }
                    });
                }
            }

            // The list goes as a JSON string together with the company and branch ids and
            // bGuardarEmpresaSucursal set to true.
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/GuardarDiversosSL";
            request.Params = new Dictionary<string, object> {
                { "diversos", JsonManager.ConvertObjectToJSON(lista) },
                { "bGuardarEmpresaSucursal", true },
                { "idEmp", _idEmpresa },
                { "idSuc", _idSucursal }
            };
            // Closing waits for the response. Close then fires Closed, which raises Cerro.
            request.AjaxResponse += (s, a) => {
                this.Close();
            };
            request.Request(null, null);
        }
    }
}
