/*
 * Generic NHibernate persistence for ReporteVenta with int keys; the class adds nothing beyond
 * forwarding its constructor string.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ReporteVentaDAO : GenericNHibernateDAO<ReporteVenta, int>, IReporteVentaDAO
    {
        #region constructor
        public ReporteVentaDAO(string sf) : base(sf) { }
        #endregion
    }
} 
