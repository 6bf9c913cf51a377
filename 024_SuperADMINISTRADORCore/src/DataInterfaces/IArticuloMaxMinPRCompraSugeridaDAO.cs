using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArticuloMaxMinPRCompraSugerida entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArticuloMaxMinPRCompraSugeridaDAO : IGenericDAO<ArticuloMaxMinPRCompraSugerida, int>
    {
    }
}
