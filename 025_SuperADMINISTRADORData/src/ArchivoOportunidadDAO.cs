/*
 * Exposes ArchivoOportunidad entities, keyed by int, through IArchivoOportunidadDAO using only the
 * inherited GenericNHibernateDAO members.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ArchivoOportunidadDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ArchivoOportunidad, int>, IArchivoOportunidadDAO
    {
        public ArchivoOportunidadDAO(string sf) : base(sf){}
    }
}
