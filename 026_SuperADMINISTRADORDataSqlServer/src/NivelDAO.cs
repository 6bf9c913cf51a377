/*
 * Creates or renames a level record and, on creation, the row that ties it to a type-specific
 * table, by building T-SQL text and running it through the base DAO's ExecuteScalar and
 * ExecuteNonQuery. Every command runs inside the transaction already open for the session's
 * current database. On insert, a separate duplicate-count query runs first. A single batch then
 * writes the level row, captures its id in @idNivel, adds the per-type row and selects @idNivel
 * back into the entity. Two types replace that batch with their own. On update only the name is
 * changed.
 */
using System;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public partial class NivelDAO : GenericSqlServerDAO<Nivel, int>, INivelDAO
    {
        /// <summary>
        /// Supplies the database key used to look up the open transaction and the user id written
        /// into codigoUsuario on insert.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// The connection string goes straight to the generic SQL Server base class.
        /// </summary>
        public NivelDAO(String conn): base(conn) { }

        /// <summary>
        /// Returns the same entity instance; on insert its Id is overwritten with the id the batch
        /// selects. extra is read only for CuentaContable, as the balance nature id, and for
        /// PolizaGenerar, as the cheque flag.
        /// </summary>
        public ItemNivel AltaCambioItemNivel(ItemNivel entity, string extra = "")
        {
            StringBuilder query = new StringBuilder();
            // The duplicate check and the insert share this transaction, so the check sees
            // uncommitted rows from the same session; this method neither commits nor rolls back.
            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            int existe = 0;
            string sql = "";
            int valorExtra;
            // Id 0 marks a new record; any other value is taken as an existing row to rename.
            if (entity.Id == 0)
            {
                // Only apostrophes in the name are doubled; numeric fields are formatted in
                // directly. lineaImpresion and comentarios start empty, and alta takes the server
                // time.
                query.Append(string.Format("insert tblNiveles(clave,nombre,numeroNivel,lineaImpresion,alta,comentarios,codigoUsuario) values({0},'{1}',{2},'',GETDATE(),'',{3}); ",
                            entity.Clave, entity.Nombre.Replace("'", "''"), entity.NumeroNivel, sm.idUsuario));
                // Must directly follow the tblNiveles insert so that @@identity holds that row's
                // id for the per-type inserts below.
                query.Append("declare @idNivel int = @@identity; ");
                switch (entity.Tipo)
                {
                    case enumTipoNivel.Linea:
                        int cuentas = 0;
                        // At level 1 the count covers all lines with this level number and key;
                        // deeper levels narrow it to siblings under IdPadre.
                        string cuentasQuery = string.Format("select count(n.id) from tblLineas cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = {0} and n.clave = {1} ", entity.NumeroNivel, entity.Clave);

                        if (entity.NumeroNivel > 1)
                        {
                            // IdPadre is nullable, and .Value throws when it has no value, so a
                            // parent is required whenever NumeroNivel is above 1.
                            cuentasQuery += string.Format(" and cc.idPadreNivel = {0} ", entity.IdPadre.Value.ToString());
                        }

                        // Runs before the insert batch, so a duplicate throws before this call has
                        // written anything.
                        cuentas = Convert.ToInt32(ExecuteScalar(cuentasQuery, trans));

                        if (cuentas > 0) { throw new Exception("Cuenta ya Existente"); }

                        // A parent id of 0 or less is stored as null, but IdPadre still needs a
                        // value here, even at level 1.
                        query.Append(string.Format("insert tblLineas(idNivel,idPadreNivel) values(@idNivel,{0}); ",
                            entity.IdPadre.Value > 0 ? entity.IdPadre.Value.ToString() : "null"));
                        break;
                    case enumTipoNivel.CuentaContable:
                        // Same rule as for Linea, but the duplicate check is scoped to the company
                        // as well.
                        sql = string.Format("select count(n.id) from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = {0} and cc.idEmpresa = {1} and n.clave = {2} ", entity.NumeroNivel, entity.IdEmpresa, entity.Clave);

                        if (entity.NumeroNivel > 1)
                        {
                            sql += string.Format(" and cc.idPadreNivel = {0} ", entity.IdPadre.Value.ToString());
                        }

                        existe = Convert.ToInt32(ExecuteScalar(sql, trans));

                        if (existe > 0) { throw new Exception("Cuenta ya Existente"); }

                        string idNaturalesaSaldo = "null";
                        // An extra containing the text [object Object] becomes 1. Any other
                        // numeric extra becomes idNaturalezaSaldo, and a non-numeric one leaves it
                        // null. For example, "2" gives 2, while "" or "abc" gives null.
                        if (extra.IndexOf("[object Object]") != -1) extra = "1";
                        if (!string.IsNullOrEmpty(extra) && int.TryParse(extra, out valorExtra)) idNaturalesaSaldo = valorExtra.ToString();
                        query.Append(string.Format("insert tblCuentasContables(idEmpresa,idNivel,idPadreNivel,idNaturalezaSaldo) values({0},@idNivel,{1},{2}); ",
                            entity.IdEmpresa, (entity.IdPadre.Value > 0 ? entity.IdPadre.Value.ToString() : "null"), idNaturalesaSaldo));
                        break;

                    case enumTipoNivel.CentroCosto:
                        sql = string.Format("select count(n.id) from tblCentrosCostos cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = {0} and cc.idEmpresa = {1} and n.clave = {2} ", entity.NumeroNivel, entity.IdEmpresa, entity.Clave);

                        if (entity.NumeroNivel > 1)
                        {
                            sql += string.Format(" and cc.idPadreNivel = {0} ", entity.IdPadre.Value.ToString());
                        }

                        existe = Convert.ToInt32(ExecuteScalar(sql, trans));

                        if (existe > 0) { throw new Exception("Cuenta ya Existente"); }


                        query.Append(string.Format("insert tblCentrosCostos(idEmpresa,idNivel,idPadreNivel) values({0},@idNivel,{1}); ",
                            entity.IdEmpresa, (entity.IdPadre.Value > 0 ? entity.IdPadre.Value.ToString() : "null")));
                        break;

                    case enumTipoNivel.ActivoFijo:
                        int activoFijo = 0;
                        // Fixed assets are also scoped by branch (idSucursal) in the duplicate
                        // check, and new rows are stored with nivelActivoFijo 2.
                        string activosFijosQuery = string.Format("select count(n.id) from tblActivosFijos af inner join tblNiveles n on n.id = af.idNivel where n.numeroNivel = {0} and af.idEmpresa = {1} and af.idSucursal = {2} and n.clave = {3} ",
                            entity.NumeroNivel, entity.IdEmpresa, entity.IdSucursal, entity.Clave);

                        if (entity.NumeroNivel > 1)
                        {
                            activosFijosQuery += string.Format(" and af.idPadreNivel = {0} ", entity.IdPadre.Value.ToString());
                        }

                        activoFijo = Convert.ToInt32(ExecuteScalar(activosFijosQuery, trans));

                        if (activoFijo > 0) { throw new Exception("Activo ya Existente"); }

                        query.Append(string.Format("insert tblActivosFijos(idEmpresa,idSucursal,idNivel,idPadreNivel,nivelActivoFijo) values({0},{1},@idNivel,{2},{3}); ",
                            entity.IdEmpresa, entity.IdSucursal, entity.IdPadre.Value > 0 ? entity.IdPadre.Value.ToString() : "null", "2"));
                        break;

                    case enumTipoNivel.AsientoContablePoliza:
                        // Replaces the whole batch, so no tblNiveles row is created. clave and
                        // orden are each the policy's current maximum plus one, or 1 when the
                        // policy has no rows; a maximum of 4 gives 5. @idNivel becomes the new
                        // asiento id, and IdPadre supplies the policy id.
                        query = new StringBuilder(string.Format(@"declare @idNivel int,@clave int,@orden int; select @clave = isnull((select max(clave) from tblAsientosContablePoliza where idPolizaGenerar = {0}),0)+1,@orden = isnull((select max(orden) from tblAsientosContablePoliza where idPolizaGenerar = {0}),0)+1; insert tblAsientosContablePoliza(clave,orden,idTipo,idPolizaGenerar,codigoContable) values(@clave,@orden,1,{0},'{1}'); set @idNivel = @@identity; ", entity.IdPadre, entity.Nombre.Replace("'", "''")));
                        break;

                    case enumTipoNivel.PolizaGenerar:
                        // A numeric extra becomes esPolizaCheque; anything else becomes 0.
                        string esPolizaCheque = int.TryParse(extra, out valorExtra) ? valorExtra.ToString() : "0";
                        // Also replaces the batch: the new policy row takes the entity's name plus
                        // fixed defaults, and its identity becomes @idNivel.
                        query = new StringBuilder("insert tblPolizasGenerar(clave,nombre,visible,noTomarFacturaGlobal,considerarCargos,idModulo,numeroPoliza,transito,serie,conceptoGeneral,conceptoRenglon,idFormato,contabilizarEmpresaSucursal,filtroTipoComprobante,filtroCuentaCXC,filtroConceptoCXC,filtroMetodoCXC,filtroVendedor,esPolizaCheque) values (0,'" + entity.Nombre.Replace("'", "''") + "',0,0,0,1,1,0,'','','',1,0,'','','','',''," + esPolizaCheque + "); declare @idNivel int = @@identity; ");
                        break;

                    case enumTipoNivel.LineaComision:
                        int comisiones = 0;
                        string comisionesQuery = string.Format("select count(n.id) from tblLineaComision cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = {0} and n.clave = {1} ", entity.NumeroNivel, entity.Clave);

                        if (entity.NumeroNivel > 1)
                        {
                            comisionesQuery += string.Format(" and cc.idPadreNivel = {0} ", entity.IdPadre.Value.ToString());
                        }

                        comisiones = Convert.ToInt32(ExecuteScalar(comisionesQuery, trans));

                        if (comisiones > 0) { throw new Exception("Cuenta ya Existente"); }

                        query.Append(string.Format("insert tblLineaComision(idNivel,idPadreNivel) values(@idNivel,{0}); ",
                            entity.IdPadre.Value > 0 ? entity.IdPadre.Value.ToString() : "null"));
                        break;

                    case enumTipoNivel.CuentaTesoreriaNivel:
                        sql = string.Format("select count(n.id) from tblCuentasTesoreriaNivel cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = {0} and cc.idEmpresa = {1} and cc.idSucursal={2} and n.clave={3} ", entity.NumeroNivel, entity.IdEmpresa, entity.IdSucursal, entity.Clave);

                        if (entity.NumeroNivel > 1)
                        {
                            sql += string.Format(" and cc.idPadreNivel = {0} ", entity.IdPadre.Value.ToString());
                        }

                        existe = Convert.ToInt32(ExecuteScalar(sql, trans));

                        if (existe > 0) { throw new Exception("Cuenta ya Existente"); }

                        // Uses the treasury account type whose clave is 2, or the first type
                        // returned when no type has that clave.
                        query.Append(@"declare @tipo int; set @tipo = (select isnull((select top 1 id from tblTiposCuentasTesoreria where clave = 2),(select top 1 id from tblTiposCuentasTesoreria)));");

                        query.Append(string.Format("insert tblCuentasTesoreriaNivel(idEmpresa,idSucursal,idNivel,idPadreNivel,idTipoCuenta) values({0},{1},@idNivel,{2},@tipo); ",
                            entity.IdEmpresa, entity.IdSucursal, (entity.IdPadre.Value > 0 ? entity.IdPadre.Value.ToString() : "null")));
                        break;

                    // For this type only the tblNiveles row is created.
                    case enumTipoNivel.ConceptoGasto:
                        break;
                }
                // Last statement of every insert batch, which makes ExecuteScalar return the new
                // id, declared int, so the cast below matches.
                query.Append("select @idNivel;");

                string queryS = query.ToString();

                entity.Id = (int)ExecuteScalar(queryS, trans);
            }
            else
            {
                // Updates only rename; parents and per-type rows are left as they are.
                switch (entity.Tipo)
                {
                    case enumTipoNivel.PolizaGenerar:
                        query.Append(string.Format("update tblPolizasGenerar set nombre = '{0}' where id = {1}; ", entity.Nombre.Replace("'", "''"), entity.Id));
                        break;

                    case enumTipoNivel.AsientoContablePoliza:
                        query.Append(string.Format("update tblAsientosContablePoliza set clave = clave where id = {1}; ", entity.Nombre.Replace("'", "''"), entity.Id));
                        break;

                    default:
                        // All other types rename the shared tblNiveles row by its id.
                        query.Append(string.Format("update tblNiveles set nombre = '{0}' where id = {1}; ", entity.Nombre.Replace("'", "''"), entity.Id));
                        break;
                }
                // The affected row count is not read, and the entity is returned as it was passed
                // in.
                ExecuteNonQuery(query.ToString(), trans);
            }

            return entity;
        }

    }
}
