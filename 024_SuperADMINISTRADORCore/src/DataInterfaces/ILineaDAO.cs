/*
 * Data-access contract for Linea. RepararLineas can join a caller's ADO.NET SqlTransaction, which
 * defaults to null.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using System;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ILineaDAO : IGenericDAO<Linea, Int32>
    {
        void RepararLineas(int _idLinea, SqlTransaction sqlTrans = null);
    }
}
