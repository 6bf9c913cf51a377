/*
 * Handles payment-capture actions for accounts receivable: editing unidentified bank deposits in a
 * catalog window, printing payment receipts, loading a payment back into the capture fields for
 * editing, deleting payments (with SAT cancellation when needed), and printing a sale's voucher.
 * Each server action is an AjaxRequest, and its response lambda clears busy_captura_pagos and then
 * refreshes the screen or chains to the next step. Deletion always goes through FinEliminar first.
 * If the server answers with NumError 1, PopupCancelarPago collects the cancellation data, which
 * EliminarYCancelar then sends. _config supplies the rules for blocking deletion of applied
 * payments and for generating a red credit on cancellation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.Primitives;
using System.Windows.Printing;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos;
using System.Windows.Media.Imaging;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : PaginaBase
    {
        ConfiguracionPago _config; // Configuracion de parámetros utilizados para la recepción de pagos

        #region Eventos de Controles - Como 'Paginador' o 'Barra de Menu'

        #region Eventos de botones - OnClick para ejecutar servicios, acciones de botones, etc ...

        /// <summary>
        /// Set to the Id of the payment that EditarPago loads into the capture fields.
        /// </summary>
        long _movimientoEditar;

        /// <summary>
        /// Opens a generic catalog window for DepositoNoIdentificado entities, with combo columns
        /// for empresa, sucursal and banco, plus date, amount and notes. The optional callback runs
        /// when the window closes. Its sender is null, so callers learn only that the window
        /// closed, not what was edited.
        /// </summary>
        private void AbrirPantallaDepositosIdentificados(EventHandler callback = null)
        {
            ctrlCatalogoGenerico catalogoTiposCambio = new ctrlCatalogoGenerico()
            {
                Icono = new Image { Source = new BitmapImage(new Uri(@"../Content/imagenes/menuusuario/money_dollar.png", UriKind.Relative)) },
                Titulo = "Depósitos No Identificados (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                Width = 650,
                EtiquetaClave = "Depósitos No Identificados",
                EtiquetaTotales = "Depósitos No Identificados",
                OrdenarPorClave = false,
                CampoOrdenar = "Id",
                NombreArchivoExportar = "Depósitos_No_Identificados",
                AyudaGrid = "Depósitos No Identificados en Bancos, seleccione con Enter o doble clic para editar.",
                TituloReporte = "Tipos de Cambio",
                MostrarFiltroDatos = false,
                TipoEntidad = typeof(DepositoNoIdentificado),
                TipoEntidadLista = typeof(ListaDepositoNoIdentificado),
                Columnas = new ListaColumnaGrid()
                    {
                        new ColumnaGrid()
                        {
                            // The column order here fixes the indices that the handlers below pass
                            // to ObtenerControlColumna: 0 Empresa, 1 Sucursal, 2 Banco, 3 Fecha, 4
                            // Importe, 5 Observaciones.
                            TextoAyuda = "Empresa para asignar el depósito no identificado.",
                            EsObligatorio = true,
                            TextoObligatorio = "Debe de indicar la Empresa.",
                            PropiedadMapeo = "Empresa.Id",
                            Render = "Empresa.Clave",
                            Width = 65,
                            Encabezado = "Empresa",
                            Entidad = "Empresa",
                            TipoEditor = enumTipoEditor.Combo,
                            Longitud = 30,
                            TipoDato = enumTipoDato.SoloLetrasNumerosYEspacios
                        },
                        new ColumnaGrid()
                        {
                            TextoAyuda = "Sucursal para asignar el depósito no identificado.",
                            EsObligatorio = true,
                            TextoObligatorio = "Debe de indicar la Sucursal.",
                            PropiedadMapeo = "Sucursal.Id",
                            Render = "Sucursal.Clave",
                            Width = 65,
                            Encabezado = "Sucursal",
                            Entidad = "Sucursal",
                            TipoEditor = enumTipoEditor.Combo,
                            Longitud = 30,
                            TipoDato = enumTipoDato.SoloLetrasNumerosYEspacios
                        },
                        new ColumnaGrid()
                        {
                            TextoAyuda = "Banco para asignar el depósito no identificado.",
                            EsObligatorio = true,
                            TextoObligatorio = "Debe de indicar el Banco.",
                            PropiedadMapeo = "Banco.Id",
                            Render = "Banco.Clave",
                            Width = 65,
                            Encabezado = "Banco",
                            Entidad = "Banco",
                            TipoEditor = enumTipoEditor.Combo,
                            Longitud = 30,
                            TipoDato = enumTipoDato.SoloLetrasNumerosYEspacios
                        },
                        new ColumnaGrid()
                        {
                            TextoAyuda = "Fecha del Tipo de Cambio. ",
                            TipoDato = enumTipoDato.Fecha,
                            EsObligatorio = true,
                            TextoObligatorio = "Debe de indicar la Fecha.",
                            PropiedadMapeo = "Fecha",
                            Render = "FechaRender",
                            Width = 100,
                            Encabezado = "Fecha",
                            TipoEditor = enumTipoEditor.Fecha
                        },
                        new ColumnaGrid()
                        {
                            TextoAyuda = "Importe del Depósito no Identificado en el Banco (hasta 10 dígitos). Ejemplo: 1,525.00",
                            EsObligatorio = true,
                            TextoObligatorio = "Debe de indicar el Importe del Depósito no Identificado.",
                            PropiedadMapeo = "Importe",
                            Render = "ImporteRender",
                            Width = 105,
                            Encabezado = "Importe",
                            TipoEditor = enumTipoEditor.CajaTexto,
                            TipoDato = enumTipoDato.SoloNumerosDecimales,
                            Longitud = 10,
                            Alineacion = TextAlignment.Right
                        },
                        new ColumnaGrid()
                        {
                            TextoAyuda = "Observaciones del Depósito. ",
                            TipoDato = enumTipoDato.SoloLetrasNumerosYEspacios,
                            EsObligatorio = false,
                            PropiedadMapeo = "Observaciones",
                            Width = 180,
                            Encabezado = "Observaciones",
                            Longitud = 100,
                            TipoEditor = enumTipoEditor.CajaTexto
                        }
                    }
            };

            // Runs on every close, whether or not anything was saved.
            catalogoTiposCambio.Closed += (s, a) =>
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            };

            catalogoTiposCambio.GridCaptura.InicioEdicion += (s, a) =>
            {
                // A new row's Fecha still holds its default DateTime.MinValue, so this check
                // detects an unset date and fills the column 3 date control with today.
                if ((catalogoTiposCambio.GridCaptura.ItemSeleccionado as DepositoNoIdentificado).Fecha <= DateTime.MinValue)
                {
                    (catalogoTiposCambio.GridCaptura.ObtenerControlColumna(3) as ctrlFecha).Fecha = DateTime.Today;
                }
            };

            // The sender arrives as an object array. Element 1, as text parsed to an int, is
            // compared with 0 and 4, which match the Empresa and Importe column positions.
            // int.Parse throws if that text is not numeric.
            catalogoTiposCambio.TerminoEdicionCelda += delegate(object s, EventArgs a)
            {
                string renglonEditado = ((object[])s)[1].ToString();
                int indiceRenglon = int.Parse(renglonEditado);

                // After the Empresa column is edited, the Sucursal combo is reloaded with only
                // that company's branches. For example, a selected empresa Id 3 gives the filter
                // "entidad.Empresa.Id = 3".
                if (indiceRenglon == 0)
                {
                    int idEmpresa = ((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(0)).SelectedId;
                    ComboText cboSucursal = ((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(1));
                    string filtroEmpresa = "entidad.Empresa.Id = " + idEmpresa;

                    EventHandler _callback = null;
                    _callback = (_a, _s) =>
                    {
                        ((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(1)).MostrarLista();
                    };

                    // _callback is passed so that the Sucursal list is displayed once the filtered
                    // reload completes.
                    cboSucursal.Recargar(filtroEmpresa, _callback, null, "0");
                }
                else
                    if (indiceRenglon == 4) //El renglon cambio
                    {
                        ComboText cboEmpresa = ((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(0));
                        ComboText cboSucursal = ((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(1));
                        ComboText cboBanco = ((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(2));

                        (catalogoTiposCambio.GridCaptura.ItemSeleccionado as DepositoNoIdentificado).Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId, Clave = int.Parse(cboEmpresa.Text) };
                        (catalogoTiposCambio.GridCaptura.ItemSeleccionado as DepositoNoIdentificado).Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId, Clave = int.Parse(cboSucursal.Text) };
                        (catalogoTiposCambio.GridCaptura.ItemSeleccionado as DepositoNoIdentificado).Banco = new Banco() { Id = cboBanco.SelectedId, Clave = int.Parse(cboBanco.Text) };
                    }
            };
            // Show is called only after every handler is attached, so the first edit is already
            // covered.
            catalogoTiposCambio.Show();
        }

        /// <summary>
        /// The paginator is reset before the fetch, so a new search is requested from a fresh
        /// paging state rather than the last page viewed.
        /// </summary>
        private void IniciarBusqueda()
        {
            paginador.Reiniciar();
            ObtenerMovimientosPago();
        }

        /// <summary>
        /// Sends the payment Id of the given grid row so the server stores the receipt parameters,
        /// then opens the report viewer. The response body is not inspected, so the viewer opens
        /// whatever the server answered.
        /// </summary>
        private void ImprimirFolio(int renglon)
        {
            // The row index points into the movements grid's current data list, so it must come
            // from that same grid.
            var item = ((ListaMovimientoPago)gridMovimientos.ObtenerListaDatos())[renglon];

            busy_captura_pagos.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/GuardarParametrosReciboPago",
                Params = new Dictionary<string, object> { { "id", item.Id } },
                AjaxResponse = (s, a) =>
                {
                    busy_captura_pagos.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }

        /// <summary>
        /// Fetches one payment by Id and deserializes the JSON reply into a MovimientoPago. The
        /// result reaches cb as the sender argument, not through the EventArgs.
        /// </summary>
        private void ObtenerDetalle(long idPago, EventHandler cb)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/BuscarMovimientoPagoPorId",
                Params = new Dictionary<string, object> {
                    { "id", idPago }
                },
                AjaxResponse = (s, a) =>
                {
                    MovimientoPago parametros = (MovimientoPago)JsonManager.ConvertJsonToObject(typeof(MovimientoPago), a.Result);
                    cb(parametros, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// Nos da la opcion de editar o actualizar un pago.
        /// </summary>
        private void EditarPago(int renglon)
        {
            // The invoice list is captured before the confirmation, and the callback below writes
            // abonos into these same objects.
            var item = ((ListaMovimientoPago)gridMovimientos.ObtenerListaDatos())[renglon];
            var listaFacturas = (ListaFacturaPorPagar)gridComprobantes.ObtenerListaDatos();
            bool esNC = item.EsNotaCredito;

            // Credit notes are ignored: no prompt is shown and nothing is loaded.
            if (!esNC)
            {
                CajaAlerta.Mostrar("¿Esta seguro de modificar el pago?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarElUsuario, (s, a) =>
                {
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.AceptarUsuario))
                    {
                        long idEditarPago = item.Id;

                        // Runs after ObtenerDetalle returns. It fills the header fields from the
                        // stored payment, using Id 0 for a missing Concepto or Metodo so the
                        // combos show no selection.
                        EventHandler _callback = (_s, _a) =>
                        {
                            var movPago = (MovimientoPago)_s;
                            _movimientoEditar = movPago.Id;

                            txtAbonado.Text = movPago.Abonado.ToString();
                            txtFechaEmision.Fecha = movPago.Fecha;
                            txtAbonar.Text = movPago.Abonar.ToString();
                            txtFormaPago.Text = movPago.Observaciones;
                            cboConceptoCXC.SelectedId = movPago.Concepto == null ? 0 : movPago.Concepto.Id;
                            cboMetodo.SelectedId = movPago.Metodo == null ? 0 : movPago.Metodo.Id;

                            // Each detail line is matched to the first invoice with the same
                            // SerieFolio, and its Abono is copied there. For example, a detail for
                            // folio A-15 with Abono 500 sets 500 on the A-15 invoice. Invoices
                            // with no matching detail keep whatever Abono they already had.
                            foreach (var detalle in movPago.Detalle)
                            {
                                foreach (var itemF in listaFacturas)
                                {
                                    if (itemF.SerieFolio == detalle.SerieFolio)
                                    {
                                        itemF.Abono = detalle.Abono;
                                        break;
                                    }
                                }
                            }
                            // The list is reassigned as the data source so the grid shows the
                            // updated abonos. AsignarDatosAbono then recalculates from it, and the
                            // first tab is selected so the user sees the loaded payment.
                            gridComprobantes.FuenteDatos = listaFacturas;
                            AsignarDatosAbono();
                            tcEstadoCuenta.SelectedIndex = 0;
                        };

                        ObtenerDetalle(idEditarPago, _callback);
                    }
                });
            }
        }
        /// <summary>
        /// Deletes the payment on the given grid row after confirmation. Credit notes get no
        /// action.
        /// </summary>
        private void EliminarMovimiento(int renglon)
        {
            // Despite its name, this local holds NoEliminarPagosAplicados. When it is true,
            // applied payments are blocked. A null _config leaves it false, which lets applied
            // payments through to the confirmation.
            bool EliminarPagosAplicados = false;

            if (_config != null)
            {
                EliminarPagosAplicados = _config.NoEliminarPagosAplicados;
            }

            var item = ((ListaMovimientoPago)gridMovimientos.ObtenerListaDatos())[renglon];
            bool esNC = item.EsNotaCredito;
            bool esAplica = item.Aplicado;

            if (!esNC)
            {
                if (EliminarPagosAplicados)
                {
                    if (esAplica)
                    {
                        CajaAlerta.Mostrar("No se puede eliminar un pago ya aplicado, consulte con el Administrador del sistema.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                        return;
                    }
                }

                CajaAlerta.Mostrar("¿Esta seguro de eliminar/cancelar el registro?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarElUsuario, (s, a) =>
                {
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.AceptarUsuario))
                    {
                        busy_captura_pagos.IsBusy = true;
                        // The Id is read from the grid again at confirmation time, using the same
                        // row index.
                        long idEliminar = ((ListaMovimientoPago)gridMovimientos.ObtenerListaDatos())[renglon].Id;
                        FinEliminar(idEliminar);
                    }
                });
            }
        }
        /// <summary>
        /// Asks the server to delete the payment. On success it clears the abono fields, refreshes
        /// the client data and runs cb if given. On failure it either starts the cancellation flow
        /// or shows the server message.
        /// </summary>
        private void FinEliminar(long idEliminar, EventHandler cb = null)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/EliminarMovimientoPago",
                Params = new Dictionary<string, object>{
                    { "idEliminar", idEliminar }
                },
                AjaxResponse = (x, y) =>
                {
                    // The busy indicator is cleared before the result is examined, so it is off on
                    // both the success and the error paths.
                    busy_captura_pagos.IsBusy = false;

                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), y.Result);

                    if (sr.success)
                    {
                        LimpiarDatosAbono(true);
                        AsignarDatosCliente();

                        if (cb != null)
                        {
                            cb(null, new EventArgs());
                        }
                    }
                    else
                    {
                        // NumError 1 is the only error code treated specially. It leads to the
                        // cancellation popup instead of a plain message.
                        if (sr.NumError == 1) //Tiene comprobantes asignado, si acepta, se cancelan y se elimina el pago
                        {
                            MostrarOpcionesCancelacion(idEliminar);
                        }
                        else
                        {
                            CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null);
                        }
                    }
                }
            }.Request();
        }

        /// <summary>
        /// obj is the array from PopupCancelarPago. Index 0 is the cancellation reason, index 1 is
        /// the SAT reason Id (which must be a boxed int for the cast to work), and index 2 is the
        /// substitution folio. Whether a red credit is generated comes from _config.
        /// </summary>
        private void EliminarYCancelar(long idEliminar, object[] obj, EventHandler cb = null)
        {
            busy_captura_pagos.IsBusy = true;
            string motivoCancelacion = obj[0].ToString();
            int idSAT = (int)obj[1];
            string folioSustitucion = obj[2].ToString();
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/EliminarMovimientoPagoYCancelar",
                Params = new Dictionary<string, object>{
                    { "idEliminar", idEliminar }, { "generarAbonoRojo", _config.GenerarAbonoRojoAlCancelarRep }, { "motivoCancelacion", motivoCancelacion.Replace("&","_amp_").Replace("+","_mas_") }, { "idSAT", idSAT }, { "folioSustitucion", folioSustitucion }
                },
                AjaxResponse = (x, y) =>
                {
                    busy_captura_pagos.IsBusy = false;

                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), y.Result);

                    if (sr.success)
                    {
                        busy_captura_pagos.IsBusy = false;
                        LimpiarDatosAbono(true);
                        AsignarDatosCliente();

                        // On success, sr.message carries a numeric CFDI Id, and long.Parse throws
                        // if it is not a number. An Id of 0 means there is nothing to print, so
                        // only cb runs. Any other value triggers printing of that CFDI.
                        var idCFDI = long.Parse(sr.message);
                        if (idCFDI == 0)
                        {
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        }
                        else
                        {
                            // The printing overlay and receipt border stay visible until
                            // ImprimirCFDIEmitido invokes CerrarImpresion. That callback also
                            // makes btnGuardar visible again.
                            gridImprimiendo.Visibility = bdrRecibo.Visibility = Visibility.Visible;
                            var IDDetalleVenta = idCFDI;
                            EventHandler CerrarImpresion = (_ss, _aa) =>
                            {
                                btnGuardar.Visibility = Visibility.Visible;
                                gridImprimiendo.Visibility = bdrRecibo.Visibility = Visibility.Collapsed;
                            };
                            Servicios.ServiciosVenta.ImprimirCFDIEmitido(IDDetalleVenta, CerrarImpresion);
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                }
            }.Request();
        }

        /// <summary>
        /// When the popup closes, its sender (cast to object[]) is passed on as the cancellation
        /// data. The empty callback means nothing further runs after a successful cancellation with
        /// no CFDI.
        /// </summary>
        private void MostrarOpcionesCancelacion(long idEliminar)
        {
            var popupCancelar = new PopupCancelarPago();
            popupCancelar.CerroVentana += (s, a) =>
            {
                EliminarYCancelar(idEliminar, (object[])s, (_s, _a) =>
                {
                    return;
                });
            };
            popupCancelar.Show();
        }

        /// <summary>
        /// Prints the voucher of the invoice on the given row. Users without
        /// PermiteImprimirComprobantesCXC only see an error.
        /// </summary>
        private void ImprimirComprobante(int renglon)
        {
            if (!Principal.PermisosUsuario.PermiteImprimirComprobantesCXC)
            {
                CajaAlerta.Mostrar("No tiene permiso para la impresión de Comprobantes, consulte al administradror del sistema.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                return;
            }

            // Selecting the row first makes ItemSeleccionado return the invoice for that index. If
            // nothing ends up selected, the method does nothing and the busy indicator is never
            // set.
            gridComprobantes.SeleccionarRenglon(renglon);

            FacturaPorPagar item = (FacturaPorPagar)gridComprobantes.ItemSeleccionado;

            if (item != null)
            {
                busy_captura_pagos.IsBusy = true;

                long idVenta = item.IdVenta;

                // Chains two calls: ObtenerEsquemaComprobante supplies the schema Id as the
                // sender, and that Id plus IdVenta go to ObtenerArchivoImpresion. The busy
                // indicator is cleared only when the second step reports back.
                EventHandler AbrirCallback = (x, y) =>
                {
                    ObtenerArchivoImpresion(int.Parse(x.ToString()), item.IdVenta, (s, a) =>
                    {
                        busy_captura_pagos.IsBusy = false;
                    });
                };

                ObtenerEsquemaComprobante(idVenta, AbrirCallback);
            }
        }

        /// <summary>
        /// Reads the sale's voucher schema from the server. The reply text is parsed as an int,
        /// which throws if it is not numeric, and the result is passed to callback as the sender.
        /// </summary>
        private void ObtenerEsquemaComprobante(long idVenta, EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerEsquemaComprobante",
                Params = new Dictionary<string, object>{
                    { "idComprobante", idVenta }
                },
                AjaxResponse = (s, a) =>
                {
                    int idEsquema = int.Parse(a.Result);
                    callback(idEsquema, new EventArgs());
                }
            }.Request();
        }
        #endregion
        #endregion
    }
}
