/*
 * Maps five CRUD methods for ConstanciaTipoImpuesto one-to-one onto the injected DAO, with delete
 * going to MakeTransient. It has no SL variants and no session access check.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConstanciaTipoImpuesto : ServiciosBarraBotones<ConstanciaTipoImpuesto, int>, IServiciosConstanciaTipoImpuesto
    {
        /// <summary>
        /// Holds the same DAO instance given to the base constructor, typed for the calls below.
        /// </summary>
        private readonly IConstanciaTipoImpuestoDAO _DAO;

        public ServiciosConstanciaTipoImpuesto(IConstanciaTipoImpuestoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        
        public ConstanciaTipoImpuesto Save(ConstanciaTipoImpuesto entity)
        {
            return _DAO.Save(entity);
        }
        public ConstanciaTipoImpuesto FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<ConstanciaTipoImpuesto> FindAll()
        {
            return _DAO.FindAll();
        }
        public ConstanciaTipoImpuesto Update(ConstanciaTipoImpuesto entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Removal is delegated to MakeTransient, the DAO's delete operation used across these
        /// services.
        /// </summary>
        public void Delete(ConstanciaTipoImpuesto entity)
        {
            _DAO.MakeTransient(entity);
        }
    } 
}
