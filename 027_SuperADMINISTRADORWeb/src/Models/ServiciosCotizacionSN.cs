using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosCotizacionSN (IServiciosCotizacionSN): its catalogue through CotizacionSNDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosCotizacionSN : ServiciosBarraBotones<CotizacionSN, int>, IServiciosCotizacionSN
    {
        private readonly ICotizacionSNDAO _DAO;

        public ServiciosCotizacionSN(ICotizacionSNDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public void GuardarParametrosCotizacion(CotizacionSN _parametros)
        {
            throw new NotImplementedException("GuardarParametrosCotizacion");
        }
    }
}
