/*
 * Service layer for AsignacionPresupuestoVendedor entities that sits between callers and an
 * IAsignacionPresupuestoVendedorDAO. Reads go straight to the DAO, and writes are guarded. Each
 * public CRUD method forwards to an SL-suffixed twin. SaveSL and UpdateSL first fetch the
 * ServiciosEmpresa object from the Spring context and have it check the company id stored in the
 * current HTTP session. UpdateSL also links every detail row back to its parent before the update,
 * then calls EliminarDetalles on the returned entity.
 */
using System;
using System.Collections.Generic; 
using System.Web;
using System.Security.Cryptography;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Transaction.Interceptor;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
 

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAsignacionPresupuestoVendedor :
		ServiciosBarraBotones<AsignacionPresupuestoVendedor, int>,
		IServiciosAsignacionPresupuestoVendedor,
        IGenericServices<AsignacionPresupuestoVendedor, int>
	{
        /// <summary>
        /// The constructor hands this same DAO instance to the base class, so the base class and
        /// this class share one data source.
        /// </summary>
        private readonly IAsignacionPresupuestoVendedorDAO _DAO;


        public ServiciosAsignacionPresupuestoVendedor(IAsignacionPresupuestoVendedorDAO dao):base(dao)
		{			
			_DAO = dao;
		}

        public int ObtenerUltimoMesAsignacionPresupuestoVendedor(int anio)
        {
            return _DAO.ObtenerUltimoMesAsignacionPresupuestoVendedor(anio);
        }

        public AsignacionPresupuestoVendedor BuscarPresupuestoVendedorAsignado(int anio, int mes, int idEmpresa)
        {
            return _DAO.BuscarPresupuestoVendedorAsignado(anio, mes, idEmpresa);
        }

        public AsignacionPresupuestoVendedor Save(AsignacionPresupuestoVendedor entity)
        {
            return SaveSL(entity);
        }
		public AsignacionPresupuestoVendedor SaveSL(AsignacionPresupuestoVendedor entity)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			// Reads "idEmpresa" from the session as text and converts it to an int. A missing key
			// throws NullReferenceException at ToString, and a non-numeric value throws
			// FormatException; both happen before anything reaches the DAO.
			bool isProperCompany = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
			if (!isProperCompany)
			{
				// When the check fails, the entity is never passed to the DAO.
				throw new VelleLioException(Mensajes.ERROR0001);
			}
           
			return _DAO.Save(entity);
		}

        public AsignacionPresupuestoVendedor FindById(int id)
        {
            return FindByIdSL(id);
        }
        public AsignacionPresupuestoVendedor FindByIdSL(int id)
        {
            return _DAO.FindById(id) ;
        }
        public IList<AsignacionPresupuestoVendedor> FindAll()
        {
            return FindAllSL();
        }
        public IList<AsignacionPresupuestoVendedor> FindAllSL()
        {
            return _DAO.FindAll();
        }
       
        public AsignacionPresupuestoVendedor Update(AsignacionPresupuestoVendedor entity)
        {
            return UpdateSL(entity);
        }
        public AsignacionPresupuestoVendedor UpdateSL(AsignacionPresupuestoVendedor entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool isProperCompany = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!isProperCompany)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Sets each detail's AsignacionPresupuesto to this entity, so every detail points at
            // the parent being updated. An empty detail list simply skips the loop.
            foreach (AsignacionPresupuestoVendedorDetalle item in entity.AsignacionPresupuestoDetalles)
            {
                item.AsignacionPresupuesto = entity;
            }
            AsignacionPresupuestoVendedor entidad = _DAO.Update(entity);
            // Runs only after Update returns, and it receives the entity returned by the DAO
            // rather than the argument.
            _DAO.EliminarDetalles(entidad);
            return entidad;
        }
        public void Delete(AsignacionPresupuestoVendedor entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(AsignacionPresupuestoVendedor entity)
        {
            // Removes the entity through MakeTransient with no session company check.
            _DAO.MakeTransient(entity);
        }		
	}
}
