/*
 * Handles the selection events of a purchase voucher series and folio page, where the combos
 * cascade from company to branch and from voucher type to folio series. Each reload filters by the
 * current ids and, in its callback, writes the selected ids back into the entity held by Pmanager.
 * Choosing a scheme shows a notice and, for a new record, preselects a print format by name. The
 * observations link edits the data context through a popup.
 */
#region USINGS
using System;
using System.Windows;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Utilidades;
using System.Linq;
using System.Windows.Controls;
using System.ServiceModel;
using VelleLio.Silverlight.SQLServer.DLR;
using System.ComponentModel.DataAnnotations;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Clases;
using SuperADMINISTRADOR.UI.Heredadas;
#endregion

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : PaginaBase
    {
        private void cboTipocomprobante_ElementoSeleccionado(object sender, System.EventArgs e)
        {
           
            // A zero id means no voucher type is chosen, so the series list is left untouched.
            if (cboTipocomprobante.SelectedId != decimal.Zero)
            {
               
                 //cuando selecciona vuelvo asignar los vsl ya q el control pierde su referencia 
               
                    cboSeriedeFolios.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + "and entidad.Sucursal.Id = " + cboSucursales.SelectedId + " and entidad.TipoComprobante = " + cboTipocomprobante.SelectedId,
                                (y, x) =>
                                {
                                    // Runs after the series list is reloaded, so the entity is
                                    // brought back in line with the current company, branch and
                                    // type selections.
                                    cboSeriedeFolios.Text = string.Empty;
                                    ((dynamic)Pmanager.Entidad).Empresa.Id = cboEmpresas.SelectedId;
                                    ((dynamic)Pmanager.Entidad).Sucursal.Id = cboSucursales.SelectedId;
                                    ((dynamic)Pmanager.Entidad).TipoComprobante.Id = cboTipocomprobante.SelectedId;
                                    // The series selection is taken from the entity's own Id, not
                                    // from the reloaded list.
                                    cboSeriedeFolios.SelectedId = (int)((dynamic)Pmanager.Entidad).Id;
                                    var tipoDocumento = ((ConsultaGenerica)cboTipocomprobante.SelectedItem).Extra;
                                }, null, "0");
            }
        }

        /// <summary>
        /// Evento que se dispara al seleccionar una empresa
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            // The branch list reloads only for a real company; a zero id skips the reload.
            if (cboEmpresas.SelectedId != decimal.Zero)
            {
                 //cuando selecciona vuelvo asignar los vsl ya q el control pierde su referencia 
               
                    var empresa = (int)((dynamic)Pmanager.Entidad).Empresa.Id;
                    // The filter uses the company id already stored in the entity, which the
                    // callback then overwrites with the combo's selection.
                    cboSucursales.Recargar("entidad.Empresa.Id=" + empresa,
                                (y, x) =>
                                {
                                    ((dynamic)Pmanager.Entidad).Empresa.Id = cboEmpresas.SelectedId;
                                    // The branch selection is restored from the entity's Id once
                                    // the list has loaded.
                                    cboSucursales.SelectedId = (int)((dynamic)Pmanager.Entidad).Id;
                                }, null, "0");
            }
        }

        private void cboEsquema_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            if (cboEsquema.SelectedItem != null)
            {
                // The notice is hidden first, so it stays hidden unless the checks below show it
                // again.
                lblConstancia.Visibility = Visibility.Collapsed;
                var valor = ((ConsultaGenerica)cboEsquema.SelectedItem).Clave;
                var valorAnterior = cboEsquema.ValorAnterior.ToString();
                if (cboEsquema.SelectedId != decimal.Zero)
                {
                    // The Id is read by reflection; zero marks a record that has not been saved
                    // yet.
                    var id = (int)Pmanager.Entidad.GetType().GetProperty("Id").GetValue(Pmanager.Entidad, null);
                    lblConstancia.Visibility = Visibility.Collapsed;
                    // int.Parse throws if the scheme key is not numeric.
                    var selIdEsquema = int.Parse(((ConsultaGenerica)cboEsquema.SelectedItem).Clave);
                    // The notice is shown only for the scheme whose id is 8.
                    if (cboEsquema.SelectedId == 8)
                    {
                        lblConstancia.Visibility = Visibility.Visible;
                    }

                    // Default formats are chosen only for new records; saved ones go to
                    // HabilitarCheckPermitirActualizacion instead.
                    if (id == decimal.Zero)
                    {
                        // The name stays empty for any scheme key other than 10, and then only an
                        // item with an empty name could match below.
                        string formatoImpresion = string.Empty;
                        cboSegundoFormatoImpresion.IsEnabled = false;
                        switch ((int)selIdEsquema)
                        {
                            // Example: scheme key 10 with voucher type key "10" gives
                            // "OrdendeCompra", and with key "30" gives "Compra".
                            case 10:
                                if (((ConsultaGenerica)cboTipocomprobante.SelectedItem).Clave == "10")
                                {
                                    formatoImpresion = "OrdendeCompra";
                                }
                                else if (((ConsultaGenerica)cboTipocomprobante.SelectedItem).Clave == "30")
                                {
                                    formatoImpresion = "Compra";
                                }

                                break;
                        }

                        // When asignaFormato is false, the current format is cleared before the
                        // search, so no earlier choice survives a failed match.
                        if (!asignaFormato)
                        {
                            cboFormatoImpresion.Text = "";
                            cboFormatoImpresion.SelectedId = 0;
                        }
                        if (cboFormatoImpresion.ItemsSource != null)
                        {
                            // Names are compared in upper case and the first match wins.
                            for (int i = 0; i < ((ConsultaGenerica[])cboFormatoImpresion.ItemsSource).Count(); i++)
                            {
                                if (((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Nombre.ToUpper() == formatoImpresion.ToUpper())
                                {
                                    cboFormatoImpresion.SelectedId = ((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Id;
                                    break;
                                }
                            }
                        }
                    }
                    else HabilitarCheckPermitirActualizacion();
                }
            }
        }

        private void LabelEditarObservaciones_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            // The popup opens with the current observations from the bound data context.
            PopupSeriesFoliosComprobantesObservacionesCompra ventanaEmergente = new PopupSeriesFoliosComprobantesObservacionesCompra(((dynamic)((FrameworkElement)LayoutRoot_Fuente).DataContext).Observaciones);

            // The handler is attached before Show, and the sender's text becomes the new
            // observations.
            ventanaEmergente.Aceptar_Click += (s, a) =>
            {
                ((dynamic)((FrameworkElement)LayoutRoot_Fuente).DataContext).Observaciones = (s.ToString());
                // The button bar is marked as modified so the edited observations can be saved.
                if (PaginaBase != null)
                {
                    BarraBotones barraBotones = PaginaBase.ObtenerBarraBotones();
                    barraBotones.ModificarBarra(true);
                }
            };

            ventanaEmergente.Show();
        }
    }
}
