using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: ConfiguracionProntoPagoDAO 
	/// Descripción: Interfaz para las operaciones del ConfiguracionProntoPago 
	/// </summary>
	public class ConfiguracionProntoPagoDAO : GenericNHibernateDAO<ConfiguracionProntoPago, int>, IConfiguracionProntoPagoDAO
	{
	
		/// <summary>
		/// Only the generic base operations are offered for prompt-payment settings.
		/// </summary>
		public ConfiguracionProntoPagoDAO(string sf) : base(sf){ }
	}
}
