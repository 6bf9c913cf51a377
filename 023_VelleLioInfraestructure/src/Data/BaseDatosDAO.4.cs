/*
 * Gives the services their SQL Server access for raw statements, name and id lookups, the
 * remembered login per IP, user sessions, database-wide settings and the audit log. Each method
 * builds a statement with @p0, @p1… placeholders and hands it, with the values in order, to the
 * shared Consultar, Escalar or Ejecutar helpers. When a transaction is given, the method takes the
 * transaction overload; otherwise it uses the connection string. Settings are campo/valor rows
 * with no company or branch: ConfigGet reads them and ConfigPut upserts them, and the session
 * timeout, password reminder and file-transfer flags are built on those two. Tables that may be
 * absent, tblUsuariosIp and tblUnirBDBitacora, are checked with ExisteTabla before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// Raw SQL, the names and lookups the services read, the remembered logins, the user sessions,
    /// the global settings (tblConfiguracionGlobal campo/valor) and the audit log.
    /// </summary>
    public partial class BaseDatosDAO : IBaseDatosDAO
    {
        #region SQL

        /// <summary>
        /// Runs the caller's text as given, with no parameters, and discards the count Ejecutar
        /// returns.
        /// </summary>
        public void ExecuteNonQuery(string Conn, string SQLQuery)
        {
            Ejecutar(Conn, SQLQuery);
        }

        /// <summary>
        /// Pass-through query on a connection string; the overload below runs inside the caller's
        /// transaction, so it also sees rows that transaction has not committed yet.
        /// </summary>
        public DataTable ObtenerDataTable(string Conn, string SQLQuery)
        {
            return Consultar(Conn, SQLQuery);
        }

        public DataTable ObtenerDataTable(SqlTransaction trans, string query)
        {
            return Consultar(trans, query);
        }

        public DataSet ObtenerDataSet(string Conn, string SQLQuery)
        {
            DataSet ds = new DataSet();
            // The connection is never opened here because SqlDataAdapter.Fill opens a closed
            // connection and closes it again. Each result set of the batch becomes one table of
            // ds.
            using (SqlConnection conexion = new SqlConnection(Conn))
            using (SqlCommand cmd = CrearComando(conexion, null, SQLQuery, null))
            {
                new SqlDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }

        public DataSet ObtenerDataSet(SqlTransaction trans, string SQLQuery)
        {
            DataSet ds = new DataSet();
            // Takes the transaction's own open connection and enlists the command in it. SqlClient
            // rejects a command on a connection with a pending local transaction unless the
            // command carries that transaction.
            using (SqlCommand cmd = CrearComando(trans.Connection, trans, SQLQuery, null))
            {
                new SqlDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }

        public int ExisteRegistroTabla(string sql, string cadenaConexion)
        {
            DataTable dt = Consultar(cadenaConexion, sql);
            // Returns how many rows the query yields, not a flag; zero means no match.
            return dt.Rows.Count;
        }

        public decimal ObtenerFieldArticuloCosteo(SqlTransaction trans, string query)
        {
            object valor = Escalar(trans, query);
            // A query with no row gives null and a NULL column gives DBNull, and both become 0.
            return valor == null || valor == DBNull.Value ? 0m : Convert.ToDecimal(valor);
        }

        public int EjecutarAccionTablaPorQuery(SqlTransaction trans, string query)
        {
            return Ejecutar(trans, query);
        }

        public DataTable ObtenerListaTablasSql(string conn)
        {
            // Keeps only real tables (BASE TABLE leaves out views), skips the diagram table and
            // sorts by name.
            return Consultar(conn, "select TABLE_NAME from INFORMATION_SCHEMA.TABLES where TABLE_TYPE = 'BASE TABLE' and TABLE_NAME <> 'sysdiagrams' order by TABLE_NAME");
        }

        #endregion

        #region Nombres y consultas

        public string ObtenerNombreEmpresa(string conn, int id)
        {
            // with(nolock) reads without waiting on locks, so it may see uncommitted names. The id
            // is bound as @p0.
            return Texto(Escalar(conn, "select nombre from tblEmpresas with(nolock) where id = @p0", id));
        }

        public string ObtenerNombreSucursal(string conn, int id)
        {
            return Texto(Escalar(conn, "select nombre from tblSucursales with(nolock) where id = @p0", id));
        }

        public string ObtenerNombreUsuario(string conn, int id)
        {
            return Texto(Escalar(conn, "select nombre from tblUsuarios with(nolock) where id = @p0", id));
        }

        public string ObtenerClaveAccesoUsuario(int idUsuario, string cadenaConexion)
        {
            return Texto(Escalar(cadenaConexion, "select claveAcceso from tblUsuarios with(nolock) where id = @p0", idUsuario));
        }

        /// <summary>
        /// Whether the user has corporate access (all companies and branches).
        /// </summary>
        public bool ConsultarUsuarioCorporativo(int idUsuario, string cadenaConexion)
        {
            // isnull turns a NULL flag into 0. An unknown user returns no row, so Escalar gives
            // null, which the next line also turns into false.
            object valor = Escalar(cadenaConexion, "select isnull(esAccesoCorporativo,0) from tblUsuarios with(nolock) where id = @p0", idUsuario);
            return valor != null && valor != DBNull.Value && Convert.ToBoolean(valor);
        }

        public int ObtenerClaveMaximaCliente(string conn)
        {
            // isnull makes an empty client table give 0 instead of NULL, so Convert.ToInt32 always
            // has a number.
            return Convert.ToInt32(Escalar(conn, "select isnull(max(clave),0) from tblClientes with(nolock)"));
        }

        public DataTable ObtenerIdsEmpresas(string conn)
        {
            return Consultar(conn, "select id from tblEmpresas with(nolock) order by id");
        }

        public DataTable EmpresasExistentes(string conexion)
        {
            return Consultar(conexion, "select id, clave, nombre from tblEmpresas with(nolock) order by clave");
        }

        public DataTable SucursalesExistentes(string conexion, string empresa)
        {
            // The company arrives as text and is parsed before the query, so a non-numeric value
            // throws FormatException and no query runs.
            return Consultar(conexion, "select id, clave, nombre from tblSucursales with(nolock) where idEmpresa = @p0 order by clave", int.Parse(empresa));
        }

        /// <summary>
        /// The users with access to the branch of the company.
        /// </summary>
        public DataTable ObtenerUsuario(string conexion, string empresa, string sucursal)
        {
            // Joins each user to its branch grants and each branch to its company. @p0 is the
            // company and @p1 the branch, both parsed from text.
            return Consultar(conexion, "select u.id, u.clave, u.nombre from tblUsuarios u with(nolock) inner join tblUsuarioSucursales us with(nolock) on us.idUsuario = u.id " +
                                       "inner join tblSucursales s with(nolock) on s.id = us.idSucursal where s.idEmpresa = @p0 and s.id = @p1 order by u.clave", int.Parse(empresa), int.Parse(sucursal));
        }

        /// <summary>
        /// The users with access to any of the branches (ids separated by commas) of the companies,
        /// as a comma-separated list of ids.
        /// </summary>
        public string ObtenerIdUsuarioConPermisoSucursales(string empresas, string sucursales, SqlTransaction trans, string conn)
        {
            // The comma trick matches an id inside a comma-separated list: with empresas "1,3",
            // ",1,3," like '%,3,%' matches company 3, while 13 fails because its pattern needs a
            // comma before 13.
            string sql = "select distinct us.idUsuario from tblUsuarioSucursales us inner join tblSucursales s on s.id = us.idSucursal " +
                         "where ',' + @p0 + ',' like '%,' + convert(varchar, s.idEmpresa) + ',%' and ',' + @p1 + ',' like '%,' + convert(varchar, s.id) + ',%'";
            // Null lists become "", so the pattern text is "," and no id matches, giving an empty
            // result.
            DataTable dt = trans != null ? Consultar(trans, sql, empresas ?? string.Empty, sucursales ?? string.Empty) : Consultar(conn, sql, empresas ?? string.Empty, sucursales ?? string.Empty);
            // Joins the first column of each row with commas; no rows gives "".
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        public DataTable ObtenerSucursalesBaseDatos(BaseDatos entity, string conn)
        {
            // An empty conn falls back to a connection string built from entity, so callers may
            // pass either one.
            return Consultar(string.IsNullOrEmpty(conn) ? CrearConexionBaseDatos(entity) : conn, "select idEmpresa, id from tblSucursales with(nolock) order by idEmpresa, id");
        }

        /// <summary>
        /// The document series of the database: company, branch and series id of each.
        /// </summary>
        public DataTable ObtenerSeriesBaseDatos(BaseDatos entity, string conn, int tipo = 1)
        {
            return Consultar(string.IsNullOrEmpty(conn) ? CrearConexionBaseDatos(entity) : conn, "select idEmpresa, idSucursal, id from tblSeriesFoliosDocumentos with(nolock) order by idEmpresa, idSucursal, id");
        }

        public DataTable ObtenerEmpresaSucursalPorIdDocumento(string conn, long idDoc, SqlTransaction sqlTrans)
        {
            string sql = "select idEmpresa, idSucursal from tblDocumentosVentasEmitidos with(nolock) where id = @p0";
            // When sqlTrans is given, the read runs inside the caller's open transaction.
            return sqlTrans != null ? Consultar(sqlTrans, sql, idDoc) : Consultar(conn, sql, idDoc);
        }

        public DataTable ObtenerCfdsEmpresaSucursal(string conn, int empresa, int sucursal, int tipoCfd, SqlTransaction sqlTans)
        {
            string sql = "select id, serie, folio, UUID, fecha from tblCFD with(nolock) where idEmpresa = @p0 and idSucursal = @p1 and tipoComprobante = @p2";
            return sqlTans != null ? Consultar(sqlTans, sql, empresa, sucursal, tipoCfd) : Consultar(conn, sql, empresa, sucursal, tipoCfd);
        }

        /// <summary>
        /// Locates the company, branch and document of a voucher from the data of its XML: by its
        /// id when given, else by series and folio of the issuer's RFC.
        /// </summary>
        public void ObtenerDatosXMLComprobanteInterfaz(int tipo, string conn, long idDoc, string serie, long numApro, int anoApro, string rfcEmisor, out int iEmpresa, out int iSucursal, out int idocto, SqlTransaction trans = null)
        {
            // When @p0 > 0, the document id alone selects the row. When @p0 = 0, the lookup uses
            // series, folio and issuer RFC, with a NULL series compared as "". top 1 keeps at most
            // one match.
            string sql = "select top 1 v.idEmpresa, v.idSucursal, v.idDocumentoVenta from tblDocumentosVentasEmitidos v with(nolock) " +
                         "inner join tblEmpresas e with(nolock) on e.id = v.idEmpresa " +
                         "where (@p0 > 0 and v.id = @p0) or (@p0 = 0 and isnull(v.serie,'') = @p1 and v.folio = @p2 and e.rfc = @p3)";
            object[] valores = { idDoc, serie ?? string.Empty, numApro, rfcEmisor ?? string.Empty };
            DataTable dt = trans != null ? Consultar(trans, sql, valores) : Consultar(conn, sql, valores);
            // The outs are zeroed before the check, so no match returns 0 for all three; C# also
            // requires them assigned on every path.
            iEmpresa = iSucursal = idocto = 0;
            if (dt.Rows.Count > 0)
            {
                iEmpresa = Convert.ToInt32(dt.Rows[0][0]);
                iSucursal = Convert.ToInt32(dt.Rows[0][1]);
                idocto = Convert.ToInt32(dt.Rows[0][2]);
            }
        }

        /// <summary>
        /// The relation of promissory notes (027 rptRelacionPagare reads its rows by position): one row per note of a
        /// series, grouped by payee key and folio, in the series' order. The dates are the screen's (dd/MM/yyyy; no end
        /// date: that day only); where and orderBy are the HQL of the same relation (PagareDAO), so only the order's
        /// direction is taken from them. Columns: 0-11 the note (id, payee, folio, notes, date, amount, in words, days,
        /// currency, interest, observations on, observations), 12-20 the series' note (id, key, amount, in words, due date,
        /// status, status date, comments, order), 21-29 the payee (id, person kind, layout, logo, address, name, RFC,
        /// -, key), 35-47 its address as ObtenerDeudores' 26-38.
        /// </summary>
        public DataTable ObtenerPagares(string conexion, string where, string orderBy, string fInicio, string fFin)
        {
            // Starts with 48 "null" expressions so that every position the report reads exists
            // even when nothing fills it.
            string[] c = Enumerable.Repeat("null", 48).ToArray();
            string[] pagare = { "p.id", "p.idBeneficiario", "p.folio", "p.totalPagares", "p.fecha", "p.importe", "p.importeLetra", "p.dias", "p.idMoneda",
                "isnull(p.interesMoratorio, '0')", "p.incluirObservaciones", "isnull(p.observaciones, '')", "s.id", "s.clave", "s.importe", "s.importeLetra",
                "s.vencimiento", "s.estatus", "s.fechaEstatus", "isnull(s.comentarios, '')", "s.orden", "b.id", "b.tipoPersona", "b.formatoImpresion",
                "b.logotipo", "b.idDireccion", "b.nombre", "b.rfc" };
            // The 28 note, series and payee expressions fill positions 0-27. Position 28 stays
            // null, 29 gets the payee key, 30-34 stay null, and Direccion fills 35-47.
            pagare.CopyTo(c, 0);
            c[29] = "b.clave";
            Direccion(c, 35);
            // Only a trailing "desc" in the caller's order text is used: "p.folio desc" puts "
            // desc" on both payee key and folio. s.orden stays ascending, so the series of each
            // note keep their order.
            string sentido = (orderBy ?? "").TrimEnd().EndsWith("desc", StringComparison.OrdinalIgnoreCase) ? " desc" : "";
            // Each expression is aliased cN by its index, c0 to c47, which is how the rows are
            // read by position.
            string sql = "select " + string.Join(", ", c.Select((x, i) => x + " c" + i)) + " from tblPagares p with(nolock)" +
                         " inner join tblSeriesPagare s with(nolock) on s.idPagare = p.id left join tblBeneficiarios b with(nolock) on b.id = p.idBeneficiario" +
                         " left join tblDirecciones dir with(nolock) on dir.id = b.idDireccion where convert(varchar, p.fecha, 112) between @p0 and @p1" +
                         " order by b.clave" + sentido + ", p.folio" + sentido + ", s.orden";
            // Convert.ToDateTime parses with the current culture, so the screen's dd/MM/yyyy text
            // needs a culture that reads it that way. An empty fFin makes both bounds the start
            // day.
            string inicio = Convert.ToDateTime(fInicio).ToString("yyyyMMdd");
            return Consultar(conexion, sql, inicio, string.IsNullOrEmpty(fFin) ? inicio : Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
        }

        /// <summary>
        /// The debtors of a note (rptRelacionPagare reads 2 name, 3 RFC and 26-38 the address: 26 postal code, 27 state,
        /// 28 street, 29 district, 30-31 phone, 33 city, 35 municipality, 37 inner and 38 outer number).
        /// </summary>
        public DataTable ObtenerDeudores(string conexion, int id)
        {
            // Debtors and guarantors share one query shape, differing only in table, link table
            // and link column; the note id binds to @p0.
            return Consultar(conexion, PersonasPagare("tblDeudores", "tblPagaresDeudores", "idDeudor"), id);
        }

        public DataTable ObtenerAvales(string conexion, int id)
        {
            return Consultar(conexion, PersonasPagare("tblAvales", "tblPagaresAvales", "idAval"), id);
        }

        static string PersonasPagare(string tabla, string relacion, string columna)
        {
            // Builds 39 slots: 0-5 are the person fields, 6-25 stay null, and Direccion fills
            // 26-38. This is the same address layout ObtenerPagares places at 35-47.
            string[] c = Enumerable.Repeat("null", 39).ToArray();
            new[] { "d.id", "d.clave", "d.nombre", "d.rfc", "d.idDireccion", "d.tipoPersona" }.CopyTo(c, 0);
            Direccion(c, 26);
            // The names come from the two fixed callers above; only the note id is a parameter.
            return "select " + string.Join(", ", c.Select((x, i) => x + " c" + i)) + " from " + relacion + " r with(nolock) inner join " + tabla +
                   " d with(nolock) on d.id = r." + columna + " left join tblDirecciones dir with(nolock) on dir.id = d.idDireccion where r.idPagare = @p0";
        }

        static void Direccion(string[] c, int desde)
        {
            // The thirteen expressions go to positions desde through desde+12, so c must have room
            // for them or CopyTo throws ArgumentException. The phone appears twice so that two
            // positions hold it.
            string[] direccion = { "dir.geneCP", "dir.geneEstadoNombre", "dir.geneCalle", "dir.geneColonia", "dir.geneTelefono", "dir.geneTelefono", "dir.id",
                "dir.geneCiudad", "dir.genePaisNombre", "dir.geneMunicipio", "dir.geneEntre", "dir.geneNumeroInterior", "dir.geneNumeroExterior" };
            direccion.CopyTo(c, desde);
        }

        public void EliminarEmpresaSucursal(int id, string sqlEliminaRelaciones, SqlTransaction sqlTrans, string entidad)
        {
            // The caller's statement runs first, with @id and @tabla, so related rows are removed
            // before the row itself. sqlTrans must not be null, since its connection is read here.
            using (SqlCommand cmd = CrearComando(sqlTrans.Connection, sqlTrans, sqlEliminaRelaciones, null))
            {
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@tabla", entidad);
                cmd.ExecuteNonQuery();
            }
            // A table name cannot be a parameter, so entidad goes through Identificador into the
            // text. Both steps share sqlTrans and are committed or rolled back together by its
            // owner.
            Ejecutar(sqlTrans, "delete from [dbo]." + Identificador(entidad) + " where id = @p0", id);
        }

        #endregion

        #region Último usuario por IP

        public DataTable ObtenerUltimoUsuarioLogin(string conn, string ip)
        {
            // The table is optional. Without it, an empty DataTable named "tabla" is returned so
            // callers see zero rows, and the update and delete below do nothing.
            if (!ExisteTabla(conn, "tblUsuariosIp"))
            {
                return new DataTable("tabla");
            }
            return Consultar(conn, "select ip, usuario, contrasena, idEmpresa, idSucursal from tblUsuariosIp with(nolock) where ip = @p0", ip);
        }

        public void GrabarUltimoUsuarioLogin(string conn, string query)
        {
            // Runs the caller's statement as given, without the table check the neighbouring
            // methods make.
            Ejecutar(conn, query);
        }

        public void ActualizarUltimoUsuarioLogin(string conn, int idEmpresa, int idSucursal, string ip)
        {
            if (ExisteTabla(conn, "tblUsuariosIp"))
            {
                // Changes only the company and branch remembered for that IP.
                Ejecutar(conn, "update tblUsuariosIp set idEmpresa = @p0, idSucursal = @p1 where ip = @p2", idEmpresa, idSucursal, ip);
            }
        }

        public void EliminarUltimoUsuarioLogin(string conn, string ip)
        {
            if (ExisteTabla(conn, "tblUsuariosIp"))
            {
                Ejecutar(conn, "delete from tblUsuariosIp where ip = @p0", ip);
            }
        }

        #endregion

        #region Sesiones

        public bool ExisteSesionSQL(int id, string appComputerId, string conn)
        {
            // Counts session rows for the user and machine; a null appComputerId is compared as
            // "".
            return Convert.ToInt32(Escalar(conn, "select count(idUsuario) from tblSesionesUsuarios with(nolock) where idUsuario = @p0 and appComputerId = @p1", id, appComputerId ?? string.Empty)) > 0;
        }

        public void ActualizarHoraFinSesion(DateTime fecha, int idUsuario, string appComputerId, string conn)
        {
            // Stamps every session row of that user and machine pair with the given end time.
            Ejecutar(conn, "update tblSesionesUsuarios set horaFinSesion = @p0 where idUsuario = @p1 and appComputerId = @p2", fecha, idUsuario, appComputerId ?? string.Empty);
        }

        /// <summary>
        /// Removes the sessions idle longer than the session minutes of the database.
        /// </summary>
        public void EliminarSesionesCaducas(string conn)
        {
            int minutos = ObtenerMinutosSesionUsuario(conn);
            // With minutos 60 and last activity at 10:00, the row is deleted once GETDATE passes
            // 11:00. A session with no end time counts from horaInicioSesion.
            Ejecutar(conn, "delete from tblSesionesUsuarios where DATEADD(minute, @p0, isnull(horaFinSesion, horaInicioSesion)) < GETDATE()", minutos);
        }

        public string ObtenerMensajeSesionSQL(int id, string appComputerId, string conn)
        {
            // isnull gives "" for a NULL message; no row gives null to Texto.
            return Texto(Escalar(conn, "select top 1 isnull(mensaje,'') from tblSesionesUsuarios with(nolock) where idUsuario = @p0 and appComputerId = @p1", id, appComputerId ?? string.Empty));
        }

        public void LimpiarMensajeUsuarioSQL(int id, string appComputerId, string conn)
        {
            // Blanks the message on every row of that user and machine pair.
            Ejecutar(conn, "update tblSesionesUsuarios set mensaje = '' where idUsuario = @p0 and appComputerId = @p1", id, appComputerId ?? string.Empty);
        }

        #endregion

        #region Configuración global

        /// <summary>
        /// The value of a setting of the database as a whole (no company, no branch), or "".
        /// </summary>
        public string ConfigGet(string conn, string p_sLlave)
        {
            // Rows tied to a company or branch are excluded. top 1 picks one row when a field is
            // stored twice, in no fixed order.
            return Texto(Escalar(conn, "select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = @p0 and isnull(idEmpresa,0) = 0 and isnull(idSucursal,0) = 0", p_sLlave));
        }

        public void ConfigPut(string conn, string p_sLlave, string p_sValor)
        {
            // Upserts by updating first and inserting only when no row matched. The insert leaves
            // idEmpresa and idSucursal out, so ConfigGet finds the new row only when their column
            // default is NULL or 0.
            int cambiados = Ejecutar(conn, "update tblConfiguracionGlobal set valor = @p1 where campo = @p0 and isnull(idEmpresa,0) = 0 and isnull(idSucursal,0) = 0", p_sLlave, p_sValor);
            if (cambiados == 0)
            {
                Ejecutar(conn, "insert into tblConfiguracionGlobal (campo, valor) values (@p0, @p1)", p_sLlave, p_sValor);
            }
        }

        private static int ObtenerEntero(string valor, int omision)
        {
            int resultado;
            // Any text that is not an int, including "" for an unset field, yields omision: "abc"
            // with omision 60 gives 60.
            return int.TryParse(valor, out resultado) ? resultado : omision;
        }

        /// <summary>
        /// Minutes of inactivity after which a session expires (60 unless set).
        /// </summary>
        public int ObtenerMinutosSesionUsuario(string conn)
        {
            return ObtenerEntero(ConfigGet(conn, "MinutosSesionUsuario"), 60);
        }

        public void GuardarActualizarMinutosSesionUsuario(string conn, int minutos)
        {
            // The value is stored as text, as ConfigPut takes strings for every field.
            ConfigPut(conn, "MinutosSesionUsuario", minutos.ToString());
        }

        /// <summary>
        /// Days after which users are asked to change their password (0, never, unless set).
        /// </summary>
        public int ObtenerDiasRecordarContrasena(string conn)
        {
            // An unset or unreadable value gives 0.
            return ObtenerEntero(ConfigGet(conn, "DiasRecordarContrasena"), 0);
        }

        public void GuardarActualizarDiasRecordarContrasena(string conn, int dias)
        {
            ConfigPut(conn, "DiasRecordarContrasena", dias.ToString());
        }

        /// <summary>
        /// The backup settings of the database (campos DiversosRespaldo* and
        /// UsarNombreBaseDatosRespaldo).
        /// </summary>
        public Dictionary<string, Object> ObtenerConfiguracionRespaldarInformacion(BaseDatos entity)
        {
            // like 'DiversosRespaldo%' takes every field starting with that prefix.
            return LeerConfiguraciones(entity, "select campo, valor from tblConfiguracionGlobal with(nolock) where campo like 'DiversosRespaldo%' or campo = 'UsarNombreBaseDatosRespaldo'");
        }

        /// <summary>
        /// The backup paths of the database (campos DiversosRuta*).
        /// </summary>
        public Dictionary<string, Object> ObtenerConfiguracionRutasRespaldarInformacion(BaseDatos entity)
        {
            return LeerConfiguraciones(entity, "select campo, valor from tblConfiguracionGlobal with(nolock) where campo like 'DiversosRuta%'");
        }

        private Dictionary<string, Object> LeerConfiguraciones(BaseDatos entity, string sql)
        {
            Dictionary<string, Object> configuracion = new Dictionary<string, object>();
            // Uses a connection string built from entity, not one passed in.
            foreach (DataRow row in Consultar(CrearConexionBaseDatos(entity), sql).Rows)
            {
                string campo = row[0].ToString();
                // When a field appears twice, the first row wins and later ones are skipped
                // instead of making Add throw.
                if (!configuracion.ContainsKey(campo))
                {
                    // NULL becomes "", while other values keep the type the reader gave them.
                    configuracion.Add(campo, row[1] == DBNull.Value ? string.Empty : row[1]);
                }
            }
            return configuracion;
        }

        /// <summary>
        /// The backup-system settings of the database; a row means it is a backup replica.
        /// </summary>
        public DataTable ObtenerConfiguracionSistemaRespaldo(BaseDatos entity)
        {
            // select * returns whatever columns the table has.
            return Consultar(CrearConexionBaseDatos(entity), "select * from tblConfiguracionSistemaDeRespaldo with(nolock)");
        }

        /// <summary>
        /// Whether the files of the database still have to be moved to the per-database folders.
        /// </summary>
        public bool RealizarTransferenciaArchivos(string conn)
        {
            // Any value but "1", including "" when unset, means the move is still pending.
            // ActualizaTransferenciaArchivos writes "1" to end it.
            return ConfigGet(conn, "TransferenciaArchivos") != "1";
        }

        public void ActualizaTransferenciaArchivos(string conn)
        {
            ConfigPut(conn, "TransferenciaArchivos", "1");
        }

        #endregion

        #region Bitácora

        public void GrabarBitacora(string conn, Bitacora b, bool usarTransaccion = true)
        {
            string sql = "insert into tblBitacora (idEmpresa, nombreEmpresa, idSucursal, nombreSucursal, idUsuario, nombreUsuario, catalogo, tipoMovimiento, fecha, descripcion) " +
                         "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)";
            // The values follow the column order @p0 to @p9, and TipoMovimiento is stored as its
            // int value.
            object[] valores = { b.IdEmpresa, b.NombreEmpresa, b.IdSucursal, b.NombreSucursal, b.IdUsuario, b.NombreUsuario, b.Catalogo, (int)b.TipoMovimiento, b.Fecha, b.Descripcion };
            if (!usarTransaccion)
            {
                // Without a transaction, the insert runs by itself on the connection string.
                Ejecutar(conn, sql, valores);
                return;
            }
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                // If Ejecutar throws, Commit never runs and the uncommitted transaction ends when
                // the connection is disposed, so no entry is kept.
                SqlTransaction trans = conexion.BeginTransaction();
                Ejecutar(trans, sql, valores);
                trans.Commit();
            }
        }

        public DataTable ObtenerListaBitacora(string conn, string sql)
        {
            // Runs the caller's query as given.
            return Consultar(conn, sql);
        }

        /// <summary>
        /// The catalogs the audit log names (those it has entries for).
        /// </summary>
        public DataTable ObtenerCatalogosBitacora()
        {
            // distinct lists each catalog once, sorted by name.
            return Consultar(sm.cadenaConexion, "select distinct catalogo from tblBitacora with(nolock) order by catalogo");
        }

        public DataTable ObtenertblUnirBDBitacoraTabla(string conn)
        {
            // Same optional-table rule as tblUsuariosIp. RegistrarUnion creates this table on the
            // first merge.
            if (!ExisteTabla(conn, "tblUnirBDBitacora"))
            {
                return new DataTable("tabla");
            }
            return Consultar(conn, "select * from tblUnirBDBitacora with(nolock) order by fecha");
        }

        #endregion
    }
}
