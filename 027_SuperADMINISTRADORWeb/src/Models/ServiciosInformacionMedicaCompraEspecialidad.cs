/*
 * CRUD service for InformacionMedicaCompraEspecialidad in which public members delegate to SL
 * counterparts that call the DAO. Saving and updating first check, through the Spring
 * "ServiciosEmpresa" object, that the idEmpresa in the HTTP session has access, and they throw
 * VelleLioException with Mensajes.ERROR0001 if not. Saving also runs the base-class
 * ExisteEntidadPorClave on the entity's Clave before the insert. Reads and deletes call the DAO
 * directly.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections;
using System.Web;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosInformacionMedicaCompraEspecialidad : ServiciosBarraBotones<InformacionMedicaCompraEspecialidad, int>, IServiciosInformacionMedicaCompraEspecialidad
    {

        private readonly IInformacionMedicaCompraEspecialidadDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosInformacionMedicaCompraEspecialidad(IInformacionMedicaCompraEspecialidadDAO dao)
                : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosInformacionMedicaCompraEspecialidad Members

        public InformacionMedicaCompraEspecialidad Save(InformacionMedicaCompraEspecialidad entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// The order matters: the access check runs first, then the key check, then the DAO save,
        /// so a refused company never reaches the key lookup.
        /// </summary>
        public InformacionMedicaCompraEspecialidad SaveSL(InformacionMedicaCompraEspecialidad entity)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // A missing "idEmpresa" session value makes ToString on null throw, and a non-numeric
            // value makes Convert.ToInt32 throw.
            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Passes the property name "Clave" and the entity's Clave value as parallel arrays;
            // its returned value is not used here.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            
            return _DAO.Save(entity);
        }

        public InformacionMedicaCompraEspecialidad FindById(int id)
        {
            return FindByIdSL(id);
        }

        public InformacionMedicaCompraEspecialidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<InformacionMedicaCompraEspecialidad> FindAll()
        {
            return FindAllSL();
        }

        public IList<InformacionMedicaCompraEspecialidad> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public InformacionMedicaCompraEspecialidad Update(InformacionMedicaCompraEspecialidad entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Runs the same access check as SaveSL but no ExisteEntidadPorClave, so updates skip the
        /// key lookup.
        /// </summary>
        public InformacionMedicaCompraEspecialidad UpdateSL(InformacionMedicaCompraEspecialidad entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresaSession = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validarEmpresaSession)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }


        public void Delete(InformacionMedicaCompraEspecialidad entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletes with MakeTransient and no access check.
        /// </summary>
        public void DeleteSL(InformacionMedicaCompraEspecialidad entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
