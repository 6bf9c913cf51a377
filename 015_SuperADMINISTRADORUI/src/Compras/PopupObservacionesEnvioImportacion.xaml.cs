/*
 * Shows a popup for editing the shipping and import observations of a Compra, and writes them back
 * only when the user accepts. The constructor keeps the Compra. The Loaded handler wires both
 * buttons, copies the Compra's text and flag fields into the controls and subscribes to Closed.
 * Accept copies every control back into the Compra, then closes. Cancel closes without copying.
 * The CerroVentana event is raised only for closes that did not come from Accept.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupObservacionesEnvioImportacion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Set to true only by Accept, just before closing. The Closed handler reads it to suppress
        /// CerroVentana, and Cancel resets it to false.
        /// </summary>
        private bool _esAceptar;
        Compra compra;
        /// <summary>
        /// Only stores the Compra here. Filling the controls waits for the Loaded handler, which
        /// also attaches the button and Closed handlers.
        /// </summary>
        public PopupObservacionesEnvioImportacion(Compra comprobanteActual)
        {
            InitializeComponent();
            compra = comprobanteActual;
            Loaded += PopupObservacionesEnvioImportacion_Loaded;

        }
        /// <summary>
        /// Raised with a null sender and empty EventArgs, and only when the popup closes without
        /// Accept.
        /// </summary>
        public event EventHandler CerroVentana;

        void PopupObservacionesEnvioImportacion_Loaded(object sender, RoutedEventArgs e)
        {
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;

            txtCondicion.Text = compra.CondicionCompraEnvio != null ? compra.CondicionCompraEnvio : "";
            txtOrigenProducto.Text = compra.OrigenProductoEnvio != null ? compra.OrigenProductoEnvio : "";
            txtCalidadProducto.Text = compra.CalidadProductoEnvio != null ? compra.CalidadProductoEnvio : "";
            txtETD.Text = compra.ETDEnvio != null ? compra.ETDEnvio : "";
            txtOrigenEnvio.Text = compra.OrigenEnvio != null ? compra.OrigenEnvio : "";
            txtEtaMexico.Text = compra.ETAMexicoEnvio != null ? compra.ETAMexicoEnvio : "";
            txtPuertoDestino.Text = compra.PuertoDestinoEnvio != null ? compra.PuertoDestinoEnvio : "";
            txtCondicionPago.Text = compra.CondicionPagoEnvio != null ? compra.CondicionPagoEnvio : "";
            txtObservacionesImp.Text = compra.ObservacionesImpEnvio != null ? compra.ObservacionesImpEnvio : "";
            txtDetallePaquete.Text = compra.DetallePaqueteEnvio != null ? compra.DetallePaqueteEnvio : "";
            txtTarimas.Text = compra.TarimasEnvio != null ? compra.TarimasEnvio : "";
            txtFabricante.Text = compra.FabricanteEnvio != null ? compra.FabricanteEnvio : "";
            chkFacturaEnvio.IsChecked = compra.FacturaEnvio;
            chkBajoEspAprob.IsChecked = compra.BajoEspecifAprobEnvio;
            chkMSDSFabricante.IsChecked = compra.MSDSFabricanteEnvio;
            chkListEmpaque.IsChecked = compra.ListaEmpaqueEnvio;
            chkNumeroRastreo.IsChecked = compra.NumeroRastreoEnvio;
            chkSeguroMexico1.IsChecked = compra.SeguroCdMexicoEnvio;
            chkkosher.IsChecked = compra.KosherEnvio;
            chkCertificadoOrigen.IsChecked = compra.CertificadoOrigenEnvio;
            chkOtrosEnvio.IsChecked = compra.OtrosEnvio;
            txtDescripcionOtrosEnvio.Text =compra.DescripcionOtrosEnvio;
            chkCertificadoFumigacionTarima.IsChecked = compra.CertificadoFumigacionTarima;
            txtEntregaEn.Text = compra.EntregaEnAgenciaAduanal;

            // Appends a space and the current year to the kosher checkbox label and to etiqueta2's
            // text, each time this handler runs.
            chkkosher.Etiqueta += " " + DateTime.Now.Year.ToString();
            etiqueta2.Text += " " + DateTime.Now.Year.ToString();
            // Closed is subscribed here rather than in the constructor, so CerroVentana can only
            // fire for a popup that has finished loading.
            Closed += PopupGenerarSeriesPorRango_Closed;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Overwrites every listed Compra field with the current control values, with no
            // validation, whether or not the user changed them.
            compra.CondicionCompraEnvio = txtCondicion.Text;
            compra.OrigenProductoEnvio = txtOrigenProducto.Text;
            compra.CalidadProductoEnvio = txtCalidadProducto.Text;
            compra.ETDEnvio = txtETD.Text;
            compra.OrigenEnvio = txtOrigenEnvio.Text;
            compra.ETAMexicoEnvio = txtEtaMexico.Text;
            compra.PuertoDestinoEnvio = txtPuertoDestino.Text;
            compra.CondicionPagoEnvio = txtCondicionPago.Text;
            compra.ObservacionesImpEnvio = txtObservacionesImp.Text;
            compra.DetallePaqueteEnvio = txtDetallePaquete.Text;
            compra.TarimasEnvio = txtTarimas.Text;
            compra.FabricanteEnvio = txtFabricante.Text;
            compra.FacturaEnvio = chkFacturaEnvio.IsChecked;
            compra.BajoEspecifAprobEnvio = chkBajoEspAprob.IsChecked;
            compra.MSDSFabricanteEnvio = chkMSDSFabricante.IsChecked;
            compra.ListaEmpaqueEnvio = chkListEmpaque.IsChecked;
            compra.NumeroRastreoEnvio = chkNumeroRastreo.IsChecked;
            compra.SeguroCdMexicoEnvio = chkSeguroMexico1.IsChecked;
            compra.KosherEnvio = chkkosher.IsChecked;
            compra.CertificadoOrigenEnvio = chkCertificadoOrigen.IsChecked;
            compra.OtrosEnvio = chkOtrosEnvio.IsChecked;
             compra.DescripcionOtrosEnvio=txtDescripcionOtrosEnvio.Text;
            compra.CertificadoFumigacionTarima = chkCertificadoFumigacionTarima.IsChecked;
            compra.EntregaEnAgenciaAduanal = txtEntregaEn.Text;
            // Set before Close so the Closed handler sees the popup as accepted.
            _esAceptar = true;
            this.Close();
        }

        /// <summary>
        /// Cierre del popup
        /// </summary>
        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // After Accept, listeners are not notified; they hear only of cancelled or
                // otherwise closed popups.
                if (_esAceptar)
                    return;
                CerroVentana(null, new EventArgs());
            }
        }

        /// <summary>
        /// Cierre del popup
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes the Closed handler raise CerroVentana. Nothing is copied
            // back, so the Compra keeps its earlier values.
            _esAceptar = false;
            this.Close();
        }
    }
}
