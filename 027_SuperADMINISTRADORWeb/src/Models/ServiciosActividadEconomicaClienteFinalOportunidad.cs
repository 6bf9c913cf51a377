/*
 * Every method in this class passes its argument straight to the injected
 * IActividadEconomicaClienteFinalOportunidadDAO and returns the DAO's result unchanged, with no
 * checks in between. The same DAO instance is also given to the ServiciosBarraBotones base class.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosActividadEconomicaClienteFinalOportunidad : ServiciosBarraBotones<ActividadEconomicaClienteFinalOportunidad, int>, IServiciosActividadEconomicaClienteFinalOportunidad
    {
        /// <summary>
        /// The DAO is held through its own interface so the calls below reach its typed Save,
        /// Update and FindById. The base constructor receives this same instance.
        /// </summary>
        private readonly IActividadEconomicaClienteFinalOportunidadDAO _DAO;

        public ServiciosActividadEconomicaClienteFinalOportunidad(IActividadEconomicaClienteFinalOportunidadDAO dao) : base(dao) { _DAO = dao; }

        public ActividadEconomicaClienteFinalOportunidad Save(ActividadEconomicaClienteFinalOportunidad entity)
        {
            return _DAO.Save(entity);
        }


        /// <summary>
        /// The body is the same as Save, so both routes write through _DAO.Save.
        /// </summary>
        public ActividadEconomicaClienteFinalOportunidad SaveSL(ActividadEconomicaClienteFinalOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public ActividadEconomicaClienteFinalOportunidad FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ActividadEconomicaClienteFinalOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public ActividadEconomicaClienteFinalOportunidad Update(ActividadEconomicaClienteFinalOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        public ActividadEconomicaClienteFinalOportunidad UpdateSL(ActividadEconomicaClienteFinalOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deleting hands the entity to MakeTransient on the DAO. What happens with a null or
        /// unsaved entity is decided there.
        /// </summary>
        public void Delete(ActividadEconomicaClienteFinalOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
