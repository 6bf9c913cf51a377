using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosInformacionMedicaCompra (IServiciosInformacionMedicaCompra): its catalogue through InformacionMedicaCompraDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosInformacionMedicaCompra : ServiciosBarraBotones<InformacionMedicaCompra, int>, IServiciosInformacionMedicaCompra
    {
        private readonly IInformacionMedicaCompraDAO _DAO;

        public ServiciosInformacionMedicaCompra(IInformacionMedicaCompraDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public void ObtenerInformacionMedicaCompras(rptInformacionMedicaCompraUI parametros)
        {
            throw new NotImplementedException("ObtenerInformacionMedicaCompras");
        }
    }
}
