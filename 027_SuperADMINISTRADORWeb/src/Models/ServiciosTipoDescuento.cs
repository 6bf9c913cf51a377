/*
 * Service for TipoDescuento that wraps ITipoDescuentoDAO. Save is the only method with logic of
 * its own, calling the inherited key check before it persists.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoDescuento : ServiciosBarraBotones<TipoDescuento, int>, IServiciosTipoDescuento
    {
        private ITipoDescuentoDAO _DAO;


        public ServiciosTipoDescuento(ITipoDescuentoDAO dao) : base(dao)
        { _DAO = dao; }

        public TipoDescuento Save(TipoDescuento entity)
        {
            String[] nameParams = { "Clave" };
            // Update below has no such check, so a changed Clave on an existing record is not
            // checked by this class.
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public TipoDescuento Update(TipoDescuento entity)
        {
            return _DAO.Update(entity);
        }

        public TipoDescuento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoDescuento> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(TipoDescuento entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
