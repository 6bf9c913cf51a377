/*
 * Provides ArticuloListaEspecialPTP entities, keyed by int, with the inherited
 * GenericNHibernateDAO operations behind IArticuloListaEspecialPTPDAO, adding nothing.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ArticuloListaEspecialPTPDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ArticuloListaEspecialPTP, int>, IArticuloListaEspecialPTPDAO
    {
        public ArticuloListaEspecialPTPDAO(string sf) : base(sf){}
    }
}
