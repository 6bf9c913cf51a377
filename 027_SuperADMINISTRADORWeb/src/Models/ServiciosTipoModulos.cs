/*
 * Gives save, lookup, list, update and delete for TipoModulos records. Each method forwards to the
 * injected DAO, also given to the ServiciosBarraBotones base, with no validation.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoModulos : ServiciosBarraBotones<TipoModulos, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoModulos
    {
        private ITipoModulosDAO _DAO;

        public ServiciosTipoModulos(ITipoModulosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoModulos Save(TipoModulos entity)
        {
            // Unlike some sibling services, Save runs no Clave check before the insert.
            return _DAO.Save(entity);
        }

        public TipoModulos FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoModulos> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoModulos Update(TipoModulos entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoModulos entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
