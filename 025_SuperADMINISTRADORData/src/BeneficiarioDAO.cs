/*
 * Binds Beneficiario entities, keyed by int, to GenericNHibernateDAO behind IBeneficiarioDAO, with
 * no added members.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class BeneficiarioDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<Beneficiario, int>, IBeneficiarioDAO
    {
        public BeneficiarioDAO(string sf) : base(sf){}
    }
}
