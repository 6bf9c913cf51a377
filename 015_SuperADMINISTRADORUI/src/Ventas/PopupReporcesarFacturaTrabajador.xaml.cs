/*
 * Collects a start and end date, validates them, and asks the server to regenerate employee
 * invoices for that range. The accept button starts the flow. The busy indicator stays on while
 * the asynchronous request is pending. The JSON reply is read as a ServerResult, and its success
 * flag decides between closing the popup and showing the server's message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupReporcesarFacturaTrabajador : VelleLio.Silverlight.Controls.Popup
    {
        public PopupReporcesarFacturaTrabajador()
        {
            InitializeComponent();
            // Focus starts on the start-date field each time the popup is loaded.
            this.Loaded += (s, a) =>
            {
                this.txtFechaInicio.Foco();
            };
            // The accept button only calls Reprocesar, which sends nothing unless DatosValidos
            // passes.
            btnAceptar.Boton_Click += (s, a) =>
            {
                this.Reprocesar();
            };
        }

        /// <summary>
        /// The checks run in order, and the first failure stops the rest. It shows an error alert,
        /// returns false, and moves focus to the offending field once the alert is accepted. For
        /// example, a start on day 10 and an end on day 1 of the same month fails the third check.
        /// </summary>
        private bool DatosValidos()
        {
            if (!this.txtFechaInicio.Fecha.HasValue) { CajaAlerta.Mostrar("Debe de indicar la fecha de inicio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, d) => { this.txtFechaInicio.Foco(); }); return false; }
            if (!this.txtFechaFin.Fecha.HasValue) { CajaAlerta.Mostrar("Debe de indicar la fecha fin.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, d) => { this.txtFechaFin.Foco(); }); return false; }
            if (this.txtFechaFin.Fecha.Value < this.txtFechaInicio.Fecha.Value) { CajaAlerta.Mostrar("La fecha fin no puede ser menor a la fecha inicio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, d) => { this.txtFechaFin.Foco(); }); return false; }
            if (this.txtFechaInicio.Fecha.Value > this.txtFechaFin.Fecha.Value) { CajaAlerta.Mostrar("La fecha inicio no puede ser mayor a la fecha fin.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, d) => { this.txtFechaFin.Foco(); }); return false; }
            return true;
        }

        private void Reprocesar()
        {
            if (this.DatosValidos())
            {
                // The busy indicator is switched on before the request and is cleared first thing
                // in the response callback, before the reply is parsed.
                this.busy_emitir_comprobantes_ventas.IsBusy = true;
                AjaxRequest rp = new AjaxRequest();
                rp.Uri = "Ventas/ReprocesarFacturasTrabajadores";
                // Both dates are sent as strings in the format "dd-MM-yyyy": two-digit day,
                // two-digit month, four-digit year, separated by hyphens.
                rp.Params = new Dictionary<string, object>
                {
                    { "fechaInicio", this.txtFechaInicio.Fecha.Value.ToString("dd-MM-yyyy") },
                    { "fechaFin", this.txtFechaFin.Fecha.Value.ToString("dd-MM-yyyy") }
                };
                rp.AjaxResponse = (s, a) =>
                {
                    this.busy_emitir_comprobantes_ventas.IsBusy = false;
                    // The raw response text is deserialized into ServerResult, and its success
                    // flag picks the branch.
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        CajaAlerta.Mostrar("Se regenerarón las facturas de empleados.", enumTipoAlerta.Correcto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            // The popup closes only after the user acknowledges the success alert.
                            this.Close();
                        });
                    }
                    else
                    {
                        // On failure the server's message is shown and the popup stays open, with
                        // focus returned to the accept button so the user can try again.
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Correcto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            this.btnAceptar.Foco();
                        });
                    }
                };
                rp.Request(null, null);
            }
        }
    }
}
