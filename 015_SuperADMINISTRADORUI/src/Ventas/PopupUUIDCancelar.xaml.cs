/*
 * Offers to cancel a sales CFDI, shown by its serie-folio, so that it can be related to another
 * one, and reports the outcome through CerroVentana. The exit button and a No answer both close
 * the popup and raise the event with a null sender. Confirming sends one request to
 * Ventas/CancelarComprobanteVenta with fixed cancellation settings. On success the popup closes
 * and the sender is { true }. On failure the event carries { false, message } while the popup
 * stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupUUIDCancelar : Popup
    {
        /// <summary>
        /// The sender is null when nothing was cancelled, an object array { true } on success, or {
        /// false, message } when the server rejects the cancellation.
        /// </summary>
        public event EventHandler CerroVentana;
        long _idVenta;
        string _serieFolio = "";
        string _uuid = "";

        public PopupUUIDCancelar(long idVenta, string serieFolio, string uuid)
        {
            InitializeComponent();
            this._idVenta = idVenta;
            this._serieFolio = serieFolio;
            this._uuid = uuid;

            // The button caption names the document being cancelled and warns that the
            // cancellation cannot be undone.
            btnCancelarCfdi.Texto = "- Cancelar el CFDI: " + serieFolio + " en automático y relacionar.\n- Una vez cancelado no se puede revertir.";
            btnCancelarCfdi.Boton_Click += new EventHandler(btnCancelarCfdi_Boton_Click);
            btnSalirPantalla.Boton_Click += (s, a) =>
            {
                Close();
                CerroVentana(null, new EventArgs());
            };
        }

        void btnCancelarCfdi_Boton_Click(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("¿Esta seguro de cancelar el CFDI " + _serieFolio + "? la cancelación no se podrá revertir.",
            enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
            {
                // Only the Si button proceeds to the request; any other answer closes the popup
                // and reports that nothing was cancelled.
                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                {
                    CancelarComprobanteVenta();
                }
                else
                {
                    Close();
                    CerroVentana(null, new EventArgs());
                }
            });
        }

        private void CancelarComprobanteVenta()
        {
            this.busy.IsBusy = true;
            bool cancelaCeros = false;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", _idVenta);
            // The cancellation date is always the client's current date, and no authorizing user
            // or password is sent (0 and an empty string); verificarAbonosAlCancelar is off, while
            // validarCsd and cancelarAlSustituir are on.
            dic.Add("fechaCancelacion", DateTime.Today);
            dic.Add("observaciones", "Cancelado para relacionar cfdi");
            dic.Add("idUsuarioAutoriza", 0);
            dic.Add("contrasenaAutoriza", "");
            dic.Add("estadoCancelacionSAT", 1);
            dic.Add("verificarAbonosAlCancelar", false);
            dic.Add("cancelaCeros", cancelaCeros);
            dic.Add("validarCsd", true);
            dic.Add("cancelarAlSustituir", true);
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Ventas/CancelarComprobanteVenta",
                AjaxResponse = (ss, aa) =>
                {
                    this.busy.IsBusy = false;
                    try
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                        // On success the popup closes before the caller is notified with { true }.
                        if (result.success)
                        {
                            Close();
                            CerroVentana(new object[] { true }, new EventArgs());
                        }
                        else
                        {
                            this.busy.IsBusy = false;

                            if (result.NumError > 0)
                            {
                                // Error codes only change the text: 10, 20 and 30 append a hint to
                                // cancel directly from the sales voucher issuing screen, 515
                                // replaces the message with a fixed try-later notice, and every
                                // other positive code passes the server message unchanged.
                                switch (result.NumError)
                                {
                                    case 1:
                                    case 214:
                                    case 444:
                                        CerroVentana(new object[] { false, result.message }, new EventArgs());
                                        break;
                                    case 10:
                                    case 20:
                                    case 30:
                                        CerroVentana(new object[] { false, result.message + " [ Cancelar directo desde la Emisión de Comprobantes de VENTAS ] " }, new EventArgs()); 
                                        break;
                                    case 515:
                                        CerroVentana(new object[] { false, "Por el momento no se pueden cancelar Facturas y Notas de Crédito, favor de intentarlo mas tarde."}, new EventArgs()); 
                                        break;
                                    case 541:
                                       CerroVentana(new object[] { false, result.message }, new EventArgs()); 
                                        break;
                                    case 542:
                                        CerroVentana(new object[] { false, result.message }, new EventArgs()); 
                                        break;
                                    default:
                                       CerroVentana(new object[] { false, result.message }, new EventArgs()); 
                                        break;
                                }
                            }
                            else
                            {
                                // A zero or negative NumError also reports the server message;
                                // none of the failure paths calls Close, so the popup remains open
                                // after the event.
                                CerroVentana(new object[] { false, result.message }, new EventArgs()); 
                            }
                        }
                    }
                    catch
                    { }
                }
            };
            ajax.Params = dic;
            ajax.Request(null);
        }
    }
}
