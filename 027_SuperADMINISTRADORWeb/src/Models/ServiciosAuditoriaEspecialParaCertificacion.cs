/*
 * Loads or generates a day's special certification audit of inventory counts, reports audit rows
 * over a date range, checks whether a day's capture exists, and wraps the DAO for saving, finding,
 * updating and deleting. The query methods get the database service from the Spring context and
 * the current SQL transaction for the session's database through the shared SessionManager field.
 * They build T-SQL text with quote-escaped dates and digit-only key lists, then map DataTable rows
 * into DTOs by column position. Save, SaveSL, Update and UpdateSL check the session company's
 * access before calling the DAO. When the daily capture method generates a new audit, it persists
 * it through the container's Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using VelleLio.Base.View;
using Spring.Context;
using VelleLio.Base.Data;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using System.Data;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using System.Security.Cryptography;
using Bytescout;
using NHibernate;
using NHibernate.Mapping;
using System.Collections;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.Web.Models
{
	/// <summary>
	/// Service for AuditoriaEspecialParaCertificacion entities with int keys; it inherits the
	/// button-bar services and adds raw-SQL query methods next to the DAO pass-throughs.
	/// </summary>
	public class ServiciosAuditoriaEspecialParaCertificacion : ServiciosBarraBotones<AuditoriaEspecialParaCertificacion, int>, IServiciosAuditoriaEspecialParaCertificacion
    {
        /// <summary>
        /// The DAO behind Save, Update, FindById, FindAll and Delete; it is the same instance that
        /// is handed to the base class.
        /// </summary>
        private readonly IAuditoriaEspecialParaCertificacionDAO _DAO;
        /// <summary>
        /// Its currentDataBase value names the database whose current transaction each query method
        /// takes from NHibernateHelper.
        /// </summary>
        private SessionManager sm = new SessionManager();
        
        /// <summary>
        /// Stores the DAO here as well as passing it to the base, so that this class's own
        /// overloads can call it directly.
        /// </summary>
        public ServiciosAuditoriaEspecialParaCertificacion(IAuditoriaEspecialParaCertificacionDAO dao) : base(dao) { _DAO = dao; }

        /// <summary>
        /// Escapa las comillas simples de un texto para usarlo dentro de una consulta
        /// </summary>
        /// <param name="valor">Texto a escapar</param>
        /// <returns>El texto escapado</returns>
        private static string EscaparTexto(string valor)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal it is
            // formatted into; for example a'b becomes a''b. Null is returned unchanged.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Deja solo digitos y comas de una lista de claves
        /// </summary>
        /// <param name="valor">Lista de claves separadas por comas</param>
        /// <returns>La lista depurada</returns>
        private static string SoloClaves(string valor)
        {
            // Drops every character except digits and commas, so " 12, 3a" becomes "12,3". A null
            // argument makes Regex.Replace throw, but callers only pass non-empty strings. An
            // input with no digits leaves an empty IN list.
            return Regex.Replace(valor, "[^0-9,]", "");
        }

        /// <summary>
        /// metodo para obtener la captura del dia; si no existe, la genera con articulos vendidos en los ultimos seis meses
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCuentaInventario"></param>
        /// <param name="fechaProceso"></param>
        /// <returns></returns>
        public AuditoriaEspecialParaCertificacion ObtenerCapturaDiariaAuditoriaEspecialParaCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            // Services are looked up in the Spring context on every call rather than injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAuditoriaEspecialParaCertificacion serviciosProceso = (IServiciosAuditoriaEspecialParaCertificacion)ctx.GetObject("ServiciosAuditoriaEspecialParaCertificacion");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Queries run inside the transaction already open for the session's database, so they
            // see its uncommitted changes.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            AuditoriaEspecialParaCertificacion AuditoriaEspecialParaCertificacion = new AuditoriaEspecialParaCertificacion();
            List<AuditoriaEspecialParaCertificacionDetalle> ListAuditoriaEspecialParaCertificacionDetalle = new List<AuditoriaEspecialParaCertificacionDetalle>();

            // Throws if the session has no idUsuario, so a valid login session is a precondition
            // of this method.
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());
            StringBuilder consulta = new StringBuilder();
            // The column order here fixes the row indexes read below: 0 to 13 are header, company,
            // branch and account fields, 14 to 26 are detail, article and user fields, 27 is the
            // header time, 28 and 29 are the detail date and time, and 30 is the cause of
            // difference.
            consulta.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora,aeifd.causadeDiferencia  ");
            consulta.Append("  from tblAuditoriaEspecialParaCertificacion aeif  ");
            consulta.Append("  inner join tblAuditoriaEspecialParaCertificacionDetalle aeifd on aeifd.idAuditoriaEspecialParaCertificacionMIF = aeif.id   ");

            consulta.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            consulta.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            consulta.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            consulta.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            // Because all joins are inner, a detail whose article or person row is missing drops
            // out of the result.
            consulta.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            
            // Style 112 converts the stored date to yyyymmdd text, so fechaProceso must be given
            // in that same eight-digit form to match. Ordering by detail id keeps the details in
            // insertion order.
            consulta.AppendFormat(" where aeif.idEmpresa = {0} and aeif.idSucursal =  {1} and aeif.idCuentaInventario = {2} and convert(varchar,aeif.fecha,112) = '{3}' order by aeifd.id ", idEmpresa, idSucursal, idCuentaInventario, EscaparTexto(fechaProceso));
            DataTable dtDatos = serviciosBaseDatos.ObtenerDataTable(trans, consulta.ToString());

            // Any row means the day's audit already exists and is loaded; otherwise a new one is
            // generated from sales history.
            if (dtDatos.Rows.Count > 0)
            {
                bool IsAuditoriaEspecialParaCertificacion = false; 
                foreach (DataRow rows in dtDatos.Rows)
                {
                    // Every row repeats the header columns, so the flag fills the header only from
                    // the first row.
                    if (IsAuditoriaEspecialParaCertificacion == false)
                    {
                        AuditoriaEspecialParaCertificacion.Id = int.Parse(rows[0].ToString());
                        AuditoriaEspecialParaCertificacion.Empresa = new EmpresaDTO() { Id = int.Parse(rows[1].ToString()), Clave = int.Parse(rows[2].ToString()), Nombre = rows[3].ToString() };
                        AuditoriaEspecialParaCertificacion.Sucursal = new SucursalDTO() { Id = int.Parse(rows[4].ToString()), Clave = int.Parse(rows[5].ToString()), Nombre = rows[6].ToString() };
                        AuditoriaEspecialParaCertificacion.CuentaInventario = new CuentaInventarioDTO() { Id = int.Parse(rows[7].ToString()), Clave = int.Parse(rows[8].ToString()), Nombre = rows[9].ToString() };

                        AuditoriaEspecialParaCertificacion.Fecha = Convert.ToDateTime(rows[10].ToString());
                        AuditoriaEspecialParaCertificacion.Anio = int.Parse(rows[11].ToString());
                        AuditoriaEspecialParaCertificacion.Mes = int.Parse(rows[12].ToString());
                        AuditoriaEspecialParaCertificacion.Observaciones = rows[13].ToString();
                        AuditoriaEspecialParaCertificacion.Hora = Convert.ToDateTime(rows[27].ToString());
                        IsAuditoriaEspecialParaCertificacion = true;
                    }
                    var AuditoriaEspecialParaCertificacionDetalle = new AuditoriaEspecialParaCertificacionDetalle();
                    AuditoriaEspecialParaCertificacionDetalle.Id = int.Parse(rows[14].ToString());
                    // Every detail points back to the same header instance and shares its
                    // CuentaInventario object.
                    AuditoriaEspecialParaCertificacionDetalle.AuditoriaEspecialParaCertificacion = AuditoriaEspecialParaCertificacion;
                    AuditoriaEspecialParaCertificacionDetalle.CuentaInventario = AuditoriaEspecialParaCertificacion.CuentaInventario;
                    
                        AuditoriaEspecialParaCertificacionDetalle.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(rows[15].ToString()), Clave = rows[16].ToString(), Nombre = rows[17].ToString() };
                        AuditoriaEspecialParaCertificacionDetalle.Orden = int.Parse(rows[18].ToString());
                        AuditoriaEspecialParaCertificacionDetalle.ExistenciaSistema = decimal.Parse(rows[19].ToString());
                        AuditoriaEspecialParaCertificacionDetalle.NombreUnidad = rows[20].ToString();
                        AuditoriaEspecialParaCertificacionDetalle.ConteoFisico = decimal.Parse(rows[21].ToString());
                        AuditoriaEspecialParaCertificacionDetalle.PendienteporSurtir = decimal.Parse(rows[22].ToString());
                        AuditoriaEspecialParaCertificacionDetalle.Diferencia = decimal.Parse(rows[23].ToString());
                        AuditoriaEspecialParaCertificacionDetalle.Usuario = new UsuarioDTO() { Id = int.Parse(rows[24].ToString()), Clave = int.Parse(rows[25].ToString()), Nombre = rows[26].ToString() };
                        AuditoriaEspecialParaCertificacionDetalle.Fecha = Convert.ToDateTime(rows[28].ToString());
                        AuditoriaEspecialParaCertificacionDetalle.Hora = Convert.ToDateTime(rows[29].ToString());
                        AuditoriaEspecialParaCertificacionDetalle.CausadeDiferencia = rows[30].ToString();
                    ListAuditoriaEspecialParaCertificacionDetalle.Add(AuditoriaEspecialParaCertificacionDetalle);
                }
                // The detail list is only assigned on this branch and on the successful generation
                // branch; when nothing exists and nothing was sold, the caller gets a new object
                // with default fields and no list set.
                AuditoriaEspecialParaCertificacion.ListaAuditoriaEspecialParaCertificacionDetalle = ListAuditoriaEspecialParaCertificacionDetalle;
            }
            else
            {

                // A negative month offset for DATEADD gives the lower bound of the six-month
                // window used by both queries below.
                int mesAnterior = -6;

                //obtenemos los articulos que se vendieron durante los ultimos seis meses
                StringBuilder consultarHistoricoVentas = new StringBuilder();
                // The batch first copies the distinct company, branch and article triples sold in
                // the window into a global temporary table.
                consultarHistoricoVentas.Append("  select  distinct ven.idEmpresa, ven.idsucursal, ved.idArticulo ");
                consultarHistoricoVentas.Append("  into ##tmpArticulosVendidos ");
                consultarHistoricoVentas.Append("  from tblDocumentosVentasEmitidos ven ");
                consultarHistoricoVentas.Append("  inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id ");
                consultarHistoricoVentas.Append("  inner join tblTiposComprobantesVentas tcv on  tcv.id = ven.idDocumentoVenta  ");
                consultarHistoricoVentas.Append("  inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo ");

                // Both sides are converted to yyyymmdd text, so the string comparison orders the
                // dates correctly. For example, with an offset of -6 the bound is the date six
                // months before now, and any emission on or after that date passes. Only documents
                // whose type has clave 30 are counted.
                consultarHistoricoVentas.AppendFormat("  where   td.clave = 30 and convert(varchar,ven.fechaemision,112) >= convert(varchar, DATEADD(month,{0}, GETDATE()),112)  ", mesAnterior);
                consultarHistoricoVentas.AppendFormat(" and ven.idEmpresa = {0} and ven.idSucursal = {1}     ", idEmpresa, idSucursal);
                consultarHistoricoVentas.Append("  order by ven.idEmpresa, ven.idsucursal, ved.idArticulo  ");


                //tomamos al azar hasta 25 articulos vendidos que no se hayan auditado durante los ultimos seis meses
                consultarHistoricoVentas.Append("  select TOP 25 tmpAV.*, art.clave, art.nombre, uni.clave, uni.nombre from ##tmpArticulosVendidos tmpAV inner join tblArticulos art on art.id = tmpAV.idArticulo inner join tblUnidadesMedida uni on uni.id = art.idUnidadMedidaUno    ");
                // Excludes articles already in this company and branch's special audits within the
                // same six-month window, whatever the inventory account.
                consultarHistoricoVentas.AppendFormat(" where idArticulo not in (select aud.idArticuloServicio from tblAuditoriaEspecialParaCertificacion au inner join tblAuditoriaEspecialParaCertificacionDetalle  aud on aud.idAuditoriaEspecialParaCertificacionMIF = au.id where convert(varchar,au.fecha,112) >= convert(varchar, DATEADD(month,{0}, GETDATE()),112) and au.idEmpresa = {1} and au.idSucursal = {2} )   ", mesAnterior, idEmpresa, idSucursal);
                // NEWID() gives a random order, so TOP 25 picks up to 25 random articles. The
                // result columns are idEmpresa, idsucursal, idArticulo, article clave, article
                // nombre, unit clave and unit nombre, at indexes 0 to 6.
                consultarHistoricoVentas.Append("  order by NEWID()  ");
                // Neither the SELECT INTO nor the DROP returns rows, so the batch's only result
                // set is the TOP 25 selection.
                consultarHistoricoVentas.Append("  drop table ##tmpArticulosVendidos  ");
                DataTable dtHistoricoVentas = serviciosBaseDatos.ObtenerDataTable(trans, consultarHistoricoVentas.ToString());
                StringBuilder articulos = new StringBuilder();
                
                // With no candidate articles nothing is saved and the empty object from the top of
                // the method is returned.
                if(dtHistoricoVentas.Rows.Count>0)
                {
                    articulos.AppendFormat("   ");
                    // The new header takes the requested keys and the current time for date, time,
                    // year and month, so its date matches today rather than fechaProceso.
                    var AudEspecial = new AuditoriaEspecialParaCertificacion();
                    AudEspecial.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    AudEspecial.Sucursal = new SucursalDTO() { Id = idSucursal };
                    AudEspecial.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
                    AudEspecial.Fecha = DateTime.Now;
                    AudEspecial.Hora = DateTime.Now;
                    AudEspecial.Anio = DateTime.Now.Year;
                    AudEspecial.Mes = DateTime.Now.Month;
                    AudEspecial.Observaciones = "";


                    var contador = 0;
                    var lst = new List<AuditoriaEspecialParaCertificacionDetalle>();
                    foreach (DataRow rows in dtHistoricoVentas.Rows)
                    {
                        var detalle = new AuditoriaEspecialParaCertificacionDetalle();
                        detalle.AuditoriaEspecialParaCertificacion = AudEspecial;
                        detalle.CuentaInventario = AudEspecial.CuentaInventario;
                        detalle.ArticuloServicio = new ArticuloDTO() { Id = long.Parse(rows[2].ToString()), Clave = rows[3].ToString(), Nombre = rows[4].ToString() };
                        // Orden runs from 0 upward in the random order, so 25 rows get 0 to 24.
                        detalle.Orden = contador;
                        // Quantities start at zero, to be filled in when the count is captured.
                        detalle.ExistenciaSistema = decimal.Parse(0.ToString());
                        // Index 6 is the unit name from tblUnidadesMedida; index 5, the unit
                        // clave, is not used.
                        detalle.NombreUnidad = rows[6].ToString();
                        detalle.ConteoFisico = decimal.Parse(0.ToString());
                        detalle.PendienteporSurtir = decimal.Parse(0.ToString());
                        detalle.Diferencia = decimal.Parse(0.ToString());
                        detalle.Usuario = new UsuarioDTO() { Id = 1 };
                        detalle.Fecha = DateTime.Now;
                        detalle.Hora = DateTime.Now;
                        lst.Add(detalle);

                        contador++;

                    }

                    AudEspecial.ListaAuditoriaEspecialParaCertificacionDetalle = lst;

                    // Saves through the container's service object, so this step runs the session
                    // company's access check before the DAO is called.
                    serviciosProceso.Save(AudEspecial);

                    // Returns the instance that was built here, not the value that Save returns.
                    AuditoriaEspecialParaCertificacion = AudEspecial;
                }
            }

            return AuditoriaEspecialParaCertificacion;
        }

        /// <summary>
        /// metodo para obtener las capturas de un rango de fechas en formato de reporte
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCuentaInventario"></param>
        /// <param name="fechaProcesoInicial"></param>
        /// <param name="fechaProcesoFinal"></param>
        /// <returns></returns>
        public List<object> ObtenerListaDiariadeCapturasAuditoriaEspecialParaCertificacion(string idEmpresa, string idSucursal,string idCuentaInventario, string fechaProcesoInicial, string fechaProcesoFinal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAuditoriaEspecialParaCertificacion serviciosProceso = (IServiciosAuditoriaEspecialParaCertificacion)ctx.GetObject("ServiciosAuditoriaEspecialParaCertificacion");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<object> ListaAuditoria = new List<object>();
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());

            // The range is inclusive at both ends and compares yyyymmdd text, so both dates must
            // be in that form.
            string where = " where  " + string.Format("convert(varchar,aeif.fecha,112) between '{0}' and  '{1}'  ", EscaparTexto(fechaProcesoInicial), EscaparTexto(fechaProcesoFinal));

            // Each filter is optional and matches on clave rather than id; a comma list such as
            // "1,2" becomes "in (1,2)". Null or empty strings add no filter.
            if (!String.IsNullOrEmpty(idEmpresa)) { where = where + " and emp.clave in ("+ SoloClaves(idEmpresa) +") "; }
            if (!String.IsNullOrEmpty(idSucursal)) { where = where + " and suc.clave in ("+ SoloClaves(idSucursal) +") "; }
            if (!String.IsNullOrEmpty(idCuentaInventario)) { where = where + " and cui.clave in (" + SoloClaves(idCuentaInventario) + ") "; }
            StringBuilder consulta = new StringBuilder();
            // This select has no cause-of-difference column, so indexes stop at 29. It reads the
            // tblAuditoriasExpressInventarioFisico tables and their detail link column
            // idAuditoriaExpressMIF.
            consulta.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora  ");
            consulta.Append("  from tblAuditoriasExpressInventarioFisico aeif  ");
            consulta.Append("  inner join tblAuditoriasExpressInventarioFisicoDetalle aeifd on aeifd.idAuditoriaExpressMIF = aeif.id   ");

            consulta.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            consulta.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            consulta.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            consulta.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            consulta.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            
            // No ORDER BY is appended, so the row order is whatever the server returns.
            consulta.Append(where);
            DataTable dtDatos = serviciosBaseDatos.ObtenerDataTable(trans, consulta.ToString());

            if (dtDatos.Rows.Count > 0)
            {
                AuditoriasExpressReporte auditoriaTmp;
                /*rellena la lista de retornar con el formato de reporte*/
                foreach (DataRow rows in dtDatos.Rows)
                {
                    // Each row becomes one flat AuditoriasExpressReporte; header fields repeat on
                    // every detail row, and the header date and time at indexes 10 and 27 are not
                    // copied.
                    auditoriaTmp = new AuditoriasExpressReporte();
                    auditoriaTmp.EmpresaClave = int.Parse(rows[2].ToString());                    
                    auditoriaTmp.EmpresaNombre = rows[3].ToString();
                    auditoriaTmp.SucursalClave = int.Parse(rows[5].ToString()); 
                    auditoriaTmp.SucursalNombre = rows[6].ToString() ;
                    auditoriaTmp.CuentaClave = int.Parse(rows[8].ToString());
                    auditoriaTmp.CuentaNombre = rows[9].ToString();
                    auditoriaTmp.Observaciones = rows[13].ToString();

                    auditoriaTmp.ArticuloClave = rows[16].ToString();
                    auditoriaTmp.ArticuloNombre = rows[17].ToString();
                    auditoriaTmp.Orden = int.Parse(rows[18].ToString());
                    auditoriaTmp.ExistenciaSistema = decimal.Parse(rows[19].ToString());
                    auditoriaTmp.UnidadNombre = rows[20].ToString();
                    auditoriaTmp.ConteoFisico = decimal.Parse(rows[21].ToString());
                    auditoriaTmp.PendienteporSurtir = decimal.Parse(rows[22].ToString());
                    auditoriaTmp.Diferencia = decimal.Parse(rows[23].ToString());
                    auditoriaTmp.Usuario = new UsuarioDTO() { Id = int.Parse(rows[24].ToString()), Clave = int.Parse(rows[25].ToString()), Nombre = rows[26].ToString() };
                    auditoriaTmp.Fecha = Convert.ToDateTime(rows[28].ToString());
                    auditoriaTmp.Hora = Convert.ToDateTime(rows[29].ToString());
                    ListaAuditoria.Add(auditoriaTmp);
                    
                }

            }
            
            // Returns an empty list when no rows match.
            return ListaAuditoria;
        }

        /// <summary>
        /// metodo para determinar si ya existe una captura del dia
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCuentaInventario"></param>
        /// <param name="fechaProceso"></param>
        /// <returns></returns>
        public bool ExisteCapturaAuditoriaEspecialParaCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAuditoriasExpressInventarioFisico serviciosProceso = (IServiciosAuditoriasExpressInventarioFisico)ctx.GetObject("ServiciosAuditoriasExpressInventarioFisico");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            bool result = false;
            // Passing fechaProceso as both bounds limits the BETWEEN to that single yyyymmdd day.
            string where = " where  " + string.Format("convert(varchar,aeif.fecha,112) between '{0}' and  '{1}'  ", EscaparTexto(fechaProceso), EscaparTexto(fechaProceso));

            // A zero id means no filter on that key, so zeros widen the search to every company,
            // branch or account.
            if (idEmpresa != 0) { where = where + " and emp.id in (" + idEmpresa + ") "; }
            if (idSucursal != 0) { where = where + " and suc.id in (" + idSucursal + ") "; }
            if (idCuentaInventario != 0) { where = where + " and cui.id in (" + idCuentaInventario + ") "; }

            StringBuilder consulta = new StringBuilder();
            consulta.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora  ");
            // The existence check reads the tblAuditoriasExpressInventarioFisico tables, with the
            // same columns as the report query.
            consulta.Append("  from tblAuditoriasExpressInventarioFisico aeif  ");
            consulta.Append("  inner join tblAuditoriasExpressInventarioFisicoDetalle aeifd on aeifd.idAuditoriaExpressMIF = aeif.id   ");

            consulta.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            consulta.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            consulta.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            consulta.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            consulta.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");

            consulta.Append(where);

            DataTable dtDatos = serviciosBaseDatos.ObtenerDataTable(trans, consulta.ToString());

            if (dtDatos.Rows.Count > 0)
            {
                // The result is true only when exactly five detail rows match. For example, four
                // or six joined rows for the day both give false, as does none.
                if (dtDatos.Rows.Count == 5)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Guarda un objeto en la base de datos
        /// </summary>
        /// <param name="entity">Objeto a guardar</param>
        /// <returns>El objeto guardado</returns>
        public AuditoriaEspecialParaCertificacion Save(AuditoriaEspecialParaCertificacion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Access is checked against the company id in the session with fixed arguments 0 and
            // false. A missing session value makes ToString throw before the check.
            bool acceso = sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // A denied check stops the save with VelleLioException carrying Mensajes.ERROR0001.
            if (!acceso) { throw new VelleLioException(Mensajes.ERROR0001); }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Guarda un objeto en la base de datos
        /// </summary>
        /// <param name="entity">Objeto a guardar</param>
        /// <returns>El objeto guardado</returns>
        public AuditoriaEspecialParaCertificacion SaveSL(AuditoriaEspecialParaCertificacion entity)
        {
            // Performs the same access check and DAO save as Save.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso) { throw new VelleLioException(Mensajes.ERROR0001); }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca un objeto por su ID
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>El objeto solicitado</returns>
        public AuditoriaEspecialParaCertificacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Busca todos los objetos de la entidad
        /// </summary>
        /// <returns>Todos los objetos de la misma</returns>
        public IList<AuditoriaEspecialParaCertificacion> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza los datos de un objeto en la base de datos
        /// </summary>
        /// <param name="entity">Objeto a actualizar</param>
        /// <returns>El objeto actualizado</returns>
        public AuditoriaEspecialParaCertificacion Update(AuditoriaEspecialParaCertificacion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Update applies the same session company access check as Save before the DAO update.
            bool acceso = sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso) { throw new VelleLioException(Mensajes.ERROR0001); }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Actualiza los datos de un objeto en la base de datos
        /// </summary>
        /// <param name="entity">Objeto a actualizar</param>
        /// <returns>El objeto actualizado</returns>
        public AuditoriaEspecialParaCertificacion UpdateSL(AuditoriaEspecialParaCertificacion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same check and DAO call as Update.
            bool acceso = sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso) { throw new VelleLioException(Mensajes.ERROR0001); }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Marca como borrado lógico a un objeto.
        /// </summary>
        /// <param name="entity">Objeto a borrar</param>
        public void Delete(AuditoriaEspecialParaCertificacion entity)
        {
            // Delete goes straight to the DAO's MakeTransient with no access check in this method.
            _DAO.MakeTransient(entity);
        }
    }
}
