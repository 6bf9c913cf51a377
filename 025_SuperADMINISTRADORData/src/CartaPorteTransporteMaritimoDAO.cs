/*
 * Data-access class for CartaPorteTransporteMaritimo entities with int keys. It declares only a
 * constructor that forwards its string argument to the generic base class.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CartaPorteTransporteMaritimoDAO : GenericNHibernateDAO<CartaPorteTransporteMaritimo, int>,  ICartaPorteTransporteMaritimoDAO
    {
        public CartaPorteTransporteMaritimoDAO(string sf) : base(sf) { }
    }
}
