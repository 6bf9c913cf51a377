/*
 * A popup that loads and saves the support configuration values for one company and branch. Once
 * loaded, it focuses the user text box and asks the server for that company and branch's global
 * configuration. It copies each returned value into the tracked text box whose
 * PropiedadFiltroReporte matches the field name. Accept reads the tracked controls back into
 * ConfiguracionGlobal items, posts them as JSON and closes when the server answers. Cancel just
 * closes. Loading and saving share the list of tracked controls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class PopupConfiguracionSoporteTecnico : Popup
    {
        #region Propiedades
        /// <summary>
        /// Controls whose values are filled on load and read on save. The Loaded handler replaces
        /// it with a list holding only txtUsuarios.
        /// </summary>
        private List<object> _listaHijos = new List<object>();
        private int _idEmpresa;
        private int _idSucursal;
        #endregion Propiedades

        #region Constructor
        public PopupConfiguracionSoporteTecnico(int idEmpresa, int idSucursal)
	    {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;

            Loaded += delegate
            {
                // Filling the list before the request makes AsignarValorControl see a non-empty
                // list and skip searching busy_configuracion_emision, so only txtUsuarios is
                // filled and saved.
                _listaHijos = new List<object> { txtUsuarios };
                txtUsuarios.Foco();
                ObtenerConfiguracionPorEmpresaSucursal();
            };
            btnCancelar.Boton_Click += delegate
            {
                Close();
            };
            btnAceptar.Boton_Click += delegate
            {
                GrabarConfiguracion();
            };
	    }
        #endregion Constructor

        #region Metodos
        private void GrabarConfiguracion()
        {
            var listaConfiguracionGlobal = new ListaConfiguracionGlobal();

            foreach (UIElement item in _listaHijos)
            {
                // Controls without a PropiedadFiltroReporte property, or whose value is null, are
                // skipped. The property's value becomes the Campo sent to the server.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                {
                    string valorControl = string.Empty;
                    // Types are matched exactly, so a control of any other type is still saved
                    // with an empty Valor. A checked CajaCheck gives "true" and an unchecked one
                    // gives "false".
                    if (item.GetType().Equals(typeof(CajaCheck)))
                        valorControl = ((CajaCheck)item).IsChecked.ToString().ToLower();
                    else if (item.GetType().Equals(typeof(CajaTexto)))
                        valorControl = ((CajaTexto)item).Text;
                    else if (item.GetType().Equals(typeof(ComboText)))
                        valorControl = ((ComboText)item).SelectedId.ToString();

                    listaConfiguracionGlobal.Add(new ConfiguracionGlobal
                    {
                        Campo = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString(),
                        Valor = valorControl,
                        Empresa = new EmpresaDTO { Id = _idEmpresa },
                        Sucursal = new SucursalDTO { Id = _idSucursal }
                    });
                }
            }
            // Every item carries the same company and branch ids, which are also sent as separate
            // parameters with bGuardarEmpresaSucursal set to true.
            var ajax = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object> 
                { 
                    {"diversos", JsonManager.ConvertObjectToJSON(listaConfiguracionGlobal)}, 
                    {"bGuardarEmpresaSucursal", true }, 
                    {"idEmp", _idEmpresa }, 
                    {"idSuc", _idSucursal }
                }
            };
            // The popup closes on any response; the result is not examined.
            ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                Close();
            };
            ajax.Request();
        }

        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The list is searched from busy_configuracion_emision's content only when it is
            // empty.
            if (_listaHijos.Count.Equals(0))
                _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
            foreach (UIElement item in _listaHijos)
            {
                // A stored value of "undefined" leaves the control unchanged, and only CajaTexto
                // controls are written, so checks and combos keep their current values.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null &&
                    item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null &&
                    item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(PropiedadFiltroReporte) &&
                    !valor.Equals("undefined"))
                {
                    if (item.GetType().Equals(typeof(CajaTexto)))
                        ((CajaTexto)item).Text = valor;
                }
            }
        }

        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            // The busy indicator stays on until the response handler has filled the controls.
            busy_configuracion_emision.IsBusy = true;
            var ajax = new AjaxRequest();
            ajax.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            ajax.Params = new Dictionary<string, object>
            {
                {"idEmp", _idEmpresa },
                {"idSuc", _idSucursal }
            };
            ajax.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                // The response body is read as a list of field/value pairs, and each pair goes to
                // the control tagged with that field name.
                var listaConfiguracionGlobal = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof
                    (ListaConfiguracionGlobal), a.Result);

                foreach (var configuracionGlobal in listaConfiguracionGlobal)
                {
                    AsignarValorControl(configuracionGlobal.Campo, configuracionGlobal.Valor);
                }
                busy_configuracion_emision.IsBusy = false;
                btnAceptar.Foco(250);
            };
            ajax.Request();
        }
        #endregion Metodos
    }
}
