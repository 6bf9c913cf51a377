/*
 * Fetches the load and delivery configuration for a company, branch and type. When none is stored,
 * it falls back to a new unsaved object that carries those three values.
 */
using System;
using System.Collections;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ConfiguracionCargaEntregaDAO : GenericNHibernateDAO<ConfiguracionCargaEntrega, int>, IConfiguracionCargaEntregaDAO
	{
		public ConfiguracionCargaEntregaDAO(string sf)
			: base(sf)
		{
		}

		public ConfiguracionCargaEntrega ObtenerConfiguracion(int idEmpresa, int idSucursal, int tipo)
		{
			var confc = new ConfiguracionCargaEntrega
			{
				IdEmpresa = idEmpresa,
				IdSucursal = idSucursal,
				Tipo = tipo
			};
			// The cast requires the base query method to return an ArrayList and throws
			// InvalidCastException otherwise; the loop keeps only the first row.
			ArrayList lis = (ArrayList) FindObjectsByQuery(String.Format("from ConfiguracionCargaEntrega cce where cce.IdEmpresa = {0} and cce.IdSucursal = {1} and cce.Tipo = {2} ", idEmpresa, idSucursal, tipo));
			foreach (var c in lis)
			{
				confc = (ConfiguracionCargaEntrega) c;
				break;
			}
			return confc;
		}
	}
}
