/*
 * Forwards EspecialArticulo saves, lookups by int id, full listings, updates and deletes to an
 * IEspecialArticuloDAO. Save runs no key check before the DAO call. The DAO also initialises the
 * ServiciosBarraBotones base.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEspecialArticulo : ServiciosBarraBotones<EspecialArticulo, int>, IServiciosEspecialArticulo
    {
        private IEspecialArticuloDAO _DAO;
        public ServiciosEspecialArticulo(IEspecialArticuloDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public EspecialArticulo Save(EspecialArticulo entity)
        {
            return _DAO.Save(entity);
        }

        public EspecialArticulo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EspecialArticulo> FindAll()
        {
            return _DAO.FindAll();
        }

        public EspecialArticulo Update(EspecialArticulo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EspecialArticulo entity)
        {
            // Deleting goes through MakeTransient on the DAO.
            _DAO.MakeTransient(entity);
        }

    }
}
