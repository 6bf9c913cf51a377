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
    /// Clase de acceso a datos de tipo <see cref="ConfiguracionDiotDAO"/> asociada a la tabla ConfiguracionDiot
    /// </summary>
    public class ConfiguracionDiotDAO : GenericNHibernateDAO<ConfiguracionDiot, int>, IConfiguracionDiotDAO
    {
        /// <summary>
        /// Forwards sf to the generic base; no extra queries are defined here, and records are
        /// looked up by int key.
        /// </summary>
        public ConfiguracionDiotDAO(string sf)
            : base(sf)
        {
        }
    }
}
