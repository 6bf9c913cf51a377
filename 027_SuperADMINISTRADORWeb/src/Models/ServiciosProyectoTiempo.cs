/*
 * Service for ProyectoTiempo entries: saves and updates check company access from the session,
 * point each activity detail back at its parent and reload its budget detail before the DAO call.
 * Reads and deletes go through SL variants that forward straight to IProyectoTiempoDAO, as do the
 * three custom queries. The company and budget-detail services are looked up by name in the Spring
 * context on each save or update.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Collections;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProyectoTiempo : ServiciosBarraBotones<ProyectoTiempo,Int32>, IServiciosProyectoTiempo
    {
        private readonly IProyectoTiempoDAO _DAO;

        /// <summary>
        /// Supplies only the session company id here; unlike the project service, no user is
        /// stamped on the entry.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosProyectoTiempo(IProyectoTiempoDAO dao) : base(dao) 
        {
            _DAO = dao;
        }
      
        #region Métodos de Negocio Personalizados

        #region Generics

        public ProyectoTiempo Save(ProyectoTiempo entity)
        {
            return this.SaveSL(entity);
        }


        public ProyectoTiempo SaveSL(ProyectoTiempo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            IServiciosAsignacionPresupuestoProyectoDetalle serviciosAsignacionPresupuestoProyectoDetalle = (IServiciosAsignacionPresupuestoProyectoDetalle)ctx.GetObject("ServiciosAsignacionPresupuestoProyectoDetalle");

            // A failed check throws ERROR0001 before any lookup or DAO call.
            bool isAuth = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);

            if (!isAuth)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Hands the project, phase and user ids to the base class's lookup; all three
            // references must be non-null. Only saves do this, not updates.
            ExisteEntidadPorClave(new[] { "Proyecto.Id", "Fase.Id", "Usuario.Id" }, new object[] {
                entity.Proyecto.Id, 
                entity.Fase.Id, 
                entity.Usuario.Id
            });


            // Each detail's PresupuestoDetalle is replaced by the instance loaded by its Id, so
            // the caller only needs to send the Id; a detail with no PresupuestoDetalle throws on
            // .Id. Actividades must be non-null.
            foreach (ProyectoTiempoDetalle proyectoTiempoDetalle in entity.Actividades)
            {
                proyectoTiempoDetalle.ProyectoTiempo = entity;
                proyectoTiempoDetalle.PresupuestoDetalle = serviciosAsignacionPresupuestoProyectoDetalle.FindById(proyectoTiempoDetalle.PresupuestoDetalle.Id);
            }

            ProyectoTiempo pt = _DAO.Save(entity);

            return pt;
        }
      
           
        public ProyectoTiempo FindById(Int32 id)
        {
            return this.FindByIdSL(id);
        }


        public ProyectoTiempo FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }


        public IList<ProyectoTiempo> FindAll()
        {
            return this.FindAllSL();
        }


        public IList<ProyectoTiempo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ProyectoTiempo Update(ProyectoTiempo entity)
        {
            return this.UpdateSL(entity);
        }


        public ProyectoTiempo UpdateSL(ProyectoTiempo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            IServiciosAsignacionPresupuestoProyectoDetalle serviciosAsignacionPresupuestoProyectoDetalle = (IServiciosAsignacionPresupuestoProyectoDetalle)ctx.GetObject("ServiciosAsignacionPresupuestoProyectoDetalle");

            bool isAuth = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);

            if (!isAuth)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Same relinking as in SaveSL, so updated activities also end up with their budget
            // details loaded from the service.
            foreach (ProyectoTiempoDetalle proyectoTiempoDetalle in entity.Actividades)
            {
                proyectoTiempoDetalle.ProyectoTiempo = entity;
                proyectoTiempoDetalle.PresupuestoDetalle = serviciosAsignacionPresupuestoProyectoDetalle.FindById(proyectoTiempoDetalle.PresupuestoDetalle.Id);
            }

            // EliminarDetalles receives the instance returned by Update rather than the incoming
            // entity, and runs only after the update.
            ProyectoTiempo pt = _DAO.Update(entity);
            _DAO.EliminarDetalles(pt);

            return pt;
        }


        public void Delete(ProyectoTiempo entity)
        {
            this.DeleteSL(entity);
        }


        public void DeleteSL(ProyectoTiempo entity)
        {
            // MakeTransient removes the entry, with no access check.
            _DAO.MakeTransient(entity);
        }

        #endregion

        #region Personalizados
              
        
        public ProyectoTiempo BuscarProyectoTiempo(ProyectoTiempo _ent)
        {
            return _DAO.BuscarProyectoTiempo(_ent);
        }

        public ProyectoTiempo BuscarUltimoProyectoTiempo(int idUsuario)
        {
            return _DAO.BuscarUltimoProyectoTiempo(idUsuario);
        }

        /// <summary>
        /// Returns the DAO's decimal figure for one phase and account pair unchanged.
        /// </summary>
        public decimal ObtenerRealPorCuenta(int idFase, int idCuenta)
        {
            return _DAO.ObtenerRealPorCuenta(idFase, idCuenta);
        }
        #endregion

        #endregion
    }
}
