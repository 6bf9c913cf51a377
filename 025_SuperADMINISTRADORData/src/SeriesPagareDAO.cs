using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for SeriesPagare keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class SeriesPagareDAO : GenericNHibernateDAO<SeriesPagare, int>, ISeriesPagareDAO
    {
        public SeriesPagareDAO(string sf) : base(sf) { }
    }
}
