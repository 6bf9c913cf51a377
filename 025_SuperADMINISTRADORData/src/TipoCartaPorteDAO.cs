using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoCartaPorte entities with int keys; every operation comes from
    /// GenericNHibernateDAO.
    /// </summary>
    public class TipoCartaPorteDAO : GenericNHibernateDAO<TipoCartaPorte, int>, ITipoCartaPorteDAO
    {
        public TipoCartaPorteDAO(string sf)
            : base(sf)
        {
        }
    }
}
