/*
 * Application service for ProduccionMateriasPrimasClasificadas records that sits between the web
 * layer and the DAO. Each save and update path first resolves the company service from the Spring
 * context. It then asks that service whether the company stored in the HTTP session under
 * "idEmpresa" may be accessed, and throws VelleLioException with Mensajes.ERROR0001 when it may
 * not. Saves also run the base class's Clave lookup before writing, while updates skip it. Reads
 * and deletes go straight to the DAO with no access check.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Collections;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using Spring.Objects.Factory;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProduccionMateriasPrimasClasificadas :
        ServiciosBarraBotones<ProduccionMateriasPrimasClasificadas, int>,
        IServiciosProduccionMateriasPrimasClasificadas
    {
        /// <summary>
        /// Same DAO instance handed to the base class, kept here under its specific interface so
        /// Save, Update, FindById, FindAll and MakeTransient can be called on it directly.
        /// </summary>
        private readonly IProduccionMateriasPrimasClasificadasDAO _DAO;

        public ServiciosProduccionMateriasPrimasClasificadas(IProduccionMateriasPrimasClasificadasDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ProduccionMateriasPrimasClasificadas Save(ProduccionMateriasPrimasClasificadas entity)
        {
            // The company service is looked up by name on every call rather than injected, and the
            // cast throws InvalidCastException if the object registered as "ServiciosEmpresa" does
            // not implement IServiciosEmpresa.
            var contexto = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // The session value must be present and numeric. A missing key makes ToString throw
            // NullReferenceException, and text such as "abc" makes Convert.ToInt32 throw
            // FormatException, both before the access check runs.
            var accesoEmpresaSolicitada = servicioEmpresa.ValidarAcceso
            (
                Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), //Empresa actual                
                0, // No check Empresa para Nuevo registro
                false // Checar que la empresa solicitada se pueda accesar
            );
            if (!accesoEmpresaSolicitada)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            else
            {
                string[] parametrosValidar = { "Clave" };
                // Runs before _DAO.Save, so anything it throws leaves the entity unsaved.
                this.ExisteEntidadPorClave(parametrosValidar, entity.Clave);

                return _DAO.Save(entity);
            }
        }

        /// <summary>
        /// Same steps as Save, including the Clave lookup, so the two behave identically as
        /// written.
        /// </summary>
        public ProduccionMateriasPrimasClasificadas SaveSL(ProduccionMateriasPrimasClasificadas entity)
        {
            var contexto = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            var accesoEmpresaSolicitada = servicioEmpresa.ValidarAcceso
            (
                Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), //Empresa actual                
                0, // No check Empresa para Nuevo registro
                false // Checar que la empresa solicitada se pueda accesar
            );
            if (!accesoEmpresaSolicitada)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            else
            {
                string[] parametrosValidar = { "Clave" };
                this.ExisteEntidadPorClave(parametrosValidar, entity.Clave);


                return _DAO.Save(entity);
            }
        }

        public ProduccionMateriasPrimasClasificadas FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ProduccionMateriasPrimasClasificadas> FindAll()
        {
            return _DAO.FindAll();
        }

        public ProduccionMateriasPrimasClasificadas UpdateSL(ProduccionMateriasPrimasClasificadas entity)
        {
            // Same access check as in Save, but there is no Clave lookup before the update is
            // written.
            var contexto = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            var accesoEmpresaSolicitada = servicioEmpresa.ValidarAcceso
            (
                Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), //Empresa actual                
                0,
                false
            );
            if (!accesoEmpresaSolicitada)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            else
            {
                return _DAO.Update(entity);
            }
        }

        /// <summary>
        /// Identical to UpdateSL: an access check followed by _DAO.Update, with no Clave lookup.
        /// </summary>
        public ProduccionMateriasPrimasClasificadas Update(ProduccionMateriasPrimasClasificadas entity)
        {
            var contexto = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            var accesoEmpresaSolicitada = servicioEmpresa.ValidarAcceso
            (
                Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), //Empresa actual                
                0,
                false
            );
            if (!accesoEmpresaSolicitada)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            else
            {
                return _DAO.Update(entity);
            }
        }

        /// <summary>
        /// Removes the entity through MakeTransient without the company access check used by the
        /// save and update paths.
        /// </summary>
        public void Delete(ProduccionMateriasPrimasClasificadas entity)
        {
            _DAO.MakeTransient(entity);
        }
       
    }

    
}
