using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using NHibernate.Criterion;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    #region c_PatenteAduanal
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="c_PatenteAduanal"/>.
    /// </summary>
    public class Serviciosc_PatenteAduanal : ServiciosBarraBotones<c_PatenteAduanal, int>, IServiciosc_PatenteAduanal
    {
        #region Atributos
        /// <summary>
        /// Kept next to the base copy so the type-specific DAO members stay reachable.
        /// </summary>
        private readonly Ic_PatenteAduanalDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// Each service instance creates its own SessionManager when built.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// The same DAO goes to the base class.
        /// </summary>
        public Serviciosc_PatenteAduanal(Ic_PatenteAduanalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion
        #region Métodos Add, Update, Remove, Find

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public c_PatenteAduanal Save(c_PatenteAduanal entity)
        {
            // Delegates so both save entry points share the access check.
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public c_PatenteAduanal SaveSL(c_PatenteAduanal entity)
        {
            // The company service comes from the Spring registry by name on each call.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The cast throws if the registered object does not implement IServiciosEmpresa.
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Thrown before any write, so refused companies store nothing.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            
            // No key check runs before the insert, so duplicate patents are not rejected here.
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public c_PatenteAduanal FindById(int id)
        {
            // Reads skip the access check.
            return FindByIdSL(id);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public c_PatenteAduanal FindByIdSL(int id)
        {

            // The id alone selects the row, with no company filter.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<c_PatenteAduanal> FindAll()
        {
            // Delegates to the SL variant.
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<c_PatenteAduanal> FindAllSL()
        {
            // Returns every patent record, unfiltered.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public c_PatenteAduanal Update(c_PatenteAduanal entity)
        {
            // Delegates so the access rule lives in one place.
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public c_PatenteAduanal UpdateSL(c_PatenteAduanal entity)
        {

            // Same company check as SaveSL.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Raised before the DAO call.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Reached only once ValidarAcceso passes.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(c_PatenteAduanal entity)
        {
            // Delete has no access check.
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina un registro sin validar que el usuario este autenticado.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void DeleteSL(c_PatenteAduanal entity)
        {
            // The entity is handed to the DAO as given.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
    #endregion
}
