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
namespace SuperADMINISTRADOR.Web.Models
{
    #region TipoOpcionPromedioInteres
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="TipoOpcionPromedioInteres"/>.
    /// </summary>
    public class ServiciosTipoOpcionPromedioInteres : ServiciosBarraBotones<TipoOpcionPromedioInteres, int>, IServiciosTipoOpcionPromedioInteres
    {
        #region Atributos
        /// <summary>
        /// Kept next to the base class's copy so this service can reach the type-specific DAO
        /// members.
        /// </summary>
        private readonly ITipoOpcionPromedioInteresDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// The same DAO goes to the base class, so the base checks and these methods work against
        /// the same store.
        /// </summary>
        public ServiciosTipoOpcionPromedioInteres(ITipoOpcionPromedioInteresDAO dao)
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
        public TipoOpcionPromedioInteres Save(TipoOpcionPromedioInteres entity)
        {
            // Save delegates to SaveSL so both entry points run the same access and Clave checks.
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public TipoOpcionPromedioInteres SaveSL(TipoOpcionPromedioInteres entity)
        {
            // The company service is looked up by name in the Spring context on every call, so
            // whatever object the configuration registers as "ServiciosEmpresa" is what decides
            // access.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The cast throws if the object registered under that name does not implement
            // IServiciosEmpresa.
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Thrown before any query runs, so a company without access never reaches the
                // Clave lookup or the insert.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            //Se lanzan las validaciones
            var Propiedades = new string[] { "Clave" };
            // Runs after the access check and before the insert. Only Clave is compared, so two
            // records may share every other field.
            ExisteEntidadPorClave(Propiedades, (new object[] { entity.Clave }));
            // Reached only when the session holds a numeric company id that passes ValidarAcceso.
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public TipoOpcionPromedioInteres FindById(int id)
        {
            // Lookups carry no access check, so any caller can read by id.
            return FindByIdSL(id);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public TipoOpcionPromedioInteres FindByIdSL(int id)
        {

            // Returns whatever the DAO returns for an id with no row. No company filter is applied
            // here.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<TipoOpcionPromedioInteres> FindAll()
        {
            // Lists every record the DAO returns, with no company filter.
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<TipoOpcionPromedioInteres> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public TipoOpcionPromedioInteres Update(TipoOpcionPromedioInteres entity)
        {
            // Delegates so both update entry points share the access check.
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public TipoOpcionPromedioInteres UpdateSL(TipoOpcionPromedioInteres entity)
        {

            // The check matches SaveSL except that Clave is not checked again, so an update can
            // change Clave without the lookup that Save runs.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Raised before the DAO is touched, so nothing is written for a refused company.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Reached only after ValidarAcceso passes for the session company.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(TipoOpcionPromedioInteres entity)
        {
            // Delete has no access check, unlike Save and Update.
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina un registro sin validar que el usuario este autenticado.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void DeleteSL(TipoOpcionPromedioInteres entity)
        {
            // MakeTransient removes the record through the DAO. It is called on the entity as
            // passed.
            _DAO.MakeTransient(entity);
        }

        #endregion


    }
    #endregion
}
