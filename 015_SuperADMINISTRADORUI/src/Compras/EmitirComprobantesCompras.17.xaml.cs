/*
 * Computes purchase costs and tax totals for the rows of a purchase voucher on this page.
 * CalcularCostos reads the rows from gridDetalle and folds the voucher's extra charges into
 * freight and other-charge totals held in page fields. It then gives each qualifying row a unit
 * cost: the discounted price plus a share of a charge pool, where the share is the row's subtotal
 * over the non-prorrateable subtotal. AgregarIvaDetalle, EliminarIvaDetalle and
 * AplicarModificacionesCentavosImpuestos change prices, discounts or tax cents, then pass their
 * follow-up work to ProcesarTodosImpuestos as a callback, so it runs after taxes are recomputed.
 * CalcularTotalesComprobante sums taxes by code and grosses them back up by any global discount.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Primitives;
using C1.Silverlight.Shapes;
using SuperADMINISTRADOR.Proxy.Catalogos.ClientesSvc;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Recomputes Costo, ImporteInventario and CantidadVenta for the grid rows, then runs the
        /// per-row selected-charge pass and rebinds the grid. ListaCargos replaces
        /// ListaCargosPiezas, or an empty list is used when it is null. cargoExtra only chooses
        /// which follow-up pass runs at the end.
        /// </summary>
        private void CalcularCostos(ListaCargoFletePorPieza ListaCargos = null, OtroCargoCompra cargoExtra = null)
        {
          if (ListaCargos != null)
            ListaCargosPiezas = ListaCargos;
          else
            ListaCargosPiezas  = new ListaCargoFletePorPieza();
          // Rows are read from the grid rather than from ComprobanteActual.Detalle, so pending
          // edits are included; they are written back to the voucher at the end.
          ListaCompraDetalle detalle = gridDetalle.ObtenerListaDatos();
            decimal importeNoProrrateable = 0m;
            

            int _unidadesCargo = 0;

            // These fields are reset on every call so charge totals do not build up across
            // recalculations.
            _importeOtroCargo = 0;
            _importeFleteUnidad = 0;
            decimal _imporetSinTipo = 0;

            if (ComprobanteActual.CargosExtras != null)
            {
                foreach (CargoExtraCompra _cargoExtraComp in ComprobanteActual.CargosExtras)
                {
                    // Copies the catalog charge's per-ton value onto the voucher's charge before
                    // the totals below read it.
                    _cargoExtraComp.ImporteToneladaValor = _cargoExtraComp.CargoCompra.ImporteToneladaValor;

                      if (_cargoExtraComp.CargoCompra.Tasa == 0 && _cargoExtraComp.Tasa == 0 )// el importe sin tipo es tasa 0 ya con este importe no se realiza ningun calculo
                          _imporetSinTipo += _cargoExtraComp.CargoCompra.ImporteCargo;

                    // Charges that prorate only over selected articles are left out here;
                    // ObtenerImporteProrratearCargoArt handles them.
                    if (!_cargoExtraComp.CargoCompra.SeleccionarArticulosProrratear)
                    {

                        if (_cargoExtraComp.CargoCompra.Tipo != null)
                        {
                            if (_cargoExtraComp.CargoCompra.Tipo.Clave == 2)
                            {
                                // Freight amount: the catalog per-ton value if non-zero, otherwise
                                // the charge's own ImporteCargo, falling back to the catalog
                                // ImporteCargo when that is zero. E.g. per-ton 0, own 0, catalog
                                // 300 adds 300.
                                _importeFleteUnidad += _cargoExtraComp.CargoCompra.ImporteToneladaValor == 0 ? (_cargoExtraComp.ImporteCargo == 0 ? _cargoExtraComp.CargoCompra.ImporteCargo : _cargoExtraComp.ImporteCargo ) : _cargoExtraComp.CargoCompra.ImporteToneladaValor;
                                // Each type-2 charge overwrites _unidadesCargo, so the last
                                // freight charge in the list sets the divisor used for all rows;
                                // without a unit of measure it becomes 0.
                                if (_cargoExtraComp.CargoCompra.IdunidadMedida != null)
                                    _unidadesCargo = _cargoExtraComp.CargoCompra.IdunidadMedida.Unidades;
                                else
                                    _unidadesCargo = 0;
                            }

                            else
                            {
                                // Charges of any type other than 2, and charges with no type,
                                // count as other charges.
                                _importeOtroCargo += _cargoExtraComp.Importe;
                            }
                        }
                        else
                        {
                            _importeOtroCargo += _cargoExtraComp.Importe;

                        }
                    }
                }
            }
            /*calcular los costos de compra */
            for (int r = 0; r < detalle.Count; r++)
            {
                // Sums the subtotals of rows whose article is not prorrateable; the per-importe
                // branch below checks this total.
                if (!detalle[r].Articulo.EsProrrateable)
                    importeNoProrrateable += detalle[r].Subtotal;

            }
            foreach (CompraDetalle renglon in detalle)
            {
                // Only rows with a positive base price and a non-prorrateable article are
                // recalculated; other rows keep their previous Costo, ImporteInventario and
                // CantidadVenta.
                if ((renglon.PrecioBase > 0) && !renglon.Articulo.EsProrrateable)
                {
                    // Applies the row's main percent discount, e.g. PrecioBase 100 with 10 gives
                    // 90.
                    renglon.PrecioBaseDesc = renglon.PrecioBase - (renglon.PrecioBase * (renglon.DescuentoUnidadMedida1 / 100));
                    if (!string.IsNullOrEmpty(renglon.DescuentoUnidadMedida1Extras))
                    {
                        // Extra discounts are a comma-separated list applied one after another on
                        // the already discounted price: 90 with "5,2" gives 85.5 and then 83.79.
                        // decimal.Parse throws on any piece that is not a number in the current
                        // culture.
                        for (int y = 0; y < renglon.DescuentoUnidadMedida1Extras.Split(',').Length; y++)
                            renglon.PrecioBaseDesc = renglon.PrecioBaseDesc - (renglon.PrecioBaseDesc * (decimal.Parse(renglon.DescuentoUnidadMedida1Extras.Split(',')[y].ToString()) / 100));
                    }

                    // Default cost is the discounted price; branches below that find nothing to
                    // add leave it as is.
                    renglon.Costo = renglon.PrecioBaseDesc;
                    // Freight-per-unit logic is skipped when there is no freight, or when
                    // EsSOLTEDEX is true; that case is handled inside.
                    if (_importeFleteUnidad == 0 || this.EsSOLTEDEX())
                    {
                        // The percent-share path runs when charges are not applied by importe;
                        // rows with zero or negative Cantidad1 skip it and keep the default cost.
                        if (!_utilizaCargosPorImporte)
                        {
                            if (renglon.Cantidad1 > 0)
                            {
                                // Creates the charge list if needed, so the pool methods below can
                                // enumerate it even on a voucher with no charges.
                                if (ComprobanteActual.CargosExtras == null)
                                    ComprobanteActual.CargosExtras = new ListaCargoExtraCompra();

                                if (ComprobanteActual.CargosExtras.Count() != 0)
                                {
                                    // Combined case: percent share of the general pool plus
                                    // freight by units, both turned into per-unit amounts by
                                    // dividing by Cantidad1.
                                    if (_unidadesCargo > 0 && this.EsSOLTEDEX())
                                    {
                                        // Material share per unit: the row's fraction of the
                                        // non-prorrateable subtotal times the general pool,
                                        // divided by the quantity.
                                        decimal _prorrateoImporteMaterial = this.ObtenerImporteProrratearPorPorcentaje(this.ObtenerPorcentajeProrratearCosto(renglon.Subtotal)) / renglon.Cantidad1;


                                        // Freight per unit: freight times (row units / charge
                                        // units) / Cantidad1. Rows whose unit type key is 95 use
                                        // Cantidad1 as their units; others convert through
                                        // ObtenerCantidadesEnbaseUnidad. E.g. freight 1000, charge
                                        // units 20, Cantidad1 10 with key 95 gives 1000*(10/20)/10
                                        // = 50.
                                        decimal _prorrateoImporteFlete = (_importeFleteUnidad * ((renglon.UnidadMedida1.Tipo.Clave == 95 ? renglon.Cantidad1 : this.ObtenerCantidadesEnbaseUnidad(Numero: 0, unidadDestino: null, Unidades: 0, detalleCompra: renglon)) / _unidadesCargo)) / renglon.Cantidad1;
                                       
                                        

                                        // The conditional operator binds more loosely than +, so
                                        // when PrecioBaseDesc is 0 the cost is PrecioBase alone
                                        // and the prorated amounts are not added.
                                        renglon.Costo =  renglon.PrecioBaseDesc == 0 ?  renglon.PrecioBase : renglon.PrecioBaseDesc  + _prorrateoImporteMaterial  + _prorrateoImporteFlete;
                                    }
                                    else if (ComprobanteActual.CargosExtras[0].CargoCompra.ImporteTonelada)
                                    {
                                        // Same shape as the combined case, but the freight amount
                                        // is the first charge's catalog ImporteCargo. Rows with a
                                        // zero subtotal get cost 0, and the same conditional
                                        // precedence applies to the added terms.
                                        renglon.Costo = renglon.Subtotal == 0 ? 0 : renglon.PrecioBaseDesc == 0 ? renglon.PrecioBase : renglon.PrecioBaseDesc + this.ObtenerImporteProrratearPorPorcentaje(this.ObtenerPorcentajeProrratearCosto(renglon.Subtotal)) / renglon.Cantidad1 + ComprobanteActual.CargosExtras[0].CargoCompra.ImporteCargo * ((renglon.UnidadMedida1.Tipo.Clave == 95 ? renglon.Cantidad1 : this.ObtenerCantidadesEnbaseUnidad(Numero: 0, unidadDestino: null, Unidades: 0, detalleCompra: renglon)) / _unidadesCargo) / renglon.Cantidad1;
                                    }
                                    else if (renglon.Subtotal == 0)
                                    { 
                                        renglon.Costo = 0;
                                    }
                                    else
                                    {
                                        // A zero discounted price falls back to the undiscounted
                                        // base price.
                                        decimal precio = renglon.PrecioBaseDesc == 0 ? renglon.PrecioBase : renglon.PrecioBaseDesc;
                                        // Per-unit fraction of the non-prorrateable subtotal, e.g.
                                        // subtotal 200 of 800 gives 0.25, and with Cantidad1 10 it
                                        // gives 0.025. This fraction is then applied to each pool.
                                        decimal porcentajeProrrateoCargo = ObtenerPorcentajeProrratearCosto(renglon.Subtotal)/renglon.Cantidad1;
                                        // Stores the row's per-unit share of the selected-article,
                                        // zero-rate and non-zero-rate pools for the later passes
                                        // and for display; only the general pool below enters
                                        // Costo.
                                        renglon.CargoExtraArticuloSel = ObtenerImporteProrratearPorPorcentajeCargoArt(porcentajeProrrateoCargo);  
                                        renglon.CargoExtraTasa0 = ObtenerImporteProrratearPorPorcentajeTasa0(porcentajeProrrateoCargo);
                                        renglon.CargoExtraTasa = ObtenerImporteProrratearPorPorcentajeTasa(porcentajeProrrateoCargo);
                                        decimal _importeCargoMas = ObtenerImporteProrratearPorPorcentaje(porcentajeProrrateoCargo);
                                 
                                        // The pool share is rounded to six decimals by formatting
                                        // and parsing in the current culture; e.g. 0.025 times a
                                        // pool of 580 adds 14.5 to the price.
                                        renglon.Costo = precio   + decimal.Parse(_importeCargoMas.ToString("0.000000"));; 
                                    }
                                }
                                else
                                {

                                    // With no charges the general pool is just the prorrateable
                                    // rows' subtotals, so the cost is the price plus that pool's
                                    // share per unit, rounded to six decimals.
                                    renglon.Costo = renglon.Subtotal == 0 ? 0 : decimal.Parse(((renglon.PrecioBaseDesc == 0 ? renglon.PrecioBase : renglon.PrecioBaseDesc) + this.ObtenerImporteProrratearPorPorcentaje(this.ObtenerPorcentajeProrratearCosto(renglon.Subtotal)) / renglon.Cantidad1).ToString("0.000000"));
                                }
                            }
                        }
                        else if (renglon.Cantidad1 > 0)
                        {
                                // When charges are applied by importe, every branch below yields
                                // the no-charge formula except the one for a zero non-prorrateable
                                // total, which also scales the share by
                                // Subtotal/importeNoProrrateable.
                                if (_importeOtroCargo == 0)
                                {
                                    if (importeNoProrrateable == 0)
                                    {
                                        renglon.Costo = renglon.Subtotal == 0 ? 0 : decimal.Parse(((renglon.PrecioBaseDesc == 0 ? renglon.PrecioBase : renglon.PrecioBaseDesc) + this.ObtenerImporteProrratearPorPorcentaje(this.ObtenerPorcentajeProrratearCosto(renglon.Subtotal)) / importeNoProrrateable * renglon.Subtotal / renglon.Cantidad1).ToString("0.000000"));
                                    }
                                    else
                                    {

                                        renglon.Costo = renglon.Subtotal == 0 ? 0 : decimal.Parse(((renglon.PrecioBaseDesc == 0 ? renglon.PrecioBase : renglon.PrecioBaseDesc) + this.ObtenerImporteProrratearPorPorcentaje(this.ObtenerPorcentajeProrratearCosto(renglon.Subtotal)) / renglon.Cantidad1).ToString("0.000000"));

                                    }
                                }
                                else
                                {


                                    renglon.Costo = renglon.Subtotal == 0 ? 0 : decimal.Parse(((renglon.PrecioBaseDesc == 0 ? renglon.PrecioBase : renglon.PrecioBaseDesc) + this.ObtenerImporteProrratearPorPorcentaje(this.ObtenerPorcentajeProrratearCosto(renglon.Subtotal)) / renglon.Cantidad1).ToString("0.000000"));
                                }
                        }


                    }
                    else
                    {
                        // A freight charge with no units configured cannot be spread by units, so
                        // the row keeps its discounted price and the user is alerted instead.
                        if (_unidadesCargo > 0)
                        {
                            // Discounted price plus the general pool share per unit plus freight
                            // per unit, with freight computed as in the combined case. The
                            // precedence rule means a zero PrecioBaseDesc yields PrecioBase alone.
                            renglon.Costo = renglon.PrecioBaseDesc == 0 ? renglon.PrecioBase : renglon.PrecioBaseDesc +(ObtenerImporteProrratearPorPorcentaje(ObtenerPorcentajeProrratearCosto(renglon.Subtotal)) / renglon.Cantidad1) + (_importeFleteUnidad * ((renglon.UnidadMedida1.Tipo.Clave == 95 ? renglon.Cantidad1 : this.ObtenerCantidadesEnbaseUnidad(Numero: 0, unidadDestino: null, Unidades: 0, detalleCompra: renglon)) / _unidadesCargo)) / renglon.Cantidad1 ;
                        }

                        else
                        {
                            // The alert says the unit count is missing from the extra-charges
                            // catalog; it can appear once for each affected row.
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se han asignado los número de unidades en el catálogo de Cargos Extra.", VelleLio.Silverlight.Controls.enumTipoAlerta.Aceptar, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, null);
                        }
                    }


                    // Inventory value is quantity times unit cost, rounded to two decimals.
                    renglon.ImporteInventario = decimal.Parse((renglon.Cantidad1 * renglon.Costo).ToString("0.00"));

                    // Sale quantity is the purchase quantity times the conversion factor when the
                    // purchase unit differs from the row unit and a factor is set, e.g. 3 boxes at
                    // 12 gives 36; in every other case it equals Cantidad1.
                    if (renglon.UnidadMedidaCompra != null)
                    {
                        if (renglon.UnidadMedidaCompra.Id != renglon.UnidadMedida1.Id)
                        {
                            if (renglon.NumeroUnidadesVentaPorUnaDeCompra != 0)
                                renglon.CantidadVenta = renglon.Cantidad1 * renglon.NumeroUnidadesVentaPorUnaDeCompra;
                            else
                                renglon.CantidadVenta = renglon.Cantidad1;
                        }
                        else
                        {
                            renglon.CantidadVenta = renglon.Cantidad1;
                        }
                    }
                    else
                    {
                        renglon.CantidadVenta = renglon.Cantidad1;
                    }
                }
            }

            // Picks the follow-up pass: charges applied to selected articles use
            // CalcularCostosPorRenglonSeleccionado, other applied charges and a null cargoExtra
            // use the Art variant, and a cargoExtra that does not apply as a charge runs neither.
            if (cargoExtra != null)
            {
              if (cargoExtra.AplicaComoCargo && cargoExtra.SeleccionarArticulosProrratear)
                this.CalcularCostosPorRenglonSeleccionado(detalle);
              else if (cargoExtra.AplicaComoCargo)
                this.CalcularCostosPorRenglonSeleccionadoArt(detalle);
            }
            else
            {
              this.CalcularCostosPorRenglonSeleccionadoArt(detalle);
            }

            // Writes the recalculated rows back to the voucher and rebinds the grid so the new
            // costs appear.
            ComprobanteActual.Detalle = detalle;
            gridDetalle.FuenteDatos = ComprobanteActual.Detalle;


            // Refreshes the attach-XML icons from the bound Compra: one for its XML, one for
            // whether it has credit-note UUIDs.
            CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
            CambiarImagenAnexarXMLNC(!string.IsNullOrEmpty(((Compra)LayoutRoot_Fuente.DataContext).UUIDsNota));
        }


        /// <summary>
        /// Sums the subtotals of voucher rows whose article is not prorrateable; this is the
        /// denominator for the percent shares in ObtenerPorcentajeProrratearCosto.
        /// </summary>
        private decimal ObtenerSubTotalProrrateableCosto()
        {
            decimal _subTotalNoProrrateable = 0;

            foreach (CompraDetalle _detalle in ComprobanteActual.Detalle)
            {
                if (!_detalle.Articulo.EsProrrateable)
                    _subTotalNoProrrateable += _detalle.Subtotal;
            }

            return _subTotalNoProrrateable;
        }

        /// <summary>
        /// Turns a fraction into an amount of the general pool from ObtenerImporteProrratear; a
        /// fraction of 0 gives 0.
        /// </summary>
        private decimal ObtenerImporteProrratearPorPorcentaje(decimal porcentaje)
        {
            decimal _porcentaje = 0;
            _porcentaje = porcentaje * this.ObtenerImporteProrratear();
            return _porcentaje;
        }

        /*calcula cargo de los articulos seleccionados para cargo*/
        private decimal ObtenerImporteProrratearPorPorcentajeCargoArt(decimal porcentaje)
        {
          // Same as the general version but uses the selected-article pool; it enumerates
          // CargosExtras without a null check, so the list must already exist.
          decimal _porcentaje = 0;
          _porcentaje = porcentaje * ObtenerImporteProrratearCargoArt();
          return _porcentaje;
        }

        /* cargos con tasa 0 */
        private decimal ObtenerImporteProrratearPorPorcentajeTasa0(decimal porcentaje)
        {
          // Fraction of the pool of zero-rate charges; requires a non-null CargosExtras.
          decimal _porcentaje = 0;
          _porcentaje = porcentaje * this.ObtenerImporteProrratearTasa0();
          return _porcentaje;
        }

        /* cargos con tasa distinta de 0 */
        private decimal ObtenerImporteProrratearPorPorcentajeTasa(decimal porcentaje)
        {
          // Fraction of the pool of non-zero-rate charges; requires a non-null CargosExtras.
          decimal _porcentaje = 0;
          _porcentaje = porcentaje * this.ObtenerImporteProrratearTasa();
          return _porcentaje;
        }

        /* Importe de los cargos que tengan tasa distinta de 0 */ 
        private decimal ObtenerImporteProrratearTasa()
        {
          // Sums the Importe of voucher charges that apply as a charge, have a non-zero rate on
          // the voucher line, and have no type or type key 1. Row subtotals are not included.
          decimal _importeCobro = 0;
          foreach (CargoExtraCompra cargo in ComprobanteActual.CargosExtras)
          {

            if (cargo.CargoCompra.AplicaComoCargo && cargo.Tasa != 0)
            {
              if (cargo.CargoCompra.Tipo == null)
                _importeCobro += cargo.Importe;
              else if  (cargo.CargoCompra.Tipo.Clave == 1)
              {
                   
                _importeCobro += cargo.Importe;
              }
            }
          }
          return _importeCobro;
        }
        /* Importe de los cargos que tengan tasa cero */
        private decimal ObtenerImporteProrratearTasa0()
        {
          // Same filter as the non-zero-rate pool but for charges whose voucher line rate is zero.
          decimal _importeCobro = 0;
          foreach (CargoExtraCompra cargo in ComprobanteActual.CargosExtras)
          {

            if (cargo.CargoCompra.AplicaComoCargo && cargo.Tasa == 0)
            {
            if (cargo.CargoCompra.Tipo == null)
              _importeCobro += cargo.Importe;
            else if  (cargo.CargoCompra.Tipo.Clave == 1)
            {
                
              _importeCobro += cargo.Importe;
            }
          }
          }
          return _importeCobro;
        }

        /// <summary>
        /// General pool: subtotals of prorrateable rows, plus applied charges that are not limited
        /// to selected articles and have no type or type key 1, minus every charge that does not
        /// apply as a charge. E.g. rows 500, one applied charge of 100 and one non-applied charge
        /// of 20 give 580.
        /// </summary>
        private decimal ObtenerImporteProrratear()
        {
            decimal _importeCobro = 0;
            foreach (CompraDetalle detalle in ComprobanteActual.Detalle)
            {
                if (detalle.Articulo.EsProrrateable)
                    _importeCobro += detalle.Subtotal;

            }

            // Side effect: creates an empty charge list on the voucher when it has none.
            if (ComprobanteActual.CargosExtras == null)
                ComprobanteActual.CargosExtras = new ListaCargoExtraCompra();

            foreach (CargoExtraCompra cargo in ComprobanteActual.CargosExtras)
            {
                if (cargo.CargoCompra.AplicaComoCargo)
                {

                    if (!cargo.CargoCompra.SeleccionarArticulosProrratear)
                    {
                        if (cargo.CargoCompra.Tipo == null)
                            _importeCobro += cargo.Importe;
                        else if (cargo.CargoCompra.Tipo.Clave == 1)
                        {
                            // Both branches add the same Importe, so a charge in a different
                            // currency from the voucher is not converted here.
                            if (cargo.Moneda.Id != ComprobanteActual.Moneda.Id)
                                
                                _importeCobro += cargo.Importe;
                            else
                                
                                _importeCobro += cargo.Importe;

                        }

                    }

                }
                else
                {
                    // Charges that do not apply as a charge reduce the pool, whatever their type.
                    _importeCobro -= cargo.Importe;
                }
                
            }
            return _importeCobro;
        }



        /// <summary>
        /// Selected-article pool: subtotals of rows marked SeleccionadoParaCargo plus charges that
        /// apply only to selected articles and have no type or type key 1.
        /// </summary>
        private decimal ObtenerImporteProrratearCargoArt()
        {
            decimal _importeCobro = 0;
            foreach (CompraDetalle detalle in ComprobanteActual.Detalle)
            {
                if (detalle.SeleccionadoParaCargo)
                    _importeCobro += detalle.Subtotal;

            }

            foreach (CargoExtraCompra cargo in ComprobanteActual.CargosExtras)
            {
              if (cargo.CargoCompra.AplicaComoCargo && cargo.CargoCompra.SeleccionarArticulosProrratear)
                {
                    if (cargo.CargoCompra.Tipo == null)
                        _importeCobro += cargo.Importe;
                    else if (cargo.CargoCompra.Tipo.Clave == 1)
                    {
                   _importeCobro += cargo.Importe;                         
                    }
                }
            }

            return _importeCobro;
        }

        /// <summary>
        /// Returns the row's fraction of the non-prorrateable subtotal, e.g. 200 over 800 is 0.25;
        /// when that total is zero or negative it returns 0, so no share is added.
        /// </summary>
        private decimal ObtenerPorcentajeProrratearCosto(decimal importe)
        {
            decimal _importeTotal = 0;
            decimal _importeNoProrrateable = this.ObtenerSubTotalProrrateableCosto();

            if (_importeNoProrrateable > 0)
                _importeTotal = importe / _importeNoProrrateable;

            return _importeTotal;
        }

        /// <summary>
        /// Computes exactly the same fraction as ObtenerPorcentajeProrratearCosto.
        /// </summary>
        private decimal ObtenerPorcentajeProrratearCostoTasa0(decimal importe)
        {
            decimal _importeTotal = 0;
            decimal _importeNoProrrateable = this.ObtenerSubTotalProrrateableCosto();

            if (_importeNoProrrateable > 0)
                _importeTotal = importe / _importeNoProrrateable;

            return _importeTotal;
        }



        /// <summary>
        /// Adds IVA to every row's unit price at the series rate and recomputes subtotals, then
        /// lets ProcesarTodosImpuestos rebuild taxes before the grid and subtotals refresh.
        /// </summary>
        private void AgregarIvaDetalle()
        {
            busy_emitir_comprobantes_compras.IsBusy = true;
            decimal _ivaPrecioU = 0;
            string formato;
            foreach (CompraDetalle detalle in ComprobanteActual.Detalle)
            {
                // E.g. price 100 at a 16 rate becomes 116.
                _ivaPrecioU = detalle.PrecioBase * (1 + (_tasaIvaSerie / 100));
                // The rounding format has NumeroDecimalesPrecio decimals, e.g. 4 gives
                // "0.".PadRight(6,'0') = "0.0000"; a setting of 0 falls back to six decimals.
                formato = detalle.NumeroDecimalesPrecio == 0 ? "0.000000" : ("0.".PadRight(detalle.NumeroDecimalesPrecio + 2, '0'));
                detalle.PrecioBase = decimal.Parse(_ivaPrecioU.ToString(formato));
                // The subtotal is recomputed from the rounded price, so any rounding of the price
                // carries into it.
                detalle.Subtotal = decimal.Parse((detalle.Cantidad1 * detalle.PrecioBase).ToString("0.00")); /* Redondeado el subtotal del comprobante */				
            }
            // The refresh runs in the tax callback, so the grid shows the rebuilt taxes; the busy
            // indicator is cleared 500 ms after the callback runs.
            ProcesarTodosImpuestos(0, (s, a) =>
            {
                gridDetalle.FuenteDatos = ComprobanteActual.Detalle;
                CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                CambiarImagenAnexarXMLNC(!string.IsNullOrEmpty(((Compra)LayoutRoot_Fuente.DataContext).UUIDsNota));
                ColocarSubtotales(false);

                Tools.TimerUnaSolaVez(500,(ss,aa)=>
                {
                    busy_emitir_comprobantes_compras.IsBusy = false;
                }
                    );
            });
        }

        /// <summary>
        /// Inverse of AgregarIvaDetalle: takes IVA out of each unit price, e.g. 116 at 16 gives
        /// 100, and records how many decimals the price should keep.
        /// </summary>
        private void EliminarIvaDetalle()
        {
            busy_emitir_comprobantes_compras.IsBusy = true;
            int numeroDecimales = 0;
            foreach (CompraDetalle detalle in ComprobanteActual.Detalle)
            {
                
                    numeroDecimales = ObtenerNumeroDecimales(detalle.PrecioBase);
                    // A price reported with two decimals is kept with four after dividing out the
                    // tax; the stored count also drives the format AgregarIvaDetalle uses later.
                    numeroDecimales = numeroDecimales == 2 ? 4 : numeroDecimales;
                    detalle.NumeroDecimalesPrecio = numeroDecimales;
                    decimal _ivaPrecioU = detalle.PrecioBase / (1 + (_tasaIvaSerie / 100));
                    string formato = detalle.NumeroDecimalesPrecio == 0 ? "0.000000" : ("0.".PadRight(detalle.NumeroDecimalesPrecio + 2, '0'));
                    detalle.PrecioBase = decimal.Parse(_ivaPrecioU.ToString(formato));
                    detalle.Subtotal = decimal.Parse((detalle.Cantidad1 * detalle.PrecioBase).ToString("0.00")); /* Redondeado el subtotal del comprobante */				
                
            }

            ProcesarTodosImpuestos(0, (s, a) =>
            {
                gridDetalle.FuenteDatos = ComprobanteActual.Detalle;
                CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                CambiarImagenAnexarXMLNC(!string.IsNullOrEmpty(((Compra)LayoutRoot_Fuente.DataContext).UUIDsNota));
                ColocarSubtotales(false);

                Tools.TimerUnaSolaVez(500, (ss, aa) =>
                {
                    busy_emitir_comprobantes_compras.IsBusy = false;
                }
                    );
            });
        }

        /// <summary>
        /// Applies a global discount and per-tax cent adjustments described by centavos, an object
        /// array: [0] an array of (enumTipoImpuesto, amount) pairs, [1] the discount percent, [2]
        /// whether the discount is by importe, [3] the general discount amount. The argument is
        /// stored in _centavos even when null; a null argument changes nothing else.
        /// </summary>
        private void AplicarModificacionesCentavosImpuestos(object centavos)
        {
            EventHandler AplicarModificaciones = null;

            _centavos = centavos;

            if (centavos != null)
            {
                int paso = 0;
                decimal pctjdescuento = 0;
                // Empty strings mean the value was not given; an empty [3] clears the general
                // discount amount to 0.
                if (((object[])centavos)[1].ToString() != "")
                    pctjdescuento = decimal.Parse(((object[])centavos)[1].ToString());
                if (((object[])centavos)[2].ToString() != "")
                    ComprobanteActual.DescuentoGlobalPorImporte = bool.Parse(((object[])centavos)[2].ToString());
                if (((object[])centavos)[3].ToString() != "")
                    ComprobanteActual.ImporteDescuentoGen = decimal.Parse(((object[])centavos)[3].ToString());
                else
                    ComprobanteActual.ImporteDescuentoGen = 0;

                // Clears every row's prorated discount first, so a percent of 0 or less leaves no
                // leftover discount from an earlier call.
                AplicarDescuentoGlobal(0);
                if (pctjdescuento > 0)
                    AplicarDescuentoGlobal(pctjdescuento);
                _descontarDecimales = true;

                if (AplicarModificaciones == null)
                {
                    // The cent adjustments are queued as the tax callback, so they are applied on
                    // top of freshly recomputed taxes instead of being overwritten by them.
                    AplicarModificaciones = (s, a) =>
                    {
                        foreach (object[] tipoImpuesto in (object[])((object[])centavos)[0])
                        {
                            enumTipoImpuesto tipo = (enumTipoImpuesto)tipoImpuesto[0];
                            decimal importe = (decimal.Parse(tipoImpuesto[1].ToString()));

                            AplicarCentavosPorTipoImpuesto(tipo, importe);
                        }

                        ColocarSubtotales(true, (ss, aa) => { });
                    };
                }

                ProcesarTodosImpuestos(paso, AplicarModificaciones);
            }
        }


        /// <summary>
        /// Stores the percent on the voucher and gives each row its share of the discount rounded
        /// to two decimals, e.g. subtotal 250 at 10 gives 25.00; a percent of 0 clears every row.
        /// </summary>
        private void AplicarDescuentoGlobal(decimal pctjdescuento)
        {
            ComprobanteActual.DescuentoGlobalProrrateado = pctjdescuento; //Sera el porcentaje aplicado de descuento global.
            foreach (CompraDetalle _detalle in ComprobanteActual.Detalle)
            {
                if (pctjdescuento.Equals(0))
                    _detalle.DescuentoGlobalProrrateado = 0;
                else
                    _detalle.DescuentoGlobalProrrateado = decimal.Parse((_detalle.Subtotal * (pctjdescuento / 100)).ToString("0.00"));
            }
        }

        /// <summary>
        ///  Aplica los centavos por tipo de impuesto, modificando el valor de los impuestos y totales
        /// </summary>
        private void AplicarCentavosPorTipoImpuesto(enumTipoImpuesto tipo, decimal importe)
        {
            // Walks the rows of the Compra bound to LayoutRoot_Fuente and adds importe only to the
            // first tax line whose code matches the type, then returns. The whole cent adjustment
            // lands on one line. Traslado IVA ("G") changes only the tax; IEPS and local traslado
            // also raise the row total; the two retentions lower it. Other types change nothing.
            foreach (CompraDetalle _renglon in ((Compra)LayoutRoot_Fuente.DataContext).Detalle)
            {

                foreach (CompraImpuesto _impuesto in _renglon.Impuestos)
                {
                    if (tipo.Equals(enumTipoImpuesto.IVATrasladado) && (_impuesto.Tipo.Equals("G")))
                    {
                        _impuesto.Importe += importe;
                        return;
                    }

                    if (tipo.Equals(enumTipoImpuesto.IEPS) && (_impuesto.Tipo.Equals("IT")))
                    {
                        _impuesto.Importe += importe;
                        _renglon.Total += importe;
                        return;
                    }

                    if (tipo.Equals(enumTipoImpuesto.ISRRetenido) && (_impuesto.Tipo.Equals("ISR")))
                    {
                        _impuesto.Importe += importe;
                        _renglon.Total -= importe;
                        return;
                    }

                    if (tipo.Equals(enumTipoImpuesto.IVARetenido) && (_impuesto.Tipo.Equals("IVA")))
                    {
                        _impuesto.Importe += importe;
                        _renglon.Total -= importe;
                        return;
                    }
                    if (tipo.Equals(enumTipoImpuesto.ImpuestoLocalTrasladado) && _impuesto.Tipo.Equals("ILT"))
                    {
                        _impuesto.Importe += importe;
                        _renglon.Total += importe;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Calculando los totales de impuestos y contabilidad
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.TotalesComprobante CalcularTotalesComprobante()
        {
            // Accumulates base and amount per tax code over all rows; rows with no tax list are
            // skipped.
            SuperADMINISTRADOR.UI.Core.TotalesComprobante _totalesComprobante = new SuperADMINISTRADOR.UI.Core.TotalesComprobante();
            decimal _sumaIva = 0;
            // With a global discount, each base and amount is divided by (1 - percent/100) and
            // rounded to two decimals to report pre-discount figures, e.g. a base of 90 with 10
            // gives 100.00.
            decimal _descuentoGlobal = this.ComprobanteActual.DescuentoGlobalProrrateado;
            foreach (CompraDetalle _detalle in ComprobanteActual.Detalle)
            {


                if (_detalle.Impuestos != null)
                {
                    foreach (CompraImpuesto _imp in _detalle.Impuestos)
                    {
                        if (_imp.Tipo.Equals("G"))
                        {
                            _totalesComprobante.BaseIvaGrabado += (_descuentoGlobal > 0) ? decimal.Parse((_imp.Base / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Base;
                            _totalesComprobante.TotalIvaGrabado += (_descuentoGlobal > 0) ? decimal.Parse((_imp.Importe / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Importe;
                            // The reported rate is the rate of the last matching tax line seen.
                            _totalesComprobante.PorcentajeIvaGrabado = _imp.Tasa;
                            _sumaIva += _totalesComprobante.BaseIvaGrabado + _totalesComprobante.TotalIvaGrabado;
                        }
                        // Zero-rate ("T") and exempt ("E") bases use the row subtotal directly and
                        // are not grossed up by the global discount.
                        if (_imp.Tipo.Equals("T")) _totalesComprobante.BaseIvaTasaCero += _detalle.Subtotal;
                        if (_imp.Tipo.Equals("E")) _totalesComprobante.BaseIvaExento += _detalle.Subtotal;
                        if (_imp.Tipo.Equals("ILT"))
                        {
                            _totalesComprobante.BaseImpuestoLocalTrasladado += (_descuentoGlobal > 0) ? decimal.Parse((_imp.Base / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Base;
                            _totalesComprobante.TotalImpuestoLocalTrasladado += (_descuentoGlobal > 0) ? decimal.Parse((_imp.Importe / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Importe;
                            _totalesComprobante.PorcentajeImpuestoLocalTrasladado = _imp.Tasa;
                            _sumaIva += _totalesComprobante.BaseImpuestoLocalTrasladado + _totalesComprobante.TotalImpuestoLocalTrasladado;
                        }
                        if (_imp.Tipo.Equals("IT"))
                        {
                            _totalesComprobante.BaseIEPS += ((_descuentoGlobal > 0) ? decimal.Parse((_imp.Base / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Base);
                            _totalesComprobante.TotalIEPSGrabado += ((_descuentoGlobal > 0) ? decimal.Parse((_imp.Importe / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Importe);
                            _totalesComprobante.PorcentajeIEPS = _imp.Tasa;
                            _sumaIva += _totalesComprobante.BaseIEPS + _totalesComprobante.TotalIEPSGrabado;
                        }
                        if (_imp.Tipo.Equals("ISR"))
                        {
                            _totalesComprobante.BaseISRRetenido += ((_descuentoGlobal > 0) ? decimal.Parse((_imp.Base / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Base);
                            _totalesComprobante.TotalISRRetenido += ((_descuentoGlobal > 0) ? decimal.Parse((_imp.Importe / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Importe);
                            _totalesComprobante.PorcentajeISRRetenido = _imp.Tasa;
                            _sumaIva += _totalesComprobante.BaseISRRetenido + _totalesComprobante.TotalISRRetenido;
                        }
                        if (_imp.Tipo.Equals("IVA"))
                        {
                            _totalesComprobante.BaseIVARetenido += ((_descuentoGlobal > 0) ? decimal.Parse((_imp.Base / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Base);
                            _totalesComprobante.TotalIVARetenido += ((_descuentoGlobal > 0) ? decimal.Parse((_imp.Importe / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : _imp.Importe);
                            _totalesComprobante.PorcentajeIVARetenido = _imp.Tasa;
                            _sumaIva += _totalesComprobante.BaseIVARetenido + _totalesComprobante.TotalIVARetenido;
                        }
                    }
                }
            }

            // The voucher total is grossed up by the same global-discount factor and rounded to
            // two decimals.
            _totalesComprobante.TotalComprobante = _descuentoGlobal > 0 ? decimal.Parse((this.ComprobanteActual.Total / (1 - (_descuentoGlobal / 100))).ToString("0.00")) : this.ComprobanteActual.Total;
            return _totalesComprobante;
        }
    }
}
