/*
 * Builds treasury data for this partial service class: it sums detail amounts per company and
 * currency, lists cash customer payments not yet used, turns a chosen set of them into a cash
 * treasury movement plus a line in the day's treasury poliza, and finds, deletes or unreconciles
 * treasury records. The methods that touch the database resolve their collaborators from the
 * Spring context at call time and run raw SQL through IServiciosBaseDatos inside the transaction
 * returned by NHibernateHelper, so their writes share the fate of that transaction. Id lists
 * supplied by callers pass through FiltrarListaEnteros, and date text has its single quotes
 * doubled before it is placed in SQL. ObtenerMovimientosEfectivo and
 * GenerarMovimientoTesoreriaEfectivo work as a pair: the first lists rows whose usadoEfectivo flag
 * is unset, and the second sets that flag on the chosen ids so they are not listed again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using System.Data;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Class ServiciosMovimientoTesoreria service implementation.
    /// </summary>
    /// <seealso cref="SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTesoreria" />
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        /// <summary>
        /// Returns, for each company, a list of per-currency balances of treasury detail amounts,
        /// filtered by company and branch claves and an upper date. It works in two passes: first
        /// each matching row is loaded into dt while the distinct currency and company keys are
        /// collected, then every company is crossed with every currency and only nonzero balances
        /// are kept.
        /// </summary>
        public ListaBancosEmpresa ObtenerBancosPorEmpresa(decimal tipoCambio, string _empresas, string _sucursales, string _fechaAl)
        {
            ListaBancosEmpresa dt = new ListaBancosEmpresa();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<int> mon = new List<int>();
            IList<int> tipoMone = new List<int>();
            IList<string> _nombreMonedas = new List<string>();
            List<int> emp = new List<int>();
            IList<string> _nombreEmpresas = new List<string>();

            // Conditions are joined with " and " and get a "where" prefix only if at least one
            // exists, so with all three arguments empty every detail row is read. Example:
            // _empresas "1,3" and _sucursales "2" give "where e.clave in (1,3) and s.clave in
            // (2)".
            String filtro = ""; 
            if (!String.IsNullOrEmpty(_empresas))
            {
                filtro = "e.clave in (" + FiltrarListaEnteros(_empresas) + ")";
            }
            if (!String.IsNullOrEmpty(_sucursales))
            {
                if (filtro != "") { filtro += " and "; }
                filtro += "s.clave in (" + FiltrarListaEnteros(_sucursales) + ")";
            }
            if (!String.IsNullOrEmpty(_fechaAl))
            {
                if (filtro != "") { filtro += " and "; }
                string fechaSegura = _fechaAl.Replace("'", "''");
                // _fechaAl must have at least three slash-separated parts or Split('/')[2] throws.
                // The parts are reordered day/month/year into yyyyMMdd for style 112, so
                // "05/03/2024" becomes "20240305". The earlier conditions are prepended here,
                // which gives the same text as appending.
                String fechaAl = filtro + "mt.fecha <= convert(varchar, '" + fechaSegura.Split('/')[2] + fechaSegura.Split('/')[1] + fechaSegura.Split('/')[0] + "',112) ";
                filtro = fechaAl;
            }
            if (filtro != "")
            {
                filtro = "where " + filtro;
            }

            System.Data.SqlClient.SqlTransaction currentTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String sql = string.Empty;

            // The loop below reads columns by position, from index 0 (mtd.id) to 12
            // (m.tipoMoneda). Currency comes through a left join and may be null, which is why
            // indexes 9, 10 and 12 are checked before parsing.
            sql = " select mtd.id,e.id, e.clave, e.nombre, s.id, s.clave, s.nombre, ciet.clave,ciet.nombre, m.clave, m.nombre, mtd.importePagar, m.tipoMoneda from tblMovimientosTesoreriaDetalle mtd  inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria  inner join tblCuentasTesoreriaNivel as ctn on ctn.idNivel = mtd.idct  left join tblMonedas as m on m.id = ctn.idMoneda  left join tblBancos as b on b.id  = ctn.idBanco  inner join tblEmpresas as e on e.id = mt.idEmpresa  inner join tblSucursales as s on s.id = mt.idSucursal  inner join tblConceptosIngresoEgresoTesoreria as ciet on ciet.id  = mtd.idConceptoIngresoEgreso " + filtro;
            DataTable result = servBD.ObtenerDataTable(currentTrans, sql);
            if (result.Rows.Count > 0)
            {
                foreach (DataRow row in result.Rows)
                {
                    BancosEmpresa be = new BancosEmpresa();
                    // These columns are parsed without an empty check, so a null value in any of
                    // them makes int.Parse or decimal.Parse throw FormatException.
                    be.IdEmpresa = int.Parse(row[1].ToString());
                    be.ClaveEmpresa = int.Parse(row[2].ToString());
                    be.NombreEmpresa = row[3].ToString();
                    be.IdSucursal = int.Parse(row[4].ToString());
                    be.ClaveSucursal = int.Parse(row[5].ToString());
                    be.NombreSucursal = row[6].ToString();
                    be.ClaveConceptoIET = int.Parse(row[7].ToString());
                    be.NombreConceptoIET = row[8].ToString();
                    if(!String.IsNullOrEmpty(row[9].ToString()))
                    be.ClaveMoneda = int.Parse(row[9].ToString());
                    if (!String.IsNullOrEmpty(row[10].ToString()))
                    be.NombreMoneda = row[10].ToString();
                    be.Saldo = decimal.Parse(row[11].ToString());
                    if (!String.IsNullOrEmpty(row[12].ToString()))
                    be.TipoMoneda = int.Parse(row[12].ToString());
                    dt.Add(be);

                    //Llenamos Lista
                    if (!mon.Contains(be.ClaveMoneda))
                    {
                        mon.Add(be.ClaveMoneda);
                        _nombreMonedas.Add(be.NombreMoneda);
                        tipoMone.Add(be.TipoMoneda);
                    }

                    // emp and _nombreEmpresas are kept aligned the same way, so index y gives a
                    // company key and its name.
                    if (!emp.Contains(be.ClaveEmpresa))
                    {
                        emp.Add(be.ClaveEmpresa);
                        _nombreEmpresas.Add(be.NombreEmpresa);
                    }
                }
            }

            ListaBancosEmpresa bem = new ListaBancosEmpresa();

            decimal saldo = 0;
            for (int y = 0; y < emp.Count; y++)
            {
                BancosEmpresa be = new BancosEmpresa();
                be.ClaveEmpresa = emp[y];
                be.NombreEmpresa = _nombreEmpresas[y];
                ListaBancosEmpresaDetalle detalle = new ListaBancosEmpresaDetalle();

                for (int x = 0; x < mon.Count; x++)
                {
                    BancosEmpresaDetalle bd = new BancosEmpresaDetalle();
                    // For this company and currency, Abonos sums the Saldo of rows with
                    // TipoMovimiento 1 and Cargos sums those with 2; the balance is their
                    // difference, e.g. 500 in abonos and 200 in cargos give 300.
                    decimal Abonos = dt.Where(p => p.TipoMovimiento == 1 && p.ClaveEmpresa == emp[y] && p.ClaveMoneda == mon[x]).Sum(p => p.Saldo);
                    decimal Cargos = dt.Where(p => p.TipoMovimiento == 2 && p.ClaveEmpresa == emp[y] && p.ClaveMoneda == mon[x]).Sum(p => p.Saldo);
                    saldo = Abonos - Cargos;
                    if (saldo != 0)
                    {
                        bd.ClaveMoneda = mon[x];
                        bd.NombreMoneda = _nombreMonedas[x];
                        bd.ClaveEmpresa = emp[y];
                        bd.ClaveMoneda = mon[x];
                        bd.IdMoneda = mon[x];
                                                
                        // Only currencies whose tipoMoneda is 2 are converted, and only with a
                        // nonzero tipoCambio: 300 at 17.5 is stored as 5250, while tipoCambio 0
                        // leaves 300.
                        if (tipoMone[x] == 2)
                        {
                            if (tipoCambio != 0)
                            {
                                saldo = saldo * tipoCambio;
                            }
                        }
                        bd.Saldo = saldo;
                    }
                    // Zero balances are not added, and a company left with no detail entries is
                    // omitted at the next check, so a query with no rows returns an empty list.
                    if (saldo != 0)
                    {
                        detalle.Add(bd);
                    }

                }
                if (detalle.Count != 0)
                {
                    be.Detalle = detalle;
                    bem.Add(be);
                }
            }
            return bem;
        }

		/// <summary>
		/// Lists cash payments (method type 1) of one company and branch whose usadoEfectivo is
		/// null or 0 and whose movement date, compared as yyyyMMdd text, lies between FechaInicio
		/// and FechaFin inclusive.
		/// </summary>
		public IList<MovimientosEfectivoCliente> ObtenerMovimientosEfectivo(int idEmpresa, int idSucursal, string FechaInicio, string FechaFin, string Fecha, int idCuenta)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			IServiciosMovimientoTesoreria servMovTeso = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
			IServiciosMovimientoPago servC2 = (IServiciosMovimientoPago)ctx.GetObject("ServiciosMovimientoPago");
			System.Data.DataTable dtMovimientos;
			System.Data.SqlClient.SqlTransaction currentTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
			string sql = string.Empty;
			System.Text.StringBuilder cfdis = new StringBuilder();

			// Slashes are removed, not reordered, so the date arguments must already be in
			// year-month-day order ("2024/03/05" becomes "20240305") to match the style-112 text
			// they are compared with.
			sql = " select c.id,c.clave,c.nombre,mcxc.fecha,mcxcd.docuAfectaSerie,mcxcd.docuAfectaNumero,m.id,m.clave,m.nombre,mcxcd.impMonedaExtranjera, mcxcd.importeAbono,mcxcd.id from tblMovimientosCXCDetalle as mcxcd  inner join tblMovimientosCXC as mcxc on mcxc.id = mcxcd.idMovimientoCXC" +
				  " inner join tblClientes as c on c.id  = mcxcd.idCliente" +
				  " inner join tblMetodosPagosIngresos as mp on mp.id = mcxcd.idMetodo" +
				  " left join tblMonedas as m on m.id = mcxcd.idMoneda" +
				  " inner join tblTipoMetodos as tm on tm.id = mp.idTipoMetodo" +
				  " where isnull(mcxcd.usadoEfectivo,0) = 0 and mcxc.idEmpresa = " + idEmpresa + " and mcxc.idSucursal = " + idSucursal + " and CONVERT(varchar,mcxc.fecha,112) between  '" + FechaInicio.Replace("/", "").Replace("'", "''") + "' and '" + FechaFin.Replace("/", "").Replace("'", "''") + "' "+
                  " and tm.id  = 1 ";
			dtMovimientos = servBD.ObtenerDataTable(currentTrans, sql);

			List<MovimientosEfectivoCliente> listaMovimientos = new List<MovimientosEfectivoCliente>();
			if (dtMovimientos.Rows.Count > 0)
			{
				MovimientosEfectivoCliente mov;
				foreach (DataRow row in dtMovimientos.Rows)
				{
					mov = new MovimientosEfectivoCliente();
					// Client and currency objects are created only when their id column is
					// non-empty. Column 9, impMonedaExtranjera, is stored as TipoCambio, and every
					// entry starts selected.
					if (!string.IsNullOrEmpty(row[0].ToString())) mov.Cliente = new ClienteDTO { Id = int.Parse(row[0].ToString()), Clave = int.Parse(row[1].ToString()), Nombre = row[2].ToString() };
					mov.Fecha = DateTime.Parse(row[3].ToString());
					mov.Serie = row[4].ToString();
					mov.Folio = long.Parse(row[5].ToString());
					if (!string.IsNullOrEmpty(row[6].ToString())) mov.Moneda = new Moneda { Id = int.Parse(row[6].ToString()), Clave = int.Parse(row[7].ToString()), Nombre = row[8].ToString() };
					mov.TipoCambio = decimal.Parse(row[9].ToString());
					mov.Importe = decimal.Parse(row[10].ToString());
					mov.IdCxcd = long.Parse(row[11].ToString());
					mov.Seleccionado = true;
					listaMovimientos.Add(mov);
				}
			}
			return listaMovimientos;
		}

		/// <summary>
		/// Turns chosen cash payments into one MovimientoEfectivoTesoreria and an income line in
		/// the day's type-2 treasury poliza. It returns a status message, and with Importe 0 it
		/// writes nothing.
		/// </summary>
		public string GenerarMovimientoTesoreriaEfectivo(int idEmpresa, int idSucursal, string FechaInicio, string FechaFin, string Fecha, int idCuenta, decimal Importe, string IdsMCXCD)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			IServiciosMovimientoTesoreria servMovTeso = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
			IServiciosMovimientoPago servC2 = (IServiciosMovimientoPago)ctx.GetObject("ServiciosMovimientoPago");
			System.Data.DataTable dtMovimientos;
			string sql = "";
			string MovRelacionTeso = "";

			// FInicio and FFin are dd/MM/yyyy text used only in the reference of the treasury
			// line; Year.ToString("00") still prints all four digits, e.g. 2024.
			string FInicio = DateTime.Parse(FechaInicio).Day.ToString("00") + "/" + DateTime.Parse(FechaInicio).Month.ToString("00") + "/" + DateTime.Parse(FechaInicio).Year.ToString("00");
			string FFin = DateTime.Parse(FechaFin).Day.ToString("00") + "/" + DateTime.Parse(FechaFin).Month.ToString("00") + "/" + DateTime.Parse(FechaFin).Year.ToString("00");

			System.Data.DataTable tbFolio;
			System.Data.SqlClient.SqlTransaction currentTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
			// The ids in IdsMCXCD are flagged as used first, in the same transaction, so they drop
			// out of ObtenerMovimientosEfectivo; non-numeric items in the list are discarded by
			// FiltrarListaEnteros.
			if (Importe != 0)
			{
				//Se actualizan los cDC a utilizados
				servBD.ExecuteNonQuery("update  tblMovimientosCXCDetalle set usadoEfectivo = 1 where id in(" + FiltrarListaEnteros(IdsMCXCD) + ")", currentTrans);

				IServiciosMovimientoEfectivoTesoreria servTeso = (IServiciosMovimientoEfectivoTesoreria)ctx.GetObject("ServiciosMovimientoEfectivoTesoreria");
				// The lines of the new movement come from this query, which selects every type-1
				// method detail whose movement date falls in the range; only columns 0 to 3 are
				// read, by position.
				sql = " select mcxc.fecha,mcxcd.docuSerie,docuNumero, mcxcd.importePagar,* from tblMovimientosCXCDetalle as mcxcd inner join tblMovimientosCXC as mcxc on mcxc.id = mcxcd.idMovimientoCXC" +
					  " inner join tblMetodosPagosIngresos as mp on mp.id = mcxcd.idMetodo" +
					  " inner join tblTipoMetodos as tm on tm.id = mp.idTipoMetodo" +
					  " where mcxc.fecha between CONVERT(varchar,'" + FechaInicio.Replace("/", "").Replace("'", "''") + "',112) and CONVERT(varchar,'" + FechaFin.Replace("/", "").Replace("'", "''") + "',112) " +
						 " and tm.id  = 1 ";
				dtMovimientos = servBD.ObtenerDataTable(currentTrans, sql);
				MovimientoEfectivoTesoreria nuevo = new MovimientoEfectivoTesoreria();
				nuevo.Empresa = new EmpresaDTO { Id = idEmpresa };
				nuevo.Sucursal = new SucursalDTO { Id = idSucursal };
				nuevo.CT = new CuentaTesoreriaNivel { Id = idCuenta };
				// The folio is the highest clave for this company, branch and account plus one,
				// e.g. a top clave of 7 gives 8; with no row, or a null clave, it is 1.
				tbFolio = servBD.ObtenerDataTable(currentTrans, "select top 1 clave as folio from tblMovimientosEfectivoTesoreria where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and idCuenta = " + idCuenta + " order by clave desc");
				if (tbFolio.Rows.Count != 0)
				{
					nuevo.Clave = string.IsNullOrEmpty(tbFolio.Rows[0][0].ToString()) ? 1 : int.Parse(tbFolio.Rows[0][0].ToString()) + 1;
				}
				else
				{
					nuevo.Clave = 1;
				}
				nuevo.Fecha = DateTime.Parse(Fecha);
				nuevo.FechaInicio = DateTime.Parse(FechaInicio);
				nuevo.FechaFin = DateTime.Parse(FechaFin);
				nuevo.IdsMovCXP = IdsMCXCD;

				IList<MovimientoEfectivoDetalleTesoreria> detalles = new List<MovimientoEfectivoDetalleTesoreria>();
				if (dtMovimientos.Rows.Count > 0)
				{
					MovimientoEfectivoDetalleTesoreria det;
					foreach (DataRow row in dtMovimientos.Rows)
					{
						det = new MovimientoEfectivoDetalleTesoreria();
						det.FechaEmision = DateTime.Parse(row[0].ToString());
						det.Serie = row[1].ToString();
						det.Folio = int.Parse(row[2].ToString());
						// Total and Abono both take importePagar from column 3, and each line gets
						// the user id parsed from idUsuario.
						det.Total = decimal.Parse(row[3].ToString());
						det.Abono = decimal.Parse(row[3].ToString());           
						det.Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };                     

						det.MovimientoEfectivo = nuevo;
						detalles.Add(det);
					}
				}
				nuevo.Detalle = detalles;
				// The SQL batch below writes nuevo.Id into idMovimientoEfectivo, so it relies on
				// the id that nuevo holds after this call.
				servTeso.Save(nuevo);

				// The day key is built as yyyyMMdd, e.g. 5 March 2024 gives "20240305"; type 2 is
				// used both for this lookup and for a header inserted below.
				int idpoliza = servMovTeso.ObteneridMovimientoPolizaDiaSQL(System.DateTime.Parse(Fecha).Year.ToString() + System.DateTime.Parse(Fecha).Month.ToString("00") + System.DateTime.Parse(Fecha).Day.ToString("00"), 2, idEmpresa, idSucursal);
				if (idpoliza == 0)
				{
					int numero = servMovTeso.ObtenerSiguenteClaveMovimientoPolizaDiaSQL(System.DateTime.Parse(Fecha).Year.ToString() + System.DateTime.Parse(Fecha).Month.ToString("00") + System.DateTime.Parse(Fecha).Day.ToString("00"), 2, idEmpresa, idSucursal);
					// With no poliza for the day, the batch starts by declaring @idMov, inserting
					// a header with the next clave and storing @@Identity in it. The detail insert
					// is appended to the same string so that it runs in the same batch and can
					// refer to @idMov.
					MovRelacionTeso = " declare @idMov  int insert into tblMovimientosTesoreria(idEmpresa,idSucursal,idTipoPoliza,fecha,clave,anio,mes,hora) values(" + idEmpresa + "," + idSucursal + "," + 2 + ",convert(varchar,'" + System.DateTime.Parse(Fecha).Year + System.DateTime.Parse(Fecha).Month.ToString("00") + System.DateTime.Parse(Fecha).Day.ToString("00") + "',112)," + numero + "," + System.DateTime.Parse(Fecha).Year + "," + System.DateTime.Parse(Fecha).Month.ToString() + ",convert(varchar,'" + System.DateTime.Parse(Fecha).Year + System.DateTime.Parse(Fecha).Month.ToString("00") + System.DateTime.Parse(Fecha).Day.ToString("00") + "',112))  set @idMov = @@Identity ";
				}
				// Subtotal and IVA are derived from Importe as a total that includes 16%: 116
				// gives subtotal 100.00 and iva 16.00. importeIngreso and importePagar both get
				// the full Importe, fechaVencimiento is today, and the line is marked concept 1,
				// automatic, income 'I'.
				MovRelacionTeso += " insert into tblMovimientosTesoreriaDetalle (  idMovimientoTesoreria,idct,idConceptoIngresoEgreso,subtotal,iva,importeIngreso,importePagar,fechaVencimiento,movimientoAutomatico," +
									"	referencia,ingresoEgreso,idUsuario,docuNumero,orden,idMovimientoEfectivo ) values(" + (idpoliza == 0 ? " @idMov" : idpoliza.ToString()) + "," + idCuenta + "," + 1 + "," + (Importe / decimal.Parse("1.16")).ToString("##0.00") + "," + (Importe / decimal.Parse("1.16") * decimal.Parse("0.16")).ToString("##0.00") +
					  "," + Importe + "," + Importe + ",convert(varchar,'" + DateTime.Now.Year + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + "',112),1, 'Pagos Cliente en Efectivo. Rango " + FInicio + " al " + FFin + "', 'I'," + int.Parse(sm.idUsuario) + ",0,0," + nuevo.Id + ")";
				servBD.ExecuteNonQuery(MovRelacionTeso, currentTrans);
				return "Generado Exitosamente.";
			}
			else
			{
				return "No encontro ningun Movimiento para generar a Tesorería.";
			}
		}


        /// <summary>
        /// Buscars the numero por tipo poliza dao.
        /// </summary>
        /// <param name="idEmpresa">The identifier empresa.</param>
        /// <param name="idSucursal">The identifier sucursal.</param>
        /// <param name="idTipoPoliza">The identifier tipo poliza.</param>
        /// <param name="fecha">The fecha.</param>
        /// <returns></returns>
        public int BuscarNumeroPorTipoPolizaDAO(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            // Passes the arguments unchanged to the data access object and returns its number.
            return _DAO.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha);
        }


        /// <summary>
        /// Obteners the registro poliza dia.
        /// </summary>
        /// <param name="fecha">The fecha.</param>
        /// <param name="idPoliza">The identifier tipo poliza.</param>
        /// <param name="idEmpresa">The identifier empresa.</param>
        /// <param name="idSucursal">The identifier sucursal.</param>
        /// <returns></returns>
        public int ObtenerIdPolizaDelDia(DateTime fecha, int idPoliza, int idEmpresa, int idSucursal)
        {

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction currentTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Returns the smallest id among movements of that date (compared as yyyyMMdd text),
            // poliza type, company and branch; isnull turns "none" into 0. Example: ids 12 and 15
            // on the same day give 12. The read uses NOLOCK.
            int resul = Convert.ToInt32(servBD.ExecuteScalar(currentTrans, String.Format("select isnull((select min(mov.id) from tblMovimientosTesoreria mov with(NOLOCK) where CONVERT(varchar,mov.fecha,112) = '{0}' and mov.idTipoPoliza = {1} and mov.idEmpresa = {2} and mov.idSucursal = {3} ),0);", fecha.ToString("yyyyMMdd"), idPoliza, idEmpresa, idSucursal)));
            return resul;
        }

        /// <summary>
        /// Obteners the registro poliza dia.
        /// </summary>
        /// <param name="_fecha">The fecha.</param>
        /// <param name="_idTipoPoliza">The identifier tipo poliza.</param>
        /// <param name="_idEmpresa">The identifier empresa.</param>
        /// <param name="idSucursal">The identifier sucursal.</param>
        /// <returns></returns>
        private MovimientoTesoreria ParametrizarMovimientoTesoreria(DateTime _fecha, int _idEmpresa, int idSucursal, int _idTipoPoliza)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria _servMovimientoTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            // This method takes company and branch before the type, while ObtenerPolizaDelDia
            // receives the type first. The result is cast, so a returned object of another type
            // throws InvalidCastException.
            MovimientoTesoreria mov = (MovimientoTesoreria)_servMovimientoTesoreria.ObtenerPolizaDelDia(_fecha, _idTipoPoliza, _idEmpresa, idSucursal);
            return mov;
        }

        /// <summary>
        /// Keeps only the items that parse as long after trimming, e.g. "1, 2,x,3" gives "1,2,3";
        /// null or empty input comes back as it was, and a list with no numeric item gives an empty
        /// string.
        /// </summary>
        private static string FiltrarListaEnteros(string lista)
        {
            if (string.IsNullOrEmpty(lista)) return lista;
            return string.Join(",", lista.Split(',').Select(v => v.Trim()).Where(v => { long numero; return long.TryParse(v, out numero); }).ToArray());
        }


        #region IServiciosPoliza Members
        /// <summary>
        /// Buscars the numero por tipo poliza.
        /// </summary>
        /// <param name="idEmpresa">The identifier empresa.</param>
        /// <param name="idTipoPoliza">The identifier tipo poliza.</param>
        /// <param name="fecha">The fecha.</param>
        /// <param name="numero">The numero.</param>
        /// <param name="tipoEnumeracion">The tipo enumeracion.</param>
        /// <returns></returns>
        public MovimientoTesoreria BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero, int? tipoEnumeracion)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            MovimientoTesoreria mov = new MovimientoTesoreria();
            IServiciosMovimientoTesoreria Serv = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            // With a numero the movement is looked up by clave; without one the latest movement of
            // that year and month is returned. tipoEnumeracion must have a value, since a null one
            // turns into "" and int.Parse throws FormatException.
            if (numero.HasValue)
            {
                mov = ObtenerRegistroMovimientoTesoreriaPorClave(idEmpresa, idSucursal, idTipoPoliza, fecha.Year, fecha.Month, int.Parse(tipoEnumeracion.ToString()), int.Parse(numero.ToString()), fecha);
            }
            else
            {
                mov = ObtenerUltimoRegistroMovimientoTesoreria(idEmpresa, idSucursal, idTipoPoliza, fecha.Year, fecha.Month, int.Parse(tipoEnumeracion.ToString()));
            }
            return mov;
        }

        public void EliminarMovimientoTesoreria(int idMov, MovimientoTesoreria mov = null) { 
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction currentTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Only the header row in tblMovimientosTesoreria is deleted by this statement.
            servBD.ExecuteNonQuery(" delete tblMovimientosTesoreria " +
				" where id  = " + idMov, currentTrans);
            // When mov is given, the log entry takes its company, branch, clave, date and poliza
            // type, so Empresa, Sucursal and TipoPoliza must be set. Otherwise the company and
            // branch come from idEmpresa and idSucursal, idMov stands for the clave, the date is
            // blank and the type is "0".
            if (mov != null)
            {
                RegistarBitacora(mov.Empresa.Id, mov.Sucursal.Id, VelleLio.Infraestructure.Core.EnumTipoMovimiento.Baja,
                        string.Format(" Se eliminó el Movimientos de Tesoreria : {0} Del : {1} y Tipo Poliza: {2}.",
                            mov.Clave, mov.Fecha.ToString("dd/MMM/yyyy"), mov.TipoPoliza.Clave));
            }
            else
            {
                RegistarBitacora(int.Parse(sm.idEmpresa), int.Parse(sm.idSucursal), VelleLio.Infraestructure.Core.EnumTipoMovimiento.Baja, 
                    string.Format(" Se eliminó el Movimientos de Tesoreria : {0} Del : {1} y Tipo Poliza: {2}.",
                        idMov, "", "0"));            
            }
        }

		/// <summary>
		/// Clears reconciliation (fechaConciliado null, numRef 0, conciliado 0) on rows matching
		/// company, account, reference and series whose reconciled date, as yyyyMMdd text, lies in
		/// the range. Null dates become empty strings. flag never changes, so the method returns
		/// true.
		/// </summary>
		public bool DesconciliarMovimientosDelPeriodoPorReferencia(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin, int numRef) { 
			bool flag = true;
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction currentTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
			string sql = string.Format(" update tblConciliacionesBancarias set" +
				" 	fechaConciliado = null, numRef = 0, conciliado = 0" +
				" where idEmpresa = {0} and idCT = {1} and numRef = {2} and idSerie={5}"+
				"  and (CONVERT(varchar,fechaConciliado,112) between '{3}' and '{4}');", idEmp, idCuenTeso, numRef, (fechaInicio ?? "").Replace("'", "''"), (fechaFin ?? "").Replace("'", "''"), idSerie);
			servBD.ExecuteNonQuery(sql, currentTrans);
			return flag;
		}

        #endregion
    }
}
