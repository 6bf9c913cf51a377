/*
 * Gives FiltrosDetalleContabilidad entities, keyed by int, the generic NHibernate data-access
 * operations of the base class, with no members of its own beyond the constructor.
 */
namespace SuperADMINISTRADOR.Data
{
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using NHibernate.Criterion;
    using VelleLio.Base.Utils;

    /// <summary>
    /// Clase que maneja la contabilidad del catalogo FiltrosDetalleContabilidad
    /// </summary>
    public class FiltrosDetalleContabilidadDAO : GenericNHibernateDAO<FiltrosDetalleContabilidad, int>, IFiltrosDetalleContabilidadDAO
    {
        /// <summary>
        /// Only forwards sf unchanged to the base constructor.
        /// </summary>
        public FiltrosDetalleContabilidadDAO(string sf): base(sf)
        {

        }
        
    }
}
