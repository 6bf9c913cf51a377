/*
 * Gives save, lookup, list, update and delete for SubcuentaFijaCodificada records over the
 * injected DAO, which is also passed to the ServiciosBarraBotones base class. Only Save adds
 * logic: it runs the inherited ExisteEntidadPorClave check on Clave before inserting. Update hands
 * the entity to the DAO without that check.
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
    public class ServiciosSubcuentaFijaCodificada : ServiciosBarraBotones<SubcuentaFijaCodificada, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSubcuentaFijaCodificada
    {
        private ISubcuentaFijaCodificadaDAO _DAO;

        public ServiciosSubcuentaFijaCodificada(ISubcuentaFijaCodificadaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public SubcuentaFijaCodificada Save(SubcuentaFijaCodificada entity)
        {
            // The check runs before the insert, so if it throws, the DAO Save is never reached and
            // nothing is written.
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public SubcuentaFijaCodificada FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SubcuentaFijaCodificada> FindAll()
        {
            return _DAO.FindAll();
        }

        public SubcuentaFijaCodificada Update(SubcuentaFijaCodificada entity)
        {
            // No Clave check here, so an update can carry any Clave value to the DAO.
            return _DAO.Update(entity);
        }

        public void Delete(SubcuentaFijaCodificada entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
