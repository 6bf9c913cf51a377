/*
 * Gives TipoDocumento entities, keyed by int, the generic NHibernate data-access operations of the
 * base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class TipoDocumentoDAO : GenericNHibernateDAO<TipoDocumento, int>, ITipoDocumentoDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public TipoDocumentoDAO(string sf): base(sf)
        {
            
        }


    }
}
