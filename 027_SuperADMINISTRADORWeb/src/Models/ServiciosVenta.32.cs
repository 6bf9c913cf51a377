/*
 * Sales reporting and inventory-registration routines of the sales service. The two report methods
 * build SQL text from caller filters and resolve the ServiciosBaseDatos object from the Spring
 * application context. They run that text against the database described by sm and map each
 * returned row, by column position, into view objects. ValorSql is the shared helper that turns
 * each comma-separated filter value into an SQL literal. The monthly branch report folds its rows
 * into one object per branch through AgregarImporteMes, while the daily mobile report reads its
 * query from a script file, drops repeated document rows and carries a grand total on its first
 * result. The inventory routine walks fixed branch lists through _DAO and forwards qualifying
 * sales to GuardarMovimientoInventario.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosVenta :ServiciosBarraBotones<Venta, Int64>, IServiciosVenta
	{
		/// <summary>
		/// Returns one row per branch with its sales split into month fields. where is a filter
		/// clause starting with the word where, or empty; miles divides the sums by 1000; excluir
		/// is a comma list of client claves to leave out; ordenado picks the sort. Rows whose
		/// General value is zero are not returned.
		/// </summary>
		public IList<VentaVendedorAnual> ObtenerVentasAnualesSucursal(string where,int ordenado, bool miles, string excluir)
		{
        IList<VentaVendedorAnual> VentasVendedor = new List<VentaVendedorAnual>();

        // The database service is looked up by object name in the Spring context on every call;
        // because of the as cast, an object of another type leaves _ServiciosBaseDatos null.
        IApplicationContext ctx = ContextRegistry.GetContext();
        VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _ServiciosBaseDatos =
            ((IObjectFactory)ctx).GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;

        string where2 = @where;
        // Every lowercase where in the filter, including one inside a value, becomes and, so a
        // filter such as 'where emp.clave = 1' can follow art.esAnticipo = 0 as 'and emp.clave =
        // 1'.
        @where = @where.Replace("where", "and");
        where2 = where2.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.")
            .Replace("dv.", "dv2.").Replace("cv.", "cv2.").Replace("cli.", "cli2.").Replace("cat.", "cat2.")
            .Replace("ven.", "ven2.").Replace("art.", "art2.");

        // Slot {0} takes the rewritten filter, {2} the optional /1000 divisor applied to the
        // summed net amount (subtotal minus prorated global discount plus credit-note subtotal),
        // and {3} the client exclusion, e.g. excluir '5,AB' gives ' and cli.clave not in(5,'AB')'.
        // Advance-payment articles are excluded, rows are grouped by branch, month and year, and
        // every table is read with nolock.
        string consulta = string.Format(@"select distinct suc.id, suc.clave, suc.nombre, doc.mes, doc.anio, (
                                sum((det.subtotal - det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2}
                                ) as subotalVENTA
                                 from tblDocumentosVentasEmitidosDetalle det with(nolock)
                                inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                inner join tblCategoriasArticulos cat  with(nolock) on cat.id = art.idcategoria
                                inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                                left join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                                inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                                where art.esAnticipo = 0 {0} {3}
                                   group by suc.id, suc.clave, suc.nombre, doc.mes, doc.anio
	                                 order by doc.mes, doc.anio, suc.clave, suc.nombre asc", @where, (string.IsNullOrEmpty(where2)?"":"and " + where2), (miles?" /1000 ":""), (string.IsNullOrEmpty(excluir)?"": " and cli.clave not in("+string.Join(",", excluir.Split(',').Select(ValorSql))+")"));
        
        // The query runs on the connection string held by sm, outside any transaction; a null
        // table goes straight to sorting and yields an empty list.
        System.Data.DataTable lista = _ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, consulta);
        if (lista != null)
        {
            string nombreSucursal = "";
            int mes;
            int anio;
            int sucursalId;
            decimal importe = 0;
            foreach (System.Data.DataRow r in lista.Rows)
            {
                 bool existe=false;
                 sucursalId = (int)r[0];
                 // Branches are keyed by clave, a space and name rather than by id, and the year
                 // in r[4] is not part of the key, so the same month of different years adds into
                 // one field. The casts expect int and decimal columns and throw on any other
                 // type.
                 nombreSucursal = r[1].ToString() + " " + r[2].ToString();
                 mes = (int)r[3];
                 anio = (int)r[4];
                 importe = (decimal)r[5];
                 // Each row scans the list built so far: a new branch gets a fresh object seeded
                 // through AgregarImporteMes, while a known one has the amount added in the loop
                 // below.
                 existe = (VentasVendedor.Where(p => p.NombreVendedor == nombreSucursal).Count() == 0 ? false : true);
                 if (!existe)
                 {
                     VentaVendedorAnual v = new VentaVendedorAnual {NombreVendedor = nombreSucursal};

                     v = AgregarImporteMes(v, mes, importe);
                     VentasVendedor.Add(v);
                 }
                 else
                 {
                     // The amount goes to the first object with the same name, and the break after
                     // the switch ends the search there; a month outside 1 to 12 adds nothing.
                     foreach (VentaVendedorAnual v in VentasVendedor)
                     {
                         if (v.NombreVendedor == nombreSucursal)
                         {
                             switch (mes)
                             {
                                 case 1: v.Enero += importe; break;
                                 case 2: v.Febrero += importe; break;
                                 case 3: v.Marzo += importe; break;
                                 case 4: v.Abril += importe; break;
                                 case 5: v.Mayo += importe; break;
                                 case 6: v.Junio += importe; break;
                                 case 7: v.Julio += importe; break;
                                 case 8: v.Agosto += importe; break;
                                 case 9: v.Septiembre += importe; break;
                                 case 10: v.Octubre += importe; break;
                                 case 11: v.Noviembre += importe; break;
                                 case 12: v.Diciembre += importe; break;
                             }
                             break;
                         }
                     }
                 }

            }
           
        }
        // ordenado 1 sorts by SucursalClave, then by General descending; any other value sorts by
        // General descending alone.
        if(ordenado==1)
        VentasVendedor = VentasVendedor.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();
        else
        VentasVendedor = VentasVendedor.OrderByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();
        // Only rows whose General is not exactly zero are returned.
        IList<VentaVendedorAnual> modificada = VentasVendedor.Where(P => P.General != 0).Cast<VentaVendedorAnual>().ToList();
        return modificada;
    }
    /// <summary>
    /// Adds importe to the month field chosen by mes (1 is Enero, 12 Diciembre) and returns the
    /// same instance it received; any other mes leaves it unchanged. For mes 3 and importe 250.5,
    /// Marzo grows by 250.5.
    /// </summary>
    private VentaVendedorAnual AgregarImporteMes(VentaVendedorAnual v, int mes, decimal importe){
            switch (mes)
            {
                case 1: v.Enero += importe; break;
                case 2: v.Febrero += importe; break;
                case 3: v.Marzo += importe; break;
                case 4: v.Abril += importe; break;
                case 5: v.Mayo += importe; break;
                case 6: v.Junio += importe; break;
                case 7: v.Julio += importe; break;
                case 8: v.Agosto += importe; break;
                case 9: v.Septiembre += importe; break;
                case 10: v.Octubre += importe; break;
                case 11: v.Noviembre += importe; break;
                case 12: v.Diciembre += importe; break;
            }
        return v;
    }
    /// <summary>
    /// Turns one list item into an SQL literal for an IN list. After trimming, text that parses as
    /// an invariant-culture number is emitted bare, so ' 42 ' becomes 42. Anything else is wrapped
    /// in single quotes with embedded quotes doubled, so AB'C becomes 'AB''C'.
    /// </summary>
    private static string ValorSql(string valor)
    {
        decimal numero;
        string limpio = valor.Trim();
        if (decimal.TryParse(limpio, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out numero))
            return limpio;
        return "'" + limpio.Replace("'", "''") + "'";
    }
    /// <summary>
    /// Hands the call straight to the data-access object with no checks of its own.
    /// </summary>
    public void ProtegerTabla(){
        _DAO.ProtegerTabla();
    }

    /// <summary>
    /// Builds the daily sales list for the mobile view. fechaInicio is required and must be
    /// parseable by Convert.ToDateTime under the current culture. Each list filter is a
    /// comma-separated string, and an empty string leaves that filter off.
    /// </summary>
    public IList<DiarioVentaMovil> ObtenerVentasDiariasMoviles(int idUsuario = 0, string fechaInicio = "", string fechaFin = "", string empresa = "",
         string sucursal = "", string tipoComprobante = "", string cliente = "", string vendedor = "", bool esVendedor = false, string serie = "", string folio = ""){
			IApplicationContext ctx = ContextRegistry.GetContext();

			IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

			System.Data.DataTable lista;
			string where = " where ", empresas = "", sucursales = "", tipoComprobantes = "", clientes = "", vendedores = "", series = "", folios = "";
			string where2 = "";
			 System.Data.SqlClient.SqlTransaction transaccion;
			string consulta = string.Empty;
			StringBuilder s = new StringBuilder();
			IList<DiarioVentaMovil> venta = new List<DiarioVentaMovil>();
			bool unico = true;
            // Every list filter follows one pattern: split on commas, append each value and a
            // comma, then cut the last comma and close the parenthesis. For example, empresa '1,2'
            // gives ' and e.clave in ( 1,2) '. where2 is only scratch space for the list currently
            // being built.
            if (!string.IsNullOrEmpty(empresa))
            {
                where2 = empresa;
                empresas = " and e.clave in ( ";
                for (int i = 0; i < where2.Split(',').Count(); i++)
                {
                    empresas = empresas + ValorSql(where2.Split(',')[i].ToString()) + ",";
                }
                empresas = empresas.Substring(0, empresas.Length - 1) + ") ";
			}
			if (!string.IsNullOrEmpty(sucursal))
			{
                where2 = sucursal;
                sucursales = " and s.clave in ( ";
                for (int i = 0; i < where2.Split(',').Count(); i++)
                {
                    sucursales = sucursales + ValorSql(where2.Split(',')[i].ToString()) + ",";
                }
                sucursales = sucursales.Substring(0, sucursales.Length - 1) + ") ";
			}
			if (!string.IsNullOrEmpty(tipoComprobante))
			{
                where2 = tipoComprobante;
                tipoComprobantes = " and tc.clave in ( ";
                for (int i = 0; i < where2.Split(',').Count(); i++)
                {
                    tipoComprobantes = tipoComprobantes + ValorSql(where2.Split(',')[i].ToString()) + ",";
                }
                tipoComprobantes = tipoComprobantes.Substring(0, tipoComprobantes.Length - 1) + ") ";
			}
			if (!string.IsNullOrEmpty(cliente))
			{
                where2 = cliente;
                clientes = " and c.clave in ( ";
                for (int i = 0; i < where2.Split(',').Count(); i++)
                {
                    clientes = clientes + ValorSql(where2.Split(',')[i].ToString()) + ",";
                }
                clientes = clientes.Substring(0, clientes.Length - 1) + ") ";
			}
			if (!string.IsNullOrEmpty(vendedor))
			{
                where2 = vendedor;
                vendedores = " and uv.clave in ( ";
                for (int i = 0; i < where2.Split(',').Count(); i++)
                {
                    vendedores = vendedores + ValorSql(where2.Split(',')[i].ToString()) + ",";
                }
                vendedores = vendedores.Substring(0, vendedores.Length - 1) + ") ";
			}
			if (!string.IsNullOrEmpty(serie))
			{
                where2 = serie;
                series = " and v.serie in ( ";
                for (int i = 0; i < where2.Split(',').Count(); i++)
                {
                    // Series are always quoted and never trimmed, so a numeric-looking serie such
                    // as 12 is still compared as the text '12'.
                    series = series + "'" + where2.Split(',')[i].ToString().Replace("'", "''") + "',";
                }
                series = series.Substring(0, series.Length - 1) + ") ";
			}
			if (!string.IsNullOrEmpty(folio))
			{
                where2 = folio;
                folios = " and v.folio in ( ";
                for (int i = 0; i < where2.Split(',').Count(); i++)
                {
                    folios = folios + ValorSql(where2.Split(',')[i].ToString()) + ",";
                }
                folios = folios.Substring(0, folios.Length - 1) + ") ";
			}
			// For a salesperson caller, the vendor list is replaced by a match on the caller's own
			// user id rather than combined with it.
			if (esVendedor)
			{
				vendedores = "and uv.id = " + idUsuario + " ";
			}
			// The report query later runs inside the transaction NHibernateHelper reports as
			// current for the database named in sm.currentDataBase.
			transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            consulta = string.Empty;
            DateTime fecha;

            // With no end date, the filter is an open range on FechaEmision from the start date.
            // With one, HoraEmision must fall between both dates inclusive. Style 112 renders
            // dates as yyyymmdd text, and the start and end are formatted the same way, so string
            // comparison orders them as dates.
            if (fechaFin == "")
            {
                where = where + @" convert(varchar,v.FechaEmision,112)>='";
                where = where + Convert.ToDateTime(fechaInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where = where + " ((( convert(varchar,v.HoraEmision,112) between ";
                where = where + string.Format("'{0}' and ", Convert.ToDateTime(fechaInicio).ToString("yyyyMMdd"));
                where = where + string.Format("'{0}' ))) ", Convert.ToDateTime(fechaFin).ToString("yyyyMMdd"));
                fecha = Convert.ToDateTime(fechaInicio).AddDays(-1);
                fechaInicio = "01/" + fechaInicio.Split('/')[1].ToString() + @"/" + fechaInicio.Split('/')[0].ToString();
            }

            where = where + empresas + sucursales + tipoComprobantes + clientes + vendedores + series + folios;

			// The query text comes from a script under the application base directory; every
			// @@Where token in it is replaced by the assembled clause, which begins with ' where
			// '.
			string script_origen = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\Moviles\ObtenerVentasDiariasMoviles.sql";
			string query = Tools.LeerArchivo(script_origen);
            consulta = query.Replace("@@Where", where);
			lista = _ServiciosBaseDatos.ObtenerDataTable(transaccion, consulta);
			decimal total = 0;
            
			if (lista.Rows.Count > 0)
			{
				foreach (System.Data.DataRow item in lista.Rows)
				{
                    DiarioVentaMovil v_nuevo = new DiarioVentaMovil();
                    // Columns are read by position, so the script's select list order must match
                    // this mapping; the id, empresa, sucursal, comprobante and folio columns must
                    // hold numeric text or Parse throws.
                    v_nuevo.Id = Int64.Parse(item[0].ToString());
                    v_nuevo.EmpresaClave = Int32.Parse(item[1].ToString());
					v_nuevo.SucursalClave = Int32.Parse(item[3].ToString());
					v_nuevo.ComprobanteClave = Int32.Parse(item[5].ToString());
					v_nuevo.TipoComprobante = v_nuevo.ComprobanteClave.ToString();
					v_nuevo.Serie = item[7].ToString();
					v_nuevo.Folio = Int32.Parse(item[8].ToString());
					v_nuevo.SerieFolio =  v_nuevo.Serie +  v_nuevo.Folio;
					// A blank client clave becomes 0, which later sends the row to the fallback in
					// columns 31 and 32.
					if (!string.IsNullOrEmpty(item[9].ToString()))
					{
						v_nuevo.ClienteClave = Int32.Parse(item[9].ToString());
					}
					else
					{
						v_nuevo.ClienteClave = 0;
					}
					v_nuevo.ClienteNombre = item[10].ToString();
					if (string.IsNullOrEmpty(item[11].ToString()))
					{
						v_nuevo.Fecha = null;
					}
					else
					{
						// Fecha holds the short date text in the current culture, or null when the
						// column is blank.
						v_nuevo.Fecha = DateTime.Parse(item[11].ToString()).ToShortDateString() ;
					}
					if (string.IsNullOrEmpty(item[13].ToString()))
					{
						v_nuevo.FechaCancelacion = null;
					}
					else
					{
						v_nuevo.FechaCancelacion = item[13].ToString();
					}
					// Estado needs text that bool.Parse accepts, such as the True or False a bit
					// column renders.
					v_nuevo.Estado = bool.Parse(item[15].ToString());
                    if (!string.IsNullOrEmpty(item[18].ToString())) {
						// Formatting to two decimals and parsing back rounds Total to cents:
						// 1234.567 becomes 1,234.57 and then 1234.57. TotalS keeps the formatted
						// text, and a blank column leaves both at their defaults.
						v_nuevo.Total = decimal.Parse(decimal.Parse(item[18].ToString()).ToString("#,##0.00"));
						v_nuevo.TotalS = decimal.Parse(item[18].ToString()).ToString("#,##0.00");
					}

					// A row still at client 0 takes its client clave and name from columns 31 and
					// 32 when those are not blank.
					if (v_nuevo.ClienteClave == 0)
					{
						if (!string.IsNullOrEmpty(item[31].ToString())) v_nuevo.ClienteClave = Int32.Parse(item[31].ToString());
						if (!string.IsNullOrEmpty(item[32].ToString())) v_nuevo.ClienteNombre = item[32].ToString();

					}

                    // Only the last kept row is compared, so a repeated document is skipped only
                    // when it directly follows its first occurrence, and a row with a negative
                    // total is never skipped. For A-1 at 100, A-1 at 100 and A-1 at -100, the
                    // first and third rows are kept and total ends at 0.
                    if (venta.Count != 0)
                        if (venta[venta.Count - 1].Folio == v_nuevo.Folio && venta[venta.Count - 1].Serie == v_nuevo.Serie && venta[venta.Count - 1].EmpresaClave == v_nuevo.EmpresaClave && venta[venta.Count - 1].SucursalClave == v_nuevo.SucursalClave && v_nuevo.Total >= 0)
							unico = false;
					if (unico)
					{
                        total = total + v_nuevo.Total;
                        venta.Add(v_nuevo);
					}
					else
					{
						// Resetting unico limits a skip to the current row.
						unico = true;
					}
				}

				
			}

            // The final order is empresa, sucursal, Fecha, comprobante, serie, folio and Estado,
            // applied after the total has been summed.
            venta = venta.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Fecha).ThenBy(p => p.ComprobanteClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).ToList();
			if (venta.Count > 0)
				venta[0].TotalG = total.ToString("#,##0.00");
			return venta;
		}

        /// <summary>
        /// Registers inventory movements for a fixed two-day window ending at 23:59 on the second
        /// day. Each listed branch of empresa 1, then each listed branch of empresa 10001, has its
        /// sales fetched through _DAO.
        /// </summary>
        public void ObtenerVentasParaRegistrodeInventarioPorEmpresaSucursal()
        {
            DateTime fechaInicial = new DateTime(2019, 6, 2);
            DateTime fechaFinal = new DateTime(2019, 6, 3);
            fechaFinal = fechaFinal.AddHours(23);
            fechaFinal = fechaFinal.AddMinutes(59);
            // ID_Sucursales and c_nombres are parallel arrays. empresaColeccion is the index that
            // picks the clave sent with each branch id, and it advances only after a branch that
            // returned sales.
            int[] ID_Sucursales = new int[] { 1, 4, 5, 9, 10, 11, 16, 17, 23, 34 };
            string[] c_nombres = new string[] { "MAT", "DCR", "GVE", "FTE", "JJR", "AHO", "CT", "GVED", "MAZ", "BIE" };
            int empresaColeccion = 0;
            foreach (int suc in ID_Sucursales)
            {
                int sucursalID = suc;
                string suc_clave = c_nombres.GetValue(empresaColeccion).ToString();

                List<Venta> Lista = _DAO.BuscarVentasPorEmpresaSucursal(fechaInicial, fechaFinal, 1, sucursalID, suc_clave);
                if (Lista.Count > 0)
                {
                    foreach (Venta v in Lista)
                    {
                        Venta ventaActual = v;

                        // Only sales whose comprobante type has clave 1 and a ConceptoInventario
                        // are passed on to GuardarMovimientoInventario; other sales get no
                        // movement.
                        if (ventaActual.TipoComprobanteVenta.ConceptoInventario != null && ventaActual.TipoComprobanteVenta.Clave == 1)
                        {
                            GuardarMovimientoInventario(ventaActual, ventaActual.TipoComprobanteVenta);
                        }

                    }
                    empresaColeccion = empresaColeccion + 1;
                }
            }
            // The second pass uses its own parallel arrays, resets the index to 0 and queries with
            // empresa 10001 instead of 1.
            int[] ID_SucursalesGasolineras = new int[] { 25, 27, 28 };
            string[] c_nombresGasolinera = new string[] { "SJE", "CON", "SJEDOS" };
            empresaColeccion = 0;
            foreach (int suc in ID_SucursalesGasolineras)
            {
                int sucursalID = suc;
                string suc_clave = c_nombresGasolinera.GetValue(empresaColeccion).ToString();
                List<Venta> Lista = _DAO.BuscarVentasPorEmpresaSucursal(fechaInicial, fechaFinal, 10001, sucursalID, suc_clave);
                if (Lista.Count > 0)
                {
                    foreach (Venta v in Lista)
                    {
                        Venta ventaActual = v;

                        if (ventaActual.TipoComprobanteVenta.ConceptoInventario != null && ventaActual.TipoComprobanteVenta.Clave == 1)
                        {
                            GuardarMovimientoInventario(ventaActual, ventaActual.TipoComprobanteVenta);
                        }

                    }
                    empresaColeccion = empresaColeccion + 1;
                }
            }
        }
	}
}
