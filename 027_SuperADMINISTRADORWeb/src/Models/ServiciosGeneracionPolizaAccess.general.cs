using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for GeneracionPolizaAccess. Besides the gated CRUD methods, it lists pending rows
    /// with raw SQL and flags each one once it has been generated.
    /// </summary>
    public class ServiciosGeneracionPolizaAccess : ServiciosBarraBotones<GeneracionPolizaAccess, int>, IServiciosGeneracionPolizaAccess
    {
        #region Constructors

        private readonly IGeneracionPolizaAccessDAO _DAO;
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        /// <summary>
        /// The column order here must match the indexes read in ObtenerEntidad: id, idUsuario,
        /// ruta, query, generada. "where 1=1" lets the filters be appended, each starting with "
        /// and ".
        /// </summary>
        string _select = @" select i.id ,i.idUsuario ,i.ruta ,i.query ,i.generada from tblGeneracionPolizaAccess i where 1=1 ";
        #region Versión Silverlight
        public ServiciosGeneracionPolizaAccess(IGeneracionPolizaAccessDAO dao)
            : base (dao)
        {
            _DAO = dao;
        }
        #endregion

        /// <summary>
        /// Returns only rows with generada = 0. With idUsuario 0 or negative, pending rows for all
        /// users are returned. With 5, only user 5's rows are returned. An empty result gives an
        /// empty list, never null.
        /// </summary>
        public List<GeneracionPolizaAccess> ObtenerPolizas(int idUsuario = 0)
        {
            var result = new List<GeneracionPolizaAccess>();
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // Reads through the session database's current transaction, so rows written earlier in
            // the same transaction are visible.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());  
            string and = " and i.generada = 0 ";
            if (idUsuario > 0)
            {
                // idUsuario is an int, so the formatted value is always a number.
                and += string.Format(" and i.idUsuario = {0} ", idUsuario);
            }
            var dt = servicios.ObtenerDataTable(transaction, _select + and);
            foreach(System.Data.DataRow dr in dt.Rows)
            {
                var entity = ObtenerEntidad(dr);
                result.Add(entity);
            }
            return result;
        }

        /// <summary>
        /// Sets generada = 1, which removes the row from future ObtenerPolizas results. An id that
        /// does not exist updates nothing and does not throw.
        /// </summary>
        public void MarcarGenerada(int id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());  

            string sql = @"update tblGeneracionPolizaAccess set generada=1 where id = " + id + "; ";
            servicios.ExecuteNonQuery(sql, transaction);
        }

        /// <summary>
        /// Guarda la entidad GeneracionPolizaAccess pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public GeneracionPolizaAccess Save(GeneracionPolizaAccess entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda la entidad GeneracionPolizaAccess pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public GeneracionPolizaAccess SaveSL(GeneracionPolizaAccess entity)
        {
            // Inicio Bloque de Código para Validar Acceso de Empresa
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // As in the other gated services, a missing or non-numeric "idEmpresa" in the session
            // throws before the access check runs.
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valido) {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Fin Bloque de Código para Validar Acceso de Empresa

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca y recupera la entidad GeneracionPolizaAccess con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public GeneracionPolizaAccess FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Busca y recupera la entidad GeneracionPolizaAccess con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public GeneracionPolizaAccess FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Lista todos las entidades de tipo GeneracionPolizaAccess
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<GeneracionPolizaAccess> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Lista todos las entidades de tipo GeneracionPolizaAccess
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<GeneracionPolizaAccess> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Guarda la entidad GeneracionPolizaAccess pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public GeneracionPolizaAccess Update(GeneracionPolizaAccess entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Guarda la entidad GeneracionPolizaAccess pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public GeneracionPolizaAccess UpdateSL(GeneracionPolizaAccess entity)
        {
            // Inicio Bloque de Código para Validar Acceso de Empresa
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valido) {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Fin Bloque de Código para Validar Acceso de Empresa

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina la entidad GeneracionPolizaAccess pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(GeneracionPolizaAccess entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina la entidad GeneracionPolizaAccess pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void DeleteSL(GeneracionPolizaAccess entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        
        #region Private Methods

        /// <summary>
        /// Maps a row by position. A NULL in any column makes the Convert calls throw. Ruta and
        /// Query become empty strings when their values are DBNull.
        /// </summary>
        private GeneracionPolizaAccess ObtenerEntidad(System.Data.DataRow dr)
        {
            var result = new GeneracionPolizaAccess()
            {
                Id = Convert.ToInt32(dr[0]),
                IdUsuario = Convert.ToInt32(dr[1]),
                Ruta = dr[2].ToString(),
                Query = dr[3].ToString(),
                Generada = Convert.ToBoolean(dr[4])
            };
            return result;
        }
        #endregion
    }
}
