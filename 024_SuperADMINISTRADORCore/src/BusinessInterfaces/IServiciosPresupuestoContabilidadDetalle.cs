using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PresupuestoContabilidadDetalle entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosPresupuestoContabilidadDetalle : IGenericServices<PresupuestoContabilidadDetalle, Int32>
    {
    }
}
