/*
 * Edits one company/branch's petty-cash configuration as key/value pairs, where each key is the
 * PropiedadFiltroReporte value of a control in the popup. On first load
 * ObtenerConfiguracionPorEmpresaSucursal fetches the stored pairs and AsignarValorControl writes
 * each value into the control carrying the matching key, converting the text to the control's
 * type. Both directions work through _listaHijos, a cached list of the controls under the busy
 * indicator, which is filled lazily during loading. GrabarConfiguracion walks that same list,
 * turns each keyed control's value back into text in the format AsignarValorControl can read, and
 * posts the whole set for the company and branch given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Facturacion.Emisor.CertificadoSellos;
using VelleLio.Silverlight.Controls.Servicios;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Tesoreria.CajasChicas
{
    public partial class PopupCajaChicaConfiguracion : VelleLio.Silverlight.Controls.Popup
    {
        #region //Atributos

        /// <summary>
        /// Set after the first Loaded so that re-entering the visual tree does not fetch the
        /// configuration a second time and overwrite unsaved edits.
        /// </summary>
        bool _cargo = false;

        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Cache of descendant controls, empty until the load path fills it through
        /// Navegacion.BuscarHijos; saving reads only this list, so controls are found once and not
        /// searched again per value.
        /// </summary>
        private List<object> _listaHijos = new List<object>();
        #endregion

        #region //Metodos y funciones

        /// <summary>
        /// The ids are kept for both loading and saving; passing 0 to the load method falls back to
        /// them.
        /// </summary>
        public PopupCajaChicaConfiguracion(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            this.Loaded += new RoutedEventHandler(PopupComprobanteConfiguracion_Loaded);
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            btnAceptar.Boton_Click += (s, a) =>
            {
                GrabarConfiguracion();
            };
        }

        private void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                // Zero arguments mean use _idEmpresa and _idSucursal from the constructor.
                ObtenerConfiguracionPorEmpresaSucursal(0, 0);
                PopupBase.RequestManager.FormComplete += (s, a) =>
                {
                };
                _cargo = true;
            }
        }

        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        #endregion

        #region //Metodos Comunicación

        /// <summary>
        /// Builds one ConfiguracionGlobal per keyed control and posts the list; a control's key
        /// comes from its PropiedadFiltroReporte property, found by reflection because the control
        /// types share no common base shown here.
        /// </summary>
        private void GrabarConfiguracion()
        {
            busy_configuracion_emision.IsBusy = true;
            ListaConfiguracionGlobal configuraciones = new ListaConfiguracionGlobal();

            string valorConfiguracion;

            // If loading never filled _listaHijos, the loop does nothing and an empty list is
            // posted.
            foreach (UIElement control in _listaHijos)
            {
                if (control.GetType().GetProperty("PropiedadFiltroReporte") != null && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) != null)
                {
                    valorConfiguracion = string.Empty;

                    // Types are compared exactly with Equals, so a subclass of one of these
                    // controls falls through every branch and is saved with an empty value.
                    if (control.GetType().Equals(typeof(CajaCheck)))
                    {
                        // Lower-casing turns "True" into "true", the text bool.Parse accepts when
                        // AsignarValorControl reads it back.
                        valorConfiguracion = ((CajaCheck)control).IsChecked.ToString().ToLower();
                    }
                    else
                    {
                        if (control.GetType().Equals(typeof(CajaTexto)))
                        {
                            valorConfiguracion = ((CajaTexto)control).Text;
                        }
                        else
                        {
                            if (control.GetType().Equals(typeof(ComboText)))
                            {
                                valorConfiguracion = ((ComboText)control).SelectedId.ToString();
                            }
                            else
                            {
                                if (control.GetType().Equals(typeof(ctrlEditorHTML)))
                                {
                                    valorConfiguracion = ((ctrlEditorHTML)control).HTML;

                                    if (!string.IsNullOrEmpty(valorConfiguracion))
                                    {
                                        // Non-empty HTML is passed through
                                        // Tools.ReemplazarCaracteres before being stored; the load
                                        // path assigns the stored text to HTML without reversing
                                        // it.
                                        valorConfiguracion = Tools.ReemplazarCaracteres(valorConfiguracion);
                                    }
                                }
                                else
                                {

                                    if (control.GetType().Equals(typeof(ctrlGrid)))
                                    {
                                        valorConfiguracion = "";
                                    }
                                    else
                                    {
                                        if (control.GetType().Equals(typeof(ctrlFecha)))
                                        {
                                            // A null date leaves valorConfiguracion empty, which
                                            // the load path skips for ctrlFecha.
                                            if (((ctrlFecha)control).Fecha != null)
                                            {
                                                valorConfiguracion = ((ctrlFecha)control).Fecha.Value.ToString("dd-MM-yyyy");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                    // Every keyed control adds an entry, including grids and unmatched types whose
                    // value is empty, and each entry carries the constructor's company and branch.
                    configuraciones.Add(new ConfiguracionGlobal
                        {
                            Campo = control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null).ToString(),
                            Valor = valorConfiguracion,
                            Empresa = new EmpresaDTO { Id = _idEmpresa },
                            Sucursal = new SucursalDTO { Id = _idSucursal }
                        });
                }
            }

            // The list travels as one JSON string, with the company and branch ids also passed as
            // separate parameters.
            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object>() {
                    {"diversos", JsonManager.ConvertObjectToJSON(configuraciones)},
                    { "bGuardarEmpresaSucursal", true },
                    {"idEmp",_idEmpresa},
                    {"idSuc",_idSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    // Closes on any response without checking a.Result, so the busy flag set at
                    // the start is never cleared explicitly.
                    this.Close();
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Writes one stored value into every control whose key equals PropiedadFiltroReporte; more
        /// than one control with the same key all receive it. The value must not be null, since it
        /// is compared with "undefined" before use.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The first call fills the cache, so later calls for the other keys of the same
            // response reuse it.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
            }

            int valorHora, valorMinuto, valorMilisegundo;

            foreach (UIElement control in _listaHijos)
            {
                if (control.GetType().GetProperty("PropiedadFiltroReporte") != null && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) != null)
                {
                    // A value of "undefined" is skipped, leaving the control as it is.
                    if (control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null).ToString().Equals(PropiedadFiltroReporte) && !valor.Equals("undefined"))
                    {
                        // bool.Parse throws FormatException for anything other than "true" or
                        // "false" in any letter case.
                        if (control.GetType().Equals(typeof(CajaCheck)))
                        {
                            ((CajaCheck)control).IsChecked = bool.Parse(valor);
                        }
                        else
                        {
                            if (control.GetType().Equals(typeof(CajaTexto)))
                            {
                                // These two named fields hold times and need both Hora and Text
                                // set; every other CajaTexto just takes the text.
                                if (((CajaTexto)control).Name == "txtHoraSemanal" || ((CajaTexto)control).Name == "txtHoraFinSemana")
                                {
                                    if (!string.IsNullOrEmpty(valor))
                                    {
                                        // The value is split on ':' into three integers;
                                        // "08:30:15" gives today's date at 8:30 with 15 passed as
                                        // the seconds argument of DateTime. Fewer than three parts
                                        // throws IndexOutOfRangeException.
                                        valorHora = int.Parse(valor.Split(':')[0]);
                                        valorMinuto = int.Parse(valor.Split(':')[1]);
                                        valorMilisegundo = int.Parse(valor.Split(':')[2]);
                                        ((CajaTexto)control).Hora = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, valorHora, valorMinuto, valorMilisegundo);
                                        ((CajaTexto)control).Text = valor;
                                    }
                                }
                                else
                                {
                                    ((CajaTexto)control).Text = valor;
                                }
                            }
                            else
                            {
                                // int.Parse throws FormatException on a non-numeric id, which ends
                                // the loop for the remaining controls.
                                if (control.GetType().Equals(typeof(ComboText)))
                                {
                                    ((ComboText)control).SelectedId = int.Parse(valor);
                                }
                                else
                                {
                                    if (control.GetType().Equals(typeof(ctrlEditorHTML)))
                                    {
                                        ((ctrlEditorHTML)control).HTML = valor;
                                    }
                                    else
                                    {
                                        if (control.GetType().Equals(typeof(ctrlGrid)))
                                        {
                                        }
                                        else
                                        {
                                            if (control.GetType().Equals(typeof(ctrlFecha)))
                                            {
                                                // An empty date string leaves the control's current
                                                // date, mirroring the empty string saved for a null
                                                // date.
                                                if (!string.IsNullOrEmpty(valor))
                                                {
                                                    ((ctrlFecha)control).Fecha = Convert.ToDateTime(valor);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests the stored pairs for a company and branch, defaulting each zero argument to the
        /// constructor's id, then hands each pair to AsignarValorControl.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            busy_configuracion_emision.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>() {
                    {"idEmp",idEmpresa==0?_idEmpresa:idEmpresa},
                    {"idSuc",idSucursal==0?_idSucursal:idSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    // The result is deserialized without a null check, so the code expects the
                    // server to return a list, possibly empty.
                    ListaConfiguracionGlobal configuraciones = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                    if (configuraciones.Count > 0)
                    {
                        foreach (ConfiguracionGlobal configuracion in configuraciones)
                        {
                            AsignarValorControl(configuracion.Campo, configuracion.Valor);
                        }
                    }
                    else
                    {
                        // With nothing stored, AsignarValorControl never runs, so the cache is
                        // filled here instead; without it a later save would find no controls.
                        _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
                    }

                    busy_configuracion_emision.IsBusy = false;
                    // Focus moves to Aceptar only after the busy indicator is cleared.
                    btnAceptar.Foco(250);
                }
            };
            ajax.Request();
        }

        #endregion

        private void Popup_Closed(object sender, EventArgs e)
        {

        }
    }
}
