/*
 * Lets the user view and change seven yes/no settings for the daily sales report and save them to
 * the server. On the first Loaded event it asks the server for all seven values in one request and
 * ticks the checkboxes from the space-separated reply. Accept turns each checkbox into a lowercase
 * "true"/"false" string and sends the seven values as one JSON list. The busy indicator covers
 * both the load and the save, and the popup closes when the save answers.
 */
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base2;
using System.Windows;
using VelleLio.Silverlight.Services;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using System;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupConfiguracionDiarioDeVentas : Popup
	{

        List<object> _listaHijos = new List<object>();
        /// <summary>
        /// Set after the first fetch, so any later Loaded event does not reload the values and
        /// overwrite changes the user has already made.
        /// </summary>
        bool _cargo;
        public PopupConfiguracionDiarioDeVentas()
		{
			// Required to initialize variables
			InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupConfiguracionCapturaMovimientos_Loaded);

            btnCancelar.Boton_Click += (s, a) => this.Close();
            btnAceptar.Boton_Click += (s, a) => { GrabarConfiguracion(); };
                      
		}

        void PopupConfiguracionCapturaMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                ObtenerConfiguracionPorEmpresaSucursal();
                this._cargo = true;
            }
        }

        /// <summary>
        /// Builds one ConfiguracionGlobal per checkbox under a fixed key and posts the whole list
        /// in one request; the popup stays busy until the server answers.
        /// </summary>
        void GrabarConfiguracion()
        {
            busy_config_captura_cxc.IsBusy = true;
            ListaConfiguracionGlobal diversos = new ListaConfiguracionGlobal();

            string strSubtotalDescPago = string.Empty;
            string strDescripCol = string.Empty;
            string strmostrarDetAnticipos = string.Empty;
            string strModPredefindo = string.Empty;
            string strUtilCol= string.Empty;
            string strFecha = "";
            string strImprmirSQL = string.Empty;

            // IsChecked is a bool?, so ToString gives "True" or "False", lowercased here to
            // "true"/"false"; a null (indeterminate) state gives an empty string.
            strSubtotalDescPago = chkSubtotalDescuento.IsChecked.ToString().ToLower();
            strDescripCol = chkUsaColumnaDesc.IsChecked.ToString().ToLower();
            strmostrarDetAnticipos = chkmostrarDetAnticipos.IsChecked.ToString().ToLower();
            strModPredefindo = chkModPredefindo.IsChecked.ToString().ToLower();
            strUtilCol = chkUsaColumnaDeUtilidad.IsChecked.ToString().ToLower();
            strFecha = chkFecha.IsChecked.ToString().ToLower();
            strImprmirSQL = chkImprimirConSQL.IsChecked.ToString().ToLower();

            // Every entry carries company and branch id 0, matching the idEmp/idSuc 0 and
            // bGuardarEmpresaSucursal false sent with the request.
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosVentaDiariaSubtotalConDesc", Valor = strSubtotalDescPago, Empresa = new EmpresaDTO() { Id = 0 }, Sucursal = new SucursalDTO() { Id = 0 }  });
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosVentaDiariaUsaColumnaDesc", Valor = strDescripCol, Empresa = new EmpresaDTO() { Id = 0 }, Sucursal = new SucursalDTO() { Id = 0 } });
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosVentaMostrarDetAnticipo", Valor = strmostrarDetAnticipos, Empresa = new EmpresaDTO() { Id = 0 }, Sucursal = new SucursalDTO() { Id = 0 }  });
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosVentaNoModPredefinidos", Valor = strModPredefindo, Empresa = new EmpresaDTO() { Id = 0 }, Sucursal = new SucursalDTO() { Id = 0 } });
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosVentaDiariaUsaColumnaUtil", Valor = strUtilCol, Empresa = new EmpresaDTO() { Id = 0 }, Sucursal = new SucursalDTO() { Id = 0 } });
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosVentaDiarioFechaDelDia", Valor = strFecha, Empresa = new EmpresaDTO() { Id = 0 }, Sucursal = new SucursalDTO() { Id = 0 }  });
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosCompraImpConSQL", Valor = strImprmirSQL, Empresa = new EmpresaDTO() { Id = 0 }, Sucursal = new SucursalDTO() { Id = 0 } });
            
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/GuardarDiversosSL";
            ajax.Params = new Dictionary<string, object>() { { "diversos", JsonManager.ConvertObjectToJSON(diversos) }, { "bGuardarEmpresaSucursal", false }, { "idEmp", 0 }, { "idSuc", 0 } };
            // The reply is not inspected; any response closes the popup.
            ajax.AjaxResponse += (s, a) =>
            {
                this.Close();
            };
            ajax.Request();
            
        }
           
                
        /// <summary>
        /// Loads the current values of the same seven keys that GrabarConfiguracion writes, then
        /// fills the checkboxes.
        /// </summary>
        void ObtenerConfiguracionPorEmpresaSucursal()
        {

            busy_config_captura_cxc.IsBusy = true;
            new AjaxRequest()
            {
                // The seven keys are comma-separated, and their order sets the order of the values
                // in the reply that the handler below relies on.
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new Dictionary<string, object>() { 
                   {"campo", "DiversosVentaDiariaSubtotalConDesc,DiversosVentaDiariaUsaColumnaDesc,DiversosVentaMostrarDetAnticipo,DiversosVentaNoModPredefinidos,DiversosVentaDiariaUsaColumnaUtil,DiversosVentaDiarioFechaDelDia,DiversosCompraImpConSQL"}                   
                },
                AjaxResponse = (s, a) =>
                {
                    // The reply is read as one string of space-separated booleans in key order,
                    // e.g. "true false false true false true false" gives token 0 true to
                    // chkSubtotalDescuento and token 1 false to chkUsaColumnaDesc. bool.Parse
                    // accepts either letter case but throws on any other text, and a reply with
                    // fewer than seven tokens fails on the missing index.
                    string diversoscp = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
                    chkSubtotalDescuento.IsChecked = bool.Parse(diversoscp.Split(' ')[0].ToString());
                    chkUsaColumnaDesc.IsChecked = bool.Parse(diversoscp.Split(' ')[1].ToString());
                    chkmostrarDetAnticipos.IsChecked = bool.Parse(diversoscp.Split(' ')[2].ToString());
                    chkModPredefindo.IsChecked = bool.Parse(diversoscp.Split(' ')[3].ToString());
                    chkUsaColumnaDeUtilidad.IsChecked = bool.Parse(diversoscp.Split(' ')[4].ToString());
                    chkFecha.IsChecked = bool.Parse(diversoscp.Split(' ')[5].ToString());
                    chkImprimirConSQL.IsChecked = bool.Parse(diversoscp.Split(' ')[6].ToString());
                    // Cleared only after all seven boxes are set, then focus goes to the Accept
                    // button.
                    busy_config_captura_cxc.IsBusy = false;
                    btnAceptar.Foco(250);
                    
                }

            }.Request();
        }

    }
}
