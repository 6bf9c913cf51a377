/*
 * Gives Esquema records with int keys the generic NHibernate data access and adds nothing else.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class EsquemaDAO : GenericNHibernateDAO<Esquema, int>, IEsquemaDAO
    {
        public EsquemaDAO(string sf)
            : base(sf) { }
    }
}
