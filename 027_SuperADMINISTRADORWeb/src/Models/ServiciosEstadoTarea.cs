/*
 * Handles saving, loading, updating and deleting task states by passing each call straight to the
 * injected IEstadoTareaDAO. Save and SaveSL do the same thing, and so do Update and UpdateSL. No
 * method runs a key check or access check, and none changes the entity before handing it to the
 * DAO.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using System.Security.Policy;
using VelleLio.Base.Utils;
using System.Web;
using VelleLio.Base.View;
using Spring.Objects.Factory;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstadoTarea : ServiciosBarraBotones<EstadoTarea, int>, IServiciosEstadoTarea
    {
        private readonly IEstadoTareaDAO _DAO;

        public ServiciosEstadoTarea(IEstadoTareaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public EstadoTarea Save(EstadoTarea entity)
        {
            return _DAO.Save(entity);
        }

        public EstadoTarea SaveSL(EstadoTarea entity)
        {
            return _DAO.Save(entity);
        }

        public EstadoTarea FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EstadoTarea> FindAll()
        {
            return _DAO.FindAll();
        }

        public EstadoTarea Update(EstadoTarea entity)
        {
            return _DAO.Update(entity);
        }

        public EstadoTarea UpdateSL(EstadoTarea entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removes the entity through the DAO's MakeTransient, the same call the other service
        /// classes use for deletion.
        /// </summary>
        public void Delete(EstadoTarea entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
