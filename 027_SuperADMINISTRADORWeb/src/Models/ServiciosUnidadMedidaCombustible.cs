/*
 * Gives create, read, update and delete access to UnidadMedidaCombustible records by forwarding
 * each call unchanged to the IUnidadMedidaCombustibleDAO received in the constructor. The same DAO
 * is also passed to the ServiciosBarraBotones base class, so both work on one data object. Save
 * performs no key check, unlike the save paths of the services that call ExisteEntidadPorClave.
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
    public class ServiciosUnidadMedidaCombustible : ServiciosBarraBotones<UnidadMedidaCombustible, Int32>, IServiciosUnidadMedidaCombustible
    {
        private readonly IUnidadMedidaCombustibleDAO _DAO;

        public ServiciosUnidadMedidaCombustible(IUnidadMedidaCombustibleDAO dao)
            : base(dao)
        {
            // Held under its specific interface so MakeTransient and the other members are
            // reachable here.
            _DAO = dao;
        }

        #region Miembros de IGenericServices<UnidadMedidaCombustible,int>


        public UnidadMedidaCombustible Save(UnidadMedidaCombustible entity)
        {
            return _DAO.Save(entity);
        }


        public UnidadMedidaCombustible FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UnidadMedidaCombustible> FindAll()
        {
            return _DAO.FindAll();
        }

        public UnidadMedidaCombustible Update(UnidadMedidaCombustible entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is delegated to MakeTransient with no prior lookup, so the DAO decides what
        /// happens to an entity that was never saved.
        /// </summary>
        public void Delete(UnidadMedidaCombustible entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
