/*
 * Extends the generic int-keyed Etiqueta service with lookups by tipo and orden, a builder and an
 * existence check.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosEtiqueta : IGenericServices<Etiqueta, int>
	{
		IList<Etiqueta> ObtenerEtiquetasDisponibles(int tipo);

		Etiqueta ObtenerEtiquetaPorTipoOrden(int tipo, int orden);

        Etiqueta ObtenerEtiqueta(int id, string nombre, int tipo, int orden);
		/// <summary>
		/// Returns nothing, so the caller learns the outcome only through side effects or
		/// exceptions.
		/// </summary>
		void VerificarEtiquetaExistente(int tipo, int orden, string nombre);

		/// <summary>
		/// Two-argument overload of ObtenerEtiqueta that takes tipo and orden only.
		/// </summary>
		Etiqueta ObtenerEtiqueta(int tipo, int orden);
	}
}
