/*
 * Declares data access for DiarioCobrador, adding a detail deletion keyed by the int diario id.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IDiarioCobradorDAO : IGenericDAO<DiarioCobrador, int>
    {
        void EliminarDetalles(int idDiario);
    }
}
