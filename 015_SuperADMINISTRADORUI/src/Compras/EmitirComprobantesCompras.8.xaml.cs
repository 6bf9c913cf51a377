/*
 * Handles the events of a purchase-voucher capture page: grid cell focus, removal of extra
 * charges, the "new" and configuration buttons, hyperlinks that open popups, and the screen
 * refresh after a voucher lookup. ComprobanteActual is the shared state that most handlers read
 * and write. LimpiarParaNuevo resets the controls, assigns a blank purchase and finishes its setup
 * only inside the server-date callback. DespuesBuscarComprobante runs after a lookup, whether or
 * not a voucher was found. It shows the cancellation data, account levels and detail ids, then
 * calls AsignarComprobante, restores defaults on failure and settles the folio and the IVA rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Compras.Reportes;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core.WSFacturacion;
using System.Windows.Media;
using SuperADMINISTRADOR.UI.Catalagos.Relaciones;
using SuperADMINISTRADOR.UI.Proyectos;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region EventHandlers

        /// <summary>
        /// Here sender is an object array: element 0 is the cell's CajaTexto and element 1 is the
        /// column index as text. The handler acts only on column 1 and only while
        /// _buscarArticuloLostFocus is set.
        /// </summary>
        private void gridDetalle_CeldaLostFocus(object sender, EventArgs e)
        {
            int idColumna = Int32.Parse(((object[])sender)[1].ToString());

            if (idColumna == 1 && _buscarArticuloLostFocus)
            {
                // A tax already chosen is kept; only when none is set is it taken from the row
                // being edited, preferring the article's current tax over its list tax.
                if (_impuestoActual == null)
                {
                    CompraDetalle detalle = ObtenerDetalleEdicion();
                    if (detalle != null)
                    {
                        if (detalle.Articulo.ImpuestoActual != null)
                        {
                            _impuestoActual = detalle.Articulo.ImpuestoActual;
                        }
                        else
                        {
                            _impuestoActual = detalle.Articulo.ImpuestoLista;
                        }
                    }
                }

                CajaTexto caja = (CajaTexto)((object[])sender)[0];
                // The column is parsed again from the same element, so the value passed equals
                // idColumna, which is always 1 here.
                TerminoEditarCelda(caja, Int32.Parse(((object[])sender)[1].ToString()));
            }
        }

        private void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlike the LostFocus handler, sender here is the boxed column index itself. On column
        /// 12, when the edited article has a price currency, that currency's plural name is shown
        /// between asterisks in a yellow grid message.
        /// </summary>
        private void gridDetalle_CeldaGotFocus(object s, EventArgs e)
        {
            int columna = (int)s;

            if (columna == 12 && ObtenerDetalleEdicion().Articulo.MonedaDelPrecio != null)
            {
                this.gridDetalle.MostrarMensaje(true, "***"+ObtenerDetalleEdicion().Articulo.MonedaDelPrecio.NombrePlural+"***", new SolidColorBrush(Colors.Yellow));
            }
        }

        /// <summary>
        /// Runs after an extra-charge row is removed from its grid. When that charge was prorated
        /// over selected articles, every detail row loses its selection and its per-article charge,
        /// so no row stays tied to a removed charge.
        /// </summary>
        private void gridOtrosCargos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ListaCompraDetalle registros;
            if (((CargoExtraCompra)sender).CargoCompra.SeleccionarArticulosProrratear)
            {
                registros = gridDetalle.ObtenerListaDatos();
                foreach (CompraDetalle det in registros)
                {
                    det.CargoExtraArticuloSel = 0;
                    det.SeleccionadoParaCargo = false;
                }
            }

            // The rest runs once after 500 ms, so every list read inside the callback is read at
            // that later time, not when the event fires.
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                ComprobanteActual.CargosExtras = this.gridOtrosCargos.ObtenerListaDatos();
                // actualizar grid Otros Cargos...
                MostrarGridOtrosCargos();
                // recalcular
                CalcularCostos(null, null);
                //actualizar grid array
                registros = gridDetalle.ObtenerListaDatos();
                // The same list is assigned back as the data source so the grid shows the costs
                // CalcularCostos has just recalculated.
                gridDetalle.FuenteDatos = registros;
                CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
            }
            );
        }

        /// <summary>
        /// Sets the selected charge id and its amount back to zero; LimpiarParaNuevo calls this
        /// when starting a blank voucher.
        /// </summary>
        private void ResetearCargoExtra()
        {
            _idCargo = 0;
            _importeOtroCargo = 0;
        }

        /// <summary>
        /// A new voucher needs a valid type and series combination; otherwise an alert is shown and
        /// closing it puts focus on the voucher-type combo.
        /// </summary>
        private void EmitirComprobantes_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            if (EsCombinacionValida())
            {
                LimpiarParaNuevo();
                gridDetalle.Habilitar = true;
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante y la Serie.",
                                    enumTipoAlerta.Informacion,
                                    enumTipoSecuenciaBotones.AceptarCancelar,
                                    (s, a) =>
                                    {
                                        cboComprobante.Foco(0);
                                    });
            }
        }

        private void EmitirComprobantes_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // The configuration popup is scoped to the current voucher's company and branch; on
            // close the special options are reloaded with an empty callback.
            PopupComprobanteCompraConfiguracion configuracion = new PopupComprobanteCompraConfiguracion(this.ComprobanteActual.Empresa.Id, this.ComprobanteActual.Sucursal.Id);
            configuracion.Closed += (s, a) =>
                                        {
                                            this.BuscarOpcionesEspeciales(false, (aas, ass) => { });
                                        };
            configuracion.Show();
        }

        /// <summary>
        /// Resets the screen to a blank voucher. buscarFolio defaults to true, which asks for the
        /// next folio once the server date is known.
        /// </summary>
        private void LimpiarParaNuevo(bool buscarFolio = true)
        {
            ctrlAP.MostrarNuevo();
            _sel = null;

            txtFechaEmision.IsEnabled = true;
            txtHoraEmision.IsEnabled = true;
            txtMensajeCancelado.Visibility = Visibility.Collapsed;
            txtMotivoCancelacion.Visibility = Visibility.Collapsed;
            btnPolizaBack.Visibility = Visibility.Collapsed;
            btnPoliza2Back.Visibility = Visibility.Collapsed;

            // The account level is cleared only when account capture is enabled, while the
            // cost-center level is cleared whenever it has a selection.
            if (_capturaCuentaContable && ctrlNivelCuenta.ObtenerIdSeleccionado(true) != 0)
            {
                ctrlNivelCuenta.ObtenerLineaPorId(0, false);
            }
            if (ctrlNivelCentroCosto.ObtenerIdSeleccionado(true) != 0)
            {
                ctrlNivelCentroCosto.ObtenerLineaPorId(0, false);
            }

            panelFacturaProveedor.txtNumeroFacturaProv.Text = "";
            panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedId = 0;
            ResetearCargoExtra();

            // The date text is saved before the blank purchase is assigned and before the server
            // date overwrites the field, so the callback compares against what the user had.
            string fechaAnterior = txtFechaEmision.Text;

            AsignarCompraNueva(null);

            // Passes false, the opposite of the true passed after edits elsewhere in this class.
            Pbase.ObtenerBarraBotones().ModificarBarra(false);

            // Everything below runs in the server-date callback, after LimpiarParaNuevo has
            // already returned.
            this.ObtenerFechaServidor((ss, aa) =>
                {
                    DateTime fechaServidor = (DateTime)ss;

                    txtFechaEmision.Fecha = fechaServidor;

                    // A previous date later than the server's is kept. If the field held the day
                    // after the server date, that day is put back, while an earlier or empty
                    // previous value gives way to the server date. Both texts are parsed with
                    // Convert.ToDateTime.
                    if (txtFechaEmision.Text != fechaAnterior && string.IsNullOrEmpty(fechaAnterior) == false && Convert.ToDateTime(fechaAnterior) > Convert.ToDateTime(txtFechaEmision.Text))
                    {
                        txtFechaEmision.Text = fechaAnterior;
                    }

                    txtPorcPrecioVenta.Text = string.IsNullOrEmpty(_porcParaVenta) == true ? "" : _porcParaVenta;
                    // The series rate is shown with a group separator and two decimals, so 16
                    // becomes "16.00".
                    this.txtPorcientoIVA.Text = _tasaIvaSerie.ToString("#,##0.00");

                    HabilitarDesHabilitarControles(((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)this.cboEmpresa.SelectedItem).Nombre);

                    txtHoraEmision.Text = fechaServidor.ToString("HH:mm:ss");

                    // Stored after any restoration above, so the original emission date is what
                    // the user now sees.
                    _fechaEmisionOriginal = txtFechaEmision.Text;

                    MostrarOcultarTextoImpreso(this.ComprobanteActual);
                    MostrarOcultarTextoCancelado(this.ComprobanteActual);

                    HabilitarBotonVistaPrevia();

                    if (buscarFolio)
                    {
                        BuscarSiguienteFolio(false, null);
                    }

                    // Cleared after the folio search has been started, and the folio counter is
                    // reset to 0.
                    txtProveedor.Text = "";
                    _folioActual = 0;
                    this.MostrarGridOtrosCargos();
                });
        }

        private void cboConsignadoA_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The consignee window opens for id 0 with the flag from EsSOLTEDEX; its close handler
            // does nothing.
            bool caoso = EsSOLTEDEX();

            ctrlConsignadoaDatos abrirConsignado = new ctrlConsignadoaDatos(0, caoso);
            abrirConsignado.TipoConsignado = enumTipoConsignado.Compra;
            abrirConsignado.CerrarConsignado += (s, a) =>
            {
            };
            abrirConsignado.Show();
        }

        private void click_credito_cliente(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ObtenerSaldosProveedor();
        }

        private void lblComentarioGlobal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The HTML editor receives the current comment. On close the button bar is flagged as
            // modified only when the text changed, and the new text is then stored either way.
            ctrlComentarioGlobal.Mostrar(ComprobanteActual.TextoComentario, true, (s, a) =>
            {
                ctrlComentarioGlobal c = (ctrlComentarioGlobal)s;

                if (ComprobanteActual.TextoComentario != c.Html)
                {
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                }

                ComprobanteActual.TextoComentario = c.Html;
            }, "Captura de Comentario Global");
        }

        private void lblVeredicto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Same flow as the global comment, but it edits TextoVeredicto and reuses the same
            // window title.
            ctrlComentarioGlobal.Mostrar(ComprobanteActual.TextoVeredicto, true, (s, a) =>
            {
                ctrlComentarioGlobal c = (ctrlComentarioGlobal)s;

                if (ComprobanteActual.TextoVeredicto != c.Html)
                {
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                }

                ComprobanteActual.TextoVeredicto = c.Html;
            }, "Captura de Comentario Global");
        }

        private void txtNoGuia_OnControlAdelante(object sender, EventArgs e)
        {
        }

        private void lblVerCalculosCostos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The cost-calculation popup gets the out-of-invoice charges and discounts; on close
            // the first detail row is selected again.
            PopupCalculoCostos poup = new PopupCalculoCostos(ObtenerCargosDescuentosFueraFactura());
            poup.Closed += (s, a) =>
            {
                this.gridDetalle.SeleccionarRenglon(0, false, false);
            };
            poup.Show();
        }

        private void lblInformacionImportacion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The import popup edits ComprobanteActual directly with the voucher subtype. On close
            // it reselects the first row and flags the bar as modified, whether or not anything
            // changed.
            PopupCapturaImportacion poup = new PopupCapturaImportacion(ComprobanteActual, _tipodetipoComprobante);
            poup.Closed += (s, a) =>
            {
                this.gridDetalle.SeleccionarRenglon(0, false, false);
                Pbase.ObtenerBarraBotones().ModificarBarra(true);
            };
            poup.Show();
        }

        /// <summary>
        /// Requires a company and then a branch, alerting and focusing the missing combo otherwise.
        /// Without a phase, a new one is built around a project carrying only the selected company
        /// and branch ids. An existing phase gets the voucher's project attached. On close the
        /// returned phase and its project are stored on the voucher.
        /// </summary>
        private void lbl_administacionProyecto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (cboEmpresa.SelectedId != 0)
            {
                if (cboSucursal.SelectedId != 0)
                {
                    FaseProyecto faseProyecto = null;

                    if (ComprobanteActual.FaseProyecto == null)
                    {
                        faseProyecto = new FaseProyecto() { Proyecto = new Proyecto() { Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId }, Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId } } };
                    }
                    else
                    {
                        faseProyecto = ComprobanteActual.FaseProyecto;
                        faseProyecto.Proyecto = ComprobanteActual.Proyecto;
                    }

                    PopupAdministracionProyecto myPopup = new PopupAdministracionProyecto(faseProyecto);
                    myPopup.CerroVentana += (s, a) =>
                        {
                            ComprobanteActual.FaseProyecto = (FaseProyecto)s;
                            ComprobanteActual.Proyecto = ComprobanteActual.FaseProyecto.Proyecto;
                        };

                    myPopup.Show();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal."
                                        , enumTipoAlerta.Informacion
                                        , enumTipoSecuenciaBotones.AceptarCancelar
                                        , (ss, ee) =>
                                        {
                                            cboSucursal.Foco(1);
                                        });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa."
                    , enumTipoAlerta.Informacion
                    , enumTipoSecuenciaBotones.AceptarCancelar
                    , (ss, ee) =>
                    {
                        cboEmpresa.Foco(1);
                    });
            }
        }

        private void lblImprimirEtiquetas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupImpresionEtiquetasCompra popUp = new PopupImpresionEtiquetasCompra(this.ComprobanteActual);
            popUp.Show();
        }

        private void lblVerCosto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            MostrarVentanaCostos();
        }

        private void linkOtrosCargos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the extra-charges catalog for the selected company and branch with a third
            // argument of 0.
            PopupComprobanteOtrosCargos otrosCargos = new PopupComprobanteOtrosCargos(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, 0);
            otrosCargos.Show();
        }

        private void linkPagos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirVentanaPagos();
        }

        private void lblTotales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirVentanaTotales();
        }

        private void linkEntrega_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupEntrega();
        }

        private void linkAutorizacion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The last argument is 1 from this link and 2 from the authorize button below, so the
            // window can tell the two callers apart.
            AbrirVetanaAutorizacion(this._solicitarContrasenaGrabar, null, "", 1);
        }

        private void lblAutorizarComprobante_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Authorization from this label is offered only for a voucher that already has an id,
            // that is, one already saved.
            if (this.ComprobanteActual.Id != 0)
            {
                int desdeElBoton = 2;
                AbrirVetanaAutorizacion(this._solicitarContrasenaGrabar, null, "", desdeElBoton);
            }
        }
        #endregion

        /// <summary>
        /// The exchange rate box and its link are enabled together, only when _bloquearTC is false
        /// and _tipoMonedaEoN equals "E".
        /// </summary>
        private void bloquearTCMoneda()
        {
            bool tieneCaracter = (_bloquearTC == false && _tipoMonedaEoN == "E") ? true : false;

            txtTipoCambio.IsEnabled = tieneCaracter;
            linkTiposCambio.EsHipervinculo = linkTiposCambio.IsEnabled = tieneCaracter;
        }

        /// <summary>
        /// Restores the last-typed values from isolated storage. With empty file content a default
        /// CompraTemporal is used. The two labels are overwritten only when non-empty, while both
        /// checkboxes are always set from the stored values.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string s = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            CompraTemporal ct = new CompraTemporal();

            if (s != "")
            {
                ct = (CompraTemporal)JsonManager.ConvertJsonToObject(typeof(CompraTemporal), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));    
            }

            if (!string.IsNullOrEmpty(ct.Etiqueta1)) this.txtEtiquetaOtro1.Text = ct.Etiqueta1;
            if (!string.IsNullOrEmpty(ct.Etiqueta2)) this.txtEtiquetaOtro2.Text = ct.Etiqueta2;

            chkCambiarPrecio.IsChecked = ct.CambiarPrecio;
            chkCambiarCantidad.IsChecked = ct.CambiarCantidad;
        }


        /// <summary>
        /// True only if the upper-cased, unaccented ClaveNombre contains every string in cadenas.
        /// An empty list returns false. Only the name side is normalized, so the terms must already
        /// be upper case without accents. For "ÁCIDO CÍTRICO", ["ACIDO","CITRICO"] gives true, and
        /// ["ACIDO","NITRICO"] stops at the second term with false.
        /// </summary>
        private bool filtrar(ConsultaGenericaBasica l, IList<string> cadenas)
        {
            bool b = false;
            foreach (string s in cadenas)
            {
                // ToUpper runs before the replacements, so lower-case accented vowels are caught
                // too.
                b = l.ClaveNombre.ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U").Contains(s);
                if (!b)
                {
                    return false;
                }
            }
            return b;
        }

        /// <summary>
        /// comp is the voucher found, or null when none was found. CompCopia receives comp's detail
        /// list. The cancellation text is shown only when comp has a cancellation date.
        /// </summary>
        private void DespuesBuscarComprobante(ServerResult result, Compra comp, Compra CompCopia)
        {
            if (comp != null)
            {
                CompCopia.Detalle = comp.Detalle;

                if (comp.FechaCancelacion != null)
                {
                    txtMensajeCancelado.Visibility = Visibility.Visible;
                    txtMotivoCancelacion.Text = comp.ObservacionesCancelacion;
                    txtMotivoCancelacion.Visibility = Visibility.Visible;
                }
                else
                {
                    txtMensajeCancelado.Visibility = Visibility.Collapsed;
                    txtMotivoCancelacion.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // With several suppliers per purchase enabled, a failed lookup also clears the
                // detail supplier panel.
                if (_capturarVariosProveedoresPorCompra == true)
                {
                    this.panelProveedorDetalle.lblNombreProveedorDetalle.Text = "";
                    this.panelProveedorDetalle.txtProveedorDetalle.Text = "";
                }

                txtMensajeCancelado.Visibility = Visibility.Collapsed;
                txtMotivoCancelacion.Visibility = Visibility.Collapsed;
            }
            if (comp != null)
            {
                if (comp.IdCuentaContable != 0)
                {
                    // esUltimoNivel is only set to true here, never reset, when the voucher
                    // carries an account.
                    esUltimoNivel = true;
                }

                if (_capturaCuentaContable)
                {
                    ctrlNivelCuenta.ObtenerLineaPorId(comp.IdCuentaContable, false);
                    ctrlNivelCentroCosto.ObtenerLineaPorId(comp.IdCentroCosto, false);
                }

                if (comp.Id != 0)
                {
                    // Builds a comma list of the detail ids and trims the trailing comma: ids 5
                    // and 9 give "5,9," and then "5,9".
                    _idsComprasDetalles = "";

                    foreach (CompraDetalle compDetalle in comp.Detalle)
                    {
                        _idsComprasDetalles += compDetalle.Id.ToString()+",";
                    }

                    _idsComprasDetalles = _idsComprasDetalles.Substring(0, _idsComprasDetalles.Count() - 1);

                    if (comp.EstatusCompras != null)
                    {
                        // The mark-as-supplied button shows only for status ids 2 or 3 combined
                        // with type keys 1, 2, 10, 12 or 15. A null status leaves its visibility
                        // unchanged.
                        if ((comp.EstatusCompras.Id == 3 || comp.EstatusCompras.Id == 2) && (comp.TipoComprobanteCompra.Tipo.Clave == 1 || comp.TipoComprobanteCompra.Tipo.Clave == 2 || comp.TipoComprobanteCompra.Tipo.Clave == 10 || comp.TipoComprobanteCompra.Tipo.Clave == 12 || comp.TipoComprobanteCompra.Tipo.Clave == 15))
                        {
                            btnMarcarSurtida.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            btnMarcarSurtida.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                else
                {
                    // A voucher with id 0 stops the processing animation here; the not-found
                    // branch below stops it as well.
                    this.lblEstadoProcesado.FinalizarAnimacion();
                }
            }
            else
            {
                if (_capturaCuentaContable && ctrlNivelCuenta.ObtenerIdSeleccionado(true) != 0)
                {
                    ctrlNivelCuenta.ObtenerLineaPorId(0, false);
                }
                if (ctrlNivelCentroCosto.ObtenerIdSeleccionado(true) != 0)
                {
                    ctrlNivelCentroCosto.ObtenerLineaPorId(0, false);
                }
                this.lblEstadoProcesado.FinalizarAnimacion();
            }

            // Once the voucher is assigned, folio navigation is allowed again. One second later
            // focus goes to the copy-type combo for EsSOLTEDEX, to the destination branch for
            // subtype 1, and to the supplier box otherwise.
            AsignarComprobante(result, (aa, ss) =>
            {
                this.txtFolio.CancelarNavegacion = false;

                Tools.TimerUnaSolaVez(1000, (se, ar) =>
                {
                    if (this.EsSOLTEDEX())
                    {
                        this.cboComprobanteCopia.Foco(0);
                    }
                    else if (this._tipodetipoComprobante == 1)
                    {
                        cboSucursalDestino.Foco(1);
                    }
                    else
                        this.txtProveedor.Foco(1);
                });
            });

            // The statements from here on sit outside the AsignarComprobante callback. On a failed
            // result, the sale percentage, supplier invoice number and row account return to their
            // defaults.
            if (result.success == false)
            {
                txtPorcPrecioVenta.Text = _porcParaVenta;
                panelFacturaProveedor.txtNumeroFacturaProv.Text = "";
                panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedId = 0;
            }

            // The folio counter is taken from the folio box; long.Parse throws if the text is not
            // numeric.
            _folioActual = long.Parse(this.txtFolio.Text);

            // With no voucher, the series rate is shown with format "0.00", without the group
            // separator used in LimpiarParaNuevo. A found voucher's nonzero rate replaces the
            // series rate, while a zero rate keeps it.
            if (comp == null)
            {
                txtPorcientoIVA.Text = _tasaIvaSerie.ToString("0.00");    
            }
            else
            {
                if (comp.PorcientoIVA != 0)
                {
                    _tasaIvaSerie = comp.PorcientoIVA;
                }
            }
        }
    }
}
