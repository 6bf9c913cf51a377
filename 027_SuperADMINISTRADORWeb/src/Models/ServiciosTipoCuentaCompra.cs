/*
 * Service for TipoCuentaCompra that passes reads, updates and deletes to ITipoCuentaCompraDAO. It
 * lets an insert through only after the inherited key check returns without throwing.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCuentaCompra : ServiciosBarraBotones<TipoCuentaCompra, int>, IServiciosTipoCuentaCompra
    {
        private ITipoCuentaCompraDAO _DAO;


        public ServiciosTipoCuentaCompra(ITipoCuentaCompraDAO dao) : base(dao)
        { _DAO = dao; }

        public TipoCuentaCompra Save(TipoCuentaCompra entity)
        {
            String[] nameParams = { "Clave" };
            // A clashing Clave ends the call with the check's exception. This differs from the
            // AreaEmpresa service, which catches that exception and saves under a new key.
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public TipoCuentaCompra FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCuentaCompra> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCuentaCompra Update(TipoCuentaCompra entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCuentaCompra entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
