using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// clase de acesso a datos de la entidad Llamada
    /// </summary>
    public class LlamadaDAO : GenericNHibernateDAO<Llamada, int>, ILlamadaDAO
    {
        /// <summary>
        /// The string names the session factory that the base uses for every query.
        /// </summary>
        public LlamadaDAO(string sf)
            : base(sf)
        {

        }

        /// <summary>
        /// Este método se encarga de Eliminar los invitados para una llamada.
        /// </summary>
        /// <param name="idLlamada">
        /// Id de la llamada.
        /// </param>
        public void EliminarInvitadosLLamada(int idLlamada)
        {
            // Bulk delete in the current session; loaded LlamadaInvitado objects stay in memory,
            // so reload the call before saving it again.
            _sf.GetCurrentSession().CreateQuery("Delete LlamadaInvitado det where det.Llamada.Id = :idLlamada").SetInt32("idLlamada", idLlamada).ExecuteUpdate();
        }
	}
}
