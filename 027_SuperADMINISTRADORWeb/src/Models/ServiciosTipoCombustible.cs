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
    #region TipoCombustible
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="TipoCombustible"/>.
    /// </summary>
    public class ServiciosTipoCombustible : ServiciosBarraBotones<TipoCombustible, int>, IServiciosTipoCombustible
    {
        #region Atributos
        /// <summary>
        /// Kept apart from the base reference so the type-specific DAO members stay reachable.
        /// </summary>
        private readonly ITipoCombustibleDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// Each service instance creates its own SessionManager when the object is built.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosTipoCombustible(ITipoCombustibleDAO dao)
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
        public TipoCombustible Save(TipoCombustible entity)
        {
            // Delegates so Save and SaveSL share one access and Clave check.
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public TipoCombustible SaveSL(TipoCombustible entity)
        {
            // The company service is fetched from the Spring registry by name on every call rather
            // than injected.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // A registered object of another type makes this cast throw.
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Thrown before the Clave lookup, so a refused company gets no hint about existing
                // keys.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            //Se lanzan las validaciones
            var Propiedades = new string[] { "Clave" };
            // Only Clave counts toward uniqueness, and it is checked after access is granted and
            // before the insert.
            ExisteEntidadPorClave(Propiedades, (new object[] { entity.Clave }));
            // An insert happens only after both checks above.
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public TipoCombustible FindById(int id)
        {
            // Reads skip the company check and go straight to the DAO.
            return FindByIdSL(id);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public TipoCombustible FindByIdSL(int id)
        {

            // No company filter, so the id alone selects the row.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<TipoCombustible> FindAll()
        {
            // Returns all fuel types the DAO yields, with no filter.
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<TipoCombustible> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public TipoCombustible Update(TipoCombustible entity)
        {
            // Delegates so the access rule lives in one place.
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public TipoCombustible UpdateSL(TipoCombustible entity)
        {

            // Same access check as SaveSL, but Clave is not checked again on update.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Raised before the DAO is touched.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Reached only once ValidarAcceso passes for the session company.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(TipoCombustible entity)
        {
            // Delete runs no access check.
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina un registro sin validar que el usuario este autenticado.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void DeleteSL(TipoCombustible entity)
        {
            // Removal goes straight to the DAO with the entity as given.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
    #endregion
}
