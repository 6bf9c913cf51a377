/*
 * Asks the server to check a password that authorizes a resguardo for one voucher, and reports the
 * result when the popup closes. The voucher is identified by company, branch, voucher type, series
 * and folio. The constructor stores these keys, Loaded focuses the password box and hooks the
 * accept button, and the accept handler posts the keys with the typed password. A successful reply
 * sets the validity flag and closes the popup. Closing by any route raises CerroVentana with that
 * flag.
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
    
    public partial class PopupAutorizarResguardo : Popup
    {
        /// <summary>
        /// Raised on close with the boxed _esValido bool as sender, so a handler casts sender to
        /// bool to learn whether authorization succeeded.
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Stays false unless the server answers success, so closing before a successful check
        /// reports false.
        /// </summary>
        private bool _esValido = false;

        private int _idEmp = 0;
        private int _idSuc = 0;

        private int _idTipoComp = 0;
        private string _serie = "";
        private long _folio = 0;

        public PopupAutorizarResguardo(int idEmp,int idsuc,int idTipoComp,string serie,long folio)
        {
            InitializeComponent();

            Loaded += PopupAutorizarResguardo_Loaded;
            Closed += PopupAutorizarResguardo_Closed;


            _idEmp = idEmp;
            _idSuc = idsuc;
            
            _idTipoComp = idTipoComp;
            _serie = serie;
            _folio = folio;



        }

        void PopupAutorizarResguardo_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
                CerroVentana(_esValido, new EventArgs());
        }

        void PopupAutorizarResguardo_Loaded(object sender, RoutedEventArgs e)
        {
            txtContrasena.Foco(50);
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // An empty password never reaches the server, and the alert's callback returns focus
            // to the password box.
            if (string.IsNullOrEmpty(txtContrasena.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la contraseña.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Solo_Aceptar, new EventHandler(delegate { txtContrasena.Foco(50); }));
            

            }
            else
            {
                busy.IsBusy = true;

                // The typed text is sent under the key "token" along with the five voucher keys
                // stored by the constructor.
                var request = new AjaxRequest
                {
                    Uri = "Ventas/ValidarContrasenaAutorizaResguardo",
                    Params = new Dictionary<string, object>()
                    {
                        {"idEmp", _idEmp},
                        {"idSuc",_idSuc},

                        {"idTipoComp",_idTipoComp},
                        {"serie", _serie},
                        {"folio", _folio},
                        {"token", txtContrasena.Text},
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy.IsBusy = false;

                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                        // On rejection the popup stays open for another attempt and shows the
                        // server's own message.
                        if (result.success)
                        {
                            _esValido = true;
                            Close();
                        }
                        else
                        {

                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Advertencia , enumTipoSecuenciaBotones.Solo_Aceptar, new EventHandler(delegate { txtContrasena.Foco(50); }));
                        }
                    }
                };

                request.Request();
                
            }

            


        }
    }
}
