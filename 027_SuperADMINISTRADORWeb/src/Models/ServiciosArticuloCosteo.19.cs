/*
 * Builds a sales-cost summary report. It runs a query assembled by the DAO and walks the returned
 * rows in order. Consecutive rows that share the grouping key chosen by ordenadoDespuesPor2 are
 * folded into one ArticuloCostoVentaAcumulado, summing units, costs, sales amounts, discounts and
 * currency projections. Each finished group is handed to AgregaAcumulados when the key changes,
 * and once more after the last row. The loop keeps running totals and the previous row's keys in
 * local variables, so grouping only works if rows with the same key arrive next to each other.
 * Results are re-sorted for modes 1 and 2.
 */
using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using SuperADMINISTRADOR.Web.Controllers;
using NHibernate.Criterion;
using System.Web.Configuration;
using Spring.Context.Support;
using Spring.Context;
using SuperADMINISTRADOR.Web.Models;
using System.Security.Cryptography;
using SuperADMINISTRADOR.Web.Reports;
using SuperADMINISTRADOR.Validation;



namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {

        /// <summary>
        /// Returns one accumulated entry per group of rows, or an empty list when the query yields
        /// no rows. Grouping depends on ordenadoDespuesPor2: 1 by line, 2 by sub-line, 3 or 4 by
        /// category, 5 or 6 by category and seller. _esDesdeCostoVentaPorPantalla selects the
        /// fuller accumulation path with concept splitting, duplicate suppression and currency
        /// projection. fechaInicial and fechaFinal must be parseable by Convert.ToDateTime, or a
        /// FormatException is thrown before any query runs.
        /// </summary>
        public List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasTotalesCategoria(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, string porcentaje = "", int ordenadoPrimeroPor = 0, int ordenadoDespuesPor1 = 0, int ordenadoDespuesPor2 = 0, bool _esCostoUnitarioPorUltimaCompra = true, bool _esDesdeCostoVentaPorPantalla = false, string categoriaArticulo = "", bool soloFacturasCostoCero = false, bool fusionarDatosdeSucursales = false, string series = "", string folios = "", string _proyeccionCategorias = "", string _proyeccionLineas = "", string _proyeccionSubLineas = "", string grupoClientes = "", string vendedorTrabajador = "")
        {
            // Services are fetched by name from the Spring context; a configured object that does
            // not implement the cast interface causes an InvalidCastException here.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviceBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta serviceVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            // Every query below goes through this one transaction, so they all run in the same
            // unit of work on the current database.
            SqlTransaction ts = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ArticuloCostoVentaAcumulado> resultado = new List<ArticuloCostoVentaAcumulado>();

            // These four lists are passed to AgregarEmpresaSucursalparaBonificaciones at every
            // group start, together with the group's company and branch ids and keys.
            List<int> sucm = new List<int>();
            List<int> semp = new List<int>();
            List<int> scuenti = new List<int>();
            List<int> sut = new List<int>();

            IServiciosEmpresa serviceEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company name is looked up from the session's company id and passed to the query
            // builder as nomEmpresa.
            string nomEmpresa = serviceEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
            int mesI = Convert.ToDateTime(fechaInicial).Month;
            int mesF = Convert.ToDateTime(fechaFinal).Month;
            int anoI = Convert.ToDateTime(fechaInicial).Year;
            int anoF = Convert.ToDateTime(fechaFinal).Year;
            int diaI = Convert.ToDateTime(fechaInicial).Day;
            int diaF = Convert.ToDateTime(fechaFinal).Day;

            // The column positions read below (0 through 50) must match the layout of the query
            // this builder returns; every field is read by index, not by name.
            string queryTOUse = _DAO.ObtenerQueryToListadeVentasCosteadasTotales(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, porcentaje, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, categoriaArticulo, soloFacturasCostoCero, fusionarDatosdeSucursales, series, folios, _esDesdeCostoVentaPorPantalla, nomEmpresa, "", "");

            DataTable dt = serviceBD.ObtenerDataTable(ts, queryTOUse);

            #region SUCURSALES QUE MUESTRA CON TODO Y VENDEDORES SIN PERMISO

            // Requires an HTTP request whose session holds idUsuario; a missing session value or a
            // non-numeric one makes this line throw.
            int usuarioEvaluado = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            bool muestraTodoInformacionConVendedoresSinPermisos = false;

            // When the setting is absent the flag stays false; otherwise its text must parse as a
            // boolean.
            var valor = serviceBD.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", ts);

            if (valor != null)
                muestraTodoInformacionConVendedoresSinPermisos = Convert.ToBoolean(valor.ToString());



            List<int> sucursales = new List<int>();

            // The user id comes from int.Parse, so only digits reach this query text; the third
            // column of each row is read as a branch id.
            DataTable lineas = serviceBD.ObtenerDataTable(ts, "Select * from tblUsuarioSucursales where idUsuario = " + usuarioEvaluado.ToString());
            foreach (DataRow r1 in lineas.Rows)
            {
                sucursales.Add(int.Parse(r1[2].ToString()));

            }

            #endregion

            // With no rows the loop and the final flush are skipped, and an empty list is
            // returned.
            if (dt.Rows.Count > 0)
            {
                // The Anterior variables hold the key of the group currently being filled, and
                // each row's key is compared against them. They start at 0, so the first row opens
                // a group unless every key it compares is also 0.
                int idempAnterior = 0, idsucAnterior = 0, idconceAnterior = 0, idlineaAnterior = 0, idsublineaAnterior = 0, idcategoriaAnterior = 0;
                int idartiAnterior = 0, idVendedorAnterior = 0;
                long queSucursalMuestraCataVen = 0;
                bool primero = true;
                // Per-group running totals; the block at the start of each group resets them to 0
                // before the new group's rows are added.
                decimal totalUnitarios = 0, totalVentas = 0, totalCostosVentas = 0, totalReales = 0;
                decimal totalUnitariosVendidos = 0, totalCostosVentasVen = 0, totalVentasVen = 0, totalImportesVen = 0;
                decimal totalImportes = 0;
                string monedaName = string.Empty;
                decimal monedaReal = 0;
                decimal cantidadConvertida = 0;
                ArticuloCostoVentaAcumulado artcostVenAcum = new ArticuloCostoVentaAcumulado();
                decimal totalPreciosInv = 0, totalPreciosInvVen = 0;
                // Fixed at true, so a row whose cost column is 0 falls back to last-purchase cost
                // times quantity in the screen path below.
                bool clientes6124PorConceptos = true;
                // Compared with the per-document currency ids read from columns 46 to 50 to choose
                // how the projection below converts quantities.
                int monedaBase = 19;
                int monedaOrigenFactura = 0,
                    monedaOrigenNotaCredito = 0, monedaOrigenNotaCargo = 0, monedaOrigenDevolucion = 0, idmonedaOrigenPedidoEntrega = 0;

                decimal proVATotal = 0, proVA = 0;
                decimal proPCTotal = 0, proPC = 0;
                decimal proV = 0, tipoCambio = 0;
                bool multiplicaDivide = false, divideMultiplica = false;

                // These fields remember the key of the last row counted in the de-duplication
                // branch. They are never reset between rows or groups, so the comparison can match
                // a row from an earlier group.
                string monedaOrigen = string.Empty;
                long idarticuloClave = 0;
                int idsucursal = 0;
                long idarticulo = 0;
                decimal cantidadTotal = 0, cantidadAnterior = 0;
                string diferenteCostoUnitarioTipoCambio = string.Empty;

                foreach (DataRow row in dt.Rows)
                {
                    // Stays false unless ordenadoDespuesPor2 is between 1 and 6. With any other
                    // value no row opens a group, and every row accumulates into the single
                    // accumulator created before the loop.
                    bool diferentePorCategoria = false;

                    if (IsMemberOf(new int[] { 1 }, ordenadoDespuesPor2))
                    {
                        if (fusionarDatosdeSucursales == true)
                            diferentePorCategoria = (!(int.Parse(row[2].ToString()) == idempAnterior && int.Parse(row[5].ToString()) == idsucAnterior) ||
                                !(int.Parse(row[9].ToString()) == idlineaAnterior)); // linea
                        else
                            diferentePorCategoria = (!(int.Parse(row[2].ToString()) == idempAnterior)
                            || !(int.Parse(row[9].ToString()) == idlineaAnterior)); // linea

                    }
                    // Mode 2 treats company, line and sub-line together as the key (plus the
                    // branch when merging). A change in any of them starts a new group.
                    if (IsMemberOf(new int[] { 2 }, ordenadoDespuesPor2))
                    {
                        if (fusionarDatosdeSucursales == true)
                            diferentePorCategoria = (!(int.Parse(row[2].ToString()) == idempAnterior && int.Parse(row[5].ToString()) == idsucAnterior && int.Parse(row[9].ToString()) == idlineaAnterior) ||
                            !(int.Parse(row[12].ToString()) == idsublineaAnterior)); // sublinea
                        else
                            diferentePorCategoria = (!(int.Parse(row[2].ToString()) == idempAnterior
                            && int.Parse(row[9].ToString()) == idlineaAnterior) ||
                            !(int.Parse(row[12].ToString()) == idsublineaAnterior)); // sublinea

                    }

                    // Modes 3 and 4 key on company and category, and also compare the branch only
                    // when merging is off. Because this is an if/else-if chain separate from the
                    // checks above, modes 1 and 2 never reach it.
                    if (IsMemberOf(new int[] { 3, 4 }, ordenadoDespuesPor2))
                    {
                        if (fusionarDatosdeSucursales == true)
                            diferentePorCategoria = !(int.Parse(row[2].ToString()) == idempAnterior
                                && int.Parse(row[30].ToString()) == idcategoriaAnterior); //categoria
                        else
                            diferentePorCategoria = (!(int.Parse(row[2].ToString()) == idempAnterior && int.Parse(row[5].ToString()) == idsucAnterior)
                            || !(int.Parse(row[30].ToString()) == idcategoriaAnterior)); //categoria
                    }
                    else if (IsMemberOf(new int[] { 5, 6 }, ordenadoDespuesPor2))
                    {
                        // Modes 5 and 6 extend the category key with the seller in column 40. A
                        // new seller alone is enough to start a new group.
                        if (fusionarDatosdeSucursales == true)
                            diferentePorCategoria = (!(int.Parse(row[2].ToString()) == idempAnterior
                                    && int.Parse(row[30].ToString()) == idcategoriaAnterior) ||
                                !(int.Parse(row[40].ToString()) == idVendedorAnterior)); // vendedor
                        else
                            diferentePorCategoria = (!(int.Parse(row[2].ToString()) == idempAnterior
                                    && int.Parse(row[5].ToString()) == idsucAnterior // sucursal
                                    && int.Parse(row[30].ToString()) == idcategoriaAnterior) ||
                                !(int.Parse(row[40].ToString()) == idVendedorAnterior)); // vendedor
                    }


                    if (diferentePorCategoria)
                    {
                        // Flushes the finished group before its totals are reset. It is skipped on
                        // the first group, so the empty accumulator made before the loop is not
                        // emitted.
                        if (!primero)
                            AgregaAcumulados(artcostVenAcum, resultado, totalUnitarios, monedaName, totalVentas,
                                monedaReal, totalReales, totalCostosVentas, porcentaje,
                                totalImportesVen, totalVentasVen, totalCostosVentasVen,
                                totalPreciosInv, totalPreciosInvVen, cantidadConvertida,
                                false, 0, 0, _proyeccionCategorias, _proyeccionLineas, _proyeccionSubLineas, proVATotal, proPCTotal, false);

                        // A fresh accumulator per group; the header fields below are copied from
                        // the first row of the group only.
                        artcostVenAcum = new ArticuloCostoVentaAcumulado();

                        artcostVenAcum.IdEmpresaClave = int.Parse(row[0].ToString());
                        artcostVenAcum.IdEmpresaNombre = row[1].ToString();
                        artcostVenAcum.IdEmpresa = int.Parse(row[2].ToString());

                        artcostVenAcum.IdSucursalClave = int.Parse(row[3].ToString());
                        artcostVenAcum.IdSucursalNombre = row[4].ToString();
                        artcostVenAcum.IdSucursal = int.Parse(row[5].ToString());

                        AgregarEmpresaSucursalparaBonificaciones(semp, artcostVenAcum.IdEmpresa, sucm, artcostVenAcum.IdSucursal, scuenti,
                            artcostVenAcum.IdEmpresaClave, sut, artcostVenAcum.IdSucursalClave);

                        artcostVenAcum.IdCuentaInventarioClave = int.Parse(row[6].ToString());
                        artcostVenAcum.IdCuentaInventarioNombre = row[7].ToString();
                        artcostVenAcum.IdCuentaInventario = int.Parse(row[8].ToString());
                        // A database NULL comes back as DBNull.Value, whose ToString() is empty,
                        // so the IsNullOrEmpty test is what skips it and leaves the default 0 or
                        // null.
                        if (row[9] != null)
                            if (string.IsNullOrEmpty(row[9].ToString()) == false)
                                artcostVenAcum.LineaClave = int.Parse(row[9].ToString());

                        if (row[10] != null)
                            if (string.IsNullOrEmpty(row[10].ToString()) == false)
                                artcostVenAcum.LineaNombre = row[10].ToString();

                        if (row[11] != null)
                            if (string.IsNullOrEmpty(row[11].ToString()) == false)
                                artcostVenAcum.LineaImpresion = row[11].ToString();

                        if (row[12] != null)
                            if (string.IsNullOrEmpty(row[12].ToString()) == false)
                                artcostVenAcum.NivelClave = int.Parse(row[12].ToString());

                        if (row[13] != null)
                            if (string.IsNullOrEmpty(row[13].ToString()) == false)
                                artcostVenAcum.LineaImpresionNombre = row[13].ToString();

                        // When no line was read, the level key stands in for it. For example, an
                        // empty column 9 with column 12 equal to 7 gives LineaClave 7.
                        if (artcostVenAcum.LineaClave == 0)
                            artcostVenAcum.LineaClave = artcostVenAcum.NivelClave;

                        // Likewise the printing-line name replaces an empty line name.
                        if (string.IsNullOrEmpty(artcostVenAcum.LineaNombre))
                            artcostVenAcum.LineaNombre = artcostVenAcum.LineaImpresionNombre;

                        artcostVenAcum.ArticuloClave = row[14].ToString();
                        artcostVenAcum.ArticuloNombre = row[15].ToString();
                        artcostVenAcum.Articulo = int.Parse(row[16].ToString());

                        artcostVenAcum.ConceptoEntradaSalidaClave = int.Parse(row[27].ToString());
                        artcostVenAcum.IdConceptoEntradaSalida = int.Parse(row[28].ToString());
                        artcostVenAcum.ConceptoEntradaSalidaNombre = row[29].ToString();

                        // Company and branch keys are stored here, right after the header is
                        // copied, so the next row's comparison sees this group's values.
                        idempAnterior = int.Parse(row[2].ToString());
                        idsucAnterior = int.Parse(row[5].ToString());

                        artcostVenAcum.IdCategoriaClave = int.Parse(row[30].ToString());
                        artcostVenAcum.IdCategoriaNombre = row[31].ToString();
                        artcostVenAcum.IdCategoria = int.Parse(row[32].ToString());


                        // Columns 39 to 41 are read only when the row is wide enough, so narrower
                        // result layouts still fill the rest of the header.
                        if (row.ItemArray.Length >= 40)
                        {
                            if (row[39] != null)
                                if (string.IsNullOrEmpty(row[39].ToString()) == false)
                                    artcostVenAcum.AgrupadorCategoria = int.Parse(row[39].ToString());
                        }

                        if (row.ItemArray.Length >= 41)
                        {
                            if (row[40] != null)
                                if (string.IsNullOrEmpty(row[40].ToString()) == false)
                                    artcostVenAcum.IdVendedorClave = int.Parse(row[40].ToString());
                        }

                        if (row.ItemArray.Length >= 42)
                        {
                            if (row[41] != null)
                                if (string.IsNullOrEmpty(row[41].ToString()) == false)
                                    artcostVenAcum.IdVendedorNombre = row[41].ToString();
                        }

                        idartiAnterior = int.Parse(row[8].ToString());

                        // Line and sub-line keys are updated only when the cell has a value;
                        // otherwise the previous group's key is kept for comparison.
                        if (row[9] != null)
                        {
                            if (string.IsNullOrEmpty(row[9].ToString()) == false)
                            {
                                idlineaAnterior = int.Parse(row[9].ToString());
                            }
                        }
                        if (row[12] != null)
                        {
                            if (string.IsNullOrEmpty(row[12].ToString()) == false)
                            {
                                idsublineaAnterior = int.Parse(row[12].ToString());
                            }
                        }


                        idconceAnterior = int.Parse(row[16].ToString());

                        idcategoriaAnterior = int.Parse(row[30].ToString());

                        if (row.ItemArray.Length >= 41)
                        {
                            if (row[40] != null)
                            {
                                idVendedorAnterior = int.Parse(row[40].ToString());
                            }
                        }

                        // Only these totals restart per group. totalUnitariosVendidos,
                        // cantidadConvertida, totalImportes, monedaName and the de-duplication
                        // keys carry over from earlier rows.
                        proVATotal = 0;
                        proPCTotal = 0;
                        primero = false;
                        totalUnitarios = 0;
                        totalVentas = 0;
                        monedaReal = 0;
                        totalReales = 0;
                        totalCostosVentas = 0;
                        totalImportesVen = 0;
                        totalVentasVen = 0;
                        totalCostosVentasVen = 0;
                        totalPreciosInv = 0;
                        totalPreciosInvVen = 0;

                    }

                    // Concept fields are refreshed on every row, not just at group start, because
                    // the concept-key tests below must use the current row's concept.
                    artcostVenAcum.IdConceptoEntradaSalida = int.Parse(row[28].ToString());
                    artcostVenAcum.ConceptoEntradaSalidaClave = int.Parse(row[27].ToString());
                    artcostVenAcum.ConceptoEntradaSalidaNombre = row[29].ToString();

                    // Conversion result and document currency ids are cleared per row, so a row
                    // without these columns does not inherit the previous row's values.
                    cantidadConvertida = 0;

                    idmonedaOrigenPedidoEntrega = 0;
                    monedaOrigenFactura = 0;
                    monedaOrigenNotaCredito = 0;
                    monedaOrigenNotaCargo = 0;
                    monedaOrigenDevolucion = 0;

                    if (row.ItemArray.Length >= 46)
                    {
                        if (row[46] != null)
                        {
                            if (string.IsNullOrEmpty(row[46].ToString()) == false)
                            {
                                monedaOrigenFactura = int.Parse(row[46].ToString());
                            }
                        }
                    }
                    if (row.ItemArray.Length >= 47)
                    {
                        if (row[47] != null)
                        {
                            if (string.IsNullOrEmpty(row[47].ToString()) == false)
                            {
                                monedaOrigenNotaCredito = int.Parse(row[47].ToString());
                            }
                        }
                    }
                    if (row.ItemArray.Length >= 48)
                    {
                        if (row[48] != null)
                        {
                            if (string.IsNullOrEmpty(row[48].ToString()) == false)
                            {
                                monedaOrigenNotaCargo = int.Parse(row[48].ToString());
                            }
                        }
                    }
                    if (row.ItemArray.Length >= 49)
                    {
                        if (row[49] != null)
                        {
                            if (string.IsNullOrEmpty(row[49].ToString()) == false)
                            {
                                monedaOrigenDevolucion = int.Parse(row[49].ToString());
                            }
                        }
                    }
                    if (row.ItemArray.Length >= 50)
                    {
                        if (row[50] != null)
                        {
                            if (string.IsNullOrEmpty(row[50].ToString()) == false)
                            {
                                idmonedaOrigenPedidoEntrega = int.Parse(row[50].ToString());
                            }
                        }
                    }

                    // proVA, proPC, proV, tipoCambio and the two direction flags are not cleared
                    // per row; an empty cell keeps the value from the last row that had one.
                    if (row[33] != null)
                    {
                        if (string.IsNullOrEmpty(row[33].ToString()) == false)
                        {
                            proVA = decimal.Parse(row[33].ToString());
                        }
                    }
                    if (row[34] != null)
                    {
                        if (string.IsNullOrEmpty(row[34].ToString()) == false)
                        {
                            proPC = decimal.Parse(row[34].ToString());
                        }
                    }
                    if (row[35] != null)
                    {
                        if (string.IsNullOrEmpty(row[35].ToString()) == false)
                        {
                            proV = decimal.Parse(row[35].ToString());
                        }
                    }
                    if (row[36] != null)
                    {
                        if (string.IsNullOrEmpty(row[36].ToString()) == false)
                        {
                            tipoCambio = decimal.Parse(row[36].ToString());
                        }
                    }
                    if (row[37] != null)
                    {
                        if (string.IsNullOrEmpty(row[37].ToString()) == false)
                        {
                            multiplicaDivide = bool.Parse(row[37].ToString());
                        }
                    }
                    if (row[38] != null)
                    {
                        if (string.IsNullOrEmpty(row[38].ToString()) == false)
                        {
                            divideMultiplica = bool.Parse(row[38].ToString());
                        }
                    }

                    // The screen path splits amounts by concept, suppresses duplicate rows and
                    // computes currency projections; the else branch only sums the basic columns.
                    if (_esDesdeCostoVentaPorPantalla)
                    {
                        queSucursalMuestraCataVen = long.Parse(row[17].ToString());
                        if (row[18] != null)
                        {
                            // totalUnitarios accumulates across the group, while
                            // totalUnitariosVendidos is overwritten with this row's quantity and
                            // then adjusted below.
                            totalUnitarios += decimal.Parse(row[18].ToString());
                            totalUnitariosVendidos = decimal.Parse(row[18].ToString());
                        }
                        if (row[19] != null)
                        {
                            totalReales += decimal.Parse(row[19].ToString());
                        }

                        if (row[26] != null)
                        {
                            if (row[26].ToString().Length > 0)
                            {
                                // Column 26 is the last-purchase unit cost. Its extended value is
                                // cost times quantity, for example 12.5 × 4 = 50 added to
                                // totalPreciosInvVen.
                                totalPreciosInv += decimal.Parse(row[26].ToString());
                                artcostVenAcum.CostoUltimaCompra = decimal.Parse(row[26].ToString());
                                totalPreciosInvVen += decimal.Parse(row[26].ToString()) * decimal.Parse(row[18].ToString());
                            }
                        }

                        if (row[20] != null)
                        {
                            string fechaCalculo = string.Empty;
                            if (row[22] != null)
                                fechaCalculo = row[22].ToString();
                            else
                                fechaCalculo = fechaFinal;

                            // monedaReal is not summed: it ends as column 20 of the group's last
                            // row when that value is positive, or 0 otherwise.
                            monedaReal = 0;

                            if (monedaReal == 0)
                            {
                                if (decimal.Parse(row[20].ToString()) > 0)
                                {
                                    monedaReal = decimal.Parse(row[20].ToString());
                                }
                            }
                        }


                        if (row[21] != null)
                        {
                            // The cost amount is column 21 when it is non-zero. When it is 0, it
                            // is replaced by column 26 times quantity, so column 21 = 0, unit cost
                            // 8 and quantity 3 give 24.
                            decimal monto = 0;

                            if (!string.IsNullOrEmpty(row[21].ToString()))
                                monto = decimal.Parse(row[21].ToString());

                            if (monto != 0)
                            {
                                monto = decimal.Parse(row[21].ToString());
                            }
                            else
                            {
                                if (clientes6124PorConceptos == false)
                                {
                                    monto = decimal.Parse(row[21].ToString());
                                }
                                else
                                {
                                    if (row[26] != null)
                                    {
                                        if (!string.IsNullOrEmpty(row[26].ToString()))
                                            monto = decimal.Parse(row[26].ToString()) * decimal.Parse(row[18].ToString());
                                    }
                                }

                            }


                            // Concept keys below 100, except 2, are added to the Ven cost total;
                            // every other concept is added to totalCostosVentas.
                            if (artcostVenAcum.ConceptoEntradaSalidaClave < 100 && artcostVenAcum.ConceptoEntradaSalidaClave != 2) // multiplica el monto costeo por lo conceptos de entrada / salida
                            {
                                if (row[21] != null)
                                    totalCostosVentasVen += monto;
                            }
                            else
                            {
                                totalCostosVentas += monto;
                            }
                        }

                        #region Divisa

                        // The same concept split decides which revenue totals this row feeds: the
                        // Ven totals here, and the de-duplicated totals in the else branch.
                        if (artcostVenAcum.ConceptoEntradaSalidaClave < 100 && artcostVenAcum.ConceptoEntradaSalidaClave != 2) // multiplica el monto costeo por lo conceptos de entrada / salida
                        {
                            if (row[23] != null)
                            {
                                decimal montoImporte = decimal.Parse(row[23].ToString());
                                string descripcionMonedaDescuento = row[24].ToString();
                                decimal montoDescuento = decimal.Parse(row[25].ToString());

                                // Amounts take the sign of the quantity. Quantity -2 with amount
                                // 150 gives -150, and quantity 0 gives 0 whatever the amounts are.
                                if (decimal.Parse(row[18].ToString()) < 0)
                                {
                                    montoDescuento = montoDescuento < 0 ? montoDescuento : montoDescuento * (-1);
                                    montoImporte = montoImporte < 0 ? montoImporte : montoImporte * (-1);
                                }
                                else if (decimal.Parse(row[18].ToString()) == 0)
                                {
                                    montoDescuento = 0;
                                    montoImporte = 0;
                                }

                                totalImportesVen += montoImporte;
                                totalVentasVen += montoDescuento;

                                // Combined with the addition at the top, this cancels the row's
                                // quantity. Quantity 5 adds 5 and then subtracts 5; quantity -2
                                // adds -2 and then adds 2. Rows here leave totalUnitarios
                                // unchanged and totalUnitariosVendidos at 0 before the projection.
                                if (decimal.Parse(row[18].ToString()) < 0)
                                {
                                    totalUnitarios += Math.Abs(decimal.Parse(row[18].ToString()));
                                    totalUnitariosVendidos += Math.Abs(decimal.Parse(row[18].ToString()));
                                }
                                else
                                {
                                    totalUnitarios -= decimal.Parse(row[18].ToString());
                                    totalUnitariosVendidos -= Math.Abs(decimal.Parse(row[18].ToString()));
                                }
                            }
                            else
                            {
                                // Without an amount column the row's quantity and cost are
                                // subtracted from the Ven totals instead.
                                totalImportesVen -= decimal.Parse(row[18].ToString());
                                totalCostosVentasVen -= decimal.Parse(row[21].ToString());
                            }
                        }
                        else
                        {
                            string idmonedaOrigen = string.Empty;
                            long idarticuloClavePro = 0;
                            int idsucursalPro = 0;
                            long idarticuloPro = 0;
                            decimal cantidadTotalPro = 0;
                            string costoUnitarioTipoCambioPro = string.Empty;

                            // The current row's identity is read from columns 43 to 45, 16, 23 and
                            // 22 only when the row has at least 46 columns; otherwise it stays
                            // empty or zero.
                            if (row.ItemArray.Length >= 46)
                            {
                                idmonedaOrigen = row[44].ToString();
                                idarticuloClavePro = long.Parse(row[43].ToString());
                                idsucursalPro = int.Parse(row[45].ToString());
                                idarticuloPro = long.Parse(row[16].ToString());
                                cantidadTotalPro = decimal.Parse(row[23].ToString());
                                costoUnitarioTipoCambioPro = row[22].ToString();
                            }

                            // A row whose currency, article key, branch, article, amount and
                            // cost/exchange text all equal the last counted row is skipped. This
                            // prevents the same discount from being added twice.
                            if (monedaOrigen == idmonedaOrigen && idarticuloClave == idarticuloClavePro && idsucursal == idsucursalPro && idarticulo == idarticuloPro && cantidadTotal == cantidadTotalPro && diferenteCostoUnitarioTipoCambio == costoUnitarioTipoCambioPro)
                            {
                                // no suma nada, porque el proceso ya es solo 1 vez x rows process, este caso indica que llevo 2 veces el mismo row lo cual sumaria doble el desc
                                // solo continua
                            }
                            else
                            {
                                if (row[23] != null)
                                {
                                    decimal montoImporte = decimal.Parse(row[23].ToString());
                                    string descripcionMonedaDescuento = row[24].ToString();
                                    decimal montoDescuento = decimal.Parse(row[25].ToString());

                                    // Column 42, when present, marks rows where a negative
                                    // discount is dropped to 0 before the sign rule below is
                                    // applied.
                                    bool sacaConSinIVa = false;
                                    if (row.ItemArray.Length >= 43)
                                    {
                                        if (row[42] != null)
                                        {
                                            sacaConSinIVa = Convert.ToBoolean(row[42].ToString());
                                        }
                                    }

                                    if (montoDescuento < 0 && sacaConSinIVa == true)
                                    {
                                        montoDescuento = 0;
                                    }

                                    if (decimal.Parse(row[18].ToString()) < 0)
                                    {
                                        montoDescuento = montoDescuento < 0 ? montoDescuento : montoDescuento * (-1);
                                        montoImporte = montoImporte < 0 ? montoImporte : montoImporte * (-1);
                                    }
                                    else if (decimal.Parse(row[18].ToString()) == 0)
                                    {
                                        montoDescuento = 0;
                                        montoImporte = 0;
                                    }

                                    totalImportes += montoImporte;
                                    // monedaName ends up as the currency description of the last
                                    // row counted, not a combination of several.
                                    monedaName = descripcionMonedaDescuento;
                                    totalVentas += montoDescuento;
                                }
                                else
                                {
                                    // Without an amount column the row's quantity, cost and real
                                    // values are subtracted from the group totals.
                                    totalUnitarios -= decimal.Parse(row[18].ToString());
                                    totalCostosVentas -= decimal.Parse(row[21].ToString());
                                    totalReales -= decimal.Parse(row[19].ToString());
                                }

                                // Once a row is counted its identity is remembered, so an
                                // identical row that follows it is skipped by the check above.
                                if (row.ItemArray.Length >= 44)
                                {
                                    if (row[44] != null)
                                        monedaOrigen = row[44].ToString();
                                }
                                if (row.ItemArray.Length >= 43)
                                {
                                    if (row[43] != null)
                                        idarticuloClave = long.Parse(row[43].ToString());
                                }
                                if (row.ItemArray.Length >= 45)
                                {
                                    if (row[45] != null)
                                        idsucursal = int.Parse(row[45].ToString());
                                }
                                if (row.ItemArray.Length >= 16)
                                {
                                    if (row[16] != null)
                                        idarticulo = long.Parse(row[16].ToString());
                                }
                                if (row.ItemArray.Length >= 23)
                                {
                                    if (row[23] != null)
                                        cantidadTotal = decimal.Parse(row[23].ToString());
                                }
                                if (row.ItemArray.Length >= 18)
                                {
                                    if (row[18] != null)
                                        cantidadAnterior = decimal.Parse(row[18].ToString());
                                }
                                if (row.ItemArray.Length >= 22)
                                {
                                    if (row[22] != null)
                                        diferenteCostoUnitarioTipoCambio = row[22].ToString();
                                }
                            }
                        }

                        #endregion

                        #region Proyeccion Ventas

                        // Converts totalUnitariosVendidos with the rate matching the document
                        // currencies: multiplicaDivide multiplies, divideMultiplica divides, and
                        // neither gives 0. Example: invoice currency equals monedaBase, proVA 20,
                        // multiplying, 3 units gives 60. In the else branch later matches
                        // overwrite earlier ones, and each zero rate is skipped, so there is no
                        // division by zero.
                        if (row[18] != null)
                        {
                            if (idmonedaOrigenPedidoEntrega == monedaBase)
                            {
                                if (proVA != 0 && monedaOrigenFactura != monedaBase)
                                {
                                    if (multiplicaDivide)
                                        cantidadConvertida = totalUnitariosVendidos * proVA;
                                    else if (divideMultiplica)
                                        cantidadConvertida = totalUnitariosVendidos / proVA;
                                    else
                                        cantidadConvertida = 0;
                                }
                            }
                            else
                            {
                                if (proVA != 0 && monedaOrigenFactura == monedaBase)
                                {
                                    if (multiplicaDivide)
                                        cantidadConvertida = totalUnitariosVendidos * proVA;
                                    else if (divideMultiplica)
                                        cantidadConvertida = totalUnitariosVendidos / proVA;
                                    else
                                        cantidadConvertida = 0;
                                }
                                if (proPC != 0 && monedaOrigenNotaCredito == monedaBase)
                                {
                                    if (multiplicaDivide)
                                        cantidadConvertida = totalUnitariosVendidos * proPC;
                                    else if (divideMultiplica)
                                        cantidadConvertida = totalUnitariosVendidos / proPC;
                                    else
                                        cantidadConvertida = 0;
                                }
                                if (proV != 0 && monedaOrigenNotaCargo == monedaBase)
                                {
                                    if (multiplicaDivide)
                                        cantidadConvertida = totalUnitariosVendidos * proV;
                                    else if (divideMultiplica)
                                        cantidadConvertida = totalUnitariosVendidos / proV;
                                    else
                                        cantidadConvertida = 0;
                                }
                                if (tipoCambio != 0 && monedaOrigenDevolucion == monedaBase)
                                {
                                    if (multiplicaDivide)
                                        cantidadConvertida = totalUnitariosVendidos * tipoCambio;
                                    else if (divideMultiplica)
                                        cantidadConvertida = totalUnitariosVendidos / tipoCambio;
                                    else
                                        cantidadConvertida = 0;
                                }
                            }
                        }

                        // The unconverted and converted amounts go to opposite projection totals
                        // depending on the order currency. With the order in monedaBase, 3 goes to
                        // proVATotal and 60 to proPCTotal; otherwise they swap.
                        if (monedaBase == idmonedaOrigenPedidoEntrega)
                        {
                            proVATotal += totalUnitariosVendidos;
                            proPCTotal += cantidadConvertida;
                        }
                        else
                        {
                            proVATotal += cantidadConvertida;
                            proPCTotal += totalUnitariosVendidos;
                        }

                        #endregion

                    }
                    else
                    {
                        // Plain path: sums quantity, real value and cost, and applies the same
                        // sign rule to amount and discount. There is no concept split, no
                        // duplicate check and no projection, so the Ven and projection totals stay
                        // 0.
                        queSucursalMuestraCataVen = long.Parse(row[17].ToString());
                        if (row[18] != null)
                        {
                            totalUnitarios += decimal.Parse(row[18].ToString());
                        }
                        if (row[19] != null)
                        {
                            totalReales += decimal.Parse(row[19].ToString());
                        }

                        if (row[20] != null)
                        {
                            string fechaCalculo = string.Empty;
                            if (row[22] != null)
                                fechaCalculo = row[22].ToString();
                            else
                                fechaCalculo = fechaFinal;

                            monedaReal = 0;

                            if (monedaReal == 0)
                            {
                                if (decimal.Parse(row[20].ToString()) > 0)
                                {
                                    monedaReal = decimal.Parse(row[20].ToString());
                                }
                            }
                        }

                        if (row[21] != null)
                        {
                            totalCostosVentas += decimal.Parse(row[21].ToString());
                        }

                        if (row[23] != null)
                        {
                            decimal montoImporte = decimal.Parse(row[23].ToString());
                            string descripcionMonedaDescuento = row[24].ToString();
                            decimal montoDescuento = decimal.Parse(row[25].ToString());

                            if (decimal.Parse(row[18].ToString()) < 0)
                            {
                                montoDescuento = montoDescuento < 0 ? montoDescuento : montoDescuento * (-1);
                                montoImporte = montoImporte < 0 ? montoImporte : montoImporte * (-1);
                            }
                            else if (decimal.Parse(row[18].ToString()) == 0)
                            {
                                montoDescuento = 0;
                                montoImporte = 0;
                            }

                            totalImportes += montoImporte;
                            monedaName = descripcionMonedaDescuento;
                            totalVentas += montoDescuento;
                        }
                        else
                        {
                            // Without an amount column the row's quantity and cost are subtracted
                            // from the group totals.
                            totalUnitarios -= decimal.Parse(row[18].ToString());
                            totalCostosVentas -= decimal.Parse(row[21].ToString());
                        }
                    }

                }

                // Flushes the last group. It runs whenever rows exist, so even when no row opened
                // a group, the accumulator created before the loop is emitted with all accumulated
                // totals.
                AgregaAcumulados(artcostVenAcum, resultado, totalUnitarios, monedaName, totalVentas,
                    monedaReal, totalReales, totalCostosVentas, porcentaje,
                    totalImportesVen, totalVentasVen, totalCostosVentasVen,
                    totalPreciosInv, totalPreciosInvVen, cantidadConvertida, false, 0, 0,
                    _proyeccionCategorias, _proyeccionLineas, _proyeccionSubLineas, proVATotal, proPCTotal, false);

            }

            // Modes 1 and 2 re-sort by company key, branch key, concept key descending and
            // category key. Other modes keep the order in which groups were produced from the
            // query.
            if (ordenadoDespuesPor2 == 1 || ordenadoDespuesPor2 == 2)
            {
                resultado = resultado.OrderBy(p => p.IdEmpresaClave)
                    .ThenBy(p => p.IdSucursalClave)
                    .ThenByDescending(p => p.ConceptoEntradaSalidaClave)
                    .ThenBy(p => p.IdCategoriaClave)
                    .ToList();
            }

            return resultado;
        }
    }
}
