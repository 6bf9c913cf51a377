/*
 * Loads the stored configuration for one company and branch pair, fills the matching input
 * controls, and on accept sends the edited values back to the server. A control takes part only if
 * it has a non-null PropiedadFiltroReporte property, read by reflection; its value is the field
 * key. The Loaded event starts the fetch, and the fetch response fills the cached child-control
 * list (_listaHijos). Saving reads that same list, so if it is still empty when Aceptar is
 * pressed, an empty set is posted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupTransferenciaConfiguracion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Guards the Loaded handler so the fetch runs only the first time, even if Loaded is
        /// raised again.
        /// </summary>
        bool _cargo = false;
        /// <summary>
        /// These ids are the fetch defaults and are stamped on every saved entry and request
        /// parameter.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
      
        public PopupTransferenciaConfiguracion(int idEmpresa,int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
          
            this.Loaded += PopupComprobanteConfiguracion_Loaded;

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            // The popup does not close here; GrabarConfiguracion closes it once the save request
            // answers.
            btnAceptar.Boton_Click += (s, a) =>
            {
                GrabarConfiguracion();
            };
        }

        /// <summary>
        /// Cached descendants of the busy indicator's content, shared by loading and saving; built
        /// lazily by AsignarValorControl or by the fetch response.
        /// </summary>
        private List<object> _listaHijos = new List<object>();

        #region load
        void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                ObtenerConfiguracionPorEmpresaSucursal();
                base.PopupBase.RequestManager.FormComplete += (s, a) =>
                {
                };

                this._cargo = true;
            }
        }
        #endregion

        #region grabar
        /// <summary>
        /// Turns each keyed control in the cache into a ConfiguracionGlobal entry (key, text value,
        /// company, branch) and posts the list as JSON.
        /// </summary>
        private void GrabarConfiguracion()
        {
            // Nothing on this path resets IsBusy; the popup closes in the response handler
            // instead.
            this.busy_configuracion_emision.IsBusy = true;
            ListaConfiguracionGlobal listaConfiguraciones = new ListaConfiguracionGlobal();
            string valorCampo;
            foreach (UIElement ctrl in this._listaHijos)
            {
                if (ctrl.GetType().GetProperty("PropiedadFiltroReporte") != null && ctrl.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ctrl, null) != null)
                {
                    #region obtener valores
                    valorCampo = string.Empty;
                    // Types are compared exactly, so a subclass of these controls matches no
                    // branch and is saved with its key and an empty value.
                    if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaCheck)))
                    {
                        // The boolean text is lowercased, for example "True" becomes "true".
                        valorCampo = ((VelleLio.Silverlight.Controls.CajaCheck)ctrl).IsChecked.ToString().ToLower();
                    }
                    else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                    {
                        valorCampo = ((VelleLio.Silverlight.Controls.CajaTexto)ctrl).Text;
                    }
                    else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                    {
                        // The id is stored as text; AsignarValorControl parses it back with
                        // int.Parse.
                        valorCampo = ((VelleLio.Silverlight.Controls.ComboText)ctrl).SelectedId.ToString();
                    }
                    else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ctrlEditorHTML)))
                    {
                        valorCampo = ((VelleLio.Silverlight.Controls.ctrlEditorHTML)ctrl).HTML;
                        if (!string.IsNullOrEmpty(valorCampo))
                        {
                            // Character replacement runs only on non-empty HTML; an empty editor
                            // is saved as is.
                            valorCampo = Tools.ReemplazarCaracteres(valorCampo);
                        }

                    }
                    else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ctrlGrid)))
                    {
                        // A grid is still saved under its key, but always with an empty value.
                        valorCampo = "";
                    }
                    else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ctrlFecha)))
                    {
                        // A null date leaves valorCampo empty; otherwise it is written
                        // day-month-year with dashes.
                        if (((VelleLio.Silverlight.Controls.ctrlFecha)ctrl).Fecha != null)
                        {
                            valorCampo = ((VelleLio.Silverlight.Controls.ctrlFecha)ctrl).Fecha.Value.ToString("dd-MM-yyyy");
                        }
                    }
                    #endregion
                    listaConfiguraciones.Add(new ConfiguracionGlobal()
                    {
                        Campo = ctrl.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ctrl, null).ToString(),
                        Valor = valorCampo,
                        Empresa = new EmpresaDTO() { Id = _idEmpresa },
                        Sucursal = new SucursalDTO() { Id = _idSucursal }
                    });
                }
            }

            // The parameters are the serialized list, a true flag, and the company and branch ids.
            AjaxRequest a = new AjaxRequest();
            a.Uri = "Configuracion/GuardarDiversosSL";
            a.Params = new Dictionary<string, object>() {   
                { "diversos",JsonManager.ConvertObjectToJSON(listaConfiguraciones)} ,
                {"bGuardarEmpresaSucursal",true},
                {"idEmp",_idEmpresa},
                {"idSuc",_idSucursal}
            };
            // Closing waits for the server response.
            a.AjaxResponse += (s, ae) =>
            {
                this.Close();
            };
            a.Request();
        }
        #endregion

        #region asignar valor a controles
        /// <summary>
        /// Finds every cached control whose key equals PropiedadFiltroReporte and writes valor into
        /// it according to its exact type.
        /// </summary>
        void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The first call builds the cache. If the search finds nothing, the count stays 0 and
            // the search runs again on the next call.
            if (_listaHijos.Count.Equals(0))
                _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);

            foreach (UIElement ctrl in this._listaHijos)
            {
                if (ctrl.GetType().GetProperty("PropiedadFiltroReporte") != null &&
                    ctrl.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ctrl, null) != null &&
                    ctrl.GetType().GetProperty("PropiedadFiltroReporte").GetValue(ctrl, null).ToString().Equals(PropiedadFiltroReporte)
                    )
                {
                    // The literal "undefined" is ignored and the control keeps its current value.
                    if (!valor.Equals("undefined"))
                    {
                        if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaCheck)))
                        {
                            ((VelleLio.Silverlight.Controls.CajaCheck)ctrl).IsChecked = bool.Parse(valor);
                        }
                        else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                        {
                            // These two named fields expect "H:m:s" text. For example, "08:30:00"
                            // splits into 8, 30 and 0, so Hora becomes today at 08:30:00 and Text
                            // stays "08:30:00". Text with fewer than three parts makes the
                            // indexing throw.
                            if (((VelleLio.Silverlight.Controls.CajaTexto)ctrl).Name == "txtHoraSemanal" || ((VelleLio.Silverlight.Controls.CajaTexto)ctrl).Name == "txtHoraFinSemana")
                            {
                                if (!string.IsNullOrEmpty(valor))
                                {
                                    int hora = int.Parse(valor.Split(':')[0]);
                                    int minuto = int.Parse(valor.Split(':')[1]);
                                    int segundo = int.Parse(valor.Split(':')[2]);
                                    ((VelleLio.Silverlight.Controls.CajaTexto)ctrl).Hora = 
                                        new DateTime(DateTime.Today.Year,DateTime.Today.Month,DateTime.Today.Day, hora, minuto, segundo);
                                    ((VelleLio.Silverlight.Controls.CajaTexto)ctrl).Text = valor;
                                }

                            }
                            else
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)ctrl).Text = valor;
                            }
                        }
                        else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                        {
                            ((VelleLio.Silverlight.Controls.ComboText)ctrl).SelectedId = (int.Parse(valor));
                        }
                        else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ctrlEditorHTML)))
                        {
                            ((VelleLio.Silverlight.Controls.ctrlEditorHTML)ctrl).HTML = valor;
                        }
                        else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ctrlGrid)))
                        {

                        }
                        else if (ctrl.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ctrlFecha)))
                        {
                            // An empty value leaves the date untouched; otherwise
                            // Convert.ToDateTime parses it using the current culture.
                            if (!string.IsNullOrEmpty(valor))
                            {
                                ((VelleLio.Silverlight.Controls.ctrlFecha)ctrl).Fecha = Convert.ToDateTime(valor);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Obtener Configuracion Global
        /// <summary>
        /// A zero argument falls back to the id given to the constructor. The Loaded handler passes
        /// none, so it always uses those ids.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            this.busy_configuracion_emision.IsBusy = true;
            AjaxRequest oInvocadorPreview = new AjaxRequest();
            oInvocadorPreview.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            oInvocadorPreview.Params = new Dictionary<string, object>() { 
                { "idEmp", idEmpresa == 0 ? _idEmpresa : idEmpresa }, 
                { "idSuc", idSucursal == 0 ? _idSucursal : idSucursal } };
            // The response is deserialized into a list, and each entry is routed to
            // AsignarValorControl, which builds the cache on its first call.
            oInvocadorPreview.AjaxResponse = (s, a) =>
            {
                var respuesta = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                if (respuesta.Count > 0)
                {
                    foreach (ConfiguracionGlobal resultado in respuesta)
                    {
                        AsignarValorControl(resultado.Campo, resultado.Valor);
                    };
                }
                else
                {
                    // With no stored values nothing builds the cache, so it is built here;
                    // otherwise saving would have no controls to read.
                    _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
                }
                // The busy state clears and Aceptar gets focus, with 250 passed to Foco, only
                // after the values are applied.
                this.busy_configuracion_emision.IsBusy = false;
                btnAceptar.Foco(250);
            };
            oInvocadorPreview.Request();
        }
        #endregion

        private void Popup_Closed(object sender, EventArgs e)
        {
        }

    }

}
