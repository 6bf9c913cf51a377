/*
 * Prints the list of sales voucher types as an ActiveReports report. On each FetchData call, the
 * counter registro picks the next item from the DataSource list and fills the SAT effect text for
 * it. On each detail Format, the pagaré and observations rich-text boxes are hidden, along with
 * their captions, when they have no content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptDocumentoVenta.
    /// </summary>
    public partial class rptDocumentoVenta : ActiveReport {
        /// <summary>
        /// Index of the next list item that FetchData reads. It only ever increases, so each report
        /// instance walks the list once.
        /// </summary>
        private int registro = 0;
        public rptDocumentoVenta() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void rptTipoDocumentoEmitir_FetchData(object sender, FetchEventArgs eArgs) {
            // DataSource must be a List<object> holding TipoComprobanteVenta items, or these casts
            // throw.
            IList tipos = (List<object>)this.DataSource;
            if (registro < tipos.Count) {
                SuperADMINISTRADOR.Core.TipoComprobanteVenta tipo = (SuperADMINISTRADOR.Core.TipoComprobanteVenta)tipos[registro];

                // A null Efecto shows a fixed caption instead of an effect name.
                if (tipo.Efecto == null) {
                    this.txtEfectoCFD.Text = "Tique/Nota de Venta, Cotización, Pedido y Remisión";
                } else {
                    this.txtEfectoCFD.Text = tipo.Efecto.Nombre;
                }
                registro++;
            }
            
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Both "<htmlroot></htmlroot>" and "" count as empty, and each hides the box together
            // with its caption.
            if (this.rtbPagare.Html != "<htmlroot></htmlroot>")
            {
                if (this.rtbPagare.Html != "")
                {
                    this.rtbPagare.Visible = true;
                    this.txtPagare.Visible = true;
                }
                else
                {
                    this.rtbPagare.Visible = false;
                    this.txtPagare.Visible =false;
                }
            }
            else
            {
                this.rtbPagare.Visible = false;
                this.txtPagare.Visible = false;
            }

            if (this.rtbObservaciones.Html != "<htmlroot></htmlroot>")
            {
                if (this.rtbObservaciones.Html != "")
                {
                    this.rtbObservaciones.Visible = true;
                    this.txtObservaciones.Visible = true;
                }
                else
                {
                    this.rtbObservaciones.Visible = false;
                    this.txtObservaciones.Visible = false;
                }
            }
            else
            {
                this.rtbObservaciones.Visible = false;
                this.txtObservaciones.Visible = false;
            }

        }
    }
}
