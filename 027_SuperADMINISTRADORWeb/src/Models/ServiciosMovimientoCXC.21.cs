/*
 * Builds a per-client yearly receivables report and computes the monthly charge and credit totals
 * behind it. The same service also wraps the movement data object (`_DAO`) for finding, saving,
 * updating and deleting movements. `ObtenerRelacionesAnaliticasAnualizadas` turns each distinct
 * query row into a relation. For every month in the requested range it calls
 * `ObtenerSaldoPorMovimientosMes` twice, once for charges and once for credits, and carries a
 * running balance forward from an opening balance. `Save` and `Update` stamp derived year, month
 * and company/branch ids onto the movement and its details before persisting. They then write a
 * `Bitacora` record through services looked up by name in the Spring context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using VelleLio.Base.View;
using Spring.Context;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Enumeraciones = SuperADMINISTRADOR.Core.Enumeraciones;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Runs `hql`, builds one relation per distinct key, fills twelve monthly slots and sorts
        /// the list. `mes` and `mesFin` are 1-based months that bound which slots are computed.
        /// `anio` is passed through to every balance lookup.
        /// </summary>
        public IList<RelacionAnaliticaClienteAnualizado> ObtenerRelacionesAnaliticasAnualizadas(string hql,
                                                                                                int ordenado,
                                                                                                int mes, int mesFin,
                                                                                                int anio, string where)
        {

            // Each element is cast to `object[]`, so the query must return projection rows. The
            // code reads positions 0 to 8, 15, 16 and 22, and `int.Parse` of a non-numeric value
            // at an id or clave position throws.
            ArrayList ListaMovimientoCXCDTO = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            IList<RelacionAnaliticaClienteAnualizado> listaRelaciones = new List<RelacionAnaliticaClienteAnualizado>();
            string clave = string.Empty;
            IList<string> listaValidarClaves = new List<string>();

            for (var i = 0; i < ListaMovimientoCXCDTO.Count; i++)
            {
                // The key joins, with no separator, client clave, company clave, account clave and
                // client clave again. Only the first row producing a given key becomes a relation,
                // and later rows with that key are ignored.
                clave = string.Format("{0}{1}{2}{3}", ((object[])(ListaMovimientoCXCDTO[i]))[1].ToString(), ((object[])(ListaMovimientoCXCDTO[i]))[4].ToString(),
                                                       ((object[])(ListaMovimientoCXCDTO[i]))[15].ToString(), ((object[])(ListaMovimientoCXCDTO[i]))[1].ToString());
                if (!listaValidarClaves.Contains(clave))
                {
                    //Agrega la clave de los nuevos clientes ala lista
                    listaValidarClaves.Add(clave);
                    // The opening balance comes from `ObtenerSaldoPorMes` for month 1 of `anio`.
                    // It is stored as `SaldoAnterior` and seeds the running balance of the first
                    // computed month.
                    decimal saldoInicial = ObtenerSaldoPorMes(
                        int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[0].ToString()),
                        int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[3].ToString()),
                        int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[6].ToString()),
                        int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[22].ToString()), 1,
                        anio, true, 1);
                    RelacionAnaliticaClienteAnualizado objRelacion = new RelacionAnaliticaClienteAnualizado();
                    // Positions 0–2 are client id, clave and name; 3–5 are company; 6–8 are
                    // branch. For the account, 22 is the id, 15 the clave and 16 the name.
                    objRelacion.Cliente = new ClienteDTO
                    {
                        Id = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[0].ToString()),
                        Clave = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[1].ToString()),
                        Nombre = ((object[])(ListaMovimientoCXCDTO[i]))[2].ToString()
                    };

                    objRelacion.Empresa = new EmpresaDTO
                    {
                        Id = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[3].ToString()),
                        Clave = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[4].ToString()),
                        Nombre = ((object[])(ListaMovimientoCXCDTO[i]))[5].ToString()
                    };

                    objRelacion.Sucursal = new SucursalDTO
                    {
                        Id = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[6].ToString()),
                        Clave = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[7].ToString()),
                        Nombre = ((object[])(ListaMovimientoCXCDTO[i]))[8].ToString()
                    };

                    objRelacion.Cuenta = new CuentaDeCuentaPorCobrar
                    {
                        Id = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[22].ToString()),
                        Clave = int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[15].ToString()),
                        Nombre = ((object[])(ListaMovimientoCXCDTO[i]))[16].ToString()
                    };

                    // Claves are also kept as strings because the final sort orders on these
                    // properties.
                    objRelacion.EmpresaClave = ((object[])(ListaMovimientoCXCDTO[i]))[4].ToString();
                    objRelacion.SucursalClave = ((object[])(ListaMovimientoCXCDTO[i]))[7].ToString();
                    objRelacion.CuentaClave = ((object[])(ListaMovimientoCXCDTO[i]))[15].ToString();
                    objRelacion.SaldoAnterior = saldoInicial;

                    // The arrays always have twelve slots, index 0 being January, whatever range
                    // was requested.
                    objRelacion.Cargos = new decimal[12];
                    objRelacion.Abonos = new decimal[12];
                    objRelacion.Saldo = new decimal[12];

                    for (var j = 0; j <= 11; j++)
                    {

                        // Only months inside the inclusive range `mes`..`mesFin` are queried. If
                        // `mes` is greater than `mesFin`, no month qualifies and every slot stays
                        // zero.
                        if (j + 1 >= mes && j + 1 <= mesFin)
                        {
                            // Both calls pass `tipoMov` 1, so the totals come from the receivables
                            // movement listing rather than from the HQL sum queries.
                            decimal cargo = ObtenerSaldoPorMovimientosMes(int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[0].ToString()),
                                                               int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[3].ToString()),
                                                               int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[6].ToString()),
                                                               int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[22].ToString()), (j + 1),
                                                               anio, Enumeraciones.enumTipoMovimiento.Cargos, 1);
                            decimal abono = ObtenerSaldoPorMovimientosMes(int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[0].ToString()),
                                                               int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[3].ToString()),
                                                                 int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[6].ToString()),
                                                               int.Parse(((object[])(ListaMovimientoCXCDTO[i]))[22].ToString()), (j + 1),
                                                               anio, Enumeraciones.enumTipoMovimiento.Abonos, 1);
                            decimal saldo = cargo - abono;
                            // `Saldo1`..`Saldo12` receive only the month's net movement, without
                            // the carried balance. Out-of-range months keep whatever value these
                            // properties already had.
                            objRelacion.Saldo1 = j == 0 ? cargo - abono : objRelacion.Saldo1;
                            objRelacion.Saldo2 = j == 1 ? cargo - abono : objRelacion.Saldo2;
                            objRelacion.Saldo3 = j == 2 ? cargo - abono : objRelacion.Saldo3;
                            objRelacion.Saldo4 = j == 3 ? cargo - abono : objRelacion.Saldo4;
                            objRelacion.Saldo5 = j == 4 ? cargo - abono : objRelacion.Saldo5;
                            objRelacion.Saldo6 = j == 5 ? cargo - abono : objRelacion.Saldo6;
                            objRelacion.Saldo7 = j == 6 ? cargo - abono : objRelacion.Saldo7;
                            objRelacion.Saldo8 = j == 7 ? cargo - abono : objRelacion.Saldo8;
                            objRelacion.Saldo9 = j == 8 ? cargo - abono : objRelacion.Saldo9;
                            objRelacion.Saldo10 = j == 9 ? cargo - abono : objRelacion.Saldo10;
                            objRelacion.Saldo11 = j == 10 ? cargo - abono : objRelacion.Saldo11;
                            objRelacion.Saldo12 = j == 11 ? cargo - abono : objRelacion.Saldo12;

                            // The slot balance is cumulative. For example, with an opening balance
                            // of 100, a charge of 50 and a credit of 20, the slot holds 130, and
                            // 130 becomes the opening for the next month.
                            saldo = saldo + saldoInicial;

                            objRelacion.Cargos[j] = cargo;
                            objRelacion.Abonos[j] = abono;
                            objRelacion.Saldo[j] = saldo;

                            saldoInicial = saldo;
                        }
                        else
                        {
                            // Months outside the range get zero, including the balance slot, so a
                            // balance is not carried into later out-of-range months.
                            objRelacion.Cargos[j] = 0;
                            objRelacion.Abonos[j] = 0;
                            objRelacion.Saldo[j] = 0;
                        }
                    }

                    // Out-of-range months contribute zero, so this equals the last computed
                    // running balance; in the example above it is 100 + 50 − 20 = 130. With no
                    // months computed, it equals `SaldoAnterior`.
                    objRelacion.SaldoActual = objRelacion.SaldoAnterior + objRelacion.Cargos.Sum() - objRelacion.Abonos.Sum();
                    listaRelaciones.Add(objRelacion);

                }
            }

            // `ordenado` 1 breaks ties by numeric client clave; any other value breaks ties by
            // client name. The first three keys are strings, so they compare as text, and "10"
            // sorts before "9".
            if (ordenado == 1)
            {
                listaRelaciones = listaRelaciones.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.CuentaClave).ThenBy(p => p.Cliente.Clave).Cast<RelacionAnaliticaClienteAnualizado>().ToList();
            }
            else
            {
                listaRelaciones = listaRelaciones.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.CuentaClave).ThenBy(p => p.Cliente.Nombre).Cast<RelacionAnaliticaClienteAnualizado>().ToList();
            }

            return listaRelaciones;
           
        }

        /// <summary>
        /// Returns the charge or credit total of one month for a client and account. Null or
        /// missing sums come back as 0.
        /// </summary>
        public decimal ObtenerSaldoPorMovimientosMes(int idCliente,int idEmp,int idSuc, int idCuenta, int mes, int anio, Enumeraciones.enumTipoMovimiento tipo, int tipoMov, bool consolidado = false, int idConsignado = 0, bool notasCreditoNegativas = false, bool consolidadoSucursales = false)
        {
            string campoSaldo = string.Empty;
            // Starts at 0, so a `tipo` other than `Cargos` or `Abonos` in the listing path returns
            // 0.
            decimal? saldo = 0;
            string fechaFinal = string.Format("{0}0{1}{2}",
                           anio,
                           mes, DateTime.DaysInMonth(anio, mes).ToString("00"));
            string fechaInicio = string.Format("{0}0{1}01",
                           anio,
                           mes);

            //Metodo atipico
            IList<Auxiliar> listaTest;
            // With `tipoMov` 1, the total is summed from the `Auxiliar` rows of
            // `ObtenerMovimientosCXCPorAnioMes`. The consolidation flags and consignee id are
            // passed through, and an empty list sums to 0.
            if (tipoMov == 1)
            {
                listaTest = ObtenerMovimientosCXCPorAnioMes(idEmp, idSuc, idCliente, idCuenta, anio, mes, 1, consolidado, notasCreditoNegativas, idConsignado, consolidadoSucursales);

                if (tipo == Enumeraciones.enumTipoMovimiento.Cargos)
                {
                    saldo = listaTest.Sum(p => p.ImporteCargo);
                }
                else if (tipo == Enumeraciones.enumTipoMovimiento.Abonos)
                {
                    saldo = listaTest.Sum(p => p.ImporteAbono);
                }
            }
            else
            {
                // Any `tipoMov` other than 1 reaches this branch and builds an HQL query instead.
                string sql = "";
                string cntcl = "";
                if (tipoMov == 1)
                {
                    if (idConsignado == 0)
                    {
                        cntcl = "Cliente";
                    }
                    else
                    {
                        cntcl = "Consignado";
                        idCliente = idConsignado;
                    }
                    sql = "CXC";
                }
                else
                {
                    // Here the entity names become `MovimientoCXPDetalle` and `MovimientoCXP`, and
                    // rows are filtered by the `Proveedor` id taken from `idCliente`.
                    cntcl = "Proveedor";
                    sql = "CXP";
                }
            
                // `Cargos` sums `ImporteCargo` and `Abonos` sums `ImporteAbono`; the chosen column
                // name is spliced into `sum()`.
                if (tipoMov == 1 && tipo == Enumeraciones.enumTipoMovimiento.Cargos || tipo == Enumeraciones.enumTipoMovimiento.Cargos)
                {
                    campoSaldo = "det.ImporteCargo";
                }
                else if (tipo == Enumeraciones.enumTipoMovimiento.Abonos)
                {
                    campoSaldo = "det.ImporteAbono";
                }

                //Metodo para sin importar la fecha del movimiento  la fecha de cancelacion le toca el mismo mes de los abonos
                fechaInicio = string.Format("{0}{1}01",
                              anio,
                              mes.ToString("00"));
                // Both bounds use the yyyyMMdd form that matches SQL Server `convert` style 112,
                // so string comparison orders them as dates. For example, `anio` 2024 and `mes` 2
                // give "20240201" and "20240229". The query keeps details whose movement date
                // falls between these bounds and filters by account id. It also restricts by
                // company and branch only when neither `consolidado` nor `consolidadoSucursales`
                // is set.
                fechaFinal = string.Format("{0}{1}{2}",
                               anio,
                               mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));
                decimal? saldoDiferencia = 0;
                if (tipoMov == 1)
                {
                    saldoDiferencia = (decimal?)_DAO.FindObjectByQuery("select sum(det.Diferencia) from Movimiento" + sql + "Detalle det where det."
                            + cntcl + ".Id = " + idCliente+" and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + sql + ".Fecha),112) < '"
                            + fechaFinal + "' or convert(varchar,det.Movimiento" + sql + ".Fecha,112) <='" + fechaFinal + "') "
                            + "and convert(varchar,det.Movimiento" + sql + ".Fecha,112) between '" + fechaInicio + "' and '"
                            + fechaFinal + "' and " + (!consolidado ? (!consolidadoSucursales ? " det.Movimiento" + sql + ".Empresa.Id = " + idEmp + " and det.Movimiento" + sql + ".Sucursal.Id = " + idSuc + " and " : "") : " ") + " det." + sql + ".Id = " + idCuenta, new string[0], new object[0]);

                    if (!saldo.HasValue)
                        saldoDiferencia = 0;

                    decimal? saldo2 = (decimal?)_DAO.FindObjectByQuery("select sum(" + campoSaldo + ") from Movimiento" + sql + "Detalle det where det."
                            + cntcl + ".Id = " + idCliente+" and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + sql + ".Fecha),112) < '"
                            + fechaFinal + "' or convert(varchar,det.Movimiento" + sql + ".Fecha,112) <='" + fechaFinal + "') "
                            + "and convert(varchar,det.Movimiento" + sql + ".Fecha,112) between '" + fechaInicio + "' and '"
                            + fechaFinal + "' and " + (!consolidado ? (!consolidadoSucursales ? " det.Movimiento" + sql + ".Empresa.Id = " + idEmp + " and det.Movimiento" + sql + ".Sucursal.Id = " + idSuc + " and " : "") : " ") + " det." + sql + ".Id = " + idCuenta, new string[0], new object[0]);

                    if (campoSaldo == "det.ImporteAbono")
                        if (saldo2.HasValue)
                            saldo2 = saldo2 - saldoDiferencia;

                    saldo = saldo2;
            
                }
                else
                
                    saldo = (decimal?)_DAO.FindObjectByQuery("select sum(" + campoSaldo + ") from Movimiento" + sql + "Detalle det where det."
                            + cntcl + ".Id = " + idCliente+" and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + sql + ".Fecha),112) < '"
                            + fechaFinal + "' or convert(varchar,det.Movimiento" + sql + ".Fecha,112) <='" + fechaFinal + "') "
                            + "and convert(varchar,det.Movimiento" + sql + ".Fecha,112) between '" + fechaInicio + "' and '"
                            + fechaFinal + "' and " + (!consolidado ? (!consolidadoSucursales ? " det.Movimiento" + sql + ".Empresa.Id = " + idEmp + " and det.Movimiento" + sql + ".Sucursal.Id = " + idSuc + " and " : "") : " ") + " det." + sql + ".Id = " + idCuenta, new string[0], new object[0]);
            }

            // `SUM` over no matching rows yields null, which becomes 0 here.
            return (!saldo.HasValue) ? 0 : Convert.ToDecimal(saldo);
        }

        

        /// <summary>
        /// Delegates to the data object with no filtering.
        /// </summary>
        public IList<MovimientoCXC> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Persists an existing movement and records a `Cambio` entry in the log. The movement's
        /// `Empresa`, `Sucursal`, `TipoPoliza` and `Fecha` must be set, because each is
        /// dereferenced.
        /// </summary>
        public MovimientoCXC Update(MovimientoCXC objMovCXC)
        {
            // The context is fetched on each call and used to resolve the log and policy-type
            // services by name.
            IApplicationContext context = ContextRegistry.GetContext();

            // Year and month are always recomputed from `Fecha`, so edits to the date keep these
            // columns consistent.
            objMovCXC.Anio = objMovCXC.Fecha.Year;
            objMovCXC.Mes = objMovCXC.Fecha.Month;

            // Each detail receives the header's company and branch ids before the update, so the
            // details follow the header's current company and branch.
            foreach (MovimientoCXCDetalle detalle in objMovCXC.MovimientosCXCDetalles)
            {
                detalle.IdEmpresaFormula = objMovCXC.Empresa.Id;
                detalle.IdSucursalFormula = objMovCXC.Sucursal.Id;
            }

            // The update happens before the log entry, so a failing update writes no log.
            _DAO.Update(objMovCXC);

            string mensaje = string.Empty;

            if (objMovCXC != null)
            {
                IServiciosBitacora serviciosBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
                IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");

                string descripcion = string.Empty;

                // The text contains the policy-type clave from a fresh `FindById`, the movement
                // clave and the date as dd/MMM/yyyy, upper-cased. The month abbreviation follows
                // the current culture.
                descripcion = "Se Actualizo el Tipo Poliza: " + serviciosTipoPoliza.FindById(objMovCXC.TipoPoliza.Id).Clave + ", con Numero: " + objMovCXC.Clave + ", con fecha :" + DateTime.Parse(objMovCXC.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper();
                // Company and branch ids come from the movement, while names, user id, user name
                // and the connection string are read from `sm`. `int.Parse` throws if the user id
                // is not numeric.
                VelleLio.Infraestructure.Core.Bitacora objBitacora = new VelleLio.Infraestructure.Core.Bitacora
                {
                    Catalogo = "MovimientoCXC",
                    Fecha = DateTime.Now,
                    Descripcion = descripcion,
                    IdEmpresa = objMovCXC.Empresa.Id,
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = objMovCXC.Sucursal.Id,
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio
                };

                // The log is written through the connection string read from `sm`, not through
                // `_DAO`.
                serviciosBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
            }
            return objMovCXC;

        }

        /// <summary>
        /// Passes the entity to `_DAO.MakeTransient`; no log entry is written for this path.
        /// </summary>
        public void Delete(MovimientoCXC entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Delegates to the data object by primary key.
        /// </summary>
        public MovimientoCXC FindById(int idMovimientoCXC)
        {
            return _DAO.FindById(idMovimientoCXC);
        }

        /// <summary>
        /// Inserts a new movement or updates an existing one, then logs it with the details listed
        /// in the description.
        /// </summary>
        public MovimientoCXC Save(MovimientoCXC objMovCXC)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosAcumuladoCXC serviciosAcumuladoCXC = (IServiciosAcumuladoCXC)context.GetObject("ServiciosAcumuladoCXC");
            IServiciosTipoComprobanteVenta serviciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)context.GetObject("ServiciosTipoComprobanteVenta");

            // `Hora` is stamped with the current time on every save, including saves of existing
            // movements.
            objMovCXC.Hora = DateTime.Now;
            objMovCXC.Mes = objMovCXC.Fecha.Month;
            objMovCXC.Anio = objMovCXC.Fecha.Year;

            foreach (MovimientoCXCDetalle detalle in objMovCXC.MovimientosCXCDetalles)
            {
                detalle.IdEmpresaFormula = objMovCXC.Empresa.Id;
                detalle.IdSucursalFormula = objMovCXC.Sucursal.Id;
            }

            // A non-zero `Id` means the movement already exists and is updated; an `Id` of 0 is
            // inserted.
            if (objMovCXC.Id != 0)
            {
                _DAO.Update(objMovCXC);
            }
            else
            {
                _DAO.Save(objMovCXC);
            }

            string mensaje = string.Empty;

            if (objMovCXC != null)
            {
                IServiciosBitacora serviciosBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
                IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");

                string descripcion = string.Empty;

                string douc = "";

                // Appends serie, folio, affected serie, affected folio and amount for every
                // detail. The description grows with the number of details.
                foreach (MovimientoCXCDetalle detalle in objMovCXC.MovimientosCXCDetalles)
                {
                    douc += " Serie: " +detalle.DocuSerie+" folio: "+detalle.DocuNumero+" SerieAfecta: "+detalle.DocuAfectaSerie+" folioAfecta: "
                        +detalle.DocuAfectaNumero+" Importe: "+detalle.ImportePagar;
                }


                // Same header text pattern as `Update`, with "Se Guardo el comprobante" and the
                // detail summary appended.
                descripcion = "Se Guardo el comprobante: " + serviciosTipoPoliza.FindById(objMovCXC.TipoPoliza.Id).Clave + ", con Numero: " + objMovCXC.Clave + ", con fecha :" + DateTime.Parse(objMovCXC.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper() + " Detalles: "+douc;
                // The log type is `Cambio` only when `InformacionGenerica.Comentario` exactly
                // equals "Se modificó el Movimiento de CXC"; any other text, including a different
                // case or accent, logs `Alta`.
                VelleLio.Infraestructure.Core.Bitacora objBitacora = new VelleLio.Infraestructure.Core.Bitacora
                {
                    Catalogo = "MovimientoCXC",
                    Fecha = DateTime.Now,
                    Descripcion = descripcion,
                    IdEmpresa = objMovCXC.Empresa.Id,
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = objMovCXC.Sucursal.Id,
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = objMovCXC.InformacionGenerica.Comentario == "Se modificó el Movimiento de CXC" ? VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio : VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta          
                };

                // Written after the insert or update, with the same connection string source as in
                // `Update`.
                serviciosBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
            }


            return objMovCXC;
        }
    }
}
