/*
 * Service for TipoCajaChicaTipo entities. Saves pass the entity's Clave through the base class's
 * ExisteEntidadPorClave before writing. Updates, lookups and deletes go to the DAO directly.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Transaction.Interceptor;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCajaChicaTipo : ServiciosBarraBotones<TipoCajaChicaTipo, int>, IServiciosTipoCajaChicaTipo
    {
        /// <summary>
        /// Also handed to the ServiciosBarraBotones base, so both this class and the base work
        /// against the same DAO.
        /// </summary>
        ITipoCajaChicaTipoDAO _DAO;


        public ServiciosTipoCajaChicaTipo(ITipoCajaChicaTipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoCajaChicaTipo Save(TipoCajaChicaTipo entity)
        {
            // Property names and values are matched by position, so "Clave" pairs with
            // entity.Clave. A composite key needs both arrays extended in the same order.
            string[] nombrePropiedades = { "Clave" };
            this.ExisteEntidadPorClave(nombrePropiedades, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Repeats the check in Save so both entry points behave alike.
        /// </summary>
        public TipoCajaChicaTipo SaveSL(TipoCajaChicaTipo entity)
        {
            string[] nombrePropiedades = { "Clave" };
            this.ExisteEntidadPorClave(nombrePropiedades, new object[] { entity.Clave });
            

            return _DAO.Save(entity);
        }

        public TipoCajaChicaTipo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCajaChicaTipo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Neither update method runs the Clave check that the save methods run.
        /// </summary>
        public TipoCajaChicaTipo Update(TipoCajaChicaTipo entity)
        {
            return _DAO.Update(entity);
        }

        public TipoCajaChicaTipo UpdateSL(TipoCajaChicaTipo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCajaChicaTipo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
