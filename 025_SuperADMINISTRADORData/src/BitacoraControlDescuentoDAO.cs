using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: BitacoraControlDescuentoDAO 
	/// Descripción: Interfaz para las operaciones del BitacoraControlDescuento 
	/// </summary>
	public class BitacoraControlDescuentoDAO : GenericNHibernateDAO<BitacoraControlDescuento, int>, IBitacoraControlDescuentoDAO
	{
	
		/// <summary>
		/// Discount log entries are stored and read only through the generic base.
		/// </summary>
		public BitacoraControlDescuentoDAO(string sf) : base(sf){ }
	}
}
