/*
 * EstadoCuenta service built on ServiciosBarraBotones. It keeps its own typed DAO reference for
 * CRUD calls and applies the inherited key check only on insert.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstadoCuenta : ServiciosBarraBotones<EstadoCuenta, int>, IServiciosEstadoCuenta
    {
        private IEstadoCuentaDAO _DAO;


        public ServiciosEstadoCuenta(IEstadoCuentaDAO dao) : base(dao)
        { _DAO = dao; }

        public EstadoCuenta Save(EstadoCuenta entity)
        {
            String[] nameParams = { "Clave" };
            // Runs before _DAO.Save, so a Clave the check rejects is reported by exception and the
            // record is never written. Updates are not checked this way.
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public EstadoCuenta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EstadoCuenta> FindAll()
        {
            return _DAO.FindAll();
        }

        public EstadoCuenta Update(EstadoCuenta entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EstadoCuenta entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
