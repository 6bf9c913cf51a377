/*
 * Collects the data needed to request cancellation of a comprobante identified by its UUID. It
 * asks for a free-text observation, a SAT cancellation reason, and a substituting UUID when the
 * reason is 1. Choosing reason 1 shows the UUID box and asks the server for the related CFDI to
 * fill it. Any other reason hides and empties the box. Aceptar validates the inputs and raises
 * CerroVentana with the collected values, and Cancelar raises it with a null sender. Both buttons
 * then close the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Controles.ControlSchedule;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;
using Microsoft.Maps.MapControl;
using VelleLio.Silverlight.Controls.Catalogos;
using SuperADMINISTRADOR.UI.Ventas.Clientes;
using SuperADMINISTRADOR.UI.Administrador;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteSolicitarCancelacion : Popup
    {
        #region EVENTOS

        /// <summary>
        /// The result is passed through the sender argument: an object array after Aceptar, or null
        /// after Cancelar. Subscribers test for null and cast.
        /// </summary>
        public event EventHandler CerroVentana;

        #endregion

        #region SEGUNDO CONSTRUCTOR

        /// <summary>
        /// This UUID is the one sent to BuscarRelacionCFDI to look up its related CFDI.
        /// </summary>
        string _uuidCancelar = "";
        public PopupComprobanteSolicitarCancelacion(string uuidCancelar)
        {
            InitializeComponent();

            _uuidCancelar = uuidCancelar;

            cboMotivoCancelacionSAT.ElementoSeleccionado += new EventHandler(cboMotivoCancelacionSAT_ElementoSeleccionado);
            this.Loaded += new RoutedEventHandler(PopupComprobanteSolicitarCancelacion_Loaded);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        #endregion

        #region METODOS

        private void cboMotivoCancelacionSAT_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 1 is the reason the alert at Aceptar calls 01, the only one that needs a
            // substituting UUID.
            if (cboMotivoCancelacionSAT.SelectedId == 1)
            {
                txtUuidSustituye.Visibility = System.Windows.Visibility.Visible;
                BuscarRelacionCFDI();
            }
            else
            {
                txtUuidSustituye.Visibility = System.Windows.Visibility.Collapsed;
                // Emptying the box matters because Aceptar sends its text whatever the reason.
                // Without this, a UUID fetched under reason 1 would be sent with a later reason.
                txtUuidSustituye.Text = "";
            }
        }

        /// <summary>
        /// The lookup is asynchronous, so the box stays as it was until the response arrives.
        /// Switching reasons meanwhile can leave the fetched value in a hidden box.
        /// </summary>
        private void BuscarRelacionCFDI()
        {
            var params_ = new Dictionary<string, object>();
            params_.Add("uuid", _uuidCancelar);

            var request = new AjaxRequest
            {
                Uri = "Ventas/BuscarRelacionCFDI",
                Params = params_,
                AjaxResponse = (sender2, e2) =>
                {
                    // The raw response string is written as is, without JSON parsing.
                    txtUuidSustituye.Text = e2.Result;
                }
            };
            request.Request((BusyIndicator)null, (RequestManager)null);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The checks run in order: observation, then SAT reason, then substituting UUID. Each
            // failure shows an alert whose callback moves focus to the field at fault, and then
            // the method returns.
            if (string.IsNullOrEmpty(cboObservaciones.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Motivo de Cancelación.", enumTipoAlerta.Alerta, delegate { cboObservaciones.Foco(100); });
                return;
            }
            if (cboMotivoCancelacionSAT.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el motivo de cancelación del SAT.", enumTipoAlerta.Alerta, delegate { cboMotivoCancelacionSAT.Foco(0); });
                return;
            }
            else
            {
                if (cboMotivoCancelacionSAT.SelectedId == 1)
                {
                    // Only an empty box fails here, so text made of spaces passes.
                    if (txtUuidSustituye.Text.Length == 0)
                    {
                        CajaAlerta.Mostrar("Cuando el motivo de cancelación es 01, debe de indicar el UUID que sustitute a este Comprobante a cancelar.", enumTipoAlerta.Alerta, delegate { txtUuidSustituye.Foco(0); });
                        return;
                    }
                }
            }

            // The array holds the observation text, the SAT reason id and the substituting UUID,
            // which is empty unless the reason is 1.
            CerroVentana(new object[] {cboObservaciones.Text, cboMotivoCancelacionSAT.SelectedId, txtUuidSustituye.Text},new EventArgs());
            this.Close();
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // A null sender tells subscribers that the user backed out without data.
            CerroVentana(null, new EventArgs());
            this.Close();
        }

        private void PopupComprobanteSolicitarCancelacion_Loaded(object sender, RoutedEventArgs e)
        {
            cboObservaciones.Foco(0);
        }

        /// <summary>
        /// Opens a generic catalog tied to cboObservaciones, which lists and edits
        /// ObservacionCancelacion entities sorted by Nombre rather than by key.
        /// </summary>
        private void MostrarCatalogoObservaciones()
        {
            ctrlCatalogoGenerico catalogo = new ctrlCatalogoGenerico(cboObservaciones);
            catalogo.Icono = new Image
            {
                Source = new BitmapImage(new Uri("../Content/imagenes/totales_reportes.png", UriKind.RelativeOrAbsolute))
            };
            catalogo.Titulo = "Observaciones de cancelación (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            catalogo.CampoOrdenar = "Nombre";
            catalogo.EtiquetaClave = "Observaciones";
            catalogo.EtiquetaTotales = "Observaciones";
            catalogo.Width = 600;
            catalogo.OrdenarPorClave = false;
            catalogo.TituloReporte = "Observaciones de cancelación";
            catalogo.TipoEntidad = typeof(ObservacionCancelacion);
            catalogo.TipoEntidadLista = typeof(ListaObservacionCancelacion);
            catalogo.Columnas = new ListaColumnaGrid { 
                new ColumnaGrid{ 
                                // Nombre must be unique and non-empty, and is at most 100
                                // characters. An empty name gets the alert text given in
                                // TextoObligatorio.
                                Unico=true,
                                Encabezado = "Nombre", 
                                EsObligatorio =true,
                                TextoObligatorio = "Debe de indicar el nombre.",
                                Longitud = 100, 
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto, 
                                TipoDato = enumTipoDato.Cadena, 
                                Width = 470, 
                                PropiedadMapeo = "Nombre"
                }
            };
            catalogo.Show();
        }

        #endregion
    }
}
