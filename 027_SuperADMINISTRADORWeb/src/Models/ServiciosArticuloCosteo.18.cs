/*
 * Builds a list of accumulated sales-cost entries for a date range by running a query from
 * _DAO.ObtenerQueryParaListadeVentasCosteadasPorLineaSubLinea and folding its rows into one
 * ArticuloCostoVentaAcumulado per group. When no branch is given, the branch keys of the requested
 * companies are looked up first and passed to the same query builder. The rows are walked in order
 * as a control break: ordenadoDespuesPor2 and fusionarDatosdeSucursales decide which columns form
 * the group key, and each key change hands the finished group's running totals to AgregaAcumulados
 * before a new Item is filled from the row. Quantities, costs and projected amounts build up in
 * local variables that are reset at each break, and a last AgregaAcumulados call flushes the final
 * group. Every column is read by fixed position, so the result depends on the query's column order
 * and on its width.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Data;
using System.Web;
using System.Text;
using NHibernate.Linq;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        //Generar Consulta Costo de Venta por Vendedor o por Linea y SubLinea
        public List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasPorCategoria(String fechaInicial, String fechaFinal, String idEmpresa,
                        String idSucursal, String idCuentaInventario, String linea, String subLinea, String conceptoVenta, String idArticulo, bool asc = true,
                        bool _unSoloTotal = false, string porcentaje = "", int ordenadoPrimeroPor = 0, int ordenadoDespuesPor1 = 0,
                        int ordenadoDespuesPor2 = 0, bool _esCostoUnitarioPorUltimaCompra = true,
                        bool _esDesdeCostoVentaPorPantalla = false, string categoriaArticulo = "",
                        bool soloFacturasCostoCero = false, bool fusionarDatosdeSucursales = false, string series = "", string folios = "",
                        string _proyeccionCategorias = "", string _proyeccionLineas = "", string _proyeccionSubLineas = "",
                        string grupoClientes = "", string vendedorTrabajador = ""
            )
        {
            // Services are resolved from the Spring context by object name, so the names
            // "ServiciosBaseDatos" and "ServiciosEmpresa" must match entries in that context or
            // GetObject fails here, before any query runs.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // The current transaction for the session's database is passed to every query and
            // setting lookup below, so all reads run on that same connection and transaction.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<ArticuloCostoVentaAcumulado> Lista = new List<ArticuloCostoVentaAcumulado>();

            // The company name is looked up from the session's company (sm.idEmpresa), not from
            // the idEmpresa parameter. It drives esEmpresaEspecial and is also handed to the query
            // builder.
            string SQLNombreEmpresa = serviciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));

            // Convert.ToDateTime parses with the current culture, so fechaInicial and fechaFinal
            // must be in a format that culture accepts, or a FormatException is thrown before any
            // data is read.
            int MesInicial = Convert.ToDateTime(fechaInicial).Month;
            int MesFinal = Convert.ToDateTime(fechaFinal).Month;

            int AñoInicial = Convert.ToDateTime(fechaInicial).Year;
            int AñoFinal = Convert.ToDateTime(fechaFinal).Year;

            bool esEmpresaEspecial = false;

            int DiaInicial = Convert.ToDateTime(fechaInicial).Day;
            int DiaFinal = Convert.ToDateTime(fechaFinal).Day;

            // The flag turns on when the company name contains either of two fixed substrings.
            // IndexOf(string) does a culture-sensitive, case-sensitive match. The flag reaches
            // only the AgregaAcumulados calls.
            if (SQLNombreEmpresa.IndexOf("NORVALLE") != -1 || SQLNombreEmpresa.IndexOf("EDIFICADORA ORIEL") != -1)
            {
                esEmpresaEspecial = true;
            }

            string Consulta = "";
            bool costearSinCerosyNegativos = false;

            // The setting is optional. A null result leaves costearSinCerosyNegativos false. Any
            // value is parsed with bool.Parse, which accepts only "True" or "False" in any letter
            // case and throws on other text. When the flag is true, the repeated-movement test
            // further down is turned off.
            object _Valor = servicios.ObtenerDiversos(0, 0, "DiversosInventariosCostearSinConsiderarCerosyNegativos", transaccion);
            if (_Valor != null && bool.Parse(_Valor.ToString()))
            {
                costearSinCerosyNegativos = true;
            }

            DataTable Tabla = null;
            // With no branch given, every branch of the requested companies is included. With a
            // branch given, the value goes straight to the query builder.
            if (string.IsNullOrEmpty(idSucursal))
            {
                // idEmpresa may hold several comma-separated keys. Each key is trimmed, and only
                // keys that parse as long are kept before being joined into the IN list. For
                // example, "1, 2,x" becomes "1,2". A null idEmpresa is treated as an empty string.
                string clavesEmpresa = string.Join(",", (idEmpresa ?? string.Empty).Split(',').Select(clave => clave.Trim()).Where(clave => { long numero; return long.TryParse(clave, out numero); }).ToArray());
                // The query selects the clave of every branch whose company clave is in the list.
                // Those branch keys, not internal ids, are what the costing query receives as its
                // branch filter.
                string SQLEmpresa = " select suc.clave from tblSucursales suc inner join tblEmpresas emp on emp.id = suc.idEmpresa where emp.clave in (" + clavesEmpresa + ") ";
                DataTable TablaEmpresa = servicios.ObtenerDataTable(transaccion, SQLEmpresa);

                var Lsucursal = new List<int>();
                StringBuilder idsCSuc = new StringBuilder();

                // If the companies have no branches, Tabla stays null and the method returns an
                // empty list.
                if (TablaEmpresa.Rows.Count > 0)
                {
                    foreach (DataRow item in TablaEmpresa.Rows)
                    {
                        Lsucursal.Add(int.Parse(item[0].ToString()));
                        String actual = item[0].ToString();
                        // Each branch key is appended with a trailing comma and the last comma is
                        // trimmed afterwards. For example, keys 3 and 7 give "3,7," and then
                        // "3,7".
                        idsCSuc.Append(actual + ",");

                    }

                    var cadenaConComa = idsCSuc.ToString();
                    var sinUltimaComa = cadenaConComa.TrimEnd(',');
                    // Consulta is still empty at this point, so the += acts as an assignment. The
                    // joined branch keys take the place of idSucursal in the call, and every other
                    // filter is passed as received.
                    Consulta += _DAO.ObtenerQueryParaListadeVentasCosteadasPorLineaSubLinea(fechaInicial, fechaFinal, idEmpresa, sinUltimaComa, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, _unSoloTotal, porcentaje, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, categoriaArticulo, soloFacturasCostoCero, fusionarDatosdeSucursales, series, folios, _esDesdeCostoVentaPorPantalla, SQLNombreEmpresa,grupoClientes, "");
                    Tabla = servicios.ObtenerDataTable(transaccion, Consulta);
                }
            }
            else
            {
                // The caller's idSucursal goes to the query builder unchanged, with the same
                // remaining arguments as the multi-branch path.
                Consulta = _DAO.ObtenerQueryParaListadeVentasCosteadasPorLineaSubLinea(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, _unSoloTotal, porcentaje, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, categoriaArticulo, soloFacturasCostoCero, fusionarDatosdeSucursales, series, folios, _esDesdeCostoVentaPorPantalla, SQLNombreEmpresa,grupoClientes, "");
                Tabla = servicios.ObtenerDataTable(transaccion, Consulta);
            }

            // bPEPS is fixed to true in this method. With it true, a zero unit cost in column 20
            // or a zero amount in column 21 falls back to the last-purchase cost in column 26.
            bool bPEPS = true;

            // The user id comes from the ASP.NET session and is parsed as an int. The session must
            // hold "idUsuario" when this runs.
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());

            bool mostrarInformacionSoloSucursalesconPermiso = false;

            // Optional setting read the same way as the one above, but through Convert.ToBoolean.
            // Null leaves the flag false.
            Object valorMostrarSucursalesPermiso = servicios.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaccion);
            if (valorMostrarSucursalesPermiso != null)
            {
                mostrarInformacionSoloSucursalesconPermiso = Convert.ToBoolean(valorMostrarSucursalesPermiso.ToString());
            }

            List<int> _idsucursales = new List<int>();
            // The user id is concatenated into the SQL text. From each matching row, the third
            // column (index 2) is collected as an int.
            DataTable DTUsuario = servicios.ObtenerDataTable(transaccion, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario);
            foreach (DataRow registro in DTUsuario.Rows)
            {
                _idsucursales.Add(int.Parse(registro[2].ToString()));
            }

            // An empty or missing result skips all accumulation and the method returns an empty
            // list.
            if (Tabla != null && Tabla.Rows.Count > 0)
            {
                // The values from here down hold the current group. The key fields (Empresa,
                // Sucursal, Linea, SubLinea, CategoriaAnterior, ArticuloAnterior,
                // _idVendeAnterior, doctoAnterior, _serieAnterior, _SucOrigenAnterior) are what
                // each row is compared against to detect a group change. The decimals are running
                // totals for that group.
                int Empresa = 0;
                int Sucursal = 0;
                int CuentaInventario = 0;
                int Linea = 0;
                int SubLinea = 0;
                int CategoriaAnterior = 0;
                int _idVendeAnterior = 0;
                int ArticuloAnterior = 0;
                string doctoAnterior = string.Empty;
                long _serieAnterior = 0;
                // This starts at -1 and the other keys start at 0. The first row then differs from
                // the initial keys in most cases, which triggers the first break.
                int _SucOrigenAnterior = -1;
                // Stops the first break from flushing the empty placeholder Item. It becomes false
                // once a real group has been started.
                bool PrimerRegistro = true;
                decimal totalventas = 0;
                decimal TC = 0;
                decimal ValorUltimaCompraPromedio = 0;
                int ValorUltimaCompraDenominador = 0;
                decimal CostoTotalEntradas = 0;
                decimal CostoUnitarioUltimaCompra = 0;
                decimal DineroLib = 0;
                decimal CosteoTCEntradas = 0;
                decimal CosteoTCVtaOClientes = 0;
                decimal Costototalventa = 0;
                decimal DineroLibtoutilidad = 0;
                // Fixed value compared with the period columns 46 to 50 to decide which proportion
                // applies to each row's units in the projection step.
                int myIndex = 19;
                decimal _FVventaValoradoAUltimaCompra = 0;
                decimal _FVVentaValoradoATeoricoCostoPromedio = 0;
                int FechaProyecctadaBase = 0;
                int FechaProyecctadaInicial = 0;
                int FechaProyecctadaFinal = 0;
                int FechaInicial = 0;
                int FechaFinal = 0;
                decimal ProporcioMes1 = 0;
                decimal ProporcioMes2 = 0;
                decimal ProporcioMes3 = 0;
                decimal ProporcioMes4 = 0;
                bool EsMultiplicado = false;
                bool EsDividido = false;
                decimal dineroTraspasodeOrigenTeorico = 0;
                decimal _FVventaUnidadesUltimaCompra = 0;
                decimal TECosteoTotdorleFen = 0;
                decimal TECostoTotalContablePor = 0;
                decimal TECostoCompraContableTeorico = 0;
                decimal TECostoCompraContable = 0;
                decimal TEEntradasKg = 0;
                decimal TEEntradasValoradoFacturado = 0;
                int TEVentaKg = 0;
                string _Divisa = string.Empty;
                // These five remember the last counted row of the second concept branch. The
                // repeated-movement test compares against them so an identical following row is
                // not counted twice.
                string _serieSalidaAnterior = string.Empty;
                long _folioAnterior = 0;
                long _SierieOrigenAnterior = 0;
                long _articuloSalidaAnterior = 0;
                long _conceptoSalidaAnterior = 0;
                string _DivisaActual = string.Empty;
                long _CategoriaAnterior = 0;
                // Placeholder so Item is never null. It is replaced at the first break. If no
                // break ever occurs, this instance is what the final flush receives.
                ArticuloCostoVentaAcumulado Item = new ArticuloCostoVentaAcumulado();

                // Scratch values reused for every row. col holds the amount from column 21 (or its
                // fallback), and com, con and cxc hold columns 23, 24 and 25.
                decimal col;
                decimal com;
                string con;
                decimal cxc;

                // Groups are found only by comparing each row with the previous group's keys. Rows
                // sharing a key must therefore arrive one after another, or the same key produces
                // separate entries.
                foreach (DataRow row in Tabla.Rows)
                {

                    bool entroalcorte = false;
                    // ordenadoDespuesPor2 in {1,2} groups by company, line (column 9), subline
                    // (column 12) and article (column 16). The branch (column 5) is added only
                    // when fusionarDatosdeSucursales is true.
                    int[] Nivel2 = { 1, 2 };

                    if (IsMemberOf(Nivel2, ordenadoDespuesPor2))
                    {

                        // The branch test is placed the opposite way from the category levels
                        // below. Here, fusing adds branch to the key. In the {3,4} level, fusing
                        // removes it.
                        if (fusionarDatosdeSucursales)
                        {
                            if ((
                                                   int.Parse(row[2].ToString()) != Empresa
                                                   || int.Parse(row[5].ToString()) != Sucursal
                                                   || int.Parse(row[9].ToString()) != Linea
                                                   || int.Parse(row[12].ToString()) != SubLinea
                                               )
                                               || int.Parse(row[16].ToString()) != ArticuloAnterior
                                   )
                            {
                                entroalcorte = true;
                            }
                        }
                        else
                        {
                            if ((
                                                    int.Parse(row[2].ToString()) != Empresa
                                                    || int.Parse(row[9].ToString()) != Linea
                                                    || int.Parse(row[12].ToString()) != SubLinea

                                                )
                                                || int.Parse(row[16].ToString()) != ArticuloAnterior
                                    )
                            {
                                entroalcorte = true;
                            }
                        }


                    }
                    else
                    {
                        // ordenadoDespuesPor2 in {3,4} groups by company, category (column 30) and
                        // article. The branch is part of the key only when
                        // fusionarDatosdeSucursales is false.
                        int[] Nivel3 = { 3, 4 };

                        if (IsMemberOf(Nivel3, ordenadoDespuesPor2))
                        {

                            if (fusionarDatosdeSucursales)
                            {
                                if ((
                                                       int.Parse(row[2].ToString()) != Empresa
                                                       || int.Parse(row[30].ToString()) != CategoriaAnterior

                                                   )
                                                   || int.Parse(row[16].ToString()) != ArticuloAnterior
                                       )
                                {
                                    entroalcorte = true;
                                }
                            }
                            else
                            {
                                if ((
                                                        int.Parse(row[2].ToString()) != Empresa
                                                        || int.Parse(row[5].ToString()) != Sucursal
                                                        || int.Parse(row[30].ToString()) != CategoriaAnterior

                                                    )

                                                    || int.Parse(row[16].ToString()) != ArticuloAnterior
                                        )
                                {
                                    entroalcorte = true;
                                }
                            }


                        }
                        else
                        {
                            // ordenadoDespuesPor2 in {5,6} adds the vendor in column 40 to the
                            // category level's keys. The branch is again included only when
                            // branches are not fused.
                            int[] Nivel4 = { 5, 6 };

                            if (IsMemberOf(Nivel4, ordenadoDespuesPor2))
                            {
                                if (fusionarDatosdeSucursales)
                                {
                                    if ((
                                                           int.Parse(row[2].ToString()) != Empresa
                                                           || int.Parse(row[30].ToString()) != CategoriaAnterior
                                                           || int.Parse(row[16].ToString()) != ArticuloAnterior

                                                       )

                                                       || int.Parse(row[40].ToString()) != _idVendeAnterior
                                           )
                                    {
                                        entroalcorte = true;
                                    }
                                }
                                else
                                {
                                    if ((
                                                            int.Parse(row[2].ToString()) != Empresa
                                                            || int.Parse(row[5].ToString()) != Sucursal
                                                            || int.Parse(row[30].ToString()) != CategoriaAnterior
                                                            || int.Parse(row[16].ToString()) != ArticuloAnterior
                                                        )
                                                        || int.Parse(row[40].ToString()) != _idVendeAnterior)
                                    {
                                        entroalcorte = true;
                                    }
                                }
                            }
                            else
                            {
                                // ordenadoDespuesPor2 in {7,8} groups by company, branch, the text
                                // in column 44, article, the long in column 43 and the int in
                                // column 45, ignoring fusionarDatosdeSucursales. For any other
                                // value, including the default 0, no break is detected: every row
                                // builds up into the initial placeholder Item, which is flushed
                                // once at the end.
                                int[] Nivel5 = { 7, 8 };

                                if (IsMemberOf(Nivel5, ordenadoDespuesPor2))
                                {
                                    if ((
                                                int.Parse(row[2].ToString()) != Empresa
                                                || int.Parse(row[5].ToString()) != Sucursal
                                                || row[44].ToString() != doctoAnterior
                                                || int.Parse(row[16].ToString()) != ArticuloAnterior
                                                || long.Parse(row[43].ToString()) != _serieAnterior
                                                )
                                                || int.Parse(row[45].ToString()) != _SucOrigenAnterior
                                       )
                                    {
                                        entroalcorte = true;
                                    }
                                }
                            }
                        }
                    }




                    // On a break, the previous group is flushed, a fresh Item is filled from this
                    // row's key columns, the group keys are saved, and the running totals are
                    // reset. The accumulation after this block then adds this row to the new
                    // group.
                    if (entroalcorte)
                    {
                        if (!PrimerRegistro)
                        {
                            // Hands the finished group's totals, currency, projection strings and
                            // company flag to AgregaAcumulados, which receives the Item and the
                            // result list. Two argument positions get literal 0 here and in the
                            // final call.
                            AgregaAcumulados(
                                Item, Lista, totalventas, _DivisaActual,
                                CostoTotalEntradas, CostoUnitarioUltimaCompra, TC, DineroLib,
                                porcentaje, CosteoTCVtaOClientes, Costototalventa, DineroLibtoutilidad, 0,
                                0, dineroTraspasodeOrigenTeorico, _esCostoUnitarioPorUltimaCompra,
                                ValorUltimaCompraPromedio, 0,
                                _proyeccionCategorias, _proyeccionLineas, _proyeccionSubLineas, _FVventaValoradoAUltimaCompra, _FVVentaValoradoATeoricoCostoPromedio,
                                esEmpresaEspecial
                                );
                        }




                        // A new instance is needed because the previous Item was handed to
                        // AgregaAcumulados together with Lista. Reusing it would change the entry
                        // just flushed.
                        Item = new ArticuloCostoVentaAcumulado();

                        Item.IdEmpresaClave = int.Parse(row[0].ToString());  //0
                        Item.IdEmpresaNombre = row[1].ToString();           //1
                        Item.IdEmpresa = int.Parse(row[2].ToString());       //2
                        Item.IdSucursalClave = int.Parse(row[3].ToString());  //3
                        Item.IdSucursalNombre = row[4].ToString();           //4
                        Item.IdSucursal = int.Parse(row[5].ToString());       //5
                        Item.IdCuentaInventarioClave = int.Parse(row[6].ToString());  //6
                        Item.IdCuentaInventarioNombre = row[7].ToString();           //7
                        Item.IdCuentaInventario = int.Parse(row[8].ToString());       //8

                        // Category clave, name and id come from columns 30 to 32. These are parsed
                        // without an empty check, so the query must always fill them.
                        Item.IdCategoriaClave = int.Parse(row[30].ToString());
                        Item.IdCategoriaNombre = row[31].ToString();
                        Item.IdCategoria = int.Parse(row[32].ToString());


                        // A database NULL comes back from the DataRow indexer as DBNull.Value,
                        // which is not null and prints as an empty string. The IsNullOrEmpty check
                        // is what actually skips empty cells and leaves the Item's defaults in
                        // place.
                        if (row[9] != null)
                        {
                            if (!string.IsNullOrEmpty(row[9].ToString()))
                            {
                                Item.LineaClave = int.Parse(row[9].ToString());    //9
                            }
                        }
                        if (row[10] != null)
                        {
                            if (!string.IsNullOrEmpty(row[10].ToString()))
                            {
                                Item.LineaNombre = row[10].ToString();             //10
                            }
                        }
                        if (row[11] != null)
                        {
                            if (!string.IsNullOrEmpty(row[11].ToString()))
                            {
                                Item.LineaImpresion = row[11].ToString();  //11
                            }
                        }
                        if (row[12] != null)
                        {
                            if (!string.IsNullOrEmpty(row[12].ToString()))
                            {
                                Item.NivelClave = int.Parse(row[12].ToString());    //12
                            }
                        }
                        if (row[13] != null)
                        {
                            if (!string.IsNullOrEmpty(row[13].ToString()))
                            {
                                Item.LineaImpresionNombre = row[13].ToString();
                            }
                        }
                        // When column 9 is empty, LineaClave stays 0 and takes the key from column
                        // 12. For example, an empty column 9 and a column 12 of "5" give
                        // LineaClave 5.
                        if (Item.LineaClave == 0)
                        {
                            Item.LineaClave = Item.NivelClave;

                        }
                        // Same fallback for the name: an empty column 10 leaves LineaNombre empty,
                        // so the text from column 13 is used.
                        if (String.IsNullOrEmpty(Item.LineaNombre))
                        {
                            Item.LineaNombre = Item.LineaImpresionNombre;
                        }

                        Item.ArticuloClave = row[14].ToString();           //14
                        Item.ArticuloNombre = row[15].ToString();           //15
                        Item.Articulo = int.Parse(row[16].ToString());       //16
                        // The concept fields are set here and set again for every row further
                        // down. The Item therefore ends up holding the concept of the group's last
                        // row.
                        Item.IdConceptoEntradaSalida = int.Parse(row[28].ToString());     //28
                        Item.ConceptoEntradaSalidaClave = int.Parse(row[27].ToString());  //27
                        Item.ConceptoEntradaSalidaNombre = row[29].ToString();



                        // Each length check makes sure the column index exists before reading.
                        // With 41 or more columns, index 40 is the vendor. Narrower results skip
                        // these optional fields. _idVendeAnterior is updated only at a break, so
                        // the vendor level compares against the group's first row.
                        if (row.ItemArray.Length >= 41)
                            if (row[40] != null)
                                if (!string.IsNullOrEmpty(row[40].ToString()))
                                {
                                    Item.IdVendedorClave = int.Parse(row[40].ToString());
                                    _idVendeAnterior = int.Parse(row[40].ToString());
                                }
                        if (row.ItemArray.Length >= 42)
                            if (row[41] != null)
                                if (!string.IsNullOrEmpty(row[41].ToString()))
                                {
                                    Item.IdVendedorNombre = row[41].ToString();
                                }
                        if (row.ItemArray.Length >= 23)
                            if (row[22] != null)
                                if (!string.IsNullOrEmpty(row[22].ToString()))
                                {
                                    // Column 22 is read as a compact year-month-day text:
                                    // characters 0 to 3 are the year, 4 and 5 the month, 6 and 7
                                    // the day, joined with dashes before parsing. Text shorter
                                    // than eight characters makes Substring throw.
                                    Item.FechaMovto = Convert.ToDateTime(row[22].ToString().Substring(0, 4) + "-" + row[22].ToString().Substring(4, 2) + "-" + row[22].ToString().Substring(6, 2));
                                }

                        if (row.ItemArray.Length >= 44)
                            if (row[43] != null)
                                if (!string.IsNullOrEmpty(row[43].ToString()))
                                {
                                    Item.Folio = long.Parse(row[43].ToString());
                                }

                        if (row.ItemArray.Length >= 45)
                            if (row[44] != null)
                                if (!string.IsNullOrEmpty(row[44].ToString()))
                                {
                                    Item.Serie = row[44].ToString();
                                }

                        if (row.ItemArray.Length >= 46)
                            if (row[45] != null)
                                if (!string.IsNullOrEmpty(row[45].ToString()))
                                {
                                    // Column 45 is parsed as an int and widened to long, so values
                                    // outside the int range throw even though Partida is a long.
                                    Item.Partida = (long)int.Parse(row[45].ToString());
                                }

                        // Only a result exactly 51 columns wide carries the five period columns 46
                        // to 50. They are reset first so an empty cell reads as 0. For other
                        // widths they keep their starting value of 0, and the projection step
                        // compares myIndex against 0.
                        if (row.ItemArray.Length == 51)
                        {

                            FechaProyecctadaBase = 0;
                            FechaProyecctadaInicial = 0;
                            FechaProyecctadaFinal = 0;
                            FechaInicial = 0;
                            FechaFinal = 0;

                            if (row[46] != null)
                                if (!string.IsNullOrEmpty(row[46].ToString()))
                                {
                                    FechaProyecctadaInicial = int.Parse(row[46].ToString());
                                }
                            if (row[47] != null)
                                if (!string.IsNullOrEmpty(row[47].ToString()))
                                {
                                    FechaProyecctadaFinal = int.Parse(row[47].ToString());
                                }
                            if (row[48] != null)
                                if (!string.IsNullOrEmpty(row[48].ToString()))
                                {
                                    FechaInicial = int.Parse(row[48].ToString());
                                }
                            if (row[49] != null)
                                if (!string.IsNullOrEmpty(row[49].ToString()))
                                {
                                    FechaFinal = int.Parse(row[49].ToString());
                                }
                            if (row[50] != null)
                                if (!string.IsNullOrEmpty(row[50].ToString()))
                                {
                                    FechaProyecctadaBase = int.Parse(row[50].ToString());
                                }
                        }



                        // Proportions from columns 33 to 36 and the multiply and divide flags from
                        // columns 37 and 38 are read at each break. They are not reset first, so
                        // an empty cell keeps the previous group's value.
                        if (row[33] != null)
                            if (!string.IsNullOrEmpty(row[33].ToString()))
                            {
                                ProporcioMes1 = decimal.Parse(row[33].ToString());
                            }
                        if (row[34] != null)
                            if (!string.IsNullOrEmpty(row[34].ToString()))
                            {
                                ProporcioMes2 = decimal.Parse(row[34].ToString());
                            }
                        if (row[35] != null)
                            if (!string.IsNullOrEmpty(row[35].ToString()))
                            {
                                ProporcioMes3 = decimal.Parse(row[35].ToString());
                            }
                        if (row[36] != null)
                            if (!string.IsNullOrEmpty(row[36].ToString()))
                            {
                                ProporcioMes4 = decimal.Parse(row[36].ToString());
                            }
                        if (row[37] != null)
                            if (!string.IsNullOrEmpty(row[37].ToString()))
                            {
                                // bool.Parse needs "True" or "False". A SQL bit column converts to
                                // those strings through ToString, while text such as "1" would
                                // throw.
                                EsMultiplicado = bool.Parse(row[37].ToString());
                            }
                        if (row[38] != null)
                            if (!string.IsNullOrEmpty(row[38].ToString()))
                            {
                                EsDividido = bool.Parse(row[38].ToString());
                            }

                        // Results at least 59 columns wide carry the extra cost and weight values
                        // in columns 51 to 58. They are cleared first so an empty cell becomes 0
                        // rather than the previous group's value.
                        if (row.ItemArray.Length >= 59)
                        {
                            TECosteoTotdorleFen = 0;
                            TECostoTotalContablePor = 0;
                            TECostoCompraContableTeorico = 0;
                            TECostoCompraContable = 0;
                            TEEntradasKg = 0;
                            TEEntradasValoradoFacturado = 0;
                            TEVentaKg = 0;
                            _Divisa = string.Empty;

                            if (row[51] != null)
                                if (!string.IsNullOrEmpty(row[51].ToString()))
                                {
                                    TECosteoTotdorleFen = decimal.Parse(row[51].ToString());
                                }

                            if (row[52] != null)
                                if (!string.IsNullOrEmpty(row[52].ToString()))
                                {
                                    TECostoTotalContablePor = decimal.Parse(row[52].ToString());
                                }


                            if (row[53] != null)
                                if (!string.IsNullOrEmpty(row[53].ToString()))
                                {
                                    TECostoCompraContableTeorico = decimal.Parse(row[53].ToString());
                                }

                            if (row[54] != null)
                                if (!string.IsNullOrEmpty(row[54].ToString()))
                                {
                                    TECostoCompraContable = decimal.Parse(row[54].ToString());
                                }

                            if (row[55] != null)
                                if (!string.IsNullOrEmpty(row[55].ToString()))
                                {
                                    TEEntradasKg = decimal.Parse(row[55].ToString());
                                }

                            if (row[56] != null)
                                if (!string.IsNullOrEmpty(row[56].ToString()))
                                {
                                    TEEntradasValoradoFacturado = decimal.Parse(row[56].ToString());
                                }

                            if (row[57] != null)
                                if (!string.IsNullOrEmpty(row[57].ToString()))
                                {
                                    TEVentaKg = int.Parse(row[57].ToString());
                                }

                            if (row[58] != null)
                                if (!string.IsNullOrEmpty(row[58].ToString()))
                                {
                                    _Divisa = row[58].ToString();
                                }
                        }

                        // Projection totals belong to one group and start again from zero at every
                        // break.
                        dineroTraspasodeOrigenTeorico = 0;
                        _FVventaValoradoAUltimaCompra = 0;
                        _FVVentaValoradoATeoricoCostoPromedio = 0;

                        // The new group's keys are saved for comparison with the following rows.
                        // Columns 43 to 45 are read without length guards here, so this path
                        // expects rows at least 46 columns wide.
                        Empresa = int.Parse(row[2].ToString());
                        Sucursal = int.Parse(row[5].ToString());
                        CuentaInventario = int.Parse(row[8].ToString());
                        Linea = int.Parse(row[9].ToString());
                        SubLinea = int.Parse(row[12].ToString());
                        ArticuloAnterior = int.Parse(row[16].ToString());
                        CategoriaAnterior = int.Parse(row[30].ToString());
                        doctoAnterior = row[44].ToString();
                        _serieAnterior = long.Parse(row[43].ToString());
                        _SucOrigenAnterior = int.Parse(row[45].ToString());
                        PrimerRegistro = false;
                        // All running totals restart for the new group. The current row's amounts
                        // are added next, so the first row of a group is counted after the reset.
                        totalventas = 0;
                        CostoTotalEntradas = 0;
                        CostoUnitarioUltimaCompra = 0;
                        TC = 0;
                        DineroLib = 0;
                        CosteoTCVtaOClientes = 0;
                        Costototalventa = 0;
                        DineroLibtoutilidad = 0;
                        ValorUltimaCompraPromedio = 0;
                        ValorUltimaCompraDenominador = 0;
                    }

                    Item.IdConceptoEntradaSalida = int.Parse(row[28].ToString());     //28
                    Item.ConceptoEntradaSalidaClave = int.Parse(row[27].ToString());  //27
                    Item.ConceptoEntradaSalidaNombre = row[29].ToString();

                    // Column 17 is stored on every row as a long.
                    _CategoriaAnterior = long.Parse(row[17].ToString());

                    // Every row adds its quantity from column 18 to totalventas.
                    // _FVventaUnidadesUltimaCompra is set to this row's quantity alone, then
                    // adjusted by the concept branches before the projection step uses it.
                    if (row[18] != null)
                    {
                        totalventas = totalventas + decimal.Parse(row[18].ToString());
                        _FVventaUnidadesUltimaCompra = decimal.Parse(row[18].ToString());
                    }

                    if (row[26] != null)
                    {
                        if (row[26].ToString().Length > 0)
                        {
                            // Keeps the last non-empty last-purchase cost seen in the group,
                            // because each row may overwrite it.
                            Item.CostoUltimaCompra = decimal.Parse(row[26].ToString());
                        }
                    }

                    if (row[20] != null)
                    {
                        string FechaGeneraCosto = string.Empty;
                        if (row[22] != null)
                        {
                            FechaGeneraCosto = row[22].ToString();
                        }
                        else
                        {
                            FechaGeneraCosto = fechaFinal;
                        }

                        // In last-purchase mode, the unit cost is column 26. When that is empty or
                        // zero and the quantity is positive, column 20 is used. For example, an
                        // empty column 26, a quantity of 4 and a column 20 of 12.5 give 12.5. This
                        // mode does not add to the average sum.
                        if (_esCostoUnitarioPorUltimaCompra)
                        {
                            if (!string.IsNullOrEmpty(row[26].ToString()))
                                CostoUnitarioUltimaCompra = decimal.Parse(row[26].ToString());
                            else
                                CostoUnitarioUltimaCompra = 0;

                            if (CostoUnitarioUltimaCompra == 0 && decimal.Parse(row[18].ToString()) > 0)
                            {
                                CostoUnitarioUltimaCompra = decimal.Parse(row[20].ToString());
                            }
                        }
                        else
                        {
                            // In the other mode, the unit cost is column 20, falling back to
                            // column 26 when it is zero. Each such row adds its cost to
                            // ValorUltimaCompraPromedio and counts in the denominator. For
                            // example, rows costing 10 and 14 leave a sum of 24 over 2.
                            if (row[20] != null)
                            {
                                if (!bPEPS)
                                {
                                    CostoUnitarioUltimaCompra = decimal.Parse(row[20].ToString());
                                }
                                else
                                {
                                    if (decimal.Parse(row[20].ToString()) != 0)
                                    {
                                        CostoUnitarioUltimaCompra = decimal.Parse(row[20].ToString());
                                    }
                                    else
                                    {
                                        if (row[26] != null)
                                            if (!string.IsNullOrEmpty(row[26].ToString()))
                                                CostoUnitarioUltimaCompra = decimal.Parse((row[26].ToString()));

                                    }
                                }

                                ValorUltimaCompraPromedio += CostoUnitarioUltimaCompra;
                                ValorUltimaCompraDenominador++;

                            }
                        }
                    }
                    // col starts as column 21. When it is zero, col becomes column 26 times the
                    // quantity. For example, a column 21 of 0, a column 26 of 3 and a quantity of
                    // 5 give 15. An empty column 26 leaves col at 0.
                    if (row[21] != null)
                    {
                        col = 0;
                        if (!string.IsNullOrEmpty(row[21].ToString()))
                            col = decimal.Parse(row[21].ToString());
                        if (col != 0)
                        {
                            col = decimal.Parse(row[21].ToString());
                        }
                        else
                        {
                            if (!bPEPS)
                                col = decimal.Parse(row[21].ToString());
                            else
                            {
                                if (row[26] != null)
                                    if (!string.IsNullOrEmpty(row[26].ToString()))
                                        col = decimal.Parse((row[26].ToString())) * decimal.Parse(row[18].ToString());
                            }
                        }
                        // Concept keys below 100, except 2, add the amount to DineroLibtoutilidad.
                        // All other concepts, including 2, add it to DineroLib and add column 19
                        // to TC.
                        if ((Item.ConceptoEntradaSalidaClave < 100) && (Item.ConceptoEntradaSalidaClave != 2))
                        {
                            if (row[21] != null)
                                DineroLibtoutilidad += col;
                        }
                        else
                        {
                            DineroLib += col;

                            if (row[19] != null)
                                TC += decimal.Parse(row[19].ToString());
                        }
                    }

                    // The same concept test splits the cost accumulation. Keys below 100 other
                    // than 2 build up the sale cost totals. Every other key goes to the entry-cost
                    // branch with its repeated-movement check.
                    if ((Item.ConceptoEntradaSalidaClave < 100) && (Item.ConceptoEntradaSalidaClave != 2))
                    {
                        if (row[23] != null)
                        {
                            // The sign of the quantity decides the sign of the costs. A negative
                            // quantity forces both columns 23 and 25 negative, and a zero quantity
                            // zeroes them. For example, a quantity of -2 and a column 25 of 50
                            // give -50.
                            com = decimal.Parse(row[23].ToString());
                            con = row[24].ToString();
                            cxc = decimal.Parse(row[25].ToString());
                            if (decimal.Parse(row[18].ToString()) < 0)
                            {
                                cxc = (cxc < 0) ? cxc : (cxc * -1);
                                com = (com < 0) ? com : (com * -1);
                            }
                            else if (decimal.Parse(row[18].ToString()) == 0)
                            {
                                cxc = 0;
                                com = 0;
                            }

                            CosteoTCVtaOClientes += com;
                            Costototalventa += cxc;


                            // This undoes the quantity added at the top of the row. A quantity of
                            // 5 gives +5 then -5, and -3 gives -3 then +3. For these concepts,
                            // both totalventas and _FVventaUnidadesUltimaCompra end each row
                            // unchanged.
                            if (decimal.Parse(row[18].ToString()) < 0)
                            {
                                totalventas += Math.Abs(decimal.Parse(row[18].ToString()));
                                _FVventaUnidadesUltimaCompra += Math.Abs(decimal.Parse(row[18].ToString()));
                            }
                            else
                            {
                                totalventas -= decimal.Parse(row[18].ToString());
                                _FVventaUnidadesUltimaCompra -= Math.Abs(decimal.Parse(row[18].ToString()));
                            }


                        }
                        else
                        {
                            // Other path: the row's quantity is taken out of CosteoTCVtaOClientes
                            // and its column 21 amount out of DineroLibtoutilidad.
                            CosteoTCVtaOClientes -= decimal.Parse(row[18].ToString());
                            DineroLibtoutilidad -= decimal.Parse(row[21].ToString());
                        }
                    }
                    else
                    {
                        // With the setting on, every row counts. Otherwise a row is skipped when
                        // columns 44, 43, 45, 16 and 17 all equal those of the last counted row.
                        // Only the entry-cost block below is skipped, because the quantity, amount
                        // and TC were already added above.
                        bool esMovimientoRepetido = false;

                        if (costearSinCerosyNegativos)
                        {
                            esMovimientoRepetido = false;
                        }
                        else
                        {
                            // The remembered values are updated only for counted rows. In a run of
                            // three identical rows, the first is counted and the next two are
                            // skipped.
                            esMovimientoRepetido = (_serieSalidaAnterior == row[44].ToString()
                                           && _folioAnterior == long.Parse(row[43].ToString())
                                           && _SierieOrigenAnterior == long.Parse(row[45].ToString())
                                           && _conceptoSalidaAnterior == long.Parse(row[16].ToString())
                                           && _articuloSalidaAnterior == long.Parse(row[17].ToString()));

                        }

                        if (esMovimientoRepetido)
                        {


                        }
                        else
                        {

                            if (row[23] != null)
                            {
                                com = decimal.Parse(row[23].ToString());
                                con = row[24].ToString();
                                cxc = decimal.Parse(row[25].ToString());

                                // The extra columns 51 to 58 are read again for every counted row,
                                // because the correction below uses this row's values rather than
                                // the group's first row.
                                if (row.ItemArray.Length >= 59)
                                {
                                    TECosteoTotdorleFen = 0;
                                    TECostoTotalContablePor = 0;
                                    TECostoCompraContableTeorico = 0;
                                    TECostoCompraContable = 0;
                                    TEEntradasKg = 0;
                                    TEEntradasValoradoFacturado = 0;
                                    TEVentaKg = 0;
                                    _Divisa = string.Empty;

                                    if (row[51] != null)
                                        if (!string.IsNullOrEmpty(row[51].ToString()))
                                        {
                                            TECosteoTotdorleFen = decimal.Parse(row[51].ToString());
                                        }

                                    if (row[52] != null)
                                        if (!string.IsNullOrEmpty(row[52].ToString()))
                                        {
                                            TECostoTotalContablePor = decimal.Parse(row[52].ToString());
                                        }


                                    if (row[53] != null)
                                        if (!string.IsNullOrEmpty(row[53].ToString()))
                                        {
                                            TECostoCompraContableTeorico = decimal.Parse(row[53].ToString());
                                        }

                                    if (row[54] != null)
                                        if (!string.IsNullOrEmpty(row[54].ToString()))
                                        {
                                            TECostoCompraContable = decimal.Parse(row[54].ToString());
                                        }

                                    if (row[55] != null)
                                        if (!string.IsNullOrEmpty(row[55].ToString()))
                                        {
                                            TEEntradasKg = decimal.Parse(row[55].ToString());
                                        }

                                    if (row[56] != null)
                                        if (!string.IsNullOrEmpty(row[56].ToString()))
                                        {
                                            TEEntradasValoradoFacturado = decimal.Parse(row[56].ToString());
                                        }

                                    if (row[57] != null)
                                        if (!string.IsNullOrEmpty(row[57].ToString()))
                                        {
                                            TEVentaKg = int.Parse(row[57].ToString());
                                        }

                                    if (row[58] != null)
                                        if (!string.IsNullOrEmpty(row[58].ToString()))
                                        {
                                            _Divisa = row[58].ToString();
                                        }
                                }

                                // The correction applies only when columns 51, 53 and 54 are all
                                // nonzero. It then requires 53 and 51 to match at two decimals
                                // while column 56 differs from cxc. For example, 10.004 and 10.001
                                // both round to 10.00, so with column 56 at 120 and cxc at 118.5,
                                // cxc becomes 120. Column 56 is rounded to a whole number, with
                                // ties going to the even value.
                                if (TECosteoTotdorleFen != 0 && TECostoCompraContableTeorico != 0 && TECostoCompraContable != 0)
                                {
                                    if (Math.Round(TECostoCompraContableTeorico, 2) == Math.Round(TECosteoTotdorleFen, 2) && Math.Round(TEEntradasValoradoFacturado) != Math.Round(cxc, 2))
                                    {
                                        cxc = TEEntradasValoradoFacturado;
                                    }
                                }



                                // Column 42 is read only when the row has at least 43 columns. The
                                // text must convert through Convert.ToBoolean, and a true value
                                // clears any negative entry cost so it adds nothing.
                                bool cajaChica = false;
                                if (row.ItemArray.Length >= 43)
                                    if (row[42] != null)
                                    {
                                        cajaChica = Convert.ToBoolean(row[42].ToString());
                                    }

                                if (cajaChica)
                                {
                                    if (cxc < 0)
                                    {
                                        decimal dineroEntregadoporcosteomense100actual = cxc;

                                        cxc = 0;


                                    }

                                }





                                // For a negative quantity, a positive cxc is made negative, and
                                // com is made negative only in that same case. For example, cxc 30
                                // and com 2 become -30 and -2, but cxc -30 leaves com at 2. A zero
                                // quantity zeroes both.
                                if (decimal.Parse(row[18].ToString()) < 0)
                                {
                                    if (cxc > 0)
                                    {
                                        cxc = (cxc < 0) ? cxc : (cxc * -1);
                                        com = (com < 0) ? com : (com * -1);
                                    }
                                }
                                else if (decimal.Parse(row[18].ToString()) == 0)
                                {
                                    cxc = 0;
                                    com = 0;
                                }
                                // The currency text from column 24 of the last counted row is
                                // passed as the group's currency on flush.
                                CosteoTCEntradas += com;
                                _DivisaActual = con;
                                CostoTotalEntradas += cxc;
                            }
                            else
                            {
                                // Other path: this row's quantity, amount and column 19 are taken
                                // back out of the group totals.
                                totalventas -= decimal.Parse(row[18].ToString());
                                DineroLib -= decimal.Parse(row[21].ToString());
                                TC -= decimal.Parse(row[19].ToString());
                            }

                            // Remember this counted row's identifying columns for the next
                            // repeated-movement test. Each read is guarded by a check on the row's
                            // width.
                            if (row.ItemArray.Length >= 44)
                            {
                                if (row[44] != null)
                                    _serieSalidaAnterior = row[44].ToString();
                            }

                            if (row.ItemArray.Length >= 43)
                            {
                                if (row[43] != null)
                                    _folioAnterior = long.Parse(row[43].ToString());
                            }

                            if (row.ItemArray.Length >= 45)
                            {
                                if (row[45] != null)
                                    _SierieOrigenAnterior = int.Parse(row[45].ToString());
                            }

                            if (row.ItemArray.Length >= 16)
                            {
                                if (row[16] != null)
                                    _conceptoSalidaAnterior = long.Parse(row[16].ToString());
                            }

                            if (row.ItemArray.Length >= 18)
                            {
                                if (row[17] != null)
                                    _articuloSalidaAnterior = long.Parse(row[17].ToString());
                            }
                        }



                    }

                    // Projection step: a row's units count only when a period column equals
                    // myIndex. If the base period column matches, only proportion 1 applies, and
                    // only when the initial period does not also match. Otherwise each of the four
                    // proportions applies when its own period column matches.
                    if (row[18] != null)
                    {


                        if (FechaProyecctadaBase == myIndex)
                        {
                            if (ProporcioMes1 != 0 && FechaProyecctadaInicial != myIndex)
                            {
                                // Multiply or divide by the proportion. Division is safe from zero
                                // because the proportion was checked nonzero. When neither flag is
                                // set, the group's projected amount is reset to 0 instead. For
                                // example, with the multiply flag, 10 units and proportion 0.5 add
                                // 5.
                                if (EsMultiplicado)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra * ProporcioMes1;
                                else if (EsDividido)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra / ProporcioMes1;
                                else
                                    dineroTraspasodeOrigenTeorico = 0;
                            }
                        }
                        else
                        {
                            // Because _FVventaUnidadesUltimaCompra ends at 0 for concept keys
                            // below 100 other than 2, those rows add nothing here. Entry-cost rows
                            // add their units times, or divided by, each matching proportion.
                            if (ProporcioMes1 != 0 && FechaProyecctadaInicial == myIndex)
                            {
                                if (EsMultiplicado)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra * ProporcioMes1;
                                else if (EsDividido)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra / ProporcioMes1;
                                else
                                    dineroTraspasodeOrigenTeorico = 0;
                            }

                            if (ProporcioMes2 != 0 && FechaProyecctadaFinal == myIndex)
                            {
                                if (EsMultiplicado)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra * ProporcioMes2;
                                else if (EsDividido)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra / ProporcioMes2;
                                else
                                    dineroTraspasodeOrigenTeorico = 0;
                            }

                            if (ProporcioMes3 != 0 && FechaInicial == myIndex)
                            {
                                if (EsMultiplicado)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra * ProporcioMes3;
                                else if (EsDividido)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra / ProporcioMes3;
                                else
                                    dineroTraspasodeOrigenTeorico = 0;
                            }

                            if (ProporcioMes4 != 0 && FechaFinal == myIndex)
                            {
                                if (EsMultiplicado)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra * ProporcioMes4;
                                else if (EsDividido)
                                    dineroTraspasodeOrigenTeorico += _FVventaUnidadesUltimaCompra / ProporcioMes4;
                                else
                                    dineroTraspasodeOrigenTeorico = 0;
                            }
                        }
                    }

                    // When the base period column matches myIndex, raw units add into
                    // _FVventaValoradoAUltimaCompra and the theoretical value copies the projected
                    // total. Otherwise the two roles swap: the projected total is copied into
                    // _FVventaValoradoAUltimaCompra and raw units add into the theoretical value.
                    if (myIndex == FechaProyecctadaBase)
                    {
                        _FVventaValoradoAUltimaCompra += _FVventaUnidadesUltimaCompra;
                        _FVVentaValoradoATeoricoCostoPromedio = dineroTraspasodeOrigenTeorico;
                    }
                    else
                    {
                        _FVventaValoradoAUltimaCompra = dineroTraspasodeOrigenTeorico;
                        _FVVentaValoradoATeoricoCostoPromedio += _FVventaUnidadesUltimaCompra;
                    }
                }

                // Flushes the last group, which no later break would close. This runs whenever the
                // table has rows, even if no break was detected. Unlike the flushes inside the
                // loop, it passes the real ValorUltimaCompraDenominador.
                AgregaAcumulados(
                    Item, Lista, totalventas, _DivisaActual,
                    CostoTotalEntradas, CostoUnitarioUltimaCompra, TC, DineroLib,
                    porcentaje, CosteoTCVtaOClientes, Costototalventa, DineroLibtoutilidad, 0,
                    0, dineroTraspasodeOrigenTeorico, _esCostoUnitarioPorUltimaCompra,
                    ValorUltimaCompraPromedio, 
                    ValorUltimaCompraDenominador,
                    _proyeccionCategorias, _proyeccionLineas, _proyeccionSubLineas, _FVventaValoradoAUltimaCompra, _FVVentaValoradoATeoricoCostoPromedio,
                    esEmpresaEspecial);
            }

            // The list holds one entry per flushed group, in row order. It is empty when there
            // were no branches or no rows.
            return Lista;
        }
    }
}
