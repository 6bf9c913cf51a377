/*
 * Data-access object for DestinoForaneoDetalle entities with int keys; it adds nothing of its own,
 * so every operation is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class DestinoForaneoDetalleDAO : GenericNHibernateDAO<DestinoForaneoDetalle, int>, IDestinoForaneoDetalleDAO
    {
        public DestinoForaneoDetalleDAO(string sf)
            : base(sf)
        {
        }
    }
}
