using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CotizadorOtrasOpciones entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICotizadorOtrasOpcionesDAO : IGenericDAO<CotizadorOtrasOpciones, int>
    {
    }
}
