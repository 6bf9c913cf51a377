/*
 * Answers accounts-receivable questions about single documents, identified by company, branch,
 * serie and folio, and creates or removes automatic payments for sales. Most lookups build HQL
 * strings against MovimientoCXCDetalle through _DAO and treat a null sum as zero. The open-balance
 * report, the last-payment date and the payment generator instead run raw SQL through the
 * ServiciosBaseDatos service, which they resolve from the Spring context. That SQL runs inside the
 * current transaction of the session database held in sm. Serie values go into query text after
 * their single quotes are doubled, and id lists after being reparsed as integers.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Builds the open-balance report rows. It starts from the caller's where text, adds a
        /// branch restriction for users with an id above 1, then a filter on issue date. After that
        /// come fixed conditions and the caller's orderBy. The where argument may be empty or may
        /// already hold a where clause. orderBy is joined on directly after the conditions, so it
        /// must be complete SQL such as an order by clause, or be empty.
        /// </summary>
        public List<rptFacturasConSaldoEnt> ObtenerFacturasConSaldo(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle)
        {
            var appContext = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            // The query runs in the transaction that is currently open for the session's database,
            // so it sees changes made earlier in the same unit of work.
            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string consulta = string.Empty;
            StringBuilder sb = new StringBuilder();
            List<rptFacturasConSaldoEnt> lstMovimientosCXC = new List<rptFacturasConSaldoEnt>();
            
            // Users whose id is 1 or lower see every company and branch. Any other user is limited
            // to the companies and branches returned as assigned to them.
            if (Convert.ToInt32(sm.idUsuario) > 1)
            {
                IServiciosUsuario servUsu = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
                // The connector is chosen by looking for "where" in the lowercased text. An empty
                // where therefore becomes " where ...", and an existing clause gets " and ".
                // Example: with branches 3 and 4 of company 1, the added text reads mpd.idEmpresa
                // in (1,1) and mpd.idSucursal in (3,4).
                IList<SucursalDTO> Lsucursales = servUsu.ObtenerSucursalesAsignadas(Convert.ToInt32(sm.idUsuario));

                where += where.ToLower().Contains("where") ? " and " : " where ";
                where += string.Format("mpd.idEmpresa in ({0}) and mpd.idSucursal in ({1}) ",string.Join(",",Lsucursales.Select(f => f.Empresa.Id).ToArray()), string.Join(",", Lsucursales.Select(f => f.Id).ToArray()));
            }

            where += where.ToLower().Contains("where") ? " and " : " where ";
            // An empty end date means everything from the start date on; otherwise the range is
            // inclusive. Style 112 turns the issue date into yyyyMMdd text, which sorts in the
            // same order as the date itself, so the string comparisons act as date comparisons.
            if(FechaFin == "")
            {
                where += string.Format("convert(varchar,mpd.FechaEmision,112)>='{0}' ", Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd"));
            }else
            {
                where += string.Format("(convert(varchar,mpd.FechaEmision,112) between '{0}' and '{1}') ",
                    Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd"), Convert.ToDateTime(FechaFin).ToString("yyyyMMdd"));

                DateTime FechaVencimiento = Convert.ToDateTime(FechaInicio).AddDays(-1);
                FechaInicio = "01/" + FechaInicio.Split('/')[1].ToString() + "/" + FechaInicio.Split('/')[0].ToString();
            }

            // The select list is positional. The mapping loop below reads columns by index 0 to
            // 19, so adding, removing or reordering a column here shifts every index after it. The
            // payment method is left-joined, so a payment without a method still appears, with
            // columns 18 and 19 empty.
            consulta = string.Format(" select mpd.id, e.clave,e.nombre,s.clave,s.nombre,mpd.serie,mpd.folio,mpd.fechaEmision,fechaVence,c.clave,c.nombre,  mpd.importe, mpd.abono, mpd.saldo, cq.abreviacion,mp.observaciones,cxc.clave,cxc.nombre,metp.clave,metp.nombre "
            +" from tblMovimientosPagosDetalle as mpd  with(nolock)"
            +"  inner join tblMovimientosPagos as mp with(nolock) on mp.id = mpd.idMovimientoPago"
            +"  inner join tblChequeras as cq with(nolock) on cq.id = mp.idChequera"
            +"  inner join tblEmpresas as e with(nolock) on e.id = mpd.idEmpresa " 
            +"  inner join tblSucursales as s with(nolock) on s.id = mpd.idSucursal"
            +"  inner join tblClientes as c with(nolock) on c.id  = mp.idCliente "
            +" inner join tblCuentasDeCuentasPorCobrar as cxc with(nolock) on cxc.id = mp.idCuenta "
            + " left join tblMetodosPago as metp with(nolock) on metp.id = mp.idMetodo ");

            // Only rows with a nonzero balance and a positive folio are kept. These conditions are
            // appended straight after the where text, which the date filter above always ends with
            // a condition.
            consulta = consulta+ where + " and mpd.saldo !=0 and mpd.folio > 0 " + orderBy;

            dt = servicios.ObtenerDataTable(trans, consulta);

            if(dt.Rows.Count > 0)
            {
                foreach( DataRow dr in dt.Rows)
                {
                    rptFacturasConSaldoEnt _EnKey = new rptFacturasConSaldoEnt();
                    // Each numeric column goes through ToString and then Parse. A DBNull in one of
                    // these positions gives an empty string and a FormatException, which ends the
                    // whole report.
                    _EnKey.Id = long.Parse(dr[0].ToString());
                    _EnKey.EmpresaClave = int.Parse(dr[1].ToString());
                    _EnKey.EmpresaNombre = dr[2].ToString();
                    _EnKey.SucursalClave = int.Parse(dr[3].ToString());
                    _EnKey.SucursalNombre = dr[4].ToString();
                    _EnKey.Serie = dr[5].ToString();
                    _EnKey.Folio = long.Parse(dr[6].ToString());

                    //Se actualizan todas las letras serie a MAYUSCULAS
                    if(dr[5] != null)
                    dr[5]= dr[5].ToString().ToUpper();


                    // The uppercasing and shortening change only the DataRow, because Serie was
                    // already copied to the entity above.
                    string serieFolio = dr[5].ToString() + dr[6].ToString();
                    //se recortan las letras serie de los folios demasiado largos para que serie y folio no excedan 12 caracteres
                    if (serieFolio.Length>12)
                    {
                        // Substring keeps the end of the serie. Example: serie "ABCDEF" and folio
                        // "12345678" make 14 characters, so the start index is 2 and the serie
                        // becomes "CDEF", leaving 12 characters in total. This needs the serie to
                        // be at least as long as the excess.
                        string serieNueva = dr[5].ToString().Substring(serieFolio.Length-12);
                        dr[5] = serieNueva;
                    }
                    
                   
                    if(dr[7] != null)
                    _EnKey.FechaEmision= DateTime.Parse(dr[7].ToString());
          
                    if(dr[8] != null)
                    _EnKey.FechaVence= DateTime.Parse(dr[8].ToString());

                    // The client key is parsed only when column 9 has text; otherwise ClienteClave
                    // and ClienteNombre keep their defaults.
                    if (!string.IsNullOrEmpty(dr[9].ToString()))
                    {
                        _EnKey.ClienteClave = int.Parse(dr[9].ToString());
                        _EnKey.ClienteNombre = dr[10].ToString();
                    }

                    _EnKey.Importe = decimal.Parse(dr[11].ToString());
                    _EnKey.Abono = decimal.Parse(dr[12].ToString());
                    _EnKey.Saldo = decimal.Parse(dr[13].ToString());                  
                    _EnKey.ChequeraAbreviacion = dr[14].ToString() ;
                    _EnKey.Observaciones =  dr[15].ToString();
                    _EnKey.CuentaClave = int.Parse(dr[16].ToString());

                    // Column 18 comes from the left-joined payment method, so it is DBNull when no
                    // method is linked. Its ToString is then empty, and MetodoPago keeps its
                    // default.
                    if (dr[18] != null)
                    {
                        if(!string.IsNullOrEmpty(dr[18].ToString()))
                            _EnKey.MetodoPago = int.Parse(dr[18].ToString());
                    }

                    lstMovimientosCXC.Add(_EnKey);


                }
            }

            // An empty result set gives an empty list, not null.
            return lstMovimientosCXC;
        }

        /// <summary>
        /// Returns the client id from the first live (not cancelled) detail line that matches the
        /// document, or 0 when nothing matches. This variant compares MovimientoCXC.Sucursal
        /// directly with idSuc, while ObtenerClaveClientePorComprobante compares Sucursal.Id.
        /// </summary>
        public int ObtenerIdClientePorComprobante(int idEmp, int idSuc, string serie, long folio)
        {
            if (serie != null) serie = serie.Replace("'", "''");
            ArrayList list = (ArrayList)_DAO.FindObjectsByQuery(string.Format("select det.Cliente.Id from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.MovimientoCXC.Empresa.Id = {0} and det.MovimientoCXC.Sucursal = {1} and det.DocuSerie = '{2}' and det.DocuNumero = {3}", idEmp, idSuc, serie, folio), 1);
            if (list == null)
                return 0;
            if (list.Count == 0)
                return 0;
            // The cast requires the projected Cliente.Id to come back as an int.
            return (int)list[0];
        }

        /// <summary>
        /// Same lookup as the id variant, but it projects the client's Clave; it also returns 0
        /// when no live line matches.
        /// </summary>
        public int ObtenerClaveClientePorComprobante(int idEmp, int idSuc, string serie, long folio)
        {
            if (serie != null) serie = serie.Replace("'", "''");
            ArrayList list = (ArrayList)_DAO.FindObjectsByQuery(string.Format("select det.Cliente.Clave from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.MovimientoCXC.Empresa.Id = {0} and det.MovimientoCXC.Sucursal.Id = {1} and det.DocuSerie = '{2}' and det.DocuNumero = {3}", idEmp, idSuc, serie, folio), 1);
            if (list == null)
                return 0;
            if (list.Count == 0)
                return 0;
            return (int)list[0];
        }

        /// <summary>
        /// Totals the charges recorded for a document. With positive company and branch ids, the
        /// search is limited to them, and optionally to one CXC account and one client. Otherwise
        /// it matches serie and folio across all companies. In that case esNotaCredito switches
        /// from summing ImporteCargo of 'C' lines to summing ImporteAbono of 'A' lines. idCliente
        /// filters only in the first branch, and a value of 0 for idCXC or idCliente means no
        /// filter.
        /// </summary>
        public decimal ObtenerCargoPorComprobante(int idEmp, int idSuc, string serie, long folio, int idCXC = 0, int idCliente = 0, bool esNotaCredito = false)
        {
            if (serie != null) serie = serie.Replace("'", "''");
            decimal? r;
            if (idEmp > 0 && idSuc > 0)
            {
                r = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.CargoAbono = 'C' and det.FechaCancelacion is null and det.MovimientoCXC.Empresa.Id = {0} and det.MovimientoCXC.Sucursal = {1} and det.DocuSerie = '{2}' and det.DocuNumero = {3} {4} {5}", idEmp, idSuc, serie, folio, (idCXC == 0 ? "" : " and det.CXC.Id= " + idCXC), idCliente > 0 ? " and det.Cliente.Id = " + idCliente : ""), new string[0], new object[0]);
            }
            else
            {
                if (!esNotaCredito)
                    r = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.CargoAbono = 'C' and det.FechaCancelacion is null and det.DocuSerie = '{0}' and det.DocuNumero = {1} {2}", serie, folio, (idCXC == 0 ? "" : " and det.CXC.Id= " + idCXC)), new string[0], new object[0]);
                else
                    r = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.CargoAbono = 'A' and det.FechaCancelacion is null and det.DocuSerie = '{0}' and det.DocuNumero = {1} {2}", serie, folio, (idCXC == 0 ? "" : " and det.CXC.Id= " + idCXC)), new string[0], new object[0]);
                
            }
            // A sum over no rows comes back null and is reported as 0.
            if (!r.HasValue)
                r = new decimal(0);

            return r.Value;
        }

        /// <summary>
        /// Takes a list of sale ids. Normally it posts an automatic payment against every charge
        /// line of those sales; when esCancelacion is true it deletes every payment line linked to
        /// them instead. All statements use the transaction of the current session database.
        /// </summary>
        public void GenerarAbonosComprobantesPorId(string ids, int idEmpresa, int idSucursal, int idCliente, bool esCancelacion)
        {
            var appContext = ContextRegistry.GetContext();
            var servicios = (IServiciosBitacora)appContext.GetObject("ServiciosBitacora");
            var serviciosBD = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            var serviciosConfPA = (IServiciosConfiguracionAplicacionAnticipo)appContext.GetObject("ServiciosConfiguracionAplicacionAnticipo");
            List<string> parametros = new List<string>();
            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            if(!esCancelacion)
            {
                // The first poliza type, and the first concept with a clave above 100, are taken
                // with top 1 and no order by.
                int idTipoPoliza = (int)serviciosBD.ExecuteScalar(sm.cadenaConexion, "select top 1 id from tblTiposPolizas");
                int idConceptoCargoAbonoCXC = (int)serviciosBD.ExecuteScalar(sm.cadenaConexion, "select top 1 id from tblConceptosCargosAbonosCuentasPorCobrar where clave > 100");
                int idPolizaDia = 0;
                // The movement number is the one found for this company, branch, poliza type and
                // day, plus one. For example, if 41 is found, the new header is number 42.
                int idMovimientoCXC = BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, DateTime.Today);
                idMovimientoCXC++;
                serviciosBD.InsertarCabeceraMovimientoCXC(idEmpresa, idSucursal, DateTime.Today.Year, DateTime.Today.Month, idTipoPoliza, idMovimientoCXC, DateTime.Today.ToString("yyyyMMdd"), trans);
                // The poliza id is read after the header insert and is passed as @idPoliza to
                // every detail insert below, so these two steps must stay in this order.
                idPolizaDia = ObtenerIdPolizaDelDia(DateTime.Today, idTipoPoliza, idEmpresa, idSucursal);
                // ids is normalised to plain integers before it goes inside the in list. Only the
                // charge lines ('C') of those sales are read, and isnull turns a missing idVenta
                // into 0.
                DataTable dtComprobantes = serviciosBD.ObtenerDataTable(trans, "select idcxc, docuSerie, docuNumero, importeCargo,isnull(idVenta,0) from tblMovimientosCXCDetalle with(nolock) where idVenta in(" + NormalizarListaIds(ids) + ") and cargoAbono = 'C'");
                if(dtComprobantes != null)
                {
                    if(dtComprobantes.Rows.Count > 0)
                    {
                        foreach (DataRow drRow in dtComprobantes.Rows)
                        {
                            // These unboxing casts need exact column types: int for idcxc, decimal
                            // for importeCargo and bigint for the fifth column.
                            int idCXC = (int) drRow[0];
                            string docuSerie = drRow[1].ToString();
                            string docuNumero = drRow[2].ToString();
                            decimal Importe = (decimal) drRow[3];
                            long idVenta = (long) drRow[4];


                            // The list is reused for each row and cleared first.
                            // InsertarDetalleMovimientoCXCAbono reads it by position, so the Add
                            // calls must follow the parameter order noted beside each one. Each
                            // payment carries the charge amount as impMoneda and importeCargo,
                            // with type 'A'. It points back to the charge through its DocuAfecta
                            // serie and number, which is how ObtenerSaldoPorComprobante ties
                            // payments to a document.
                            parametros.Clear();
                            parametros.Add(idPolizaDia.ToString()); //@idPoliza bigint,
                            parametros.Add(idCXC.ToString()); //@idCXC bigint,
                            parametros.Add(idCliente.ToString()); //@idCliente int,
                            parametros.Add(idConceptoCargoAbonoCXC.ToString()); //@idConceptoCargoAbonoCXC int,
                            parametros.Add(""); //@tiposPagoCliente varchar(20),	
                            parametros.Add("0");  //@idChequera int,
                            parametros.Add("0"); //@idMoneda int,
                            parametros.Add("1"); //@tipoCambio money,
                            parametros.Add("A"); //@cargoAbono char(1), 
                            parametros.Add("0.00"); //@impNacional money, 
                            parametros.Add(Importe.ToString("0.00")); //@impMoneda money,
                            parametros.Add("1"); //@idTipoCFDI int,	
                            parametros.Add(DateTime.Today.ToString("yyyyMMdd")); //@fecha datetime,
                            parametros.Add(Importe.ToString("0.00")); //@importeCargo money, 
                            parametros.Add("0.00"); //@importeAbono money,
                            parametros.Add("0.00"); //@diferencia money,
                            parametros.Add(idVenta.ToString()); //@idVenta bigint,
                            parametros.Add(sm.idUsuario); //@idUsuario int,
                            parametros.Add("null"); //@idFolioNC bigint,	
                            parametros.Add("null"); //@idSucursal int
                            parametros.Add(docuSerie); //DocuAfectaSerie
                            parametros.Add(docuNumero); //DocuAfectaNumero
                            parametros.Add(Importe.ToString("0.00"));
                            parametros.Add("null"); //TipoAbono
                            parametros.Add("null"); //Banco
                            parametros.Add("null"); //cuenta
                            parametros.Add("Abono automático"); // DocuConcepto
                            parametros.Add(""); // DocuReferencia
                            serviciosBD.InsertarDetalleMovimientoCXCAbono(parametros, trans);
                        }
                    }
                }

            }else
            {
                // Cancellation removes every payment line ('A') tied to the listed sales, not only
                // those this method created, deleting each row by id in its own statement.
                DataTable dtComprobantesGenerados = serviciosBD.ObtenerDataTable(trans, "select id from tblMovimientosCXCDetalle with(nolock) where idVenta in(" + NormalizarListaIds(ids) + ") and cargoAbono = 'A'");
                if (dtComprobantesGenerados != null)
                {
                    if (dtComprobantesGenerados.Rows.Count > 0)
                    {
                        foreach (DataRow drRow in dtComprobantesGenerados.Rows)
                        {
                            string id = drRow[0].ToString();
                            serviciosBD.ExecuteScalar(trans, " delete tblMovimientosCXCDetalle where id = " + id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds a comma-separated id list as plain invariant integers, so " 12, 7,,30 " becomes
        /// "12,7,30". Blank entries are dropped, and a null or blank list gives an empty string.
        /// Any entry that is not an integer within long range raises an exception before any SQL is
        /// built.
        /// </summary>
        private static string NormalizarListaIds(string ids)
        {
            return string.Join(",", (ids ?? string.Empty).Split(',')
                .Select(s => s.Trim())
                .Where(s => s.Length > 0)
                .Select(s => long.Parse(s, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture))
                .ToArray());
        }

        /// <summary>
        /// Sums the live payments whose own DocuSerie and DocuNumero are the document's.
        /// ObtenerSaldoPorComprobante instead matches payments by the document they affect. Returns
        /// 0 when there are none.
        /// </summary>
        public decimal ObtenerAbonosPorComprobante(int idEmp, int idSuc, string serie, long folio)
        {
            if (serie != null) serie = serie.Replace("'", "''");
            decimal? r = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.CargoAbono = 'A' and det.FechaCancelacion is null and det.MovimientoCXC.Empresa.Id = {0} and det.MovimientoCXC.Sucursal = {1} and det.DocuSerie = '{2}' and det.DocuNumero = {3}", idEmp, idSuc, serie, folio), new string[0], new object[0]);
            if (!r.HasValue)
                r = new decimal(0);

            return r.Value;
        }

        /// <summary>
        /// Gets the date of the most recent live payment line for the document in the given company
        /// and branch. It orders the tblMovimientosCXC header dates descending and takes the top
        /// row.
        /// </summary>
        public DateTime? ObtenerFechaUltimoAbono(int idEmpresa, int idSucursal, string serie, long folio)
        {
            var appContext = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            if (serie != null) serie = serie.Replace("'", "''");

            DateTime? fechaUltimoAbono = (DateTime?)servicios.ExecuteScalar(trans, string.Format(@"select top 1 m.fecha from tblMovimientosCXCDetalle md with(NOLOCK) 
                                                                                            inner join tblMovimientosCXC m with(NOLOCK) on m.id = md.idMovimientoCXC
                                                                                            where md.cargoAbono = 'A'
                                                                                            and md.docuSerie ='{0}'
                                                                                            and md.docuNumero = {1}
                                                                                            and m.idEmpresa = {2}
                                                                                            and m.idSucursal = {3} 
                                                                                            and md.fechaCancelacion is null
                                                                                            order by m.fecha desc; ", serie, folio, idEmpresa, idSucursal));

            return fechaUltimoAbono;
        }
        /// <summary>
        /// Sums the live payments recorded under the document's own serie and folio that affect
        /// either no document (DocuAfectaNumero 0 or null) or that same serie and folio. The folio
        /// is compared as quoted text against DocuAfectaNumero.
        /// </summary>
        public decimal ObtenerAbonosPorAnticipo(int idEmp, int idSuc, string serie, long folio)
        {
            if (serie != null) serie = serie.Replace("'", "''");
            decimal? r = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.CargoAbono = 'A' and det.FechaCancelacion is null and det.MovimientoCXC.Empresa.Id = {0} and det.MovimientoCXC.Sucursal = {1} and det.DocuSerie = '{2}' and det.DocuNumero = {3} and ( (det.DocuAfectaNumero = 0 or det.DocuAfectaNumero is null) or (det.DocuAfectaNumero = '{3}' and det.DocuAfectaSerie = '{2}'))   ", idEmp, idSuc, serie, folio), new string[0], new object[0]);
            if (!r.HasValue)
                r = new decimal(0);

            return r.Value;
        }

        /// <summary>
        /// Obtenemos todas aquellas bonificaciones por pronto pago que quedaron suspendidas por no estar autorizadas
        /// </summary>
        public IList<BonificacionProntoPagoCliente> ObtenerBonificacionesProntoPagoNoAutorizadas(int idEmpresa, int idSucursal, int tipo)
        {
            IList<BonificacionProntoPagoCliente> lstBonificaciones = new List<BonificacionProntoPagoCliente>();
            var appContext = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            var servCfgPP = (ServiciosConfiguracionProntoPago)appContext.GetObject("ServiciosConfiguracionProntoPago");
            
            ConfiguracionProntoPago cfg = null;
            // Only the first configuration found is used. When there is none, the method throws
            // instead of returning an empty list.
            IList<ConfiguracionProntoPago> lst = servCfgPP.FindAll();
            if (lst.Count == 0)
                throw new Exception("No se ha encontrado la configuración, verificar.");
            cfg = lst[0];
            
            DataTable dtResult = servicios.ObtenerBonificacionesProntoPagoNoAutorizadas(cfg.PorcentajeSaldo, cfg.PorcentajeMargen, idEmpresa, idSucursal, sm.cadenaConexion, tipo);
            if( dtResult != null)
            {
                foreach (DataRow dr in dtResult.Rows)
                {
                    // Columns are read by position with direct casts. Each must have exactly the
                    // matching type and must not be DBNull, or an InvalidCastException stops the
                    // loop. That means bigint for Folio, int for the client key and Dias, decimal
                    // for the amounts and datetime for the dates. Uuid is read from column 12,
                    // after the day count.
                    lstBonificaciones.Add(new BonificacionProntoPagoCliente()
                        {
                            Serie = dr[0].ToString(),
                            Folio = (long) dr[1],
                            ClienteClave = (int) dr[2],
                            ClienteNombre = dr[3].ToString(),
                            Uuid = dr[12].ToString(),
                            ImporteCargo = (decimal) dr[4],
                            ImporteAbonado = (decimal) dr[5],
                            ImporteBonificar = (decimal) dr[6],
                            PorcentajeBonificar = (decimal) dr[7],
                            FechaEmision = (DateTime) dr[8],
                            FechaVencimiento = (DateTime) dr[9],
                            FechaUltimoPago = (DateTime) dr[10],
                            Dias = (int) dr[11]
                        });
                }
            }
            return lstBonificaciones;
        }

        /// <summary>
        /// Returns a document's balance as charges minus the payments applied to it. With company
        /// and branch, charges are summed over lines with the document's serie and folio, and
        /// payments over lines whose DocuAfecta fields point to it, optionally for one client.
        /// Without them, the payments also add Diferencia: charges of 1000, payments of 600 and
        /// differences of 50 give 350. For a credit note, cargo is the amount of its own payment
        /// lines that affect some document and abono is all of them, so a note of 500 with 300
        /// applied returns -200.
        /// </summary>
        public decimal ObtenerSaldoPorComprobante(int idEmp, int idSuc, string serie, long folio, int idCXC = 0, int idCliente = 0, bool esNotaCredito = false)
        {
            if (serie != null) serie = serie.Replace("'", "''");
            decimal? cargo;
            decimal? abono;
            if (idEmp > 0 && idSuc > 0)
            {
                cargo = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.MovimientoCXC.Empresa.Id = {0} and det.MovimientoCXC.Sucursal = {1} and det.DocuSerie = '{2}' and det.DocuNumero = {3} {4}", idEmp, idSuc, serie, folio, idCliente > 0 ? " and det.Cliente.Id = " + idCliente : ""), new string[0], new object[0]);
                abono = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.MovimientoCXC.Empresa.Id = {0} and det.MovimientoCXC.Sucursal = {1} and det.DocuAfectaSerie = '{2}' and det.DocuAfectaNumero = {3} {4}", idEmp, idSuc, serie, folio, idCliente>0 ? " and det.Cliente.Id = " + idCliente : ""), new string[0], new object[0]);
            }else
            {

                if (!esNotaCredito)
                {
                    cargo = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.DocuSerie = '{0}' and det.DocuNumero = {1} {2}", serie, folio, (idCXC == 0 ? "" : " and det.CXC.Id = " + idCXC)), new string[0], new object[0]);
                    abono = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) + sum(det.Diferencia) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.DocuAfectaSerie = '{0}' and det.DocuAfectaNumero = {1} {2}", serie, folio, (idCXC == 0 ? "" : " and det.CXC.Id = " + idCXC)), new string[0], new object[0]);
                }
                else
                {
                    cargo = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.DocuSerie = '{0}' and det.DocuNumero = {1} and det.DocuAfectaSerie != '' and det.DocuAfectaNumero != 0 {2}", serie, folio, (idCXC == 0 ? "" : " and det.CXC.Id = " + idCXC)), new string[0], new object[0]);
                    abono = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.DocuSerie = '{0}' and det.DocuNumero = {1} {2}", serie, folio, (idCXC == 0 ? "" : " and det.CXC.Id = " + idCXC)), new string[0], new object[0]);
                }
            }
            
                // A null sum counts as zero, so a document with no matching lines has a balance of
                // 0.
                if (!cargo.HasValue)
                    cargo = new decimal(0);
                if (!abono.HasValue)
                    abono = new decimal(0);
            return cargo.Value - abono.Value;
        }
    }
}
