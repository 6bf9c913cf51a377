using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OtroIngresoEgresoCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOtroIngresoEgresoCajaDAO : IGenericDAO<OtroIngresoEgresoCaja, int>
    {
    }
}
