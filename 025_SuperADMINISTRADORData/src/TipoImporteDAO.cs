using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoImporte entities with int keys, all inherited from GenericNHibernateDAO.
    /// </summary>
    public class TipoImporteDAO : GenericNHibernateDAO<TipoImporte, int>, ITipoImporteDAO
    {
        public TipoImporteDAO(string sf)
            : base(sf)
        {
        }
    }
}
