/*
 * Handles some of this page's events. A link opens a popup seeded with the data context's Pagare
 * value; accepting it writes the new value back and updates the page's button bar. An undo result
 * clears the series and format combo boxes when the undone record has Id 0.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.WCF.Abstracts;
using System;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra :VelleLio.Silverlight.Controls.PaginaBase
    {
        private void LabelEditarPagare_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Pagare is read through dynamic, so a data context without that property fails at run
            // time rather than at compile time.
            SuperADMINISTRADOR.UI.Compras.PopupSeriesFoliosComprobantesPagareCompra Popup =
                new SuperADMINISTRADOR.UI.Compras.PopupSeriesFoliosComprobantesPagareCompra(((dynamic)LayoutRoot_Fuente.DataContext).Pagare);
            Popup.Aceptar_Click +=
                delegate(object s, EventArgs a)
                {
                    // A null sender leaves the data context and button bar untouched; otherwise
                    // the sender's ToString becomes the new Pagare.
                    if (s != null)
                    {
                        ((dynamic)LayoutRoot_Fuente.DataContext).Pagare = s.ToString();
                        // Without a PaginaBase the new value is still stored, but the button bar
                        // is not updated.
                        if (PaginaBase != null)
                        {
                            VelleLio.Silverlight.Controls.BarraBotones barraBotones = PaginaBase.ObtenerBarraBotones();
                            barraBotones.ModificarBarra(true);
                        }
                    }
                };
            // The accept handler is attached before Show, so it is already in place when the popup
            // opens.
            Popup.Show();
        }

        private void txtClaveClienteparaTicket_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
        }

		private void Pmanager_ResultadoDeshacer(object sender, EventArgs e)
        { 
            // A sender of any other type throws an invalid cast here; only an Id of 0 resets the
            // combos.
            if (((SuperADMINISTRADOR.UI.Core.SerieFolioComprobanteCompra)(sender)).Id == 0)
            {
				this.cboSeriedeFolios.Text = "";
				this.cboFormatoImpresion.Text = "";
				this.cboSegundoFormatoImpresion.Text = "";
				// Both Text and SelectedId are reset on these combos, while cboSeriedeFolios only
				// has its Text cleared.
				this.cboSegundoFormatoImpresion.SelectedId =0;
				this.cboFormatoImpresion.SelectedId = 0;
            	this.cboAvisoPago.Text = "";
				this.cboAvisoPago.SelectedId = 0;
				
            }            
        }
        private void HabilitarCheckPermitirActualizacion()
        {
            if (cboEsquema.SelectedItem != null && (!cboEsquema.SelectedItem.GetType().Equals(typeof(object))))
            {
                    int.Parse(((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(object)cboEsquema.SelectedItem).Clave);
            }
        }

    }
}
