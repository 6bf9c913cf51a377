using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for the finished-product lines of a post-production (PostProduccionDetalle).
	/// </summary>
	public class PostProduccionDetalleDAO : GenericNHibernateDAO<PostProduccionDetalle, int>, IPostProduccionDetalleDAO
	{
		public PostProduccionDetalleDAO(string sf)
			: base(sf)
		{
		}

		/// <summary>
		/// The lines of the post-production, in their order.
		/// </summary>
		public List<PostProduccionDetalle> ObtenerDetalledeProductoTermidado(long idProduccion)
		{
			return Session.CreateQuery("from PostProduccionDetalle d where d.PostProduccion.Id = :id order by d.Orden")
				.SetParameter("id", (int)idProduccion).List<PostProduccionDetalle>().ToList();
		}
	}
}
