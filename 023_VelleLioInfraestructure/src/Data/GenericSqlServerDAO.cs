/*
 * Runs raw SQL Server commands and builds a generic search query for one entity type, while
 * forwarding every IGenericDAO entity operation to a private NHibernate DAO. Raw SQL methods
 * choose one of three connections. They use a transaction the caller passes in. They use the DAO's
 * own SqlConnection, which is opened and closed around each call. Or, on some paths, they use the
 * current request's transaction when the DAO has no connection string. BusquedaGenerica loads a
 * .sql template for a table, fills its @@ placeholders with a select list and a where clause built
 * from a field list and search words, and returns the rows as arrays. The private builders
 * ObtenerSelect, ObtenerFiltroLike and ColCFDNC produce the SQL fragments it splices in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Collections.Concurrent;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// Base for DAOs that need raw SQL next to entity operations. Subclasses pass a connection
    /// string, or an empty one to work inside the current request's transaction.
    /// </summary>
    public abstract class GenericSqlServerDAO<T, Id> : IGenericDAO<T, Id>
    {  
        /// <summary>
        /// Shared by every raw SQL method that is given no transaction. It stays null when the
        /// constructor gets a null or empty string, and ObtenerDataSet can replace it.
        /// </summary>
        protected SqlConnection _conn;
        /// <summary>
        /// Set only together with _conn, so it is null whenever _conn is null.
        /// </summary>
        protected readonly string Conn;

        /// <summary>
        /// The entity operations of IGenericDAO run through NHibernate on the session of the current
        /// request's database, the one whose transaction the raw SQL of these DAOs joins.
        /// </summary>
        private sealed class DAOEntidad : GenericNHibernateDAO<T, Id>
        {
            public DAOEntidad() : base(null) { }
        }

        /// <summary>
        /// Created once per DAO instance by the field initializer, so every forwarded IGenericDAO
        /// call goes to the same inner DAO.
        /// </summary>
        private readonly DAOEntidad _daoEntidad = new DAOEntidad();

        #region IGenericDAO
        /// <summary>
        /// Each member of this region passes its arguments unchanged to _daoEntidad and returns its
        /// result.
        /// </summary>
        public T FindById(Id id) { return _daoEntidad.FindById(id); }
        public IList<T> FindAll() { return _daoEntidad.FindAll(); }
        public IList<T> FindAllByProperties(string[] parameters, params object[] values) { return _daoEntidad.FindAllByProperties(parameters, values); }
        public T FindByProperties(string[] parameters, params object[] values) { return _daoEntidad.FindByProperties(parameters, values); }
        public object FindObjectByQuery(string query, string[] parameters = null, params object[] values) { return _daoEntidad.FindObjectByQuery(query, parameters, values); }
        public System.Collections.IList FindObjectsByQuery(String query, int consecutive = 1) { return _daoEntidad.FindObjectsByQuery(query, consecutive); }
        public System.Collections.IList FindObjectsByQuery(string query, int start, int limit) { return _daoEntidad.FindObjectsByQuery(query, start, limit); }
        public T Save(T entity) { return _daoEntidad.Save(entity); }
        public T SaveOrUpdate(T entity) { return _daoEntidad.SaveOrUpdate(entity); }
        public T Update(T entity) { return _daoEntidad.Update(entity); }
        public void MakeTransient(T entity) { _daoEntidad.MakeTransient(entity); }
        public IList<T> FindByQueryFiltered(string query, int start, int limit) { return _daoEntidad.FindByQueryFiltered(query, start, limit); }
        public IList<T> FindByCriteriaOrdered(T entity, IList<string> propertyNames, bool asc) { return _daoEntidad.FindByCriteriaOrdered(entity, propertyNames, asc); }
        public Array FindByExpressionsProjections(string[] expParameters, object[] expValues, string[] projections) { return _daoEntidad.FindByExpressionsProjections(expParameters, expValues, projections); }
        #endregion

        /// <summary>
        /// A null or empty string leaves _conn null. The transaction-aware methods then fall back
        /// to the current request's transaction. ExecuteScalar without a transaction and
        /// ObtenerDataSet without a connection string need a real _conn.
        /// </summary>
        public GenericSqlServerDAO(string conn)
        {
            if (!string.IsNullOrEmpty(conn))
            {
                _conn = new SqlConnection(conn); 
                Conn = conn;
            }
        }
        
        public void ExecuteNonQuery(string SQLQuery, SqlTransaction sqlTrans = null)
        {
            // The fallback applies only when the caller passed no transaction and the DAO has no
            // connection. With a connection string, a null sqlTrans means the DAO's own
            // connection.
            if (sqlTrans == null && _conn == null)
            {
                // A DAO built with no connection (objects.xml) joins the current request's transaction.
                sqlTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(new VelleLio.Base.View.SessionManager().currentDataBase);
            }
            SqlCommand cmd = null;
            // On this path the command borrows the transaction's connection. That connection is
            // already open and belongs to whoever owns the transaction, so it is neither opened
            // nor closed here.
            if (sqlTrans != null)
            {
                cmd = sqlTrans.Connection.CreateCommand();
                cmd.CommandTimeout = 900000;
                cmd.Transaction = sqlTrans;
                cmd.CommandText = SQLQuery; 
            }
            else
            {
                // _conn must be closed on entry, because Open on an already open SqlConnection
                // throws.
                cmd = new SqlCommand(SQLQuery, _conn);
                cmd.CommandTimeout = 900000;
                _conn.Open();
            }

                cmd.ExecuteNonQuery();
                // Only the DAO's own connection is closed here. A transaction's connection must
                // stay open for the rest of the transaction.
                if (sqlTrans == null)
                {
                    cmd.Dispose();
                    _conn.Close();
                }
        }


        /// <summary>
        /// A call with only the SQL string binds to this overload rather than the one below,
        /// because C# prefers the candidate with no omitted optional parameters. It always runs on
        /// _conn and never joins the current request's transaction.
        /// </summary>
        public Object ExecuteScalar(string SQLQuery)
        {
            SqlCommand cmd = new SqlCommand(SQLQuery, _conn);
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 900000;
            _conn.Open();
            object result = cmd.ExecuteScalar();
            cmd.Dispose();
            _conn.Close();

            return result;
        }

        /// <summary>
        /// Unlike ExecuteNonQuery, a null sqlTrans here never falls back to the current request's
        /// transaction. It always means _conn.
        /// </summary>
        public Object ExecuteScalar(string SQLQuery, SqlTransaction sqlTrans = null)
        {
            SqlCommand cmd = null;
            if (sqlTrans != null)
            {
                cmd = sqlTrans.Connection.CreateCommand();
                cmd.CommandTimeout = 900000;
                cmd.Transaction = sqlTrans;
                cmd.CommandText = SQLQuery;
            }
            else
            {
                cmd = new SqlCommand(SQLQuery, _conn);
                cmd.CommandTimeout = 900000;
                _conn.Open();
            }

            // ExecuteScalar returns the first column of the first row, null when there are no
            // rows, and DBNull.Value when that cell is NULL.
            object result = cmd.ExecuteScalar();
            if (sqlTrans == null)
            {
                cmd.Dispose();
                _conn.Close();
            }
            return result;
        }

        /// <summary>
        /// Opens a separate connection from the given string and leaves _conn untouched. Passing a
        /// literal null as the second argument is ambiguous with the SqlTransaction overload and
        /// needs a cast.
        /// </summary>
        public Object ExecuteScalar(string SQLQuery, string conn)
        {
            SqlConnection conn2 = new SqlConnection(conn);

            SqlCommand cmd = new SqlCommand(SQLQuery, conn2);
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 900000;
            conn2.Open();
            object result = cmd.ExecuteScalar();
            cmd.Dispose();
            conn2.Close();

            return result;
        }



        /// <summary>
        /// A non-empty connectionString replaces _conn for this call and for every later call on
        /// this instance.
        /// </summary>
        public DataSet ObtenerDataSet(string SQLQuery, string connectionString = "")
        {
            DataSet ds = new DataSet();

            if (connectionString != "")
            {
                _conn = new SqlConnection(connectionString);
            }

            SqlCommand cmd = new SqlCommand(SQLQuery, _conn);
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 900000;

            SqlDataAdapter sql_dataadapter_obj = new SqlDataAdapter(cmd);

            // SqlDataAdapter.Fill opens a closed connection itself and closes it again when it is
            // done, so no Open or Close is needed.
            sql_dataadapter_obj.Fill(ds);

            return ds;
        }

        public DataTable ObtenerDataTable(string SQLQuery, SqlTransaction sqlTrans = null)
        {
            // Same fallback as ExecuteNonQuery, so a DAO built without a connection reads inside
            // the current request's transaction.
            if (sqlTrans == null && _conn == null)
            {
                // A DAO built with no connection (objects.xml) joins the current request's transaction.
                sqlTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(new VelleLio.Base.View.SessionManager().currentDataBase);
            }
            DataTable dt = new DataTable("tabla");
            SqlCommand cmd = null;

            if (sqlTrans != null)
            {
                cmd = sqlTrans.Connection.CreateCommand();
                cmd.Transaction = sqlTrans;
                cmd.CommandText = SQLQuery;
                cmd.CommandTimeout = 900000;
            }
            else
            {
                cmd =  new SqlCommand(SQLQuery, _conn);
                cmd.CommandTimeout = 900000;
                _conn.Open();
            }
            

            // Load reads the whole result into dt before the connection is released. This is why
            // the table can be returned after _conn is closed.
            dt.Load(cmd.ExecuteReader());
            if (sqlTrans == null)
            {
                cmd.Dispose();
                _conn.Close();
            }

            return dt;
        }

        /// <summary>
        /// Runs SQL whose values are parameters @p0, @p1 ... (in the order given), in the caller's
        /// transaction when one is given, else on the DAO's own connection.
        /// </summary>
        protected int ExecuteNonQueryParametros(string SQLQuery, SqlTransaction sqlTrans, params object[] valores)
        {
            // Creating the command may open _conn. The try/finally makes sure it is disposed and
            // closed even when execution throws.
            SqlCommand cmd = CrearComandoParametros(SQLQuery, sqlTrans, valores);
            try
            {
                // Returns the number of rows affected as reported by SQL Server.
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                CerrarComandoParametros(cmd, sqlTrans);
            }
        }

        /// <summary>
        /// Reads SQL whose values are parameters @p0, @p1 ... (in the order given), in the caller's
        /// transaction when one is given, else on the DAO's own connection.
        /// </summary>
        protected DataTable ObtenerDataTableParametros(string SQLQuery, SqlTransaction sqlTrans, params object[] valores)
        {
            DataTable dt = new DataTable("tabla");
            SqlCommand cmd = CrearComandoParametros(SQLQuery, sqlTrans, valores);
            try
            {
                // The rows are loaded into dt before the finally block closes the DAO's own
                // connection.
                dt.Load(cmd.ExecuteReader());
            }
            finally
            {
                CerrarComandoParametros(cmd, sqlTrans);
            }
            return dt;
        }

        private SqlCommand CrearComandoParametros(string SQLQuery, SqlTransaction sqlTrans, object[] valores)
        {
            SqlCommand cmd;
            // sqlTrans is a local copy here, so replacing it with the current transaction is
            // invisible to the caller. CerrarComandoParametros therefore inspects the command
            // instead.
            if (sqlTrans == null && _conn == null)
                sqlTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(new VelleLio.Base.View.SessionManager().currentDataBase);
            if (sqlTrans != null)
            {
                cmd = sqlTrans.Connection.CreateCommand();
                cmd.Transaction = sqlTrans;
                cmd.CommandText = SQLQuery;
            }
            else
            {
                cmd = new SqlCommand(SQLQuery, _conn);
                // Opened only on the DAO's own connection. CerrarComandoParametros closes it
                // again.
                _conn.Open();
            }
            cmd.CommandTimeout = 900000;
            for (int i = 0; i < valores.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// Decides from cmd.Transaction rather than the sqlTrans argument. When
        /// CrearComandoParametros substituted the current transaction, the caller's sqlTrans is
        /// still null and _conn is null, and closing would be wrong. The property can still be read
        /// after Dispose.
        /// </summary>
        private void CerrarComandoParametros(SqlCommand cmd, SqlTransaction sqlTrans)
        {
            cmd.Dispose();
            if (cmd.Transaction == null)
            {
                _conn.Close();
            }
        }

        /// <summary>
        /// A call with two strings binds here rather than to the SqlTransaction overload. The
        /// connection is private to the call, and _conn is not touched.
        /// </summary>
        public DataTable ObtenerDataTable(string SQLQuery, string Conn)
        {
            DataTable dt = new DataTable("tabla");
            SqlConnection conn2 = new SqlConnection(Conn);
            SqlCommand cmd = new SqlCommand(SQLQuery, conn2);
            cmd.CommandTimeout = 900000;
            conn2.Open();
            dt.Load(cmd.ExecuteReader());
            cmd.Dispose();
            conn2.Close();

            return dt;
        }


        /// <summary>
        /// Returns an object[] whose elements are object[] rows in the template's column order,
        /// with NULL cells turned into null. nombreTabla names both the template file and the
        /// table-specific rules below.
        /// </summary>
        public object BusquedaGenerica(string textoBusqueda, string campos, int limite, string @where, string nombreTabla, SqlTransaction sqlTrans, int idUsuario, bool manejaExistencia = false, int idEmpresa = 0, int idSucursal = 0, int idCuentaInv = 0)
        {
            // Lower-casing and removing acute accents makes the words match in the same way as the
            // accent-insensitive collation used by ObtenerFiltroLike.
            textoBusqueda = textoBusqueda.ToLower()
                .Replace("á", "a")
                .Replace("é", "e")
                .Replace("í", "i")
                .Replace("ó", "o")
                .Replace("ú", "u");

            List<object> objs = new List<object>();

            // Se obtiene el texto del query
            string queryBusqueda = Tools.LeerArchivo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\BusquedaGenerica\\" + nombreTabla + ".sql");

            // The outer "( " is opened only for a non-blank search. The matching ") " is added
            // after the word loop.
            StringBuilder whereQuery = new StringBuilder("where " + (textoBusqueda.Trim() != "" ? "( " : ""));
            
            StringBuilder selectQuery = new StringBuilder();
            StringBuilder orderByQuery = new StringBuilder();

            //Separador de palabras cuando se realiza una consulta con mas de una palabra
            string[] palabras = textoBusqueda.Split(' ');

            // campos lists fields as "name,type" pairs separated by '|', for example
            // "tblA.codigo,string|tblA.activo,bool". Every pair needs a type after the comma.
            // Words come from splitting on single spaces, so "caja chica" gives two words.
            string[] arrayCampos = campos.Split('|');

            // Se recorren las palabras para armar el query de la busqueda. 
            // Ejemplo>
            // SELECT id, UPPER(codigo) Codigo, UPPER(nombre) Nombre  FROM tbl< CONSULTA >
            // WHERE ((tblCuentasAnaliticas.id LIKE '%efectivo%' ) or (Codigo LIKE '%efectivo%' ) or (Cuenta LIKE '%efectivo%' )
            for (int x = 0; x < palabras.Length; x++)
            {
                
                // Each word forms its own parenthesized group of ORed field filters, and the
                // groups are ANDed, so a row must match every word in some field.
                if (x > 0)
                {
                    whereQuery.Append(" and ");
                }
                whereQuery.Append("(");
                // Se arma de manera dinamica los campos a buscar y el query de la busqueda
                foreach (string campo in arrayCampos)
                {
                    string[] infoCampo = campo.Split(',');

                    // Se agrega el campo al query SELECT
                    selectQuery.Append(ObtenerSelect(infoCampo[1].ToString(), infoCampo[0].ToString(), nombreTabla));

                    // Price placeholders, PrecioLista, SeleccionadoGrid and bool fields are shown
                    // in the select list but never filtered. An empty search skips every filter.
                    if (infoCampo[0].ToString() == "@@PrecioCliente" ||
                        infoCampo[0].ToString() == "@@PrecioSucursal" ||
                        infoCampo[0].ToString() == "@@PrecioEmpresa" ||
                        infoCampo[0].ToString() == "@@Precio" ||
                        infoCampo[0].ToString() == "PrecioLista" ||
                        infoCampo[0].ToString() == "SeleccionadoGrid" ||
                        infoCampo[1].ToString() == "bool" ||
                        textoBusqueda == "")
                    {
                        continue;
                    }

                    // Se agrega el filtro al query WHERE
                    whereQuery.Append(ObtenerFiltroLike(infoCampo[1].ToString(), infoCampo[0].ToString(), palabras[x], nombreTabla));

                    // Each filter is followed by " or ". The trailing one is cut off after the
                    // field loop.
                    whereQuery.Append(" or ");
                }
                // The length is compared with that of the text "where ", six characters. Trace:
                // "where ( (A or " loses its last four characters, " or ", to give "where ( (A",
                // and then ")" closes the group.
                if (whereQuery.Length > 6)
                {
                    whereQuery.Remove(whereQuery.Length - 4, 4);
                }

                whereQuery.Append(")");
            }

            // ObtenerSelect ends each fragment with ", ", so the last two characters are removed
            // to end the select list cleanly.
            if (selectQuery.Length > 2)
            {
                selectQuery.Remove(selectQuery.Length - 2, 2);
            }

            whereQuery.Append(") ");

            // For an empty search the built text is thrown away and only " where " is kept.
            // Otherwise " and " joins the word filters to the condition appended next.
            if (textoBusqueda.Trim() == "")
            {
                whereQuery = new StringBuilder(" where ");
            }
            else {
                whereQuery.Append(" and ");
            }


            bool manejaSucursales = false;
            // Every table except tblCFD gets a branch-based condition. tblCFD gets the caller's
            // where text instead.
            if (nombreTabla != "tblCFD")
            {

                string cf = "";
                // Reads the user's branches and any related branch, in the same transaction mode
                // as the final query.
                string cs = "select \r\n                                   us.idSucursal, isnull(suc.idRelacionSucursal,0)\r\n                                   from tblUsuarioSucursales us inner join tblSucursales suc on suc.id = us.idSucursal where us.idUsuario = " + idUsuario.ToString();
                DataTable dtm = ObtenerDataTable(cs, sqlTrans);
                foreach (DataRow r in dtm.Rows)
                {
                    cf = cf + r[0].ToString() + ",";
                    // isnull(...,0) in the query keeps this cell from being NULL, so the unboxing
                    // to int succeeds. Trace: rows (3,0) and (5,7) build "3,5,7," before the last
                    // comma is cut.
                    if ( (int)r[1] > 0)
                    {
                        cf = cf + r[1].ToString() + ",";
                    }
                }
                if (cf.Length > 0)
                {
                    cf = cf.Substring(0, cf.Length - 1);
                }


                manejaSucursales = false;
                if (nombreTabla == "tblArticulos" && @where.Contains("tblA.idEmpresa"))
                {
                    manejaSucursales = false;
                }

                // When the flag is set, results are limited to the ids collected in cf. Otherwise
                // 1=1 keeps the clause valid after the trailing " and ".
                if (manejaSucursales)
                {
                    whereQuery.Append("Sucursal.id in (" + cf + ") ");
                }
                else
                {
                    whereQuery.Append("1=1 ");
                }

           
            }
            else
            {
                whereQuery.Append(" 0 = 0 ");
                if (where.Length > 0)
                {
                    // The whole where text is lower-cased and every "where" in it is removed. For
                    // example, "WHERE cfd.idEmpresa = 2" becomes " cfd.idempresa = 2", literals
                    // included.
                    string wrq = where.ToLower().Replace("where", "");
                    whereQuery.Append(" and " + wrq + " ");
                }
            }

            // The patterns match the "Existencia 'Existencia', " and "PrecioLista 'PrecioLista', "
            // text that ObtenerSelect writes, but only when another field comes before them to
            // supply the leading ", ". When stock is requested, that text is swapped for
            // per-company, per-branch and per-account stock and a price-list subquery. Otherwise
            // both become 0.00.
            if (manejaExistencia)
            {
                selectQuery.Replace(", Existencia 'Existencia'", ", isnull(("+
                    string.Format(" select FORMAT(sum(ac.cantidadCargo) - sum(ac.cantidadAbono),'#,##0.00') from tblArticuloCosteo as ac WITH(NOLOCK) where ac.idEmpresa = {0} and ac.idSucursal = {1} and ac.idCuentaInventario = {2} and ac.idArticuloServicio = tblA.id  ", idEmpresa, idSucursal, idCuentaInv) +") ,0.0) 'Existencia'");
                selectQuery.Replace(", PrecioLista 'PrecioLista'", ", isnull((" +
                    string.Format(" (select top 1 FORMAT(isnull(mlp.precio,0),'#,##0.00') from tblMantenimientoDetalleDeListaDePrecio as mlp where mlp.idArticulo = tblA.id and mlp.idListaDePrecio = {0})  ", 1) + ") ,0.0) 'PrecioLista'");

            }
            else
            {
                selectQuery.Replace(", Existencia 'Existencia'", ", 0.00 'Existencia'");
                selectQuery.Replace(", PrecioLista 'PrecioLista'", ", 0.00 'PrecioLista'");
            }


            if (nombreTabla == "tblCFD")
            {
                // Each pattern ends with a space, so ", cfd.totalImporte " does not match ",
                // cfd.totalImporteIva ". The column is replaced by ColCFDNC's signed expression,
                // and the alias that follows is kept.
                selectQuery.Replace(", cfd.subtotalExento ",ColCFDNC("cfd.subtotalExento"));
                selectQuery.Replace(", cfd.subtotalTasaCero ", ColCFDNC("cfd.subtotalTasaCero"));
                selectQuery.Replace(", cfd.subtotalImporte ", ColCFDNC("cfd.subtotalImporte"));
                selectQuery.Replace(", cfd.subtotalIVA ", ColCFDNC("cfd.subtotalIVA"));
                selectQuery.Replace(", cfd.totalImporteIva ", ColCFDNC("cfd.totalImporteIva"));
                selectQuery.Replace(", cfd.totalImporteISRRetenido ", ColCFDNC("cfd.totalImporteISRRetenido"));
                selectQuery.Replace(", cfd.totalImporteIVARetenido ", ColCFDNC("cfd.totalImporteIVARetenido"));
                selectQuery.Replace(", cfd.totalOtrosImpuestos ", ColCFDNC("cfd.totalOtrosImpuestos"));
                selectQuery.Replace(", cfd.totalImporte ", ColCFDNC("cfd.totalImporte"));
                // Status 1 shows as Vigente, 2 as Cancelado, and any other value as Otro.
                selectQuery.Replace(", cfd.estatus ", ",(case when cfd.estatus=1 then 'Vigente' else (case when cfd.estatus=2 then 'Cancelado' else 'Otro' end) end) ");
                selectQuery.Replace(", cfd.tieneComplementoEstadoDeCuentaCombustible ", ",(case when isnull(cfd.tieneComplementoEstadoDeCuentaCombustible,0)=1 then 'Si' else 'No' end) ");
            }


            queryBusqueda = queryBusqueda.Replace("@@Select", selectQuery.ToString());
            // The template's own "where" is replaced together with the placeholder, because
            // whereQuery already begins with its own "where".
            queryBusqueda = queryBusqueda.Replace("where @@Where", whereQuery.ToString());
            queryBusqueda = queryBusqueda.Replace("@@Limite", "TOP " + limite.ToString());


            // For tblArticulos the where argument is a '|' list with at least five parts. Part 0
            // and part 1 feed the two subqueries below. Part 3 is compared with "True", the text
            // of bool.ToString. Part 4 is appended to the end of the query.
            if (nombreTabla == "tblArticulos" && !string.IsNullOrEmpty(@where))
            {
                string[] @params = @where.Split('|');

                string idRelEmp = "(select isnull(idRelacionEmpresa," + @params[0] + ") from tblSucursales WITH(NOLOCK) where id = " + @params[1] + ") ";
                string idRelSuc = "(select isnull(idRelacionSucursal," + @params[1] + ") from tblSucursales WITH(NOLOCK) where id = " + @params[1] + ") ";

                string precioCliente = "";
                string precioSucursal = "";
                string precioEmpresa = "";
                string precio = "";

                if (@params[3] != true.ToString()) {
                    precio = "(select top 1 precioBase from tblArticulosHistoricosPreciosVentas where idArticulo = tblA.id and CONVERT(varchar,desde,112) < CONVERT(varchar,GETDATE(),112) order by desde desc) ";
                }


                // "@@Precio" is a prefix of the other three placeholders, so it must be replaced
                // last, or it would corrupt them.
                queryBusqueda = queryBusqueda.Replace("@@PrecioCliente", precioCliente)
                    .Replace("@@PrecioSucursal", precioSucursal)
                    .Replace("@@PrecioEmpresa", precioEmpresa)
                    .Replace("@@Precio", precio);

                queryBusqueda = queryBusqueda + " " + @params[4];

            }

            // Se hace solo un query relacionado a los clientes o proveedores.
            // Ya no se puede utilizar el mismo query que los usan para otras ocaciones
            else if (nombreTabla.ToLower()=="tblclientes" && !string.IsNullOrEmpty(@where))
            {
                // For clients and providers the raw where text is appended after the filled
                // template.
                queryBusqueda = queryBusqueda + " " + @where;
            }
            else if (nombreTabla.ToLower()=="tblproveedores" && !string.IsNullOrEmpty(@where))
            {
                queryBusqueda = queryBusqueda + " " + @where;
            }

            // Only tblCFD gets an ordering. Every other table's @@OrderBy becomes empty.
            if (nombreTabla=="tblCFD") {
                orderByQuery.Append(" cfd.fecha asc,cfd.folio asc ");
            }
            queryBusqueda = queryBusqueda.Replace("@@OrderBy", orderByQuery.ToString());


            // sqlTrans is passed on, so a DAO without a connection runs the search in the current
            // request's transaction.
            DataTable dt = ObtenerDataTable(queryBusqueda, sqlTrans);

                foreach (DataRow row in dt.Rows)
                {
                    List<object> obj = new List<object>();
                    for (int x = 0; x < dt.Columns.Count; x++)
                    {
                        // DBNull cells become null, so callers get plain nulls in the row arrays.
                        if (System.DBNull.Value.Equals(row[dt.Columns[x]]))
                        {
                            obj.Add(null);
                        }
                        else
                        {
                            obj.Add(row[dt.Columns[x]]);
                        }
                        
                    }
                    objs.Add(obj.ToArray());
                }

                return objs.ToArray();
        }

        /// <summary>
        /// Returns a select fragment with a leading ", ". tipoComprobante 1 keeps an amount's sign,
        /// any other type negates it, and NULL counts as 0. For example, subtotalIVA 16 with
        /// tipoComprobante 2 gives -16.
        /// </summary>
        private string ColCFDNC(string columna) {

            if(columna == "cfd.totalOtrosImpuestos")
            {
                // Other taxes are reported net: exempt and zero-rate subtotals are subtracted, and
                // withheld ISR and IVA are added back, each with the same sign rule.
                return ", ((case when cfd.tipoComprobante=1 then isnull(cfd.totalOtrosImpuestos,0) else isnull(cfd.totalOtrosImpuestos,0)*-1 end)-(case when cfd.tipoComprobante=1 then isnull(cfd.subtotalExento,0) else isnull(cfd.subtotalExento,0)*-1 end)-(case when cfd.tipoComprobante=1 then isnull(cfd.subtotalTasaCero,0) else isnull(cfd.subtotalTasaCero,0)*-1 end)+(case when cfd.tipoComprobante=1 then isnull(cfd.totalImporteISRRetenido,0) else isnull(cfd.totalImporteISRRetenido,0)*-1 end)+(case when cfd.tipoComprobante=1 then isnull(cfd.totalImporteIVARetenido,0) else isnull(cfd.totalImporteIVARetenido,0)*-1 end)) ";
            }
            if (columna == "cfd.subtotalExento")
            {
                // The exempt subtotal also includes totalImporteIEPS, with the same sign rule.
                return ", ((case when cfd.tipoComprobante=1 then isnull(cfd.subtotalExento,0) else isnull(cfd.subtotalExento,0)*-1 end)+(case when cfd.tipoComprobante=1 then isnull(cfd.totalImporteIEPS,0) else isnull(cfd.totalImporteIEPS,0)*-1 end)) ";
            }

            return ", (case when cfd.tipoComprobante=1 then isnull(" + columna + ",0) else isnull(" + columna + ",0)*-1 end) ";
        }


        #region Metodos para obtener los filtros de la consulta en la busqueda

       // Método para obtener la parte del query WHERE
       // Se debe mandar el tipo de dato, nombre del campo a buscar y el texto a buscar
        string ObtenerFiltroLike(string tipoDato, string campo, string textoBusqueda, string nombreTabla)
        {
            // Returns one LIKE condition for a single word and field, chosen by tipoDato and field
            // name.
            string filtro = "";
            string contactos = "";

            if (textoBusqueda != null)
            {
                // Doubling single quotes keeps the word inside the SQL literal. For example,
                // o'neil becomes 'o''neil'.
                textoBusqueda = textoBusqueda.Replace("'", "''");
            }

            // Only tblClientes and tblProveedores fill the contact subquery, so @@ContactoN fields
            // need one of those two tables.
            switch (nombreTabla)
            {
                case "tblClientes":
                    contactos = "(select idContacto from tblContactosClientes where idCliente = Cliente.id )";
                    break;
                case "tblProveedores":
                    contactos = "(select idContacto from tblContactosProveedores where idProveedor = Proveedor.id )";
                    break;
            }


            // Matches the word against the name of the contact in position @@NUMEROCONTACTO linked
            // to the current row.
            string queryContacto = "(select top 1 @@CAMPOCONTACTO from tblContactos where orden = @@NUMEROCONTACTO and id in " + contactos + ")  Like '%" + textoBusqueda + "%' ";
            string replaceContacto = string.Format("( {0} )", queryContacto.Replace("@@CAMPOCONTACTO", "nombre"));

            // Types other than string, int and datetime return an empty filter.
            switch (tipoDato)
            {
                case "string":

                    switch (campo)
                    {
                        case "@@Contacto1":
                            filtro = string.Format("{0} ", replaceContacto.Replace("@@NUMEROCONTACTO", "1"), textoBusqueda);
                            break;
                        case "@@Contacto2":
                            filtro = string.Format("{0} ", replaceContacto.Replace("@@NUMEROCONTACTO", "2"), textoBusqueda);
                            break;
                        case "@@Contacto3":
                            filtro = string.Format("{0} ", replaceContacto.Replace("@@NUMEROCONTACTO", "3"), textoBusqueda);
                            break;

                        default:
                            // The Latin1_general_CI_AI collation makes the comparison case- and
                            // accent-insensitive, to match the normalized search text.
                            filtro = string.Format(" (CONVERT(nvarchar(max),{0}) COLLATE Latin1_general_CI_AI) Like '%{1}%' ", campo, textoBusqueda);
                            break;
                    }
                    break;
                
                case "int":
                    filtro = string.Format("CONVERT(nvarchar(max),{0}) Like '%{1}%' ", campo.ToString(), textoBusqueda);
                    break;
                case "datetime":
                    // Style 103 renders dates as dd/mm/yyyy, so a partial word such as "15/03"
                    // matches dates in that form.
                    filtro = string.Format("convert(varchar(10),{0},103) Like '%{1}%' ", campo.ToString(), textoBusqueda);
                    break;
            }
            return filtro;
        }

        string ObtenerSelect(string tipoDato, string campo, string nombreTabla)
        {
            // Every fragment ends with ", ", which BusquedaGenerica trims from the last field. The
            // alias is the field name with its dots removed, for example tblA.codigo 'tblAcodigo'.
            string select = "";
            string contactos = "";

            switch (nombreTabla)
            {
                case "tblClientes":
                    contactos = "(select idContacto from tblContactosClientes where idCliente = Cliente.id )";
                    break;
                case "tblProveedores":
                    contactos = "(select idContacto from tblContactosProveedores where idProveedor = Proveedor.id )";                    
                    break;
            }

            // Joins all of a contact's details into one trimmed string, shows enviarCF as Si or
            // No, and falls back to an empty string. The column is aliased ContactoN.
            string contactoselect = "isnull(( select top 1 RTRIM(Ltrim(isnull(nombre ,'') + ' '  + isnull(puesto ,'') + ' '  + isnull(correo ,'') + ' '  + (CASE WHEN enviarCF = 0 then 'No' else 'Si' end ) + ' ' + isnull(messenger ,'') + ' '  + isnull(telTrabajo ,'') + ' '  + isnull(telCasa ,'') + ' '  + isnull(celular ,'') + ' '  + isnull(nextel ,'') + ' '  + isnull(fax ,'') + ' '  + isnull(otros ,'') + ' '  + '')) from tblContactos where orden = @@NUMEROCONTACTO and id in " + contactos + "),'') 'Contacto@@NUMEROCONTACTO', ";

            switch (tipoDato)
            {
                case "string":
                case "int":
                switch (campo)
                {
                    // Price placeholders stay in the select as placeholder text under the aliases
                    // Precio1, Precio2, Precio3 and Precio. For tblArticulos, BusquedaGenerica
                    // later replaces them in the query text.
                    case "@@PrecioCliente":
                        select = string.Format("{0} '{1}', ", campo, "Precio1");
                        break;
                    case "@@PrecioSucursal":
                            select = string.Format("{0} '{1}', ", campo, "Precio2");
                        break;
                    case "@@PrecioEmpresa":
                        select = string.Format("{0} '{1}', ", campo, "Precio3");
                        break;
                    case "@@Precio":
                        select = string.Format("{0} '{1}', ", campo, "Precio");
                        break;

                    case "@@Contacto1":
                        select = contactoselect.Replace("@@NUMEROCONTACTO", "1");
                        break;
                    case "@@Contacto2":
                        select = contactoselect.Replace("@@NUMEROCONTACTO", "2");
                        break;
                    case "@@Contacto3":
                        select = contactoselect.Replace("@@NUMEROCONTACTO", "3");
                        break;

                    default:
                        select = string.Format("{0} '{1}', ", campo, campo.Replace(".", ""));
                        break;
                }
                   
                    break;
                case "datetime":
                    // Uses the same dd/mm/yyyy style as the date filter, so what is shown matches
                    // what can be searched.
                    select = string.Format("convert(varchar(10),{0},103) '{1}', ", campo, campo.Replace(".", ""));
                    break;
                case "bool":
                    // Shows 1 as Si and any other value as No. bool fields are never filtered.
                    select = string.Format("(CASE {0} WHEN 1 THEN 'Si' ELSE 'No' END) '{1}', ", campo, campo.Replace(".", ""));
                    break;
                case "check":
                    // Produces a constant 0 bit column under the field's alias, with no reference
                    // to any table column.
                    select = string.Format("CAST(COALESCE(NULL,0) AS BIT) '{0}', ", campo.Replace(".", ""));
                    break;
            }
            return select;
        }

        #endregion
    }

}
