using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseConcepto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseConceptoDAO : IGenericDAO<ClaseConcepto, int>
    {
    }
}
