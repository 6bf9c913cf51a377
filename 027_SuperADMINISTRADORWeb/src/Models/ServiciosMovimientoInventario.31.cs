/*
 * Loads the most recent non-cancelled inventory movement for a company, branch and policy type,
 * with its detail lines and any customs-information and lot records joined to each line. It asks
 * the movement services for the next key and subtracts one to get the last key. It then reads the
 * policy type's numbering mode to decide whether the key must also match the year and month, or
 * only the year, of the given date. A single flat SQL query returns one row per joined record, and
 * the rows are regrouped by ordinal column position into a movement, its details and their customs
 * and lot lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Transactions;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>,
                                                IServiciosMovimientoInventario {

        #region Metodos

        /// <summary>
        /// Método que obtiene el último registro de movimientos de inventario
        /// tornando parámetros de entrada seleccionados al inicializar el tipo poliza
        /// en la vista inical de movimientos de inventario.
        /// </summary>
        /// <param name="idEmpresa">Identificador de la empresa</param>
        /// <param name="idSucursal">Identificador de la sucursal</param>
        /// <param name="idTipoPoliza">Identificador del tipo poliza</param>
        /// <param name="fechaMovto">Fecha de movimiento</param>
        /// <returns>Registro de movimiento de inventario</returns>
        public MovimientoInventario ObtenerUltimoMovimientoInventarioPorSQL(int idEmpresa, int idSucursal, int idTipoPoliza, string fechaMovto) {
            // Both services are resolved by name from the Spring application context, so the
            // object names "ServiciosBaseDatos" and "ServiciosTipoPoliza" must match its
            // configuration or the casts fail.
            var context = ContextRegistry.GetContext();
            var servicioBaseDatos = (IServiciosBaseDatos) context.GetObject("ServiciosBaseDatos");
			var servicioTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");
            // The query below runs inside the NHibernate transaction that is current for
            // sm.currentDataBase, so it reads through the same connection as the caller's unit of
            // work.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()); 
			// The date string is parsed with Convert.ToDateTime under the current culture, and an
			// unparseable value throws FormatException before any query runs.
			DateTime fecha = Convert.ToDateTime(fechaMovto);
            // The next key is computed per company, branch, policy type and date. For example, a
            // next key of 15 gives 14, the key of the last movement saved.
            long ultimaClave = this.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha, null);
            ultimaClave = ultimaClave - 1;
            // The numbering mode of the policy type picks the date filter below: 1 restricts to
            // the same year and month, 2 to the same year, and any other value adds no date
            // condition.
            int valorBusquedaId = servicioTipoPoliza.ObtenerIniciaNumeracion(idTipoPoliza);
			
			//AQUI SE GENERA EL FILTRO SEGUN SEA EL CASO
            string cadenaFiltroMes = "";
			string cadenaFiltroAnio = "";
            switch(valorBusquedaId){
                // With mode 1 and a date in March 2024, the final WHERE gains "and year(mii.fecha)
                // = 2024 and month(mii.fecha) = 3", because a key repeats each month in that mode.
                case 1: cadenaFiltroMes="  and month(mii.fecha) = {5}  "; cadenaFiltroAnio = " and year(mii.fecha) = {4} ";
                    break;
                // With mode 2, only the year is added, since keys repeat each year in that mode.
                case 2: cadenaFiltroAnio = " and year(mii.fecha) = {4} ";
                    break;
            }
			
            // Ordinal positions in this SELECT list are what the parsing loop reads, so adding,
            // removing or reordering any column shifts every index used below.
            var sqlBusqueda = new System.Text.StringBuilder();
						
			// Columns 0 to 18 are the movement header fields, read once per movement.
			sqlBusqueda.Append("  select mii.id,mii.idEmpresa,mii.idSucursal,mii.idSucursalContable,mii.idTipoPoliza,mii.clave,mii.anio,mii.mes,mii.fecha,mii.hora,mii.fechaCancelado,mii.observaciones,mii.idUsuarioElimina,mii.idMonedaDocumentoOrigen,mii.tipodeCambioDocumentoOrigen,mii.idMonedaCapturaManual,mii.tipodeCambioCapturaManual,mii.idMoneda,mii.tipodeCambio, ");
            // Columns 19 to 68 are the detail line fields. Column 68 is the concept key, which
            // appears again at position 120.
            sqlBusqueda.Append("  mid.id, mid.idMovimiento, mid.idCuentaInventario, mid.idArticuloServicio, mid.idConceptoEntradaSalida, mid.orden, mid.comprobanteSerie, mid.comprobanteFolio, mid.precioVentaBase, mid.precioVentaReal, mid.idTipoComprobante, mid.idTipoComprobanteCompra, mid.idOrigenDestino, mid.observacionesOrigenDestino, mid.idOrigenDestinoAlterno, mid.observacionesOrigenDestinoAlterno, mid.referencia, mid.comprobanteAfectaSerie, mid.comprobanteAfectaFolio, mid.movimientoAutomatico, mid.cantidadCompra, mid.cantidadVenta, mid.factorConversion, mid.costoUnitarioCompra, mid.costoUnitarioVenta, mid.importeCargo, mid.importeAbono, mid.CargoAbono, mid.cantidadDos, mid.idPersona, mid.fecha, mid.hora, mid.idInformacionAduanera, mid.idComprobanteVentaDetalle, mid.idComprobanteCompraDetalle, mid.idPostProduccionDetalle, mid.idProveedor, mid.idLote, mid.fechaCancelado, mid.esVentaKit, mid.idArticuloKit, mid.cantidadEnKit, mid.proporcionPrecioKit, mid.idMoneda, mid.tipodeCambio, mid.costoUnitarioCompraOtraMoneda, mid.costoUnitarioVentaOtraMoneda, mid.importeCargoOtraMoneda, mid.importeAbonoOtraMoneda, ces.clave ");
			// Columns 69 to 92 are customs information. isnull turns a missing left-join match
			// into id 0, which the loop treats as "no customs record".
			sqlBusqueda.Append("  ,isnull(ifa.id,0),ifa.idEmpresa,ifa.idSucursal,ifa.idCuentaInventario,ifa.idArticulo,ifa.idArticuloCosteo,ifa.idMovimientoInventarioDetalle,ifa.idCompraDetalle,ifa.comprobanteSerie,ifa.comprobanteFolio,ifa.fechaEntrada,ifa.fechaPedimento,ifa.numeroPedimento,ifa.aduana,ifa.agenciaAduanal,ifa.idArticuloCosteoSalida,ifa.idMovimientoInventarioDetalleSalida,ifa.idVentaDetalle,ifa.comprobanteSerieSalida,ifa.comprobanteFolioSalida,ifa.fechaSalida,ifa.cantidadEntrada,ifa.cantidadSalida,ifa.existencia ");
			// Columns 93 to 115 are lot fields, with the same isnull(…,0) convention for lines
			// without a lot.
			sqlBusqueda.Append("  ,isnull(lot.id,0), lot.idEmpresa,lot.idSucursal,lot.idCuentaInventario,lot.idArticulo,lot.numero,lot.identificador,lot.fechaRegistro,lot.fechaUltimoMovimiento,lot.fechaCaducidad,lot.codigoCaducidad,lot.idConcepto,lot.idConceptoUltimoMovto,lot.cantidadOriginal,lot.cantidadEnSalidas,lot.cantidadEnEntradas,lot.saldo,lot.cantidadUltimoMovimiento,lot.descripcion,lot.descripcionAdicional,lot.idEstatus,lot.esProduccionInterna,lot.nombreEstatus ");
            // Columns 116 to 121 are the article key and name, the inventory account key and name,
            // and the concept key and name, used to fill the descriptive parts of each detail.
            sqlBusqueda.Append("  ,art.clave,art.nombre,cui.clave,cui.nombre,ces.clave,ces.nombre ");
            sqlBusqueda.Append("  from tblMovimientosInventarios mii WITH(NOLOCK) ");
            // Inner joins drop any detail whose concept, article or inventory account row is
            // missing, so such lines never reach the loop.
            sqlBusqueda.Append("  inner join tblMovimientosInventariosDetalle mid WITH(NOLOCK) on mid.idMovimiento = mii.id ");
            sqlBusqueda.Append("  inner join tblConceptoEntradaSalida ces WITH(NOLOCK) on ces.id = mid.idConceptoEntradaSalida ");
            sqlBusqueda.Append("  inner join tblArticulos art WITH(NOLOCK) on art.id = mid.idArticuloServicio ");
            sqlBusqueda.Append("  inner join tblCuentasInventario cui WITH(NOLOCK) on cui.id = mid.idCuentaInventario ");
			
			//SE AGREGARON LOS INNERS PARA RECUPERAR LOS DATOS DEL LOTE DEL MOVIMIENTO DE INVENTARIO
			sqlBusqueda.Append("  left join tblInformacionAduanera ifa WITH(NOLOCK) on  mid.id = ifa.idMovimientoInventarioDetalle "); 			
			sqlBusqueda.Append("  left join tblLotesMovimientosDetalle  lod WITH(NOLOCK) on  mid.id = lod.idMovimientoInventarioDetalle  ");
			// Lots are reached through the link table, so one detail can produce several lot rows.
			sqlBusqueda.Append("  left join  tblLotesdeInventario lot   WITH(NOLOCK) on  lod.idLote= lot.id  ");
			
            // Only the integer ids, the computed key and the date parts are formatted in. The date
            // fragments are concatenated before formatting, so their placeholders get values; when
            // they are empty, the extra arguments are simply unused.
            sqlBusqueda.AppendFormat("  where  mii.fechaCancelado is null and  mii.idEmpresa = {0} and mii.idSucursal = {1} and mii.idTipoPoliza = {2} and mii.clave = {3} " +cadenaFiltroAnio+cadenaFiltroMes+ " order by mii.id, mid.orden", idEmpresa, idSucursal, idTipoPoliza, ultimaClave, fecha.Year, fecha.Month);
            // The fresh instance is what the method returns when the query finds no rows, so
            // callers receive an object with no loaded fields rather than null.
            MovimientoInventario movimiento = new MovimientoInventario();
            MovimientoInventarioDetalle detalle = new MovimientoInventarioDetalle();
			
			// These two lists collect the customs and lot records met while scanning rows, and are
			// attached to a detail when that detail is closed.
			ListaLotesdeInventario ListaLotesdeInventario= new ListaLotesdeInventario();
			ListaInformacionAduanera ListaInformacionAduanera= new ListaInformacionAduanera();


            // The whole result is loaded into memory in a single DataTable before any parsing.
            DataTable dataTable = servicioBaseDatos.ObtenerDataTable(transaction, sqlBusqueda.ToString());
            if (dataTable.Rows.Count > 0) {
                // id and detId track the current movement and detail ids. A change in either
                // starts a new object, relying on the ORDER BY mii.id, mid.orden to keep rows of
                // the same movement together.
                int id = 0;
                int detId = 0;
                foreach (DataRow dr in dataTable.Rows) {
                    // On the first row or a new movement id, a new movement is built and detId is
                    // reset, so the next block always opens a new detail. Only the movement of the
                    // last id group is returned.
                    if (id != int.Parse(dr[0].ToString())) {
                        movimiento = new MovimientoInventario();
                        movimiento.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
                        id = int.Parse(dr[0].ToString());
                        detId = 0;
                        movimiento.Id = int.Parse(dr[0].ToString());
                        movimiento.Empresa = new EmpresaDTO() { Id = int.Parse(dr[1].ToString()) };
                        movimiento.Sucursal = new SucursalDTO() { Id = int.Parse(dr[2].ToString()) };
                        // The DataRow indexer returns DBNull.Value rather than null for SQL NULL,
                        // and DBNull.ToString() is an empty string, so the inner empty-string test
                        // is what skips null columns.
                        if (dr[3] != null)
                            if (dr[3].ToString() != "")
                                movimiento.SucursalContable = new SucursalDTO() { Id = int.Parse(dr[3].ToString()) };
                        movimiento.TipoPoliza = new TipoPoliza { Id = int.Parse(dr[4].ToString()) };
                        movimiento.Clave = int.Parse(dr[5].ToString());
                        movimiento.Anio = int.Parse(dr[6].ToString());
                        movimiento.Mes = int.Parse(dr[7].ToString());
                        // Fecha and Hora are parsed without a null check, so these columns are
                        // expected to be non-null for any movement returned by the query.
                        movimiento.Fecha = Convert.ToDateTime(dr[8].ToString());
                        movimiento.Hora = Convert.ToDateTime(dr[9].ToString());
                        // A null cancellation date leaves FechaCancelado unset, which matches the
                        // WHERE clause that only admits rows whose fechaCancelado is null.
                        if (dr[10] != null)
                            if (dr[10].ToString() != "")
                                movimiento.FechaCancelado = Convert.ToDateTime(dr[10].ToString());
                        if (dr[11] != null)
                            if (dr[11].ToString() != "")
                                movimiento.Observaciones = dr[11].ToString();
                        if (dr[12] != null)
                            if (dr[12].ToString() != "")
                                movimiento.UsuarioElimina = new UsuarioDTO(){ Id = int.Parse(dr[12].ToString()) };
                        if (dr[13] != null)
                            if (dr[13].ToString() != "")
                                movimiento.MonedaDocumentoOrigen = new Moneda() { Id = int.Parse(dr[13].ToString()) };
                        if (dr[14] != null)
                            if (dr[14].ToString() != "")
                                movimiento.TipodeCambioDocumentoOrigen = Decimal.Parse(dr[14].ToString());
                        if (dr[15] != null)
                            if (dr[15].ToString() != "")
                                movimiento.MonedaCapturaManual = new Moneda() { Id = int.Parse(dr[15].ToString()) };
                        if (dr[16] != null)
                            if (dr[16].ToString() != "")
                                movimiento.TipodeCambioCapturaManual = Decimal.Parse(dr[16].ToString());
                        if (dr[17] != null)
                            if (dr[17].ToString() != "")
                                movimiento.Moneda = new Moneda() { Id = int.Parse(dr[17].ToString()) };
                        if (dr[18] != null)
                            if (dr[18].ToString() != "")
                                movimiento.TipodeCambio = Decimal.Parse(dr[18].ToString());
                    }
                    // A new detail id closes the previous detail: it receives the collected lists
                    // only when they are non-empty and is then appended, and a new detail is
                    // started from this row.
                    if (detId == 0 || detId != int.Parse(dr[19].ToString())) {                        
						//guarda inventario aduanero en los detalles del movimiento.
						if (detId != 0) {
                            
							//guardar lotes en el movimiento de inventario
							if ( ListaLotesdeInventario.Count > 0 )	
								detalle.ListaLotesdeInventario = ListaLotesdeInventario;
							// The same list instances are assigned to the detail, not copies.
							if ( ListaInformacionAduanera.Count > 0 )	
								detalle.ListaInformacionAduanera = ListaInformacionAduanera;
								
							// Details are added in row order, which follows mid.orden within the
							// movement.
							movimiento.MovimientosDetalle.Add(detalle);
						}

                        // Rows that repeat the current detail id skip this block and only
                        // contribute customs or lot entries below.
                        detalle = new MovimientoInventarioDetalle();
                        detId = int.Parse(dr[19].ToString());
                        detalle.Id = int.Parse(dr[19].ToString());
                        // The back-reference to the movement carries only its id and the company
                        // and branch ids taken from the header columns of the same row.
                        detalle.MovimientoInventario = new MovimientoInventario() { Id = int.Parse(dr[20].ToString()), Empresa = new EmpresaDTO(){ Id = int.Parse(dr[1].ToString()) }, Sucursal = new SucursalDTO(){  Id = int.Parse(dr[2].ToString()) } };
                        // Account key and name come from columns 118 and 119, the tail of the
                        // SELECT list, and the key is parsed as an int.
                        detalle.CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[21].ToString()), Clave = int.Parse(dr[118].ToString()), Nombre = dr[119].ToString() };
                        // Article key and name come from columns 116 and 117. The article id is
                        // parsed as long, unlike most other ids here.
                        detalle.ArticuloServicio = new ArticuloDTO() { Id = long.Parse(dr[22].ToString()), Clave = dr[116].ToString(), Nombre = dr[117].ToString() };
                        // Concept key and name come from columns 120 and 121. The key is parsed as
                        // an int, so a non-numeric key would throw.
                        detalle.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse(dr[23].ToString()), Clave = int.Parse(dr[120].ToString()), Nombre = dr[121].ToString() };
                        detalle.Orden = int.Parse(dr[24].ToString());
                        // Optional fields follow the same pattern: a SQL NULL leaves the property
                        // at its default instead of throwing in a parse.
                        if (dr[25] != null)
                            if (dr[25].ToString() != "")
                                detalle.ComprobanteSerie = dr[25].ToString();
                        if (dr[26] != null)
                            if (dr[26].ToString() != "")
                                detalle.ComprobanteFolio = int.Parse(dr[26].ToString());
                        if (dr[27] != null)
                            if (dr[27].ToString() != "")
                                detalle.PrecioVentaBase = Decimal.Parse(dr[27].ToString());
                        if (dr[28] != null)
                            if (dr[28].ToString() != "")
                                detalle.PrecioVentaReal = Decimal.Parse(dr[28].ToString());
                        if (dr[29] != null)
                            if (dr[29].ToString() != "")
                                detalle.TipoComprobanteAfecta = new TipoComprobanteVenta() { Id = int.Parse(dr[29].ToString()) };
                        if (dr[30] != null)
                            if (dr[30].ToString() != "")
                                detalle.TipoComprobanteAfectaCompra = new TipoComprobanteCompra() { Id = int.Parse(dr[30].ToString()) };
                        if (dr[31] != null)
                            if (dr[31].ToString() != "")
                                detalle.OrigenDestino = new OrigenDestino() { Id = int.Parse(dr[31].ToString()) };
                        if (dr[32] != null)
                            if (dr[32].ToString() != "")
                                detalle.ObservacionOrigenDestino = dr[32].ToString();
                        if (dr[33] != null)
                            if (dr[33].ToString() != "")
                                detalle.OrigenDestinoAlterno = new OrigenDestino() { Id = int.Parse(dr[33].ToString()) };
                        if (dr[34] != null)
                            if (dr[34].ToString() != "")
                                detalle.ObservacionOrigenDestinoAlterno = dr[34].ToString();
                        if (dr[35] != null)
                            if (dr[35].ToString() != "")
                                detalle.Referencia = dr[35].ToString();
                        if (dr[36] != null)
                            if (dr[36].ToString() != "")
                                detalle.ComprobanteAfectaSerie = dr[36].ToString();
                        if (dr[37] != null)
                            if (dr[37].ToString() != "")
                                detalle.ComprobanteAfectaFolio = long.Parse(dr[37].ToString());
                        if (dr[38] != null)
                            if (dr[38].ToString() != "")
                                detalle.MovimientoAutomatico = Convert.ToBoolean(dr[38].ToString());
                        // Quantities, costs, amounts, CargoAbono and CantidadDos are parsed
                        // unconditionally, so a NULL in any of columns 39 to 47 makes
                        // Decimal.Parse throw on the empty string.
                        detalle.CantidadCompra = Decimal.Parse(dr[39].ToString());
                        detalle.CantidadVenta = Decimal.Parse(dr[40].ToString());
                        detalle.FactorConversion = Decimal.Parse(dr[41].ToString());
                        detalle.CostoUnitarioCompra = Decimal.Parse(dr[42].ToString());
                        detalle.CostoUnitarioVenta = Decimal.Parse(dr[43].ToString());
                        detalle.ImporteCargo = Decimal.Parse(dr[44].ToString());
                        detalle.ImporteAbono = Decimal.Parse(dr[45].ToString());
                        // CargoAbono is kept as the raw column text.
                        detalle.CargoAbono = dr[46].ToString();
                        detalle.CantidadDos = Decimal.Parse(dr[47].ToString());
                        if (dr[48] != null)
                            if (dr[48].ToString() != "")
                                detalle.Usuario = new UsuarioDTO(){ Id = int.Parse(dr[48].ToString()) };
                        // The detail's own date and time, columns 49 and 50, are required and are
                        // also reused below as the customs entry date.
                        detalle.Fecha = Convert.ToDateTime(dr[49].ToString());
                        detalle.Hora = Convert.ToDateTime(dr[50].ToString());
                        // Only the id of the linked customs record is kept here. Its full data is
                        // loaded from the joined columns further down.
                        if (dr[51] != null)
                            if (dr[51].ToString() != "")
                                detalle.InformacionAduanera = new InformacionAduanera { Id = int.Parse(dr[51].ToString()) };
                        if (dr[52] != null)
                            if (dr[52].ToString() != "")
                                detalle.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario() { Id = int.Parse(dr[52].ToString()) };
                        if (dr[53] != null)
                            if (dr[53].ToString() != "")
                                detalle.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario() { Id = int.Parse(dr[53].ToString()) };
                        if (dr[54] != null)
                            if (dr[54].ToString() != "")
                                detalle.PostProduccionDetalle = new PostProduccionDetalle() { Id = int.Parse(dr[54].ToString()) };
                        if (dr[55] != null)
                            if (dr[55].ToString() != "")
                                detalle.Proveedor = new ProveedorDTO() { Id = int.Parse(dr[55].ToString()) };
                        // Column 56, the detail's lot id, is not read in this block; lot data
                        // comes from the joined lot columns instead.
                        if (dr[57] != null)
                            if (dr[57].ToString() != "")
                                detalle.FechaCancelado = Convert.ToDateTime(dr[57].ToString());
                        if (dr[58] != null)
                            if (dr[58].ToString() != "")
                                detalle.EsVentaKit = Convert.ToBoolean(dr[58].ToString());
                        if (dr[59] != null)
                            if (dr[59].ToString() != "")
                                detalle.IdArticuloKit = long.Parse(dr[59].ToString());
                        // These two columns are compared directly with DBNull.Value, which is
                        // equivalent to the null-and-empty test used elsewhere.
                        if (dr[60] != DBNull.Value)
                            detalle.CantidadEnKit = decimal.Parse(dr[60].ToString());
                        if (dr[61] != DBNull.Value)
                            detalle.ProporcionPrecioKit = decimal.Parse(dr[61].ToString());
                        // The detail currency and exchange rate are independent of the header's
                        // Moneda and TipodeCambio.
                        if (dr[62] != null)
                            if (dr[62].ToString() != "")
                                detalle.Moneda = new Moneda() { Id = int.Parse(dr[62].ToString()) };
                        if (dr[63] != null)
                            if (dr[63].ToString() != "")
                                detalle.TipodeCambio = decimal.Parse(dr[63].ToString());
                        if (dr[64] != null)
                            if (dr[64].ToString() != "")
                                detalle.CostoUnitarioCompraOtraMoneda = decimal.Parse(dr[64].ToString());
                        if (dr[65] != null)
                            if (dr[65].ToString() != "")
                                detalle.CostoUnitarioVentaOtraMoneda = decimal.Parse(dr[65].ToString());
                        if (dr[66] != null)
                            if (dr[66].ToString() != "")
                                detalle.ImporteCargoOtraMoneda = decimal.Parse(dr[66].ToString());
                        if (dr[67] != null)
                            if (dr[67].ToString() != "")
                                detalle.ImporteAbonoOtraMoneda = decimal.Parse(dr[67].ToString());
                    }
					
					/* LLENAR LOS ARRAYLIST() */
					if (dr[69] != null)
                            if (dr[69].ToString() != "") {
								// This runs for every row, including rows that repeat the current
								// detail, so each customs match of the line is collected. Because
								// of isnull in the query, a line without customs data reads 0
								// here.
								Int64 idInformacionAduanera=long.Parse(dr[69].ToString());
								// An id of 0 means the left join found nothing, so no entry is
								// added. For example, a line with two matching customs rows yields
								// two rows and two entries.
								if ( idInformacionAduanera > 0){
									var informacionAduanera =new InformacionAduanera();
									informacionAduanera.Id = idInformacionAduanera;
									informacionAduanera.Empresa = new EmpresaDTO { Id =int.Parse(dr[70].ToString()) };
									informacionAduanera.Sucursal = new SucursalDTO { Id = int.Parse(dr[71].ToString()) };
									informacionAduanera.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[72].ToString()) };
									informacionAduanera.ArticuloServicio = new ArticuloDTO { Id = long.Parse(dr[73].ToString()) };
									informacionAduanera.IdArticuloCosteo = new ArticuloCosteo { Id = long.Parse(dr[74].ToString()) };
									informacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = long.Parse(dr[75].ToString()) };
									// Optional numeric customs fields fall back to 0, and text
									// fields fall back to an empty string, when the column is
									// NULL.
									informacionAduanera.IdCompraDetalle = ( dr[76] != DBNull.Value)? long.Parse(dr[76].ToString()): 0;
									informacionAduanera.ComprobanteSerie = (dr[77] != DBNull.Value) ? dr[77].ToString() : "";
									informacionAduanera.ComprobanteFolio = (dr[78] != DBNull.Value) ? long.Parse(dr[78].ToString()) : 0;
									// The entry date is taken from the detail's date column 49,
									// not from column 79 (ifa.fechaEntrada).
									informacionAduanera.FechaEntrada = Convert.ToDateTime(dr[49].ToString());  //fechaMovimientoInventario
									// The pedimento date is parsed without a null check, so a
									// customs record must have it set.
									informacionAduanera.FechaPedimento = Convert.ToDateTime(dr[80].ToString()); //fecha del pedimento de compra
									informacionAduanera.NumeroPedimento = (dr[81] != DBNull.Value) ? dr[81].ToString() : ""; //pedimentoCompra
									informacionAduanera.Aduana = (dr[82] != DBNull.Value) ? dr[82].ToString() : ""; //aduanaCompra
									informacionAduanera.AgenciaAduanal = (dr[83] != DBNull.Value) ? dr[83].ToString() : ""; //agenciaAduanalCompra
									// Exit-side references become null rather than an object with
									// id 0 when the customs record has no exit yet.
									informacionAduanera.IdArticuloCosteoSalida = ( dr[84] != DBNull.Value) ? new ArticuloCosteo { Id = long.Parse(dr[84].ToString()) } : null;
									informacionAduanera.MovimientoInventarioDetalleSalida = ( dr[85] != DBNull.Value) ? new MovimientoInventarioDetalleDTO { Id = long.Parse(dr[85].ToString()) } : null;
									informacionAduanera.IdVentaDetalle = ( dr[86] != DBNull.Value)? long.Parse(dr[86].ToString()): 0; //IdventaDetalle
									informacionAduanera.ComprobanteSerieSalida = (dr[87] != DBNull.Value) ? dr[87].ToString() : ""; //comprobanteSerieVenta
									informacionAduanera.ComprobanteFolioSalida = (dr[88] != DBNull.Value) ? long.Parse(dr[88].ToString()) : 0; //comprobanteFolioVenta
									// A missing exit date becomes DateTime's default value (year
									// 1) instead of null.
									informacionAduanera.FechaSalida = (  String.IsNullOrEmpty(dr[89].ToString()) ) ? new DateTime() : Convert.ToDateTime(dr[89].ToString()) ;
									informacionAduanera.CantidadEntrada = (dr[90] != DBNull.Value) ? decimal.Parse(dr[90].ToString()) : 0; //cantidadEntrada
									informacionAduanera.CantidadSalida = (dr[91] != DBNull.Value) ? decimal.Parse(dr[91].ToString()) : 0; //cantidadSalida
									informacionAduanera.Existencia = (dr[92] != DBNull.Value) ? decimal.Parse (dr[92].ToString()) : 0; //exitencia
									// Entries accumulate in the shared list until the current
									// detail is closed.
									ListaInformacionAduanera.Add(informacionAduanera); 
								}
							}
                    // Lots follow the same isnull(lot.id,0) convention as the customs block: a
                    // value of 0 or NULL adds nothing.
                    if (dr[93] != null)
                            if (dr[93].ToString() != "") {
								// Unlike the customs id, the lot id is parsed as int.
								int idLoteInventario=int.Parse(dr[93].ToString());
								if ( idLoteInventario > 0 ){
									var loteInventario = new LotesdeInventario();
									loteInventario.Id = idLoteInventario;
									loteInventario.Empresa = new EmpresaDTO { Id = int.Parse(dr[94].ToString()) };
									loteInventario.Sucursal = new SucursalDTO { Id = int.Parse(dr[95].ToString()) };
									loteInventario.CuentaInventario = new CuentaInventarioDTO { Id = int.Parse(dr[96].ToString()) };
									loteInventario.Articulo = new ArticuloDTO { Id = long.Parse(dr[97].ToString()) };
									// Column 98 (lot number) and 103 (expiry code) are skipped.
									// Columns 112, 114 and 115 are likewise not read, and 111 is
									// copied as-is.
									loteInventario.Identificador = dr[99].ToString();
									loteInventario.FechaRegistro = Convert.ToDateTime(dr[100].ToString());
									loteInventario.FechaUltimoMovimiento = Convert.ToDateTime(dr[101].ToString());
									// A missing expiry date becomes DateTime's default value
									// rather than throwing.
									loteInventario.FechaCaducidad = (  String.IsNullOrEmpty(dr[102].ToString()) ) ? new DateTime() : Convert.ToDateTime(dr[102].ToString()) ;
									loteInventario.ConceptoES = new ConceptoEntradaSalida { Id = int.Parse(dr[104].ToString()) };
									loteInventario.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida { Id = int.Parse(dr[105].ToString()) };
									loteInventario.CantidadOriginal = decimal.Parse(dr[106].ToString());
									loteInventario.CantidadEnSalidas = decimal.Parse(dr[107].ToString());
									loteInventario.CantidadEnEntradas = decimal.Parse(dr[108].ToString());
									loteInventario.Saldo = decimal.Parse(dr[109].ToString());
									loteInventario.CantidadUltimoMovimiento = decimal.Parse(dr[110].ToString());
									loteInventario.Descripcion = dr[111].ToString();
									loteInventario.Estatus =new TiposdeEstatusdeLotes { Id = int.Parse(dr[113].ToString()) };
									// Each lot row of the current detail adds one entry.
									ListaLotesdeInventario.Add(loteInventario); 
								}
							}													
					
                }
				
				//guarda inventario aduanero en los detalles del movimiento.
                if (detId != 0) {
                    
						//guardar lotes en el movimiento de inventario
						if ( ListaLotesdeInventario.Count > 0 )	
							detalle.ListaLotesdeInventario = ListaLotesdeInventario;
						// After the loop the last open detail is never closed by a following row,
						// so it is attached here with any collected lists and appended, provided
						// at least one detail was started.
						if ( ListaInformacionAduanera.Count > 0 )	
							detalle.ListaInformacionAduanera = ListaInformacionAduanera;
                        
                    movimiento.MovimientosDetalle.Add(detalle);
                }
            }
            // Returns the last movement built, or the empty instance created above when no row
            // matched the key and filters.
            return movimiento;
        }
        #endregion
    }
}
