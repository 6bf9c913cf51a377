/*
 * Presents the cancellation options for a voucher and returns the user's choice to whoever handles
 * CerrarOpcionCancelar. The constructor stores the caller's flags and wires the buttons,
 * checkboxes and combos. The Loaded handler then picks the default mode (zeros or red), applies
 * any forced mode, and either waits for input or accepts on its own after one second. When the
 * effect is not "C", a SAT cancellation motive must be chosen, and motive 1 triggers a server
 * lookup for the substituting UUID. On close, the handler builds a CancelarComprobante from the
 * controls only if _esAceptar was set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteOpcionesCancelar : Popup
    {
        /// <summary>
        /// The result travels in the sender argument: a CancelarComprobante when accepted, null
        /// when cancelled; the EventArgs is empty.
        /// </summary>
        public event EventHandler CerrarOpcionCancelar;

        /// <summary>
        /// Read by the Closed handler, so every path that closes the popup must set it before
        /// calling Close.
        /// </summary>
        private bool _esAceptar = false;
        /// <summary>
        /// Set in Loaded when the effect is not "C"; it turns on the SAT motive and UUID checks in
        /// the accept handler.
        /// </summary>
        private bool nuevaCancelacion = false;
        private string _efecto = "";
        /// <summary>
        /// Dynamic because Loaded reads FechaCancelacion and FechaEmision at runtime, while
        /// BuscarRelacionCFDI casts it to Venta.
        /// </summary>
        private dynamic _comprobante = null;
        private bool _preguntarCancelacion = true;
        private bool _siempreCero = false;
        private bool _siempreRojo = false;
        private bool _siempreSolicitaMotivoCancelacion = false;

        public PopupComprobanteOpcionesCancelar(object com, bool preguntarCancelacion = true, bool noCambiarCriterioCancelacion = false, bool siempreCero = false, bool siempreRojo = false, bool siempreSolicitaMotivoCancelacion = false, string efectoComprobante = "C")
        {
            InitializeComponent();
            _preguntarCancelacion = preguntarCancelacion;
            _efecto = efectoComprobante;
            _comprobante = com;
            _siempreCero = siempreCero;
            _siempreRojo = siempreRojo;
            _siempreSolicitaMotivoCancelacion = siempreSolicitaMotivoCancelacion;

            cboMotivoCancelacionSAT.ElementoSeleccionado += new EventHandler(cboMotivoCancelacionSAT_ElementoSeleccionado);
            // The CancelarComprobante is built from the controls' state at close time, so later
            // edits to the controls are not reflected.
            this.Closed += (s, a) => { CerrarOpcionCancelar(_esAceptar ? new CancelarComprobante() { EsCancelarCeros = chkPonerCeros.IsChecked, Observaciones = cboObservaciones.Text, IdMotivoCancelacionSAT = cboMotivoCancelacionSAT.SelectedId, UuidSustitucion = txtUuidSustituye.Text } : null, new EventArgs()); };


            this.Loaded += new RoutedEventHandler(PopupComprobanteOpcionesCancelar_Loaded);

            btnAceptar.Boton_Click += (s, a) =>
            {

                // Checks run in a fixed order: observation text, SAT motive, substituting UUID,
                // then a chosen mode; the first failure shows an alert and keeps the popup open.
                if (_siempreSolicitaMotivoCancelacion && String.IsNullOrEmpty(cboObservaciones.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar un motivo de cancelación", enumTipoAlerta.Alerta);
                    return;
                }

                if (nuevaCancelacion)
                {
                    if (cboMotivoCancelacionSAT.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar el motivo de cancelación del SAT.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Error, ((ss, aa) => { cboMotivoCancelacionSAT.Foco(); }));
                        return;
                    }
                    // Motive id 1 needs a non-empty UUID; any other non-zero id passes without
                    // one.
                    if (cboMotivoCancelacionSAT.SelectedId == 1 && txtUuidSustituye.Text.Length == 0)
                    {
                        CajaAlerta.Mostrar("Cuando el motivo de cancelación es 01, debe de indicar el UUID que sustitute a este Comprobante a cancelar.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Error, ((ss, aa) => { txtUuidSustituye.Foco(); }));
                        return;
                    }
                }


                // Both boxes can end up unchecked because clicking a checked box clears it and the
                // handlers below clear the other one.
                if (!chkPonerCeros.IsChecked && !chkPonerRojo.IsChecked)
                {
                    CajaAlerta.Mostrar("Debe de indicar una opción", enumTipoAlerta.Alerta);
                    return;
                }
                _esAceptar = true;
                this.Close();
            };
            btnCancelar.Boton_Click += (s, a) => { _esAceptar = false; this.Close(); };

            // Keeps the two modes mutually exclusive: checking either box unchecks the other.
            chkPonerCeros.Click += (s, a) => { chkPonerRojo.IsChecked = false; };
            chkPonerRojo.Click += (s, a) => { chkPonerCeros.IsChecked = false; };

            cboObservaciones.Hipervinculo_onClick += new EventHandler(cboObservaciones_Hipervinculo_onClick);

            // This only locks the boxes; Loaded still sets their checked state from the dates or
            // the forced mode.
            if (noCambiarCriterioCancelacion)
            {
                chkPonerCeros.IsEnabled = chkPonerRojo.IsEnabled = false;
            }
            else
            {
                chkPonerCeros.IsEnabled = chkPonerRojo.IsEnabled = true;
            }


        }

        private void cboMotivoCancelacionSAT_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 1 shows the UUID box and starts a lookup; any other id hides and clears it so a
            // stale UUID is not returned.
            if (cboMotivoCancelacionSAT.SelectedId == 1 /*CancelacionParaSustitucion*/)
            {
                txtUuidSustituye.Visibility = Visibility.Visible;
                BuscarRelacionCFDI();
            }
            else
            {
                txtUuidSustituye.Visibility = Visibility.Collapsed;
                txtUuidSustituye.Text = "";
            }
        }

        private void BuscarRelacionCFDI()
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Ventas/BuscarRelacionCFDI";
            // The cast means the lookup only works when the object passed to the constructor is a
            // Venta.
            peticion.Params = new Dictionary<string, object>() { { ("uuid"), ((Venta)_comprobante).Uuid } };
            peticion.AjaxResponse = (s, a) => { 
                // An empty result warns the user, but the empty text is still assigned so they can
                // type the UUID by hand.
                if (a.Result.Length == 0)
                {
                    CajaAlerta.Mostrar("No hemos encontrado el CFDI a cancelar relacionado en otro CFDI Vigente y con Tipo de Relación = 04, ingresar el UUID del CFDI que sustituye (emitido previamente) manualmente.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Error, ((ss, aa) => { txtUuidSustituye.Foco(); }));
                }
                txtUuidSustituye.Text = a.Result;
            };
            peticion.Request();
        }

        private void cboObservaciones_Hipervinculo_onClick(object sender, EventArgs e)
        {
            MostrarCatalogoObservaciones();
        }

        private void PopupComprobanteOpcionesCancelar_Loaded(object sender, RoutedEventArgs e)
        {
            DateTime FechaCancelacion = DateTime.Today;
            DateTime FechaEmisionOCertificacion = DateTime.Today;

            // Both dates must be present; otherwise both stay as today, which makes zeros the
            // default.
            if (_comprobante.FechaCancelacion != null && _comprobante.FechaEmision != null)
            {
                FechaCancelacion = Convert.ToDateTime(_comprobante.FechaCancelacion);
                FechaEmisionOCertificacion = Convert.ToDateTime(_comprobante.FechaEmision);
            }

            // Only the calendar day is compared through the yyyyMMdd format, so a cancellation on
            // the emission day defaults to zeros and one a day later defaults to red.
            chkPonerCeros.IsChecked = (FechaCancelacion.ToString("yyyyMMdd").Equals(FechaEmisionOCertificacion.ToString("yyyyMMdd")));
            chkPonerRojo.IsChecked = !(FechaCancelacion.ToString("yyyyMMdd").Equals(FechaEmisionOCertificacion.ToString("yyyyMMdd")));

            if (_efecto != "C")
            {
                nuevaCancelacion = true;
                cboMotivoCancelacionSAT.Visibility = Visibility.Visible;
            }

            // Checked before _siempreRojo, so zeros wins when both flags are true; either one also
            // disables both boxes.
            if (_siempreCero)
            {
                chkPonerCeros.IsChecked = true;
                chkPonerRojo.IsChecked = false;
                chkPonerRojo.IsEnabled = chkPonerCeros.IsEnabled = false;
            }
            else if (_siempreRojo)
            {
                chkPonerCeros.IsChecked = false;
                chkPonerRojo.IsChecked = true;
                chkPonerRojo.IsEnabled = chkPonerCeros.IsEnabled = false;
            }

            if (_preguntarCancelacion)
            {
                chkPonerCeros.Foco();
            }
            else
            {
                // Auto-accept closes directly after 1000 ms, bypassing the accept handler's
                // validation, so the current checkbox state is returned as is.
                busy_opciones_cancelacion.IsBusy = true;
                Tools.TimerUnaSolaVez(1000, ((s, a) => { _esAceptar = true; this.Close(); }));
            }
        }

        private void MostrarCatalogoObservaciones()
        {

            // The catalog is tied to cboObservaciones and edits ObservacionCancelacion entries
            // with a single unique, required Nombre column of up to 100 characters.
            ctrlCatalogoGenerico observacion = new ctrlCatalogoGenerico(cboObservaciones)
            {
                Icono = new System.Windows.Controls.Image { Source = new BitmapImage(new Uri("../Content/imagenes/totales_reportes.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Observaciones de cancelación (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Nombre",
                EtiquetaClave = "Observaciones",
                EtiquetaTotales = "Observaciones",
                Width = 600,
                OrdenarPorClave = false,
                TituloReporte = "Observaciones de cancelación",
                TipoEntidad = typeof(ObservacionCancelacion),
                TipoEntidadLista = typeof(ListaObservacionCancelacion),
                Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid { 
                        new VelleLio.Silverlight.Controls.Core.ColumnaGrid { Unico = true, Encabezado = "Nombre", EsObligatorio = true, TextoObligatorio = "Debe de indicar el nombre.", Longitud = 100, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja, TipoDato = enumTipoDato.Cadena, Width = 470, PropiedadMapeo = "Nombre" }
                }
            };
            // Show returns right away; the catalog handles selection into cboObservaciones itself.
            observacion.Show();
        }

    }
}
