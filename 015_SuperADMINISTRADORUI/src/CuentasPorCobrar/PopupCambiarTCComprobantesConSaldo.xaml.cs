/*
 * Shows a popup where the user types a new exchange rate for the receivables vouchers with a
 * balance, identified by the date and the id string passed to the constructor. Accept asks for
 * confirmation, then sends the rate, the ids and the date to the server. Once the server answers,
 * the popup closes as accepted. Cancel closes it at once. On close, the CerroVentana event tells
 * the caller the outcome through its sender argument.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupCambiarTCComprobantesConSaldo : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised from the Closed handler: the sender is the typed rate text after an accepted
        /// update, and null after a cancel.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Only the server response callback sets this to true, and Cancel resets it to false; the
        /// Closed handler reads it to choose which sender to pass.
        /// </summary>
        private bool _esAceptar;
        private string _idsComprobantes = "";
        /// <summary>
        /// Shown to the user as dd/MM/yyyy but sent to the server as yyyyMMdd.
        /// </summary>
        private DateTime _fecha;

        public PopupCambiarTCComprobantesConSaldo(DateTime fecha,string idsComprobantes)
        {
            // Required to initialize variables
            InitializeComponent();
            _fecha = fecha;
            _idsComprobantes = idsComprobantes;
            // The button, close and link handlers are attached once the popup has loaded, not in
            // the constructor.
            this.Loaded += new RoutedEventHandler(PopupObservacionesEnvioImportacion_Loaded);
        }

        private void PopupObservacionesEnvioImportacion_Loaded(object sender, RoutedEventArgs e)
        {
            // Habilitar eventos en componentes
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
            lblRegCambioTC.Hipervinculo_onClick += new EventHandler(lblRegCambioTC_Hipervinculo_onClick);
            txtTipoCambioAct.Foco(100);
        }

        void lblRegCambioTC_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens a separate popup whose result is not tracked here.
            PopupRegresarCambioTC popup = new PopupRegresarCambioTC();
            popup.Show();            
        }
        

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The check is on the text only: "" and "0" are rejected, but "0.00" or non-numeric
            // text passes.
            if (!string.IsNullOrEmpty(txtTipoCambioAct.Text) && txtTipoCambioAct.Text != "0")
            {
                string mensaje = "Esta Seguro de actualizar las facturas con saldo a la fecha de " + this._fecha.ToString("dd/MM/yyyy") + "Con un tipo de Cambio de    " 
                                    + txtTipoCambioAct.Text;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Confirmacion,enumTipoSecuenciaBotones.AceptarCancelar,(vs, b) =>
                {
                    // vs carries the button the user pressed; any answer other than Aceptar just
                    // returns focus to the rate box.
                    if ((enumTipoBotonAlerta)vs == enumTipoBotonAlerta.Aceptar)
                    {
                        AjaxRequest ajax = new AjaxRequest();
                        ajax.Uri = "CuentasPorCobrar/ActualizarTipoCambioEnFacturasConSaldo";
                        ajax.Params = new System.Collections.Generic.Dictionary<string, object>()
                                          {
                                              {"tipoCambio",txtTipoCambioAct.Text},
                                              {"idsComprobantes",_idsComprobantes},
                                              {"fecha",_fecha.ToString("yyyyMMdd")}
                                          };
                        // The response content is not inspected; any reply marks the popup as
                        // accepted and closes it.
                        ajax.AjaxResponse = (s, a) =>
                                                {                                                        
                                                    _esAceptar = true;
                                                    this.Close();
                                                };
                        ajax.Request();
                        // Skips the refocus below, since the popup is about to close.
                        return;
                    }
                    txtTipoCambioAct.Foco();
                });
            }
            else
            {
                string mensaje = "Debe Capturar el Tipo de cambio con el que remplazara el anterior.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (vs, b) =>
                {
                    txtTipoCambioAct.Foco();
                });
            }
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        private void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // For example, accepting with "19.85" raises the event with sender "19.85";
                // cancelling raises it with sender null.
                if (_esAceptar )
                {
                    CerroVentana(txtTipoCambioAct.Text, new EventArgs());
                    return;
                }                
                CerroVentana(null, new EventArgs());
            }
        }
    }
}
