/*
 * Collects hand-entered amounts for one local transferred tax and up to ten local withholdings. A
 * box is enabled and labeled only when the matching tax on the item exists and has
 * CapturarImporte, and it is prefilled from the given amounts. Every close builds a new
 * ImportesRetenciones from all boxes and raises CerroVentana with whether Accept was pressed.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupRetencionesManuales : Popup
    {
        #region "Eventos"
        public event EventHandler CerroVentana;

        /// <summary>
        /// Stays false until Accept is pressed; the Closed handler passes it on so the caller can
        /// tell acceptance from any other close.
        /// </summary>
        public bool _esAceptar;
        #endregion

        #region "Constructor"
        public PopupRetencionesManuales(ImportesRetenciones importes, ArticuloImpuestoAplicable impuesto)
        {
            InitializeComponent();

            // A null importes is replaced so the prefill below can read from an instance; impuesto
            // itself is dereferenced and must not be null.
            if (importes == null)
                importes = new ImportesRetenciones();

            if (impuesto.ImpLocalTrasladado != null && impuesto.ImpLocalTrasladado.CapturarImporte)
            {
                txtTras1.Etiqueta = impuesto.ImpLocalTrasladado.NombreFactura;
                txtTras1.IsEnabled = true;
                txtTras1.Text = importes.TrasladadoLocal.ToString();
            }

            // Index i maps to property ImpLocalRetenido for 1 and ImpLocalRetenido{i} otherwise,
            // and to box txtRet{i} and amount Retencion{i}. For example, 3 maps to
            // ImpLocalRetenido3, txtRet3 and Retencion3. The loop runs from 10 down, so the
            // lowest-numbered enabled box is the last to request focus.
            for (int i = 10; i >= 1; i--)
            {
                if (impuesto.GetType().GetProperty("ImpLocalRetenido" + (i == 1 ? "" : i.ToString())).GetValue(impuesto, null) != null)
                {
                    if (((ImpuestoVentaCompra)impuesto.GetType().GetProperty("ImpLocalRetenido" + (i == 1 ? "" : i.ToString())).GetValue(impuesto, null)).CapturarImporte)
                    {
                        var text = (CajaTexto)this.FindName("txtRet" + i);
                        text.Etiqueta = ((ImpuestoVentaCompra)impuesto.GetType().GetProperty("ImpLocalRetenido" + (i == 1 ? "" : i.ToString())).GetValue(impuesto, null)).NombreFactura;
                        text.IsEnabled = true;
                        text.Text = importes.GetType().GetProperty("Retencion" + i).GetValue(importes, null).ToString();

                        text.Foco(1);
                    }
                }    
            }

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            this.Closed += new EventHandler(PopupRetencionesManuales_Closed);
        }
        #endregion

        #region "Eventos Controles de Formulario"
        private void PopupRetencionesManuales_Closed(object sender, EventArgs e)
        {
            // All eleven boxes are read whether enabled or not; an empty box yields 0.
            var ret = new ImportesRetenciones
            {
                Retencion1 = !string.IsNullOrEmpty(txtRet1.Text) ? Decimal.Parse(txtRet1.Text) : 0,
                Retencion2 = !string.IsNullOrEmpty(txtRet2.Text) ? Decimal.Parse(txtRet2.Text) : 0,
                Retencion3 = !string.IsNullOrEmpty(txtRet3.Text) ? Decimal.Parse(txtRet3.Text) : 0,
                Retencion4 = !string.IsNullOrEmpty(txtRet4.Text) ? Decimal.Parse(txtRet4.Text) : 0,
                Retencion5 = !string.IsNullOrEmpty(txtRet5.Text) ? Decimal.Parse(txtRet5.Text) : 0,
                Retencion6 = !string.IsNullOrEmpty(txtRet6.Text) ? Decimal.Parse(txtRet6.Text) : 0,
                Retencion7 = !string.IsNullOrEmpty(txtRet7.Text) ? Decimal.Parse(txtRet7.Text) : 0,
                Retencion8 = !string.IsNullOrEmpty(txtRet8.Text) ? Decimal.Parse(txtRet8.Text) : 0,
                Retencion9 = !string.IsNullOrEmpty(txtRet9.Text) ? Decimal.Parse(txtRet9.Text) : 0,
                Retencion10 = !string.IsNullOrEmpty(txtRet10.Text) ? Decimal.Parse(txtRet10.Text) : 0,
                TrasladadoLocal = !string.IsNullOrEmpty(txtTras1.Text) ? Decimal.Parse(txtTras1.Text) : 0
            };

            // The sender is a two-element array: [0] is the accept flag and [1] is the amounts. It
            // is raised on every close, so subscribers check [0] before using [1].
            CerroVentana(new object[2] { _esAceptar, ret }, new EventArgs());
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The flag is set before Close because the Closed handler reads it.
            _esAceptar = true;

            Close();
        }
        #endregion
    }
}
