using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for InformacionMedicaCompraEspecialidad keyed by int; adds nothing beyond the
    /// generic base.
    /// </summary>
    public class InformacionMedicaCompraEspecialidadDAO : GenericNHibernateDAO<InformacionMedicaCompraEspecialidad, int>, IInformacionMedicaCompraEspecialidadDAO
    {
        public InformacionMedicaCompraEspecialidadDAO(string sf) : base(sf) { }

    }
}
