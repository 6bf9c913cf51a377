/*
 * Service layer for CargoExtraCompraCategoria records: each public method forwards to its "SL"
 * twin, which calls the DAO passed to the constructor. Saves and updates first fetch the
 * "ServiciosEmpresa" object from the Spring context and ask it to validate access for the company
 * id held in the HTTP session. A denied check throws VelleLioException with ERROR0001 before
 * anything is written. Saves also pass the entity's Clave to ExisteEntidadPorClave before
 * inserting. Reads and deletes go straight to the DAO with no access check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using log4net;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCargoExtraCompraCategoria : ServiciosBarraBotones<CargoExtraCompraCategoria, int>, IServiciosCargoExtraCompraCategoria
    {
        /// <summary>
        /// The same DAO instance is handed to the base constructor; it is also kept here under its
        /// specific interface so the SL methods can call Save, Update, FindById, FindAll and
        /// MakeTransient.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.ICargoExtraCompraCategoriaDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosCargoExtraCompraCategoria(SuperADMINISTRADOR.Core.DataInterfaces.ICargoExtraCompraCategoriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region Save
        public CargoExtraCompraCategoria Save(CargoExtraCompraCategoria entity)
        {
            return SaveSL(entity);
        }
        #endregion

        #region SaveSL

        public CargoExtraCompraCategoria SaveSL(CargoExtraCompraCategoria entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa SE = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must exist and hold an integer string: a missing key makes
            // ToString throw, and non-numeric text makes Convert.ToInt32 throw, before
            // ValidarAcceso is reached.
            bool acceso = SE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            string[] propertyNames = new string[] {
	            "Clave"
	        };

            object[] values = new object[] { 
                entity.Clave               
            };

            // The two arrays are matched by index, so "Clave" pairs with entity.Clave; this call
            // runs before _DAO.Save.
            ExisteEntidadPorClave(propertyNames, values);

            return _DAO.Save(entity);
        }

        #endregion

        #region FindById
        public CargoExtraCompraCategoria FindById(System.Int32 id)
        {
            return FindByIdSL(id);
        }
        #endregion
        #region FindByIdSL

        public CargoExtraCompraCategoria FindByIdSL(System.Int32 id)
        {
           return _DAO.FindById(id);
        }

        #endregion

        #region FindAll
        public IList<CargoExtraCompraCategoria> FindAll()
        {
            return FindAllSL();
        }
        #endregion
        #region FindAllSL
        public IList<CargoExtraCompraCategoria> FindAllSL()
        {
            return _DAO.FindAll();
        }
        #endregion

        #region Update
        public CargoExtraCompraCategoria Update(CargoExtraCompraCategoria entity)
        {
            return UpdateSL(entity);
        }
        #endregion
        #region UpdateSL

        public CargoExtraCompraCategoria UpdateSL(CargoExtraCompraCategoria entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa SE = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool acceso = SE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Unlike SaveSL, no ExisteEntidadPorClave call is made on update.
            return _DAO.Update(entity);
        }

        #endregion

        #region Delete
        public void Delete(CargoExtraCompraCategoria entity)
        {
            DeleteSL(entity);
        }
        #endregion
        #region DeleteSL

        public void DeleteSL(CargoExtraCompraCategoria entity)
        {
            // MakeTransient runs with no ValidarAcceso call, unlike save and update.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
