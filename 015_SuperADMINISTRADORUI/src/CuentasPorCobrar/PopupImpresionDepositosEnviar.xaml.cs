/*
 * Shows a popup that asks for a date range, requests the deposits-sent report for that range from
 * the server, and then opens the report viewer. The constructor wires the button bar's print and
 * exit events and the Closed handler. The Loaded handler sets which buttons are visible and sets
 * both dates to today. When the popup closes, focus goes back to the page passed in, if there is
 * one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Reportes.Repositories;
using SuperADMINISTRADOR.UI.Reportes.Services;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupImpresionDepositosEnviar : Popup
    {
        #region Miembros
        /// <summary>
        /// Page that gets focus back when the popup closes; it is null when the caller passed none,
        /// and then nothing is focused.
        /// </summary>
        PaginaBase _paginaBase;
        #endregion

        #region Constructor
        /// <summary>
        /// Both parameters are optional, and the first one is never stored. The popup is parented
        /// to the application's root visual, cast to UserControlContainer.
        /// </summary>
        public PopupImpresionDepositosEnviar(Home.Principal p = null, PaginaBase paginaBase = null)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();

            _paginaBase = paginaBase;
            this.Loaded += PopupImpresionCuentaCXC_Loaded;

            bbCuentaCXC.btnImprimir_onClick += bbCuentaCXC_btnImprimir_onClick;
            bbCuentaCXC.btnSalir_onClick += bbCuentaCXC_btnSalir_onClick;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
             
            this.Closed += PopupImpresionCuentaCXC_Closed;
        }

        void PopupImpresionCuentaCXC_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }
        #endregion

        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            

        }

        void bbCuentaCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbCuentaCXC_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void Imprimir()
        {
            // If either date is empty, nothing is sent and the user sees no message.
            if (!dfFechaDe.Fecha.HasValue || !dfFechaAl.Fecha.HasValue)
                return;
            ServiciosImpresionGenerica sp = new ServiciosImpresionGenerica();
            // Title text built from the two dates and sent with the request so the report can show
            // the range.
            string titulo = sp.ObtenerRangoFechas(dfFechaDe.Fecha, dfFechaAl.Fecha, 0, false);
          
            // Both dates are sent as yyyyMMdd strings, and the viewer opens only after the
            // response callback runs.
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ImprimirDepositosEnviarRango",
                Params = new Dictionary<string, object>
                {
                    {"fechaInicio",dfFechaDe.Fecha.Value.ToString("yyyyMMdd")},
                     {"fechafin",dfFechaAl.Fecha.Value.ToString("yyyyMMdd")},
                    {"titulo",titulo}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_impresion_monedas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();


            
        }

        void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            bbCuentaCXC.MostrarBoton(enumTipoBoton.BtnSoporteTecnico, false);
            bbCuentaCXC.MostrarBoton(enumTipoBoton.BtnImprimir, true);
            bbCuentaCXC.MostrarBoton(enumTipoBoton.BtnListado, true);
            // Both dates start at the current date, so printing right away gives a one-day range.
            dfFechaDe.Fecha = DateTime.Now;
            dfFechaAl.Fecha = DateTime.Now;
            txtNombreReporte.Text = "DEPÓSITOS ENVIADOS";
            txtNombreReporte.Foco(1000);
        }
    }
}
