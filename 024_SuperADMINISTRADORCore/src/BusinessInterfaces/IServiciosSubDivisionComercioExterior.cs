using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SubDivisionComercioExterior entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosSubDivisionComercioExterior : IGenericServices<SubDivisionComercioExterior, Int32>
    {
    }
}
