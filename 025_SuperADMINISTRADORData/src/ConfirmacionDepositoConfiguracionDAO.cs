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
    /// Clase de acceso a datos de tipo <see cref="ConfirmacionDepositoConfiguracionDAO"/> asociada a la tabla ConfirmacionDepositoConfiguracion
    /// </summary>
    public class ConfirmacionDepositoConfiguracionDAO : GenericNHibernateDAO<ConfirmacionDepositoConfiguracion, int>, IConfirmacionDepositoConfiguracionDAO
    {
        /// <summary>
        /// Passes sf straight to the base class, so all persistence behaviour for this entity is
        /// inherited and keyed by an int identifier.
        /// </summary>
        public ConfirmacionDepositoConfiguracionDAO(string sf)
            : base(sf)
        {
        }
    }
}
