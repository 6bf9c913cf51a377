/*
 * Declares part of a service class for MovimientoCXC records keyed by int, built on the generic
 * ServiciosBarraBotones base and adding two data-access references.
 */
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Readonly, so this and the next field can be set only by an initializer or a constructor
        /// of this class.
        /// </summary>
        private readonly IClienteDAO _DAOCliente;
        private readonly IAcumuladoCXCDAO _DAOAcumulado;
    }
}
