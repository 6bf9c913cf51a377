using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: ArticuloListaEspecialCSDAO 
	/// Descripción: Interfaz para las operaciones del ArticuloListaEspecialCS 
	/// </summary>
	public class ArticuloListaEspecialCSDAO : GenericNHibernateDAO<ArticuloListaEspecialCS, int>, IArticuloListaEspecialCSDAO
	{
	
		/// <summary>
		/// Entries in this special list use only the inherited generic operations.
		/// </summary>
		public ArticuloListaEspecialCSDAO(string sf) : base(sf){ }
	}
}
