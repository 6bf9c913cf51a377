using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;

using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    //Complementos
    /// <summary>
    /// Clase de acceso a datos de tipo <see cref="CapturasSATDAO"/> asociada a la tabla CapturasSAT
    /// </summary>
    public class CapturasSATDAO : GenericNHibernateDAO<CapturasSAT, long>, ICapturasSATDAO
    {
        /// <summary>
        /// Unlike the sibling classes, this entity is keyed by long, so ids above the int range are
        /// accepted.
        /// </summary>
        public CapturasSATDAO(string sf)
            : base(sf)
        {
        }
    }
}
