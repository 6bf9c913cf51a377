/*
 * Builds SQL Server command text for CRM opportunities, sales charts and activity lists, and runs
 * it either directly on a caller's SqlTransaction or through _DAO. The two update methods maintain
 * flags on tblOportunidades from the dates of each opportunity's latest call, task and meeting.
 * The eight chart queries share one shape: they total rounded detail amounts per name and currency
 * type into a table variable, then sum those partial rows per name. They are limited to the
 * branches linked to the user id in sm.idUsuario. The remaining methods read or soft-deactivate
 * calls, tasks, meetings, files and receipts by user, company, branch or opportunity stage, with
 * text arguments passed through EscaparLiteralSql before being placed inside quotes.
 */
using System;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using System.Data.SqlClient;
using System.Data.OleDb;
using VelleLio.Base.View;


namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {

        /// <summary>
        /// Doubles every single quote so the value can sit between the quotes of an SQL literal
        /// without ending it early, e.g. O'Brien becomes O''Brien; null is returned as null, which
        /// string.Format then inserts as empty text.
        /// </summary>
        private static string EscaparLiteralSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Sets proximaVencer to 1 on opportunities created 15 to 29 days ago, counting both ends,
        /// when at least one of their latest call, task or meeting also falls in that range. The
        /// method only ever sets the flag and never clears it.
        /// </summary>
        public void ColocarEstatusProximoVencerOportunidad(SqlTransaction sqlTrans)
        {
            // For each activity table the newest alta is taken with TOP 1 ... ORDER BY alta DESC;
            // ISNULL falls back to the opportunity's own alta when there is none. Example: created
            // 20 days ago with no calls, tasks or meetings means all three ages are 20, so the row
            // is flagged; created 40 days ago means it is never flagged, because the outer age
            // test fails first.
            string sql = string.Format(@"update op
                                      set op.proximaVencer = 1
                                      from tblOportunidades op
                                      where op.id in(
                                      select o.id
                                      from tblOportunidades o with(nolock)
                                      where DATEDIFF(day,o.alta,GETDATE()) between 15 and 29
                                      and
                                      (
                                      DATEDIFF(day,isnull((select top 1 ll.alta from tblLlamadas ll with(nolock) where ll.idOportunidad = o.id order by alta desc),o.alta),GETDATE())between 15 and 29
                                      or 
                                      DATEDIFF(day,isnull((select top 1 t.alta from tblTareas t with(nolock) where t.idOportunidad = o.id order by alta desc),o.alta),GETDATE()) between 15 and 29
                                      or 
                                      DATEDIFF(day,isnull((select top 1 r.alta from tblReuniones r with(nolock) where r.idOportunidad = o.id order by alta desc),o.alta),GETDATE()) between 15 and 29
                                      )
                                      )");
            // The command is created on the transaction's connection and given that transaction,
            // because ADO.NET rejects a command that runs on a connection with a pending local
            // transaction unless the command carries that transaction.
            SqlCommand comando = sqlTrans.Connection.CreateCommand();
            comando.Transaction = sqlTrans;
            comando.CommandText = sql;
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Re-enables disabled opportunities (habilitada = 0) whose latest call, task or meeting is
        /// at most numeroDias days old. Like the method above, it runs inside the caller's
        /// transaction.
        /// </summary>
        public void HabilitarportunidadesConMovimientos(SqlTransaction sqlTrans, int numeroDias)
        {
            // numeroDias fills every {0}. Because ISNULL falls back to o.alta, an opportunity with
            // no activity of some kind counts as recent when it was itself created within
            // numeroDias days. Example with numeroDias 7: created 60 days ago with its last task 3
            // days ago qualifies, since 3 <= 7; created 60 days ago with no activity does not
            // qualify.
            string sql = string.Format(@"update op
                            set op.habilitada = 1
                            from tblOportunidades op
                            where op.id in(
                            select 
                            o.id
                            from tblOportunidades o with(nolock) 
                            where o.habilitada = 0 
                            --and DATEDIFF(day,o.alta,GETDATE()) <= {0}
                            and
                            (
                            DATEDIFF(day,isnull((select top 1 ll.alta from tblLlamadas ll with(nolock) where ll.idOportunidad = o.id order by alta desc),o.alta),GETDATE()) <= {0}
                            or 
                            DATEDIFF(day,isnull((select top 1 t.alta from tblTareas t with(nolock) where t.idOportunidad = o.id order by alta desc),o.alta),GETDATE()) <= {0}
                            or 
                            DATEDIFF(day,isnull((select top 1 r.alta from tblReuniones r with(nolock) where r.idOportunidad = o.id order by alta desc),o.alta),GETDATE()) <= {0}
                            )
                            )
                            ",numeroDias);

            SqlCommand comando = sqlTrans.Connection.CreateCommand();
            comando.Transaction = sqlTrans;
            comando.CommandText = sql;
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns one row per seller name with the total of sales documents, converted where the
        /// currency type requires it, between fechaInicio and fechaFin for idEmpresa.
        /// </summary>
        public DataTable ObtenerVentasPorVendedorGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {

            // Filter appended as {3}: only documents from branches tied to sm.idUsuario through
            // tblUsuarioSucursales. Because of the left join, a user with no branch rows yields a
            // NULL branch id, and IN over NULL matches nothing, so the result is empty.
            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);

            string sql = string.Format(@"
                                         DECLARE @tablaSumar TABLE(  nombre varchar(500), importe decimal(18,6)) INSERT into @tablaSumar
                                        select
                                        ven.nombre,
                                        case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                        from tbldocumentosventasemitidos doc WITH(NOLOCK)
                                        inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                        on det.idDocumentoVentaEmitido = doc.id
                                        left join tblUsuarios ven WITH(NOLOCK) on ven.id = doc.idVendedor
                                        inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                        inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                        inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(1,30,31,32,60,70,80) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by ven.nombre, moneda.tipoMoneda  
                                       select x.nombre, (select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre", EscaparLiteralSql(fechaInicio), EscaparLiteralSql(fechaFin), idEmpresa,
                                       draunSQL);
            // Grouping by name and currency type can leave two rows per seller in @tablaSumar, and
            // the final SELECT adds them, e.g. 100 in type 1 plus 300 from type 2 gives 400. A
            // document without a matching seller lands under a NULL name, and since NULL = NULL is
            // not true, that group's correlated sum comes back NULL.
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Same query and branch filter as the seller sales chart, but counting only document types
        /// whose tblTiposDocumentos clave is 50 or 51.
        /// </summary>
        public DataTable ObtenerNotasCreditoPorVendedorGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {

            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);

            // Placeholder order matches the sales version: {0} start, {1} end, {2} company, {3}
            // branch filter. Only the td.clave list differs.
            string sql = string.Format(@"
                                        DECLARE @tablaSumar TABLE(  nombre varchar(500),importe decimal(18,6)) INSERT into @tablaSumar
                                        select
                                         ven.nombre,
                                          case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                        from tbldocumentosventasemitidos doc WITH(NOLOCK)
                                        inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                        on det.idDocumentoVentaEmitido = doc.id
                                        left join tblUsuarios ven WITH(NOLOCK) on ven.id = doc.idVendedor
                                        inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                        inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                        inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(50,51) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by  ven.nombre,moneda.tipoMoneda 
                                       select x.nombre, (select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre ", EscaparLiteralSql(fechaInicio), EscaparLiteralSql(fechaFin), idEmpresa,
                                       draunSQL);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Totals sales per article category name. The amounts come from detail rows, so each line
        /// counts under the category of its own article rather than under the document.
        /// </summary>
        public DataTable ObtenerVentasPorCategoriaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {
            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);

            // The inner join to tblNiveles on idLineaPrimerNivel leaves out articles whose
            // first-level line has no matching row, even though no column from it is selected. The
            // two-step total per category works the same way as in the seller chart.
            string sql = string.Format(@"
                                      DECLARE @tablaSumar TABLE(  nombre varchar(500),  importe decimal(18,6)) INSERT into @tablaSumar 
                                      select
                                         cat.nombre,
                                         case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                      from tbldocumentosventasemitidos doc WITH(NOLOCK)
                                      inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                      on det.idDocumentoVentaEmitido = doc.id
                                      inner join tblArticulos art WITH(NOLOCK)
                                      on art.id = Det.idArticulo
                                      inner join tblCategoriasArticulos cat WITH(NOLOCK)
                                      on cat.id = art.idCategoria
                                      inner join tblNiveles niv WITH(NOLOCK) on niv.id = art.idLineaPrimerNivel
                                      inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                      inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                      inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(1,30,31,32,60,70,80) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by cat.nombre, moneda.tipoMoneda 
                                     select x.nombre,(select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre ", EscaparLiteralSql(fechaInicio), EscaparLiteralSql(fechaFin), idEmpresa,
                                     draunSQL
                                       );
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Category totals restricted to td.clave 50 and 51, otherwise the same joins, currency
        /// conversion and branch filter as the category sales chart.
        /// </summary>
        public DataTable ObtenerNotasCreditoPorCategoriaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {
            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);
            // Arguments are passed in one line, but still in the order {0} start date, {1} end
            // date, {2} company and {3} branch filter.
            string sql = string.Format(@"  
                                     DECLARE @tablaSumar TABLE(  nombre varchar(500),  importe decimal(18,6)) INSERT into @tablaSumar 
                                      select
                                         cat.nombre,
                                         case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                      from tbldocumentosventasemitidos doc WITH(NOLOCK)
                                      inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                      on det.idDocumentoVentaEmitido = doc.id
                                      inner join tblArticulos art WITH(NOLOCK)
                                      on art.id = Det.idArticulo
                                      inner join tblCategoriasArticulos cat WITH(NOLOCK)
                                      on cat.id = art.idCategoria
                                      inner join tblNiveles niv WITH(NOLOCK) on niv.id = art.idLineaPrimerNivel
                                      inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                      inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                      inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(50,51) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by cat.nombre, moneda.tipoMoneda 
                                      select x.nombre,(select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre ", EscaparLiteralSql(fechaInicio), EscaparLiteralSql(fechaFin), idEmpresa, draunSQL);

            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Totals sales per first-level line name (niv, joined through art.idLineaPrimerNivel), so
        /// articles under different sub-lines of the same top line add into one row.
        /// </summary>
        public DataTable ObtenerVentasPorLineaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {
            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);
            // Articles without a matching first-level line are dropped by the inner join to niv.
            // Mixed currency rows per line are summed by the final SELECT, as in the other charts.
            string sql = string.Format(@"    
                                        DECLARE @tablaSumar TABLE(  nombre varchar(500),  importe decimal(18,6)) INSERT into @tablaSumar 
                                        select
                                          niv.nombre,
                                          case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                        from tbldocumentosventasemitidos doc WITH (NOLOCK)
                                        inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                        on det.idDocumentoVentaEmitido = doc.id
                                        inner join tblArticulos art WITH(NOLOCK)
                                        on art.id = Det.idArticulo
                                        left join tblNiveles nivel WITH(NOLOCK)
                                        on nivel.id = art.idLinea
                                        inner join tblNiveles niv WITH(NOLOCK) on niv.id = art.idLineaPrimerNivel
                                        inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                        inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                        inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(1,30,31,32,60,70,80) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by niv.nombre, moneda.tipoMoneda
                                       select x.nombre,(select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre ",
                                       EscaparLiteralSql(fechaInicio),
                                       EscaparLiteralSql(fechaFin), idEmpresa,
                                       draunSQL);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// First-level line totals for td.clave 50 and 51, built with the same query shape and
        /// branch filter as the line sales chart.
        /// </summary>
        public DataTable ObtenerNotasDeCreditoPorLineaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {
            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);
            string sql = string.Format(@"   
                                        DECLARE @tablaSumar TABLE(  nombre varchar(500),  importe decimal(18,6)) INSERT into @tablaSumar 
                                        select
                                        niv.nombre,
                                          case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                        from tbldocumentosventasemitidos doc WITH (NOLOCK)
                                        inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                        on det.idDocumentoVentaEmitido = doc.id
                                        inner join tblArticulos art WITH(NOLOCK)
                                        on art.id = Det.idArticulo
                                        left join tblNiveles nivel WITH(NOLOCK)
                                        on nivel.id = art.idLinea
                                        inner join tblNiveles niv WITH(NOLOCK) on niv.id = art.idLineaPrimerNivel
                                        inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                        inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                        inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(50,51) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by niv.nombre, moneda.tipoMoneda
                                      select x.nombre,(select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre ",
                                      EscaparLiteralSql(fechaInicio),
                                      EscaparLiteralSql(fechaFin),
                                      idEmpresa,
                                      draunSQL);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Totals sales per branch name taken from the document's idSucursal. Only the branches the
        /// user is linked to, through the appended filter, can appear.
        /// </summary>
        public DataTable ObtenerVentasPorSucursal(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {
            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);
            // The inner join on tblArticulos keeps only detail lines whose article row exists.
            // Totals are grouped by branch name, so two branches with the same name merge into one
            // row.
            string sql = string.Format(@"
                                      DECLARE @tablaSumar TABLE(  nombre varchar(500),  importe decimal(18,6)) INSERT into @tablaSumar 
                                      select
                                         suc.nombre,
                                         case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                      from tbldocumentosventasemitidos doc WITH(NOLOCK)
                                      inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                      on det.idDocumentoVentaEmitido = doc.id
                                      inner join tblSucursales suc WITH(NOLOCK) on suc.id = doc.idSucursal
                                      inner join tblArticulos art WITH(NOLOCK)
                                      on art.id = Det.idArticulo
                                      inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                      inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                      inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(1,30,31,32,60,70,80) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by suc.nombre, moneda.tipoMoneda 
                                     select x.nombre,(select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre ", EscaparLiteralSql(fechaInicio), EscaparLiteralSql(fechaFin), idEmpresa, draunSQL);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Branch totals restricted to td.clave 50 and 51, with the same joins, two-step sum and
        /// user branch filter as the branch sales chart.
        /// </summary>
        public DataTable ObtenerNotasCreditoPorSucursal(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa)
        {
            string draunSQL = string.Format(@"and doc.idSucursal in (select suc.idSucursal from tblusuarios u with(nolock) left join tblUsuarioSucursales suc with(nolock) on u.id = suc.idUsuario where u.id ={0} )", sm.idUsuario);
            string sql = string.Format(@"
                                      DECLARE @tablaSumar TABLE(  nombre varchar(500),  importe decimal(18,6)) INSERT into @tablaSumar 
                                      select
                                         suc.nombre,
                                         case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                      from tbldocumentosventasemitidos doc WITH(NOLOCK)
                                      inner join tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK)
                                      on det.idDocumentoVentaEmitido = doc.id
                                      inner join tblSucursales suc WITH(NOLOCK) on suc.id = doc.idSucursal
                                      inner join tblArticulos art WITH(NOLOCK)
                                      on art.id = Det.idArticulo
                                      inner join tblMonedas moneda WITH(NOLOCK) on moneda.id = doc.idMoneda
                                      inner join tbltiposcomprobantesventas tcv WITH(NOLOCK) on tcv.id = doc.idDocumentoVenta
                                      inner join tblTiposDocumentos td WITH(NOLOCK) on td.id = tcv.idComprobanteTipo
                                       where doc.idEmpresa = {2} and td.clave in(50,51) and convert(varchar, doc.horaemision,112) between '{0}' and '{1}' {3} group by suc.nombre, moneda.tipoMoneda 
                                     select x.nombre,(select  sum(i.importe) from @tablaSumar i where i.nombre = x.nombre) from @tablaSumar x group by x.nombre ",
                                  EscaparLiteralSql(fechaInicio), EscaparLiteralSql(fechaFin), idEmpresa,
                                  draunSQL);

            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists the stages whose parent first-level stage has the given clave, in ascending orden.
        /// The name and description come back as empty strings when NULL.
        /// </summary>
        public DataTable ObtenerCiclosPorEtapa(int claveEtapa, SqlTransaction sqlTrans) {
            string sql = string.Format(@"select isnull(ev.nombre,''), ev.orden, isnull(ev.descripcion,'') from tbletapasventas ev with(nolock) inner join tblEtapasVentasPrimerNivel ep with(nolock) on ev.idEtapaPadre = ep.id where ep.clave = {0} order by ev.orden asc", claveEtapa);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists active meetings of one company and branch that the user either owns
        /// (codigoUsuario) or is invited to through tblReunionesInvitados.
        /// </summary>
        public DataTable ObtenerReunionesPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal, SqlTransaction sqlTrans) {
            // The last column is the related party's name: the client if any, else the
            // opportunity, else the prospect. Because IN matches owner or invitee, a meeting the
            // user both owns and is invited to still appears once.
            string sql = string.Format(@"select r.id, isnull(r.Nombre,''), isnull(rel.nombre,''), r.fechaHoraInicio, r.activa, (isnull(cli.nombre,isnull(op.nombre, pro.nombre))) from tblReuniones r with(nolock) left join tblRelacionesLlamadas rel with(nolock) on rel.id = r.idRelacionadaA left join tblClientes cli on cli.id = r.idCliente left join tblProspectos pro on pro.id = r.idProspecto left join tblOportunidades op on op.id = r.idOportunidad where (r.codigoUsuario = {0} or (r.id in (select idReunion from tblReunionesInvitados with(nolock) where idUsuario ={0}))) and r.idEmpresa = {1} and r.idSucursal ={2} and r.activa = 1", idUsuario, idEmpresa, idSucursal);          
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Soft-deactivates a meeting by setting activa to 0 instead of deleting it, so the user
        /// lists above, which require activa = 1, stop showing it. It gets a connection string, not
        /// a transaction, from the caller.
        /// </summary>
        public void DesactivarReunion(int idReunion, string cadenaConexion) {
            string sql = @"update tblReuniones set activa = 0 where id = " +idReunion;
            _DAO.ExecuteNonQuery(cadenaConexion, sql);
        }

        /// <summary>
        /// Same soft deactivation for a call in tblLlamadas. An id that matches no row updates
        /// nothing and raises no error here.
        /// </summary>
        public void DesactivarLlamada(int idLlamada, string cadenaConexion) {
            string sql = @"update tblLlamadas set activa = 0 where id = " + idLlamada;
            _DAO.ExecuteNonQuery(cadenaConexion, sql);
        }

        /// <summary>
        /// Same soft deactivation for a task in tblTareas, filtered out afterwards by
        /// ObtenerTareasPorUsuarioEmpresaSucursal.
        /// </summary>
        public void DesactivarTarea(int idTarea, string cadenaConexion) {
            string sql = @"update tblTareas set activa = 0 where id = " + idTarea;
            _DAO.ExecuteNonQuery(cadenaConexion, sql);
        }

        /// <summary>
        /// Returns only the requisito text of every requirement row linked to the given sales stage
        /// id, in whatever order the server returns them.
        /// </summary>
        public DataTable ObtenerRequisitosPorEtapa(int idEtapaVenta, SqlTransaction sqlTrans) {
            string sql = string.Format(@"select requisito from tblEtapasVentasRequisitos with(nolock) where idEtapaVenta = {0}", idEtapaVenta);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists every stage under the first-level stage assigned to the opportunity, in ascending
        /// orden, rather than only the stage it is at. An unknown opportunity id returns no rows.
        /// </summary>
        public DataTable ObtenerEtapasPorOportunidad(int idOportunidad, SqlTransaction sqlTrans) {
            string sql = string.Format(@"select isnull(et.nombre,''), isnull(et.descripcion,''),et.orden from tblOportunidades o with(nolock) inner join tblEtapasVentasPrimerNivel ep with(nolock) on ep.id = o.idEtapaPrimerNivel inner join tblEtapasVentas et with(nolock) on et.idEtapaPadre = ep.id where o.id = {0} order by et.orden", idOportunidad);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Returns opportunities matching a caller-built condition, ordered by prioridad ascending
        /// and then by porcentajeAvance descending.
        /// </summary>
        public DataTable ObtenerMejoresOportunidadesPorUsuario(string where, SqlTransaction sqlTrans) {
            // where is inserted verbatim after "1=1 and", so it must be a complete non-empty
            // boolean expression that may use the aliases o, io, etapa and cli. DISTINCT collapses
            // the duplicates that the left join to invitees would create, one per invitee.
            // Opportunities without a matching client or stage are dropped by the inner joins.
            string sql = string.Format(@"select distinct o.id, o.clave, o.nombre, o.fechaEstimadaCierre, etapa.nombre, isnull(o.porcentajeAvance,0),etapa.orden, o.habilitada, o.porcentajeAvance,o.prioridad from tblOportunidades o with(nolock) left join tblinvitadosoportunidades io with(nolock) on io.idOportunidad = o.id inner join tblEtapasVentas etapa with(nolock) on etapa.id = o.idEtapa inner join tblClientes cli with(nolock) on cli.id = o.idCliente where 1=1 and {0} order by o.prioridad, o.porcentajeAvance desc", where);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists an opportunity's tasks with their relation and priority names. The inner join on
        /// tblPrioridadesTareas drops tasks whose priority has no matching row.
        /// </summary>
        public DataTable ObtenerTareasPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans) {
            // The stage filter is added only when orden > 0: orden 3 appends "and ordenOportunidad
            // =3", while 0 or a negative value returns the tasks of every stage.
            string sql = string.Format(@"select ll.id, isnull(ll.nombre,''), isnull(rel.nombre,''), ll.fechaInicio, ll.fechaFin, pri.nombre, isnull(ll.descripcion,''), ll.alta from tblTareas ll left join tblRelacionesLlamadas rel with(nolock) on rel.id = ll.idRelacion inner join tblPrioridadesTareas pri with(nolock) on pri.id = ll.idPrioridad where ll.idOportunidad = {0} {1}", idOportunidad, orden > 0? "and ordenOportunidad ="+orden : "");
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists an opportunity's uploaded files with their uploader. Unlike the task, meeting and
        /// call queries, orden is always applied, so 0 matches only rows stored with orden 0.
        /// </summary>
        public DataTable ObtenerArchivosPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans) {
            string sql = string.Format(@"select a.id,a.nombre, u.id, u.clave, u.nombre, isnull(a.comentarios,''), a.fecha,a.idOportunidad, a.orden from tblArchivosOportunidades a with(nolock) inner join tblUsuarios u with(nolock) on u.id = a.idUsuario where a.idOportunidad = {0} and a.orden = {1}", idOportunidad, orden);
            
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists an opportunity's meetings, both active and inactive, with an optional stage filter
        /// added only when orden &gt; 0, as in the task query.
        /// </summary>
        public DataTable ObtenerReunionesPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans) {
            
            string sql = string.Format(@"select ll.id, isnull(ll.nombre,''), isnull(rel.nombre,''), ll.fechaHoraInicio, ll.activa, ll.fechaHoraFinal, isnull(ll.lugar,''), isnull(ll.observaciones,''), ll.alta from tblReuniones ll with(nolock) left join tblRelacionesLlamadas rel with(nolock) on rel.id = ll.idRelacionadaA where ll.idOportunidad = {0} {1}", idOportunidad, orden > 0 ? "and ordenOportunidad =" + orden : "");
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists the sales documents issued for one opportunity stage together with customer data.
        /// The stage filter on ordenOportunidad is always applied.
        /// </summary>
        public DataTable ObtenerComprobantesPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans) { 
                        
            // The last column looks up the scheme clave from the series row that matches the
            // document's company, branch, document type and serie. With no match, including a NULL
            // serie, it is NULL; with several matches, TOP 1 without ORDER BY takes whichever row
            // the server returns first.
            string sql = string.Format(@"select v.id,tc.nombre, isnull(v.serie,''), v.folio,v.fechaEmision, v.fechaCancelacion,cli.clave,cli.rfc, cli.nombre,cli.id, (select top 1 esquema.clave from tblSeriesFoliosDocumentos s with(nolock) inner join tblEsquemasCFDs esquema with(nolock) on esquema.id = s.idEsquema where s.idEmpresa = v.idempresa and s.idSucursal = v.idsucursal and s.idTipoDocto = v.idDocumentoVenta and s.serie = v.serie)  from tblDocumentosVentasEmitidos v with(nolock) inner join tblClientes cli with(nolock) on cli.id = v.idCliente inner join tblTiposComprobantesVentas tc with(nolock) on tc.id = v.idDocumentoVenta where v.idOportunidad = {0} and v.ordenOportunidad = {1}", idOportunidad, orden);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists an opportunity's calls, both active and inactive, with their relation name joined
        /// through relacionadaA. The stage filter is added only when orden &gt; 0.
        /// </summary>
        public DataTable ObtenerLlamadasPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans) {
            
            string sql = string.Format(@"select ll.id, isnull(ll.asunto,''), isnull(rel.nombre,''), ll.fechaHoraInicio, ll.activa, isnull(ll.observaciones,''), ll.alta from tblLlamadas ll with(nolock) left join tblRelacionesLlamadas rel with(nolock) on rel.id = ll.relacionadaA where ll.idOportunidad = {0} {1}", idOportunidad, orden > 0 ? "and ordenOportunidad =" + orden : "");
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists active calls of one company and branch owned by the user or listing the user in
        /// tblLlamadasInvitados. The name column falls back from client to opportunity to prospect
        /// and finally to the free-text otroNombre.
        /// </summary>
        public DataTable ObtenerLlamadasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal, SqlTransaction sqlTrans) {
            string sql = string.Format(@"select ll.id, isnull(ll.asunto,''), isnull(rel.nombre,''), ll.fechaHoraInicio, ll.activa, (isnull(cli.nombre,isnull(op.nombre, isnull(pro.nombre, ll.otroNombre)))) from tblLlamadas ll with(nolock) left join tblRelacionesLlamadas rel with(nolock) on rel.id = ll.relacionadaA left join tblClientes cli with(nolock) on cli.id = ll.idCliente left join tblProspectos pro with(nolock) on pro.id = ll.idProspecto left join tblOportunidades op with(nolock) on op.id = ll.idOportunidad where (ll.codigoUsuario = {0} or (ll.id in (select idLlamada from tblLlamadasInvitados with(nolock) where idUsuario ={0}))) and ll.idEmpresa = {1} and ll.idSucursal ={2} and ll.activa = 1", idUsuario, idEmpresa, idSucursal);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }

        /// <summary>
        /// Lists active tasks of one company and branch owned by the user or where the user appears
        /// as idInvitado in tblInvitadosTareas. The name fallback stops at the prospect, so it can
        /// be NULL.
        /// </summary>
        public DataTable ObtenerTareasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal, SqlTransaction sqlTrans) {
            string sql = string.Format(@"select ll.id, isnull(ll.nombre,''), isnull(rel.nombre,''), ll.fechaInicio, ll.activa, (isnull(cli.nombre,isnull(op.nombre, pro.nombre))) from tblTareas ll with(nolock) left join tblRelacionesLlamadas rel with(nolock) on rel.id = ll.idRelacion left join tblClientes cli with(nolock) on cli.id = ll.idCliente left join tblProspectos pro with(nolock) on pro.id = ll.idProspecto left join tblOportunidades op with(nolock) on op.id = ll.idOportunidad  where (ll.codigoUsuario = {0} or (ll.id in (select idTarea from tblInvitadosTareas with(nolock) where idInvitado ={0}))) and ll.idEmpresa = {1} and ll.idSucursal ={2} and ll.activa = 1", idUsuario, idEmpresa, idSucursal);
            return (_DAO.ObtenerDataTable(sqlTrans, sql));
        }
    }
}
