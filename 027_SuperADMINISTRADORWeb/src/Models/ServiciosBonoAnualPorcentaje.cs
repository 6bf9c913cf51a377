using System;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The service that the generic save (config/GrabarEntidad, "Servicios" + BonoAnualPorcentaje) asks for from 015
    /// BonosVentasPorcentaje, written as ServiciosBonoAnual: the company's licence first, then the months' parent (which the client
    /// does not send) before its DAO saves; an update drops the months no longer sent (its DAO's EliminarDetalles).
    /// </summary>
    public class ServiciosBonoAnualPorcentaje : ServiciosBarraBotones<BonoAnualPorcentaje, int>, IServiciosBonoAnualPorcentaje
    {
        private readonly IBonoAnualPorcentajeDAO _DAO;

        public ServiciosBonoAnualPorcentaje(IBonoAnualPorcentajeDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>The year's bonus of a company and branch, as the DAO finds it (the interface's member).</summary>
        public BonoAnualPorcentaje ObtenerBonoAnualPorAnio(int idEmpresa, int idSucursal, int anio)
        {
            return _DAO.ObtenerBonoAnual(idEmpresa, idSucursal, anio);
        }

        public BonoAnualPorcentaje SaveSL(BonoAnualPorcentaje entity)
        {
            ValidarAccesoEmpresa();
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            foreach (BonoMensualPorcentaje mes in entity.Detalle)
                mes.BonoAnualPorcentaje = entity;
            return _DAO.Save(entity);
        }

        public BonoAnualPorcentaje UpdateSL(BonoAnualPorcentaje entity)
        {
            ValidarAccesoEmpresa();
            foreach (BonoMensualPorcentaje mes in entity.Detalle)
                mes.BonoAnualPorcentaje = entity;
            BonoAnualPorcentaje bono = _DAO.Update(entity);
            _DAO.EliminarDetalles(bono);
            return bono;
        }

        private static void ValidarAccesoEmpresa()
        {
            var servicioEmpresa = (IServiciosEmpresa)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            if (!servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false))
                throw new VelleLioException(Mensajes.ERROR0001);
        }
    }
}
