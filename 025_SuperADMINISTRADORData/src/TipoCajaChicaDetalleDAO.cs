/*
 * TipoCajaChicaDetalle records keyed by int are loaded and saved solely through inherited
 * GenericNHibernateDAO members, with nothing added here.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCajaChicaDetalleDAO : GenericNHibernateDAO<TipoCajaChicaDetalle, int>, ITipoCajaChicaDetalleDAO
    {
        #region constructor
        public TipoCajaChicaDetalleDAO(string sf) : base(sf) { }
        #endregion
    }
} 
