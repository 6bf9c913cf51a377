/*
 * Service layer for project budget assignments, placed between callers and an
 * IAsignacionPresupuestoProyectoDAO, that adds a company access check and detail numbering around
 * writes. Save and Update forward to their SL variants. Those fetch ServiciosEmpresa from the
 * Spring context, validate the session company id, number the Detalle lines and then hand the
 * header to the DAO. Reads and deletes go to the DAO with no access check.
 * LlenarComboAsignacionPresupuestoProyectoDetalle turns a phase budget's detail lines into
 * ConsultaGenerica items, split into income and non-income accounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAsignacionPresupuestoProyecto : ServiciosBarraBotones<AsignacionPresupuestoProyecto, Int64>, IServiciosAsignacionPresupuestoProyecto
    {
       private readonly IAsignacionPresupuestoProyectoDAO _DAO;

       /// <summary>
       /// Session state read by SaveSL and UpdateSL; its idEmpresa is the company whose access is
       /// validated.
       /// </summary>
       private SessionManager sm = new SessionManager();

       public ServiciosAsignacionPresupuestoProyecto(IAsignacionPresupuestoProyectoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public AsignacionPresupuestoProyecto Save(AsignacionPresupuestoProyecto entity)
        {
            // Delegates so that the access check, key check and numbering in SaveSL apply to both
            // entry points.
            return SaveSL(entity);
        }

        public AsignacionPresupuestoProyecto SaveSL(AsignacionPresupuestoProyecto entity)
        {
            var appContext1 = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa svrEmpresa = (IServiciosEmpresa)appContext1.GetObject("ServiciosEmpresa");
            // idEmpresa goes through its string form to Int32, and the other two arguments are
            // fixed at 0 and false. A false result stops the save before the key check or any
            // numbering.
            bool accesoEmpresa = svrEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            string[] clavePropiedades = { "Empresa.Id", "Sucursal.Id", "Proyecto.Id", "Fase.Id"};
            object[] valoresPropiedades = { entity.Empresa.Id, entity.Sucursal.Id, entity.Proyecto.Id, entity.Fase.Id};
            // The four ids form the key passed to the base class check. All four navigation
            // properties must be non-null here, or reading .Id throws.
            base.ExisteEntidadPorClave(clavePropiedades, valoresPropiedades);

            // Renumbers details from 1 in list order and points each one back to its header. With
            // three lines, Orden becomes 1, 2, 3 whatever values they carried in.
            int sec = 1;
            foreach (AsignacionPresupuestoProyectoDetalle det in entity.Detalle)
            {
                det.AsignacionPresupuesto = entity;
                det.Orden = sec;
                sec++;
            }
            return _DAO.Save(entity);
        }

        public AsignacionPresupuestoProyecto FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public AsignacionPresupuestoProyecto FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<AsignacionPresupuestoProyecto> FindAll()
        {
            return _DAO.FindAll();
        }

        public IList<AsignacionPresupuestoProyecto> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public AsignacionPresupuestoProyecto Update(AsignacionPresupuestoProyecto entity)
        {
            return UpdateSL(entity);
        }

        public AsignacionPresupuestoProyecto UpdateSL(AsignacionPresupuestoProyecto entity)
        {
            var appContext1 = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa svrEmpresa = (IServiciosEmpresa)appContext1.GetObject("ServiciosEmpresa");
            bool accesoEmpresa = svrEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Same numbering as SaveSL, but there is no key check on update.
            int sec = 1;
            foreach (AsignacionPresupuestoProyectoDetalle det in entity.Detalle)
            {
                det.AsignacionPresupuesto = entity;
                det.Orden = sec;
                sec++;
            }
            AsignacionPresupuestoProyecto updateEntity = _DAO.Update(entity);
            // EliminarDetalles runs after Update and receives the instance Update returned, not
            // the argument.
            _DAO.EliminarDetalles(updateEntity);
            return updateEntity;
        }

        public void Delete(AsignacionPresupuestoProyecto entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(AsignacionPresupuestoProyecto entity)
        {
            // Removal goes through the DAO's Eliminar, with no access check.
            _DAO.Eliminar(entity);
        }

        public AsignacionPresupuestoProyecto BuscarAsignacionPresupuestoProyecto(AsignacionPresupuestoProyecto _entidad)
        {
            return  _DAO.BuscarAsignacionPresupuestoProyecto(_entidad);
        }

        public AsignacionPresupuestoProyecto BuscarAsignacionPresupuestoProyecto(int idFase)
        {
            return _DAO.BuscarAsignacionPresupuestoProyecto(idFase);
        }

        public AsignacionPresupuestoProyecto BuscarUltimaAsignacionPresupuestoProyecto(int idEmpresa, int idSucursal)
        {
            return _DAO.BuscarUltimaAsignacionPresupuestoProyecto(idEmpresa, idSucursal);
        }

         /// <summary>
         /// Returns an empty list when the phase's budget has no Detalle collection.
         /// </summary>
         public List<ConsultaGenerica> LlenarComboAsignacionPresupuestoProyectoDetalle(int idFase, bool ingresos)
        {
            List<ConsultaGenerica> lista = new List<ConsultaGenerica>();
            AsignacionPresupuestoProyecto presupuesto = BuscarAsignacionPresupuestoProyecto(idFase);
            if (presupuesto.Detalle != null)
            {
                List<AsignacionPresupuestoProyectoDetalle> detalle = new List<AsignacionPresupuestoProyectoDetalle>(); 
                // Clave 1 selects income accounts and any Clave above 1 counts as non-income, so
                // lines with Clave 0 or below appear in neither list.
                if (ingresos)detalle = presupuesto.Detalle.Where(a => a.CuentaProyecto.CuentaTipo.Clave == 1).ToList(); 
                else detalle = presupuesto.Detalle.Where(a => a.CuentaProyecto.CuentaTipo.Clave > 1).ToList(); 

                foreach (var item in detalle)
                {
                    // For an item with Id 7, account Ventas and concept Enero, Nombre is "Ventas
                    // (Enero)" and ClaveNombre is "7 Ventas (Enero)". Convert.ToInt32 throws
                    // OverflowException for an Id beyond the Int32 range.
                    string nombre = string.Format("{0} ({1})", item.CuentaProyecto.Nombre, item.Concepto);
                    ConsultaGenerica padre = new ConsultaGenerica()
                    {
                        Id = Convert.ToInt32(item.Id),
                        Clave = item.Id.ToString(),
                        ClaveNombre = string.Format("{0} {1}", item.Id.ToString(), nombre),
                        ClaveNumero = Convert.ToInt32(item.Id),
                        Nombre = nombre
                    };
                    lista.Add(padre);

                }
            }
            return lista;
        }
    }
}
