/*
 * Turns stock rows that arrive as '~'-delimited text into ArticuloExistencia entries for inventory
 * listings, in one variant that also reads lot and customs-entry fields and one that does not.
 * Both methods walk an untyped ArrayList, split each element's ToString() on '~', copy fixed field
 * positions onto a new entry, work out cost, amount and converted quantities, then keep or drop
 * the entry. tipoExistencias picks the row layout: 3 means a short layout of space-separated "key
 * name" fields with no quantity, and any other value means a long layout with the quantity at
 * position 13. _orderByy decides which optional groups are read, such as category, supplier, lot
 * id or stock limits. The methods share no state and do no data access; they only parse rows the
 * caller has already gathered.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;
using System.Collections;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {

        /// <summary>
        /// Builds the lot-aware stock list. In the long layout an entry is kept only when its lot
        /// balance (LotesSaldo, position 48) is non-zero, and also its quantity unless zeros are
        /// included. In the short layout every row becomes a zero-quantity entry. obtenerCosto
        /// switches the unit cost from position 14 to position 37. A null listaExistencias gives an
        /// empty list. A malformed number makes int.Parse or decimal.Parse throw, which ends the
        /// call with no partial result.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadeExistenciasPorParametrosLotes(ArrayList listaExistencias, int tipoExistencias, bool obtenerCosto = false, int _orderByy = 0, bool incluirCerosConTodos = false)
        {

            // Result list, filled in input order; entries that fail the keep test are skipped, not
            // added with a flag.
            List<ArticuloExistencia> lista = new List<ArticuloExistencia>();
            List<Object> arreglo = new List<object>();

            // Parameters are copied into locals so the override below changes only this call's
            // behaviour, not the caller's arguments.
            int _orderBy = _orderByy;
            bool _incluirCerosConTodos = incluirCerosConTodos;

            // tipoExistencias 0 behaves as if incluirCerosConTodos were true, so zero-quantity
            // rows can pass; the lot-balance test at the end still applies to them.
            if (tipoExistencias == 0)
            {
                _incluirCerosConTodos = true;
            }

            //por almacen,linea,categoriapedimento
            if (tipoExistencias != 3)
            {
                ArrayList Objetos = new ArrayList();
                Objetos = listaExistencias;
                // Declared outside the loop, so it is a running maximum across rows, not a per-row
                // count. Example: row 1 has only factor 22 set, row 2 has factors 22 to 24 set;
                // row 1's entry gets 1 and row 2's gets 3, and row 1 keeps its 1.
                int NumeroMaximodeConversiones = 0;
                if (Objetos != null)
                {
                    foreach (Object Objeto in Objetos) // Itera array de objetos, donde cada objeto varia de acuerdo al tipo de existeica
                    {

                        // Split keeps empty fields, so positions stay aligned: "5~A~~9" yields
                        // four elements with an empty third. Split never yields null elements, so
                        // the IsNullOrEmpty tests below are what decide whether an optional field
                        // is read.
                        String[] datos = Objeto.ToString().Split('~');

                        ArticuloExistencia nuevaEntrada = new ArticuloExistencia();

                        // Lot and customs-entry fields sit in an optional tail; each is read only
                        // when the row is long enough to hold that position, so a 46-field row
                        // sets Lotes and nothing after it.
                        if (datos.Length >= 46)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(45).ToString()))
                            {
                                nuevaEntrada.Lotes = decimal.Parse(datos.GetValue(45).ToString());
                            }
                        }
                        if (datos.Length >= 47)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(46).ToString()))
                            {
                                nuevaEntrada.Pedimento = decimal.Parse(datos.GetValue(46).ToString());
                            }
                        }
                        // The lot identifier is kept as text, unlike the numeric lot fields on
                        // either side.
                        if (datos.Length >= 48)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(47).ToString()))
                            {
                                nuevaEntrada.LotesIndentificador = datos.GetValue(47).ToString();
                            }
                        }
                        if (datos.Length >= 49)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(48).ToString()))
                            {
                                // LotesSaldo drives the keep test at the end; a row shorter than
                                // 49 fields leaves it at whatever a new ArticuloExistencia starts
                                // with.
                                nuevaEntrada.LotesSaldo = decimal.Parse(datos.GetValue(48).ToString());
                            }
                        }
                        if (datos.Length >= 50)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(49).ToString()))
                            {
                                nuevaEntrada.PedimentoIndentificador = datos.GetValue(49).ToString();
                            }
                        }
                        if (datos.Length >= 51)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(50).ToString()))
                            {
                                // Position 50 means different things by sort mode: with _orderBy 1
                                // it is the lot id, otherwise it is the customs-entry balance.
                                if (_orderBy == 1)
                                {
                                    nuevaEntrada.IdLote = int.Parse(datos.GetValue(50).ToString());
                                }
                                else
                                {
                                    nuevaEntrada.PedimentoSaldo = decimal.Parse(datos.GetValue(50).ToString());
                                }
                            }
                        }
                        if (datos.Length >= 52)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(51).ToString()))
                            {
                                // With 52 or more fields position 51 also sets IdLote, so under
                                // _orderBy 1 it replaces the value read from position 50. Example:
                                // fields 50 = "3" and 51 = "8" leave IdLote at 8.
                                nuevaEntrada.IdLote = int.Parse(datos.GetValue(51).ToString());
                            }
                            
                        }

                        // IdEmpresa is taken from position 41, separate from IdEmpresaClave at
                        // position 0.
                        if (datos.Length >= 40)
                        {
                            nuevaEntrada.IdEmpresa = int.Parse(datos.GetValue(41).ToString());
                        }
                        // Positions 0 to 5 are mandatory company, branch and inventory-account
                        // key/name pairs; the keys are parsed with no emptiness test, so an empty
                        // or non-numeric key throws FormatException.
                        nuevaEntrada.IdEmpresaClave = int.Parse(datos.GetValue(0).ToString());
                        nuevaEntrada.IdEmpresaNombre = datos.GetValue(1).ToString();
                        nuevaEntrada.IdSucursalClave = int.Parse(datos.GetValue(2).ToString());
                        nuevaEntrada.IdSucursalNombre = datos.GetValue(3).ToString();
                        nuevaEntrada.IdCuentaInventarioClave = int.Parse(datos.GetValue(4).ToString());
                        nuevaEntrada.IdCuentaInventarioNombre = datos.GetValue(5).ToString();

                        // idLinea comes from position 16 while LineaClave comes from position 6,
                        // so the two can hold different values for the same row.
                        if (datos.GetValue(16) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(16).ToString()))
                            {
                                nuevaEntrada.idLinea = int.Parse(datos.GetValue(16).ToString());
                            }
                        }
                        if (datos.GetValue(6) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(6).ToString()))
                            {
                                nuevaEntrada.LineaClave = int.Parse(datos.GetValue(6).ToString());
                            }
                        }
                        if (datos.GetValue(7) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(7).ToString()))
                            {
                                nuevaEntrada.LineaNombre = datos.GetValue(7).ToString();
                            }
                        }
                        if (datos.GetValue(8) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(8).ToString()))
                            {
                                nuevaEntrada.LineaImpresion = datos.GetValue(8).ToString();
                            }
                        }
                        if (datos.GetValue(10) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(10).ToString()))
                            {
                                nuevaEntrada.LineaImpresionNombre = datos.GetValue(10).ToString();
                            }
                        }

                        // Article key and name at positions 11 and 12 are copied as text without
                        // checks; the numeric article id is read separately from position 33.
                        nuevaEntrada.ArticuloClave = datos.GetValue(11).ToString();
                        nuevaEntrada.ArticuloNombre = datos.GetValue(12).ToString();

                        if (datos.GetValue(33) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(33).ToString()))
                            {
                                nuevaEntrada.Articulo = int.Parse(datos.GetValue(33).ToString());
                            }
                        }

                        // Minimum, maximum and reorder point at positions 30 to 32 are optional;
                        // an empty field leaves the property as the entry started.
                        if (datos.GetValue(30) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(30).ToString()))
                            {
                                nuevaEntrada.MinimoStock = decimal.Parse(datos.GetValue(30).ToString());
                            }
                        }
                        if (datos.GetValue(31) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(31).ToString()))
                            {
                                nuevaEntrada.MaximoStock = decimal.Parse(datos.GetValue(31).ToString());
                            }
                        }
                        if (datos.GetValue(32) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(32).ToString()))
                            {
                                nuevaEntrada.PuntodeReOrden = decimal.Parse(datos.GetValue(32).ToString());
                            }
                        }

                        // Category is read only when sorting by category (_orderBy 3) and supplier
                        // only when sorting by supplier (4); in each pair the name at the next
                        // position is copied only when the key is present.
                        if (_orderBy == 3)
                        {
                            if (datos.GetValue(28) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(28).ToString()))
                                {
                                    nuevaEntrada.CategoriaClave = int.Parse(datos.GetValue(28).ToString());
                                    nuevaEntrada.CategoriaNombre = datos.GetValue(29).ToString();
                                }
                            }
                        }

                        if (_orderBy == 4)
                        {
                            if (datos.GetValue(43) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(43).ToString()))
                                {
                                    nuevaEntrada.ProveedorClave = int.Parse(datos.GetValue(43).ToString());
                                    nuevaEntrada.ProveedorNombre = datos.GetValue(44).ToString();
                                }
                            }
                        }

                        // Quantity at position 13 is mandatory. A zero quantity short-circuits
                        // cost, so an empty cost field on a zero row does not throw; otherwise
                        // Importe = Existencia × Costo, e.g. 4 × 12.50 = 50.00.
                        nuevaEntrada.Existencia = decimal.Parse(datos.GetValue(13).ToString());
                        if (nuevaEntrada.Existencia == 0)
                        {
                            nuevaEntrada.Costo = 0;
                            nuevaEntrada.Importe = 0;
                        }
                        else
                        {
                            // The position-37 path falls back to a cost of 0 when the field is
                            // empty, so Importe becomes 0; the position-14 path has no fallback
                            // and throws on an empty field.
                            if (obtenerCosto)
                            {
                                decimal costoTemp = 0;
                                //si se requiere el costo ponderado
                                if (datos.GetValue(37) != null)
                                {
                                    if (!string.IsNullOrEmpty(datos.GetValue(37).ToString()))
                                    {
                                        costoTemp = decimal.Parse(datos.GetValue(37).ToString());
                                    }
                                }
                                nuevaEntrada.Costo = costoTemp;
                                nuevaEntrada.Importe = nuevaEntrada.Existencia * nuevaEntrada.Costo;
                            }
                            else
                            {
                                nuevaEntrada.Costo = decimal.Parse(datos.GetValue(14).ToString());
                                nuevaEntrada.Importe = nuevaEntrada.Existencia * nuevaEntrada.Costo;
                            }
                        }

                        // Position 17 fills both UnidadMedidaAbreviada and UnidadMedida1 with the
                        // same text.
                        if (datos.GetValue(17) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(17).ToString()))
                            {
                                nuevaEntrada.UnidadMedidaAbreviada = datos.GetValue(17).ToString();
                            }
                        }
                        if (datos.GetValue(17) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(17).ToString()))
                            {
                                nuevaEntrada.UnidadMedida1 = datos.GetValue(17).ToString();
                            }
                        }
                        // Conversion unit names at positions 18 to 21 are copied even when empty,
                        // unlike most fields here; they pair with the factors at positions 22 to
                        // 25.
                        if (datos.GetValue(18) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver1 = datos.GetValue(18).ToString();
                        }
                        if (datos.GetValue(19) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver2 = datos.GetValue(19).ToString();
                        }
                        if (datos.GetValue(20) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver3 = datos.GetValue(20).ToString();
                        }
                        if (datos.GetValue(21) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver4 = datos.GetValue(21).ToString();
                        }

                        // Convert.ToBoolean on a string accepts "True" or "False" in any case and
                        // throws FormatException on other text such as "1".
                        if (datos.GetValue(26) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(26).ToString()))
                            {
                                nuevaEntrada.OpcionConversion1 = Convert.ToBoolean(datos.GetValue(26).ToString());
                            }
                        }
                        if (datos.GetValue(27) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(27).ToString()))
                            {
                                nuevaEntrada.OpcionConversion2 = Convert.ToBoolean(datos.GetValue(27).ToString());
                            }
                        }

                        // Position 49 is also copied to Capacidad, so it carries the same text as
                        // PedimentoIndentificador.
                        if (datos.Length >= 50)
                        {
                            if (datos.GetValue(49) != null)
                            {
                                nuevaEntrada.Capacidad = datos.GetValue(49).ToString();
                            }
                        }

                        // A conversion counts only when its factor is present and non-zero, which
                        // also keeps the division below away from zero. OpcionConversion1
                        // multiplies and OpcionConversion2 divides; if both are true the division
                        // wins because it is written second. Example: Existencia 10 with factor 12
                        // gives 120 or 0.8333…; with neither option set ExistenciaConver1 is not
                        // assigned here.
                        if (datos.GetValue(22) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(22).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(22).ToString()) != 0)
                                {
                                    // Only raises the running maximum, so a later row with fewer
                                    // conversions does not lower it for later entries.
                                    if (NumeroMaximodeConversiones < 1)
                                    {
                                        NumeroMaximodeConversiones = 1;
                                    }
                                    nuevaEntrada.SiHayConver1 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver1 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(22).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver1 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(22).ToString());
                                    }
                                }
                            }
                        }
                        // Same rule for the second factor; the maximum jumps to 2 even when the
                        // first factor is zero.
                        if (datos.GetValue(23) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(23).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(23).ToString()) != 0)
                                {
                                    if (NumeroMaximodeConversiones < 2)
                                    {
                                        NumeroMaximodeConversiones = 2;
                                    }
                                    nuevaEntrada.SiHayConver2 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver2 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(23).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver2 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(23).ToString());
                                    }
                                }
                            }
                        }
                        // Third factor, same multiply-or-divide rule as the first.
                        if (datos.GetValue(24) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(24).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(24).ToString()) != 0)
                                {
                                    if (NumeroMaximodeConversiones < 3)
                                    {
                                        NumeroMaximodeConversiones = 3;
                                    }
                                    nuevaEntrada.SiHayConver3 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver3 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(24).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver3 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(24).ToString());
                                    }
                                }
                            }
                        }
                        // Fourth factor; a row with only this factor set still raises the running
                        // maximum to 4.
                        if (datos.GetValue(25) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(25).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(25).ToString()) != 0)
                                {
                                    if (NumeroMaximodeConversiones < 4)
                                    {
                                        NumeroMaximodeConversiones = 4;
                                    }
                                    nuevaEntrada.SiHayConver4 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver4 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(25).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver4 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(25).ToString());
                                    }
                                }
                            }
                        }

                        // Keep test: with zeros included only LotesSaldo must be non-zero;
                        // otherwise both Existencia and LotesSaldo must be. The conversion count
                        // is the maximum over rows seen so far, including this one.
                        if (_incluirCerosConTodos)
                        {
                            nuevaEntrada.NumeroMaximodeConversiones = NumeroMaximodeConversiones;
                            if (nuevaEntrada.LotesSaldo != 0)
                            {
                                lista.Add(nuevaEntrada);
                            }
                        }
                        else
                        {
                            if (nuevaEntrada.Existencia != 0)
                            {
                                nuevaEntrada.NumeroMaximodeConversiones = NumeroMaximodeConversiones;
                                if (nuevaEntrada.LotesSaldo != 0)
                                {
                                    lista.Add(nuevaEntrada);
                                }
                            }
                        }

                    }
                }
            }

            //lo que no tiene lote, por almacen, linea y categoria
            if (tipoExistencias == 3)
            {
                // Short layout: fields 0 to 2 hold "key name" text, 3 and 4 the line, 5 and 6 the
                // article, and 7 to 13 optional groups chosen by _orderBy.
                ArrayList Objetos = new ArrayList();
                Objetos = listaExistencias;
                int NumeroMaximodeConversiones = 0;
                if (Objetos != null)
                {
                    foreach (Object Objeto in Objetos) // Itera array de objetos, donde cada objeto varia de acuerdo al tipo de existeica
                    {

                        String[] datos = Objeto.ToString().Split('~');

                        ArticuloExistencia nuevaEntrada = new ArticuloExistencia();

                        // Each of these fields is split on spaces: "7 Matriz" gives key 7 and name
                        // "Matriz"; only the first word after the key is kept, so "7 Almacen
                        // Central" gives "Almacen". A field with no space throws
                        // IndexOutOfRangeException at [1].
                        nuevaEntrada.IdEmpresaClave = int.Parse(datos.GetValue(0).ToString().Split(' ')[0]);
                        nuevaEntrada.IdEmpresaNombre = datos.GetValue(0).ToString().Split(' ')[1];
                        nuevaEntrada.IdSucursalClave = int.Parse(datos.GetValue(1).ToString().Split(' ')[0]);
                        nuevaEntrada.IdSucursalNombre = datos.GetValue(1).ToString().Split(' ')[1];
                        nuevaEntrada.IdCuentaInventarioClave = int.Parse(datos.GetValue(2).ToString().Split(' ')[0]);
                        nuevaEntrada.IdCuentaInventarioNombre = datos.GetValue(2).ToString().Split(' ')[1];

                        if (datos.GetValue(3) != null)
                        {
                            // A numeric line key is parsed only when field 3 contains a space; the
                            // whole field 3 goes to LineaImpresion and field 4 supplies both line
                            // names.
                            if (datos.GetValue(3).ToString().Split(' ').Length > 1)
                            {
                                nuevaEntrada.idLinea = int.Parse(datos.GetValue(3).ToString().Split(' ')[0]);
                                nuevaEntrada.LineaClave = int.Parse(datos.GetValue(3).ToString().Split(' ')[0]);
                            }
                            nuevaEntrada.LineaNombre = datos.GetValue(4).ToString();
                            nuevaEntrada.LineaImpresion = datos.GetValue(3).ToString();
                            nuevaEntrada.LineaImpresionNombre = datos.GetValue(4).ToString();
                        }
                        // Article key and name are positions 5 and 6, copied as text.
                        nuevaEntrada.ArticuloClave = datos.GetValue(5).ToString();
                        nuevaEntrada.ArticuloNombre = datos.GetValue(6).ToString();

                        // In this layout _orderBy 1 reads stock limits from positions 7 to 9, not
                        // a lot id as in the long layout.
                        if (_orderBy == 1)
                        {
                            if (datos.GetValue(7) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(7).ToString()))
                                {
                                    nuevaEntrada.MinimoStock = decimal.Parse(datos.GetValue(7).ToString());
                                }
                            }
                            if (datos.GetValue(8) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(8).ToString()))
                                {
                                    nuevaEntrada.MaximoStock = decimal.Parse(datos.GetValue(8).ToString());
                                }
                            }
                            if (datos.GetValue(9) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(9).ToString()))
                                {
                                    nuevaEntrada.PuntodeReOrden = decimal.Parse(datos.GetValue(9).ToString());
                                }
                            }
                        }

                        // Category uses positions 10 and 11, supplier 12 and 13, each read only
                        // under its sort mode.
                        if (_orderBy == 3)
                        {
                            if (datos.GetValue(10) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(10).ToString()))
                                {
                                    nuevaEntrada.CategoriaClave = int.Parse(datos.GetValue(10).ToString());
                                    nuevaEntrada.CategoriaNombre = datos.GetValue(11).ToString();
                                }
                            }
                        }

                        if (_orderBy == 4)
                        {
                            if (datos.GetValue(12) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(12).ToString()))
                                {
                                    nuevaEntrada.ProveedorClave = int.Parse(datos.GetValue(12).ToString());
                                    nuevaEntrada.ProveedorNombre = datos.GetValue(13).ToString();
                                }
                            }
                        }

                        // Rows in this layout carry no quantity, so Existencia is set to zero,
                        // Costo and Importe become zero and position 14 is not read.
                        nuevaEntrada.Existencia = 0;
                        if (nuevaEntrada.Existencia == 0)
                        {
                            nuevaEntrada.Costo = 0;
                            nuevaEntrada.Importe = 0;
                        }
                        else
                        {
                            nuevaEntrada.Costo = decimal.Parse(datos.GetValue(14).ToString());
                            nuevaEntrada.Importe = nuevaEntrada.Existencia * nuevaEntrada.Costo;
                        }

                        // With quantity fixed at zero every row that parses is added, regardless
                        // of incluirCerosConTodos or any lot balance; its conversion count stays 0
                        // because no factors are read here.
                        if (nuevaEntrada.Existencia == 0)
                        {
                            nuevaEntrada.NumeroMaximodeConversiones = NumeroMaximodeConversiones;
                            lista.Add(nuevaEntrada);
                        }

                    }
                }
            }

            // The two branches exclude each other, so the list holds entries of one layout only,
            // or is empty for a null input.
            return lista;

        }

        /// <summary>
        /// Production variant of the stock list: the same long-layout mapping as the lot variant
        /// without the lot and customs-entry fields, Capacidad or the lot-balance test. Zeros are
        /// forced out below, so in the long layout only rows with non-zero quantity are returned
        /// whatever incluirCerosConTodos or tipoExistencias say. The short layout (tipoExistencias
        /// 3) is handled exactly as in the lot variant.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadeExistenciasPorParametrosProduccion(ArrayList listaExistencias, int tipoExistencias, bool obtenerCosto = false, int _orderByy = 0, bool incluirCerosConTodos = false)
        {

            List<ArticuloExistencia> lista = new List<ArticuloExistencia>();
            List<Object> arreglo = new List<object>();

            int _orderBy = _orderByy;
            bool _incluirCerosConTodos = incluirCerosConTodos;
            // Forcing false means the keep test at the end reduces to Existencia != 0, and
            // tipoExistencias 0 gets no special treatment here.
            _incluirCerosConTodos = false;

            //por almacen,linea
            if (tipoExistencias != 3)
            {
                ArrayList Objetos = new ArrayList();
                Objetos = listaExistencias;
                // Running maximum across rows, as in the lot variant: each entry gets the highest
                // conversion count seen up to and including its row.
                int NumeroMaximodeConversiones = 0;
                if (Objetos != null)
                {
                    foreach (Object Objeto in Objetos) // Itera array de objetos, donde cada objeto varia de acuerdo al tipo de existeica
                    {

                        // Empty fields are kept by Split, so positions line up with the long
                        // layout used by the lot variant.
                        String[] datos = Objeto.ToString().Split('~');

                        ArticuloExistencia nuevaEntrada = new ArticuloExistencia();

                        // IdEmpresa comes from position 41, apart from the mandatory key/name
                        // pairs at positions 0 to 5.
                        if (datos.Length >= 40)
                        {
                            nuevaEntrada.IdEmpresa = int.Parse(datos.GetValue(41).ToString());
                        }
                        // These keys are parsed without emptiness tests; an empty or non-numeric
                        // value throws and ends the whole call.
                        nuevaEntrada.IdEmpresaClave = int.Parse(datos.GetValue(0).ToString());
                        nuevaEntrada.IdEmpresaNombre = datos.GetValue(1).ToString();
                        nuevaEntrada.IdSucursalClave = int.Parse(datos.GetValue(2).ToString());
                        nuevaEntrada.IdSucursalNombre = datos.GetValue(3).ToString();
                        nuevaEntrada.IdCuentaInventarioClave = int.Parse(datos.GetValue(4).ToString());
                        nuevaEntrada.IdCuentaInventarioNombre = datos.GetValue(5).ToString();

                        // idLinea from position 16 and LineaClave from position 6 are read
                        // independently and may differ.
                        if (datos.GetValue(16) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(16).ToString()))
                            {
                                nuevaEntrada.idLinea = int.Parse(datos.GetValue(16).ToString());
                            }
                        }
                        if (datos.GetValue(6) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(6).ToString()))
                            {
                                nuevaEntrada.LineaClave = int.Parse(datos.GetValue(6).ToString());
                            }
                        }
                        if (datos.GetValue(7) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(7).ToString()))
                            {
                                nuevaEntrada.LineaNombre = datos.GetValue(7).ToString();
                            }
                        }
                        if (datos.GetValue(8) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(8).ToString()))
                            {
                                nuevaEntrada.LineaImpresion = datos.GetValue(8).ToString();
                            }
                        }
                        if (datos.GetValue(10) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(10).ToString()))
                            {
                                nuevaEntrada.LineaImpresionNombre = datos.GetValue(10).ToString();
                            }
                        }

                        // Article key and name at 11 and 12 are required text; the numeric id at
                        // 33 is optional.
                        nuevaEntrada.ArticuloClave = datos.GetValue(11).ToString();
                        nuevaEntrada.ArticuloNombre = datos.GetValue(12).ToString();

                        if (datos.GetValue(33) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(33).ToString()))
                            {
                                nuevaEntrada.Articulo = int.Parse(datos.GetValue(33).ToString());
                            }
                        }

                        // Stock limits at positions 30 to 32 are optional decimals.
                        if (datos.GetValue(30) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(30).ToString()))
                            {
                                nuevaEntrada.MinimoStock = decimal.Parse(datos.GetValue(30).ToString());
                            }
                        }
                        if (datos.GetValue(31) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(31).ToString()))
                            {
                                nuevaEntrada.MaximoStock = decimal.Parse(datos.GetValue(31).ToString());
                            }
                        }
                        if (datos.GetValue(32) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(32).ToString()))
                            {
                                nuevaEntrada.PuntodeReOrden = decimal.Parse(datos.GetValue(32).ToString());
                            }
                        }

                        // Category for _orderBy 3 and supplier for _orderBy 4, each name copied
                        // only when its key is present.
                        if (_orderBy == 3)
                        {
                            if (datos.GetValue(28) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(28).ToString()))
                                {
                                    nuevaEntrada.CategoriaClave = int.Parse(datos.GetValue(28).ToString());
                                    nuevaEntrada.CategoriaNombre = datos.GetValue(29).ToString();
                                }
                            }
                        }

                        if (_orderBy == 4)
                        {
                            if (datos.GetValue(43) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(43).ToString()))
                                {
                                    nuevaEntrada.ProveedorClave = int.Parse(datos.GetValue(43).ToString());
                                    nuevaEntrada.ProveedorNombre = datos.GetValue(44).ToString();
                                }
                            }
                        }

                        // Mandatory quantity; a zero skips cost parsing, otherwise Importe =
                        // Existencia × Costo, e.g. 2.5 × 8 = 20.
                        nuevaEntrada.Existencia = decimal.Parse(datos.GetValue(13).ToString());
                        if (nuevaEntrada.Existencia == 0)
                        {
                            nuevaEntrada.Costo = 0;
                            nuevaEntrada.Importe = 0;
                        }
                        else
                        {
                            // Position 37 falls back to 0 when empty; position 14 has no fallback
                            // and must parse.
                            if (obtenerCosto)
                            {
                                decimal costoTemp = 0;
                                //si se requiere el costo ponderado
                                if (datos.GetValue(37) != null)
                                {
                                    if (!string.IsNullOrEmpty(datos.GetValue(37).ToString()))
                                    {
                                        costoTemp = decimal.Parse(datos.GetValue(37).ToString());
                                    }
                                }
                                nuevaEntrada.Costo = costoTemp;
                                nuevaEntrada.Importe = nuevaEntrada.Existencia * nuevaEntrada.Costo;
                            }
                            else
                            {
                                nuevaEntrada.Costo = decimal.Parse(datos.GetValue(14).ToString());
                                nuevaEntrada.Importe = nuevaEntrada.Existencia * nuevaEntrada.Costo;
                            }
                        }

                        // Position 17 feeds both the abbreviated unit and the first unit name.
                        if (datos.GetValue(17) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(17).ToString()))
                            {
                                nuevaEntrada.UnidadMedidaAbreviada = datos.GetValue(17).ToString();
                            }
                        }
                        if (datos.GetValue(17) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(17).ToString()))
                            {
                                nuevaEntrada.UnidadMedida1 = datos.GetValue(17).ToString();
                            }
                        }
                        // Unit names for conversions 1 to 4 are copied even when empty.
                        if (datos.GetValue(18) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver1 = datos.GetValue(18).ToString();
                        }
                        if (datos.GetValue(19) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver2 = datos.GetValue(19).ToString();
                        }
                        if (datos.GetValue(20) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver3 = datos.GetValue(20).ToString();
                        }
                        if (datos.GetValue(21) != null)
                        {
                            nuevaEntrada.UnidadMedidaConver4 = datos.GetValue(21).ToString();
                        }

                        // Convert.ToBoolean accepts only "True" or "False" text, in any case;
                        // other text throws FormatException.
                        if (datos.GetValue(26) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(26).ToString()))
                            {
                                nuevaEntrada.OpcionConversion1 = Convert.ToBoolean(datos.GetValue(26).ToString());
                            }
                        }
                        if (datos.GetValue(27) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(27).ToString()))
                            {
                                nuevaEntrada.OpcionConversion2 = Convert.ToBoolean(datos.GetValue(27).ToString());
                            }
                        }

                        // Non-zero factor enables conversion 1; multiply under OpcionConversion1,
                        // divide under OpcionConversion2, with division winning when both are set.
                        if (datos.GetValue(22) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(22).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(22).ToString()) != 0)
                                {
                                    if (NumeroMaximodeConversiones < 1)
                                    {
                                        NumeroMaximodeConversiones = 1;
                                    }
                                    nuevaEntrada.SiHayConver1 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver1 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(22).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver1 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(22).ToString());
                                    }
                                }
                            }
                        }
                        // Second factor, same rules; raises the running maximum to 2.
                        if (datos.GetValue(23) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(23).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(23).ToString()) != 0)
                                {
                                    if (NumeroMaximodeConversiones < 2)
                                    {
                                        NumeroMaximodeConversiones = 2;
                                    }
                                    nuevaEntrada.SiHayConver2 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver2 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(23).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver2 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(23).ToString());
                                    }
                                }
                            }
                        }
                        // Third factor, same rules; raises the running maximum to 3.
                        if (datos.GetValue(24) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(24).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(24).ToString()) != 0)
                                {
                                    if (NumeroMaximodeConversiones < 3)
                                    {
                                        NumeroMaximodeConversiones = 3;
                                    }
                                    nuevaEntrada.SiHayConver3 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver3 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(24).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver3 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(24).ToString());
                                    }
                                }
                            }
                        }
                        // Fourth factor, same rules; raises the running maximum to 4.
                        if (datos.GetValue(25) != null)
                        {
                            if (!string.IsNullOrEmpty(datos.GetValue(25).ToString()))
                            {
                                if (decimal.Parse(datos.GetValue(25).ToString()) != 0)
                                {
                                    if (NumeroMaximodeConversiones < 4)
                                    {
                                        NumeroMaximodeConversiones = 4;
                                    }
                                    nuevaEntrada.SiHayConver4 = true;
                                    if (nuevaEntrada.OpcionConversion1)
                                    {
                                        nuevaEntrada.ExistenciaConver4 = nuevaEntrada.Existencia * decimal.Parse(datos.GetValue(25).ToString());
                                    }
                                    if (nuevaEntrada.OpcionConversion2)
                                    {
                                        nuevaEntrada.ExistenciaConver4 = nuevaEntrada.Existencia / decimal.Parse(datos.GetValue(25).ToString());
                                    }
                                }
                            }
                        }

                        // Reached only with zeros included, which this method switches off above.
                        if (_incluirCerosConTodos)
                        {
                            nuevaEntrada.NumeroMaximodeConversiones = NumeroMaximodeConversiones;
                            lista.Add(nuevaEntrada);
                        }
                        else
                        {
                            // Zero-quantity rows are dropped; each kept entry gets the running
                            // conversion maximum at the time it is added.
                            if (nuevaEntrada.Existencia != 0)
                            {
                                nuevaEntrada.NumeroMaximodeConversiones = NumeroMaximodeConversiones;
                                lista.Add(nuevaEntrada);
                            }
                        }

                    }
                }
            }

            //lo que no tiene lote, por almacen, linea y categoria
            if (tipoExistencias == 3)
            {
                // Short layout, parsed the same way as in the lot variant.
                ArrayList Objetos = new ArrayList();
                Objetos = listaExistencias;
                int NumeroMaximodeConversiones = 0;
                if (Objetos != null)
                {
                    foreach (Object Objeto in Objetos) // Itera array de objetos, donde cada objeto varia de acuerdo al tipo de existeica
                    {

                        String[] datos = Objeto.ToString().Split('~');

                        ArticuloExistencia nuevaEntrada = new ArticuloExistencia();

                        // "key name" fields: the key is the first word and the name only the
                        // second; a field with no space throws.
                        nuevaEntrada.IdEmpresaClave = int.Parse(datos.GetValue(0).ToString().Split(' ')[0]);
                        nuevaEntrada.IdEmpresaNombre = datos.GetValue(0).ToString().Split(' ')[1];
                        nuevaEntrada.IdSucursalClave = int.Parse(datos.GetValue(1).ToString().Split(' ')[0]);
                        nuevaEntrada.IdSucursalNombre = datos.GetValue(1).ToString().Split(' ')[1];
                        nuevaEntrada.IdCuentaInventarioClave = int.Parse(datos.GetValue(2).ToString().Split(' ')[0]);
                        nuevaEntrada.IdCuentaInventarioNombre = datos.GetValue(2).ToString().Split(' ')[1];

                        // Line key is parsed only when field 3 has a space; field 3 as a whole
                        // goes to LineaImpresion.
                        if (datos.GetValue(3) != null)
                        {
                            if (datos.GetValue(3).ToString().Split(' ').Length > 1)
                            {
                                nuevaEntrada.idLinea = int.Parse(datos.GetValue(3).ToString().Split(' ')[0]);
                                nuevaEntrada.LineaClave = int.Parse(datos.GetValue(3).ToString().Split(' ')[0]);
                            }
                            nuevaEntrada.LineaNombre = datos.GetValue(4).ToString();
                            nuevaEntrada.LineaImpresion = datos.GetValue(3).ToString();
                            nuevaEntrada.LineaImpresionNombre = datos.GetValue(4).ToString();
                        }
                        nuevaEntrada.ArticuloClave = datos.GetValue(5).ToString();
                        nuevaEntrada.ArticuloNombre = datos.GetValue(6).ToString();

                        // _orderBy 1 reads minimum, maximum and reorder point from positions 7 to
                        // 9.
                        if (_orderBy == 1)
                        {
                            if (datos.GetValue(7) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(7).ToString()))
                                {
                                    nuevaEntrada.MinimoStock = decimal.Parse(datos.GetValue(7).ToString());
                                }
                            }
                            if (datos.GetValue(8) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(8).ToString()))
                                {
                                    nuevaEntrada.MaximoStock = decimal.Parse(datos.GetValue(8).ToString());
                                }
                            }
                            if (datos.GetValue(9) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(9).ToString()))
                                {
                                    nuevaEntrada.PuntodeReOrden = decimal.Parse(datos.GetValue(9).ToString());
                                }
                            }
                        }

                        // Category at positions 10 and 11 under _orderBy 3.
                        if (_orderBy == 3)
                        {
                            if (datos.GetValue(10) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(10).ToString()))
                                {
                                    nuevaEntrada.CategoriaClave = int.Parse(datos.GetValue(10).ToString());
                                    nuevaEntrada.CategoriaNombre = datos.GetValue(11).ToString();
                                }
                            }
                        }

                        // Supplier at positions 12 and 13 under _orderBy 4.
                        if (_orderBy == 4)
                        {
                            if (datos.GetValue(12) != null)
                            {
                                if (!string.IsNullOrEmpty(datos.GetValue(12).ToString()))
                                {
                                    nuevaEntrada.ProveedorClave = int.Parse(datos.GetValue(12).ToString());
                                    nuevaEntrada.ProveedorNombre = datos.GetValue(13).ToString();
                                }
                            }
                        }

                        // No quantity in this layout, so cost and amount are set to zero and
                        // position 14 is not parsed.
                        nuevaEntrada.Existencia = 0;
                        if (nuevaEntrada.Existencia == 0)
                        {
                            nuevaEntrada.Costo = 0;
                            nuevaEntrada.Importe = 0;
                        }
                        else
                        {
                            nuevaEntrada.Costo = decimal.Parse(datos.GetValue(14).ToString());
                            nuevaEntrada.Importe = nuevaEntrada.Existencia * nuevaEntrada.Costo;
                        }

                        // Every parsed row is added here, since the forced-false zero setting is
                        // not consulted in this branch.
                        if (nuevaEntrada.Existencia == 0)
                        {
                            nuevaEntrada.NumeroMaximodeConversiones = NumeroMaximodeConversiones;
                            lista.Add(nuevaEntrada);
                        }

                    }
                }
            }

            // Returns entries of one layout only, or an empty list when the input is null.
            return lista;

        }

    }
}
