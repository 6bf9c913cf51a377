/*
 * Service for TipoCuentaTesoreria entities that sends each save, lookup, update and delete call to
 * the injected DAO, which the constructor also hands to the ServiciosBarraBotones base; only Save
 * runs a check first.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCuentaTesoreria : ServiciosBarraBotones<TipoCuentaTesoreria, int>, IServiciosTipoCuentaTesoreria, IGenericServices<TipoCuentaTesoreria, int>
    {
        /// <summary>
        /// The same DAO instance given to the base class, kept under its specific interface for the
        /// calls below.
        /// </summary>
        private ITipoCuentaTesoreriaDAO _DAO;

        public ServiciosTipoCuentaTesoreria(ITipoCuentaTesoreriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosTipoCuentaTesoreria Members

        public TipoCuentaTesoreria Save(TipoCuentaTesoreria entity)
        {
           // The property name and its value are matched by position in the two arrays passed to
           // the base check.
           string[] sProps = { "Clave" };
            ExisteEntidadPorClave(sProps, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoCuentaTesoreria FindById(int id)
        {
            return _DAO.FindById(id);
        }       

        public IList<TipoCuentaTesoreria> FindAll()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// Unlike Save, no Clave check runs before updating.
        /// </summary>
        public TipoCuentaTesoreria Update(TipoCuentaTesoreria entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is done through the DAO's MakeTransient.
        /// </summary>
        public void Delete(TipoCuentaTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
   
}
