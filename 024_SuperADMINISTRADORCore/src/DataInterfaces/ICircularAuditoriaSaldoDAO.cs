/*
 * Declares data access for CircularAuditoriaSaldo, adding one query that takes a Pagare and
 * returns an untyped object list.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
	public interface ICircularAuditoriaSaldoDAO : IGenericDAO<CircularAuditoriaSaldo, int>
	{
		IList<object> ObtenerListaPagare(Pagare p);

	}
}
