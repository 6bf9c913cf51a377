/*
 * Applies the rules for saving, reading, updating and deleting ContenidoDetalleContabilidad
 * records on top of the generic ServiciosBarraBotones base. Each public Save, FindById, FindAll,
 * Update and Delete hides the base member and forwards to its SL counterpart, which works through
 * the injected DAO. Save and Update first resolve ServiciosEmpresa from the Spring context and
 * check access for the company id held in the web session. Delete sends a plain SQL delete inside
 * the transaction already open for the session's database.
 */
using Spring.Context;
using Spring.Context.Support;

using System;
using System.Collections.Generic;
using NHibernate.Metadata;
using NHibernate.Type;
using System.Security.Cryptography;
using System.Web;
using System.Data.SqlClient;

using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosContenidoDetalleContabilidad : ServiciosBarraBotones<ContenidoDetalleContabilidad, int>, IServiciosContenidoDetalleContabilidad
    {
        #region Miembros

        private readonly IContenidoDetalleContabilidadDAO _DAO;
        /// <summary>
        /// Supplies the current database name that DeleteSL uses to find the open transaction.
        /// </summary>
        SessionManager sm = new SessionManager();

        #endregion

        #region Constructors

        public ServiciosContenidoDetalleContabilidad(IContenidoDetalleContabilidadDAO dao)
            : base(dao)
         
        {
            _DAO = dao;
        }

        #endregion

        /// <summary>
        /// Declared with new, so it hides the base member rather than overriding it: a caller
        /// holding a ServiciosBarraBotones reference reaches the base Save, not this checked path.
        /// </summary>
        public new ContenidoDetalleContabilidad Save(ContenidoDetalleContabilidad entity)
        {
            return SaveSL(entity);
        }

        public ContenidoDetalleContabilidad SaveSL(ContenidoDetalleContabilidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            
            IServiciosEmpresa idServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id comes from the session through ToString, so a session without
            // idEmpresa fails with a NullReferenceException before any access check runs.
            bool tieneAcceso = idServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Called with the Clave and ReporteContabilidad.Id paths and the entity's values, so
            // the save below runs only if this returns normally. entity.ReporteContabilidad must
            // be non-null here.
            ExisteEntidadPorClave(new string[] { "Clave" , "ReporteContabilidad.Id" }, new object[] { entity.Clave , entity.ReporteContabilidad.Id });
            return _DAO.Save(entity);
        }

        public new ContenidoDetalleContabilidad FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ContenidoDetalleContabilidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<ContenidoDetalleContabilidad> FindAll()
        {
            return FindAllSL();
        }

        public IList<ContenidoDetalleContabilidad> FindAllSL()
        {
            IList<ContenidoDetalleContabilidad> list = _DAO.FindAll();

            return list;
        }

        public new ContenidoDetalleContabilidad Update(ContenidoDetalleContabilidad entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Performs the same access check as SaveSL but does not look up the Clave pair.
        /// </summary>
        public ContenidoDetalleContabilidad UpdateSL(ContenidoDetalleContabilidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa idServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = idServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public new void Delete(ContenidoDetalleContabilidad entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(ContenidoDetalleContabilidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The transaction already open for sm.currentDataBase is passed on, so the delete
            // joins it instead of running on its own.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The row is removed by entity.Id alone, and this path runs no access check, unlike
            // SaveSL and UpdateSL.
            serviciosBaseDatos.ExecuteNonQuery("delete tblContenidosDetalleContabilidad where id = " + entity.Id + ";", tran);
        }

        #region Metodos privados
        #endregion
    }
}
