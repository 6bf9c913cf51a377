/*
 * Gates writes of PrioridaddeSurtido records on company access before handing them to the DAO.
 * Save and SaveSL, like Update and UpdateSL, run the same steps. Each fetches the company service
 * from the Spring context and checks access for the company id in the web session. It throws
 * ERROR0001 if access is refused, then saves or updates. Saves also run the base class's Clave
 * check first; updates do not, and reads and Delete skip the access check.
 */
using System;
using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPrioridaddeSurtido : ServiciosBarraBotones<PrioridaddeSurtido, int>, IServiciosPrioridaddeSurtido
    {
        #region Miembros de IServiciosPrioridaddeSurtido

        /// <summary>
        /// Same DAO instance the base constructor receives; this class calls it directly for every
        /// operation.
        /// </summary>
        private readonly IPrioridaddeSurtidoDAO _DAO;       


        /// <summary>
        /// Constructor de Servicios
        /// </summary>
        /// <param name="dao">Referencia interface DAO PrioridaddeSurtidoDAO</param>
        public ServiciosPrioridaddeSurtido(IPrioridaddeSurtidoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guardar
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public PrioridaddeSurtido Save(PrioridaddeSurtido entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Needs a live HttpContext with idEmpresa in session. A missing key makes ToString
            // throw, and a non-numeric value makes Convert.ToInt32 throw, both before any access
            // decision. The 0 and false arguments are passed as they stand.
            Boolean accesoEmpresa = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (accesoEmpresa == false)
            {
                // Throwing here stops the save before the Clave check and the DAO call, so nothing
                // is written.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Runs before _DAO.Save so the base class's lookup on Clave happens before anything is
            // inserted.
            ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Guardar, exactamente igual que Save
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public PrioridaddeSurtido SaveSL(PrioridaddeSurtido entity)
        {
            // Duplicates Save step for step; a change to the access rule or the Clave check has to
            // be made in both methods.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            Boolean accesoEmpresa = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (accesoEmpresa == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Consultar por Id
        /// </summary>
        public PrioridaddeSurtido FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Consulta todas las entidades
        /// </summary>
        public IList<PrioridaddeSurtido> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public PrioridaddeSurtido Update(PrioridaddeSurtido entity)
        {
            
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            Boolean accesoEmpresa = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (accesoEmpresa == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Unlike Save, no Clave check runs on update; once access passes, the entity goes
            // straight to the DAO.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Actualizar, exactamente igual que Update
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public PrioridaddeSurtido UpdateSL(PrioridaddeSurtido entity)
        {
            
            // Same steps as Update; keep the two methods in step when either changes.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            Boolean accesoEmpresa = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (accesoEmpresa == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }


        public void Delete(PrioridaddeSurtido entity)
        {
            // Delete calls MakeTransient directly, without the company-access check that Save and
            // Update apply.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
