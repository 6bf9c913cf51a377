/*
 * Exposes create, read, update and delete for AgrupadorOportunidad records by passing each call
 * straight to the injected DAO, with no access check, key check or other validation in between.
 * The same DAO is also handed to the ServiciosBarraBotones base class.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAgrupadorOportunidad : ServiciosBarraBotones<AgrupadorOportunidad, Int32>, IServiciosAgrupadorOportunidad, IGenericServices<AgrupadorOportunidad,Int32>
    {
        /// <summary>
        /// Kept as the typed DAO so the members below can call IAgrupadorOportunidadDAO directly.
        /// </summary>
        private readonly IAgrupadorOportunidadDAO _DAO;

        public ServiciosAgrupadorOportunidad(IAgrupadorOportunidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public AgrupadorOportunidad Save(AgrupadorOportunidad entity)
        {
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Behaves exactly like Save; the SL entry point adds nothing here, and UpdateSL likewise
        /// matches Update.
        /// </summary>
        public AgrupadorOportunidad SaveSL(AgrupadorOportunidad entity)
        {
            return _DAO.Save(entity);
        }
        public AgrupadorOportunidad FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AgrupadorOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public AgrupadorOportunidad Update(AgrupadorOportunidad entity)
        {
            return _DAO.Update(entity);
        }
        public AgrupadorOportunidad UpdateSL(AgrupadorOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is delegated to the DAO's MakeTransient with nothing checked first.
        /// </summary>
        public void Delete(AgrupadorOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
