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
    #region ReporteVenta
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="ReporteVenta"/>.
    /// </summary>
    public class ServiciosReporteVenta : ServiciosBarraBotones<ReporteVenta, int>, IServiciosReporteVenta
    {
        #region Atributos
        /// <summary>
        /// Kept next to the base copy so the type-specific DAO members stay reachable.
        /// </summary>
        private readonly IReporteVentaDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// Each service instance creates its own SessionManager when built.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosReporteVenta(IReporteVentaDAO dao)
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
        public ReporteVenta Save(ReporteVenta entity)
        {
            // Delegates so both save entry points share the access check.
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public ReporteVenta SaveSL(ReporteVenta entity)
        {
            // The company service is looked up by name in the Spring registry on each call.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The cast throws if the registered object has the wrong type.
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Thrown before any write, so a refused company leaves no report row.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            
            // Unlike the catalogue services, reports get no Clave check, so duplicates are not
            // rejected here.
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public ReporteVenta FindById(int id)
        {
            // Reads carry no access check.
            return FindByIdSL(id);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public ReporteVenta FindByIdSL(int id)
        {

            // Lookup by id only, with no company filter.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<ReporteVenta> FindAll()
        {
            // Delegates to the SL variant, which lists all reports.
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<ReporteVenta> FindAllSL()
        {
            // Returns every report the DAO yields, unfiltered.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public ReporteVenta Update(ReporteVenta entity)
        {
            // Delegates so the access rule is kept in one place.
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public ReporteVenta UpdateSL(ReporteVenta entity)
        {

            // Same company check as SaveSL.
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

            // Reached only once ValidarAcceso passes.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(ReporteVenta entity)
        {
            // Delete runs no access check.
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina un registro sin validar que el usuario este autenticado.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void DeleteSL(ReporteVenta entity)
        {
            // Removal is passed straight to the DAO.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
    #endregion
}
