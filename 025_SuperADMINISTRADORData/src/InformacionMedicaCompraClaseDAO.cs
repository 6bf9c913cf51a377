/*
 * Gives InformacionMedicaCompraClase entities generic data access by inheriting
 * GenericNHibernateDAO keyed by int, handing the constructor string straight to the base.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class InformacionMedicaCompraClaseDAO : GenericNHibernateDAO<InformacionMedicaCompraClase, int>, IInformacionMedicaCompraClaseDAO
    {
        public InformacionMedicaCompraClaseDAO(string sf)
            : base(sf)
        {

        }
        
    }
}
