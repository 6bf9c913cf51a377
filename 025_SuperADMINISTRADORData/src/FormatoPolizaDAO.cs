/*
 * DAO for FormatoPoliza keyed by int; it adds nothing beyond a constructor that forwards its
 * string to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class FormatoPolizaDAO : GenericNHibernateDAO<FormatoPoliza, int>, IFormatoPolizaDAO
    {
        public FormatoPolizaDAO(string sf) : base(sf) { }
    }
}
