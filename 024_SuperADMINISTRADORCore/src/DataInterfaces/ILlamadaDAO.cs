/*
 * Data-access contract for Llamada with an int key, adding removal of invitados by idLlamada.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ILlamadaDAO : IGenericDAO<Llamada, int>
    {
        void EliminarInvitadosLLamada(int idLlamada);
    }
}
