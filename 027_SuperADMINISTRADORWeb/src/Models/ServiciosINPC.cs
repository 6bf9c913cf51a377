using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosINPC (IServiciosINPC): its catalogue and report through INPCDAO. The update reads an
    /// outside service that no file of the program gives; it throws naming itself.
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

        /// <summary>
        /// The years of the screen's filter (StrWhere on the alias inpc), in the order asked (Orden 1 ascending), kept for
        /// Visualizador by the report key INPC (rptINPC).
        /// </summary>
        public void ObtenerINPCReporte(rptINPCUI _parametros)
        {
            _parametros.StrWhere = _parametros.StrWhere ?? "";
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = (_parametros.NombreReporte ?? "").ToUpper(), TipoReporte = "true", Entidad = "INPC", Hql = "",
                ListObject = new List<object>(_DAO.ObtenerINPCReporte(_parametros))
            };
        }

        public void ActualizarINPC()
        {
            throw new NotImplementedException("ActualizarINPC");
        }
    }
}
