/*
 * Data access for EstructuraNivel entities with int keys, adding a lookup by type that passes a
 * filter to a shared search, and a helper that builds an entity from a result row.
 */
#region Using General Libraries

using System;

#endregion
#region Libreria 3ra edicion
using VelleLio.Base;
using VelleLio.Infraestructure.Data;
using System.Data;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
#endregion

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public partial class EstructuraNivelDAO : GenericSqlServerDAO<EstructuraNivel, int>, IEstructuraNivelDAO
    {
        /// <summary>
        /// The connection string goes straight to the generic base class; this class keeps no state
        /// of its own.
        /// </summary>
        public EstructuraNivelDAO(string conn) : base(conn)
        {}


        /// <summary>
        /// The (first) structure of that kind, as the mapped entity (see EstructuraNivelDAO.2.cs).
        /// </summary>
        public EstructuraNivel BuscarEstructuraPorTipo( int tipo)
        {
            // The ":tipo" placeholder matches the single name "tipo", whose value sits at the same
            // position in the value array.
            return BuscarEstructura("e.Tipo = :tipo", new[] { "tipo" }, new object[] { tipo });
        }

        private EstructuraNivel ObtenerEstructura(DataRow dr)
        {
            EstructuraNivel ann = new EstructuraNivel();
            // Only column 0 is read, as the Id, so the row's first column must hold the key; a
            // DBNull there makes Convert.ToInt32 throw.
            ann.Id = Convert.ToInt32(dr[0]);
            return ann;
        }
    }//Class EstructuraNivelDAO
}//Data.SqlServer
