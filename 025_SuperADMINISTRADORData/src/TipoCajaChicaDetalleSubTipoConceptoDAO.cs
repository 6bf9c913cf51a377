/*
 * TipoCajaChicaDetalleSubTipoConcepto gets int-keyed data access from GenericNHibernateDAO alone;
 * it declares nothing beyond a constructor that passes sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCajaChicaDetalleSubTipoConceptoDAO : GenericNHibernateDAO<TipoCajaChicaDetalleSubTipoConcepto, int>, ITipoCajaChicaDetalleSubTipoConceptoDAO
    {
        public TipoCajaChicaDetalleSubTipoConceptoDAO(string sf)
            : base(sf)
        {
        }
    }
}
