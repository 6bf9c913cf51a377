/*
 * TipoCuentaVenta counterpart of the purchase-account service, with the same DAO forwarding and
 * the same key check on Save. Update and Delete add nothing.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCuentaVenta : ServiciosBarraBotones<TipoCuentaVenta, int>, IServiciosTipoCuentaVenta
    {
        private ITipoCuentaVentaDAO _DAO;


        public ServiciosTipoCuentaVenta(ITipoCuentaVentaDAO dao) : base(dao)
        { _DAO = dao; }

        public TipoCuentaVenta Save(TipoCuentaVenta entity)
        {
            String[] nameParams = { "Clave" };
            // A Clave rejected by the check raises an exception out of Save. The entity reaches
            // the DAO only when the check completes normally.
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public TipoCuentaVenta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCuentaVenta> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCuentaVenta Update(TipoCuentaVenta entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCuentaVenta entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
