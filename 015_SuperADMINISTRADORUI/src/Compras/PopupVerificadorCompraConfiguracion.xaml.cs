/*
 * Loads and saves the configuration values of one company and branch through this popup's
 * controls. On load it asks the server for the stored entries and matches each entry's Campo to
 * the control whose PropiedadFiltroReporte has the same text, converting the text into that
 * control's value. Accept walks the same collected controls back into field/value pairs, posts
 * them as JSON and closes when the response arrives. The control list in _listaHijos is gathered
 * once from the busy indicator's content, and saving reads only that list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Net;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupVerificadorCompraConfiguracion : Popup
    {      
        /// <summary>
        /// Company and branch ids are fixed in the constructor; they are the defaults for the load
        /// request and are attached to every saved entry.
        /// </summary>
        private int _idEmpresa = 0;
        private int _idSucursal = 0;
        /// <summary>
        /// Controls found under busy_configuracion_emision, filled lazily on the first load
        /// response, whether or not it returned entries; both loading and saving iterate this list.
        /// </summary>
        private List<Object> _listaHijos = new List<Object>(); 

        public PopupVerificadorCompraConfiguracion(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            // The load request waits for Loaded, so the visual tree under the busy indicator
            // exists when the response searches it for controls.
            this.Loaded += new RoutedEventHandler(PopupComprobanteConfiguracion_Loaded);            
            btnCancelar.Boton_Click += new EventHandler((s, a) =>
            {
                this.Close();
            });

            btnAceptar.Boton_Click += new EventHandler((s, a) =>
            {
                GrabarConfiguracion();
            });
        }

        private void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerConfiguracionPorEmpresaSucursal();
        }

        private void GrabarConfiguracion()
        {

            // The busy indicator is not cleared here; the popup closes once the save response
            // comes back.
            busy_configuracion_emision.IsBusy = true;

            string valor = string.Empty;

            ListaConfiguracionGlobal lstDiversos = new ListaConfiguracionGlobal();
            foreach (var item in _listaHijos)
            {
                // Only controls exposing a non-null PropiedadFiltroReporte become entries, and
                // that property's text is the saved Campo.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null)
                {
                    if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                    {     
                    valor = string.Empty;
                    // Type checks use exact equality, so a subclass of these controls matches no
                    // branch and is saved with an empty value.
                    if (item.GetType().Equals(typeof(CajaCheck)))
                    {
                        // A checkbox is saved as lowercase text, e.g. True becomes "true", which
                        // bool.Parse reads back when loading.
                        valor = ((CajaCheck)item).IsChecked.ToString().ToLower();
                    }
                    else if (item.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)item).Text;
                    }
                    else if (item.GetType().Equals(typeof(ComboText)))
                    {
                        // The combo saves its numeric id as text, e.g. 3 becomes "3", read back
                        // with int.Parse.
                        valor = ((ComboText)item).SelectedId.ToString();
                       
                    }
                    else if (item.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        valor = ((ctrlEditorHTML)item).HTML;
                        if (!string.IsNullOrEmpty(valor))
                        {
                            valor = Tools.ReemplazarCaracteres(valor);
                        }
                    }
                    else if (item.GetType().Equals(typeof(ctrlGrid)))
                    {
                        valor= "";
                    }
                    else if (item.GetType().Equals(typeof(ctrlFecha)))
                    {
                        // An empty date leaves valor as the empty string set above, so the field
                        // is still saved, blank.
                        if (((ctrlFecha)item).Fecha != null)
                        {
                            // Day-month-year with two-digit day and month, separated by hyphens.
                            valor = ((ctrlFecha)item).Fecha.Value.ToString("dd-MM-yyyy");
                        }
                    }

                    lstDiversos.Add(new ConfiguracionGlobal()
                    {
                        Campo = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO() { Id = _idEmpresa },
                        Sucursal = new SucursalDTO() { Id = _idSucursal }
                    });
                    }
                }
            }
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/GuardarDiversosSL";
            // Besides the JSON list, the request repeats the company and branch ids and a flag for
            // saving at company/branch level.
            ajax.Params = new Dictionary<string, object>()
            {
                { "diversos", JsonManager.ConvertObjectToJSON(lstDiversos) },
                { "bGuardarEmpresaSucursal", true },
                { "idEmp", _idEmpresa },
                { "idSuc", _idSucursal }
            };
            // The popup closes on any response; the result text is not inspected.
            ajax.AjaxResponse+= new UploadStringCompletedEventHandler((s, a) =>
            {
                this.Close();
          
            });
            ajax.Request();
        }

        /// <summary>
        /// Writes one stored value into every collected control whose PropiedadFiltroReporte equals
        /// the given field name; several controls sharing a name all receive it.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // On the first call the child controls are collected and kept for later calls and for
            // saving.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
            }

            int hh, mm, ss;

            foreach (var item in _listaHijos)
            {
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null)
                {
                    if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                    {
                        if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(PropiedadFiltroReporte))
                        {
                            // The literal text "undefined" is treated as no value and leaves the
                            // control untouched.
                            if (!valor.Equals("undefined"))
                            {
                                if (item.GetType().Equals(typeof(CajaCheck)))
                                {
                                    ((CajaCheck)item).IsChecked = bool.Parse(valor);
                                }
                                else if (item.GetType().Equals(typeof(CajaTexto)))
                                {
                                    // These two named time boxes expect "hh:mm:ss", e.g.
                                    // "08:30:00" gives hh=8, mm=30, ss=0, combined with today's
                                    // date into Hora; an empty value leaves them unchanged.
                                    if (((CajaTexto)item).Name == "txtHoraSemanal" || ((CajaTexto)item).Name == "txtHoraFinSemana")
                                    {
                                        if (valor != null && valor != "")
                                        {
                                            hh = int.Parse(valor.Split(':')[0]);
                                            mm = int.Parse(valor.Split(':')[1]);
                                            ss = int.Parse(valor.Split(':')[2]);
                                            ((CajaTexto)item).Hora = new DateTime(DateTime.Today.Year,DateTime.Today.Month,DateTime.Today.Day,hh,mm,ss);
                                            ((CajaTexto)item).Text = valor;
                                        }
                                    }
                                    else
                                    {
                                        ((CajaTexto)item).Text = valor;
                                    }
                                }
                                else if (item.GetType().Equals(typeof(ComboText)))
                                {
                                    ((ComboText)item).SelectedId = int.Parse(valor);
                                }
                                else if (item.GetType().Equals(typeof(ctrlEditorHTML)))
                                {
                                    ((ctrlEditorHTML)item).HTML = valor;
                                }
                                else if (item.GetType().Equals(typeof(ctrlGrid)))
                                {
                                }
                                else if (item.GetType().Equals(typeof(ctrlFecha)))
                                {
                                    // An empty date value leaves the picker's current date in
                                    // place.
                                    if (!string.IsNullOrEmpty(valor))
                                    {
                                        ((ctrlFecha)item).Fecha = Convert.ToDateTime(valor);
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// A zero argument means "use the ids from the constructor"; the Loaded handler passes
        /// none, so the popup's own company and branch are queried.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            busy_configuracion_emision.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            ajax.Params = new Dictionary<string, object>()
            {
                { "idEmp", idEmpresa == 0 ? _idEmpresa : idEmpresa },
                { "idSuc", idSucursal == 0 ? _idSucursal : idSucursal }
            };
            ajax.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                var resultado = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                // With no stored entries the controls are still collected so that saving has a
                // list to read.
                if (resultado.Count > 0)
                {
                    foreach (var item in resultado)
                    {
                        AsignarValorControl(item.Campo, item.Valor);
                    }
                }
                else
                {
                    _listaHijos=Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
                }
                // The busy state ends and the Accept button receives focus after a 250 delay once
                // the values are applied.
                busy_configuracion_emision.IsBusy = false;
                btnAceptar.Foco(250);
            });
            ajax.Request();
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
        }

        private void cboTipoTasa_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
