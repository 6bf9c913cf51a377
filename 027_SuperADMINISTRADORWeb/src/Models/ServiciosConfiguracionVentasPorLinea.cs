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
    #region ConfiguracionVentasPorLinea
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="ConfiguracionVentasPorLinea"/>.
    /// </summary>
    public class ServiciosConfiguracionVentasPorLinea : ServiciosBarraBotones<ConfiguracionVentasPorLinea, int>, IServiciosConfiguracionVentasPorLinea
    {
        #region Atributos
        /// <summary>
        /// Kept next to the base copy so the type-specific DAO members stay reachable.
        /// </summary>
        private readonly IConfiguracionVentasPorLineaDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// The base class receives the same DAO instance.
        /// </summary>
        public ServiciosConfiguracionVentasPorLinea(IConfiguracionVentasPorLineaDAO dao)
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
        public ConfiguracionVentasPorLinea Save(ConfiguracionVentasPorLinea entity)
        {
            // No company access check and no key check, so any caller can insert, and duplicate
            // settings for one line are not rejected here.
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public ConfiguracionVentasPorLinea FindById(int id)
        {

            // Lookup by id only, with no company filter.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<ConfiguracionVentasPorLinea> FindAll()
        {
            // Returns every setting the DAO yields.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public ConfiguracionVentasPorLinea Update(ConfiguracionVentasPorLinea entity)
        {
            // Writes straight through to the DAO with no check.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(ConfiguracionVentasPorLinea entity)
        {

            // Removal is passed straight to the DAO.
            _DAO.MakeTransient(entity);
        }


        #endregion
    }
    #endregion
}
