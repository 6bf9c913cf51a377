/*
 * Gives BitacoraControlDescuento records save, find-by-id, find-all, update and delete operations.
 * Each is a single forwarded call to the DAO passed to the constructor, which is also given to the
 * ServiciosBarraBotones base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosBitacoraControlDescuento : ServiciosBarraBotones<BitacoraControlDescuento, Int32>, IServiciosBitacoraControlDescuento
    {

        /// <summary>
        /// Holds the constructor's DAO under its own interface type. Every method in the class uses
        /// it, and none of them adds validation.
        /// </summary>
        private readonly IBitacoraControlDescuentoDAO _DAO;

        public ServiciosBitacoraControlDescuento(IBitacoraControlDescuentoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public BitacoraControlDescuento Save(BitacoraControlDescuento entity)
        {
            return _DAO.Save(entity);
        }

        public BitacoraControlDescuento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<BitacoraControlDescuento> FindAll()
        {
            return _DAO.FindAll();
        }

        public BitacoraControlDescuento Update(BitacoraControlDescuento entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// MakeTransient is the DAO call behind deletion. The entity is passed as received.
        /// </summary>
        public void Delete(BitacoraControlDescuento entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
