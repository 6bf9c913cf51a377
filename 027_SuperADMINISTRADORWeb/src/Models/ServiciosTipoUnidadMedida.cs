/*
 * Application service for TipoUnidadMedida records that forwards its work to the injected
 * ITipoUnidadMedidaDAO. Only the two save paths add a step: they call the inherited
 * ExisteEntidadPorClave with the entity's Clave before storing.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoUnidadMedida : ServiciosBarraBotones<TipoUnidadMedida, int>, IServiciosTipoUnidadMedida
    {
        public ServiciosTipoUnidadMedida(ITipoUnidadMedidaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        private ITipoUnidadMedidaDAO _DAO;
        #region IGenericServices Members

        public TipoUnidadMedida Save(TipoUnidadMedida entity)
        {
            // The key check runs before the DAO call and its result is not used, so only its side
            // effects can stop or change the save. Update and UpdateSL skip this check.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Same steps as Save.
        /// </summary>
        public TipoUnidadMedida SaveSL(TipoUnidadMedida entity)
        {
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public TipoUnidadMedida FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoUnidadMedida> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoUnidadMedida Update(TipoUnidadMedida entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Same as Update, also with no key check.
        /// </summary>
        public TipoUnidadMedida UpdateSL(TipoUnidadMedida entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(TipoUnidadMedida entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion


    }
}
