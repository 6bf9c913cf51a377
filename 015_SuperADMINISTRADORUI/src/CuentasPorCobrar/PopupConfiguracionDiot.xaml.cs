/*
 * Loads the current user's configuration from the server, lets the user edit it, and posts it
 * back. The constructor stores the user id and defers everything else to Loaded. Loaded wires the
 * checkbox and button handlers, starts the asynchronous fetch and hooks Closed. The fetched or
 * freshly built configuration object is the form's DataContext and is what Grabar serializes. On
 * close, CerroVentana reports through _esAceptar whether the save round-trip completed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class PopupConfiguracionDiot : VelleLio.Silverlight.Controls.Popup
    {
        #region Constructor
        /// <summary>
        /// User id sent as the lookup key, and placed in a new configuration when the server
        /// returns nothing for this user.
        /// </summary>
        private int _idUsuario;
        /// <summary>
        /// Inicializa una nueva instancia de la clase PopupConfiguracionDiot.
        /// </summary>
        public PopupConfiguracionDiot(int idUsuario)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupConfiguracionPoliza_Loaded);
            // Loaded fires only after construction finishes, so this id is already set when
            // BuscarConfiguracionPorUsuario reads it.
            _idUsuario = idUsuario;
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Método que se inicia al cargarse el formulario
        /// </summary>
        /// <param name="sender">Objeto que envía la petición</param>
        /// <param name="e">Argumentos del evento</param>
        private void PopupConfiguracionPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            // The two checkboxes behave as exclusive options only when checked, because each
            // handler clears the other. Unchecking a box changes nothing else, so both can end up
            // unchecked.
            chkGrabar.Click += new EventHandler(chkGrabar_Click);
            chkDescargarArchivo.Click += new EventHandler(chkDescargarArchivo_Click);
             btnAceptar.Boton_Click += (s, a) =>
                   {
                       Grabar();
                   }; 
             btnCancelar.Boton_Click += (s, a) =>
                   {
                       // Cancel leaves the flag false, so CerroVentana listeners see that nothing
                       // was saved.
                       _esAceptar = false;
                       this.Close();
                   };
            // The request is asynchronous, so the form has no DataContext until the response
            // arrives.
            BuscarConfiguracionPorUsuario();
            Closed += new EventHandler(PopupConfiguracionPoliza_Closed);
        }

        private void PopupConfiguracionPoliza_Closed(object sender, EventArgs e)
        {
            // The outcome flag is passed in the sender slot of CerroVentana. It is true only after
            // the save response came back.
            if (this.CerroVentana != null)
            {
                this.CerroVentana(_esAceptar, new EventArgs());
            }
        }
        /// <summary>
        /// Maneja el evento Click del chkGrabar.
        /// </summary>
        private void chkGrabar_Click(object sender, EventArgs e)
        {        
            // Save mode needs a path and file name, so both fields are re-enabled here.
            if (chkGrabar.IsChecked)
            {
                    chkDescargarArchivo.IsChecked = false;
                    txtRuta.IsEnabled = true;
                    txtNombreArchivo.IsEnabled = true;
            }
        }
        /// <summary>
        /// Maneja el evento Click del chkDescargarArchivo.
        /// </summary>
        private void chkDescargarArchivo_Click(object sender, EventArgs e)
        {
            
            // Download mode disables the path fields.
            if (chkDescargarArchivo.IsChecked)
            {
                chkGrabar.IsChecked = false;
                    txtRuta.IsEnabled = false;
                    txtNombreArchivo.IsEnabled = false;
            }
        }
	    #endregion

        #region Métodos

        private  void BuscarConfiguracionPorUsuario()
        {
            new VelleLio.Silverlight.Base.AjaxRequest()
             {
                 Uri = "CuentasPorPagar/ObtenerConfiguracionDiot",
                 Params = new System.Collections.Generic.Dictionary<string, object>()
                            {
                                {"idUsuario",_idUsuario}
                            }, 
                 AjaxResponse = (s, a) =>
                 {
                     if (!string.IsNullOrEmpty(a.Result))
                     {
                         Core.ConfiguracionDiot _newConfiguracionDiot = (Core.ConfiguracionDiot)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Core.ConfiguracionDiot), a.Result);
                         // A stored download setting disables the path fields on load, matching
                         // what chkDescargarArchivo_Click does. Otherwise the fields keep their
                         // declared state.
                         if (_newConfiguracionDiot.Descargar == true)
                         {
                             txtRuta.IsEnabled = false;
                             txtNombreArchivo.IsEnabled = false;
                         }
                        
                         LayoutRoot_Fuente.DataContext = _newConfiguracionDiot;
                     }
                     else
                     {
                         // An empty result means no saved configuration exists for this user. A
                         // blank one tied to the user is bound so that saving creates it.
                         LayoutRoot_Fuente.DataContext = new Core.ConfiguracionDiot() { Usuario = new Core.UsuarioDTO() { Id = _idUsuario } };
                     }
                 }
             }.Request();
        }
        /// <summary>
        /// Valida la ruta y guarda en el servidor la configuración capturada en el formulario.
        /// </summary>
        private void Grabar()
        {
            // A path is required only in save mode. On failure the alert returns focus to txtRuta
            // and the popup stays open.
            if (chkGrabar.IsChecked && String.IsNullOrEmpty(txtRuta.Text))
            {
                string mensaje = "Debe de indicar la Ruta";
                 VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtRuta.Foco();
                });
                   
                
            }
            else
            {
                // The whole bound DataContext is serialized to JSON and sent as the single
                // "config" parameter.
                new VelleLio.Silverlight.Base.AjaxRequest()
                             {
                                 Uri = "CuentasPorPagar/GuardarConfiguracionDiot",
                                 Params = new System.Collections.Generic.Dictionary<string, object>()
                            {
                                {"config",VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext)}
                            }, 
                                 AjaxResponse = (s, a) =>
                                 {
                                     // Any response counts as success: the flag is set and the
                                     // popup closes without inspecting the result.
                                     _esAceptar=true;
                                     this.Close();
                                 }
                             }.Request();
            }
        }
	    #endregion
        
        
        #region "Variables locales"
        private bool _esAceptar;
        #endregion

        #region "Evento"
        public event EventHandler CerroVentana;
        #endregion
    }
}
