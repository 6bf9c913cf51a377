/*
 * Runs SQL Server queries and updates for sales opportunities, receivables and payables history,
 * global configuration, prompt-payment discounts, credit notes, sales charts and order
 * cancellation. Some methods run on the caller's SqlTransaction and leave commit or rollback to
 * the caller. Others open their own SqlConnection from a connection string, and a few hand the SQL
 * to _DAO or to the class's ObtenerDataTable. Most SQL text is built by inserting values into
 * strings, and only a few values go in as SqlParameters. Results come back as DataTables read by
 * column position, Hashtables, scalars or bools.
 */
using System.Data;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Collections;
using System;
using VelleLio.Base.View;


namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {
        /// <summary>
        /// Returns every stored version of one opportunity, each with the name of its sales stage.
        /// The inner join drops any version whose idEtapa has no matching stage. Both op.nombre and
        /// etapa.nombre come back as "nombre", so callers should read the columns by position.
        /// </summary>
        public DataTable ObtenerHistoricoMovimientosOportunidades(int idOportunidad, SqlTransaction sqlTrans)
        {
            // idOportunidad is an int, so it is formatted straight into the text without quotes.
            // NOLOCK lets the read see rows that other transactions have not yet committed.
            string consulta = string.Format("select op.numeroVersion,op.nombre,op.probabilidad,op.monto,etapa.nombre,op.proximoPaso,op.fechaEstimadaCierre,op.cambio,op.cumpleRequisitos, op.ComentariosPaseEtapa from tblOportunidadesHistoricos op with(nolock) inner join tblEtapasVentas etapa with(nolock) on etapa.id = op.idEtapa where op.idOportunidadPadre= {0}", idOportunidad);
            return _DAO.ObtenerDataTable(sqlTrans, consulta);
        }

        /// <summary>
        /// Tells whether the charge ('C') movement for one company, series and folio carries a
        /// cancellation date. It returns true only when the batch yields the text "1".
        /// </summary>
        public bool ComprobanteAfectadoEstaCancelado(int idEmpresa, string serie, long folio, SqlTransaction sqlTrans)
        {
            // A null series becomes an empty string, and each single quote is doubled so the value
            // stays inside its SQL literal: A'B becomes 'A''B'. The IF EXISTS batch returns
            // exactly one row holding 1 or 0, whichever branch runs.
            string consulta = "if exists (select * from tblmovimientoscxcdetalle with(rowlock) where cargoAbono = 'C' and fechaCancelacion is not null and idEmpresa = '" + idEmpresa + "' and docuserie = '" + (serie ?? string.Empty).Replace("'", "''") + "' and docuNumero = " + folio + ") BEGIN " +
            " select 1 " +
            "END " +
            "ELSE " +
            "BEGIN " +
            " select 0 " +
            "END";

            DataTable dtr = _DAO.ObtenerDataTable(sqlTrans, consulta);
            // A null table or a table with no rows is treated as not cancelled.
            if (dtr != null && dtr.Rows.Count > 0)
            {
                if (dtr.Rows[0][0].ToString() == "1") { return true; }
                else { return false; }
            }
            return false;
        }

        /// <summary>
        /// Writes the delivery type, delivery channel and delivery date of one issued sales
        /// document through its own connection string. The placeholders are filled in a different
        /// order from the parameter list: {0} is idConductoEntrega and {1} is idTipoEntrega.
        /// </summary>
        public void ActualizarDatosEntregaFactura(int idTipoEntrega, int idConductoEntrega, string fechaEntrega, long idComprobante, string cadenaconexion)
        {
            // fechaEntrega goes in as quoted text, so it must be a string SQL Server can convert
            // to the column's type. A null value becomes ''.
            string consulta = string.Format(@"update tblDocumentosVentasEmitidos with(rowlock) set idConductoEntrega = {0}, idTipoEntregaCliente = {1}, fechaEntrega = '{2}' where id = {3}",
                idConductoEntrega,
                idTipoEntrega,
                (fechaEntrega ?? string.Empty).Replace("'", "''"),
                idComprobante);

            _DAO.ExecuteNonQuery(cadenaconexion, consulta);
        }

        /// <summary>
        /// Reads one global configuration value by field name on the caller's transaction. It
        /// returns whatever ExecuteScalar gives: null when no row matches, or DBNull.Value when the
        /// stored valor is NULL.
        /// </summary>
        public object ObtenerDiversos(int idEmp, int idSuc, string nombre,SqlTransaction sqlTrans) 
        {
            SqlCommand cmd = sqlTrans.Connection.CreateCommand();
            // The connection already holds the caller's transaction, and ADO.NET refuses to run a
            // command on that connection unless the command is enlisted in it.
            cmd.Transaction = sqlTrans;
            // The company and branch filter applies only when both ids are positive. Otherwise any
            // company's or branch's row with that field can match. With TOP 1 and no ORDER BY, the
            // query does not define which one comes back.
            if (idEmp > 0 && idSuc > 0)
            {
                cmd.CommandText = string.Format("select top 1 valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {0} and idSucursal = {1} and campo = @campo", idEmp, idSuc);
            }
            else {
                cmd.CommandText = "select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = @campo";
            }
            // The field name is passed as a parameter, and a null name is sent as an empty string.
            cmd.Parameters.AddWithValue("@campo", nombre ?? string.Empty);

            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Loads every configuration field of one company and branch into a Hashtable of field name
        /// to value. It reads through ObtenerDataTable using sm.cadenaConexion rather than a
        /// caller's transaction.
        /// </summary>
        public Hashtable ObtenerDiversos(int idEmp,int idSuc)
        {
            Hashtable ht = new Hashtable();
            DataTable dt = ObtenerDataTable(sm.cadenaConexion, string.Format("select campo,valor from tblconfiguracionglobal with(nolock) where idempresa = {0} and idsucursal = {1}",idEmp,idSuc));
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // If a field name appears more than once, only its first row is kept. Skipping
                    // the repeats stops Hashtable.Add from throwing on a duplicate key.
                    if (!ht.ContainsKey(row["campo"].ToString()))
                    {
                        // A NULL valor is stored as null. The Hashtable indexer also returns null
                        // for a missing key, so callers cannot tell a NULL setting from an absent
                        // one.
                        ht.Add(row["campo"].ToString(), row["valor"] == DBNull.Value ? null : row["valor"].ToString());
                    }
                }
            }

            return ht; 
        }

        /// <summary>
        /// Same as the overload above, but it covers every branch of the company. When several
        /// branches share a field name, the first row returned wins, and the query has no ORDER BY
        /// to decide which row that is.
        /// </summary>
        public Hashtable ObtenerDiversos(int idEmp)
        {
            Hashtable ht = new Hashtable();
            DataTable dt = ObtenerDataTable(sm.cadenaConexion, string.Format("select campo,valor from tblconfiguracionglobal with(nolock) where idempresa = {0} ", idEmp));
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (!ht.ContainsKey(row["campo"].ToString()))
                    {
                        ht.Add(row["campo"].ToString(), row["valor"] == DBNull.Value ? null : row["valor"].ToString());
                    }
                }
            }

            return ht; 
        }

        /// <summary>
        /// Reports whether every company row is flagged as a demonstration. It subtracts the total
        /// company count from the demo count. For example, 3 demo out of 3 gives 0, which means
        /// true, while 2 out of 3 gives -1, which means false. An empty company table gives 0 - 0,
        /// which also returns true.
        /// </summary>
        public bool EsBaseDatosDemo(string conn)
        {
            int valor = 0;

            using (SqlConnection con = new SqlConnection(conn))
            {
                con.Open();
                SqlTransaction trans = con.BeginTransaction();
                SqlCommand cmd = con.CreateCommand();
                cmd.Connection = con;
                cmd.CommandType = System.Data.CommandType.Text;
                // CommandTimeout is in seconds, so this allows 900000 seconds before the command
                // times out.
                cmd.CommandTimeout = 900000;
                cmd.CommandText =  "select (select count(id) from tblempresas with(nolock) where esDemostracion = 1) - (select count(id) from tblempresas with(nolock) )";
                // The command must be enlisted in the pending transaction, or ExecuteScalar
                // throws. COUNT returns int, so the (int) unboxing matches the scalar's type.
                cmd.Transaction = trans;
                valor = (int)cmd.ExecuteScalar();
            }

            if (valor == 0) { return true; }
            else {  return false; }


        }


        /// <summary>
        /// Returns an article's base price in effect on a date. It takes the newest history row
        /// whose start date falls on or before that day.
        /// </summary>
        public decimal ObtenerPrecioBaseArticulo(long idArticulo, DateTime fecha,SqlTransaction sqlTrans) 
        {
            try
            {
                SqlCommand cmd = sqlTrans.Connection.CreateCommand();
                cmd.Transaction= sqlTrans;
                // Style 112 turns desde into yyyymmdd text. That text sorts in the same order as
                // the dates, so the string comparison with fecha.ToString("yyyyMMdd") compares
                // whole days and ignores the time of day.
                cmd.CommandText = string.Format("select top 1 precioBase from tblArticulosHistoricosPreciosVentas with(nolock) where idArticulo = {0} and convert(varchar, desde, 112) <= '{1}'  order by desde DESC",idArticulo,fecha.ToString("yyyyMMdd"));
                
                object val =cmd.ExecuteScalar();

                // When no row matches, ExecuteScalar returns null rather than DBNull.Value.
                // Unboxing null then throws, and the catch below returns 0. The (decimal) cast
                // also requires the column to arrive as a .NET decimal.
                return val== DBNull.Value? 0:(decimal)val;
            }
            catch (Exception)
            {

                // Any failure, including having no price history, gives 0, so callers cannot tell
                // a zero price from a missing or failed lookup.
                return new decimal(0);
            }
           

        }

        /// <summary>
        /// Reads a user's show-daily-tip flag on a short transaction of its own, and commits that
        /// transaction before the connection is disposed.
        /// </summary>
        public bool MostrarConsejoUsuario(string conn,int idUsuario)
        {
            bool valor = false;

            using (SqlConnection con = new SqlConnection(conn))
            {
                con.Open();
                SqlTransaction trans = con.BeginTransaction();
                SqlCommand cmd = con.CreateCommand();
                cmd.Connection = con;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandTimeout = 900000;
                cmd.CommandText = string.Format("select mostrarConsejoDiario from tblUsuarios with(nolock) where id = {0}",idUsuario);
                cmd.Transaction = trans;
                object resultado = cmd.ExecuteScalar();
                // A NULL flag counts as false. Otherwise the bit column arrives as a bool and is
                // unboxed directly.
                valor = resultado != DBNull.Value && (bool)resultado;
                cmd.Transaction.Commit();
            }
            return valor;


        }

        /// <summary>
        /// Builds the receivables movement history for a report. `where` is appended verbatim after
        /// the last join. It must be empty or start with WHERE, and it may refer to the aliases
        /// det, mov, cli, grupo, grupoTipo, venta, vendedor, pago, concepto, cxc, empresa and
        /// sucursal. Several joins are there only so such filters can use them.
        /// </summary>
        public DataTable ObtenerHistoricoComprobantes(string where,string conn) 
        {
            string sql = @"select 
                        det.docuSerie,
                        det.docuNumero,
                        cli.clave,
                        cli.nombre,
                        det.cargoAbono,
                        isnull(venta.fechaemision, mov.fecha),
                        det.fechaCancelacion,
                        det.fechaVencimiento,
                        concepto.nombre + ( CASE  det.docuAfectaNumero WHEN 0 THEN '' ELSE ' [' + det.DocuAfectaSerie + cast(det.docuAfectaNumero as varchar) + ']' END ),
                        det.importeCargo,
                        det.importeAbono,
                        isnull((select sum(d.totalAntesCancelar) from tblDocumentosVentasEmitidosDetalle as d WITH(nolock) where d.idDocumentoVentaEmitido=venta.id),0),
                        mov.Fecha,
                        isnull(det.docuAfectaSerie,''),
                        isnull(det.docuAfectaNumero,0),
                        (select top 1 ddd.fechaVencimiento from tblMovimientosCXCDetalle ddd WITH(nolock) where ddd.cargoAbono = 'C' and ddd.docuNumero = det.docuNumero and ddd.docuSerie = det.docuSerie and ddd.idCliente = det.idCliente),
                        det.id,
                        concepto.clave,
                        concepto.nombre
                        from tblMovimientosCXCDetalle det WITH(nolock)
                        inner join tblMovimientosCXC mov WITH(nolock) on mov.id = det.idMovimientoCXC
                        inner join tblclientes cli WITH(nolock) on cli.id = det.idCliente
                        left join tblGrupos grupo WITH(nolock) on grupo.id = cli.idGrupo
						            left join tblGruposTipo grupoTipo WITH(nolock) on grupoTipo.id = grupo.idGrupoTipo
                        left join tblDocumentosVentasEmitidos venta WITH(nolock) on venta.id = det.idVenta
                        left join tblusuarios vendedor WITH(nolock) on vendedor.id = venta.idVendedor
                        left join tblDocumentosVentasEmitidosPagos pago WITH(nolock) on pago.idDocumentoVentaEmitido = venta.id
                        inner join tblConceptosCargosAbonosCuentasPorCobrar concepto WITH(nolock) on concepto.id = det.idConceptoCargoAbonoCXC
                        inner join tblCuentasDeCuentasPorCobrar as cxc WITH(nolock) on cxc.id  = det.idcxc
                        inner join tblEmpresas empresa WITH(nolock) on empresa.id = mov.idEmpresa
                        inner join tblSucursales sucursal WITH(nolock) on sucursal.id = mov.idSucursal "+where+" order by cli.clave, case det.docuAfectaNumero when 0 THEN det.docuNumero ELSE det.docuAfectaNumero END, det.id asc";

            DataTable dt = new DataTable("tabla");
            SqlConnection cn = new SqlConnection(conn);

            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.CommandTimeout = 900000;
            cn.Open();

            // DataTable.Load reads the whole result set before the command and connection are
            // released. Nothing here uses a transaction.
            dt.Load(cmd.ExecuteReader());
            cmd.Dispose();
            cn.Close();

            return dt;
        }

        /// <summary>
        /// Payables counterpart of ObtenerHistoricoComprobantes, with suppliers in place of clients
        /// and the same verbatim `where` rule. It has no sale-total column, so every column after
        /// importeAbono sits one position earlier than in the receivables version. It also adds
        /// facturaProveedor at the end.
        /// </summary>
        public DataTable ObtenerHistoricoComprobantesCXP(string where,string conn)
        {
            string sql = @"select 
                        det.docuSerie,
                        det.docuNumero,
                        prov.clave,
                        prov.nombre,
                        det.cargoAbono,
                        isnull(compra.fechaemision, mov.fecha),
                        det.fechaCancelacion,
                        det.fechaVencimiento,
                        concepto.nombre + ( CASE  det.docuAfectaNumero WHEN 0 THEN '' ELSE ' [' + det.DocuAfectaSerie + cast(det.docuAfectaNumero as varchar) + ']' END ),
                        det.importeCargo,
                        det.importeAbono,
                        mov.Fecha,
                        isnull(det.docuAfectaSerie,''),
                        isnull(det.docuAfectaNumero,0),
                        (select top 1 ddd.fechaVencimiento from tblMovimientosCXPDetalle  ddd with(nolock) where ddd.cargoAbono = 'A' and ddd.docuNumero = det.docuNumero and ddd.docuSerie = det.docuSerie and ddd.idProveedor = det.idProveedor),
                        det.id,
                        det.facturaProveedor
                        from tblMovimientosCXPDetalle det with(nolock)
                        inner join tblMovimientosCXP mov with(nolock) on mov.id = det.idMovimientoCXP
                        inner join tblProveedores prov with(nolock) on prov.id = det.idProveedor
                        left join tblGrupos grupo with(nolock) on grupo.id = prov.idGrupo
						            left join tblGruposTipo grupoTipo with(nolock) on grupoTipo.id = grupo.idGrupoTipo
                        left join tblDocumentosComprasEmitidos compra with(nolock) on compra.id = det.idCompra
                        left join tblusuarios vendedor with(nolock) on vendedor.id = compra.idVendedor
                        inner join tblCuentasDeCuentasPorPagar as cxp with(nolock) on cxp.id  = det.idcxp
                        left join tblDocumentosComprasEmitidosPagos pago with(nolock) on pago.idDocumentoCompraEmitido = compra.id
                        inner join tblConceptosCargosAbonosCuentasPorPagar concepto with(nolock) on concepto.id = det.idConceptoCargoAbonoCXP
                        inner join tblEmpresas empresa with(nolock) on empresa.id = mov.idEmpresa
                        inner join tblSucursales sucursal with(nolock) on sucursal.id = mov.idSucursal "+where + " order by prov.clave, case det.docuAfectaNumero when 0 THEN det.docuNumero ELSE det.docuAfectaNumero END, mov.fecha,det.cargoAbono ";

            DataTable dt = new DataTable("tabla");
            SqlConnection cn = new SqlConnection(conn);

            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.CommandTimeout = 900000;
            cn.Open();

            dt.Load(cmd.ExecuteReader());
            cmd.Dispose();
            cn.Close();

            return dt;
        }

        /// <summary>
        /// Lists open, uncancelled charges of prompt-payment clients that have been partly paid and
        /// that have no discount generated or deleted yet. Each row carries the amount paid, the
        /// remainder, the remainder as a percentage and the gap in days between the last payment
        /// and the due date. tipo 1 selects charges not yet authorized, and any other value selects
        /// authorized ones.
        /// </summary>
        public DataTable ObtenerBonificacionesProntoPagoNoAutorizadas(decimal porcentajeSaldoConsiderar, decimal margenInferiorSuperior, int idEmpresa, int idSucursal,string conn,int tipo)
        {
            string sql = @"declare @porcentaje as DECIMAL(8,4);
                      declare @porcentajeMargen as DECIMAL(8,4);
                      declare @fechaFin as varchar(10);
                      set @porcentaje = @porcentajeSaldoConsiderar;
                      set @porcentajeMargen = @margenInferiorSuperior;
                      declare @inicio as DECIMAL(8,4);
                      declare @fin as DECIMAL(8,4);
                      set @inicio = @porcentaje - @porcentajeMargen;
                      set @fin = @porcentaje + @porcentajeMargen;
                      select
	                      isnull(cd.docuSerie,''), 
	                      cd.docuNumero, 
	                      cli.clave,
	                      cli.nombre,	
	                      cd.importeCargo,
	                      isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero),0) as Abonado,
	                      cd.importeCargo-isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero),0) as BonificarImporte,
	                      ROUND(isnull(((cd.importeCargo-isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero),0)) * 100) / cd.importeCargo,0),2) as BonificarPorcentaje,
	                      cxc1.fecha as fechaEmision,
	                      cd.fechaVencimiento as vencimiento,
	                      (select top 1 mcxc.fecha from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero order by mcxc.fecha desc) as fechaUltimoPago,
	                      DATEDIFF(day, (select top 1 mcxc.fecha from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero order by mcxc.fecha desc),cd.fechaVencimiento),
                        isnull(doc.uuid,'')
	                      from tblMovimientosCXCDetalle cd with(nolock) inner join tblClientes cli with(nolock)
	                      on cli.id = cd.idCliente 
	                      inner join tblMovimientosCXC cxc1  with(nolock) 
	                      on cxc1.id = cd.idMovimientoCXC
                        left join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = cd.idVenta
	                      where cli.aplicaParaProntoPago = 1 
		                        and cd.cargoAbono = 'C' 
		                        and cd.fechaCancelacion is null
		                        and isnull(cd.bonificacionProntoPagoGenerada,0) = 0
		                        and isnull(cd.bonificacionProntoPagoAutorizada,0) = @Autorizada
                            and isnull(cd.bonificacionProntoPagoEliminada,0) = 0
		                        and cd.importeCargo-isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero),0) > 0
		                        and isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero),0) > 0
		                        and ROUND(isnull(((cd.importeCargo-isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null and mcdet.cargoAbono = 'A' and mcdet.docuAfectaSerie = cd.docuSerie and  mcdet.docuAfectaNumero = cd.docuNumero),0)) * 100) / cd.importeCargo,0),2) <= @fin 
                            and cxc1.idEmpresa = @idEmpresa and cxc1.idSucursal = @idSucursal order by cli.nombre, cxc1.fecha asc";

            
            // The @ names are replaced as text before the batch runs; they are not bound as
            // SqlParameters. Percentages are written with two decimals, so 5 becomes "5.00" and
            // values with more decimals are rounded. @porcentajeSaldoConsiderar is replaced before
            // any shorter name could match part of it.
            sql = sql.Replace("@porcentajeSaldoConsiderar", porcentajeSaldoConsiderar.ToString("0.00")).Replace("@margenInferiorSuperior", margenInferiorSuperior.ToString("0.00")).Replace("@idEmpresa", idEmpresa.ToString()).Replace("@idSucursal", idSucursal.ToString()).Replace("@Autorizada", tipo == 1 ? "0" : "1");

            DataTable dt = new DataTable("tabla");
            SqlConnection cn = new SqlConnection(conn);

            SqlCommand cmd = new SqlCommand(sql, cn);

            cmd.CommandTimeout = 900000;
            cn.Open();

            dt.Load(cmd.ExecuteReader());
            cmd.Dispose();
            cn.Close();

            return dt;
        }

        /// <summary>
        /// Passes straight to _DAO, on the caller's transaction.
        /// </summary>
        public void ActualizarDiferenciaDetalleMovimientoCXCAbono(long idMovimientoDetalle, decimal diferencia, SqlTransaction trans) 
        {
             _DAO.ActualizarDiferenciaDetalleMovimientoCXCAbono(idMovimientoDetalle, diferencia,trans);
        }

        /// <summary>
        /// Lists sales documents whose document type key is 30 or 31, whose credit note is not yet
        /// authorized, and which have some payment and a positive balance. The list is limited to
        /// one company and branch and to an issue-date range, and to one client when idCliente is
        /// positive.
        /// </summary>
        public DataTable ObtenerNotasCreditoAutomaticas(int idEmpresa,int idSucursal,DateTime fechaInicio,DateTime fechaFin,int idCliente, string conn)
        {
            string sql = @"select 
                       distinct ven.id, 
                       ven.Serie, 
                       ven.Folio, 
                       ven.FechaEmision, 
                       cliente.Clave,
                       cliente.nombre,
                       isnull((select sum(isnull(mcdet.importeCargo,0)) from tblMovimientosCXC mcxc inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) as cargo,
                       isnull((select sum(isnull(mcdet.importeCargo,0)) - sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) as saldo
                       from tblDocumentosVentasEmitidosDetalle det with(nolock) inner join tblDocumentosVentasEmitidos ven with(nolock) 
                       on ven.id = det.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tdv with(nolock) 
	                     on tdv.id = ven.idDocumentoVenta inner join tblTiposDocumentos td with(nolock) 
	                     on td.id = tdv.idComprobanteTipo inner join tblClientes cliente with(nolock) 
	                     on cliente.id = ven.idCliente inner join tblarticulos articulo with(nolock) 
	                     on articulo.id = det.idArticulo
	                     where --det.porcentajeDescuentoPrometio > 0 and det.porcentajeDescuentoPrometio > det.descuentoUnidadMedida1 
	                     ven.notaCreditoAutorizada = 0 
	                     and (td.clave = 30 or td.clave = 31)
	                     and  isnull((select sum(isnull(mcdet.importeCargo,0)) - sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) > 0 
	                     and  isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) > 0
	                     and ven.idEmpresa = " + idEmpresa + @" and ven.idSucursal = " + idSucursal + @"  and CONVERT(varchar,ven.fechaEmision,112) between '"+fechaInicio.ToString("yyyyMMdd")+"' and '"+fechaFin.ToString("yyyyMMdd")+"' " + (idCliente > 0 ? " and ven.idCliente = " + idCliente : " ") + @" order by ven.id asc ";

            DataTable dt = new DataTable("tabla");
            SqlConnection cn = new SqlConnection(conn);
            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.CommandTimeout = 900000;
            cn.Open();

            dt.Load(cmd.ExecuteReader());
            cmd.Dispose();
            cn.Close();

            return dt;
        }

        /// <summary>
        /// Sums sales totals for a chart, grouped by the dimension chosen in agrupado. fechaInicio
        /// and fechaFin are compared with yyyymmdd text, so they should be passed in that form.
        /// `where` is inserted after the date filter and so must start with AND.
        /// </summary>
        public DataTable ObtenerDatosGraficaVentas(string cadenaConexion, string where, int agrupado, int tipo, string fechaInicio, string fechaFin) 
        {
            string agrupador = "";
            string columna = "";
            string s;
            switch (agrupado)
            {
                // 1 groups by article category, 2 by first-level line, and 3 by vendor, with a
                // missing vendor shown as 'Sin Vendedor'. Any other value leaves columna empty,
                // the SQL fails to parse, and the catch returns null.
                case 1:
                    columna = "cat.nombre";
                    agrupador = "cat.nombre";
                    break;
                case 2:
                    columna = "niv.nombre";
                    agrupador = "niv.nombre";
                    break;
                case 3:
                    columna = "isnull(ven.nombre,'Sin Vendedor')";
                    agrupador = "ven.nombre";
                    break;
            }

            DataTable dt ;
            SqlConnection cn;
            SqlCommand cmd;

            try
            {
                // The rows are also grouped by currency type, so one category can come back twice,
                // once per currency type, and callers must add the rows together. Type 2 amounts
                // are converted with the document's exchange rate, and currency types other than 1
                // or 2 give NULL. tipo 1 filters on comprobante type 7, and anything else on 11.
                s = string.Format(@"
                                          select
                                                {0},
                                                    case WHEN moneda.tipoMoneda = 2 THEN sum(ROUND(det.total,2) * doc.tipoCambio) WHEN moneda.tipoMoneda = 1 THEN sum(ROUND(det.total,2)) END
                                                    from tbldocumentosventasemitidos doc with(nolock) 
                                                    inner join tblDocumentosVentasEmitidosDetalle det with(nolock) 
                                                    on det.idDocumentoVentaEmitido = doc.id
                                                    inner join tblArticulos art with(nolock) 
                                                    on art.id = Det.idArticulo
                                                    left join tblNiveles nivel with(nolock)
                                                    on nivel.id = art.idLinea
                                                    inner join tblCategoriasArticulos cat with(nolock) 
                                                    on cat.id = art.idCategoria
                                                    left join tblUsuarios ven with(nolock) 
                                                    on ven.id = doc.idVendedor
                                                    inner join tblNiveles niv with(nolock) on niv.id = art.idLineaPrimerNivel
                                                    inner join tblMonedas moneda with(nolock) on moneda.id = doc.idMoneda
                                                    inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                                    inner join tblSucursales suc with(nolock) on suc.id = doc.idsucursal
                                                    inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                                    inner join tbltiposcomprobantesventas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                                where isnull(art.esAnticipo,0) = 0 and tcv.idComprobanteTipo = {3} and convert(varchar, doc.horaemision,112) between @fechaInicio and @fechaFin {2} group by {1}, moneda.tipoMoneda",
                    columna,
                    agrupador,
                    where,
                    tipo == 1 ? "7" : "11");

                dt = new DataTable("tabla");
                cn = new SqlConnection(cadenaConexion);
                cmd = new SqlCommand(s, cn);
                cmd.Parameters.AddWithValue("@fechaInicio", fechaInicio ?? string.Empty);
                cmd.Parameters.AddWithValue("@fechaFin", fechaFin ?? string.Empty);

                cmd.CommandTimeout = 900000;
                cn.Open();

                dt.Load(cmd.ExecuteReader());
                cmd.Dispose();
                cn.Close();
                
            }
            catch (Exception)
            {
                // Any failure returns null instead of a table, so callers must check for null
                // before use.
                dt = null;
            }
            
            return dt;
        }

        /// <summary>
        /// Cancels a sales order in place on the caller's transaction. It keeps the header, detail,
        /// tax and payment rows but sets their quantities and amounts to zero. The header also gets
        /// state 0 and the cancellation date, user and remarks. Committing or rolling back is left
        /// to the caller.
        /// </summary>
        public void CancelarPedidoSql(SqlTransaction trans, DateTime fechaCancelacion, int idUsuarioCancela, string observacionCancelacion, long idDocumento)
        {
            string sql = @"update doc
                                               set doc.SubtotalAntesDesglose = 0,
	                                                 doc.TotalIvaAntesDesglose = 0,
                                                   doc.estado = 0,
                                                   doc.totalcomprobante = 0,
	                                                 doc.fechaCancelacion = '"+fechaCancelacion.ToString("yyyyMMdd")+@"',
	                                                 doc.horaCancelacion = '"+fechaCancelacion.ToString("yyyyMMdd")+@"',
                                                   doc.idUsuarioCancela = "+ idUsuarioCancela + @",
                                                   doc.observacionesCancelacion = @observaciones
                                               from tblDocumentosVentasEmitidos doc 
                                               where doc.id = "+idDocumento+@"

                                               update det
                                               set det.cantidad1 = 0,
	                                               det.cantidad2 = 0,
	                                               det.descuentoGlobalProrrateado = 0,
	                                               det.descuentoUnidadMedidaTotal = 0,
	                                               det.subtotal = 0,
	                                               det.precioBaseantesIva = 0,
	                                               det.subTotalAntesIva = 0,
	                                               det.total = 0	 
                                               from tblDocumentosVentasEmitidosDetalle det
                                               where det.idDocumentoVentaEmitido = "+idDocumento+@"
 
                                               update imp 
                                               set imp.importe = 0
                                               from tblDocumentosVentasEmitidosDetalleImpuestos imp
                                               inner join tblDocumentosVentasEmitidosDetalle det
                                               on det.id = imp.idDocumentoVentaEmitidoDetalle
                                               inner join tblDocumentosVentasEmitidos doc
                                               on doc.id = det.idDocumentoVentaEmitido
                                               where doc.id = "+idDocumento+@"

                                               update pago
                                               set importe = 0
                                               from tblDocumentosVentasEmitidosPagos pago
                                               inner join tblDocumentosVentasEmitidos doc
                                               on doc.id = pago.idDocumentoVentaEmitido
                                               where doc.id = "+idDocumento;

            SqlCommand cmd =trans.Connection.CreateCommand();
            cmd.Transaction = trans;
            cmd.CommandText = sql;
            // The free-text remarks are the only value passed as a parameter, and null is sent as
            // an empty string.
            cmd.Parameters.AddWithValue("@observaciones", observacionCancelacion ?? string.Empty);
            cmd.ExecuteNonQuery();
        }
    }
}
