using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Define los métodos de <see cref="IServiciosMovimientoTesoreria"/>
    /// </summary>
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, Int32>, IServiciosMovimientoTesoreria
    {
    }
}
