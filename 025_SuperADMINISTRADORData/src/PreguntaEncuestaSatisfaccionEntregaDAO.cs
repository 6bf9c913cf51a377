/*
 * Gives PreguntaEncuestaSatisfaccionEntrega entities generic data access by inheriting
 * GenericNHibernateDAO keyed by int, passing the constructor string to its base unchanged.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class PreguntaEncuestaSatisfaccionEntregaDAO : GenericNHibernateDAO<PreguntaEncuestaSatisfaccionEntrega, int>, IPreguntaEncuestaSatisfaccionEntregaDAO
    {
        public PreguntaEncuestaSatisfaccionEntregaDAO(string sf)
            : base(sf)
        {

        }


    }
}
