/*
 * Forwards the plain-SQL monthly-balance operations to one
 * SuperADMINISTRADOR.Data.SqlServer.SaldoMensualCapturaPolizaDAO held by each instance. Every
 * argument, transaction included, is passed through unchanged, and its result is returned as is.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The members of ISaldoMensualCapturaPolizaDAO that run plain SQL are those of 026's SaldoMensualCapturaPolizaDAO (SuperADMINISTRADOR.Data.SqlServer), which
    /// this DAO hands them to, so that one object serves both of the interface's halves.
    /// </summary>
    public partial class SaldoMensualCapturaPolizaDAO
    {
        /// <summary>
        /// Built with a null argument when this DAO is constructed, and shared by all five
        /// forwarding methods below.
        /// </summary>
        private readonly SuperADMINISTRADOR.Data.SqlServer.SaldoMensualCapturaPolizaDAO _sql = new SuperADMINISTRADOR.Data.SqlServer.SaldoMensualCapturaPolizaDAO(null);

        /// <summary>
        /// The empty where and the null transaction default here, then reach the inner DAO as
        /// explicit values.
        /// </summary>
        public void ActualizarSaldosMensuales(string where = "", SqlTransaction sqlTrans = null)
        {
            _sql.ActualizarSaldosMensuales(where, sqlTrans);
        }

        /// <summary>
        /// The argument order differs from ActualizarSaldosMensuales: the transaction comes first,
        /// then the extra-book-only flag.
        /// </summary>
        public void ActualizarSaldosMensualesExtraLibro(SqlTransaction sqlTrans = null, bool soloExtraLibro = false)
        {
            _sql.ActualizarSaldosMensualesExtraLibro(sqlTrans, soloExtraLibro);
        }

        public decimal ObtenerSaldoCuentaContable(int idCuentaContable, SqlTransaction sqlTrans = null)
        {
            return _sql.ObtenerSaldoCuentaContable(idCuentaContable, sqlTrans);
        }

        public SaldoMensualCapturaPoliza ObtenerSaldosCentroCosto(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto, SqlTransaction sqlTrans = null)
        {
            return _sql.ObtenerSaldosCentroCosto(idEmpresa, idSucursal, anio, cuentaContable, centroCosto, sqlTrans);
        }

        /// <summary>
        /// The year and the where clause go to the inner DAO as given, and this method adds no
        /// filtering of its own.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerSaldosSQL(int anio, string where, SqlTransaction sqlTrans = null)
        {
            return _sql.ObtenerSaldosSQL(anio, where, sqlTrans);
        }
    }
}
