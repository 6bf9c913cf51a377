/*
 * Drives the dependent controls of the series-and-folio form as selections change. Picking a
 * company reloads cboSucursales, and reloading cboSeriedeFolios copies the chosen company, branch
 * and TipoComprobante ids into Pmanager.Entidad, then sets visibility, required flags and
 * EsUltimoControl markers from the voucher type's Extra code. Picking a scheme resets and, for a
 * record whose Id is zero, presets the print-format combos and the update-lock checkbox. Leaving
 * either certificate date field rechecks the required certificate fields. Pmanager.Entidad is the
 * shared state these handlers write ids into and read back to restore selections.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Interfaz;
using System.Xml.XPath;
using VelleLio.Silverlight.Controls.Xml;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        private void CboSeriedeFoliosRecargar()
        {
            // The callback runs once the reload completes, so everything inside it sees the
            // freshly loaded series list.
            cboSeriedeFolios.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + "and entidad.Sucursal.Id = " + cboSucursales.SelectedId.ToString() + " and entidad.TipoComprobante = " + cboTipocomprobante.SelectedId.ToString(),
                (sender, e) =>
                    {
                        cboSeriedeFolios.Text = "";
                        Pmanager.Entidad.Empresa.Id = cboEmpresas.SelectedId;
                        Pmanager.Entidad.Sucursal.Id = cboSucursales.SelectedId;
                        Pmanager.Entidad.TipoComprobante.Id = cboTipocomprobante.SelectedId;
                        // Reselects using the entity's own Id after the filter ids have been
                        // copied into the entity.
                        cboSeriedeFolios.SelectedId = Pmanager.Entidad.Id;

                        // Extra drives the layout, so a TipoComprobante item must be selected;
                        // with none, reading Extra throws.
                        String estaDef = ((ConsultaGenerica)cboTipocomprobante.SelectedItem).Extra;

                        if (estaDef == "1" || estaDef == "10")
                        {
                            txtClaveClienteparaTicket.Visibility = Visibility.Visible;
                            lblNombreCliente.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            txtClaveClienteparaTicket.Visibility = Visibility.Collapsed;
                            lblNombreCliente.Visibility = Visibility.Collapsed;
                        }
                        // Extra "80" shows tabComplemento and makes the authorization date and
                        // number required.
                        Boolean pago = (((ConsultaGenerica)cboTipocomprobante.SelectedItem).Extra == "80");
                        tabComplemento.Visibility = pago ? Visibility.Visible : Visibility.Collapsed ;
                        chkImprimirEnTiquetera.EsUltimoControl = !pago;

                        cFFechaAutorizacion.EsUltimoControl = pago;
                        cFFechaAutorizacion.EsObligatorio = pago;
                        txtNumeroAutorizacion.EsObligatorio = pago;

                        // Runs after the EsUltimoControl assignment above, so
                        // chkImprimirEnTiquetera always ends up false here. For example, with
                        // Extra "80" it is set true first, then this else branch sets it false and
                        // marks cboTipoTiquetera last, leaving cFFechaAutorizacion marked last as
                        // well.
                        if (estaDef == "1" || estaDef == "10")
                        {
                            txtClaveClienteparaTicket.IsEnabled = true;
                            
                            chkImprimirEnTiquetera.EsUltimoControl = false;
                            cboTipoTiquetera.EsUltimoControl = false;
                            txtClaveClienteparaTicket.EsUltimoControl = true;
                        }
                        else
                        {
                            txtClaveClienteparaTicket.IsEnabled = false;

                            chkImprimirEnTiquetera.EsUltimoControl = false;
                            cboTipoTiquetera.EsUltimoControl = true;
                            txtClaveClienteparaTicket.EsUltimoControl = false;
                            // Clears any stale customer key and name when the voucher type no
                            // longer uses them.
                            txtClaveClienteparaTicket.Text = string.Empty;
                            lblNombreCliente.Text = string.Empty;
                        }
                        // Guarantees a printer type is chosen whenever none was selected.
                        if (cboTipoTiquetera.SelectedId == 0)
                        {
                            cboTipoTiquetera.SeleccionarPrimerItem();
                        }
                    });
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                // The branch filter uses the company id already held by Pmanager.Entidad, not
                // cboEmpresas.SelectedId; the callback copies the combo's id into the entity only
                // after the reload finishes.
                Int32 idempresa=(Int32)Pmanager.Entidad.Empresa.Id;

                cboSucursales.Recargar("entidad.Empresa.Id=" + idempresa.ToString(),
                     (s, a) =>
                     {
                         Pmanager.Entidad.Empresa.Id = cboEmpresas.SelectedId;
                         cboSucursales.SelectedId = Pmanager.Entidad.Id;
                     });
            }
        }

        private void cboEsquema_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEsquema.SelectedItem != null)
            {
                lblConstancia.Visibility = Visibility.Collapsed;
                String esquema = ((ConsultaGenerica)cboEsquema.SelectedItem).Clave;
                String esquemaAnt = cboEsquema.ValorAnterior.ToString();

                // A selected item whose SelectedId is zero skips all the adjustments below.
                if (cboEsquema.SelectedId != 0)
				{
					// A zero Id takes the defaulting path below; any other Id only re-evaluates
					// the update checkbox through HabilitarCheckPermitirActualizacion.
					int seleccionInicial = (int)Pmanager.Entidad.GetType().GetProperty("Id").GetValue(Pmanager.Entidad, null);

                    lblConstancia.Visibility = Visibility.Collapsed;
                    // Clave must parse as an integer; a non-numeric Clave throws FormatException.
                    Int32 claveesquema = Int32.Parse(((ConsultaGenerica)cboEsquema.SelectedItem).Clave);
                    HabilitaDeshabilitaControlesporEsquema(claveesquema);
                    HabilitaDeshabilitaObligatoriosCertificados(claveesquema);

                    // Uses SelectedId, not Clave, so the constancy label depends on the item's id
                    // here and on Clave 91 in the switch.
                    if (cboEsquema.SelectedId == 8)
                    {
                        lblConstancia.Visibility = Visibility.Visible;
                    }

                    // Resets to the default label and hides the 3.2 combo so that only keys 70 and
                    // 91 show it again.
                    cboFormatoImpresion.Etiqueta = "Formato de Impresión";
                    cboFormatoImpresion32.Visibility = Visibility.Collapsed;

                    chkNoPermiteActualizacion.IsEnabled = chkNoPermiteActualizacion.IsChecked = false;

                    if (seleccionInicial == 0)
                    {
                        String tipoformatoseleccionar = string.Empty;
                        cboSegundoFormatoImpresion.IsEnabled = false;

                        // Chooses the format name to preselect. For example, key 70 sets the "3.3"
                        // label, shows cboFormatoImpresion32 and picks "Cfdi", while key 10 only
                        // enables the lock and the second format and leaves the name empty.
                        switch (claveesquema)
	                    {
                            case 10: chkNoPermiteActualizacion.IsEnabled = chkNoPermiteActualizacion.IsChecked = true ; 
                                     cboSegundoFormatoImpresion.IsEnabled = true;
                                     break;

                            case 50: chkNoPermiteActualizacion.IsEnabled = chkNoPermiteActualizacion.IsChecked = true ; tipoformatoseleccionar = "Cbb";
                                     break;

                            case 60: tipoformatoseleccionar = "Cfd";
                                     break;

                            case 70:
                            case 91:
                                     if (claveesquema == 91)
                                     {
                                         lblConstancia.Visibility = Visibility.Visible;
                                     }

                                     cboFormatoImpresion.Etiqueta = "Formato de Impresión 3.3";
                                     cboFormatoImpresion32.Visibility = Visibility.Visible;

                                     tipoformatoseleccionar = "Cfdi";
                                     break;
                            
                            case 90: tipoformatoseleccionar = "FacturaImpresa";
                                     break;
	                    }


                        // When asignaFormato is false, all three format combos are cleared before
                        // the preselection runs.
                        if(!asignaFormato)
                        {
                            cboFormatoImpresion.Text = "";
                            cboFormatoImpresion.SelectedId = 0;
                            cboFormatoImpresion32.Text = "";
                            cboFormatoImpresion32.SelectedId = 0;
                            cboFormatoComercio.SelectedId = 0;
                            cboFormatoComercio.Text = "";
                        }

                        // Seleccionar el reporte correcto
                        if (cboFormatoImpresion.ItemsSource != null)
                        {
                            // Linear scan with a case-insensitive name comparison; the first match
                            // wins, and if nothing matches the selection stays as left above.
                            // ItemsSource must be a ConsultaGenerica array.
                            for (int i = 0; i < ((ConsultaGenerica[])cboFormatoImpresion.ItemsSource).Count(); i++)
                            {
                                if (((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Nombre.ToUpper() == tipoformatoseleccionar.ToUpper())
                                {
                                    cboFormatoImpresion.SelectedId = ((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Id;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        HabilitarCheckPermitirActualizacion();
                    }
                }
            }
        }

        private void cFVigenteDesdeCA_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only rechecks when a scheme is chosen, because the check needs that scheme's numeric
            // Clave.
            if (cboEsquema.SelectedId != 0)
            {
                HabilitaDeshabilitaObligatoriosCertificados(Int32.Parse(((ConsultaGenerica)cboEsquema.SelectedItem).Clave));
            }
        }

        private void cFVigenteDesdeCS_LostFocus(object sender, RoutedEventArgs e)
        {
            // Same recheck as the CA date field, triggered when the CS date field loses focus.
            if (cboEsquema.SelectedId != 0)
            {
                HabilitaDeshabilitaObligatoriosCertificados(Int32.Parse(((ConsultaGenerica)cboEsquema.SelectedItem).Clave));
            }
        }

        private void LabelEditarObservaciones_Hipervinculo_onClick(object sender, EventArgs e)
        {
            dynamic entidad = ((FrameworkElement)LayoutRoot_Fuente).DataContext;

            // The popup opens with the current observations text from the bound entity.
            PopupSeriesFoliosComprobantesObservaciones PopUp_Observaciones = new PopupSeriesFoliosComprobantesObservaciones(entidad.Observaciones);

            PopUp_Observaciones.Aceptar_Click += new EventHandler((s, arg) =>
            {
                ((dynamic)((FrameworkElement)LayoutRoot_Fuente).DataContext).Observaciones = s.ToString();

                if (PaginaBase != null)
                {
                    // Marks the button bar as modified so the edited observations count as a
                    // pending change; this is skipped when PaginaBase is null.
                    BarraBotones barra = PaginaBase.ObtenerBarraBotones();
                    barra.ModificarBarra(true);
                }
            });

            PopUp_Observaciones.Show();
        }
    }
}
