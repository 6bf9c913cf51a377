/*
 * Converts the rows selected in the comprobantes grid into reposicion detail records and handles
 * the page's button and mouse events. AsignarXMLS walks the grid data, skips unselected rows,
 * payment-type rows, rows with a non-positive total and, under the user-restriction flags, other
 * users' rows. It then splits each remaining total into subtotal, IVA and other taxes, and flips
 * signs for egreso items. It reads shared page state: the _relacionesMisXmls and
 * _relacionarXmlCualquierUsuario flags, _usuarios and the connected user's id. The other handlers
 * restart paging before a keyboard search, swap button backgrounds on focus, hide the context
 * menu, swallow mouse events and export the grid.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.ServiceModel;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Linq.Expressions;
using System.Windows.Resources;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlBusquedaComprobantes : PaginaBase
    {
        private ListaReposicionXMLDetalle AsignarXMLS(out bool hayComprobantesCero)
        {
            // Reads every row of the grid; selection is checked inside the loop, so the returned
            // list holds only rows that pass every filter below.
            ListaComprobante lstXmlsSeleccionados = gridComprobantes.ObtenerListaDatos();
            ListaReposicionXMLDetalle lstComprobantesReposicion = new ListaReposicionXMLDetalle();

            // Called once per call, before the loop, even when no row ends up qualifying.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            // Set up front so the caller sees false unless some selected row has a total of zero
            // or less.
            hayComprobantesCero = false;

            foreach (var item in lstXmlsSeleccionados)
            {
                if (!item.SeleccionadoGrid)
                    continue;

                // A row assigned to another user is skipped only when _relacionesMisXmls is on and
                // _relacionarXmlCualquierUsuario is off; rows with no assigned user always pass.
                if (item.IdUsuarioReposicion > 0 && _relacionesMisXmls && !_relacionarXmlCualquierUsuario && item.IdUsuarioReposicion != PaginaPrincipal._datosConexion.idUsuario)
                    continue;

                if (item.TipoDeComprobante == TipoComprobante.Pago)
                    continue;

                // Zero or negative totals are not converted; they are only reported through the
                // out parameter.
                if (item.Total <= 0)
                {
                    hayComprobantesCero = true;
                    continue;
                }

                ReposicionXMLDetalle reposicion = new ReposicionXMLDetalle();
                // hayIepsDalbevio marks fuel concepts found below; totalGasIepsSegunSeys
                // accumulates code "003" amounts, which only the version 3.3 path fills.
                bool hayIepsDalbevio = false;
                decimal totalGasIepsSegunSeys = 0M;

                reposicion.TipoDeComprobante = item.TipoDeComprobante;

                // Backs the taxable base out of the IVA amount: IVA 16 with TasaIVA 16 gives (16 +
                // 0) / 0.16 = 100.00. The division by TasaIVA is why this path requires a positive
                // rate.
                if (item.TasaIVA > 0)
                {
                    //saco el subtotal SilverLight
                    decimal subtotalGravado = Math.Round((item.TotalImporteIva + item.IvaTerceros) / (item.TasaIVA / 100), 2);

                    // For version 3.3 the formula result is replaced by a sum over concept taxes:
                    // code "002" entries with a positive amount add their ImporteBase, and code
                    // "003" entries add their Importe to totalGasIepsSegunSeys. Concepts without
                    // an Impuesto33 list are skipped.
                    if (item.Version == "3.3")
                    {
                        subtotalGravado = 0;
                        foreach (Concepto concepto in item.Conceptos)
                        {
                            if (concepto.Impuesto33 == null)
                                continue;

                            foreach (Impuesto33 elImpuesto in concepto.Impuesto33)
                            {
                                if (elImpuesto.Impuesto == "002" && elImpuesto.Importe > 0)
                                {
                                    subtotalGravado += elImpuesto.ImporteBase;
                                }
                                else if (elImpuesto.Impuesto == "003")
                                {
                                    totalGasIepsSegunSeys += elImpuesto.Importe;
                                }
                            }
                        }
                    }

                    //hay diferencia entre SeySeys y Silverlight, entonces hago lo que sigue...
                    if (Math.Abs((item.SubTotalConDescuento + item.SubTotalTerceros + totalGasIepsSegunSeys) - subtotalGravado) > 1)
                    {
                        // Reached when the declared subtotals plus the code "003" amounts differ
                        // from the computed base by more than one unit, e.g. 100 against 98.50.
                        // For non-TUA items, later rules in this block override earlier ones.
                        if (!item.EsTua)
                        {
                            decimal subTotalGravableConFormula = Math.Round((item.TotalImporteIva + item.IvaTerceros) / (item.TasaIVA / 100), 2);

                            //si hay diferencia le restamos IVA al subtotal SilverLight por si es automático con diferencias en centavos que suelen pasar en version 3.3
                            reposicion.Subtotal = (item.Version == "3.3" ? item.SubTotalQueGravaIVA : subTotalGravableConFormula);

                            //agregar imp. locales y reten
                            //la suma del subtotal + diferencia hasta el total
                            decimal otrosImpuestos = item.SubTotalConDescuento + item.SubTotalTerceros - reposicion.Subtotal;
                            // The part of the declared subtotals above the taxable Subtotal is
                            // booked as other taxes, e.g. 120 − 100 = 20.
                            reposicion.TotalOtrosImpuestos = otrosImpuestos;
                            foreach (var concepto in item.Conceptos)
                            {
                                // A concept whose lowercased description contains any of these
                                // words marks the item; the scan stops at the first match.
                                if (concepto.Descripcion.ToLower().IndexOf("premium") != -1 || concepto.Descripcion.ToLower().IndexOf("magna") != -1 || concepto.Descripcion.ToLower().IndexOf("gasolina") != -1)
                                {
                                    hayIepsDalbevio = true;
                                    break;
                                }
                            }
                            // For fuel items the IEPS total replaces that remainder, and Subtotal
                            // becomes Total minus IVA minus IEPS, e.g. 130 − 16 − 14 = 100.
                            if (hayIepsDalbevio && item.TotalImporteIEPS > 0)
                            {
                                reposicion.TotalOtrosImpuestos = item.TotalImporteIEPS;
                                reposicion.Subtotal = item.Total - item.TotalImporteIva - item.TotalImporteIEPS;
                            }
                            // Checked last, so a local transferred tax overrides both the
                            // remainder and the fuel adjustment.
                            if (item.TieneImpuestoLocalTrasladado)
                            {
                                reposicion.Subtotal = (item.SubTotalConDescuento + item.SubTotalTerceros - item.ImporteImpuestoLocalTrasladado);
                                reposicion.TotalOtrosImpuestos = item.ImporteImpuestoLocalTrasladado;
                            }
                        }
                        else if (item.EsTua)
                        {
                            // TUA items change only when ImporteTua is positive; otherwise
                            // Subtotal and TotalOtrosImpuestos keep whatever the new object held.
                            if (item.ImporteTua > 0)
                            {
                                reposicion.Subtotal = (item.SubTotalConDescuento + item.SubTotalTerceros - item.ImporteTua);
                                reposicion.TotalOtrosImpuestos = item.ImporteTua;
                            }
                        }
                    }
                    else
                    {
                        // When the figures agree within one unit, Subtotal is not assigned here;
                        // retained IVA and ISR are subtracted from TotalOtrosImpuestos, so it can
                        // go negative.
                        if (item.TotalIVARetenido > 0)
                        {
                            reposicion.TotalOtrosImpuestos = (reposicion.TotalOtrosImpuestos - item.TotalIVARetenido);
                        }
                        if (item.TotalISRRetenido > 0)
                        {
                            reposicion.TotalOtrosImpuestos = (reposicion.TotalOtrosImpuestos - item.TotalISRRetenido);
                        }
                    }
                }
                else
                {
                    // Without a positive IVA rate, the whole subtotal, plus IEPS when positive,
                    // counts as other taxes, and Subtotal is not set here.
                    reposicion.TotalOtrosImpuestos = (item.SubTotalConDescuento + item.SubTotalTerceros);
                    if (item.TotalImporteIEPS > 0)
                    {
                        reposicion.TotalOtrosImpuestos += item.TotalImporteIEPS;
                    }
                }

                reposicion.FechaEmision = item.Fecha;
                reposicion.IdCFD = item.Id;
                reposicion.Serie = item.Serie;
                reposicion.Folio = item.Folio;
                // Runs for fuel items and for IVA items whose Subtotal is still zero. In the
                // latter case Subtotal becomes the declared subtotals, nudged by Total −
                // (SubTotalConDescuento + IVA) when that is under one: 116.40 − (100 + 16) adds
                // 0.40. For fuel items aSumarDalbevio stays zero, so the difference is the whole
                // Total.
                if ((reposicion.Subtotal == 0 && item.TasaIVA > 0) || hayIepsDalbevio)
                {
                    decimal aSumarDalbevio = 0;
                    if (!hayIepsDalbevio)
                    {
                        reposicion.Subtotal = item.SubTotalConDescuento + item.SubTotalTerceros;
                        aSumarDalbevio = item.SubTotalConDescuento + item.TotalImporteIva;
                    }
                    decimal difDalbevio = item.Total - aSumarDalbevio;
                    if (Math.Abs(difDalbevio) < 1)
                        reposicion.Subtotal += difDalbevio;
                }
                // Iva always includes third-party IVA, whichever branch ran above.
                reposicion.Iva = item.TotalImporteIva + item.IvaTerceros;
                reposicion.Total = item.Total;
                reposicion.NombreEmisor = item.Emisor.Nombre;
                reposicion.RfcEmisor = item.Emisor.Rfc;
                reposicion.RfcReceptor = item.Receptor.Rfc;
                reposicion.Uuid = item.UUID;
                decimal otrosImps = 0M;
                // Fallback when no other taxes were found: any excess of Total over subtotals and
                // IVA becomes other taxes, but only above one unit. Total 120, subtotal 100 and
                // IVA 16 give 4. The condition counts totalGasIepsSegunSeys, but the subtraction
                // does not.
                if (reposicion.TotalOtrosImpuestos == 0 && item.Total > item.SubTotalConDescuento + totalGasIepsSegunSeys + item.SubTotalTerceros + item.TotalImporteIva + item.IvaTerceros)
                {
                    otrosImps = item.Total - (item.SubTotalConDescuento + item.SubTotalTerceros + item.TotalImporteIva + item.IvaTerceros);
                    if (otrosImps > 1)
                        reposicion.TotalOtrosImpuestos = otrosImps;
                }

                reposicion.ISRRetenido = item.TotalImporteISRRetenido;
                reposicion.IVARetenido = item.TotalImporteIVARetenido;

                if (item.Emisor.DomicilioFiscal != null)
                {
                    var municipio = item.Emisor.DomicilioFiscal.Municipio;
                    var estado = item.Emisor.DomicilioFiscal.Estado;
                }

                // The Reponer fields start as copies of the computed values, taken before the
                // egreso sign change below.
                reposicion.TotalOtrosImpuestosReponer = reposicion.TotalOtrosImpuestos;
                reposicion.IvaReponer = item.TotalImporteIva + item.IvaTerceros;
                reposicion.SubtotalReponer = reposicion.Subtotal;
                reposicion.TotalReponer = item.Total;

                // Rows without a reposicion type get type Id 1.
                reposicion.TipoReposicion = new TipoReposicionXml { Id = item.IdTipoReposicion > 0 ? item.IdTipoReposicion : 1 };

                // The user name comes from the first entry in _usuarios with the same Id.
                if (item.IdUsuarioReposicion > 0)
                    reposicion.Usuario = new UsuarioCaja { Id = item.IdUsuarioReposicion, Nombre = _usuarios.Where(P => P.Id == item.IdUsuarioReposicion).FirstOrDefault().Nombre };

                if (item.IdConceptoPagoXml > 0)
                    reposicion.Concepto = new ConceptoPagoXml { Id = item.IdConceptoPagoXml };

                // Policy number, date and payment form are copied only when a policy type is set.
                if (item.IdTipoPoliza > 0)
                {
                    reposicion.TipoPoliza = new TipoPoliza { Id = item.IdTipoPoliza };
                    reposicion.NumeroPoliza = item.NumeroPoliza;
                    reposicion.FechaPoliza = item.FechaPoliza;
                    reposicion.FormaPago = item.FormaPagoReposicion;
                }

                // Egreso items are matched by the enum's lowercased name. Only positive amounts
                // are negated, so a value that is already negative is not flipped back.
                // TotalOtrosImpuestos and the retention fields keep their sign.
                if (item.TipoDeComprobante.ToString().ToLower() == "egreso")
                {
                    if (reposicion.Subtotal > 0)
                        reposicion.Subtotal = reposicion.Subtotal * -1;
                    if (reposicion.SubtotalReponer > 0)
                        reposicion.SubtotalReponer = reposicion.SubtotalReponer * -1;
                    if (reposicion.Iva > 0)
                        reposicion.Iva = reposicion.Iva * -1;
                    if (reposicion.IvaReponer > 0)
                        reposicion.IvaReponer = reposicion.IvaReponer * -1;
                    if (reposicion.Total > 0)
                        reposicion.Total = reposicion.Total * -1;
                    if (reposicion.TotalReponer > 0)
                        reposicion.TotalReponer = reposicion.TotalReponer * -1;
                }

                lstComprobantesReposicion.Add(reposicion);
            }

            // Empty when nothing is selected or every selected row was filtered out.
            return lstComprobantesReposicion;
        }

        private void funcionCapturarColumnaFiltro()
        {
        }

        private void btnBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Only keys accepted by Tools.teclaNavegacionSiguiente start a search, and the
            // paginator is reset before BuscarComprobantes runs.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                paginador.Reiniciar();
                BuscarComprobantes(false, null);
            }
        }

        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // Requires the button content to be a StackPanel; any other content makes this cast
            // throw.
            StackPanel sp = (StackPanel)btn.Content;
            string cadena;
            LinearGradientBrush lgb;
            // Focused buttons get the lgbBase_over brush from this control's Resources, and
            // unfocused ones get lgbBase.
            cadena = (seleccionado ? "lgbBase_over" : "lgbBase");
            lgb = (LinearGradientBrush)this.Resources[cadena];
            sp.Background = (Brush)lgb;
        }

        private void OcultarMenuContextual(object s, MouseButtonEventArgs a)
        {
            // Does nothing when no context menu has been created.
            if (_contextMenu != null)
                _contextMenu.Mostrar(false);
        }

        private void EnfocarBotonBuscar(object s, MouseButtonEventArgs a)
        {
            // The event is marked handled so it stops here, then the search button is highlighted
            // and given focus.
            a.Handled = true;
            cambiarFondo(btnBuscar, true);
            btnBuscar.Focus();
        }

        /// <summary>
        /// Marks the mouse event handled so it does not bubble to parent elements; the five
        /// handlers after it do the same.
        /// </summary>
        private static void MarcarManejado1(object s, MouseButtonEventArgs a)
        {
            a.Handled = true;
        }

        private static void MarcarManejado2(object s, MouseButtonEventArgs a)
        {
            a.Handled = true;
        }

        private static void MarcarManejado3(object s, MouseButtonEventArgs a)
        {
            a.Handled = true;
        }

        private static void MarcarManejado4(object s, MouseButtonEventArgs a)
        {
            a.Handled = true;
        }

        private static void MarcarManejado5(object s, MouseButtonEventArgs a)
        {
            a.Handled = true;
        }

        private static void MarcarManejado6(object s, MouseButtonEventArgs a)
        {
            a.Handled = true;
        }

        private void ExportarComprobantes(object s, MouseButtonEventArgs a)
        {
            // The grid's own Exportar does the work and is given this fixed text.
            gridComprobantes.Exportar("Administración de CFDI");
        }
    }
}
