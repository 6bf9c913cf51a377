/*
 * Exposes save, find-by-id, find-all, update and delete for BitacoraActualizacionSistemaRespaldo
 * records. Each call is passed straight to the injected DAO with no checks or changes in between.
 * The same DAO is also handed to the ServiciosBarraBotones base.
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
    public class ServiciosBitacoraActualizacionSistemaRespaldo : ServiciosBarraBotones<BitacoraActualizacionSistemaRespaldo, Int32>, IServiciosBitacoraActualizacionSistemaRespaldo
    {

        /// <summary>
        /// This is the same object the base class receives, kept here under its specific DAO
        /// interface so the typed calls below can reach it.
        /// </summary>
        private readonly IBitacoraActualizacionSistemaRespaldoDAO _DAO;

        public ServiciosBitacoraActualizacionSistemaRespaldo(IBitacoraActualizacionSistemaRespaldoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public BitacoraActualizacionSistemaRespaldo Save(BitacoraActualizacionSistemaRespaldo entity)
        {
            return _DAO.Save(entity);
        }

        public BitacoraActualizacionSistemaRespaldo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<BitacoraActualizacionSistemaRespaldo> FindAll()
        {
            return _DAO.FindAll();
        }

        public BitacoraActualizacionSistemaRespaldo Update(BitacoraActualizacionSistemaRespaldo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is done by the DAO's MakeTransient, which is the only DAO call this method
        /// makes.
        /// </summary>
        public void Delete(BitacoraActualizacionSistemaRespaldo entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
