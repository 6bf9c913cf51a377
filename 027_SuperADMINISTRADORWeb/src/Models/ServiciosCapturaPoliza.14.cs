/*
 * Generates year-end closing and opening accounting entries (pólizas) for one company and branch,
 * and saves a policy header with an audit-log record. GenerarPolizaCierre deletes the year's
 * existing policies whose estado column is 5, reads annual balances and builds one detail line per
 * nonzero balance of the results accounts. It then adds a balancing line to the result-of-year
 * account and saves. GenerarPolizaApertura deletes a matching opening policy, builds lines from
 * leaf-account balances of the closing year, saves, prints and returns it. Collaborating services
 * are resolved by name from the Spring context on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza, IGenericServices<CapturaPoliza, int>
    {
        /// <summary>
        /// Builds and saves the closing policy, dated FechaPolizaCierre with Mes 13; nothing is
        /// returned to the caller.
        /// </summary>
        public void GenerarPolizaCierre(PolizaCierreAperturaUI _parametros)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaContable _serviciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            IServiciosSaldoMensualCapturaPoliza _serviciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)context.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosTipoPoliza _serviciosTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");
            IServiciosBaseDatos _servicioTB = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // Every account of the company, used below to resolve accounts by LineaImpresion and
            // by Id; each lookup takes element [0], so a referenced account missing from this list
            // throws.
            List<CuentaContable> cuentasContables = _serviciosCuentaContable.ObtenerCuentasContables(_parametros.IdEmpresa, "");
            int orden = 1;
            // The same transaction is shared by the scalar query and the DataTable query below.
            System.Data.SqlClient.SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // 9999 only forces the first pass; the loop ends when the query returns 0 through
            // ISNULL.
            int idp = 9999;
            while (idp != 0)
            {
                // Company, branch and year are formatted straight into the SQL text; TOP 1 means
                // one policy is found and deleted per iteration.
                string strqry = string.Format("select ISNULL((select top 1 id " +
                    "from tblCapturasPoliza where idEmpresa = {0} and idSucursal = {1} and YEAR(fecha) = {2} and estado = 5),0);", _parametros.IdEmpresa, _parametros.IdSucursal, _parametros.FechaPolizaCierre.Year);

                idp = Convert.ToInt32(_servicioTB.ExecuteScalar(trans, strqry));

                if (idp > 0)
                {
                    // Loads the policy by id (second argument 6) and deletes it only when a
                    // positive Id comes back.
                    CapturaPoliza cCierre = BuscarPoliza(new CapturaPoliza() { Id = idp }, 6);
                    if (cCierre.Id > 0)
                    {
                        Delete(cCierre);
                    }
                }
            }

            // Runs after the old policies are deleted and before the annual balances are read
            // below.
            _serviciosSaldoMensualCapturaPoliza.ActualizarSaldos("");
            CapturaPoliza polizaCierre = new CapturaPoliza
            {
                Empresa = new EmpresaDTO { Id = _parametros.IdEmpresa },
                Sucursal = new SucursalDTO { Id = _parametros.IdSucursal },
                Clave = _parametros.NumeroPolizaCierre,
                Concepto = _parametros.ConceptoPolizaCierre,
                Estado = enumEstadoPoliza.Cierre,
                Fecha = _parametros.FechaPolizaCierre,
                InformacionGenerica = new InformacionGenerica(),
                Mes = 13,
                TipoPoliza = _serviciosTipoPoliza.FindById(_parametros.TipoPolizaCierre),
                CapturaPolizaDetalle = new List<CapturaPolizaDetalle>()
            };

            // Distinct cuentaNivel1 values of accounts with balanceResultados = 2, cuentaNivel2 =
            // 0 and a positive idRubro; each value is later matched against an account's
            // LineaImpresion.
            System.Data.DataTable dtCuentasHijas = _servicioTB.ObtenerDataTable(trans,
                " select distinct cc.cuentaNivel1 " +
                " from tblCuentasContables cc " +
                " where cc.balanceResultados = 2 " +
                " and cc.idEmpresa = " + _parametros.IdEmpresa +
                " and cc.cuentaNivel2=0 " +
                " and isnull(cc.idRubro,0)>0 ;"
                );

            // Rows become anonymous objects, so their cuentaHija property is read back through
            // dynamic further down.
            List<object> ccMayoresResultados = new List<object>();
            ccMayoresResultados.AddRange(dtCuentasHijas.Rows.OfType<System.Data.DataRow>().Select(dr =>
                new
                {
                    cuentaHija = dr[0].ToString()
                }
            ));

            CuentaContable cuentaMayorUltimaEncontrada = null;
            // Annual balances are read once for the whole company and branch, then filtered in
            // memory per major account.
            List<SaldoMensualCapturaPoliza> movimientosEspeciales = _serviciosSaldoMensualCapturaPoliza.ObtenerSaldosAnuales(_parametros.FechaPolizaCierre.Year.ToString(), true,
                String.Format(" where smcp.Empresa.Id = {0} and smcp.Sucursal.Id = {1} ", _parametros.IdEmpresa, _parametros.IdSucursal), false);
            
            foreach (var item in ccMayoresResultados)
            {
                // Takes the first account whose LineaImpresion equals the row's string value.
                CuentaContable ccConHija = cuentasContables.Where(
                    f => f.LineaImpresion== ((dynamic)item).cuentaHija
                ).ToList()[0];
                
                CuentaContable ccMayor = ObtenerCuentaMayor(ccConHija);

                List<SaldoMensualCapturaPoliza> rsMovimientos = new List<SaldoMensualCapturaPoliza>();
                
                // Balances are gathered only when the major account differs from the previous
                // iteration's. Two consecutive rows under the same major account therefore yield
                // an empty list the second time, so its balances are not added twice. The match
                // compares the first four characters of LineaImpresion.
                if (cuentaMayorUltimaEncontrada == null)
                    rsMovimientos = movimientosEspeciales.Where(f => f.CuentaContable.LineaImpresion.Substring(0, 4) == ccMayor.LineaImpresion.Substring(0,4)).ToList();
                else if (ccMayor.Id != cuentaMayorUltimaEncontrada.Id)
                    rsMovimientos = movimientosEspeciales.Where(f => f.CuentaContable.LineaImpresion.Substring(0, 4) == ccMayor.LineaImpresion.Substring(0, 4)).ToList();

                foreach (var _mov in rsMovimientos)
                {
                    // The zero test is made on TSAC, while the amount posted is S12.
                    if (_mov.TSAC != 0)
                    {
                        // With NaturalezaDelSaldo 1 and the contrary flag off, S12 goes to cargo
                        // and abono is 0; the flag swaps the sides. Any other nature starts on
                        // abono. Example: nature 1, flag off, S12 = 1500.456 gives cargo 1500.46
                        // after the "0.00" round trip, abono 0.
                        decimal cargos = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _parametros.GenerarMovimientosContrariosCierre ? 0 : _mov.S12 : _parametros.GenerarMovimientosContrariosCierre ? _mov.S12 : 0;
                        decimal abonos = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _parametros.GenerarMovimientosContrariosCierre ? _mov.S12 : 0 : _parametros.GenerarMovimientosContrariosCierre ? 0 : _mov.S12;

                        CapturaPolizaDetalle movimiento = new CapturaPolizaDetalle
                        {
                            Concepto =  _parametros.ConceptoPolizaCierre,
                            CuentaContable =cuentasContables.Where( f => f.Id == _mov.CuentaContable.Id).ToList()[0],
                            ImporteCargo = Convert.ToDecimal(cargos.ToString("0.00")),
                            ImporteAbono= Convert.ToDecimal(abonos.ToString("0.00")),
                            Mes = 13,
                            Orden = orden,
                        };
                        // The cost center is copied only when the balance has one, so the line
                        // keeps its default otherwise.
                        if (_mov.CentroCosto != null)
                        {
                            movimiento.CentroCosto = _mov.CentroCosto;
                        }
                        // orden advances only for lines actually added, so lines are numbered 1..n
                        // without gaps.
                        orden++;
                        polizaCierre.CapturaPolizaDetalle.Add(movimiento);
                    }
                }

                // Stored after the lines are built so the next iteration can compare against it.
                cuentaMayorUltimaEncontrada = ccMayor;
            }

            //---- Aqui va la cuenta de resultado de ejercicio....
            if (_parametros.IdCuentaResultadoEjercicio > 0)
            {
                // Totals are taken from already-rounded amounts and rounded again. The balancing
                // line posts cargos minus abonos as abono: cargos 10000.00 and abonos 7500.00 give
                // abono 2500.00, and a larger abono total gives a negative abono. Its orden
                // continues from the last detail line.
                decimal totalcargos = Convert.ToDecimal((polizaCierre.CapturaPolizaDetalle.Sum(f => Convert.ToDecimal(f.ImporteCargo.ToString("0.00")))).ToString("0.00"));
                decimal totalabonos = Convert.ToDecimal((polizaCierre.CapturaPolizaDetalle.Sum(f => Convert.ToDecimal(f.ImporteAbono.ToString("0.00")))).ToString("0.00"));

                (polizaCierre.CapturaPolizaDetalle).Add(new CapturaPolizaDetalle
                    {
                    Concepto = _parametros.ConceptoPolizaCierre,
                    CuentaContable = cuentasContables.Where(f => f.Id == _parametros.IdCuentaResultadoEjercicio).ToList()[0],
                    ImporteCargo = 0,
                    ImporteAbono = Convert.ToDecimal((totalcargos - totalabonos).ToString("0.00")),
                    Mes = 13,
                    Orden = orden,
                });
            }

            // Final pass makes every stored amount, including the balancing line, hold two
            // decimals before saving.
            if (polizaCierre.CapturaPolizaDetalle!=null)
            {
                foreach (var cpd in polizaCierre.CapturaPolizaDetalle)
                {
                    cpd.ImporteCargo = Convert.ToDecimal(cpd.ImporteCargo.ToString("0.00"));
                    cpd.ImporteAbono = Convert.ToDecimal(cpd.ImporteAbono.ToString("0.00"));
                }
            }
            // The saved result is assigned but not returned.
            polizaCierre = SaveSL(polizaCierre);
        }

        /// <summary>
        /// Builds, saves, prints and returns the opening policy, dated FechaPolizaApertura with Mes
        /// 0 on the header and on every line.
        /// </summary>
        public CapturaPoliza GenerarPolizaApertura(PolizaCierreAperturaUI _parametros)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaContable _serviciosCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            IServiciosSaldoMensualCapturaPoliza _serviciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)context.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosTipoPoliza _serviciosTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");
           
            List<SaldoMensualCapturaPoliza> resultado = new List<SaldoMensualCapturaPoliza>();

            List<CuentaContable> cuentasContables = _serviciosCuentaContable.ObtenerCuentasContables(_parametros.IdEmpresa, "");

            int orden = 1;

            // Looks for an existing opening policy with the same company, branch, type, estado,
            // date and number (second argument 0). At most one match is deleted, unlike the loop
            // used for closing.
            CapturaPoliza cPoliza = BuscarPoliza(new CapturaPoliza()
            {
                Empresa = new EmpresaDTO { Id = _parametros.IdEmpresa },
                Sucursal = new SucursalDTO { Id = _parametros.IdSucursal },
                TipoPoliza = new TipoPoliza { Id = _parametros.TipoPolizaApertura },
                Estado = enumEstadoPoliza.Apertura,
                Fecha = _parametros.FechaPolizaApertura,
                Clave = _parametros.NumeroPolizaApertura,
            }, 0);
            if (cPoliza.Id > 0)
            {
                Delete(cPoliza);
            }

            // As in the closing method, this runs after the deletion and before balances are read.
            _serviciosSaldoMensualCapturaPoliza.ActualizarSaldos("");

            CapturaPoliza polizaCierre = new CapturaPoliza
            {
                Empresa = new EmpresaDTO { Id = _parametros.IdEmpresa },
                Sucursal = new SucursalDTO { Id = _parametros.IdSucursal },
                Clave = _parametros.NumeroPolizaApertura,
                Concepto = _parametros.ConceptoApertura,
                Estado = enumEstadoPoliza.Apertura,
                Fecha = _parametros.FechaPolizaApertura,
                InformacionGenerica = new InformacionGenerica(),
                Mes = 0,
                TipoPoliza = _serviciosTipoPoliza.FindById(_parametros.TipoPolizaApertura),
                CapturaPolizaDetalle = new List<CapturaPolizaDetalle>()
            };

            // Balances come from the closing year (FechaPolizaCierre.Year), not the opening date.
            // Only leaf accounts (NumeroHijos = 0) are included, and NoPasarSaldo accounts are
            // excluded both in the query and again in memory. Ordering by LineaImpresion makes
            // orden follow the accounts' print order.
            resultado = _serviciosSaldoMensualCapturaPoliza.ObtenerSaldosAnuales(_parametros.FechaPolizaCierre.Year.ToString(), true, String.Format(" where smcp.Empresa.Id = {0} and smcp.Sucursal.Id = {1} and smcp.CuentaContable.NumeroHijos = 0 and smcp.CuentaContable.NoPasarSaldo <> 1 ", _parametros.IdEmpresa, _parametros.IdSucursal), false).Where(f => f.CuentaContable.NoPasarSaldo == false).OrderBy(f => f.CuentaContable.LineaImpresion).ToList();

            orden = 1;
            foreach (var _mov in resultado)
            {
                if (_mov.TSAC != 0)
                {
                    // Same side rules as closing, but with TSAC as the amount and the opening
                    // contrary flag: nature 1 with the flag off puts TSAC on cargo.
                    decimal cargos = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _parametros.GenerarMovimientosContrariosApertura ? 0 : _mov.TSAC : _parametros.GenerarMovimientosContrariosApertura ? _mov.TSAC : 0;
                    decimal abonos = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _parametros.GenerarMovimientosContrariosApertura ? _mov.TSAC : 0 : _parametros.GenerarMovimientosContrariosApertura ? 0 : _mov.TSAC;

                    CapturaPolizaDetalle movimiento = new CapturaPolizaDetalle
                        {
                            Concepto = _parametros.ConceptoApertura,
                            CuentaContable = cuentasContables.Where(f => f.Id == _mov.CuentaContable.Id).ToList()[0],
                            ImporteCargo = Convert.ToDecimal(cargos.ToString("0.00")),
                            ImporteAbono = Convert.ToDecimal(abonos.ToString("0.00")),
                            Mes = 0,
                            Orden = orden,
                        };
                    if (_mov.CentroCosto != null)
                    {
                        movimiento.CentroCosto = _mov.CentroCosto;
                    }
                    orden++;
                    polizaCierre.CapturaPolizaDetalle.Add(movimiento);
                }
            }
            

            // Rounds every line to two decimals again before the save.
            if (polizaCierre.CapturaPolizaDetalle != null)
            {
                foreach (var cpd in polizaCierre.CapturaPolizaDetalle)
                {
                    cpd.ImporteCargo = Convert.ToDecimal(cpd.ImporteCargo.ToString("0.00"));
                    cpd.ImporteAbono = Convert.ToDecimal(cpd.ImporteAbono.ToString("0.00"));
                }
            }
            // The saved instance replaces the local one, so the printed and returned policy is
            // what SaveSL produced.
            polizaCierre = SaveSL(polizaCierre);

            ImprimirCapturaPoliza(polizaCierre);
            return polizaCierre;

        }

        /// <summary>
        /// Saves only the header through the SQL DAO inside the current transaction, then writes an
        /// audit-log "Alta" record.
        /// </summary>
        public CapturaPoliza GuardarCapturaPolizaEncabezado(CapturaPoliza entity)
        {
            // The header is persisted before the try block, so an audit-log failure never undoes
            // or blocks the save.
            CapturaPoliza poliza = _DAO_SQL.GuardarCapturaPolizaEncabezado(entity, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            try
            {
                Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
                VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora _servBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)context.GetObject("ServiciosBitacora");
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa _servEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal _servSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)context.GetObject("ServiciosSucursal");
                // The log text combines the saved id, type key plus policy number, the date as
                // dd/MM/yyyy, and the cargo and abono sums. Company and branch names are fetched
                // by id, and the user id and name are read from sm.
                VelleLio.Infraestructure.Core.Bitacora descripcionBitacora = new VelleLio.Infraestructure.Core.Bitacora(entity.Empresa.Id, _servEmpresa.ObtenerEmpresaPorId(entity.Empresa.Id).Nombre, entity.Sucursal.Id, _servSucursal.ObtenerSucursalDTOById(entity.Sucursal.Id).Nombre, Int32.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(), "CapturaPoliza", VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta, String.Format("Alta Póliza: Id({0}) {1}{2} {3} con suma de Cargos: {4} y Abonos: {5}.", poliza.Id, poliza.TipoPoliza.Clave, poliza.Clave, poliza.Fecha.ToString("dd/MM/yyyy"), poliza.SumaCargos.ToString("#,##0.00##"), poliza.SumaAbonos.ToString("#,##0.00##")));
                _servBitacora.GrabarBitacora(descripcionBitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception ex)
            {
                // Errors are logged under a logger named after the current request URL and then
                // swallowed; the saved policy is still returned.
                log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
            }
            return poliza;
        }
    }
}
