/*
 * Business service for ContenidoDetalle records, built on the shared ServiciosBarraBotones base
 * and a DAO passed in through the constructor. Each of Save, FindById, FindAll, Update and Delete
 * forwards to an SL twin that does the work. Save and Update first get ServiciosEmpresa from the
 * Spring context and check access for the company stored in the web session under idEmpresa,
 * throwing ERROR0001 when access is refused. Save also runs the base key check on Clave plus
 * ReporteUtileria.Id. Reads go straight to the DAO, while Delete skips it and issues a SQL delete
 * through ServiciosBaseDatos inside the current transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Nombre de la Clase
    /// ServiciosContenidoDetalle.cs
    /// 
    /// Descripcion:
    /// 
    /// Clase para la Logica del negocio de la entidad ContenidoDetalle.
    /// En esta clase se declaran todos los metodos que se van a utilizar
    /// en la logica del negocio.
    /// 
    /// Fecha de Codificacion:15/10/2012 11:45:27 p.m. 
    /// </summary>
    public class ServiciosContenidoDetalle : ServiciosBarraBotones<ContenidoDetalle, int>, IServiciosContenidoDetalle
    {
        #region Dependencias
            /// <summary>
            /// The same DAO is also handed to the base class; this copy serves the reads, saves and
            /// updates in this class.
            /// </summary>
            private readonly IContenidoDetalleDAO _DAO;
            /// <summary>
            /// Created once per service instance; only its currentDataBase is read, to choose which
            /// database's transaction DeleteSL joins.
            /// </summary>
            SessionManager sm = new SessionManager();
        #endregion

        #region Constructores
            /// <summary>
            /// ServiciosContenidoDetalle
            /// 
            /// Fecha de Modificacion: 15/10/2012 11:45:27 p.m.
            /// 
            /// </summary>
            public ServiciosContenidoDetalle(IContenidoDetalleDAO dao)
                : base(dao)
            {
                _DAO = dao;
            }
        #endregion

            #region Operaciones y Métodos
            /// <summary>
            /// Save
            /// 
            /// Fecha de Modificacion: 15/10/2012 11:45:27 p.m.
            /// 
            /// </summary> 
            public ContenidoDetalle Save(ContenidoDetalle entity)
            {
                // Forwarding keeps the access and key checks in one place, so callers of either
                // name get them.
                return SaveSL(entity);       
            }
            public ContenidoDetalle SaveSL(ContenidoDetalle entity)
            {
                var ctx = ContextRegistry.GetContext();
                IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                // Needs a live HTTP request whose session holds idEmpresa; a missing key makes
                // ToString on null throw before any check, and a non-numeric value makes
                // Convert.ToInt32 throw FormatException.
                var valido = srvEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!valido) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001); }

                // Property paths and values are matched by position, so the second path pairs with
                // entity.ReporteUtileria.Id; a null ReporteUtileria throws here.
                string[] nombres = new string[2] { "Clave", "ReporteUtileria.Id" };
                this.ExisteEntidadPorClave(nombres, new object[2] { entity.Clave, entity.ReporteUtileria.Id });
                // Reached only after the access check and the key check both return without
                // throwing.
                return _DAO.Save(entity);
            }

            /// <summary>
            /// FindById
            /// 
            /// Fecha de Modificacion: 15/10/2012 11:45:27 p.m.
            /// 
            /// </summary>       
            public ContenidoDetalle FindById(int id)
            {
                return FindByIdSL(id);
            }
            public ContenidoDetalle FindByIdSL(int id)
            {
                return _DAO.FindById(id);
            }
            /// <summary>
            /// FindAll
            /// 
            /// Fecha de Modificacion: 15/10/2012 11:45:27 p.m.
            /// 
            /// </summary>       
            public IList<ContenidoDetalle> FindAll()
            {
                return FindAllSL();
            }
            public IList<ContenidoDetalle> FindAllSL()
            {
                return _DAO.FindAll();
            }

            /// <summary>
            /// Update
            /// 
            /// Fecha de Modificacion: 15/10/2012 11:45:27 p.m.
            /// 
            /// </summary>
            public ContenidoDetalle Update(ContenidoDetalle entity)
            {
                return UpdateSL(entity);
            }
            public ContenidoDetalle UpdateSL(ContenidoDetalle entity)
            {
                // Uses the same session-based access check as SaveSL, but no key check is made on
                // update.
                var ctx = ContextRegistry.GetContext();
                IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                var valido = srvEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!valido) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001); }
                return _DAO.Update(entity);
            }

            /// <summary>
            /// Delete
            /// 
            /// Fecha de Modificacion: 15/10/2012 11:45:27 p.m.
            /// 
            /// </summary>
            public void Delete(ContenidoDetalle entity)
            {
                DeleteSL(entity);
            }
            public void DeleteSL(ContenidoDetalle entity)
            {
                var ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos srvBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                // Gets the transaction already open for the session's current database, so the
                // delete runs inside it.
                SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

                // Only entity.Id is used here; this path makes no access check and never calls the
                // DAO.
                srvBD.ExecuteNonQuery("delete tblContenidosDetalle where id = " + entity.Id.ToString() + ";", trans);
  
            }
    #endregion
    }
}
