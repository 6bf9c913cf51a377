/*
 * Service for ClaseProveedor records that passes reads, updates and deletes to the injected DAO
 * and guards inserts with the base class's key check.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseProveedor : ServiciosBarraBotones<ClaseProveedor, int>, IServiciosClaseProveedor
    {
        private IClaseProveedorDAO _DAO;


        public ServiciosClaseProveedor(IClaseProveedorDAO dao) : base(dao)
        { _DAO = dao; }

        public ClaseProveedor Save(ClaseProveedor entity)
        {
            String[] nameParams = { "Clave" };
            // Nothing here catches an exception from the key check, so a clashing Clave aborts the
            // insert and the DAO is never called. Update skips this check entirely.
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public ClaseProveedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseProveedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseProveedor Update(ClaseProveedor entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseProveedor entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
