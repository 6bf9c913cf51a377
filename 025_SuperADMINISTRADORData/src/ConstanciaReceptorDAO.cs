/*
 * Serves ConstanciaReceptor entities, keyed by int, via IConstanciaReceptorDAO using only the
 * inherited GenericNHibernateDAO members.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConstanciaReceptorDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ConstanciaReceptor, int>, IConstanciaReceptorDAO
    {
        public ConstanciaReceptorDAO(string sf) : base(sf){}
    }
}
