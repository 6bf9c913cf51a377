/*
 * Extends the generic int-keyed ListaPrecioVolumen service with one query that returns the
 * ListaPrecioVolumenAplicar items for idSuc.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosListaPrecioVolumen : IGenericServices<ListaPrecioVolumen, int>
	{
        IList<ListaPrecioVolumenAplicar> ObtenerListasPreciosVolumenAplicar(int idSuc);
	}
}
