/*
 * DAO for CajaChicaDetalle with a long key, unlike most siblings; the constructor forwards its
 * string to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CajaChicaDetalleDAO : GenericNHibernateDAO<CajaChicaDetalle, long>, ICajaChicaDetalleDAO
    {
        public CajaChicaDetalleDAO(string sf) : base(sf) { }
    }
}
