using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MunicipioSAT entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosMunicipioSAT : IGenericServices<MunicipioSAT, Int32>
    {
    }
}
