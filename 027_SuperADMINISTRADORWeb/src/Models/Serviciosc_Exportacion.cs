/*
 * Offers save, find-by-id, find-all, update and delete for c_Exportacion entities. Each is
 * forwarded unchanged to the injected DAO, which the ServiciosBarraBotones base also receives.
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
    public class Serviciosc_Exportacion : ServiciosBarraBotones<c_Exportacion, Int32>, IServiciosc_Exportacion
    {

        /// <summary>
        /// Typed reference to the constructor's DAO, used by every method below.
        /// </summary>
        private readonly Ic_ExportacionDAO _DAO;

        public Serviciosc_Exportacion(Ic_ExportacionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns whatever the DAO's Save returns; no fields are set here.
        /// </summary>
        public c_Exportacion Save(c_Exportacion entity)
        {
            return _DAO.Save(entity);
        }

        public c_Exportacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<c_Exportacion> FindAll()
        {
            return _DAO.FindAll();
        }

        public c_Exportacion Update(c_Exportacion entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is delegated to the DAO's MakeTransient with the entity as given.
        /// </summary>
        public void Delete(c_Exportacion entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
