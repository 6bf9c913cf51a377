using System.Collections.Generic;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for the level labels (Etiqueta): one label per type and level (Orden).
	/// </summary>
	public class EtiquetaDAO : GenericNHibernateDAO<Etiqueta, int>, IEtiquetaDAO
	{
		public EtiquetaDAO(string sf)
			: base(sf)
		{
		}

		/// <summary>
		/// The labels of a type, by level.
		/// </summary>
		public IList<Etiqueta> ObtenerEtiquetasDisponibles(int tipo)
		{
			return Session.CreateQuery("from Etiqueta e where e.Tipo = :tipo order by e.Orden")
				.SetParameter("tipo", tipo).List<Etiqueta>();
		}

		public Etiqueta ObtenerEtiquetaPorTipoOrden(int tipo, int orden)
		{
			return FindByProperties(new[] { "Tipo", "Orden" }, tipo, orden);
		}

		/// <summary>
		/// Another level's label of the same type with this name, or null.
		/// </summary>
		public Etiqueta VerificarEtiquetaExistente(int tipo, int orden, string nombre)
		{
			IList<Etiqueta> r = Session.CreateQuery("from Etiqueta e where e.Tipo = :tipo and e.Orden <> :orden and e.Nombre = :nombre")
				.SetParameter("tipo", tipo).SetParameter("orden", orden).SetParameter("nombre", nombre)
				.SetMaxResults(1).List<Etiqueta>();
			return r.Count > 0 ? r[0] : null;
		}

		public Etiqueta ObtenerEtiqueta(int tipo, int orden)
		{
			return FindByProperties(new[] { "Tipo", "Orden" }, tipo, orden);
		}
	}
}
