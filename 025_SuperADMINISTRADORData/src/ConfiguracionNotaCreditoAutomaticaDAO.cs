/*
 * Implements IConfiguracionNotaCreditoAutomaticaDAO with no code of its own: every operation on
 * int-keyed ConfiguracionNotaCreditoAutomatica comes from GenericNHibernateDAO, and sf goes
 * straight to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionNotaCreditoAutomaticaDAO : GenericNHibernateDAO<ConfiguracionNotaCreditoAutomatica, int>, IConfiguracionNotaCreditoAutomaticaDAO
    {
        public ConfiguracionNotaCreditoAutomaticaDAO(string sf)
            : base(sf)
        {
        }
    }
}
