/*
 * Exposes ConceptoCargaAdicionalEntradaVehiculo persistence, keyed by int, only through inherited
 * GenericNHibernateDAO members; the constructor just hands its sf string to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConceptoCargaAdicionalEntradaVehiculoDAO : GenericNHibernateDAO<ConceptoCargaAdicionalEntradaVehiculo, int>, IConceptoCargaAdicionalEntradaVehiculoDAO
    {
        public ConceptoCargaAdicionalEntradaVehiculoDAO(string sf)
            : base(sf)
        {
        }
    }
}
