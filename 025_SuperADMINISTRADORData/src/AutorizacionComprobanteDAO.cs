using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: AutorizacionComprobanteDAO 
	/// Descripción: Interfaz para las operaciones del AutorizacionComprobante 
	/// </summary>
	public class AutorizacionComprobanteDAO : GenericNHibernateDAO<AutorizacionComprobante, int>, IAutorizacionComprobanteDAO
	{
	
		/// <summary>
		/// Voucher approvals add no queries of their own to the generic base.
		/// </summary>
		public AutorizacionComprobanteDAO(string sf) : base(sf){ }
	}
}
