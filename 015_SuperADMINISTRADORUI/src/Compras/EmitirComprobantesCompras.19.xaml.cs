/*
 * Reacts to the end of a cell edit in the purchase detail grid by branching on the column index.
 * Column 1 looks up the article. Columns 4 and 6 (quantity and cost) recompute the row total and
 * open follow-up panels or popups. Column 8 (discount) only recomputes, column 10 runs the checks
 * that close the row, and column 13 checks the suggested price. Every case works on the row under
 * edit through ObtenerDetalleEdicion and the cells from ObtenerControlColumna, and reads
 * form-level flags and the comprobante type kept in fields. Popups and alerts answer through
 * callbacks that update that row, move focus and often call FinalizarEdicionRenglon, so a row is
 * committed here or later from a callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.Services.Core;
using SuperADMINISTRADOR.Services.Query;
using SuperADMINISTRADOR.Services.Command;
using SuperADMINISTRADOR.UI.Core.ClasesReportes;
using System.ServiceModel;
using VelleLio.Silverlight.Controls.EditorHTML;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Inventario;
using System.Windows.Graphics;
using Divelements.SilverlightTools;
using VelleLio.Silverlight.Controls.ControlOvalo;
using SuperADMINISTRADOR.UI.Produccion;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Evento de terminar la edcición de renglon y validar datos
        /// </summary>
        private void TerminoEditarCelda(CajaTexto editor, int indiceColumna)
        {
            //Se declaran las variables comunes de los casos
            int idEmpresaVeh, idSucursalVeh;
            // These locals are shared by several cases, and each case that uses them assigns them
            // from the grid text first, so no value carries over between calls.
            decimal precioBase, cantidad, descuento, precioDescuento, totalRenglon, precioVentaSugerido;
            decimal totalRenglonZ, valorDolar;

            // Column positions are fixed: 1 holds the article key, 2 a label that must be
            // non-empty before a row is finished, 4 the quantity, 6 the base cost, 8 the discount
            // percent, 10 the row total and 13 the suggested sale price. Any reordering of the
            // grid columns must be mirrored in every index used in this method.
            switch (indiceColumna)
            {
                // A non-empty article key starts a search, while an empty key never searches and
                // may instead end grid capture when quick row capture is on.
                case 1: //Caso de manejo de datos en la columna de articulo
                    if (!string.IsNullOrEmpty(editor.Text))
                    {
                        //Ponemos las variables de la empresa comun del comprobante
                        idEmpresaVeh = cboEmpresa.SelectedId;
                        // The search uses the header company and branch unless the branch mapping
                        // below replaces them.
                        idSucursalVeh = cboSucursal.SelectedId;

                        //Validamos que cuando se trate de un comprobante de pedido o factura se haga la conversion de la sucursal
                        if (this._tipodetipoComprobante == 13 || this._tipodetipoComprobante == 36 || this._tipodetipoComprobante == 2 || this._tipodetipoComprobante == 12 || this._tipodetipoComprobante == 35 || this._tipodetipoComprobante == 95)
                        {
                            //Verificamos si la sucursal pertenece a un catalogo para sucursales VEHICULOS
                            ConsultaGenerica consultaSeleccionadaFILTER = (ConsultaGenerica)this.cboSucursal.SelectedItem;
                            // Extra may be null, and then the header ids are kept. When set, it is
                            // read as a space-separated pair of company id and branch id, so "3 7"
                            // gives company 3 and branch 7.
                            if (consultaSeleccionadaFILTER.Extra != null)
                            {
                                // An empty first token keeps the header ids. When the first token
                                // is not empty, a second token must exist and both must be
                                // integers, because the [1] index and Int32.Parse throw otherwise.
                                if(consultaSeleccionadaFILTER.Extra.Split(' ')[0] != "")
                                {
                                    //Asignamos el id de la sucursal correcta 
                                    idEmpresaVeh = this._idEmpresaVehiculo = Int32.Parse(((ConsultaGenerica)this.cboSucursal.SelectedItem).Extra.Split(' ')[0]);
                                    // Each mapped id is written by a chained assignment, both into
                                    // the local used for the search and into the matching
                                    // _idEmpresaVehiculo or _idSucursalVehiculo field.
                                    idSucursalVeh = this._idSucursalVehiculo = Int32.Parse(((ConsultaGenerica)this.cboSucursal.SelectedItem).Extra.Split(' ')[1]);
                                }
                            }
                        }

                        // The search runs only while _buscarArticuloLostFocus is false. When the
                        // flag is true, this case does nothing further with the typed key.
                        if(!this._buscarArticuloLostFocus)
                            this.BuscarArticulo(idEmpresaVeh, idSucursalVeh, editor.Text);
                    }
                    else
                    {
                        // With quick capture on, an empty article cell on a row whose selected
                        // index is above 1 calls TerminarEdicion(false) and moves focus to the Ok
                        // button of the page's button bar. On the first rows, with quick capture
                        // off, or while _buscarArticuloLostFocus is set, nothing happens.
                        if (this._habilitarCapturaRapidaRenglones)
                        {
                            if (this.gridDetalle.IndiceSeleccionado > 1 && !this._buscarArticuloLostFocus)
                            {
                                this.gridDetalle.TerminarEdicion(false);
                                // The focus target is set on the bar first, so that EnviarFoco
                                // sends focus to that button.
                                this.Pbase.ObtenerBarraBotones().FocoBoton = enumTipoBoton.Ok;
                                this.Pbase.ObtenerBarraBotones().EnviarFoco();
                            }
                        }
                    }
                    break;
                // Quantity and cost share the whole recalculation, and later blocks test
                // indiceColumna for the steps that differ between them.
                case 4: //Caso para cuando se da Enter en la cantidad ponemos el foco en el control siguiente...
                case 6:
                    // An empty cell counts as zero because "0" is parsed in its place. Any other
                    // non-numeric text makes Decimal.Parse throw.
                    precioBase = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text);
                    cantidad = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text);
                    descuento = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Text);
                    // The discount is a percentage of the base cost. For example, cost 100,
                    // discount 10 and quantity 3 give a discounted price of 100 - 100 × 0.10 = 90
                    // and a row total of 90 × 3 = 270.
                    precioDescuento = precioBase - (precioBase * (descuento / 100));
                    totalRenglon = precioDescuento * cantidad;
                    // Starting at zero lets the fallback chain further down tell whether a
                    // percentage-based price was obtained.
                    precioVentaSugerido = 0;

                    // A suggested price is requested only when the sale-percentage box holds
                    // something other than an empty string or the exact text "0.00". A value typed
                    // as "0" still triggers the call.
                    if (this.txtPorcPrecioVenta.Text != "" && this.txtPorcPrecioVenta.Text != "0.00")
                    {
                        //Obtenemos el precio de venta sugerido
                        precioVentaSugerido = this.ObtenerPrecioSugerido();
                    }

                    // The selected grid row index is handed to the budget validation together with
                    // the amount.
                    int idx = this.gridDetalle.IndiceSeleccionado;

                    // The budget is checked against the amount in converted currency, not the raw
                    // row total shown in the grid.
                    totalRenglonZ = totalRenglon;
                    valorDolar = 0;
                    // With a currency selected (id above 0) and a positive exchange rate, the
                    // total is multiplied by the rate, so 270 at rate 18.5 gives 4995. An empty
                    // rate, a rate of zero or no currency keeps the plain total, and a non-numeric
                    // rate makes Decimal.Parse throw.
                    if (this.cboMoneda.SelectedId > 0 && !string.IsNullOrEmpty(this.txtTipoCambio.Text))
                    {
                        valorDolar = Decimal.Parse(this.txtTipoCambio.Text);
                        if (valorDolar > 0)
                            totalRenglonZ = totalRenglonZ * valorDolar;
                    }

                    //Mandamos a validar el componente presupuestal...
                    this.ValidarPresupuestoContable(totalRenglonZ, idx, true);

                    //Se calcula el costo del articulo....
                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(10)).Text = totalRenglon.ToString("0.00");

                    //Se calcula el precio de Venta Sugerido.....
                    precioVentaSugerido = precioVentaSugerido == 0 ? (this.ObtenerDetalleEdicion().PrecioVentaSugerido != 0 ? this.ObtenerDetalleEdicion().PrecioVentaSugerido : precioBase) : precioVentaSugerido;
                    // The stored suggested price uses this fallback order: the percentage-based
                    // value if non-zero, else the row's existing non-zero value, else the base
                    // cost. With no percentage, a stored 0 and a cost of 100, the row stores 100.
                    this.ObtenerDetalleEdicion().PrecioVentaSugerido = precioVentaSugerido; 
                    //Validamos que sea la columna del precio 
                    if (indiceColumna == 6)
                    {
                        #region MENSAJE DE COSTO SI SE CAMBIO...
                        //Validamos que el precio que se le indico sea mayor o igual al precio correcto...
                        if (this._impuestoActual != null &&  this._alertaCostoSiCambio && this._tipodetipoComprobante != 35 && this._tipodetipoComprobante != 95 && this._tipodetipoComprobante != 15 && this._impuestoActual.PrecioBase > 0 && precioBase < this._impuestoActual.PrecioBase && precioBase >= 0)
                        {
                            // The edit stays cancelled while the question is open, and only a Yes
                            // answer lifts it. The alert appears only when the flag is on, the
                            // comprobante type is not 35, 95 or 15, a last cost above zero exists
                            // and the new cost is lower, for example 80 against 95.
                            this.gridDetalle.CancelarEdicion = true;
                            string mensaje = string.Format("El costo indicado {0} es menor al ultimo costo registrado de {1}, ¿desea continuar?.", precioBase.ToString("#,##0.00"), this._impuestoActual.PrecioBase.ToString("#,##0.00"));
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.OkYesNo, (s, a) =>
                            {
                                // A Yes answer focuses the total cell if it is enabled. Otherwise
                                // it cancels the edit again and finishes the row directly, but
                                // only when the article key, label and quantity are all filled.
                                // Any other answer sends focus back to the cost cell.
                                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                                {
                                    this.gridDetalle.CancelarEdicion = false;
                                    if (((CajaTexto)this.gridDetalle.ObtenerControlColumna(10)).IsEnabled)
                                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(10)).Foco();
                                    else
                                    {
                                        this.gridDetalle.CancelarEdicion = true;
                                        if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text) && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text) && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text))
                                            this.gridDetalle.FinalizarEdicionRenglon(true);
                                    }
                                }
                                else
                                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Foco();
                            });

                        }
                        #endregion 

                        // For comprobante type 10 with kilos-per-piece capture on, the kilos panel
                        // opens after the cost is entered. It is prefilled with the row's stored
                        // value when that value is above zero.
                        if (this._tipodetipoComprobante == 10 && this._kilosXPieza)
                        {
                            this.panelKilosXPieza.Visibility = System.Windows.Visibility.Visible;
                            this.panelKilosXPieza.txtkilosPieza.Foco();

                            if(this.ObtenerDetalleEdicion().KilosXPieza > 0)
                            {
                                this.panelKilosXPieza.txtkilosPieza.Text = this.ObtenerDetalleEdicion().KilosXPieza.ToString();
                            }
                        }
                    }

                    //Se calcula el precio sugerido segun el porcentage sugerido
                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Text = this.ObtenerPrecioSugerido().ToString("#,##0.00##");

                    // Leaving the quantity cell starts the follow-up steps: unit of measure,
                    // per-row supplier, lots, identified cost, hidden-cost focus and the
                    // zero-quantity check for type 20. Several of these may open in the same pass.
                    if (indiceColumna == 4)
                    {
                        // For articles that ask for a purchase unit, the unit panel opens with its
                        // tax selection reset to id 0 and a null tax. The tax combo's visibility
                        // is assigned more than once, and the last assignment decides it: hidden
                        // when _tipoComprobanteActual is 2, otherwise shown only when
                        // _pideCambioImpuesto is set.
                        if(this.ObtenerDetalleEdicion().Articulo.PedirUnidadMedidaEnEmisionCompra)
                        {
                            this.panelUnidadMedida.Visibility = System.Windows.Visibility.Visible;
                            this.panelUnidadMedida.cboImpuestoAplicable.Visibility = this._tipodetipoComprobante == 2 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;                           
                            this.panelUnidadMedida.cboImpuestoAplicable.SelectedId = 0;
                            this.panelUnidadMedida.Impuesto = null;
                            this.panelUnidadMedida.cmbUnidadMedidaCompra.Foco(1);
                            this.panelUnidadMedida.cboImpuestoAplicable.Visibility = this._pideCambioImpuesto ? Visibility.Visible : Visibility.Collapsed;
                            if (this._tipoComprobanteActual == 2)
                            {
                                this.panelUnidadMedida.cboImpuestoAplicable.Visibility = Visibility.Collapsed;
                            }
                            if (this.ObtenerDetalleEdicion().Articulo != null && this.ObtenerDetalleEdicion().Articulo.UnidadMedidaCompra != null)
                            {
                                // The article's purchase unit id is printed and parsed back with
                                // Int32.Parse to preselect it in the unit combo, so the id must
                                // print as an integer.
                                this.panelUnidadMedida.cmbUnidadMedidaCompra.SelectedId = Int32.Parse(this.ObtenerDetalleEdicion().Articulo.UnidadMedidaCompra.Id.ToString());
                            }
                        }

                        //Validamos que se puedan capturar los proveedores por detalle...
                        if (string.IsNullOrEmpty(this.txtProveedor.Text))
                        {
                            // Per-row supplier capture applies only when the header supplier box
                            // is empty. With multi-supplier capture on, the panel gets the header
                            // company and branch and any supplier already on the row; otherwise
                            // the panel is hidden.
                            if (this._capturarVariosProveedoresPorCompra)
                            {
                                this.panelProveedorDetalle.idEmpresa = this.cboEmpresa.SelectedId;
                                this.panelProveedorDetalle.idSucursal = this.cboSucursal.SelectedId;

                                this.panelProveedorDetalle.Visibility = System.Windows.Visibility.Visible;
                                this.panelProveedorDetalle._proveedor = this.ObtenerDetalleEdicion().Proveedor != null ? this.ObtenerDetalleEdicion().Proveedor : null;
                                if (this.ObtenerDetalleEdicion().Proveedor != null)
                                {
                                    // A supplier already on the row is shown by key and name
                                    // before focus moves to the key box.
                                    this.panelProveedorDetalle.txtProveedorDetalle.Text = this.ObtenerDetalleEdicion().Proveedor.Clave.ToString();
                                    this.panelProveedorDetalle.lblNombreProveedorDetalle.Text = this.ObtenerDetalleEdicion().Proveedor.Nombre;
                                }
                                this.panelProveedorDetalle.txtProveedorDetalle.Foco();

                            }
                            else
                                this.panelProveedorDetalle.Visibility = System.Windows.Visibility.Collapsed;
                        }

                        //Validar si el Articulo maneja lote para mostrar el popup de lotes de inventario...
                        if (this.ObtenerDetalleEdicion().Articulo.ManejoLotes
                            && this._tipodetipoComprobante != 10 && this._tipodetipoComprobante!=1)
                        {
                            // Lots apply only to articles with lot handling on comprobante types
                            // other than 10 and 1. The popup starts from the row's own lot list
                            // when it has entries, otherwise from a new empty list.
                            ListaLotesdeInventario listaLotes = new ListaLotesdeInventario();
                            if (this.ObtenerDetalleEdicion().ListaLotesdeInventario != null
                                && this.ObtenerDetalleEdicion().ListaLotesdeInventario.Count > 0)
                                listaLotes = this.ObtenerDetalleEdicion().ListaLotesdeInventario;

                            //Mostramos la ventana que corresponde a los lotes....
                            if (this._tipodetipoComprobante == 50)
                            {
                                // Type 50 uses lot-output capture, limited to lots with a balance,
                                // for the quantity in column 4. The inventory account is the
                                // comprobante's when set, else the article's, and column 4 must
                                // hold a number because it is parsed with no empty check.
                                PopupCapturaSalidaLotes capturaSalidaLotes = new PopupCapturaSalidaLotes(this.ComprobanteActual.Empresa.Id,
                                    this.ComprobanteActual.Sucursal.Id,
                                    this.ComprobanteActual.CuentaInventario == null ? this.ObtenerDetalleEdicion().Articulo.CuentaSAInventario.Id: this.ComprobanteActual.CuentaInventario.Id,
                                     this.ObtenerDetalleEdicion().Articulo.Clave,enumTipoSaldo.ConSaldo, false, Decimal.Parse(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text));
                                // On close, a non-null result replaces the row's lot list and
                                // moves focus to the cost cell, while a null result leaves the row
                                // untouched.
                                capturaSalidaLotes.CerrarListaLotes += (ss, aa) =>
                                {
                                    if (ss != null)
                                    {
                                        this.ObtenerDetalleEdicion().ListaLotesdeInventario = (ListaLotesdeInventario)ss;
                                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Foco();
                                    }
                                };
                                capturaSalidaLotes.Show();
                            }
                            else
                            {
                                // Every other type opens lot maintenance, seeded with the current
                                // list, the quantity and the comprobante folio as text.
                                SuperADMINISTRADOR.UI.Inventario.PopupMantenimientodeLotes popupMantenimientodeLotes = new SuperADMINISTRADOR.UI.Inventario.PopupMantenimientodeLotes(this.ComprobanteActual.Empresa.Id,
                                    this.ComprobanteActual.Sucursal.Id,
                                    this.ComprobanteActual.CuentaInventario == null ? this.ObtenerDetalleEdicion().Articulo.CuentaSAInventario.Id : this.ComprobanteActual.CuentaInventario.Id,
                                    this.ObtenerDetalleEdicion().Articulo.Id, listaLotes, Decimal.Parse(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text), this.ComprobanteActual.Folio.ToString());
                                // The same write-back rule applies here: only a non-null result is
                                // stored on the row.
                                popupMantenimientodeLotes.CerroVentana += (ss, aa) =>
                                {
                                    if (ss != null)
                                    {
                                        this.ObtenerDetalleEdicion().ListaLotesdeInventario = (ListaLotesdeInventario)ss;
                                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Foco();
                                    }
                                };
                                popupMantenimientodeLotes.Show();
                            }
                        }

                        // When identified-cost assignment is enabled, that window opens right
                        // after any lot popup has been shown.
                        if (this._asignarCostoIdentificadoFactura)
                            this.MostrarVentanaCostoIdentificado();

                        // For type 2 with the cost column hidden (width 0), focus jumps to the
                        // suggested-price cell through Foco(350).
                        if (this._tipodetipoComprobante == 2 && this.gridDetalle.Columnas[6].Width == 0)
                        {
                            ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Foco(350);
                        }

                        // Type 20 refuses a zero quantity. Empty text or exactly "0" is caught by
                        // the text test, while "0.00" passes that test but parses to zero and is
                        // caught by the second branch. Only a non-zero quantity finishes the row
                        // straight away.
                        if (this._tipodetipoComprobante == 20)
                        {
                            if (string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) || ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text == "0")
                            {
                                CajaAlerta.Mostrar("La cantidad no puede ser Cero.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (a, e) =>
                                {
                                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Foco(1);
                                });
                            }
                            else if (Decimal.Parse(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) == 0)
                            {
                                CajaAlerta.Mostrar("La cantidad no puede ser Cero.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (a, e) =>
                                {
                                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Foco(1);
                                });
                            }
                            else
                            {
                                this.gridDetalle.FinalizarEdicionRenglon(true);
                            }
                        }
                    }

                    // Leaving the cost cell runs three steps: accounting and cost-center capture,
                    // the changed-cost notice and the list-price offer.
                    if (indiceColumna == 6)
                    {
                        //Validamos que se maneje el centro de costo para calcularlo por detalle ó cuenta contable por detalle
                        #region CUENTAS CONTABLES
                        //Mostramos los nodos de cuenta contable y siguientes para el centro de costo
                        if (this._manejaCentrodeCosto || this._manejaCuentaContable || this.ObtenerDetalleEdicion().Articulo.ManejaCuentaContableCompra || this.ObtenerDetalleEdicion().Articulo.ManejaCentroCostoCompra)
                        {
                            // The accounting panel is used only on comprobante types other than 1
                            // and 10. Those two types, and rows where none of the four account or
                            // cost-center flags is set, go straight to MostrarOrigenDestino with
                            // the row's origin/destination id, or 0 when it has none.
                            if (this._tipodetipoComprobante != 1 && this._tipodetipoComprobante != 10)
                            {
                                
                                //Validamos si se centran los siguientes numeros...
                                if (this.ctrlNivelCuenta.ObtenerIdSeleccionado(true) == 0 || this._manejaCentrodeCosto || this.ObtenerDetalleEdicion().Articulo.ManejaCentroCostoCompra) 
                                {
                                    //Validamos que la cuenta seleccionada sea mayor a 0 
                                    if (this.ctrlNivelCuenta.ObtenerIdSeleccionado(true) != 0)
                                    {
                                        // Non-zero header account and cost-center selections are
                                        // copied onto the row first, so the stored ids the panel
                                        // loads below include them.
                                        this.ObtenerDetalleEdicion().IdCuentaContable = this.ctrlNivelCuenta.ObtenerIdSeleccionado(true);
                                    }
                                    if (this.ctrlNivelCentroCosto.ObtenerIdSeleccionado(true) != 0)
                                    {
                                        this.ObtenerDetalleEdicion().IdCentroCosto = this.ctrlNivelCentroCosto.ObtenerIdSeleccionado(true);
                                    }
                                    
                                    if (this.ObtenerDetalleEdicion().Articulo.ManejaCuentaContableCompra)
                                    {
                                        // This method only ever sets the form-level flag to true
                                        // and never clears it. After an article that requires a
                                        // purchase account, the account field stays visible on
                                        // later passes through here unless something resets it.
                                        this._manejaCuentaContable = this.ObtenerDetalleEdicion().Articulo.ManejaCuentaContableCompra;
                                    }
                                    //Ajustamos el panel de la captura dependiendo de los campos que se muestran...
                                    this.panelCentroCosto.AjusteTamaño(this.ObtenerDetalleEdicion().Articulo.ManejaCuentaContableCompra, this.ObtenerDetalleEdicion().Articulo.ManejaCentroCostoCompra);

                                    // The label and selector pairs follow the form-level flags,
                                    // while the panel size above follows the article's own flags.
                                    this.panelCentroCosto.etqCentro.Visibility = this._manejaCentrodeCosto ? Visibility.Visible : Visibility.Collapsed;
                                    this.panelCentroCosto.controlNivelCentroCostoctr.Visibility = this._manejaCentrodeCosto ? Visibility.Visible : Visibility.Collapsed;
                                    this.panelCentroCosto.etqCuenta.Visibility = this._manejaCuentaContable ? Visibility.Visible : Visibility.Collapsed;
                                    this.panelCentroCosto.ctrlNivelCuentactr.Visibility = this._manejaCuentaContable ? Visibility.Visible : Visibility.Collapsed;

                                    //Mostramos la cuents antertior
                                    if (this.ObtenerDetalleEdicion().IdCuentaContable != 0)
                                    {
                                        // Both checks assign esUltimoNivel in turn, so its final
                                        // value comes from the cost-center check. A stored account
                                        // is loaded into the account selector with an empty
                                        // callback.
                                        this.panelCentroCosto.esUltimoNivel = true;
                                        this.panelCentroCosto.ctrlNivelCuentactr.AsignarNivelEdicion(this.ObtenerDetalleEdicion().IdCuentaContable, 0, false, (aa, ss) => { });
                                    }
                                    else
                                    {
                                        this.panelCentroCosto.esUltimoNivel = false;
                                    }
                                    if (this.ObtenerDetalleEdicion().IdCentroCosto != 0 || this.ObtenerDetalleEdicion().IdCentroCosto == null)
                                    {
                                        this.panelCentroCosto.esUltimoNivel = true;
                                        // The stored cost center is loaded into its selector with
                                        // an empty callback.
                                        this.panelCentroCosto.controlNivelCentroCostoctr.AsignarNivelEdicion(this.ObtenerDetalleEdicion().IdCentroCosto, 0, false, (aa, ss) => { });
                                    }
                                    else
                                    {
                                        this.panelCentroCosto.esUltimoNivel = false;
                                    }

                                    // The panel is made visible only after both selectors are
                                    // loaded. Focus then goes to the account selector when
                                    // accounts are handled, otherwise to the cost-center selector,
                                    // both through Foco(150).
                                    this.panelCentroCosto.Visibility = System.Windows.Visibility.Visible;

                                    if (this._manejaCuentaContable)
                                    {
                                        this.panelCentroCosto.ctrlNivelCuentactr.Foco(150);
                                    }
                                    else
                                    {
                                        this.panelCentroCosto.controlNivelCentroCostoctr.Foco(150);
                                    }
                                }
                                else
                                {//Cerramos el panel
                                    // When a header account is chosen and no cost center is
                                    // required, the panel is skipped in favour of
                                    // origin/destination.
                                    this.MostrarOrigenDestino((this.ObtenerDetalleEdicion().OrigenDestino != null ? this.ObtenerDetalleEdicion().OrigenDestino.Id : 0));
                                }
                            }
                            else
                            {
                                this.MostrarOrigenDestino((this.ObtenerDetalleEdicion().OrigenDestino != null ? this.ObtenerDetalleEdicion().OrigenDestino.Id : 0));
                            }
                        }
                        else 
                        {
                            //Cerramos el panel
                            this.MostrarOrigenDestino((this.ObtenerDetalleEdicion().OrigenDestino != null ? this.ObtenerDetalleEdicion().OrigenDestino.Id : 0));
                        }
                        #endregion 

                        //Mensaje de costo si se cambio...
                        if (this._alertaSicostoCambio && !String.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text) 
                            && this.ObtenerDetalleEdicion().CostoCorreo != Decimal.Parse(((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text))
                        {
                            // The notice appears when the flag is on and the cost cell differs
                            // from the row's CostoCorreo. Acknowledging it stores the new cost in
                            // CostoCompra and moves focus to the discount cell.
                            string mensaje = "El costo del Artículo cambio con respecto al ultimo costo capturado.";
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (a, e) =>
                            {
                                this.ObtenerDetalleEdicion().CostoCompra = Decimal.Parse(((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text);

                                ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Foco(1);
                            });

                        }

                        //Se calcula el precio lista del Articulo con respecto al costo Capturado
                        //Validamos que la configuración para cuando hay una modificacion del costo se modifique el precio de lista..
                        if (this._modificarPrecioSubioCosto
                            && !string.IsNullOrEmpty(this._listaAmodifSubioCosto.ToString())
                            && this._tipodetipoComprobante != 1
                            && this._tipodetipoComprobante != 15
                            && this._tipodetipoComprobante != 35
                            && this._tipodetipoComprobante != 95
                            && this._impuestoActual != null
                            && this._impuestoActual.PrecioBase > 0
                            && precioBase > this._articuloConversion.CostoLista
                            && precioBase >= 0
                            )
                        {
                            // The list-price offer needs the flag on, a comprobante type other
                            // than 1, 15, 35 or 95, a last cost above zero, and a new cost above
                            // the replacement cost in _articuloConversion.CostoLista, for example
                            // 120 against 100. The edit is held cancelled while the question is
                            // shown.
                            this.gridDetalle.CancelarEdicion = true;
                            string mensaje = string.Format("El costo indicado {0} es Mayor al costo de reposicion de {1}, ¿desea Modificar el costo en la lista de precio?.", precioBase.ToString("#,##0.00"), this._articuloConversion.CostoLista.ToString("#,##0.00"));
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.OkYesNo, (s, a) =>
                            {
                                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                                {
                                    // Yes opens the price-list popup only when the article has a
                                    // non-empty profit percentage. It passes the new cost, that
                                    // percentage, the target list and the article id. Without a
                                    // percentage, an informational alert asks for it instead, and
                                    // No just focuses the discount cell.
                                    if(!String.IsNullOrEmpty(this._articuloConversion.PorcentajeUtilidad))
                                    {
                                        PopupCambiarPrecioLista popupCambiarPrecioLista = new PopupCambiarPrecioLista(precioBase, this._articuloConversion.PorcentajeUtilidad, this._listaAmodifSubioCosto, this.ObtenerDetalleEdicion().Articulo.Id);
                                        popupCambiarPrecioLista.CerroVentana += (ss, aa) =>
                                        {
                                            // A non-null result from the price-list popup moves
                                            // focus to the discount cell.
                                            if (ss != null)
                                            {
                                                ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Foco();

                                            }
                                        };
                                        popupCambiarPrecioLista.Show();
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("Debe definir el porcentaje de utilidad para el Artículo, para recalcular el precio correcto en base al nuevo costo", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, null);
                                    }
                                }
                                else
                                {
                                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Foco();
                                }
                            });
                        }
                    }

                    // With cost use switched off, the row is finished right after the quantity or
                    // cost cell, after any popups above have been shown.
                    if (this._noUsarCosto)
                    {
                        //Finalizamos el renglon...
                        this.gridDetalle.FinalizarEdicionRenglon(true);
                    }
                    break;
                // A discount change only recomputes the row total and the suggested price: no
                // budget check, no panel and no row finishing. Cost 100, discount 25 and quantity
                // 2 give 75 × 2 = 150.00.
                case 8: //Al cambiar el % de descuento validar que la tasa de iva se le aplique el descuento...
                    precioBase = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text);
                    cantidad = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text);
                    descuento = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Text);
                    precioDescuento = precioBase - (precioBase * (descuento / 100));
                    totalRenglon = precioDescuento * cantidad;

                    
                    
                    //Se calcula el costo del articulo....
                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(10)).Text = totalRenglon.ToString("0.00");

                    //Se calcula el precio sugerido segun el porcentage sugerido
                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Text = this.ObtenerPrecioSugerido().ToString("#,##0.00##");
                    break;
                case 10: //Manejo del por si el usuario comienza a darle foco al costo...
                    // Only the cost-difference block clears this flag. It blocks the direct
                    // finishing paths that test it, while the series and customs popups finish the
                    // row on their own.
                    bool finalizarRenglon = true;
                    precioBase = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text);
                    //Caso para el manejo de % de diferencia del costo
                    if(this._porcentageAlertaBloqueoCostoExcedePorcentage > 0 && precioBase > 0 && this._tipodetipoComprobante == 10)  
                    {
                        // The percentage is taken over the new cost. New 120 against a prorated
                        // 100 gives a difference of 20 and 20 × 100 / 120 ≈ 16.67%, which exceeds
                        // a 10% limit. A lower cost gives a non-positive difference and never
                        // alerts, and the check runs only for type 10 with a limit and a cost
                        // above zero.
                        decimal diferenciaCosto = precioBase - this._articuloConversion.CostoProrra;
                        if (diferenciaCosto > 0 && ((diferenciaCosto * 100) / precioBase) > this._porcentageAlertaBloqueoCostoExcedePorcentage)
                        {
                            finalizarRenglon = false;
                            string mensaje = string.Format("El costo indicado {0} contra el costo Anterior supera el porcentage de diferencia permitido {1}%. !Debe Solicitar AUTORIZACIÓN¡", precioBase.ToString("#,##0.00"), this._porcentageAlertaBloqueoCostoExcedePorcentage.ToString("#,##0.00"));
                            // Custom button captions are passed to the alert, and the callback
                            // acts only on a No result, sending focus back to the cost cell.
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.OkYesNo, (s, a) =>
                            {
                                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.No))
                                {
                                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Foco(1);
                                }
                            }, "", "_Aceptar", "Solicitar Token");
                        }
                    }

                    //Validacion de cuentas contables para el articulo... y el que finalice el renglon de manera correcta...
                    if (this._manejaCuentaContable && this._validarCuentaContable 
                        && this._tipodetipoComprobante != 1
                        && this._tipodetipoComprobante != 10
                        && this.ctrlNivelCuenta.ObtenerIdSeleccionado(true) == 0 
                        )
                    {
                        //Validamos que la cuenta contable del articulo no este vacio para finalizar el renglon...
                        if(this.ObtenerDetalleEdicion().IdCuentaContable != 0 && !string.IsNullOrEmpty(this.ObtenerDetalleEdicion().CuentaContable))
                        {
                            //Validamos el importe que se esta volviendo a definir del costo SIEMPRE Y CUANDO LA UTILIDAD SEA OPERATIVA
                            if (this._validarPrecio)
                            {
                                // This required-account path is taken when accounts are handled
                                // and validated, the type is not 1 or 10 and no header account is
                                // selected. The row must then carry both a non-zero account id and
                                // account text, or the alert below sends the user back to the cost
                                // cell. Price validation runs first when enabled.
                                this.ValidarImporteRenglon();
                            }

                            // Without operating margin, the row goes through series, customs or
                            // quantity capture. With operating margin, it goes through the
                            // purchase-request history popup instead.
                            if (!this._margenUtilidadOperativa)
                            {

                                // The comprobante class is the second space-separated token of the
                                // selected comprobante's Extra, compared as text. The Extra must
                                // contain at least two tokens.
                                string claseComprobante = ((ConsultaGenerica)this.cboComprobante.SelectedItem).Extra.Split(' ')[1];
                                decimal cantidadActualenCaptura = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text);
                                // The edit is held cancelled, and the paths below that complete
                                // the row do so through FinalizarEdicionRenglon.
                                this.gridDetalle.CancelarEdicion = true;

                                // Series capture is skipped for classes 1, 5 and 10, and when
                                // EsCALNORIA returns true.
                                if (this._manejaSerie && claseComprobante != "1" && claseComprobante != "5" && claseComprobante != "10" && !this.EsCALNORIA())
                                {

                                    // Series capture works on the row's own series list, with
                                    // customs data off, and the result is written back to that
                                    // row.
                                    PopupCapturaSeriesPedimento serie1 = new PopupCapturaSeriesPedimento(this.ObtenerDetalleEdicion().SeriePedimento, this._manejaSerie, false, cantidadActualenCaptura, true, this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
                                    // A non-null result marks the document changed, stores the
                                    // list on the row and finishes the row if the key, label and
                                    // quantity are filled. A null result leaves the row open.
                                    serie1.CerroVentana += (ss, aa) =>
                                        {
                                            if (ss != null)
                                            {
                                                //Marcamos cambios en el comprobante 
                                                this.Pbase.ObtenerBarraBotones().ModificarBarra(true);

                                                this.ObtenerDetalleEdicion().SeriePedimento = (ListaCompraDetalleSeriePedimento)ss;

                                                if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                                    && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                                    && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text))
                                                {
                                                    this.gridDetalle.FinalizarEdicionRenglon(true);
                                                }
                                            }
                                        };
                                    serie1.Show();

                                }
                                else if (claseComprobante != "10" && this._usaExistenciaPorPedimento && this._manejaInfoAduanera && !this._noPedirAgenciaAduaneraPorArticulo)
                                {
                                    // Customs capture works on _pedimentosTemporales, a form-level
                                    // list created on first use and replaced by each popup result.
                                    // A later row therefore opens with the list left by the
                                    // previous capture, and the row receives that same list.
                                    if (this._pedimentosTemporales == null)
                                    {
                                        this._pedimentosTemporales = new ListaCompraDetalleSeriePedimento();
                                    }

                                    PopupCapturaSeriesPedimento serie = new PopupCapturaSeriesPedimento(this._pedimentosTemporales, this._manejaSerie, this._manejaInfoAduanera, cantidadActualenCaptura, false, this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
                                    serie.CerroVentana += (ss, aa) =>
                                    {
                                        if (ss != null)
                                        {
                                            this._pedimentosTemporales = (ListaCompraDetalleSeriePedimento)ss;
                                            //Marcamos cambios en el comprobante 
                                            this.Pbase.ObtenerBarraBotones().ModificarBarra(true);

                                            this.ObtenerDetalleEdicion().SeriePedimento = (ListaCompraDetalleSeriePedimento)ss;

                                            if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                                && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                                && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text))
                                            {
                                                this.gridDetalle.FinalizarEdicionRenglon(true);
                                            }
                                        }
                                    };
                                    serie.Show();
                                }
                                else
                                {
                                    // With neither series nor customs, an empty or "0" quantity is
                                    // refused unless the change-quantity box is checked. Otherwise
                                    // the row finishes only when it is filled and finalizarRenglon
                                    // is still true.
                                    if ((string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) || ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text == "0")
                                        && !this.chkCambiarCantidad.IsChecked)
                                    {
                                        CajaAlerta.Mostrar("Debe Capturar la cantidad.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (a, s) =>
                                        {
                                            ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Foco(1);
                                        });
                                    }
                                    else
                                    {
                                       
                                        if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                            && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                            && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text)
                                            && finalizarRenglon)
                                        {
                                           
                                            this.gridDetalle.FinalizarEdicionRenglon(true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The request-history popup opens only on types other than 1 and
                                // when the row has a non-zero request status. _abrioPopUp stays
                                // true while it is open and is cleared when it closes.
                                if (this._tipodetipoComprobante != 1 && this.ObtenerDetalleEdicion().EstatusSolicitudCompra != 0)
                                {
                                    PopupHistoricoSolicitudCompra popupHistoricoSolicitudCompra = new PopupHistoricoSolicitudCompra(this.ObtenerDetalleEdicion());
                                    this._abrioPopUp = true;
                                    popupHistoricoSolicitudCompra.CerroVentana += (ll, mm) =>
                                    {
                                        this._abrioPopUp = false;
                                        if (ll != null)
                                        {
                                            //Guardamos la respuesta de la planeación de compra/..                                         
                                            if (!string.IsNullOrEmpty(ll.ToString()))
                                            {
                                                //Si han modificado la solicitud Cambiar el estatus para marcar Modificado...
                                                if (this.ObtenerDetalleEdicion().EstatusSolicitudCompra != Int32.Parse(ll.ToString().Split('|')[0]))
                                                {
                                                    this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                                }

                                                if ((this.ObtenerDetalleEdicion().MotivoEstatusSolicitudCompra == null ? "" :this.ObtenerDetalleEdicion().MotivoEstatusSolicitudCompra) != ll.ToString().Split('|')[1])
                                                {
                                                    this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                                }


                                                this.ObtenerDetalleEdicion().EstatusSolicitudCompra = Int32.Parse(ll.ToString().Split('|')[0]);
                                                this.ObtenerDetalleEdicion().MotivoEstatusSolicitudCompra = ll.ToString().Split('|')[1];
                                            }

                                            ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Foco(1);
                                        }
                                        else
                                        {
                                            ((CajaTexto)this.gridDetalle.ObtenerControlColumna(10)).Foco(1);
                                        }

                                    };
                                    popupHistoricoSolicitudCompra.Show();
                                }
                            }
                            
                        }
                        else
                        {
                            ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Foco(1);
                            //Debe seleccionar un cuenta contable para el articulo...
                            string mensaje = "Debe seleccionar una cuenta contable para el Artículo";
                            // The account alert focuses the cost cell both before it shows and
                            // again when it closes.
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (ss, ee) =>
                            {
                                ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Foco(1);
                            });
                        }
                    }
                    else
                    {
                        //Validamos el importe que se esta volviendo a definir del costo SIEMPRE Y CUANDO LA UTILIDAD SEA OPERATIVA
                        if (this._validarPrecio)
                        {
                            // This path has no required-account check, but price validation still
                            // runs first when enabled.
                            this.ValidarImporteRenglon();
                        }

                        if (!this._margenUtilidadOperativa)
                        {
                          
                            // Same flow as above without the required-account check. Here series
                            // capture is skipped only for class 10, and EsCALNORIA decides only the
                            // customs branch.
                            string claseComprobante = ((ConsultaGenerica)this.cboComprobante.SelectedItem).Extra.Split(' ')[1];
                            decimal cantidadActualenCaptura = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text);
                            this.gridDetalle.CancelarEdicion = true;

                            // Here series capture depends only on the series flag and a class
                            // other than "10", so classes "1" and "5" also get the popup.
                            if (this._manejaSerie && claseComprobante != "10")
                            {

                                PopupCapturaSeriesPedimento serie1 = new PopupCapturaSeriesPedimento(this.ObtenerDetalleEdicion().SeriePedimento, this._manejaSerie, false, cantidadActualenCaptura, true, this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
                                serie1.CerroVentana += (ss, aa) =>
                                {
                                    if (ss != null)
                                    {
                                        //Marcamos cambios en el comprobante 
                                        this.Pbase.ObtenerBarraBotones().ModificarBarra(true);

                                        this.ObtenerDetalleEdicion().SeriePedimento = (ListaCompraDetalleSeriePedimento)ss;

                                        if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                            && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                            && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text))
                                        {
                                            this.gridDetalle.FinalizarEdicionRenglon(true);
                                        }
                                    }
                                };
                                serie1.Show();

                            }
                            else if (claseComprobante != "10" && this._usaExistenciaPorPedimento && this._manejaInfoAduanera && !this._noPedirAgenciaAduaneraPorArticulo)
                            {
                                // The same form-level customs list is created on first use and
                                // carried from row to row.
                                if (this._pedimentosTemporales == null)
                                {
                                    this._pedimentosTemporales = new ListaCompraDetalleSeriePedimento();
                                }
                                // When EsCALNORIA returns true, the customs popup is skipped and the
                                // row is committed directly.
                                if (!this.EsCALNORIA())
                                {

                                    PopupCapturaSeriesPedimento serie = new PopupCapturaSeriesPedimento(this._pedimentosTemporales, this._manejaSerie, this._manejaInfoAduanera, cantidadActualenCaptura, false, this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
                                    serie.CerroVentana += (ss, aa) =>
                                    {
                                        if (ss != null)
                                        {
                                            this._pedimentosTemporales = (ListaCompraDetalleSeriePedimento)ss;
                                            //Marcamos cambios en el comprobante 
                                            this.Pbase.ObtenerBarraBotones().ModificarBarra(true);

                                            this.ObtenerDetalleEdicion().SeriePedimento = (ListaCompraDetalleSeriePedimento)ss;

                                            if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                                && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                                && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text))
                                            {
                                                this.gridDetalle.FinalizarEdicionRenglon(true);
                                            }
                                        }
                                    };
                                    serie.Show();
                                }
                                else
                                {
                                    // On this branch, when EsCALNORIA is true, the document is
                                    // marked changed and the row finishes without changing the
                                    // customs list.
                                    this.Pbase.ObtenerBarraBotones().ModificarBarra(true);

                                    if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                        && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                        && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text))
                                    {
                                        this.gridDetalle.FinalizarEdicionRenglon(true);
                                    }
                                }
                            }
                            else
                            {
                                if ((string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text) || ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text == "0")
                                    && !this.chkCambiarCantidad.IsChecked)
                                {
                                    CajaAlerta.Mostrar("Debe Capturar la cantidad.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (a, s) =>
                                    {
                                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Foco(1);
                                    });
                                }
                                else
                                {

                                    if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                        && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                        && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text)
                                        && finalizarRenglon)
                                    {

                                        this.gridDetalle.FinalizarEdicionRenglon(true);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is the same request-history flow as in the required-account
                            // path.
                            if (this._tipodetipoComprobante != 1 && this.ObtenerDetalleEdicion().EstatusSolicitudCompra != 0)
                            {
                                PopupHistoricoSolicitudCompra popupHistoricoSolicitudCompra = new PopupHistoricoSolicitudCompra(this.ObtenerDetalleEdicion());
                                this._abrioPopUp = true;
                                popupHistoricoSolicitudCompra.CerroVentana += (ll, mm) =>
                                {
                                    this._abrioPopUp = false;
                                    if (ll != null)
                                    {
                                        //Guardamos la respuesta de la planeación de compra/..                                         
                                        if (!string.IsNullOrEmpty(ll.ToString()))
                                        {
                                            //Si han modificado la solicitud Cambiar el estatus para marcar Modificado...
                                            if (this.ObtenerDetalleEdicion().EstatusSolicitudCompra != Int32.Parse(ll.ToString().Split('|')[0]))
                                            {
                                                this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                            }

                                            if ((this.ObtenerDetalleEdicion().MotivoEstatusSolicitudCompra == null ? "" :this.ObtenerDetalleEdicion().MotivoEstatusSolicitudCompra) != ll.ToString().Split('|')[1])
                                            {
                                                this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                            }

                                            this.ObtenerDetalleEdicion().EstatusSolicitudCompra = Int32.Parse(ll.ToString().Split('|')[0]);
                                            this.ObtenerDetalleEdicion().MotivoEstatusSolicitudCompra = ll.ToString().Split('|')[1];
                                        }

                                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Foco(1);
                                    }
                                    else
                                    {
                                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(10)).Foco(1);
                                    }

                                };
                                popupHistoricoSolicitudCompra.Show();
                            }
                            else
                            {
                                // With no request status, this branch finishes the row only for
                                // comprobante type 1, only while finalizandoRenglon is false and
                                // only when the key, label and quantity are filled. Other types
                                // leave the row as it is.
                                if (this._tipodetipoComprobante == 1 && !this.finalizandoRenglon
                                    && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(1)).Text)
                                    && !string.IsNullOrEmpty(((Etiqueta)this.gridDetalle.ObtenerControlColumna(2)).Text)
                                    && !string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(4)).Text))
                                {

                                    this.gridDetalle.FinalizarEdicionRenglon(true);
                                }
                            }
                        }
                    }
                    
                    break;
                case 13://Columna de precios sugerido....
                    // When the flag is on, a suggested price below the cost is refused, with empty
                    // cells read as zero. Price 90 against cost 100 cancels the edit and shows the
                    // alert, and closing the alert re-enables editing and focuses column 13. Price
                    // 100 against cost 100 passes on to ValidacionManejaCuentaContable.
                    if (this._precioNoMenorCosto)
                    {


                        if (Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Text) < (Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text) ? "0" : ((CajaTexto)this.gridDetalle.ObtenerControlColumna(6)).Text)))
                        {

                            this.gridDetalle.CancelarEdicion = true;
                            string mensaje = "No debe de ser menor el precio a al costo del Artículo";
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (aa, ss) =>
                            {
                                this.gridDetalle.CancelarEdicion = false;
                                ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Foco(1);
                            });
                        }
                        else
                        {
                            this.ValidacionManejaCuentaContable();
                        }
                    }
                    else
                    {
                        this.ValidacionManejaCuentaContable();
                    }

                    // Whatever the validation outcome, a change from the cell's previous value
                    // marks the document modified. The cast to ControlBase is what exposes
                    // ValorAnterior.
                    if (((ControlBase)(CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).ValorAnterior != ((CajaTexto)this.gridDetalle.ObtenerControlColumna(13)).Valor)
                    {
                        //Marcamos cambios en el comprobante 
                        this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                    break;
            }

            return;
        }
    }
}
