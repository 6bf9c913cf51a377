/*
 * Builds a treasury account statement for one account, company and branch over a month, returned
 * as a one-element list. It first queries the net balance of all movements dated before the report
 * month. It then loads the detail movements for the period and turns each row into an Auxiliar
 * entry. A second pass over the same rows keeps only the entries of the report month. These give
 * the statement's prior balance, income and expense totals, last-movement dates and the ordered
 * detail list. Account lookups and both queries go through services taken from the Spring context,
 * and the queries share the current database transaction.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Web;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;
    using System.Web.Script.Serialization;

    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones
    <MovimientoTesoreria, int>,
        IServiciosMovimientoTesoreria
    {

        /// <summary>
        /// Funcion que sirve para obtener el estado de cuenta de una cuenta a partir de los parametros enviados
        /// </summary>
        /// <param name="idEmp">Empresa</param>
        /// <param name="idSuc">Sucursal</param>
        /// <param name="idCuenta">Cuenta Tesoreria</param>
        /// <param name="anio">Año</param>
        /// <param name="mes">Mes</param>
        /// <param name="anualizado">Si el reporte maneja tipo anio true o false</param>
        /// <param name="fechaCorte">Fecha de Corte</param>
        /// <param name="col1">Columna de Antiguedad de Saldos 1</param>
        /// <param name="col2">Columna de Antiguedad de Saldos 2</param>
        /// <param name="col3">Columna de Antiguedad de Saldos 3</param>
        /// <param name="totalVencidoVencer">1: Vencido, 2: Por Vencer</param>
        /// <param name="mes1">Mes 1</param>
        /// <param name="mes2">Mes 2</param>
        /// <param name="chkSaldoEmpSuc">Si maneja saldo en empresa sucursal true o false</param>
        /// <param name="ordenado">Si se debe ordenar 2: Fecha de Emision Ascendente</param>
        public IList<EstadodeCuentaTes> ObtenerMovimientosTesoreriaPorAnio(int idEmp, int idSuc, int idCuenta, int anio, int mes, bool anualizado, DateTime fechaCorte, string col1, string col2, string col3, int totalVencidoVencer, int mes1, int mes2, bool chkSaldoEmpSuc, int ordenado = 0)
        {

            // MovimientoAuxiliar holds every row parsed in the first pass. AuxiliarCargosAbonos
            // holds copies of those rows that feed the due and overdue totals.
            // AuxiliarCargosAbonosAuxiliar collects extra entries that are placed first in
            // AuxiliarCargosAbonosFinales, which becomes the detail list of the statement.
            IList<Auxiliar> MovimientoAuxiliar = new List<Auxiliar>();
            IList<Auxiliar> AuxiliarCargosAbonos = new List<Auxiliar>();
            IList<Auxiliar> AuxiliarCargosAbonosFinales = new List<Auxiliar>();
            IList<Auxiliar> AuxiliarCargosAbonosAuxiliar = new List<Auxiliar>();

            int IndiceUltimoMovimiento = 0;
            IList<EstadodeCuentaTes> retorno = new List<EstadodeCuentaTes>();
            bool MovEstadodeCuentaTotalesAgregados = false;
            // The incoming mes argument is always overwritten here: mes1 is used for a monthly
            // report and mes2 for an annualized one. Every later month comparison uses this chosen
            // value.
            if (!anualizado)
            {
                mes = mes1;
            }
            else
            {
                mes = mes2;
            }

            // Date bounds are yyyyMMdd strings, so they compare in calendar order against SQL
            // Server's convert style 112. The start stays at the fixed default unless mes1 equals
            // mes2, and then it narrows to the first day of the chosen month.
            string principioAño = string.Format("20050101");

            if (mes1 == mes2)
            {
                principioAño = anio + mes.ToString("00") + "01";
            }

            // The end bound is the last day of the chosen month. For mes 3, DaysInMonth returns
            // 31, so finAño is anio + "03" + "31".
            string finAño = string.Format("{0}{1}{2}", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente ServiciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosProveedor ServiciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            IServiciosCuentaTesoreriaNivel ServiciosCuentaTesoreriaNivel = (IServiciosCuentaTesoreriaNivel)ctx.GetObject("ServiciosCuentaTesoreriaNivel");
            EstadodeCuentaTes EstadoCuenta = new EstadodeCuentaTes();
            CuentaTesoreriaNivel Cuenta = new CuentaTesoreriaNivel();
            // The account level record supplies the clave (its LineaImpresion) and name shown in
            // the statement header.
            Cuenta = ServiciosCuentaTesoreriaNivel.FindById(idCuenta);
       
   
            EstadoCuenta.CuentaClave = Cuenta.LineaImpresion.ToString();
            EstadoCuenta.CuentaNombre = Cuenta.Nombre;

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The transaction is looked up by the name of the current database, and both queries
            // below run in it.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            decimal SaldoAnteriorAnterioresMes = 0;

            // Opening balance is all income minus all expense on this account, company and branch
            // dated before the first day of the report month. No cancellation date is checked in
            // this query.
            string queryAnteriores = @" select sum(md.importeIngreso)- sum(md.importeEgreso) from tblMovimientosTesoreriaDetalle md 
 inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria 
 where  convert(varchar, m.fecha,112) < '" + anio + mes.ToString("00") + "01" + "' and md.idct = " + idCuenta + " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc + "";
            DataTable datatableAnteriores = ServiciosBaseDatos.ObtenerDataTable(transaction, queryAnteriores);

          
           // An aggregate SUM with no matching rows still returns one row holding NULL. That NULL
           // arrives as DBNull, whose ToString is empty, so the check leaves the balance at zero.
           if(datatableAnteriores.Rows.Count > 0)
            {
                
                foreach (DataRow MovimientoAnterior in datatableAnteriores.Rows)
                {
                    if (!string.IsNullOrEmpty(MovimientoAnterior[0].ToString()) )
                    {
                        SaldoAnteriorAnterioresMes = decimal.Parse(MovimientoAnterior[0].ToString());
                    }
                }
            }

           

            // Selected column positions are read by index below: 0–1 level, 2–4 concept, 5
            // movement date, 6 due date, 7 type, 8 amount to pay, 9 income, 10 expense, 11
            // automatic flag, 12 detail id, 13 policy type, 14 movement clave, 15 cancellation
            // date, 16 reference. Rows are limited to the date range. A row is also excluded when
            // its cancellation date, or its date when it has none, falls after finAño.
            string query = @" select n.lineaImpresion, n.nombre,cie.clave,cie.nombre,cie.nombreCorto, m.fecha,md.fechaVencimiento,md.ingresoEgreso,md.importePagar,importeIngreso, importeEgreso,md.movimientoAutomatico,md.id,tp.clave,m.clave,md.fechaCancelacion,md.referencia,tcie.clave from tblMovimientosTesoreriaDetalle md 
 inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria 
 inner join tblNiveles as n on n.id  = md.idct 
 inner join tblConceptosIngresoEgresoTesoreria as cie on cie.id = md.idConceptoIngresoEgreso 
 inner join tblTiposConceptosIngresoEgresoTesoreria as tcie on tcie.id = cie.idTipoConceptoIngresoEgresoTesoreria 
 inner join tblTiposPolizas as tp on tp.id = m.idTipoPoliza 
 where idEmpresa = "+ idEmp + " and idSucursal = " + idSuc +" and idct = "+ idCuenta + " and convert(varchar, m.fecha,112) between '" + principioAño + "' and '" + finAño + "'  and convert(varchar,coalesce(m.fechaCancelacion, m.fecha),112) <= '"+ finAño + "'  order by m.Fecha asc ";
            DataTable datatable = ServiciosBaseDatos.ObtenerDataTable(transaction, query);


            



            if (datatable.Rows.Count > 0)
            {
    

                // First pass: one Auxiliar per row, with Cuenta and Concepto built as "clave
                // nombre".
                foreach (DataRow Movimiento in datatable.Rows)
                {
                    rptInformeDiariodeBancosEnt Temp = new rptInformeDiariodeBancosEnt();
        

                    Auxiliar movimientoauxiliar = new Auxiliar();
                    movimientoauxiliar.IdMovimientoDetalle = long.Parse(Movimiento[14].ToString());
                    movimientoauxiliar.ClaveCuenta = Movimiento[0].ToString();
                    movimientoauxiliar.NombreCuenta = Movimiento[1].ToString();
                    movimientoauxiliar.Cuenta = movimientoauxiliar.ClaveCuenta + " " + movimientoauxiliar.NombreCuenta;
                    movimientoauxiliar.ClaveConcepto = Movimiento[2].ToString();
                    movimientoauxiliar.NombreConcepto = Movimiento[3].ToString();
                    movimientoauxiliar.Concepto = movimientoauxiliar.ClaveConcepto + " " + movimientoauxiliar.NombreConcepto;
                    movimientoauxiliar.FechaEmision = (DateTime)Movimiento[5];
                    movimientoauxiliar.Mes = movimientoauxiliar.FechaEmision.Month;
                    // A NULL due date arrives as DBNull, whose ToString is empty, so the movement
                    // date is used as the due date instead.
                    if (Movimiento[6] != null)
                    {
                        if (!string.IsNullOrEmpty(Movimiento[6].ToString()))
                        {
                            movimientoauxiliar.FechaVencimiento = (DateTime)Movimiento[6];
                        }
                        else
                        {
                            movimientoauxiliar.FechaVencimiento = (DateTime)Movimiento[5];
                        }
                    }
                    else
                    {
                        movimientoauxiliar.FechaVencimiento = (DateTime)Movimiento[5];
                    }

                    // FechaCancelacion is set only when the column holds a value. Otherwise it
                    // stays without a value, and the filter and totals later rely on that.
                    if (Movimiento[15] != null)
                    {
                        if (!string.IsNullOrEmpty(Movimiento[15].ToString()))
                        {
                            movimientoauxiliar.FechaCancelacion = (DateTime)Movimiento[15];
                        }
                    }
                    // CargoAbono keeps the raw ingresoEgreso code. Later steps compare it with
                    // "I", "E", "C" and "A".
                    movimientoauxiliar.CargoAbono = Movimiento[7].ToString();
                    movimientoauxiliar.ImporteMovimiento = decimal.Parse(Movimiento[8].ToString());
                    movimientoauxiliar.Referencia = Movimiento[16].ToString();
                    movimientoauxiliar.Automatico = Movimiento[11] == null ? "" : (bool)Movimiento[11] ? "*" : "";

                    if (!string.IsNullOrEmpty(movimientoauxiliar.SerieFolioAfecta))
                    {
                        if (movimientoauxiliar.SerieFolioAfecta == "0")
                        {
                            movimientoauxiliar.SerieFolioAfecta = string.Empty;
                        }
                    }

                    // Poliza is shown as the policy type key followed by the movement clave.
                    movimientoauxiliar.Poliza = string.Format("{0} {1}", Movimiento[13].ToString(), Movimiento[14].ToString());

                   
                 



                    // Empty income or expense columns leave ImporteCargo or ImporteAbono at their
                    // default value.
                    if (Movimiento[9] != null)
                        if (!string.IsNullOrEmpty(Movimiento[9].ToString()))
                            movimientoauxiliar.ImporteCargo = decimal.Parse(Movimiento[9].ToString());
                    if (Movimiento[10] != null)
                        if (!string.IsNullOrEmpty(Movimiento[10].ToString()))
                            movimientoauxiliar.ImporteAbono = decimal.Parse(Movimiento[10].ToString());

                    MovimientoAuxiliar.Add(movimientoauxiliar);
                }

            }

      

            // Sorts by SerieFolioAfecta, then by CargoAbono descending, which puts "I" rows before
            // "E" rows, then by emission date. The next loop walks the entries in this order.
            MovimientoAuxiliar = MovimientoAuxiliar.OrderBy(lo => lo.SerieFolioAfecta).ThenByDescending(lo => lo.CargoAbono).ThenBy(l => l.FechaEmision).Cast<Auxiliar>().ToList();






            // Each sorted entry is copied field by field into a new Auxiliar that is added to
            // AuxiliarCargosAbonos.
            for (int indice = 0; indice < MovimientoAuxiliar.Count; indice++)
            {
                Auxiliar movimientoauxiliar = new Auxiliar();
                movimientoauxiliar.IdMovimientoDetalle = MovimientoAuxiliar[indice].IdMovimientoDetalle;
                movimientoauxiliar.ClaveCuenta = MovimientoAuxiliar[indice].ClaveCuenta;     
                movimientoauxiliar.NombreCuenta = MovimientoAuxiliar[indice].NombreCuenta;      
                movimientoauxiliar.Cuenta = movimientoauxiliar.ClaveCuenta + " " + movimientoauxiliar.NombreCuenta;     
                movimientoauxiliar.ClaveConcepto = MovimientoAuxiliar[indice].ClaveConcepto;     
                movimientoauxiliar.NombreConcepto = MovimientoAuxiliar[indice].NombreConcepto;     
                movimientoauxiliar.Concepto = movimientoauxiliar.ClaveConcepto + " " + movimientoauxiliar.NombreConcepto;     
                movimientoauxiliar.FechaEmision = MovimientoAuxiliar[indice].FechaEmision;     
                movimientoauxiliar.NombreMes = MovimientoAuxiliar[indice].NombreMes;      
                movimientoauxiliar.Mes = MovimientoAuxiliar[indice].Mes;     
                movimientoauxiliar.SerieFolio = MovimientoAuxiliar[indice].SerieFolio;
                movimientoauxiliar.Serie = MovimientoAuxiliar[indice].Serie;
                movimientoauxiliar.Folio = MovimientoAuxiliar[indice].Folio;
                movimientoauxiliar.SerieFolioAfecta = MovimientoAuxiliar[indice].SerieFolioAfecta;
                // SerieFolioOrden uses SerieFolioAfecta unless that is exactly the empty string,
                // in which case it uses SerieFolio. A null SerieFolioAfecta is copied as null
                // because only "" matches the test.
                movimientoauxiliar.SerieFolioOrden = MovimientoAuxiliar[indice].SerieFolioAfecta == "" ? MovimientoAuxiliar[indice].SerieFolio : MovimientoAuxiliar[indice].SerieFolioAfecta;
                movimientoauxiliar.FechaVencimiento = MovimientoAuxiliar[indice].FechaVencimiento;    
                movimientoauxiliar.CargoAbono = MovimientoAuxiliar[indice].CargoAbono;     
                movimientoauxiliar.ImporteMovimiento = MovimientoAuxiliar[indice].ImporteMovimiento;     
                movimientoauxiliar.Referencia = MovimientoAuxiliar[indice].Referencia;
                movimientoauxiliar.Automatico = MovimientoAuxiliar[indice].Automatico;
                movimientoauxiliar.FechaCancelacion = MovimientoAuxiliar[indice].FechaCancelacion;

               

                if (!string.IsNullOrEmpty(movimientoauxiliar.SerieFolioAfecta))
                {
                    if (movimientoauxiliar.SerieFolioAfecta == "0")
                    {
                        movimientoauxiliar.SerieFolioAfecta = string.Empty;
                    }
                }

                movimientoauxiliar.Poliza = MovimientoAuxiliar[indice].Poliza;

                decimal AbonoPagado = 0;



             
           
              

                if (indice > IndiceUltimoMovimiento)
                {
                    IndiceUltimoMovimiento = indice;
                }

                if (AbonoPagado != 0)
                {
                    MovEstadodeCuentaTotalesAgregados = true;
                }
                else
                {
                    MovEstadodeCuentaTotalesAgregados = false;
                }


                AuxiliarCargosAbonos.Add(movimientoauxiliar);

        
                if (MovimientoAuxiliar.Count != indice + 1)
                {

                    if (MovimientoAuxiliar[indice].CargoAbono == "E" && MovEstadodeCuentaTotalesAgregados)
                    {
                        if (MovimientoAuxiliar[indice].FechaEmision.Month < mes || MovimientoAuxiliar[indice].FechaEmision.Year < anio)
                        {
                       

                        Auxiliar _movimientoauxiliar = (Auxiliar)JsonManager.ConvertJsonToObject(typeof(Auxiliar), JsonManager.ConvertObjectToJSON(movimientoauxiliar));
                        _movimientoauxiliar.SaldoAnterior = _movimientoauxiliar.SaldoAnterior == 0 ? _movimientoauxiliar.SaldoActual : _movimientoauxiliar.SaldoAnterior;
                        _movimientoauxiliar.ImporteCargo = 0;
                        _movimientoauxiliar.ImporteAbono = 0;
                        _movimientoauxiliar.SaldoActual = 0;


                            AuxiliarCargosAbonosAuxiliar.Add(_movimientoauxiliar);
                        }



                    }
                }
                else
                {
                    if (movimientoauxiliar.CargoAbono == "E" && MovEstadodeCuentaTotalesAgregados)
                    {
                        if (MovimientoAuxiliar[indice].FechaEmision.Month < mes || MovimientoAuxiliar[indice].FechaEmision.Year < anio)
                        {

                            Auxiliar _movimientoauxiliar = (Auxiliar)JsonManager.ConvertJsonToObject(typeof(Auxiliar), JsonManager.ConvertObjectToJSON(movimientoauxiliar));
                            _movimientoauxiliar.SaldoAnterior = _movimientoauxiliar.SaldoAnterior == 0 ? _movimientoauxiliar.SaldoActual : _movimientoauxiliar.SaldoAnterior;
                            _movimientoauxiliar.ImporteCargo = 0;
                            _movimientoauxiliar.ImporteAbono = 0;
                            _movimientoauxiliar.SaldoActual = 0;

                            AuxiliarCargosAbonosAuxiliar.Add(_movimientoauxiliar);
                        }
                    }
                }



            }






            // Entries with Dias zero or more count as overdue and negative Dias as not yet due.
            // Both totals sum whatever SaldoActual each entry carries.
            decimal vencido = AuxiliarCargosAbonos.Where(s => s.Dias >= 0).Sum(s => s.SaldoActual);
            decimal porVencer = AuxiliarCargosAbonos.Where(s => s.Dias < 0).Sum(s => s.SaldoActual);

            // Provisional prior balance: ImporteCargo minus ImporteAbono of entries dated on or
            // before fechaCorte. It seeds SaldoInicial, and EstadoCuenta.SaldoAnterior is later
            // replaced by the result of the first query.
            EstadoCuenta.SaldoAnterior = AuxiliarCargosAbonos.Where(xxd => xxd.FechaEmision <= fechaCorte).Sum(s => s.ImporteCargo) - AuxiliarCargosAbonos.Where(xxe => xxe.FechaEmision <= fechaCorte).Sum(s => s.ImporteAbono);


            EstadoCuenta.VencidoTotal = vencido;
            EstadoCuenta.PorVencerTotal = porVencer;

         

            decimal SaldoInicial = EstadoCuenta.SaldoAnterior;


            // Entries gathered in AuxiliarCargosAbonosAuxiliar go into the final list before the
            // month's movements are added.
            for (int ir = 0; ir < AuxiliarCargosAbonosAuxiliar.Count; ir++)
            {
                AuxiliarCargosAbonosFinales.Add(AuxiliarCargosAbonosAuxiliar[ir]);

            }


            // Second pass over the same rows. Each entry is rebuilt the same way as in the first
            // pass, but only entries of the report month are kept.
            if (datatable.Rows.Count > 0)
            {


                foreach (DataRow Movimiento in datatable.Rows)
                {
                    rptInformeDiariodeBancosEnt Temp = new rptInformeDiariodeBancosEnt();


                    Auxiliar movimientoauxiliar = new Auxiliar();
                    movimientoauxiliar.IdMovimientoDetalle = long.Parse(Movimiento[14].ToString());
                    movimientoauxiliar.ClaveCuenta = Movimiento[0].ToString();
                    movimientoauxiliar.NombreCuenta = Movimiento[1].ToString();
                    movimientoauxiliar.Cuenta = movimientoauxiliar.ClaveCuenta + " " + movimientoauxiliar.NombreCuenta;
                    movimientoauxiliar.ClaveConcepto = Movimiento[2].ToString();
                    movimientoauxiliar.NombreConcepto = Movimiento[3].ToString();
                    movimientoauxiliar.Concepto = movimientoauxiliar.ClaveConcepto + " " + movimientoauxiliar.NombreConcepto;
                    movimientoauxiliar.FechaEmision = (DateTime)Movimiento[5];
                    movimientoauxiliar.Mes = movimientoauxiliar.FechaEmision.Month;
                    if (Movimiento[6] != null)
                    {
                        if (!string.IsNullOrEmpty(Movimiento[6].ToString()))
                        {
                            movimientoauxiliar.FechaVencimiento = (DateTime)Movimiento[6];
                        }
                        else
                        {
                            movimientoauxiliar.FechaVencimiento = (DateTime)Movimiento[5];
                        }
                    }
                    else
                    {
                        movimientoauxiliar.FechaVencimiento = (DateTime)Movimiento[5];
                    }

                    if (Movimiento[15] != null)
                    {
                        if (!string.IsNullOrEmpty(Movimiento[15].ToString()))
                        {
                            movimientoauxiliar.FechaCancelacion = (DateTime)Movimiento[15];
                        }
                    }
                    movimientoauxiliar.CargoAbono = Movimiento[7].ToString();
                    movimientoauxiliar.ImporteMovimiento = decimal.Parse(Movimiento[8].ToString());
                    movimientoauxiliar.Referencia = Movimiento[16].ToString();
                    movimientoauxiliar.Automatico = Movimiento[11] == null ? "" : (bool)Movimiento[11] ? "*" : "";





                    


                    if (!string.IsNullOrEmpty(movimientoauxiliar.SerieFolioAfecta))
                    {
                        if (movimientoauxiliar.SerieFolioAfecta == "0")
                        {
                            movimientoauxiliar.SerieFolioAfecta = string.Empty;
                        }
                    }

                    movimientoauxiliar.Poliza = string.Format("{0} {1}", Movimiento[13].ToString(), Movimiento[14].ToString());









                    if (Movimiento[9] != null)
                        if (!string.IsNullOrEmpty(Movimiento[9].ToString()))
                            movimientoauxiliar.ImporteCargo = decimal.Parse(Movimiento[9].ToString());
                    if (Movimiento[10] != null)
                        if (!string.IsNullOrEmpty(Movimiento[10].ToString()))
                            movimientoauxiliar.ImporteAbono = decimal.Parse(Movimiento[10].ToString());



                    // An entry is kept only when it is emitted in the chosen month and year and is
                    // either not cancelled or cancelled within that same month. With mes 3, a
                    // movement cancelled in month 4 is dropped. One cancelled in month 3 stays
                    // listed but is left out of the totals below.
                    if(movimientoauxiliar.FechaEmision.Month  == mes && movimientoauxiliar.FechaEmision.Year == anio && (!movimientoauxiliar.FechaCancelacion.HasValue || (movimientoauxiliar.FechaCancelacion.Value.Month == mes && movimientoauxiliar.FechaCancelacion.Value.Year == anio)))
                    {
                        AuxiliarCargosAbonosFinales.Add(movimientoauxiliar);
                    }

                }

            }




            // The second OrderByDescending replaces the first as the primary key. LINQ sorting is
            // stable, so SerieFolioOrden descending becomes the main order and CargoAbono
            // descending only breaks ties.
            AuxiliarCargosAbonosFinales = AuxiliarCargosAbonosFinales.OrderByDescending(p => p.CargoAbono).OrderByDescending(p => p.SerieFolioOrden).Cast<Auxiliar>().ToList();


            // This final sort by emission date is stable, so entries with the same date keep the
            // order set just above.
            AuxiliarCargosAbonosFinales = AuxiliarCargosAbonosFinales.OrderBy(p => p.FechaEmision).Cast<Auxiliar>().ToList();



           


            // FechaUltimoCargo is the latest emission date among "C" entries and stays unset when
            // there are none.
            if (AuxiliarCargosAbonosFinales.Where(s => s.CargoAbono == "C").OrderByDescending(s => s.FechaEmision).Cast<Auxiliar>().ToList().Count != 0)
            {
                EstadoCuenta.FechaUltimoCargo = AuxiliarCargosAbonosFinales.Where(s => s.CargoAbono == "C").OrderByDescending(s => s.FechaEmision).Cast<Auxiliar>().ToList()[0].FechaEmision;
            }

        


            // FechaUltimoAbono is taken the same way from "A" entries.
            if (AuxiliarCargosAbonosFinales.Where(s => s.CargoAbono == "A").OrderByDescending(s => s.FechaEmision).Cast<Auxiliar>().ToList().Count != 0)
            {
                EstadoCuenta.FechaUltimoAbono = AuxiliarCargosAbonosFinales.Where(s => s.CargoAbono == "A").OrderByDescending(s => s.FechaEmision).Cast<Auxiliar>().ToList()[0].FechaEmision;
            }



            // The prior balance is the net result of the first query, which covers everything
            // before the report month.
            EstadoCuenta.SaldoAnterior = SaldoAnteriorAnterioresMes;
            // Cargos sums ImporteCargo of uncancelled "I" entries, and Abonos sums ImporteAbono of
            // uncancelled "E" entries. With a prior balance of 1000, cargos of 500 and abonos of
            // 200, SaldoActual is 1300.
            EstadoCuenta.Cargos = AuxiliarCargosAbonosFinales.Where(s => s.CargoAbono == "I" && !s.FechaCancelacion.HasValue).Sum(s => s.ImporteCargo) ;
            EstadoCuenta.Abonos = AuxiliarCargosAbonosFinales.Where(s => s.CargoAbono == "E" && !s.FechaCancelacion.HasValue).Sum(s => s.ImporteAbono); 
            EstadoCuenta.SaldoActual = EstadoCuenta.SaldoAnterior + EstadoCuenta.Cargos - EstadoCuenta.Abonos;

            // Available credit is (LimiteCredito − SaldoActual) / 1000 rounded to a whole number
            // through the "0" format and parsed back. For a limit of 50000 and a balance of 12600
            // this gives 37.4, which becomes 37. A difference of zero gives 0.
            EstadoCuenta.CreditoDisponible = decimal.Parse(((EstadoCuenta.LimiteCredito - EstadoCuenta.SaldoActual) != 0 ? (EstadoCuenta.LimiteCredito - EstadoCuenta.SaldoActual) / 1000 : 0).ToString("0"));

            if (ordenado == 2)
            {
                AuxiliarCargosAbonosFinales = AuxiliarCargosAbonosFinales.OrderBy(p => p.FechaEmision).Cast<Auxiliar>().ToList();
            }



            // The filtered and sorted month entries become the detail list of the single statement
            // returned.
            EstadoCuenta.Auxiliar = AuxiliarCargosAbonosFinales;
            retorno.Add(EstadoCuenta);
            return retorno;
        }


    }
}
