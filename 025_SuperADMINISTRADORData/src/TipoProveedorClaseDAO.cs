/*
 * Gives NHibernate data access for TipoProveedorClase entities keyed by int, using only the
 * inherited generic operations.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoProveedorClaseDAO : GenericNHibernateDAO<TipoProveedorClase, int>, ITipoProveedorClaseDAO
    {
        public TipoProveedorClaseDAO(string sf) : base(sf) { }
    }
}
