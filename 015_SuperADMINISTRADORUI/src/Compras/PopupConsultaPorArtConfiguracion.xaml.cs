/*
 * Loads and saves one company and branch's settings through the popup's child controls. When the
 * popup loads, a deferred call asks the server for stored Campo/Valor pairs and writes each value
 * into the control whose PropiedadFiltroReporte equals the Campo. Pressing Aceptar reads every
 * such control back into a list and posts it to the server. The shared _listaHijos list holds the
 * child controls found under busy_configuracion_emision.Content. It is filled during loading, so
 * saving depends on the load having finished.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Controls.Modelos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupConsultaPorArtConfiguracion : Popup
    {
        /// <summary>
        /// idEmpresa and idSucursal pick the company and branch whose settings are loaded and
        /// saved.
        /// </summary>
        public PopupConsultaPorArtConfiguracion(int idEmpresa, int idSucursal)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            Loaded += new RoutedEventHandler(PopupComprobanteConfiguracion_Loaded);

            btnCancelar.Boton_Click += (s, a) => Close();

            // The checkbox decides whether a price list can be chosen in cboListadePrecio.
            chkCostoListaPrecio.Click += new EventHandler(chkCostoListaPrecio_Click);

            btnAceptar.Boton_Click += (s, a) =>
            {
                GrabarConfiguracion();
            };
        }

        private int _idEmpresa;
        private int _idSucursal;

        void chkCostoListaPrecio_Click(object sender, EventArgs e)
        {
            cboListadePrecio.IsEnabled = chkCostoListaPrecio.IsChecked;
        }

        private void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            // The load is deferred through Tools.TimerUnaSolaVez with 1100 as its delay argument
            // rather than run directly in Loaded.
            Tools.TimerUnaSolaVez(1100, (aa, ss) =>
            {
                ObtenerConfiguracionPorEmpresaSucursal();
            });
        }

        private void GrabarConfiguracion()
        {
            // The busy indicator is never cleared here; the popup stays busy until the save
            // response closes it.
            busy_configuracion_emision.IsBusy = true;

            ListaConfiguracionGlobal listaDiversos = new ListaConfiguracionGlobal();

            // Only controls already collected in _listaHijos are read, so an empty list posts an
            // empty settings list.
            foreach (var item in _listaHijos)
            {
                // Only children that expose a non-null PropiedadFiltroReporte are saved, and that
                // value becomes the Campo key that AsignarValorControl matches when loading.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                {
                    // A control whose exact type matches none of the branches below, or a
                    // ctrlFecha with no date, is still sent, with an empty value.
                    string valor = string.Empty;

                    // Types are compared exactly, so a subclass of one of these controls falls
                    // through to the empty value. A checkbox is stored as lowercase "true" or
                    // "false".
                    if (item.GetType().Equals(typeof(CajaCheck)))
                        valor = ((CajaCheck)item).IsChecked.ToString().ToLower();
                    else if (item.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)item).Text;
                    }
                    else if (item.GetType().Equals(typeof(ComboText)))
                        valor = ((ComboText)item).SelectedId.ToString();
                    else if (item.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        valor = ((ctrlEditorHTML)item).HTML;

                        // Characters in non-empty HTML are replaced through
                        // Tools.ReemplazarCaracteres before the HTML is serialized.
                        if (!string.IsNullOrEmpty(valor))
                            valor = Tools.ReemplazarCaracteres(valor);

                    }
                    else if (item.GetType().Equals(typeof(ctrlGrid)))
                    {
                        valor = "";
                    }
                    else if (item.GetType().Equals(typeof(ctrlFecha)))
                    {
                        DateTime? Fecha = ((ctrlFecha)item).Fecha;
                        if (Fecha.HasValue)
                        {
                            // A date is written day first, so 5 March 2024 becomes "05-03-2024".
                            valor = ((ctrlFecha)item).Fecha.Value.ToString("dd-MM-yyyy");
                        }
                    }

                    listaDiversos.Add(new ConfiguracionGlobal
                    {
                        Campo = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString(),
                        Valor = valor,
                         Empresa = new  EmpresaDTO{ Id = _idEmpresa} ,
                                                    Sucursal =new  SucursalDTO { Id = _idSucursal}
                    });
                }
            }

            {
                AjaxRequest aj = new AjaxRequest();
                aj.Uri = "Configuracion/GuardarDiversosSL";
                // The whole list goes as one JSON parameter, alongside a flag and the company and
                // branch ids.
                aj.Params.Add("diversos", JsonManager.ConvertObjectToJSON(listaDiversos));
                aj.Params.Add("bGuardarEmpresaSucursal", true);
                aj.Params.Add("idEmp", _idEmpresa);
                aj.Params.Add("idSuc", _idSucursal);

                // The popup closes on any response, without looking at a.Result.
                aj.AjaxResponse += (s, a) =>
                {
                    Close();
                };

                aj.Request();
            }
        }


        /// <summary>
        /// Holds the controls found by Navegacion.BuscarHijos. It is shared by loading and saving
        /// and filled only once, while it is empty.
        /// </summary>
        List<object> _listaHijos = new List<object>();

        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The first call fills the list, and later calls in the same load reuse it.
            if (_listaHijos.Count.Equals(0))
                _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);

            foreach (var item in _listaHijos)
            {
                // Every collected control whose key equals PropiedadFiltroReporte gets the value,
                // so duplicate keys all receive it.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(PropiedadFiltroReporte))
                {
                    // A stored "undefined" leaves the matching control unchanged.
                    if (!valor.Equals("undefined"))
                    {
                        if (item.GetType().Equals(typeof(CajaCheck)))
                            ((CajaCheck)item).IsChecked = bool.Parse(valor);
                        else if (item.GetType().Equals(typeof(CajaTexto)))
                        {
                            // These two time boxes take "hh:mm:ss". For example, "08:30:15" gives
                            // hour 8, minute 30 and second 15 on today's date, in Hora. The text
                            // is also set. A value without three colon-separated parts throws.
                            if (((CajaTexto)item).Name == "txtHoraSemanal" ||
                                ((CajaTexto)item).Name == "txtHoraFinSemana")
                            {
                                if (!string.IsNullOrEmpty(valor))
                                {
                                    int hora = int.Parse(valor.Split(':')[0]);
                                    int min = int.Parse(valor.Split(':')[1]);
                                    int seg = int.Parse(valor.Split(':')[2]);
                                    ((CajaTexto)item).Hora = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, hora, min, seg);
                                    ((CajaTexto)item).Text = valor;
                                }
                            }
                            else
                            {
                                ((CajaTexto)item).Text = valor;
                            }
                        }
                        else if (item.GetType().Equals(typeof(ComboText)))
                            ((ComboText)item).SelectedId = int.Parse(valor);
                        else if (item.GetType().Equals(typeof(ctrlEditorHTML)))
                        {
                            ((ctrlEditorHTML)item).HTML = valor;
                        }
                        else if (item.GetType().Equals(typeof(ctrlGrid)))
                        {
                        }
                        else if (item.GetType().Equals(typeof(ctrlFecha)))
                        {
                            // An empty date leaves the control's current date as it is.
                            if (!string.IsNullOrEmpty(valor))
                                ((ctrlFecha)item).Fecha = Convert.ToDateTime(valor);
                        }
                    }
                }
            }
            // Brings the price-list combo back in line with the checkbox after stored values are
            // applied, the same way chkCostoListaPrecio_Click does.
            cboListadePrecio.IsEnabled = chkCostoListaPrecio.IsChecked;
        }

        /// <summary>
        /// A zero argument means "use the popup's own id". The no-argument call from Loaded
        /// therefore queries _idEmpresa and _idSucursal.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            busy_configuracion_emision.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params =
                        {
                            {"idEmp", idEmpresa == 0 ? _idEmpresa : idEmpresa                                },
                            {"idSuc", idSucursal == 0 ? _idSucursal : idSucursal}
                        },
                AjaxResponse = (s, a) =>
                {

                    ListaConfiguracionGlobal listaInventario =
                        ((ListaConfiguracionGlobal)
                            JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result));


                    // Each stored pair goes through AsignarValorControl, which also fills
                    // _listaHijos on its first call.
                    if (listaInventario.Count > 0)
                    {
                        foreach (var item in listaInventario)
                        {
                            AsignarValorControl(item.Campo, item.Valor);
                        }
                    }
                    else
                    {
                        // With no stored settings, the controls are still collected so that
                        // Aceptar has something to save.
                        _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
                    }

                    busy_configuracion_emision.IsBusy = false;
                    // Focus moves to Aceptar once the values are shown.
                    btnAceptar.Foco(250);
                },
            }.Request();
        }

        private void chkProrrateoPorImporte_Closed(object sender, EventArgs e)
        {

        }
    }
}
