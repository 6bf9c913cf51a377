using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for the customs information (pedimentos) of the inventory movements, keyed by long.
	/// </summary>
	public class InformacionAduaneraDAO : GenericNHibernateDAO<InformacionAduanera, long>, IInformacionAduaneraDAO
	{
		public InformacionAduaneraDAO(string sf)
			: base(sf)
		{
		}

		public string ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(Int32 idEmpresa, Int32 idSucursal, Int32 claveCuentaInventario, String claveArticulo, int tipoExistencia, bool manejaControlExistencias = false)
		{
			// The 28-column query over the customs table: the schema has no such table yet.
			throw new NotImplementedException();
		}
	}
}
