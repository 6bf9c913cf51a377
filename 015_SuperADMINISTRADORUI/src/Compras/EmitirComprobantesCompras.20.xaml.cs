/*
 * Handles the detail rows of the purchase voucher screen. When a row edit ends, it checks the
 * accounting account and the serial numbers, may open a popup for serials or a manual retention
 * amount, then chains tax, subtotal and cost recalculation before editing the next row. It also
 * shows the origin/destination panel and pre-fills the quick article registration panel from two
 * asynchronous service calls. It saves an unsaved voucher as JSON in isolated storage and can
 * restore it later. Most methods act on the row selected in gridDetalle through
 * ObtenerDetalleEdicion and read cells by column index. They set gridDetalle.CancelarEdicion to
 * true before opening a popup and clear it on several of the close paths.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.CuentaPorPagar;
using SuperADMINISTRADOR.UI.CuentaBancaria;
using C1.Silverlight;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Nomina;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Decides whether the edited row needs serial numbers captured, after the account rule is
        /// met. When both account flags are on, a row without IdCuentaContable is refused: focus
        /// goes to column 6, an alert appears, and focus returns there when the alert closes.
        /// Serial capture happens only when _manejaSerie is on and the second space-separated token
        /// of the selected cboComprobante item's Extra is not "10".
        /// </summary>
        private void ValidacionManejaCuentaContable_old()
        {
            if (_manejaCuentaContable && _validarCuentaContable)
            {

                if (ObtenerDetalleEdicion().IdCuentaContable != 0)
                {

                    if (_manejaSerie)
                    {
                        // Extra must contain at least one space, otherwise indexing [1] fails.
                        if (((ConsultaGenerica)cboComprobante.SelectedItem).Extra.Split(' ')[1] != "10")
                        {
                            // Quantity comes from column 4, and empty text is read as 0. Non-empty
                            // text must be numeric, since decimal.Parse is used.
                            decimal CantidadValidaSerie = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text) ? "0" : ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text);
                            gridDetalle.CancelarEdicion = true;

                            var pop = new PopupCapturaSeriesPedimento(ObtenerDetalleEdicion().SeriePedimento, _manejaSerie, false, CantidadValidaSerie, true, cboEmpresa.SelectedId, cboSucursal.SelectedId);
                            // A non-null result is the serial list. It is stored on the row, and
                            // the row is closed only if columns 1, 2 and 4 hold text. A null
                            // result lifts the edit cancellation instead.
                            pop.CerroVentana += (ss, aa) =>
                            {
                                if (ss != null)
                                {
                                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                    ObtenerDetalleEdicion().SeriePedimento = (ListaCompraDetalleSeriePedimento)ss;
                                    if (!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text) && !string.IsNullOrEmpty(((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text) && !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text))
                                        gridDetalle.FinalizarEdicionRenglon(true);
                                }
                                else
                                    gridDetalle.CancelarEdicion = false;
                            };
                            pop.Show();

                        }
                    }
                }
                else
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);
                    CajaAlerta.Mostrar("Debe seleccionar una cuenta contable para el Artículo", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Personalizado, (ss, ee) =>
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);

                    });
                    return;
                }
            }
            else
            {
                if (_manejaSerie)
                {
                    if (((ConsultaGenerica)cboComprobante.SelectedItem).Extra.Split(' ')[1] != "10")
                    {
                        decimal CantidadValidaSerie = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text) ? "0" : ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text);
                        gridDetalle.CancelarEdicion = true;
                    // Type 50 opens PopupCapturaSeriesSalida, seeded with the article, its
                    // inventory account (0 when CuentaInventario is null) and an empty list. Other
                    // types use the pedimento popup, whose close handler also needs column 6 to
                    // differ from "0" before closing the row.
                    if(_tipodetipoComprobante != 50)
                    {
                        var pop = new PopupCapturaSeriesPedimento(ObtenerDetalleEdicion().SeriePedimento, _manejaSerie, false, CantidadValidaSerie, true, cboEmpresa.SelectedId, cboSucursal.SelectedId);
                        pop.CerroVentana += (ss, aa) =>
                        {
                            if (ss != null)
                            {
                                Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                ObtenerDetalleEdicion().SeriePedimento = (ListaCompraDetalleSeriePedimento)ss;
                                if (!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text) && !string.IsNullOrEmpty(((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text) && !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text) && ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text != "0")
                                    gridDetalle.FinalizarEdicionRenglon(true);
                            }
                            else
                                gridDetalle.CancelarEdicion = false;
                        };
                        pop.Show();

                    }else
                        {

                            long IdArticulo = ObtenerDetalleEdicion().Articulo.Id;
                            int IdCuentaContable = ObtenerDetalleEdicion().CuentaInventario != null ? ObtenerDetalleEdicion().CuentaInventario.Id : 0;
                            var popSerie = new PopupCapturaSeriesSalida(cboEmpresa.SelectedId, cboSucursal.SelectedId, IdCuentaContable, IdArticulo, new ListaArticuloIdentificado(), CantidadValidaSerie, 0, ObtenerDetalleEdicion().Articulo.EsProductoKit);
                            // A non-empty list is converted into the row's SeriePedimento, and the
                            // row is closed when columns 1, 2 and 4 are filled. An empty or null
                            // result leaves the edit cancelled and moves focus to column 13.
                            popSerie.CerroVentana += (ss, aa) =>
                            {
                                if (ss != null)
                                {
                                    ListaArticuloIdentificado arts = (ListaArticuloIdentificado)ss;
                                    if (arts.Count > 0)
                                    {
                                        ObtenerDetalleEdicion().SeriePedimento = ObtenerListaVentaDetalleSeriePedimento(arts);
                                        gridDetalle.CancelarEdicion = false;
                                        if (!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text) && !string.IsNullOrEmpty(
                                            ((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text) && 
                                            !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text))
                                            gridDetalle.FinalizarEdicionRenglon(true);
                                    }
                                    else
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).Foco(1);
                                    }
                                }
                                else{
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).Foco(1);
                                }
                            };
                            popSerie.Show();
                            // Reasserted after Show. On this path only the close handler's
                            // non-empty branch clears it.
                            gridDetalle.CancelarEdicion = true;
                  }

                            
                   }
                }
            }
        }
        /// <summary>
        /// Builds purchase serial entries from identified articles, copying each Serie and storing
        /// the article's Id as IdArticuloIdentificado. An empty input gives an empty list. The type
        /// 50 path uses it so the row keeps the same SeriePedimento type as typed serials.
        /// </summary>
        public ListaCompraDetalleSeriePedimento ObtenerListaVentaDetalleSeriePedimento(ListaArticuloIdentificado arts)
        {
            ListaCompraDetalleSeriePedimento listaseries = new ListaCompraDetalleSeriePedimento();
            foreach (var art in arts)
            {
                listaseries.Add(new CompraDetalleSeriePedimento()
                {
                    Serie = art.Serie,
                    IdArticuloIdentificado = art.Id
                });
            }
            return listaseries;
        }
        /// <summary>
        /// Shows the origin/destination panel when _asignaOrigenDestino is set, or when
        /// _origenDestinoVehiculoDet is set and the voucher type is 12, 13, 35, 36 or 95; otherwise
        /// the panel is collapsed. The combo is preselected from the current voucher's
        /// OrigenDestino when one exists, else from idOrigenDestino, which defaults to 0.
        /// </summary>
        private void MostrarOrigenDestino(int idOrigenDestino = 0)
        {
            if (_asignaOrigenDestino || (_origenDestinoVehiculoDet && (_tipodetipoComprobante == 13 || _tipodetipoComprobante == 36 || _tipodetipoComprobante == 12 || _tipodetipoComprobante == 35 || _tipodetipoComprobante == 95)))
            {

                if (ComprobanteActual.OrigenDestino != null)
                {
                    // An existing OrigenDestino with Id 0 leaves the combo's current selection
                    // unchanged.
                    if (ComprobanteActual.OrigenDestino.Id != 0)
                    {
                        panelOrigenDestinoDetalles.cboOrigenDestinoDetalle.SelectedId = ComprobanteActual.OrigenDestino.Id;
                    }
                    panelOrigenDestinoDetalles.Visibility = Visibility.Visible;
                    panelOrigenDestinoDetalles.cboOrigenDestinoDetalle.Foco(100);
                }
                else
                {
                    panelOrigenDestinoDetalles.Visibility = Visibility.Visible;
                    panelOrigenDestinoDetalles.cboOrigenDestinoDetalle.SelectedId = idOrigenDestino;
                    panelOrigenDestinoDetalles.cboOrigenDestinoDetalle.Foco(100);
                }
            }
            else
            {
                panelOrigenDestinoDetalles.Visibility = Visibility.Collapsed;
            }
        }

        #region Metodo para registro y busqueda de proveedores y artículos
        /// <summary>
        /// Opens the quick article registration panel. It needs a movement type with a non-empty
        /// Extra, since Extra's tokens supply the category. The panel is cleared, then the next
        /// article key is fetched, then the predefined defaults. The panel becomes visible only
        /// inside the second callback, after both server calls have answered.
        /// </summary>
        private void mostrarRegistroArticulos()
        {
            if (cboTipoMov.SelectedItem == null)
            {
                CajaAlerta.Mostrar("Debe capturar el tipo de movimiento", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Personalizado, (ss, aa) =>
                {
                    cboTipoMov.Foco(0);

                });
                return;

            }
            var extra = ((ConsultaGenerica)cboTipoMov.SelectedItem).Extra;
            if (string.IsNullOrEmpty(extra))
            {
                CajaAlerta.Mostrar("Debe Asignar una categoria el tipo de movimiento", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Personalizado, (ss, aa) =>
                {
                    cboTipoMov.Foco(0);

                });
                return;
            }

            panelRegistroArticulo.txtClave.Text="";
            panelRegistroArticulo.txtNombre.Text ="";
            panelRegistroArticulo.cmbUnidadMedidaCompra.SelectedId = 0;
            panelRegistroArticulo.Articulo.ComprobantePertenece = _tipodetipoComprobante;
            SuperADMINISTRADOR.UI.Servicios.ServiciosCompra.ObtenerUltimaClaveNumeroAsync(cboEmpresa.SelectedId, cboSucursal.SelectedId, (s, a) =>
            {
                ServerResult result = (ServerResult)s;
                if (result.success)
                {

                    // With a mask, ArmarClaveFromMascara formats the number returned by the
                    // server. A failed request leaves the key empty, because it was cleared above.
                    if (!string.IsNullOrEmpty(_mascaraArticulo))
                    {
                        panelRegistroArticulo.txtClave.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(result.message, _mascaraArticulo);
                    }
                    else
                    {
                        panelRegistroArticulo.txtClave.Text = result.message;
                    }



                }
                // Requested after the key lookup, whatever its outcome. The defaults below are
                // applied under that lookup's result.success.
                SuperADMINISTRADOR.UI.Servicios.ServiciosCompra.ObtenerPredefinidoArticuloRefaccionesAsync(cboEmpresa.SelectedId, cboSucursal.SelectedId, (saa, ass) =>
                {
                    PredefinidoArticulo pred = (PredefinidoArticulo)saa;
                    if (result.success)
                    {
                        panelRegistroArticulo.cmbUnidadMedidaCompra.SelectedId = pred.IdUnidadMedidaCompra;
                        panelRegistroArticulo.cboCuentaSA.SelectedId = pred.IdCuentaInventario;
                        panelRegistroArticulo.cboImpuestoLista.SelectedId = pred.IdImpuesto;
                        panelRegistroArticulo.cmbCategoria.SelectedId = pred.IdCategoria;
                        panelRegistroArticulo.cmbTipo.SelectedId = pred.IdTipo;
                    }
                    panelRegistroArticulo.Visibility = Visibility.Visible;
                    // The level tree is reset first. Only in that callback, and only when IdNivel
                    // is above 0, is the predefined line loaded and assigned as level 0.
                    panelRegistroArticulo.controlNivelArt.ReiniciarEstructura(new EventHandler((sasa, saas) =>
                    {
                        if (pred.IdNivel > 0)
                        {
                            panelRegistroArticulo.controlNivelArt.ObtenerLineaEntidad(
                                pred.IdNivel,
                                new EventHandler((asa, sas) =>
                    {
                        Linea li = (Linea)asa;
                        panelRegistroArticulo.controlNivelArt.AsignarNivel(li, 0, true);
                    }));
                        }
                    }));
                    // The clave values are parsed with int.Parse from the combo items, so a
                    // non-numeric clave throws here.
                    panelRegistroArticulo.Articulo.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId, Clave = int.Parse(((ConsultaGenerica)cboEmpresa.SelectedItem).Clave), Nombre = ((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre };
                    panelRegistroArticulo.Articulo.Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId, Clave = int.Parse(((ConsultaGenerica)cboSucursal.SelectedItem).Clave), Nombre = ((ConsultaGenerica)cboSucursal.SelectedItem).Nombre };
                    // Extra holds the category as two tokens, Id then Clave. For "7 3" the
                    // category gets Id 7 and Clave 3, and the label shows 3.
                    panelRegistroArticulo.Articulo.Categoria = new CategoriaArticulo() { Id=int.Parse(extra.Split(' ')[0]),Clave=int.Parse(extra.Split(' ')[1]) };
                    panelRegistroArticulo.lblCategoria.Text = extra.Split(' ')[1];
                    panelRegistroArticulo.lblEmpresa.Text = ((ConsultaGenerica)cboEmpresa.SelectedItem).Clave + " " + ((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre;
                    panelRegistroArticulo.lblSucursal.Text = ((ConsultaGenerica)cboSucursal.SelectedItem).Clave + " " + ((ConsultaGenerica)cboSucursal.SelectedItem).Nombre;


                    panelRegistroArticulo.txtNombre.Foco(1);
                });
            });
        }
        #endregion
        /// <summary>
        /// Rejects a row whose amount in column 8 equals zero: the edit is cancelled, and focus
        /// returns to column 6 after the alert closes. The text is parsed with decimal.Parse, so it
        /// must be numeric.
        /// </summary>
        private void ValidarImporteRenglon()
        {
            if (decimal.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Text) == 0)
            {
                gridDetalle.CancelarEdicion = true;
                CajaAlerta.Mostrar("El importe debe ser mayor a cero.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Personalizado, (ss, aa) =>
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(0);

                });
            }
        }

        /// <summary>
        /// Runs when a detail row is finished. It checks the row subtotal against the accounting
        /// budget, hides the supplier panels and rebuilds the conversion descriptions. It then
        /// either asks for a manual ISR retention amount or goes straight to
        /// TerminoEditarRenglonCalcular.
        /// </summary>
        private void TerminoEditarRenglon()
        {
            int indice = gridDetalle.IndiceSeleccionado;
            decimal subtotal = ObtenerDetalleEdicion().Subtotal;
            
            ValidarPresupuestoContable(subtotal, indice, false);

            panelFacturaProveedor.Visibility = Visibility.Collapsed;
            panelProveedorDetalle.Visibility = Visibility.Collapsed;

            #region Descripcion de Conversion
            // When a conversion text is set, any earlier conversion suffix is removed and
            // Descripcion is rewritten as the article name plus the text in parentheses. For
            // example, "Tornillo" with "caja 12" gives "Tornillo (caja 12)". The same value is
            // kept in DescripcionConvercion so the next pass can strip it.
            if (!string.IsNullOrEmpty(_descripcionConvercion) )
            {
                if (ObtenerDetalleEdicion().DescripcionConvercion != null)
                {
                    if(ObtenerDetalleEdicion().DescripcionConvercion !="")
                    {
                        ObtenerDetalleEdicion().Descripcion = ObtenerDetalleEdicion().Descripcion.Replace(ObtenerDetalleEdicion().DescripcionConvercion,"");
                    }
                }
                ObtenerDetalleEdicion().Descripcion = ObtenerDetalleEdicion().Articulo.Nombre + " (" + _descripcionConvercion + ")";
                ObtenerDetalleEdicion().DescripcionConvercion = ObtenerDetalleEdicion().Articulo.Nombre + " (" + _descripcionConvercion + ")";
            }
            #endregion
            #region AC Conversion
            // Appends with += the quantity in the conversion unit: multiplied by ValorConversion1
            // when OpcionConversion1 is set, divided otherwise, with a zero factor treated as 1.
            // For Cantidad1 24 and factor 12 this gives "288" or "2", plus the unit abbreviation
            // when Conversion1 exists. The "#,###.##" pattern drops trailing zeros and leading
            // zeros.
            if (ObtenerDetalleEdicion().Articulo.OpcionConversion1)
            {

             ObtenerDetalleEdicion().DescripcionUnidadMedidaConversion +=  
             (ObtenerDetalleEdicion().Articulo.ValorConversion1 * ObtenerDetalleEdicion().Cantidad1).ToString("#,###.##") + " " +
                 (ObtenerDetalleEdicion().Articulo.Conversion1 == null ? "" : ObtenerDetalleEdicion().Articulo.Conversion1.Abreviacion);
            }
            else
            {
                //Dividir

                ObtenerDetalleEdicion().DescripcionUnidadMedidaConversion +=
                (ObtenerDetalleEdicion().Cantidad1 / (ObtenerDetalleEdicion().Articulo.ValorConversion1 == 0 ? 1 : ObtenerDetalleEdicion().Articulo.ValorConversion1)).ToString("#,###.##") + " " +
                (ObtenerDetalleEdicion().Articulo.Conversion1 == null ? "" : ObtenerDetalleEdicion().Articulo.Conversion1.Abreviacion);

            }
            #endregion

            // When the ISR retention requires a captured amount, a popup returns object[]
            // {confirmed, amount}. Confirming stores the amount in _importeRetencionManual and
            // recalculates. Declining lifts the cancellation and refocuses column 6. The return
            // skips the two flag resets at the end of this method.
            if (_impuestoActual != null && (_impuestoActual.ISRRetenido != null && _impuestoActual.ISRRetenido.CapturarImporte))
            {
                gridDetalle.CancelarEdicion = true;
                var popup = new PopupCapturaRetencionManual();

                popup.CerroVentana += (s, a) =>
                {
                    bool confirmar = (bool)((object[])s)[0];
                    if (confirmar)
                    {

                        _importeRetencionManual = Convert.ToDecimal(((object[])s)[1].ToString());
                        TerminoEditarRenglonCalcular();
                    }
                    else
                    {
                        gridDetalle.CancelarEdicion = false;
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(200);
                    }
                };
                popup.Show();
                return;
            }
            else
            {
                TerminoEditarRenglonCalcular();
            }
            // Reached only on the path without the retention popup.
            validarComprobante = false;
            _yaCargoPresupuesto = false;
        }

        /// <summary>
        /// Chains the asynchronous steps that settle a row: the included-tax check, per-row taxes,
        /// closing the edit, subtotals, then percentage charges and costs. The selected index is
        /// captured first, because editing restarts at index + 1 once everything finishes.
        /// </summary>
        private void TerminoEditarRenglonCalcular()
        {
            int renglonSeccionado = gridDetalle.IndiceSeleccionado;
            ValidarImpuestosIncluidos((ss, aa) =>
            {
                ProcesarImpuestosPorRenglon((s, a) =>
                {
                    gridDetalle.FinalizarEdicionRenglon(false);
                    EventHandler terminoTodo = (cb, ac) =>
                        {
                            ActualizarGridCostosPorcentage();
                            CalcularCostos(null, null);
                            gridDetalle.CancelarEdicion = false;
                            if (!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text) &&
                                !string.IsNullOrEmpty(((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text) &&
                                !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text))
                                gridDetalle.FinalizarEdicionRenglon(false);
                            // With row 2 selected at the start, editing resumes at row 3.
                            gridDetalle.IniciarEdicion(renglonSeccionado + 1);
                        };
                    ColocarSubtotales(false, terminoTodo);
                }, null);
            });
        }

        /// <summary>
        /// When _grabarMemoriaTemporal is on, saves a voucher that is still being captured (Id 0)
        /// to isolated storage as JSON. The empresa, sucursal and voucher type claves are parsed
        /// from the combo texts, and the grid rows become Detalle. The old file is deleted before
        /// writing; VerificarSiHayComprobantePendiente reads the same file name.
        /// </summary>
        private void GrabarMemoriaTemporalComprobante()
        {
            if (_grabarMemoriaTemporal)
            {
                if (ComprobanteActual.Id.Equals(0L))
                {

                    ComprobanteActual.Empresa.Clave = int.Parse(cboEmpresa.Text);
                    ComprobanteActual.Sucursal.Clave = int.Parse(cboSucursal.Text);
                    ComprobanteActual.TipoComprobanteCompra.Clave = int.Parse(cboComprobante.Text);
                    ComprobanteActual.Proveedor.Rfc = _rfcProveedor;
                    ComprobanteActual.Detalle = gridDetalle.ObtenerListaDatos();
                    IsolatedStorage.BorrarArchivo("ComprobantePendienteGrabarCompra");
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ComprobanteActual), "ComprobantePendienteGrabarCompra");
   
                }
            }
        }
        /// <summary>
        /// Offers to reload a voucher left in isolated storage. Yes rebuilds the screen in order:
        /// select the voucher type, initialize with the stored purchase, fetch a new folio that
        /// replaces the stored one, then look up the supplier. After a 1.5 s one-shot timer it
        /// restores supplier variables, bindings, detail rows and subtotals. No deletes the stored
        /// file.
        /// </summary>
        private void VerificarSiHayComprobantePendiente()
        {
            if (_grabarMemoriaTemporal)
            {
                var comprobante = IsolatedStorage.LeerArchivo("ComprobantePendienteGrabarCompra");
                if (!string.IsNullOrEmpty(comprobante))
                {
                    Compra compraPendiente = (Compra)((Compra)JsonManager.ConvertJsonToObject(typeof(Compra), comprobante));
                    CajaAlerta.Mostrar("Existe un Comprobante en memoria temporal, ¿desea cargarlo?.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                    {
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                    {
                        if (compraPendiente != null)
                        {
                            cboComprobante.SelectedId = compraPendiente.TipoComprobanteCompra.Id;
                            ComprobanteSeleccionado(new EventHandler((ss, aa) =>
                            {
                                ctrlAP.Entidad = compraPendiente;
                                InicializarCompra(compraPendiente);
                                BuscarSiguienteFolio(false, (__s,__a) =>
                                {
                                    compraPendiente.Folio = long.Parse(txtFolio.Text);
                                    BuscarProveedor(compraPendiente.Proveedor.Clave.ToString(), new EventHandler((_ss, _aa) =>
                                    {
                                        // The rest runs 1500 ms after the supplier lookup
                                        // callback. The server date requested here sets
                                        // _fechaEmisionOriginal (dd/MM/yyyy) only when it arrives,
                                        // independently of the steps that follow.
                                        Tools.TimerUnaSolaVez(1500, new EventHandler((__ss, __aa) =>
                                        {
                                            ObtenerFechaServidor(new EventHandler((sss,aaa)=>{
                                                DateTime hoy = ((DateTime)sss);
                                                _fechaEmisionOriginal = hoy.ToString("dd/MM/yyyy");
                                            }));
                                            AsignarVariablesProveedor(compraPendiente.Proveedor.Id, compraPendiente.Proveedor.Rfc, compraPendiente.Proveedor.FormaPago.Id, compraPendiente.Proveedor.MetodoPago.Id, "");

                                            // Any exception from binding the stored purchase is
                                            // ignored, and the detail rows and subtotals are still
                                            // restored.
                                            try
                                            {
                                                LayoutRoot_Fuente.DataContext = compraPendiente;
                                            }
                                            catch
                                            { }
                                            gridDetalle.FuenteDatos = compraPendiente.Detalle;
                                            ColocarSubtotales(false, null);
                                        }));
                                    }), false);
                                    
                                    // Runs right after BuscarProveedor is issued, without waiting
                                    // for its callback or the timer.
                                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                }, false);
                            }));
                        }
                    }
                    else
                    {
                        IsolatedStorage.BorrarArchivo("ComprobantePendienteGrabarCompra");
                    }

                });
               }
            }
        }

        /// <summary>
        /// Recomputes each extra charge marked PorPorcentaje as ComprobanteActual.Total times Tasa
        /// / 100; for example, a total of 1000 at tasa 5 gives 50. Fixed charges keep their
        /// amounts. When the grid source is not a ListaCargoExtraCompra nothing is recomputed, but
        /// the source is still reassigned to itself at the end.
        /// </summary>
        private void ActualizarGridCostosPorcentage()
        {
            if ((ListaCargoExtraCompra)(gridOtrosCargos.FuenteDatos as ListaCargoExtraCompra) != null)
            {
                for (int i = 0; i < (gridOtrosCargos.FuenteDatos as ListaCargoExtraCompra).Count; i++)
                {
                    if ((gridOtrosCargos.FuenteDatos as ListaCargoExtraCompra)[i].CargoCompra.PorPorcentaje)
                        (gridOtrosCargos.FuenteDatos as ListaCargoExtraCompra)[i].Importe = ComprobanteActual.Total * ((gridOtrosCargos.FuenteDatos as ListaCargoExtraCompra)[i].CargoCompra.Tasa / 100);
                }
            }
            gridOtrosCargos.FuenteDatos = gridOtrosCargos.FuenteDatos;
        }


        /// <summary>
        /// Returns the selected grid row as CompraDetalle, or null when nothing is selected. Each
        /// call reads the selection again, so callbacks see the row selected at the moment they
        /// run.
        /// </summary>
        private CompraDetalle ObtenerDetalleEdicion()
        {
            return ((CompraDetalle)gridDetalle.ItemSeleccionado);
        }
     }
}
