/*
 * Finds CFDIs that this system has as cancelled within a date range but that still need cancelling
 * at the SAT, and lets the user send them to be cancelled again. Both buttons check the two dates,
 * disable themselves, and start reading progress text from a socket tied to the session id. They
 * then post an AJAX request, and each response stops the socket and re-enables the buttons. The
 * search fills the grid with the server's list; the cancel action sends that grid's contents back
 * as Base64-encoded JSON and then empties the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Base.Util;
using SuperADMINISTRADOR.UI.Sockets;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupAuditoriaCfdisCancelados : Popup
    {
        /// <summary>
        /// Set on the first Loaded, so the event hookups and default dates are applied once even if
        /// Loaded fires again.
        /// </summary>
        private Boolean _cargo = false;
        /// <summary>
        /// True while the help popup is open, so further clicks on the link do not open more
        /// copies.
        /// </summary>
        private Boolean _abiendo = false;
        /// <summary>
        /// Identifies the socket channel whose progress messages appear in lblValidacion during
        /// both requests.
        /// </summary>
        private String _sessionId;

        public PopupAuditoriaCfdisCancelados(String sessionId)            
        {
            InitializeComponent();
            _sessionId = sessionId;
            Loaded += AuditoriaCfdisCancelados_Loaded;
        }

        private void AuditoriaCfdisCancelados_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;
            _cargo = true;

            // Evento del Hipervinculo
            lblAyuda.Hipervinculo_onClick+=new EventHandler(lblAyuda_Hipervinculo_onClick);


            txtFechaInicio.Foco(50);

            // Eventos editables
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            btnCancelarSat.Boton_Click += new EventHandler(btnCancelarSat_Boton_Click);

            // Iniciar campos
            txtFechaInicio.Fecha = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The default range is the whole current month; in a 30-day month that is the 1st to
            // the 30th.
            txtFechaFinal.Fecha = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
        }

        void lblAyuda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abiendo)
                return;
            _abiendo = true;

            PopupAyudaAuditoriaCancelacion pop = new PopupAyudaAuditoriaCancelacion();
            pop.Closed+= (s, a) =>
            {
                // Reset on close so the link can open the help again.
                _abiendo = false;
            };
            pop.Show();
        }

        private void btnCancelarSat_Boton_Click(object sender, EventArgs e)
        {
            // Fecha.Value is used further down only after both date texts have been found
            // non-empty.
            if (String.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe indicar la fecha inicio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.uno, (s, a) =>
                {
                    txtFechaInicio.Foco(10);
                }, "", "_Aceptar");
                return;
            }
            if (String.IsNullOrEmpty(txtFechaFinal.Text))
            {
                CajaAlerta.Mostrar("Debe indicar la fecha final.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.uno, (s, a) =>
                {
                    txtFechaFinal.Foco(10);
                }, "", "_Aceptar");
                return;
            }


            // Both buttons stay disabled until the response arrives, so a second request cannot be
            // started from this popup in the meantime.
            btnBuscar.IsEnabled = btnCancelarSat.IsEnabled = false;
            LeerSocketValidador(_sessionId);
            lblProceso.Text = "Cancelando en el SAT";

            var request = new AjaxRequest() { Uri = "Fiscal/AuditoriaReCancelarCFDI" };

            var parametros = new Dictionary<String, Object>();
            // Both dates are sent as eight-digit yyyyMMdd text.
            parametros.Add("fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"));
            parametros.Add("fechaFin", txtFechaFinal.Fecha.Value.ToString("yyyyMMdd"));
            // The grid's rows, as left by the last search, are serialized to JSON and
            // Base64-encoded so they travel as a single text parameter.
            parametros.Add("json", VelleLio.Base.Security.EncryptionHelper.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(gridDetalle.ObtenerListaDatos())));
            
            request.Params = parametros;

            request.AjaxResponse = (s, a) =>
            {
                // A new SocketService instance is used to stop the reading started in
                // LeerSocketValidador.
                var socket = new SocketService();
                socket.DetenerSocket();

                btnBuscar.IsEnabled = btnCancelarSat.IsEnabled = true;
                lblValidacion.Text = "";
                lblRegistros.Text = "";
                // The grid is emptied after sending, so the same rows cannot be sent again without
                // a new search.
                gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaComprobante();

                CajaAlerta.Mostrar("Los CFDI se enviarón a cancelar, revise periódicamente este proceso para confirmar la correcta cancelación ante el SAT.", enumTipoAlerta.Correcto, enumTipoSecuenciaBotones.uno);
            };
            request.Request();
        }

        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe indicar la fecha inicio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.uno, (s, a) =>
                {
                    txtFechaInicio.Foco(10);
                }, "", "_Aceptar");
                return;
            }
            if (String.IsNullOrEmpty(txtFechaFinal.Text))
            {
                CajaAlerta.Mostrar("Debe indicar la fecha final.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.uno, (s, a) =>
                {
                    txtFechaFinal.Foco(10);
                }, "", "_Aceptar");
                return;
            }

            // Previous results are cleared before the request, so old rows are not shown while it
            // runs.
            gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaComprobante();

            btnBuscar.IsEnabled = btnCancelarSat.IsEnabled = false;
            LeerSocketValidador(_sessionId);
            lblProceso.Text = "Verificando cancelado en el SAT";
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Fiscal/ObtenerAuditoriaCfdiCancelados",
                Params = new Dictionary<string, object>
                {                                        
                    { "fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", txtFechaFinal.Fecha.Value.ToString("yyyyMMdd") },                    
                },
                AjaxResponse = (s, a) =>
                {
                    var socket = new SocketService();
                    socket.DetenerSocket();

                    btnBuscar.IsEnabled = btnCancelarSat.IsEnabled = true;
                    lblValidacion.Text = "";

                    // The response body is read as JSON for a ListaComprobante and bound directly
                    // to the grid. A non-empty result shows its count with thousands separators;
                    // for example, 1234 appears as 1,234.
                    var lista = (SuperADMINISTRADOR.UI.Core.ListaComprobante)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaComprobante), a.Result);
                    gridDetalle.FuenteDatos = lista;

                    // An empty list means nothing is pending at the SAT for the range. The count
                    // label is cleared and focus returns to the end date.
                    if (lista.Count == 0)
                    {
                        lblRegistros.Text = "";
                        CajaAlerta.Mostrar("Todos los CFDI cancelados en SuperADMINISTADOR dentro del rango de fechas indicado, se encuentran cancelados en el SAT.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.uno, (ss, aa) =>
                        {
                            txtFechaFinal.Foco(10);
                        }, "", "_Aceptar");
                        return;
                    }
                    else
                        lblRegistros.Text = "Número de CFDI a cancelar en SAT:" + lista.Count.ToString("#,##0");
                }
            };
            request.Request();
        }


        /// <summary>
        /// Starts reading the session's socket and copies each non-empty message into
        /// lblValidacion. Any exception thrown while setting the label is caught and ignored.
        /// </summary>
        private void LeerSocketValidador(String sessionId)
        {
            var s = new SuperADMINISTRADOR.UI.Sockets.SocketService();
            s.IniciarLecturaSocket(sessionId, (sender, a) =>
            {
                if (!String.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        lblValidacion.Text = sender.ToString();
                    }
                    catch { }
                }
            });
        }
    }
}
