/*
 * Reads, totals and deletes treasury movement data for bank reconciliation by building SQL text
 * and running it through the "ServiciosBaseDatos" service from the Spring context. Every query
 * runs inside the transaction that NHibernateHelper returns for sm.currentDataBase, so it sees and
 * joins the caller's uncommitted work. Dates are compared as text against convert(varchar, fecha,
 * 112), which yields yyyyMMdd strings, so date arguments are expected in that form. Text arguments
 * pass through EscaparTextoSql before concatenation, while integer ids are concatenated directly.
 * The methods share no fields and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.Linq;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using System.Text;
using Spring.Context;
using SuperADMINISTRADOR.Data;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in a SQL literal, e.g.
        /// ab'c becomes ab''c. A null value is returned as null, which concatenates as an empty
        /// string.
        /// </summary>
        private static string EscaparTextoSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Deletes rows from tblConciliacionesBancarias for one company, idCT and idSerie whose
        /// fecha falls inside the period. The date bounds are inclusive and compared as yyyyMMdd
        /// text. Nothing is returned; the affected row count from ExecuteNonQuery is discarded.
        /// </summary>
        public void EliminarMovimientosDelPeriodo(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin)
        {
            // Both bounds are escaped before they are placed between quotes further down.
            fechaInicio = EscaparTextoSql(fechaInicio);
            fechaFin = EscaparTextoSql(fechaFin);
            // The database service is looked up by name on every call instead of being held in a
            // field.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos repositorioBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Using the current transaction makes the delete commit or roll back together with
            // whatever else the caller does in that transaction.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The integer ids go into the text as they are. The trailing " and " is required
            // because the date condition appended below completes the where clause.
            string prueba =" where idEmpresa =" + idEmp +
                            " and idCT = " + idCuenTeso +" and idSerie=" + idSerie +" and ";
                           
            var sb = new StringBuilder();

            //el where del filtro por fecha del movimiento de tesorería
            prueba += " ((( convert(varchar,fecha,112) between "; ;
            // BETWEEN includes both ends. Because the left side is style-112 text, the comparison
            // is by characters, so fechaInicio must also be yyyyMMdd text for whole days to match.
            prueba += string.Format("'{0}' and ", fechaInicio);
            // The closing parentheses balance the three opened just before the convert.
            prueba += string.Format("'{0}' ))) ", fechaFin);


            //borro si existen registros de la conciliación para esta cuenta de tesorería
            string strDelete = " delete tblConciliacionesBancarias " + prueba;
            // Deletes with the where clause built above. An empty period simply deletes nothing.
            repositorioBD.ExecuteNonQuery(strDelete, transaction);
        

        }

        #region GenerarAutomaticamenteConciliacion

        /// <summary>
        /// Builds ConciliacionBancaria entries from treasury movement details of one company within
        /// a period. Each detail becomes a Cargo or an Abono depending on its concept clave, and
        /// details with no amount are dropped. A second query then puts the account's balance
        /// before fechaInicio on the first entry only. An empty fechaFin makes the period
        /// open-ended from fechaInicio.
        /// </summary>
        public IList<ConciliacionBancaria> ObtenerMovimientosDelPeriodoNosotros(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin)
        {
            // Escaped here because both dates are concatenated into quoted literals in both
            // queries below.
            fechaInicio = EscaparTextoSql(fechaInicio);
            fechaFin = EscaparTextoSql(fechaFin);
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos repositorioBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The reconciliation indications are fetched in full and filtered in memory, not in
            // SQL.
            IServiciosIndicacionConciliacion reposInd = (IServiciosIndicacionConciliacion)context.GetObject("ServiciosIndicacionConciliacion");

            // FindAll loads every IndicacionConciliacion, whatever its series.
            IList<IndicacionConciliacion> listInd = reposInd.FindAll();

            // If no indication matches idSerie, this freshly constructed default is what the
            // account filter below consults.
            var indicacion = new IndicacionConciliacion();
            if (listInd.Count > 0)
            {
                // Takes the first indication whose Serie.Id equals idSerie. Later duplicates for
                // the same series are ignored.
                if ((from item in listInd where item.Serie.Id == idSerie select item).ToList().Count>0)
                    indicacion=(from item in listInd where item.Serie.Id == idSerie select item).ToList()[0];
            }

            // The reads run in the caller's current transaction, so they see its uncommitted
            // changes.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string strClave = string.Empty;
            var prueba = string.Empty;
            // Starts the where clause with the company filter. The trailing " and " is completed
            // by the date condition that follows.
            prueba = " where e.id =" + idEmp + " and ";
            var sb = new StringBuilder();

            //el where del filtro por fecha del movimiento de tesorería
            if (fechaFin=="")
            {
                // In the open-ended case only, fechaInicio is parsed with Convert.ToDateTime using
                // the current culture and rewritten as yyyyMMdd. A text that cannot be parsed
                // throws a FormatException here.
                prueba += " convert(varchar,mt.Fecha,112)>='";
                prueba += Convert.ToDateTime(fechaInicio).ToString("yyyyMMdd") + "' ";
                
            }
            else
            {
                // In the bounded case both dates are used exactly as passed, so the caller must
                // already supply yyyyMMdd text. Both ends are inclusive.
                prueba += " ((( convert(varchar,mt.Fecha,112) between ";
                prueba += string.Format("'{0}' and ", fechaInicio);
                prueba += string.Format("'{0}' ))) ", fechaFin);
            }

            //where de la cuenta
            if (indicacion.LineaImpresion)
            {
                // With LineaImpresion set, every level that shares the print line of indicacion.Ct
                // is matched, so details of several accounts can come back. The print line is
                // escaped because it is text from the database.
                prueba += string.Format(" and n.lineaImpresion = '{0}' ", EscaparTextoSql(indicacion.Ct.LineaImpresion));
            }
            else
            {
                // Otherwise only details whose idct is the requested account are included.
                prueba += string.Format(" and n.id = {0} ", idCuenTeso);
            }
            
            // The column order is a contract with the mapping below, which reads values by
            // position. The ones used are 1–3 company, 4–6 branch, 7 date, 8–9 concept clave and
            // name, 10 cheque folio, 14 importePagar, and 19–21 provider. The isnull calls turn a
            // missing cheque or provider into 0, 0 and '' so the conversions below do not fail.
            string strQuery = " select " +
            " mt.id,e.id,e.clave,e.nombre,s.id,s.clave,s.nombre,mt.fecha,ciet.clave,ciet.nombre,isnull(mtd.folioCheque,0)," +
            " mtd.docuSerie,mtd.docuNumero,mtd.importeAbonado,mtd.importePagar,n.lineaImpresion,n.nombre,mtd.id,ciet.id " +
            " ,isnull(p.id,0) ,isnull(p.clave,0) ,isnull(p.nombre,'')  " +
            "from tblMovimientosTesoreriaDetalle as mtd " +
            " inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria " +
            " inner join tblEmpresas as e on mt.idEmpresa = e.id " +
            " inner join tblSucursales as s on s.id = mt.idSucursal " +
            " inner join tblConceptosIngresoEgresoTesoreria as ciet on ciet.id = mtd.idConceptoIngresoEgreso " +
            " left join tblNiveles as n on n.id = mtd.idct  "+
            " left join tblProveedores p on p.id = mtd.idProveedor ";

            // Filled by nothing below.
            var list = new List<object>();
            

            // The where clause is appended last because the select text ends with the joins.
            strQuery += prueba;
            // One DataTable row per movement detail that passed the filters.
            DataTable dt = repositorioBD.ObtenerDataTable(transaction, strQuery);
            IList<ConciliacionBancaria> lstCon = new List<ConciliacionBancaria>();
            foreach (DataRow dr in dt.Rows)
            {
                ProveedorDTO prov = null;
                // A provider id of 0 comes from the isnull on the left join, meaning the detail
                // has no provider, so prov stays null.
                if (Convert.ToInt32(dr[19]) > 0)
                {
                    prov = new ProveedorDTO
                               {
                                   Id = Convert.ToInt32(dr[19]),
                                   Clave = Convert.ToInt32(dr[20]),
                                   Nombre = dr[21].ToString()
                               };
                }

                // With a provider the concept reads "clave name: concept", e.g. clave 15, name X
                // and concept Pago give "15 X: Pago". Without a provider it is just the concept
                // name.
                string concepto = (prov != null) ? string.Format("{0} {1}: {2}", prov.Clave,prov.Nombre, dr[9].ToString()) : dr[9].ToString();
                
                
                // Serie is filled from the idSerie argument, not from the row, so every entry
                // carries the requested series.
                var concilicion = new ConciliacionBancaria
                                      {
                                          Empresa = new EmpresaDTO
                                                        {
                                                            Id = Convert.ToInt32(dr[1]),
                                                            Clave = Convert.ToInt32(dr[2]),
                                                            Nombre = dr[3].ToString()
                                                        },
                                          Sucursal = new SucursalDTO
                                                         {
                                                             Id = Convert.ToInt32(dr[4]),
                                                             Clave = Convert.ToInt32(dr[5]),
                                                             Nombre = dr[6].ToString()
                                                         },
                                          Serie = new IndicacionConciliacionSerie { Id = idSerie },
                                          Fecha = Convert.ToDateTime(dr[7]),
                                          Concepto = concepto,
                                          NumeroCheque = Convert.ToInt32(dr[10])
                                      };
                //Abono
                if (Convert.ToInt32(dr[8]) > 100)
                {
                    // A concept clave above 100 puts importePagar (column 14) into Abono; 100 or
                    // less puts it into Cargo. For example, clave 101 gives an Abono and clave 100
                    // gives a Cargo. Only one of the two is assigned per detail.
                    concilicion.Abono = decimal.Parse(dr[14].ToString());
                }
                else
                {
                    concilicion.Cargo = decimal.Parse(dr[14].ToString());
                }

                //evita que regresen ceros
                if (concilicion.Abono != 0 || concilicion.Cargo != 0)
                {
                    // Only entries with a non-zero Abono or Cargo reach the result, so a detail
                    // whose importePagar is 0 is left out.
                    lstCon.Add(concilicion);
                }
            }

            //esta consulta es para traerse el saldo anterior, se hizo con la idea de no tener que editar la consulta principal 
            //y que cuando se agreguen registros, se vuelva agregar aquí,,,cosas de bírulis
            prueba = " where e.id =" + idEmp + " and ";
            // The string built in this block is not used by the balance query that follows.
            sb = new StringBuilder();

            //el where del filtro por fecha del movimiento de tesorería
            if (fechaFin == "")
            {
                prueba += " convert(varchar,mt.Fecha,112)>='";
                prueba += Convert.ToDateTime(fechaInicio).ToString("yyyyMMdd") + "' ";

            }
            else
            {
                prueba += " ((( convert(varchar,mt.Fecha,112) between ";
                prueba += string.Format("'{0}' and ", fechaInicio);
                prueba += string.Format("'{0}' ))) ", fechaFin);
            }

            // Computes the balance before the period as the sum of importeIngreso minus the sum of
            // importeEgreso for the account and company, with no branch filter. Only dates
            // strictly earlier than fechaInicio count, and fechaInicio is compared as passed. This
            // is the same query as ObtenerSaldoAnteriorCT.
            strQuery = " select (sum(mtd.importeIngreso)- sum(mtd.importeEgreso))  from tblMovimientosTesoreriaDetalle as mtd " +
              " inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria " +
              " where mtd.idct = " + idCuenTeso + " and mt.idEmpresa = " + idEmp + " and convert(varchar,mt.fecha,112) < '" + fechaInicio + "' ";

            // An aggregate without GROUP BY returns one row. When no earlier movement exists, that
            // row holds NULL.
            dt = repositorioBD.ObtenerDataTable(transaction, strQuery);
           
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A NULL sum gives an empty string and is skipped. The balance goes only onto
                    // lstCon[0], so it is lost when the list is empty, and the other entries keep
                    // whatever SaldoAnterior they were given at construction.
                    if (!string.IsNullOrEmpty(dr[0].ToString()) && lstCon.Count > 0)
                        lstCon[0].SaldoAnterior = decimal.Parse(dr[0].ToString());
                }
            }

            // The entries come back in the order the database returned them, since the query has
            // no ORDER BY.
            return lstCon;
        }

        #endregion

        /// <summary>
        /// Returns twelve AcumuladoBancos, January to December, for the year in fechaAl, filtered
        /// by account, company and branch. An opening balance of everything before January of that
        /// year seeds the chain. Each month's closing balance then becomes the next month's opening
        /// balance.
        /// </summary>
        public IList<AcumuladoBancos> ObtenerTotalesMensuales(int idEmp, int idSuc, int idCuenTeso, string fechaAl)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos repositorioBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            DataTable dt;

            // All thirteen queries below share this transaction.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            #region traer el saldo al mes inmediato anterior
            IList<AcumuladoBancos> listAcumulado = new List<AcumuladoBancos>();
            // The year is the first four characters of fechaAl, so a yyyyMMdd value works
            // directly. A string shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException.
            string anioA = EscaparTextoSql(fechaAl.Substring(0, 4));
            decimal saldoAnt = 0;
            // Sums every movement dated before day 0101 of that year, compared as yyyyMMdd text.
            // This becomes January's opening balance.
            string strQuery = " select sum(md.importeIngreso)- sum(md.importeEgreso) from tblMovimientosTesoreriaDetalle md " +
                              " inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria " +
                              " where  " +
                              " convert(varchar, m.fecha,112) < '" + anioA + "0101' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc;

            dt = repositorioBD.ObtenerDataTable(transaction, strQuery);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {

                    if (!string.IsNullOrEmpty(dr[0].ToString()))
                    {
                        // A NULL sum, meaning no earlier movements, leaves saldoAnt at 0.
                        saldoAnt = decimal.Parse(dr[0].ToString());
                        
                    }
                }
            }
            #endregion

            // The text ends at "between" on purpose: each month case appends its two quoted bounds
            // plus the account, company and branch filters.
            strQuery = " select sum(md.importeEgreso), sum(md.importeIngreso) from tblMovimientosTesoreriaDetalle md " +
                             " inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria "+
                             " where convert(varchar, m.fecha,112) between ";

            // A new row is created on every pass, and the switch fills it for the month with the
            // same index, 0 for January through 11 for December.
            for (int i = 0; i < 12; i++)
            {
                var fila = new AcumuladoBancos();
                switch (i)
                {
                    // The month query is an aggregate without GROUP BY, so it yields exactly one
                    // row and the foreach runs once. When the month has no movements both sums are
                    // NULL, the Egresos and Ingresos assignments are skipped, and those properties
                    // keep their initial values.
                    case 0:
                        //Enero
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0101' and '" + anioA + "0131' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Enero";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt;
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 1:
                        //Febrero
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0201' and '" + anioA + "0229' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Febrero";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt;
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 2:
                        //Marzo
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0301' and '" + anioA + "0331' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Marzo";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 3:
                        //Abril
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0401' and '" + anioA + "0430' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Abril";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 4:
                        //Mayo
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0501' and '" + anioA + "0531' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Mayo";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 5:
                        //Junio
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0601' and '" + anioA + "0630' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Junio";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 6:
                        //Julio
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0701' and '" + anioA + "0731' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Julio";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 7:
                        //Agosto
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0801' and '" + anioA + "0831' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Agosto";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 8:
                        //Septiembre
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "0901' and '" + anioA + "0930' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Septiembre";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 9:
                        //Octubre
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "1001' and '" + anioA + "1031' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Octubre";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 10:
                        //Noviembre
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "1101' and '" + anioA + "1130' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Noviembre";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                    case 11:
                        //Diciembre
                        dt = repositorioBD.ObtenerDataTable(transaction, strQuery + " '" + anioA + "1201' and '" + anioA + "1231' and md.idct = " + idCuenTeso + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                fila.NombreMes = "Diciembre";
                                //si se trae algo de saldo anterior, entoces, es el saldo anterior de diciembre, en otro caso, es cero
                                fila.SaldoAnterior = saldoAnt; 
                                if (!string.IsNullOrEmpty(dr[0].ToString()))
                                    fila.Egresos = decimal.Parse(dr[0].ToString());
                                if (!string.IsNullOrEmpty(dr[1].ToString()))
                                    fila.Ingresos = decimal.Parse(dr[1].ToString());

                                //este es el saldo actual
                                fila.SaldoActual = (fila.SaldoAnterior + fila.Ingresos) - fila.Egresos;
                                //este lo asigno pa'que el proximo mes sea el saldo anterior 
                                saldoAnt = fila.SaldoActual;
                            }

                        }
                        break;
                }
                //Hasta aqui llega el switch case, ahora le meto cada vuelta de FOr abajo la fila al listado y continua el "i" incrementandose
                listAcumulado.Add(fila);
            }

            // A row is added on every pass, even if its month query returned no rows, so the list
            // always has twelve entries in month order.
            return listAcumulado;
        }

        #region GetSaldoAnteriorCuentaTesoreria

        /// <summary>
        /// Returns the balance of the account for the company before fechaInicio: the sum of
        /// importeIngreso minus the sum of importeEgreso over earlier movement details. Movements
        /// of every branch are included, since the query has no branch filter. The result is 0 when
        /// there is no earlier movement.
        /// </summary>
        public decimal ObtenerSaldoAnteriorCT(int idEmp, int idSuc, int idCuenTeso, string fechaInicio)
        {
            // Escaped because fechaInicio is placed between quotes in the query. It should be
            // yyyyMMdd text to match the style-112 comparison.
            fechaInicio = EscaparTextoSql(fechaInicio);
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos repositorioBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            DataTable dt;

            // Reads in the caller's current transaction, so uncommitted movements of that
            // transaction are counted.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string strClave = string.Empty;

            #region traer el saldo al mes de inicio seleccionado
            decimal saldoAnt = 0;
            // The comparison is strictly "less than", so movements on fechaInicio itself are not
            // in the balance.
            string strQuery = " select (sum(mtd.importeIngreso)- sum(mtd.importeEgreso))  from tblMovimientosTesoreriaDetalle as mtd " +
              " inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria " +
              " where mtd.idct = " + idCuenTeso + " and mt.idEmpresa = " + idEmp + " and convert(varchar,mt.fecha,112) < '" + fechaInicio + "' ";
  

            // The aggregate returns one row, whose value is NULL when nothing matches.
            dt = repositorioBD.ObtenerDataTable(transaction, strQuery);
            
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {

                    // The NULL case prints as an empty string and is skipped, leaving saldoAnt at
                    // 0. Otherwise the printed sum is parsed back into a decimal.
                    if (!string.IsNullOrEmpty(dr[0].ToString()))                    
                        saldoAnt = decimal.Parse(dr[0].ToString());

                    
                }
            }
            #endregion
            // The caller gets a plain decimal and cannot tell "no movements" apart from a true
            // zero balance.
            return saldoAnt;
        }

        #endregion

    }
}
