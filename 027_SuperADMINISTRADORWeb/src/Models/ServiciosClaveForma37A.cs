/*
 * Provides create, read, update and delete operations for ClaveForma37A records by handing each
 * call to the injected DAO, which the button-bar base class also receives. Both save variants run
 * the base class key check first, while updates and deletes go straight to the DAO.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using Spring.Context.Support;
    using Spring.Context;

    public class ServiciosClaveForma37A : ServiciosBarraBotones<ClaveForma37A, int>, IServiciosClaveForma37A
    {
        private IClaveForma37ADAO _DAO;
        public ServiciosClaveForma37A(IClaveForma37ADAO dao) : base( dao) { _DAO = dao; }

        public ClaveForma37A Save(ClaveForma37A entity)
        {
            // The key check runs before the insert, so if it throws, for example because the Clave
            // already exists, nothing is saved and the exception reaches the caller.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public ClaveForma37A SaveSL(ClaveForma37A entity)
        {
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public ClaveForma37A FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<ClaveForma37A> FindAll()
        {
            return _DAO.FindAll();
        }
        public ClaveForma37A Update(ClaveForma37A entity)
        {
            return _DAO.Update(entity);
        }
        public ClaveForma37A UpdateSL(ClaveForma37A entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(ClaveForma37A entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
