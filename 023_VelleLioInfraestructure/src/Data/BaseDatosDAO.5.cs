/*
 * Writes movement headers and detail lines for receivables, payables and treasury inside the
 * caller's transaction, and runs repair scripts read from disk. It also reads level structures per
 * company and sums accounting and budget amounts for the SA balance functions. The SA methods
 * share SumarPolizas or SumarPresupuesto, which grow a value list and append @pN placeholders
 * numbered by its current count; FiltroCuentas adds the account condition last. The merge methods
 * copy a table from a second database on the same server with ids shifted past the destination's
 * highest, save each script under UnirBD and log the shift in tblUnirBDBitacora. UnirTablaCFD_XML
 * reads the logged tblCFD shift, so tblCFD must be merged before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// Movements of receivables, payables and treasury, the accounting balances (SA*), the level
    /// structures, the repairs (each a script of the web app under Scripts\) and the merging of two
    /// databases.
    /// </summary>
    public partial class BaseDatosDAO : IBaseDatosDAO
    {
        #region Movimientos

        private static void InsertarCabecera(string tabla, int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans)
        {
            // The table name is joined into the text from the fixed wrappers below. fecha must be
            // yyyyMMdd text for convert style 112. hora is the server's current time.
            Ejecutar(trans, "insert into " + tabla + " (idEmpresa, idSucursal, idTipoPoliza, fecha, clave, anio, mes, hora) " +
                            "values (@p0, @p1, @p2, convert(datetime, @p3, 112), @p4, @p5, @p6, GETDATE())",
                            idemp, idSuc, idTipoPoliza, fecha, clave, anio, mes);
        }

        public void InsertarCabeceraMovimientoCXC(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans)
        {
            // The three header wrappers differ only in the table they write.
            InsertarCabecera("tblMovimientosCXC", idemp, idSuc, anio, mes, idTipoPoliza, clave, fecha, trans);
        }

        public void InsertarCabeceraMovimientoCXP(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans)
        {
            InsertarCabecera("tblMovimientosCXP", idemp, idSuc, anio, mes, idTipoPoliza, clave, fecha, trans);
        }

        public void InsertarCabeceraMovimientoTesoreria(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans)
        {
            InsertarCabecera("tblMovimientosTesoreria", idemp, idSuc, anio, mes, idTipoPoliza, clave, fecha, trans);
        }

        /// <summary>
        /// Runs the database's stored procedure of a detail insert with the caller's values in the
        /// order given (the text "null" is a null) and returns the id it selects.
        /// </summary>
        private static long InsertarDetalle(string procedimiento, List<string> pm, SqlTransaction trans)
        {
            // A null or the literal text "null" becomes a null parameter; other entries pass as
            // strings.
            object[] valores = pm.Select(v => v == null || v == "null" ? null : (object)v).ToArray();
            // Three values give "@p0, @p1, @p2"; an empty pm gives no arguments.
            string argumentos = string.Join(", ", Enumerable.Range(0, valores.Length).Select(i => "@p" + i).ToArray());
            // The call is positional, so pm must follow the procedure's parameter order. The id is
            // the first column of the first row the procedure selects.
            object id = Escalar(trans, "exec dbo." + procedimiento + " " + argumentos, valores);
            // No row or a NULL id returns 0.
            return id == null || id == DBNull.Value ? 0L : Convert.ToInt64(id);
        }

        public long InsertarDetalleMovimientoCXC(List<string> pm, SqlTransaction trans)
        {
            return InsertarDetalle("spInsertarDetalleMovimientoCXC", pm, trans);
        }

        public long InsertarDetalleMovimientoCXCAbono(List<string> pm, SqlTransaction trans)
        {
            return InsertarDetalle("spInsertarDetalleMovimientoCXCAbono", pm, trans);
        }

        /// <summary>A payables line of a payment, a charge or a credit as its cargoAbono (the 9th value) says.</summary>
        public long InsertarDetalleMovimientoCXPCargo(List<string> pm, SqlTransaction trans)
        {
            return InsertarDetalle("spInsertarDetalleMovimientoCXP", pm, trans);
        }

        public long InsertarDetalleMovimientoCXPAbono(List<string> pm, SqlTransaction trans)
        {
            return InsertarDetalle("spInsertarDetalleMovimientoCXP", pm, trans);
        }

        public long InsertarDetalleMovimientoCXPCargoTeso(List<string> pm, SqlTransaction trans)
        {
            return InsertarDetalle("spInsertarDetalleMovimientoCXPCargoTeso", pm, trans);
        }

        public long InsertarDetalleMovimientoTesoreriaEgreso(List<string> pm, SqlTransaction trans)
        {
            return InsertarDetalle("spInsertarDetalleMovimientoTesoreriaEgreso", pm, trans);
        }

        public void ActualizarDiferenciaDetalleMovimientoCXCAbono(long idMovimientoDetalle, decimal diferencia, SqlTransaction trans)
        {
            // Stores the difference on a single detail line, chosen by its id.
            Ejecutar(trans, "update tblMovimientosCXCDetalle set diferencia = @p0 where id = @p1", diferencia, idMovimientoDetalle);
        }

        public void ActualizarTicketIdFactura(long idTicket, long idFactura, SqlTransaction sqlTrans)
        {
            // Points the ticket's idFactura at the invoice, linking the two documents.
            Ejecutar(sqlTrans, "update tblDocumentosVentasEmitidos set idFactura = @p0 where id = @p1", idFactura, idTicket);
        }

        #endregion

        #region Reparaciones (scripts de la aplicación)

        /// <summary>
        /// Runs a script of the web app (Scripts\&lt;carpeta&gt;\&lt;archivo&gt;) on the database, with
        /// @idEmpresa set when given.
        /// </summary>
        private static void EjecutarScriptAplicacion(string conn, string carpeta, string archivo, int? idEmpresa = null)
        {
            // The file is read at each call, so a missing file throws before any connection opens.
            string script = File.ReadAllText(Path.Combine(RutaScripts(null, carpeta), archivo));
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                // The whole file runs as one command, which is a single batch, so it cannot
                // contain client separators such as GO.
                using (SqlCommand cmd = CrearComando(conexion, null, script, null))
                {
                    // @idEmpresa is added only when a value is given. RepararCuentasContables
                    // always passes one, 0 by default, so its script always has it.
                    if (idEmpresa.HasValue)
                    {
                        cmd.Parameters.AddWithValue("@idEmpresa", idEmpresa.Value);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void ActualizaTotalesVentas(string conn)
        {
            EjecutarScriptAplicacion(conn, "Ventas", "SAActualizarTotalesVentas.sql");
        }

        public void ActualizarSaldosMensuales(string conn)
        {
            EjecutarScriptAplicacion(conn, "CuentasPorCobrar", "SAActualizarSaldosMensualesCXC.sql");
        }

        public void ActualizarSaldosMensualesCXP(string conn)
        {
            EjecutarScriptAplicacion(conn, "CuentasPorPagar", "SAActualizarSaldosMensualesCXP.sql");
        }

        public void RepararCuentasContables(string conn, int idEmpresa = 0)
        {
            EjecutarScriptAplicacion(conn, "Contabilidad", "SARepararCuentasContables.sql", idEmpresa);
        }

        public void RepararCentrosICG(string conn)
        {
            EjecutarScriptAplicacion(conn, "Contabilidad", "SARepararCentrosCostos.sql");
        }

        public void RepararActivosFijos(string conn)
        {
            EjecutarScriptAplicacion(conn, "Contabilidad", "SARepararActivosFijos.sql");
        }

        public void RepararCuentasTesoreria(string conn)
        {
            EjecutarScriptAplicacion(conn, "Tesoreria", "SARepararCuentasTesoreria.sql");
        }

        public void RepararLineas(string conn)
        {
            EjecutarScriptAplicacion(conn, "Inventarios", "SARepararLineas.sql");
        }

        /// <summary>
        /// Runs the caller's repair query for the payments without a bank account.
        /// </summary>
        public void RepararCuentasBancariasPagos(string conn, string query)
        {
            // Runs the caller's query as given.
            Ejecutar(conn, query);
        }

        #endregion

        #region Estructuras

        private static DataTable ObtenerEstructurasPorEmpresa(string conn, int tipo)
        {
            // Columns are read by position: 0 structure id, 1 company id, 2 company key, 3 company
            // name, and 4 the structure text with NULL as "". Rows come ordered by company key.
            return Consultar(conn, "select en.id, e.id, e.clave, e.nombre, isnull(en.estructura,'') from tblEstructurasNivel en with(nolock) " +
                                   "inner join tblEmpresas e with(nolock) on e.id = en.idEmpresa where en.tipo = @p0 order by e.clave", tipo);
        }

        public List<EstructuraCuentaContable> ObtenerEstrucutrasCuentaContable(string conn)
        {
            // Convert.ToInt32 on the company key requires it to be numeric, or the mapping throws.
            return ObtenerEstructurasPorEmpresa(conn, 4).Rows.Cast<DataRow>().Select(r => new EstructuraCuentaContable
            {
                Id = Convert.ToInt32(r[0]), EmpresaId = Convert.ToInt32(r[1]), EmpresaClave = Convert.ToInt32(r[2]), EmpresaNombre = Texto(r[3]), Estructura = Texto(r[4])
            }).ToList();
        }

        public List<EstructuraCentroCosto> ObtenerEstructuraCentroCosto(string conn)
        {
            return ObtenerEstructurasPorEmpresa(conn, 3).Rows.Cast<DataRow>().Select(r => new EstructuraCentroCosto
            {
                Id = Convert.ToInt32(r[0]), EmpresaId = Convert.ToInt32(r[1]), EmpresaClave = Convert.ToInt32(r[2]), EmpresaNombre = Texto(r[3]), Estructura = Texto(r[4])
            }).ToList();
        }

        public List<EstructuraActivoFijo> ObtenerEstrucutrasActivoFijo(string conn)
        {
            return ObtenerEstructurasPorEmpresa(conn, 8).Rows.Cast<DataRow>().Select(r => new EstructuraActivoFijo
            {
                Id = Convert.ToInt32(r[0]), EmpresaId = Convert.ToInt32(r[1]), EmpresaClave = Convert.ToInt32(r[2]), EmpresaNombre = Texto(r[3]), Estructura = Texto(r[4])
            }).ToList();
        }

        public List<EstructuraLineaArticulo> ObtenerEstructuraLineas(string conn)
        {
            // These structures carry only id and text, with no company.
            return Consultar(conn, "select id, isnull(estructura,'') from tblEstructurasNivel with(nolock) where tipo = 1").Rows.Cast<DataRow>()
                .Select(r => new EstructuraLineaArticulo { Id = Convert.ToInt32(r[0]), Estructura = Texto(r[1]) }).ToList();
        }

        public List<TipoPolizaImportacion> ObtenerTiposPoliza(string conn)
        {
            // Policy types come sorted by key.
            return Consultar(conn, "select id, clave, nombre from tblTiposPolizas with(nolock) order by clave").Rows.Cast<DataRow>()
                .Select(r => new TipoPolizaImportacion { Id = Convert.ToInt32(r[0]), Clave = Texto(r[1]), Nombre = Texto(r[2]) }).ToList();
        }

        #endregion

        #region Saldos de contabilidad (SA)

        /// <summary>
        /// The condition on the print line of the account (n.lineaImpresion) for a list of accounts
        /// such as "1101,1102-1105": the single ones in an IN list, the ranges as BETWEEN.
        /// </summary>
        private string FiltroCuentas(string cuentas, List<object> valores)
        {
            List<string> condiciones = new List<string>();
            // The single accounts come back comma-joined, and each one becomes its own parameter.
            string entrada = ObtenerFiltrosIN(cuentas);
            if (!string.IsNullOrEmpty(entrada))
            {
                List<string> marcas = new List<string>();
                foreach (string cuenta in entrada.Split(','))
                {
                    // Numbering from valores.Count continues after the caller's values; in
                    // SumarPolizas with five values already added, the first account becomes @p5.
                    marcas.Add("@p" + valores.Count);
                    valores.Add(cuenta.Trim());
                }
                condiciones.Add("n.lineaImpresion in (" + string.Join(",", marcas.ToArray()) + ")");
            }
            foreach (string rango in ObtenerFiltrosBetween(cuentas))
            {
                // Each range arrives as "low and high" and is split on " and " into two bound
                // parameters.
                string[] limites = rango.Split(new[] { " and " }, StringSplitOptions.None);
                condiciones.Add("n.lineaImpresion between @p" + valores.Count + " and @p" + (valores.Count + 1));
                valores.Add(limites[0].Trim());
                valores.Add(limites[1].Trim());
            }
            // With no account, "1=0" matches nothing, so sums come out 0 and the name empty
            // instead of covering every account.
            return condiciones.Count == 0 ? "1=0" : "(" + string.Join(" or ", condiciones.ToArray()) + ")";
        }

        /// <summary>
        /// Sum of charges (tipo 1), credits (tipo 2) or charges minus credits (else) of the policy
        /// lines of the accounts, in the company (by key), in the policy states given, optionally in a
        /// branch, cost centers and a date range (yyyyMMdd), and in the month range [mesDesde,
        /// mesHasta] of the year.
        /// </summary>
        private decimal SumarPolizas(int tipo, string cuentas, int mesDesde, int mesHasta, int anio, int empresaClave, string estado, int sucursalClave, string centros, string fechaInicio, string fechaFin)
        {
            List<object> valores = new List<object>();
            // tipo 1 sums charges, tipo 2 credits, and anything else the net: charge 100 and
            // credit 30 give 70.
            string importe = tipo == 1 ? "cpd.importeCargo" : tipo == 2 ? "cpd.importeAbono" : "cpd.importeCargo - cpd.importeAbono";
            StringBuilder sql = new StringBuilder();
            sql.Append("select isnull(sum(" + importe + "),0) from tblCapturasPolizaDetalle cpd with(nolock) ");
            sql.Append("inner join tblCapturasPoliza cp with(nolock) on cp.id = cpd.idCapturaPoliza ");
            sql.Append("inner join tblCuentasContables cc with(nolock) on cc.id = cpd.idCuentaContable ");
            sql.Append("inner join tblNiveles n with(nolock) on n.id = cc.idNivel ");
            sql.Append("inner join tblEmpresas e with(nolock) on e.id = cp.idEmpresa ");
            sql.Append("left join tblSucursales s with(nolock) on s.id = cp.idSucursal ");
            // @p0 to @p3 are fixed: company key, year, first month and last month.
            sql.Append("where e.clave = @p0 and YEAR(cp.fecha) = @p1 and MONTH(cp.fecha) between @p2 and @p3 ");
            valores.Add(empresaClave);
            valores.Add(anio);
            valores.Add(mesDesde);
            valores.Add(mesHasta);
            // The state list matches by commas: ",1,6," like '%,6,%' accepts state 6 but not 16. A
            // null estado falls back to "1,6".
            sql.Append("and ',' + @p4 + ',' like '%,' + convert(varchar, cp.estado) + ',%' ");
            valores.Add(estado ?? "1,6");
            if (sucursalClave > 0)
            {
                // Optional filters take the next free number, so their placeholders shift with the
                // filters added before them.
                sql.Append("and s.clave = @p" + valores.Count + " ");
                valores.Add(sucursalClave);
            }
            if (!string.IsNullOrEmpty(centros))
            {
                sql.Append("and ',' + @p" + valores.Count + " + ',' like '%,' + convert(varchar, cpd.idCentroCosto) + ',%' ");
                valores.Add(centros);
            }
            // The date filter applies only when both bounds are given, each as yyyyMMdd text.
            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                sql.Append("and convert(varchar, cp.fecha, 112) between @p" + valores.Count + " and @p" + (valores.Count + 1) + " ");
                valores.Add(fechaInicio);
                valores.Add(fechaFin);
            }
            // The account condition goes last, numbered after every other value.
            sql.Append("and " + FiltroCuentas(cuentas, valores));
            object suma = Escalar(sm.cadenaConexion, sql.ToString(), valores.ToArray());
            // No row or a NULL sum returns 0.
            return suma == null || suma == DBNull.Value ? 0m : Convert.ToDecimal(suma);
        }

        public decimal SACargoAbono(int tipo, string cuentas, string mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "")
        {
            // mes is one month or a list of them ("1,2,3"): from its first to its last.
            string[] meses = mes.Split(',');
            // "1,2,3" gives months 1 to 3 and "4" gives 4 to 4; a non-numeric month throws
            // FormatException.
            return SumarPolizas(tipo, cuentas, int.Parse(meses[0]), int.Parse(meses[meses.Length - 1]), anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
        }

        public decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "")
        {
            // A lower bound of 0 takes every month from the first up to mes, giving a year-to-date
            // net.
            return SumarPolizas(0, cuentas, 0, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
        }

        public decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "")
        {
            // The same month on both bounds gives the net of that month alone.
            return SumarPolizas(0, cuentas, mes, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
        }

        public string SANombre(string cuentas, int empresaClave)
        {
            // empresaClave takes @p0, so the accounts are numbered from @p1.
            List<object> valores = new List<object> { empresaClave };
            string sql = "select top 1 n.nombre from tblCuentasContables cc with(nolock) inner join tblNiveles n with(nolock) on n.id = cc.idNivel " +
                         "inner join tblEmpresas e with(nolock) on e.id = cc.idEmpresa where e.clave = @p0 and " + FiltroCuentas(cuentas, valores) + " order by n.lineaImpresion";
            return Texto(Escalar(sm.cadenaConexion, sql, valores.ToArray()));
        }

        private decimal SumarPresupuesto(string cuentas, int mesDesde, int mesHasta, int anio, int empresaClave, int sucursalClave, string centros, bool incuirPresupReclasificado)
        {
            List<object> valores = new List<object> { empresaClave, anio, mesDesde, mesHasta };
            StringBuilder sql = new StringBuilder();
            // With the flag, each detail line's reclassified amount is added, with NULL counted as
            // 0.
            sql.Append("select isnull(sum(pd.importe" + (incuirPresupReclasificado ? " + isnull(pd.importeReclasificado,0)" : "") + "),0) ");
            sql.Append("from tblPresupuestosContabilidadDetalle pd with(nolock) inner join tblPresupuestosContabilidad p with(nolock) on p.id = pd.idPresupuestoContabilidad ");
            sql.Append("inner join tblCuentasContables cc with(nolock) on cc.idNivel = p.idCuentaContable inner join tblNiveles n with(nolock) on n.id = cc.idNivel ");
            sql.Append("inner join tblEmpresas e with(nolock) on e.id = p.idEmpresa left join tblSucursales s with(nolock) on s.id = p.idSucursal ");
            // @p0 to @p3 are company key, year, first month and last month.
            sql.Append("where e.clave = @p0 and p.anio = @p1 and pd.mes between @p2 and @p3 ");
            if (sucursalClave > 0)
            {
                sql.Append("and s.clave = @p" + valores.Count + " ");
                valores.Add(sucursalClave);
            }
            if (!string.IsNullOrEmpty(centros))
            {
                sql.Append("and ',' + @p" + valores.Count + " + ',' like '%,' + convert(varchar, p.idCentroCosto) + ',%' ");
                valores.Add(centros);
            }
            sql.Append("and " + FiltroCuentas(cuentas, valores));
            object suma = Escalar(sm.cadenaConexion, sql.ToString(), valores.ToArray());
            return suma == null || suma == DBNull.Value ? 0m : Convert.ToDecimal(suma);
        }

        public decimal SASaldoAcumPresupuesto(string cuentas, int mes, int anio, int empresaClave, int sucursalClave = 0, string centros = "", bool incuirPresupReclasificado = false)
        {
            // Starts at month 1, so the result is the budget accumulated through mes.
            return SumarPresupuesto(cuentas, 1, mes, anio, empresaClave, sucursalClave, centros, incuirPresupReclasificado);
        }

        public decimal SASaldoMesPresupuesto(string cuentas, int mes, int anio, int empresaClave, int sucursalClave = 0, string centros = "", bool incuirPresupReclasificado = false)
        {
            return SumarPresupuesto(cuentas, mes, mes, anio, empresaClave, sucursalClave, centros, incuirPresupReclasificado);
        }

        #endregion

        #region Unir bases de datos

        /// <summary>
        /// Copies the rows of a table of entityCopia into the same table of entity (both on the same
        /// server), the columns in columnasG (rows of ObtenerColumnasTodasTablas), ids shifted past
        /// the highest of entity so that they do not collide; the script run is also written to ruta
        /// (Scripts\UnirBD\&lt;table&gt;.sql) and the merge is logged in tblUnirBDBitacora.
        /// </summary>
        public void UnirTabla(BaseDatos entity, BaseDatos entityCopia, string ruta, string nombreTabla, DataTable columnasG)
        {
            // Takes this table's columns from the shared listing; with none, the method returns
            // without touching either database.
            List<string> columnas = columnasG.Rows.Cast<DataRow>()
                .Where(r => r["TABLE_NAME"].ToString() == nombreTabla)
                .Select(r => r["COLUMN_NAME"].ToString()).ToList();
            if (columnas.Count == 0)
            {
                return;
            }
            string destino = "[dbo]." + Identificador(nombreTabla);
            // The source is named by database, schema and table, so both databases must be on the
            // same server.
            string origen = Identificador(entityCopia.NombreBaseDatos) + ".[dbo]." + Identificador(nombreTabla);
            string lista = string.Join(", ", columnas.Select(c => Identificador(c)).ToArray());
            bool tieneId = columnas.Contains("id");
            string conn = CrearConexionBaseDatos(entity);
            // The shift is the destination's highest id, or 0 when empty. With 120, source ids 1
            // and 5 become 121 and 125. A table without an id column is not shifted.
            long desplazamiento = tieneId ? Convert.ToInt64(Escalar(conn, "select isnull(max(id),0) from " + destino)) : 0L;
            StringBuilder script = new StringBuilder();
            script.AppendLine("declare @desplazamiento bigint = " + desplazamiento + ";");
            if (tieneId)
            {
                // Turns identity_insert on only for tables with an identity column, where explicit
                // ids would otherwise be refused. The script turns it off again because only one
                // table per session may have it on.
                script.AppendLine("if OBJECTPROPERTY(OBJECT_ID('" + nombreTabla.Replace("'", "''") + "'), 'TableHasIdentity') = 1 set identity_insert " + destino + " on;");
            }
            // Only the column named exactly id is shifted; every other column is copied unchanged.
            string seleccion = string.Join(", ", columnas.Select(c => c == "id" ? "id + @desplazamiento" : Identificador(c)).ToArray());
            script.AppendLine("insert into " + destino + " (" + lista + ") select " + seleccion + " from " + origen + ";");
            if (tieneId)
            {
                script.AppendLine("if OBJECTPROPERTY(OBJECT_ID('" + nombreTabla.Replace("'", "''") + "'), 'TableHasIdentity') = 1 set identity_insert " + destino + " off;");
            }
            // The script is saved before it runs, so the file exists even when the run fails.
            GuardarScriptUnion(ruta, nombreTabla, script.ToString());
            Ejecutar(conn, script.ToString());
            // The shift is logged only after the insert succeeds.
            RegistrarUnion(conn, entityCopia.NombreBaseDatos, nombreTabla, desplazamiento);
        }

        /// <summary>
        /// Copies the XML of the vouchers of entityCopia_XML into entity_XML, each with the id its
        /// voucher got in the merged database (the id shifted as UnirTabla shifted tblCFD).
        /// </summary>
        public void UnirTablaCFD_XML(BaseDatos entity_XML, BaseDatos entityCopia_XML, string ruta, string nombreTabla, DataTable columnasG)
        {
            string destino = "[dbo]." + Identificador(nombreTabla);
            string origen = Identificador(entityCopia_XML.NombreBaseDatos) + ".[dbo]." + Identificador(nombreTabla);
            // Drops the last four characters of the XML database's name to reach the log in the
            // main database.
            string bitacora = Identificador(entity_XML.NombreBaseDatos.Substring(0, entity_XML.NombreBaseDatos.Length - 4)) + ".[dbo].[tblUnirBDBitacora]";
            // Takes the latest tblCFD shift by fecha. When no tblCFD merge is logged the shift is
            // 0 and the ids are copied unshifted.
            string script = "declare @desplazamiento bigint = isnull((select top 1 desplazamiento from " + bitacora + " where tabla = 'tblCFD' order by fecha desc),0);\r\n" +
                            "insert into " + destino + " (idCFD, documento) select idCFD + @desplazamiento, documento from " + origen + ";";
            GuardarScriptUnion(ruta, nombreTabla, script);
            Ejecutar(CrearConexionBaseDatos(entity_XML), script);
        }

        /// <summary>
        /// Records in entity's log that the merge of the database ended.
        /// </summary>
        public void UnirBaseDatosBitacora(BaseDatos entity, string ruta)
        {
            string conn = CrearConexionBaseDatos(entity);
            if (ExisteTabla(conn, "tblUnirBDBitacora"))
            {
                // Writes a marker row with an empty tabla and a 0 shift, named after the
                // destination database; it is skipped when the log table does not exist yet.
                Ejecutar(conn, "insert into tblUnirBDBitacora (baseDatos, tabla, desplazamiento, fecha) values (@p0, '', 0, GETDATE())", entity.NombreBaseDatos);
            }
        }

        private static void GuardarScriptUnion(string ruta, string nombreTabla, string script)
        {
            string carpeta = RutaScripts(ruta, "UnirBD");
            // CreateDirectory does nothing when the folder exists, and WriteAllText replaces an
            // earlier script for the same table.
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, nombreTabla + ".sql"), script);
        }

        private static void RegistrarUnion(string conn, string baseDatosCopia, string nombreTabla, long desplazamiento)
        {
            // Creates the log table on the first merge, so the insert below and later readers find
            // it.
            Ejecutar(conn, "if OBJECT_ID('tblUnirBDBitacora') is null create table tblUnirBDBitacora (id int identity(1,1) primary key, baseDatos varchar(200), tabla varchar(200), desplazamiento bigint, fecha datetime)");
            Ejecutar(conn, "insert into tblUnirBDBitacora (baseDatos, tabla, desplazamiento, fecha) values (@p0, @p1, @p2, GETDATE())", baseDatosCopia, nombreTabla, desplazamiento);
        }

        #endregion
    }
}
