/*
 * Popup that asks for a token to authorize a price on a sale line. The constructor stores the
 * company, branch, customer, article, price, serie and folio. Aceptar sends these with the token
 * to the server and reads back a ServerResult. On success, the callback gets true as its sender
 * and the popup closes. On failure, the server's message is shown and focus returns to the token
 * box. The Closed handler calls the callback with false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupAutorizarPrecio : Popup
    {
        #region Campos

        /// <summary>
        /// Receives the outcome as its sender argument: true when the server authorizes the price,
        /// false from the Closed handler.
        /// </summary>
        private EventHandler _callback;
        private int _idEmpresa = 0;
        private int _idSucursal = 0;
        private int _idCliente = 0;
        private decimal _precio = 0m;
        private long _idArticulo = 0;
        private string _serie = "";
        private long _folio = 0;

        #endregion

        #region Inicialización

        public PopupAutorizarPrecio(
            EventHandler callback,
            int idEmpresa,
            int idSucursal,
            int idCliente,
            long idArticulo,
            decimal precio,
            string serie,
            long folio)
        {
            InitializeComponent();

            _callback = callback;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCliente = idCliente;
            _idArticulo = idArticulo;
            _precio = precio;
            _serie = serie;
            _folio = folio;
            txtContrasena.Foco(150);

            this.Closed += new EventHandler(PopupAutorizarPrecio_Closed);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }
        #endregion

        #region Metodos

        void PopupAutorizarPrecio_Closed(object sender, EventArgs e)
        {
            // Reports false on every Closed event; whether this also follows a true depends on
            // Close raising Closed.
            _callback(false, new EventArgs());    
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // An empty token is rejected locally before any request; the alert's callback puts
            // focus back on the token box.
            if (string.IsNullOrEmpty(txtContrasena.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Token.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Normal, delegate
                {
                    this.txtContrasena.Foco(50);
                });
            
                return;
            }

            busy.IsBusy = true;

            new AjaxRequest { Uri = "Ventas/ValidarContrasenaPrecioAutorizado",
                Params = new Dictionary<string, object> { 
                  { "idEmp", _idEmpresa},
                  { "idSuc", _idSucursal},
                  { "idCliente", _idCliente},
                  { "idArticulo", _idArticulo},
                  { "precio", _precio},
                  { "token", txtContrasena.Text},
                  { "serie", _serie},
                  { "folio", _folio},
                },
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;

                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (resultado.success)
                    {
                        // The callback runs before Close, so the caller sees true before any close
                        // notification.
                        _callback(true, new EventArgs());
                        this.Close();
                    }
                    else
                    {
                        // busy was already cleared above, so the user can retype the token and
                        // press Aceptar again.
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Normal, delegate
                        {
                            this.txtContrasena.Foco(50);
                        });
                        return;
                    }
                }
            }.Request();
        }
        #endregion
    }
}
