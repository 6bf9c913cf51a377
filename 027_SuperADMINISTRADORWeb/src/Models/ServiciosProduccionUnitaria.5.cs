/*
 * Serves production reports and manages production apartado records by running SQL inside the
 * database transaction that is already open. Each method resolves the "ServiciosBaseDatos" object
 * from the Spring application context and takes the current SqlTransaction from NHibernateHelper,
 * so its reads and writes join that transaction. The two report methods get their query text from
 * _DAO and map the returned DataTable columns by position. One builds one object per row, and the
 * other builds one object per run of rows that share an article key. The apartado methods build
 * their SQL strings directly and pass quoted text through EscaparCadenaSql. Most of them catch
 * exceptions and signal failure through a return value of false, 0 or a fixed message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models {
	public partial class ServiciosProduccionUnitaria : ServiciosBarraBotones<ProduccionUnitaria, int>, 
		IServiciosProduccionUnitaria
	{
			#region delete
				/// <summary>
				/// Passes the entity straight to the data access object's MakeTransient. No other
				/// work is done here.
				/// </summary>
				public void Delete(ProduccionUnitaria entity) {
					_DAO.MakeTransient(entity);
				}
			#endregion

				/// <summary>
				/// Doubles each single quote so the value can sit inside a quoted SQL literal:
				/// O'Neil becomes O''Neil. A null input stays null and is then concatenated as an
				/// empty string.
				/// </summary>
				private static string EscaparCadenaSql(string valor) {
					return valor == null ? null : valor.Replace("'", "''");
				}

				/// <summary>
				/// Builds one SaldosFacturasdeProduccion per row of the DAO-built query. Rows are
				/// mapped only when parametros[15] equals 1; for any other value the query still
				/// runs but an empty list is returned. If parametros has fewer than 16 items, the
				/// indexer throws.
				/// </summary>
				public List<SaldosFacturasdeProduccion> ObtenerListaSaldosEnFacturasdeProduccion(List<object> parametros) {
					List<SaldosFacturasdeProduccion> tablareporte = new List<SaldosFacturasdeProduccion>();
					// Resolves the database service and the current transaction on every call, so
					// the query joins whatever transaction is already open.
					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
					int tipoColReporteMostrar = Convert.ToInt32(parametros[15].ToString());
					string q = _DAO.ObtenerQueryParaListaSaldosEnFacturasdeProduccion(parametros);
					DataTable dataTable = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
					// Rows are mapped only when the report type parameter is 1. Any other value
					// falls through to return the empty list.
					if (tipoColReporteMostrar == 1) {
						if (dataTable.Rows.Count > 0) {
							SaldosFacturasdeProduccion tablaArticulosReporte;
							foreach (DataRow renglonMovimientosEnReporte in dataTable.Rows) {
								tablaArticulosReporte = new SaldosFacturasdeProduccion();
								// A SQL NULL comes back as DBNull.Value, not null, and
								// DBNull.ToString() is empty. The IsNullOrEmpty check is therefore
								// what skips null columns, leaving the property at its default.
								if (renglonMovimientosEnReporte[0] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[0].ToString())) {
										tablaArticulosReporte.ClaveCliente = int.Parse(renglonMovimientosEnReporte[0].ToString());
									}
								}
								if (renglonMovimientosEnReporte[1] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[1].ToString())) {
										tablaArticulosReporte.NombreCliente = renglonMovimientosEnReporte[1].ToString();
									}
								}
								if (renglonMovimientosEnReporte[2] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[2].ToString())) {
										// The date is re-emitted as a string of day, month and
										// four-digit year with no separators.
										tablaArticulosReporte.FechaEmision = Convert.ToDateTime(renglonMovimientosEnReporte[2].ToString()).ToString("ddMMyyyy");
									}
								}
								if (renglonMovimientosEnReporte[3] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[3].ToString())) {
										tablaArticulosReporte.SerieDocumento = renglonMovimientosEnReporte[3].ToString();
									}
								}
								if (renglonMovimientosEnReporte[4] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[4].ToString())) {
										// The folio is parsed as long. A non-numeric value throws
										// and aborts the whole list.
										tablaArticulosReporte.FolioFactura = long.Parse(renglonMovimientosEnReporte[4].ToString());
									}
								}
								if (renglonMovimientosEnReporte[5] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[5].ToString())) {
										tablaArticulosReporte.LineaImpresion = (renglonMovimientosEnReporte[5].ToString());
									}
								}
								if (renglonMovimientosEnReporte[6] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[6].ToString())) {
										tablaArticulosReporte.ClaveArticulo = renglonMovimientosEnReporte[6].ToString();
									}
								}
								if (renglonMovimientosEnReporte[7] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[7].ToString())) {
										tablaArticulosReporte.NombreArticulo = renglonMovimientosEnReporte[7].ToString();
									}
								}
								if (renglonMovimientosEnReporte[8] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[8].ToString())) {
										tablaArticulosReporte.CantidadFacturada = decimal.Parse(renglonMovimientosEnReporte[8].ToString());
									}
								}
								if (renglonMovimientosEnReporte[9] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[9].ToString())) {
										tablaArticulosReporte.PrecioBase = decimal.Parse(renglonMovimientosEnReporte[9].ToString());
									}
								}
								if (renglonMovimientosEnReporte[10] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[10].ToString())) {
										tablaArticulosReporte.ImporteFacturado = decimal.Parse(renglonMovimientosEnReporte[10].ToString());
									}
								}
								if (renglonMovimientosEnReporte[11] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[11].ToString())) {
										tablaArticulosReporte.Producido = decimal.Parse(renglonMovimientosEnReporte[11].ToString());
									}
								}
								if (renglonMovimientosEnReporte[12] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[12].ToString())) {
										tablaArticulosReporte.SaldoPendienteProducir = decimal.Parse(renglonMovimientosEnReporte[12].ToString());
									}
								}
								if (renglonMovimientosEnReporte[13] != null) {
									if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[13].ToString())) {
										tablaArticulosReporte.ImportePendienteProducir = decimal.Parse(renglonMovimientosEnReporte[13].ToString());
									}
								}
								tablareporte.Add(tablaArticulosReporte);
							}
						}
					}
					return tablareporte;
				}

				/// <summary>
				/// Collapses consecutive rows that share the article key in column 5 into one
				/// ProduccionUnitaria. Quantity, cost and component columns are summed over the
				/// run, while descriptive fields keep the values of the last row read. This relies
				/// on the query returning rows of the same key next to each other. With keys A, A,
				/// B and Cantidad 2, 3, 4 the result is A with 5 and B with 4, but A, B, A would
				/// give three entries.
				/// </summary>
				public List<ProduccionUnitaria> ObtenerListaMovimientosProduccionUnitariaParametrosTotales(List<object> parametros) {
					List<ProduccionUnitaria> tablareporte = new List<ProduccionUnitaria>();
					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
					int tipoColReporteMostrar = Convert.ToInt32(parametros[15].ToString());
					string q = _DAO.ObtenerQueryParaListaMovimientosProduccionUnitariaParametrosTotales(parametros);
					DataTable dataTable = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
					// An empty result skips the loop entirely. This keeps the initial blank object
					// out of the list.
					if (dataTable.Rows.Count > 0) {
						string IDIncremental = "";
						ProduccionUnitaria tablaArticulosReporte = new ProduccionUnitaria();
						foreach (DataRow renglonMovimientosEnReporte in dataTable.Rows) {
							// The current entry is flushed and a new one started only when the key
							// changes. The empty-tracker test stops the first row from flushing
							// the still-blank starting object. A row with an empty key resets the
							// tracker, so the row after it is merged into the current entry
							// whatever its key.
							if (IDIncremental != renglonMovimientosEnReporte[5].ToString() && IDIncremental != "") {
								tablareporte.Add(tablaArticulosReporte);
								tablaArticulosReporte = new ProduccionUnitaria();
							}
							if (renglonMovimientosEnReporte[0] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[0].ToString())) {

									// The clave column must parse as an Int32 whenever it is
									// non-empty. The name always comes from the next column.
									tablaArticulosReporte.Empresa = new EmpresaDTO {Clave = Int32.Parse(renglonMovimientosEnReporte[0].ToString()), Nombre=(renglonMovimientosEnReporte[1].ToString())};
								}
							}
							if (renglonMovimientosEnReporte[2] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[2].ToString())) {
									tablaArticulosReporte.Sucursal = new SucursalDTO { Clave = Int32.Parse(renglonMovimientosEnReporte[2].ToString()), Nombre = (renglonMovimientosEnReporte[3].ToString()) };
								}
							}
							if (renglonMovimientosEnReporte[4] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[4].ToString())) {
									tablaArticulosReporte.Folio = int.Parse(renglonMovimientosEnReporte[4].ToString());									
								}
							}
							if (renglonMovimientosEnReporte[5] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[5].ToString())) {
									tablaArticulosReporte.ArticuloServicio = new ArticuloDTO { Clave=renglonMovimientosEnReporte[5].ToString(), Nombre = renglonMovimientosEnReporte[6].ToString() };
								}
							}
							if (renglonMovimientosEnReporte[7] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[7].ToString())) {
									// The description is read from column 11, not from the column
									// right after the name.
									tablaArticulosReporte.TipoProductoTerminado = new TipoProductoTerminado { Clave = Int32.Parse(renglonMovimientosEnReporte[7].ToString()), Nombre = renglonMovimientosEnReporte[8].ToString(), Descripcion = renglonMovimientosEnReporte[11].ToString() };
								}
							}
							// The vehicle columns are read only when the row is wide enough to
							// hold them. Narrower result sets leave CamionVehiculo unset.
							if (renglonMovimientosEnReporte.ItemArray.Length >= 33) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[31].ToString())) {
									tablaArticulosReporte.CamionVehiculo = new Vehiculo { Clave = Int32.Parse(renglonMovimientosEnReporte[31].ToString()), Nombre = (renglonMovimientosEnReporte[32].ToString()) };								
								}
							}
							if (renglonMovimientosEnReporte.ItemArray.Length >= 45) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[45].ToString())) {
									tablaArticulosReporte.Operador = new Chofer { Clave = Int32.Parse(renglonMovimientosEnReporte[45].ToString()), Nombre = (renglonMovimientosEnReporte[46].ToString()) };
								}
							}

							// When both operator blocks apply, this assignment runs after the one
							// above and replaces its Operador.
							if (renglonMovimientosEnReporte.ItemArray.Length >= 47) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[47].ToString())) {
									tablaArticulosReporte.Operador = new Chofer{ Clave = Int32.Parse(renglonMovimientosEnReporte[47].ToString()), Nombre = (renglonMovimientosEnReporte[47].ToString()) };
								}
							}

							if (renglonMovimientosEnReporte[9] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[9].ToString())) {
									tablaArticulosReporte.UbicacionProductoTerminado = new UbicacionProductoTerminado { Clave = Int32.Parse(renglonMovimientosEnReporte[9].ToString()), Nombre = (renglonMovimientosEnReporte[10].ToString()) };
								}
							}
							if (renglonMovimientosEnReporte[12] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[12].ToString())) {
									tablaArticulosReporte.Observaciones = renglonMovimientosEnReporte[12].ToString();
								}
							}
							if (renglonMovimientosEnReporte[13] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[13].ToString())) {
									// Cost fields use += so that each row in the run adds to the
									// running total of the current entry.
									tablaArticulosReporte.CostoUnitario += decimal.Parse(renglonMovimientosEnReporte[13].ToString());
								}
							}
							if (renglonMovimientosEnReporte[14] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[14].ToString())) {
									tablaArticulosReporte.ImporteCostoBase += decimal.Parse(renglonMovimientosEnReporte[14].ToString());
								}
							}
							if (renglonMovimientosEnReporte[15] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[15].ToString())) {
									tablaArticulosReporte.ImporteCostoDirectoIndirecto += decimal.Parse(renglonMovimientosEnReporte[15].ToString());               
								}
							}
							if (renglonMovimientosEnReporte[16] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[16].ToString())) {
									tablaArticulosReporte.ImporteCostoTotal += decimal.Parse(renglonMovimientosEnReporte[16].ToString());          
								}
							}
							if (renglonMovimientosEnReporte[17] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[17].ToString())) {
									tablaArticulosReporte.CostoUnitarioTotal += decimal.Parse(renglonMovimientosEnReporte[17].ToString());
								}
							}
							if (renglonMovimientosEnReporte[18] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[18].ToString())) {
									// Convert.ToBoolean on the text accepts "True" or "False" in
									// any case. A bit column arrives in this form, and other text
									// throws.
									tablaArticulosReporte.Terminada = Convert.ToBoolean(renglonMovimientosEnReporte[18].ToString());
								}
							}
							if (renglonMovimientosEnReporte[19] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[19].ToString())) {
									tablaArticulosReporte.FechaTerminada = Convert.ToDateTime(renglonMovimientosEnReporte[19].ToString()); ;
								}
							}
							if (renglonMovimientosEnReporte[20] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[20].ToString())) {
									tablaArticulosReporte.HoraTerminada = Convert.ToDateTime(renglonMovimientosEnReporte[20].ToString());
								}
							}
							if (renglonMovimientosEnReporte[21] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[21].ToString())) {
									tablaArticulosReporte.FechaCancelada = Convert.ToDateTime(renglonMovimientosEnReporte[21].ToString());
								}
							}
							if (renglonMovimientosEnReporte[22] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[22].ToString())) {
									tablaArticulosReporte.HoraCancelada = Convert.ToDateTime(renglonMovimientosEnReporte[22].ToString());
								}
							}							
							if (renglonMovimientosEnReporte[23] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[23].ToString())) {
									tablaArticulosReporte.UsuarioElabora = new UsuarioDTO { Clave = Int32.Parse(renglonMovimientosEnReporte[23].ToString()), Nombre = renglonMovimientosEnReporte[24].ToString() };
								}
							}
							if (renglonMovimientosEnReporte[25] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[25].ToString())) {
									if (tablaArticulosReporte.ArticuloServicio != null) {
										// The article type attaches only if an article was set
										// from column 5 in this row or an earlier row of the run.
										// Otherwise the type columns are ignored.
										tablaArticulosReporte.ArticuloServicio.TipoArticulo = new TipoArticulo { Clave = Int32.Parse(renglonMovimientosEnReporte[25].ToString()), Nombre = renglonMovimientosEnReporte[26].ToString() };
									}
								}
							}
							if (renglonMovimientosEnReporte[27] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[27].ToString())) {
									tablaArticulosReporte.Fecha = Convert.ToDateTime(renglonMovimientosEnReporte[27].ToString());
								}
							}
							if (renglonMovimientosEnReporte[28] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[28].ToString())) {
									// Cantidad accumulates across the run in the same way as the
									// cost fields.
									tablaArticulosReporte.Cantidad += decimal.Parse(renglonMovimientosEnReporte[28].ToString());
								}
							}
							if (renglonMovimientosEnReporte[29] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[29].ToString())) {
									tablaArticulosReporte.EstatusProduccion = new EstatusProduccion ();
								}
							}
							if (renglonMovimientosEnReporte[33] != null)
							{
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[33].ToString()))
								{
									tablaArticulosReporte.SerieComprobanteGenera = "";
								}
							}
							if (renglonMovimientosEnReporte[34] != null)
							{
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[34].ToString()))
								{
									tablaArticulosReporte.FolioComprobanteGenera = 0;
								}
							}
							if (renglonMovimientosEnReporte[35] != null){
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[35].ToString()))
								{
									tablaArticulosReporte.SerieOrdendeProduccion = "";
								}
							}
							if (renglonMovimientosEnReporte[36] != null)
							{
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[36].ToString()))
								{
									tablaArticulosReporte.FolioOrdendeProduccion = 0;
								}
							}
							if (renglonMovimientosEnReporte[37] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[37].ToString())) {
									// Any value other than the exact text "0" yields "Si". For
									// example, "1" gives "Si" and "0" gives "No".
									tablaArticulosReporte.Bomba = renglonMovimientosEnReporte[37].ToString() != "0"?"Si":"No";
								}
							}
							if (renglonMovimientosEnReporte[37] != null)
							{
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[37].ToString()))
								{
									tablaArticulosReporte.Sapo = renglonMovimientosEnReporte[37].ToString() != "0" ? "" : "";
								}
							}
							if (renglonMovimientosEnReporte[38] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[38].ToString())) {
									// Components 1 to 9 come from columns 38 to 46 and are summed
									// across the run like Cantidad.
									tablaArticulosReporte.Componente1 += decimal.Parse(renglonMovimientosEnReporte[38].ToString());
								}
							}
							if (renglonMovimientosEnReporte[39] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[39].ToString())) {
									tablaArticulosReporte.Componente2 += decimal.Parse(renglonMovimientosEnReporte[39].ToString());
								}
							}
							if (renglonMovimientosEnReporte[40] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[40].ToString())) {
									tablaArticulosReporte.Componente3 += decimal.Parse(renglonMovimientosEnReporte[40].ToString());
								}
							}
							if (renglonMovimientosEnReporte[41] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[41].ToString())) {
									tablaArticulosReporte.Componente4 += decimal.Parse(renglonMovimientosEnReporte[41].ToString());
								}
							}
							if (renglonMovimientosEnReporte[42] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[42].ToString())) {
									tablaArticulosReporte.Componente5 += decimal.Parse(renglonMovimientosEnReporte[42].ToString());
								}							
							}
							if (renglonMovimientosEnReporte[43] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[43].ToString())) {
									tablaArticulosReporte.Componente6 += decimal.Parse(renglonMovimientosEnReporte[43].ToString());
								}
							}
							if (renglonMovimientosEnReporte[44] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[44].ToString())) {
									tablaArticulosReporte.Componente7 += decimal.Parse(renglonMovimientosEnReporte[44].ToString());
								}
							}
							if (renglonMovimientosEnReporte[45] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[45].ToString())) {
									tablaArticulosReporte.Componente8 += decimal.Parse(renglonMovimientosEnReporte[45].ToString());
								}
							}
							if (renglonMovimientosEnReporte[46] != null) {
								if (!string.IsNullOrEmpty(renglonMovimientosEnReporte[46].ToString())) {
									tablaArticulosReporte.Componente9 += decimal.Parse(renglonMovimientosEnReporte[46].ToString());
								}
							}
							// When FechaCancelada holds a value, this row's quantity and component
							// values are subtracted again, so the row adds nothing to the totals.
							// For example, a row with Cantidad 4 adds 4 above and removes 4 here.
							// These parses have no empty check and throw if any of those columns
							// is empty.
							if (tablaArticulosReporte.FechaCancelada != null) {
								tablaArticulosReporte.Cantidad -= decimal.Parse(renglonMovimientosEnReporte[28].ToString());
								tablaArticulosReporte.Componente1 -= decimal.Parse(renglonMovimientosEnReporte[38].ToString());
								tablaArticulosReporte.Componente2 -= decimal.Parse(renglonMovimientosEnReporte[39].ToString());
								tablaArticulosReporte.Componente3 -= decimal.Parse(renglonMovimientosEnReporte[40].ToString());
								tablaArticulosReporte.Componente4 -= decimal.Parse(renglonMovimientosEnReporte[41].ToString());
								tablaArticulosReporte.Componente5 -= decimal.Parse(renglonMovimientosEnReporte[42].ToString());
								tablaArticulosReporte.Componente6 -= decimal.Parse(renglonMovimientosEnReporte[43].ToString());
								tablaArticulosReporte.Componente7 -= decimal.Parse(renglonMovimientosEnReporte[44].ToString());
								tablaArticulosReporte.Componente8 -= decimal.Parse(renglonMovimientosEnReporte[45].ToString());
								tablaArticulosReporte.Componente9 -= decimal.Parse(renglonMovimientosEnReporte[46].ToString());
							}
							// The tracker is updated after the row is processed, so the next
							// iteration compares against this row's key.
							IDIncremental = renglonMovimientosEnReporte[5].ToString();
						}
						// The last entry is never flushed inside the loop, so it is added here
						// once all rows are read.
						tablareporte.Add(tablaArticulosReporte);
					}
					return tablareporte;
				}

				/// <summary>
				/// Checks whether a non-cancelled document with the given serie and folio exists in
				/// tblDocumentosVentasEmitidos. If at least one exists, the apartado is moved to
				/// idEstatus 2 and the serie and folio are stored on it. Returns true only when
				/// that update ran without an exception, and false when no document matched or any
				/// step threw.
				/// </summary>
				public bool VerificarOrdenProduccion(int idApartado, string serieOrdProd, int folioOrdProd)
				{

					bool ordenProduccion = false;
					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

					DataTable dataTableOrdenProduccion;
					int totalRegistrosEncontrados = 0;
					try
					{
						string q = "";
						// The serie is quoted through EscaparCadenaSql, and the folio is an int,
						// so it is concatenated unquoted.
						q = "select count(id) from tblDocumentosVentasEmitidos where serie = '" + EscaparCadenaSql(serieOrdProd) + "' and folio = " + folioOrdProd + " and fechaCancelacion is null  ";
						dataTableOrdenProduccion = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
						// The count query yields a single row. The loop simply keeps the value
						// from the last row read.
						for (int i = 0; i < dataTableOrdenProduccion.Rows.Count; i++)
						{
							totalRegistrosEncontrados = int.Parse(dataTableOrdenProduccion.Rows[i][0].ToString());
						}
						if (totalRegistrosEncontrados > 0)
						{
							// This write runs inside the same current transaction as the count
							// query above.
							q = "update tblApartadosProduccion set idEstatus = 2 ,serieProduccion = '" + EscaparCadenaSql(serieOrdProd) + "',folioProduccion = " + folioOrdProd + " where id =" + idApartado;
							serviciosBaseDatos.ExecuteNonQuery(q, CurrentTransaction);
							ordenProduccion = true;
						}
						else
						{
							ordenProduccion = false;
						}
					}
					catch {
						ordenProduccion = false;
					}
					return ordenProduccion;
				
				}

				/// <summary>
				/// Reads five permission flags from the profile of the given user and returns them
				/// joined by "|" in a fixed order, each upper-cased. The order is ver, crearEditar,
				/// EliminarUsuarioSesion, Eliminar, Editar. A result looks like
				/// "TRUE|TRUE|FALSE|FALSE|TRUE".
				/// </summary>
				public string ObtenerPermisosApartados(int idUsuario)
				{

					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
					DataTable dataTablePermisos;
					bool verApartadosProduccion = false, crearEditarApartadosProduccion=false, 
						EliminarApartadosUsuarioSesion=false, EliminarApartadosProduccion=false, EditarApartadosProduccion = false ;
					try
					{
						// The join goes from the user to its profile through idPerfil. The user id
						// is an int concatenated into the WHERE clause.
						string q = " select p.verApartadosProduccion,p.crearEditarApartadosProduccion,p.EliminarApartadosUsuarioSesion,p.EliminarApartadosProduccion,p.EditarApartadosProduccion from tblPerfiles as p " + 
									"inner join tblUsuarios as u on u.idPerfil = p.id where u.id = " + idUsuario;
						dataTablePermisos = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
						// Only the first row is read. An unknown user produces no rows, Rows[0]
						// throws, and the catch returns the error text.
						verApartadosProduccion = bool.Parse(dataTablePermisos.Rows[0][0].ToString());
						crearEditarApartadosProduccion = bool.Parse(dataTablePermisos.Rows[0][1].ToString());
						EliminarApartadosUsuarioSesion = bool.Parse(dataTablePermisos.Rows[0][2].ToString());
						EliminarApartadosProduccion = bool.Parse(dataTablePermisos.Rows[0][3].ToString());
						// bool.Parse accepts "True" or "False", which is how a bit column prints.
						// A NULL flag prints as empty and throws.
						EditarApartadosProduccion = bool.Parse(dataTablePermisos.Rows[0][4].ToString());				
					}
					catch
					{
					 // Callers must test for this literal text, because it replaces the
					 // pipe-joined flags on any failure.
					 return "Error en consulta";
					}
					return verApartadosProduccion.ToString().ToUpper() + "|" +
						   crearEditarApartadosProduccion.ToString().ToUpper() + "|" +
						   EliminarApartadosUsuarioSesion.ToString().ToUpper() + "|" +
						   EliminarApartadosProduccion.ToString().ToUpper() + "|" +
						   EditarApartadosProduccion.ToString().ToUpper();
				}

				/// <summary>
				/// Inserts a new apartado when idApartado is 0 and otherwise updates the existing
				/// row with the given values. A notification mail is sent to every contact whose
				/// user profile has RecibirCorreosABCApartados set. The mail goes out before the
				/// SQL write executes, so a write that then fails still returns false after the
				/// mail was sent. The optional *Ant parameters are not read by this method.
				/// </summary>
				public bool GuardarActualizarApartadosProduccion(int idApartado,int idCliente,int idVendedor,int idUnidad,
					string horaDesde, string horaHasta,string fecha,int statusApartado,string detallesVendedor,
					int idVendedorAnt = 0, string nombreClienteAnt = "", string fechaAnt = "", string desdeAnt = "", string hastaAnt = "",
					int numeroColumna = 0, int idPluma = 0, bool esBombeable = false  ) {

					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

					string q = "";
					string nombreCliente = "";
					string correos = "";
					// Collects the mail addresses of contacts linked to users whose profile has
					// RecibirCorreosABCApartados = 1, skipping null addresses.
					DataTable dataTableConsulta = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, "select c.correo from tblContactosUsuarios  as cu " +
																	" inner join  tblUsuarios as u on u.id = cu.idUsuario " +
																	" inner join tblContactos as c on c.id = cu.idContacto " +
																	" where u.id  in(select id from tblUsuarios as u where u.idPerfil in ( " +
																	" select id from tblPerfiles where RecibirCorreosABCApartados = 1)) " +
																	" and correo is not null ");

					for (int i = 0; i < dataTableConsulta.Rows.Count; i++)
					{
						// Addresses are joined with commas, and the trailing comma is trimmed
						// below. Two rows give "first,second", and no rows leave the string empty.
						correos += dataTableConsulta.Rows[i][0].ToString() + ",";
					}
					if (correos.Length > 0)
					{
						correos = correos.Substring(0, correos.Length - 1);
					}					
					// Reads the stored apartado before any change. For a new apartado (id 0) no
					// row matches, and these values stay empty.
					q = " select c.clave,c.nombre,fecha,horaDesde,horaHasta,ap.detallesVendedor  from tblApartadosProduccion as ap " +
						"  inner join tblClientes as c on c.id = ap.idCliente " +
						"  inner join tblUsuarios as v on v.id  = ap.idVendedor " +
						"  where ap.id= " + idApartado;
					dataTableConsulta = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
					string nombreClienteAnterior = "";
					string fechaToLong = "";
					string desdeToLong = "";
					string hastaToLong = "";
					for (int i = 0; i < dataTableConsulta.Rows.Count; i++)
					{
						nombreClienteAnterior = dataTableConsulta.Rows[i][0].ToString() + " " + dataTableConsulta.Rows[i][1].ToString();
						// The date, start and end columns are each parsed and reduced to a short
						// date string in the current culture.
						fechaToLong = DateTime.Parse(dataTableConsulta.Rows[i][2].ToString()).ToShortDateString();
						desdeToLong = DateTime.Parse(dataTableConsulta.Rows[i][3].ToString()).ToShortDateString();
						hastaToLong = DateTime.Parse(dataTableConsulta.Rows[i][4].ToString()).ToShortDateString();

					}
					// An id of 0 marks a new apartado. Any other value is treated as an update of
					// that id.
					if (idApartado == 0)
					{

						q = " select clave,nombre from tblClientes as c where id= " + idCliente;
						dataTableConsulta = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
						for (int i = 0; i < dataTableConsulta.Rows.Count; i++)
						{
							nombreCliente = dataTableConsulta.Rows[i][0].ToString() + " " + dataTableConsulta.Rows[i][1].ToString();
						}
						// esBombeable is concatenated as 'True' or 'False', which SQL Server
						// converts into a bit value. Text fields are quoted through
						// EscaparCadenaSql, and the creating user, timestamps and status are
						// filled in here.
						q = "insert into tblApartadosProduccion (idCliente,idVendedor,idUnidad,horaDesde,horaHasta,fecha,idEstatus,fechaElabora,horaElabora,idUsuarioElabora,detallesVendedor,numeroColumna,idPluma,esBombeable ) values( "
							 + idCliente + "," + idVendedor + "," + idUnidad + ",'" + EscaparCadenaSql(horaDesde) + "','" + EscaparCadenaSql(horaHasta) + "','" + EscaparCadenaSql(fecha) + "'," + statusApartado + ",'" + DateTime.Now.ToString("yyyyMMdd") + "','" + DateTime.Now.ToString("yyyyMMdd") + "'," + sm.idUsuario + ",'" + EscaparCadenaSql(detallesVendedor) + "', " +
							 numeroColumna + "," + idPluma + ",'" + esBombeable + "') ";
						string cuerpo = "Se Creo un apartado realizado al cliente " + nombreCliente + " con fecha: " + fecha + " y horario Desde  " + horaDesde + " a " + horaHasta;
						// The creation mail is sent before the insert statement runs further down.
						enviarCorreo(correos, "Creación de Apartado de " + nombreCliente, cuerpo);
					}
					else
					{
						// This is the same query as the one used for nombreClienteAnterior. It
						// also runs before the update executes, so both sets of values describe
						// the row as it was stored before this call.
						string qApartado = string.Format(" select c.clave,c.nombre,fecha,horaDesde,horaHasta,ap.detallesVendedor  from tblApartadosProduccion as ap " +
						"  inner join tblClientes as c on c.id = ap.idCliente " +
						"  inner join tblUsuarios as v on v.id  = ap.idVendedor " +
						"  where ap.id= {0}", idApartado);

						// The update changes neither idVendedor nor the creation fields, so those
						// keep their stored values.
						q = "update  tblApartadosProduccion set idCliente = " + idCliente + " , idUnidad = " + idUnidad + ", horaDesde = '" + EscaparCadenaSql(horaDesde) + "', horaHasta = '" + EscaparCadenaSql(horaHasta) + "',fecha = '" + EscaparCadenaSql(fecha) + "',idEstatus = " + statusApartado + ", detallesVendedor = '" + EscaparCadenaSql(detallesVendedor) + "' , numeroColumna = " + numeroColumna + ", idPluma = " + idPluma + ", esBombeable = '" + esBombeable + "' where id = " + idApartado;
						dataTableConsulta = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, qApartado);
						nombreCliente = "";
						string fecha_ = "";
						String hasta = "";
						String desde = "";
						string detallesVendedor_ = "";
						for (int i = 0; i < dataTableConsulta.Rows.Count; i++)
						{
							nombreCliente = dataTableConsulta.Rows[i][0].ToString() + " " + dataTableConsulta.Rows[i][1].ToString();
							fecha_ = DateTime.Parse(dataTableConsulta.Rows[i][2].ToString()).ToShortDateString();
							desde = DateTime.Parse(dataTableConsulta.Rows[i][3].ToString()).ToShortDateString();
							hasta = DateTime.Parse(dataTableConsulta.Rows[i][4].ToString()).ToShortDateString();
							detallesVendedor_ = dataTableConsulta.Rows[i][5].ToString();
						}
						string cuerpo = "El apartado realizado al cliente " + nombreCliente + " con fecha: " + fecha_ + " y horario Desde  " + desde + " a " + hasta + " ha sido editado, Resultado Final: \n Cliente "
							+ nombreClienteAnterior + " con fecha: " + fechaToLong + " y horario Desde  " + desdeToLong + " a " + hastaToLong + ", Detalle Vendedor:"+ detallesVendedor_;
						enviarCorreo(correos, "Edición de Apartado de " + nombreCliente, cuerpo);
					}
					try
					{	
						// The insert or update runs last. Only an exception from this statement is
						// caught, while failures in the reads above propagate to the caller.
						serviciosBaseDatos.ExecuteNonQuery(q, CurrentTransaction);
						return true;

					}
					catch
					{
						
						return false;
					}
				
				}

				/// <summary>
				/// Returns the idEstatus of the apartado. It returns 0 both when the id does not
				/// exist and when the query or parse throws, so 0 cannot tell these cases apart.
				/// </summary>
				public int ObtenerEstatusApartadosProduccion(int idApartado)
				{
					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
					DataTable dataTable;
					int estatusApartados = 0;
					try
					{
						string q = "";
						q = "select idEstatus from tblApartadosProduccion where id = " + idApartado;
						dataTable = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
						// The id matches at most one row here, and the loop keeps the value of the
						// last row read.
						for (int i = 0; i < dataTable.Rows.Count; i++)
						{
							estatusApartados = int.Parse(dataTable.Rows[i][0].ToString());
						}
						return estatusApartados;
					}
					catch
					{
						return 0;
					}
				}

				/// <summary>
				/// Stores the text in detallesEncargado, quoted through EscaparCadenaSql. Returns 1
				/// after the statement runs without an exception and 0 if it throws. An id that
				/// matches no row still returns 1.
				/// </summary>
				public int ActualizarDetalleEncargado(int idApartado,string detalleEncargado)
				{
					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
					try
					{
						string q = "update tblApartadosProduccion set detallesEncargado ='" + EscaparCadenaSql(detalleEncargado) + "' where id = " + idApartado;
						serviciosBaseDatos.ExecuteNonQuery(q, CurrentTransaction);
						return 1;
					}
					catch
					{
						return 0;
					}
				}

				/// <summary>
				/// Returns the number of apartado rows with this id, which is 0 or 1 for a unique
				/// id. It also returns 0 when the query throws, so callers can treat any positive
				/// value as existing.
				/// </summary>
				public int VerificarExisteApartadosProduccion(int idApartado)
				{
					IApplicationContext ctx = ContextRegistry.GetContext();
					IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
					SqlTransaction CurrentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
					DataTable dataTable;
					int existeApartado = 0;
					try
					{
						string q = "";
						q = "select count(id) from tblApartadosProduccion where id = " + idApartado;
						dataTable = serviciosBaseDatos.ObtenerDataTable(CurrentTransaction, q);
						for (int i = 0; i < dataTable.Rows.Count; i++)
						{
							existeApartado = int.Parse(dataTable.Rows[i][0].ToString());
						}
						return existeApartado;
					}
					catch
					{
						return 0;
					}
				}
	}
}
