/*
 * Builds a sales-cost report and looks up purchase costs for inventory costing.
 * ObtenerListadeVentasCosteadasTotales gets SQL text from _DAO, runs it in the current database
 * transaction, and walks the rows in the order returned. It merges consecutive rows that share a
 * grouping key into one ArticuloCostoVentaAcumulado and hands each finished group to
 * AgregaAcumulados, which adds it to the result list. When several sale concepts are requested, it
 * also adds bonus rows per company and branch. ObtenerUltimoCostoCompra finds the latest purchase
 * cost, with a broader fallback query.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Mvc;

    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo, IGenericServices<ArticuloCosteo, long>
    {
        /// <summary>
        /// Returns one accumulated entry per group of rows, sorted by company key, branch key,
        /// concept key (highest first), then line. Most filter parameters only shape the SQL that
        /// _DAO builds. Only the first and second porcentaje/proyeccion arguments and conceptoVenta
        /// are also used directly here. Both dates must parse with Convert.ToDateTime, or a
        /// FormatException is thrown.
        /// </summary>
        public List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasTotales(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, string porcentaje = "", int ordenadoPrimeroPor = 0, int ordenadoDespuesPor1 = 0, int ordenadoDespuesPor2 = 0, bool _esCostoUnitarioPorUltimaCompra = true, bool _esDesdeCostoVentaPorPantalla = false, string categoriaArticulo = "", bool soloFacturasCostoCero = false, bool fusionarDatossucursales = false, string series = "", string folios = "", string _proyeccionCategorias = "", string _proyeccionLineas = "", string _proyeccionSubLineas = "", string _familiaGrupoCliente = "", string vendedorTrabajador = "")
        {
            // Services are resolved by name from the Spring context, so these object names must
            // exist in its configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta sv = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)ctx.GetObject("ServiciosVenta");
            // Every query below runs in this one transaction for the session's current database.
            SqlTransaction cTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ArticuloCostoVentaAcumulado> list = new List<ArticuloCostoVentaAcumulado>();
            IServiciosEmpresa serEmp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            string NombreEmpresa = serEmp.ObtenerNombreEmpresa(int.Parse( sm.idEmpresa));
            List<int> listaIdEmpresas = new List<int>();
            List<int> listaIdSucursales = new List<int>();
            List<int> listaClavesEmpresas = new List<int>();
            List<int> listaClavesucursales = new List<int>();

            int iMd = Convert.ToDateTime(fechaInicial).Month;
            int fMd = Convert.ToDateTime(fechaFinal).Month;
            int iMy = Convert.ToDateTime(fechaInicial).Year;
            int fMy = Convert.ToDateTime(fechaFinal).Year;
            int iCy = Convert.ToDateTime(fechaInicial).Day;
            int fCy = Convert.ToDateTime(fechaFinal).Day;

            // The DAO receives the caller's filters plus a fixed false and an empty string in two
            // positions, so those options are never taken from this method's arguments.
            string NameQuery = _DAO.ObtenerQueryToListadeVentasCosteadasTotales(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, porcentaje, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, categoriaArticulo, soloFacturasCostoCero, false, series, folios, _esDesdeCostoVentaPorPantalla, "", _familiaGrupoCliente, vendedorTrabajador);

            DataTable table = sb.ObtenerDataTable(cTransaction,NameQuery);
            
            // Requires "idUsuario" in the HTTP session; a missing key fails on ToString and
            // non-numeric text fails in int.Parse.
            int idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            bool mostrarInformacionSoloSucursalesPermiso = false;
            // A null setting leaves the flag false. Text that is not "True" or "False" makes
            // bool.Parse throw.
            object o = sb.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", cTransaction);

            if (o != null && bool.Parse(o.ToString()))
            {
                mostrarInformacionSoloSucursalesPermiso = true;
            }

            List<int> listaSucursales = new List<int>();
            // The user id is an int, so concatenating it into the SQL yields only digits. The
            // branch id is read from the third column of each row.
            DataTable dt = sb.ObtenerDataTable(cTransaction, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario.ToString());
            foreach (DataRow row in dt.Rows)
            {
                listaSucursales.Add(int.Parse(row.ItemArray[2].ToString()));
            }

            // With no rows, nothing is accumulated and the method returns an empty list without
            // computing bonuses.
            if (table.Rows.Count > 0)
            {
                int idEmpresaAux = 0;
                int idSucursalAux = 0;
                int idCuentaInvAux = 0;
                int idLineaAux = 0;
                int idNivelAux = 0;
                string idCatAux = "";
                int idArticuloAux = 0;
                int idArticulocostoveAux = 0;
                // Keeps the loop from flushing an empty accumulator when the very first row starts
                // a group.
                bool primeraVez = true;
                decimal cantidadAux = 0;
                decimal costoCargoAux = 0;
                decimal costoAbonoAux = 0;
                decimal costoPromedioAux = 0;
                decimal importeAux = 0;
                decimal ultimocostoAux = 0;
                decimal costoTotal = 0;
                string unidad = string.Empty;
                long folioGrid = 0;
                ArticuloCostoVentaAcumulado auxAcumulado = new ArticuloCostoVentaAcumulado();

                #region Add Valores al auxliar y se hace el primer calculo de acusmulados
                // Groups are detected only by comparing each row with the previous one, so the
                // query must return rows of one group together. A group split across the ordering
                // becomes several entries.
                foreach (System.Data.DataRow myRow in table.Rows)
                {
                    // Column 1 holds the company name. For one specific company name, grouping
                    // uses the print-line column (11) instead of the level column (12).
                    string revisar = myRow[1].ToString();
                    bool haceAcumulado = false;
                    if (revisar.IndexOf("ZETA SUMINISTROS") > -1)
                    {
                        // Example: rows (company 1, branch 2, print line "A"), (1, 2, "A"), (1, 2,
                        // "B") produce two groups. The first two rows merge and the third starts a
                        // new one.
                        haceAcumulado = int.Parse(myRow[2].ToString()) != idEmpresaAux || int.Parse(myRow[5].ToString()) != idSucursalAux || myRow[11].ToString() != idCatAux;
                    }
                    else
                    {
                        haceAcumulado = int.Parse(myRow[2].ToString()) != idEmpresaAux || int.Parse(myRow[5].ToString()) != idSucursalAux || int.Parse(myRow[12].ToString()) != idNivelAux;
                    }

                    if (haceAcumulado)
                    {
                        if (!primeraVez)
                        {
                            // Flushes the group that just ended, using the running totals before
                            // they are reset below.
                            AgregaAcumulados(auxAcumulado, list, cantidadAux, unidad, costoPromedioAux, costoAbonoAux, costoCargoAux, ultimocostoAux, porcentaje, _proyeccionCategorias: _proyeccionCategorias, _proyeccionLineas: _proyeccionLineas, _proyeccionSubLineas: _proyeccionSubLineas);
                        }

                        // The descriptive fields of the new group come from its first row; later
                        // rows in the group only add to the totals.
                        auxAcumulado = new ArticuloCostoVentaAcumulado();
                        auxAcumulado.IdEmpresaClave = int.Parse(myRow[0].ToString());
                        auxAcumulado.IdEmpresaNombre = myRow[1].ToString();
                        auxAcumulado.IdEmpresa = int.Parse(myRow[2].ToString());
                        auxAcumulado.IdSucursalClave = int.Parse(myRow[3].ToString());
                        auxAcumulado.IdSucursalNombre = myRow[4].ToString();
                        auxAcumulado.IdSucursal = int.Parse(myRow[5].ToString());
                        // Records each company and branch the first time it is seen, for the bonus
                        // rows built after the loop.
                        AgregarEmpresaSucursalparaBonificaciones(listaIdEmpresas, auxAcumulado.IdEmpresa, listaIdSucursales, auxAcumulado.IdSucursal, listaClavesEmpresas, auxAcumulado.IdEmpresaClave, listaClavesucursales, auxAcumulado.IdSucursalClave);
                        auxAcumulado.IdCuentaInventarioClave = int.Parse(myRow[6].ToString());
                        auxAcumulado.IdCuentaInventarioNombre = myRow[7].ToString();
                        auxAcumulado.IdCuentaInventario = int.Parse(myRow[8].ToString());
                        // Column 9 may be blank; LineaClave then keeps its initial value and is
                        // replaced below by NivelClave when it is 0.
                        if (myRow[9] != null && !string.IsNullOrEmpty(myRow[9].ToString()))
                            auxAcumulado.LineaClave = int.Parse(myRow[9].ToString());
                        auxAcumulado.LineaNombre = myRow[10].ToString();
                        auxAcumulado.LineaImpresion = myRow[11].ToString();
                        auxAcumulado.NivelClave = int.Parse(myRow[12].ToString());
                        auxAcumulado.LineaImpresionNombre = myRow[13].ToString();

                        if (auxAcumulado.LineaClave == 0)
                        {
                            auxAcumulado.LineaClave = auxAcumulado.NivelClave;
                        }

                        if (string.IsNullOrEmpty(auxAcumulado.LineaNombre))
                        {
                            auxAcumulado.LineaNombre = auxAcumulado.LineaImpresionNombre;
                        }

                        auxAcumulado.ArticuloClave = myRow[14].ToString();
                        auxAcumulado.ArticuloNombre = myRow[15].ToString();
                        auxAcumulado.Articulo = int.Parse(myRow[16].ToString());
                        auxAcumulado.IdConceptoEntradaSalida = int.Parse(myRow[28].ToString());
                        auxAcumulado.ConceptoEntradaSalidaClave = int.Parse(myRow[27].ToString());
                        auxAcumulado.ConceptoEntradaSalidaNombre = myRow[29].ToString();

                        // Category fields are filled only when column 30 has a value; columns 31
                        // and 32 are read only in that case.
                        if (myRow[30] != null && !string.IsNullOrEmpty(myRow[30].ToString()))
                        {
                            auxAcumulado.IdCategoriaClave = int.Parse(myRow[30].ToString());
                            auxAcumulado.IdCategoriaNombre = myRow[31].ToString();
                            auxAcumulado.IdCategoria = int.Parse(myRow[32].ToString());
                        }
                        // These values are compared against the next row. Only company, branch and
                        // either level or print line decide a group change.
                        idEmpresaAux = int.Parse(myRow[2].ToString());
                        idSucursalAux = int.Parse(myRow[5].ToString());
                        idCuentaInvAux = int.Parse(myRow[8].ToString());
                        if (myRow[9] != null && !string.IsNullOrEmpty(myRow[9].ToString()))
                            idLineaAux = int.Parse(myRow[9].ToString());
                        idNivelAux = int.Parse(myRow[12].ToString());
                        idArticuloAux = int.Parse(myRow[16].ToString());
                        idCatAux = myRow[11].ToString();

                        primeraVez = false;
                        // Per-group totals restart at zero, while importeAux and costoTotal keep
                        // adding across all groups.
                        cantidadAux = 0;
                        costoPromedioAux = 0;
                        ultimocostoAux = 0;
                        costoCargoAux = 0;
                        costoAbonoAux = 0;
                    }

                    folioGrid = long.Parse(myRow[17].ToString());

                    if (myRow[18] != null)
                    {
                        // Quantities and charge costs are summed over every row in the group.
                        cantidadAux +=  decimal.Parse(myRow[18].ToString());
                    }

                    if (myRow[19] != null)
                    {
                        costoCargoAux += decimal.Parse(myRow[19].ToString());
                    }

                    if (myRow[20] != null)
                    {
                        // The average cost is reset on each row, so the group keeps the last row's
                        // value when it is positive and 0 otherwise. Example: rows with 12.5 then
                        // 0 leave 0.
                        costoPromedioAux = 0;

                        if (costoPromedioAux == 0 && decimal.Parse(myRow[20].ToString()) > 0)
                        {
                            costoPromedioAux = decimal.Parse(myRow[20].ToString());
                        }
                    }

                    if (myRow[21] != null)
                    {
                        costoAbonoAux += decimal.Parse(myRow[21].ToString());
                    }

                    if (myRow[23] != null)
                    {
                        decimal valuedeleted = decimal.Parse(myRow[23].ToString());
                        string uni = myRow[24].ToString();
                        decimal canticototal = decimal.Parse(myRow[25].ToString());
                        // A negative quantity in column 18 marks a credit-note row, so amounts in
                        // columns 23 and 25 are forced negative. Example: quantity -3 and column
                        // 25 = 150 gives -150. A zero quantity zeroes both.
                        if (decimal.Parse(myRow[18].ToString()) < 0)// tipo de notas d credito
                        {
                            canticototal = canticototal < 0 ? canticototal : canticototal * -1;
                            valuedeleted = valuedeleted < 0 ? valuedeleted : valuedeleted * -1;
                        }
                        else if (decimal.Parse(myRow[18].ToString()) == 0)
                        {
                            canticototal = 0;
                            valuedeleted = 0;
                        }

                        importeAux += valuedeleted;
                        unidad = uni;
                        costoTotal += canticototal;
                    }
                    else
                    {
                        // When column 23 is null, the row's quantity and column 21 are subtracted
                        // from the charge and credit totals instead.
                        costoCargoAux -= decimal.Parse(myRow[18].ToString());
                        costoAbonoAux -= decimal.Parse(myRow[21].ToString());
                    }
                }

                // Flushes the last group. The loop ran at least once, so auxAcumulado holds real
                // data here.
                AgregaAcumulados(auxAcumulado, list, cantidadAux, unidad, costoPromedioAux, costoAbonoAux, costoCargoAux, ultimocostoAux, porcentaje, _proyeccionCategorias: _proyeccionCategorias, _proyeccionLineas: _proyeccionLineas, _proyeccionSubLineas: _proyeccionSubLineas);
                #endregion

                // PARA SOLO CONCEPTOS DE BONIFICAICONES Y NOTAAS CREDITO POR DEVOLUCION
                if (conceptoVenta.Split(new char[] { ',' }).Length > 1)
                {
                    #region Lo concerniente a las bonificaciones
                    // Every collected company is paired with every collected branch, even pairs
                    // that never appeared together in the rows.
                    foreach (int _idempresa in listaIdEmpresas)
                    {
                        foreach (int _idsucursal in listaIdSucursales)
                        {
                            auxAcumulado = new ArticuloCostoVentaAcumulado();
                            auxAcumulado.IdEmpresa = _idempresa;
                            // IndexOf finds the matching key because ids and keys are appended
                            // together only on first sighting, keeping both lists in step.
                            auxAcumulado.IdEmpresaClave = listaClavesEmpresas[listaIdEmpresas.IndexOf(_idempresa)];
                            auxAcumulado.IdSucursal = _idsucursal;
                            auxAcumulado.IdSucursalClave = listaClavesucursales[listaIdSucursales.IndexOf(_idsucursal)];
                            auxAcumulado.TipoNotadeCredito = 1;

                            // Bonus rows use the fixed concept id and key 39.
                            auxAcumulado.IdConceptoEntradaSalida = 39;
                            auxAcumulado.ConceptoEntradaSalidaClave = 39;
                            auxAcumulado.ConceptoEntradaSalidaNombre = "Bonificaciones";

                            auxAcumulado.ImporteVenta = sv.ObtenerBonificacionesParaArticuloCosteo(_idempresa, _idsucursal, Convert.ToDateTime(fechaInicial), Convert.ToDateTime(fechaFinal));

                            // Pairs with no bonus amount add no row. Otherwise the amount goes in
                            // as the average-cost argument with zero quantity and the unit
                            // "Pieza".
                            if (auxAcumulado.ImporteVenta != 0)
                            {
                                AgregaAcumulados(auxAcumulado, list, 0, "Pieza", auxAcumulado.ImporteVenta, 0, 0, 0, "", _proyeccionCategorias: _proyeccionCategorias, _proyeccionLineas: _proyeccionLineas, _proyeccionSubLineas: _proyeccionSubLineas);
                            }
                        }
                    }
                    #endregion
                }
            }

            NombreEmpresa = serEmp.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
            // The company name is read again for the current session company. It chooses whether
            // the final order uses the print line or the line key.
            if (NombreEmpresa.IndexOf("ZETA SUMINISTROS") > -1)
            {
                // ordena por linea de impresion, para que los grupos aparezcan en el orden en que se capturan y no en el nivel en que se agrupan
                list = list.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenByDescending(p => p.ConceptoEntradaSalidaClave).ThenBy(p => p.LineaImpresion).ToList();
            }
            else
            {
                // Sorting happens after bonus rows are added, so they fall into place by company,
                // branch and concept key.
                list = list.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenByDescending(p => p.ConceptoEntradaSalidaClave).ThenBy(p => p.LineaClave).ToList();
            }
            return list;
        }

        /// <summary>
        /// Adds an id and its key only when the id is new, keeping each id list aligned with its
        /// key list. Example: companies seen as 5, 5, 7 give ids [5, 7] with their two keys.
        /// </summary>
        private void AgregarEmpresaSucursalparaBonificaciones(List<int> listaIdEmpresas, int idEmpresa, List<int> listaIdSucursales, int idSucursal, List<int> listaclaveEmpresas, int claveEmpresa, List<int> listaclaveucursales, int claveSucursal)
        {
            if (listaIdEmpresas.IndexOf(idEmpresa) < 0)
            {
                listaIdEmpresas.Add(idEmpresa);
                listaclaveEmpresas.Add(claveEmpresa);
            }

            if (listaIdSucursales.IndexOf(idSucursal) < 0)
            {
                listaIdSucursales.Add(idSucursal);
                listaclaveucursales.Add(claveSucursal);
            }
        }

        /// <summary>
        /// Returns the cost of the newest costing record dated on or before fechaCosto. The record
        /// must have concept key 1 or 201, no cancellation date and a non-zero charge quantity. An
        /// idSucursal of 0 searches all branches of the company.
        /// </summary>
        public decimal ObtenerUltimoCostoCompra(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string fechaCosto = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction cTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sqlString = string.Empty; decimal CostoUltimo = 0;
            // Defaults to today. The yyyyMMdd form matches SQL Server style 112, so the text
            // comparison orders dates correctly.
            if (string.IsNullOrEmpty(fechaCosto))
            {
                fechaCosto = DateTime.Now.ToString("yyyyMMdd");
            }
            // Doubles single quotes because the date is placed inside a quoted SQL literal.
            fechaCosto = fechaCosto.Replace("'", "''");

            if (idSucursal != 0)
            {
                sqlString = string.Format(" select ac.Costo from tblArticuloCosteo ac with(nolock) inner join  tblMovimientosInventariosDetalle mida with(nolock) on mida.id = AC.idMovimientoInventarioDetalle inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mida.idConceptoEntradaSalida where ces.clave in (1,201) and  convert(varchar,ac.Fecha,112) <= '{0}' and  ac.IdEmpresa = {1} and ac.IdSucursal = {2} and ac.IdCuentaInventario= {3} and ac.idArticuloServicio  = {4} and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ",
                fechaCosto, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            }
            else
            {
                sqlString = string.Format(" select ac.Costo from tblArticuloCosteo ac with(nolock) inner join  tblMovimientosInventariosDetalle mida with(nolock) on mida.id = AC.idMovimientoInventarioDetalle inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mida.idConceptoEntradaSalida where  ces.clave in (1,201) and  convert(varchar,ac.Fecha,112) <= '{0}' and  ac.IdEmpresa = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ",
                fechaCosto, idEmpresa, idCuentaInventario, idArticulo);
            }
            // The query is ordered newest first, so the value read comes from the latest
            // qualifying record.
            CostoUltimo = sb.ObtenerFieldArticuloCosteo(cTransaction, sqlString);

            // A result of 0, including a real cost of 0, triggers a second query. That query drops
            // the concept filter and uses dates strictly before fechaCosto.
            if (CostoUltimo == 0)
            {
                if (idSucursal != 0)
                {
                    sqlString = string.Format(" select ac.Costo from tblArticuloCosteo ac with(nolock) inner join  tblMovimientosInventariosDetalle mida with(nolock) on mida.id = AC.idMovimientoInventarioDetalle inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mida.idConceptoEntradaSalida where  convert(varchar,ac.Fecha,112) < '{0}' and  ac.IdEmpresa = {1} and ac.IdSucursal = {2} and ac.IdCuentaInventario= {3} and ac.idArticuloServicio  = {4} and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ",
                    fechaCosto, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {
                    sqlString = string.Format(" select ac.Costo from tblArticuloCosteo ac with(nolock) inner join  tblMovimientosInventariosDetalle mida with(nolock) on mida.id = AC.idMovimientoInventarioDetalle inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mida.idConceptoEntradaSalida where convert(varchar,ac.Fecha,112) < '{0}' and  ac.IdEmpresa = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ",
                    fechaCosto, idEmpresa, idCuentaInventario, idArticulo);
                }
                CostoUltimo = sb.ObtenerFieldArticuloCosteo(cTransaction, sqlString);
            }

            return CostoUltimo;
        }


        /// <summary>
        /// Formats the date as yyyyMMdd and delegates to ObtenerUltimoRegistroFechaSQL with the
        /// same identifiers.
        /// </summary>
        public ArticuloCosteo ObtenerUltimoRegistroFecha(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, DateTime fecha)
        {
            return ObtenerUltimoRegistroFechaSQL(idEmpresa, idSucursal, idCuentaInventario, idArticulo, fecha.ToString("yyyyMMdd"));
        }


    }
}
