/*
 * Lets the user choose a detailed or a totals-only branch cash cut report for one date, then sends
 * the parameters to the server and opens the report viewer. The constructor builds the two-entry
 * combo, works out the date range text once, and wires the buttons. Aceptar shows a busy indicator
 * until the request completes, then opens the viewer and closes the popup.
 */
using System.Windows;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Net;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PupupContenidoCorteCajaSucursal : Popup
    {
        public PupupContenidoCorteCajaSucursal(int idEmpresa, int idSucursal, DateTime fecha)
        {
            InitializeComponent();

            // The Ids 1 and 2 are sent as detalleTotales, so 1 asks for detail and 2 for totals.
            ListaConsultaGenerica detalleTotal = new ListaConsultaGenerica();
            detalleTotal.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            detalleTotal.Add(new ConsultaGenerica() { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });

            cboContenido.ItemsSource = detalleTotal;

            ServiciosImpresionGenerica serviciosImpresionGenerica = new ServiciosImpresionGenerica();

            // The range starts and ends on the same date.
            string rangofecha = serviciosImpresionGenerica.ObtenerRangoFechas(fecha, fecha, 0, false);

            Loaded += delegate(object s, RoutedEventArgs a)
            {
                // Totals is selected by default when the popup loads.
                cboContenido.SelectedId = 2;
                cboContenido.Foco(0);
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };

            btnAceptar.Boton_Click += (s, a) =>
            {
                busy_contenido.IsBusy = true;
                // The date is sent as day-month-four-digit-year with dashes. The response body is
                // not checked: once the request completes, the viewer opens.
                new AjaxRequest
                {
                    Uri = "ventas/GuardarParametrosCorteCajaGeneralPorSucursal",
                    Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", idEmpresa },
                        { "idSucursal", idSucursal },
                        { "fecha", fecha.ToString("dd-MM-yyyy") },
                        { "detalleTotales", cboContenido.SelectedId },
                        { "rangoFecha", rangofecha}
                    },
                    AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                    {
                        busy_contenido.IsBusy = false;

                        Tools.AbrirVisualizadorReporte(true);

                        Close();
                    }
                }.Request();
            };
        }
    }
}
