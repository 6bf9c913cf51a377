/*
 * Declares the service contract for ChequePosfechado records keyed by long. It adds folio lookup
 * and existence checks, each scoped to a company and branch, a call returning a long per company
 * and branch, and a verifier query driven by an hql string.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	 /// <summary>
    /// Esta interfase regula los servicios que están disponibles para ChequePosfechado
    /// </summary>
	public interface IServiciosChequePosfechado:IGenericServices<ChequePosfechado, long>
	{
		ChequePosfechado BuscarChequePosfechadoPorFolio(long folio, int idEmpresa, int idSucursal);
		long ObtenerChequePosfechado(int idEmpresa, int idSucursal);
		bool ExisteChequePosfechadoPorFolio(long folio, int idEmpresa, int idSucursal);
		/// <summary>
		/// Returns untyped objects, so callers must cast each row themselves.
		/// </summary>
		IList<object> ObtenerVerificadorChequesPosfechados(string hql);

	}
}
