/*
 * Runs physical-inventory express audits. It loads the audit for one company, branch, inventory
 * account and day, or creates one when none exists. It also lists the captured audit lines over a
 * date range for a report, and tells whether a day's audit has exactly five lines. The query
 * methods get the database service from the Spring context, take the current SQL transaction for
 * the session's database and run SQL built as text, reading result columns by position. A new
 * audit is saved through the container's service object, so it goes through the same access check
 * as Save, which Update also applies but Delete does not.
 */
using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.Excepciones;
using System.Text;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    
    /// <summary>
    /// Adds audit-specific queries to the generic button-bar services. It keeps its own typed
    /// reference to the DAO that it also passes to the base class.
    /// </summary>
    public class ServiciosAuditoriasExpressInventarioFisico : ServiciosBarraBotones<AuditoriasExpressInventarioFisico, int>, IServiciosAuditoriasExpressInventarioFisico
    {
        private readonly IAuditoriasExpressInventarioFisicoDAO _DAO;
        /// <summary>
        /// Supplies the name of the current database, which each query method uses to get the open
        /// SQL transaction its statements run in.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosAuditoriasExpressInventarioFisico(IAuditoriasExpressInventarioFisicoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region Metodos Instancias
       
        #region Metodos especiales

        /// <summary>
        /// Doubles every apostrophe so a value placed inside a single-quoted SQL literal cannot end
        /// that literal early. For example, O'Neil becomes O''Neil. Null stays null.
        /// </summary>
        private static string TextoSeguro(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas, spaces and hyphens, so the result can be put into an IN (...)
        /// list. For example, "12, 3a;4" becomes "12, 34". Null gives null, and a string with none
        /// of those characters gives an empty string.
        /// </summary>
        private static string ListaSegura(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            StringBuilder limpio = new StringBuilder();
            foreach (char c in valor)
            {
                if (char.IsDigit(c) || c == ',' || c == ' ' || c == '-')
                {
                    limpio.Append(c);
                }
            }
            return limpio.ToString();
        }

        /// <summary>
        /// Returns the audit captured for the given company, branch, account and day (fechaProceso
        /// is compared with the yyyymmdd text of the stored date). If none exists and there are
        /// eligible articles, it creates, saves and returns a new audit. Otherwise it returns an
        /// empty, unsaved object.
        /// </summary>
        public AuditoriasExpressInventarioFisico ObtenerCapturaDiariaAuditoriaExpress(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            // Resolved from the container rather than using this instance, so the save further
            // down goes through the container-managed service.
            IServiciosAuditoriasExpressInventarioFisico servicios = (IServiciosAuditoriasExpressInventarioFisico)contexto.GetObject("ServiciosAuditoriasExpressInventarioFisico");
            IServiciosBaseDatos serviciosTran = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // Every statement in this method runs inside this transaction of the session's current
            // database.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            AuditoriasExpressInventarioFisico datos = new AuditoriasExpressInventarioFisico();
            List<AuditoriasExpressInventarioFisicoDetalle> lstDatos = new List<AuditoriasExpressInventarioFisicoDetalle>();
            int Id_Usuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            int cantidadProductoMostrar = 5;
            // Reads the number of articles to put in a new audit from the global configuration for
            // this company and branch.
            string cantidadProductoMostrarQuery = string.Format("select top 1 valor  FROM tblConfiguracionGlobal   where campo like ('{0}') and idEmpresa = {1} and idSucursal = {2} ", "DiversosInventariosCantidadProductosContarAudExpress",idEmpresa,idSucursal);
            object datoscantidadProductoMostrar = serviciosTran.ExecuteScalar(trans, cantidadProductoMostrarQuery);
            // A missing row or an empty value falls back to 5. Any other non-numeric text makes
            // the int.Parse below throw.
            string cantidadProductoMostrarNuevo = (datoscantidadProductoMostrar == null || datoscantidadProductoMostrar.ToString() == "") ? "5" : datoscantidadProductoMostrar.ToString();
            cantidadProductoMostrar = int.Parse(cantidadProductoMostrarNuevo);

            StringBuilder Consulta = new StringBuilder();
            Consulta.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora  ");
            Consulta.Append("  from tblAuditoriasExpressInventarioFisico aeif  ");
            Consulta.Append("  inner join tblAuditoriasExpressInventarioFisicoDetalle aeifd on aeifd.idAuditoriaExpressMIF = aeif.id   ");
            Consulta.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            Consulta.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            Consulta.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            Consulta.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            Consulta.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            // Style 112 turns the stored date into yyyymmdd text, so the day matches only when
            // fechaProceso is in that same form. Ordering by detail id keeps the lines in
            // insertion order.
            Consulta.AppendFormat(" where aeif.idEmpresa = {0} and aeif.idSucursal =  {1} and aeif.idCuentaInventario = {2} and convert(varchar,aeif.fecha,112) = '{3}' order by aeifd.id ", idEmpresa,idSucursal,idCuentaInventario,TextoSeguro(fechaProceso));

            DataTable dt = serviciosTran.ObtenerDataTable(trans, Consulta.ToString());

            // Each row is one detail line joined to its header, so the header fields repeat in
            // every row.
            if(dt.Rows.Count>0)
            {
                bool primero = false;
                foreach (DataRow _dr in dt.Rows)
                {
                    // Header fields are taken from the first row only, because the rows differ
                    // only in their detail columns.
                    if (!primero)
                    {
                        datos.Id = int.Parse(_dr[0].ToString());
                        datos.Empresa = new EmpresaDTO() { Id = int.Parse(_dr[1].ToString()), Clave = int.Parse(_dr[2].ToString()), Nombre = _dr[3].ToString() };
                        datos.Sucursal = new SucursalDTO() { Id = int.Parse(_dr[4].ToString()), Clave = int.Parse(_dr[5].ToString()), Nombre = _dr[6].ToString() };
                        datos.CuentaInventario = new CuentaInventarioDTO() { Id = int.Parse(_dr[7].ToString()), Clave = int.Parse(_dr[8].ToString()), Nombre=_dr[9].ToString()};
                        datos.Fecha = Convert.ToDateTime(_dr[10].ToString());
                        datos.Anio = int.Parse(_dr[11].ToString());
                        datos.Mes = int.Parse(_dr[12].ToString());
                        datos.Observaciones = _dr[13].ToString();
                        // Column 27 is the header's time. Columns 28 and 29 are the detail's own
                        // date and time.
                        datos.Hora = Convert.ToDateTime(_dr[27].ToString());
                        primero = true;
                    }
                    AuditoriasExpressInventarioFisicoDetalle detalle = new AuditoriasExpressInventarioFisicoDetalle();
                    detalle.Id = int.Parse(_dr[14].ToString());
                    // Each detail points back to the same header object, and shares its inventory
                    // account, rather than getting a copy.
                    detalle.AuditoriasExpressInventarioFisico = datos;
                    detalle.CuentaInventario = datos.CuentaInventario;
                    detalle.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(_dr[15].ToString()), Clave = _dr[16].ToString(), Nombre = _dr[17].ToString() };
                    detalle.Orden = int.Parse(_dr[18].ToString());
                    detalle.ExistenciaSistema = decimal.Parse(_dr[19].ToString());
                    detalle.NombreUnidad = _dr[20].ToString();
                    detalle.ConteoFisico = decimal.Parse(_dr[21].ToString());
                    detalle.PendienteporSurtir = decimal.Parse(_dr[22].ToString());
                    detalle.Diferencia = decimal.Parse(_dr[23].ToString());
                    detalle.Usuario = new UsuarioDTO() { Id = int.Parse(_dr[24].ToString()), Clave = int.Parse(_dr[25].ToString()), Nombre = _dr[26].ToString() };
                    detalle.Fecha = Convert.ToDateTime(_dr[28].ToString());
                    detalle.Hora = Convert.ToDateTime(_dr[29].ToString());
                    lstDatos.Add(detalle);
                }
                datos.AuditoriasExpressInventarioFisicoDetalle = lstDatos;
            }
            else
            {
                // Six months back from the database server's current date is the window both for
                // articles that were sold and for articles that were already audited.
                int meses = -6;
                StringBuilder tmpArticulos = new StringBuilder();
                // Collects the distinct articles sold by this company and branch on documents
                // whose type has clave 30 within the window. They go into a temporary table that
                // the same batch creates, reads and drops.
                tmpArticulos.Append("  select  distinct ven.idEmpresa, ven.idsucursal, ved.idArticulo ");
                tmpArticulos.Append("  into ##tmpArticulosVendidos ");
                tmpArticulos.Append("  from tblDocumentosVentasEmitidos ven ");
                tmpArticulos.Append("  inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id ");
                tmpArticulos.Append("  inner join tblTiposComprobantesVentas tcv on  tcv.id = ven.idDocumentoVenta  ");
                tmpArticulos.Append("  inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo ");
                tmpArticulos.AppendFormat("  where   td.clave = 30 and convert(varchar,ven.fechaemision,112) >= convert(varchar, DATEADD(month,{0}, GETDATE()),112)  ",meses);
                tmpArticulos.AppendFormat(" and ven.idEmpresa = {0} and ven.idSucursal = {1}     ",idEmpresa,idSucursal);
                tmpArticulos.Append("  order by ven.idEmpresa, ven.idsucursal, ved.idArticulo  ");
                // Limits the pick to the configured count. For example, with the default of 5 the
                // new audit gets at most five articles. The unit name comes from each article's
                // first unit of measure.
                tmpArticulos.Append("  select TOP " + cantidadProductoMostrar + " tmpAV.*, art.clave, art.nombre, uni.clave, uni.nombre from ##tmpArticulosVendidos tmpAV inner join tblArticulos art on art.id = tmpAV.idArticulo inner join tblUnidadesMedida uni on uni.id = art.idUnidadMedidaUno    ");
                // Leaves out articles that any audit of this company and branch covered within the
                // window, whatever the inventory account, so an article is not recounted within
                // six months.
                tmpArticulos.AppendFormat(" where idArticulo not in (select aud.idArticuloServicio from tblAuditoriasExpressInventarioFisico au inner join tblAuditoriasExpressInventarioFisicoDetalle  aud on aud.idAuditoriaExpressMIF = au.id where convert(varchar,au.fecha,112) >= convert(varchar, DATEADD(month,{0}, GETDATE()),112) and au.idEmpresa = {1} and au.idSucursal = {2} )   ",meses,idEmpresa,idSucursal);
                // Random ordering picks a different subset of the eligible articles on each call.
                tmpArticulos.Append("  order by NEWID()  ");
                tmpArticulos.Append("  drop table ##tmpArticulosVendidos  ");
                DataTable lstVendidos = serviciosTran.ObtenerDataTable(trans, tmpArticulos.ToString());
                StringBuilder alerta = new StringBuilder();
                // If no article qualifies, nothing is saved and the caller gets the empty object
                // created at the start, with no details.
                if (lstVendidos.Rows.Count > 0)
                {
                    alerta.AppendFormat("   ");
                    AuditoriasExpressInventarioFisico dto = new AuditoriasExpressInventarioFisico();
                    dto.Empresa = new EmpresaDTO() { Id = idEmpresa }; 
                    dto.Sucursal = new SucursalDTO() { Id = idSucursal };
                    dto.CuentaInventario = new CuentaInventarioDTO() { Id = idCuentaInventario };
                    // The header takes the web server's clock, while the article window uses the
                    // database server's clock.
                    dto.Fecha = DateTime.Now;
                    dto.Hora = DateTime.Now;
                    dto.Anio = DateTime.Now.Year;
                    dto.Mes = DateTime.Now.Month;
                    dto.Observaciones = "";
                    int id = 0;
                    List<AuditoriasExpressInventarioFisicoDetalle> lstDetalle = new List<AuditoriasExpressInventarioFisicoDetalle>();
                    foreach (DataRow _dr in lstVendidos.Rows)
                    {
                        AuditoriasExpressInventarioFisicoDetalle detalle = new AuditoriasExpressInventarioFisicoDetalle();
                        detalle.AuditoriasExpressInventarioFisico = dto;
                        detalle.CuentaInventario = dto.CuentaInventario;
                        // Column positions follow tmpAV.* (company, branch, article id) and then
                        // article clave and name, unit clave and unit name. Column 6 is therefore
                        // the unit name.
                        detalle.ArticuloServicio = new ArticuloDTO() { Id = long.Parse(_dr[2].ToString()), Clave = _dr[3].ToString(), Nombre = _dr[4].ToString() };
                        // Orden numbers the lines from 0 in the random order. For example, five
                        // articles get 0 to 4.
                        detalle.Orden = id;
                        // Stock, count, pending and difference all start at zero, to be filled in
                        // at capture time.
                        detalle.ExistenciaSistema = 0;
                        detalle.NombreUnidad = _dr[6].ToString();
                        detalle.ConteoFisico = 0;
                        detalle.PendienteporSurtir = 0;
                        detalle.Diferencia = 0;
                        detalle.Usuario = new UsuarioDTO() { Id = 1 };
                        detalle.Fecha = DateTime.Now;
                        detalle.Hora = DateTime.Now;
                        lstDetalle.Add(detalle);
                        id++;
                    }
                    dto.AuditoriasExpressInventarioFisicoDetalle = lstDetalle;
                    // Persists the header together with its detail list, so a repeated call for
                    // the same day finds these rows in the first query instead of drawing new
                    // ones.
                    servicios.Save(dto);
                    datos = dto;
                }
            }
            return datos;
        }

        /// <summary>
        /// Builds flat report rows, one per captured detail line, for audits dated from
        /// fechaProcesoInicial to fechaProcesoFinal inclusive, with both limits in yyyymmdd form.
        /// The company, branch and account filters take comma-separated claves, not ids. An empty
        /// or null filter is not applied.
        /// </summary>
        public List<AuditoriasExpressReporte> ObtenerListaDiariadeCapturasAuditoriaExpress(string idEmpresa, string idSucursal, string idCuentaInventario,string fechaProcesoInicial, string fechaProcesoFinal)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosAuditoriasExpressInventarioFisico servicios = (IServiciosAuditoriasExpressInventarioFisico)contexto.GetObject("ServiciosAuditoriasExpressInventarioFisico");
            IServiciosBaseDatos serviciosTran = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<AuditoriasExpressReporte> datos = new List<AuditoriasExpressReporte>();
            int Id_Usuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());

            // BETWEEN on yyyymmdd text includes both end days, and such text sorts in calendar
            // order.
            string xWhere = " where  "+string.Format("convert(varchar,aeif.fecha,112) between '{0}' and  '{1}'  ",TextoSeguro(fechaProcesoInicial),TextoSeguro(fechaProcesoFinal));
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                // For example, idEmpresa "1, 2" adds "and emp.clave in (1, 2)". A filter that
                // loses every character in ListaSegura would leave the list empty.
                xWhere = xWhere + " and emp.clave in (" + ListaSegura(idEmpresa) + ") ";
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                xWhere = xWhere + " and suc.clave in (" + ListaSegura(idSucursal) + ") ";
            }
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                xWhere = xWhere + " and cui.clave in (" + ListaSegura(idCuentaInventario) + ") ";
            }
           

            StringBuilder Consulta = new StringBuilder();
            Consulta.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora  ");
            Consulta.Append("  from tblAuditoriasExpressInventarioFisico aeif  ");
            Consulta.Append("  inner join tblAuditoriasExpressInventarioFisicoDetalle aeifd on aeifd.idAuditoriaExpressMIF = aeif.id   ");
            Consulta.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            Consulta.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            Consulta.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            Consulta.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            Consulta.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            // No ORDER BY is added, so the order of the report rows is whatever the database
            // returns.
            Consulta.Append(xWhere);

            DataTable dt = serviciosTran.ObtenerDataTable(trans, Consulta.ToString());

            // When there are no rows, the method returns an empty list rather than null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow _dr in dt.Rows)
                {
                    AuditoriasExpressReporte detalle = new AuditoriasExpressReporte();
                    detalle.EmpresaClave = int.Parse(_dr[2].ToString());
                    detalle.EmpresaNombre = _dr[3].ToString();
                    detalle.SucursalClave = int.Parse(_dr[5].ToString());
                    detalle.SucursalNombre = _dr[6].ToString();
                    detalle.CuentaClave = int.Parse(_dr[8].ToString());
                    detalle.CuentaNombre = _dr[9].ToString();
                    detalle.Observaciones = _dr[13].ToString();
                    detalle.ArticuloClave = _dr[16].ToString();
                    detalle.ArticuloNombre = _dr[17].ToString();
                    detalle.Orden = int.Parse(_dr[18].ToString());
                    detalle.ExistenciaSistema = decimal.Parse(_dr[19].ToString());
                    detalle.UnidadNombre = _dr[20].ToString();
                    detalle.ConteoFisico = decimal.Parse(_dr[21].ToString());
                    detalle.PendienteporSurtir = decimal.Parse(_dr[22].ToString());
                    detalle.Diferencia = decimal.Parse(_dr[23].ToString());
                    detalle.Usuario = new UsuarioDTO() { Id = int.Parse(_dr[24].ToString()), Clave = int.Parse(_dr[25].ToString()), Nombre = _dr[26].ToString() };
                    detalle.Fecha = Convert.ToDateTime(_dr[28].ToString());
                    detalle.Hora = Convert.ToDateTime(_dr[29].ToString());
                    datos.Add(detalle);
                }
            }
            return datos;
        }
        
        /// <summary>
        /// Tells whether the given day already has an audit with exactly five detail lines. A zero
        /// id for company, branch or account means that filter is not applied.
        /// </summary>
        public bool ExisteCapturaAuditoriaExpress(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosAuditoriasExpressInventarioFisico servicios = (IServiciosAuditoriasExpressInventarioFisico)contexto.GetObject("ServiciosAuditoriasExpressInventarioFisico");
            IServiciosBaseDatos serviciosTran = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            bool regreso = false;
            // Both ends of the range are the same day, so this matches just that date.
            string xWhere = " where  " + string.Format("convert(varchar,aeif.fecha,112) between '{0}' and  '{1}'  ", TextoSeguro(fechaProceso), TextoSeguro(fechaProceso));
            // Unlike the report query, these filters compare ids, not claves.
            if (idEmpresa != 0)
            {
                xWhere = xWhere + " and emp.id in (" + idEmpresa + ") ";
            }
            if (idSucursal != 0)
            {
                xWhere = xWhere + " and suc.id in (" + idSucursal + ") ";
            }
            if (idCuentaInventario != 0)
            {
                xWhere = xWhere + " and cui.id in (" + idCuentaInventario + ") ";
            }


            StringBuilder Consulta = new StringBuilder();
            Consulta.Append("  select aeif.id,emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre,aeif.fecha,aeif.anio, aeif.mes, aeif.observaciones, aeifd.id,art.id, art.clave, art.nombre,aeifd.orden,aeifd.existenciaSistema,aeifd.nombreUnidad,aeifd.conteoFisico,aeifd.pendienteporSurtir,aeifd.diferencia, usu.id, usu.clave, usu.nombre,aeif.hora,aeifd.fecha, aeifd.hora  ");
            Consulta.Append("  from tblAuditoriasExpressInventarioFisico aeif  ");
            Consulta.Append("  inner join tblAuditoriasExpressInventarioFisicoDetalle aeifd on aeifd.idAuditoriaExpressMIF = aeif.id   ");
            Consulta.Append("  inner join  tblEmpresas emp on emp.id = aeif.idEmpresa  ");
            Consulta.Append("  inner join tblSucursales suc on suc.id = aeif.idSucursal  ");
            Consulta.Append("  inner join tblCuentasInventario cui on cui.id = aeif.idCuentaInventario  ");
            Consulta.Append("  inner join tblArticulos art on art.id = aeifd.idArticuloServicio  ");
            Consulta.Append("  inner join tblUsuarios usu on usu.id = aeifd.idPersona  ");
            Consulta.Append(xWhere);

            DataTable dt = serviciosTran.ObtenerDataTable(trans, Consulta.ToString());

            if (dt.Rows.Count > 0)
            {
                // Only a count of exactly five gives true. Fewer lines, more lines, or five lines
                // spread over several audits that match the filters all count by rows, so any
                // total other than five gives false.
                if (dt.Rows.Count == 5)
                {
                    regreso = true;
                }
            }
            return regreso;
        }

        #endregion

        #region Metodos Genéricos
        
        /// <summary>
        /// Saves only when ValidarAcceso approves the company stored in the session. Otherwise it
        /// throws ERROR0001 and nothing is written.
        /// </summary>
        public AuditoriasExpressInventarioFisico Save(AuditoriasExpressInventarioFisico entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicio = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // A missing idEmpresa in the session makes this line throw before any access check
            // runs.
            Boolean mostrar = servicio.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!mostrar)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
         
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Applies the same access check as Save and then saves through the same DAO call.
        /// </summary>
        public AuditoriasExpressInventarioFisico SaveSL(AuditoriasExpressInventarioFisico entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicio = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            Boolean mostrar = servicio.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!mostrar)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
         
            return _DAO.Save(entity);
        }

        public AuditoriasExpressInventarioFisico FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AuditoriasExpressInventarioFisico> FindAll()
        {
            return _DAO.FindAll();
        }
        
        /// <summary>
        /// Applies the same access check as Save before updating.
        /// </summary>
        public AuditoriasExpressInventarioFisico Update(AuditoriasExpressInventarioFisico entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicio = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            Boolean mostrar = servicio.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!mostrar)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
         
            return _DAO.Update(entity);
        }
        
        /// <summary>
        /// Applies the same access check as Update and then makes the same DAO update.
        /// </summary>
        public AuditoriasExpressInventarioFisico UpdateSL(AuditoriasExpressInventarioFisico entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicio = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            Boolean mostrar = servicio.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!mostrar)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
         
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Removes the entity through the DAO without any access check.
        /// </summary>
        public void Delete(AuditoriasExpressInventarioFisico entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        #endregion

    }
}
