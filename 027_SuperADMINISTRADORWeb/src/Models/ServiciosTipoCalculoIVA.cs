/*
 * Service layer for TipoCalculoIVA entities that passes each CRUD call directly to the injected
 * DAO, with no access check or validation in between. The DAO is handed to the
 * ServiciosBarraBotones base and also stored in _DAO. Delete is routed to the DAO's MakeTransient
 * rather than to a method of the same name.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCalculoIVA : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoCalculoIVA, int>, IServiciosTipoCalculoIVA
    {

        private readonly ITipoCalculoIVADAO _DAO;

        public ServiciosTipoCalculoIVA(ITipoCalculoIVADAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoCalculoIVA Save(TipoCalculoIVA entity)
        {
            return _DAO.Save(entity);
        }

        public TipoCalculoIVA FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCalculoIVA> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCalculoIVA Update(TipoCalculoIVA entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCalculoIVA entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
