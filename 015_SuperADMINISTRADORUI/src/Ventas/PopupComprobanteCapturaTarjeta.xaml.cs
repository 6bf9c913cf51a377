/*
 * Asks for a points-card code and checks with the server whether the card exists for the given
 * company and branch. If it does not, the user may register it. Typing runs a generic search, and
 * picking a result fills the code and starts the check. Moving forward from the box starts the
 * check too. A successful check or registration sets _existeTarjeta before Close. The Closed
 * handler then raises CerroVentana with the flag and the code, so every way of closing reports
 * both.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteCapturaTarjeta : Popup
    {
        /// <summary>
        /// The sender is a two-element object array: the existence flag, then the code text.
        /// </summary>
        public event EventHandler CerroVentana;

        int _idEmp, _idSuc;
        /// <summary>
        /// Result flag. It stays false unless a check or registration has succeeded.
        /// </summary>
        bool _existeTarjeta;

        public PopupComprobanteCapturaTarjeta(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmp = idEmpresa;
            _idSuc = idSucursal;

            this.Closed += new EventHandler(PopupComprobanteCapturaTarjeta_Closed);
            txtCodigo.OnControlAdelante += new EventHandler(txtCodigo_OnControlAdelante);

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each key press goes to the generic search over TarjetaDePuntos by CodigoTarjeta. A
            // chosen card replaces the code and runs the check at once.
            txtCodigo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TarjetaDePuntos), txtCodigo, false, delegate(object ss, EventArgs aa)
                {
                    if (ss != null)
                    {
                        txtCodigo.Text = ((TarjetaDePuntos)ss).CodigoTarjeta;
                        BuscarTarjetaPuntos();
                    }
                }, "CodigoTarjeta", 0,"",false,"","",null,"");
            };

            this.txtCodigo.Foco(50);
        }

        private void txtCodigo_OnControlAdelante(object sender, EventArgs e)
        {
            BuscarTarjetaPuntos();
        }

        /// <summary>
        /// An empty code only shows an alert and refocuses the box. Otherwise it sends codigo,
        /// idEmp and idSuc and keeps busy on until the reply arrives.
        /// </summary>
        private void BuscarTarjetaPuntos()
        {
            if (!string.IsNullOrEmpty(txtCodigo.Text))
            {
                busy.IsBusy = true;

                AjaxRequest r = new AjaxRequest();
                r.Uri = "Ventas/ExisteTarjetaPuntos";
                r.Params = new Dictionary<String, Object>();
                r.Params.Add("codigo", txtCodigo.Text);
                r.Params.Add("idEmp", _idEmp);
                r.Params.Add("idSuc", _idSuc);
                r.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    // The reply body is read as boolean text and lowercased before parsing.
                    bool existeTarjeta = bool.Parse(a.Result.ToLower());

                    if (existeTarjeta)
                    {
                        _existeTarjeta = true;
                        this.Close();
                    }
                    else
                    {
                        string mensaje = "La tarjeta no está registrada, ¿Registrarla ahora?";
                        // Yes goes on to registration. No closes with the flag false.
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Information, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa)
                        {
                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                            {
                                RegistrarNuevaTarjeta();
                            }
                            else
                            {
                                _existeTarjeta = false;
                                this.Close();
                            }

                        });
                    }
                });
                r.Request();
            }
            else
            {
                string mensaje = "Debe de indicar una tarjeta";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Information, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    txtCodigo.Foco(50);
                });
            }
        }

        /// <summary>
        /// Sends the same three parameters to the registration endpoint and reads the reply as a
        /// JSON ServerResult. On success the popup closes with the flag true. On failure it shows
        /// the server's message and stays open for another code.
        /// </summary>
        private void RegistrarNuevaTarjeta()
        {
            busy.IsBusy = true;

            AjaxRequest r = new AjaxRequest();
            r.Uri = "Ventas/RegistrarTarjetaPuntosDesdeVentas";
            r.Params = new Dictionary<String, Object>();
            r.Params.Add("codigo", txtCodigo.Text);
            r.Params.Add("idEmp", _idEmp);
            r.Params.Add("idSuc", _idSuc);
            r.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy.IsBusy = false;
                ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (sr.success)
                {
                    _existeTarjeta = true;
                    this.Close();
                }
                else
                {
                    string mensaje = sr.message;
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                    {
                        txtCodigo.Foco(50);
                    });
                }
            });
            r.Request();
        }

        /// <summary>
        /// Raising the event here instead of at each Close call makes every closing path report the
        /// current flag and text.
        /// </summary>
        private void PopupComprobanteCapturaTarjeta_Closed(object sender, EventArgs e)
        {
            this.CerroVentana(new object[2] { _existeTarjeta, txtCodigo.Text }, new EventArgs());
        }
    }
}
