/*
 * Passes every operation on the AsignacionPresupuestoGastoSucursal entity straight through to the
 * injected IAsignacionPresupuestoGastoSucursalDAO, adding no checks or transformations of its own.
 * The same DAO instance goes to the ServiciosBarraBotones base and is also kept in a field, so
 * base and derived members share one data source. The SL variants of save and update reach the
 * same DAO calls as the plain ones. Two lookups return the last assigned month, and the assignment
 * record, for a given idEmpresa and anio.
 */
using System;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAsignacionPresupuestoGastoSucursal : ServiciosBarraBotones<SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal, Int32>, IServiciosAsignacionPresupuestoGastoSucursal
    {
        private readonly IAsignacionPresupuestoGastoSucursalDAO _DAO;
        public ServiciosAsignacionPresupuestoGastoSucursal(IAsignacionPresupuestoGastoSucursalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        
        public SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal Save(SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal entity)
        {
            return _DAO.Save(entity);
        }


        /// <summary>
        /// Identical to Save: it also ends in the DAO's Save call.
        /// </summary>
        public SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal SaveSL(SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal Update(SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal entity)
        {
            return _DAO.Update(entity);
        }

        public SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal UpdateSL(SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient rather than a method named Delete.
        /// </summary>
        public void Delete(SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal entity)
        {
            _DAO.MakeTransient(entity);
        }

        public int ObtenerUltimoMesAsignacionPresupuestoGastoSucursal(int idEmpresa, int anio)
        {
            return _DAO.ObtenerUltimoMesAsignacionPresupuestoGastoSucursal(idEmpresa, anio);
        }

        /// <summary>
        /// Adds mes to the idEmpresa and anio filter used by the month lookup above, and returns
        /// whatever record the DAO finds for that period.
        /// </summary>
        public SuperADMINISTRADOR.Core.AsignacionPresupuestoGastoSucursal BuscarPresupuestoSucursalGastoAsignado(int idEmpresa, int anio, int mes)
        {
            return _DAO.BuscarPresupuestoSucursalGastoAsignado(idEmpresa, anio, mes);
        }
    }
}
