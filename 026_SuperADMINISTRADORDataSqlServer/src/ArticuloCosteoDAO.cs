/*
 * Data-access class for ArticuloCosteo with int keys; all behavior comes from the generic base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public class ArticuloCosteoDAO:GenericSqlServerDAO<ArticuloCosteo,int>
    {
        public ArticuloCosteoDAO(string conn):base(conn)
        {
                
        }
    }
}
