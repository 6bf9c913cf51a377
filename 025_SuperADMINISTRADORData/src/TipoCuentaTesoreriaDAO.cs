/*
 * Gives TipoCuentaTesoreria entities, keyed by int, the inherited GenericNHibernateDAO operations
 * behind ITipoCuentaTesoreriaDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCuentaTesoreriaDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<TipoCuentaTesoreria, int>, ITipoCuentaTesoreriaDAO
    {
        public TipoCuentaTesoreriaDAO(string sf) : base(sf){}
    }
}
