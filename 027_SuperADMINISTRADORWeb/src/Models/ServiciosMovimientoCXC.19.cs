/*
 * Builds the customer accounts-receivable analytic relation report. It reads a SQL script from
 * disk, inserts a filter built from the report parameters, runs the query on the current
 * NHibernate transaction and maps each returned row by column position into a
 * RelacionAnaliticaCXCReporte. The rows are then grouped by company, branch, account and client.
 * Each group becomes one total row with the balance before the period, the period's charges and
 * payments, and the closing balance. For the branch-concentrated content those totals are summed
 * again per company and branch, rows with all four amounts zero are dropped, and the result is
 * sorted as requested.
 */
#region Librerias
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Spring.Context;
using Spring.Context.Support;
using NHibernate;

using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;

using log4net;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using Spring.Objects.Factory;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


#endregion

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosMovimientoCXC :
		ServiciosBarraBotones<MovimientoCXC, Int32>,
		IServiciosMovimientoCXC
	{

		#region Custom Services

		#region Servicios que disparan reportes

		#region RelacionAnaliticaCXC

		/// <summary>
		/// Rows dated before the period start feed only the opening balance; rows dated after the
		/// period end are excluded by the query itself.
		/// </summary>
		public List<RelacionAnaliticaCXCReporte> ObtenerRelacionesAnaliticasTotalesPorSucursal(rptRelacionAnalitica rptParametros)
		{
			IApplicationContext spring = ContextRegistry.GetContext();
			IServiciosBaseDatos servBD = spring.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

			// The query runs on the transaction that NHibernateHelper returns for the current
			// database.
			System.Data.SqlClient.SqlTransaction schTrx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

			// The script must contain the @@Where placeholder, where the accumulated filter is
			// substituted before running.
			string pathSQLRelacionesAnaliticas = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\CuentasPorCobrar\\RelacionesAnaliticas.sql";
			string sqlRelacionesAnaliticas = Tools.LeerArchivo(pathSQLRelacionesAnaliticas);
			List<RelacionAnaliticaCXCReporte> listaRelacionesAnaliticas = new List<RelacionAnaliticaCXCReporte>();
			List<RelacionAnaliticaCXCReporte> listaRelacionesAnaliticasTotales = new List<RelacionAnaliticaCXCReporte>();

			// Period bounds are kept as yyyyMMdd integers so they compare numerically in date
			// order; for example, Mes = 2 in a leap year gives an end on day 29.
			DateTime fechaInicio = new DateTime(rptParametros.Anio, rptParametros.Mes, 1);
			int iFechaInicio = Convert.ToInt32(fechaInicio.ToString("yyyyMMdd"));

			DateTime fechaFin = new DateTime(rptParametros.Anio, rptParametros.Mes, DateTime.DaysInMonth(rptParametros.Anio, rptParametros.Mes));
			// With Anualizado the period runs from Mes to Mes2 of the same year instead of a
			// single month.
			if (rptParametros.Anualizado)
			{
				fechaFin = new DateTime(rptParametros.Anio, rptParametros.Mes2, DateTime.DaysInMonth(rptParametros.Anio, rptParametros.Mes2));
			}
			int iFechaFin = Convert.ToInt32(fechaFin.ToString("yyyyMMdd"));

			string strConCond = "";
			string strWhere = "";
			// Every clause starts with " and ", and the date bound below is always added, so the
			// script's WHERE must already hold a condition before the placeholder.
			if (!string.IsNullOrEmpty(rptParametros.Empresa))
			{
				strWhere += " and " + FiltroQuery("emp.clave", rptParametros.Empresa);
			}
			if (!string.IsNullOrEmpty(rptParametros.Sucursal))
			{
				strWhere += " and " + FiltroQuery("suc.clave", rptParametros.Sucursal);
			}
			if (!string.IsNullOrEmpty(rptParametros.Cuenta))
			{
				strWhere += " and " + FiltroQuery("ccxc.clave", rptParametros.Cuenta);
			}
			if (!string.IsNullOrEmpty(rptParametros.Concepto))
			{
				strWhere += " and " + FiltroQuery("con.clave", rptParametros.Concepto);
			}
			if (!string.IsNullOrEmpty(rptParametros.Cliente))
			{
				strWhere += " and " + FiltroQuery("c.clave", rptParametros.Cliente);
			}
			if (!string.IsNullOrEmpty(rptParametros.GrupoCliente))
			{
				strWhere += " and " + FiltroQuery("g.clave", rptParametros.GrupoCliente);
			}
			if (!string.IsNullOrEmpty(rptParametros.Vendedor))
			{
				strWhere += " and " + FiltroQuery("v.clave", rptParametros.Vendedor);
			}
			// Excludes clients that have a non-empty CodigoNomina.
			if (rptParametros.NoMostrarEmpleados)
			{
				strWhere += " and (isnull(c.CodigoNomina,'') = '') ";
			}
			// SQL Server style 112 renders the date as fixed-width yyyyMMdd, so this string
			// comparison keeps movements on or before the period end.
			strWhere += " and convert(varchar,m.fecha,112) <= '" + iFechaFin.ToString() + "' ";
			if (rptParametros.LimiteCredito != 0)
			{
				strConCond = "";
				// Menor wins over Igual, and with neither set the comparison is >=. The limit is
				// written with two decimals, so 1500 becomes 1500.00.
				if (rptParametros.Menor)
				{
					strConCond = " <= ";
				}
				else if (rptParametros.Igual)
				{
					strConCond = " = ";
				}
				else
				{
					strConCond = " >= ";
				}
				rptParametros.StrWhere = rptParametros.StrWhere + "and (c.limiteCredito " + strConCond + rptParametros.LimiteCredito.ToString("0.00") + ") ";
			}

			sqlRelacionesAnaliticas = sqlRelacionesAnaliticas.Replace("@@Where", strWhere);

			DataTable datos = servBD.ObtenerDataTable(schTrx, sqlRelacionesAnaliticas);
			// conteo is the 1-based row position, used both as the report Id and in the error
			// message.
			int conteo = 1;


			try
			{
				foreach (DataRow row in datos.Rows)
				{
					DateTime? fechaVencimiento = null;
					DateTime? fechaCancelacion = null;
					// Columns are read by ordinal, so the script's column order must match these
					// indexes; column 7 must be a non-null datetime.
					DateTime fechaFactura = (DateTime)row[7];
					int cancelacionINT = 0;


					// A missing due date falls back to the invoice date.
					if (!(row[28] == DBNull.Value))
					{
						fechaVencimiento = (DateTime)row[28];
					}
					else
					{
						fechaVencimiento = fechaFactura;
					}

					// Without a cancellation date FechaCancelacionINT stays 0, which the totals
					// below treat as not cancelled.
					if (!(row[29] == DBNull.Value))
					{
						fechaCancelacion = (DateTime)row[29];
						cancelacionINT = Convert.ToInt32(fechaCancelacion.Value.ToString("yyyyMMdd"));
					}

					RelacionAnaliticaCXCReporte rCXP = new RelacionAnaliticaCXCReporte();
					rCXP.Id = conteo;
					rCXP.EmpresaId = (int)row[1];
					rCXP.EmpresaClave = (int)row[2];
					rCXP.EmpresaNombre = row[3].ToString();
					rCXP.SucursalId = (int)row[4];
					rCXP.SucursalClave = (int)row[5];
					rCXP.SucursalNombre = row[6].ToString();
					rCXP.Fecha = fechaFactura;
					rCXP.CuentaId = (int)row[8];
					rCXP.CuentaClave = (int)row[9];
					rCXP.CuentaNombre = row[10].ToString();
					rCXP.ClienteId = (int)row[11];
					rCXP.ClienteClave = (int)row[12];
					rCXP.ClienteNombre = row[13].ToString();
					rCXP.ConceptoId = (int)row[14];
					rCXP.ConceptoClave = (int)row[15];
					rCXP.ConceptoNombre = row[16].ToString();
					rCXP.ConceptoTipoId = (int)row[17];
					rCXP.ConceptoTipoClave = (int)row[18];
					rCXP.ConceptoTipoNombre = row[19].ToString();
					rCXP.Cargo = (decimal)row[20];
					rCXP.Abono = (decimal)row[21];
					rCXP.Diferencia = (decimal)row[22];
					rCXP.CargoAbono = row[23].ToString();

					rCXP.Serie = row[24].ToString();
					// A null Folio or FolioAfecta becomes an empty string, which int.Parse
					// rejects.
					rCXP.Folio = int.Parse(row[25].ToString());
					rCXP.SerieAfecta = row[26].ToString();
					rCXP.FolioAfecta = int.Parse(row[27].ToString());
					rCXP.FechaVencimiento = fechaVencimiento;
					rCXP.FechaCancelacion = fechaCancelacion;
					rCXP.FechaINT = int.Parse(fechaFactura.ToString("yyyyMMdd"));
					rCXP.FechaCancelacionINT = cancelacionINT;
					rCXP.ImporteFactura = (decimal)row[30];

					// Client names are cut to 60 characters.
					if (rCXP.ClienteNombre.Length > 60)
					{
						rCXP.ClienteNombre = rCXP.ClienteNombre.Substring(0, 60);
					}

					// With NotasCreditoNegativo, an uncancelled concept type 140 row dated inside
					// the period is negated and then swapped. Cargo 0 and Abono 100 become Cargo
					// -100 and Abono 0, so the row counts as a negative charge instead of a
					// payment.
					if (rCXP.ConceptoTipoClave == 140 && rptParametros.NotasCreditoNegativo &&
						rCXP.FechaINT >= iFechaInicio && rCXP.FechaINT <= iFechaFin && rCXP.FechaCancelacionINT == 0)
					{
						rCXP.Cargo = rCXP.Cargo * -1;
						rCXP.Abono = rCXP.Abono * -1;
						decimal d = rCXP.Abono;
						rCXP.Abono = rCXP.Cargo;
						rCXP.Cargo = d;
					}

					listaRelacionesAnaliticas.Add(rCXP);
					conteo++;
				}
			}
			catch (Exception ex)
			{
				// Any mapping failure is rethrown as a plain Exception whose message adds the
				// position of the row being read.
				throw new Exception(ex.Message + ": Posición: " + conteo.ToString());
			}

			if (listaRelacionesAnaliticas.Count > 0)
			{
				// Sorting makes the rows of one company, branch, account and client consecutive,
				// so a change in any of the four ids starts a new group.
				listaRelacionesAnaliticas = OrderByHelper.OrderBy(listaRelacionesAnaliticas, "EmpresaId asc,SucursalId asc,CuentaId asc, ClienteId asc").ToList();
				// Starting at zero means the first item opens a group unless all four of its ids
				// are zero.
				int empresa = 0, sucursal = 0, cuenta = 0, cliente = 0;
				foreach (RelacionAnaliticaCXCReporte item in listaRelacionesAnaliticas)
				{
					if ((empresa != item.EmpresaId || sucursal != item.SucursalId || cuenta != item.CuentaId || cliente != item.ClienteId))
					{
						// All rows with this client id feed the group's totals.
						List<RelacionAnaliticaCXCReporte> sumasFactura = listaRelacionesAnaliticas.Where(f => f.ClienteId == item.ClienteId).ToList();
						// A JSON round trip copies the group's first row, so the total keeps its
						// descriptive fields while the amounts are reset without touching the
						// source row.
						RelacionAnaliticaCXCReporte rAuxCXP = (RelacionAnaliticaCXCReporte)JsonManager.ConvertJsonToObject(typeof(RelacionAnaliticaCXCReporte), JsonManager.ConvertObjectToJSON(item));
						rAuxCXP.SaldoAnterior = 0;
						rAuxCXP.Cargo = 0;
						rAuxCXP.Abono = 0;
						rAuxCXP.SaldoActual = 0;

						decimal saldoAnt = 0.00M;

						List<RelacionAnaliticaCXCReporte> saldoAnterior = sumasFactura.Where(f => f.FechaINT < iFechaInicio).ToList();

						foreach (RelacionAnaliticaCXCReporte sAnterior in saldoAnterior)
						{
							// An earlier row counts if it is uncancelled or was cancelled on or
							// after the period start. Charge-only rows add Cargo + Diferencia and
							// others subtract Abono - Diferencia, so Cargo 100 with Diferencia 5
							// adds 105.
							if (sAnterior.FechaCancelacionINT == 0 || sAnterior.FechaCancelacionINT >= iFechaInicio)
							{
								if (sAnterior.Cargo != 0 && sAnterior.Abono == 0)
								{
									saldoAnt += sAnterior.Cargo + sAnterior.Diferencia;
								}
								else
								{
									saldoAnt = saldoAnt - (sAnterior.Abono - sAnterior.Diferencia);
								}
							}

							// Rows cancelled before the period start are added the same way only
							// when the earlier rows include one with the same TimbreFiscalUUID and
							// account key.
							if (sAnterior.FechaCancelacionINT < iFechaInicio && sAnterior.FechaCancelacionINT > 0)
							{
								if (saldoAnterior.Where(f => f.TimbreFiscalUUID == sAnterior.TimbreFiscalUUID && sAnterior.CuentaClave == f.CuentaClave).Count() > 0)
								{
									if (sAnterior.Cargo != 0 && sAnterior.Abono == 0)
									{
										saldoAnt += sAnterior.Cargo + sAnterior.Diferencia;
									}
									else
									{
										saldoAnt = saldoAnt - (sAnterior.Abono - sAnterior.Diferencia);
									}
								}
							}
						}
						rAuxCXP.SaldoAnterior = saldoAnt;

						// Period movements run from the start to the end inclusive; a row with
						// both or neither of Cargo and Abono nonzero counts in neither sum.
						List<RelacionAnaliticaCXCReporte> movimientosPeriodo = sumasFactura.Where(f => f.FechaINT >= iFechaInicio && f.FechaINT <= iFechaFin).ToList();

						//Notas de debito y cargos
						rAuxCXP.Cargo = movimientosPeriodo.Where(f => f.Cargo != 0 && f.Abono == 0).Sum(f => f.Cargo + f.Diferencia);

						//Pagos
						IList<RelacionAnaliticaCXCReporte> ingresos = movimientosPeriodo.Where(f => f.Abono != 0 && f.Cargo == 0).Cast<RelacionAnaliticaCXCReporte>().ToList();
						// A payment with no Diferencia counts in full. One above its
						// ImporteFactura counts Abono - |Diferencia|, so 120 against 100 with
						// Diferencia 20 gives 100. Otherwise it counts Abono + Diferencia, so 90
						// with Diferencia -5 gives 85.
						decimal Abono = 0.00m;

						foreach (RelacionAnaliticaCXCReporte i in ingresos)
						{
							if (i.Diferencia == 0)
							{
								Abono += i.Abono;
							}
							else
							{
								if (i.Abono > i.ImporteFactura)
								{

									if (i.Diferencia != 0)
									{
										Abono += (i.Abono - Math.Abs(i.Diferencia));
									}
									else
									{
										Abono += i.Abono;
									}
								}
								else
								{
									Abono += (i.Abono + i.Diferencia);
								}

							}
						}
						rAuxCXP.Abono = Abono;
						// For example, an opening balance of 500 plus 200 in charges minus 300 in
						// payments gives 400.
						rAuxCXP.SaldoActual = rAuxCXP.SaldoAnterior + rAuxCXP.Cargo - rAuxCXP.Abono;

						listaRelacionesAnaliticasTotales.Add(rAuxCXP);

					}
					empresa = item.EmpresaId;
					sucursal = item.SucursalId;
					cuenta = item.CuentaId;
					cliente = item.ClienteId;
				}
				

					// The totals are already ordered by company and branch, so each change of that
					// pair starts a summary. The summary sums every client total of the pair into
					// a copy of its first row.
					if (rptParametros.Contenido == (byte)Contenido_Reporte_RelacionesAnaliticas.ConcentradoSucursal)
					{
						empresa = 0;
						sucursal = 0;
						List<RelacionAnaliticaCXCReporte> resumenSucursales = new List<RelacionAnaliticaCXCReporte>();

						foreach (RelacionAnaliticaCXCReporte item in listaRelacionesAnaliticasTotales)
						{
							if ((empresa != item.EmpresaId || sucursal != item.SucursalId))
							{
								List<RelacionAnaliticaCXCReporte> sumas = listaRelacionesAnaliticasTotales.Where(f => f.EmpresaId == item.EmpresaId && f.SucursalId == item.SucursalId).ToList();
								RelacionAnaliticaCXCReporte rSuc = (RelacionAnaliticaCXCReporte)JsonManager.ConvertJsonToObject(typeof(RelacionAnaliticaCXCReporte), JsonManager.ConvertObjectToJSON(item));
								rSuc.SaldoAnterior = sumas.Sum(f => f.SaldoAnterior);
								rSuc.Cargo = sumas.Sum(f => f.Cargo);
								rSuc.Abono = sumas.Sum(f => f.Abono);
								rSuc.SaldoActual = sumas.Sum(f => f.SaldoActual);
							resumenSucursales.Add(rSuc);
							}
							empresa = item.EmpresaId;
							sucursal = item.SucursalId;
						}
						listaRelacionesAnaliticasTotales = resumenSucursales;
					}
				
			}

			// Groups whose four amounts are all zero are dropped in every content mode.
			listaRelacionesAnaliticasTotales = listaRelacionesAnaliticasTotales.Where(f => f.SaldoAnterior != 0 || f.Cargo != 0 || f.Abono != 0 || f.SaldoActual != 0).ToList();
			string sqlOrden = "";
			// Detailed content sorts by company, branch and account keys, then by the chosen
			// column. Orden 1 orders clients by key and any other value by name; an unlisted
			// OrdenadoDespuesPor adds no further key.
			switch (rptParametros.Contenido)
			{
				case (byte)Contenido_Reporte_RelacionesAnaliticas.DetalladoSucursal:
					sqlOrden = "EmpresaClave asc,SucursalClave asc,CuentaClave asc";
					switch (rptParametros.OrdenadoDespuesPor)
					{
						case 1://CLIENTE

							if (rptParametros.Orden == 1)
							{
								sqlOrden += ",ClienteClave asc";
							}
							else
							{
								sqlOrden += ",ClienteNombre asc";
							}
							break;
						case 2:// SALDO ANTERIOR
							sqlOrden += ",SaldoAnterior asc";
							break;
						case 3:// CARGO
							sqlOrden += ",Cargo asc";
							break;
						case 4:// ABONO
							sqlOrden += ",Abono asc";
							break;
						case 5://SALDO ACTUAL

							sqlOrden += ",SaldoActual asc";
							break;
					}
					break;
				// Concentrated content sorts by one key only; any other OrdenadoDespuesPor leaves
				// sqlOrden empty, as does any Contenido value not handled here.
				case (byte)Contenido_Reporte_RelacionesAnaliticas.ConcentradoSucursal:

					switch (rptParametros.OrdenadoDespuesPor)
					{
						case 1://SUCURSAL

							sqlOrden = "EmpresaClave asc,SucursalClave asc";
							break;
						case 2:// SALDO ANTERIOR
							sqlOrden = "SaldoAnterior asc";
							break;
						case 3:// CARGO
							sqlOrden = "Cargo asc";
							break;
						case 4:// ABONO
							sqlOrden = "Abono asc";
							break;
						case 5://SALDO ACTUAL
							sqlOrden = "SaldoActual asc";
							break;
					}
					break;
			}
			// Every sort key is ascending.
			listaRelacionesAnaliticasTotales = OrderByHelper.OrderBy(listaRelacionesAnaliticasTotales, sqlOrden).ToList();

			return listaRelacionesAnaliticasTotales;
		}
		#endregion

		#endregion

		#endregion


	}

}
