/*
 * Loads lookup lists for the SeriesFoliosComprobantes page and prepares its bound entity. Two
 * methods send AJAX requests, and their responses fill combo boxes: one fills both PAC combos from
 * a single reply and can then run a callback, and the other fills five format combos and selects
 * the entity's stored values. Both pass busy_series_folios_comprobantes_ventas to the request. A
 * third method pads the entity's folio and CSD history lists to at least two entries each and then
 * updates the button bar, so Pmanager.Entidad must already be set.
 */
#pragma warning disable 1591
namespace SuperADMINISTRADOR.UI.Ventas {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Windows.Controls.Navigation;
    using System.Windows.Browser;
    using System.Windows.Interactivity;
    using Microsoft.Expression.Interactions;
    using Lite.ExcelLibrary.BinaryFileFormat;
    using VelleLio.Silverlight.Controls.Core;
    using VelleLio.SuperCALCULADORA;
    using VelleLio.Silverlight.Controls.MonthPicker;
    using System.Windows.Controls.Data;
    using System.Windows.Controls.Data.Input;
    using SuperADMINISTRADOR.UI;
    using Divelements.SilverlightTools;
    using System.Collections.Generic;
    using Lite.Library;
    using C1.Silverlight.Charting;
    using Lite.ExcelLibrary.SpreadSheet;
    using System.Windows.Controls.DataVisualization.Charting;
    using Extended.Layout.Toolkit;
    using C1.Silverlight;
    using Divelements.SilverlightTools.AdditionalControls;
    
    
    public partial class SeriesFoliosComprobantes : VelleLio.Silverlight.Controls.PaginaBase {
        /// <summary>
        /// The optional callback lets a caller run follow-up work only after the PAC lists have
        /// arrived, because the request returns before the response handler runs.
        /// </summary>
        private void ObtenerPACS(EventHandler callback = null) { var r = new VelleLio.Silverlight.Base.AjaxRequest();
            r.Uri = "Ventas/ObtenerPacsSL";
            r.AjaxResponse += (s,a) =>
            {
                // The same reply is deserialized twice, so each combo gets its own list object
                // from its own call; the as-cast leaves ItemsSource null if the result is not that
                // list type.
                cboPAC.ItemsSource = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>), a.Result) as IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>;
                cboPAC2.ItemsSource = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>), a.Result) as IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>;
                // The sender passed to the callback is this page, not the request object.
                if (callback != null)callback.Invoke(this, new EventArgs());
            };
            // The busy control is handed to the request, so the page shows it while the call is
            // pending.
            r.Request(busy_series_folios_comprobantes_ventas, null);
        }
        private void ObtenerFormatosdeImpresion() {
            var r = new VelleLio.Silverlight.Base.AjaxRequest();
            r.Uri = "Ventas/ObtenerFormatoImpresionSL";
            // The tipo parameter is fixed at 1, and every format combo below is filled from that
            // one reply.
            r.Params = new Dictionary<string, object>() { { "tipo", 1 } };
            r.AjaxResponse += (s, a) =>
            {
                cboContraRecibo.ItemsSource = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>), a.Result) as IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>;
                // The Text is set only after ItemsSource is assigned, so the stored format name
                // can match an item that is now in the list; with no entity, the combo keeps no
                // selection.
                if (cboContraRecibo.ItemsSource != null && Pmanager.Entidad != null) {
                    cboContraRecibo.Text = ((dynamic)Pmanager.Entidad).FormatoContraRecibo;
                }
                cboFormatoImpresion.ItemsSource = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>), a.Result) as IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>;
                if (cboFormatoImpresion.ItemsSource != null && Pmanager.Entidad != null) {
                    cboFormatoImpresion.Text = ((dynamic)Pmanager.Entidad).FormatoImpresion;
                }
                cboFormatoImpresion32.ItemsSource = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>), a.Result) as IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>;
                if (cboFormatoImpresion32.ItemsSource != null && Pmanager.Entidad != null) {
                    cboFormatoImpresion32.Text = ((dynamic)Pmanager.Entidad).FormatoImpresion32;
                }
                cboFormatoComercio.ItemsSource = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>), a.Result) as IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>;
                if (cboFormatoComercio.ItemsSource != null && Pmanager.Entidad != null) {
                    cboFormatoComercio.Text = ((dynamic)Pmanager.Entidad).FormatoComplementoComercioExterior;
                }
                cboSegundoFormatoImpresion.ItemsSource = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>), a.Result) as IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>;
                // A null SegundoFormatoImpresion is turned into an empty Text, which clears any
                // earlier selection instead of leaving it in place.
                if (cboSegundoFormatoImpresion.ItemsSource != null && Pmanager.Entidad != null)
                    if ((((dynamic)Pmanager.Entidad).SegundoFormatoImpresion) != null)
                        cboSegundoFormatoImpresion.Text = ((dynamic)Pmanager.Entidad).SegundoFormatoImpresion;
                    else
                        cboSegundoFormatoImpresion.Text = "";
            };
            r.Request(busy_series_folios_comprobantes_ventas, null);
        }
        private void InicialiceListasFoliosCSDs() {
            IList<SuperADMINISTRADOR.UI.Core.Folio> LhistoricoFolios = new List<SuperADMINISTRADOR.UI.Core.Folio>();
            // Existing history entries are copied into a new list first, so padding never changes
            // the original collection.
            if (((dynamic)Pmanager.Entidad).HistFolios != null) {
                foreach (SuperADMINISTRADOR.UI.Core.Folio h in ((dynamic)Pmanager.Entidad).HistFolios) {
                    LhistoricoFolios.Add(h);
                }
            }
            // Numbering continues after the existing entries. With one folio, LcontFol is 2, so
            // one Folio with Consecutivo 2 is added. With none or null, entries 1 and 2 are added.
            // With two or more, the loop does not run.
            int LcontFol = LhistoricoFolios.Count + 1;
            for (int i = LcontFol; i <= 2; i++) {
                LhistoricoFolios.Add(new SuperADMINISTRADOR.UI.Core.Folio() { Consecutivo = i});
            }
            ((dynamic)Pmanager.Entidad).HistFolios = LhistoricoFolios;
            {
                IList<SuperADMINISTRADOR.UI.Core.CSD> LhistoricoCSDs = new List<SuperADMINISTRADOR.UI.Core.CSD>();
                // The CSD history is read through a cast to SerieFolioDocumento rather than
                // through dynamic, but it is padded by the same rule, to a minimum of two entries
                // numbered from the existing count.
                if (((SuperADMINISTRADOR.UI.Core.SerieFolioDocumento)Pmanager.Entidad).HistCSD != null) {
                    foreach (SuperADMINISTRADOR.UI.Core.CSD h in ((SuperADMINISTRADOR.UI.Core.SerieFolioDocumento)Pmanager.Entidad).HistCSD) {
                        LhistoricoCSDs.Add(h);
                    }
                }
                int LcontCSDs = LhistoricoCSDs.Count + 1;
                for (int i = LcontCSDs; i <= 2; i++) {
                    LhistoricoCSDs.Add(new SuperADMINISTRADOR.UI.Core.CSD() { Consecutivo = i});
                }
                ((SuperADMINISTRADOR.UI.Core.SerieFolioDocumento)Pmanager.Entidad).HistCSD = LhistoricoCSDs;
            }
            // The button bar is changed with false only after both lists have been written back to
            // the entity.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }
    }
}
#pragma warning restore 1591
