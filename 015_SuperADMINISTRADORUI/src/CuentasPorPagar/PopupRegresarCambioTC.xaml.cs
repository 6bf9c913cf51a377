/*
 * Collects a month and year, requires both to be filled in, and posts them as "mes" and "anio" to
 * the CuentasPorPagar/RegresarCambioTipoCambioEnCXP endpoint. Once the server responds, the popup
 * closes itself. Cancel closes it without sending anything. Every close raises CerroVentana, so
 * the caller is notified the same way whatever path led there.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupRegresarCambioTC : Popup
    {
        private string _idsComprobantes = "";

        public PopupRegresarCambioTC()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupRegresarCambioTC_Loaded);
        }

        private bool _esAceptar;
        public event EventHandler CerroVentana;

        private void PopupRegresarCambioTC_Loaded(object sender, RoutedEventArgs e)
        {
            // These handlers are attached in Loaded rather than in the constructor. If Loaded
            // fires again, each one is subscribed again.
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
            txtMes.Foco(100);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The month is checked before the year, so if both are blank only the month warning
            // appears. Each warning's callback puts focus back on the empty field.
            if (!string.IsNullOrEmpty(txtMes.Text))
            {
                if (!string.IsNullOrEmpty(txtAnio.Text))
                {
                    // Only emptiness is checked. Both values are sent exactly as typed.
                    AjaxRequest ajaxRequest = new AjaxRequest
                    {
                        Uri = "CuentasPorPagar/RegresarCambioTipoCambioEnCXP",
                        Params = new System.Collections.Generic.Dictionary<string, object>()
                        {
                            {"mes", txtMes.Text },
                            {"anio", txtAnio.Text }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            // The popup closes only inside the response callback, so it stays open
                            // until the request answers.
                            _esAceptar = true;
                            this.Close();

                        }
                    };
                    ajaxRequest.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Capturar el año.", enumTipoAlerta.Warning, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.None, new EventHandler((a, e1) => { txtAnio.Foco(1); }));
                }

            }
            else
            {
                CajaAlerta.Mostrar("Debe Capturar el mes.", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.None, new EventHandler((a, e1) => { txtMes.Foco(1); }));
            }

        }
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        private void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            // The event is raised with a null sender and empty arguments. Subscribers therefore
            // cannot tell an accept from a cancel through it.
            if (CerroVentana != null)
                CerroVentana.Invoke(null, new EventArgs());
        }
    }
}
