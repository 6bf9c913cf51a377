/*
 * Provides the treasury-movement services: a yearly account statement built from raw SQL over
 * movement detail rows, a monthly ingress or egress total for one account, save, update, find and
 * delete wrappers over _DAO, and helpers that turn a comma-separated filter into an IN/BETWEEN
 * condition. The statement runs its queries through the ServiciosBaseDatos service inside the
 * transaction already open for the session database held in sm. Every save or update writes an
 * audit entry through RegistarBitacora, which resolves its services from the Spring context and
 * reads the user and connection string from sm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Enumeraciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data;
using SuperADMINISTRADOR.Retenciones;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        #region  Metodos Heredados
        /// <summary>
        /// Returns a one-element list holding the statement of account idCuenta for company idEmp
        /// and branch idSuc: the account key and name, an opening balance from before January 1 of
        /// anio, the detail lines of the period, and twelve monthly accumulations.
        /// </summary>
        public IList<EstadodeCuentaTes> ObtenerEstadodeCuentaAnualizado(int idEmp, int idSuc, int idCuenta, int anio, int mes, bool anualizado, DateTime fechaCorte, string col1, string col2, string col3, int totalVencidoVencer, int mes1, int mes2, bool chkSaldoEmpSuc, int ordenado = 0, string where = "")
        {
            IList<Auxiliar> auxiliares = new List<Auxiliar>();
            IList<Auxiliar> auxCompletos = new List<Auxiliar>();
            IList<EstadodeCuentaTes> estCta = new List<EstadodeCuentaTes>();
            // The period end is taken from mes2.
            mes = mes2;
            string fIni = string.Format("20050101");
            // Dates are built as yyyyMMdd text so that they compare correctly against
            // convert(varchar, fecha, 112) in the queries; anio 2023 gives "20230101".
            fIni = anio.ToString() + "0101";
            // DaysInMonth gives the true last day, leap years included: anio 2024 with mes2 2
            // gives "20240229".
            string fFin = string.Format("{0}{1}{2}", anio, mes.ToString("00"), System.DateTime.DaysInMonth(anio, mes).ToString("00"));

            Spring.Context.IApplicationContext context = ContextRegistry.GetContext();

            //PARA OBTENER EL NOMBRE DE LA CUENTA****
            var csExp = (IServiciosCuentaTesoreriaNivel)context.GetObject("ServiciosCuentaTesoreriaNivel");
            var ct = new EstadodeCuentaTes();
            var cc = new CuentaTesoreriaNivel();
            var cc2 = new CuentaDeCuentaPorPagar();
            // idCuenta must identify an existing account level, because the next lines read Clave
            // and Nombre from the result.
            cc = csExp.FindById(idCuenta);
            ct.CuentaClave = cc.Clave.ToString();
            ct.CuentaNombre = cc.Nombre;

            IServiciosBaseDatos sbd = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Both queries below run in the transaction the session already has open on its
            // current database.
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The opening balance stays 0 when there are no earlier movements: SUM over no rows
            // yields a database null, whose text is empty, so the parse below is skipped.
            decimal saldoAnterior = new decimal(0);
            //OBTENER SALDO ANTERIOR
            string qsaldoAnt = " select sum(md.importeIngreso)- sum(md.importeEgreso) from tblMovimientosTesoreriaDetalle md " +
                               " inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria " +
                               " where  convert(varchar, m.fecha,112) < '" + anio + "0101' and md.idct = " + idCuenta +
                               " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc;
            DataTable dtsaldoa = sbd.ObtenerDataTable(currentTransaction, qsaldoAnt);
            if (dtsaldoa.Rows.Count > 0)
            {
                // The aggregate query returns a single row, so the loop reads one value.
                foreach (DataRow r in dtsaldoa.Rows)
                {
                    if (!string.IsNullOrEmpty(r[0].ToString()))
                    {
                        saldoAnterior = decimal.Parse(r[0].ToString());
                    }
                }
            }

            // Obtener Totales de Los Auxiliares

            string qv = " select n.lineaImpresion, n.nombre,cie.clave,cie.nombre,cie.nombreCorto, m.fecha,md.fechaVencimiento," +
                        "md.ingresoEgreso,md.importePagar,importeIngreso, importeEgreso,md.movimientoAutomatico,md.id,tp.clave,m.clave,md.fechaCancelacion,md.referencia,tcie.clave" +
                        " from tblMovimientosTesoreriaDetalle md" +
                        " inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria" +
                        " inner join tblNiveles as n on n.id  = md.idct" +
                        " inner join tblConceptosIngresoEgresoTesoreria as cie on cie.id = md.idConceptoIngresoEgreso" +
                        " inner join tblTiposConceptosIngresoEgresoTesoreria as tcie on tcie.id = cie.idTipoConceptoIngresoEgresoTesoreria " +
                        " inner join tblTiposPolizas as tp on tp.id = m.idTipoPoliza " +
                        " where idEmpresa = " + idEmp + " and idSucursal = " + idSuc + " and idct = " + idCuenta +
                        " and convert(varchar, m.fecha,112) between '" + fIni + "' and '" + fFin + "' and (coalesce(m.fechaCancelacion, m.fecha)) <= '" + fFin + "' " +
                        " order by m.Fecha asc ";

            DataTable dt2 = sbd.ObtenerDataTable(currentTransaction, qv);
            if (dt2.Rows.Count > 0)
            {
                foreach (DataRow r in dt2.Rows)
                {
                    var saux = new rptInformeDiariodeBancosEnt();
                    var aux = new Auxiliar();
                    // Indexes follow the select list: 12 is the detail id, 0 and 1 the level's
                    // print line and name, 2 and 3 the concept key and name, 5 the movement date.
                    aux.IdMovimientoDetalle = long.Parse(r[12].ToString());
                    aux.ClaveCuenta = r[0].ToString();
                    aux.NombreCuenta = r[1].ToString();
                    aux.Cuenta = aux.ClaveCuenta + " " + aux.NombreCuenta;
                    aux.ClaveConcepto = r[2].ToString();
                    aux.NombreConcepto = r[3].ToString();
                    aux.Concepto = aux.ClaveConcepto + " " + aux.NombreConcepto;
                    aux.FechaEmision = (DateTime)r[5];
                    aux.Mes = aux.FechaEmision.Month;
                    aux.NombreMes = obtenerNombreMes(aux.FechaEmision.Month);
                    // A database-null due date has empty text, so the due date falls back to the
                    // movement date in column 5.
                    if (r[6] != null)
                    {
                        if (!string.IsNullOrEmpty(r[6].ToString()))
                        {
                            aux.FechaVencimiento = (DateTime)r[6];
                        }
                        else
                        {
                            aux.FechaVencimiento = (DateTime)r[5];
                        }
                    }
                    else
                    {
                        aux.FechaVencimiento = (DateTime)r[5];

                    }
                    // The cancellation date is set only when the row has one; otherwise the
                    // Auxiliar keeps its default.
                    if (r[15] != null)
                    {
                        if (!string.IsNullOrEmpty(r[15].ToString()))
                        {

                            aux.FechaCancelacion = (DateTime)r[15];
                        }
                    }



                    aux.CargoAbono = r[7].ToString();
                    // importePagar is parsed from its text, so a database null here makes the
                    // parse throw.
                    aux.ImporteMovimiento = decimal.Parse(r[8].ToString());
                    aux.Referencia = r[16].ToString();
                    // Automatic detail rows are marked with an asterisk and all others get an
                    // empty string.
                    aux.Automatico = r[11] == null ? "" : ((bool)r[11] ? "*" : "");

                    if (!string.IsNullOrEmpty(aux.SerieFolioAfecta))
                    {
                        if (aux.SerieFolioAfecta == "0")
                        {
                            aux.SerieFolioAfecta = string.Empty;
                        }
                    }
                    // The policy text is the policy type key, a space, and the movement key, for
                    // example "E 15".
                    aux.Poliza = string.Format("{0} {1}", r[13].ToString(), r[14].ToString());


                    // ImporteCargo comes from importeIngreso and ImporteAbono from importeEgreso;
                    // a null amount leaves the default value.
                    if (r[9] != null)
                        if (!string.IsNullOrEmpty(r[9].ToString()))
                            aux.ImporteCargo = decimal.Parse(r[9].ToString());
                    if (r[10] != null)
                        if (!string.IsNullOrEmpty(r[10].ToString()))
                            aux.ImporteAbono = decimal.Parse(r[10].ToString());
                    // The detail listing keeps only months from mes1 on, while auxCompletos keeps
                    // the whole year for the monthly totals. With mes1 3 and mes2 5 the listing
                    // shows March to May, and the totals use January to May.
                    if (aux.FechaEmision.Month >= mes1)
                    {
                        auxiliares.Add(aux);
                    }

                    auxCompletos.Add(aux);
                }

            }
            Func<Auxiliar, string> odb = p => p.SerieFolio;
            Func<Auxiliar, string> osb = p => p.CargoAbono;
            Func<Auxiliar, DateTime> otb = p => p.FechaEmision;
            auxiliares = auxiliares.OrderBy(odb)
                                    .ThenBy(osb)
                                   .ThenBy(otb).Cast<Auxiliar>().ToList();





            //Obtener Acumulados Mensuales
            IList<AcumuladoMensualTesoreria> acumuladosMensuales = new List<AcumuladoMensualTesoreria>();

            // LINQ OrderBy is stable, so the final order is by emission date, and rows with equal
            // dates keep the folio, charge/credit order from the sort above.
            auxiliares = auxiliares.OrderBy(p => p.FechaEmision).Cast<Auxiliar>().ToList();

            // Exactly twelve entries are produced. Months after mes2 have no rows, so their
            // balance carries forward unchanged. With an opening balance of 1000 and January
            // ingress of 500 and egress of 200, January ends at 1300, which becomes February's
            // SaldoAnterior.
            for (int x = 1; x <= 12; x++)
            {
                AcumuladoMensualTesoreria acumulado = new AcumuladoMensualTesoreria();

                acumulado.SaldoAnterior = saldoAnterior;
                // Filtering on the month alone is enough, because auxCompletos holds rows from one
                // year only.
                acumulado.Cargos = auxCompletos.Where(s => s.FechaEmision.Month == (x)).Sum(s => s.ImporteCargo);
                acumulado.Abonos = auxCompletos.Where(s => s.FechaEmision.Month == (x)).Sum(s => s.ImporteAbono);

                acumulado.SaldoActual = acumulado.SaldoAnterior + acumulado.Cargos - acumulado.Abonos;
                saldoAnterior = acumulado.SaldoActual;

                acumulado.NombreMes = obtenerNombreMes(x);
                acumuladosMensuales.Add(acumulado);


            }


            ct.Mensuales = acumuladosMensuales;
            ct.Auxiliar = auxiliares;

            estCta.Add(ct);
            return estCta;

        }
        /// <summary>
        /// Maps 1 to 12 to the Spanish month name; any other number yields an empty string.
        /// </summary>
        public string obtenerNombreMes(int mes)
        {
            switch (mes)
            {
                case 1: { return "Enero"; }
                case 2: { return "Febrero"; }
                case 3: { return "Marzo"; }
                case 4: { return "Abril"; }
                case 5: { return "Mayo"; }
                case 6: { return "Junio"; }
                case 7: { return "Julio"; }
                case 8: { return "Agosto"; }
                case 9: { return "Septiembre"; }
                case 10: { return "Octubre"; }
                case 11: { return "Noviembre"; }
                case 12: { return "Diciembre"; }
                default: { return ""; }
            }

        }
        /// <summary>
        /// Sums ingress (Cargos) or egress (Abonos) of account idCuenta for month mes of anio
        /// through a _DAO query on the mapped entities. With consolidado true the company and
        /// branch conditions are dropped, so every company and branch is summed. Returns 0 when
        /// nothing matches.
        /// </summary>
        public decimal ObtenerSaldoPorMovimientosMes(int idEmp, int idSuc, int idCuenta, int mes, int anio, enumTipoMovimiento tipo, bool consolidado = false)
        {
            var sumaImpDetalle = string.Empty;
            decimal? abono = 0;

            var fFin = string.Format("{0}0{1}{2}", anio, mes, DateTime.DaysInMonth(anio, mes).ToString("00"));
            var fIni = string.Format("{0}0{1}{2}", anio, mes, "01");
            // tipo must be Cargos or Abonos, because only these two values choose the column to
            // sum.
            if (tipo == enumTipoMovimiento.Cargos)
            {
                sumaImpDetalle = "det.ImporteIngreso";
            }
            else if (tipo == enumTipoMovimiento.Abonos)
            {
                sumaImpDetalle = "det.ImporteEgreso";
            }

            // The month is zero-padded: anio 2023 with mes 3 gives fIni "20230301" and fFin
            // "20230331".
            fIni = string.Format("{0}{1}{2}", anio, mes.ToString("00"), "01");
            fFin = string.Format("{0}{1}{2}", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));

            abono = (decimal?)_DAO.FindObjectByQuery("select sum(" + sumaImpDetalle + ") from MovimientoTesoreriaDetalle det where " +
                                      "det.CT.Id = " + idCuenta + " and (convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoTesoreria.Fecha),112) < '" + fFin + "' or convert(varchar,det.MovimientoTesoreria.Fecha,112) <='" + fFin + "') and convert(varchar,det.MovimientoTesoreria.Fecha,112) between '" + fIni + "' and '" + fFin + "' and "
                                      + (consolidado ? " " : " det.MovimientoTesoreria.Empresa.Id = " + idEmp + " and det.MovimientoTesoreria.Sucursal.Id = " + idSuc + " and ")
                                      + " det.CT.Id = " + idCuenta, new string[0], new object[0]);

            // SUM over no rows comes back null, and that case is returned as 0.
            return abono == null ? 0 : Convert.ToDecimal(abono);
        }
        #endregion
        #region Metodos Beta II

        public IList<MovimientoTesoreria> FindAll()
        {
            return _DAO.FindAll();
        }

        public MovimientoTesoreria Update(MovimientoTesoreria entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(MovimientoTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }

        public MovimientoTesoreria FindById(int idMovimientoCXP)
        {
            return _DAO.FindById(idMovimientoCXP);
        }

        /// <summary>
        /// An Id other than 0 is treated as an existing record, so it is updated and logged as
        /// Cambio; Id 0 is inserted and logged as Alta. Empresa, Sucursal and TipoPoliza must be
        /// set, because the audit text and ids are read from them.
        /// </summary>
        public MovimientoTesoreria Save(MovimientoTesoreria objMovInv)
        {
            Spring.Context.IApplicationContext serviceContext = ContextRegistry.GetContext();
            if (objMovInv.Id != 0)
            {
                _DAO.Update(objMovInv);
                this.RegistarBitacora(objMovInv.Empresa.Id, objMovInv.Sucursal.Id, EnumTipoMovimiento.Cambio,
                                      string.Format(" De dio de Alta el Movimientos de Tesoreria : {0} Del : {1} y Tipo Poliza: {2}.", objMovInv.Clave, objMovInv.Fecha.ToString("dd/MMM/yyyy"), objMovInv.TipoPoliza.Clave));
            }
            else
            {
                _DAO.Save(objMovInv);
                this.RegistarBitacora(objMovInv.Empresa.Id, objMovInv.Sucursal.Id, EnumTipoMovimiento.Alta,
                                      string.Format(" De dio de Alta el Movimientos de Tesoreria : {0} Del : {1} y Tipo Poliza: {2}.", objMovInv.Clave, objMovInv.Fecha.ToString("dd/MMM/yyyy"),objMovInv.TipoPoliza.Clave));
            }
            return objMovInv;
        }

        /// <summary>
        /// Always inserts, stamps Hora with the current time, and then points each detail back at
        /// this header before writing the Alta audit entry.
        /// </summary>
        public MovimientoTesoreria SaveSL(MovimientoTesoreria objMovCXP)
        {
            Spring.Context.IApplicationContext serviceContext = ContextRegistry.GetContext();
            objMovCXP.Hora = DateTime.Now;
            _DAO.Save(objMovCXP);
            for (int i = 0; i < objMovCXP.MovimientosTesoreriaDetalles.Count; i++)
            {
                objMovCXP.MovimientosTesoreriaDetalles[i].MovimientoTesoreria = objMovCXP;
            }


            this.RegistarBitacora(objMovCXP.Empresa.Id, objMovCXP.Sucursal.Id, EnumTipoMovimiento.Alta,
                                  string.Format(" De dio de Alta el Movimientos de Tesoreria : {0} Del : {1} y Tipo Poliza: {2}.", objMovCXP.Clave, objMovCXP.Fecha.ToString("dd/MMM/yyyy"), objMovCXP.TipoPoliza.Clave));
            return objMovCXP;
        }

        /// <summary>
        /// Same steps as SaveSL, but it updates the movement and logs the audit entry as Cambio.
        /// </summary>
        public MovimientoTesoreria UpdateSL(MovimientoTesoreria objMovCXP)
        {
            Spring.Context.IApplicationContext serviceContext = ContextRegistry.GetContext();
            objMovCXP.Hora = DateTime.Now;
            _DAO.Update(objMovCXP);
            for (int i = 0; i < objMovCXP.MovimientosTesoreriaDetalles.Count; i++)
            {
                objMovCXP.MovimientosTesoreriaDetalles[i].MovimientoTesoreria = objMovCXP;
            }


            this.RegistarBitacora(objMovCXP.Empresa.Id, objMovCXP.Sucursal.Id, EnumTipoMovimiento.Cambio,
                                  string.Format(" De dio de Alta el Movimientos de Tesoreria : {0} Del : {1} y Tipo Poliza: {2}.", objMovCXP.Clave, objMovCXP.Fecha.ToString("dd/MMM/yyyy"), objMovCXP.TipoPoliza.Clave));
            return objMovCXP;
        }

        #endregion
        /// <summary>
        /// Builds a parenthesised condition from a filter such as "1,3,5-8": with propiedad
        /// "m.clave" the result is "(  m.clave in (1,3)  or  m.clave between 5 and 8 ) ". If
        /// propiedad is empty, it returns an empty string.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            StringBuilder sbQuery = new StringBuilder();

            if (!string.IsNullOrEmpty(propiedad) || !string.IsNullOrEmpty(propiedad))
            {
                var _filtroINs = this.ObtenerFiltrosIN(filtro);
                var _filtroBetween = this.ObtenerFiltrosBetween(filtro);
                // _paso records whether a condition has already been written, so that " or " goes
                // only between conditions.
                bool _paso = false;
                sbQuery.Append("( ");
                if (!string.IsNullOrEmpty(_filtroINs))
                {
                    sbQuery.Append(string.Format(" {0} in ({1}) ", propiedad, _filtroINs));
                    _paso = true;
                }
                foreach (var _f in _filtroBetween)
                {
                    if (_paso)
                    {
                        sbQuery.Append(" or ");
                    }
                    sbQuery.Append(string.Format(" {0} between {1} ", propiedad, _f));
                    _paso = true;
                }
                sbQuery.Append(") ");

            }

            return sbQuery.ToString();
        }
        /// <summary>
        /// A filter with no dash is returned unchanged. Otherwise only the comma parts without a
        /// dash are kept and the trailing comma is removed: "1,3,5-8" gives "1,3", and "5-8" gives
        /// an empty string.
        /// </summary>
        private string ObtenerFiltrosIN(string filtro)
        {
            StringBuilder _retorno = new StringBuilder();
            if (!filtro.Contains('-'))
            {
                _retorno.Append(filtro);
            }
            else
            {
                var _separador = filtro.Split(',');
                foreach (string _s in _separador)
                {
                    if (!_s.Contains('-'))
                    {
                        _retorno.Append(_s + ",");
                    }
                }
                if (_retorno.Length > 1)
                {
                    _retorno.Remove(_retorno.Length - 1, 1);
                }
            }
            return _retorno.ToString();
        }

        /// <summary>
        /// Each comma part that holds a dash becomes "low and high" for a BETWEEN clause, so "5-8"
        /// gives "5 and 8". Only the first two pieces of a part are used.
        /// </summary>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> _retorno = new List<string>();
            if (filtro.Contains('-'))
            {
                var _separador = filtro.Split(',');
                foreach (string _s in _separador)
                {
                    if (_s.Contains('-'))
                    {
                        var _subSeparador = _s.Split('-');
                        _retorno.Add(string.Format("{0} and {1}", _subSeparador[0], _subSeparador[1]));
                    }
                }
            }
            return _retorno;
        }
        /// <summary>
        /// Looks up the company and branch names by id, takes the user id and name from sm, and
        /// writes the entry under the module name "MovimientosTesoreria" using the session
        /// connection string. sm.idUsuario must hold numeric text for int.Parse.
        /// </summary>
        private void RegistarBitacora(int idEmp, int idSuc, EnumTipoMovimiento tipo, string detalle)
        {
            Spring.Context.IApplicationContext serviceContext = ContextRegistry.GetContext();
            IServiciosBitacora _BT = (IServiciosBitacora)serviceContext.GetObject("ServiciosBitacora");
            IServiciosEmpresa empresas = (IServiciosEmpresa)serviceContext.GetObject("ServiciosEmpresa");
            IServiciosSucursal sucursales = (IServiciosSucursal)serviceContext.GetObject("ServiciosSucursal");

            Bitacora _bitacora = new Bitacora(idEmp, empresas.ObtenerEmpresaPorId(idEmp).Nombre, idSuc, sucursales.ObtenerSucursalDTOById(idSuc).Nombre,
                                              int.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(), "MovimientosTesoreria",
                                              tipo, detalle);
            _BT.GrabarBitacora(_bitacora, sm.cadenaConexion.ToString(), true);
        }

    }
}
