/*
 * Serves the database-administration, login, balance, voucher and CRM operations by delegating to
 * _DAO or by running SQL through BaseDatosDAO. The SQL runs on the connection string or open
 * SqlTransaction the caller passes. LeerBasesDatosRegistradas turns the XML list of registered
 * databases into BaseDatos objects; renaming, merging, counting and the company-name check all
 * work on that list. Renames and merges change the server first and the list afterwards. Catalogue
 * synchronization downloads six DataSets from a SOAP service and replaces local tables in one
 * transaction, logging every attempt. Each CRM reminder is read and then flagged as reminded by a
 * second statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Data;

namespace VelleLio.Infraestructure.Services
{
    /// <summary>
    /// The members of IServiciosBaseDatos the other halves of ServiciosBaseDatos leave out: the
    /// databases themselves (connection strings, versions, backup, restore, rename, merge), the login
    /// and session helpers, the CRM reminders and the lookups the jobs read. New SQL takes its values
    /// as parameters (@p0, @p1 ... in the order given).
    /// </summary>
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {
        #region Consultas con parámetros

        /// <summary>
        /// Null and DBNull.Value both become null, so callers can chain ?? for a default. A scalar
        /// with no row and a NULL column end up the same.
        /// </summary>
        private static string TextoONulo(object valor)
        {
            return valor == null || valor == DBNull.Value ? null : valor.ToString();
        }

        /// <summary>
        /// The BaseDatos entries of Config\BaseDatosCreadas.config, with the group of each, the
        /// login and password decoded (as ObtenerBaseDatosXId reads them).
        /// </summary>
        private List<BaseDatos> LeerBasesDatosRegistradas()
        {
            List<BaseDatos> lista = new List<BaseDatos>();
            // GetElementsByTagName finds BdGrupo elements at any depth of the document
            // ListaBasesDatos returns, not only under the root.
            XmlNodeList grupos = ListaBasesDatos().GetElementsByTagName("BdGrupo");
            foreach (XmlNode grupo in grupos)
            {
                // A group without a NombreGrupo child gives a null Grupo on each of its databases.
                XmlNode nombreGrupo = grupo.SelectSingleNode("./NombreGrupo");
                foreach (XmlNode nodo in grupo.SelectNodes("./BaseDatos/BdNueva"))
                {
                    BaseDatos baseDatos = new BaseDatos();
                    foreach (XmlNode item in nodo.ChildNodes)
                    {
                        // Each child element is matched by exact, case-sensitive name to a
                        // writable BaseDatos property; unknown elements are ignored.
                        // Convert.ChangeType turns the text into the property's type, so "5"
                        // becomes 5 for an int. Text that cannot convert throws and ends the whole
                        // read.
                        System.Reflection.PropertyInfo propiedad = typeof(BaseDatos).GetProperty(item.Name);
                        if (propiedad != null && propiedad.CanWrite)
                        {
                            propiedad.SetValue(baseDatos, Convert.ChangeType(item.InnerText, propiedad.PropertyType), null);
                        }
                    }
                    baseDatos.Grupo = nombreGrupo == null ? null : nombreGrupo.InnerText;
                    // These copies run after the reflection loop, because only then do the
                    // lowercase fields hold the file's values. The rest of the service reads
                    // Empresa, Servidor and NombreBaseDatos.
                    baseDatos.Empresa = baseDatos.nombreEmpresa;
                    baseDatos.Servidor = baseDatos.servidor;
                    baseDatos.NombreBaseDatos = baseDatos.nombre;
                    // The file keeps login and password encoded. They pass through
                    // EncryptionHelper.Base64Decode here, so every BaseDatos from this list
                    // carries them in plain form.
                    baseDatos.Login = VelleLio.Base.Security.EncryptionHelper.Base64Decode(baseDatos.login);
                    baseDatos.Password = VelleLio.Base.Security.EncryptionHelper.Base64Decode(baseDatos.password);
                    baseDatos.esServidorSQL = true;
                    lista.Add(baseDatos);
                }
            }
            return lista;
        }

        #endregion

        #region Bases de datos

        public string CrearCadenaConexion(BaseDatos entity)
        {
            return _DAO.CrearConexionBaseDatos(entity);
        }

        public string LeerArchivo(string archivo)
        {
            // Tools.RutaLocal resolves the path before the whole file is read into one string.
            // CargarPredefinidosSQL and VerificarCatalogosCFDI33 pass full paths under the base
            // directory.
            return File.ReadAllText(VelleLio.Base.Utils.Tools.RutaLocal(archivo));
        }

        public string ObtenerNombreBaseDatos(string Conn)
        {
            return _DAO.ObtenerNombreBaseDatos(Conn);
        }

        public BaseDatos ObtenerBaseDatosEntidad(string Conn)
        {
            return _DAO.ObtenerBaseDatosEntidad(Conn);
        }

        public string ObtenerVersionBaseDatos(BaseDatos entity)
        {
            return _DAO.ObtenerVersionBaseDatos(entity);
        }

        public string ObtenerVersionActualBaseDatos(BaseDatos entity)
        {
            return _DAO.ObtenerVersionActualBaseDatos(entity);
        }

        public BaseDatos ObtenerConexionesActivas(BaseDatos entity)
        {
            return _DAO.ObtenerConexionesActivas(entity);
        }

        public void CrearRelaciones(BaseDatos entity, string rutaArchivo)
        {
            _DAO.CrearRelaciones(entity, rutaArchivo);
        }

        public void AplicarFiltrosBaseDatos(BaseDatos entity, int iempresa, int isucursal, string scomando)
        {
            _DAO.AplicarFiltrosBaseDatos(entity, iempresa, isucursal, scomando);
        }

        public void RespaldarBaseDatos(BaseDatos entity)
        {
            _DAO.RespaldarBaseDatos(entity);
        }

        public void RestaurarBaseDatos(BaseDatos entity, string rutaArchivo)
        {
            _DAO.RestaurarBaseDatos(entity, rutaArchivo);
        }

        /// <summary>
        /// Renames the database on its server and, when it is registered, its entry and its
        /// NHibernate configuration follow the new name.
        /// </summary>
        public void RenombrarBaseDatos(BaseDatos entity, string NuevoNombre, string NombreAnterior)
        {
            // The server rename comes first. If it throws, the registered list is left untouched.
            _DAO.RenombrarBaseDatos(entity, NuevoNombre, NombreAnterior);
            // The entry is matched by the old name and the server with ordinal, case-sensitive
            // equality. A database that is not registered is renamed on the server only.
            BaseDatos registrada = LeerBasesDatosRegistradas()
                .FirstOrDefault(b => b.NombreBaseDatos == NombreAnterior && b.Servidor == entity.Servidor);
            if (registrada != null)
            {
                // The entry is removed while it still carries the old name, then added again under
                // the new one with its other values kept.
                EliminarBaseDatosXML(registrada);
                registrada.NombreBaseDatos = NuevoNombre;
                CrearBaseDatosXML(registrada);
            }
        }

        /// <summary>
        /// The databases of the entity's server, each with the access data of the entity and the
        /// folder of its data files.
        /// </summary>
        public IList<BaseDatos> ObtenerListaBaseDatos(BaseDatos entity)
        {
            // The databases are listed through a server connection built from entity. Each result
            // then receives entity's credentials, server and data-file folder so it can be
            // connected to directly.
            IList<BaseDatos> lista = _DAO.ObtenerListaBaseDatosServidor(_DAO.CrearConexionServidor(entity));
            foreach (BaseDatos baseDatos in lista)
            {
                baseDatos.Login = entity.Login;
                baseDatos.Password = entity.Password;
                baseDatos.Servidor = entity.Servidor;
                baseDatos.RutaBasesDatos = entity.RutaBasesDatos;
                baseDatos.esServidorSQL = true;
            }
            return lista;
        }

        /// <summary>
        /// The number of databases registered in Config\BaseDatosCreadas.config.
        /// </summary>
        public int ContadorBaseDatos()
        {
            // The XML list is read again on every call, so the count reflects the file as it is
            // now.
            return LeerBasesDatosRegistradas().Count;
        }

        /// <summary>
        /// Whether a registered database already carries that company name.
        /// </summary>
        public bool ExisteNombreEmpresaXML(string empresa)
        {
            // The comparison ignores case. A null argument matches an entry whose nombreEmpresa
            // element is missing, because string.Equals of two nulls is true.
            return LeerBasesDatosRegistradas().Any(b => string.Equals(b.nombreEmpresa, empresa, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Moves the data of entityCopia (and of its XML companion) into entity, table by table, then
        /// drops the copy and takes it out of the list of databases.
        /// </summary>
        public void UnirBasesDatos(BaseDatos entity, BaseDatos entity_XML, BaseDatos entityCopia, BaseDatos entityCopia_XML)
        {
            // The base directory is handed to every merge step that follows.
            string ruta = AppDomain.CurrentDomain.BaseDirectory;
            string conn = CrearCadenaConexion(entity);
            // The columns of all tables are fetched once from the target. The loop then takes each
            // table's subset locally instead of querying per table. Only tables that exist in the
            // target are visited.
            DataTable columnas = ObtenerColumnasTodasTablas(conn);
            foreach (TablaSistema tabla in BuscarTablas(conn))
            {
                // Clone copies the schema without rows, and ImportRow adds the matching column
                // rows. Quotes are doubled for the DataTable filter, so a name like a'b becomes
                // 'a''b'.
                DataTable columnasTabla = columnas.Clone();
                foreach (DataRow renglon in columnas.Select("TABLE_NAME = '" + tabla.Nombre.Replace("'", "''") + "'"))
                {
                    columnasTabla.ImportRow(renglon);
                }
                _DAO.UnirTabla(entity, entityCopia, ruta, tabla.Nombre, columnasTabla);
            }
            // Both XML companions must be given; if either is null, only the main data is merged.
            // The full column set of entity_XML's database is passed for tblCFD_XML.
            if (entity_XML != null && entityCopia_XML != null)
            {
                DataTable columnasXML = ObtenerColumnasTodasTablas(CrearCadenaConexion(entity_XML));
                _DAO.UnirTablaCFD_XML(entity_XML, entityCopia_XML, ruta, "tblCFD_XML", columnasXML);
            }
            // After the data and the audit log are merged, the pool is cleared and the copy is
            // dropped. The drop comes last so every earlier step can still read the copy.
            _DAO.UnirBaseDatosBitacora(entityCopia, ruta);
            _DAO.LimpiarPoolConexiones();
            _DAO.EliminarBaseDatos(entityCopia);
            // The XML copy is dropped only when it was given and the server still has it.
            if (entityCopia_XML != null && _DAO.ExisteBaseDatos(entityCopia_XML))
            {
                _DAO.EliminarBaseDatos(entityCopia_XML);
            }
            // The registry entry is looked up by the copy's name and server after the drop. A copy
            // that was never registered leaves the list untouched.
            BaseDatos registrada = LeerBasesDatosRegistradas()
                .FirstOrDefault(b => b.NombreBaseDatos == entityCopia.NombreBaseDatos && b.Servidor == entityCopia.Servidor);
            if (registrada != null)
            {
                EliminarBaseDatosXML(registrada);
            }
        }

        /// <summary>
        /// The catalogs the audit log names, numbered in order.
        /// </summary>
        public IList<Catalogo> ObtenerCatalogosBitacora()
        {
            // Id is the position in the DAO's row order (1, 2, 3...), not a stored key. Nombre is
            // the row's first column.
            IList<Catalogo> catalogos = new List<Catalogo>();
            foreach (DataRow row in _DAO.ObtenerCatalogosBitacora().Rows)
            {
                catalogos.Add(new Catalogo { Id = catalogos.Count + 1, Nombre = row[0].ToString() });
            }
            return catalogos;
        }

        public DataTable ObtenertblUnirBDBitacoraTabla(string conn)
        {
            return _DAO.ObtenertblUnirBDBitacoraTabla(conn);
        }

        /// <summary>
        /// Runs the predefined data script of the web app (Scripts\BaseDatos\Predefinidos.sql).
        /// </summary>
        public void CargarPredefinidosSQL(string conn)
        {
            // The path is fixed under the web app's base directory, and the script runs as a
            // single ExecuteNonQuery call.
            string archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "BaseDatos", "Predefinidos.sql");
            _DAO.ExecuteNonQuery(conn, LeerArchivo(archivo));
        }

        /// <summary>
        /// Rebuilds the indexes of every table of the database, within the caller's transaction.
        /// </summary>
        public void ReindexarBaseDatos(string cadenaConexion, int idUsuario, string nombreBaseDatos, SqlTransaction trans)
        {
            // The work runs on the caller's transaction, so it commits or rolls back with the
            // caller. Views are excluded because only BASE TABLE rows are listed.
            DataTable tablas = BaseDatosDAO.Consultar(trans, "select TABLE_NAME from INFORMATION_SCHEMA.TABLES where TABLE_TYPE = 'BASE TABLE' order by TABLE_NAME");
            foreach (DataRow tabla in tablas.Rows)
            {
                // A closing bracket is doubled so the name stays one identifier: a]b becomes
                // [a]]b]. Every table is addressed under the dbo schema.
                string nombre = tabla[0].ToString().Replace("]", "]]");
                BaseDatosDAO.Ejecutar(trans, "ALTER INDEX ALL ON [dbo].[" + nombre + "] REBUILD");
            }
        }

        /// <summary>
        /// Clears, after a repair, the tables that start empty: the open sessions and the logins
        /// remembered by IP.
        /// </summary>
        private void AccionesExtraAlReparar(string conn)
        {
            // tblSesionesUsuarios is emptied unconditionally. tblUsuariosIp is checked first
            // because a database may lack it.
            _DAO.ExecuteNonQuery(conn, "delete from tblSesionesUsuarios");
            if (_DAO.ExisteTabla(conn, "tblUsuariosIp"))
            {
                _DAO.ExecuteNonQuery(conn, "delete from tblUsuariosIp");
            }
        }

        /// <summary>
        /// A kiosk database keeps its files where they are: its transfer is recorded as done.
        /// </summary>
        private void MoverArchivosKiosko()
        {
            // The session's connection string is used here, not one passed in.
            _DAO.ActualizaTransferenciaArchivos(sm.cadenaConexion);
        }

        /// <summary>
        /// Writes the customs entry numbers of the purchases (15 digits) in their printed form,
        /// "AA  AA  AAAA  NNNNNNN", where they are stored without the separating spaces.
        /// </summary>
        private void FormatearNumeroPedimentoCompra(string conn)
        {
            // For example, a stored "123456789012345" becomes "12  34  5678  9012345" (two, two,
            // four and seven characters). The length and no-space filter skip values already
            // formatted, so running the update again changes nothing.
            string sql = @"update tblComprobantesComprasEmitidosDetalleSeriesPedimentos
                           set numeroPedimento = substring(numeroPedimento,1,2) + '  ' + substring(numeroPedimento,3,2) + '  ' + substring(numeroPedimento,5,4) + '  ' + substring(numeroPedimento,9,7)
                           where len(numeroPedimento) = 15 and numeroPedimento not like '% %'";
            _DAO.ExecuteNonQuery(conn, sql);
        }

        #endregion

        #region Inicio de sesión y sesiones

        public string ObtenerNombreSucursal(string conn, int id)
        {
            return _DAO.ObtenerNombreSucursal(conn, id);
        }

        public string ObtenerNombreUsuario(string conn, int id)
        {
            return _DAO.ObtenerNombreUsuario(conn, id);
        }

        public void ActualizarUltimoUsuarioLogin(string conn, int idEmpresa, int idSucursal, string ip)
        {
            _DAO.ActualizarUltimoUsuarioLogin(conn, idEmpresa, idSucursal, ip);
        }

        public void EliminarUltimoUsuarioLogin(string conn, string ip)
        {
            _DAO.EliminarUltimoUsuarioLogin(conn, ip);
        }

        public string ObtenerCorreoElectronicoPorUsuario(string cadenaConexion, string claveAccesoUsuario)
        {
            // top 1 takes the first matching user. No row or a NULL email both end as "".
            return TextoONulo(BaseDatosDAO.Escalar(cadenaConexion, "select top 1 correo from tblUsuarios with(nolock) where claveAcceso = @p0", claveAccesoUsuario)) ?? string.Empty;
        }

        public bool DarBienvenidaUsuarioAsignacionXML(int idUsuario, string cadenaConexion)
        {
            // The welcome shows unless the per-user key holds exactly "1". A key never written
            // therefore shows it.
            return ConfigGet(cadenaConexion, "BienvenidaAsignacionXML_" + idUsuario) != "1";
        }

        public void ActualizarBienvenidaUsuarioAsignacionXML(int idUsuario, string cadenaConexion)
        {
            // Writing "1" makes DarBienvenidaUsuarioAsignacionXML return false for this user from
            // then on.
            ConfigPut(cadenaConexion, "BienvenidaAsignacionXML_" + idUsuario, "1");
        }

        public bool VerificarMostrarAyudaDescargaMasiva(int idUsuario, string cadenaConexion)
        {
            // This uses the same per-user "1" flag pattern as the welcome, under its own key
            // prefix.
            return ConfigGet(cadenaConexion, "AyudaDescargaMasiva_" + idUsuario) != "1";
        }

        public void ActualizarMostrarAyudaDescargaMasiva(int idUsuario, string cadenaConexion)
        {
            ConfigPut(cadenaConexion, "AyudaDescargaMasiva_" + idUsuario, "1");
        }

        #endregion

        #region Saldos

        /// <summary>
        /// Rebuilds the monthly balances of receivables and payables of the whole database.
        /// </summary>
        public void RepararSaldos(string conn)
        {
            // Receivables and payables are rebuilt by two separate DAO calls. A failure in the
            // second leaves the first already done.
            _DAO.ActualizarSaldosMensuales(conn);
            _DAO.ActualizarSaldosMensualesCXP(conn);
        }

        /// <summary>
        /// Recomputes, within the caller's transaction, the paid amount and the difference of the
        /// receivable and payable charges of a company and branch falling due in the period (yyyyMMdd).
        /// </summary>
        public void RepararSaldos(SqlTransaction trans, int idEmpresa, int idSucusal, string fechaInicio, string fechaFin)
        {
            // The company and branch are the movement's (the payables' lines carry none of their own).
            foreach (string[] t in new[] { new[] { "tblMovimientosCXCDetalle", "tblMovimientosCXC", "idMovimientoCXC" }, new[] { "tblMovimientosCXPDetalle", "tblMovimientosCXP", "idMovimientoCXP" } })
            {
                // This sums the credits that name the charge by series and number, belong to a
                // movement of the same company, and are not cancelled. With no credits, isnull
                // gives 0.
                string abonos = "isnull((select sum(abono.importeAbono) from " + t[0] + " abono inner join " + t[1] + " movAbono on movAbono.id = abono." + t[2] + " " +
                                "where abono.docuAfectaSerie = cargo.docuSerie and abono.docuAfectaNumero = cargo.docuNumero and movAbono.idEmpresa = mov.idEmpresa and abono.fechaCancelacion is null),0)";
                // The credit sum is written out twice because SQL Server's SET reads pre-update
                // values, so diferencia cannot use the new importeAbonado. For example, a charge
                // of 1000 with credits of 300 and 200 and a cancelled one of 100 gets 500 and 500.
                // Due dates are compared as yyyyMMdd text; eight-digit strings sort in date order,
                // and both ends are inclusive.
                string sql = "update cargo set cargo.importeAbonado = " + abonos + ", cargo.diferencia = cargo.importeCargo - " + abonos + " " +
                             "from " + t[0] + " cargo inner join " + t[1] + " mov on mov.id = cargo." + t[2] + " where cargo.importeCargo > 0 and mov.idEmpresa = @p0 and mov.idSucursal = @p1 " +
                             "and convert(varchar, cargo.fechaVencimiento, 112) between @p2 and @p3";
                // The loop runs twice, once for receivables and once for payables, both on the
                // caller's transaction.
                BaseDatosDAO.Ejecutar(trans, sql, idEmpresa, idSucusal, fechaInicio, fechaFin);
            }
        }

        public DataTable ObtenerCantidadesVentasNetasAcumuladas(DateTime fechaInicio, DateTime fechaFin, SqlTransaction trans, int idEmpresa = 0, int idSucursal = 0, int idArticulo = 0)
        {
            // Lines of documents whose type has tipo = 2 subtract. For example, 10 sold and 3 on a
            // tipo-2 document net to 7 for that article. Cancelled documents are left out.
            string sql = "select d.idArticulo, sum(case when v.idDocumentoVenta in (select id from tblTiposComprobantesVentas where tipo = 2) then -d.cantidad else d.cantidad end) " +
                         "from tblDocumentosVentasEmitidosDetalle d with(nolock) inner join tblDocumentosVentasEmitidos v with(nolock) on v.id = d.idDocumentoVentaEmitido " +
                         "where v.fechaCancelacion is null and v.fechaEmision >= @p0 and v.fechaEmision < @p1 " +
                         "and (@p2 = 0 or v.idEmpresa = @p2) and (@p3 = 0 or v.idSucursal = @p3) and (@p4 = 0 or d.idArticulo = @p4) " +
                         "group by d.idArticulo";
            // The end is the day after fechaFin at midnight, exclusive, so all of fechaFin's day
            // counts whatever its time. A zero company, branch or article means all of them.
            return BaseDatosDAO.Consultar(trans, sql, fechaInicio.Date, fechaFin.Date.AddDays(1), idEmpresa, idSucursal, idArticulo);
        }

        #endregion

        #region Comprobantes

        public DataTable ObtenerComprasEXCEL(string where, SqlTransaction sqlTrans)
        {
            // where is appended after "where 1=1" as text, so it must begin with "and".
            string sql = "select c.id, c.idEmpresa, c.idSucursal, c.serie, c.folio, c.fechaEmision, p.clave, p.rfc, p.nombre, c.subtotal, c.iva, c.total " +
                         "from tblDocumentosComprasEmitidos c with(nolock) inner join tblProveedores p with(nolock) on p.id = c.idProveedor where 1=1 " + where;
            return _DAO.ObtenerDataTable(sqlTrans, sql);
        }

        public DataTable ObtenerVentasEXCEL(string where, SqlTransaction sqlTrans)
        {
            // As with purchases, the caller's where text is appended as is and must begin with
            // "and". The type name comes from tblTiposComprobantesVentas.
            string sql = "select v.id, v.idEmpresa, v.idSucursal, tc.nombre, v.serie, v.folio, v.fechaEmision, cli.clave, cli.rfc, cli.nombre, v.totalComprobante " +
                         "from tblDocumentosVentasEmitidos v with(nolock) inner join tblClientes cli with(nolock) on cli.id = v.idCliente " +
                         "inner join tblTiposComprobantesVentas tc with(nolock) on tc.id = v.idDocumentoVenta where 1=1 " + where;
            return _DAO.ObtenerDataTable(sqlTrans, sql);
        }

        public DataTable ObtenerVentaAfectarCantidades(int idEmpresa, int idSucursal, int idTipoComp, string serie, long folio, SqlTransaction sqlTrans)
        {
            // A null series and an empty one both compare as "", so a document without a series is
            // found either way.
            string sql = "select d.id, d.idArticulo, d.cantidad, v.id from tblDocumentosVentasEmitidos v with(nolock) " +
                         "inner join tblDocumentosVentasEmitidosDetalle d with(nolock) on d.idDocumentoVentaEmitido = v.id " +
                         "where v.idEmpresa = @p0 and v.idSucursal = @p1 and v.idDocumentoVenta = @p2 and isnull(v.serie,'') = @p3 and v.folio = @p4";
            return BaseDatosDAO.Consultar(sqlTrans, sql, idEmpresa, idSucursal, idTipoComp, serie ?? string.Empty, folio);
        }

        public DataTable ObtenerInformacionFactura(int idEmpresa, int idSucursal, int idDocto, string serie, long folio, string cadenaConexion)
        {
            string sql = "select v.id, v.fechaEmision, v.totalComprobante, cli.id, cli.clave, cli.nombre, v.fechaCancelacion " +
                         "from tblDocumentosVentasEmitidos v with(nolock) inner join tblClientes cli with(nolock) on cli.id = v.idCliente " +
                         "where v.idEmpresa = @p0 and v.idSucursal = @p1 and v.idDocumentoVenta = @p2 and isnull(v.serie,'') = @p3 and v.folio = @p4";
            return BaseDatosDAO.Consultar(cadenaConexion, sql, idEmpresa, idSucursal, idDocto, serie ?? string.Empty, folio);
        }

        public bool ExisteSolicitudCompra(int idEmpresa, int idSucursal, int idTipoDocto, string serie, long folio, string cadenaConexion)
        {
            string sql = "select count(*) from tblDocumentosComprasEmitidos with(nolock) where idEmpresa = @p0 and idSucursal = @p1 and idDocumentoCompra = @p2 and isnull(serie,'') = @p3 and folio = @p4";
            return Convert.ToInt32(BaseDatosDAO.Escalar(cadenaConexion, sql, idEmpresa, idSucursal, idTipoDocto, serie ?? string.Empty, folio)) > 0;
        }

        public long ObtenerIDVentaPorUUID(string uuid, string cadenaConexion)
        {
            object id = BaseDatosDAO.Escalar(cadenaConexion, "select top 1 id from tblDocumentosVentasEmitidos with(nolock) where uuid = @p0", uuid);
            // No matching UUID gives 0, because SQL NULL is read as 0.
            return id == null || id == DBNull.Value ? 0 : Convert.ToInt64(id);
        }

        /// <summary>
        /// Whether a voucher with that UUID is already registered: among the received ones (the
        /// purchases' XML) or among the issued ones.
        /// </summary>
        public bool ExisteComprobanteRegistrado(string uuid, SqlTransaction sqlTrans, bool esRecibido)
        {
            // esRecibido chooses the table: purchase XMLs when true, issued CFDs when false.
            string sql = esRecibido
                ? "select count(*) from tblDocumentosComprasXmls with(nolock) where uUID = @p0"
                : "select count(*) from tblCFD with(nolock) where UUID = @p0";
            return Convert.ToInt32(BaseDatosDAO.Escalar(sqlTrans, sql, uuid)) > 0;
        }

        public DataTable ObtenerUUIDS(string fechaInicio, string fechaFin, string cadenaConexion)
        {
            // Only rows with a UUID are returned. The range is inclusive yyyyMMdd text on the
            // CFD's date.
            string sql = "select UUID from tblCFD with(nolock) where isnull(UUID,'') <> '' and convert(varchar, fecha, 112) between @p0 and @p1";
            return BaseDatosDAO.Consultar(cadenaConexion, sql, fechaInicio, fechaFin);
        }

        public DataTable BuscarFacturaPaqueteria(string cadenaConexion, string serie, long folio)
        {
            string sql = "select v.id, v.serie, v.folio, v.fechaEmision, cli.nombre, isnull(v.numeroGuia,'') from tblDocumentosVentasEmitidos v with(nolock) " +
                         "inner join tblClientes cli with(nolock) on cli.id = v.idCliente where isnull(v.serie,'') = @p0 and v.folio = @p1";
            return BaseDatosDAO.Consultar(cadenaConexion, sql, serie ?? string.Empty, folio);
        }

        public void ActualizarNumeroGuia(long idVenta, string numeroguia, string cadenaConexion)
        {
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblDocumentosVentasEmitidos set numeroGuia = @p0 where id = @p1", numeroguia, idVenta);
        }

        public void MarcarComprobanteComoSurtido(string cadenaConexion, long idComprobante, int idUsuario, DateTime fechaCambio)
        {
            // The flag, the user and the time are set in one statement.
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblDocumentosVentasEmitidos set surtido = 1, idUsuarioSurtido = @p0, fechaSurtido = @p1 where id = @p2", idUsuario, fechaCambio, idComprobante);
        }

        public bool VerificarSeriePac(int idPac, int idEmpresa, string cadenaConexion)
        {
            return Convert.ToInt32(BaseDatosDAO.Escalar(cadenaConexion, "select count(*) from tblSeriesFoliosDocumentos with(nolock) where idPac = @p0 and idEmpresa = @p1", idPac, idEmpresa)) > 0;
        }

        public DataTable ObtenerEmpresasDescargaSAT(string cadenaConexion)
        {
            // isnull counts a missing descargaSAT flag as off.
            return BaseDatosDAO.Consultar(cadenaConexion, "select id, clave, nombre, rfc from tblEmpresas with(nolock) where isnull(descargaSAT,0) = 1");
        }

        /// <summary>
        /// Checks again, at the tax authority, each voucher that the audit found cancelled here but
        /// valid there, and flags as cancelled at the tax authority (cfdiCanceladoEnSat) the ones
        /// it now reports cancelled, within the caller's transaction.
        /// </summary>
        public void AuditoriaReCancelarCFDI(IList<Comprobante> comps, SqlTransaction sqltrans, string cadenaConexion, string idBaseDatos)
        {
            foreach (Comprobante comprobante in comps)
            {
                // Vouchers without a UUID are skipped without asking the tax authority.
                if (string.IsNullOrEmpty(comprobante.UUID))
                {
                    continue;
                }
                // Each remaining voucher makes one remote check, in sequence. A false result flags
                // it. The update runs on sqltrans, so the caller's commit decides whether the
                // flags stay.
                if (!VerificaEstadoCFDIenSAT(comprobante.Emisor.Rfc, comprobante.Receptor.Rfc, comprobante.Total, comprobante.UUID, comprobante.Serie, comprobante.Folio))
                {
                    BaseDatosDAO.Ejecutar(sqltrans, "update tblCFD set cfdiCanceladoEnSat = 1 where id = @p0", comprobante.Id);
                }
            }
        }

        /// <summary>
        /// Checks the CFDI 3.3 catalogs that the database must hold and loads, from the web app's
        /// Scripts\Catalogos\CFDI33.sql, the ones it lacks.
        /// </summary>
        public void VerificarCatalogosCFDI33(string conn)
        {
            // The || short-circuit skips the count when the table is absent, where the count query
            // would fail. Only tblc_UsoCFDI is checked, and the whole script runs when it is
            // missing or empty.
            if (!_DAO.ExisteTabla(conn, "tblc_UsoCFDI") || Convert.ToInt32(BaseDatosDAO.Escalar(conn, "select count(*) from tblc_UsoCFDI")) == 0)
            {
                string archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Catalogos", "CFDI33.sql");
                _DAO.ExecuteNonQuery(conn, LeerArchivo(archivo));
            }
        }

        /// <summary>
        /// Pulls the catalogs of the current database from the synchronization service at url (its
        /// six parts, each a DataSet of tables named as the local ones), replaces the local rows of
        /// each table with the ones received, and records the update at the service for the branch.
        /// The service password is the appSetting "SincronizacionPassword".
        /// </summary>
        public void SincronizarCatalogos(string url, string currentDataBase, string cadenaConexion = "", string nombreSucursal = "")
        {
            // Each download, done or failed, goes into the branch's log (tblBitacoraActualizacionSistemaRespaldo), which the
            // screen reads after it (Configuracion/ObtenerUltimaActualizacionCatalogos): its time, result, duration and message.
            string conn = string.IsNullOrEmpty(cadenaConexion) ? sm.cadenaConexion : cadenaConexion;
            // The start time is taken before the download, so the logged duration covers download
            // and table replacement.
            DateTime inicio = DateTime.Now;
            string sql = "insert into tblBitacoraActualizacionSistemaRespaldo (fechaActualizacion, estatus, tiempo, mensaje) values (@p0, @p1, @p2, @p3)";
            // The log insert is a separate command outside the download's transaction, so a logged
            // failure persists after the catalogue changes roll back. throw; rethrows with the
            // original stack.
            try { DescargarCatalogos(url, currentDataBase, conn, nombreSucursal); }
            catch (Exception e)
            {
                BaseDatosDAO.Ejecutar(conn, sql, inicio, false, DateTime.Now - inicio, e.Message);
                throw;
            }
            BaseDatosDAO.Ejecutar(conn, sql, inicio, true, DateTime.Now - inicio, "Se obtuvieron los catálogos correctamente");
        }

        void DescargarCatalogos(string url, string currentDataBase, string conn, string nombreSucursal)
        {
            // A missing appSetting sends an empty password.
            string password = System.Configuration.ConfigurationManager.AppSettings["SincronizacionPassword"] ?? string.Empty;
            // The channel is built in code rather than from configuration. MaxReceivedMessageSize
            // is raised from WCF's 65536-byte default so large DataSets are accepted. The path is
            // appended by concatenation, so url must end with a slash.
            var fabrica = new System.ServiceModel.ChannelFactory<VelleLio.Infraestructure.WS_SINCRO.SincronizarServiceSoap>(
                new System.ServiceModel.BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new System.ServiceModel.EndpointAddress(url + "Api/SincronizarService.asmx")); // url: the central's address (txtUrl, as the upload joins it)
            VelleLio.Infraestructure.WS_SINCRO.SincronizarServiceSoap servicio = fabrica.CreateChannel();
            try
            {
                // All six parts are downloaded before the database is opened. A failed download
                // leaves every local table as it was.
                List<DataSet> partes = new List<DataSet>
                {
                    servicio.ObtenerCatalogosParte1(password, currentDataBase, 0),
                    servicio.ObtenerCatalogosParte2(password, currentDataBase, 0),
                    servicio.ObtenerCatalogosParte3(password, currentDataBase, 0),
                    servicio.ObtenerCatalogosParte4(password, currentDataBase, 0),
                    servicio.ObtenerCatalogosParte5(password, currentDataBase, 0),
                    servicio.ObtenerCatalogosParte6(password, currentDataBase, 0)
                };
                using (SqlConnection conexion = new SqlConnection(conn))
                {
                    conexion.Open();
                    // One transaction spans every table. Until Commit, disposing the connection
                    // rolls all replacements back.
                    SqlTransaction trans = conexion.BeginTransaction();
                    // Parts the service returns as null are skipped.
                    foreach (DataSet parte in partes.Where(p => p != null))
                    {
                        foreach (DataTable tabla in parte.Tables)
                        {
                            string nombre = "[dbo].[" + tabla.TableName.Replace("]", "]]") + "]";
                            // The local rows are deleted before the bulk insert in the same
                            // transaction, so the table ends holding only the received rows.
                            BaseDatosDAO.Ejecutar(trans, "delete from " + nombre);
                            // KeepIdentity writes the service's id values instead of new identity
                            // values, so ids referenced between received tables stay consistent.
                            // Passing trans puts the copy in the same transaction.
                            using (SqlBulkCopy copia = new SqlBulkCopy(conexion, SqlBulkCopyOptions.KeepIdentity, trans))
                            {
                                copia.DestinationTableName = nombre;
                                // Columns are mapped by name, so column order does not matter. A
                                // received column that the local table lacks makes WriteToServer
                                // throw.
                                foreach (DataColumn columna in tabla.Columns)
                                {
                                    copia.ColumnMappings.Add(columna.ColumnName, columna.ColumnName);
                                }
                                copia.WriteToServer(tabla);
                            }
                        }
                    }
                    trans.Commit();
                }
                // The service records the update only after the commit. If this call throws, the
                // catalogues stay replaced but SincronizarCatalogos logs a failure.
                servicio.GuardarBitacoraActualizacion(nombreSucursal, currentDataBase, DateTime.Now.ToString("yyyyMMdd HH:mm:ss"));
            }
            finally
            {
                // Abort runs on success and failure alike and closes the factory and its channels
                // without a graceful close.
                fabrica.Abort();
            }
        }

        #endregion

        #region Proveedores, clientes y CRM

        /// <summary>
        /// Copies the name and RFC of the last purchase of each supplier's XML onto the supplier.
        /// </summary>
        public void ActualizarProveedores(SqlTransaction trans)
        {
            // Only suppliers with a null or empty nombre get one, matched by equal RFC and only
            // from non-empty XML names. If several XML rows share an RFC, SQL Server takes one of
            // them without a defined choice.
            BaseDatosDAO.Ejecutar(trans, "update p set p.nombre = x.nombre from tblProveedores p inner join tblProveedoresXmlRecibido x on x.rfc = p.rfc where isnull(x.nombre,'') <> '' and isnull(p.nombre,'') = ''");
        }

        public DataTable ObtenerClientes(string cadenaConexion, int idVendedor, bool esVendedor, string buscar)
        {
            // @p0 is 1 only for a sales rep, so other users see every client. An empty search
            // matches all. Otherwise it matches part of the name or RFC, or the exact key.
            string sql = "select id, clave, nombre, rfc from tblClientes with(nolock) where (@p0 = 0 or idVendedor = @p1) " +
                         "and (@p2 = '' or nombre like '%' + @p2 + '%' or rfc like '%' + @p2 + '%' or convert(varchar, clave) = @p2) order by nombre";
            return BaseDatosDAO.Consultar(cadenaConexion, sql, esVendedor ? 1 : 0, idVendedor, buscar ?? string.Empty);
        }

        public DataTable BuscarProspectoPorClave(SqlTransaction sqlTrans, int idempresa, int idsucursal, int clave)
        {
            return BaseDatosDAO.Consultar(sqlTrans, "select id, clave, nombre from tblProspectos with(nolock) where idEmpresa = @p0 and idSucursal = @p1 and clave = @p2", idempresa, idsucursal, clave);
        }

        public DataTable ObtenerOportunidadPorEmpresaSucursal(SqlTransaction sqlTrans, int idempresa, int idsucursal, int clave)
        {
            return BaseDatosDAO.Consultar(sqlTrans, "select id, clave, nombre from tblOportunidades with(nolock) where idEmpresa = @p0 and idSucursal = @p1 and clave = @p2", idempresa, idsucursal, clave);
        }

        public void DesHabilitarportunidadesSinMovimientos(SqlTransaction sqlTrans, int numeroDias)
        {
            // The last activity is the latest alta among the opportunity's calls, tasks and
            // meetings; MAX ignores the kinds it has none of. With none at all, the opportunity's
            // own alta is used. For example, with numeroDias 30 and the last call 31 days ago,
            // habilitada becomes 0.
            string sql = @"update op set op.habilitada = 0 from tblOportunidades op
                           where DATEDIFF(day, isnull((select max(fecha) from (
                                   select max(ll.alta) fecha from tblLlamadas ll where ll.idOportunidad = op.id
                                   union all select max(t.alta) from tblTareas t where t.idOportunidad = op.id
                                   union all select max(r.alta) from tblReuniones r where r.idOportunidad = op.id) m), op.alta), GETDATE()) > @p0";
            BaseDatosDAO.Ejecutar(sqlTrans, sql, numeroDias);
        }

        public DataTable ObtenerLlamadasRecordarPantalla(string cadenaConexion, int idUsuario)
        {
            // This picks active calls due within the next 15 minutes or already past that have not
            // been shown. The sixth column is blank to line up with meetings, which put the place
            // there. The left join gives '' when there is no company.
            string sql = "select ll.id, ll.codigoUsuario, ll.fechaHoraInicio, isnull(ll.asunto,''), isnull(ll.observaciones,''), '', isnull(e.nombre,'') " +
                         "from tblLlamadas ll with(nolock) left join tblEmpresas e with(nolock) on e.id = ll.idEmpresa " +
                         "where ll.activa = 1 and ll.codigoUsuario = @p0 and isnull(ll.recordarPantalla,0) = 1 and isnull(ll.recordadoPantalla,0) = 0 and ll.fechaHoraInicio <= DATEADD(minute, 15, GETDATE())";
            return BaseDatosDAO.Consultar(cadenaConexion, sql, idUsuario);
        }

        public void ActualizarLlamadasRecordarPantalla(string cadenaConexion, int idUsuario)
        {
            // The update repeats the read's filters except recordadoPantalla. Rows already shown
            // are set to 1 again with no change.
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblLlamadas set recordadoPantalla = 1 where activa = 1 and codigoUsuario = @p0 and isnull(recordarPantalla,0) = 1 and fechaHoraInicio <= DATEADD(minute, 15, GETDATE())", idUsuario);
        }

        public DataTable ObtenerTareasRecordarPantalla(string cadenaConexion, int idUsuario)
        {
            string sql = "select t.id, t.codigoUsuario, t.fechaInicio, isnull(t.nombre,''), isnull(t.descripcion,''), '', isnull(e.nombre,'') " +
                         "from tblTareas t with(nolock) left join tblEmpresas e with(nolock) on e.id = t.idEmpresa " +
                         "where t.activa = 1 and t.codigoUsuario = @p0 and isnull(t.recordarPantalla,0) = 1 and isnull(t.recordadoPantalla,0) = 0 and t.fechaInicio <= DATEADD(minute, 15, GETDATE())";
            return BaseDatosDAO.Consultar(cadenaConexion, sql, idUsuario);
        }

        /// <summary>
        /// Marks the on-screen task reminders of the user as shown and returns the ones it marked.
        /// </summary>
        public DataTable ActualizaTareasRecordarPantalla(string cadenaConexion, int idUsuario)
        {
            // The read happens before the mark, so the returned rows are those that were unshown.
            // The update marks them afterwards as a separate statement.
            DataTable tareas = ObtenerTareasRecordarPantalla(cadenaConexion, idUsuario);
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblTareas set recordadoPantalla = 1 where activa = 1 and codigoUsuario = @p0 and isnull(recordarPantalla,0) = 1 and fechaInicio <= DATEADD(minute, 15, GETDATE())", idUsuario);
            return tareas;
        }

        public DataTable ObtenerReunionesRecordarPantalla(string cadenaConexion, int idUsuario)
        {
            string sql = "select r.id, r.codigoUsuario, r.fechaHoraInicio, isnull(r.nombre,''), isnull(r.observaciones,''), isnull(r.lugar,''), isnull(e.nombre,'') " +
                         "from tblReuniones r with(nolock) left join tblEmpresas e with(nolock) on e.id = r.idEmpresa " +
                         "where r.activa = 1 and r.codigoUsuario = @p0 and isnull(r.recordarPantalla,0) = 1 and isnull(r.recordadoPantalla,0) = 0 and r.fechaHoraInicio <= DATEADD(minute, 15, GETDATE())";
            return BaseDatosDAO.Consultar(cadenaConexion, sql, idUsuario);
        }

        public void ActualizarReunionesRecordarPantalla(string cadenaConexion, int idUsuario)
        {
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblReuniones set recordadoPantalla = 1 where activa = 1 and codigoUsuario = @p0 and isnull(recordarPantalla,0) = 1 and fechaHoraInicio <= DATEADD(minute, 15, GETDATE())", idUsuario);
        }

        public DataTable ObtenerLlamadasRecordarCorreo(string cadenaConexion)
        {
            // The email window is 60 minutes. The inner join returns only calls whose
            // codigoUsuario has a user row, to give the address and name. The read and the mark
            // are two statements with no shared transaction.
            string sql = "select ll.id, u.correo, ll.fechaHoraInicio, isnull(ll.asunto,''), isnull(ll.observaciones,''), u.nombre " +
                         "from tblLlamadas ll with(nolock) inner join tblUsuarios u with(nolock) on u.id = ll.codigoUsuario " +
                         "where ll.activa = 1 and isnull(ll.recordarCorreo,0) = 1 and isnull(ll.recordadoCorreo,0) = 0 and ll.fechaHoraInicio <= DATEADD(minute, 60, GETDATE())";
            DataTable dt = BaseDatosDAO.Consultar(cadenaConexion, sql);
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblLlamadas set recordadoCorreo = 1 where activa = 1 and isnull(recordarCorreo,0) = 1 and fechaHoraInicio <= DATEADD(minute, 60, GETDATE())");
            return dt;
        }

        public DataTable ObtenerTareasRecordarCorreo(string cadenaConexion)
        {
            string sql = "select t.id, u.correo, t.fechaInicio, isnull(t.nombre,''), isnull(t.descripcion,''), u.nombre " +
                         "from tblTareas t with(nolock) inner join tblUsuarios u with(nolock) on u.id = t.codigoUsuario " +
                         "where t.activa = 1 and isnull(t.recordarCorreo,0) = 1 and isnull(t.recordadoCorreo,0) = 0 and t.fechaInicio <= DATEADD(minute, 60, GETDATE())";
            DataTable dt = BaseDatosDAO.Consultar(cadenaConexion, sql);
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblTareas set recordadoCorreo = 1 where activa = 1 and isnull(recordarCorreo,0) = 1 and fechaInicio <= DATEADD(minute, 60, GETDATE())");
            return dt;
        }

        public DataTable ObtenerReunionesRecordarCorreo(string cadenaConexion)
        {
            // Meetings add a seventh column with the place ('' when null).
            string sql = "select r.id, u.correo, r.fechaHoraInicio, isnull(r.nombre,''), isnull(r.observaciones,''), u.nombre, isnull(r.lugar,'') " +
                         "from tblReuniones r with(nolock) inner join tblUsuarios u with(nolock) on u.id = r.codigoUsuario " +
                         "where r.activa = 1 and isnull(r.recordarCorreo,0) = 1 and isnull(r.recordadoCorreo,0) = 0 and r.fechaHoraInicio <= DATEADD(minute, 60, GETDATE())";
            DataTable dt = BaseDatosDAO.Consultar(cadenaConexion, sql);
            BaseDatosDAO.Ejecutar(cadenaConexion, "update tblReuniones set recordadoCorreo = 1 where activa = 1 and isnull(recordarCorreo,0) = 1 and fechaHoraInicio <= DATEADD(minute, 60, GETDATE())");
            return dt;
        }

        /// <summary>
        /// Columns: id, server, port, ssl, user (Base64), password (Base64), sender, repository
        /// name, sales-rep report recipients.
        /// </summary>
        public DataTable ObtenerConfiguracionSMTPActividades(string cadenaConexion)
        {
            // top 1 without an order returns one unspecified row when there are several, and no
            // row when the table is empty.
            return BaseDatosDAO.Consultar(cadenaConexion, "select top 1 id, servidor, puerto, ssl, usuario, contrasena, correo, nombreRepositorio, correoTareasVendedores from tblConfiguracionCorreoActividadesCRM with(nolock)");
        }

        /// <summary>
        /// Columns: id, server, port, ssl, user (Base64), password (Base64), sender, recipients; the row the
        /// inventory's notices popup saves (tblConfiguracionNotificacionInventario).
        /// </summary>
        public DataTable ObtenerConfiguracioNotificacionesInventario(string cadenaConexion)
        {
            // Like the CRM settings, this returns at most one row with no defined order.
            return BaseDatosDAO.Consultar(cadenaConexion, "select top 1 id, servidorSMTP, puertoSMTP, utilizaSSL, usuario, contrasena, correo, correosAEnviar from tblConfiguracionNotificacionInventario with(nolock)");
        }

        /// <summary>
        /// Columns: warehouse (inventory account), key, name, article id: per article and warehouse moved today
        /// whose stock (charges minus credits of the cost ledger) is zero, once per article
        /// (tblArticulosCerosEnviadosCorreo keeps those already sent).
        /// </summary>
        public DataTable ObtenerArticulosDelDiaExistenciaCero(string cadenaConexion)
        {
            // Cost-ledger rows are grouped per article and inventory account. A pair qualifies
            // when its latest movement is dated today and its charged minus credited quantity is
            // 0; for example, 10 charged and 10 credited today. The result has one row per such
            // pair. Articles listed in tblArticulosCerosEnviadosCorreo are excluded, and this
            // query writes nothing there.
            string sql = "select isnull(ci.nombre, ''), a.clave, a.nombre, a.id from tblArticulos a with(nolock) " +
                         "inner join (select ac.idArticuloServicio, ac.idCuentaInventario from tblArticuloCosteo ac with(nolock) group by ac.idArticuloServicio, ac.idCuentaInventario " +
                         "having max(convert(varchar, ac.fecha, 112)) = convert(varchar, GETDATE(), 112) and sum(ac.cantidadCargo) - sum(ac.cantidadAbono) = 0) s on s.idArticuloServicio = a.id " +
                         "left join tblCuentasInventario ci with(nolock) on ci.id = s.idCuentaInventario " +
                         "where not exists (select 1 from tblArticulosCerosEnviadosCorreo e with(nolock) where e.idArticulo = a.id) order by a.clave";
            return BaseDatosDAO.Consultar(cadenaConexion, sql);
        }

        #endregion
    }
}
