/*
 * Provides create, read, update and delete for ReimpresionComprobanteVenta records keyed by int by
 * passing every call directly to the injected IReimpresionComprobanteVentaDAO. There is no session
 * lookup, access validation or duplicate check. The DAO is also passed to the
 * ServiciosBarraBotones base, so this class and the base share one data source.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosReimpresionComprobanteVenta : ServiciosBarraBotones<ReimpresionComprobanteVenta, int>, IServiciosReimpresionComprobanteVenta
    {
        private readonly IReimpresionComprobanteVentaDAO _DAO;

        public ServiciosReimpresionComprobanteVenta(IReimpresionComprobanteVentaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ReimpresionComprobanteVenta Save(ReimpresionComprobanteVenta entity)
        {
            return _DAO.Save(entity);
        }

        public ReimpresionComprobanteVenta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ReimpresionComprobanteVenta> FindAll() 
        {
            return _DAO.FindAll();
        }

        public ReimpresionComprobanteVenta Update(ReimpresionComprobanteVenta entity) 
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is handed to the DAO's MakeTransient without first loading or checking the
        /// entity.
        /// </summary>
        public void Delete(ReimpresionComprobanteVenta entity) 
        {
            _DAO.MakeTransient(entity);
        }
    }
}
