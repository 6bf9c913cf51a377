/*
 * Builds T-SQL batch text for a global average cost over the costing rows in tblArticuloCosteo,
 * and returns it without running it. The read batch records, for each company, branch, inventory
 * account and article, the last positive cost and stock on or before a start date in a global temp
 * table. It averages cost times stock per company and article into a second temp table, returns
 * the joined rows, then drops both tables. The write batch posts an adjustment for one article in
 * one branch: a movement header, an outgoing line at the old cost and an incoming line at the new
 * cost, each with a costing row, optional repricing of that day's movements, and a log row. Values
 * are spliced straight into the SQL, with free text passed through EscaparComillas and comma lists
 * through FormatearListaSql.
 */
namespace SuperADMINISTRADOR.Data
{
    using System;
    using System.Globalization;
    using System.Text;

    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using NHibernate.Criterion;
    using VelleLio.Base;


    using SuperADMINISTRADOR.Core;
    public partial class ArticuloCosteoDAO
        : GenericNHibernateDAO<ArticuloCosteo, long>, SuperADMINISTRADOR.Core.DataInterfaces.IArticuloCosteoDAO
    {
        /// <summary>
        /// Returns a batch of three statements: fill ##costosPorSucursal, aggregate it into
        /// ##CostoPromedioGlobal, then select the joined rows and drop both tables. The batch reads
        /// only the dates, idEmpresa, sucursalesExcluir, idCuentaInventario, cuentas, categoria and
        /// claveArticulo.
        /// </summary>
        public string ObtenerQueryParaListadeArticulosConCostoPromedioGlobal(int idEmpresa, string sucursalesExcluir, int idCuentaInventario,string claveArticulo,string categoria, string fechaInicial,string fechaFinal, bool aplicar = false, string conceptos="", string cuentas = "", string idUsuario="0")
        {
            string query = "";
            string sqlDeclara = "";
            string where = string.Empty; string _where = string.Empty; string sqlwhereFInal = ""; string sqlWhereParaComposiciondeFechaInicial = ""; string sqlComposicionExistenciaPeriodoAnterior = ""; string sqlComposiciondeCostoPeriodoAnterior = "";
            string existenciaPeriodoAnterior = string.Empty; string costoPeriodoAnterior = string.Empty; string _costoEmpresaSucursal = string.Empty; string _costoEmpresaSucursal2 = string.Empty; string _existenciaEmpresaSucursal = string.Empty;

            // Dates are compared as text against convert(varchar, fecha, 112), which yields
            // yyyymmdd. Both dates need that form for <=, < and between to follow calendar order.
            fechaInicial = EscaparComillas(fechaInicial);
            fechaFinal = EscaparComillas(fechaFinal);
            // After this call, numeric items stay bare and other items are quoted, so each list
            // can go straight inside IN ( ... ).
            sucursalesExcluir = FormatearListaSql(sucursalesExcluir);
            categoria = FormatearListaSql(categoria);
            cuentas = FormatearListaSql(cuentas);


            // Each account key from the formatted list adds one isnull(... top 1 ...) fragment to
            // each of the three builders, all ending in " +".
            if (!string.IsNullOrEmpty(cuentas))
            {
                var arrCuentas = cuentas.Split(',');
                foreach (var cuenta in arrCuentas)
                {
                    sqlComposicionExistenciaPeriodoAnterior = sqlComposicionExistenciaPeriodoAnterior + " isnull((Select top 1 aco.existencia " +
                                                               " from tblArticuloCosteo aco  with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario " +
                                                               " where aco.idEmpresa = emp.id and aco.idSucursal = suc.id  and cui.Clave = " + cuenta + " and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc, aco.id desc),0) +";

                    _costoEmpresaSucursal = _costoEmpresaSucursal + " isnull((Select top 1 aco.existencia " +
                                                                " from tblArticuloCosteo aco  with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario " +
                                                                " where aco.idEmpresa = emp.id and aco.idSucursal = suc.id  and cui.Clave = " + cuenta+" and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc, aco.id desc),0) +";

                    _costoEmpresaSucursal2 = _costoEmpresaSucursal2 + " isnull((Select top 1 aco.existencia " +
                                                               " from tblArticuloCosteo aco  with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario " +
                                                               " where aco.idEmpresa = emp.id and aco.idSucursal = suc.id  and cui.Clave = " + cuenta + " and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc, aco.id desc),0) +";
                }

                // TrimEnd('+') removes only the plus left after the last fragment. With accounts 1
                // and 2 this gives "( isnull(...account 1...),0) + isnull(...account 2...),0) ) as
                // existenciaPeriodoAnterior, ".
                sqlComposicionExistenciaPeriodoAnterior = " ( " + sqlComposicionExistenciaPeriodoAnterior.TrimEnd('+') + ") as existenciaPeriodoAnterior, ";

                // Turns the same sum into an OR condition. It is true when the detail date is
                // before the start date and the summed stock from earlier rows is not zero.
                _costoEmpresaSucursal = " or (convert(varchar,mid.fecha,112) < '"+fechaInicial+"' AND ( "+_costoEmpresaSucursal.TrimEnd('+') + " <> 0 ))";

                sqlComposiciondeCostoPeriodoAnterior = " ( " + _costoEmpresaSucursal2.TrimEnd('+') + ") as costoPeriodoAnterior, ";
            }
            // Two filters are built side by side. The first includes everything up to and
            // including the start date. The second keeps only dates from start to end, both
            // inclusive.
            sqlWhereParaComposiciondeFechaInicial = " where  (  convert(varchar,aco.fecha,112) <= '" + fechaInicial + "' ) ";
            sqlwhereFInal = "  and   (convert(varchar,aco.fecha,112) between '" + fechaInicial + "' and  '" + fechaFinal + "') ";

            // A company id of 0 adds no company condition, so every company is included.
            if (idEmpresa != 0)
            {
                sqlWhereParaComposiciondeFechaInicial = sqlWhereParaComposiciondeFechaInicial + " and   emp.id = " + idEmpresa;
                sqlwhereFInal = sqlwhereFInal + " and   emp.id = " + idEmpresa;
            }

            if (!string.IsNullOrEmpty(sucursalesExcluir))
            {
                sqlWhereParaComposiciondeFechaInicial = sqlWhereParaComposiciondeFechaInicial + " and   suc.clave not in ("+ sucursalesExcluir+ " ) ";
                sqlwhereFInal = sqlwhereFInal + " and   suc.clave not in (" + sucursalesExcluir + " ) ";
            }

            // When a specific account id and an account list are both given, the start-date filter
            // uses the id and the range filter uses the list. Without an id, both filters use the
            // list if there is one.
            if (idCuentaInventario != 0)
            {
                if (!string.IsNullOrEmpty(cuentas))
                {
                    sqlWhereParaComposiciondeFechaInicial = sqlWhereParaComposiciondeFechaInicial + " and   cui.id = " + idCuentaInventario;
                    sqlwhereFInal = sqlwhereFInal + " and   cui.clave in (" + cuentas + " ) ";
                }
                else
                {
                    sqlwhereFInal = sqlwhereFInal + " and   cui.id = " + idCuentaInventario;
                    sqlWhereParaComposiciondeFechaInicial = sqlWhereParaComposiciondeFechaInicial + " and   cui.id = " + idCuentaInventario;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(cuentas))
                {
                    sqlWhereParaComposiciondeFechaInicial = sqlWhereParaComposiciondeFechaInicial + " and   cui.clave in (" + cuentas + " ) ";
                    sqlwhereFInal = sqlwhereFInal + " and   cui.clave in (" + cuentas + " ) ";
                }
            }

            if (!string.IsNullOrEmpty(categoria))
            {
                sqlWhereParaComposiciondeFechaInicial = sqlWhereParaComposiciondeFechaInicial + " and   cat.clave in ("+ categoria+" ) ";
                sqlwhereFInal = sqlwhereFInal + " and   cat.clave in (" + categoria + " ) ";
            }

            // The article key is escaped and quoted separately for each filter, so both filters
            // get the same text.
            if (!string.IsNullOrEmpty(claveArticulo))
            {
                sqlWhereParaComposiciondeFechaInicial = sqlWhereParaComposiciondeFechaInicial + " and   art.clave = '" + EscaparComillas(claveArticulo) + "' ";
                sqlwhereFInal = sqlwhereFInal + " and   art.clave = '" + EscaparComillas(claveArticulo) + "' ";
            }

            // The batch starts with four decimal(18,8) variables, each set to 0.
            sqlDeclara = "  declare @costoPromedioGlobal decimal(18, 8), @cantidadTotal decimal(18, 8), @existenciaPeriodoAnterior decimal(18, 8),   @costoPeriodoAnterior decimal(18, 8)    ";
            sqlDeclara = sqlDeclara + "  select @costoPromedioGlobal = 0, @cantidadTotal = 0, @existenciaPeriodoAnterior = 0,   @costoPeriodoAnterior = 0  ";

            // The group by gives one row per company, branch, account, category and article that
            // has at least one costing row passing the start-date filter.
            query = sqlDeclara + "  select emp.id idEmp, emp.clave claveEmp, emp.nombre nombreEmp, suc.id idSuc, suc.clave claveSuc, suc.nombre nombreSuc, cui.id idCui, cui.clave claveCui, cui.nombre nombreCui, art.id idArt, art.clave claveArt, art.nombre nombreArt,   ";

            // UltimoCostoSucursal is the costoFinal of the newest row with costoFinal > 0. Newest
            // means latest fecha, and the higher id breaks a tie on the same date. The leading
            // order columns are fixed by the correlation, so only fecha and id decide. It is 0
            // when no such row exists.
            query = query + "  isnull((select top 1 aco1.costoFinal  from tblArticuloCosteo aco1 with(nolock)  where emp.id = aco1.idEmpresa and aco1.idSucursal = suc.id and aco1.idCuentaInventario = cui.id and aco1.idArticuloServicio = art.id and aco1.costoFinal > 0 and aco1.costoFinal is not null    ";
            query = query + "  and convert(varchar, aco1.fecha,112)<= '" + fechaInicial + "'  ";
            query = query + "  order by aco1.idEmpresa, aco1.idSucursal, aco1.idCuentaInventario, aco1.idArticuloServicio, aco1.fecha desc , aco1.id desc ),0) UltimoCostoSucursal,   ";
            // UltimaExistenciaSucursal has no > 0 test, so it can come from a newer row than the
            // cost. An example is a later row whose costoFinal is 0.
            query = query + "  isnull((select top 1 aco1.Existencia  from tblArticuloCosteo aco1 with(nolock)  where emp.id = aco1.idEmpresa and aco1.idSucursal = suc.id and aco1.idCuentaInventario = cui.id and aco1.idArticuloServicio = art.id  and aco1.costoFinal is not null    ";
            query = query + "  and convert(varchar, aco1.fecha,112)<= '" + fechaInicial + "'  ";
            query = query + "  order by aco1.idEmpresa, aco1.idSucursal, aco1.idCuentaInventario, aco1.idArticuloServicio, aco1.fecha desc , aco1.id desc ),0) UltimaExistenciaSucursal   ";
            // The ## prefix makes this a global temporary table. The drop statements at the end of
            // the batch remove it, so the next run can create it again.
            query = query + "  into ##costosPorSucursal   ";
            query = query + "  from tblArticuloCosteo aco with(nolock)    ";
            query = query + "  inner join tblArticulos art with(nolock) on art.id = aco.idArticuloServicio   ";
            query = query + "  inner join tblSucursales suc with(nolock) on suc.id = aco.idSucursal   ";
            query = query + "  inner join tblEmpresas emp with(nolock) on emp.id = aco.idEmpresa   ";
            query = query + "  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario   ";
            query = query + "  inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idCategoria   ";
            query = query + sqlWhereParaComposiciondeFechaInicial;
            query = query + "  group by emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre, cui.id, cui.clave, cui.nombre, cat.id, cat.clave, cat.nombre, art.id, art.clave, art.nombre   ";
            query = query + "  order by  emp.clave, emp.nombre,  cui.clave, cui.nombre,  cat.clave, cat.nombre, art.clave, art.nombre,suc.clave, suc.nombre   ";

            // One row per company and article, taken across its branches and accounts. For rows
            // 10×3 and 12×5, Promedio is (30 + 60) / 2 = 45.
            query = query + "  select idEmp, claveEmp,  nombreEmp, idArt, claveArt,  nombreArt, AVG(UltimoCostoSucursal*UltimaExistenciaSucursal) as Promedio ";
            query = query + "  into ##CostoPromedioGlobal ";
            query = query + "  from  ##costosPorSucursal ";
            // Rows with no positive cost are left out of the average. An article with no
            // positive-cost row gets no Promedio row, and the final select shows 0 for it.
            query = query + "  where UltimoCostoSucursal > 0   ";
            query = query + "  group by idEmp, claveEmp,  nombreEmp, idArt,  claveArt,  nombreArt ";
            query = query + "  order by idEmp, claveEmp,  nombreEmp,  claveArt,  nombreArt ";

            // The Promedio value has no alias. It follows the 14 temp-table columns, so readers
            // find it at zero-based position 14, with cat.clave at 15 and cat.nombre at 16.
            query = query + "  select aco.*, isnull(cpg.Promedio,0) ,  cat.clave, cat.nombre from  ##costosPorSucursal aco  ";
            query = query + "  inner join tblArticulos art on art.id = aco.idArt  ";
            query = query + "  inner join tblSucursales suc on suc.id = aco.idSuc  ";
            query = query + "  inner join tblEmpresas emp on emp.id = aco.idEmp   ";
            query = query + "  inner join tblCuentasInventario cui on cui.id = aco.idCui  ";
            query = query + "  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria  ";
            // The left join keeps every branch row, including those whose company and article have
            // no average.
            query = query + "  left join ##CostoPromedioGlobal cpg on cpg.idEmp = aco.idEmp and cpg.idArt = aco.idArt  ";
            query = query + "  order by  emp.clave, emp.nombre,  cui.clave, cui.nombre,  cat.clave, cat.nombre, art.clave, art.nombre,suc.clave, suc.nombre  ";
            query = query + "   ";

            query = query + "  ";
            // The tables are dropped after the final select, so the result set is already produced
            // when they go.
            query = query + " drop table ##costosPorSucursal ";
            query = query + " drop table ##CostoPromedioGlobal ";

            return query;
        }

        /// <summary>
        /// Returns a batch that moves the article's stock out at costoAnterior and back in at
        /// costoPromedio under one new movement header. Outside purchase mode it also reprices that
        /// day's matching movements. It always ends by writing a log row.
        /// </summary>
        public string GeneraciondeQueryParaRegistrodeAjustedeCostoGlobal(int idempresa,int idSucursal, int idCuentaInventario, int idConceptoEntrada,int idConceptoSalida,long idArticulo,decimal costoAnterior, decimal costoPromedio,decimal existencia,string fechaMovto, int idUsuario, string claveArticulo, string sucursalesExcluir, string categorias, bool porEntradasXCompra = false)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            fechaMovto = EscaparComillas(fechaMovto);
            // fechaMovto is read as yyyymmdd: the first four characters give anio and the next two
            // give mes. Fewer than six characters makes Substring throw
            // ArgumentOutOfRangeException, and non-digits make int.Parse throw FormatException.
            int anio = int.Parse(fechaMovto.Substring(0, 4), CultureInfo.InvariantCulture);
            int mes = int.Parse(fechaMovto.Substring(4, 2), CultureInfo.InvariantCulture);
            string fechaOriginal = fechaMovto;
            // In purchase mode, the outgoing line gets the current clock time. Otherwise it gets a
            // fixed time.
            if (porEntradasXCompra)
            {
                fechaMovto = fechaMovto + DateTime.Now.ToString(" HH:mm:ss");
            }
            else
                fechaMovto = fechaMovto + " 22:30:25";
            string observaciones = "Movimiento Automatico Generado por Ajuste de Costos Promedios Globales por Empresa";
            //segmento a insertar la poliza generadora de diferencias
            sb.Append("DECLARE @idTipoPoliza as int; \n");
            sb.Append("DECLARE @claveMovimiento as int; \n");
            sb.Append("DECLARE @idMov as int; \n");
            // The movement uses the policy type with the lowest id.
            sb.Append("SET @idTipoPoliza = ( SELECT TOP 1 id FROM tblTiposPolizas with(nolock) ORDER BY id   );\n");
            // The new movement key is the highest key already used for that company, branch, type,
            // year and month, plus one. A highest key of 7 gives 8, and a period with no rows
            // gives 0 + 1 = 1.
            sb.Append(string.Format("SET @claveMovimiento = ISNULL(( SELECT TOP 1 clave FROM tblMovimientosInventarios with(nolock) where idEmpresa = {0} and idSucursal = {1} and idTipoPoliza = @idTipoPoliza and anio = {2} and mes = {3}    order by clave desc ),0)+1;\n", idempresa, idSucursal, anio, mes));

            sb.Append(string.Format("INSERT INTO tblMovimientosInventarios (idEmpresa,idSucursal,idTipoPoliza,clave,anio,mes,fecha,hora,observaciones)"));
            sb.Append(string.Format("VALUES({0},{1},@idTipoPoliza,@claveMovimiento,{4},{5},'{6}','{7}','{8}') \n", idempresa, idSucursal, 1, 1, anio, mes, fechaMovto, fechaMovto, observaciones));

            // @idMov holds the identity just created by the header insert, so both detail lines
            // point to that header.
            sb.Append("  SET @idMov = @@identity; \n");
            int orden = 0;

            sb.Append("DECLARE @idArticuloCosteo  as int,@idMovDetalle as int  \n");

            sb.Append(string.Format("INSERT INTO tblMovimientosInventariosDetalle (idMovimiento,idCuentaInventario,idArticuloServicio,idConceptoEntradaSalida,orden,factorConversion,movimientoAutomatico,cantidadCompra,cantidadVenta,costoUnitarioCompra,costoUnitarioVenta,importeCargo,importeAbono,CargoAbono,idPersona,fecha,hora,cantidadDos,comprobanteSerie,comprobanteFolio,referencia)"));

            // The outgoing line is marked 'A', uses the exit concept and orden 0, and carries
            // costoAnterior. With costoAnterior 10.5 and existencia 4, importeAbono is 42.00 and
            // importeCargo is 0.00.
            sb = sb.Append(string.Format("VALUES(@idMov,{0},{1},{2},{3},1,'True',{4},{5},{6},{7},{8},{9},'A',{10},'{11}','{12}',0,'',0,'{13}')"
                , idCuentaInventario, idArticulo, idConceptoSalida, orden, existencia.ToString("0.0000"),
                existencia.ToString("0.0000"), costoAnterior.ToString("0.0000"), costoAnterior.ToString("0.0000"), "0.00"
                , (costoAnterior * existencia).ToString("0.00"), idUsuario, fechaMovto, fechaMovto, "Ajuste/Costo PromGlobal"));
            sb.Append(" SET @idMovDetalle = @@identity; \n");
            // The incoming line gets orden 1, so it sorts after the outgoing line.
            orden = orden + 1;
            // This costing row takes out all of existencia at the old cost and leaves existencia
            // at 0, with costoFinal set to costoAnterior.
            sb.Append(string.Format("INSERT INTO  tblArticuloCosteo (idMovimientoInventarioDetalle,idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,cantidadCargo,cantidadAbono,costo,fecha,existencia,costoFinal)"));
            sb.Append(string.Format("VALUES(@idMovDetalle,{0},{1},{2},{3},{4},{5},{6},'{7}',{8},{9})", idempresa, idSucursal, idCuentaInventario, idArticulo, 0, existencia.ToString("0.0000"), costoAnterior.ToString("0.0000"), fechaMovto, "0.0000", costoAnterior.ToString("0.0000")));

            sb.Append(" SET @idArticuloCosteo = @@identity; \n");

            // The incoming line is always stamped at 22:31:45 on the original day. fechaMovto
            // keeps this value, so the log row reuses it.
            fechaMovto = fechaOriginal + " 22:31:45";
            sb.Append(string.Format("INSERT INTO tblMovimientosInventariosDetalle (idMovimiento,idCuentaInventario,idArticuloServicio,idConceptoEntradaSalida,orden,factorConversion,movimientoAutomatico,cantidadCompra,cantidadVenta,costoUnitarioCompra,costoUnitarioVenta,importeCargo,importeAbono,CargoAbono,idPersona,fecha,hora,cantidadDos,comprobanteSerie,comprobanteFolio,referencia)"));

            // The incoming line is marked 'C' and uses the entry concept at costoPromedio. With
            // existencia 4 and costoPromedio 12, importeCargo is 48.00, 6.00 more than the 42.00
            // taken out.
            sb = sb.Append(string.Format("VALUES(@idMov,{0},{1},{2},{3},1,'True',{4},{5},{6},{7},{8},{9},'C',{10},'{11}','{12}',0,'',0,'{13}')"
                , idCuentaInventario, idArticulo, idConceptoEntrada, orden, existencia.ToString("0.0000"), existencia.ToString("0.0000"), costoPromedio.ToString("0.0000"),
                costoPromedio.ToString("0.0000"), (costoPromedio * existencia).ToString("0.00"), "0.00", idUsuario, fechaMovto, fechaMovto, "Ajuste/Costo PromGlobal"));
            sb.Append(" SET @idMovDetalle = @@identity; \n");
            sb.Append(string.Format("INSERT INTO  tblArticuloCosteo (idMovimientoInventarioDetalle,idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,cantidadCargo,cantidadAbono,costo,fecha,existencia,costoFinal)"));
            // This costing row puts the same quantity back. Stock returns to existencia, now at
            // costoFinal costoPromedio.
            sb.Append(string.Format("VALUES(@idMovDetalle,{0},{1},{2},{3},{4},{5},{6},'{7}',{8},{9})", idempresa, idSucursal, idCuentaInventario, idArticulo, existencia.ToString("0.0000"), 0, costoPromedio.ToString("0.0000"), fechaMovto, existencia.ToString("0.0000"), costoPromedio.ToString("0.0000")));
            sb.Append(" SET @idArticuloCosteo = @@identity; \n");

            // In purchase mode, the three repricing updates are skipped.
            if (!porEntradasXCompra)
            { 
                // Limits each update to the same company, branch, account and article as the
                // adjustment.
                string _where = " and aco.idEmpresa = " + idempresa + " and aco.idSucursal = " + idSucursal + " and aco.idCuentaInventario = "+ idCuentaInventario +" and aco.idArticuloServicio = "+ idArticulo + "";

                // The "#########0.00##" format gives two to four decimals: 12.5 becomes 12.50 and
                // 12.34567 becomes 12.3457.
                sb.Append("  update aco set costo =" + costoPromedio.ToString("#########0.00##") + ", costoFinal = " + costoPromedio.ToString("#########0.00##") + "  ");
                sb.Append("  from tblArticuloCosteo aco with(nolock)  ");
                sb.Append("  inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = aco.idMovimientoInventarioDetalle  ");
                sb.Append("  inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida  ");
                sb.Append("  inner join tblArticulos art with(nolock) on art.id = aco.idArticuloServicio   ");
                sb.Append("  inner join tblSucursales suc with(nolock) on suc.id = aco.idSucursal   ");
                sb.Append("  inner join tblEmpresas emp with(nolock) on emp.id = aco.idEmpresa   ");
                sb.Append("  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario   ");
                sb.Append("  inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idCategoria   ");
                // Costing rows on the same day are matched by converting their fecha to yyyymmdd
                // and comparing it with fechaOriginal. Only rows with concept keys 101–200 or 70
                // change, and rows using the exit concept are left out.
                sb.Append("  where  (( ces.clave between 101 and 200 ) OR  ces.clave = 70)  and ces.id <> " + idConceptoSalida + "   and convert(varchar,aco.fecha,112) = '" + fechaOriginal + "'  " + _where + "");
                sb.Append("    ");

                // For concept keys 101–200, the detail's unit costs are reset. importeAbono is
                // recomputed as cantidadVenta times the new cost, so 3 units at 12 give 36.
                sb.Append("  update mid set costoUnitarioVenta = " + costoPromedio.ToString("#########0.00##") + ", costoUnitarioCompra = " + costoPromedio.ToString("#########0.00##") + ", importeAbono = mid.cantidadVenta * " + costoPromedio.ToString("#########0.00##") + "  ");
                sb.Append("  from tblArticuloCosteo aco with(nolock)  ");
                sb.Append("  inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = aco.idMovimientoInventarioDetalle  ");
                sb.Append("  inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida  ");
                sb.Append("  inner join tblArticulos art with(nolock) on art.id = aco.idArticuloServicio   ");
                sb.Append("  inner join tblSucursales suc with(nolock) on suc.id = aco.idSucursal   ");
                sb.Append("  inner join tblEmpresas emp with(nolock) on emp.id = aco.idEmpresa   ");
                sb.Append("  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario   ");
                sb.Append("  inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idCategoria   ");
                sb.Append("  where  (( ces.clave between 101 and 200 ))   and ces.id <> " + idConceptoSalida + "   and convert(varchar,aco.fecha,112) = '" + fechaOriginal + "'  " + _where + "");
                sb.Append("    ");

                // For concept key 70, the unit costs are reset the same way. Here importeCargo is
                // recomputed from cantidadVenta instead of importeAbono.
                sb.Append("  update mid set costoUnitarioVenta = " + costoPromedio.ToString("#########0.00##") + ", costoUnitarioCompra = " + costoPromedio.ToString("#########0.00##") + ", importeCargo = mid.cantidadVenta * " + costoPromedio.ToString("#########0.00##") + "  ");
                sb.Append("  from tblArticuloCosteo aco with(nolock)  ");
                sb.Append("  inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = aco.idMovimientoInventarioDetalle  ");
                sb.Append("  inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida  ");
                sb.Append("  inner join tblArticulos art with(nolock) on art.id = aco.idArticuloServicio   ");
                sb.Append("  inner join tblSucursales suc with(nolock) on suc.id = aco.idSucursal   ");
                sb.Append("  inner join tblEmpresas emp with(nolock) on emp.id = aco.idEmpresa   ");
                sb.Append("  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario   ");
                sb.Append("  inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idCategoria   ");
                sb.Append("  where  ( ces.clave = 70) and convert(varchar,aco.fecha,112) = '" + fechaOriginal + "'  " + _where + "");
                sb.Append("    ");
            }
            // The log row records the filters used, the new average, the previous cost and the
            // stock, together with the application time.
            sb.Append("  INSERT INTO tblBitacoraPromedioGlobalPorEmpresa (idEmpresa,idCuentaInventario,fechaAfectada,articulo,categorias,sucursalesaExcluir,idUsuario,promedioGlobalGenerado,fechadeAplicacion,idSucursal, costoPromedioActual,existenciaSucursal)  ");
            // fechaAfectada receives the 22:31:45 timestamp set above, and GetDATE() supplies the
            // server time of execution.
            sb.Append("  VALUES (" + idempresa + ", " + idCuentaInventario + ",'" + fechaMovto + "','" + EscaparComillas(claveArticulo) + "','" + EscaparComillas(categorias) + "','" + EscaparComillas(sucursalesExcluir) + "'," + idUsuario + ",  " + costoPromedio.ToString("####0.00##") + ",GetDATE()," + idSucursal.ToString() + ",  " + costoAnterior.ToString("####0.00##") + ",  " + existencia.ToString("####0.00##") + " )  ");
            sb.Append("    ");
            sb.Append("    ");


            return sb.ToString();
        }


        /// <summary>
        /// Turns a comma list into SQL literals for an IN clause. Null or empty input comes back
        /// unchanged.
        /// </summary>
        private static string FormatearListaSql(string lista)
        {
            if (string.IsNullOrEmpty(lista)) return lista;
            // Items are split on every comma, so a comma cannot appear inside an item.
            var elementos = lista.Split(',');
            for (int i = 0; i < elementos.Length; i++)
            {
                string elemento = elementos[i].Trim();
                decimal numero;
                // An item already wrapped in single quotes is unwrapped and its doubled quotes are
                // collapsed. It is then quoted again below, so it is never quoted twice.
                if (elemento.Length >= 2 && elemento.StartsWith("'") && elemento.EndsWith("'"))
                    elemento = elemento.Substring(1, elemento.Length - 2).Replace("''", "'");
                else if (decimal.TryParse(elemento, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero))
                {
                    // Signed decimals such as -2.5 stay bare. Exponent forms like 1e3 fail the
                    // parse and get quoted.
                    elementos[i] = elemento;
                    continue;
                }
                // Every other item, such as AB, is wrapped in single quotes after passing through
                // EscaparComillas.
                elementos[i] = "'" + EscaparComillas(elemento) + "'";
            }
            // Items are rejoined with commas and no spaces, so " 5, AB" becomes 5 followed by the
            // quoted AB.
            return string.Join(",", elementos);
        }

    }
}
