/*
 * Gives save, lookup, list, update and delete for VentaPago records keyed by Int64 rather than
 * int. Every method forwards to the injected DAO, which is also passed to the
 * ServiciosBarraBotones base, with no validation.
 */
using System;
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
    public class ServiciosVentaPago : ServiciosBarraBotones<VentaPago, Int64>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVentaPago
    {
        private readonly IVentaPagoDAO _DAO;

        public ServiciosVentaPago(IVentaPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public VentaPago Save(VentaPago entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Lookup takes the 64-bit key that matches the base class's type argument.
        /// </summary>
        public VentaPago FindById(Int64 id)
        {
            return _DAO.FindById(id);
        }

        public IList<VentaPago> FindAll()
        {
            return _DAO.FindAll();
        }

        public VentaPago Update(VentaPago entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(VentaPago entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
