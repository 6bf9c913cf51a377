/*
 * Adds to the generic Oportunidad data access one bulk HQL delete, which removes every
 * OportunidadInvitado row of a given Oportunidad id; an id with no invitees deletes nothing.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class OportunidadDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<Oportunidad, int>, IOportunidadDAO
    {
        public OportunidadDAO(string sf) : base(sf){}

        public void EliminarInvitadosOportunidad(int idOportunidad)
        {
            this._sf.GetCurrentSession().CreateQuery(@"Delete OportunidadInvitado det where det.Oportunidad.Id = " + idOportunidad).ExecuteUpdate();
        }
    }
}
