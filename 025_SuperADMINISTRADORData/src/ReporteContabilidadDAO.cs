using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for ReporteContabilidad entities with int keys. Every operation comes from
    /// GenericNHibernateDAO; the constructor only forwards sf.
    /// </summary>
    public class ReporteContabilidadDAO : GenericNHibernateDAO<ReporteContabilidad, int>, IReporteContabilidadDAO
    {
        public ReporteContabilidadDAO(string sf)
            : base(sf)
        {
        }

        #region Extended Members
        
        #endregion
    }
}
