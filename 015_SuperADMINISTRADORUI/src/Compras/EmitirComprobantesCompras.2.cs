/*
 * Handles part of the purchase-voucher capture page: the voucher, series, folio, supplier and
 * consignee inputs, and attaching the supplier's CFDI XML. The selected items of the voucher,
 * series and branch combos carry settings as a space-separated Extra string. The code splits that
 * string by position into page fields such as the IVA rate, quick-capture blocking, allowed
 * movement types and catalog-sharing ids, which later calls read. Server work goes through
 * AjaxRequest with response callbacks, so steps are chained by passing EventHandler continuations.
 * Most helpers invoke their cb once they finish, or at once when they skip work. The series
 * handler raises the busy indicator, and only the end of its callback chain or its
 * invalid-combination branch clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Controles;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.ViewModels;
using SuperADMINISTRADOR.UI.Inventarios;
using VelleLio.Silverlight.Controls.Import;
using Microsoft.Expression.Interactivity.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Takes the inventory account id from the first token of the selected voucher's Extra and
        /// stores it on ComprobanteActual; for example Extra "12 ..." yields CuentaInventario with
        /// Id 12.
        /// </summary>
        private void SeleccionarCuentaInventarioConfigurada()
        {
            // The type-name test skips placeholder items that are plain Object instances, since
            // the cast below needs a ConsultaGenerica.
            if (cboComprobante.SelectedItem != null && cboComprobante.SelectedItem.GetType().Name != "Object")
            {
            var comboSelected = ((ConsultaGenerica)cboComprobante.SelectedItem).Extra;
                string[] valores = comboSelected.Split(' ');

                // Cleared before the check so that a voucher whose first token is empty or "0"
                // removes any account left from a previous selection.
                ComprobanteActual.CuentaInventario = null;
                if (!string.IsNullOrEmpty(valores[0]) && valores[0].ToString() != "0")
                {
                    ComprobanteActual.CuentaInventario = new CuentaInventario { Id = int.Parse(valores[0]) };
                }
            }
        }

        private void cboSerie_ElementoSeleccionado(object sender, EventArgs e)
        {
            ElementoSeleccionadoSerie();
        }

        /// <summary>
        /// Applies the selected series' settings, then, if the company/branch/voucher/series
        /// combination is valid, prepares a new purchase and loads the series' records. On both
        /// paths cb runs once, right after the busy indicator is cleared.
        /// </summary>
        private void ElementoSeleccionadoSerie(EventHandler cb = null)
        {
            string valores;
            busy_emitir_comprobantes_compras.IsBusy = true;

            // Extra is read by position: 0 department flag, 1 IVA rate, 2 capture blocking, 3
            // movement types, 5 medical data, 6 mandatory account; token 4 is not used here. Extra
            // must hold at least seven space-separated tokens, or the indexing throws.
            if (cboSerie.SelectedId > 0 && cboSerie.SelectedItem.Extra != null)
            {
                valores = cboSerie.SelectedItem.Extra;

                //cargar Solicitar departamento en detalle
                if (!string.IsNullOrEmpty(valores.Split(' ')[0]))
                {
                    // The result is false when token 0 is "False" or token 1 is "0", and true
                    // otherwise; for example "True 16 ..." gives true.
                    _solicitarDepartamentoDetalle = valores.Split(' ')[0] == "False" ? false : valores.Split(' ')[1] == "0" ? false : true;
                }
                else
                {
                    _solicitarDepartamentoDetalle = false;
                }
                //cargar tasa del iva
                if (!string.IsNullOrEmpty(valores.Split(' ')[1]))
                {
                    // An empty token falls back to 16; a non-numeric token makes decimal.Parse
                    // throw. A token "8" is shown in the text box as "8.00".
                    _tasaIvaSerie = decimal.Parse(valores.Split(' ')[1].ToString());
                }
                else { _tasaIvaSerie = 16; }
                //actualizar el campo con la tasa
                txtPorcientoIVA.Text = _tasaIvaSerie.ToString("0.00");
                //verificar si es captura rapida
                if (!string.IsNullOrEmpty(valores.Split(' ')[2]))
                {
                    // bool.Parse accepts only True/False text, case-insensitively; any other
                    // non-empty token throws.
                    _noPermitirCapturaRegistros = bool.Parse(valores.Split(' ')[2].ToString());
                }
                else { _noPermitirCapturaRegistros = false; }
                //verificar si la serie tiene asignado una tipo de movimiento
                if (!string.IsNullOrEmpty(valores.Split(' ')[3]))
                {
                    if (valores.Split(' ')[3] != "0")
                    {
                        // Kept as raw text because RecargarTipoMovimientoCompra inserts it into an
                        // "entidad.Clave in(...)" filter, so it is expected to be a
                        // comma-separated key list; "0" and empty both mean no series restriction.
                        _tiposMovCompraSerie = valores.Split(' ')[3];
                    }
                    else
                    {
                        _tiposMovCompraSerie = "";
                    }
                }
                else { _tiposMovCompraSerie = ""; }
                //mostrar u ocultar paciente si es requerido
                if (!string.IsNullOrEmpty(valores.Split(' ')[5]))
                {
                    // When token 5 is empty, the medical-data panel keeps whatever visibility it
                    // already had.
                    spDatosMedicos.Visibility = valores.Split(' ')[5] == "True" ? Visibility.Visible : Visibility.Collapsed;
                }
                //verificar si la cuenta contable es obligatoria
                if (!string.IsNullOrEmpty(valores.Split(' ')[6]))
                {
                    _cuentaContableObligatoria = bool.Parse(valores.Split(' ')[6].ToString());
                }
                else { _cuentaContableObligatoria = false; }

                //Mostrar campostab de captura rapida de la compra?
                lbl1.Visibility = lbl2.Visibility = lbl3.Visibility = lbl4.Visibility = cboSucursalCopia.Visibility = cboComprobanteCopia.Visibility = cboSerieCopia.Visibility = txtFolioCopia.Visibility = _noPermitirCapturaRegistros ? Visibility.Collapsed : Visibility.Visible;
            }

            if (EsCombinacionValida())
            {
                ComprobanteActual.Serie = cboSerie.Text;
                // The steps are nested: the new purchase is assigned, then the folio is reset,
                // then the record count is fetched, then the series information is loaded. Each
                // step starts only inside the previous step's callback.
                AsignarCompraNueva(delegate
                {
                    _folioActual = 0;
                    cboSerie.CancelarNavegacion = true;
                    ObtenerTotalRegistros(delegate
                    {
                        BuscarInformacionSerie(true, (s, a) =>
                        {
                            busy_emitir_comprobantes_compras.IsBusy = false;
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        });
                    });
                });
            }
            else
            {
                busy_emitir_comprobantes_compras.IsBusy = false;
                if (cb != null)
                {
                    cb(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Unchecks the change-quantity and change-price boxes only when _desmarcarPrecioCantidad
        /// is set; otherwise their state is left as the user had it.
        /// </summary>
        public void desmarcarPrecioCantidad()
        {
            if (_desmarcarPrecioCantidad)
            {
                chkCambiarCantidad.IsChecked = false;
                chkCambiarPrecio.IsChecked = false;
            }
        }

        private void txtFolio_LostFocus(object sender, RoutedEventArgs e)
        {
            PerderFocoFolio();
        }

        /// <summary>
        /// When the typed folio differs from the loaded one and the combination is valid, it
        /// searches for that voucher using the current combo selections.
        /// </summary>
        private void PerderFocoFolio()
        {
            //Si siempre se va a imprimir la primera vex como INV
            chkImpresionInv.IsChecked = !_desabilitarImprimirComoInv;
            // _habilitarImprimirComoInv decides the final checked state, because it is assigned
            // last.
            chkImpresionInv.IsChecked = _habilitarImprimirComoInv;


            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                // A snapshot of the folio before the search, so the callback can tell whether the
                // lookup changed _folioActual.
                long _folioantesMover = _folioActual;
                if (_folioActual.ToString() != txtFolio.Text && EsCombinacionValida())
                {
                    int _idEmpresa = cboEmpresa.SelectedId;
                    int _idSucursal = cboSucursal.SelectedId;
                    int _idComprobante = cboComprobante.SelectedId;
                    string _serie = cboSerie.Text;
                    // long.Parse throws if the folio box holds non-numeric text.
                    long _folio = long.Parse(txtFolio.Text);

                    BuscarComprobantePorFolio(_idEmpresa, _idSucursal, _idComprobante, _serie, _folio, (s, a) =>
                    {
                        // Focus goes back to the folio box only when the search changed the folio
                        // and left it at 0. For example, if the page was on 15 and ended at 0
                        // after the search, the user is returned to type again.
                        if (_folioantesMover != _folioActual && _folioActual == 0)
                        {
                            txtFolio.Foco(3);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Reloads the movement-type combo. The series' key list takes precedence over
        /// _tiposAsignadosPorTCCompra, and when both are empty no filter is applied; for example
        /// "1,3" becomes "entidad.Clave in(1,3)". callback runs right after the reload is started,
        /// not when it completes, because the reload's own handler is empty.
        /// </summary>
        private void RecargarTipoMovimientoCompra(EventHandler callback)
        {
            cboTipoMov.Recargar(
                string.IsNullOrEmpty(_tiposMovCompraSerie) ?
                string.IsNullOrEmpty(_tiposAsignadosPorTCCompra) ? "" :
                string.Format("entidad.Clave in({0})", _tiposAsignadosPorTCCompra) : string.Format("entidad.Clave in({0})", _tiposMovCompraSerie)
                , (s, a) =>
                {
                }, null, "Categoria.Id,Categoria.Clave,Tipo.Clave");
            if (callback != null)
            {
                callback(this, new EventArgs());
            }
        }

        private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            listaProveedores.IsOpen = false;
            txtProveedor.CancelarNavegacion = false;

            // Non-numeric text or "0" is cleared, so the checks below treat the box as having no
            // supplier.
            if (!Tools.IsNumeric(txtProveedor.Text) || txtProveedor.Text == "0")
            {
                txtProveedor.Text = "";
            }

            // A changed value triggers a lookup unless the change came from backward key
            // navigation. An unchanged value only moves focus on to quick capture when the user
            // was navigating forward.
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString())
            {
                /*Evalua si solo naveg贸 en el control con tecla o fue porque modifico el texto*/
                if (!_navegarAtrasProv)
                {
                    if (EsCombinacionValida())
                    {
                        if (!string.IsNullOrEmpty(txtProveedor.Text) && txtProveedor.Text != "0")
                        {
                            string _valorABuscar = "";
                            // BuscarProveedor receives an empty value here, while
                            // AplicaSeleccionProveedor passes the selected id.
                            BuscarProveedor(_valorABuscar, (aa, ss) =>
                            {
                                // _claveConsignadoSucursal is filled asynchronously by
                                // ObtenerClaveConsignadoSucursal, so this uses whatever value its
                                // last response stored.
                                if (_tipodetipoComprobante == 10)//Solo si es ENTRADA POR CONSIGNACION
                                {
                                    ObtenerConsignados(_claveConsignadoSucursal);
                                }

                                //Pregunta si tiene estimulo fiscal
                                if (_preguntarAplicaEstimulo)
                                {
                                    if (ComprobanteActual.Proveedor.AplicaEstimuloFiscal)
                                    {
                                        CajaAlerta.Mostrar("¿El proveedor Aplica el estímulo Fiscal?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNoCancelar, (aaa, sss) =>
                                        {
                                            // Only an explicit No clears the flag; Yes or Cancel
                                            // leave AplicaEstimuloFiscal as loaded.
                                            if (((enumTipoBotonAlerta)aaa).Equals(enumTipoBotonAlerta.No))
                                            {
                                                ComprobanteActual.Proveedor.AplicaEstimuloFiscal = false;
                                            }
                                        });
                                    }
                                }
                            });
                        }
                        else if (txtProveedor.Text == "0")
                        {
                            txtProveedor.Foco(0);
                        }
                    }
                }
                else
                {
                    // The back-navigation flag is consumed here, so the next focus loss with
                    // changed text performs a lookup again.
                    _navegarAtrasProv = false;
                }
            }
            else
            {
                /*Evalua si solo naveg贸 en el control con tecla o fue porque modifico el texto*/
                if (_navegarAdelanteProv)
                {
                    if (EsCombinacionValida())
                    {
                        EnviarFocoCapturaRapida();
                    }
                }
                // Reset on every unchanged-value exit, so a forward move applies only to the focus
                // loss that follows it.
                _navegarAdelanteProv = false;
            }
            // An empty box detaches the supplier from the voucher and clears its displayed name,
            // whichever branch ran above.
            if (string.IsNullOrEmpty(txtProveedor.Text))
            {
                lblNombreProveedor.Text = "";
                ComprobanteActual.Proveedor = null;
            }
        }

        private void txtItem_Loaded(object sender, RoutedEventArgs e)
        {
            // The binding is added only at run time; in the designer the TextBlock stays unbound.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                TextBlock tb = (TextBlock)sender;
                tb.SetBinding(TextBlock.TextProperty, new Binding("ClaveNombre"));
            }
        }

        private void stackLista_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops it from bubbling further; the selection itself is
            // applied on button up.
            e.Handled = true;
        }

        private void stackLista_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (lstItems.SelectedItem != null)
            {
                StackPanel _stapanel = ((StackPanel)sender);
                // Relies on the first child of the item template being the TextBlock bound to
                // ClaveNombre in txtItem_Loaded.
                string _claveNombre = ((TextBlock)_stapanel.Children[0]).Text;
                AplicaSeleccionProveedor(_claveNombre);
            }
        }

        /// <summary>
        /// Finds the supplier by its ClaveNombre text in the cached _listaProveedores. If several
        /// share the text, the first one wins, and if none match nothing happens. The item's Clave
        /// must be an integer, or int.Parse throws.
        /// </summary>
        private void AplicaSeleccionProveedor(string claveNombre)
        {
            lstItems.SelectedItem = _listaProveedores.Where(P => P.ClaveNombre == claveNombre).FirstOrDefault();
            if (lstItems.SelectedItem != null)
            {
                int _idSeleccionado = int.Parse(((ConsultaGenericaBasica)lstItems.SelectedItem).Clave);
                // The popup's source is replaced with an empty list so stale results are not shown
                // the next time it opens.
                lstItems.ItemsSource = new ListaConsultaGenericaBasica();
                txtProveedor.Text = _idSeleccionado.ToString();
                listaProveedores.IsOpen = false;
                BuscarProveedor(_idSeleccionado.ToString());
            }
        }

        /// <summary>
        /// Keys move the popup selection: Up and Down move by one, and PageUp and PageDown move by
        /// five, clamped to the list ends. For example, PageDown at index 2 of 5 items lands on 4.
        /// Enter applies the highlighted supplier, Escape marks backward navigation, and F8 opens
        /// the supplier search. CancelarNavegacion is set whenever the list consumes the key.
        /// </summary>
        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Because && binds tighter than ||, PageUp enters this block even with the popup
            // closed. It then reaches the final else and sets _navegarAtrasProv.
            if (listaProveedores.IsOpen && e.Key.Equals(Key.Up) || e.Key.Equals(Key.PageUp))
            {
                if (e.Key.Equals(Key.Up))
                {
                    txtProveedor.CancelarNavegacion = true;
                    if (lstItems.SelectedIndex > 0)
                    {
                        lstItems.SelectedIndex--;
                    }
                }
                else if (listaProveedores.IsOpen && e.Key.Equals(Key.PageUp))
                {
                    txtProveedor.CancelarNavegacion = true;
                    if (lstItems.SelectedIndex >= 0)
                    {
                        if (lstItems.SelectedIndex - 5 >= 0)
                        {
                            lstItems.SelectedIndex = lstItems.SelectedIndex - 5;
                        }
                        else
                        {
                            lstItems.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    _navegarAtrasProv = true;
                }
            }

            // By the same precedence, PageDown with the popup closed still reaches the page
            // branch. There it moves the selection by five if an item is selected.
            if (listaProveedores.IsOpen && e.Key.Equals(Key.Down) || e.Key.Equals(Key.PageDown))
            {
                if (e.Key.Equals(Key.Down))
                {
                    txtProveedor.CancelarNavegacion = true;
                    // The cast expects ItemsSource to be an IList<ConsultaGenericaBasica>, which
                    // both CargarCatalogoProveedores and AplicaSeleccionProveedor assign.
                    if (lstItems.SelectedIndex < ((IList<ConsultaGenericaBasica>)lstItems.ItemsSource).Count - 1)
                    {
                        lstItems.SelectedIndex++;
                    }
                }
                else
                {
                    txtProveedor.CancelarNavegacion = true;
                    if (lstItems.SelectedIndex >= 0)
                    {
                        if (lstItems.SelectedIndex + 5 <= lstItems.Items.Count - 1)
                        {
                            lstItems.SelectedIndex = lstItems.SelectedIndex + 5;
                        }
                        else
                        {
                            lstItems.SelectedIndex = lstItems.Items.Count - 1;
                        }
                    }
                }
            }
            else if (listaProveedores.IsOpen && e.Key.Equals(Key.Enter) && lstItems.SelectedItem != null)
            {
                AplicaSeleccionProveedor(((ConsultaGenericaBasica)lstItems.SelectedItem).ClaveNombre);
            }
            else if (e.Key.Equals(Key.Escape))
            {
                _navegarAtrasProv = true;
            }

            if (e.Key == Key.F8)
            {
                ObtenerBusquedaProveedor();
            }

        }

        private void txtConsignadoA_LostFocus(object sender, RoutedEventArgs e)
        {
            // The consignee is looked up again when its text changed or its name label is empty.
            // The lookup is skipped when there is no previous value.
            if (txtConsignadoA.ValorAnterior != null)
            {
                if (txtConsignadoA.Text != txtConsignadoA.ValorAnterior.ToString() || string.IsNullOrEmpty(lblNombreConsignado.Text))
                {
                    ObtenerConsignados(0);
                }
            }
            if (string.IsNullOrEmpty(txtConsignadoA.Text))
            {
                ComprobanteActual.ConsignadoA = null;
            }
            if (string.IsNullOrEmpty(txtConsignadoA.Text))
            {
                lblNombreConsignado.Text = "";
            }
        }

        private void txtConsignadoA_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F8)
            {
                ObtenerBusquedaConsignadoA();
            }
        }

        /// <summary>
        /// Fetches the supplier list for the selected company and branch into _listaProveedores,
        /// which feeds the popup lookup. When _noCargarCatalogos is set, the previous list is kept.
        /// In both cases cb runs, and only after the response when a request is made.
        /// </summary>
        private void CargarCatalogoProveedores(EventHandler cb = null)
        {
            if (!_noCargarCatalogos)
            {
                AjaxRequest _nuevo = new AjaxRequest
                {
                    Uri = "CuentasPorPagar/ObtenerProveedoresCompras",
                    Params = new Dictionary<string, object>
                     {
                         { "idEmpresa",cboEmpresa.SelectedId},
                         { "idSucursal", cboSucursal.SelectedId}
                     },
                    AjaxResponse = (_sc, _ac) =>
                    {
                        _listaProveedores = (ListaConsultaGenericaBasica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenericaBasica), _ac.Result);
                        if (cb != null)
                        {
                            cb(null, new EventArgs());
                        }
                    }
                };
                _nuevo.Request();
            }
            else
            {
                if (cb != null)
                {
                    cb(null, new EventArgs());
                }
            }
        }

        private void CambiarImagenAnexarXMLNC(bool anexado)
        {
            // Switches the icon between CapturaSAT and CapturaSAT_Ok. The undo button is shown
            // only while a credit-note XML is attached.
            imgAnexarXMLNC.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/CapturaSAT" + (anexado ? "_Ok" : "") + ".png", UriKind.RelativeOrAbsolute));
            btnAnexarXMLNCBack.Visibility = anexado ? Visibility.Visible : Visibility.Collapsed;
        }

        private void CambiarImagenAnexarXML(bool anexado)
        {
            // Same switch as the credit-note variant, but for the purchase invoice's icon and undo
            // button.
            imgAnexarXML.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/CapturaSAT" + (anexado ? "_Ok" : "") + ".png", UriKind.RelativeOrAbsolute));
            btnAnexarXMLBack.Visibility = anexado ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Fire-and-forget: callers continue before the key arrives, and int.Parse throws if the
        /// response is not an integer.
        /// </summary>
        private void ObtenerClaveConsignadoSucursal(int idsucursal)
        {

            AjaxRequest _nuevo = new AjaxRequest
            {
                Uri = "Compras/ObtenerClaveConsignadoSucursal",
                Params = new Dictionary<string, object>
                     {
                         { "idSucursal",idsucursal}
                     },
                AjaxResponse = (s, a) =>
                {
                    _claveConsignadoSucursal = int.Parse(a.Result);

                }
            };

            _nuevo.Request();

        }

        /// <summary>
        /// Reads the vehicle and catalog company/branch ids from the branch's Extra tokens 0 to 3,
        /// then requests the branch's consignee key. cb runs immediately, before that request
        /// answers.
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler cb = null)
        {

            if (cboSucursal.SelectedId > 0)
            {
                if (cboSucursal.SelectedItem.Extra != null)
                {

                    // The length check only ensures two tokens, yet tokens 2 and 3 are read too,
                    // so an Extra with more than one token is expected to carry four. Empty tokens
                    // leave the earlier field values in place.
                    if (cboSucursal.SelectedItem.Extra.Split(' ').Length > 1)
                    {
                      
                        if (!string.IsNullOrEmpty((cboSucursal.SelectedItem.Extra.Split(' ')[0]).ToString()))
                        {
                            _idEmpresaVehiculo = int.Parse(cboSucursal.SelectedItem.Extra.Split(' ')[0]);
                        }

                        if (!string.IsNullOrEmpty((cboSucursal.SelectedItem.Extra.Split(' ')[1]).ToString()))
                        {
                            _idSucursalVehiculo = int.Parse(cboSucursal.SelectedItem.Extra.Split(' ')[1]);
                        }
                        if (!string.IsNullOrEmpty((cboSucursal.SelectedItem.Extra.Split(' ')[2]).ToString()))
                        {
                            _idEmpresaObtieneCatalogo = int.Parse(cboSucursal.SelectedItem.Extra.Split(' ')[2]);
                        }

                        if (!string.IsNullOrEmpty((cboSucursal.SelectedItem.Extra.Split(' ')[3]).ToString()))
                        {
                            _idSucursalObtieneCatalogo = int.Parse(cboSucursal.SelectedItem.Extra.Split(' ')[3]);
                        }
                    }
                }
                ObtenerClaveConsignadoSucursal(cboSucursal.SelectedId);
            }

            if (cb != null)
            {
                cb(null, new EventArgs());
            }
        }

        /// <summary>
        /// Looks up the supplier's XML by folio, with tipo 1 for the invoice number and tipo 2 for
        /// the credit note. It runs only for the listed company RFCs or when bAdjuntarXmlAutomatico
        /// is set, and only while the voucher has no cancellation date. Otherwise, or with an empty
        /// folio, cb runs without a request.
        /// </summary>
        private void ObtenerDatosFacturaProveedor(EventHandler cb, int tipo = 1)
        {
            //Si el rfc es de la empresa que se le va a asignar el XML automaticamente
            if (_rfcEmpresa == "AAA010101AA1" || _rfcEmpresa == "BBB020202BB2" || bAdjuntarXmlAutomatico)
            {
                if (string.IsNullOrEmpty(txtFechaCancelacion.Text))
                {
                    if ((tipo == 1 && string.IsNullOrEmpty(txtFacturaProveedor.Text)) || (tipo == 2 && string.IsNullOrEmpty(txtNotaCredito.Text)))
                    {
                        if (cb != null)
                        {
                            cb(null, new EventArgs());
                        }
                        return;
                    }
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Compras/ObtenerDatosFacturaProveedor",
                        Params = new Dictionary<string, object> { 
                            { "folio", tipo == 1 ? txtFacturaProveedor.Text : txtNotaCredito.Text }, 
                            { "rfcEmisor", _rfcProveedor }, 
                            { "rfcReceptor", _rfcEmpresa }, 
                            { "tipo", tipo }, 
                            { "idCompra", ComprobanteActual.Id }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            //Respuesta de el webservice
                            //UUID | FECHA | TOTAL | SERIE     | COMPROBANTE | ESTATUS
                            string[] result = a.Result.Split('|');
                            // An empty UUID in the first field means the service found no matching
                            // XML.
                            if (!string.IsNullOrEmpty(result[0]))//Cuando haya XML con los datos que le mandamso
                            {

                                //si la factura esta cancelada
                                if (result[5] == "2")
                                {

                                    CajaAlerta.Mostrar("El CFDI con el UUID:"+ result[0] +" que se quiere Anexar esta CANCELADO, ¿desea seguir Adjuntando?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (sss, aaa) =>
                                    {
                                        // Only a Si result attaches the XML; any other answer
                                        // leaves the voucher without it.
                                        if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.Si)
                                        {
                                            AnexarXML(tipo, result);
                                        }
                                    }, "", "Si Adjuntar", "_Si", "_No", "No Adjuntar");

                                   
                                }
                                //si es diferente a cancelada sigue con lo que se hacia antes
                                else
                                {
                                    AnexarXML(tipo, result);
                                }

                            }
                            else
                            {
                                CajaAlerta.Mostrar("No se encontró ningún XML con los datos ingresados, puede continuar capturando pero no se adjuntara el XML de la compra.");

                                // The not-found case clears the stored UUIDs of the matching kind
                                // and resets its icon, so a previously attached XML is dropped.
                                if (tipo == 1)
                                {
                                    ComprobanteActual.UUIDs = "";
                                    CambiarImagenAnexarXML(false);
                                }
                                else
                                {
                                    ComprobanteActual.UUIDsNota = "";
                                    CambiarImagenAnexarXMLNC(false);
                                }
                            }
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        }
                    };

                    request.Request();
                    // Returning here keeps the trailing cb from running a second time, because the
                    // response handler calls it.
                    return;
                }
            }
            if (cb != null)
            {
                cb(null, new EventArgs());
            }
        }

        /// <summary>
        /// Shows the series, UUID, date and total of the found XML. Once accepted, it stores the
        /// UUID on the voucher; for invoices it also sets TieneXML and the supplier emission date.
        /// The date field is split on '/' as day/month/year, so parts 2, 1 and 0 give year, month
        /// and day; another layout throws or yields a wrong date.
        /// </summary>
        private void AnexarXML(int tipo, string[] result)
        {
            string mensaje = "Se anexó XML en automático:\n" +
            "Serie: " + result[3] + " \n UUID: " + result[0] + "\n Fecha: " + result[1] + "\n Total: " + result[2];

            // Width of the alert box, passed as the last argument of CajaAlerta.Mostrar.
            double ancho = 540;

            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion,
                enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    if (tipo == 1)
                    {
                        ComprobanteActual.TieneXML = true;
                        ComprobanteActual.UUIDs = result[0];
                        txtFechaEmisionProv.Fecha = new DateTime(int.Parse(result[1].Split('/')[2]),
                    int.Parse(result[1].Split('/')[1]), int.Parse(result[1].Split('/')[0]));
                        CambiarImagenAnexarXML(ComprobanteActual.TieneXML);
                    }
                    else
                    {
                        //Mensaje si el XML de nota de credito se registro anteriormente en otra compra.
                        if (!string.IsNullOrEmpty(result[4]))
                        {
                            CajaAlerta.Mostrar("Se encontró el XML en lo siguientes comprobantes previamente anexado:\n" + result[4]);
                        }
                        // The credit-note path sets only UUIDsNota and its icon; TieneXML and the
                        // emission date are left unchanged.
                        ComprobanteActual.UUIDsNota = result[0];
                        CambiarImagenAnexarXMLNC(true);
                    }

                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", ancho);
        }
    }
}
