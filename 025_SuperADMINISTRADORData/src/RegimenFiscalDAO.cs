/*
 * Gives RegimenFiscal entities, keyed by int, the generic NHibernate data-access operations of the
 * base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class RegimenFiscalDAO : GenericNHibernateDAO<RegimenFiscal, int>, IRegimenFiscalDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public RegimenFiscalDAO(string sf): base(sf)
        {
            
        }


    }
}
