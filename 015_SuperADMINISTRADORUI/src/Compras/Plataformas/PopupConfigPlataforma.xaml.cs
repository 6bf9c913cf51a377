/*
 * Popup that loads the platform shipping configuration from the server, binds it to the
 * LayoutRoot_Fuente form, lets the user fill nine user-key boxes through a search helper, and
 * posts the edited object back on accept. The constructor wires the buttons and key handlers, then
 * starts the load request, and the busy indicator stays on until that response arrives. The bound
 * DataContext is the state the two methods share: ObtenerConfigPlataformas sets it and
 * btnAceptar_Boton_Click serializes whatever object it holds.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class PopupConfigPlataforma : Popup
    {
        #region Constructor
        public PopupConfigPlataforma()
        {
            InitializeComponent();
            // Busy is cleared only in the load response inside ObtenerConfigPlataformas.
            busy.IsBusy = true;
            //----------------BOTONES--------------------
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            //-------------BUSQUEDA USUARIO
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtUsuario1.CajaTexto_KeyDown += (s, a) =>
            {
                // Each key press in a user box goes to the generic search for the Usuario type,
                // matching on the "Clave" property and writing into that same box.
                sbg.FiltrarBusqueda(a.Key,typeof(Usuario),txtUsuario1,true,null,"Clave");
            };
            txtUsuario2.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario2, true, null, "Clave");
            };
            txtUsuario3.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario3, true, null, "Clave");
            };
            txtUsuario4.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario4, true, null, "Clave");
            };
            txtUsuario5.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario5, true, null, "Clave");
            };
            txtUsuario6.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario6, true, null, "Clave");
            };
            txtUsuario7.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario7, true, null, "Clave");
            };
            txtUsuario8.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario8, true, null, "Clave");
            };
            txtUsuario9.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario9, true, null, "Clave");
            };
            
            

            // Starts the asynchronous load, so the constructor returns before any configuration is
            // bound.
            ObtenerConfigPlataformas();
        }
        #endregion
        #region Metodos

       


        /// <summary>
        /// Serializes the whole bound configuration to JSON and sends it as the single "json"
        /// parameter. The popup closes when the server responds, and the response text is not read.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            var ajax = new AjaxRequest();
            ajax.Uri = "Compras/GuardarConfigPlataformas";
            ajax.Params = new Dictionary<string, object>()
            {
                { "json", JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext) }
            };
            ajax.AjaxResponse = (s, a) =>
            {
                this.Close();
            };
            ajax.Request();
        }

        /// <summary>
        /// A non-empty response is deserialized into a ConfiguracionEnvioPlataforma and bound. An
        /// empty response binds a new, blank ConfiguracionEnvioPlataforma instead, so the form
        /// still has an object to edit and save. In both cases focus then moves to the accept
        /// button.
        /// </summary>
        void ObtenerConfigPlataformas()
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Compras/ObtenerConfigPlataformas";
            ajax.AjaxResponse = (s, a) =>
            {
                busy.IsBusy = false;
                if (!string.IsNullOrEmpty(a.Result))
                {
                    ConfiguracionEnvioPlataforma result = (ConfiguracionEnvioPlataforma)JsonManager.ConvertJsonToObject(typeof(ConfiguracionEnvioPlataforma), a.Result);
                    LayoutRoot_Fuente.DataContext = result;
                }
                else
                {
                    LayoutRoot_Fuente.DataContext = new ConfiguracionEnvioPlataforma();
                }
                btnAceptar.Foco(50);
            };
            ajax.Request();
        }
        #endregion
    }
}
