/*
 * Turns inventory stock rows, each delivered as a '~'-delimited string, into ArticuloExistencia
 * objects for reporting, as one method of the ArticuloCosteo data-access class. The method walks
 * the caller's ArrayList once and applies one of two fixed positional layouts chosen by
 * tipoExistencias. The wide non-valued layout carries keys, quantities, costs, unit conversions
 * and either serial/USD data or lot/pedimento data. The valued layout (type 3) packs company,
 * branch, account and line as space-separated key-and-name text. Across rows it keeps only the
 * previous article key, used to blank repeated serial rows, and a running maximum of unit
 * conversions stamped on each added item.
 */
using System;
using VelleLio.Base;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;


namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Parses each element of listaExistencias by calling ToString and splitting on '~', then
        /// maps fields by index onto a new ArticuloExistencia. obtenerCosto picks field 37 over
        /// field 14 as the cost. _orderByy decides whether category or supplier fields are read.
        /// contenido selects serial/USD handling or lot/pedimento handling, and recortarNombre
        /// enables name truncation in the non-valued layout. A null list yields an empty result. A
        /// malformed number, too few fields or a missing space-separated name raises an exception
        /// from Parse or indexing, and nothing here catches it, so the whole call fails.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadeExistenciasPorParametros(ArrayList listaExistencias, int tipoExistencias, bool obtenerCosto = false, int _orderByy = 0, bool incluirCerosConTodos = false, int contenido = 1, bool recortarNombre = false)
        {
            // Items are appended in input order, and the same list is returned from whichever
            // branch ran.
            List<ArticuloExistencia> ListaExistencias = new List<ArticuloExistencia>();
            // Compared later against EnumArticuloTipoAcumulacion values to decide which optional
            // grouping fields are parsed in each layout.
            var orderBy = _orderByy;
            var _incluirCerosConTodos = false;

            if (tipoExistencias == (int)TipoExistencia.Todos)
            {
                if (incluirCerosConTodos)
                {
                    _incluirCerosConTodos = true;
                }
            }

            // Running maximum across all rows processed so far, raised to 1 through 4 by each
            // non-zero conversion factor in fields 22-25. It is copied into
            // NumeroMaximodeConversiones as each row is added, so an early row can carry a smaller
            // count than a later one. Example: a row with only field 22 set is stamped 1, and a
            // following row with 22 and 23 set is stamped 2.
            var _maximoConversiones = 0;
            ArrayList oArrElementos = new ArrayList();
            // Holds the article key (field 11) of the previous row in serial-internal mode; the
            // empty string means no row has been seen yet.
            var _aidi = string.Empty;


            // Every type other than 3 uses the wide layout below; the valued branch further down
            // runs only for 3, so exactly one branch parses the list.
            if (tipoExistencias != 3) //No es Valuada
            {
                oArrElementos = listaExistencias;
                SuperADMINISTRADOR.Core.ArticuloExistencia _ArticuloExistencia;
                decimal _CostoTemporal;

                // A null list skips the loop entirely, and the method returns an empty list.
                if (oArrElementos != null)
                {
                    foreach (var oObject in oArrElementos)
                    {

                        // Each element is turned into text with ToString, so the list may hold
                        // strings or any object whose ToString yields the delimited row.
                        string strCadena = oObject.ToString();
                        char[] charsep = new char[1] { '~' };
                        // String.Split keeps empty entries, so every field keeps its position even
                        // when blank. That is why later optional fields are guarded by Length
                        // checks. Fields up to index 42 are read without such checks, so each row
                        // needs at least 43 fields or GetValue throws.
                        Array arrayCadena = strCadena.Split(charsep);

                        _ArticuloExistencia = new SuperADMINISTRADOR.Core.ArticuloExistencia();

                        // Once the row has at least 45 fields and field 44 is non-empty, TipoClave
                        // is parsed from field 43 and TipoNombre receives the same field 43 text.
                        if (arrayCadena.Length >= 45)
                        {
                            if (arrayCadena.GetValue(43) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(44).ToString()))
                            {
                                _ArticuloExistencia.TipoClave = int.Parse(arrayCadena.GetValue(43).ToString());
                                _ArticuloExistencia.TipoNombre = arrayCadena.GetValue(43).ToString();
                            }
                        }

                        // PesoEnKilos reads position 45; in the lot branch below the same position
                        // also feeds Lotes.
                        if (arrayCadena.Length >= 46)
                        {
                            if (arrayCadena.GetValue(45) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(45).ToString()))
                            {
                                _ArticuloExistencia.PesoEnKilos = decimal.Parse(arrayCadena.GetValue(45).ToString());
                            }
                        }

                        // The stock quantity in field 13 is mandatory. decimal.Parse uses the
                        // current culture and throws on an empty or non-numeric value.
                        _ArticuloExistencia.Existencia = decimal.Parse(arrayCadena.GetValue(13).ToString());

                        //Mejor buscar el Impote, y sacar el Costo
                        if (_ArticuloExistencia.Existencia == 0)
                        {
                            // Zero stock forces Costo and Importe to 0 without reading any cost
                            // field, so a blank cost cannot break parsing for such rows.
                            _ArticuloExistencia.Costo = 0;
                            _ArticuloExistencia.Importe = 0;
                        }
                        else
                        {
                            // With obtenerCosto, field 37 supplies the cost, and a blank value
                            // becomes 0. Example: stock 4 and field 37 = 12.50 give Importe 50.00.
                            if (obtenerCosto) // Obtener costo del articulo
                            {
                                _CostoTemporal = 0;

                                if (arrayCadena.GetValue(37) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(37).ToString()))
                                {
                                    _CostoTemporal = decimal.Parse(arrayCadena.GetValue(37).ToString());
                                }

                                _ArticuloExistencia.Costo = _CostoTemporal;
                                _ArticuloExistencia.Importe = _ArticuloExistencia.Existencia * _ArticuloExistencia.Costo;
                            }
                            else //Obtener Costo del Índice
                            {
                                // Without obtenerCosto, field 14 supplies the cost, again treating
                                // blank as 0.
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(14).ToString()))
                                {
                                    _ArticuloExistencia.Costo = decimal.Parse(arrayCadena.GetValue(14).ToString());
                                }
                                else
                                {
                                    _ArticuloExistencia.Costo = 0;
                                }
                                _ArticuloExistencia.Importe = _ArticuloExistencia.Existencia * _ArticuloExistencia.Costo;
                            }

                        }

                        // Serial-internal mode reads the serial, maximum discount, USD cost and
                        // suggested prices; every other contenido value reads lot and pedimento
                        // data instead.
                        if (contenido == (int)TipoContenidoReporte.ComoAparecenSerieInterna)
                        {
                            //Serie Artículo
                            if (arrayCadena.Length >= 49)
                            {
                                // Field 48 is the serial number in this mode; the same position
                                // holds the lot balance in the other mode.
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(48).ToString()))
                                {
                                    _ArticuloExistencia.SerieArticulo = arrayCadena.GetValue(48).ToString();
                                }
                            }

                            // A row that carries a serial stands for one unit, so Existencia
                            // becomes 1. This keeps the row past the zero-stock filter and makes
                            // the unit conversions below start from 1. Importe computed above
                            // still reflects field 13 unless the USD block recalculates it.
                            if (!string.IsNullOrEmpty(_ArticuloExistencia.SerieArticulo))
                            {
                                _ArticuloExistencia.Existencia = 1;
                            }


                            // The maximum discount percentage from field 49, or 0 when absent,
                            // drives the suggested-price calculation further down.
                            decimal _descuentoMaximo = 0;
                            if (arrayCadena.Length >= 50)
                            {
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(49).ToString()))
                                {
                                    _descuentoMaximo = decimal.Parse(arrayCadena.GetValue(49).ToString());
                                }
                            }

                            // Always receives the raw article key, even when ArticuloClave is
                            // later blanked for a repeated serial row.
                            _ArticuloExistencia.ArticuloClaveTotales = arrayCadena.GetValue(11).ToString();//Esto se usa usado con el Último Aidí Saltado

                            //Costo en USD
                            if (arrayCadena.Length >= 52)
                            {

                                //Costo de Última Compra en Usd, Precios Sugeridos
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(50).ToString()))
                                {
                                    // When field 50 (cost) is present, field 51 must hold a
                                    // parsable exchange rate. A blank field 51 throws here.
                                    _ArticuloExistencia.TipodeCambio = decimal.Parse(arrayCadena.GetValue(51).ToString());

                                    // A zero rate falls back to field 54, which is used only if
                                    // the row has at least 55 fields and that field is non-empty.
                                    if (_ArticuloExistencia.TipodeCambio == 0)
                                    {
                                        if (arrayCadena.Length >= 55)
                                        {
                                            if (!string.IsNullOrEmpty(arrayCadena.GetValue(54).ToString()))
                                            {
                                                _ArticuloExistencia.TipodeCambio = decimal.Parse(arrayCadena.GetValue(54).ToString());
                                            }
                                        }

                                    }

                                    // Field 50 replaces whatever cost was chosen earlier, and
                                    // Importe is recalculated with the current Existencia, which
                                    // is 1 for serial rows.
                                    _ArticuloExistencia.Costo = decimal.Parse(arrayCadena.GetValue(50).ToString());
                                    _ArticuloExistencia.Importe = _ArticuloExistencia.Costo * _ArticuloExistencia.Existencia;

                                    // USD figures are derived only for a non-zero rate, which
                                    // avoids division by zero. Example: Costo 200 and rate 20 give
                                    // CostoUSD 10; with Existencia 3, ImporteCostoUSD is 30.
                                    if (_ArticuloExistencia.TipodeCambio != 0)
                                    {
                                        _ArticuloExistencia.CostoUSD = _ArticuloExistencia.Costo / _ArticuloExistencia.TipodeCambio;
                                        _ArticuloExistencia.ImporteCostoUSD = _ArticuloExistencia.CostoUSD * _ArticuloExistencia.Existencia;
                                    }

                                }

                                // Suggested prices are computed only for a non-zero discount, and
                                // only within rows of at least 52 fields, since this block sits
                                // inside that length check.
                                if (_descuentoMaximo != 0)
                                {
                                    // Converts the discount into the share of price left after it.
                                    // Example: a discount of 25 gives 0.75, and a discount of 100
                                    // gives 0, which the checks below use to skip the division.
                                    var _PorcentajeUtilOriginal = ((100 - _descuentoMaximo) / 100);

                                    if (_ArticuloExistencia.Costo != 0 && _PorcentajeUtilOriginal != 0)
                                    {

                                        // Without a serial, the base is the last purchase cost in
                                        // field 37. When present, it also overrides Costo, Importe
                                        // and the USD figures computed from field 50.
                                        if (string.IsNullOrEmpty(_ArticuloExistencia.SerieArticulo))
                                        {
                                            //Si es Un Articulo Serie, Necesitas Un Articulo TOTALES, aunque se repita en la consulta de Existencias, si no, no arrojra nada.
                                            //Es Otro Caso, Cuando no es Serie Interna, pero Necesitas Costo de ÚLTIMA COMPRA Para Sacar PRECIO SUGERIDOaGENTE PARA PRODUCTOS NO SERIE INTERNA
                                            if (arrayCadena.GetValue(37) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(37).ToString()))
                                            {
                                                decimal _CostoUltimaCompra;
                                                // Parsed with the current culture like the other
                                                // numeric fields; a non-numeric value throws.
                                                _CostoUltimaCompra = decimal.Parse(arrayCadena.GetValue(37).ToString());


                                                // The same zero-rate fallback to field 54 as above,
                                                // repeated because this path can be reached with a
                                                // zero rate when field 50 was blank.
                                                if (_ArticuloExistencia.TipodeCambio == 0)
                                                {
                                                    if (arrayCadena.Length >= 55)
                                                    {
                                                        if (!string.IsNullOrEmpty(arrayCadena.GetValue(54).ToString()))
                                                        {
                                                            _ArticuloExistencia.TipodeCambio = decimal.Parse(arrayCadena.GetValue(54).ToString());
                                                        }
                                                    }

                                                }


                                                // The last purchase cost becomes both the displayed
                                                // cost and CostoUltimaCompra, which the suggested
                                                // price below divides.
                                                _ArticuloExistencia.Costo = _CostoUltimaCompra;
                                                _ArticuloExistencia.CostoUltimaCompra = _CostoUltimaCompra;
                                                _ArticuloExistencia.Importe = _ArticuloExistencia.Existencia * _CostoUltimaCompra;

                                                if (_ArticuloExistencia.TipodeCambio != 0)
                                                {
                                                    // USD values are recomputed from the new cost, again
                                                    // only when a usable rate exists.
                                                    _ArticuloExistencia.CostoUSD = _ArticuloExistencia.Costo / _ArticuloExistencia.TipodeCambio;
                                                    _ArticuloExistencia.ImporteCostoUSD = _ArticuloExistencia.CostoUSD * _ArticuloExistencia.Existencia;
                                                }
                                            }

                                            // The suggested price is the last purchase cost
                                            // divided by the remaining share, rounded to two
                                            // places with Math.Round's default banker's rounding.
                                            // Example: 150 / 0.75 = 200.00. When field 37 was
                                            // blank, CostoUltimaCompra was not set in this method.
                                            _ArticuloExistencia.PrecioSugeridoUtilidad = Math.Round(_ArticuloExistencia.CostoUltimaCompra / _PorcentajeUtilOriginal, 2);

                                        }
                                        else
                                        {
                                            // Serial rows base the suggested price on the current
                                            // Costo, which is field 50 when that was present,
                                            // instead of field 37.
                                            _ArticuloExistencia.PrecioSugeridoUtilidad = Math.Round(_ArticuloExistencia.Costo / _PorcentajeUtilOriginal, 2);
                                        }

                                    }

                                    // The dollar suggested price uses the same division and needs
                                    // a non-zero CostoUSD, which exists only after a usable
                                    // exchange rate was found.
                                    if (_ArticuloExistencia.CostoUSD != 0 && _PorcentajeUtilOriginal != 0)
                                    {
                                        _ArticuloExistencia.PrecioSugeridoUtilidadDolares = Math.Round(_ArticuloExistencia.CostoUSD / _PorcentajeUtilOriginal, 2);
                                    }


                                }

                            }


                        }
                        else
                        {
                            //Lotes
                            if (arrayCadena.Length >= 46)
                            {
                                // Lot mode: fields 45 through 50 carry lot quantity, pedimento,
                                // lot identifier, lot balance, pedimento identifier and pedimento
                                // balance. Each is read only when the row is long enough and the
                                // field is non-empty.
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(45).ToString()))
                                {
                                    _ArticuloExistencia.Lotes = decimal.Parse(arrayCadena.GetValue(45).ToString());
                                }
                            }

                            //Pedimento
                            if (arrayCadena.Length >= 47)
                            {
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(46).ToString()))
                                {
                                    // The pedimento from field 46 is parsed as a decimal, so it
                                    // must be numeric when present.
                                    _ArticuloExistencia.Pedimento = decimal.Parse(arrayCadena.GetValue(46).ToString());
                                }
                            }

                            //Lotes Indentificador
                            if (arrayCadena.Length >= 48)
                            {
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(47).ToString()))
                                {
                                    // The lot identifier is kept as text, unlike the numeric lot
                                    // quantity and balance.
                                    _ArticuloExistencia.LotesIndentificador = arrayCadena.GetValue(47).ToString();
                                }
                            }

                            //Lotes Saldo
                            if (arrayCadena.Length >= 49)
                            {

                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(48).ToString()))
                                {
                                    // In this mode field 48 holds the lot balance, while in serial
                                    // mode the same position is the serial number; the layout
                                    // depends on contenido.
                                    _ArticuloExistencia.LotesSaldo = decimal.Parse(arrayCadena.GetValue(48).ToString());
                                }
                            }

                            //Pedimento Identificador
                            if (arrayCadena.Length >= 50)
                            {
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(49).ToString()))
                                {
                                    // In this mode field 49 is a pedimento identifier, while in
                                    // serial mode it is the maximum discount.
                                    _ArticuloExistencia.PedimentoIndentificador = arrayCadena.GetValue(49).ToString();
                                }
                            }

                            //Pedimento Saldo
                            if (arrayCadena.Length >= 51)
                            {
                                if (!string.IsNullOrEmpty(arrayCadena.GetValue(50).ToString()))
                                {
                                    // The pedimento balance in field 50 occupies the same position
                                    // used as the peso cost in serial mode.
                                    _ArticuloExistencia.PedimentoSaldo = decimal.Parse(arrayCadena.GetValue(50).ToString());
                                }
                            }


                        }




                        //Empresa
                        _ArticuloExistencia.IdEmpresa = int.Parse(arrayCadena.GetValue(34).ToString());
                        // Company, branch and inventory account each come as an internal id in
                        // fields 34-36 plus a numeric key and a name in fields 0-5. The ids and
                        // keys are mandatory integers, and int.Parse throws if any is blank.
                        _ArticuloExistencia.IdEmpresaClave = int.Parse(arrayCadena.GetValue(0).ToString());
                        _ArticuloExistencia.IdEmpresaNombre = arrayCadena.GetValue(1).ToString();

                        //Sucursal
                        _ArticuloExistencia.IdSucursal = int.Parse(arrayCadena.GetValue(35).ToString());
                        _ArticuloExistencia.IdSucursalClave = int.Parse(arrayCadena.GetValue(2).ToString());
                        _ArticuloExistencia.IdSucursalNombre = arrayCadena.GetValue(3).ToString();

                        //Cuenta de Inventario
                        _ArticuloExistencia.IdCuentaInventario = int.Parse(arrayCadena.GetValue(36).ToString());
                        _ArticuloExistencia.IdCuentaInventarioClave = int.Parse(arrayCadena.GetValue(4).ToString());
                        _ArticuloExistencia.IdCuentaInventarioNombre = arrayCadena.GetValue(5).ToString();

                        //Línea
                        if (arrayCadena.GetValue(16) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(16).ToString()))
                        {
                            // Line data is optional: idLinea comes from field 16, the key from 6,
                            // the name from 7, the print code from 8 and the print name from 10,
                            // and each is left untouched when blank.
                            _ArticuloExistencia.idLinea = int.Parse(arrayCadena.GetValue(16).ToString());
                        }

                        if (arrayCadena.GetValue(6) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(6).ToString()))
                        {
                            _ArticuloExistencia.LineaClave = int.Parse(arrayCadena.GetValue(6).ToString());
                        }

                        if (arrayCadena.GetValue(7) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(7).ToString()))
                        {
                            _ArticuloExistencia.LineaNombre = arrayCadena.GetValue(7).ToString();
                        }

                        if (arrayCadena.GetValue(8) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(8).ToString()))
                        {
                            _ArticuloExistencia.LineaImpresion = arrayCadena.GetValue(8).ToString();
                        }

                        if (arrayCadena.GetValue(10) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(10).ToString()))
                        {
                            _ArticuloExistencia.LineaImpresionNombre = arrayCadena.GetValue(10).ToString();
                        }


                        //Línea Nivel 1
                        if (arrayCadena.GetValue(9) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(9).ToString()))
                        {
                            // Level keys are assigned in the order 1, 2, 3, so LineaNumeroNiveles
                            // ends as the deepest filled level. Example: fields 9 and 6 set and 41
                            // blank give 2.
                            _ArticuloExistencia.LineaClaveNiv1 = int.Parse(arrayCadena.GetValue(9).ToString());
                            _ArticuloExistencia.LineaNumeroNiveles = 1;
                        }

                        if (arrayCadena.GetValue(10) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(10).ToString()))
                        {
                            // Field 10 serves both as the level-1 name and as LineaImpresionNombre
                            // above.
                            _ArticuloExistencia.LineaNombreNiv1 = arrayCadena.GetValue(10).ToString();
                        }

                        //Línea Nivel 2
                        if (arrayCadena.GetValue(6) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(6).ToString()))
                        {
                            // Level 2 reuses fields 6 and 7, the same values already stored in
                            // LineaClave and LineaNombre.
                            _ArticuloExistencia.LineaClaveNiv2 = int.Parse(arrayCadena.GetValue(6).ToString());
                            _ArticuloExistencia.LineaNumeroNiveles = 2;
                        }

                        if (arrayCadena.GetValue(7) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(7).ToString()))
                        {
                            _ArticuloExistencia.LineaNombreNiv2 = arrayCadena.GetValue(7).ToString();
                        }

                        //Línea Nivel 3
                        if (arrayCadena.GetValue(41) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(41).ToString()))
                        {
                            // The level-3 key and name come from fields 41 and 42, both read
                            // without a length guard.
                            _ArticuloExistencia.LineaClaveNiv3 = int.Parse(arrayCadena.GetValue(41).ToString());
                            _ArticuloExistencia.LineaNumeroNiveles = 3;
                        }

                        if (arrayCadena.GetValue(42) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(42).ToString()))
                        {
                            _ArticuloExistencia.LineaNombreNiv3 = arrayCadena.GetValue(42).ToString();
                        }


                        // In serial mode, consecutive rows with the same article key show the key
                        // and names only on the first row; later rows get empty strings, so the
                        // article is listed once above its serials. Only adjacent repeats are
                        // detected, because only the previous key is remembered.
                        if (contenido == (int)TipoContenidoReporte.ComoAparecenSerieInterna)
                        {
                            if (_aidi != "")
                            {
                                // Compares against the key from the previous row; a match means
                                // this row continues the same article.
                                if (_aidi == arrayCadena.GetValue(11).ToString())
                                {
                                    _ArticuloExistencia.ArticuloClave = "";
                                    _ArticuloExistencia.ArticuloNombre = "";
                                    _ArticuloExistencia.ArticuloNombreCorto = "";
                                }
                                else
                                {
                                    // A new article in serial mode gets its key, its name and,
                                    // when available, its short name.
                                    _ArticuloExistencia.ArticuloClave = arrayCadena.GetValue(11).ToString();
                                    var _nombreArticulo = arrayCadena.GetValue(12).ToString();

                                    // Truncation needs recortarNombre and a length over 36, and it
                                    // keeps 35 characters. A 37-character name becomes 35
                                    // characters, while a 36-character name is left whole.
                                    if (recortarNombre && _nombreArticulo.Length > 36)
                                    {
                                        _nombreArticulo = _nombreArticulo.Substring(0, 35);
                                    }

                                    _ArticuloExistencia.ArticuloNombre = _nombreArticulo;

                                    // The short name in field 52 is read only when the row has at
                                    // least 53 fields.
                                    if (arrayCadena.Length >= 53)
                                    {
                                        if (arrayCadena.GetValue(52) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(52).ToString()))
                                        {
                                            _ArticuloExistencia.ArticuloNombreCorto = arrayCadena.GetValue(52).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The first row in serial mode has no previous key, so it always
                                // gets its full key and names.
                                _ArticuloExistencia.ArticuloClave = arrayCadena.GetValue(11).ToString();
                                var _nombreArticulo = arrayCadena.GetValue(12).ToString();

                                if (recortarNombre && _nombreArticulo.Length > 36)
                                {
                                    _nombreArticulo = _nombreArticulo.Substring(0, 35);
                                }

                                _ArticuloExistencia.ArticuloNombre = _nombreArticulo;

                                if (arrayCadena.Length >= 53)
                                {
                                    if (arrayCadena.GetValue(52) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(52).ToString()))
                                    {
                                        _ArticuloExistencia.ArticuloNombreCorto = arrayCadena.GetValue(52).ToString();
                                    }
                                }
                            }

                            // Updated after every serial-mode row, including blanked ones, so it
                            // always holds the key of the row just processed.
                            _aidi = arrayCadena.GetValue(11).ToString();
                        }
                        else
                        {
                            // Other modes set the key and name on every row and never fill
                            // ArticuloNombreCorto.
                            _ArticuloExistencia.ArticuloClave = arrayCadena.GetValue(11).ToString();
                            var _nombreArticulo = arrayCadena.GetValue(12).ToString();

                            if (recortarNombre && _nombreArticulo.Length > 36)
                            {
                                _nombreArticulo = _nombreArticulo.Substring(0, 35);
                            }

                            _ArticuloExistencia.ArticuloNombre = _nombreArticulo;
                        }


                        // The article id in field 33 and the stock limits in fields 30-32 are
                        // optional and left untouched when blank.
                        if (arrayCadena.GetValue(33) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(33).ToString()))
                        {
                            _ArticuloExistencia.Articulo = int.Parse(arrayCadena.GetValue(33).ToString());
                        }

                        if (arrayCadena.GetValue(30) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(30).ToString()))
                        {
                            _ArticuloExistencia.MinimoStock = decimal.Parse(arrayCadena.GetValue(30).ToString());
                        }

                        if (arrayCadena.GetValue(31) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(31).ToString()))
                        {
                            _ArticuloExistencia.MaximoStock = decimal.Parse(arrayCadena.GetValue(31).ToString());
                        }

                        if (arrayCadena.GetValue(32) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(32).ToString()))
                        {
                            _ArticuloExistencia.PuntodeReOrden = decimal.Parse(arrayCadena.GetValue(32).ToString());
                        }

                        // The category key and name (fields 28, 29) are parsed only when grouping
                        // by category, and the name is taken only if the key is present.
                        if (orderBy == (int)EnumArticuloTipoAcumulacion.Categoria)
                        {
                            if (arrayCadena.GetValue(28) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(28).ToString()))
                            {
                                _ArticuloExistencia.CategoriaClave = int.Parse(arrayCadena.GetValue(28).ToString());
                                _ArticuloExistencia.CategoriaNombre = arrayCadena.GetValue(29).ToString();
                            }
                        }

                        // The supplier key and name (fields 38, 39) need grouping by supplier and
                        // a row of more than 44 fields.
                        if (orderBy == (int)EnumArticuloTipoAcumulacion.Proveedor)
                        {
                            if (arrayCadena.Length > 44)
                            {
                                if (arrayCadena.GetValue(38) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(38).ToString()))
                                {
                                    _ArticuloExistencia.ProveedorClave = int.Parse(arrayCadena.GetValue(38).ToString());
                                    _ArticuloExistencia.ProveedorNombre = arrayCadena.GetValue(39).ToString();
                                }
                            }
                        }

                        // The supplier special code in field 40 needs a row of more than 41 fields
                        // and is stored only when non-empty.
                        if (arrayCadena.Length > 41)
                        {
                            if (!string.IsNullOrEmpty(arrayCadena.GetValue(40).ToString()))
                            {
                                _ArticuloExistencia.CodigoEspecialProveedor = arrayCadena.GetValue(40).ToString();
                            }
                        }

                        //Unidad de Medida
                        if (!string.IsNullOrEmpty(arrayCadena.GetValue(17).ToString()))
                        {
                            // The unit abbreviation in field 17 is copied to both
                            // UnidadMedidaAbreviada and UnidadMedida1.
                            _ArticuloExistencia.UnidadMedidaAbreviada = arrayCadena.GetValue(17).ToString();
                            _ArticuloExistencia.UnidadMedida1 = arrayCadena.GetValue(17).ToString();
                        }

                        if (arrayCadena.GetValue(18) != null)
                        {
                            // The conversion unit names in fields 18-21 are copied as they are,
                            // including empty strings.
                            _ArticuloExistencia.UnidadMedidaConver1 = arrayCadena.GetValue(18).ToString();
                        }

                        if (arrayCadena.GetValue(19) != null)
                        {
                            _ArticuloExistencia.UnidadMedidaConver2 = arrayCadena.GetValue(19).ToString();
                        }

                        if (arrayCadena.GetValue(20) != null)
                        {
                            _ArticuloExistencia.UnidadMedidaConver3 = arrayCadena.GetValue(20).ToString();
                        }

                        if (arrayCadena.GetValue(21) != null)
                        {
                            _ArticuloExistencia.UnidadMedidaConver4 = arrayCadena.GetValue(21).ToString();
                        }

                        //Operador de conversión
                        if (arrayCadena.GetValue(26) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(26).ToString()))
                        {
                            // Fields 26 and 27 are flags parsed by Convert.ToBoolean, which
                            // accepts "True" or "False" in any letter case and throws
                            // FormatException on other text.
                            _ArticuloExistencia.OpcionConversion1 = Convert.ToBoolean(arrayCadena.GetValue(26).ToString());
                        }

                        if (arrayCadena.GetValue(27) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(27).ToString()))
                        {
                            _ArticuloExistencia.OpcionConversion2 = Convert.ToBoolean(arrayCadena.GetValue(27).ToString());
                        }

                        //Conversiones de Unidad de Medida
                        if (arrayCadena.GetValue(22) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(22).ToString()) && decimal.Parse(arrayCadena.GetValue(22).ToString()) != 0)
                        {
                            // Each non-zero factor in fields 22-25 marks its conversion slot and
                            // raises the shared maximum to that slot's number; a zero or blank
                            // factor leaves the slot unset.
                            if (_maximoConversiones < 1)
                            {
                                _maximoConversiones = 1;
                            }

                            _ArticuloExistencia.SiHayConver1 = true;

                            // OpcionConversion1 multiplies stock by the factor and
                            // OpcionConversion2 divides it. When both flags are true, the division
                            // runs second and wins. Example: stock 24 with factor 12 gives 288 or
                            // 2. The non-zero check above keeps the division defined.
                            if (_ArticuloExistencia.OpcionConversion1)
                            {
                                _ArticuloExistencia.ExistenciaConver1 = _ArticuloExistencia.Existencia * decimal.Parse(arrayCadena.GetValue(22).ToString());
                            }

                            if (_ArticuloExistencia.OpcionConversion2)
                            {
                                _ArticuloExistencia.ExistenciaConver1 = _ArticuloExistencia.Existencia / decimal.Parse(arrayCadena.GetValue(22).ToString());
                            }
                        }

                        // Slot 2 follows the same rule with the factor in field 23.
                        if (arrayCadena.GetValue(23) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(23).ToString()) && decimal.Parse(arrayCadena.GetValue(23).ToString()) != 0)
                        {
                            if (_maximoConversiones < 2)
                            {
                                _maximoConversiones = 2;
                            }

                            _ArticuloExistencia.SiHayConver2 = true;

                            if (_ArticuloExistencia.OpcionConversion1)
                            {
                                _ArticuloExistencia.ExistenciaConver2 = _ArticuloExistencia.Existencia * decimal.Parse(arrayCadena.GetValue(23).ToString());
                            }

                            if (_ArticuloExistencia.OpcionConversion2)
                            {
                                _ArticuloExistencia.ExistenciaConver2 = _ArticuloExistencia.Existencia / decimal.Parse(arrayCadena.GetValue(23).ToString());
                            }
                        }

                        // Slot 3 follows the same rule with the factor in field 24.
                        if (arrayCadena.GetValue(24) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(24).ToString()) && decimal.Parse(arrayCadena.GetValue(24).ToString()) != 0)
                        {
                            if (_maximoConversiones < 3)
                            {
                                _maximoConversiones = 3;
                            }

                            _ArticuloExistencia.SiHayConver3 = true;

                            if (_ArticuloExistencia.OpcionConversion1)
                            {
                                _ArticuloExistencia.ExistenciaConver3 = _ArticuloExistencia.Existencia * decimal.Parse(arrayCadena.GetValue(24).ToString());
                            }

                            if (_ArticuloExistencia.OpcionConversion2)
                            {
                                _ArticuloExistencia.ExistenciaConver3 = _ArticuloExistencia.Existencia / decimal.Parse(arrayCadena.GetValue(24).ToString());
                            }
                        }

                        // Slot 4 follows the same rule with the factor in field 25.
                        if (arrayCadena.GetValue(25) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(25).ToString()) && decimal.Parse(arrayCadena.GetValue(25).ToString()) != 0)
                        {
                            if (_maximoConversiones < 4)
                            {
                                _maximoConversiones = 4;
                            }

                            _ArticuloExistencia.SiHayConver4 = true;

                            if (_ArticuloExistencia.OpcionConversion1)
                            {
                                _ArticuloExistencia.ExistenciaConver4 = _ArticuloExistencia.Existencia * decimal.Parse(arrayCadena.GetValue(25).ToString());
                            }

                            if (_ArticuloExistencia.OpcionConversion2)
                            {
                                _ArticuloExistencia.ExistenciaConver4 = _ArticuloExistencia.Existencia / decimal.Parse(arrayCadena.GetValue(25).ToString());
                            }
                        }

                        // Rows are stamped with the running conversion maximum and appended.
                        // Zero-stock rows are dropped unless zero inclusion was enabled above.
                        // Serial rows with a serial always pass, because their stock was set to 1.
                        if (_incluirCerosConTodos)
                        {
                            _ArticuloExistencia.NumeroMaximodeConversiones = _maximoConversiones;
                            ListaExistencias.Add(_ArticuloExistencia);
                        }
                        else
                        {
                            if (_ArticuloExistencia.Existencia != 0)
                            {
                                _ArticuloExistencia.NumeroMaximodeConversiones = _maximoConversiones;
                                ListaExistencias.Add(_ArticuloExistencia);
                            }
                        }


                    }
                }



            }



            //TIPO: Existencias Valuadas

            if (tipoExistencias == 3)
            {
                // Valued layout: a shorter row in which fields 0-3 pack a key and a name separated
                // by spaces, and stock is not read from the row.
                oArrElementos = listaExistencias;


                if (oArrElementos != null)
                {
                    foreach (var oObject in oArrElementos)
                    {

                        string strCadena = oObject.ToString();
                        char[] charsep = new char[1] { '~' };
                        // Split on '~' the same way as the other layout, but the positions here
                        // mean different things.
                        Array arrayCadena = strCadena.Split(charsep);

                        var ArticuloExistencia = new SuperADMINISTRADOR.Core.ArticuloExistencia();

                        //Empresa
                        var arrayEmpresa = (arrayCadena.GetValue(0).ToString()).Split(' ');
                        // Only the first two space-separated tokens are used, so a multi-word name
                        // keeps only its first word, and a field with no space throws when index 1
                        // is read. Example: "7 Norte" gives key 7 and name Norte.
                        ArticuloExistencia.IdEmpresaClave = int.Parse(arrayEmpresa[0]);
                        ArticuloExistencia.IdEmpresaNombre = arrayEmpresa[1];

                        //Sucursal
                        var arraySucursal = (arrayCadena.GetValue(1).ToString()).Split(' ');
                        ArticuloExistencia.IdSucursalClave = int.Parse(arraySucursal[0]);
                        // The branch and inventory account use the same key-space-name format and
                        // fail the same way.
                        ArticuloExistencia.IdSucursalNombre = arraySucursal[1];

                        //Cuenta de Inventario
                        var arrayCuentaInventario = (arrayCadena.GetValue(2).ToString()).Split(' ');
                        ArticuloExistencia.IdCuentaInventarioClave = int.Parse(arrayCuentaInventario[0]);
                        ArticuloExistencia.IdCuentaInventarioNombre = arrayCuentaInventario[1];

                        //Línea
                        int cuentaNiveles;
                        if (arrayCadena.GetValue(3) != null)
                        {

                            // Field 3 holds the line key path as space-separated numbers. With
                            // more than one token, the first token becomes idLinea and LineaClave,
                            // and the token count picks the level mapping.
                            if (arrayCadena.GetValue(3).ToString().Split(' ').Length > 1)
                            {
                                var arrayArticuloLinea = (arrayCadena.GetValue(3).ToString()).Split(' ');
                                ArticuloExistencia.idLinea = int.Parse(arrayArticuloLinea[0]);
                                ArticuloExistencia.LineaClave = int.Parse(arrayArticuloLinea[0]);
                                cuentaNiveles = arrayCadena.GetValue(3).ToString().Split(' ').Length;

                                // Tokens map from the deepest level downward: with 3 tokens, "5 12
                                // 3" gives Niv3 5, Niv2 12 and Niv1 3, and 4 tokens fill Niv4
                                // through Niv1. The name in field 4 goes to the shallowest level
                                // set. Counts above 4 set no level keys.
                                switch (cuentaNiveles)
                                {
                                    case 1:
                                        ArticuloExistencia.LineaClaveNiv3 = int.Parse(arrayArticuloLinea[0]);
                                        ArticuloExistencia.LineaNombreNiv3 = arrayCadena.GetValue(4).ToString();
                                        break;
                                    case 2:
                                        ArticuloExistencia.LineaClaveNiv3 = int.Parse(arrayArticuloLinea[0]);
                                        ArticuloExistencia.LineaClaveNiv2 = int.Parse(arrayArticuloLinea[1]);

                                        ArticuloExistencia.LineaNombreNiv2 = arrayCadena.GetValue(4).ToString();
                                        break;
                                    case 3:
                                        ArticuloExistencia.LineaClaveNiv3 = int.Parse(arrayArticuloLinea[0]);
                                        ArticuloExistencia.LineaClaveNiv2 = int.Parse(arrayArticuloLinea[1]);
                                        ArticuloExistencia.LineaClaveNiv1 = int.Parse(arrayArticuloLinea[2]);

                                        ArticuloExistencia.LineaNombreNiv1 = arrayCadena.GetValue(4).ToString();
                                        break;
                                    case 4:
                                        ArticuloExistencia.LineaClaveNiv4 = int.Parse(arrayArticuloLinea[0]);
                                        ArticuloExistencia.LineaClaveNiv3 = int.Parse(arrayArticuloLinea[1]);
                                        ArticuloExistencia.LineaClaveNiv2 = int.Parse(arrayArticuloLinea[2]);
                                        ArticuloExistencia.LineaClaveNiv1 = int.Parse(arrayArticuloLinea[3]);

                                        ArticuloExistencia.LineaNombreNiv1 = arrayCadena.GetValue(4).ToString();
                                        break;
                                }
                            }



                            // The line name and print fields come from fields 3 and 4 on every
                            // row, whatever the token count, with LineaImpresion keeping the raw
                            // key path.
                            ArticuloExistencia.LineaNombre = arrayCadena.GetValue(4).ToString();
                            ArticuloExistencia.LineaImpresion = arrayCadena.GetValue(3).ToString();
                            ArticuloExistencia.LineaImpresionNombre = arrayCadena.GetValue(4).ToString();
                        }



                        //Artículo
                        ArticuloExistencia.ArticuloClave = arrayCadena.GetValue(5).ToString();
                        // The article key and name come from fields 5 and 6. Here the name is cut
                        // to 35 characters whenever it exceeds 36, regardless of recortarNombre.
                        var _nombreArticulo = arrayCadena.GetValue(6).ToString();

                        if (_nombreArticulo.Length > 36)
                        {
                            _nombreArticulo = _nombreArticulo.Substring(0, 35);
                        }

                        ArticuloExistencia.ArticuloNombre = _nombreArticulo;

                        //Mínimo, Máximo y Punto de Reorden
                        if (orderBy == (int)EnumArticuloTipoAcumulacion.Linea)
                        {
                            // The stock limits in fields 7-9 are read only when grouping by line.
                            if (arrayCadena.GetValue(7) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(7).ToString()))
                            {
                                ArticuloExistencia.MinimoStock = decimal.Parse(arrayCadena.GetValue(7).ToString());
                            }

                            if (arrayCadena.GetValue(8) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(8).ToString()))
                            {
                                ArticuloExistencia.MaximoStock = decimal.Parse(arrayCadena.GetValue(8).ToString());
                            }

                            if (arrayCadena.GetValue(9) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(9).ToString()))
                            {
                                ArticuloExistencia.PuntodeReOrden = decimal.Parse(arrayCadena.GetValue(9).ToString());
                            }
                        }

                        //Categoría
                        if (orderBy == (int)EnumArticuloTipoAcumulacion.Categoria)
                        {
                            // The category key and name in fields 10 and 11 are read only when
                            // grouping by category and the key is non-empty.
                            if (arrayCadena.GetValue(10) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(10).ToString()))
                            {
                                ArticuloExistencia.CategoriaClave = int.Parse(arrayCadena.GetValue(10).ToString());
                                ArticuloExistencia.CategoriaNombre = arrayCadena.GetValue(11).ToString();
                            }
                        }

                        //Proveedor
                        if (orderBy == (int)EnumArticuloTipoAcumulacion.Proveedor)
                        {
                            // The supplier key and name in fields 12 and 13 are read only when
                            // grouping by supplier and the key is non-empty.
                            if (arrayCadena.GetValue(12) != null && !string.IsNullOrEmpty(arrayCadena.GetValue(12).ToString()))
                            {
                                ArticuloExistencia.ProveedorClave = int.Parse(arrayCadena.GetValue(12).ToString());
                                ArticuloExistencia.ProveedorNombre = arrayCadena.GetValue(13).ToString();
                            }
                        }

                        //Código Especial Proveedor
                        if (arrayCadena.GetValue(15) != DBNull.Value && !string.IsNullOrEmpty(arrayCadena.GetValue(15).ToString()))
                        {
                            // The supplier special code in field 15 is stored only when non-empty.
                            ArticuloExistencia.CodigoEspecialProveedor = arrayCadena.GetValue(15).ToString();
                        }

                        // Stock is fixed at 0 in this layout, so Costo and Importe are zeroed and
                        // each parsed row passes the check below and is appended.
                        // NumeroMaximodeConversiones stays 0, because conversions are counted only
                        // in the non-valued branch.
                        ArticuloExistencia.Existencia = 0;

                        //Mejor buscar el Impote, y sacar el Costo
                        if (ArticuloExistencia.Existencia == 0)
                        {
                            ArticuloExistencia.Costo = 0;
                            ArticuloExistencia.Importe = 0;
                        }
                        else
                        {
                            if (contenido != (int)TipoContenidoReporte.ComoAparecenSerieInterna)
                            {
                                ArticuloExistencia.Costo = decimal.Parse(arrayCadena.GetValue(14).ToString());
                                ArticuloExistencia.Importe = ArticuloExistencia.Existencia * ArticuloExistencia.Costo;
                            }
                        }

                        if (ArticuloExistencia.Existencia == 0)
                        {
                            ArticuloExistencia.NumeroMaximodeConversiones = _maximoConversiones;
                            ListaExistencias.Add(ArticuloExistencia);
                        }



                    }
                }
            }

            // The result is empty when the input was null or when every row was filtered out.
            return ListaExistencias;
        }


    }
}
