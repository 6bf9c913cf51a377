/*
 * Shows a popup that collects a month and a year and posts them to the server action that reverts
 * the exchange-rate change in receivables. When the response arrives, or when the user cancels,
 * the popup closes and the close handler raises CerroVentana.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupRegresarCambioTC : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised on every close, after a server response or a cancel, with a null sender, so
        /// listeners cannot tell which path closed it.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Set just before Close() so it already holds the outcome when Closed fires: true after
        /// the server replied, false on cancel.
        /// </summary>
        private bool _esAceptar;
        private string _idsComprobantes = "";
        public PopupRegresarCambioTC()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupRegresarCambioTC_Loaded);
        }

        void PopupRegresarCambioTC_Loaded(object sender, RoutedEventArgs e)
        {
           
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
           
            // Closing through either button reaches this handler, which is the single place
            // CerroVentana is raised.
            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
            txtMes.Foco(100);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            
            // Month is checked before year, so at most one alert appears per click.
            if (!string.IsNullOrEmpty(txtMes.Text))
            {
                if (!string.IsNullOrEmpty(txtAnio.Text))
                {
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "CuentasPorCobrar/RegresarCambioTipoCambioEnCXC";

                    ajax.Params = new Dictionary<string, object>();
                    // The raw text of both boxes is sent; nothing here checks that it is numeric
                    // or in range.
                    ajax.Params["mes"] = txtMes.Text;
                    ajax.Params["anio"] = txtAnio.Text;

                    // Runs on request completion; it marks the popup accepted and closes it
                    // without reading the response.
                    ajax.AjaxResponse = delegate (object s, System.Net.UploadStringCompletedEventArgs a)
                    {
                        _esAceptar = true;
                        this.Close();
                    };

                    ajax.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Capturar el año.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate
                    {
                        // Returns focus to the empty year box once the alert is acknowledged.
                        txtAnio.Foco(1);
                    });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Capturar el mes.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate
                {
                    txtMes.Foco(1);
                });
            }
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // Sender is null rather than this popup.
                CerroVentana(null, new EventArgs());
            }
        }
    }
}
