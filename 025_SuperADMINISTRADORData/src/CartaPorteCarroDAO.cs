using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: CartaPorteCarroDAO 
	/// Descripción: Interfaz para las operaciones del CartaPorteCarro 
	/// </summary>
	public class CartaPorteCarroDAO : GenericNHibernateDAO<CartaPorteCarro, int>, ICartaPorteCarroDAO
	{
	
		/// <summary>
		/// Waybill storage adds nothing beyond the generic base operations.
		/// </summary>
		public CartaPorteCarroDAO(string sf) : base(sf){ }
	}
}
