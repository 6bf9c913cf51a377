/*
 * Service for ProyectoGasto records. Each public method without the SL suffix delegates to its SL
 * twin, which calls the DAO. Saving and updating first resolve ServiciosEmpresa and the
 * budget-detail service from the Spring context by name. They then check access for the company id
 * held in the HTTP session and throw VelleLioException with ERROR0001 when access is denied. Both
 * then relink every detail line to the parent and reload its budget-detail reference by id before
 * persisting.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProyectoGasto : ServiciosBarraBotones<ProyectoGasto, int>, IServiciosProyectoGasto
    {

        private readonly IProyectoGastoDAO _DAO;
        public ServiciosProyectoGasto(IProyectoGastoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ProyectoGasto Save(ProyectoGasto entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Requires an active HTTP request whose session holds idEmpresa; otherwise the Session or
        /// ToString call throws before ValidarAcceso runs. entity.Proyecto and entity.Fase must be
        /// non-null for the key check below.
        /// </summary>
        public ProyectoGasto SaveSL(ProyectoGasto entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)(contexto.GetObject("ServiciosEmpresa"));
            IServiciosAsignacionPresupuestoProyectoDetalle servicioPresupuestoDetalle = (IServiciosAsignacionPresupuestoProyectoDetalle)(contexto.GetObject("ServiciosAsignacionPresupuestoProyectoDetalle"));
            bool bAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] propiedades = { "Proyecto.Id", "Fase.Id" };
            // Passes the project and phase ids together as one compound key, matched positionally
            // against Proyecto.Id and Fase.Id.
            ExisteEntidadPorClave(propiedades, new object[] { entity.Proyecto.Id, entity.Fase.Id });
            // Points each line's back-reference at this entity and swaps whatever budget-detail
            // instance the line carried for the one FindById returns for its Id; a null
            // PresupuestoDetalle throws here.
            foreach (ProyectoGastoDetalle detalle in entity.Detalle)
            {
                detalle.ProyectoGasto = entity;
                detalle.PresupuestoDetalle = (AsignacionPresupuestoProyectoDetalle)servicioPresupuestoDetalle.FindById(detalle.PresupuestoDetalle.Id);
            }
            return _DAO.Save(entity);
        }

        public ProyectoGasto FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ProyectoGasto FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ProyectoGasto> FindAll()
        {
            return FindAllSL();
        }

        public IList<ProyectoGasto> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ProyectoGasto Update(ProyectoGasto entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Runs the same access check and detail relinking as SaveSL, but skips the compound-key
        /// check.
        /// </summary>
        public ProyectoGasto UpdateSL(ProyectoGasto entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)(contexto.GetObject("ServiciosEmpresa"));
            IServiciosAsignacionPresupuestoProyectoDetalle servicioPresupuestoDetalle = (IServiciosAsignacionPresupuestoProyectoDetalle)(contexto.GetObject("ServiciosAsignacionPresupuestoProyectoDetalle"));
            bool bAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            foreach (ProyectoGastoDetalle detalle in entity.Detalle)
            {
                detalle.ProyectoGasto = entity;
                detalle.PresupuestoDetalle = (AsignacionPresupuestoProyectoDetalle)servicioPresupuestoDetalle.FindById(detalle.PresupuestoDetalle.Id);
            }

            // EliminarDetalles runs only after Update returns, and it receives the entity Update
            // returned rather than the argument.
            ProyectoGasto oProyectoGasto = _DAO.Update(entity);
            _DAO.EliminarDetalles(oProyectoGasto);
            return oProyectoGasto;
        }

        public void Delete(ProyectoGasto entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(ProyectoGasto entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// This lookup and the ones below call the DAO directly, with no session access check.
        /// </summary>
        public ProyectoGasto BuscarProyectoGasto(ProyectoGasto _ent)
        {
            return _DAO.BuscarProyectoGasto(_ent);
        }

        public ProyectoGasto BuscarUltimoProyectoGasto()
        {
            return _DAO.BuscarUltimoProyectoGasto();
        }

        /// <summary>
        /// Passes the phase and account ids straight to the DAO and returns its decimal unchanged.
        /// </summary>
        public decimal ObtenerRealPorCuenta(int idFase, int idCuenta)
        {
            return _DAO.ObtenerRealPorCuenta(idFase, idCuenta);
        }
    }
}
