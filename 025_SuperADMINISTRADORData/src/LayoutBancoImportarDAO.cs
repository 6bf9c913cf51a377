using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for LayoutBancoImportar keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class LayoutBancoImportarDAO : GenericNHibernateDAO<LayoutBancoImportar, int>, ILayoutBancoImportarDAO
    {
        public LayoutBancoImportarDAO(string sf) : base(sf) { }
    }
}
