using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for IndicadorAnualCapturaManual entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosIndicadorAnualCapturaManual : IGenericServices<IndicadorAnualCapturaManual, Int32>
    {
    }
}
