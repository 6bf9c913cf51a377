/*
 * Forwards save, find-by-id, find-all, update and delete for CambioFolioPreImpreso to the injected
 * DAO without altering the entity or checking access. The same DAO instance is also given to the
 * ServiciosBarraBotones base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCambioFolioPreImpreso : ServiciosBarraBotones<CambioFolioPreImpreso, Int32>, IServiciosCambioFolioPreImpreso
    {

        /// <summary>
        /// Assigned once in the constructor and read by every method. It is readonly, so it cannot
        /// be swapped later.
        /// </summary>
        private readonly ICambioFolioPreImpresoDAO _DAO;

        public ServiciosCambioFolioPreImpreso(ICambioFolioPreImpresoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public CambioFolioPreImpreso Save(CambioFolioPreImpreso entity)
        {
            return _DAO.Save(entity);
        }

        public CambioFolioPreImpreso FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CambioFolioPreImpreso> FindAll()
        {
            return _DAO.FindAll();
        }

        public CambioFolioPreImpreso Update(CambioFolioPreImpreso entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// The entity goes to MakeTransient as is, with no lookup by id first.
        /// </summary>
        public void Delete(CambioFolioPreImpreso entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
