using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SubDivisionComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface ISubDivisionComercioExteriorDAO : IGenericDAO<SubDivisionComercioExterior, int>
    {
    }
}
