/*
 * Asks for a date and options, then requests a sales-by-seller analysis for the given company and
 * branch. The period always runs from day 1 of the chosen month to the chosen day. The parameters
 * are sent as JSON to the server, and the report viewer is opened when the response arrives. The
 * busy indicator stays on until then.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImprimirAnalisisVentasVendedor : Popup
    {
        /// <summary>
        /// Company and branch passed in by the caller and copied unchanged into the report
        /// parameters.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;


        public PopupImprimirAnalisisVentasVendedor(int idEmpresa, int idSucursal)
            : base()
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            Loaded += new RoutedEventHandler(PopupImprimirAnalisisVentas_Loaded);
            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        private void PopupImprimirAnalisisVentas_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts with today's date, so the default period is the current month up to today.
            txtFecha.Fecha = DateTime.Today;
            txtFecha.Foco(1000);
            if (PopupBase != null)
                PopupBase.AyudaPagina = "Ayuda02-12-2Ventas-AnalisisVentasVendedor.htm";
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // When the date text is empty, an alert is shown and focus returns to the date field;
            // nothing is sent to the server.
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => 
                {
                    txtFecha.Foco();
                });
            }
            else
            {
                // With day 15 of month 3 chosen, FechaInicio is day 1 and FechaFin is day 15 of
                // that month and year. The time part of the chosen date is dropped.
                rptAnalisisVentaDiaUI rpt = new rptAnalisisVentaDiaUI
                {
                    IdEmpresa = _idEmpresa,
                    IdSucursal = _idSucursal,
                    FechaInicio = new DateTime(txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, 1),
                    FechaFin = new DateTime(txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, txtFecha.Fecha.Value.Day),
                    StrWhere = "",
                    NombreReporte = "",
                    RangoFechas = "",
                    TipoReporte = enumTipoReporteAnalisisVentaDia.AnalisisPorVendedor,
                    EsSubtotales = false,
                    ImprimirMN = false,
                    ADetalle = chkDetalle.IsChecked,
                    TipoComprobanteFiltro = chkIncluirTickets.IsChecked ? ",1" : ""
                };
                // The string copies of both dates are eight-digit year-month-day values.
                rpt.FechaInicioString = rpt.FechaInicio.ToString("yyyyMMdd");
                rpt.FechaFinString = rpt.FechaFin.ToString("yyyyMMdd");

                busy.IsBusy = true;

                AjaxRequest AjaxReq = new AjaxRequest();
                AjaxReq.Uri = "ventas/GuardarParametrosAnalisisVentaDiaVendedor";
                AjaxReq.Params = new Dictionary<string, object>();
                AjaxReq.Params.Add("objParametros", JsonManager.ConvertObjectToJSON(rpt));
                // The viewer is opened before busy is cleared, and both happen only in this
                // response handler.
                AjaxReq.AjaxResponse += (ss, aa) =>
                {
                    Tools.AbrirVisualizadorReporte(true);
                    busy.IsBusy = false;
                };
                AjaxReq.Request();
            }

        }
    }
}
