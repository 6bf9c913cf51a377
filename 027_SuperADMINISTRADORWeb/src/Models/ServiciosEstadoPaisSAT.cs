/*
 * Provides create, read, update and delete for EstadoPaisSAT records by forwarding each call
 * straight to the IEstadoPaisSATDAO passed to the constructor, with no checks of its own. The same
 * DAO is also handed to the ServiciosBarraBotones base class, so both layers work on one data
 * object.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using SuperADMINISTRADOR.Web;
using System.Web.Util;
using System.Transactions;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstadoPaisSAT : ServiciosBarraBotones<EstadoPaisSAT, Int32>, IServiciosEstadoPaisSAT
    {
        private readonly IEstadoPaisSATDAO _DAO;

        public ServiciosEstadoPaisSAT(IEstadoPaisSATDAO dao)
            : base(dao)
        {
            // Kept under its specific interface so the methods below can call MakeTransient and
            // the other members directly.
            _DAO = dao;
        }

        #region Miembros de IGenericServices<EstadoPaisSAT,int>


        public EstadoPaisSAT Save(EstadoPaisSAT entity)
        {
            return _DAO.Save(entity);
        }


        public EstadoPaisSAT FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EstadoPaisSAT> FindAll()
        {
            return _DAO.FindAll();
        }

        public EstadoPaisSAT Update(EstadoPaisSAT entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete goes through MakeTransient without first checking that the entity exists, so an
        /// unsaved or already removed entity is handled however the DAO handles it.
        /// </summary>
        public void Delete(EstadoPaisSAT entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
