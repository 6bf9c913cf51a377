/*
 * Handles events for a page that edits purchase-voucher series and folio records, bound through
 * LayoutRoot_Fuente.DataContext and Pmanager.Entidad. When a new record is started, it builds a
 * fresh object carrying over company, branch, voucher type and series from the bound one, rebinds
 * it, and resets the form parts tied to the earlier record. After a search, it refills the series
 * combo, the mail-body editor and both policy controls from the found entity. Other handlers open
 * related catalog screens, the print popup and the report editor, and keep the name field's
 * modified flag consistent with its previous value.
 */
using System;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.ServiceCatalogos;
using VelleLio.Silverlight.Base.ServiceSeguridad;
using VelleLio.Silverlight.Base.WCFServiceTransaccion;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.WCFServiceTransaccion;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : PaginaBase
    {
        #region Constructor

        private void Pmanager_ResultadoNuevoRegistro(object sender, EventArgs e)
        {
            // Only these four values carry over from the currently bound object; every other
            // property keeps whatever the new object starts with.
            var obje = new SerieFolioComprobanteCompra
                        {
                            Empresa = ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).Empresa,
                            Sucursal = ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).Sucursal,
                            TipoComprobante = ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).TipoComprobante,
                            Serie = ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).Serie
                        };


            LayoutRoot_Fuente.DataContext = obje;

            // Pmanager must point at the same object as the binding, so the checks below and later
            // edits act on the new record.
            Pmanager.Entidad = LayoutRoot_Fuente.DataContext;

            // The series-in-use flag is cleared before rechecking usage; the same pair runs again
            // after the new-record branch.
            _serieEstaEnUsoenComprobantes = false;

            VerificaSerieEnUsoenComprobantes(null);

            if (((SerieFolioComprobanteCompra)Pmanager.Entidad).Id == 0)
            {
                // Zeroes each history folio Id, when a history list exists, so no folio keeps an
                // Id while the record's own Id is zero.
                if (((SerieFolioComprobanteCompra)Pmanager.Entidad).HistFolios != null)
                    foreach (Folio item in ((SerieFolioComprobanteCompra)Pmanager.Entidad).HistFolios)
                        item.Id = 0;

                // Clears the typed text of the three format combos, which are not driven by the
                // new entity.
                cboFormatoImpresion.Text = "";
                cboSegundoFormatoImpresion.Text = "";
                cboAvisoPago.Text = "";
                ((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo = new GenerarPolizaCatalogo();
                ((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo2 = new GenerarPolizaCatalogo();
                // Loads the just-created empty catalogs into the two policy controls.
                ctrlGenerarPoliza.Cargar(((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo);
                ctrlGenerarPoliza2.Cargar(((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo2);

            }
            _serieEstaEnUsoenComprobantes = false;
            VerificaSerieEnUsoenComprobantes(null);
        }

        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The screen is reset and the editor emptied before the found entity's values are
            // written in.
            lblConstancia.Visibility = Visibility.Collapsed;
            InicializarPantalla();
            VerificaSerieEnUsoenComprobantes(null);
            ctrlEditor.Text = String.Empty;

            // The text is set first, then the matching item is selected by its Serie property.
            cboSeriedeFolios.Text = ((SerieFolioComprobanteCompra)Pmanager.Entidad).Serie;
            cboSeriedeFolios.SelectByProperty("Serie", ((SerieFolioComprobanteCompra)Pmanager.Entidad).Serie, true);

            // The mail body is stored as XAML and assigned straight to the editor.
            ctrlEditor.Xaml = ((SerieFolioComprobanteCompra)Pmanager.Entidad).CuerpoCorreo;

            // Both catalogs are made non-null here so the Cargar calls below always receive an
            // object.
            if (((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo == null)
            {
                ((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo = new GenerarPolizaCatalogo();
            }
            if (((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo2 == null)
            {
                ((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo2 = new GenerarPolizaCatalogo();
            }
            ctrlGenerarPoliza.Cargar(((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo);
            ctrlGenerarPoliza2.Cargar(((SerieFolioComprobanteCompra)Pmanager.Entidad).GenerarPolizaCatalogo2);
        }
        #endregion Constructor

     
   

        #region EventHandlers

        void SeriesFoliosComprobantes_btnImprimir_onClick(object sender, EventArgs e)
        {
            var popup = new PopupImpresionSeriesFoliosComprobantesCompra(null);
            popup.Show();
        }

        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the related catalog screen by its title; the three hyperlink handlers differ
            // only in that title.
            PaginaPrincipal.AbrirPantalla("Empresas", null, null, "", false, true, null);
        }

        private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales", null, null, "", false, true, null);
        }

        void cboTipocomprobante_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Tipos de Comprobantes de COMPRAS", null, null, "", false, true, null);
        }

        #endregion EventHandlers

        private void LabelEditarFormato_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var R = new SuperADMINISTRADOR.UI.Catalagos.Reporteador(TipoPermiso.Editar);
            // Reloads the print formats when the report editor closes, so formats edited there
            // show up in the combos.
            R.CerroVentana += new EventHandler((s, a) =>
            {
                ObtenerFormatosdeImpresion();
            });
            R.Show();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
        }

        private void cboEsquema_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
        }

        

        private void cFVigenteDesdeFA_LostFocus(object sender, RoutedEventArgs e)
        {
            // The schema lookup runs only when a schema with a nonzero Id is set.
            if (Pmanager.Entidad.Esquema != null)
            {
                if (Pmanager.Entidad.Esquema.Id != 0)
                {
                    BuscaEsquemaPorIdForFolios(Pmanager.Entidad.Esquema.Id);
                }
            }
        }

        private void txtNombre_GotFocus(object sender, RoutedEventArgs e)
        {
            // For a new record (Id 0) with an empty name, the voucher type's label becomes the
            // default name.
            if (txtNombre.Text.Length == 0)
            {
                if (Pmanager.Entidad.Id == 0)
                {
                    // The default is not flagged as a change, and setting ValorAnterior to it
                    // keeps the LostFocus comparison from treating it as one.
                    txtNombre.ModificaRegistro = false;
                    txtNombre.Valor = cboTipocomprobante.EtiquetaDerecha;
                    txtNombre.ValorAnterior = cboTipocomprobante.EtiquetaDerecha;
                    txtNombre.Text = cboTipocomprobante.EtiquetaDerecha;

                }
            }
            else
            {
                txtNombre.ModificaRegistro = true;
            }
        }

        private void txtNombre_LostFocus(object sender, RoutedEventArgs e)
        {

            // Any difference from the previous value marks the record modified and switches the
            // button bar into edit mode.
            if (txtNombre.Text != txtNombre.ValorAnterior.ToString())
            {
                txtNombre.ModificaRegistro = true;
                ObtenerBarraBotones().ModificarBarra(true);

            }

        }
    }
}
