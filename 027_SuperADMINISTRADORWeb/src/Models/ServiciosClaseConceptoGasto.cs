/*
 * Exposes ClaseConceptoGasto persistence over the injected DAO. Save first passes Clave to the
 * inherited ExisteEntidadPorClave check, and every other operation forwards straight to the DAO
 * without session or audit handling.
 */
using System;
using System.Collections.Generic;
using System.Web;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseConceptoGasto : ServiciosBarraBotones<ClaseConceptoGasto, Int32>, IServiciosClaseConceptoGasto
    {
        private IClaseConceptoGastoDAO _DAO;

        public ServiciosClaseConceptoGasto(IClaseConceptoGastoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<ClaseConceptoGasto,Int32> Members

        /// <summary>
        /// Only creation goes through the Clave check; Update saves whatever Clave the entity
        /// carries.
        /// </summary>
        public ClaseConceptoGasto Save(ClaseConceptoGasto entity)
        {
            string[] campos = new string[1];
            campos[0] = "Clave";
            this.ExisteEntidadPorClave(campos, new object[] { entity.Clave });
            
            return _DAO.Save(entity);
        }

        public ClaseConceptoGasto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseConceptoGasto> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseConceptoGasto Update(ClaseConceptoGasto entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is handed to MakeTransient with no lookup beforehand.
        /// </summary>
        public void Delete(ClaseConceptoGasto entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
