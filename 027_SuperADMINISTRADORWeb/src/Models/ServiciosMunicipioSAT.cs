/*
 * Provides create, read, update and delete for MunicipioSAT records by passing each call directly
 * to the IMunicipioSATDAO received in the constructor. That DAO is also given to the
 * ServiciosBarraBotones base class, so both use the same data object.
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
    public class ServiciosMunicipioSAT : ServiciosBarraBotones<MunicipioSAT, Int32>, IServiciosMunicipioSAT
    {
        private readonly IMunicipioSATDAO _DAO;

        public ServiciosMunicipioSAT(IMunicipioSATDAO dao)
            : base(dao)
        {
            // Stored under its specific interface so MakeTransient and the other members can be
            // called on it here.
            _DAO = dao;
        }

        #region Miembros de IGenericServices<MunicipioSAT,int>


        public MunicipioSAT Save(MunicipioSAT entity)
        {
            return _DAO.Save(entity);
        }


        public MunicipioSAT FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MunicipioSAT> FindAll()
        {
            return _DAO.FindAll();
        }

        public MunicipioSAT Update(MunicipioSAT entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// No lookup happens before MakeTransient, so removing an entity that was never saved is
        /// left to the DAO.
        /// </summary>
        public void Delete(MunicipioSAT entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
