/*
 * Serves EstadoLlamada records keyed by int, forwarding every call unchanged to the
 * IEstadoLlamadaDAO given to the constructor, which the ServiciosBarraBotones base also receives.
 * No session or access check runs before any write.
 */
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstadoLlamada : ServiciosBarraBotones<EstadoLlamada, int>, IServiciosEstadoLlamada
    {
        /// <summary>
        /// Kept as the typed DAO so every method below calls it directly.
        /// </summary>
        private readonly IEstadoLlamadaDAO _DAO;

        public ServiciosEstadoLlamada(IEstadoLlamadaDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        public EstadoLlamada Save(EstadoLlamada entity)
        {

            return _DAO.Save(entity);
        }

        public EstadoLlamada FindById(int id)
        {

            return _DAO.FindById(id);
        }

        public IList<EstadoLlamada> FindAll()
        {
            return _DAO.FindAll();
        }

        public EstadoLlamada Update(EstadoLlamada entity)
        {

            return _DAO.Update(entity);
        }

        public void Delete(EstadoLlamada entity)
        {
            // Delete maps to MakeTransient and returns nothing to the caller.
            _DAO.MakeTransient(entity);

        }
    }
}
