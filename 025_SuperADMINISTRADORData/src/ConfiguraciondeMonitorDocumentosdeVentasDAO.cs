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
    /// Clase de acceso a datos de tipo <see cref="ConfiguraciondeMonitorDocumentosdeVentasDAO"/> asociada a la tabla ConfiguraciondeMonitorDocumentosdeVentas
    /// </summary>
    public class ConfiguraciondeMonitorDocumentosdeVentasDAO : GenericNHibernateDAO<ConfiguraciondeMonitorDocumentosdeVentas, int>, IConfiguraciondeMonitorDocumentosdeVentasDAO
    {
        /// <summary>
        /// Hands sf to the generic base unchanged; this class only binds the entity type and its
        /// int key to the shared data-access code.
        /// </summary>
        public ConfiguraciondeMonitorDocumentosdeVentasDAO(string sf)
            : base(sf)
        {
        }
    }
}
