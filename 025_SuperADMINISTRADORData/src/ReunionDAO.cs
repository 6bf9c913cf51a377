/*
 * Data access for Reunion entities, adding one bulk delete of a meeting's ReunionInvitado rows.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class ReunionDAO : GenericNHibernateDAO<Reunion, int>, IReunionDAO
    {
        public ReunionDAO(string sf)
            : base(sf)
        {
        }

        #region Extended Members
        public void EliminarInvitadosReunion(int idReunion)
        {
            // An HQL bulk delete runs straight against the database. Invitee objects already
            // loaded in the session are not removed or updated by it.
            _sf.GetCurrentSession().CreateQuery("Delete ReunionInvitado det where det.Reunion.Id = " + idReunion).ExecuteUpdate();
        }

        #endregion
    }
}
