/*
 * Supplies save, lookup, list, update and delete operations for TipoCargoAbonoCuentaPorCobrar
 * records, all forwarded to the injected DAO that the button-bar base class also holds.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using Spring.Context.Support;
    using Spring.Context;
    
    public class ServiciosTipoCargoAbonoCuentaPorCobrar : ServiciosBarraBotones<TipoCargoAbonoCuentaPorCobrar, int>, IServiciosTipoCargoAbonoCuentaPorCobrar
    {
        private ITipoCargoAbonoCuentaPorCobrarDAO _DAO;
        public ServiciosTipoCargoAbonoCuentaPorCobrar(ITipoCargoAbonoCuentaPorCobrarDAO dao) : base( dao) { _DAO = dao; }

        public TipoCargoAbonoCuentaPorCobrar Save(TipoCargoAbonoCuentaPorCobrar entity)
        {
            // The Clave is checked through the base class before inserting. Unlike the inventory
            // account service, an exception from that check is not caught here, so a taken key
            // stops the save and reaches the caller.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public TipoCargoAbonoCuentaPorCobrar FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<TipoCargoAbonoCuentaPorCobrar> FindAll()
        {
            return _DAO.FindAll();
        }
        public TipoCargoAbonoCuentaPorCobrar Update(TipoCargoAbonoCuentaPorCobrar entity)
        {
            // Update makes no key check, so changing Clave on an existing record is not validated
            // here.
            return _DAO.Update(entity);
        }
        public void Delete(TipoCargoAbonoCuentaPorCobrar entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
