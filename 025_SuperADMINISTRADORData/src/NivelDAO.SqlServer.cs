using System.Data.SqlClient;
using System.Data;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The members of INivelDAO that run plain SQL are those of 026's NivelDAO (SuperADMINISTRADOR.Data.SqlServer), which
    /// this DAO hands them to, so that one object serves both of the interface's halves.
    /// </summary>
    public partial class NivelDAO
    {
        private readonly SuperADMINISTRADOR.Data.SqlServer.NivelDAO _sql = new SuperADMINISTRADOR.Data.SqlServer.NivelDAO(null);

        public ItemNivel AltaCambioItemNivel(ItemNivel entity, string extra = "")
        {
            return _sql.AltaCambioItemNivel(entity, extra);
        }
    }
}
