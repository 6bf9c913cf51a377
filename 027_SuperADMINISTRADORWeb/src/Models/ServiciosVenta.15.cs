/*
 * Looks up the payment form stored for an issued sales document by its UUID and maps it to a code:
 * a stored value of 1 gives "PUE", any other value gives "PPD".
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using VelleLio.Base.Data;
using NHibernate;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta,System.Int64>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta, IGenericServices<SuperADMINISTRADOR.Core.Venta,System.Int64>
    {
		private string ObtenerMetodoPagoPorUUID(string uuid)
		{
			int num;
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosBaseDatos db = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			string retorno = "PPD";
			// Null becomes an empty string, and single quotes are doubled so the value stays
			// inside the SQL string literal.
			string uuidSeguro = (uuid ?? string.Empty).Replace("'", "''");
			// The isnull default of 1 means a UUID with no matching row yields "PUE".
			num = (int)db.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 tipoFormaPago  from tblDocumentosVentasEmitidos with(nolock) where uuid = '" + uuidSeguro + "'),1)");
			retorno = num == 1 ? "PUE" : "PPD";

			return retorno;
		}
	}
}
