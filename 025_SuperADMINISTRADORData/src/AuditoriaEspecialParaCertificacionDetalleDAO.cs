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
    /// Clase de acceso a datos de tipo <see cref="AuditoriaEspecialParaCertificacionDetalleDAO"/> asociada a la tabla AuditoriaEspecialParaCertificacionDetalle
    /// </summary>
    public class AuditoriaEspecialParaCertificacionDetalleDAO : GenericNHibernateDAO<AuditoriaEspecialParaCertificacionDetalle, int>, IAuditoriaEspecialParaCertificacionDetalleDAO
    {
        /// <summary>
        /// Passes sf straight to the base class; loading and saving these records is fully
        /// inherited and keyed by int.
        /// </summary>
        public AuditoriaEspecialParaCertificacionDetalleDAO(string sf)
            : base(sf)
        {
        }
    }
}
