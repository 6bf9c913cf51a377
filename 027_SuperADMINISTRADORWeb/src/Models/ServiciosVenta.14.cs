/*
 * Turns rows posted as nested arrays into the VentaDetalle list of a Venta. Each row is an array
 * whose values sit at fixed positions, and index 0 holds the Id of an existing detail to update in
 * place. For every row the method fills prices, quantities, units, customs, lot and series data,
 * and builds the printable Descripcion by appending labelled text. Taxes, customs entries and lots
 * are handed to sibling methods of this partial class. After all rows are read, a final pass drops
 * persisted details that no row matched, so the loop must finish before that pass runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, long>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Venta, long>
    {        
        /// <summary>
        /// Obtiene la venta detalle por array.
        /// </summary>
        ///  <param name="detalle">The detalle.</param>
        ///  <param name="venta">The venta.</param>
        private void ObtenerVentaDetallePorArray(System.Array detalle, SuperADMINISTRADOR.Core.Venta venta)
        {
            // Services are looked up by object name from the Spring registry on every call, and
            // each cast throws if the registered object is of another type. The unit service
            // supplies abbreviations and the purchase service is told about identified articles.
            // The database service answers the per-article customs query, and the global
            // configuration service is read only on the grouped pedimento path.
            Spring.Context.IApplicationContext contextoSpringNet = Spring.Context.Support.ContextRegistry.GetContext();
            var wsUnidadMedida = ((ServiciosUnidadMedida)contextoSpringNet.GetObject("ServiciosUnidadMedida"));
            var wsCompra = ((SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCompra)contextoSpringNet.GetObject("ServiciosCompra"));
            var wsBaseDatos = ((VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contextoSpringNet.GetObject("ServiciosBaseDatos"));
            var wsConfiguracionGlobal = ((SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal)contextoSpringNet.GetObject("ServiciosConfiguracionGlobal"));

            // Creating an empty list lets the Id lookup and the Add below work on a new sale. An
            // existing list is reused so its entries can be matched and later pruned.
            if (venta.Detalle == null)
                venta.Detalle = new List<SuperADMINISTRADOR.Core.VentaDetalle>();

            // Despite its name, this list collects the Ids of existing details that some row
            // matched. The pass after the loop keeps those and deletes the other persisted
            // entries.
            var articulosARemover = new ArrayList();
            var x = 0;

            // Each element of the outer array must itself be an Array, or the foreach cast throws.
            // The same row object is read by index throughout, and one entry (index 40) is written
            // back into it.
            foreach (Array i in detalle)
            {
                x++;
                var detalleVenta = new SuperADMINISTRADOR.Core.VentaDetalle();
                // The scratch variables are reset for each row, so a failed TryParse leaves zero
                // or the minimum date rather than a value carried over from the previous row.
                var tempLong = 0L;
                var tempInt = 0;
                var tempDecimal = 0.0m;
                var tempDateTime = DateTime.MinValue;
                var tempBoolean = false;

                var isVentaDetallePreexistente = false;
                // Index 0 must be non-null. A positive Id is searched for among the current
                // details. An unparsable or non-positive Id, or one that is not found, yields a
                // fresh VentaDetalle that is appended at the end of the loop.
                long.TryParse(i.GetValue(0).ToString(), out tempLong);
                if (tempLong > 0L)
                {
                    // When a match is found, every assignment below overwrites fields of that
                    // persisted object. Fields whose row value is empty or unparsable keep their
                    // stored value.
                    detalleVenta = venta.Detalle.Where(d => d.Id == tempLong).ToList().FirstOrDefault();

                    if (detalleVenta == null)
                    {
                        detalleVenta = new SuperADMINISTRADOR.Core.VentaDetalle();
                    }
                    else
                        isVentaDetallePreexistente = true;
                }

                // Rows longer than 34 entries carry the print flag at index 34 and the IEPS type
                // at index 35. Empty text at 34 counts as false, and bool.Parse accepts True or
                // False in any letter case but throws on other text, since no try surrounds it.
                // Shorter rows reset both fields.
                if (i.Length > 34)
                {
                    detalleVenta.NoImprimirEnFactura = bool.Parse(i.GetValue(34).ToString() == "" ? "False" : i.GetValue(34).ToString());
                    detalleVenta.TipoIeps = i.GetValue(35).ToString();
                }
                else
                {
                    detalleVenta.NoImprimirEnFactura = false;
                    detalleVenta.TipoIeps = "";
                }
                // The three subtotal blocks read indexes 41, 42 and 43 only when the row is long
                // enough. Empty text leaves the current value alone. Text that Convert.ToDecimal
                // cannot read drops into the catch, which sets that field to zero.
                try
                {
                    if (i.Length >= 42)
                    {
                        if (i.GetValue(41).ToString() != "")
                        {
                            detalleVenta.SubTotalQueGravaIva = Convert.ToDecimal(i.GetValue(41));
                        }
                    }
                }
                catch
                {
                    detalleVenta.SubTotalQueGravaIva = 0.0M;
                }
                try
                {
                    if (i.Length >= 43)
                    {
                        if (i.GetValue(42).ToString() != "")
                        {
                            detalleVenta.SubTotalIeps = Convert.ToDecimal(i.GetValue(42));
                        }
                    }
                }
                catch
                {
                    detalleVenta.SubTotalIeps = 0.0M;
                }
                try
                {
                    if (i.Length >= 44)
                    {
                        if (i.GetValue(43).ToString() != "")
                        {
                            detalleVenta.SubTotalCompleto = Convert.ToDecimal(i.GetValue(43));
                        }
                    }
                }
                catch
                {
                    detalleVenta.SubTotalCompleto = 0.0M;
                }

                // Index 42 is read a second time here, now as a whole count of price decimals.
                // Convert.ToInt16 handles values from -32768 to 32767. Anything it rejects sets
                // the decimals to zero through the catch.
                try
                {
                    if (i.Length >= 43)
                    {
                        if (i.GetValue(42).ToString() != "")
                        {
                            detalleVenta.NumeroDecimalesPrecio = (int)Convert.ToInt16(i.GetValue(42));
                        }
                    }
                }
                catch
                {
                    detalleVenta.NumeroDecimalesPrecio = 0;
                }

                // A null at index 1 becomes an empty customs office name instead of throwing on
                // ToString.
                detalleVenta.Aduana = (i.GetValue(1) == null ? "" : i.GetValue(1).ToString());

                // Many optional fields from here on share one pattern: the row must reach the
                // index, and the value must be non-null and non-empty before it is parsed and
                // assigned. Absent data therefore keeps the current field value.
                if (i.Length >= 54)
                {
                    if (i.GetValue(53) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(53).ToString()))
                        {
                            detalleVenta.AgenciaAduanal = i.GetValue(53).ToString();
                        }
                    }
                }

                // decimal.Parse uses the current culture and sits outside any try, so unreadable
                // text at index 54 throws out of the whole method.
                if (i.Length >= 55)
                {
                    if (i.GetValue(54) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(54).ToString()))
                        {
                            detalleVenta.CostoIdentificado = decimal.Parse(i.GetValue(54).ToString());
                        }
                    }
                }
                if (i.Length >= 56)
                {
                    if (i.GetValue(55) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(55).ToString()))
                        {
                            detalleVenta.IdCompraDetalleArticuloIdentificado = long.Parse(i.GetValue(55).ToString());
                        }
                    }

                    // Whenever the identified purchase line Id is positive, from index 55 or
                    // already stored on a matched detail, the purchase service is updated
                    // immediately, while the rows are still being read. The second argument is
                    // true when the sale has no FechaCancelacion and false when it has one.
                    if (detalleVenta.IdCompraDetalleArticuloIdentificado > 0)
                    {
                        wsCompra.ActualizarCompraArticuloIdentificado(detalleVenta.IdCompraDetalleArticuloIdentificado, (venta.FechaCancelacion == null ? true : false));
                    }
                }

                // The detail inherits the sale's currency and exchange rate. A nonzero currency Id
                // at index 18 replaces this currency further down.
                if (venta.Moneda != null)
                {
                    detalleVenta.Moneda = new Moneda(venta.Moneda.Id);
                }
                detalleVenta.TipoCambio = venta.TipoCambio;

                // Index 2 is parsed with the current culture. When parsing fails, AduanaFecha
                // stays as it was.
                tempBoolean = DateTime.TryParse(i.GetValue(2).ToString(), out tempDateTime);
                if (tempBoolean)
                {
                    detalleVenta.AduanaFecha = tempDateTime;
                }

                detalleVenta.AduanaPedimento = i.GetValue(3) != null ? i.GetValue(3).ToString() : "";

                // Only a nonzero article Id at index 4 builds a new ArticuloDTO. It takes the key
                // from index 7, the long name from 11, and the short name from 32 when the row is
                // long enough. Otherwise Articulo keeps its current value. Later steps set flags
                // on Articulo and query by its Id, and they rely on it being present.
                tempBoolean = long.TryParse(i.GetValue(4).ToString(), out tempLong);
                if (tempBoolean && !tempLong.Equals(0L))
                {
                    detalleVenta.Articulo = new ArticuloDTO
                    {
                        Id = tempLong,
                        Clave = i.GetValue(7).ToString(),
                        NombreCorto = (i.Length > 32 ? i.GetValue(32).ToString() : ""),
                        Nombre = i.GetValue(11).ToString()
                    };
                }

                // The quantities at indexes 5 and 6 are the amounts in the first and second unit.
                // Unreadable text leaves the previous amount.
                tempBoolean = decimal.TryParse(i.GetValue(5).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.Cantidad1 = tempDecimal;
                }

                tempBoolean = decimal.TryParse(i.GetValue(6).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.Cantidad2 = tempDecimal;
                }

                // The barcode is the same value as the article key at index 7, upper-cased.
                detalleVenta.CodigoBarra = i.GetValue(7).ToString().ToUpper();

                tempBoolean = decimal.TryParse(i.GetValue(8).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.CostoVenta = tempDecimal;
                }

                // Inventory account and source document are replaced only by a nonzero Id. Zero or
                // unreadable input keeps the current reference.
                tempBoolean = int.TryParse(i.GetValue(9).ToString(), out tempInt);
                if (tempBoolean && !tempInt.Equals(0))
                {
                    detalleVenta.CuentaInventario = new CuentaInventarioDTO()
                    {
                        Id = tempInt
                    };
                }

                detalleVenta.CuentaPredial = (i.GetValue(10) != null ? i.GetValue(10).ToString() : "");

                tempBoolean = decimal.TryParse(i.GetValue(12).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.DescuentoGlobalProrrateado = tempDecimal;
                }

                tempBoolean = decimal.TryParse(i.GetValue(13).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.DescuentoUnidadMedida1 = tempDecimal;
                }

                tempBoolean = decimal.TryParse(i.GetValue(14).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.DescuentoUnidadMedida2 = tempDecimal;
                }

                tempBoolean = decimal.TryParse(i.GetValue(15).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.DescuentoUnidadMedidaTotal = tempDecimal;
                }

                tempBoolean = long.TryParse(i.GetValue(16).ToString(), out tempLong);
                if (tempBoolean && !tempLong.Equals(0L))
                {
                    detalleVenta.DocumentoFuente = new VentaDTO()
                    {
                        Id = tempLong
                    };
                }

                tempBoolean = int.TryParse(i.GetValue(17).ToString(), out tempInt);

                // A nonzero integer at index 18 overrides the currency copied from the sale.
                tempBoolean = int.TryParse(i.GetValue(18).ToString(), out tempInt);
                if (tempBoolean && !tempInt.Equals(0))
                {
                    detalleVenta.Moneda = new Moneda { Id = tempInt };
                }

                // The client's purchase order, its date and the line number follow the same
                // keep-on-failure rule for the parsed values. A null order text becomes empty.
                detalleVenta.OrdenCompraCliente = i.GetValue(19) != null ? i.GetValue(19).ToString() : "";

                tempBoolean = DateTime.TryParse(i.GetValue(20).ToString(), out tempDateTime);
                if (tempBoolean)
                {
                    detalleVenta.OrdenCompraFecha = tempDateTime;
                }

                tempBoolean = int.TryParse(i.GetValue(21).ToString(), out tempInt);
                if (tempBoolean)
                {
                    detalleVenta.Partida = tempInt;
                }

                // The free-text series at index 22 is stored now and appended to the description
                // later, after the order lines.
                detalleVenta.Series = i.GetValue(22) != null ? i.GetValue(22).ToString() : "";

                // The placeholders _mas_ and _ampersam_ in the incoming name at index 11 are
                // turned back into '+' and '&'. Every later step appends to this rebuilt text, so
                // this assignment must come before them.
                detalleVenta.Descripcion = i.GetValue(11).ToString().Replace("_mas_", "+").Replace("_ampersam_", "&");

                // The second-unit quantity is printed only when index 6 is a whole number above
                // zero and index 27 holds a unit Id above zero. Both are re-parsed with int.Parse,
                // so a non-integer at index 27 throws. Example: quantity 3 with a unit abbreviated
                // KG appends five spaces and then '3 KG', unless '3 KG' is already in the text. A
                // quantity such as 2.5 fails int.TryParse and adds nothing.
                tempBoolean = int.TryParse(i.GetValue(6).ToString(), out tempInt);
                if (tempBoolean)
                {
                    if (int.Parse(i.GetValue(27).ToString()) > 0)
                    {
                        if (int.Parse(i.GetValue(6).ToString()) > 0)
                        {
                            // The unit service is called once for each row that passes both
                            // checks, to fetch the abbreviation.
                            var unidadMedida = wsUnidadMedida.ObtenerUnidadMedidaDTO(int.Parse(i.GetValue(27).ToString()));

                            if (detalleVenta.Descripcion.IndexOf(i.GetValue(6) + " " + unidadMedida.Abreviacion) == -1)
                                detalleVenta.Descripcion = detalleVenta.Descripcion + "     " + i.GetValue(6) + " " + unidadMedida.Abreviacion;
                        }
                    }
                }

                // Index 45 carries the serial and pedimento list, and empty text or the literal []
                // is skipped. The list is parsed only when the detail has no series yet, so a
                // matched detail that already has series keeps them and ignores this row's list.
                if (i.Length >= 45)
                {
                    if (i.GetValue(45) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(45).ToString()))
                        {
                            if (i.GetValue(45).ToString() != "[]")
                            {
                                if (detalleVenta.SeriePedimento == null)
                                {
                                    detalleVenta.SeriePedimento = new List<SuperADMINISTRADOR.Core.VentaDetalleSeriePedimento>();
                                }

                                if (detalleVenta.SeriePedimento.Count == 0)
                                {
                                    // Each parsed series row holds the serial at 0, the pedimento
                                    // number at 1, its date at 2 and the customs office at 3.
                                    // Index 4 is the identified-article Id, and index 5 serves
                                    // both as the outgoing quantity and as the series Id.
                                    var detalleSeries = VelleLio.Base.JScript.ConvertirEnArreglo(i.GetValue(45).ToString());

                                    #region detalleSeries
                                    var listaSerieAComparar = new ListaVentaDetalleSeriePedimento();
                                    bool esPrimeraSerie = true;

                                    foreach (Array j in detalleSeries)
                                    {
                                        VentaDetalleSeriePedimento serie = new VentaDetalleSeriePedimento();
                                        serie.Serie = j.GetValue(0).ToString();


                                        // These strings use a backslash followed by n (two literal
                                        // characters), not a newline. For serials A1 and B2 on a
                                        // description holding neither, the text gains two
                                        // backslash-n pairs with 'Serie(s): A1', then ', B2'. The
                                        // presence check ignores the backslash prefix, so a listed
                                        // serial is not appended twice.
                                        var serieSalidaInicial = (esPrimeraSerie ? "Serie(s): " : ", ") + serie.Serie;
                                        var serieSalidaInicialConEnter = (esPrimeraSerie ? "\\n\\nSerie(s): " : ", ") + serie.Serie;

                                        if (detalleVenta.Descripcion.IndexOf(serieSalidaInicial) == -1)
                                        {
                                            detalleVenta.Descripcion += serieSalidaInicialConEnter;
                                        }

                                        // SeriesAsignadas gets the header only for the first
                                        // serial, and only if that serial is not listed yet. Later
                                        // serials are always appended with a comma, with no
                                        // presence check.
                                        if (esPrimeraSerie)
                                        {
                                            if (detalleVenta.SeriesAsignadas.IndexOf("Serie(s): " + serie.Serie) == -1)
                                                detalleVenta.SeriesAsignadas = detalleVenta.SeriesAsignadas + "\\n\\nSerie(s): " + serie.Serie;
                                        }
                                        else
                                        {
                                            detalleVenta.SeriesAsignadas = detalleVenta.SeriesAsignadas + ", " + serie.Serie;
                                        }

                                        esPrimeraSerie = false;
                                        // Pedimento data is copied only when the serial has a
                                        // pedimento number. Serials without one keep only their
                                        // serial, article Id and Id.
                                        if (!string.IsNullOrEmpty(j.GetValue(1).ToString()))
                                        {
                                            serie.NumeroPedimento = j.GetValue(1).ToString();
                                            serie.Aduana = j.GetValue(3).ToString();
                                            // Convert.ToDateTime throws on an unreadable date. No
                                            // try surrounds this block, so the error leaves the
                                            // method.
                                            serie.FechaPedimento = Convert.ToDateTime(j.GetValue(2).ToString());

                                            if (j != null && j.GetValue(5) != null)
                                            {
                                                serie.CantidadSalidaPedimento = j.GetValue(5).ToString();
                                            }
                                        }

                                        // Convert.ToInt64 on indexes 4 and 5 requires numeric text
                                        // in every series row.
                                        serie.IdArticuloIdentificado = Convert.ToInt64(j.GetValue(4).ToString());
                                        serie.Detalle = detalleVenta;
                                        serie.Id = Convert.ToInt64(j.GetValue(5).ToString());
                                        listaSerieAComparar.Add(serie);
                                    }

                                    // The collected list replaces the detail's series only when at
                                    // least one serial was read.
                                    if (listaSerieAComparar.Count > 0)
                                    {
                                        detalleVenta.SeriePedimento = listaSerieAComparar;
                                    }
                                    #endregion detalleSeries
                                }
                            }
                        }
                    }

                    // The base price before VAT at index 46 is read inside the same length check
                    // as index 45.
                    if (i.GetValue(46) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(46).ToString()))
                        {
                            detalleVenta.PrecioBaseantesIva = decimal.Parse(i.GetValue(46).ToString());
                        }
                    }
                }

                // The service-order reference at index 83 is appended as a backslash-n labelled
                // line. Its try has an empty catch that swallows any failure, including an index
                // past the end of the row, and the description stays as it was.
                try
                {
                    if (i.Length >= 83)
                    {
                        if (i.GetValue(83) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(83).ToString()))
                            {
                                detalleVenta.OrdenDeServicioDetalle = i.GetValue(83).ToString();

                                if (!string.IsNullOrEmpty(detalleVenta.OrdenDeServicioDetalle))
                                {
                                    detalleVenta.Descripcion = detalleVenta.Descripcion + "\\nOrden de Servicio: " + detalleVenta.OrdenDeServicioDetalle;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                // Index 82 is stored here as the purchase-order reference and printed unless it is
                // "0". The same index is read again further down as a ConsignadoA Id.
                try
                {
                    if (i.Length >= 82)
                    {
                        if (i.GetValue(82) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(82).ToString()))
                            {
                                detalleVenta.OrdenDeCompraDetalle = i.GetValue(82).ToString();

                                if (!string.IsNullOrEmpty(detalleVenta.OrdenDeCompraDetalle))
                                {
                                    if (detalleVenta.OrdenDeCompraDetalle != "0")
                                    {
                                        detalleVenta.Descripcion = detalleVenta.Descripcion + "\\nOrden de Compra: " + detalleVenta.OrdenDeCompraDetalle;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
                // The free-text series from index 22 is appended after the order lines, with no
                // space after the colon.
                if (!string.IsNullOrEmpty(detalleVenta.Series))
                {
                    detalleVenta.Descripcion = detalleVenta.Descripcion + "\\nSerie(s):" + detalleVenta.Series;
                }

                // The company and branch setting DiversosVentasNoInfoAduana is fetched again for
                // every row, inside the current transaction. When the call returns null, customs
                // text is printed. Otherwise its text must parse as a boolean, and True suppresses
                // the pedimento and date lines below.
                var diversoInformacionAduana = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasNoInfoAduana", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                var esNoInformacionAduana = true;
                if (diversoInformacionAduana != null)
                {
                    esNoInformacionAduana = !bool.Parse(diversoInformacionAduana.ToString());
                }

                if (esNoInformacionAduana)
                {
                    // Each line is added only if its search text is not found in the description.
                    // The date is formatted as day/month/four-digit year.
                    if (!string.IsNullOrEmpty(detalleVenta.AduanaPedimento))
                    {
                        if (detalleVenta.Descripcion.IndexOf("\nPedimento: " + detalleVenta.AduanaPedimento) == -1)
                            detalleVenta.Descripcion = detalleVenta.Descripcion + "\\nPedimento: " + detalleVenta.AduanaPedimento;
                    }

                    if (detalleVenta.AduanaFecha != null)
                    {
                        if (detalleVenta.Descripcion.IndexOf("\nFecha: " + Convert.ToDateTime(detalleVenta.AduanaFecha).ToString("dd/MM/yyyy")) == -1)
                            detalleVenta.Descripcion = detalleVenta.Descripcion + "\\nFecha: " + Convert.ToDateTime(detalleVenta.AduanaFecha).ToString("dd/MM/yyyy");
                    }
                }

                // The property-tax account from index 10 is appended without a presence check.
                if (!string.IsNullOrEmpty(detalleVenta.CuentaPredial))
                {
                    detalleVenta.Descripcion = detalleVenta.Descripcion + "\\nCuenta Predial: " + detalleVenta.CuentaPredial;
                }

                // SubTotalAntesIva copies Subtotal after index 23 is applied. When index 23 is
                // unreadable, it copies the detail's earlier subtotal.
                tempBoolean = decimal.TryParse(i.GetValue(23).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.Subtotal = tempDecimal;
                }
                var valorPartida = detalleVenta.Partida.ToString();
                var valorCantidad = detalleVenta.Cantidad1.ToString();
                detalleVenta.SubTotalAntesIva = detalleVenta.Subtotal;
                // Row type, total, both unit Ids and the base price follow the parse rules above.
                // Unit Ids of zero leave the current units in place.
                detalleVenta.TipoRenglon = (i.GetValue(24) != null ? i.GetValue(24).ToString() : "");

                tempBoolean = decimal.TryParse(i.GetValue(25).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.Total = tempDecimal;
                }

                tempBoolean = int.TryParse(i.GetValue(26).ToString(), out tempInt);
                if (tempBoolean && !tempInt.Equals(0))
                {
                    detalleVenta.UnidadMedida1 = new UnidadMedida()
                    {
                        Id = tempInt
                    };
                }

                tempBoolean = int.TryParse(i.GetValue(27).ToString(), out tempInt);
                if (tempBoolean && !tempInt.Equals(0))
                {
                    detalleVenta.UnidadMedida2 = new UnidadMedida()
                    {
                        Id = tempInt
                    };
                }

                tempBoolean = decimal.TryParse(i.GetValue(28).ToString(), out tempDecimal);
                if (tempBoolean)
                {
                    detalleVenta.PrecioBase = tempDecimal;
                }

                // Index 29 holds the taxes. They are parsed now but applied only at the end
                // through ObtenerVentaImpuestoPorArray, once esRegistrado is known.
                var arregloImpuestos = VelleLio.Base.JScript.ConvertirEnArreglo(i.GetValue(29).ToString());

                bool esRegistrado = false;

                // A non-empty value at index 40 marks a special price. The row entry itself is
                // overwritten with true, which changes the caller's array, and esRegistrado is
                // passed on to the tax step.
                if (i.Length >= 40)
                {
                    /**OBTENER EL SI ES PRECIO ESPECIAL O NO**/
                    if (i.GetValue(40).ToString() != "")
                    {
                        i.SetValue(true, 40);
                        esRegistrado = true;
                    }
                    /**OBTENER EL SI ES PRECIO ESPECIAL O NO**/
                    try
                    {
                        if (i.GetValue(48).ToString() != "")
                        {
                            detalleVenta.OtrasConversiones = i.GetValue(48).ToString();
                        }
                        if (i.GetValue(49).ToString() != "")
                        {
                            detalleVenta.PrecioBaseAntesDescuento = decimal.Parse(i.GetValue(49).ToString());
                        }
                        if (i.GetValue(50).ToString() != "")
                        {
                            detalleVenta.DescuentoUnidadMedidaTotal = decimal.Parse(i.GetValue(50).ToString());
                        }
                        if (i.GetValue(51).ToString() != "")
                        {
                            detalleVenta.Articulo.EsAnticipo = bool.Parse(i.GetValue(51).ToString());
                        }
                        if (i.GetValue(52).ToString() != "")
                        {
                            detalleVenta.NumeroOrdenTicketExtra = i.GetValue(52).ToString();
                        }
                    }
                    catch
                    {

                    }
                }

                // Indexes 56 through 71 are read outside any try. A failing bool.Parse,
                // decimal.Parse, int.Parse, long.Parse or Convert.ToInt64, or a null passed to
                // ToString, throws out of the method. By then earlier rows have already been added
                // to or updated in venta.Detalle.
                if (i.Length >= 57)
                {
                    if (i.GetValue(56) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(56).ToString()))
                        {
                            // This flag is set on the current Articulo, so index 4 must have
                            // produced one for this row or a stored detail must already have one.
                            detalleVenta.Articulo.EsRetencionDevolucionGobierno = bool.Parse(i.GetValue(56).ToString());
                        }
                    }
                }
                if (i.Length >= 58)
                {
                    if (i.GetValue(57) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(57).ToString()))
                        {
                            detalleVenta.Lotes = i.GetValue(57).ToString();
                        }
                    }
                }
                if (i.Length >= 59)
                {
                    if (i.GetValue(58) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(58).ToString()))
                        {
                            detalleVenta.PorcentajeDescuentoPrometio = Decimal.Parse(i.GetValue(58).ToString());
                        }
                    }
                }
                if (i.Length >= 60)
                {
                    if (i.GetValue(59) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(59).ToString()))
                        {
                            detalleVenta.Medidas = i.GetValue(59).ToString();
                        }
                    }
                }
                if (i.Length >= 61)
                {
                    if (i.GetValue(60) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(60).ToString()))
                        {
                            detalleVenta.PrecioBaseConDescuentoIncluido = decimal.Parse(i.GetValue(60).ToString());
                        }
                    }
                }
                // A row long enough to include index 61 must also carry indexes 62 and 63, which
                // are read without their own length check. Together they hold the document type
                // Id, series and folio of the purchase request.
                if (i.Length >= 62)
                {
                    if (i.GetValue(61) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(61).ToString()))
                        {
                            detalleVenta.IdTipoComprobanteSolicitudCompra = int.Parse(i.GetValue(61).ToString());
                        }
                        detalleVenta.SerieSolicitudCompra = i.GetValue(62).ToString();
                        if (!string.IsNullOrEmpty(i.GetValue(63).ToString()))
                        {
                            detalleVenta.FolioSolicitudCompra = long.Parse(i.GetValue(63).ToString());
                        }

                    }



                }

                // The authorizing user's name is stored whenever index 64 is non-null. The before
                // and after prices at 65 and 66 are read only when that name is non-empty. Indexes
                // 98 and 99 can overwrite those prices later.
                if (i.Length >= 64)
                {
                    if (i.GetValue(64) != null)
                    {
                        detalleVenta.NombreUsuarioAutorizaCosto = i.GetValue(64).ToString();
                        if (!string.IsNullOrEmpty(detalleVenta.NombreUsuarioAutorizaCosto))
                        {
                            detalleVenta.PrecioAntesAutorizacionCosto = decimal.Parse(i.GetValue(65).ToString());
                            detalleVenta.PrecioDespuesAutorizacionCosto = decimal.Parse(i.GetValue(66).ToString());
                        }
                    }
                }

                if (i.Length >= 67)
                {
                    if (i.GetValue(67) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(67).ToString()))
                        {
                            detalleVenta.SolicitarSeries = bool.Parse(i.GetValue(67).ToString());
                        }
                    }
                }

                if (i.Length >= 68)
                {
                    if (i.GetValue(68) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(68).ToString()))
                        {
                            detalleVenta.PedimentosExistencia = (i.GetValue(68).ToString());
                        }
                    }
                }

                if (i.Length >= 69)
                {
                    if (i.GetValue(69) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(69).ToString()))
                        {
                            detalleVenta.SolicitarInformacionAduaneraAlGrabar = bool.Parse(i.GetValue(69).ToString());
                        }
                    }
                }

                // A positive Id at index 70 links the budget assignment line. Zero or a negative
                // Id clears the link to null.
                if (i.Length >= 70)
                {
                    if (i.GetValue(70) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(70).ToString()))
                        {
                            var idAsignacionPresDetalle = Convert.ToInt64(i.GetValue(70).ToString());
                            detalleVenta.AsignacionPresupuestoProyectoDetalle = (idAsignacionPresDetalle > 0) ? new AsignacionPresupuestoProyectoDetalle() { Id = idAsignacionPresDetalle } : null;
                        }
                    }
                }

                if (i.Length >= 71)
                {
                    if (i.GetValue(71) != null)
                    {
                        if (!string.IsNullOrEmpty(i.GetValue(71).ToString()))
                        {
                            detalleVenta.CostoMostrar = decimal.Parse(i.GetValue(71).ToString());
                        }
                    }
                }

                // Lots at index 72 are built by LlenadodeListaLotesdeInventario with a null second
                // argument. This field, and each field read later up to index 112, sits in its own
                // try with an empty catch, so a failure leaves only that field unchanged.
                try
                {
                    if (i.Length >= 72)
                    {
                        if (i.GetValue(72) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(72).ToString()))
                            {
                                detalleVenta.ListaLotesdeInventario = LlenadodeListaLotesdeInventario(i.GetValue(72).ToString(), null);
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 73)
                    {
                        if (i.GetValue(73) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(73).ToString()))
                            {
                                // The additional description gets the same placeholder restoration
                                // as the main description.
                                detalleVenta.DescripcionAdicional = i.GetValue(73).ToString();
                                detalleVenta.DescripcionAdicional = detalleVenta.DescripcionAdicional.Replace("_mas_", "+").Replace("_ampersam_", "&");
                            }
                        }
                    }
                }
                catch { }

                // Index 74 holds customs entries that ObtenerVentaInformacionAduaneraPorArray
                // loads into InformacionAduanera. Each entry then adds a pedimento line to the
                // description unless its search text is already present. A failure on any entry
                // lands in the catch and skips the remaining entries.
                try
                {
                    if (i.Length >= 74)
                    {
                        if (i.GetValue(74) != null && i.GetValue(74).ToString() != "")
                        {
                            var array = VelleLio.Base.JScript.ConvertirEnArreglo(i.GetValue(74).ToString());
                            ObtenerVentaInformacionAduaneraPorArray(array, detalleVenta);

                            if (detalleVenta.InformacionAduanera != null)
                            {
                                foreach (VentaDetalleInformacionAduanera v in detalleVenta.InformacionAduanera)
                                {
                                    var texttoind = "";
                                    var texttoindGorupped = "";
                                    // Only when EsCALNORIA returns true is the grouping setting
                                    // read (once per entry) and the date printed. Otherwise the
                                    // line shows the pedimento alone. string.Format ignores the
                                    // extra date and customs-office arguments it receives.
                                    if (EsCALNORIA())
                                    {
                                        var esAgruparPedimentosEnImpresion = false;
                                        var diversoProduccionEnCompras = wsConfiguracionGlobal.ObtenerCampoValorByCampo(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasAgruparPedimentosEnImpresion");

                                        if (diversoProduccionEnCompras != null)
                                        {
                                            if (diversoProduccionEnCompras.Valor != null)
                                            {
                                                esAgruparPedimentosEnImpresion = Convert.ToBoolean(diversoProduccionEnCompras.Valor.ToString());
                                            }
                                        }

                                        var listadeGrupode = new List<string>();
                                        var listaGrupoTexto = new List<string>();

                                        if (esAgruparPedimentosEnImpresion)
                                        {
                                            // PedimentoFechaAgrupados is split by '|' into
                                            // pedimento~date parts, keeping the first part for
                                            // each pedimento. Example: P1~d1|P1~d2|P2~d3 keeps
                                            // P1~d1 and P2~d3. The printed text is then a
                                            // backslash-n ' Pedimento: P1 Fecha:d1' followed by a
                                            // backslash-n ' Pedimento: P2 Fecha:d3'. The search
                                            // text becomes 'Pedimento: P1Pedimento: P2' with no
                                            // separator. A part without '~' throws at the [1]
                                            // lookup, and the catch ends the loop.
                                            var pedimentosygrupos = v.PedimentoFechaAgrupados.Split('|');

                                            foreach (var stri in pedimentosygrupos)
                                            {
                                                var g = stri;
                                                string[] row = g.Split('~');
                                                var val = row[0];
                                                var indexReg = listadeGrupode.IndexOf(val);
                                                if (indexReg == -1)
                                                {
                                                    listadeGrupode.Add(val);
                                                    listaGrupoTexto.Add(g);
                                                }
                                            }
                                        }

                                        if (esAgruparPedimentosEnImpresion)
                                        {
                                            foreach (var pm in listaGrupoTexto)
                                            {
                                                var g = pm;
                                                texttoindGorupped = texttoindGorupped + string.Format("\\n Pedimento: {0} Fecha:{1}", g.Split('~')[0], (g.Split('~')[1]));
                                                texttoind = texttoind + string.Format("Pedimento: {0}", g.Split('~')[0]);
                                            }
                                        }
                                        else
                                        {
                                            // Without grouping, the printed line shows one
                                            // pedimento and its day/month/year date, while the
                                            // search text holds only the pedimento.
                                            texttoindGorupped = string.Format("\\n Pedimento: {0} Fecha:{1}", v.Pedimento, v.Fecha.ToString("dd/MM/yyyy"), v.Aduana);
                                            texttoind = string.Format("Pedimento: {0}", v.Pedimento, v.Fecha.ToString("dd/MM/yyyy"), v.Aduana);
                                        }


                                    }
                                    else
                                    {
                                        texttoindGorupped = string.Format("\\n Pedimento: {0}", v.Pedimento, v.Fecha.ToString("dd/MM/yyyy"), v.Aduana);
                                        texttoind = string.Format("Pedimento: {0}", v.Pedimento, v.Fecha.ToString("dd/MM/yyyy"), v.Aduana);
                                    }

                                    // When the search text is absent, the line is appended and
                                    // NumeroPedimento33 takes the entry's pedimento. If the number
                                    // holds no double space, each single space is doubled, so 'A B
                                    // C' becomes 'A  B  C'. Later appended entries overwrite it,
                                    // so the last one wins.
                                    if (!detalleVenta.Descripcion.Contains(texttoind))
                                    {
                                        detalleVenta.Descripcion += texttoindGorupped;
                                        detalleVenta.NumeroPedimento33 = v.Pedimento;
                                        if (detalleVenta.NumeroPedimento33.IndexOf("  ") == -1)
                                        {
                                            detalleVenta.NumeroPedimento33 = detalleVenta.NumeroPedimento33.Replace(" ", "  ");
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                catch
                {

                }

                #region campos anexo ticket

                // Delivery condition, container and origin are plain strings. The copied original
                // quantity at index 78 must parse as a decimal, or the catch skips it.
                try
                {
                    if (i.Length >= 75)
                    {
                        if (i.GetValue(75) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(75).ToString()))
                            {
                                detalleVenta.CondicionDeEntrega = i.GetValue(75).ToString();
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 76)
                    {
                        if (i.GetValue(76) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(76).ToString()))
                            {
                                detalleVenta.Envase = i.GetValue(76).ToString();
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 77)
                    {
                        if (i.GetValue(77) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(77).ToString()))
                            {
                                detalleVenta.Origen = i.GetValue(77).ToString();
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 78)
                    {
                        if (i.GetValue(78) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(78).ToString()))
                            {
                                detalleVenta.CantidadOriginalCopiada = Decimal.Parse(i.GetValue(78).ToString());
                            }
                        }
                    }
                }
                catch { }

                #endregion campos anexo ticket

                // The list cost sits at index 79. Length greater than 79 is the same as the index
                // being in range.
                try
                {
                    if (i.Length > 79)
                    {
                        if (i.GetValue(79) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(79).ToString()))
                            {
                                detalleVenta.CostoLista = Decimal.Parse(i.GetValue(79).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 80)
                    {
                        if (i.GetValue(80) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(80).ToString()))
                            {
                                detalleVenta.InfoLoteDesc = i.GetValue(80).ToString();
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 81)
                    {
                        if (i.GetValue(81) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(81).ToString()))
                            {
                                detalleVenta.IdOrdenTrabajoDetalle = Int32.Parse(i.GetValue(81).ToString());
                            }
                        }
                    }
                }
                catch { }

                // Index 82 is parsed again, this time as a consignee Id. Only a positive integer
                // sets ConsignadoA. Non-integer text is swallowed by the catch. Index 100 below
                // takes precedence when it is present and numeric.
                try
                {
                    if (i.Length >= 82)
                    {
                        if (i.GetValue(82) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(82).ToString()))
                            {
                                var cliVar = Int32.Parse(i.GetValue(82).ToString());
                                if (cliVar > 0)
                                {
                                    detalleVenta.ConsignadoA = new ConsignadoA()
                                    {
                                        Id = cliVar
                                    };
                                }
                            }
                        }
                    }

                }
                catch { }
                try
                {
                    if (i.Length >= 84)
                    {
                        if (i.GetValue(84) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(84).ToString()))
                            {
                                detalleVenta.IdAduana = Int32.Parse(i.GetValue(84).ToString());
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 85)
                    {
                        if (i.GetValue(85) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(85).ToString()))
                            {
                                detalleVenta.IdPatente = Int32.Parse(i.GetValue(85).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 86)
                    {
                        if (i.GetValue(86) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(86).ToString()))
                            {
                                detalleVenta.Ejercicio = int.Parse(i.GetValue(86).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 87)
                    {
                        if (i.GetValue(87) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(87).ToString()))
                            {
                                detalleVenta.NumeroProgresivo = i.GetValue(87).ToString();
                            }
                        }
                    }
                }
                catch { }
                // Index 88 sets the SAT pedimento number and appends it as a backslash-n line if
                // that line is not there yet. The block after the customs query rewrites this
                // line.
                try
                {
                    if (i.Length >= 88)
                    {
                        if (i.GetValue(88) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(88).ToString()))
                            {
                                detalleVenta.NumeroPedimento33 = i.GetValue(88).ToString();

                                var texttoindFact = "\\n Número Pedimento SAT:" + detalleVenta.NumeroPedimento33;

                                if (detalleVenta.Descripcion.IndexOf(texttoindFact) == -1)
                                {
                                    detalleVenta.Descripcion = detalleVenta.Descripcion + texttoindFact;
                                }
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 89)
                    {
                        if (i.GetValue(89) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(89).ToString()))
                            {
                                detalleVenta.IdRecetaMarcoFacturada = i.GetValue(89).ToString();
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 90)
                    {
                        if (i.GetValue(90) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(90).ToString()))
                            {
                                detalleVenta.ComplementoConceptoIEDU = i.GetValue(90).ToString();
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 91)
                    {
                        if (i.GetValue(91) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(91).ToString()))
                            {
                                detalleVenta.ComplementoConceptoIEDUXML = i.GetValue(91).ToString();
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 92)
                    {
                        if (i.GetValue(92) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(92).ToString()))
                            {
                                detalleVenta.ModeloWellario = i.GetValue(92).ToString();
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 93)
                    {
                        if (i.GetValue(93) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(93).ToString()))
                            {
                                detalleVenta.MaterialWellario = i.GetValue(93).ToString();
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (i.Length >= 94)
                    {
                        if (i.GetValue(94) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(94).ToString()))
                            {
                                detalleVenta.GramosRellenoWellario = i.GetValue(94).ToString();
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 95)
                    {
                        if (i.GetValue(95) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(95).ToString()))
                            {
                                detalleVenta.CodigoWellario = i.GetValue(95).ToString();
                            }
                        }
                    }
                }
                catch { }

                // From index 96 onward come the discount-log flag, the authorizing user and price
                // overrides. Indexes 98 and 99 replace the before and after prices taken from 65
                // and 66.
                try
                {
                    if (i.Length >= 96)
                    {
                        if (i.GetValue(96) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(96).ToString()))
                            {
                                detalleVenta.GuardaBitacoraDescuento = bool.Parse(i.GetValue(96).ToString()); 
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 97)
                    {
                        if (i.GetValue(97) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(97).ToString()))
                            {
                                // The authorizing user is referenced by Id only. A non-integer
                                // value skips it.
                                detalleVenta.UsuarioAutorizaPrecio = new UsuarioDTO() { Id = int.Parse(i.GetValue(97).ToString())}; 
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 98)
                    {
                        if (i.GetValue(98) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(98).ToString()))
                            {
                                detalleVenta.PrecioAntesAutorizacionCosto = decimal.Parse(i.GetValue(98).ToString()); 
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 99)
                    {
                        if (i.GetValue(99) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(99).ToString()))
                            {
                                detalleVenta.PrecioDespuesAutorizacionCosto = decimal.Parse(i.GetValue(99).ToString()); 
                            }
                        }
                    }
                }
                catch { }

                // Unlike index 82, a zero or negative Id at index 100 clears ConsignadoA. This
                // value therefore decides the consignee whenever it is present and numeric.
                try
                {
                    if (i.Length >= 100)
                    {
                        if (i.GetValue(100) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(100).ToString()))
                            {
                                if (Int32.Parse(i.GetValue(100).ToString()) > 0)
                                {
                                    detalleVenta.ConsignadoA = new ConsignadoA()
                                    {
                                        Id = Int32.Parse(i.GetValue(100).ToString())
                                    };
                                }
                                else
                                {
                                    detalleVenta.ConsignadoA = null;
                                }
                            }
                        }
                    }
                }
                catch { }

                // A non-positive last-purchase cost is stored as zero. The head count at index 102
                // is an integer converted to decimal, with the same zero floor.
                try
                {
                    if (i.Length >= 101)
                    {
                        if (i.GetValue(101) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(101).ToString()))
                            {
                                if (decimal.Parse(i.GetValue(101).ToString()) > 0)
                                {
                                    detalleVenta.CostoUltimaCompra = decimal.Parse(i.GetValue(101).ToString());
                                }
                                else
                                {
                                    detalleVenta.CostoUltimaCompra = 0.0M;
                                }
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 102)
                    {
                        if (i.GetValue(102) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(102).ToString()))
                            {
                                if (Int32.Parse(i.GetValue(102).ToString()) > 0)
                                {
                                    detalleVenta.Personas = (decimal)Int32.Parse(i.GetValue(102).ToString());
                                }
                                else
                                {
                                    detalleVenta.Personas = 0.0M;
                                }
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 103)
                    {
                        if (i.GetValue(103) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(103).ToString()))
                            {
                                detalleVenta.TieneToken = Boolean.Parse(i.GetValue(103).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 104)
                    {
                        if (i.GetValue(104) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(104).ToString()))
                            {
                                detalleVenta.AplicoPrecioVolumen = Boolean.Parse(i.GetValue(104).ToString());
                            }
                        }
                    }
                }
                catch { }

                // The four conversion totals at indexes 105 to 108 are independent, each in its
                // own try.
                try
                {
                    if (i.Length >= 105)
                    {
                        if (i.GetValue(105) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(105).ToString()))
                            {
                                detalleVenta.TotalConversion1 = decimal.Parse(i.GetValue(105).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 106)
                    {
                        if (i.GetValue(106) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(106).ToString()))
                            {
                                detalleVenta.TotalConversion2 = decimal.Parse(i.GetValue(106).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 107)
                    {
                        if (i.GetValue(107) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(107).ToString()))
                            {
                                detalleVenta.TotalConversion3 = decimal.Parse(i.GetValue(107).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 108)
                    {
                        if (i.GetValue(108) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(108).ToString()))
                            {
                                detalleVenta.TotalConversion4 = decimal.Parse(i.GetValue(108).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 109)
                    {
                        if (i.GetValue(109) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(109).ToString()))
                            {
                                detalleVenta.NumeroDiasTratamiento = int.Parse(i.GetValue(109).ToString());
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 110)
                    {
                        if (i.GetValue(110) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(110).ToString()))
                            {
                                detalleVenta.PrecioManualVolumen = bool.Parse(i.GetValue(110).ToString());
                            }
                        }
                    }
                }
                catch { }

                var esNoManejaInfoAduaneraNoVentas = false;

                // This runs only when the line carries customs data, and it needs an Articulo to
                // read the Id. The article's manejoInfoAduaneraNoVentas column is fetched in the
                // current transaction, with SQL isnull turning a null into 0. The result is cast
                // to bool.
                if(!string.IsNullOrEmpty(detalleVenta.AduanaPedimento) ||
                    !string.IsNullOrEmpty(detalleVenta.NumeroPedimento33))
                {
                    esNoManejaInfoAduaneraNoVentas = (bool)wsBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(manejoInfoAduaneraNoVentas,0) from tblArticulos with(nolock) where id = " + detalleVenta.Articulo.Id);
                    if (esNoManejaInfoAduaneraNoVentas)
                    {
                        // Blanking happens after every field is parsed, so it also clears values
                        // taken from indexes 1, 3, 53 and 88. Description text appended earlier is
                        // left as is. With NumeroPedimento33 emptied, the SAT line rewrite below
                        // is skipped.
                        detalleVenta.AduanaPedimento = "";
                        detalleVenta.AgenciaAduanal = "";
                        detalleVenta.Aduana = "";
                        detalleVenta.NumeroPedimento33 = "";
                        detalleVenta.AduanaFecha = null;
                    }
                }

                // The price-authorizing user name and the quantity after conversion are read last.
                // As with the other fields in a try, bad input leaves them unchanged.
                try
                {
                    if (i.Length >= 111)
                    {
                        if (i.GetValue(111) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(111).ToString()))
                            {
                                detalleVenta.UsuarioPrecioAutoriza = i.GetValue(111).ToString();
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    if (i.Length >= 112)
                    {
                        if (i.GetValue(112) != null)
                        {
                            if (!string.IsNullOrEmpty(i.GetValue(112).ToString()))
                            {
                                detalleVenta.CantidadDespuesConversion = decimal.Parse(i.GetValue(112).ToString());
                            }
                        }
                    }
                }
                catch { }

                //Verificar si ya se cargo el detalle de informacion aduanera y eliminar el mensaje
                if (!string.IsNullOrEmpty(detalleVenta.NumeroPedimento33))
                {
                    //remover mensaje si ya se hizo correctamente la busqueda
                    var texttoindFact = "\n Número Pedimento SAT:" + detalleVenta.NumeroPedimento33;

                    // The rewrite removes every earlier form of the pedimento line. It covers a
                    // real newline or a backslash-n pair, the 'Número Pedimento SAT:' or
                    // 'Pedimento: ' label, and the number as stored or with double spaces
                    // collapsed. Example: for a stored number 'A  B', a backslash-n ' Pedimento: A
                    // B' is removed, and then a single line is added, using a real newline and the
                    // SAT label.
                    if (detalleVenta.Descripcion.IndexOf(texttoindFact) != -1)
                    {
                        detalleVenta.Descripcion = detalleVenta.Descripcion.Replace(texttoindFact, "");
                    }

                    texttoindFact = "\\n Número Pedimento SAT:" + detalleVenta.NumeroPedimento33;
                    if (detalleVenta.Descripcion.IndexOf(texttoindFact) != -1)
                    {
                        detalleVenta.Descripcion = detalleVenta.Descripcion.Replace(texttoindFact, "");
                    }

                    texttoindFact = "\n Número Pedimento SAT:" + detalleVenta.NumeroPedimento33.Replace("  ", " ");
                    if (detalleVenta.Descripcion.IndexOf(texttoindFact) != -1)
                    {
                        detalleVenta.Descripcion = detalleVenta.Descripcion.Replace(texttoindFact, "");
                    }


                    texttoindFact = "\n Pedimento: " + detalleVenta.NumeroPedimento33;
                    if (detalleVenta.Descripcion.IndexOf(texttoindFact) != -1)
                    {
                        detalleVenta.Descripcion = detalleVenta.Descripcion.Replace(texttoindFact, "");
                    }

                    texttoindFact = "\\n Pedimento: " + detalleVenta.NumeroPedimento33;
                    if (detalleVenta.Descripcion.IndexOf(texttoindFact) != -1)
                    {
                        detalleVenta.Descripcion = detalleVenta.Descripcion.Replace(texttoindFact, "");
                    }

                    texttoindFact = "\n Pedimento: " + detalleVenta.NumeroPedimento33.Replace("  ", " "); ;
                    if (detalleVenta.Descripcion.IndexOf(texttoindFact) != -1)
                    {
                        detalleVenta.Descripcion = detalleVenta.Descripcion.Replace(texttoindFact, "");
                    }

                    // If the text still ends with a real newline, the last two characters are cut:
                    // the newline and the character before it. TrimEnd then strips any remaining
                    // trailing whitespace before the final line is added.
                    if (detalleVenta.Descripcion.EndsWith("\n"))
                    {
                        detalleVenta.Descripcion = detalleVenta.Descripcion.Substring(0, detalleVenta.Descripcion.Length - 2);
                    }

                    detalleVenta.Descripcion = detalleVenta.Descripcion.TrimEnd();

                    // The final line uses a real newline, unlike the backslash-n form appended
                    // from index 88, and it ends up last in the description.
                    texttoindFact = "\n Número Pedimento SAT:" + detalleVenta.NumeroPedimento33;

                    detalleVenta.Descripcion += texttoindFact;
                }

                // Taxes are applied after all prices are set, using the special-price flag from
                // index 40.
                ObtenerVentaImpuestoPorArray(arregloImpuestos, detalleVenta, esRegistrado);
                // Index 30 supplies the display name of the first unit.
                detalleVenta.UnidadMedida1Nombre = i.GetValue(30).ToString();

                var espLotes = VelleLio.Base.JScript.ConvertirEnArreglo(i.GetValue(31).ToString());
                // Each detail points back to its sale, whether it is new or matched.
                detalleVenta.Venta = venta;

                // Matched details are already in the list, so only their Ids are recorded. New
                // ones are appended.
                if (isVentaDetallePreexistente)
                    articulosARemover.Add(detalleVenta.Id);
                else
                    venta.Detalle.Add(detalleVenta);
            }

            //A los registros se les puso un ID, por lo que se revisaran, y en este punto ya se deben de haber ingresado todos los detalles de venta.
            //despues se eliminaran los que nunca se modificaron.
            var totalItemsDetalle = venta.Detalle.Count;
            // The list is walked from the end so that Remove does not shift entries not yet
            // visited. Only persisted entries (nonzero Id) that no row matched are removed.
            // Example: details with Ids 5, 0 and 7, and rows matching only 7, leave 0 and 7 in the
            // list, and the entry with Id 5 is dropped.
            for (var i = totalItemsDetalle; i > 0; i--)
            {
                var item = venta.Detalle[i - 1];
                if (!item.Id.Equals(0L))
                {
                    var remover = true;
                    // ArrayList.Contains compares the boxed long Ids by value, so a recorded Id
                    // matches an item whose Id is equal.
                    if (articulosARemover.Contains(item.Id))
                    {
                        remover = false;
                    }
                    if (remover)
                    {
                        venta.Detalle.Remove(item);
                    }
                }
            }
        }
    }
}
