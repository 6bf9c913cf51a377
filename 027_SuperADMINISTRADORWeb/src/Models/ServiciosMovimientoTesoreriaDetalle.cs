/*
 * Service for MovimientoTesoreriaDetalle records that adds no rules of its own. Each CRUD member
 * forwards directly to the injected IMovimientoTesoreriaDetalleDAO, which is the same instance
 * passed to the ServiciosBarraBotones base. Save and Update return whatever entity the DAO
 * returns.
 */
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMovimientoTesoreriaDetalle : ServiciosBarraBotones<MovimientoTesoreriaDetalle, int>, IServiciosMovimientoTesoreriaDetalle
    {
        private readonly IMovimientoTesoreriaDetalleDAO _DAO;

        /// <summary>
        /// Constructor de MovimientoTesoreriaDetalle
        /// </summary>
        /// <param name="dao">DAO a utilizar</param>
        public ServiciosMovimientoTesoreriaDetalle(IMovimientoTesoreriaDetalleDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }
        public MovimientoTesoreriaDetalle Save(MovimientoTesoreriaDetalle entity)
        {
            return this._DAO.Save(entity);
        }
        public MovimientoTesoreriaDetalle FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<MovimientoTesoreriaDetalle> FindAll()
        {
            return this._DAO.FindAll();
        }
        public MovimientoTesoreriaDetalle Update(MovimientoTesoreriaDetalle entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(MovimientoTesoreriaDetalle entity)
        {
            // Removal is done through the DAO's MakeTransient, and this method checks no related
            // records first.
            this._DAO.MakeTransient(entity);
        }
    }
}
