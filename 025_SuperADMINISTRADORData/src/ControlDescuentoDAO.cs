/*
 * Binds ControlDescuento, with int keys, to the generic GenericNHibernateDAO operations; nothing
 * is added beyond forwarding sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ControlDescuentoDAO : GenericNHibernateDAO<ControlDescuento, int>, IControlDescuentoDAO
    {
        public ControlDescuentoDAO(string sf)
            : base(sf)
        {
        }
    }
}
