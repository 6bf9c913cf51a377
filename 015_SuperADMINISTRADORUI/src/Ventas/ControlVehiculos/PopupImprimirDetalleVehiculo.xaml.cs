/*
 * Popup that asks for a date range and a report title, requests a vehicle report from the server,
 * then opens the report viewer and closes. The constructor's tipo picks both the default title and
 * date label on load and the server method on accept: 1 for fuel history, 2 for scheduled
 * services. Accepting checks that both dates are filled and moves the end date up to the start
 * date if they are reversed. It then sends the dates, title, a range text and the sort flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupImprimirDetalleVehiculo : Popup
    {
        #region Variables
        /// <summary>
        /// Only 1 and 2 are handled; any other value leaves the title and label as designed and the
        /// request URI empty.
        /// </summary>
        private int _tipo;
        private int _idVehiculo;
        /// <summary>
        /// Blocks repeated clicks while a request is being prepared or sent; validation exits clear
        /// it so the user can retry, while after sending it stays set until the popup closes.
        /// </summary>
        private bool _imprimiendo;
        #endregion
        #region Constructor
        public PopupImprimirDetalleVehiculo(int tipo, int idVehiculo)
        {
            InitializeComponent();
            this._tipo = tipo;
            this._idVehiculo = idVehiculo;
            this.Loaded += new RoutedEventHandler(PopupImprimirDetalleVehiculo_Loaded);
        }

        #endregion
        #region Eventos

        private void PopupImprimirDetalleVehiculo_Loaded(object sender, RoutedEventArgs e)
        {
            switch (_tipo)
            {
                case 1:
                    txtNombreReporte.Text = "HISTORIAL DE COMBUSTIBLE";
                    lblFecha.Text = "Fecha de consumo:";
                    break;
                // Servicios programados
                case 2:
                    lblFecha.Text = "Fecha del siguiente servicio:";
                    txtNombreReporte.Text = "SERVICIOS PROGRAMADOS";
                    break;
            }
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            //entra el foco al nombre del reporte
            this.txtNombreReporte.Foco(20);
            // Both dates start on today, so an untouched form asks for a single-day report.
            cfFechaDesde.Fecha = cfFechaHasta.Fecha = DateTime.Today;

        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (_imprimiendo)
            {
                return;
            }
            _imprimiendo = true;
                
            string metodo = "";
            ServiciosImpresionGenerica rango = new ServiciosImpresionGenerica();
            
            switch (_tipo)
            {
                case 1:
                    metodo = "Ventas/ImprimirHistoricoCombustible";
                    break;
                case 2:
                    metodo = "Ventas/ImprimirProgramaServiciosVehiculo";
                    break;
            }
            if (string.IsNullOrEmpty(this.cfFechaDesde.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicio", enumTipoAlerta.informacion, enumTipoSecuenciaBotones.Aceptar, ((ss, aa) =>
                {
                    this.cfFechaDesde.Foco(10);
                }));
                _imprimiendo = false;
                return;
            }
            if(string.IsNullOrEmpty(cfFechaHasta.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha fin", enumTipoAlerta.informacion, enumTipoSecuenciaBotones.Aceptar, ((ss, aa) =>
                {
                    this.cfFechaHasta.Foco(10);
                }));
                _imprimiendo = false;
                return;
            }
            // Reversed dates are not rejected: the end date is set to the start date, so a start
            // three days after the end gives a one-day report on the start date.
            if (cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
            {
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }

            // Built after the adjustment above, so the range text matches the dates sent.
            string _rango = rango.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0);

            // Dates go as yyyyMMdd text; & and + in the title are sent as text tokens, since in
            // URL-encoded data they would mean a parameter separator and a space.
            AjaxRequest _ajaxRequest = new AjaxRequest
            {
                Uri = metodo,
                Params = new Dictionary<string, object>()
                {
                    {"idVehiculo", this._idVehiculo },
                    {"fechainicio", this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin", this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")},
                    {"titulo", this.txtNombreReporte.Text.Replace("&","_ampersam_").Replace("+","_mas_")},
                    {"rangoFecha",_rango },
                    {"order",this.chkFechaDes.IsChecked},
                },
                AjaxResponse = ((s, a) =>
                {
                    Tools.AbrirVisualizadorReporte(true);
                    this.Close();
                })
            };
            _ajaxRequest.Request(null, null);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
