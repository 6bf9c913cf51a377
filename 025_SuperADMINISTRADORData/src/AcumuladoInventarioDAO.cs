/*
 * Computes inventory balances from AcumuladoInventario rows and from MovimientoInventarioDetalle
 * records, and also fetches and deletes those rows. The balance methods build HQL text with the
 * ids written into it and run it through FindObjectsByQuery from GenericNHibernateDAO. They then
 * fold monthly columns: the projection puts Cargo0–Cargo12 at indexes 0–12 and Abono0–Abono12 at
 * 13–25, so month slot cont pairs arreglo[cont] with arreglo[13 + cont]. The date-based methods
 * also add the movements from the first day of the given month up to, but not including, the given
 * day. The per-article lookup opens and closes its own session, while DeleteAll works on the
 * current session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Data
{
    public class AcumuladoInventarioDAO : GenericNHibernateDAO<AcumuladoInventario, int>, IAcumuladoInventarioDAO
    {
        /// <summary>
        /// Forwards sf to GenericNHibernateDAO, which supplies the _sf used by the methods below.
        /// </summary>
        public AcumuladoInventarioDAO(string sf)
            : base(sf)
        {
        }

        #region Métodos IAcumuladoInventarioDAO Members
        /// <summary>
        /// Returns the net of cargo minus abono over month slots 0 through mesInicial - 1, summed
        /// across every matching row. Example: with mesInicial 3, Cargo0–2 of 100, 50 and 0, and
        /// Abono0–2 of 20, 10 and 5, the result is 80 + 40 - 5 = 115. A mesInicial of 0 or less
        /// returns 0. Values above 13 make arreglo[13 + cont] run past the 26 columns and throw.
        /// </summary>
        public decimal ObtenerSaldoAnteriorPorMeses(int idEmpresa, int idSucursal, int idCliente, int idCuenta, int mesInicial)
        {
            string sql = "";
            decimal monto = 0;
            AcumuladoCXC acumula = new AcumuladoCXC();
            // The order of the 26 selected columns is what the index arithmetic below depends on,
            // so columns must not be added or reordered here without changing the 13 offset.
            sql = "select Cargo0, Cargo1, Cargo2, Cargo3, Cargo4, Cargo5, Cargo6, Cargo7, Cargo8, Cargo9, Cargo10, Cargo11, Cargo12, Abono0, Abono1, Abono2, Abono3, Abono4, Abono5, Abono6, Abono7, Abono8, Abono9, Abono10, Abono11, Abono12 " +
                "from AcumuladoInventario as acumula where acumula.Empresa.Id = " + idEmpresa +
                "and acumula.Sucursal.Id = " + idSucursal +
                "  and acumula.Cliente.Id = " + idCliente +
                "and acumula.Cuenta.Id =" + idCuenta +
                " order by acumula.Empresa.Id asc, acumula.Sucursal.Id asc, acumula.Cliente.Id asc, acumula.Cuenta.Id asc";
            // Because the select lists several columns, each element comes back as an object[]
            // row, not as an entity.
            IList saldoAnterior = FindObjectsByQuery(sql);
            int cont;
            foreach (object[] arreglo in saldoAnterior)
            {
                for (cont = 0; cont < mesInicial; cont++)
                {
                    // Each value is turned into text and parsed back into a decimal. Both steps
                    // use the current culture, and a null column would fail at ToString.
                    monto += decimal.Parse(arreglo[cont].ToString()) - decimal.Parse(arreglo[(13 + cont)].ToString());
                }
            }
            return monto;
        }

        /// <summary>
        /// Returns the balance before fechaInicial for one client and account. It takes the
        /// accumulated months before the date's month and adds the net of that month's detail
        /// movements dated before fechaInicial.
        /// </summary>
        public decimal ObtenerSaldoAntClienteFechaInventario(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial)
        {
            IList<MovimientoInventarioDetalle> movtos = new List<MovimientoInventarioDetalle>();
            // The fixed offsets expect text in the form dd/MM/yyyy. With month 04, mes becomes
            // "04" and mesAnio becomes "04/yyyy". A shorter string throws
            // ArgumentOutOfRangeException.
            string mes = fechaInicial.Substring(3, 2).ToString();
            string mesAnio = fechaInicial.Substring(3, 7).ToString();
            string sql = "";
            decimal saldoAnteriorAcumula = 0;
            decimal saldoMovtosAnterior = 0;
            DateTime fechaInv = DateTime.Parse(fechaInicial);
            AcumuladoCXC acumula = new AcumuladoCXC();
            sql = "select Cargo0, Cargo1, Cargo2, Cargo3, Cargo4, Cargo5, Cargo6, Cargo7, Cargo8, Cargo9, Cargo10, Cargo11, Cargo12, Abono0, Abono1, Abono2, Abono3, Abono4, Abono5, Abono6, Abono7, Abono8, Abono9, Abono10, Abono11, Abono12 " +
                "from AcumuladoInventario as acumula where acumula.Empresa.Id = " + idEmpresa +
                "and acumula.Sucursal.Id = " + idSucursal +
                "  and acumula.Cliente.Id = " + idCliente +
                "and acumula.Cuenta.Id =" + idCuenta +
                " order by acumula.Empresa.Id asc, acumula.Sucursal.Id asc, acumula.Cliente.Id asc, acumula.Cuenta.Id asc";
            IList saldoAnterior = FindObjectsByQuery(sql);
            int cont;
            foreach (object[] arreglo in saldoAnterior)
            {
                // mes is reparsed on every pass. For month 04 the loop sums slots 0–3, leaving
                // slot 4 to the movement query below.
                for (cont = 0; cont < int.Parse(mes); cont++)
                {
                    saldoAnteriorAcumula += decimal.Parse(arreglo[cont].ToString()) - decimal.Parse(arreglo[(13 + cont)].ToString());
                }
            }
            // "01/" + mesAnio gives the first day of the month. Both bounds are written as
            // yyyyMMdd so they compare as strings against convert(...,112). The lower bound is
            // inclusive and the upper bound exclusive, so movements on fechaInicial's own day are
            // left out.
            sql = "from MovimientoInventarioDetalle mov where mov.MovimientoInventario.Empresa.Id = " + idEmpresa +
                " and mov.MovimientoInventario.Sucursal.Id = " + idSucursal +
                " and mov.Cliente.Id = " + idCliente +
                " and mov.CXC.Id = " + idCuenta +
                " and convert(varchar,mov.MovimientoInventario.Fecha,112)>='" + Convert.ToDateTime("01/" + mesAnio).ToString("yyyyMMdd") + "'" +
                " and convert(varchar,mov.MovimientoInventario.Fecha,112) < '" + Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd") + "'" +
                " order by mov.MovimientoInventario.Empresa.Id asc, mov.MovimientoInventario.Sucursal.Id asc, mov.Cliente.Id asc, mov.CXC.Id asc";
            movtos = FindObjectsByQuery(sql).Cast<MovimientoInventarioDetalle>().ToList();
            foreach (MovimientoInventarioDetalle mo in movtos)
            {
                // Each detail adds its ImporteCargo minus its ImporteAbono.
                saldoMovtosAnterior += mo.ImporteCargo - mo.ImporteAbono;
            }
            // Final result: the accumulated slots for the earlier months plus this month's
            // movements before the date.
            saldoAnteriorAcumula += saldoMovtosAnterior;
            return saldoAnteriorAcumula;
        }
        /// <summary>
        /// Works like ObtenerSaldoAntClienteFechaInventario, but neither query filters by client,
        /// so the result nets the rows and movements of every client on the account.
        /// </summary>
        public decimal ObtenerSaldoAntFechaInventario(int idEmpresa, int idSucursal, int idCuenta, string fechaInicial)
        {
            IList<MovimientoInventarioDetalle> movtos = new List<MovimientoInventarioDetalle>();
            string mes = fechaInicial.Substring(3, 2).ToString();
            string mesAnio = fechaInicial.Substring(3, 7).ToString();
            string sql = "";
            decimal saldoAnteriorAcumula = 0;
            decimal saldoMovtosAnterior = 0;
            DateTime fechaInv = DateTime.Parse(fechaInicial);
            AcumuladoInventario acumula = new AcumuladoInventario();

            sql = "select Cargo0, Cargo1, Cargo2, Cargo3, Cargo4, Cargo5, Cargo6, Cargo7, Cargo8, Cargo9, Cargo10, Cargo11, Cargo12, Abono0, Abono1, Abono2, Abono3, Abono4, Abono5, Abono6, Abono7, Abono8, Abono9, Abono10, Abono11, Abono12 " +
                "from AcumuladoInventario as acumula where acumula.Empresa.Id = " + idEmpresa +
                "and acumula.Sucursal.Id = " + idSucursal +
                " and acumula.Cuenta.Id =" + idCuenta +
                " order by acumula.Empresa.Id asc, acumula.Sucursal.Id asc, acumula.Cuenta.Id asc";
            IList saldoAnterior = FindObjectsByQuery(sql);
            int cont;
            foreach (object[] arreglo in saldoAnterior)
            {
                for (cont = 0; cont < int.Parse(mes); cont++)
                {
                    saldoAnteriorAcumula += decimal.Parse(arreglo[cont].ToString()) - decimal.Parse(arreglo[(13 + cont)].ToString());
                }
            }
            sql = "from MovimientoInventarioDetalle mov where mov.MovimientoInventario.Empresa.Id = " + idEmpresa +
                " and mov.MovimientoInventario.Sucursal.Id = " + idSucursal +
                " and mov.CXC.Id = " + idCuenta +
                " and convert(varchar,mov.MovimientoInventario.Fecha,112)>='" + Convert.ToDateTime("01/" + mesAnio).ToString("yyyyMMdd") + "'" +
                " and convert(varchar,mov.MovimientoInventario.Fecha,112) < '" + Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd") + "'" +
                " order by mov.MovimientoInventario.Empresa.Id asc, mov.MovimientoInventario.Sucursal.Id asc, mov.Cliente.Id asc, mov.CXC.Id asc";
            movtos = FindObjectsByQuery(sql).Cast<MovimientoInventarioDetalle>().ToList();
            foreach (MovimientoInventarioDetalle mo in movtos)
            {
                saldoMovtosAnterior += mo.ImporteCargo - mo.ImporteAbono;
            }
            saldoAnteriorAcumula += saldoMovtosAnterior;
            return saldoAnteriorAcumula;
        }
        public decimal obtenerSaldoCuenta(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial)
        {
            decimal saldoCuenta = 0;
            List<int> cuentas = new List<int>();
            string sql = "select distinct mov.CXC.Clave from MovimientoInventarioDetalle mov where mov.MovimientoInventario.Empresa.Id = " + idEmpresa +
                " and mov.MovimientoInventario.Sucursal.Id = " + idSucursal +
                " and mov.Cliente.Id = " + idCliente +
                " and mov.CXC.Id = " + idCuenta +
                " and convert(varchar,mov.MovimientoInventario.Fecha,112)>='" + Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");            
            cuentas = FindObjectsByQuery(sql).Cast<int>().ToList();
            return saldoCuenta;
        }

        /// <summary>
        /// Matches on account, article, year, company and branch. UniqueResult gives null when no
        /// row matches and throws when more than one does. The session is disposed before return,
        /// so any lazy association not already loaded on the returned entity can no longer be
        /// fetched.
        /// </summary>
        public AcumuladoInventario ObtenerSaldoAcumuladoPorArticuloInventario(int idCuentaPorPagar, long idArticulo, int anio, int empresa, int sucursal)
        {
            AcumuladoInventario acumuladoInventario;

            using (ISession session = _sf.OpenSession())
            {
                ICriteria consulta = session.CreateCriteria<AcumuladoInventario>()
                    .Add(Restrictions.Eq("Cuenta.Id", idCuentaPorPagar))
                    .Add(Restrictions.Eq("Articulo.Id", idArticulo))
                    .Add(Restrictions.Eq("Anio", anio))
                    .Add(Restrictions.Eq("Empresa.Id", empresa))
                    .Add(Restrictions.Eq("Sucursal.Id", sucursal));
                acumuladoInventario = consulta.UniqueResult<AcumuladoInventario>();
            }

            return acumuladoInventario;
        }

        public void DeleteAll()
        {
            // Goes through the current contextual session, so a session must be bound when this is
            // called. NHibernate's Delete with a query string loads each matching entity and
            // deletes them one by one.
            _sf.GetCurrentSession().Delete("from AcumuladoInventario as entidad");
        }

        #endregion
    }
}
