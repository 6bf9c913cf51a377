/*
 * DAO for CajaChica keyed by int; it relies entirely on GenericNHibernateDAO, with a constructor
 * that forwards its string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CajaChicaDAO : GenericNHibernateDAO<CajaChica, int>, ICajaChicaDAO
    {
        public CajaChicaDAO(string sf) : base(sf) { }
    }
}
