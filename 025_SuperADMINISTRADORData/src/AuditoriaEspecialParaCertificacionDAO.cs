/*
 * Offers AuditoriaEspecialParaCertificacion entities, keyed by int, through
 * IAuditoriaEspecialParaCertificacionDAO, relying entirely on the inherited GenericNHibernateDAO
 * members.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class AuditoriaEspecialParaCertificacionDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<AuditoriaEspecialParaCertificacion, int>, IAuditoriaEspecialParaCertificacionDAO
    {
        public AuditoriaEspecialParaCertificacionDAO(string sf) : base(sf){}
    }
}
