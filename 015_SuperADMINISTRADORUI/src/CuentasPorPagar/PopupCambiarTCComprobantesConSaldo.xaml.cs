/*
 * Popup that asks for a replacement exchange rate for vouchers with a balance at a given date.
 * After the user confirms, it posts the rate, the voucher ids and the date, and closes on any
 * response. On close it raises CerroVentana with the typed rate as sender, or with null when
 * cancelled or closed another way. Handlers are attached in Loaded, not in the constructor.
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
using System.Net;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupCambiarTCComprobantesConSaldo : Popup
    {
        #region constructores
        /// <summary>
        /// Set to true only in the request's response callback. The Closed handler reads it to
        /// decide what CerroVentana receives.
        /// </summary>
        private bool _esAceptar;
        private DateTime _fecha;
        private string _idsComprobantes = "";
        /// <summary>
        /// The date and ids are stored as given and used only in the confirmation text and the
        /// request parameters.
        /// </summary>
        public PopupCambiarTCComprobantesConSaldo(DateTime fecha, string idsComprobantes)
        {
            InitializeComponent();
            _fecha = fecha;
            _idsComprobantes = idsComprobantes;
            Loaded += new RoutedEventHandler(PopupObservacionesEnvioImportacion_Loaded);
        }
        #endregion

        #region Eventos
            public event EventHandler CerroVentana;
        #endregion

        #region Eventos Controles
        private void PopupObservacionesEnvioImportacion_Loaded(object sender, RoutedEventArgs e)
        {
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
            lblRegCambioTC.Hipervinculo_onClick += new EventHandler(lblRegCambioTC_Hipervinculo_onClick);
            
            txtTipoCambioAct.Foco(100);
        }

        void lblRegCambioTC_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupRegresarCambioTC popuRegresarCambioTC = new PopupRegresarCambioTC();
            popuRegresarCambioTC.Show();
        }
        #endregion

        #region funciones
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Rejects an empty box or the exact text "0"; other zero forms such as "0.00" pass
            // this check.
            if (!String.IsNullOrEmpty(txtTipoCambioAct.Text) && txtTipoCambioAct.Text != "0")
            {
                // The date is shown here as day/month/year, while the request below sends it as
                // yyyyMMdd.
                string mensaje = "Esta Seguro de actualizar las facturas con saldo a la fecha de " + _fecha.ToString("dd/MM/yyyy") + "Con un tipo de Cambio de    " + txtTipoCambioAct.Text;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler(delegate(object objAux, EventArgs arg1)
                {
                    // The alert callback's sender is the pressed button. Anything other than
                    // Aceptar returns focus to the rate box.
                    if (((enumTipoBotonAlerta)objAux) == enumTipoBotonAlerta.Aceptar)
                    {
                        AjaxRequest peticionGuardar = new AjaxRequest();
                        peticionGuardar.Uri = "CuentasPorPagar/ActualizarTipoCambioEnFacturasConSaldo";

                        peticionGuardar.Params = new Dictionary<string, object>();
                        peticionGuardar.Params.Add("tipoCambio", txtTipoCambioAct.Text);
                        peticionGuardar.Params.Add("idsComprobantes", _idsComprobantes);
                        peticionGuardar.Params.Add("fecha", _fecha.ToString("yyyyMMdd"));
                        
                        // Assigns rather than adds the handler. The result is not inspected, so
                        // any completed request counts as accepted.
                        peticionGuardar.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            _esAceptar = true;
                            Close();
                        };
                        peticionGuardar.Request();
                    }
                    else
                    {
                        txtTipoCambioAct.Foco(1);
                    }
                }));
            }else
            {
                string mensaje = "Debe Capturar el Tipo de cambio con el que remplazara el anterior.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object objAux, EventArgs ee)
                {
                    txtTipoCambioAct.Foco(1);
                }));
            }
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            Close();
        }

        /// <summary>
        /// Passes the rate text as sender after an accepted update, or a null sender after a
        /// cancel. Nothing is raised if there are no subscribers.
        /// </summary>
        private void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar == true)
                {
                    CerroVentana(txtTipoCambioAct.Text, new EventArgs());
                }
                else 
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }
        #endregion
    }
}
