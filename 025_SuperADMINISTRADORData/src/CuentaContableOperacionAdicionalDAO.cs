/*
 * CuentaContableOperacionAdicional entities keyed by int are read and written only through
 * inherited GenericNHibernateDAO members, and the constructor passes sf on unchanged.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CuentaContableOperacionAdicionalDAO : GenericNHibernateDAO<CuentaContableOperacionAdicional, int>, ICuentaContableOperacionAdicionalDAO
    {
        public CuentaContableOperacionAdicionalDAO(string sf)
            : base(sf)
        {
        }
    }
}
