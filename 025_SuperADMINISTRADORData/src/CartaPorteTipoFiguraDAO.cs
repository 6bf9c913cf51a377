/*
 * DAO for CartaPorteTipoFigura keyed by int; it declares nothing beyond a constructor passing its
 * string to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CartaPorteTipoFiguraDAO : GenericNHibernateDAO<CartaPorteTipoFigura, int>, ICartaPorteTipoFiguraDAO
    {
        public CartaPorteTipoFiguraDAO(string sf) : base(sf) { }
    }
}
