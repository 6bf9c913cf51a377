/*
 * Edits five global sales settings, one per text box, and saves them through the configuration
 * service. On the first Loaded it fetches all five values in a single request and fills the boxes.
 * Aceptar packs the boxes back into a settings list and saves it, and Cancelar closes without
 * sending anything. Reading and writing use the same five field names. The reply is matched to
 * boxes by position, so the order of names in the request string must match the order in which
 * boxes are filled.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    
    public partial class PopupConfiguracionComprobantesPendientesporSurtir : Popup
    {
        /// <summary>
        /// Set after the first fetch so that any later Loaded event does not reload the values and
        /// overwrite edits in progress.
        /// </summary>
        private bool _cargo = false;
        
        public PopupConfiguracionComprobantesPendientesporSurtir()
        {
            InitializeComponent();
            Loaded += PopupConfiguracionCapturaMovimientos_Loaded;
           
            // Cancel closes immediately and sends nothing.
            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };
            btnAceptar.Boton_Click += (s, a) =>
            {
                GrabarConfiguracion();
            };
           
        }


        void PopupConfiguracionCapturaMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo == false)
            {
                

                ObtenerConfiguracionPorEmpresaSucursal();
                _cargo = true;
            }
        }

        private void GrabarConfiguracion()
        {
            busy_config_captura_cxc.IsBusy = true;

            // Every entry carries company and branch Id 0. The request repeats these zeros as
            // idEmp and idSuc, with bGuardarEmpresaSucursal set to false.
            var lista = new ListaConfiguracionGlobal();
            lista.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVentaPendientesPorSurtirGenera",
                Valor = txtGenera.Text,
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 },

            });
            lista.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVentaPendientesPorSurtirSurte",
                Valor = txtSurte.Text,
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 },

            });
            lista.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVentaPendientesPorSurtirRegresaDevol",
                Valor = txtRegresaDevol.Text,
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 },

            });

            lista.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVentaSeriesdevolucionesCargaEntrega",
                Valor = txtSerieDevoluciones.Text,
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 },

            });

            lista.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVentaSeriesRemisionesCargaEntrega",
                Valor = txtSerieRemisiones.Text,
                Empresa = new EmpresaDTO() { Id = 0 },
                Sucursal = new SucursalDTO() { Id = 0 },

            });

            // The whole list is serialized to one JSON string and sent as a single parameter.
            var request = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new System.Collections.Generic.Dictionary<string, object>()
                        {
                            {"diversos", JsonManager.ConvertObjectToJSON(lista)},
                            {"bGuardarEmpresaSucursal",false},
                            {"idEmp",0},
                            {"idSuc",0},
                        },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The popup closes on any reply, and the reply content is not inspected.
                    Close();
                }
            };

            request.Request();
        }
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {


            busy_config_captura_cxc.IsBusy = true;

            // The names are comma-separated and sent as one parameter. The reply's values come
            // back space-separated and are assigned to boxes in this same order.
            var campos = "DiversosVentaPendientesPorSurtirGenera,DiversosVentaPendientesPorSurtirSurte,DiversosVentaPendientesPorSurtirRegresaDevol,DiversosVentaSeriesdevolucionesCargaEntrega,DiversosVentaSeriesRemisionesCargaEntrega";




            var request = new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new System.Collections.Generic.Dictionary<string, object>()
                        {
                            {"campo", campos},
                        },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    #region VisualizarConfiguracion
                    // The reply deserializes to one string that holds all values.
                    var resultado = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);

                    // Example: the reply "A B False X Y" sets txtGenera to A and txtSurte to B. It
                    // leaves txtRegresaDevol empty, because the literal "False" is shown as blank.
                    // X and Y go to the two series boxes. A two-token reply fills only the first
                    // two boxes and leaves the rest as they were, and an empty or null reply
                    // changes none.
                    if (!string.IsNullOrEmpty(resultado))
                    {
                        // Each length check guards the index that follows, so a reply with fewer
                        // than five tokens never throws.
                        if (resultado.Split(' ').Length > 0)
                            txtGenera.Text = resultado.Split(' ')[0] + "" == "False" ? "" : resultado.Split(' ')[0] + "";
                        if (resultado.Split(' ').Length > 1)
                            txtSurte.Text = resultado.Split(' ')[1] + "" == "False" ? "" : resultado.Split(' ')[1] + "";
                        if (resultado.Split(' ').Length > 2)
                            txtRegresaDevol.Text = resultado.Split(' ')[2] + "" == "False" ? "" : resultado.Split(' ')[2] + "";
                        if (resultado.Split(' ').Length > 3)
                            txtSerieDevoluciones.Text = resultado.Split(' ')[3] + "" == "False" ? "" : resultado.Split(' ')[3] + "";
                        if (resultado.Split(' ').Length > 4)
                            txtSerieRemisiones.Text = resultado.Split(' ')[4] + "" == "False" ? "" : resultado.Split(' ')[4] + "";
                    }
                    #endregion

                    busy_config_captura_cxc.IsBusy = false;

                    // Focus moves to the accept button once the values are shown.
                    btnAceptar.Foco();
                }
            };

            request.Request();


        }
    }
}
