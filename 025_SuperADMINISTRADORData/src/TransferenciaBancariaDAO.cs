/*
 * TransferenciaBancaria entities with int keys get their reads and writes only from
 * GenericNHibernateDAO; the constructor simply forwards its string argument to it.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public class TransferenciaBancariaDAO : GenericNHibernateDAO<TransferenciaBancaria, int>, ITransferenciaBancariaDAO
    {
        #region constructor
        public TransferenciaBancariaDAO(string sf) : base(sf) { }
        #endregion
    }
}
