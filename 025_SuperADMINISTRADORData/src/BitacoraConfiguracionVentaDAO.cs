/*
 * DAO for BitacoraConfiguracionVenta keyed by int; it declares no members and forwards its string
 * argument to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class BitacoraConfiguracionVentaDAO : GenericNHibernateDAO<BitacoraConfiguracionVenta, int>, IBitacoraConfiguracionVentaDAO
    {
        public BitacoraConfiguracionVentaDAO(string sf) : base(sf) { }
    }
}
