using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for the receivables balance accumulations (AcumuladoCXC), whose rows hold thirteen
    /// monthly charge columns (Cargo0, the opening balance, to Cargo12) and thirteen credit columns
    /// (Abono0 to Abono12). Written as its sibling AcumuladoInventarioDAO works.
    /// </summary>
    public class AcumuladoCXCDAO : GenericNHibernateDAO<AcumuladoCXC, int>, IAcumuladoCXCDAO
    {
        private const string Columnas = "select acumula.Cargo0, acumula.Cargo1, acumula.Cargo2, acumula.Cargo3, acumula.Cargo4, acumula.Cargo5, acumula.Cargo6, acumula.Cargo7, acumula.Cargo8, acumula.Cargo9, acumula.Cargo10, acumula.Cargo11, acumula.Cargo12, " +
            "acumula.Abono0, acumula.Abono1, acumula.Abono2, acumula.Abono3, acumula.Abono4, acumula.Abono5, acumula.Abono6, acumula.Abono7, acumula.Abono8, acumula.Abono9, acumula.Abono10, acumula.Abono11, acumula.Abono12 ";

        public AcumuladoCXCDAO(string sf)
            : base(sf)
        {
        }

        #region Métodos IAcumuladoCXCDAO Members
        /// <summary>
        /// Sums charges minus credits of the columns before mesInicial (Cargo0-Abono0 up to the month
        /// before it) across every matching row.
        /// </summary>
        public decimal ObtenerSaldoAnteriorPorMeses(int idEmpresa, int idSucursal, int idCliente, int idCuenta, int mesInicial)
        {
            return SumarMeses(idEmpresa, idSucursal, idCliente, idCuenta, null, mesInicial);
        }

        /// <summary>
        /// Balance of a client and account at fechaInicial: the monthly accumulations of its year before
        /// its month plus the movements from the first of that month up to the day before.
        /// </summary>
        public decimal ObtenerSaldoAntClienteFechaCXC(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial)
        {
            DateTime fecha = Convert.ToDateTime(fechaInicial).Date;
            return SumarMeses(idEmpresa, idSucursal, idCliente, idCuenta, fecha.Year, fecha.Month)
                + SumarMovimientos(idEmpresa, idSucursal, idCliente, idCuenta, fecha);
        }

        /// <summary>
        /// Same as the client version but over all clients of the account.
        /// </summary>
        public decimal ObtenerSaldoAntFechaCXC(int idEmpresa, int idSucursal, int idCuenta, string fechaInicial)
        {
            DateTime fecha = Convert.ToDateTime(fechaInicial).Date;
            return SumarMeses(idEmpresa, idSucursal, null, idCuenta, fecha.Year, fecha.Month)
                + SumarMovimientos(idEmpresa, idSucursal, null, idCuenta, fecha);
        }

        public decimal ObtenerSaldoCuenta(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial)
        {
            return ObtenerSaldoAntClienteFechaCXC(idEmpresa, idSucursal, idCliente, idCuenta, fechaInicial);
        }

        /// <summary>
        /// The accumulation row of a client, account, year, company and branch (the last argument is
        /// the branch, as the callers pass it), or null.
        /// </summary>
        public AcumuladoCXC ObtenerSaldoAcumuladoPorClienteCXC(int idCliente, int idCuentaPorCobrar, int anio, int empresa, int cliente)
        {
            ICriteria consulta = _sf.GetCurrentSession().CreateCriteria<AcumuladoCXC>()
                .Add(Restrictions.Eq("Cliente.Id", idCliente))
                .Add(Restrictions.Eq("Cuenta.Id", idCuentaPorCobrar))
                .Add(Restrictions.Eq("Anio", anio))
                .Add(Restrictions.Eq("Empresa.Id", empresa))
                .Add(Restrictions.Eq("Sucursal.Id", cliente));
            return consulta.UniqueResult<AcumuladoCXC>();
        }
        #endregion

        private decimal SumarMeses(int idEmpresa, int idSucursal, int? idCliente, int idCuenta, int? anio, int mesInicial)
        {
            string hql = Columnas + "from AcumuladoCXC as acumula where acumula.Empresa.Id = :idEmpresa and acumula.Sucursal.Id = :idSucursal and acumula.Cuenta.Id = :idCuenta" +
                (idCliente.HasValue ? " and acumula.Cliente.Id = :idCliente" : "") +
                (anio.HasValue ? " and acumula.Anio = :anio" : "");
            IQuery query = _sf.GetCurrentSession().CreateQuery(hql)
                .SetParameter("idEmpresa", idEmpresa).SetParameter("idSucursal", idSucursal).SetParameter("idCuenta", idCuenta);
            if (idCliente.HasValue) query.SetParameter("idCliente", idCliente.Value);
            if (anio.HasValue) query.SetParameter("anio", anio.Value);
            decimal monto = 0;
            foreach (object[] arreglo in query.List())
            {
                for (int cont = 0; cont < mesInicial && cont < 13; cont++)
                {
                    // Column cont is Cargo{cont} and column 13+cont the matching Abono{cont}.
                    monto += Convert.ToDecimal(arreglo[cont]) - Convert.ToDecimal(arreglo[13 + cont]);
                }
            }
            return monto;
        }

        private decimal SumarMovimientos(int idEmpresa, int idSucursal, int? idCliente, int idCuenta, DateTime fecha)
        {
            string hql = "select sum(mov.ImporteCargo), sum(mov.ImporteAbono) from MovimientoCXCDetalle mov where mov.MovimientoCXC.Empresa.Id = :idEmpresa" +
                " and mov.MovimientoCXC.Sucursal.Id = :idSucursal and mov.CXC.Id = :idCuenta" +
                (idCliente.HasValue ? " and mov.Cliente.Id = :idCliente" : "") +
                " and mov.MovimientoCXC.Fecha >= :desde and mov.MovimientoCXC.Fecha < :hasta";
            IQuery query = _sf.GetCurrentSession().CreateQuery(hql)
                .SetParameter("idEmpresa", idEmpresa).SetParameter("idSucursal", idSucursal).SetParameter("idCuenta", idCuenta)
                .SetParameter("desde", new DateTime(fecha.Year, fecha.Month, 1)).SetParameter("hasta", fecha);
            if (idCliente.HasValue) query.SetParameter("idCliente", idCliente.Value);
            object[] suma = (object[])query.UniqueResult();
            if (suma == null) return 0;
            return (suma[0] == null ? 0 : Convert.ToDecimal(suma[0])) - (suma[1] == null ? 0 : Convert.ToDecimal(suma[1]));
        }
    }
}
