/*
 * Data-access object for TipoConceptoIngresoEgresoTesoreria entities with int keys; every
 * operation beyond the constructor is inherited from the GenericNHibernateDAO base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoConceptoIngresoEgresoTesoreriaDAO : GenericNHibernateDAO<TipoConceptoIngresoEgresoTesoreria, int>, ITipoConceptoIngresoEgresoTesoreriaDAO
    {
        public TipoConceptoIngresoEgresoTesoreriaDAO(string sf)
            : base(sf)
        {
        }
    }
}
