using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using VelleLio.Infraestructure.Data;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The members of ILineaDAO that run plain SQL are those of 026's LineaDAO (SuperADMINISTRADOR.Data.SqlServer), which
    /// this DAO hands them to, so that one object serves both of the interface's halves.
    /// </summary>
    public partial class LineaDAO
    {
        private readonly SuperADMINISTRADOR.Data.SqlServer.LineaDAO _sql = new SuperADMINISTRADOR.Data.SqlServer.LineaDAO(null);

        public void RepararLineas(int _idLinea, SqlTransaction sqlTrans = null)
        {
            _sql.RepararLineas(_idLinea, sqlTrans);
        }
    }
}
