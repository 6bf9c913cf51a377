/*
 * Gives PolizaTomarCuentaDe entities generic data access by inheriting GenericNHibernateDAO keyed
 * by int, with no queries of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class PolizaTomarCuentaDeDAO : GenericNHibernateDAO<PolizaTomarCuentaDe, int>, IPolizaTomarCuentaDeDAO
    {
        public PolizaTomarCuentaDeDAO(string sf)
            : base(sf)
        {

        }
    }
}
