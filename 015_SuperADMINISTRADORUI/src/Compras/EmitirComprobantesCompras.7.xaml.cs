/*
 * Handles the detail grid and the pre-save checks of the purchase voucher capture page.
 * AntesGrabarEntidad copies the account, cost-center and inventory-account choices onto the header
 * and every detail row. It then runs permission, policy and amount checks and, for types 15, 30
 * and 50, a credit-note and supplier-invoice check, before handing off to ValidarFechaComprobante.
 * The grid handlers share page state with each other: the voucher type, the page flags, the row
 * being edited from ObtenerDetalleEdicion, and the _abrioPopUp and finalizandoRenglon flags. They
 * also pass the grid's own column index or an object array in the sender argument.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.BorradoresService;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.Rpts;
using SuperADMINISTRADOR.UI.Clases;
using SuperADMINISTRADOR.UI.Comprobantes.Rpts;
using SuperADMINISTRADOR.UI.Compras.Rpts;
using SuperADMINISTRADOR.UI.Facturacion.Rpt;
using SuperADMINISTRADOR.UI.Inventarios;
using SuperADMINISTRADOR.UI.PedidoService;
using SuperADMINISTRADOR.UI.Procesos;
using SuperADMINISTRADOR.UI.RequisicionService;
using SuperADMINISTRADOR.UI.Web_Services;

using Divelements.SilverlightTools;
using SuperADMINISTRADOR.UI.Catalagos.Popup;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using EVNOLIX.SuperCALCULADORA;
using SuperADMINISTRADOR.UI.SuperCalc;

using System.Resources;
using System.Windows.Resources;
using VelleLio.Silverlight.Controls.Entidades;
using SuperADMINISTRADOR.UI.Produccion;


namespace SuperADMINISTRADOR.UI.Compras
{
	public partial class EmitirComprobantesCompras : PaginaBase
    {

        /// <summary>
        /// Runs the pre-save steps in a fixed order. Header values are first copied onto the rows,
        /// and the blocking checks follow. Each failed check shows an alert and returns, so
        /// ValidarFechaComprobante is reached only when every check passes and any confirmations
        /// are accepted.
        /// </summary>
        private void AntesGrabarEntidad()
        {
            // These two locals collect type-30 rows whose article needs a purchase account but has
            // none. They are filled in the row loop and reported only after the user and policy
            // checks.
            Boolean ArticuloCtaContVacio = false;
            string ArticulosCtaVacia = "";
            // With account capture on, the selected account overrides the account of every detail
            // row. With no selection, only the header is cleared, and the rows keep whatever
            // account they already had.
            if(_capturaCuentaContable)
            {
                if(ctrlNivelCuenta.ObtenerIdSeleccionado(true) != 0)
                {
                    // ObtenerIdSeleccionado(true) is called once per row and again for the header.
                    // All calls read the same control, so the header and every row end up with one
                    // identical id.
                    ComprobanteActual.IdCuentaContable = ctrlNivelCuenta.ObtenerIdSeleccionado(true);

                    foreach (SuperADMINISTRADOR.UI.Core.CompraDetalle item in ComprobanteActual.Detalle)
                    {
                       item.IdCuentaContable = ctrlNivelCuenta.ObtenerIdSeleccionado(true);
                       item.CuentaContable = ctrlNivelCuenta.ObtenerLineaImpresion();
                    }
                }else
                {
                    ComprobanteActual.IdCuentaContable = 0;
                }
            }
            // Follows the same pattern as the account block, this time for the cost center and the
            // printed cost-center line on each row.
            if (_capturaCentroCosto)
            {
                if (ctrlNivelCentroCosto.ObtenerIdSeleccionado(true) != 0)
                {
                    ComprobanteActual.IdCentroCosto = ctrlNivelCentroCosto.ObtenerIdSeleccionado(true);

                    foreach (SuperADMINISTRADOR.UI.Core.CompraDetalle item in ComprobanteActual.Detalle)
                    {
                        item.IdCentroCosto = ctrlNivelCentroCosto.ObtenerIdSeleccionado(true);
                        item.CentrodeCosto = ctrlNivelCentroCosto.ObtenerLineaImpresion();
                    }
                }
                else
                {
                    ComprobanteActual.IdCentroCosto = 0;
                }
            }

            // Cuenta de Inventario
            if (cboCuentaInventario.SelectedId != 0)
            {
                // A selected inventory account replaces each row's CuentaInventario with a new DTO
                // that holds only the Id.
                foreach (SuperADMINISTRADOR.UI.Core.CompraDetalle item in ComprobanteActual.Detalle)
                {
                    item.CuentaInventario = new SuperADMINISTRADOR.UI.Core.CuentaInventarioDTO() { Id = cboCuentaInventario.SelectedId };
                }
            }
            else
            {
                // Si la ventana no se usa y no se selecciono algo, forzar nulo.
                if (!_usarVenatanaCuentasInventario)
                {
                    // When nothing is selected and the inventory-account window is not in use,
                    // every row's inventory account is cleared to null. When the window is in use,
                    // rows keep whatever that window assigned.
                    foreach (SuperADMINISTRADOR.UI.Core.CompraDetalle item in ComprobanteActual.Detalle)
                    {
                        item.CuentaInventario = null;
                    }
                }
            }
            // For type 30 only, a row counts as missing an account when its text is empty or its
            // id is 0. It is reported only if the article handles a purchase account and either
            // validation flag is on. The keys are joined with two spaces; for example, articles A1
            // and B2 give "A1  B2  ".
            if (_tipodetipoComprobante == 30)
            {
                foreach (SuperADMINISTRADOR.UI.Core.CompraDetalle item in ComprobanteActual.Detalle)
                {
                    if (item.CuentaContable == "" || item.IdCuentaContable == 0)
                    {
                        if (item.Articulo.ManejaCuentaContableCompra)
                        {
                            if (_validarCuentaContable || _cuentaContableObligatoria)
                            {
                                ArticuloCtaContVacio = true;
                                ArticulosCtaVacia = ArticulosCtaVacia + item.Articulo.Clave + "  ";
                            }
                        }
                    }
                }
            }

            // Only applies to saved vouchers, because Id 0 means a new one. Keys are compared, so
            // any other logged-in user is stopped before any other check runs.
            if (_modificaSoloUsuarioElabora && ComprobanteActual.Id != 0)
            {
                if (ComprobanteActual.UsuarioElabora.Clave != Principal.PermisosUsuario.ClaveUsuario)
                {
                    CajaAlerta.Mostrar("Solo se puede actualizar por el Usuario que Elaboro el Comprobante.", VelleLio.Silverlight.Controls.enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFolio.Foco(); });
                    return;
                }
            }

            // Uncancelled vouchers linked to either policy capture (id above 0) cannot be saved.
            // Cancelled ones skip this check.
            if (_noActualizarConPolizaRelacionada)
            {
                if (ComprobanteActual.FechaCancelacion == null)
                {
                    if (((ComprobanteActual.idCapturaPoliza > 0) && (ComprobanteActual.idCapturaPoliza != null)) || ((ComprobanteActual.idCapturaPoliza2 > 0) && (ComprobanteActual.idCapturaPoliza2 != null)))
                    {
                        CajaAlerta.Mostrar("No se puede actualizar tiene poliza relacionada", VelleLio.Silverlight.Controls.enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFolio.Foco(); });
                        return;
                    }
                }
            }
            // The missing-account list built above is reported here, after the user and policy
            // checks, so those alerts take precedence.
            if (ArticuloCtaContVacio)
            {
                CajaAlerta.Mostrar("Debe asignar Cuenta Contable a los artículos " + ArticulosCtaVacia + ".", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { cboSerie.Foco(); });
                return;
            }
            if (cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe asignar la Serie del Comprobante.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { cboSerie.Foco(); });
                return;
            }
            if (String.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe asignar el folio del Comprobante.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { txtFolio.Foco(); });
                return;
            }
            // The user limit is stored in thousands, and a limit of 0 turns the check off. For
            // example, a limit of 5 gives 5,000.00, so a total of 6,000 is rejected and the
            // message shows "$5,000.00".
            if (Principal.PermisosUsuario.LimiteEnMilesCompra > 0 && Principal.PermisosUsuario.LimiteEnMilesCompra * 1000 < ComprobanteActual.Total)
            {
                CajaAlerta.Mostrar("El Importe Limite Autorizado ha sido Excedido, no se podra grabar el Documento, su límite es de $" + (Principal.PermisosUsuario.LimiteEnMilesCompra * 1000).ToString("#,##0.00") + ".", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { txtFolio.Foco(); });
                return;
            }

            // Set when any grid row has a suggested sale price of 0. It matters only inside the
            // price-list block below.
            Boolean con_PrecioVentaSugeridoCeroenCompra;
            con_PrecioVentaSugeridoCeroenCompra = false;
            
            // The zero-price check runs when a price list is used, the type is neither 1 nor 10,
            // and the list is not editable here. It blocks saving only when the operating margin
            // is on and the voucher updates the price list.
            if (_utilizaListaPrecio && (_tipodetipoComprobante != 1 && _tipodetipoComprobante != 10) && !_modificaListaPrecio)
            {
                if (_margenUtilidadOperativa == true)
                {
                    SuperADMINISTRADOR.UI.Core.ListaCompraDetalle ListaCompraDetalle = gridDetalle.ObtenerListaDatos();
                    for (int i = 0; i < ListaCompraDetalle.Count(); i++)
                    {
                        if (ListaCompraDetalle[i].PrecioVentaSugerido == 0)
                            con_PrecioVentaSugeridoCeroenCompra = true;
                    }
                }

                if (con_PrecioVentaSugeridoCeroenCompra && _compAfectaListaPrecio == true)
                {
                    CajaAlerta.Mostrar("Existen artículos con precio de Venta igual a cero, favor de revisar.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { });
                    return;
                }
            }

            // For types 15, 30 and 50, the next steps run inside the ValidarNotaCredito callback,
            // so AntesGrabarEntidad returns before the save continues. Any other type goes
            // straight to the date check.
            if (_tipodetipoComprobante == 15
                || _tipodetipoComprobante == 30
                || _tipodetipoComprobante == 50)
            {
                ValidarNotaCredito((red, sga) =>
                {
                    // The else below belongs to the inner if. An empty supplier invoice outside
                    // type 50 therefore either checks the rows (multi-invoice mode) or asks once
                    // for confirmation. When the header invoice is filled, or the type is 50, the
                    // flow goes straight to the date check.
                    if (String.IsNullOrEmpty(txtFacturaProveedor.Text) && _tipodetipoComprobante != 50)
                        if (_capturarVariasFacturasPorCompra)
                        {
                            Boolean eBool = false;
                            int posicion = 0;
                            SuperADMINISTRADOR.UI.Core.ListaCompraDetalle ListaCompraDetalle = gridDetalle.ObtenerListaDatos();
                            // Scans every row and keeps the last one with an empty invoice. For
                            // example, if rows 2 and 4 are empty, posicion ends at 3 and the
                            // message says "Renglon = 4". If no row is empty, the flow falls
                            // through to ValidarFechaComprobante.
                            for (int i = 0; i < ListaCompraDetalle.Count(); i++)
                            {
                                if (ListaCompraDetalle[i].FacturaProveedor == "")
                                {
                                    eBool = true;
                                    posicion = i;
                                }
                            }

                            if (eBool)
                            {
                                CajaAlerta.Mostrar("No se ha capturado el numero de factura de Proveedor en el Artículo = " + ListaCompraDetalle[posicion].Articulo.Clave + ", Renglon = " + (posicion + 1) + ".Desea continuar?",
                               VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                               enumTipoSecuenciaBotones.SiNoCancelar, (ss, ee) =>
                               {
                                   // No opens or selects the offending row, at posicion + 1, so
                                   // the user can type the invoice. Any other answer goes on to
                                   // the date check.
                                   if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.No))
                                   {
                                       if (!gridDetalle.EsEdicion)
                                       {
                                           gridDetalle.IniciarEdicion(posicion + 1);
                                       }
                                       else
                                       {
                                           gridDetalle.SeleccionarRenglon(posicion + 1);
                                       }
                                   }
                                   else
                                   {
                                       ValidarFechaComprobante();
                                   }
                               });
                                // Returns from the callback so that the final
                                // ValidarFechaComprobante call does not run while the question is
                                // still open.
                                return;
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se ha capturado el numero de factura de Proveedor ¿Desea Continuar?.",
                                VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                                enumTipoSecuenciaBotones.SiNoCancelar, (ss, ee) =>
                            {
                                // Only Si continues with the save; No or Cancelar moves focus to
                                // the supplier invoice box.
                                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                {
                                    ValidarFechaComprobante();
                                }
                                else
                                {
                                    txtFacturaProveedor.Foco();
                                }
                            });
                            return;
                        }

                    ValidarFechaComprobante();
                });
            }
            else
            {
                ValidarFechaComprobante();
            }
        }
        
        

        /// <summary>
        /// Sends a link-cell click straight to ClicColumnaGridDetalle, passing the sender through
        /// as received.
        /// </summary>
        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            ClicColumnaGridDetalle(sender);
        }
        /// <summary>
        /// Prepares the editors each time a row starts editing. It first blocks new rows when
        /// capture is only allowed by copying vouchers. It then makes column 1 jump straight to
        /// column 4 and sets which columns are required or enabled.
        /// </summary>
        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            // Clears the unit-conversion text carried over from the previous row.
            _descripcionConvercion="";

            if (_noPermitirCapturaRegistros)
            {
                CajaAlerta.Mostrar("Para poder agregar registros debe de copiar comprobantes", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                gridDetalle.TerminarEdicion(false);
                return;
            }

            ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).ControlSiguiente = (CajaTexto)gridDetalle.ObtenerControlColumna(4);
            // Types other than 1 and 2 need a supplier with an id above 0 before a row can be
            // edited, unless several suppliers per purchase are allowed. If not, editing ends
            // without saving and focus goes to the supplier box.
            if (_tipodetipoComprobante != 1 && _tipodetipoComprobante != 2 && !_capturarVariosProveedoresPorCompra)
            {
                if ((ComprobanteActual.Proveedor != null && ComprobanteActual.Proveedor.Id > 0))
                {
                    HabilitarDesHabilitarColumnasDetalle();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de indicar un Proveedor.",
                                     enumTipoAlerta.Error,
                                     enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtProveedor.Foco(0); });
                    gridDetalle.TerminarEdicion(false);

                }
            }
            else
            {
                // On the path without the supplier check, a missing supplier or one with id 0
                // clears the stored RFC. For type 1, the change-quantity and change-price boxes
                // are also unchecked.
                HabilitarDesHabilitarColumnasDetalle();
                if(ComprobanteActual.Proveedor == null)
                    _rfcProveedor = "";
                else
                    if(ComprobanteActual.Proveedor.Id == 0)
                        _rfcProveedor = "";
                if (_tipodetipoComprobante == 1)
                {
                    chkCambiarCantidad.IsChecked = false;
                    chkCambiarPrecio.IsChecked = false;
                }
            }

            // Clears the conversion description on the row being edited, when there is one.
            if(ObtenerDetalleEdicion() != null)
                ObtenerDetalleEdicion().DescripcionUnidadMedidaConversion = "";
            // In fast row-capture mode, only row 1 must have an article key; for rows after it,
            // column 1 may be left empty.
            if (_habilitarCapturaRapidaRenglones)
            {
                if (gridDetalle.IndiceSeleccionado > 1)
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).EsObligatorio = false;
                else
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).EsObligatorio = true;
            }
            // Column 13 stays disabled only for type 1 when suggested sale price capture for that
            // type is off.
            if (_tipodetipoComprobante == 1 && !_habilitarPrecioVentaSugeridoEnSC)
            {
                ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).IsEnabled = false;
            }
            else
            {
                ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).IsEnabled = true;
            }

            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).EsUltimoControlEditor = false;
            // This check reads _tipoComprobanteActual, not _tipodetipoComprobante. If that value
            // is 1 and cost is hidden, column 6 is disabled and column 4 becomes the last editor
            // of the row.
            if (_tipoComprobanteActual == 1)
            {
                if (_mostrarCostoImporteSC == true)
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).IsEnabled = true;
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).EsUltimoControlEditor = false;
                }
                else
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).IsEnabled = false;
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).EsUltimoControlEditor = true;
                }
            }
            
        }
        /// <summary>
        /// The sender carries the column index as a boxed int. In column 1, F9 opens the article
        /// registry and F2 opens the article search for that cell.
        /// </summary>
        private void gridDetalle_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if ((int)sender == 1)
            {
                if (e.Key.Equals(Key.F9))
                {
                    mostrarRegistroArticulos();
                }
                if (e.Key.Equals(Key.F2))
                {
                    ObtenerBusquedaArticulos((CajaTexto)gridDetalle.ObtenerControlColumna((int)sender));
                }
            }
            if ((int)sender == 4)
            {
                // In column 4, F8 opens the extra-description editor for the row. It is skipped
                // when the voucher combo key is "30" and EsSOLTEDEX() is true.
                if (e.Key.Equals(Key.F8))
                {
                    // For type 30, extra descriptions are not offered when EsSOLTEDEX() is true.
                    if (((ConsultaGenerica)cboComprobante.SelectedItem).Clave != "30" || !EsSOLTEDEX())
                    {
                        busy_emitir_comprobantes_compras.IsBusy = true;

                        // Keeps only the text added after the article name: the name and "\r " are
                        // removed and the ends are trimmed. For example, "Tornillo ROJO" with
                        // article name "Tornillo" gives "ROJO".
                        string Detalle = ObtenerDetalleEdicion().Descripcion.Replace(ObtenerDetalleEdicion().Articulo.Nombre, "").Replace("\r ", "").TrimEnd().TrimStart();
                        string descripcion;
                        if (ObtenerDetalleEdicion().Articulo.MantenerDescripcionOriginal == true)
                        {
                            descripcion = Detalle;
                        }
                        else
                        {
                            if (ObtenerDetalleEdicion().Descripcion == null)
                            {
                                descripcion = ObtenerDetalleEdicion().Articulo.Nombre;
                            }
                            else
                            {
                                descripcion = ObtenerDetalleEdicion().Descripcion;
                            }
                        }

                        // The busy indicator stays on until the editor's callback runs. The
                        // callback argument is a "text|flag" string; for example, "ROJO|True"
                        // applies the text, while a False flag leaves the description as it was.
                        ctrlDescripcionAdicional.Mostrar(descripcion, (sen, arg) =>
                        {
                            busy_emitir_comprobantes_compras.IsBusy = false;
                            string[] StringDescripcion = sen.ToString().Split('|');
                            if (bool.Parse(StringDescripcion[1]))
                            {
                                // When the original description is kept, the new text is added
                                // after the article name, for example "Tornillo ROJO". Otherwise
                                // it replaces the description. Column 2 then shows the result with
                                // carriage returns turned into spaces.
                                if (ObtenerDetalleEdicion().Articulo.MantenerDescripcionOriginal == true)
                                {
                                    ObtenerDetalleEdicion().Descripcion = ObtenerDetalleEdicion().Articulo.Nombre + " " + StringDescripcion[0];
                                }
                                else
                                {
                                    ObtenerDetalleEdicion().Descripcion = StringDescripcion[0];
                                }
                                ((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text = ObtenerDetalleEdicion().Descripcion.Replace("\r", " ");
                            }
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco();
                        }, "Descripción adicional");
                    }
                }

                // F2 in column 4 opens stock by branch. It uses the company combo key, parsed as
                // an int, and the article key typed in column 1.
                if (e.Key.Equals(Key.F2))
                {
                    PopupExistenciaSucursales PopupExistenciaSucursales = new PopupExistenciaSucursales(int.Parse(((ConsultaGenerica)cboEmpresa.SelectedItem).Clave),
                                                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text);
                    PopupExistenciaSucursales.Show();
                }
                
            }

            
        }
        /// <summary>
        /// Hides the per-row supplier invoice, purchase account and kilos-per-piece panels once a
        /// row stops editing.
        /// </summary>
        private void gridDetalle_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            panelFacturaProveedor.Visibility = Visibility.Collapsed;
            panelCuentadeComprasPorRenglon.Visibility = Visibility.Collapsed;
            panelKilosXPieza.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Waits 200 ms on a one-shot timer and then recalculates totals with CalcularImporte.
        /// </summary>
        private void gridDetalle_EliminarRegistro(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(200, (s, a) =>
            {
                CalcularImporte();
            });
        }
        /// <summary>
        /// Starts with CancelarEdicion set to true. An over-quantity alert or missing lots leaves
        /// it true until 300 ms after the alert is closed. It then checks pending quantities and
        /// lots before calling TerminoEditarRenglon.
        /// </summary>
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            gridDetalle.CancelarEdicion = true;
            Boolean Bandera_validarNoMasCantArtDeOrigen = false;
            Pbase.ObtenerBarraBotones().ModificarBarra(true);
            // _TCNoMasCantArtCompOrigen is a comma-separated list of voucher names, and each entry
            // is trimmed before it is compared with the voucher combo text. For example, "A, B"
            // matches "A" or "B".
            for(int i = 0; i < _TCNoMasCantArtCompOrigen.Split(',').Count();i++)
            {
                if (cboComprobante.Text == _TCNoMasCantArtCompOrigen.Split(',')[i].Trim())
                {
                    Bandera_validarNoMasCantArtDeOrigen = true;
                }
            }

            if(_validarNoMasCantArtDeOrigen)
            {
                if (Bandera_validarNoMasCantArtDeOrigen)
                {
                    // Cantidad1 may not exceed CantidadPendiente; for example, 12 against 10
                    // pending raises the alert. _abrioPopUp is set only while this check runs, so
                    // in other cases it keeps its previous value.
                    if(ObtenerDetalleEdicion().Cantidad1 > ObtenerDetalleEdicion().CantidadPendiente)
                    {
                        _abrioPopUp = true;
                        gridDetalle.CancelarEdicion = true;
                        CajaAlerta.Mostrar("¡La cantidad no debe ser mayor al pendiente por surtir del Artículo!",
                                            VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                                            enumTipoSecuenciaBotones.Aceptar, (aa, ss) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(100); Tools.TimerUnaSolaVez(300, (aas, ssa) => { gridDetalle.CancelarEdicion = false;} );  });
                                            
                    }
                    else
                    {
                        _abrioPopUp = false;
                    }
                }
            }
            // Commits the row only when no over-quantity alert was opened. Types other than 30 and
            // 50 commit directly.
            if (!_abrioPopUp)
            {
                gridDetalle.MostrarMensaje(false);
                if (_tipodetipoComprobante != 30 && _tipodetipoComprobante != 50)
                {
                    TerminoEditarRenglon();
                }
                else
                {
                    // For types 30 and 50, an article that uses lots must have at least one lot on
                    // the row before it can be committed.
                    if (ObtenerDetalleEdicion().Articulo.ManejoLotes == true)
                    {
                        if (ObtenerDetalleEdicion().ListaLotesdeInventario == null || ObtenerDetalleEdicion().ListaLotesdeInventario.Count() == 0)
                        {
                            gridDetalle.CancelarEdicion = true;
                            CajaAlerta.Mostrar("¡Debe de indicar los Lotes!",
                                                VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                                                enumTipoSecuenciaBotones.Aceptar, (aa, ss) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(100); Tools.TimerUnaSolaVez(300, (aas, ssa) => { gridDetalle.CancelarEdicion = false; }); });
                        }
                        else
                        {
                            // finalizandoRenglon blocks a second commit of the same row for 500 ms
                            // after TerminoEditarRenglon. This absorbs a repeated end-of-row
                            // event.
                            if (!finalizandoRenglon)
                            {
                                TerminoEditarRenglon();
                                finalizandoRenglon = true;
                                Tools.TimerUnaSolaVez(500, (aas, saa) => { finalizandoRenglon = false; });
                            }
                        }
                    }
                    else
                    {
                        if (!finalizandoRenglon)
                        {
                            TerminoEditarRenglon();
                            finalizandoRenglon = true;
                            Tools.TimerUnaSolaVez(500, (aas, saa) => { finalizandoRenglon = false; });
                        }
                    }

                }
                // Clears the article-search-on-focus-loss flag after a row is handled, as the cell
                // handler below also does.
                _buscarArticuloLostFocus = false;
            }
        }
        /// <summary>
        /// The sender is an object array holding the cell's text box and its column index. Both are
        /// passed to TerminoEditarCelda after the search-on-focus-loss flag is cleared.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            CajaTexto eControl = (CajaTexto)((object[])sender)[0];

            _buscarArticuloLostFocus = false;
            TerminoEditarCelda(eControl, int.Parse(((object[])sender)[1].ToString()));
            
        }
    }
}
