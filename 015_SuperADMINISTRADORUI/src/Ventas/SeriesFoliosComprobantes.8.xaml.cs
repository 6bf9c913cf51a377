/*
 * Fills the series and folios screen from the entity held in Pmanager.Entidad. It looks up the
 * stored schema, then sets each print-format combo's text and selects the item whose Nombre equals
 * that text. After a generic series search it restores the company, branch and receipt-type
 * selections. It then binds the layout, switches the complement tab and required fields by
 * receipt-type key, records the loaded ids, and refreshes checkboxes, tabs and the button bar.
 */
using System.Linq;
using System.Windows;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        private void InicializarPantalla()
        {
            InicialiceListasFoliosCSDs();

            // Both checks are needed: a missing schema or an Id of 0 skips the lookup.
            if (Pmanager.Entidad.Esquema != null)
            {
                if (Pmanager.Entidad.Esquema.Id != 0)
                    BuscaEsquemaPorId(Pmanager.Entidad.Esquema.Id);
            }

            // Setting Text first means the stored name still shows when ItemsSource is null or no
            // item matches. The loop only changes SelectedId when a name matches exactly.
            cboFormatoImpresion.Text = Pmanager.Entidad.FormatoImpresion;
            if (cboFormatoImpresion.ItemsSource != null)
            {
                // The loop does not stop at the first match, so with duplicate names the last one
                // wins. For example, items {Id 3, "A"} and {Id 7, "A"} with stored "A" end with
                // SelectedId 7.
                for (int i = 0; i < ((ConsultaGenerica[])cboFormatoImpresion.ItemsSource).Count(); i++)
                {
                    if (((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Nombre == Pmanager.Entidad.FormatoImpresion)
                    {
                        cboFormatoImpresion.SelectedId = ((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Id;
                    }
                }
            }
            // This block runs once per generic search because the flag is cleared at its end. The
            // selections must be set before TipoComprobanteElementoSeleccionado reacts to the
            // receipt type.
            if (_fueBusquedaGenericadeSeries == true)
            {
                int? Empresa = Pmanager.Entidad.Empresa.Id;
                int? Sucursal = Pmanager.Entidad.Sucursal.Id;
                int? TipoComprobante = Pmanager.Entidad.TipoComprobante.Id;

                cboEmpresas.SelectedId = (int)Empresa;
                cboSucursales.SelectedId = (int)Sucursal;
                cboTipocomprobante.SelectedId = (int)TipoComprobante;
                TipoComprobanteElementoSeleccionado();
                _fueBusquedaGenericadeSeries = false;
            }
            // The contra-receipt, 32 and foreign-trade combos below use the same pattern: set the
            // text, then select the item whose name matches.
            cboContraRecibo.Text = Pmanager.Entidad.FormatoContraRecibo;
            if (cboContraRecibo.ItemsSource != null)
            {
                for (int i = 0; i < ((ConsultaGenerica[])cboContraRecibo.ItemsSource).Count(); i++)
                {
                    if (((ConsultaGenerica[])cboContraRecibo.ItemsSource)[i].Nombre == Pmanager.Entidad.FormatoContraRecibo)
                    {
                        cboContraRecibo.SelectedId = ((ConsultaGenerica[])cboContraRecibo.ItemsSource)[i].Id;
                    }
                }
            }
            cboFormatoImpresion32.Text = Pmanager.Entidad.FormatoImpresion32;
            cboFormatoComercio.Text = Pmanager.Entidad.FormatoComplementoComercioExterior;
            if (cboFormatoImpresion32.ItemsSource != null)
            {
                for (int i = 0; i < ((ConsultaGenerica[])cboFormatoImpresion32.ItemsSource).Count(); i++)
                {
                    if (((ConsultaGenerica[])cboFormatoImpresion32.ItemsSource)[i].Nombre == Pmanager.Entidad.FormatoImpresion32)
                    {
                        cboFormatoImpresion32.SelectedId = ((ConsultaGenerica[])cboFormatoImpresion32.ItemsSource)[i].Id;
                    }
                }
            }
            if (cboFormatoComercio.ItemsSource != null)
            {
                for (int i = 0; i < ((ConsultaGenerica[])cboFormatoComercio.ItemsSource).Count(); i++)
                {
                    if (((ConsultaGenerica[])cboFormatoComercio.ItemsSource)[i].Nombre == Pmanager.Entidad.FormatoComplementoComercioExterior)
                    {
                        cboFormatoComercio.SelectedId = ((ConsultaGenerica[])cboFormatoComercio.ItemsSource)[i].Id;
                    }
                }
            }

            // A null second format becomes an empty string, so the combo shows blank. A null
            // stored value can never equal an item name, so nothing gets selected.
            cboSegundoFormatoImpresion.Text = (Pmanager.Entidad.SegundoFormatoImpresion == null
                                                   ? ""
                                                   : Pmanager.Entidad.SegundoFormatoImpresion);
            if (cboSegundoFormatoImpresion.ItemsSource != null)
            {
                for (int i = 0; i < ((ConsultaGenerica[])cboSegundoFormatoImpresion.ItemsSource).Count(); i++)
                {
                    if (((ConsultaGenerica[])cboSegundoFormatoImpresion.ItemsSource)[i].Nombre ==
                        Pmanager.Entidad.SegundoFormatoImpresion)
                    {
                        cboSegundoFormatoImpresion.SelectedId = ((ConsultaGenerica[])cboSegundoFormatoImpresion.ItemsSource)[i].Id;
                    }
                }
            }

            // The DataContext is assigned only after every combo holds its selection.
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            // The branch runs only when the selected item is not a plain object and the type
            // detail is loaded. Otherwise tab visibility and required flags keep their earlier
            // state.
            if (cboTipocomprobante.SelectedItem.GetType() != typeof(object) &&
                Pmanager.Entidad.TipoComprobante.Tipo != null)
            {
                // With key 80 the complement tab is shown. The authorization date becomes the last
                // control and is required, and so is the authorization number.
                if (Pmanager.Entidad.TipoComprobante.Tipo.Clave == 80)
                {
                    tabComplemento.Visibility = Visibility.Visible;
                    chkImprimirEnTiquetera.EsUltimoControl = false;
                    cFFechaAutorizacion.EsUltimoControl = true;
                    cFFechaAutorizacion.EsObligatorio = true;
                    txtNumeroAutorizacion.EsObligatorio = true;
                }
                else
                {
                    // If the complement tab is selected, selection moves to tabDiversos before the
                    // tab is collapsed, so a hidden tab never stays active.
                    if(tabComplemento.IsSelected) tabDiversos.IsSelected = true;
                    tabComplemento.Visibility = Visibility.Collapsed;
                    chkImprimirEnTiquetera.EsUltimoControl = true;
                    cFFechaAutorizacion.EsUltimoControl = false;
                    cFFechaAutorizacion.EsObligatorio = false;
                    txtNumeroAutorizacion.EsObligatorio = false;
                }
            }

            // These ids are read from the entity after all the selection changes above.
            _idEmp = Pmanager.Entidad.Empresa.Id;
            _idSuc = Pmanager.Entidad.Sucursal.Id;
            _idTipoCom = Pmanager.Entidad.TipoComprobante.Id;

            HabilitarCheckPermitirActualizacion();
            HabilitarRazonado();
            ActivaTabs();

            // The button bar is updated last, once the screen has finished loading.
            ObtenerBarraBotones().ModificarBarra(false);
        }
    }
}
