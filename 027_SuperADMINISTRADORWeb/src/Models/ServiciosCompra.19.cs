/*
 * Prepares the accounts-payable movement that a purchase posts to, and supplies the folio numbers
 * it needs. ParametrizarMovimientoCuentaPorPagar works out the movement date from the purchase and
 * two per-branch settings, then builds the new detail lines. It then either reuses the stored
 * movement for the same policy type, branch and date, or creates an unsaved one numbered by
 * ObtenerNumeroPolizaManual or ObtenerNuevoFolioTipoPoliza. Its raw SQL runs in the current
 * NHibernate transaction for the session's database, so that transaction must be open. The
 * movement is only assembled in memory and is not saved here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>,IServiciosCompra
	{
		#region Metodos de Business

		/// <summary>
		/// Thin pass-through to the DAO; the lookup key is company, branch, series and folio taken
		/// together.
		/// </summary>
		public Compra BuscarCompraPorEmpresaSucursal(int empresa,int sucursal,string serie,long folio){
			return  _DAO.BuscarCompraPorEmpresaSucursal(empresa,sucursal,serie,folio);
		}

		/// <summary>
		/// Returns a movement header with its detail lines attached. It is either a stored header
		/// (Id &gt; 0) with its lines loaded and the new lines appended, or a fresh header (Id 0)
		/// holding only the new lines. When the purchase has a FechaCancelacion, this purchase's
		/// stored line is stamped with that date, and zeroed if CancelarCeros is set.
		/// </summary>
		private MovimientoCXP ParametrizarMovimientoCuentaPorPagar(Compra entity,IServiciosMovimientoCXP smcxp, ConceptoCargoAbonoCuentaPorPagar cga, CuentaDeCuentaPorPagar cxp, decimal importeAbonado, decimal importePorFact = 0,string numFacProv = "",bool pagoAut=false,bool facturaProvDetalle = false,string detalleRecorrer = "",ConceptoCargoAbonoCuentaPorPagar ccaAut = null)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
		    IServiciosBaseDatos sqlDAO = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Each raw query below is passed this transaction, so it runs in the same database
            // transaction as the caller's pending work.
            var trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosTipoComprobanteCompra sss = (IServiciosTipoComprobanteCompra)ctx.GetObject("ServiciosTipoComprobanteCompra");
            IServiciosMovimientoCXC sxc = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            IServiciosMoneda sser = (IServiciosMoneda)ctx.GetObject("ServiciosMoneda");
			IServiciosConfiguracionGlobal sconf=  ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

			DataTable dtMovCxpDetalle=null,dtMovCxp=null;
			List<MovimientoCXPDetalle> listaMovimientosCXPDetalle = new List<MovimientoCXPDetalle>();
		    // Reloads the voucher type by id, so TipoPoliza, Tipo and SoloGeneraCarteraCargoExtra
		    // come from the stored record rather than from the incoming object.
		    if (entity.TipoComprobanteCompra != null)
		        entity.TipoComprobanteCompra = sss.FindById(entity.TipoComprobanteCompra.Id);
            int idTipoPoliza = entity.TipoComprobanteCompra.TipoPoliza==null ? 0: entity.TipoComprobanteCompra.TipoPoliza.Id;

            // A voucher type with no policy type is rejected before any work, because both the
            // header lookup and the new folio key on idTipoPoliza.
            if(idTipoPoliza==0){
                throw new VelleLioException("No se puede cancelar por que no tiene asignado el tipo de poliza el tipo de comprobante.");
            }
			// A missing setting row yields false; a value that is present must parse as a boolean,
			// or Convert.ToBoolean throws.
			var valor = sqlDAO.ExecuteScalar(trans, string.Format("select valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'", entity.Empresa.Id, entity.Sucursal.Id, "DiversosComprasMovCXPFechaFacturaProv"));
			bool visFechaFacturaProv = valor != null ? Convert.ToBoolean(valor.ToString()) : false;

			var valor2 = sqlDAO.ExecuteScalar(trans, string.Format("select valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'", entity.Empresa.Id, entity.Sucursal.Id, "DiversosComprasGeneraMovConPrimeroMesCompra"));
			bool valPrimeroMesCompra = valor2 != null ? Convert.ToBoolean(valor2.ToString()) : false;

			// The date is chosen in order of precedence. The emission date is the default, and the
			// delivery date is used when the purchase asks for it. The provider invoice date is
			// used when that setting is on and the dates differ, and the first-of-month rule is
			// applied last. Each later rule overrides the earlier ones.
			DateTime FechaCorrecta = Convert.ToDateTime(entity.FechaEmision);
			if(entity.FechaEntregaMovCXP){
				FechaCorrecta = Convert.ToDateTime(entity.FechaEmision) != Convert.ToDateTime(entity.FechaEntrega) ? Convert.ToDateTime(entity.FechaEntrega) : Convert.ToDateTime(entity.FechaEmision);
			}
			if(visFechaFacturaProv){
				FechaCorrecta = Convert.ToDateTime(entity.FechaEmision) != Convert.ToDateTime(entity.FechaEmisionProveedor) ? Convert.ToDateTime(entity.FechaEmisionProveedor) : FechaCorrecta;
			}

			// Only month numbers are compared, not years. Emission month 3 with provider month 2
			// moves the date to day 1 of month 3 in the emission year, while emission month 1 with
			// provider month 12 does not trigger.
			if(valPrimeroMesCompra && entity.FechaEmision.Value.Month > entity.FechaEmisionProveedor.Value.Month ){
				// The string is built day first, as 01/month/year, and parsed with the current
				// culture.
				FechaCorrecta = DateTime.Parse("01/" + entity.FechaEmision.Value.Month + "/" + entity.FechaEmision.Value.Year);
			}
				
			// Voucher types whose Tipo.Clave is 50 produce no new detail lines, so their header
			// carries only the lines already stored.
			if(entity.TipoComprobanteCompra.Tipo.Clave != 50){
				if(facturaProvDetalle){
					string facturaProvActual = "";
					int arregloTotal = 0;
					decimal importeTotal = 0;
					// Has one slot per distinct provider invoice in the purchase detail; each
					// invoice is written in as its grouped line is produced.
					string[] arregloFacturaProv = new string[((from p in entity.Detalle select p.FacturaProveedor).Distinct().Count())];
					// The rows to group come from the detalleRecorrer JSON, not from
					// entity.Detalle.
					System.Collections.Generic.IList<CompraDetalle> CompraDetalle =(System.Collections.Generic.IList<CompraDetalle>) JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.IList<CompraDetalle>), detalleRecorrer);
					if(entity.TipoComprobanteCompra.Tipo.Clave == 50){
						arregloFacturaProv = new string[((from p in entity.CompraAfecta select p.FacturaProveedor).Distinct().Count())];
						for(int i=0; i< entity.CompraAfecta.Count ;i++ ){
							facturaProvActual = entity.CompraAfecta[i].FacturaProveedor;
							importeTotal = importeTotal + entity.CompraAfecta[i].Importe;
							if(entity.CompraAfecta[entity.CompraAfecta.Count == i + 1 ? i:  i+1].FacturaProveedor  != facturaProvActual || entity.CompraAfecta.Count == i + 1){
								listaMovimientosCXPDetalle.Add(GeneraMovimientoDetalleCXP(entity, smcxp, cga, cxp, importeTotal,importeTotal,facturaProvActual,pagoAut));
								arregloFacturaProv[arregloTotal] = entity.CompraAfecta[i].FacturaProveedor;
								arregloTotal++;
								importeTotal = 0;	
							}
						}
					}else{
							// Sums Total over runs of consecutive rows with the same
							// FacturaProveedor and emits one detail line per run. Rows A 100, A
							// 50, B 30 give lines A 150 and B 30. Rows must arrive grouped by
							// invoice, because A, B, A gives three lines. At the last row the
							// index stays at i so nothing past the end is read, and the Count
							// check closes the run.
							for(int i=0; i< CompraDetalle.Count ;i++ ){
								facturaProvActual = CompraDetalle[i].FacturaProveedor;
								importeTotal = importeTotal + CompraDetalle[i].Total;
								if(CompraDetalle[CompraDetalle.Count == i + 1 ? i:  i+1].FacturaProveedor != facturaProvActual || CompraDetalle.Count == i + 1){
									listaMovimientosCXPDetalle.Add(GeneraMovimientoDetalleCXP(entity, smcxp, cga, cxp, importeTotal,importeTotal,facturaProvActual,pagoAut));
									arregloFacturaProv[arregloTotal] = CompraDetalle[i].FacturaProveedor;
									arregloTotal++;
									importeTotal = 0;	
								}
							}
					}
					
				}else{
					// Skipped when the voucher type only generates extra-charge portfolio or the
					// provider is flagged to produce no payables movements.
					if(!entity.TipoComprobanteCompra.SoloGeneraCarteraCargoExtra && !entity.Proveedor.NoGeneraMovimientoCXP) {
						listaMovimientosCXPDetalle = GeneraMovimientosDetalleCXP(entity, smcxp, cga, cxp, importeAbonado, importePorFact, numFacProv,pagoAut);
						// An automatic-payment concept adds one more line with the same amounts,
						// passed as automatic.
						if(ccaAut != null)
							listaMovimientosCXPDetalle.Add(GeneraMovimientoDetalleCXP(entity, smcxp, ccaAut, cxp, importeAbonado, importePorFact, numFacProv, true));
					}
				}
			}
			MovimientoCXP Mcxp = null;
			// Looks for a header that already holds lines for this company, branch, policy type
			// and date. The inner join ignores headers without lines, and top 1 by clave picks the
			// lowest folio, so at most one header is loaded.
			dtMovCxp = sqlDAO.ObtenerDataTable(trans,"select top 1 m.id,m.idEmpresa,m.idSucursal,m.idTipoPoliza,m.clave,m.anio,m.mes, m.consecutivo1,m.consecutivo2,m.fecha,m.fechaCancelacion,m.hora from tblMovimientosCXPDetalle as md inner join tblMovimientosCXP as m on m.id = md.idMovimientoCXP " +
																					" where m.idEmpresa = " + entity.Empresa.Id + " and m.idSucursal = " + entity.Sucursal.Id + " and m.idTipoPoliza = " + idTipoPoliza + " and m.fecha = '" + FechaCorrecta.ToString("yyyyMMdd") +  "' order by m.clave ");

			if(dtMovCxp.Rows.Count > 0){
				foreach(DataRow dr in dtMovCxp.Rows){
				    Mcxp = new MovimientoCXP();
					// Columns are read by position, so their order must match the select list
					// above.
					Mcxp.Id = Int32.Parse(dr[0].ToString());
					Mcxp.Empresa = new EmpresaDTO {Id = Int32.Parse(dr[1].ToString())};
			        Mcxp.Sucursal = new SucursalDTO {Id=Int32.Parse(dr[2].ToString())};
					Mcxp.TipoPoliza = new TipoPoliza {Id=Int32.Parse(dr[3].ToString())};
					Mcxp.Clave = Int32.Parse(dr[4].ToString());
					Mcxp.Anio =Int32.Parse(dr[5].ToString());
					Mcxp.Mes = Int32.Parse(dr[6].ToString());
					// Nullable folio and time columns are left unset when the value is DBNull,
					// whose ToString is empty.
					if(!string.IsNullOrEmpty(dr[7].ToString())){
						Mcxp.Consecutivo1 = Int32.Parse(dr[7].ToString());
					}
					if(!string.IsNullOrEmpty(dr[8].ToString())){
						Mcxp.Consecutivo2 = Int32.Parse(dr[8].ToString());
					}
					Mcxp.Fecha = DateTime.Parse(dr[9].ToString());
					if(!string.IsNullOrEmpty(dr[11].ToString())){
						Mcxp.Hora =  DateTime.Parse(dr[11].ToString());
					}
					Mcxp.MovimientosCXPDetalles = new System.Collections.Generic.List<MovimientoCXPDetalle>();
                    // Reloads every line of that header, matched on clave together with the same
                    // filters rather than on the header id.
                    dtMovCxpDetalle = sqlDAO.ObtenerDataTable(trans, "select  md.id,md.idMovimientoCXP,md.idcxp,md.idProveedor,md.idConceptoCargoAbonoCXP,md.docuSerie,md.orden ,md.docuNumero,md.movimientoAutomatico,md.docuAfectaSerie, md.cargoAbono,md.docuAfectaNumero,md.importeCargo,md.importeAbono,md.importeAbonado,md.Subtotal,md.Iva,md.numeroPagos,md.fechaVencimiento,md.fechaCancelacion,md.impMonedaExtranjera,md.importePagar,md.formaPago,md.idCompra,md.idUsuario,md.idMoneda,md.facturaProveedor,md.porcProntoPago,md.numRel,md.estado,md.programado,md.diferencia,md.importeFactura,md.subtotalGrabado,md.ivaGrabado,md.ivaRetenido,md.isrRetenido,md.subtotalTasa0,md.subtotalExento,md.ieps ,md.tipoCambio,md.fechaProntoPago,md.fechaEmisionProveedor,md.idCheque from tblMovimientosCXPDetalle as md inner join tblMovimientosCXP as m on m.id = md.idMovimientoCXP " +
																					 "where m.idEmpresa = " + entity.Empresa.Id + " and m.idSucursal = " + entity.Sucursal.Id + " and m.idTipoPoliza = " + idTipoPoliza + " and m.fecha = '" + FechaCorrecta.ToString("yyyyMMdd") + "' and m.clave =" + Mcxp.Clave + " order by m.clave " );
					   
					if(dtMovCxpDetalle.Rows.Count>0){
						foreach(DataRow dr2 in dtMovCxpDetalle.Rows){
							bool Blnagrega = true;
							MovimientoCXPDetalle mxd = new MovimientoCXPDetalle();
							mxd.Id = Int32.Parse(dr2[0].ToString());
							mxd.MovimientoCXP = new MovimientoCXP { Id = Int32.Parse(dr2[1].ToString()) };
						
							mxd.CXP = new CuentaDeCuentaPorPagar{Id = Int32.Parse(dr2[2].ToString())};
							mxd.Proveedor = new ProveedorDTO{Id= Int32.Parse(dr2[3].ToString())};
							mxd.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar{Id= Int32.Parse(dr2[4].ToString())};
							mxd.DocuSerie = dr2[5].ToString();
							// Orden, DocuNumero and FechaVencimiento are parsed without an empty
							// check, so those columns must hold values.
							mxd.Orden =  new Nullable<int>(Int32.Parse(dr2[6].ToString()));
							mxd.DocuNumero = Int32.Parse(dr2[7].ToString());
							if(!string.IsNullOrEmpty(dr2[8].ToString())){
								mxd.MovimientoAutomatico = Boolean.Parse(dr2[8].ToString());
							}else{
								mxd.MovimientoAutomatico = false;
							}
							mxd.DocuAfectaSerie = dr2[9].ToString();
							mxd.CargoAbono = dr2[10].ToString();
							if(!string.IsNullOrEmpty(dr2[11].ToString())) mxd.DocuAfectaNumero = Int32.Parse(dr2[11].ToString());
							if(!string.IsNullOrEmpty(dr2[12].ToString())) mxd.ImporteCargo = Decimal.Parse(dr2[12].ToString());
							if(!string.IsNullOrEmpty(dr2[13].ToString())) mxd.ImporteAbono = Decimal.Parse(dr2[13].ToString());
							if(!string.IsNullOrEmpty(dr2[14].ToString())) mxd.ImporteAbonado = Decimal.Parse(dr2[14].ToString());
							if(!string.IsNullOrEmpty(dr2[15].ToString())) mxd.Subtotal = Decimal.Parse(dr2[15].ToString());
							if(!string.IsNullOrEmpty(dr2[16].ToString())) mxd.Iva = Decimal.Parse(dr2[16].ToString());
							if(!string.IsNullOrEmpty(dr2[17].ToString())) mxd.NumPagos = Int32.Parse(dr2[17].ToString());
							mxd.FechaVencimiento =  new Nullable<DateTime>(DateTime.Parse(dr2[18].ToString()));
							if(!string.IsNullOrEmpty(dr2[19].ToString())) mxd.FechaCancelacion = new Nullable<DateTime>(DateTime.Parse(dr2[19].ToString()));	
							if(!string.IsNullOrEmpty(dr2[20].ToString())) mxd.ImpMonedaExtranjera = Decimal.Parse(dr2[20].ToString());
							if(!string.IsNullOrEmpty(dr2[21].ToString())) mxd.ImportePagar = Decimal.Parse(dr2[21].ToString());
							mxd.FormaPago = dr2[22].ToString();
							// Only an id stub of the purchase is built, with the provider copied
							// from column 3.
							if(!string.IsNullOrEmpty(dr2[23].ToString()))mxd.Compra = new CompraCXPDetalle{Id=Int32.Parse(dr2[23].ToString()) ,Proveedor= new ProveedorDTO{Id= Int32.Parse(dr2[3].ToString())}};
							if(!string.IsNullOrEmpty(dr2[24].ToString()))mxd.Usuario = new UsuarioDTO{Id= Int32.Parse(dr2[24].ToString())};
							// Currency is the only reference reloaded in full, with one service
							// call per line.
							if(!string.IsNullOrEmpty(dr2[25].ToString()))mxd.Moneda = sser.FindById(Int32.Parse(dr2[25].ToString()));
							mxd.FacturaProveedor =dr2[26].ToString();
							if(!string.IsNullOrEmpty(dr2[27].ToString())) mxd.PorcProntoPago= Decimal.Parse(dr2[27].ToString());
							if(!string.IsNullOrEmpty(dr2[28].ToString()))  mxd.NumRel= Int32.Parse(dr2[28].ToString());
							// Flag columns treat any non-zero integer as true and a null as false.
							if(!string.IsNullOrEmpty(dr2[29].ToString())) mxd.Estado = Convert.ToInt32(dr2[29]) == 0 ? false: true;
							else mxd.Estado = false;
							if(!string.IsNullOrEmpty(dr2[30].ToString())) mxd.Programado = Convert.ToInt32(dr2[30]) == 0 ? false: true;
							else mxd.Programado = false;
							if(!string.IsNullOrEmpty(dr2[31].ToString())) mxd.Diferencia= Decimal.Parse(dr2[31].ToString());
							if(!string.IsNullOrEmpty(dr2[32].ToString())) mxd.ImporteFactura = Decimal.Parse(dr2[32].ToString());
							if(!string.IsNullOrEmpty(dr2[33].ToString())) mxd.SubtotalGrabado = Decimal.Parse(dr2[33].ToString());
							if(!string.IsNullOrEmpty(dr2[34].ToString())) mxd.IvaGrabado= Decimal.Parse(dr2[34].ToString());
							if(!string.IsNullOrEmpty(dr2[35].ToString())) mxd.IvaRetenido = Decimal.Parse(dr2[35].ToString());
							if(!string.IsNullOrEmpty(dr2[36].ToString())) mxd.IsrRetenido = Decimal.Parse(dr2[36].ToString());
							if(!string.IsNullOrEmpty(dr2[37].ToString())) mxd.SubtotalTasa0 = Decimal.Parse(dr2[37].ToString());
							if(!string.IsNullOrEmpty(dr2[38].ToString())) mxd.SubtotalExento = Decimal.Parse(dr2[38].ToString());
							if(!string.IsNullOrEmpty(dr2[39].ToString())) mxd.Ieps = Decimal.Parse(dr2[39].ToString());
							if(!string.IsNullOrEmpty(dr2[40].ToString())) mxd.TipoCambio = Decimal.Parse(dr2[40].ToString());
							if(!string.IsNullOrEmpty(dr2[41].ToString())) mxd.FechaProntoPago = new Nullable<DateTime>(DateTime.Parse(dr2[41].ToString()));
							if(!string.IsNullOrEmpty(dr2[42].ToString()))  mxd.FechaEmisionProveedor = new Nullable<DateTime>(DateTime.Parse(dr2[42].ToString()));
							if(!string.IsNullOrEmpty(dr2[43].ToString())){
								mxd.Cheque = new ChequeDTO {
									Id = Int32.Parse(dr2[43].ToString())
								};
							}

							// An advance payment already recorded for this same purchase is
							// dropped, so it is neither kept on the header nor stamped by the
							// cancellation step below.
							if(mxd.Compra!=null)
								if(mxd.FormaPago =="Anticipo" && entity.Id == mxd.Compra.Id) Blnagrega = false;
							if(Blnagrega) Mcxp.MovimientosCXPDetalles.Add(mxd);
						}
					}
                }
			}else{	
				bool buscaConf = false;
				int val = 0;
				// The manual-numbering setting counts as off when it is absent or stored as
				// undefined; any other value must parse as a boolean.
				ConfiguracionGlobal objConf = sconf.ObtenerDiversos(new[] {"Campo","Empresa.Id","Sucursal.Id"}, new object[] { "DiversosComprasNumeroPolizaManual",entity.Empresa.Id,entity.Sucursal.Id });
				if(objConf==null) {
					buscaConf = false;
				}else{
					if(objConf.Valor=="undefined"){
						buscaConf = false;
					}else{
						buscaConf =	Boolean.Parse(objConf.Valor);	
					}
				}
				
				if(!buscaConf){
					// Automatic numbering takes the next payables folio for the policy type,
					// counted within FechaCorrecta's year, or its month when the type restarts
					// monthly.
					val =ObtenerNuevoFolioTipoPoliza(entity.TipoComprobanteCompra.TipoPoliza.Id,2,entity.Empresa.Id,entity.Sucursal.Id,FechaCorrecta);
				}else{
					// Manual numbering takes the number assigned to the emission date and falls
					// back to the automatic folio when it gets 0; this path passes FechaEmision,
					// not FechaCorrecta.
					val = ObtenerNumeroPolizaManual(entity.FechaEmision.Value);
					if(val == 0){
						val = ObtenerNuevoFolioTipoPoliza(entity.TipoComprobanteCompra.TipoPoliza.Id,2,entity.Empresa.Id,entity.Sucursal.Id,entity.FechaEmision.Value);
					}
					
				}
				Mcxp = new MovimientoCXP();
				Mcxp.Id = 0;
				Mcxp.Empresa = entity.Empresa;
				Mcxp.Sucursal = entity.Sucursal;
				Mcxp.TipoPoliza = new TipoPoliza {Id=entity.TipoComprobanteCompra.TipoPoliza.Id, Clave=entity.TipoComprobanteCompra.TipoPoliza.Clave};
				// A zero folio is stored as 1.
				Mcxp.Clave = val == 0 ? 1:val;
				Mcxp.Anio =FechaCorrecta.Year;
				Mcxp.Mes = FechaCorrecta.Month;
				Mcxp.Fecha = FechaCorrecta;
				Mcxp.Hora = FechaCorrecta;
			}
			// The header time is reset to the movement date, including on a loaded header.
			if(Mcxp!=null){
				Mcxp.Hora = FechaCorrecta;
			}
			if(Mcxp!=null){
				
				// A new header takes the fresh lines as its whole list, and each line points back
				// to it.
				if(Mcxp.Id == 0){
					foreach(var mov in listaMovimientosCXPDetalle){
						MovimientoCXPDetalle mxd = mov;
						mxd.MovimientoCXP = Mcxp;
					}
					Mcxp.MovimientosCXPDetalles = listaMovimientosCXPDetalle;
					
				}
				// For a purchase that is not cancelled, a loaded header keeps its stored lines and
				// gets the new ones appended.
				if(!entity.FechaCancelacion.HasValue){
								
					if(Mcxp.Id>0){
						foreach(var mov in listaMovimientosCXPDetalle){
							MovimientoCXPDetalle mxd = mov;
							mxd.MovimientoCXP = Mcxp;
							Mcxp.MovimientosCXPDetalles.Add(mxd);
						}
					}
				}else{
					
					// On cancellation, new lines are appended to a loaded header only when the
					// total is zero or negative and CancelarCeros is off.
					if(entity.Total <= 0){
						if(!entity.CancelarCeros){
							if(Mcxp.Id>0){
								foreach(var mov in listaMovimientosCXPDetalle){
									MovimientoCXPDetalle mxd = mov;
									mxd.MovimientoCXP = Mcxp;
									Mcxp.MovimientosCXPDetalles.Add(mxd);
								}
							}
						}
					}
					// Stamps the cancellation date on the first line that belongs to this purchase
					// and then stops. With CancelarCeros, that line's cargo, abono, payable and
					// amount fields are also set to 0. Any later lines of the same purchase are
					// left unchanged.
					foreach(MovimientoCXPDetalle mxda in Mcxp.MovimientosCXPDetalles){
						MovimientoCXPDetalle mxd = mxda;
						if(mxd.Compra!=null)
							if(mxd.Compra.Id == entity.Id){
								if(entity.CancelarCeros){
									mxd.ImporteCargo = 0;
									mxd.ImportePagar = 0;
									mxd.Importe = 0;	
									mxd.ImporteAbono = 0;
								}
								mxd.FechaCancelacion = entity.FechaCancelacion;	
								break;
							}
					}	
				}
				
			}
			return Mcxp;	
		}
		/// <summary>
		/// Returns the policy number whose date range, inclusive at both ends, contains
		/// fechaEmision, or 0 when none does. The assignment record is found by the current clock's
		/// year and month (as Clave), not by fechaEmision, and only the first result is read. If
		/// several ranges match, the last one in the list wins.
		/// </summary>
		public int ObtenerNumeroPolizaManual(DateTime fechaEmision){
			int valor = 0;
			string consulta = "from AsignacionPoliza as ap where ap.Anio = " + DateTime.Now.Year + " and ap.Clave = " + DateTime.Now.Month ;
			ArrayList alCartasConfiguracion = (ArrayList)_DAO.FindObjectsByQuery(consulta,1);
			if(alCartasConfiguracion.Count>0){
				foreach(AsignacionPolizaDetalle asig in ((AsignacionPoliza)alCartasConfiguracion[0]).AsignacionPolizaDetalles){
					if(fechaEmision >= asig.FechaInicio && fechaEmision <= asig.FechaFin){
						valor  = asig.NumeroPoliza;
						 
					}
				}
			}
    		return valor;
		}
		/// <summary>
		/// Returns one more than the highest Clave used for this policy type, company and branch in
		/// the year of fecha, or 1 when there is none; a maximum of 41 gives 42.
		/// </summary>
		public int ObtenerNuevoFolioTipoPoliza(int idTipoPoliza,int tipoMov,int idEmpresa,int idSucursal,DateTime fecha){
		    IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosTipoPoliza GenericServices = (IServiciosTipoPoliza) ctx.GetObject("ServiciosTipoPoliza");
			IServiciosTipoPolizaCXP gs = (IServiciosTipoPolizaCXP) ctx.GetObject("ServiciosTipoPolizaCXP");
            string tipMov = "";
			// tipoMov 1 selects the MovimientoCXC table and the TipoPoliza lookup; any other value
			// selects the CXP ones. The payables entry above passes 2.
			if(tipoMov==1){
			   tipMov="CXC";
		    }else{
			   tipMov="CXP"; 
		    }
            // The policy type is loaded from the CXC or CXP catalogue to match the movement table
            // being counted.
            object valor = null;
            if(tipoMov==1) {
                valor = GenericServices.FindById(idTipoPoliza);
            }else{
                valor = gs.FindById(idTipoPoliza);
            }
			
            int val = 0;
			object ob = null;
			StringBuilder Consulta = new StringBuilder(" select max(m.Clave) from Movimiento"+tipMov+" as m "); 
			Consulta.Append(" where m.TipoPoliza.Id = "+idTipoPoliza+" and  m.Empresa.Id = "+idEmpresa+ " and Sucursal.Id = "+idSucursal);
			Consulta.Append(" and m.Anio = " + fecha.Year);
			// IniciaNumeracion is read by reflection because valor is typed as object. A value of
			// 1 restarts numbering each month by also filtering on fecha.Month.
			if((int)valor.GetType().GetProperty("IniciaNumeracion").GetValue(valor, null)==1){
				Consulta.Append(" and m.Mes = " + fecha.Month);
			}
			// The query is HQL over the mapped Movimiento entity and is capped at one result; max
			// yields a single row, which is null when nothing matches.
			ob = _DAO.FindObjectsByQuery(Consulta.ToString(),1);
			
			if(((ArrayList)ob)[0] == null) {
			  val = 1;
			}else{
			  // The maximum is unboxed straight to int, so Clave must come back as an int.
			  val = (int)((ArrayList)ob)[0];
			  val = val+1;
			}
			return val;
		}
		#endregion
	}
}
