/*
 * Service for ClaseIngresoEgreso entities that hands each operation straight to the injected DAO
 * and adds only a key check before saving. The same DAO is passed to the ServiciosBarraBotones
 * base, whose ExisteEntidadPorClave method Save relies on.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.ServiceModel;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseIngresoEgreso : ServiciosBarraBotones<ClaseIngresoEgreso, int>, IServiciosClaseIngresoEgreso
    {
        private IClaseIngresoEgresoDAO _DAO;

        public ServiciosClaseIngresoEgreso(IClaseIngresoEgresoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ClaseIngresoEgreso Save(ClaseIngresoEgreso entity)
        {
            // Checks Clave against stored records. Unlike the other services in this document, a
            // ClaveExistenteException is not caught here, so it reaches the caller and the Save
            // call below never runs.
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public ClaseIngresoEgreso FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseIngresoEgreso> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseIngresoEgreso Update(ClaseIngresoEgreso entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseIngresoEgreso entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
