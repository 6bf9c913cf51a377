/*
 * Gives TipoConceptoEntradaSalidaInventario entities, keyed by int, the inherited generic
 * NHibernate data access without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class TipoConceptoEntradaSalidaInventarioDAO : GenericNHibernateDAO<TipoConceptoEntradaSalidaInventario,int>,ITipoConceptoEntradaSalidaInventarioDAO
	{
		public TipoConceptoEntradaSalidaInventarioDAO(string sf)
			: base(sf)
		{
		}
	}
}
