using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosAnalisisProyecto (IServiciosAnalisisProyecto): its catalogue through AnalisisProyectoDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosAnalisisProyecto : ServiciosBarraBotones<AnalisisProyecto, Int32>, IServiciosAnalisisProyecto
    {
        private readonly IAnalisisProyectoDAO _DAO;

        public ServiciosAnalisisProyecto(IAnalisisProyectoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public AnalisisProyecto ObtnerAnalisisProyecto(int idProyecto)
        {
            throw new NotImplementedException("ObtnerAnalisisProyecto");
        }

        public System.Collections.Generic.List<Object> ObtenerAnalisisProyectoReporte(AnalisisProyecto _entity)
        {
            throw new NotImplementedException("ObtenerAnalisisProyectoReporte");
        }
    }
}
