/*
 * Applies and prepares physical inventory counts. AplicarAjustesMovimientosInventarioFisico loads
 * a saved count by id and reads several global configuration flags. It turns the count's rows into
 * one inventory movement with serial-tracked items and lots attached, and zeroes old lot balances
 * through raw SQL on the current NHibernate transaction. It then saves the movement, marks the
 * count applied and writes a log entry. It relies on the ExistenciaSistema and Diferencia values
 * stored on each row, which CalcularDiferenciasEnMovimientodeInventarioFisico computes from
 * current stock and saves. Services are resolved by name from the Spring context on every call,
 * and EnviarMensajeCliente pushes a JSON progress message to the client socket keyed by the web
 * session id.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Sockets;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosMovimientosInventarioFisico : ServiciosBarraBotones<MovimientosInventarioFisico, Int64>,
	                                                            IServiciosMovimientosInventarioFisico
	{
		/// <summary>
		/// Applies a saved physical count as one inventory movement. Rows with a positive
		/// difference become exits and rows with a negative difference become entries.
		/// Serial-tracked items and batches are attached to each row. On a VelleLioException from
		/// saving, the failure is logged and the count is returned still unapplied. On success the
		/// count is marked applied and a success log entry is written.
		/// </summary>
		public MovimientosInventarioFisico AplicarAjustesMovimientosInventarioFisico(Int64 id, int idUsuario,
		                                                                             int idConceptoESEntradas,
		                                                                             int idConceptoESSalidas,
		                                                                             bool esAplicacionGlobal = false)
		{
			// Every raw SQL query below runs on this transaction for the current database, so the
			// configuration reads and lot updates take part in the same unit of work as the
			// NHibernate session.
			var context = ContextRegistry.GetContext();
			var ServiciosBaseDatos = (IServiciosBaseDatos) context.GetObject("ServiciosBaseDatos");
			var sqlTrx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

			var ServiciosMovimientoInventario = (IServiciosMovimientoInventario) context.GetObject("ServiciosMovimientoInventario");

			var ServiciosTipoPoliza = (IServiciosTipoPoliza) context.GetObject("ServiciosTipoPoliza");
			var ServiciosArticuloCosteo = (IServiciosArticuloCosteo) context.GetObject("ServiciosArticuloCosteo");
			var ServiciosBitacora = (IServiciosBitacora) context.GetObject("ServiciosBitacora");
			var ServiciosSucursal = (IServiciosSucursal) context.GetObject("ServiciosSucursal");
			var ServiciosEmpresa = (IServiciosEmpresa) context.GetObject("ServiciosEmpresa");
			var ServiciosCuentaInventario = (IServiciosCuentaInventario) context.GetObject("ServiciosCuentaInventario");

			// The loaded count supplies the company and branch ids that the configuration queries
			// below are filtered by.
			var mifisico = _DAO.FindById(id);
			var mi = new MovimientoInventario();

			var Orden = 0;
			var tipoedicionpoliza = new TipoPoliza();
			var aplicarSeleccionadosConCerosNeg = false;
			// Company-and-branch flag. When it is false, negative physical counts are clamped to
			// zero further down. A missing row gives null, which Convert.ToBoolean turns into
			// false.
			aplicarSeleccionadosConCerosNeg =
				Convert.ToBoolean(ServiciosBaseDatos.ExecuteScalar(sqlTrx,
				                                                   "select top 1 valor from tblconfiguracionglobal where    idEmpresa = " +
				                                                   mifisico.Empresa.Id + " and idSucursal = " + mifisico.Sucursal.Id +
				                                                   " and    campo = 'DiversosInventariosPermitirNegativosEnCapturasdeInventarioFisico'"));

			// Company-wide flag with no branch filter. When true, rows whose difference is zero
			// are still written as movement detail rows.
			var registrosenceroseninventarios =
				string.Format(
				              "select top 1 valor  FROM tblConfiguracionGlobal   where idEmpresa = {0}  and campo like ('DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico')",
				              mifisico.Empresa.Id);
			var agregarregistroenceroseninventarios = false;
			var sumaregistroenceroseninventarios = ServiciosBaseDatos.ExecuteScalar(sqlTrx, registrosenceroseninventarios);
			agregarregistroenceroseninventarios = sumaregistroenceroseninventarios != null &&
			                                      Convert.ToBoolean(sumaregistroenceroseninventarios.ToString());

			// Branch-level flag. When true, a non-global application includes only the rows whose
			// Aplicar is set.
			var capturasGuardadasSeleccionadas =
				string.Format(
				              "select top 1 valor  FROM tblConfiguracionGlobal  where idEmpresa = {0} and idSucursal = {1} and campo like ('DiversosInventarioAplicarSeleccionados')",
				              mifisico.Empresa.Id, mifisico.Sucursal.Id);
			var aplicarCapturasSeleccionadas = false;
			var mitglobalInventariosControlarseleccionados = ServiciosBaseDatos.ExecuteScalar(sqlTrx, capturasGuardadasSeleccionadas);
			aplicarCapturasSeleccionadas = mitglobalInventariosControlarseleccionados != null &&
			                               Convert.ToBoolean(mitglobalInventariosControlarseleccionados.ToString());


			// The movement always gets a detail list, even before any row is added.
			mi.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
			if (mifisico != null)
			{
				mi.Empresa = mifisico.Empresa;
				mi.Sucursal = mifisico.Sucursal;

				var ListTipoPoliza = ServiciosTipoPoliza.FindAll();

				// The first poliza type whose Clave is "D" wins. If none matches,
				// tipoedicionpoliza stays an empty new TipoPoliza.
				foreach (var x in ListTipoPoliza)
				{
					if (x.Clave == "D")
					{
						tipoedicionpoliza = x;
						break;
					}
				}

				// Automatic global counts keep their own Fecha. Other counts use either the
				// capture date or the current time, depending on a branch flag.
				var fechaaplicacion = DateTime.Now;
				if (!mifisico.EsAutomaticoGlobal)
				{
					var usarfechacaptura = false;
					usarfechacaptura =
						Convert.ToBoolean(ServiciosBaseDatos.ExecuteScalar(sqlTrx,
						                                                   "select top 1 valor from tblconfiguracionglobal where    idEmpresa = " +
						                                                   mifisico.Empresa.Id + " and idSucursal = " + mifisico.Sucursal.Id +
						                                                   " and    campo = 'DiversosInventariosUsarFechadeCapturaAlAplicarSelectivosEnInventarioFisico'"));

					if (usarfechacaptura)
					{
						// Adds 21 h 1 min 1 s to the stored Fecha, so a Fecha at midnight becomes
						// 21:01:01 of that same day.
						fechaaplicacion = mifisico.Fecha;
						fechaaplicacion = fechaaplicacion.AddHours(21);
						fechaaplicacion = fechaaplicacion.AddMinutes(1);
						fechaaplicacion = fechaaplicacion.AddSeconds(1);
					}
					else
					{
						PonerHoraServidor(mifisico);
						fechaaplicacion = DateTime.Now;
					}
				}
				else
				{
					fechaaplicacion = mifisico.Fecha;
				}


				mi.TipoPoliza = tipoedicionpoliza;
				// The next movement number depends on company, branch, poliza type and date, so it
				// can only be requested once the application date is fixed.
				mi.Clave =
					ServiciosMovimientoInventario.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(mifisico.Empresa.Id,
					                                                                                    mifisico.Sucursal.Id,
					                                                                                    tipoedicionpoliza.Id,
					                                                                                    fechaaplicacion);
				// Year, month, date, time and original date all take the same application
				// timestamp, and each detail row copies Fecha and Hora from here.
				mi.Anio = fechaaplicacion.Year;
				mi.Mes = fechaaplicacion.Month;
				mi.Fecha = fechaaplicacion;
				mi.Hora = fechaaplicacion;
				mi.FechaOriginal = fechaaplicacion;

				var listamitd = new List<MovimientoInventarioDetalle>();

				foreach (var item in mifisico.MovimientosInventarioFisicoDetalle)
				{
					var mitd = new MovimientoInventarioDetalle();
					var agregar = true;

					// Row selection only matters for non-global counts with the selected-captures
					// flag on. Global counts use every row.
					if (!mifisico.EsAutomaticoGlobal)
					{
						if (aplicarCapturasSeleccionadas)
						{
							if (!item.Aplicar)
							{
								agregar = false;
							}
						}
					}


					if (agregar)
					{
						mitd.MovimientoInventario = mi;
						// Only the account id is carried over, in a new CuentaInventario instance.
						mitd.CuentaInventario = new CuentaInventario {Id = item.CuentaInventario.Id};
						mitd.ArticuloServicio = item.ArticuloServicio;

						// The count row itself is changed and later saved with the count. Example:
						// system 5, counted -2 gives a count of 0 and a Diferencia of 5, so 5
						// units leave as an exit.
						if (!aplicarSeleccionadosConCerosNeg)
						{
							if (item.ConteoFisico < 0)
							{
								item.ConteoFisico = 0;
								item.Diferencia = item.ExistenciaSistema;
								mitd.Referencia = "conteo en negativo igual cero";
							}
						}

						// Diferencia is system stock minus counted stock, so a positive value
						// means missing stock and becomes an exit credited with "A". Example:
						// system 10, counted 7, Costo 4 gives a Diferencia of 3 and an
						// ImporteAbono of 12.
						if (item.Diferencia > 0)
						{
							mitd.ConceptoEntradaSalida = new ConceptoEntradaSalida {Id = mifisico.ConceptoESSalidas.Id};

							mitd.ImporteAbono = Math.Abs(item.Diferencia)*item.Costo;
							mitd.ImporteCargo = 0;
							mitd.CargoAbono = "A";
						}

						// Surplus stock becomes an entry charged with "C". Example: system 7,
						// counted 10, Costo 4 gives a Diferencia of -3 and an ImporteCargo of 12.
						if (item.Diferencia < 0)
						{
							mitd.ConceptoEntradaSalida = new ConceptoEntradaSalida {Id = mifisico.ConceptoESEntradas.Id};
							mitd.ImporteAbono = 0;
							mitd.ImporteCargo = Math.Abs(item.Diferencia)*item.Costo;
							mitd.CargoAbono = "C";
						}

						// Zero-difference rows get the entry concept, a zero amount (0 × Costo)
						// and "A". With the flag off they get no concept here and are not added
						// below.
						if (agregarregistroenceroseninventarios)
						{
							if (item.Diferencia == 0)
							{
								mitd.ConceptoEntradaSalida = new ConceptoEntradaSalida {Id = mifisico.ConceptoESEntradas.Id};
								mitd.ImporteAbono = Math.Abs(item.Diferencia)*item.Costo;
								mitd.ImporteCargo = 0;
								mitd.CargoAbono = "A";
							}
						}

						// Every row references the count through series "AIF" and its Folio. Both
						// quantity fields hold the absolute difference.
						mitd.Orden = Orden;
						mitd.ComprobanteSerie = "AIF";
						mitd.ComprobanteFolio = mifisico.Folio;
						mitd.MovimientoAutomatico = true;
						mitd.CantidadCompra = Math.Abs(item.Diferencia);
						mitd.CantidadVenta = Math.Abs(item.Diferencia);

						// The amounts above were already computed from item.Costo. Only the unit
						// costs take this replacement when Costo is zero or negative.
						if (item.Costo <= 0)
						{
							var costonocero = ServiciosArticuloCosteo.ObtenerCostoNoCeroGlobalCoorporativoVentas(mifisico.Empresa.Id,
							                                                                                     mifisico.Sucursal.Id,
							                                                                                     item.CuentaInventario.Id,
							                                                                                     item.ArticuloServicio.Id,
							                                                                                     null,
							                                                                                     85);
							mitd.CostoUnitarioCompra = costonocero;
							mitd.CostoUnitarioVenta = costonocero;
						}
						else
						{
							mitd.CostoUnitarioCompra = item.Costo;
							mitd.CostoUnitarioVenta = item.Costo;
						}

						mitd.Fecha = mi.Fecha;
						mitd.Hora = mi.Hora;
						mitd.Usuario = item.Usuario;

						// Orden only advances when a row is added, so the added rows are numbered
						// 0, 1, 2… without gaps.
						if (agregarregistroenceroseninventarios)
						{
							listamitd.Add(mitd);
							Orden = Orden + 1;
						}
						else
						{
							if (item.Diferencia != 0)
							{
								listamitd.Add(mitd);
								Orden = Orden + 1;
							}
						}

						#region identificados

						// Serial-tracked items that are not yet applied are read for this count
						// row. The loop reads columns by position: 2 voucher series, 3 voucher
						// folio, 4 entry date, 5 serial.
						var sqlConsulta = string.Empty;

						var dtIdentificadosInventariosFisicosDetalle = new DataTable();
						sqlConsulta =
							" SELECT id,idInventarioFisicoDetalle,comprobanteSerie,comprobanteFolio,fechaEntrada,serie  FROM tblArticuloIdentificadoDetalleInventarioFisico where Aplicado is null" +
							" and idInventarioFisicoDetalle = " + item.Id;
						dtIdentificadosInventariosFisicosDetalle = ServiciosBaseDatos.ObtenerDataTable(sqlTrx, sqlConsulta);


						// This block and the lots block run for every selected row, including
						// zero-difference rows that were not added to listamitd.
						if (dtIdentificadosInventariosFisicosDetalle.Rows.Count > 0)
						{
							var par = new ListaArticuloIdentificado();
							foreach (DataRow dr in dtIdentificadosInventariosFisicosDetalle.Rows)
							{
								var prod = new ArticuloIdentificado();
								DateTime? fechaEntrar = null;
								if (!string.IsNullOrEmpty(dr[4].ToString()))
								{
									fechaEntrar = DateTime.Parse(dr[4].ToString());
									prod.FechaEntrada = fechaEntrar.Value;
								}
								if (!string.IsNullOrEmpty(dr[5].ToString()))
									prod.Serie = dr[5].ToString();

								if (!string.IsNullOrEmpty(dr[2].ToString()))
									prod.ComprobanteSerie = dr[2].ToString();

								if (!string.IsNullOrEmpty(dr[3].ToString()))
									prod.ComprobanteFolio = Int64.Parse(dr[3].ToString());
								// Each item is linked to the new detail through mitd.Id and to
								// company, branch, account and article by id only.
								prod.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado {Id = mitd.Id};
								prod.Empresa = new EmpresaDTO {Id = mifisico.Empresa.Id};
								prod.Sucursal = new SucursalDTO {Id = mifisico.Sucursal.Id};
								prod.CuentaInventario = new CuentaInventario {Id = mitd.CuentaInventario.Id};
								prod.ArticuloServicio = new ArticuloDTO {Id = mitd.ArticuloServicio.Id, };
								par.Add(prod);
							}

							mitd.ListaArticulosIdentificados = par;
						}

						#endregion

						#region Lotes

						// Each captured lot is copied into a new lot that takes the detail's
						// concept, sets the registration and last-movement times to now and has
						// status name "Activo".
						if (item.ListaLotesdeInventario != null)
						{
							var lotesFisico = new ListaLotesdeInventario();
							foreach (var l in item.ListaLotesdeInventario)
							{
								var lote = new LotesdeInventario();
								lote.Articulo = l.Articulo;
								lote.CantidadEnEntradas = l.CantidadEnEntradas;
								lote.CantidadEnSalidas = l.CantidadEnSalidas;
								lote.CantidadOriginal = l.CantidadOriginal;
								lote.CantidadUltimoMovimiento = l.CantidadUltimoMovimiento;
								lote.CodigoCaducidad = l.CodigoCaducidad;
								lote.ConceptoES = mitd.ConceptoEntradaSalida;
								lote.ConceptoESUltimoMovimiento = mitd.ConceptoEntradaSalida;
								lote.CuentaInventario = new CuentaInventarioDTO {Id = mitd.CuentaInventario.Id};
								lote.Descripcion = l.Descripcion;
								lote.DescripcionAdicional = l.DescripcionAdicional;
								lote.Empresa = l.Empresa;
								lote.EsProduccionInterna = false;
								lote.Estatus = l.Estatus;
								lote.FechaCaducidad = l.FechaCaducidad;
								lote.FechaRegistro = DateTime.Now;
								lote.FechaUltimoMovimiento = DateTime.Now;
								lote.Identificador = l.Identificador;
								lote.NombreEstatus = "Activo";
								lote.Numero = l.Numero;
								lote.Saldo = l.Saldo;
								lote.Sucursal = l.Sucursal;
								lotesFisico.Add(lote);
							}
							// The lot list is attached only when it has at least one lot.
							if (lotesFisico.Count > 0)
							{
								mitd.ListaLotesdeInventario = lotesFisico;
							}

							// Sets the balance of every non-zero lot of this company, branch,
							// account and article to zero. In a global application only lots
							// registered before today are cleared; style 112 compares dates as
							// yyyymmdd strings.
							var sql = "";
							if (esAplicacionGlobal)
							{
								sql = @"   update li set saldo = 0  from tblLotesdeInventario li where li.saldo <> 0 and li.idEmpresa =  {0}" +
								      @" and li.idSucursal = {1} and li.idCuentaInventario = {2} and  li.idArticulo = {3} and convert(varchar,li.fechaRegistro,112) <convert(varchar,getdate(),112) ";
								sql = string.Format(sql, mi.Empresa.Id, mi.Sucursal.Id, mitd.CuentaInventario.Id, mitd.ArticuloServicio.Id);
							}
							else
							{
								sql = @"   update li set saldo = 0  from tblLotesdeInventario li where li.saldo <> 0 and li.idEmpresa =  {0}" +
								      @" and li.idSucursal = {1} and li.idCuentaInventario = {2} and  li.idArticulo = {3}  ";
								sql = string.Format(sql, mi.Empresa.Id, mi.Sucursal.Id, mitd.CuentaInventario.Id, mitd.ArticuloServicio.Id);
							}

							// Runs immediately on the shared transaction, before the movement
							// itself is saved.
							ServiciosBaseDatos.EjecutarAccionTablaPorQuery(sqlTrx, sql);
						}

						#endregion
					}
				}

				try
				{
					// With no rows nothing is saved here, yet the count still falls through to be
					// marked applied below.
					if (listamitd.Count > 0)
					{
						mi.Observaciones = "Ajuste de Inventario Físico Generado desde la Captura de Inventario Físico con Folio: " +
						                   mifisico.Folio + " Fecha : " + mifisico.Fecha.ToString("dd/MM/yyyy HH:mm") + " Anotaciones:" +
						                   mi.Observaciones + ", Aplicación realizada el : " + DateTime.Now;
						mi.MovimientosDetalle = listamitd;
						// esAplicacionGlobal is passed through to the movement save as its last
						// argument.
						ServiciosMovimientoInventario.SaveSL(mi, null, null, false, false, null, null, false, false, true, false, false,
						                                     esAplicacionGlobal);
					}
				}
				catch (VelleLioException se)
				{
					// Only VelleLioException is handled here. Any other exception leaves the
					// method without a log entry.
					mifisico.Observaciones = "!! NO SE APLICO !! Porque : " + se.Message +
					                         ", Posiblemente el conteo físico en Negativo, Verificar la captura.";


					if (mifisico != null)
					{
						var deempresa = "Empresa no Registrada";
						var susucursal = "Sucursal no Registrada";
						var IDempresa = 0;
						var IDsucursal = 0;
						var IDCuentaInventario = 0;
						var Empresaclave = 0;
						var Sucursalclave = 0;

						// Company and branch ids start from the web session, so an active
						// HttpContext session is needed. They are replaced by the count's own ids
						// when those are positive.
						IDempresa = int.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString());
						IDsucursal = int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString());

						// The account is reported through the count's CuentaInventarioClave, not
						// its Id.
						if (mifisico.CuentaInventario.Id > 0) IDCuentaInventario = mifisico.CuentaInventarioClave;

						if (mifisico.Empresa.Id > 0)
						{
							IDempresa = mifisico.Empresa.Id;
							Empresaclave = ServiciosEmpresa.FindById(mifisico.Empresa.Id).Clave;
							deempresa = ServiciosEmpresa.FindById(mifisico.Empresa.Id).Nombre;
						}

						if (mifisico.Sucursal.Id > 0)
						{
							IDsucursal = mifisico.Sucursal.Id;
							Sucursalclave = ServiciosSucursal.FindById(mifisico.Sucursal.Id).Clave;
							susucursal = ServiciosSucursal.FindById(mifisico.Sucursal.Id).Nombre;
						}

						var Descripcionbitacora = string.Empty;
						// The description ends with mifisico.Observaciones, which holds the
						// exception message set above.
						Descripcionbitacora = "No se pudo Aplicar el Inventario Fisico con los Siguientes Parametros:  Fecha " +
						                      mifisico.Fecha.ToShortDateString() + ",  Empresa :" + Empresaclave + ", Sucursal: " +
						                      Sucursalclave + ",Cuenta de Inventario: " + IDCuentaInventario + ", Folio : " + mifisico.Folio +
						                      mifisico.Observaciones;

						var catalogo2 = "Tipo de Aplicacion no Definido";

						// The log catalog separates global applications from selective ones.
						if (esAplicacionGlobal)
						{
							catalogo2 = "AplicacionGlobaldeInventarioFisico";
						}
						else
						{
							catalogo2 = "AplicacionSelectivadeInventarioFisico";
						}

						var bitacora = new Bitacora
						               	{
						               		Catalogo = catalogo2,
						               		Fecha = DateTime.Now,
						               		Descripcion = Descripcionbitacora,
						               		IdEmpresa = IDempresa,
						               		NombreEmpresa = deempresa,
						               		IdSucursal = IDsucursal,
						               		NombreSucursal = susucursal,
						               		IdUsuario = int.Parse(sm.idUsuario.ToString()),
						               		NombreUsuario = sm.nombreUsuario.ToString(),
						               		TipoMovimiento = EnumTipoMovimiento.Ninguno
						               	};

						ServiciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
					}

					// Returns early, so the count is neither marked applied nor saved by SaveSL.
					return mifisico;
				}
			}

			// Removes an earlier failure prefix, so after a retry the old note keeps its text
			// without it. Example: "!! NO SE APLICO !! Porque : X" becomes "X".
			mifisico.Observaciones = "Aplicado Ajuste con Movimiento Inventario Tipo de Póliza: " + tipoedicionpoliza.Clave +
			                         ", Número: " + mi.Clave + ", Fecha: " + mi.Fecha.ToString("dd/MMM/yyyy HH:mm").ToUpper() + " hrs.  " +
			                         (mifisico.Observaciones != null ? mifisico.Observaciones.Replace("!! NO SE APLICO !! Porque : ", "") : "") +
			                         ", Aplicación realizada el : " + DateTime.Now;
			// The applied date and time come from the movement's timestamp, not from the moment of
			// saving.
			mifisico.Aplicado = true;
			mifisico.FechaAplicado = mi.Fecha;
			mifisico.HoraAplicado = mi.Hora;
			// Saves the count along with any row changes made above, such as clamped negative
			// counts.
			SaveSL(mifisico, null, null);

			#region Codigo para gravar los datos en la bitacora de aplicacion selectiva

			// Unlike the failure log, company and branch ids come only from the count, and the
			// account is reported by its looked-up Clave.
			if (mifisico != null)
			{
				var deempresa = "Empresa no Registrada";
				var susucursal = "Sucursal no Registrada";
				var IDempresa = 0;
				var IDsucursal = 0;
				var IDCuentaInventario = 0;
				var Empresaclave = 0;
				var Sucursalclave = 0;
				var CuentaInventarioClave = 0;

				IDCuentaInventario = mifisico.CuentaInventario.Id;
				if (mifisico.CuentaInventario.Id > 0)
				{
					CuentaInventarioClave = ServiciosCuentaInventario.FindById(mifisico.CuentaInventario.Id).Clave;
				}

				if (mifisico.Empresa.Id > 0)
				{
					Empresaclave = ServiciosEmpresa.FindById(mifisico.Empresa.Id).Clave;
					deempresa = ServiciosEmpresa.FindById(mifisico.Empresa.Id).Nombre;
				}

				if (mifisico.Sucursal.Id > 0)
				{
					Sucursalclave = ServiciosSucursal.FindById(mifisico.Sucursal.Id).Clave;
					susucursal = ServiciosSucursal.FindById(mifisico.Sucursal.Id).Nombre;
				}

				var Descripcionbitacora = string.Empty;
				Descripcionbitacora = "Se Aplicó Inventario Fisico con los Siguientes Parametros:  Fecha " +
				                      mifisico.Fecha.ToShortDateString() + ",  Empresa :" + Empresaclave + ", Sucursal: " + Sucursalclave +
				                      ",Cuenta de Inventario: " + CuentaInventarioClave + ", Folio : " + mifisico.Folio +
				                      ", Aplicación realizada el día : " + DateTime.Now;

				var catalogo = "Tipo de Aplicacion no Definido";

				// Same catalog choice as in the failure log, so both outcomes of one kind of
				// application share a catalog.
				if (esAplicacionGlobal)
				{
					catalogo = "AplicacionGlobaldeInventarioFisico";
				}
				else
				{
					catalogo = "AplicacionSelectivadeInventarioFisico";
				}


				var bitacora = new Bitacora
				               	{
				               		Catalogo = catalogo,
				               		Fecha = DateTime.Now,
				               		Descripcion = Descripcionbitacora,
				               		IdEmpresa = mifisico.Empresa.Id,
				               		NombreEmpresa = deempresa,
				               		IdSucursal = mifisico.Sucursal.Id,
				               		NombreSucursal = susucursal,
				               		IdUsuario = int.Parse(sm.idUsuario.ToString()),
				               		NombreUsuario = sm.nombreUsuario.ToString(),
				               		TipoMovimiento = EnumTipoMovimiento.Ninguno
				               	};

				// Written through the connection string held in sm, separate from the transaction
				// used above.
				ServiciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
			}

			#endregion

			return mifisico;
		}


		public MovimientosInventarioFisico CalcularDiferenciasEnMovimientodeInventarioFisico(Int64 id, int idUsuario)
		{
			// Recomputes each row's system stock and difference from the stock currently recorded
			// for the count's company, branch and account.
			var context = ContextRegistry.GetContext();
			var ServiciosArticuloServicio = (IServiciosArticuloServicio) context.GetObject("ServiciosArticuloServicio");
			var ServiciosArticuloCosteo = (IServiciosArticuloCosteo) context.GetObject("ServiciosArticuloCosteo");

			var artInventarioFisico = _DAO.FindById(id);

			// An unknown id returns null, and nothing is saved.
			if (artInventarioFisico != null)
			{
				foreach (var item in artInventarioFisico.MovimientosInventarioFisicoDetalle)
				{
					var existenciarticulo = ServiciosArticuloServicio.ObtenerExistenciaArticulo(artInventarioFisico.Empresa.Id,
					                                                                            artInventarioFisico.Sucursal.Id,
					                                                                            artInventarioFisico.CuentaInventario.Id,
					                                                                            item.ArticuloServicio.Id, false, "");


					item.ExistenciaSistema = existenciarticulo;
					// Pending units are subtracted from the count first. Example: stock 10,
					// counted 8, pending 2 gives 10 − (8 − 2) = 4. Without pending, 10 − 8 = 2.
					if (item.PendienteporSurtir != 0.00M)
					{
						item.Diferencia = existenciarticulo - (item.ConteoFisico - item.PendienteporSurtir);
					}
					else
					{
						item.Diferencia = existenciarticulo - item.ConteoFisico;
					}
				}
				// Persists the new ExistenciaSistema and Diferencia values that the apply method
				// later reads.
				SaveSL(artInventarioFisico, null, null);
			}

			return artInventarioFisico;
		}

		private bool ValidoCancelarMovimientosInventarioFisico(MovimientosInventarioFisico mi)
		{
			var context = ContextRegistry.GetContext();
			var ServiciosArticuloCosteo = (IServiciosArticuloCosteo) context.GetObject("ServiciosArticuloCosteo");
			var ServiciosCuentaInventario = (IServiciosCuentaInventario) context.GetObject("ServiciosCuentaInventario");
			var result = true;

			foreach (var item in mi.MovimientosInventarioFisicoDetalle)
			{
			}
			return result;
		}

		private static void EnviarMensajeCliente(int IdUsuario, string nombreBaseDatos, string Mensaje, int Porcentage)
		{
			// The message text serves as both Message and TituloActividad. The local sm hides the
			// class-level sm used by the other methods.
			var Actividad = Mensaje;
			var sm = new SocketMessage
			         	{
			         		IdUsuario = IdUsuario,
			         		Message = Mensaje,
			         		Porcentage = Porcentage,
			         		NombreBaseDatos = nombreBaseDatos,
			         		TituloActividad = Actividad
			         	};
			// The message is serialized to JSON and written to the socket server under the current
			// web session id, so it needs an active HttpContext session.
			CFSocketServer.EscribirSocket(JsonManager.ConvertObjectToJSON(sm, ""), System.Web.HttpContext.Current.Session.SessionID);
		}
	}
}
