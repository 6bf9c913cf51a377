using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Collections;
using System;
using VelleLio.Base.Excepciones;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Define los métodos de <see cref="IServiciosLotesMovimientosDetalleEnProceso"/>
    /// </summary>
    public class ServiciosLotesMovimientosDetalleEnProceso : ServiciosBarraBotones<LotesMovimientosDetalleEnProceso, Int32>, IServiciosLotesMovimientosDetalleEnProceso
    {
        private readonly ILotesMovimientosDetalleEnProcesoDAO _DAO;

        public ServiciosLotesMovimientosDetalleEnProceso (ILotesMovimientosDetalleEnProcesoDAO dao) : base(dao) { _DAO = dao; }

        /// <summary>
        /// Método para crear un <see cref="LotesMovimientosDetalleEnProceso"/>
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public LotesMovimientosDetalleEnProceso Save(LotesMovimientosDetalleEnProceso entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx["ServiciosEmpresa"];
            bool SeACCESO = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (SeACCESO==false )
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Método para obtener los lotes de un detalle
        /// </summary>
        /// <param name="idPostProduccionComponentesDetalle"></param>
        /// <returns></returns>
        public List<LotesMovimientosDetalleEnProceso> ObtenerLotesPoridPostProduccionComponentesDetalle(Int64 idPostProduccionComponentesDetalle)
        {
            return _DAO.ObtenerLotesPoridPostProduccionComponentesDetalle(idPostProduccionComponentesDetalle);
        }

        /// <summary>
        /// Método para obtener un <see cref="LotesMovimientosDetalleEnProceso"/> con un id dado
        /// </summary>
        /// <param name="id"><see cref="LotesMovimientosDetalleEnProceso"/> Id</param>
        /// <returns></returns>
        public LotesMovimientosDetalleEnProceso FindById(Int32 id) { return _DAO.FindById(id); }

        /// <summary>
        /// Método para obtener un listado de <see cref="LotesMovimientosDetalleEnProceso"/> registrados
        /// </summary>
        /// <returns> IList<<see cref="LotesMovimientosDetalleEnProceso"/>></returns>
        public IList<LotesMovimientosDetalleEnProceso> FindAll() { return _DAO.FindAll(); }

        /// <summary>
        /// Método para actualizar un <see cref="LotesMovimientosDetalleEnProceso"/>
        /// </summary>
        /// <param name="entity"><see cref="LotesMovimientosDetalleEnProceso"/> Entity</param>
        /// <returns></returns>
        public LotesMovimientosDetalleEnProceso Update(LotesMovimientosDetalleEnProceso entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx["ServiciosEmpresa"];
            bool SeACCESO = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (SeACCESO == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Método para eliminar un <see cref="LotesMovimientosDetalleEnProceso"/>
        /// </summary>
        /// <param name="entity"><see cref="LotesMovimientosDetalleEnProceso"/> Entity</param>
        public void Delete(LotesMovimientosDetalleEnProceso entity) { _DAO.MakeTransient(entity); }
    }
}
