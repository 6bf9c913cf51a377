/*
 * This CRUD service for Plazo forwards to IPlazoDAO, with one extra step on Save. Before
 * inserting, it runs a lookup by the Clave field through the base class's ExisteEntidadPorClave.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPlazo : ServiciosBarraBotones<Plazo, int>, IServiciosPlazo
    {
        private IPlazoDAO _DAO;

        public ServiciosPlazo(IPlazoDAO dao) : base(dao) { _DAO = dao; }

        public Plazo Save(Plazo entity)
        {
            // The field-name array and the value array are paired by position, so "Clave" matches
            // entity.Clave. The method's return value is discarded, so the save goes ahead unless
            // that call throws.
            string[] dr = new string[] { "Clave" };
            ExisteEntidadPorClave(dr, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public Plazo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Plazo> FindAll()
        {
            return _DAO.FindAll();
        }

        public Plazo Update(Plazo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Plazo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
