/*
 * Data-access object for ArticulosPorcentajeVentaReOrdenPeriodo records keyed by int, adding
 * nothing to the generic NHibernate base class.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class ArticulosPorcentajeVentaReOrdenPeriodoDAO : GenericNHibernateDAO<ArticulosPorcentajeVentaReOrdenPeriodo, int>, IArticulosPorcentajeVentaReOrdenPeriodoDAO
    {
        public ArticulosPorcentajeVentaReOrdenPeriodoDAO(string sf)
            : base(sf)
        {

        }
    }
}
