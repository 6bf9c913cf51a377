using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConstanciaTipoImpuesto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConstanciaTipoImpuestoDAO : IGenericDAO<ConstanciaTipoImpuesto, int>
    {
    }
}
