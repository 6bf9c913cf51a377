/*
 * Popup that authorizes an order once a designated user's password has been checked by the server.
 * The caller may pass the configuration or null. If it is null, Loaded fetches the configuration
 * for the given company and branch before focusing the password box. Moving forward from the
 * password box sends an MD5 hash of the text for the configured authorizing user. A true result
 * triggers AutorizarPedido, which posts the order id and closes the popup when the reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupAutorizacionPedido : Popup
    {
        /// <summary>
        /// May start null. BuscarConfiguracion fills it, and ValidarContrasena reads its
        /// UsuarioAutoriza, so it must be loaded before validation.
        /// </summary>
        private ConfiguracionPedidosVigentes _config;
        private int _idEmpresa;
        private int _idSucursal;
        private long _idPedido;

        public PopupAutorizacionPedido(ConfiguracionPedidosVigentes config,int idEmpresa,int idSucursal,long idPedido)
        {
            InitializeComponent();
            _config = config;
            _idEmpresa      = idEmpresa;
            _idSucursal     = idSucursal;
            _idPedido       = idPedido;
            this.Loaded +=
                    new RoutedEventHandler(PopupAutorizacionPedido_Loaded);
        }
        
        
        /// <summary>
        /// Password focus is set only after the configuration request returns when none was passed
        /// in, so the user types only once the authorizing user is known.
        /// </summary>
        private void PopupAutorizacionPedido_Loaded(object sender, RoutedEventArgs e)
        {
            if (_config == null)
            {
                BuscarConfiguracion(delegate
                {
                    txtContrasena.Foco(200);
                
                });//BuscarConfiguracion
                
            }
            else {
                txtContrasena.Foco(200);
            
            }//if else
            //Focus de la contraseña
          

            txtContrasena.OnControlAdelante +=
                   delegate
                   {
                       //validar la contraseña.
                       ValidarContrasena(delegate(object ss, EventArgs aa)
                       {
              
                           //si la validacion es correcta 
                           // entonces vamos a cambiar el estado 
                           //al pedido.
                           if ((bool)ss)
                           {
                               AutorizarPedido();

                           }
                           else
                           {
                               CajaAlerta.Mostrar("Contraseña incorreca, verifique."
                                   , enumTipoAlerta.Error,
                                   enumTipoSecuenciaBotones.ON,
                                        delegate {
                                            txtContrasena.Foco(200);
                                        }
                                   );
                           }//if else
                       
                       });
              
                   };

        }


        /// <summary>
        /// Sends only the order id. The reply body is not inspected, and the popup closes whenever
        /// any response comes back.
        /// </summary>
        private void AutorizarPedido()
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Home/ActualizarEstadoPedido",
                Params = new Dictionary<string, object>
                {
                    { "idPedido",   _idPedido },

                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {


                    this.Close();
                   

                }
            };
            request.Request();

        }

        /// <summary>
        /// An empty password shows an alert and returns without invoking the callback, so no
        /// request is sent and the popup stays open. Otherwise the callback receives
        /// resultado.success as its sender.
        /// </summary>
        private void ValidarContrasena(EventHandler callback)
        {
            if (string.IsNullOrEmpty(txtContrasena.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una contraseña."
                                  , enumTipoAlerta.Error,
                                  enumTipoSecuenciaBotones.ON);
                return;

            }//if

            AjaxRequest request = new AjaxRequest
            {
                Uri = "Configuracion/ValidarContrasenaUsuario",
                Params = new Dictionary<string, object>
                {
                    { "idUsuario",           _config.UsuarioAutoriza.Id              },
                    { "contrasena",   MD5.GetMd5String(txtContrasena.Text)    }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    callback(resultado.success, new EventArgs());

                }
            };
            request.Request();
        }


        /// <summary>
        /// Asks the server for the configuration for this company and branch. An empty reply leaves
        /// _config unchanged, while the callback still runs in both cases.
        /// </summary>
        private void BuscarConfiguracion(EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Home/ObtenerConfiguracionFacturarPedidosVigentes",
                Params = new Dictionary<string, object>
                {
                    {     "idEmpresa",   _idEmpresa   },
                    {     "idSucursal",  _idSucursal  }
                    
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _config = (ConfiguracionPedidosVigentes)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPedidosVigentes), a.Result);
                   
                    }


                    callback(null, new EventArgs());

                }
            };
            request.Request();
        
        
        }
        
        
        
    }
}
