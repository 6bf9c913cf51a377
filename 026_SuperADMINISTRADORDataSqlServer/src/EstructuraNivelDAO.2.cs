using System;
using System.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    /// <summary>
    /// The level structures (EstructuraNivel, with the names of its levels) of each kind, by company
    /// and branch where the kind has them, read as the mapped entity of the current database so that
    /// ServiciosEstructuraNivel saves what it read. The kinds are those of enumTipoNivel. A kind not stored yet
    /// answers a new structure (Id 0), which ServiciosEstructuraNivel fills with its default and saves.
    /// </summary>
    public partial class EstructuraNivelDAO
    {
        private EstructuraNivel BuscarEstructura(string condicion, string[] nombres, object[] valores)
        {
            return (EstructuraNivel)FindObjectByQuery("from EstructuraNivel e where " + condicion, nombres, valores) ?? new EstructuraNivel();
        }

        public EstructuraNivel BuscarEstructuraPorTipo(int tipo, int idNumeroCatalogo)
        {
            return BuscarEstructura("e.Tipo = :tipo and e.NumeroCatalogo.Id = :catalogo", new[] { "tipo", "catalogo" }, new object[] { tipo, idNumeroCatalogo });
        }

        public EstructuraNivel BuscarEstructuraCuentaContable(int idEmpresa)
        {
            return BuscarEstructura("e.Tipo = :tipo and e.Empresa.Id = :empresa", new[] { "tipo", "empresa" }, new object[] { (int)enumTipoNivel.CuentaContable, idEmpresa });
        }

        public EstructuraNivel BuscarEstructuraCentroCosto(int idEmpresa)
        {
            return BuscarEstructura("e.Tipo = :tipo and e.Empresa.Id = :empresa", new[] { "tipo", "empresa" }, new object[] { (int)enumTipoNivel.CentroCosto, idEmpresa });
        }

        public EstructuraNivel BuscarEstructuraActivoFijo(int idEmpresa, int idSucursal)
        {
            return BuscarEstructura("e.Tipo = :tipo and e.Empresa.Id = :empresa and e.Sucursal.Id = :sucursal", new[] { "tipo", "empresa", "sucursal" },
                new object[] { (int)enumTipoNivel.ActivoFijo, idEmpresa, idSucursal });
        }

        public EstructuraNivel BuscarEstructuraCuentaTesoreria(int idEmpresa)
        {
            return BuscarEstructura("e.Tipo = :tipo and e.Empresa.Id = :empresa", new[] { "tipo", "empresa" }, new object[] { (int)enumTipoNivel.CuentaTesoreriaNivel, idEmpresa });
        }

        public EstructuraNivel BuscarEstructuraLineaComision()
        {
            return BuscarEstructura("e.Tipo = :tipo", new[] { "tipo" }, new object[] { (int)enumTipoNivel.LineaComision });
        }

        public EstructuraNivel BuscarEstructuraLinea()
        {
            return BuscarEstructura("e.Tipo = :tipo", new[] { "tipo" }, new object[] { (int)enumTipoNivel.Linea });
        }

        /// <summary>
        /// The deepest level of the accounts of the catalog (read in the request's transaction: the DAO has no
        /// connection of its own).
        /// </summary>
        public int ObtenerMaximoNivelesCuentasContables()
        {
            DataTable dt = ObtenerDataTableParametros("select isnull(max(n.numeroNivel),0) from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel",
                NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase), new object[0]);
            return Convert.ToInt32(dt.Rows[0][0]);
        }
    }
}
