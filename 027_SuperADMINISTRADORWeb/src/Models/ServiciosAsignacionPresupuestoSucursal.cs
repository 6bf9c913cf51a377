/*
 * Manages branch budget assignments, each a header holding a collection of per-branch detail
 * lines, on top of the injected DAO. Every save and update, plain or SL, first asks the company
 * service from the Spring context whether the session's company may be accessed. If it may not,
 * the method throws VelleLioException with ERROR0001. Reads and deletes skip that check. Update
 * merges the submitted detail lines into the stored record, while UpdateSL saves the submitted
 * object as given.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.View;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAsignacionPresupuestoSucursal : ServiciosBarraBotones<AsignacionPresupuestoSucursal, int>, IServiciosAsignacionPresupuestoSucursal, IGenericServices<AsignacionPresupuestoSucursal, int>
    {
        private readonly IAsignacionPresupuestoSucursalDAO _DAO;
        /// <summary>
        /// Supplies the current company id (idEmpresa) used by every access check in this class.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosAsignacionPresupuestoSucursal(IAsignacionPresupuestoSucursalDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public int ObtenerUltimoMesAsignacionPresupuestoSucursal(int anio)
        {
            return _DAO.ObtenerUltimoMesAsignacionPresupuestoSucursal(anio);
        }

        public AsignacionPresupuestoSucursal BuscarPresupuestoSucursalAsignado(int anio, int mes)
        {
            return _DAO.BuscarPresupuestoSucursalAsignado(anio, mes);
        }

        public AsignacionPresupuestoSucursal Save(AsignacionPresupuestoSucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            Core.BusinessInterfaces.IServiciosEmpresa serviciosEmpresa = (Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // idEmpresa is converted to text and parsed back as an int, so its text must be a
            // valid integer.
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(sm.idEmpresa.ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }
            
            return _DAO.Save(entity);
        }

        public AsignacionPresupuestoSucursal SaveSL(AsignacionPresupuestoSucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            Core.BusinessInterfaces.IServiciosEmpresa serviciosEmpresa = (Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(sm.idEmpresa.ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }
	    
            // SaveSL also passes the Clave to the inherited ExisteEntidadPorClave before saving,
            // which Save does not do.
            ExisteEntidadPorClave(new string[] {"Clave"}, new object[] {entity.Clave});
            return _DAO.Save(entity);
        }

        public AsignacionPresupuestoSucursal FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Same as FindById. The SL variants of reads and deletes add nothing to their plain
        /// versions.
        /// </summary>
        public AsignacionPresupuestoSucursal FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AsignacionPresupuestoSucursal> FindAll()
        {
            return _DAO.FindAll();
        }

        public IList<AsignacionPresupuestoSucursal> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public AsignacionPresupuestoSucursal Update(AsignacionPresupuestoSucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            Core.BusinessInterfaces.IServiciosEmpresa serviciosEmpresa = (Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(sm.idEmpresa.ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }
            

            //Borra los detalles eliminados
            List<AsignacionPresupuestoSucursalDetalle> detallesABorrar = new List<AsignacionPresupuestoSucursalDetalle>();
            // The stored copy, not the submitted entity, is modified and passed to Update, so only
            // the submitted object's detail lines are applied.
            AsignacionPresupuestoSucursal asignacionBD = FindById(entity.Id);
            AsignacionPresupuestoSucursalDetalle detalle;

            foreach (AsignacionPresupuestoSucursalDetalle detalleBD in asignacionBD.AsignacionPresupuestoDetalles)
            {
                // A stored line is updated only when exactly one submitted line has its Id, and it
                // takes that line's Presupuesto and Sucursal Id. If no submitted line matches, or
                // the Id is duplicated, the stored line is marked for removal.
                if (entity.AsignacionPresupuestoDetalles.Where(f => f.Id == detalleBD.Id).Count() == 1)
                {
                    detalle = entity.AsignacionPresupuestoDetalles.Where(f => f.Id == detalleBD.Id).ToList()[0];
                    detalleBD.Presupuesto = detalle.Presupuesto;
                    detalleBD.Sucursal.Id = detalle.Sucursal.Id;
                }
                else { detallesABorrar.Add(detalleBD); }
            }
            // Removal runs after the loop so the detail collection is not changed while it is
            // being enumerated.
            foreach (AsignacionPresupuestoSucursalDetalle detalleAEliminar in detallesABorrar)
            { asignacionBD.AsignacionPresupuestoDetalles.Remove(detalleAEliminar); }

            //Asigna los detalles nuevos
            foreach (AsignacionPresupuestoSucursalDetalle detalleNuevo in entity.AsignacionPresupuestoDetalles)
            {
                detalle = detalleNuevo;
                if (detalle.Id == 0) { asignacionBD.AsignacionPresupuestoDetalles.Add(detalle); }
            }

            return _DAO.Update(asignacionBD);
        }

        public AsignacionPresupuestoSucursal UpdateSL(AsignacionPresupuestoSucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            Core.BusinessInterfaces.IServiciosEmpresa serviciosEmpresa = (Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(sm.idEmpresa.ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }
            // No merge is done here; the submitted entity is saved exactly as received.
            return _DAO.Update(entity);
        }

        public void Delete(AsignacionPresupuestoSucursal entity)
        {
            _DAO.MakeTransient(entity);
        }

        public void DeleteSL(AsignacionPresupuestoSucursal entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
