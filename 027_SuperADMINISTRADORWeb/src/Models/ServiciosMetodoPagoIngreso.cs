/*
 * Passes MetodoPagoIngreso persistence calls to an IMetodoPagoIngresoDAO, which is also given to
 * the ServiciosBarraBotones base. SaveSL and UpdateSL call the same DAO methods as Save and
 * Update, so each pair behaves alike here.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMetodoPagoIngreso : ServiciosBarraBotones<MetodoPagoIngreso, int>, IServiciosMetodoPagoIngreso
    {
        private readonly IMetodoPagoIngresoDAO _DAO;

        public ServiciosMetodoPagoIngreso(IMetodoPagoIngresoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public MetodoPagoIngreso Save(MetodoPagoIngreso entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Makes the same DAO Save call as Save above. Neither method runs a key check first.
        /// </summary>
        public MetodoPagoIngreso SaveSL(MetodoPagoIngreso entity)
        {
            return _DAO.Save(entity);
        }

        public MetodoPagoIngreso FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MetodoPagoIngreso> FindAll()
        {
            return _DAO.FindAll();
        }

        public MetodoPagoIngreso UpdateSL(MetodoPagoIngreso entity)
        {
            return _DAO.Update(entity);
        }

        public MetodoPagoIngreso Update(MetodoPagoIngreso entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(MetodoPagoIngreso entity)
        {
            // Delete is carried out by MakeTransient on the DAO.
            _DAO.MakeTransient(entity);
        }

    }
}
