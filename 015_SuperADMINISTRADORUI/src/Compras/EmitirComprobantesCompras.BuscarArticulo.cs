/*
 * Looks up the item typed in the key cell of the purchase document row being edited and fills that
 * row from the server's answer. BuscarArticulo expands the key with the item mask, checks it
 * against the other rows, reads the purchase and cost-center accounts from the combos, then sends
 * an asynchronous request to the inventory service. The response callback handles three cases: it
 * reports a retired item, opens the search dialog on an empty answer, or, after an optional
 * supplier-mismatch confirmation, hands the item to DespuesBuscarArticulo. DespuesBuscarArticulo
 * copies prices, taxes, units and item attributes into ObtenerDetalleEdicion() and the grid cells,
 * and updates form-level fields such as _impuestoActual, _numeroDecimales and _buscarArticulof2.
 * It ends by opening the additional-description dialog, the project budget assignment or a
 * follow-up popup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras
    {
        /// <summary>
        /// Gives no return value; the row is filled later, when the server's response arrives. An
        /// empty key after masking sends no request.
        /// </summary>
        private void BuscarArticulo(int empresa, int sucursal, string articulo)
        {
            bool mostroMensaje = false;
            // With no row in edit there is nothing to fill, so the method leaves before any alert
            // or request.
            if (ObtenerDetalleEdicion() == null)
            {
                return;
            }
            // The expanded key is written back to column 1. DespuesBuscarArticulo later compares
            // that cell's text with the returned key, so both must hold the same form.
            if (!string.IsNullOrEmpty(_mascaraArticulo))
            {
                articulo = ServiciosArticulo.ArmarClaveFromMascara(articulo, _mascaraArticulo);
                ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = articulo;
            }
            // The code treats IndiceSeleccionado minus one as the list position of the edited row,
            // so that row is not reported as its own duplicate.
            int index = (int)gridDetalle.IndiceSeleccionado - 1;
            if (_noCapturarArticulosRepetidos)
            {
                ListaCompraDetalle detalles = gridDetalle.ObtenerListaDatos();
                for (int i = 0; i < detalles.Count; i++)
                {
                    // The comparison is exact and case-sensitive. For example, while row 5 is
                    // edited (index 4) and row 3 holds the same key, i is 2 and the message names
                    // renglon 3.
                    if (i != index && detalles[i].Articulo.Clave == articulo)
                    {
                        // If the matched item uses the additional purchase description and repeats
                        // are allowed for such items, break ends the whole scan without an alert.
                        // Later rows are then not checked and the lookup goes ahead.
                        if (detalles[i].Articulo.ManejoDescripcionAdicionalCompras && _CapturaArticulosRepetidosSiManejaDescAdic == true)
                        {
                            break;
                        }
                        // indEncontrado keeps the list position of the last duplicate that raised
                        // an alert.
                        indEncontrado = i;
                        string mensaje = "El Articulo con Clave = " + articulo + " ya esta capturado en el renglon = " + (i + 1).ToString();

                        // When the user accepts the alert, focus returns to the key cell so
                        // another key can be typed.
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                        }
                        ));
                        // Once set, this flag blocks the server request below. The loop keeps
                        // going, so any further matching row shows its own alert.
                        mostroMensaje = true;

                    }
                }
            }

            // The previous key is read before the asynchronous call. DespuesBuscarArticulo uses it
            // to decide whether the row's description must be replaced.
            string claveArticuloAnterior = ObtenerDetalleEdicion().Articulo.Clave;

            _descripcionOrden = ObtenerDetalleEdicion().DescripcionOrden;
            // Both accounts start empty, so the request still carries a value when no combo has an
            // account.
            string cuentaPorDefault = "", cuentaPorDefaultExterior = "";
            // Extra is split on spaces: token 0 is the default account and token 2 the
            // cuentaPorDefaultExterior account, and token 1 is ignored. For example, Extra "5101 x
            // 5102" gives 5101 and 5102.
            if (cboCuentaCompra.SelectedId != 0)
            {

                if (cboCuentaCompra.SelectedItem != null && !string.IsNullOrEmpty(((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra))
                {
                    cuentaPorDefault = ((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[0].ToString();
                    cuentaPorDefaultExterior = ((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[2].ToString();
                }
            }

            // The cost-center account is the whole Extra string of the origin/destination combo,
            // not split.
            string cuentaCentroCostosActual = "";
            if (cboOrigenDestino.SelectedId != 0)
            {

                if (cboOrigenDestino.SelectedItem != null && !string.IsNullOrEmpty(((ConsultaGenerica)cboOrigenDestino.SelectedItem).Extra))
                {
                    cuentaCentroCostosActual = ((ConsultaGenerica)cboOrigenDestino.SelectedItem).Extra.ToString();
                }
            }

            // The row-level account combo is used only when per-row purchase accounts are
            // requested and the header combo is empty. It then overwrites both account values with
            // its own tokens 0 and 2.
            if (_solicitarCuentadeComprasPorRenglon && cboCuentaCompra.SelectedId == 0)
            {


                if (panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedId != 0)
                {

                    if (panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem != null && !string.IsNullOrEmpty(((ConsultaGenerica)panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem).Extra))
                    {
                        cuentaPorDefault = ((ConsultaGenerica)panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem).Extra.Split(' ')[0].ToString();
                        cuentaPorDefaultExterior = ((ConsultaGenerica)panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem).Extra.Split(' ')[2].ToString();
                    }
                }
            }
            // The request is sent only when no duplicate alert was shown and the key is not empty.
            if (!mostroMensaje)
            {
                if (articulo != "")
                {
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL";
                    // Many parameters are passed straight from form settings. esParaVehiculo is
                    // true only for document types 35, 12, 2, 13 and 36. The date is sent as
                    // yyyy-MM-dd. cuentadeCompras prefers cuentaPorDefaultExterior and falls back
                    // to cuentaPorDefault when it is empty; in the example above it sends 5102.
                    ajax.Params = new Dictionary<string, object>()
                    {
                        {"clave",  articulo.Replace("+","_mas_").Replace("&", "_ampersam_")},
                        {"empresa", empresa},
                        {"sucursal", sucursal},
                        {"idCliente", _idProveedor},
                        {"esTraspaso", true},
                        {"tipo", 2},
                        {"costoEntreSucursales",_costosEntreSucursales},
                        {"costoPromEntreSucursales",_costosPromEntreSucursales},
                        {"costosSinCargoExtra",_costosSinCargoExtra},
                        {"esParaVehiculo",_tipoComprobanteActual== 35 ||
                        _tipoComprobanteActual==12
                        || _tipoComprobanteActual==2
                        || _tipoComprobanteActual==13
                        || _tipoComprobanteActual==36},
                        {"EstimuloProveedor",ComprobanteActual.Proveedor !=null && ComprobanteActual.Proveedor.AplicaEstimuloFiscal},
                        {"validarPresupuestoDisponible",_validarPresupuestoDisponible},
                        {"fechaDocumento",txtFechaEmision.Fecha.Value.ToString("yyyy-MM-dd")},
                        {"cuentadeCompras",string.IsNullOrEmpty(cuentaPorDefaultExterior)? cuentaPorDefault : cuentaPorDefaultExterior},
                        {"cuentaMayorEnCuentadeComprasPresupuestos",_cuentaMayorEnCuentadeComprasPresupuestos},
                        {"validarPresupuestosSolodelMes",_validarPresupuestosSolodelMes},
                        {"listaCosto",txtListaCosto.Text},
                        {"centrodeCostosPresupuesto", cuentaCentroCostosActual}
                    };
                    // An empty result means no item matched the key, and the user is sent to the
                    // search dialog instead. Any other result is parsed as JSON.
                    ajax.AjaxResponse += (s, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var art = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            // A Baja value marks the item as retired; that branch alerts with the
                            // retirement date and stops.
                            if (!art.InformacionGenerica.Baja.HasValue)
                            {
                                // The supplier warning needs all of these: a supplier on the
                                // document, an assigned supplier on the item, no user permission
                                // that silences the alert, different supplier ids, and a document
                                // type other than 1.
                                if (ComprobanteActual.Proveedor != null && art.ProveedorAsignado != null && !Principal.PermisosUsuario.NoAlertarArtProvAsignado)
                                {
                                    if (art.ProveedorAsignado.Id != ComprobanteActual.Proveedor.Id && _tipoComprobanteActual != 1)
                                    {
                                        string mensaje = "El Artículo esta asignado al proveedor "
                                            + art.ProveedorAsignado.Clave + " "
                                            + art.ProveedorAsignado.Nombre;
                                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Aviso,
                                            enumTipoSecuenciaBotones.NoCancelar, new EventHandler(
                                            delegate(object sen, EventArgs arg)
                                            {
                                                // Only a Si answer continues the lookup. Any other
                                                // answer clears the F2-search flag and refocuses the
                                                // key cell, leaving the row unfilled.
                                                if ((enumTipoBotonAlerta)sen == enumTipoBotonAlerta.Si)
                                                {
                                                    DespuesBuscarArticulo(articulo, claveArticuloAnterior, art);
                                                    return;
                                                }
                                                else
                                                {
                                                    _buscarArticulof2 = false;
                                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                                                    return;
                                                }
                                            }));
                                    }
                                    else
                                    {
                                        // The assigned supplier matches, or the type is 1, so the
                                        // row is filled without asking.
                                        DespuesBuscarArticulo(articulo, claveArticuloAnterior, art);
                                    }
                                }
                                else
                                {
                                    DespuesBuscarArticulo(articulo, claveArticuloAnterior, art);
                                }
                                // These lines run right after the alert is shown or after
                                // DespuesBuscarArticulo returns. They do not wait for the user's
                                // answer to the supplier alert.
                                claveTipoArticuloRenglon = 0;
                                validarComprobante = false;
                                if (!string.IsNullOrEmpty(_tiposDeComprobantesAValidarPresupuestoContable))
                                {
                                    // The setting is a comma list of document names compared
                                    // exactly with the combo text. For example, "A,B" with text
                                    // "B" enables the check, but " B" with a leading space would
                                    // not match, because the pieces are not trimmed.
                                    string[] trozosComprobante = _tiposDeComprobantesAValidarPresupuestoContable.Split(',');
                                    List<string> comprobantes = new List<string>(trozosComprobante);
                                    validarComprobante = comprobantes.IndexOf(cboComprobante.Text) != -1 ? true : false;
                                }
                                // Validadcion de Presupuestos

                                if (_validarPresupuestoDisponible && validarComprobante)
                                {
                                    // The available budget is the budget balance minus the
                                    // accounting balance. For example, 1000 − 250 leaves 750.
                                    claveTipoArticuloRenglon = art.TipoArticulo.Clave;
                                    _disponibleEnPresupuestos = art.SaldoPresupuestos - art.SaldoCuentaContable;
                                }


                            }

                            else
                            {
                                // The flag is cleared before the alert so the next lookup starts
                                // as a typed one, not an F2 one.
                                _buscarArticulof2 = false;
                                CajaAlerta.Mostrar("El Artículo no se puede usar, se dio de baja con fecha: " + art.InformacionGenerica.BajaRender, enumTipoAlerta.Aviso,
                                              enumTipoSecuenciaBotones.NoCancelar, new EventHandler(
                                              delegate(object sen, EventArgs arg)
                                              {
                                                  ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);

                                              }));
                                return;
                            }
                        }
                        else
                        {
                            _buscarArticulof2 = false;
                            // With no match the search dialog opens on the key cell, where the
                            // user can pick an item.
                            ObtenerBusquedaArticulos(((CajaTexto)gridDetalle.ObtenerControlColumna(1)));

                        }




                    };
                    // The handler is attached before Request is called so the response cannot
                    // arrive unhandled.
                    ajax.Request();
                }
            }
        }


        /// <summary>
        /// Applies a found item to the edited row in a fixed order. It can stop early: when the key
        /// cell no longer matches the item, or when the item has no purchase unit. Fields set
        /// before such a return stay set, and nothing after it runs, including the closing dialogs.
        /// </summary>
        private void DespuesBuscarArticulo(string articulo, string claveArticuloAnterior, ArticuloServicio art)
        {
            // These form-level fields hold the item's settings for the rest of the row's entry,
            // even if the method returns early further down.
            _articuloConversion = art;
            _manejaCentrodeCosto = _articuloConversion.ManejaCentroCostoCompra;
            _manejaCuentaContable = _articuloConversion.ManejaCuentaContableCompra;
            _porcentageAlertaBloqueoCostoExcedePorcentage = art.PorcientoDiferenciaEntreCostosActualAnterior;
            _pideCambioUnidadMedida = art.PedirUnidadMedidaEnEmisionCompra;
            _pideCambioImpuesto = art.PedirImpuestoCompra;
            // For tipodetipoComprobante 20, the inventory accounts window is turned off.
            if (_tipodetipoComprobante == 20)
            {
                _usarVenatanaCuentasInventario = false;
            }
            ((Etiqueta)gridDetalle.ObtenerControlColumna(12)).Text = art.PrecioLista.ToString("#,##0.00");
            if (ObtenerDetalleEdicion() != null)
            {
                // An Id of 0 is treated as a new row; only such rows take prices and the reorder
                // quantity from the item.
                if (ObtenerDetalleEdicion().Id == 0)
                {
                    ObtenerDetalleEdicion().PrecioVentaActual = art.PrecioLista;
                    if (_asigPrecioListaAPrecioSugerido)
                    {
                        ObtenerDetalleEdicion().PrecioVentaSugerido = art.PrecioLista;
                    }
                }
            }
            // For a new row whose quantity is still 0, with a document type other than 1, an item
            // below its reorder point gets the missing amount. For example, with Reorden 50 and
            // Existencia 12, the code writes 38 to column 4 and to Cantidad1.
            if (art.Reorden != 0 || art.Reorden == null)
            {
                if (art.Existencia < art.Reorden && art.Reorden != null && ObtenerDetalleEdicion().Id == 0)
                {
                    if (ObtenerDetalleEdicion().Cantidad1 == 0)
                    {
                        if (_tipoComprobanteActual != 1)
                        {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text = ((decimal?)(art.Reorden - art.Existencia)).ToString();
                        ObtenerDetalleEdicion().Cantidad1 = decimal.Parse(((decimal?)(art.Reorden - art.Existencia)).ToString());
                        }
                    }
                }
            }

            // The default discount only fills an empty or "0" discount cell and must be greater
            // than zero; a discount the user typed is kept.
            if (_descuento != null)
            {
                if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Text) || ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Text == "0")
                {
                    if (decimal.Parse(_descuento) > 0)
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Text = _descuento;
                        ObtenerDetalleEdicion().DescuentoUnidadMedida1 =
                            decimal.Parse(_descuento);
                    }
                }
            }
            // The additional discount is copied as text whenever one exists, replacing what the
            // cell held.
            if (_descuentoAdicional != null)
            {
                ((Etiqueta)gridDetalle.ObtenerControlColumna(9)).Text = _descuentoAdicional;
                ObtenerDetalleEdicion().DescuentoUnidadMedida1Extras = _descuentoAdicional;
            }
            // An item with no decimal setting falls back to 2 decimals.
            _numeroDecimales = art.NumeroDecimalesUno;
            if (_numeroDecimales == 0)
            {
                _numeroDecimales = 2;
            }
            // On a typed lookup, the current key cell must still equal the returned key or the
            // supplier's special code, compared trimmed and in upper case ("abc " matches "ABC").
            // Otherwise the edit ends with TerminarEdicion(false) and nothing more is applied.
            if (!_buscarArticulof2)
            {
                if (((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text.Trim().ToUpper() != art.Clave.Trim().ToUpper()
                    && ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text.Trim().ToUpper() != art.CodigoEspecialProveedor.Trim().ToUpper())
                {
                    gridDetalle.TerminarEdicion(false);
                    return;
                }
            }
            // The F2 flag is cleared here, and the cell is set to the item's own key, replacing a
            // supplier code or a different case.
            _buscarArticulof2 = false;
            ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = art.Clave;
            _descuentoActual = art.DescuentoActual;
            var isrActual = art.ImpuestoActual.ISRRetenido;
            // The item's tax is taken unless the supplier's RFC equals RFC_EXTRANJERO and a tax is
            // already set. In that case the existing _impuestoActual is kept.
            if (ComprobanteActual.Proveedor == null)
            {
                _impuestoActual = art.ImpuestoActual;
            }
            else if (ComprobanteActual.Proveedor.Rfc != RFC_EXTRANJERO)
            {
                _impuestoActual = art.ImpuestoActual;
            }
            else if (_impuestoActual == null)
            {
                _impuestoActual = art.ImpuestoActual;
            }
            if (_impuestoActual != null)
            {
                // Whichever tax object is kept receives the item's current base price.
                _impuestoActual.PrecioBase = art.PrecioBase;
            }

            // New rows take the last purchase cost into column 7. The price cell, column 6, is
            // filled from the base price only when it is empty or "0"; otherwise the typed price
            // replaces art.PrecioBase.
            if (ObtenerDetalleEdicion().Id == 0)
            {
                ((Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = art.CostoProrra.ToString();
                ObtenerDetalleEdicion().CostoUltimaCompra = art.CostoProrra;

                // On the IXVITEC path with document type 2, the cost and base price are zeroed
                // before they fill the price cell.
                if (EsIXVITEC() && _tipoComprobanteActual == 2)
                {
                    ObtenerDetalleEdicion().CostoUltimaCompra = 0;
                    art.PrecioBase = 0;
                }
                if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text)
                    || ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text == "0")
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = art.PrecioBase.ToString();
                }
                else
                {
                    art.PrecioBase = decimal.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text);
                }

            }

            // Runs for new and existing rows alike. For a new row it takes the base price as
            // adjusted above: the typed price, the zeroed price, or the item's own.
            ObtenerDetalleEdicion().CostoCorreo = art.PrecioBase;
            idArticuloGlobal = art.Id;
            // The row's Articulo gets the item's attributes one by one. For Linea, only the Id is
            // copied into a new object.
            if (ObtenerDetalleEdicion().Articulo != null)
            {
                ObtenerDetalleEdicion().Articulo.ManejaCentroCostoCompra = _manejaCentrodeCosto;
                ObtenerDetalleEdicion().Articulo.ManejaCuentaContableCompra = _manejaCuentaContable;
                ObtenerDetalleEdicion().Articulo.ManejoLotes = art.ManejoLotes;
                ObtenerDetalleEdicion().Articulo.ManejoCostoIdentificado = art.ManejoCostoIdentificado;
                ObtenerDetalleEdicion().Articulo.Id = art.Id;
                ObtenerDetalleEdicion().Articulo.Clave = art.Clave;
                ObtenerDetalleEdicion().Articulo.Nombre = art.Nombre;
                ObtenerDetalleEdicion().Articulo.AplicaDecretoFranja = art.AplicaDecretoFranja;
                ObtenerDetalleEdicion().Articulo.ManejaPieCubico = art.ManejaPieCubico;
                ObtenerDetalleEdicion().Articulo.ManejaMetroCuadrado = art.ManejaMetroCuadrado;
                ObtenerDetalleEdicion().Articulo.FactorDivisorFormula = art.FactorDivisorFormula;
                ObtenerDetalleEdicion().Articulo.ImprimirMedidasFormula = art.ImprimirMedidasFormula;
                ObtenerDetalleEdicion().Articulo.Conversion1 = art.Conversion1;
                ObtenerDetalleEdicion().Articulo.Conversion2 = art.Conversion2;
                ObtenerDetalleEdicion().Articulo.Conversion3 = art.Conversion3;
                ObtenerDetalleEdicion().Articulo.Conversion4 = art.Conversion4;
                ObtenerDetalleEdicion().Articulo.OpcionConversion1 = art.OpcionConversion1;
                ObtenerDetalleEdicion().Articulo.OpcionConversion2 = art.OpcionConversion2;
                ObtenerDetalleEdicion().Articulo.ValorConversion1 = art.ValorConversion1;
                ObtenerDetalleEdicion().Articulo.ValorConversion2 = art.ValorConversion2;
                ObtenerDetalleEdicion().Articulo.ValorConversion3 = art.ValorConversion3;
                ObtenerDetalleEdicion().Articulo.ValorConversion4 = art.ValorConversion4;
                ObtenerDetalleEdicion().Articulo.EsProrrateable = art.EsProrrateable;
                ObtenerDetalleEdicion().Articulo.ManejoDescripcionAdicionalCompras = art.ManejoDescripcionAdicionalCompras;
                ObtenerDetalleEdicion().Articulo.MantenerDescripcionOriginal = art.MantenerDescripcionOriginal;
                ObtenerDetalleEdicion().Articulo.ActivarConversionesCompras = art.ActivarConversionesCompras;
                ObtenerDetalleEdicion().Articulo.SalidasSinExistencia = art.SalidasSinExistencia;
                ObtenerDetalleEdicion().Articulo.CuentaSAInventario = art.CuentaSAInventario;
                ObtenerDetalleEdicion().Articulo.CuentaPredial = art.CuentaPredial;
                ObtenerDetalleEdicion().Articulo.Categoria = art.Categoria;
                ObtenerDetalleEdicion().Articulo.ClaseArticulo = art.ClaseArticulo;
                ObtenerDetalleEdicion().Articulo.PedirUnidadMedidaEnEmisionCompra = art.PedirUnidadMedidaEnEmisionCompra;
                ObtenerDetalleEdicion().Articulo.TipoArticulo = art.TipoArticulo;
                ObtenerDetalleEdicion().Articulo.SaldoPresupuestos = art.SaldoPresupuestos;
                ObtenerDetalleEdicion().Articulo.SaldoCuentaContable = art.SaldoCuentaContable;

                if (art.Linea != null)
                    ObtenerDetalleEdicion().Articulo.Linea = new Linea() { Id = art.Linea.Id };

                ObtenerDetalleEdicion().Articulo.NoImprimirEnFactura = art.NoImprimirEnFactura;
            }
            ObtenerDetalleEdicion().CodigoBarra = art.Clave;
            // The description is replaced only when the key changed. A second lookup of the same
            // key keeps the user's description, and carriage returns become spaces in the cell.
            if (claveArticuloAnterior != articulo)
            {
                ObtenerDetalleEdicion().Descripcion = art.Nombre;
                ((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text = art.Nombre.Replace("\r", " ");
            }

            // The new UnidadMedida is replaced at once by the item's own unit on the next line.
            ObtenerDetalleEdicion().UnidadMedida1 = new UnidadMedida();
            ObtenerDetalleEdicion().UnidadMedida1 = art.UnidadMedidaUno;
            ObtenerDetalleEdicion().UnidadMedida1Nombre = art.UnidadMedidaUno.Abreviacion;
            ObtenerDetalleEdicion().UnidadMedidaCompra = art.UnidadMedidaCompra;
            // Without a purchase unit, the method alerts and returns. The rest of the row,
            // including the conversion factor and the closing dialogs, is then never set.
            if (art.UnidadMedidaCompra == null)
            {
                string msj = "El Artículo Seleccionado no se le asignó, la unidad de medida de Compra.";
                CajaAlerta.Mostrar(msj, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar,
                                                   new EventHandler(
                                                   delegate (object sender, EventArgs e)
                                                   {
                                                       ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                                                   }));
                return;
            }
            ObtenerDetalleEdicion().UnidadMedidaCompraNombre = art.UnidadMedidaCompra.Abreviacion;
            // A missing conversion from sale to purchase units is stored as 0.
            if (art.UnidadVentaCompra != null)
            {
                ObtenerDetalleEdicion().NumeroUnidadesVentaPorUnaDeCompra = (decimal)art.UnidadVentaCompra;
            }
            else
            {
                ObtenerDetalleEdicion().NumeroUnidadesVentaPorUnaDeCompra = 0;
            }

            ((Etiqueta)gridDetalle.ObtenerControlColumna(3)).Text = art.UnidadMedidaCompra.Abreviacion;
            _manejaInfoAduanera = art.ManejoInfoAduanera;
            // For the second unit, only its Id and Nombre are copied into a new object.
            if (art.UnidadMedidaDos != null)
            {
                if (ObtenerDetalleEdicion().Articulo != null)
                {
                    ObtenerDetalleEdicion().Articulo.NombreCorto = art.NombreCorto;
                }
                ObtenerDetalleEdicion().UnidadMedida2 = new UnidadMedida() { Id = art.UnidadMedidaDos.Id, Nombre = art.UnidadMedidaDos.Nombre };
            }
            if (art.MonedaDelPrecio != null && art.MonedaDelPrecio.TipoMoneda != null)
            {
                if (ObtenerDetalleEdicion().Articulo != null)
                {
                    ObtenerDetalleEdicion().Articulo.MonedaDelPrecio = art.MonedaDelPrecio;
                }
            }
            // Several invoices per purchase are allowed only for document type 30, and only when
            // the original setting allowed it; type 10 and all other types turn it off.
            if (ObtenerTipoDeTipoComprobanteSeleccionado() == 10)
            {
                _capturarVariasFacturasPorCompra = false;
            }
            else
            {
                if (ObtenerTipoDeTipoComprobanteSeleccionado() == 30 &&
                       _capturarVariasFacturasPorCompraOriginal == true)
                {
                    _capturarVariasFacturasPorCompra = true;
                }
                else
                {
                    _capturarVariasFacturasPorCompra = false;
                }
            }
            _manejaSerie = art.ManejoSerie;
            // The department panel opens only when per-row departments are requested and the
            // header department is empty, and it preselects the row's department. When the setting
            // is on but a header department is chosen, the panel's visibility is left as it was.
            if (_solicitarDepartamentoDetalle)
            {
                if (cboDepartamento.SelectedId == 0)
                {
                    panelDepartamentoDetalle.Visibility = Visibility.Visible;
                    //selecciona el departamento de la edición...
                    if (ObtenerDetalleEdicion().Departamento != null)
                        panelDepartamentoDetalle.cboDepartamentoDet.SelectedId = ObtenerDetalleEdicion().Departamento.Id;
                    panelDepartamentoDetalle.cboDepartamentoDet.Foco();
                }
            }
            else
            {
                panelDepartamentoDetalle.Visibility = Visibility.Collapsed;
            }
            // The dialog opens after a 500 ms one-shot timer while the busy indicator shows, but
            // only for items whose extra description does not use F8. It is skipped when the
            // document key is "30" on SOLTEDEX.
            if (art.ManejoDescripcionAdicionalCompras && !art.ManejoDescripcionAdicionalComprasF8)
            {
                // When this test fails, neither the dialog nor the else branch below runs, so the
                // method ends with no follow-up window.
                if (((ConsultaGenerica)cboComprobante.SelectedItem).Clave != "30" || !EsSOLTEDEX())
                {
                    busy_emitir_comprobantes_compras.IsBusy = true;
                    // The starting text is the current description with every occurrence of the
                    // item name removed, along with "\r ", then trimmed. For example, "Tornillo\r
                    // extra" with name "Tornillo" gives "extra".
                    string textoAdicional = ObtenerDetalleEdicion().Descripcion.Replace(art.Nombre, "").Replace("\r ", "").TrimEnd().TrimStart();
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, delegate (object ss, EventArgs ee)
                    {
                        // The dialog starts with textoAdicional for items that keep their original
                        // description; otherwise it starts with the description, or the item name
                        // when that is null.
                        ctrlDescripcionAdicional.Mostrar(ObtenerDetalleEdicion().Articulo.MantenerDescripcionOriginal ? textoAdicional :
                            ObtenerDetalleEdicion().Descripcion == null ? art.Nombre : ObtenerDetalleEdicion().Descripcion, new EventHandler(delegate (object sen, EventArgs arg)
                            {
                                busy_emitir_comprobantes_compras.IsBusy = false;
                                // The dialog reports "text|flag". For example, "rojo|True" is
                                // accepted, and for an item keeping its original description it
                                // sets Descripcion to "Tornillo rojo".
                                string[] correcto = sen.ToString().Split('|');
                                if (bool.Parse(correcto[1]))
                                {
                                    ObtenerDetalleEdicion().Descripcion = string.Format("{0}{1}",
                                        ObtenerDetalleEdicion().Articulo.MantenerDescripcionOriginal ? ObtenerDetalleEdicion().Articulo.Nombre + " " : "", correcto[0]);
                                    ((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text = ObtenerDetalleEdicion().Descripcion.Replace("\r", " ");
                                    // This continuation is passed to ObtenerImpuestosyPrecioBase
                                    // as its last argument. When run, it opens the project budget
                                    // assignment if the document has a project and phase, and the
                                    // inventory window otherwise.
                                    EventHandler aqui;

                                    aqui = delegate (object sd, EventArgs ax)
                                    {
                                        if (ComprobanteActual.Proyecto != null && ComprobanteActual.FaseProyecto != null)
                                        {
                                            MostrarAsignacionPresupuestoProyectoDetalle();
                                            return;
                                        }
                                        else
                                        {
                                            OpcionesAbrirVentanaInventarioAdelante(art);
                                            return;
                                        }
                                    };
                                    EventHandler serieModal = aqui;

                                    // Tax and base price are fetched again with the final key only
                                    // after the description is accepted. A rejected description
                                    // just returns focus to the key cell.
                                    ObtenerImpuestosyPrecioBase(art.Clave, _idProveedor, txtFechaEmision.Text, claveArticuloAnterior, true, serieModal);
                                }
                                else
                                {
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                                }

                            }), "Descripción adicional");
                    });

                }
            }
            else
            {
                // An item with no extra-description dialog goes straight to the project budget
                // assignment when a project and phase are set. Otherwise it goes to the follow-up
                // popup.
                if (ComprobanteActual.Proyecto != null && ComprobanteActual.FaseProyecto != null)
                {
                    MostrarAsignacionPresupuestoProyectoDetalle();
                    return;
                }
                else
                {
                    AbrirPopUpDespuesdeValidarAsignProy(art);
                }

            }

        }
    }
}
