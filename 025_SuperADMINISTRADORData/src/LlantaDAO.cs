/*
 * Int-keyed Llanta access comes entirely from GenericNHibernateDAO; the constructor simply
 * forwards sf to the base class.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class LlantaDAO : GenericNHibernateDAO<Llanta, int>, ILlantaDAO
    {
        public LlantaDAO(string sf)
            : base(sf)
        {
        }
    }
}
