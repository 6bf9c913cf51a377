/*
 * Data access for CuentaProyecto entities keyed by int; every behaviour is inherited from the
 * generic base class, which this class only types.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CuentaProyectoDAO : GenericNHibernateDAO<CuentaProyecto, int>, ICuentaProyectoDAO
    {
        /// <summary>
        /// Passes the string sf unchanged to the base constructor and adds no setup of its own.
        /// </summary>
        public CuentaProyectoDAO(string sf): base(sf)
        {
            
        }


    }
}
