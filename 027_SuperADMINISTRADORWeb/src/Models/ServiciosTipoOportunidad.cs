/*
 * Service for TipoOportunidad entities that forwards every operation to the injected DAO. The SL
 * variants behave exactly like their plain counterparts: SaveSL calls the DAO's Save and UpdateSL
 * its Update, with no child-collection handling or access checks.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoOportunidad : ServiciosBarraBotones<TipoOportunidad, int>, IServiciosTipoOportunidad
    {
        #region "HEAD"
        private readonly ITipoOportunidadDAO _DAO;
        #endregion

        #region "CONSTRUCTORES"
        public ServiciosTipoOportunidad(ITipoOportunidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region "METODOS PUBLICOS"
        public TipoOportunidad Save(TipoOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Identical to Save, with no preparation of the entity before the DAO call.
        /// </summary>
        public TipoOportunidad SaveSL(TipoOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public TipoOportunidad FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<TipoOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoOportunidad Update(TipoOportunidad entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Identical to Update; the entity reaches the DAO unchanged.
        /// </summary>
        public TipoOportunidad UpdateSL(TipoOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion goes through the DAO's MakeTransient without any check here.
        /// </summary>
        public void Delete(TipoOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
