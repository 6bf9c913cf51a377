/*
 * Satisfies IEncuestasSatisfaccionEntregaDAO for int-keyed EncuestasSatisfaccionEntrega solely by
 * inheriting GenericNHibernateDAO; construction forwards sf and does nothing else.
 */
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class EncuestasSatisfaccionEntregaDAO : GenericNHibernateDAO<EncuestasSatisfaccionEntrega, int>, IEncuestasSatisfaccionEntregaDAO
    {
        public EncuestasSatisfaccionEntregaDAO(string sf)
            : base(sf)
        {
        }
    }
}
