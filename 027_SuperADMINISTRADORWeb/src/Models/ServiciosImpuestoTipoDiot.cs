/*
 * Service for ImpuestoTipoDiot records that hands each operation to the injected DAO, and runs the
 * base class's ExisteEntidadPorClave check on Clave before a new record is saved.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosImpuestoTipoDiot : ServiciosBarraBotones<ImpuestoTipoDiot, int>, IServiciosImpuestoTipoDiot
    {
        /// <summary>
        /// Holds the same DAO instance passed to the base constructor, kept here under its specific
        /// interface type.
        /// </summary>
        private IImpuestoTipoDiotDAO _DAO;

        #region "Constructores"
        public ServiciosImpuestoTipoDiot(IImpuestoTipoDiotDAO dao) : base(dao)
        {
            this._DAO = dao;
        }
        #endregion

        #region Public methods

        public ImpuestoTipoDiot Save(ImpuestoTipoDiot entity)
        {
            // Only the Clave property is checked; Update does not run this check.
            String[] PropertyNames = { "Clave" };
            // Any value this call returns is discarded.
            this.ExisteEntidadPorClave(PropertyNames, entity.Clave);
            return _DAO.Save(entity);
        }

        public ImpuestoTipoDiot Update(ImpuestoTipoDiot entity)
        {
            return _DAO.Update(entity);
        }

        public ImpuestoTipoDiot FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ImpuestoTipoDiot> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(ImpuestoTipoDiot entity)
        {
            // Deletion goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
