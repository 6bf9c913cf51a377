using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The chart-of-accounts work that ServiciosCuentaContable asks of its second DAO (the accounts tree,
    /// the headings of the financial statements, the relation of a new catalogue, company 9999, to the
    /// current one and the switch between them). An account is a row of tblNiveles (id, clave, nombre,
    /// numeroNivel, lineaImpresion) with its row of tblCuentasContables (idNivel, idEmpresa, idPadreNivel,
    /// idNaturalezaSaldo, cuentaNivel1..9, codigoAnterior); a company's catalogue may be another company's
    /// (tblEmpresas.idCodigoCatalogoEmpresa). The relations are kept in tblCatalogoNuevoActual
    /// (idCuentaNueva, idCuentaActual) and the last switch in tblCambiosCatalogo (idEmpresa, fecha) until a
    /// new change starts. The SQL runs in the caller's transaction, or in the request's one (the session's
    /// own SqlTransaction); the headings and flags are set on the session's entities.
    /// </summary>
    public partial class CuentaContableDAO
    {
        /// <summary>
        /// The company that holds the new catalogue while it is related to the current one.
        /// </summary>
        private const int EmpresaCatalogoNuevo = 9999;

        /// <summary>
        /// The company whose catalogue a company uses.
        /// </summary>
        private const string EmpresaCatalogo = "isnull((select idCodigoCatalogoEmpresa from tblEmpresas where id = @p0), @p0)";

        /// <summary>
        /// The column order LlenarCuentaContableCombo reads by index.
        /// </summary>
        private const string SelectCuentaContableCombo = "select n.id, n.clave, n.numeroNivel, n.nombre, n.lineaImpresion, cc.idEmpresa, cc.idPadreNivel, " +
            "isnull((select count(id) from tblCuentasContables where idPadreNivel = n.id), 0), cc.idNaturalezaSaldo, " +
            "cc.cuentaNivel1, cc.cuentaNivel2, cc.cuentaNivel3, cc.cuentaNivel4, cc.cuentaNivel5, cc.cuentaNivel6, cc.cuentaNivel7, cc.cuentaNivel8, cc.cuentaNivel9 " +
            "from tblNiveles n inner join tblCuentasContables cc on cc.idNivel = n.id ";

        #region Árbol de cuentas

        /// <summary>
        /// Recomputes cuentaNivel1..9 of every account: the key of its ancestor at each level, its own key at
        /// its level and 0 below it, level by level from the top.
        /// </summary>
        public void RepararCuentasContables(SqlTransaction sqlTrans = null)
        {
            EjecutarSQL(sqlTrans, "update cc set cc.cuentaNivel1 = n.clave, cc.cuentaNivel2 = 0, cc.cuentaNivel3 = 0, cc.cuentaNivel4 = 0, cc.cuentaNivel5 = 0, " +
                "cc.cuentaNivel6 = 0, cc.cuentaNivel7 = 0, cc.cuentaNivel8 = 0, cc.cuentaNivel9 = 0 " +
                "from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = 1");
            for (int nivel = 2; nivel <= 9; nivel++)
            {
                StringBuilder sql = new StringBuilder("update cc set ");
                for (int i = 1; i <= 9; i++)
                {
                    sql.Append(i > 1 ? ", " : "");
                    sql.AppendFormat("cc.cuentaNivel{0} = {1}", i, i < nivel ? "p.cuentaNivel" + i : (i == nivel ? "n.clave" : "0"));
                }
                sql.Append(" from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel " +
                           "inner join tblCuentasContables p on p.idNivel = cc.idPadreNivel where n.numeroNivel = @p0");
                EjecutarSQL(sqlTrans, sql.ToString(), nivel);
            }
        }

        public CuentaContableCombo ObtenerCuentaContableComboPorId(int idCuentaContable, SqlTransaction sqlTrans = null)
        {
            DataTable dt = ConsultarSQL(sqlTrans, SelectCuentaContableCombo + "where n.id = @p0", idCuentaContable);
            return dt.Rows.Count > 0 ? LlenarCuentaContableCombo(dt.Rows[0]) : null;
        }

        public CuentaContableCombo ObtenerCuentaContableComboPorLineaImpresion(int idEmpresa, string lineaImpresion, SqlTransaction sqlTrans = null)
        {
            DataTable dt = ConsultarSQL(sqlTrans, SelectCuentaContableCombo + "where cc.idEmpresa = " + EmpresaCatalogo + " and n.lineaImpresion = @p1", idEmpresa, lineaImpresion);
            return dt.Rows.Count > 0 ? LlenarCuentaContableCombo(dt.Rows[0]) : null;
        }

        /// <summary>
        /// The next free key under the parent; a parent of 0 means the first level.
        /// </summary>
        public int ObtenerClaveSiguiente(int idEmpresa, int idPadre)
        {
            string sql = "select isnull(max(n.clave), 0) + 1 from tblNiveles n inner join tblCuentasContables cc on cc.idNivel = n.id where cc.idEmpresa = " + EmpresaCatalogo +
                         (idPadre == 0 ? " and n.numeroNivel = 1" : " and cc.idPadreNivel = @p1");
            return Convert.ToInt32(EscalarSQL(null, sql, idEmpresa, idPadre));
        }

        /// <summary>
        /// The print line and name of the account with that key under the parent, or "" when there is none.
        /// </summary>
        public string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave)
        {
            string sql = "select top 1 n.lineaImpresion + ' ' + n.nombre from tblNiveles n inner join tblCuentasContables cc on cc.idNivel = n.id where cc.idEmpresa = " + EmpresaCatalogo +
                         " and n.clave = @p2" + (idPadre == 0 ? " and n.numeroNivel = 1" : " and cc.idPadreNivel = @p1");
            object nombre = EscalarSQL(null, sql, idEmpresa, idPadre, clave);
            return nombre == null || nombre == DBNull.Value ? "" : nombre.ToString();
        }

        /// <summary>
        /// The print line and name of the account with that name under the parent, or "" when there is none.
        /// </summary>
        public string BuscarNombreCuentaPorNombre(int idEmpresa, int idPadre, string nombre)
        {
            string sql = "select top 1 n.lineaImpresion + ' ' + n.nombre from tblNiveles n inner join tblCuentasContables cc on cc.idNivel = n.id where cc.idEmpresa = " + EmpresaCatalogo +
                         " and n.nombre = @p2" + (idPadre == 0 ? " and n.numeroNivel = 1" : " and cc.idPadreNivel = @p1");
            object encontrado = EscalarSQL(null, sql, idEmpresa, idPadre, nombre);
            return encontrado == null || encontrado == DBNull.Value ? "" : encontrado.ToString();
        }

        /// <summary>
        /// Adds the account of the combo to its company's tree (the new catalogue's when IdEmpresa is 9999),
        /// under IdPadre, with the keys of its ancestors in cuentaNivel1..9; a key already used under the same
        /// parent throws. Returns the combo with its new Id.
        /// </summary>
        public CuentaContableCombo AltaCuentaContableCatalogoNuevo(CuentaContableCombo cuenta, SqlTransaction sqlTrans)
        {
            int idPadre = cuenta.IdPadre.HasValue ? cuenta.IdPadre.Value : 0;
            int existe = Convert.ToInt32(EscalarSQL(sqlTrans,
                "select count(n.id) from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = @p0 and cc.idEmpresa = @p1 and n.clave = @p2" +
                (cuenta.NumeroNivel > 1 ? " and cc.idPadreNivel = @p3" : ""), cuenta.NumeroNivel, cuenta.IdEmpresa, cuenta.Clave, idPadre));
            if (existe > 0) { throw new Exception("Cuenta ya Existente"); }

            int[] niveles = new int[9];
            if (idPadre > 0)
            {
                CuentaContableCombo padre = ObtenerCuentaContableComboPorId(idPadre, sqlTrans);
                niveles = new[] { padre.CuentaNivel1, padre.CuentaNivel2, padre.CuentaNivel3, padre.CuentaNivel4, padre.CuentaNivel5, padre.CuentaNivel6, padre.CuentaNivel7, padre.CuentaNivel8, padre.CuentaNivel9 };
            }
            if (cuenta.NumeroNivel >= 1 && cuenta.NumeroNivel <= 9)
            {
                niveles[cuenta.NumeroNivel - 1] = cuenta.Clave;
            }

            cuenta.Id = Convert.ToInt32(EscalarSQL(sqlTrans,
                "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion, alta, comentarios, codigoUsuario) values (@p0, @p1, @p2, @p3, GETDATE(), '', @p4); select SCOPE_IDENTITY()",
                cuenta.Clave, cuenta.Nombre, cuenta.NumeroNivel, cuenta.LineaImpresion ?? "", Usuario()));
            EjecutarSQL(sqlTrans,
                "insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2, cuentaNivel3, cuentaNivel4, cuentaNivel5, cuentaNivel6, cuentaNivel7, cuentaNivel8, cuentaNivel9) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                cuenta.IdEmpresa, cuenta.Id, idPadre > 0 ? (object)idPadre : null, cuenta.EsDeudora ? 1 : 2,
                niveles[0], niveles[1], niveles[2], niveles[3], niveles[4], niveles[5], niveles[6], niveles[7], niveles[8]);
            if (!string.IsNullOrEmpty(cuenta.CodigoAnterior))
            {
                EjecutarSQL(sqlTrans, "update tblCuentasContables set codigoAnterior = @p1 where idNivel = @p0", cuenta.Id, cuenta.CodigoAnterior);
            }
            cuenta.IdNivel = cuenta.Id;
            cuenta.CuentaNivel1 = niveles[0]; cuenta.CuentaNivel2 = niveles[1]; cuenta.CuentaNivel3 = niveles[2];
            cuenta.CuentaNivel4 = niveles[3]; cuenta.CuentaNivel5 = niveles[4]; cuenta.CuentaNivel6 = niveles[5];
            cuenta.CuentaNivel7 = niveles[6]; cuenta.CuentaNivel8 = niveles[7]; cuenta.CuentaNivel9 = niveles[8];
            return cuenta;
        }

        public CuentaContableCombo AltaCuentaContableTree(CuentaContableCombo cuenta, SqlTransaction sqlTrans)
        {
            return AltaCuentaContableCatalogoNuevo(cuenta, sqlTrans);
        }

        /// <summary>
        /// Removes every account under the parent, at any depth, and the parent itself when eliminarPadre.
        /// </summary>
        public void EliminarSubCuentas(int idPadre, bool eliminarPadre, SqlTransaction sqlTrans = null)
        {
            List<int> ids = new List<int>();
            List<int> nivel = new List<int> { idPadre };
            while (nivel.Count > 0)
            {
                nivel = nivel.SelectMany(p => ConsultarSQL(sqlTrans, "select idNivel from tblCuentasContables where idPadreNivel = @p0", p).Rows.Cast<DataRow>())
                             .Select(r => Convert.ToInt32(r[0])).ToList();
                ids.AddRange(nivel);
            }
            if (eliminarPadre)
            {
                ids.Add(idPadre);
            }
            foreach (int id in ids)
            {
                EjecutarSQL(sqlTrans, "delete from tblCuentasContables where idNivel = @p0; delete from tblNiveles where id = @p0", id);
            }
        }

        /// <summary>
        /// Removes the company's whole catalogue; returns "" when done, else why it could not be removed.
        /// </summary>
        public string EliminarCatalogoCuentas(int idEmpresa, SqlTransaction sqlTrans = null)
        {
            try
            {
                EjecutarSQL(sqlTrans, "delete from tblNiveles where id in (select idNivel from tblCuentasContables where idEmpresa = @p0); delete from tblCuentasContables where idEmpresa = @p0", idEmpresa);
                return "";
            }
            catch (SqlException)
            {
                return "Algunas Cuentas no se pudieron eliminar debido a que estan relacionadas a otros catalogos.";
            }
        }

        public void AgregarCodigoAnterior(int idCuenta, string codigoAnterior)
        {
            EjecutarSQL(null, "update tblCuentasContables set codigoAnterior = @p1 where idNivel = @p0", idCuenta, codigoAnterior);
        }

        /// <summary>
        /// The accounts of the company's catalogue for the generic search: the first level when numeroNivel
        /// and idPadre are 0, else those of that level and/or under that parent. Extra holds the parent (0 for
        /// none) and Extra2 the print line.
        /// </summary>
        public List<ConsultaGenerica> ObtenerCuentasContablesConsultaGenerica(int idEmpresa, int numeroNivel = 0, SqlTransaction sqlTrans = null, int idPadre = 0)
        {
            string sql = "select n.id, n.clave, n.nombre, n.lineaImpresion, isnull(cc.idPadreNivel, 0) from tblNiveles n inner join tblCuentasContables cc on cc.idNivel = n.id " +
                         "where cc.idEmpresa = " + EmpresaCatalogo +
                         (numeroNivel > 0 ? " and n.numeroNivel = @p1" : "") + (idPadre > 0 ? " and cc.idPadreNivel = @p2" : "") +
                         (numeroNivel == 0 && idPadre == 0 ? " and n.numeroNivel = 1" : "") + " order by n.lineaImpresion";
            List<ConsultaGenerica> lista = new List<ConsultaGenerica>();
            foreach (DataRow dr in ConsultarSQL(sqlTrans, sql, idEmpresa, numeroNivel, idPadre).Rows)
            {
                lista.Add(new ConsultaGenerica { Id = Convert.ToInt32(dr[0]), ClaveNumero = Convert.ToInt32(dr[1]), Clave = dr[1].ToString(), Nombre = dr[2].ToString(), Extra2 = dr[3].ToString(), Extra = dr[4].ToString(), ClaveNombre = string.Format("{0} {1}", dr[1], dr[2]) });
            }
            return lista;
        }

        #endregion

        #region Rubros de los estados financieros

        /// <summary>
        /// The accounts of the company's catalogue that hang on a heading.
        /// </summary>
        public List<CuentaContable> ObtenerCuentasContablesRubros(int idEmpresa, SqlTransaction sqlTrans = null)
        {
            return Session.CreateQuery("from CuentaContable cc where cc.RubroTotal is not null and cc.Empresa.Id = (select coalesce(emp.CodigoCatalogoEmpresa.Id, :empresa) from EmpresaDTO emp where emp.Id = :empresa)")
                .SetInt32("empresa", idEmpresa).List<CuentaContable>().ToList();
        }

        /// <summary>
        /// Takes every account of the company off the headings of one statement (balance: report 1 of the
        /// BalanceResultado keys, else report 2).
        /// </summary>
        public void DesasignarTotasCuentas(int idEmpresa, bool balance, SqlTransaction sqlTrans = null)
        {
            IList<CuentaContable> cuentas = Session.CreateQuery("from CuentaContable cc where cc.RubroTotal.BalanceResultado.Clave = :reporte and cc.Empresa.Id = (select coalesce(emp.CodigoCatalogoEmpresa.Id, :empresa) from EmpresaDTO emp where emp.Id = :empresa)")
                .SetInt32("reporte", balance ? 1 : 2).SetInt32("empresa", idEmpresa).List<CuentaContable>();
            Desasignar(cuentas);
        }

        /// <summary>
        /// Removes every heading of one statement, after taking the accounts of every company off them.
        /// </summary>
        public void EliminarTodosRubros(bool balance, SqlTransaction sqlTrans = null)
        {
            int reporte = balance ? 1 : 2;
            Desasignar(Session.CreateQuery("from CuentaContable cc where cc.RubroTotal.BalanceResultado.Clave = :reporte").SetInt32("reporte", reporte).List<CuentaContable>());
            foreach (Subsubrubro subSubRubro in Session.CreateQuery("from Subsubrubro s where s.Subrubrosubtotal.RubroTotal.BalanceResultado.Clave = :reporte").SetInt32("reporte", reporte).List<Subsubrubro>())
            {
                Session.Delete(subSubRubro);
            }
            foreach (Subrubrosubtotal subRubro in Session.CreateQuery("from Subrubrosubtotal s where s.RubroTotal.BalanceResultado.Clave = :reporte").SetInt32("reporte", reporte).List<Subrubrosubtotal>())
            {
                Session.Delete(subRubro);
            }
            foreach (RubroTotal rubro in Session.CreateQuery("from RubroTotal r where r.BalanceResultado.Clave = :reporte").SetInt32("reporte", reporte).List<RubroTotal>())
            {
                Session.Delete(rubro);
            }
            Session.Flush();
        }

        private void Desasignar(IList<CuentaContable> cuentas)
        {
            foreach (CuentaContable cuenta in cuentas)
            {
                cuenta.RubroTotal = null;
                cuenta.Subrubrosubtotal = null;
                cuenta.Subsubrubro = null;
                cuenta.OrdenRubro = 0;
            }
            Session.Flush();
        }

        /// <summary>
        /// Makes the heading (tipoEntidad as enumTipoConfEdoRes: Rubro, SubRubro or SubSubRubro) the one that
        /// carries the result of the year; no other heading does.
        /// </summary>
        public void AplicaEstadoResultadoRubro(int tipoEntidad, int idEntidad, SqlTransaction sqlTrans = null)
        {
            foreach (RubroTotal r in Session.CreateQuery("from RubroTotal r where r.AplicaResultadoEjercicio = true").List<RubroTotal>()) { r.AplicaResultadoEjercicio = false; }
            foreach (Subrubrosubtotal s in Session.CreateQuery("from Subrubrosubtotal s where s.AplicaResultadoEjercicio = true").List<Subrubrosubtotal>()) { s.AplicaResultadoEjercicio = false; }
            foreach (Subsubrubro s in Session.CreateQuery("from Subsubrubro s where s.AplicaResultadoEjercicio = true").List<Subsubrubro>()) { s.AplicaResultadoEjercicio = false; }
            switch ((enumTipoConfEdoRes)tipoEntidad)
            {
                case enumTipoConfEdoRes.Rubro:
                    Session.Get<RubroTotal>(idEntidad).AplicaResultadoEjercicio = true;
                    break;
                case enumTipoConfEdoRes.SubRubro:
                    Session.Get<Subrubrosubtotal>(idEntidad).AplicaResultadoEjercicio = true;
                    break;
                case enumTipoConfEdoRes.SubSubRubro:
                    Session.Get<Subsubrubro>(idEntidad).AplicaResultadoEjercicio = true;
                    break;
            }
            Session.Flush();
        }

        /// <summary>
        /// Sets or clears, on the heading of tipoEntidad (enumTipoConfEdoRes), whether the statement shows the
        /// balance at the moment instead of the period's movements.
        /// </summary>
        public void AplicaSaldoAlMomento(int tipoEntidad, int idEntidad, bool asignar, SqlTransaction sqlTrans = null)
        {
            switch ((enumTipoConfEdoRes)tipoEntidad)
            {
                case enumTipoConfEdoRes.Rubro:
                    Session.Get<RubroTotal>(idEntidad).UsarSaldoAlMomento = asignar;
                    break;
                case enumTipoConfEdoRes.SubRubro:
                    Session.Get<Subrubrosubtotal>(idEntidad).UsarSaldoAlMomento = asignar;
                    break;
                case enumTipoConfEdoRes.SubSubRubro:
                    Session.Get<Subsubrubro>(idEntidad).UsarSaldoAlMomento = asignar;
                    break;
            }
            Session.Flush();
        }

        public void AplicaEsVenta(int idCuenta, bool asignar, SqlTransaction sqlTrans = null)
        {
            Session.Get<CuentaContable>(idCuenta).EsVenta = asignar;
            Session.Flush();
        }

        public void AplicaCuentaSubCuenta(int idCuenta, bool asignar, SqlTransaction sqlTrans = null)
        {
            Session.Get<CuentaContable>(idCuenta).CuentaSubCuenta = asignar ? 1 : 0;
            Session.Flush();
        }

        #endregion

        #region Clases de centros de costos

        /// <summary>
        /// Takes every cost-centre class off the stored account, so that the update that follows stores the
        /// account's own list; the stored copy leaves the session, as the update brings its own.
        /// </summary>
        public void EliminarClasesCentrosCostos(CuentaContable entity, SqlTransaction sqlTrans = null)
        {
            CuentaContable guardada = Session.Get<CuentaContable>(entity.Id);
            if (guardada != null && guardada.ClaseCentroCosto != null)
            {
                guardada.ClaseCentroCosto.Clear();
                Session.Flush();
            }
            if (guardada != null)
            {
                Session.Evict(guardada);
            }
        }

        /// <summary>
        /// Takes one cost-centre class off the account; returns how many were taken off.
        /// </summary>
        public int EliminarClaseCentroCosto(int idCuentaContable, int idClaseCentroCosto, SqlTransaction sqlTrans = null)
        {
            CuentaContable cuenta = Session.Get<CuentaContable>(idCuentaContable);
            if (cuenta == null || cuenta.ClaseCentroCosto == null)
            {
                return 0;
            }
            List<ClaseCentroCosto> quitar = cuenta.ClaseCentroCosto.Where(c => c.Id == idClaseCentroCosto).ToList();
            foreach (ClaseCentroCosto clase in quitar)
            {
                cuenta.ClaseCentroCosto.Remove(clase);
            }
            Session.Flush();
            return quitar.Count;
        }

        #endregion

        #region Catálogo nuevo

        /// <summary>
        /// The relations of the new catalogue's accounts to the current ones, each with the current account.
        /// </summary>
        public List<CatalogoNuevoActual> ObtenerCatalogoNuevoActualRealacion()
        {
            List<CatalogoNuevoActual> relaciones = new List<CatalogoNuevoActual>();
            foreach (DataRow dr in ConsultarSQL(null, "select id, idCuentaNueva, idCuentaActual from tblCatalogoNuevoActual order by id").Rows)
            {
                int idActual = Convert.ToInt32(dr[2]);
                relaciones.Add(new CatalogoNuevoActual
                {
                    Id = Convert.ToInt32(dr[0]),
                    IdCuentaNueva = Convert.ToInt32(dr[1]),
                    IdCuentaActual = idActual,
                    CuentaContableComboActual = ObtenerCuentaContableComboPorId(idActual)
                });
            }
            return relaciones;
        }

        /// <summary>
        /// Records that the current account goes to the new one. When crearCuentas and the relation names no
        /// new account, the current account is first copied into the new catalogue (under the new account
        /// its parent is related to) and related to the copy.
        /// </summary>
        public void RelacionarCatalogoNuevoActual(CatalogoNuevoActual entity, bool crearCuentas, SqlTransaction sqlTrans = null)
        {
            if (crearCuentas && entity.IdCuentaNueva == 0)
            {
                CuentaContableCombo actual = entity.CuentaContableComboActual ?? ObtenerCuentaContableComboPorId(entity.IdCuentaActual, sqlTrans);
                object padreNuevo = actual.IdPadre.HasValue && actual.IdPadre.Value > 0
                    ? EscalarSQL(sqlTrans, "select top 1 idCuentaNueva from tblCatalogoNuevoActual where idCuentaActual = @p0", actual.IdPadre.Value)
                    : null;
                CuentaContableCombo copia = AltaCuentaContableCatalogoNuevo(new CuentaContableCombo
                {
                    IdEmpresa = EmpresaCatalogoNuevo,
                    IdPadre = padreNuevo == null || padreNuevo == DBNull.Value ? (int?)null : Convert.ToInt32(padreNuevo),
                    Clave = actual.Clave,
                    Nombre = actual.Nombre,
                    NumeroNivel = actual.NumeroNivel,
                    LineaImpresion = actual.LineaImpresion,
                    EsDeudora = actual.EsDeudora,
                    CodigoAnterior = actual.LineaImpresion
                }, sqlTrans);
                entity.IdCuentaNueva = copia.Id;
            }
            entity.Id = Convert.ToInt32(EscalarSQL(sqlTrans, "insert into tblCatalogoNuevoActual (idCuentaNueva, idCuentaActual) values (@p0, @p1); select SCOPE_IDENTITY()",
                entity.IdCuentaNueva, entity.IdCuentaActual));
        }

        public void RelacionarCatalogoNuevoActual(List<CatalogoNuevoActual> entity, bool crearCuentas, bool EliminarRelaciones, SqlTransaction sqlTrans = null)
        {
            if (EliminarRelaciones)
            {
                EliminarRelacionesCatalogoNuevo(sqlTrans);
            }
            foreach (CatalogoNuevoActual relacion in entity)
            {
                RelacionarCatalogoNuevoActual(relacion, crearCuentas, sqlTrans);
            }
        }

        public void EliminarRelacionCatalogoNuevoActual(int idCuentaActual)
        {
            EjecutarSQL(null, "delete from tblCatalogoNuevoActual where idCuentaActual = @p0", idCuentaActual);
        }

        public void EliminarRelacionesCatalogoNuevo(SqlTransaction sqlTrans = null)
        {
            EjecutarSQL(sqlTrans, "delete from tblCatalogoNuevoActual");
        }

        /// <summary>
        /// Switches the company's catalogue to the new one: the policy lines and the fixed assets move from
        /// each current account to its related new one, the two catalogues trade companies (the old one is
        /// kept under 9999) and the change is recorded with its date, so that it can be undone.
        /// </summary>
        public void CambiarCatalogo(int idEmpresa, SqlTransaction sqlTrans = null)
        {
            int catalogo = Convert.ToInt32(EscalarSQL(sqlTrans, "select " + EmpresaCatalogo, idEmpresa));
            MoverCuentas(sqlTrans, "idCuentaActual", "idCuentaNueva");
            IntercambiarCatalogos(sqlTrans, catalogo);
            EjecutarSQL(sqlTrans, "insert into tblCambiosCatalogo (idEmpresa, fecha) values (@p0, GETDATE())", catalogo);
        }

        /// <summary>
        /// Undoes the last recorded switch: the accounts move back along the relations and the catalogues
        /// trade companies again.
        /// </summary>
        public void CambiarCatalogoRollback(SqlTransaction sqlTrans = null)
        {
            object catalogo = EscalarSQL(sqlTrans, "select top 1 idEmpresa from tblCambiosCatalogo order by fecha desc");
            if (catalogo == null || catalogo == DBNull.Value)
            {
                return;
            }
            MoverCuentas(sqlTrans, "idCuentaNueva", "idCuentaActual");
            IntercambiarCatalogos(sqlTrans, Convert.ToInt32(catalogo));
            EjecutarSQL(sqlTrans, "delete from tblCambiosCatalogo");
        }

        /// <summary>
        /// The date of a switch that can still be undone, or "" when there is none.
        /// </summary>
        public string VerificarCambioCatalogoReciente(SqlTransaction sqlTrans = null)
        {
            object fecha = EscalarSQL(sqlTrans, "select top 1 fecha from tblCambiosCatalogo order by fecha desc");
            return fecha == null || fecha == DBNull.Value ? "" : Convert.ToDateTime(fecha).ToString("dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Forgets the last switch and its relations, so that a new catalogue can be related.
        /// </summary>
        public void MetodoIniciarNuevoCambio(SqlTransaction sqlTrans = null)
        {
            EjecutarSQL(sqlTrans, "delete from tblCambiosCatalogo; delete from tblCatalogoNuevoActual");
        }

        private void MoverCuentas(SqlTransaction sqlTrans, string desde, string hacia)
        {
            EjecutarSQL(sqlTrans, string.Format("update cpd set cpd.idCuentaContable = r.{1} from tblCapturasPolizaDetalle cpd inner join tblCatalogoNuevoActual r on r.{0} = cpd.idCuentaContable", desde, hacia));
            foreach (string columna in new[] { "idCuentaCargoGasto", "idCuentaAbonoDepreciacion", "idCuentaCargoActualizada", "idCuentaAbonoActualizada" })
            {
                EjecutarSQL(sqlTrans, string.Format("update af set af.{2} = r.{1} from tblActivosFijos af inner join tblCatalogoNuevoActual r on r.{0} = af.{2}", desde, hacia, columna));
            }
        }

        private void IntercambiarCatalogos(SqlTransaction sqlTrans, int catalogo)
        {
            EjecutarSQL(sqlTrans, "update tblCuentasContables set idEmpresa = case when idEmpresa = @p1 then @p0 else @p1 end where idEmpresa in (@p0, @p1)", catalogo, EmpresaCatalogoNuevo);
        }

        #endregion

        #region SQL

        /// <summary>
        /// The user of the session, who is recorded on the new level (none outside a session).
        /// </summary>
        private static object Usuario()
        {
            int idUsuario;
            return int.TryParse(new VelleLio.Base.View.SessionManager().idUsuario, out idUsuario) ? (object)idUsuario : null;
        }

        private CuentaContableCombo LlenarCuentaContableCombo(DataRow dr)
        {
            CuentaContableCombo combo = new CuentaContableCombo
            {
                Id = Convert.ToInt32(dr[0]),
                IdNivel = Convert.ToInt32(dr[0]),
                Clave = Convert.ToInt32(dr[1]),
                NumeroNivel = Convert.ToInt32(dr[2]),
                Nombre = dr[3].ToString(),
                LineaImpresion = dr[4].ToString(),
                IdEmpresa = Convert.ToInt32(dr[5]),
                NumeroHijos = Convert.ToInt32(dr[7]),
                EsDeudora = dr[8] != DBNull.Value && Convert.ToInt32(dr[8]) == 1
            };
            if (dr[6] != DBNull.Value)
            {
                combo.IdPadre = Convert.ToInt32(dr[6]);
            }
            int[] niveles = Enumerable.Range(9, 9).Select(i => dr[i] == DBNull.Value ? 0 : Convert.ToInt32(dr[i])).ToArray();
            combo.CuentaNivel1 = niveles[0]; combo.CuentaNivel2 = niveles[1]; combo.CuentaNivel3 = niveles[2];
            combo.CuentaNivel4 = niveles[3]; combo.CuentaNivel5 = niveles[4]; combo.CuentaNivel6 = niveles[5];
            combo.CuentaNivel7 = niveles[6]; combo.CuentaNivel8 = niveles[7]; combo.CuentaNivel9 = niveles[8];
            return combo;
        }

        /// <summary>
        /// The caller's transaction, or the request's one (the session's own SqlTransaction).
        /// </summary>
        private SqlTransaction Transaccion(SqlTransaction sqlTrans)
        {
            return sqlTrans ?? NHibernateHelper.Instance.GetCurrentTransaction(_sf.ObtenerBaseDatosActual());
        }

        private SqlCommand ComandoSQL(SqlTransaction sqlTrans, string sql, object[] valores)
        {
            return ComandosSQL.Comando(Transaccion(sqlTrans), sql, valores);
        }

        private DataTable ConsultarSQL(SqlTransaction sqlTrans, string sql, params object[] valores)
        {
            return ComandosSQL.Consultar(ComandoSQL(sqlTrans, sql, valores));
        }

        private object EscalarSQL(SqlTransaction sqlTrans, string sql, params object[] valores)
        {
            return ComandosSQL.Escalar(ComandoSQL(sqlTrans, sql, valores));
        }

        private int EjecutarSQL(SqlTransaction sqlTrans, string sql, params object[] valores)
        {
            return ComandosSQL.Ejecutar(ComandoSQL(sqlTrans, sql, valores));
        }

        #endregion
    }
}
