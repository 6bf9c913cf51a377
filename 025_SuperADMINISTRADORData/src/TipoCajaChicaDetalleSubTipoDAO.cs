/*
 * Data-access class for TipoCajaChicaDetalleSubTipo entities keyed by int. It declares only a
 * constructor that forwards its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCajaChicaDetalleSubTipoDAO : GenericNHibernateDAO<TipoCajaChicaDetalleSubTipo, int>,  ITipoCajaChicaDetalleSubTipoDAO
    {
        public TipoCajaChicaDetalleSubTipoDAO(string sf) : base(sf) { }
    }
}
