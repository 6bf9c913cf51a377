using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.EstadoSoporteTecnico entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoSoporteTecnico : IGenericServices<SuperADMINISTRADOR.Core.EstadoSoporteTecnico, Int32>
    {
    }
}
