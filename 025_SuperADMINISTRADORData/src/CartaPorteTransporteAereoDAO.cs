/*
 * DAO for CartaPorteTransporteAereo keyed by int; every operation is inherited from
 * GenericNHibernateDAO, and the constructor just forwards its string.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CartaPorteTransporteAereoDAO : GenericNHibernateDAO<CartaPorteTransporteAereo, int>, ICartaPorteTransporteAereoDAO
    {
        public CartaPorteTransporteAereoDAO(string sf) : base(sf) { }
    }
}
