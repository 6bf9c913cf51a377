using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: ArticulosMaxMinReOPeriodoDAO 
	/// Descripción: Interfaz para las operaciones del ArticulosMaxMinReOPeriodo 
	/// </summary>
	public class ArticulosMaxMinReOPeriodoDAO : GenericNHibernateDAO<ArticulosMaxMinReOPeriodo, int>, IArticulosMaxMinReOPeriodoDAO
	{
	
		/// <summary>
		/// Stock level periods are reached only through the generic base operations.
		/// </summary>
		public ArticulosMaxMinReOPeriodoDAO(string sf) : base(sf){ }
	}
}
