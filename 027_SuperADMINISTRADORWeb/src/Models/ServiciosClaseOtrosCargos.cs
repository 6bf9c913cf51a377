/*
 * Handles ClaseOtrosCargos records for the web layer by forwarding each call to the injected DAO.
 * Save first passes the entity's Clave to the inherited ExisteEntidadPorClave. Update, FindById
 * and FindAll go straight through, and Delete removes the entity with MakeTransient.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseOtrosCargos : ServiciosBarraBotones<ClaseOtrosCargos, int>, IServiciosClaseOtrosCargos, IGenericServices<ClaseOtrosCargos, int>
    {
        private readonly IClaseOtrosCargosDAO _DAO;

        public ServiciosClaseOtrosCargos(IClaseOtrosCargosDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ClaseOtrosCargos Save(ClaseOtrosCargos entity)
        {
            // The check runs before the DAO save, so the save is reached only if the check returns
            // normally.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public ClaseOtrosCargos FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseOtrosCargos> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseOtrosCargos Update(ClaseOtrosCargos entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseOtrosCargos entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
