using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MotivoTrasladoComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMotivoTrasladoComercioExteriorDAO : IGenericDAO<MotivoTrasladoComercioExterior, int>
    {
    }
}
