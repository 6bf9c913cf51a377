/*
 * Shows and changes the DiversosConceptoCXCPresupuesto global setting for Empresa and Sucursal id
 * 1. On load it fetches all global settings for that pair and puts the matching value in the text
 * box. Aceptar posts the box's text back and closes the popup when the server replies, while
 * Cancelar closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionPresupuestoCobranza : Popup
    {
        #region Constructor
        public PopupConfiguracionPresupuestoCobranza()
        {
            InitializeComponent();
            Loaded += PopupConfiguracionEstadoCuenta_Loaded;
        }
        #endregion

        #region Eventos
        private void PopupConfiguracionEstadoCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            //Asigna eventos
            btnAceptar.Boton_Click += (s, a) => GrabarConfiguracion();
            btnCancelar.Boton_Click += (s, a) => Close();
            //Carga la configuración guardada
            ObtenerConfiguracionPorEmpresaSucursal();
        }
        #endregion

        #region Servicios
        /// <summary>
        /// Builds a one-entry settings list, serializes it to JSON, passes it through
        /// Tools.ReemplazarCaracteres and posts it with bGuardarEmpresaSucursal set.
        /// </summary>
        private void GrabarConfiguracion()
        {
            busy_conf_estado_cuenta.IsBusy = true;

            ListaConfiguracionGlobal diversos = new ListaConfiguracionGlobal();
            
            diversos.Add(new ConfiguracionGlobal
            {
                Campo = "DiversosConceptoCXCPresupuesto",
                Valor = txtFiltroConcepto.Text,
                Empresa = new EmpresaDTO { Id = 1 },
                Sucursal = new SucursalDTO { Id = 1 }
            });

            AjaxRequest request = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object>{
                    {"diversos", Tools.ReemplazarCaracteres(JsonManager.ConvertObjectToJSON(diversos))}, 
                    {"bGuardarEmpresaSucursal", true},
                    {"idEmp", 1},
                    {"idSuc", 1}
                }
            };
            // Closing inside the reply handler keeps the popup open until the save request has
            // answered.
            request.AjaxResponse += (sender, e) =>
                {
                    Close();
                };
            request.Request();
        }
        /// <summary>
        /// Loads every global setting for Empresa and Sucursal 1 and keeps only the one this popup
        /// edits.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_conf_estado_cuenta.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>{
                    {"idEmp", 1}, 
                    {"idSuc", 1}
                },
                AjaxResponse = (sender, e) =>
                    {
                        ListaConfiguracionGlobal diversos = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), e.Result);

                        // If no entry matches, the box keeps its text; if several match, the last
                        // one wins.
                        foreach (ConfiguracionGlobal config in diversos)
                            if (config.Campo == "DiversosConceptoCXCPresupuesto") txtFiltroConcepto.Text = config.Valor;
                        
                        busy_conf_estado_cuenta.IsBusy = false;

                        // Moves focus to the accept button once the value is shown.
                        btnAceptar.Foco(250);
                    }
            }.Request();
        }
        #endregion
    }
}
