using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for ObservacionCancelacion keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class ObservacionCancelacionDAO : GenericNHibernateDAO<ObservacionCancelacion, int>, IObservacionCancelacionDAO
    {
        public ObservacionCancelacionDAO(string sf) : base(sf) { }
    }
}
