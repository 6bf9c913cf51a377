/*
 * Serves the JSON actions of a configuration screen: company and branch lookups, recording and
 * consuming pre-printed folio changes, sending offline clients and vouchers to the PAC,
 * backup-system and dashboard settings, SAT catalog loading and checks on PAC series setup. Each
 * action resolves its services by name from the Spring.NET application context. It then either
 * runs SQL text through the database service and maps the DataTable rows into DTOs, or loads and
 * saves entities through an entity service. Results go back as JsonDataResult, built either with
 * JsonManager or as hand-written strings such as "{success:true}". GuardarFolioPreImpreso writes
 * active rows that ObtenerFolioAutorizado later reads once and then deactivates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Web.Controllers;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.ServiceModel;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using VelleLio.Base.Data;
using NHibernate;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Controllers 
{
    public partial class ConfiguracionController : SuperAdminController
    {
        /// <summary>
        /// Returns every company with no baja and an id below 9999 as a JSON list sorted by name.
        /// ClaveNombre joins key and name with one space, so clave 12 and nombre "Norte" give "12
        /// Norte".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaEmpresasCompletas()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();
            DataTable tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, "select id, clave, nombre from tblEmpresas with(nolock) where id < 9999 and baja is null order by nombre asc");
            foreach (DataRow row in tablaDatos.Rows)
            {
                // The (int) cast unboxes row[0], so the id column must come back as a SQL int; any
                // other numeric type throws InvalidCastException.
                lista.Add(new ConsultaGenerica { Id = (int)row[0], Clave = row[1].ToString(), Nombre = row[2].ToString(), ClaveNombre = row[1].ToString() + " " + row[2].ToString() });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>
        /// Same mapping as the company list, for branches with no baja, and with no ceiling on id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaSucursalesCompletas()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();
            DataTable tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, "select id, clave, nombre from tblSucursales with(nolock) where baja is null order by nombre asc");
            foreach (DataRow row in tablaDatos.Rows)
            {
                lista.Add(new ConsultaGenerica { Id = (int)row[0], Clave = row[1].ToString(), Nombre = row[2].ToString(), ClaveNombre = row[1].ToString() + " " + row[2].ToString() });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>
        /// Runs two offline steps in a fixed order over one shared binding: clients created offline
        /// first, then vouchers generated offline. If the client step throws, the method returns at
        /// once and vouchers are not sent in that call.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarClientesComprobantesOffline()
        {
            //Creacion de los objetos necesarios para comunicarse con el PAC para timbrar
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosVenta serviciosVen = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            // The binding is built from the endpoint name with BasicHttpSecurityMode.None, so the
            // binding itself adds no transport or message security.
            BasicHttpBinding binding1 = this.obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.None);
            try
            {
                servicios.ActualizarClientesOffline(binding1);//los clientes que se crearon en modo offline           
            }
            catch (Exception e)
            {
                // Single quotes and slashes are removed from the exception text so it cannot close
                // the single-quoted message literal in the hand-built JSON.
                return new JsonDataResult("{success:false, message:'" + e.Message.Replace("'", "").Replace("/", "") + "'}");
            }

            try
            {
                serviciosVen.EnviarComprobantesOffline(binding1);//Los comprobantes que se generaron en modo offline            
            }
            catch (Exception e)
            {
                return new JsonDataResult("{success:false, message:'" + e.Message.Replace("'", "").Replace("/", "") + "'}");
            }
                
            // Reached only when both steps finished without throwing.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Prepares a report of pre-printed folio changes and stores it in the session instead of
        /// returning it. A later request reads the two keys added below, so the key names must
        /// match that reader.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirCambiosFolios(string where,string fechaInicio,string fechaFin,string serie,string folio, string rango)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            
            // A non-empty caller filter gets a leading " and " so it can follow the date condition
            // in the final WHERE.
            if (!string.IsNullOrEmpty(where))
            {
                where = " and " + where;
            }
            // Filters are appended in this order: caller filter, serie, folio. With no caller
            // filter, serie "A" and folio "15" give " and (cambio.serie = 'A')  and (cambio.folio
            // = 15) ".
            if (!string.IsNullOrEmpty(serie))
            {
                where = where + " and (cambio.serie = '"+ EscaparValorSql(serie) + "') ";
            }
            long folioNumero;
            // A folio that does not parse as a long is ignored without error, so "abc" gives no
            // folio filter at all.
            if (!string.IsNullOrEmpty(folio) && long.TryParse(folio, out folioNumero))
            {
                where = where + " and (cambio.folio = "+ folioNumero + ") ";
            }

            // convert(varchar, fecha, 112) turns the date into an eight-digit year-month-day
            // string. BETWEEN then compares text, so fechaInicio and fechaFin must use that same
            // form, and both ends are inclusive.
            String consulta = String.Format(@"
                            select
                              emp.clave,
                              emp.nombre,
                              suc.clave,
                              suc.nombre,
                              cambio.serie,
                              cambio.folio,
                              cambio.folioPreImpreso,
                              usu.nombre,
                              cambio.fecha,
                              isnull(cambio.comentarios,'')
                            from tblCambioFolioPreImpreso cambio with(nolock)
                            inner join tblEmpresas emp with(nolock) on emp.id = cambio.idEmpresa
                            inner join tblSucursales suc with(nolock) on suc.id = cambio.idSucursal
                            inner join tblUsuarios usu with(nolock) on usu.id = cambio.idUsuario
                            where (convert(varchar,cambio.fecha,112) between '{0}' and '{1}') {2}
                            order by emp.clave, suc.clave, folio asc", EscaparValorSql(fechaInicio), EscaparValorSql(fechaFin), where);

            // The query runs through the connection-string overload of ObtenerDataTable, with no
            // transaction object passed.
            DataTable tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, consulta);

            IList<CambioFolioPreImpreso> lista = new List<CambioFolioPreImpreso>();
            foreach (DataRow row in tablaDatos.Rows)
            {
                // The casts require int keys, bigint folio columns and a datetime fecha; any other
                // column type throws while unboxing. comentarios never arrives as DBNull because
                // the query wraps it in isnull.
                lista.Add(new CambioFolioPreImpreso
                {
                    EmpresaClave = (int)row[0],
                    EmpresaNombre = row[1].ToString(),
                    SucursalClave = (int)row[2],
                    SucursalNombre = row[3].ToString(),
                    Serie = row[4].ToString(),
                    Folio = (long)row[5],
                    FolioPreImpreso = (long)row[6],
                    UsuarioNombre = row[7].ToString(),
                    Fecha = (DateTime)row[8],
                    Comentarios = row[9].ToString()
                });
            }
            // Titulo takes the caller's rango text verbatim. Entidad names the row type of the
            // list stored next to these parameters.
            ParametrosReporteDTO parametrosReporteDTO = new SuperADMINISTRADOR.Core.ParametrosReporteDTO();
            parametrosReporteDTO.Titulo = rango;
            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Entidad = "CambioFolioPreImpreso";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.NumeroCeros = "";

            // Session.Add overwrites an existing item with the same name, so each call replaces
            // the previous report data.
            Session.Add("ImpresionParametros", parametrosReporteDTO);
            Session.Add("ImpresionListObject", lista);

            // The method has only read data at this point, so rolling back the current transaction
            // discards no change made here.
            VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the log row with the highest id, or an empty string when the table has no rows.
        /// estatus must be a bit column and tiempo a SQL time column for the bool and TimeSpan
        /// casts to succeed.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerUltimaActualizacionCatalogos()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            DataTable tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, "select top 1 id, fechaActualizacion, estatus, tiempo, mensaje from tblBitacoraActualizacionSistemaRespaldo with(nolock) order by id desc");

            BitacoraActualizacionSistemaRespaldo Bitacora = null;

            if(tablaDatos.Rows.Count > 0)
            {
                Bitacora = new BitacoraActualizacionSistemaRespaldo
                {
                    Id = (int)tablaDatos.Rows[0][0],
                    FechaActualizacion = (DateTime)tablaDatos.Rows[0][1],
                    Estatus = (bool)tablaDatos.Rows[0][2],
                    Tiempo = (TimeSpan)tablaDatos.Rows[0][3],
                    Mensaje = tablaDatos.Rows[0][4].ToString()
                };
            }
            
            return new JsonDataResult((Bitacora == null) ? "" : JsonManager.ConvertObjectToJSON(Bitacora, ""));
        }

        /// <summary>
        /// Consumes an authorized pre-printed folio once. It returns the folioPreImpreso of the
        /// newest active row for the exact company, branch, voucher type, serie and folio, then
        /// deactivates it. A second call with the same arguments returns an empty string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioAutorizado(int idEmp, int idSuc, int idTipoComp, string serie, Int64 folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCambioFolioPreImpreso servicios = (IServiciosCambioFolioPreImpreso)ctx.GetObject("ServiciosCambioFolioPreImpreso");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            String folioPreImpreso = "";
            // The serie is escaped once and reused in both the select and the update, so both
            // statements match the same rows.
            String serieEscapada = EscaparValorSql(serie);

            // order by id desc makes the newest active row win when several are active for the
            // same key.
            DataTable tablaDatos = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select top 1 id, folioPreImpreso from tblCambioFolioPreImpreso where idEmpresa = "+ idEmp + " and idSucursal = "+ idSuc + " and idTipoComprobante = "+ idTipoComp + " and serie = '"+ serieEscapada  + "' and folio = "+folio+ " and activo = 1 order by id desc ");
            if (tablaDatos.Rows.Count > 0)
            {
                // The raw value is returned as plain text, not as a JSON object. The caller gets
                // an empty string when no row matched.
                folioPreImpreso = tablaDatos.Rows[0][1].ToString();
                // Deactivates every active row with that key, not only the one just read, so older
                // duplicates cannot be used later. It runs with a null transaction through the
                // connection-string overload.
                serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblCambioFolioPreImpreso set activo = 0 where idEmpresa = " + idEmp + " and idSucursal = " + idSuc + " and idTipoComprobante = " + idTipoComp + " and serie = '" + serieEscapada + "' and folio = " + folio + " and activo = 1", (SqlTransaction)null);
            }

            return new JsonDataResult(folioPreImpreso);
        }

        /// <summary>
        /// Records a new active folio change stamped with the server's local time and the current
        /// user. Existing active rows for the same key are left as they are; ObtenerFolioAutorizado
        /// later resolves duplicates by taking the newest id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarFolioPreImpreso(int idEmp, int idSuc, int idTipoComp, string serie, Int64 folio, Int64 folioPreimpreso, String comentarios)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCambioFolioPreImpreso servicios = (IServiciosCambioFolioPreImpreso)ctx.GetObject("ServiciosCambioFolioPreImpreso");
            
            CambioFolioPreImpreso cambio = new CambioFolioPreImpreso();
            cambio.IdEmpresa = idEmp;
            cambio.IdSucursal = idSuc;
            cambio.IdTipoComprobante = idTipoComp;
            cambio.Serie = serie;
            cambio.Folio = folio;
            cambio.FolioPreImpreso = folioPreimpreso;
            cambio.Comentarios = comentarios;
            cambio.Fecha = DateTime.Now;
            cambio.Activo = true;
            // int.Parse throws FormatException if the stored user id is not numeric, and then
            // nothing is saved.
            cambio.IdUsuario = int.Parse(sm.idUsuario);

            servicios.Save(cambio);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Passes the URL, target database, connection and branch name to the database service. The
        /// error text has double quotes, single quotes, slashes and backslashes removed before it
        /// is placed in the JSON literal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SincronizarCatalogos(String url, String currentDataBase, String nombreSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            try
            {
                serviciosBaseDatos.SincronizarCatalogos(url, currentDataBase, sm.cadenaConexion, nombreSucursal);
            }
            catch (Exception e)
            {
                return new JsonDataResult("{success:false, message:'" + e.Message.Replace("\"","").Replace("'", "").Replace("/", "").Replace("\\", "") + "'}");
            }
            
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Upserts the backup-system settings. Only the first row FindAll returns is ever read or
        /// updated; a new row is created only when none exists. EsSistemaRespaldo is set to true on
        /// both paths, and hora is stored as received, without parsing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionSistemaDeRespaldo(String urlServidor, String hora, Boolean descargoConfiguroPrimeraVez, String currentDatabase, String nombresucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionSistemaDeRespaldo servicios = (IServiciosConfiguracionSistemaDeRespaldo)ctx.GetObject("ServiciosConfiguracionSistemaDeRespaldo");

            // With more than one stored row, FirstOrDefault takes whichever comes first in
            // FindAll's order.
            ConfiguracionSistemaDeRespaldo item = servicios.FindAll().FirstOrDefault();

            if (item == null)
            {
                item = new ConfiguracionSistemaDeRespaldo
                {
                    UrlServidor = urlServidor,
                    HoraActualizarCatalogos = hora,
                    DescargoConfiguroPrimeraVez = descargoConfiguroPrimeraVez,
                    EsSistemaRespaldo = true,
                    CurrentDataBase = currentDatabase,
                    NombreSucursal = nombresucursal
                };
                servicios.Save(item);
            }
            else
            {
                item.UrlServidor = urlServidor;
                item.HoraActualizarCatalogos = hora;
                item.DescargoConfiguroPrimeraVez = descargoConfiguroPrimeraVez;
                item.EsSistemaRespaldo = true;
                item.CurrentDataBase = currentDatabase;
                item.NombreSucursal = nombresucursal;
                servicios.Update(item);
            }

            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the first stored backup configuration as JSON, or an empty string when none
        /// exists.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionSistemaDeRespaldo()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionSistemaDeRespaldo servicios = (IServiciosConfiguracionSistemaDeRespaldo)ctx.GetObject("ServiciosConfiguracionSistemaDeRespaldo");

            ConfiguracionSistemaDeRespaldo item = servicios.FindAll().FirstOrDefault();

            return new JsonDataResult((item == null) ? "" : JsonManager.ConvertObjectToJSON(item, ""));            
        }

        /// <summary>
        /// Returns the first dashboard configuration as JSON, or an empty string when none exists.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionTablerosDeDireccion()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionTableroDireccion servicios = (IServiciosConfiguracionTableroDireccion)ctx.GetObject("ServiciosConfiguracionTableroDireccion");

            ConfiguracionTableroDireccion item = servicios.FindAll().FirstOrDefault();

            return new JsonDataResult((item == null) ? "" : JsonManager.ConvertObjectToJSON(item, ""));
        }

        /// <summary>
        /// Deserializes the posted JSON into a dashboard configuration and chooses the operation by
        /// Id. Id 0 means a new record and is saved; any other Id updates that record.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionTablerosDeDireccion(String json)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionTableroDireccion servicios = (IServiciosConfiguracionTableroDireccion)ctx.GetObject("ServiciosConfiguracionTableroDireccion");


            var model = (SuperADMINISTRADOR.Core.ConfiguracionTableroDireccion)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.ConfiguracionTableroDireccion), json);
            if (model.Id == 0)
            {
                servicios.Save(model);
            }
            else
            {                
                servicios.Update(model);                
            }

            return new JsonDataResult("");
        }

        /// <summary>
        /// The user id is parsed from the session value with int.Parse, which throws on non-numeric
        /// text.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult VerificarEmpresasCertificados()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IList<EmpresaDTO> lista = servicios.VerificarEmpresasCertificados(int.Parse(sm.idUsuario));

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista,""));
        }

        /// <summary>
        /// Returns four ids joined by '|': catalog company, catalog branch, vehicle company,
        /// vehicle branch. Each pair stays 0 unless both of its references are set. A branch with
        /// only its catalog pair set to 3 and 7 gives "3|7|0|0".
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult VerificarComparteCatalogos(Int32 idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servicios = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            Int32 idEmpresaCatalogos = 0, idSucursalCatalogos = 0;
            Int32 idEmpresaVehiculo = 0, idSucursalVehiculo = 0;
            Sucursal sucursal = servicios.ObtenerSucursalCatalogos(idSucursal);
            if (sucursal.CodigoCatalogoEmpresa != null
                && sucursal.CodigoCatalogoSucursal != null)
            {
                idEmpresaCatalogos = sucursal.CodigoCatalogoEmpresa.Id;
                idSucursalCatalogos = sucursal.CodigoCatalogoSucursal.Id;
            }
            if (sucursal.EmpresaVehiculo != null
                && sucursal.SucursalVehiculo != null)
            {
                idEmpresaVehiculo = sucursal.EmpresaVehiculo.Id;
                idSucursalVehiculo = sucursal.SucursalVehiculo.Id;
            }
            return new JsonDataResult(String.Format("{0}|{1}|{2}|{3}",
                idEmpresaCatalogos, idSucursalCatalogos, idEmpresaVehiculo, idSucursalVehiculo));
        }

        /// <summary>
        /// Reloads the SAT catalogs from scratch: it empties three tables, then runs five script
        /// files on the transaction obtained for the current database. This method neither commits
        /// nor rolls back that transaction itself. The local SessionManager hides the inherited sm
        /// inside this method.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarColoniasSAT()
        {
            SessionManager sm = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            try
            {
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                
                // One batch holds three delete statements, so every table is empty before its
                // script inserts rows.
                servicios.ExecuteNonQuery("delete tblFraccionesArancelarias delete tblColoniasSAT delete tblTerminosInternacionalesComercio", tx);

                // The script files are read from the application's base directory, so they must be
                // deployed there under these exact names.
                String path = System.AppDomain.CurrentDomain.BaseDirectory;
                String queryParte1 = servicios.LeerArchivo(path + "SAAltaColoniasSAT_PARTE1.sql");
                String queryParte2 = servicios.LeerArchivo(path + "SAAltaColoniasSAT_PARTE2.sql");
                String queryParte3 = servicios.LeerArchivo(path + "SAAltaColoniasSAT_PARTE3.sql");
                String queryFracAran = servicios.LeerArchivo(path + "SAAltaFraccionesAranclarias.sql");
                String queryTerminos = servicios.LeerArchivo(path + "SAAltaTerminosInternacionales.sql");

                // Scripts run in this order: colonias parts 1 to 3, tariff fractions, then
                // international terms. If one fails, the later ones are not run.
                servicios.ExecuteNonQuery(queryParte1, tx);
                servicios.ExecuteNonQuery(queryParte2, tx);
                servicios.ExecuteNonQuery(queryParte3, tx);
                servicios.ExecuteNonQuery(queryFracAran, tx);
                servicios.ExecuteNonQuery(queryTerminos, tx);

                // Left-pads any seven-character fraccion with one '0' to eight characters, so
                // '1234567' becomes '01234567'. It must follow the fractions script, which loads
                // those rows.
                servicios.ExecuteNonQuery(@"
                                update tblFraccionesArancelarias 
                                set fraccion = '0' + fraccion
                                where len(fraccion) = 7", tx);
            }
            catch (Exception ex)
            {
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
            
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Loads colonias and tariff fractions only when their table is empty, so a second call
        /// changes nothing. Unlike CargarColoniasSAT it never deletes anything and never touches
        /// international terms.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarColoniasSATParaCartaPorte()
        {
            SessionManager sm = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            try
            {
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                String path = System.AppDomain.CurrentDomain.BaseDirectory;

                // The counts go through the connection-string overload, not through tx. count(*)
                // returns a SQL int, which matches the (int) cast.
                int cuantosRegColonias = (int)servicios.ExecuteScalar(sm.cadenaConexion, "select count(*) from tblColoniasSAT");
                int cuantosRegFrac = (int)servicios.ExecuteScalar(sm.cadenaConexion, "select count(*) from tblFraccionesArancelarias");

                //Si las colonias sat no estan cargadas, entonces se crean
                if (cuantosRegColonias == 0)
                {
                    // All three colonia parts run, and in order, only when the colonias table had
                    // no rows.
                    String queryParte1 = servicios.LeerArchivo(path + "SAAltaColoniasSAT_PARTE1.sql");
                    String queryParte2 = servicios.LeerArchivo(path + "SAAltaColoniasSAT_PARTE2.sql");
                    String queryParte3 = servicios.LeerArchivo(path + "SAAltaColoniasSAT_PARTE3.sql");

                    servicios.ExecuteNonQuery(queryParte1, tx);
                    servicios.ExecuteNonQuery(queryParte2, tx);
                    servicios.ExecuteNonQuery(queryParte3, tx);
                }

                //Si las fracciones arancelarias no están cargadas, entonces se crean
                if (cuantosRegFrac == 0)
                {
                    // The fractions script and its padding update run only when the fractions
                    // table had no rows.
                    String queryFracAran = servicios.LeerArchivo(path + "SAAltaFraccionesAranclarias.sql");
                    servicios.ExecuteNonQuery(queryFracAran, tx);

                    // Same seven-to-eight character zero padding as in CargarColoniasSAT.
                    servicios.ExecuteNonQuery(@"
                                update tblFraccionesArancelarias 
                                set fraccion = '0' + fraccion
                                where len(fraccion) = 7", tx);
                }
            }
            catch (Exception ex)
            {
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Metodo que devuelve true o false si hay timbradores pac 1 o 2 configurados para timbrar
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSeriesPac1()
        {
            // Checks the first PAC slot before the second and returns "true" at the first query
            // that finds a row, otherwise "false". Series with baja set are excluded from both
            // queries.
            SessionManager sm = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                      

            // A series counts only when its pac value is 1 or 2 and that slot is marked as
            // selected.
            String query = @"
                          select 
                            serie.serie
                          from tblSeriesFoliosDocumentos serie with(nolock)
                          where serie.pac in(1,2) and serie.pacUnoSeleccionado = 1 and serie.baja is null";
            
            DataTable tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, query);
            if (tablaDatos.Rows.Count > 0)
            {
                return new JsonDataResult("true");
            }
            else
            {
                query = @"
                          select 
                            serie.serie
                          from tblSeriesFoliosDocumentos serie with(nolock)
                          where serie.pac2 in(1,2) and serie.pacDosSeleccionado = 1 and serie.baja is null";
                tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, query);
                if (tablaDatos.Rows.Count > 0)
                {
                    return new JsonDataResult("true");
                }                
            }

            return new JsonDataResult("false");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerInconsistenciasPac4()
        {
            // Returns "true" when any series has PAC 4 selected in slot one, or failing that in
            // slot two, is not set to use test data, and has a user without the domain text.
            // Unlike ObtenerSeriesPac1, neither query filters on baja, so series with baja set
            // also count.
            SessionManager sm = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // CHARINDEX returns 0 when the text is not found. A NULL user makes the comparison
            // unknown, so series with no user configured do not match.
            String query = @"
                          select 
                            serie.serie, pac, serie, pacUnoSeleccionado, usuarioPac, usuarioPassPac
                            from tblSeriesFoliosDocumentos serie 
                            where serie.pac = 4 and serie.pacUnoSeleccionado = 1 and serie.usarDatosPruebaPAC = 0 and CHARINDEX('@proveedor.example', serie.usuarioPac) = 0";

            DataTable tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, query);
            if (tablaDatos.Rows.Count > 0)
            {
                return new JsonDataResult("true");
            }
            else
            {
                query = @"
                         select 
                            serie.serie, pac, serie, pacDosSeleccionado, usuarioPac2, usuarioPassPac2
                            from tblSeriesFoliosDocumentos serie 
                            where serie.pac2 = 4 and serie.pacDosSeleccionado = 1 and serie.usarDatosPruebaPAC2 = 0 and CHARINDEX('@proveedor.example', serie.usuarioPac2) = 0";
                // The second query checks the same conditions against the slot-two columns.
                tablaDatos = servicios.ObtenerDataTable(sm.cadenaConexion, query);
                if (tablaDatos.Rows.Count > 0)
                {
                    return new JsonDataResult("true");
                }                
            }

            return new JsonDataResult("false");
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL single-quoted literal, so
        /// a'b becomes a''b. A null input stays null, which string concatenation and String.Format
        /// then treat as empty.
        /// </summary>
        private static String EscaparValorSql(String valor)
        {
            return (valor == null) ? null : valor.Replace("'", "''");
        }
    }
}
