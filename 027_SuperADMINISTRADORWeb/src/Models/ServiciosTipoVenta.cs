/*
 * Service for TipoVenta records keyed by int that passes each call to the injected ITipoVentaDAO,
 * which the ServiciosBarraBotones base also receives.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using VelleLio.Base;
using SuperADMINISTRADOR.Web.Models;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoVenta : ServiciosBarraBotones<TipoVenta, int>, IServiciosTipoVenta
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.ITipoVentaDAO _DAO;

        public ServiciosTipoVenta(SuperADMINISTRADOR.Core.DataInterfaces.ITipoVentaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Save and SaveSL are the same: there is no Id check, and the DAO's Save result is
        /// returned.
        /// </summary>
        public TipoVenta Save(TipoVenta entity)
        {
            return _DAO.Save(entity);
        }


        public TipoVenta SaveSL(TipoVenta entity)
        {
            return _DAO.Save(entity);
        }
        public TipoVenta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoVenta> FindAll()
        {
            return _DAO.FindAll();
        }


        public TipoVenta Update(TipoVenta entity)
        {
            return _DAO.Update(entity);

        }

        /// <summary>
        /// Same as Update: returns the DAO's Update result.
        /// </summary>
        public TipoVenta UpdateSL(TipoVenta entity)
        {
            return _DAO.Update(entity);

        }

        /// <summary>
        /// Deletion goes through MakeTransient on the DAO.
        /// </summary>
        public void Delete(TipoVenta entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
