/*
 * DAO for BonoVendedorUnidad keyed by int; it adds nothing to GenericNHibernateDAO beyond a
 * constructor that forwards its string.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class BonoVendedorUnidadDAO : GenericNHibernateDAO<BonoVendedorUnidad, int>, IBonoVendedorUnidadDAO
    {
        public BonoVendedorUnidadDAO(string sf) : base(sf) { }
    }
}
