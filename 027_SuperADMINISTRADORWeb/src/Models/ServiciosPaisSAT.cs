/*
 * Service for PaisSAT that hands each save, lookup, update and delete directly to the injected
 * DAO, with no access or key checks and without the SL variants that several sibling services
 * have.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPaisSAT : ServiciosBarraBotones<PaisSAT, Int32>, IServiciosPaisSAT
    {
        /// <summary>
        /// Also given to the base class; it is kept with its specific interface for the calls
        /// below.
        /// </summary>
        private readonly IPaisSATDAO _DAO;

        public ServiciosPaisSAT(IPaisSATDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public PaisSAT Save(PaisSAT entity)
        {
            return _DAO.Save(entity);

        }

        public PaisSAT FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PaisSAT> FindAll()
        {
            return _DAO.FindAll();

        }

        public PaisSAT Update(PaisSAT entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(PaisSAT entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
