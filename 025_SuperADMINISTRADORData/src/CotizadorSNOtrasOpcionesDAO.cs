/*
 * Data-access object for CotizadorSNOtrasOpciones entities with int keys; every operation beyond
 * the constructor is inherited from the GenericNHibernateDAO base class.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CotizadorSNOtrasOpcionesDAO : GenericNHibernateDAO<CotizadorSNOtrasOpciones, int>, ICotizadorSNOtrasOpcionesDAO
    {
        public CotizadorSNOtrasOpcionesDAO(string sf)
            : base(sf)
        {
        }
    }
}
