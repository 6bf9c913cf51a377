using System.Data.SqlClient;
using System.Data;
using System;
using System.Linq;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Hql.Ast.ANTLR;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The members of IUsuarioDAO that run plain SQL are those of 026's UsuarioDAO (SuperADMINISTRADOR.Data.SqlServer), which
    /// this DAO hands them to, so that one object serves both of the interface's halves.
    /// </summary>
    public partial class UsuarioDAO
    {
        private readonly SuperADMINISTRADOR.Data.SqlServer.UsuarioDAO _sql = new SuperADMINISTRADOR.Data.SqlServer.UsuarioDAO(null);

        public void GuardarHAUsuario(int idUsuario)
        {
            _sql.GuardarHAUsuario(idUsuario);
        }

        public bool MostrarHAUsuario(int idUsuario)
        {
            return _sql.MostrarHAUsuario(idUsuario);
        }
    }
}
