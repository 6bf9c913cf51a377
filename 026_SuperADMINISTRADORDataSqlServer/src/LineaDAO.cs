/*
 * Reads a SQL repair script from Scripts\Inventarios under the application's base directory, puts
 * the line id into it and runs it inside the caller's transaction.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public class LineaDAO : GenericSqlServerDAO<Linea, int>, ILineaDAO
    {
        public LineaDAO(string conn) : base(conn) { }


        public void RepararLineas(int _idLinea, SqlTransaction sqlTrans = null)
        {
            // When no transaction is passed, nothing is read or executed.
            if (sqlTrans != null)
            {
                string archivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Inventarios\\SARepararLineas.sql";
                string querySP = VelleLio.Base.Utils.Tools.LeerArchivo(archivo);
                // Each @@idLinea token in the script text becomes the id as plain digits, for
                // example 12.
                querySP = querySP.Replace("@@idLinea", _idLinea.ToString());
                this.ExecuteNonQuery(querySP, sqlTrans);
            }
        }
    }
}
