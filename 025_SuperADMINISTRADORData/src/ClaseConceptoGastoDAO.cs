/*
 * Exposes the generic NHibernate data access for ClaseConceptoGasto records with int keys and adds
 * no members of its own.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class ClaseConceptoGastoDAO:GenericNHibernateDAO<ClaseConceptoGasto,int>,IClaseConceptoGastoDAO
    {
        public ClaseConceptoGastoDAO(string sf)
            : base(sf) { }
    }
}
