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

		/// <summary>
		/// The customs entries (pedimentos) of the article (by key) in the company, branch and account (by key; 0: any), by
		/// the pedimento's date; tipoExistencia 2 keeps those with stock left. Read by position: 0 to 23 the entry's columns
		/// as the table holds them, 24 and 25 its movement line's account id and key, 26 the article key, 27 the account key.
		/// </summary>
		public string ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(Int32 idEmpresa, Int32 idSucursal, Int32 claveCuentaInventario, String claveArticulo, int tipoExistencia, bool manejaControlExistencias = false)
		{
			string consulta = "select ifa.id, ifa.idEmpresa, ifa.idSucursal, ifa.idCuentaInventario, ifa.idArticulo, ifa.idArticuloCosteo, ifa.idMovimientoInventarioDetalle, ifa.idCompraDetalle, " +
				"ifa.comprobanteSerie, ifa.comprobanteFolio, ifa.fechaEntrada, ifa.fechaPedimento, ifa.numeroPedimento, ifa.aduana, ifa.agenciaAduanal, ifa.idArticuloCosteoSalida, " +
				"ifa.idMovimientoInventarioDetalleSalida, ifa.idVentaDetalle, ifa.comprobanteSerieSalida, ifa.comprobanteFolioSalida, ifa.fechaSalida, ifa.cantidadEntrada, ifa.cantidadSalida, " +
				"ifa.existencia, mcui.id, mcui.clave, art.clave, cui.clave from tblInformacionAduanera ifa inner join tblArticulos art on art.id = ifa.idArticulo " +
				"inner join tblCuentasInventario cui on cui.id = ifa.idCuentaInventario left join tblMovimientosInventariosDetalle mid on mid.id = ifa.idMovimientoInventarioDetalle " +
				"left join tblCuentasInventario mcui on mcui.id = mid.idCuentaInventario where art.clave = '" + (claveArticulo ?? "").Replace("'", "''") + "'";
			if (idEmpresa != 0) consulta += " and ifa.idEmpresa = " + idEmpresa;
			if (idSucursal != 0) consulta += " and ifa.idSucursal = " + idSucursal;
			if (claveCuentaInventario != 0) consulta += " and cui.clave = " + claveCuentaInventario;
			if (tipoExistencia == 2) consulta += " and ifa.existencia > 0";
			return consulta + " order by ifa.fechaPedimento, ifa.id";
		}
	}
}
