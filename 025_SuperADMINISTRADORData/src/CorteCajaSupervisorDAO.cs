/*
 * Handles CorteCajaGeneralSupervisor entities, keyed by long, through the generic NHibernate
 * data-access operations of the base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CorteCajaSupervisorDAO : GenericNHibernateDAO<CorteCajaGeneralSupervisor, long>, ICorteCajaSupervisorDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public CorteCajaSupervisorDAO(string sf): base(sf)
        {
            
        }


    }
}
