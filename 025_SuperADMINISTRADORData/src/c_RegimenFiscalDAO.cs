/*
 * Gives c_RegimenFiscal entities, keyed by int, the generic NHibernate data-access operations of
 * the base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class c_RegimenFiscalDAO : GenericNHibernateDAO<c_RegimenFiscal, int>, Ic_RegimenFiscalDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public c_RegimenFiscalDAO(string sf): base(sf)
        {
            
        }


    }
}
