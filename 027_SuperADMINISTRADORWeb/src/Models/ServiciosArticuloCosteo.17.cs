/*
 * Builds a cost-of-sales listing. The method reads a branch-permission setting and the user's
 * branch list. It asks the DAO for SQL text, runs it on the current database transaction and then
 * rolls that transaction back. It then walks the rows in order and groups consecutive rows whose
 * key columns match; ordenadoDespuesPor2 and fusionarDatosdeSucursales decide which columns form
 * the key. Each group is one ArticuloCostoVentaAcumulado: its descriptive fields come from the row
 * that opened it, and cost and sales totals are summed row by row. When the key changes, and once
 * more after the last row, the group and its totals go to AgregaAcumulados with the output list,
 * which is returned.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using System.Collections.Generic;
using Spring.Context.Support;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo, IGenericServices<ArticuloCosteo, long>
    {

        /// <summary>
        /// ordenadoDespuesPor2 picks the grouping key, in pairs 1–2, 3–4, 5–6, 7–8 and 9–10.
        /// _esDesdeCostoVentaPorPantalla picks which of two accumulation paths each row follows.
        /// fusionarDatosdeSucursales drops the branch id from some keys, so rows of several
        /// branches can share one group.
        /// </summary>
        public List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasPorLineaSubLinea(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true,
         bool _unSoloTotal = false, string porcentaje = "", int ordenadoPrimeroPor = 0, 
        int ordenadoDespuesPor1 = 0, int ordenadoDespuesPor2 = 0, bool _esCostoUnitarioPorUltimaCompra = true, bool _esDesdeCostoVentaPorPantalla = false, string categoriaArticulo = "",
        bool soloFacturasCostoCero = false, bool fusionarDatosdeSucursales = false,
        string series = "", string folios = "", string _proyeccionCategorias = "", string _proyeccionLineas = "", string _proyeccionSubLineas = "",
        string grupoClientes = "", string vendedorTrabajador = "")
        {
            // Services are resolved by name from the Spring application context; an unknown name
            // or an object of another type makes these lines throw.
            var ctx = ContextRegistry.GetContext();
           var dataBaseService = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");
           // This one transaction is handed to the setting lookup, the branch query and the main
           // query, so all three run on its connection.
           SqlTransaction myTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
           List<ArticuloCostoVentaAcumulado> datos = new List<ArticuloCostoVentaAcumulado>();

           IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
           // The user id comes from the ASP.NET session. If idUsuario is absent the ToString call
           // throws, and a non-numeric value makes int.Parse throw.
           int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());
           // Starts as false, so when the setting comes back null the rows of every branch are
           // kept.
           bool bolMostrarInformacionSoloSucursalesconPermiso = false;

           // The setting is converted through its text with Convert.ToBoolean, so only text such
           // as True or False is accepted; any other text throws FormatException.
           var permisosUsuario = dataBaseService.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", myTransaction);
           if (permisosUsuario != null)
               bolMostrarInformacionSoloSucursalesconPermiso = Convert.ToBoolean(permisosUsuario.ToString());

           // Holds the branch ids this user may see, read from index 2 of each
           // tblUsuarioSucursales row for the user. The list is always loaded but is only
           // consulted when the permission flag is on.
           List<int> sucursalesPermisosUsuario = new List<int>();
           //Obtener Sucursales con permiso
           DataTable dtSucursalesPermisos = dataBaseService.ObtenerDataTable(myTransaction, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario.ToString());
           foreach (DataRow dtrSucPer in dtSucursalesPermisos.Rows)
           {
               sucursalesPermisosUsuario.Add(int.Parse(dtrSucPer[2].ToString()));
           }

            // The company name looked up for sm.idEmpresa is handed to the DAO as
            // nombreEmpresaVentas.
            string nombreEmpresaVentas = serviciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));

            int mesInicial, mesFinal, anioInicial, anioFinal;
            // Convert.ToDateTime parses with the current culture, so a fechaInicial or fechaFinal
            // that does not parse throws here, before any query is built.
            mesInicial = Convert.ToDateTime(fechaInicial).Month;
            mesFinal = Convert.ToDateTime(fechaFinal).Month;
            anioInicial = Convert.ToDateTime(fechaInicial).Year;
            anioFinal = Convert.ToDateTime(fechaFinal).Year;

            int diaInicial, diaFinal;
            diaInicial = Convert.ToDateTime(fechaInicial).Day;
            diaFinal = Convert.ToDateTime(fechaFinal).Day;

            // The DAO only returns SQL text, and fusionarDatosdeSucursales,
            // _esCostoUnitarioPorUltimaCompra and the _proyeccion strings are not among its
            // arguments. Branch merging and the unit-cost rule are therefore applied only in the
            // loop below. That loop reads columns by position, 0 to 52, so the column order of
            // this query must match it.
            string quer = _DAO.ObtenerQueryParaListadeVentasCosteadasPorLineaSubLinea(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, _unSoloTotal, porcentaje, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, categoriaArticulo, soloFacturasCostoCero, false, series, folios, _esDesdeCostoVentaPorPantalla, nombreEmpresaVentas, grupoClientes, vendedorTrabajador); 
                
            // The whole result is copied into memory, so the rows stay usable after the
            // transaction is ended on the next line.
            DataTable registros = dataBaseService.ObtenerDataTable(myTransaction, quer);

            // Rolling back ends the transaction without committing anything; registros is a
            // disconnected DataTable and keeps the rows already read.
            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);

            // An empty result skips all grouping and returns the empty list.
            if (registros.Rows.Count > 0)
            {
                // The temp values hold key parts to compare each row with the open group. Company,
                // branch, inventory account, print line, line key, level key and article are set
                // when a group opens. tempIdVendedor is set on each row that has a seller, and
                // tempIdCategoria only when the category column has text.
                int tempIdEmpresa = 0;
                int tempIdSucursal = 0;
                int tempIdCuentaInventario = 0;
                int tempLineaClave = 0;
                int tempNivelClave = 0;
                string tempLineaImpresion = string.Empty;
                int tempIdCategoria = 0;
                int tempIdVendedor = 0;
                int tempIdTrabajador = 0;
                int tempArticulo = 0;
                string tempSerie = string.Empty;
                long tempFolio = 0;
                int tempIdPartida = -1;
                // Stays true until the first group opens. It stops the first key change from
                // flushing the empty starting object, and it skips the final flush when no group
                // was ever opened.
                bool primeroobjetopasada = true;
                bool modificoElArticulo = false;
                bool convTipCambioDivArticulo = false;
                // Running totals for the open group, passed to AgregaAcumulados on each flush.
                // numeroCostosUnitarios counts how many unit costs were added into clientesc.
                decimal ventasb = 0;
                decimal ventasc = 0;
                decimal clientesb = 0;
                decimal clientesc = 0;
                int numeroCostosUnitarios = 0;
                decimal costosuc = 0;
                decimal costosub = 0;
                decimal costoTotal = 0;
                decimal ventasSub = 0;
                decimal ventasSubAcumuladas = 0;
                decimal ventasbAcumuladas = 0;
                decimal ventasRealMenosCostoMenosArticulosFlete = 0;
                // Per-row values read from columns 33 to 38, together with modificoElArticulo and
                // convTipCambioDivArticulo. They live outside the loop, so a row whose column is
                // empty keeps the previous row's value.
                decimal efectoTipoCambio = 0;
                decimal saldoFinalMenosEfectoTiempoCambio = 0;
                decimal saldoFinalRegistro = 0;
                decimal ventasRealRegistro = 0;
                decimal ventasSubRegistro = 0;
                string porcentajeAcumulado = string.Empty;
                // Serie, folio, partida, article and article id of the last row handled on the
                // screen path for concepts outside the low range. A row that repeats all five is
                // not added again.
                string ultimaSerie = string.Empty;
                long ultimoFolio = 0;
                long ultimaPartida = 0;
                long ultimoArticulo = 0;
                long ultimoIdArticulo = 0;
                long idArticuloTmp = 0;
                // Placeholder object. It is replaced when the first group opens and is never
                // flushed, because flushing needs primeroobjetopasada to be false, which only
                // happens when a group opens.
                ArticuloCostoVentaAcumulado tmpdatos = new ArticuloCostoVentaAcumulado();
                bool cotinuarenlasiguiente = true;
                foreach (DataRow dr in registros.Rows)
                {
                    // Each row starts as included; only the branch filter below can exclude it.
                    cotinuarenlasiguiente = true;
                    // With the branch filter on, a row whose branch id (column 5) is not in the
                    // user's list is skipped entirely: it neither opens a group nor adds to any
                    // total.
                    if (bolMostrarInformacionSoloSucursalesconPermiso)
                    {
                        if (sucursalesPermisosUsuario.IndexOf(int.Parse(dr[5].ToString())) != -1)
                        {
                            cotinuarenlasiguiente = true;
                        }
                        else
                        {
                            cotinuarenlasiguiente = false;
                        }
                    }

                    if (cotinuarenlasiguiente)
                    { 
                        // Becomes true when the row's key differs from the open group's key; that
                        // closes the group and opens a new one. Grouping only joins neighbouring
                        // rows, so rows with equal keys must arrive together or they are split
                        // into several groups.
                        bool agregarAcumuladosdatostemp = false;
                        // Orders 1 and 2 group by line, and the article (column 16) is part of all
                        // four forms. With merged branches the key is company, line key (column 9)
                        // and level key (column 12), plus inventory account (column 8) when
                        // ordenadoDespuesPor1 is 1. Without merging it is company, branch and
                        // print line (column 11), plus inventory account when ordenadoDespuesPor1
                        // is 1.
                        if (IsMemberOf(new int[2] { 1, 2 }, ordenadoDespuesPor2))
                        {
                            if (fusionarDatosdeSucursales)
                            {
                                if (ordenadoDespuesPor1 == 1)
                                {
                                    agregarAcumuladosdatostemp =!(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[8].ToString()) == tempIdCuentaInventario && int.Parse(dr[9].ToString()) == tempLineaClave && int.Parse(dr[12].ToString()) == tempNivelClave) || !(int.Parse(dr[16].ToString()) == tempArticulo);
                                }
                                else
                                {
                                    agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[9].ToString()) == tempLineaClave && int.Parse(dr[12].ToString()) == tempNivelClave) || !(int.Parse(dr[16].ToString()) == tempArticulo);
                                }
                            }
                            else
                            {
                                if (ordenadoDespuesPor1 == 1)
                                {
                                    agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[5].ToString()) == tempIdSucursal && int.Parse(dr[8].ToString()) == tempIdCuentaInventario && dr[11].ToString() == tempLineaImpresion)
                                       || !(int.Parse(dr[16].ToString()) == tempArticulo);
                                }
                                else
                                {
                                    agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[5].ToString()) == tempIdSucursal && dr[11].ToString() == tempLineaImpresion)
                                       || !(int.Parse(dr[16].ToString()) == tempArticulo);
                                }
                            }
                        }
                        else if (IsMemberOf(new int[2] { 3, 4 }, ordenadoDespuesPor2))
                        {
                            if (fusionarDatosdeSucursales)
                            {
                                agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[30].ToString()) == tempIdCategoria) || !(int.Parse(dr[16].ToString()) == tempArticulo);
                            }
                            else
                            {
                                agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[5].ToString()) == tempIdSucursal 
                                                            && int.Parse(dr[32].ToString()) == tempIdCategoria) || !(int.Parse(dr[16].ToString()) == tempArticulo);
                            }
                        }
                        else if (IsMemberOf(new int[2] { 5, 6 }, ordenadoDespuesPor2))
                        {
                            if (fusionarDatosdeSucursales)
                            {
                                agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[30].ToString()) == tempIdCategoria && int.Parse(dr[16].ToString()) == tempArticulo) || !(int.Parse(dr[40].ToString()) == tempIdVendedor);
                            }
                            else
                            {
                                agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[5].ToString()) == tempIdSucursal
                                                        && int.Parse(dr[32].ToString()) == tempIdCategoria && int.Parse(dr[16].ToString()) == tempArticulo) || !(int.Parse(dr[40].ToString()) == tempIdVendedor);
                            }
                        }
                        else if (IsMemberOf(new int[2] { 7, 8 }, ordenadoDespuesPor2))
                        {
                            agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[5].ToString()) == tempIdSucursal && dr[44].ToString() == tempSerie 
                                                            && int.Parse(dr[16].ToString()) == tempArticulo && long.Parse(dr[43].ToString()) == tempFolio) || !(int.Parse(dr[45].ToString()) == tempIdPartida);
                        }
                        else if (IsMemberOf(new int[2] { 9, 10 }, ordenadoDespuesPor2))
                        {
                            agregarAcumuladosdatostemp = !(int.Parse(dr[2].ToString()) == tempIdEmpresa && int.Parse(dr[5].ToString()) == tempIdSucursal && dr[44].ToString() == tempSerie
                                                            && int.Parse(dr[16].ToString()) == tempArticulo && long.Parse(dr[43].ToString()) == tempFolio) || !(int.Parse(dr[45].ToString()) == tempIdPartida);
                        }
                        // An ordenadoDespuesPor2 outside 1 to 10 leaves this flag false on every
                        // row. No group then opens, the final flush is skipped and an empty list
                        // is returned.
                        if (agregarAcumuladosdatostemp)
                        {
                            // Flushes the closing group with the totals gathered so far. It must
                            // run before the reset further down, which zeroes those totals.
                            if (!primeroobjetopasada)
                            {
                                AgregaAcumulados(tmpdatos, datos, costosuc, porcentajeAcumulado, ventasSubAcumuladas, clientesb, costoTotal, ventasc, porcentaje, ventasb, ventasSub, ventasRealMenosCostoMenosArticulosFlete, 0, 0, 0, _esCostoUnitarioPorUltimaCompra, clientesc, numeroCostosUnitarios, _proyeccionCategorias, _proyeccionLineas, _proyeccionSubLineas, 0, 0, false);
                            }

                            // The new group's descriptive fields come from the row that opens it.
                            // Later rows only refresh the concept, seller, worker, folio, date,
                            // serie, partida and last purchase cost fields.
                            tmpdatos = new ArticuloCostoVentaAcumulado();

                            // Columns 0 to 8 come in threes for company, branch and inventory
                            // account: key, name and internal id. The numeric ones go through
                            // int.Parse, which throws on empty text.
                            tmpdatos.IdEmpresaClave = int.Parse(dr[0].ToString());
                            tmpdatos.IdEmpresaNombre = dr[1].ToString();
                            tmpdatos.IdEmpresa = int.Parse(dr[2].ToString());

                            tmpdatos.IdSucursalClave = int.Parse(dr[3].ToString());
                            tmpdatos.IdSucursalNombre = dr[4].ToString();
                            tmpdatos.IdSucursal = int.Parse(dr[5].ToString());

                            tmpdatos.IdCuentaInventarioClave = int.Parse(dr[6].ToString());
                            tmpdatos.IdCuentaInventarioNombre = dr[7].ToString();
                            tmpdatos.IdCuentaInventario = int.Parse(dr[8].ToString());

                            // The category is copied only when column 30 has text. Otherwise the
                            // new group keeps its default category fields and tempIdCategoria
                            // keeps the previous group's value.
                            if (dr[30] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[30].ToString()))
                                {
                                    tmpdatos.IdCategoriaClave = int.Parse(dr[30].ToString());
                                    tmpdatos.IdCategoriaNombre = dr[31].ToString();
                                    tmpdatos.IdCategoria = int.Parse(dr[32].ToString());
                                    tempIdCategoria = int.Parse(dr[32].ToString());
                                }
                            }

                            // An empty line key leaves LineaClave as the new object holds it, and
                            // a 0 there is replaced just below.
                            if (!string.IsNullOrEmpty(dr[9].ToString()))
                            {
                                tmpdatos.LineaClave = int.Parse(dr[9].ToString());
                            }
                            
                            tmpdatos.LineaNombre = dr[10].ToString();

                            tmpdatos.LineaImpresion = dr[11].ToString();
                            tmpdatos.NivelClave = int.Parse(dr[12].ToString());

                            tmpdatos.LineaImpresionNombre = dr[13].ToString();

                            // A line key of 0 falls back to the level key from column 12, and an
                            // empty line name falls back to the print-line name from column 13. A
                            // row without its own line still gets a key and a name.
                            if (tmpdatos.LineaClave == 0)
                            {
                                tmpdatos.LineaClave = tmpdatos.NivelClave;
                            }

                            if (string.IsNullOrEmpty(tmpdatos.LineaNombre))
                            {
                                tmpdatos.LineaNombre = tmpdatos.LineaImpresionNombre;
                            }

                            // For orders 1 and 9 on a wide enough row, columns 47 to 52 override
                            // the line key and name in turn, so the last filled one wins. The key
                            // ends as column 49 if not "0", else column 47 if not "0", else the
                            // earlier value. The name ends as column 52, else 50, else 48, else
                            // the earlier value.
                            if ((ordenadoDespuesPor2 == 9 || ordenadoDespuesPor2 == 1) && dr.ItemArray.Length >= 51)
                            {
                                if (dr.ItemArray.Length >= 46)
                                {
                                    if (dr[47] != null)
                                    {
                                        if (dr[47].ToString() != "0")
                                        {
                                            tmpdatos.LineaClave = int.Parse(dr[47].ToString());
                                        }
                                    }
                                }
                                if (dr.ItemArray.Length >= 47)
                                {
                                    if (dr[48] != null)
                                    {
                                        if (!string.IsNullOrEmpty(dr[48].ToString()))
                                        {
                                            tmpdatos.LineaNombre = dr[48].ToString();
                                        }
                                    }
                                }
                                if (dr.ItemArray.Length >= 48)
                                {
                                    if (dr[49] != null)
                                    {
                                        if (dr[49].ToString() != "0")
                                        {
                                            tmpdatos.LineaClave = int.Parse(dr[49].ToString());
                                        }
                                    }
                                }
                                if (dr.ItemArray.Length >= 49)
                                {
                                    if (dr[50] != null)
                                    {
                                        if (!string.IsNullOrEmpty(dr[50].ToString()))
                                        {
                                            tmpdatos.LineaNombre = dr[50].ToString();
                                        }
                                    }
                                }
                                if (dr.ItemArray.Length >= 51)
                                {
                                    if (dr[52] != null)
                                    {
                                        if (!string.IsNullOrEmpty(dr[52].ToString()))
                                        {
                                            tmpdatos.LineaNombre = dr[52].ToString();
                                        }
                                    }
                                }
                            }

                            // Article key and name are copied as text. The numeric article in
                            // column 16 is the article part of every grouping key.
                            tmpdatos.ArticuloClave = dr[14].ToString();
                            tmpdatos.ArticuloNombre = dr[15].ToString();

                            tmpdatos.Articulo = int.Parse(dr[16].ToString());

                            tmpdatos.IdConceptoEntradaSalida = int.Parse(dr[28].ToString());
                            tmpdatos.ConceptoEntradaSalidaClave = int.Parse(dr[27].ToString());
                            tmpdatos.ConceptoEntradaSalidaNombre = dr[29].ToString();

                            // Stores the new group's key. tempLineaClave is left unchanged when
                            // column 9 is empty, so it keeps the previous group's line key.
                            tempIdEmpresa = int.Parse(dr[2].ToString());
                            tempIdSucursal = int.Parse(dr[5].ToString());
                            tempIdCuentaInventario = int.Parse(dr[8].ToString());
                            tempLineaImpresion = dr[11].ToString();
                            if (!string.IsNullOrEmpty(dr[9].ToString()))//LineaClave
                            {
                                tempLineaClave = int.Parse(dr[9].ToString());
                            }
                            tempNivelClave = int.Parse(dr[12].ToString());
                           
                            tempArticulo = int.Parse(dr[16].ToString());

                            // Marks that a group is open and zeroes the per-group totals.
                            // ventasbAcumuladas, costosub and saldoFinalMenosEfectoTiempoCambio
                            // are not in this list and keep running across groups.
                            primeroobjetopasada = false;
                            ventasb = 0;
                            ventasc = 0;
                            clientesb = 0;
                            clientesc = 0;
                            costoTotal = 0;
                            costosuc = 0;
                            ventasSub = 0;
                            ventasRealMenosCostoMenosArticulosFlete = 0;
                            ventasSubAcumuladas = 0;
                            numeroCostosUnitarios = 0;
                        }

                        // The concept is refreshed on every row, not only when a group opens,
                        // because the tests below use ConceptoEntradaSalidaClave to decide where
                        // this row's amounts go. The group ends up carrying its last row's
                        // concept.
                        tmpdatos.IdConceptoEntradaSalida = int.Parse(dr[28].ToString());
                        tmpdatos.ConceptoEntradaSalidaClave = int.Parse(dr[27].ToString());
                        tmpdatos.ConceptoEntradaSalidaNombre = dr[29].ToString();

                        // Seller comes from columns 40 and 41. tempIdVendedor follows each row, so
                        // the seller test for orders 5 and 6 compares with the most recent earlier
                        // row that had a seller.
                        if (dr.ItemArray.Length >= 41)
                        {
                            if (dr[40] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[40].ToString()))
                                {
                                    tmpdatos.IdVendedorClave = int.Parse(dr[40].ToString());
                                    tempIdVendedor = int.Parse(dr[40].ToString());
                                }
                            }
                        }

                        if (dr.ItemArray.Length >= 42)
                        {
                            if (dr[41] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[41].ToString()))
                                {
                                    tmpdatos.IdVendedorNombre = dr[41].ToString();
                                }
                            }
                        }

                        // Worker key and name (columns 51 and 52) are read only for orders 5 and
                        // 6; for orders 1 and 9, column 52 is read as a line name instead.
                        if (ordenadoDespuesPor2 == 5 || ordenadoDespuesPor2 == 6)
                        {
                            if (dr.ItemArray.Length >= 52)
                            {
                                if (dr[51] != null)
                                {
                                    if (!string.IsNullOrEmpty(dr[51].ToString()))
                                    {
                                        tmpdatos.IdTrabajadorClave = int.Parse(dr[51].ToString());
                                        tempIdTrabajador = int.Parse(dr[51].ToString());
                                    }
                                }
                            }
                            if (dr.ItemArray.Length >= 53)
                            {
                                if (dr[52] != null)
                                {
                                    if (!string.IsNullOrEmpty(dr[52].ToString()))
                                    {
                                        tmpdatos.IdTrabajadorNombre = dr[52].ToString();
                                    }
                                }
                            }
                        }

                        // Folio, movement date, serie and partida are overwritten on every row, so
                        // the group keeps the values of its last row that had them.
                        if (dr.ItemArray.Length >= 44)
                        {
                            if (dr[43] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[43].ToString()))
                                {
                                    tmpdatos.Folio = long.Parse(dr[43].ToString());
                                }
                            }
                        }
                        // Column 22 holds the date as eight digits, year then month then day, and
                        // is rebuilt as year-month-day text before Convert.ToDateTime. A shorter
                        // value makes Substring throw.
                        if (dr.ItemArray.Length >= 23)
                        {
                            if (dr[43] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[22].ToString()))
                                {
                                    tmpdatos.FechaMovto = Convert.ToDateTime(dr[22].ToString().Substring(0, 4) + "-" + dr[22].ToString().Substring(4, 2) + "-" + dr[22].ToString().Substring(6, 2));
                                }
                            }
                        }
                        if (dr.ItemArray.Length >= 45)
                        {
                            if (dr[44] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[44].ToString()))
                                {
                                    tmpdatos.Serie = dr[44].ToString();
                                }
                            }
                        }
                        if (dr.ItemArray.Length >= 46)
                        {
                            if (dr[45] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[45].ToString()))
                                {
                                    tmpdatos.Partida = int.Parse(dr[45].ToString());
                                }
                            }
                        }
                        // Each of these columns is parsed only when it has text. A database NULL
                        // reads as DBNull, whose text is empty, so such a row leaves the earlier
                        // value in place.
                        if (dr[33] != null)
                        {
                            if (!string.IsNullOrEmpty(dr[33].ToString()))
                            {
                                efectoTipoCambio = decimal.Parse(dr[33].ToString());
                            }
                        }
                        if (dr[34] != null)
                        {
                            if (!string.IsNullOrEmpty(dr[34].ToString()))
                            {
                                saldoFinalRegistro = decimal.Parse(dr[34].ToString());
                            }
                        }
                        if (dr[35] != null)
                        {
                            if (!string.IsNullOrEmpty(dr[35].ToString()))
                            {
                                ventasRealRegistro = decimal.Parse(dr[35].ToString());
                            }
                        }
                        if (dr[36] != null)
                        {
                            if (!string.IsNullOrEmpty(dr[36].ToString()))
                            {
                                ventasSubRegistro = decimal.Parse(dr[36].ToString());
                            }
                        }
                        // SQL bit columns arrive as bool and print as True or False, which
                        // bool.Parse accepts; any other text in columns 37 or 38 throws.
                        if (dr[37] != null)
                        {
                            if (!string.IsNullOrEmpty(dr[37].ToString()))
                            {
                                modificoElArticulo = bool.Parse(dr[37].ToString());
                            }
                        }
                        if (dr[38] != null)
                        {
                            if (!string.IsNullOrEmpty(dr[38].ToString()))
                            {
                                convTipCambioDivArticulo = bool.Parse(dr[38].ToString());
                            }
                        }

                        // Two accumulation paths follow. The screen path splits rows by concept
                        // key, skips repeated rows and builds an exchange-rate adjusted balance.
                        // The other path adds every row into the same totals, whatever its
                        // concept.
                        if (_esDesdeCostoVentaPorPantalla)
                        {
                            idArticuloTmp = long.Parse(dr[17].ToString());

                            if (dr[18] != null)
                            {
                                // costosuc sums column 18 over the group. costosub starts as this
                                // row's column 18 only, may be adjusted below for low concepts,
                                // and feeds the exchange-rate step at the end of this path.
                                costosuc = costosuc + decimal.Parse(dr[18].ToString());
                                costosub = decimal.Parse(dr[18].ToString());
                            }

                            // The last purchase cost in column 26 is copied to the group on every
                            // row that has one, so the group shows the latest value seen.
                            if (dr[26] != null)
                            {
                                if (dr[26].ToString().Length > 0)
                                {
                                    tmpdatos.CostoUltimaCompra = decimal.Parse(dr[26].ToString());

                                }
                            }

                            if (dr[20] != null)
                            {
                                // Last-purchase rule: clientesb is column 26, or 0 when empty, and
                                // column 20 replaces it only when that gives 0 and column 18 is
                                // positive. Example: empty column 26, column 18 of 3 and column 20
                                // of 8 give 8. clientesb is overwritten rather than summed, so
                                // only the latest row's value reaches the flush.
                                if (_esCostoUnitarioPorUltimaCompra)
                                {
                                    if (!string.IsNullOrEmpty(dr[26].ToString()))
                                    {
                                        clientesb = decimal.Parse(dr[26].ToString());
                                    }
                                    else
                                    {
                                        clientesb = 0;
                                    }

                                    if (clientesb == 0 && decimal.Parse(dr[18].ToString()) > 0)
                                    {
                                        clientesb = decimal.Parse(dr[20].ToString());                                     
                                    }

                                }
                                else
                                {
                                    // Otherwise column 20 is preferred, with column 26 as the
                                    // fallback when column 20 is 0. Each chosen value is summed
                                    // into clientesc and counted in numeroCostosUnitarios, and
                                    // both reach AgregaAcumulados.
                                    if (dr[20] != null)
                                    {
                                        if (decimal.Parse(dr[20].ToString()) != 0)
                                        {
                                            clientesb = decimal.Parse(dr[20].ToString());
                                        }
                                        else
                                        {
                                            if (dr[26] != null)
                                            {
                                                if (!string.IsNullOrEmpty(dr[26].ToString()))
                                                {
                                                    clientesb = decimal.Parse(dr[26].ToString());
                                                }
                                            }
                                        }
                                        clientesc += clientesb;
                                        numeroCostosUnitarios++;
                                    }
                                }  
                            }

                            // The sale amount is column 21, or column 26 times column 18 when
                            // column 21 is 0 or empty. Example: column 21 of 0, column 26 of 12.50
                            // and column 18 of 4 give 50.
                            if (dr[21] != null)
                            {
                                decimal ventasErpTTemp = 0;
                                if (!string.IsNullOrEmpty(dr[21].ToString()))
                                {
                                    ventasErpTTemp = decimal.Parse(dr[21].ToString());
                                }                 
                                if (ventasErpTTemp != 0)
                                {
                                    ventasErpTTemp = decimal.Parse(dr[21].ToString());
                                }
                                else
                                {
                                    if (dr[26] != null)
                                    {
                                        if (!string.IsNullOrEmpty(dr[26].ToString()))
                                        {
                                            ventasErpTTemp =  decimal.Parse(dr[26].ToString()) * decimal.Parse(dr[18].ToString());
                                        }
                                    }
                                }

                                // Concept keys below 100, other than 2, go to
                                // ventasRealMenosCostoMenosArticulosFlete. Every other concept
                                // adds the amount to ventasc and adds column 19 to costoTotal.
                                if (tmpdatos.ConceptoEntradaSalidaClave < 100 && tmpdatos.ConceptoEntradaSalidaClave != 2)
                                {
                                    if (dr[21] != null)
                                    {
                                        ventasRealMenosCostoMenosArticulosFlete += ventasErpTTemp;
                                    }
                                }
                                else
                                {
                                    ventasc += ventasErpTTemp;
                                    if (dr[19] != null)
                                    {
                                        costoTotal += decimal.Parse(dr[19].ToString());
                                    }
                                }
                            }

                            // The same concept rule splits a second time: low concepts add the
                            // sales and percentage columns 23 to 25 into ventasb and ventasSub,
                            // and the remaining concepts go through the repeat check below.
                            if (tmpdatos.ConceptoEntradaSalidaClave < 100 && tmpdatos.ConceptoEntradaSalidaClave != 2)
                            {
                                if (dr[23] != null)
                                {
                                    decimal ventasbtemp = decimal.Parse(dr[23].ToString());
                                    string porcentajeti = dr[24].ToString();
                                    decimal ventasSubtemp = decimal.Parse(dr[25].ToString());

                                    // The sign of column 18 drives the sale signs. When it is
                                    // negative, positive sale amounts are negated (150 becomes
                                    // -150, -150 stays). When it is 0, both are zeroed, so the row
                                    // adds no sales.
                                    if (decimal.Parse(dr[18].ToString()) < 0)
                                    {
                                        ventasSubtemp = (ventasSubtemp < 0) ? ventasSubtemp : (ventasSubtemp * -1);
                                        ventasbtemp = (ventasbtemp < 0) ? ventasbtemp : (ventasbtemp * -1);
                                    }
                                    else if(decimal.Parse(dr[18].ToString()) == 0)
                                    {
                                        ventasSubtemp = 0;
                                        ventasbtemp = 0;
                                    }

                                    ventasb += ventasbtemp;
                                    ventasSub += ventasSubtemp;

                                    // Column 18 is taken back out of costosuc and costosub. With
                                    // column 18 of 5, the earlier +5 is offset by -5; with -3, the
                                    // earlier -3 is offset by +3. A low-concept row with sale
                                    // columns therefore leaves both unchanged and adds 0 to the
                                    // exchange-rate balance.
                                    if (decimal.Parse(dr[18].ToString()) < 0)
                                    {
                                        costosuc = costosuc + Math.Abs(decimal.Parse(dr[18].ToString()));
                                        costosub = costosub + Math.Abs(decimal.Parse(dr[18].ToString()));
                                    }
                                    else
                                    {
                                        costosuc = costosuc - decimal.Parse(dr[18].ToString());
                                        costosub = costosub - Math.Abs(decimal.Parse(dr[18].ToString()));
                                    }
                                }
                                else
                                {
                                    // When the sale columns are missing, column 18 is taken off
                                    // ventasb and column 21 off
                                    // ventasRealMenosCostoMenosArticulosFlete.
                                    ventasb = ventasb - decimal.Parse(dr[18].ToString());
                                    ventasRealMenosCostoMenosArticulosFlete = ventasRealMenosCostoMenosArticulosFlete - decimal.Parse(dr[21].ToString());
                                }
                            }
                            else
                            {
                                // A row that repeats the serie, folio, partida, article and
                                // article id of the last row handled here adds nothing. The last
                                // values are only updated inside this branch, so low-concept rows
                                // never take part in this comparison.
                                if (ultimaSerie == dr[44].ToString() && ultimoFolio == long.Parse(dr[43].ToString()) && ultimaPartida == long.Parse(dr[45].ToString()) && ultimoArticulo == long.Parse(dr[16].ToString()) && ultimoIdArticulo == long.Parse(dr[17].ToString()))
                                {
                                    
                                }    
                                else
                                {
                                    if (dr[23] != null)
                                   {
                                       decimal ventasbtemp = decimal.Parse(dr[23].ToString());
                                       string porcentajeti = dr[24].ToString();
                                       decimal ventasSubtemp = decimal.Parse(dr[25].ToString());

                                       // esImpuestoTrans comes from column 42 through
                                       // Convert.ToBoolean. When it is set, a negative
                                       // ventasSubtemp is cut to 0 before the sign rule runs.
                                       bool esImpuestoTrans = false;
                                       //Se hace esto, por que el impuesto del transporte viene negativo, se hace esto por que los articulos de SOLO TEXTO aparecen las retenciones
                                       if (dr.ItemArray.Length >= 43)
                                       {
                                           if (dr[42] != null)
                                           {
                                               esImpuestoTrans = System.Convert.ToBoolean(dr[42].ToString());
                                           }
                                       }

                                       if (ventasSubtemp < 0 && esImpuestoTrans)                                     
                                       {
                                           ventasSubtemp = 0;
                                       }

                                       // Unlike the low-concept rule, amounts are negated here
                                       // only when column 18 is negative and ventasSubtemp is
                                       // positive. A row whose ventasSubtemp was cut to 0
                                       // therefore keeps a positive ventasbtemp.
                                       if (decimal.Parse(dr[18].ToString()) < 0)
                                       {
                                           if (ventasSubtemp > 0)
                                           {
                                               ventasSubtemp = (ventasSubtemp < 0) ? ventasSubtemp : (ventasSubtemp * -1);
                                               ventasbtemp = (ventasbtemp < 0) ? ventasbtemp : (ventasbtemp * -1);
                                           }
                                       }
                                       else if (decimal.Parse(dr[18].ToString()) == 0)
                                       {
                                           ventasSubtemp = 0;
                                           ventasbtemp = 0;
                                       }

                                       // These rows feed ventasbAcumuladas and
                                       // ventasSubAcumuladas, and porcentajeAcumulado takes the
                                       // percentage text of the latest such row.
                                       ventasbAcumuladas += ventasbtemp;
                                       porcentajeAcumulado = porcentajeti;
                                       ventasSubAcumuladas += ventasSubtemp;
                                   }
                                    else
                                   {
                                       // Without sale columns, the row's columns 18, 21 and 19 are
                                       // taken back off costosuc, ventasc and costoTotal.
                                       costosuc = costosuc - decimal.Parse(dr[18].ToString());
                                       ventasc = ventasc - decimal.Parse(dr[21].ToString());
                                       costoTotal = costoTotal - decimal.Parse(dr[19].ToString());
                                   }

                                   // The last values are stored after the row is handled, so the
                                   // next row is compared with this one.
                                   if (dr.ItemArray.Length >= 44)
                                   {
                                       if (dr[44] != null)
                                       {
                                           ultimaSerie = dr[44].ToString();
                                       }
                                   }

                                   if (dr.ItemArray.Length >= 43)
                                   {
                                       if (dr[43] != null)
                                       {
                                           ultimoFolio = long.Parse(dr[43].ToString());
                                       }
                                   }

                                   if (dr.ItemArray.Length >= 45)
                                   {
                                       if (dr[45] != null)
                                       {
                                           ultimaPartida = int.Parse(dr[45].ToString());
                                       }
                                   }
                                    if (dr.ItemArray.Length >= 16)
                                   {
                                       if (dr[16] != null)
                                       {
                                           ultimoArticulo = long.Parse(dr[16].ToString());
                                       }
                                   }
                                    if (dr.ItemArray.Length >= 18)
                                   {
                                       if (dr[17] != null)
                                       {
                                           ultimoIdArticulo = long.Parse(dr[17].ToString());
                                       }
                                   }
                                }
                            }
                            // Exchange-rate step: costosub is added to
                            // saldoFinalMenosEfectoTiempoCambio. It is multiplied by
                            // efectoTipoCambio when modificoElArticulo is set, divided by it when
                            // convTipCambioDivArticulo is set, and added unchanged when neither
                            // flag is set or the rate is 0. With costosub 10 and a rate of 20 that
                            // adds 200, 0.5 or 10; the zero check keeps the division from ever
                            // dividing by 0.
                            if (dr[18] != null)
                            {
                                if (efectoTipoCambio != 0)
                                {
                                    if (modificoElArticulo)
                                    {
                                        saldoFinalMenosEfectoTiempoCambio +=  costosub * efectoTipoCambio;
                                    }
                                    else if (convTipCambioDivArticulo)
                                    {
                                        saldoFinalMenosEfectoTiempoCambio +=  costosub / efectoTipoCambio;
                                    }                                    
                                    else
                                    {
                                        saldoFinalMenosEfectoTiempoCambio +=  costosub;
                                    }
                                }
                                else
                                {
                                    saldoFinalMenosEfectoTiempoCambio +=  costosub;
                                }
                            }
                        }
                        else
                        {
                            // Non-screen path: columns 18, 19 and 21 are summed into costosuc,
                            // costoTotal and ventasc for every row, whatever its concept.
                            idArticuloTmp = long.Parse(dr[17].ToString());

                            if (dr[18] != null)
                            {
                                costosuc = costosuc + decimal.Parse(dr[18].ToString());
                            }

                            if (dr[19] != null)
                            {
                                costoTotal = costoTotal + decimal.Parse(dr[19].ToString());
                            }

                            if (dr[26] != null)
                            {
                                if (dr[26].ToString().Length > 0)
                                {
                                    tmpdatos.CostoUltimaCompra = decimal.Parse(dr[26].ToString());
                                }
                            }

                            // Unit cost follows the same last-purchase rule as the screen path. In
                            // the other mode, column 20 is always used, with no fallback to column
                            // 26, and is summed and counted.
                            if (dr[20] != null)
                            {
                                if (_esCostoUnitarioPorUltimaCompra)
                                {
                                    if (!string.IsNullOrEmpty(dr[26].ToString()))
                                    {
                                        clientesb = decimal.Parse(dr[26].ToString());
                                    }
                                    else
                                    {
                                        clientesb = 0;
                                    }

                                    if (clientesb == 0 && decimal.Parse(dr[18].ToString()) > 0)
                                    {
                                       clientesb = decimal.Parse(dr[20].ToString());                                     
                                    }


                                }
                                else
                                {
                                    if (dr[20] != null)
                                    {
                                        clientesb = decimal.Parse(dr[20].ToString());
                                        clientesc += clientesb;
                                        numeroCostosUnitarios++;
                                    }
                                }   
                            }

                            if (dr[21] != null)
                            {
                                ventasc = ventasc + decimal.Parse(dr[21].ToString());
                            }

                            // The sign rule matches the low-concept screen path: a negative column
                            // 18 makes the sale amounts negative and a 0 zeroes them. The results
                            // go into the accumulated sales totals, and porcentajeAcumulado keeps
                            // the latest percentage text.
                            if (dr[23] != null)
                            {
                                decimal ventasbtemp = decimal.Parse(dr[23].ToString());
                                string porcentajeti = dr[24].ToString();
                                decimal ventasSubtemp = decimal.Parse(dr[25].ToString());

                                if (decimal.Parse(dr[18].ToString()) < 0)
                                {
                                    ventasSubtemp = (ventasSubtemp < 0) ? ventasSubtemp : (ventasSubtemp * -1);
                                    ventasbtemp = (ventasbtemp < 0) ? ventasbtemp : (ventasbtemp * -1);
                                }
                                else if (decimal.Parse(dr[18].ToString()) == 0)
                                {
                                    ventasSubtemp = 0;
                                    ventasbtemp = 0;
                                }

                                ventasbAcumuladas += ventasbtemp;
                                porcentajeAcumulado = porcentajeti;
                                ventasSubAcumuladas += ventasSubtemp;
                            }
                            else
                            {
                                costosuc = costosuc - decimal.Parse(dr[18].ToString());
                                ventasc = ventasc - decimal.Parse(dr[21].ToString());
                                costoTotal = costoTotal - decimal.Parse(dr[19].ToString());
                            }
                        }
                    }
                }

                // The last open group has no later key change to close it, so it is flushed once
                // after the loop; the check skips this when no row ever opened a group.
                if (!primeroobjetopasada)
                { 
                    AgregaAcumulados(tmpdatos, datos, costosuc, porcentajeAcumulado, ventasSubAcumuladas, clientesb, costoTotal, ventasc, porcentaje, ventasb, ventasSub, ventasRealMenosCostoMenosArticulosFlete, 0, 0, 0, _esCostoUnitarioPorUltimaCompra, clientesc, numeroCostosUnitarios, _proyeccionCategorias, _proyeccionLineas, _proyeccionSubLineas, 0, 0, false);
                }
            }
            // The list holds whatever AgregaAcumulados put into it. It is empty when the query
            // returned no rows, every row was filtered out by branch, or no group was opened.
            return datos;
        }
    }

   
}
