using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosCotizacionSN (IServiciosCotizacionSN): its catalogue through CotizacionSNDAO.
    /// </summary>
    public class ServiciosCotizacionSN : ServiciosBarraBotones<CotizacionSN, int>, IServiciosCotizacionSN
    {
        private readonly ICotizacionSNDAO _DAO;

        public ServiciosCotizacionSN(ICotizacionSNDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The print of a quote of the SN quoting screen (VentasController.GuardarParametrosCotizacionSN): as the other
        /// quoting screen's (ServiciosCotizacion), whose quote has the same shape, with the print format of this screen's options.
        /// </summary>
        public void GuardarParametrosCotizacion(CotizacionSN _parametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var opciones = ((IServiciosCotizadorSNOtrasOpciones)ctx.GetObject("ServiciosCotizadorSNOtrasOpciones")).FindAll()[0];
            var cotizacion = (Cotizacion)JsonManager.ConvertJsonToObject(typeof(Cotizacion), JsonManager.ConvertObjectToJSON(_parametros));
            ((ServiciosCotizacion)ctx.GetObject("ServiciosCotizacion")).GuardarParametrosCotizacion(cotizacion, opciones.FormatoCFD);
        }
    }
}
