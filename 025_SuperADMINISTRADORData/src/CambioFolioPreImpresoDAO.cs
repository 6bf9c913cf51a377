/*
 * Gives CambioFolioPreImpreso entities, keyed by int, the generic NHibernate data-access
 * operations of the base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CambioFolioPreImpresoDAO : GenericNHibernateDAO<CambioFolioPreImpreso, int>, ICambioFolioPreImpresoDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public CambioFolioPreImpresoDAO(string sf): base(sf)
        {
            
        }


    }
}
