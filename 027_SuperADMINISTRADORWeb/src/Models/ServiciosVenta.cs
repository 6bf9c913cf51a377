/*
 * Part of the partial ServiciosVenta class that declares its fields: two readonly DAO references,
 * a one-entry string array and an integer that starts at zero.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta, IGenericServices<Venta, long>
	{
		/// <summary>
		/// Readonly, so it can be assigned only here or in a constructor of this class.
		/// </summary>
		private readonly IVentaDAO _DAO;
		private readonly SuperADMINISTRADOR.Core.DataInterfaces.IVentaPagoDAO _VPDAO;
		/// <summary>
		/// The field is typed as Array but holds a one-element string array.
		/// </summary>
		private Array _arrAddendaSoriana = new string[]{"SORIANA"};
		private int _tipoTiquetera = 0;
	}
}
