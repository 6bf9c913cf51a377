/*
 * DAO for CarteraContabilidadCXP with a long key; all of its behaviour comes from
 * GenericNHibernateDAO through a forwarding constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CarteraContabilidadCXPDAO : GenericNHibernateDAO<CarteraContabilidadCXP, long>, ICarteraContabilidadCXPDAO
    {
        public CarteraContabilidadCXPDAO(string sf) : base(sf) { }
    }
}
