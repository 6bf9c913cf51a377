using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoPrestamo keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class TipoPrestamoDAO : GenericNHibernateDAO<TipoPrestamo, int>, ITipoPrestamoDAO
    {
        public TipoPrestamoDAO(string sf) : base(sf) { }
    }
}
