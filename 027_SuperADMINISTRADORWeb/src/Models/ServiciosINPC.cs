using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosINPC (IServiciosINPC): its catalogue through INPCDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosINPC : ServiciosBarraBotones<INPC, int>, IServiciosINPC
    {
        private readonly IINPCDAO _DAO;

        public ServiciosINPC(IINPCDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public INPC BuscarINPC(int Anio)
        {
            return _DAO.BuscarINPC(Anio);
        }

        public void ObtenerINPCReporte(rptINPCUI _parametros)
        {
            throw new NotImplementedException("ObtenerINPCReporte");
        }

        public void ActualizarINPC()
        {
            throw new NotImplementedException("ActualizarINPC");
        }
    }
}
