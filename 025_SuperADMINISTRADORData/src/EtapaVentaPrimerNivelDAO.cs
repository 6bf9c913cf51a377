/*
 * EtapaVentaPrimerNivel persistence, keyed by int, is fully inherited from GenericNHibernateDAO;
 * sf is passed to the base constructor and nothing more.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EtapaVentaPrimerNivelDAO : GenericNHibernateDAO<EtapaVentaPrimerNivel, int>, IEtapaVentaPrimerNivelDAO
    {
        public EtapaVentaPrimerNivelDAO(string sf)
            :base(sf)
        {
        }
    }
}
