/*
 * DAO for cp_CodigoTransporteAereo keyed by int; it relies entirely on GenericNHibernateDAO and
 * only forwards its string argument.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class cp_CodigoTransporteAereoDAO : GenericNHibernateDAO<cp_CodigoTransporteAereo, int>,  Icp_CodigoTransporteAereoDAO
    {
        public cp_CodigoTransporteAereoDAO(string sf) : base(sf) { }
    }
}
