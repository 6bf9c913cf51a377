using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: ConceptoIngresoEgresoTesoreriaDAO 
	/// Descripción: Interfaz para las operaciones del ConceptoIngresoEgresoTesoreria 
	/// </summary>
	public class ConceptoIngresoEgresoTesoreriaDAO : GenericNHibernateDAO<ConceptoIngresoEgresoTesoreria, int>, IConceptoIngresoEgresoTesoreriaDAO
	{
	
		/// <summary>
		/// Treasury concepts are reached only through the inherited generic lookups and saves.
		/// </summary>
		public ConceptoIngresoEgresoTesoreriaDAO(string sf) : base(sf){ }
	}
}
