using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Enumeraciones;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The members of IServiciosMovimientoCXP that the cheque, supplier-payment and payables
    /// controllers call and no other piece of the class holds, written from those callers and from
    /// the receivables siblings (ServiciosMovimientoCXC).
    /// </summary>
    public partial class ServiciosMovimientoCXP
    {
        /// <summary>
        /// Last number (Clave) used by the supplier vouchers of this voucher type, following the
        /// type's numbering (monthly, yearly, never restarted); 0 when there is none.
        /// </summary>
        public int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            return _DAO.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha);
        }

        /// <summary>
        /// The supplier voucher of that day's month for the voucher type, or a new unsaved one
        /// filled with the key when there is none.
        /// </summary>
        public MovimientoCXP ObtenerMovimientoCXP(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            return _DAO.ObtenerMovimientoCXP(idEmpresa, idSucursal, idTipoPoliza, fecha);
        }

        /// <summary>
        /// Smallest supplier voucher Id of that day, voucher type, company and branch, or 0 when there
        /// is none (the time of day is ignored).
        /// </summary>
        public int ObtenerIdPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc)
        {
            return ObtenerIdPolizaDelDia(fecha, idTipoPoliza, idEmp, idSuc, null);
        }

        /// <summary>
        /// As ObtenerIdPolizaDelDia, for the voucher with that number (Clave).
        /// </summary>
        public int ObtenerIdPolizaDelDiaNumero(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc, int numero)
        {
            return ObtenerIdPolizaDelDia(fecha, idTipoPoliza, idEmp, idSuc, numero);
        }

        private int ObtenerIdPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc, int? numero)
        {
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sql = "select isnull(min(mov.id),0) from tblMovimientosCXP mov with(nolock) where convert(varchar,mov.fecha,112) = @fecha and mov.idTipoPoliza = @idTipoPoliza and mov.idEmpresa = @idEmpresa and mov.idSucursal = @idSucursal" +
                         (numero.HasValue ? " and mov.clave = @numero" : "");
            using (SqlCommand cmd = new SqlCommand(sql, transaction.Connection, transaction))
            {
                cmd.Parameters.AddWithValue("@fecha", fecha.ToString("yyyyMMdd"));
                cmd.Parameters.AddWithValue("@idTipoPoliza", idTipoPoliza);
                cmd.Parameters.AddWithValue("@idEmpresa", idEmp);
                cmd.Parameters.AddWithValue("@idSucursal", idSuc);
                if (numero.HasValue)
                {
                    cmd.Parameters.AddWithValue("@numero", numero.Value);
                }
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Inserts a charge line of a supplier voucher made by the treasury (a cheque or transfer that
        /// pays a supplier document) through spInsertarDetalleMovimientoCXPCargoTeso, with the
        /// arguments in the order ServiciosCheque.ModificarCarteraProveedores passes them for an
        /// advance; returns the new line's Id.
        /// </summary>
        public long InsertarDetalleMovimientoCXPCargoTeso(MovimientoCXPDetalle md)
        {
            var servicios = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var parametros = new List<string>
            {
                md.IdMovimientoCXP.ToString(),
                md.CXP.Id.ToString(),
                md.Proveedor.Id.ToString(),
                md.ConceptoCargoAbonoCXP.Id.ToString(),
                md.DocuSerie ?? "",
                md.Orden.ToString(),
                md.DocuNumero.ToString(),
                md.MovimientoAutomatico ? "1" : "0",
                md.CargoAbono,
                md.ImporteAbono.ToString(),
                md.FechaVencimiento.HasValue ? md.FechaVencimiento.Value.ToString("yyyyMMdd") : "null",
                md.ImportePagar.ToString("0.00"),
                md.Compra != null && md.Compra.Id != 0 ? md.Compra.Id.ToString() : "null",
                md.Usuario.Id.ToString(),
                md.Moneda != null ? md.Moneda.Id.ToString() : "null",
                "null",
                md.DocuAfectaSerie ?? "",
                md.DocuAfectaNumero.ToString(),
                md.ImporteCargo.ToString("0.00"),
                md.FormaPago ?? "",
                md.FacturaProveedor ?? "",
                md.Diferencia.ToString(),
                md.ImporteFactura.ToString(),
                md.Cheque != null && md.Cheque.Id != 0 ? md.Cheque.Id.ToString() : "null",
                md.IvaGrabado.ToString("0.00"),
                md.IvaRetenido.ToString("0.00"),
                md.IsrRetenido.ToString("0.00"),
                md.SubtotalTasa0.ToString("0.00"),
                md.SubtotalExento.ToString("0.00"),
                md.Ieps.ToString("0.00"),
                md.TipoCambio.ToString()
            };
            return servicios.InsertarDetalleMovimientoCXPCargoTeso(parametros, transaction);
        }

        /// <summary>
        /// Analytic relation of suppliers for one month. hql is the query that
        /// CuentasPorPagarController.GuardarParametrosRelacionesAnaliticasProveedores builds: every
        /// supplier line from 2010 up to the end of the month, in the columns ConvertirRelaciones
        /// reads. Per company, branch (all branches together when consolidar), account and supplier,
        /// the lines before the month give the opening balance and each line of the month carries
        /// the running balance; a supplier with an opening balance and no line in the month keeps
        /// one line with no amounts. Lines cancelled up to the end of the month do not count.
        /// ordenado 1 orders the suppliers by key, anything else by name; agruparAntesPor "1"
        /// (Empresa - Sucursal) orders by company and branch first. The amounts are those of the
        /// query (ConvertirRelaciones converts foreign-currency lines), so enPesos changes nothing
        /// here; where is already part of hql.
        /// </summary>
        public IList<RelacionAnaliticaProveedor> ObtenerRelacionesAnaliticas(string hql, int ordenado, int mes, int anio, string where, string agruparAntesPor, bool Diot, bool consolidar, bool enPesos = false)
        {
            IList<RelacionAnaliticaProveedor> lineas = ConvertirRelaciones((ArrayList)_DAO.FindObjectsByQuery(hql, 1));
            DateTime inicioMes = new DateTime(anio, mes, 1);
            DateTime finMes = inicioMes.AddMonths(1).AddDays(-1);
            var relaciones = new List<RelacionAnaliticaProveedor>();

            var grupos = lineas
                .Where(l => l.FechaCancelacion == null || l.FechaCancelacion.Value.Date > finMes)
                .GroupBy(l => new { Empresa = l.Empresa.Id, Sucursal = consolidar ? 0 : l.Sucursal.Id, Cuenta = l.Cuenta.Id, Proveedor = l.Proveedor.Id });
            foreach (var grupo in grupos)
            {
                decimal saldoAnterior = grupo.Where(l => l.FechaEmision < inicioMes).Sum(l => l.ImporteCargo - l.ImporteAbono);
                var delMes = grupo.Where(l => l.FechaEmision >= inicioMes && l.FechaEmision <= finMes.AddDays(1).AddTicks(-1))
                                  .OrderBy(l => l.FechaEmision).ThenBy(l => l.DocuNumero).ToList();
                if (delMes.Count == 0)
                {
                    if (saldoAnterior == 0)
                    {
                        continue;
                    }
                    RelacionAnaliticaProveedor primera = grupo.First();
                    primera.ImporteCargo = 0;
                    primera.ImporteAbono = 0;
                    primera.DocuSerie = "";
                    primera.DocuNumero = 0;
                    primera.DocuAfectaSerie = "";
                    primera.DocuAfectaNumero = 0;
                    delMes.Add(primera);
                }

                decimal saldo = saldoAnterior;
                foreach (RelacionAnaliticaProveedor linea in delMes)
                {
                    saldo += linea.ImporteCargo - linea.ImporteAbono;
                    linea.SaldoAnterior = saldoAnterior;
                    linea.SaldoActual = saldo;
                    linea.Diot = Diot;
                    linea.EmpresaClave = linea.Empresa.Clave.ToString();
                    linea.SucursalClave = consolidar ? "" : linea.Sucursal.Clave.ToString();
                    linea.ProveedorClave = linea.Proveedor.Clave.ToString();
                    linea.ProveedorNombre = linea.Proveedor.Nombre;
                    linea.SerieFolio = linea.DocuNumero == 0 ? "" : linea.DocuSerie + linea.DocuNumero;
                    relaciones.Add(linea);
                }
            }

            bool empresaSucursalPrimero = agruparAntesPor == "1";
            return relaciones
                .OrderBy(r => empresaSucursalPrimero ? r.EmpresaClave : "")
                .ThenBy(r => empresaSucursalPrimero ? r.SucursalClave : "")
                .ThenBy(r => r.CuentaClave)
                .ThenBy(r => ordenado == 1 ? r.Proveedor.Clave.ToString("D10") : r.Proveedor.Nombre)
                .ThenBy(r => r.Proveedor.Id)
                .ToList();
        }

        /// <summary>
        /// Yearly analytic relation of suppliers: one row per supplier, company and account of the
        /// hql rows (same query as the monthly relation), with the charges, payments and running
        /// balance of each month from mes to mesFin, as the receivables relation
        /// (ServiciosMovimientoCXC.ObtenerRelacionesAnaliticasAnualizadas) does it through the
        /// balance queries of the receivables service for the payables tables (tipo 2).
        /// </summary>
        public IList<RelacionAnaliticaProveedorAnualizado> ObtenerRelacionesAnaliticasAnualizadas(string hql, int ordenado, int mes, int mesFin, int anio, string where, string agruparAntesPor, bool Diot)
        {
            var servCXC = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            ArrayList filas = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            var relaciones = new List<RelacionAnaliticaProveedorAnualizado>();
            var claves = new HashSet<string>();

            foreach (object[] fila in filas)
            {
                int idProveedor = int.Parse(fila[0].ToString());
                int idEmpresa = int.Parse(fila[3].ToString());
                int idSucursal = int.Parse(fila[6].ToString());
                int idCuenta = int.Parse(fila[22].ToString());
                if (!claves.Add(idProveedor + "|" + idEmpresa + "|" + idCuenta))
                {
                    continue;
                }

                decimal saldoInicial = servCXC.ObtenerSaldoPorMes(idProveedor, idEmpresa, idSucursal, idCuenta, 1, anio, true, 2);
                var relacion = new RelacionAnaliticaProveedorAnualizado
                {
                    Proveedor = new ProveedorDTO { Id = idProveedor, Clave = int.Parse(fila[1].ToString()), Nombre = fila[2].ToString() },
                    Empresa = new EmpresaDTO { Id = idEmpresa, Clave = int.Parse(fila[4].ToString()), Nombre = fila[5].ToString() },
                    Sucursal = new SucursalDTO { Id = idSucursal, Clave = int.Parse(fila[7].ToString()), Nombre = fila[8].ToString() },
                    Cuenta = new CuentaDeCuentaPorPagar { Id = idCuenta, Clave = int.Parse(fila[15].ToString()), Nombre = fila[16].ToString() },
                    EmpresaClave = fila[4].ToString(),
                    SucursalClave = fila[7].ToString(),
                    CuentaClave = fila[15].ToString(),
                    SaldoAnterior = saldoInicial,
                    Cargos = new decimal[12],
                    Abonos = new decimal[12],
                    Saldo = new decimal[12]
                };

                decimal[] netos = new decimal[12];
                for (int j = 0; j < 12; j++)
                {
                    if (j + 1 < mes || j + 1 > mesFin)
                    {
                        continue;
                    }
                    decimal cargo = servCXC.ObtenerSaldoPorMovimientosMes(idProveedor, idEmpresa, idSucursal, idCuenta, j + 1, anio, enumTipoMovimiento.Cargos, 2);
                    decimal abono = servCXC.ObtenerSaldoPorMovimientosMes(idProveedor, idEmpresa, idSucursal, idCuenta, j + 1, anio, enumTipoMovimiento.Abonos, 2);
                    netos[j] = cargo - abono;
                    saldoInicial += cargo - abono;
                    relacion.Cargos[j] = cargo;
                    relacion.Abonos[j] = abono;
                    relacion.Saldo[j] = saldoInicial;
                }
                relacion.Saldo1 = netos[0]; relacion.Saldo2 = netos[1]; relacion.Saldo3 = netos[2];
                relacion.Saldo4 = netos[3]; relacion.Saldo5 = netos[4]; relacion.Saldo6 = netos[5];
                relacion.Saldo7 = netos[6]; relacion.Saldo8 = netos[7]; relacion.Saldo9 = netos[8];
                relacion.Saldo10 = netos[9]; relacion.Saldo11 = netos[10]; relacion.Saldo12 = netos[11];
                relacion.SaldoActual = relacion.SaldoAnterior + relacion.Cargos.Sum() - relacion.Abonos.Sum();
                relaciones.Add(relacion);
            }

            bool empresaSucursalPrimero = agruparAntesPor == "1";
            return relaciones
                .OrderBy(r => empresaSucursalPrimero ? r.EmpresaClave : "")
                .ThenBy(r => empresaSucursalPrimero ? r.SucursalClave : "")
                .ThenBy(r => r.CuentaClave)
                .ThenBy(r => ordenado == 1 ? r.Proveedor.Clave.ToString("D10") : r.Proveedor.Nombre)
                .ToList();
        }
    }
}
