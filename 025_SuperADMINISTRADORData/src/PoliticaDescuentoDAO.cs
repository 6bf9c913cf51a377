/*
 * Data-access object for PoliticaDescuento entities with int keys; all of its behaviour is
 * inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class PoliticaDescuentoDAO : GenericNHibernateDAO<PoliticaDescuento, int>, IPoliticaDescuentoDAO
    {
        public PoliticaDescuentoDAO(string sf)
            : base(sf)
        {}
    }
}
