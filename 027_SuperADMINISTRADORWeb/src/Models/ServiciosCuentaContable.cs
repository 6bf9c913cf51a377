using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Sockets;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Ionic.Zip;
using SuperADMINISTRADOR.Contabilidad.Core;
using SuperADMINISTRADOR.Contabilidad.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Validation;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Web.Controllers;
using System.Data.SqlClient;
using System.Data;
using System.Resources;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Gets two DAOs of the same interface. dao is also handed to the base class and serves the
    /// entity operations (FindById, Save, Update, MakeTransient, report lists). daoSQL serves the
    /// combo lists, the repair routines and the catalog-switch queries.
    /// </summary>
    public class ServiciosCuentaContable : ServiciosBarraBotones<CuentaContable, int>, IServiciosCuentaContable
    {
        private ICuentaContableDAO _DAO;
        private ICuentaContableDAO _DAO_SQL;
        /// <summary>
        /// Supplies currentDataBase, the key for the current NHibernate transaction and session,
        /// and also idUsuario and SessionId. Every method that touches the database reads it.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosCuentaContable(ICuentaContableDAO dao, ICuentaContableDAO daoSQL)
            : base(dao)
        {
            _DAO = dao;
            _DAO_SQL = daoSQL;
        }

        #region Busqueda de Cuentas Contables

        /// <summary>
        /// Carga todas las cuentas (de todos los niveles). En dos formatos: 1) Litsa para el combo, 2) Lista para reporte.
        /// </summary>
        /// <param name="idEmpresa">Empresa a filtrar</param>
        /// <param name="where">Filtro opcional</param>
        /// <returns>Lista de CuentasContablesCombo </returns>
        public List<CuentaContableCombo> ObtenerCuentasContablesCombo(int idEmpresa, string where = "")
        {
            return _DAO_SQL.ObtenerCuentasContablesCombo(idEmpresa, where);
        }

        public CuentaContableCombo ObtenerCuentaContableComboPorId(int idCuentaContable)
        {

            return _DAO_SQL.ObtenerCuentaContableComboPorId(idCuentaContable);
        }

        /// <summary>
        /// Inserts the account through the SQL DAO in the request's transaction. The returned combo
        /// becomes a tree item of type CuentaContable at tree level 0.
        /// </summary>
        public ItemCuentaContable AltaCuentaContableCatalogoNuevo(CuentaContableCombo cuenta)
        {
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ItemCuentaContable item = ObtenerCuentaItem(_DAO_SQL.AltaCuentaContableCatalogoNuevo(cuenta, sqlTran), enumTipoItemCuentaContable.CuentaContable);
            return item;

        }

        /// <summary>
        /// Uses the same insert as AltaCuentaContableCatalogoNuevo but returns an ItemNivel for the
        /// level-by-level tree.
        /// </summary>
        public ItemNivel AltaCuentaContableTree(CuentaContableCombo cuenta)
        {
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ItemNivel item = ObtenerItemNivel(_DAO_SQL.AltaCuentaContableCatalogoNuevo(cuenta, sqlTran));
            return item;
        }
        /// <summary>
        /// Obtener las cuentas contables a nivel mayor
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <returns></returns>
        public List<CuentaContable> ObtenerCuentasContablesMayor(int idEmpresa)
        {
            return _DAO_SQL.ObtenerCuentasContablesMayor(idEmpresa);
        }
        #endregion
        #region Administracion de Cuentas Contables

        /// <summary>
        /// Turns form values into an account without persisting it. With id 0 a new entity is
        /// started and its level is taken from nivel; a null nivel becomes 0 through
        /// Convert.ToInt32. Any other id loads the stored entity and overwrites selected fields.
        /// Most optional values leave the loaded field untouched when null and clear it or skip it
        /// when they are 0.
        /// </summary>
        public CuentaContable ObtenerCuentaContable(int cuentaSubCuenta, int idConceptoGasto, int id, int? nivel, int? idPadre, string nombre, string clave, Array ClasesCentros, int? idNaturaleza, int? conceptoGastos, int? cuentaSA, string fechaBaja, string comentario, int idUsuario, int? rubro, int? subrubro, int? subsubrubro, int? balanceResultado)
        {
            CuentaContable cuenta = new CuentaContable();
            if (!id.Equals(0))
            {
                cuenta = this.FindById(id);
            }
            else
            {
                cuenta.NumeroNivel = Convert.ToInt32((nivel));
            }
            // A value of 0 or less keeps whatever CuentaSubCuenta the loaded entity already had.
            if (cuentaSubCuenta > 0)
            {
                cuenta.CuentaSubCuenta = cuentaSubCuenta;
            }

            // The key must be numeric text. A non-numeric clave throws FormatException, while a
            // null clave becomes 0.
            cuenta.Clave = Convert.ToInt32(clave);
            cuenta.Nombre = nombre;
            cuenta.LineaImpresion = "";

            // Three outcomes: null leaves CuentaSA as loaded, a positive value sets it, and zero
            // or negative clears it.
            if (cuentaSA != null)
            {
                if (cuentaSA > 0)
                {
                    cuenta.CuentaSA = Convert.ToInt32(cuentaSA);
                }
                else
                {
                    cuenta.CuentaSA = null;
                }
            }
            if (idConceptoGasto > 0)
            {
                cuenta.ConceptoGasto = new ConceptoGasto(idConceptoGasto);
            }

            // ClasesCentros must be a string[] whose items look like "id,..."; only the first
            // comma-separated field is read. For {"5,Ventas", ",x"} the list gets one class with
            // Id 5, and the second item is skipped. An empty array leaves the entity's classes as
            // loaded.
            IList<ClaseCentroCosto> listClases = new List<ClaseCentroCosto>();
            if (ClasesCentros.Length > 0)
            {
                Array AtributosClasesCentrosCostos;
                for (int i = 0; i < ClasesCentros.Length; i++)
                {
                    AtributosClasesCentrosCostos = ((String[])ClasesCentros)[i].Split(',');
                    if (((String[])AtributosClasesCentrosCostos)[0] != "")
                    {
                        ClaseCentroCosto clase = new ClaseCentroCosto();
                        clase.Id = Convert.ToInt32(((String[])AtributosClasesCentrosCostos)[0]);
                        listClases.Add(clase);
                    }
                }
                cuenta.ClaseCentroCosto = listClases;
            }

            // Rubro, subrubro, subsubrubro and balance/result each get a new object carrying only
            // its Id when positive. Null or non-positive values keep the existing reference.
            if (rubro != null)
            {
                if (rubro > 0)
                {
                    cuenta.RubroTotal = new RubroTotal();
                    cuenta.RubroTotal.Id = Convert.ToInt32(rubro);
                }
            }
            if (subrubro != null)
            {
                if (subrubro > 0)
                {
                    cuenta.Subrubrosubtotal = new Subrubrosubtotal();
                    cuenta.Subrubrosubtotal.Id = Convert.ToInt32(subrubro);
                }
            }
            if (subsubrubro != null)
            {
                if (subsubrubro > 0)
                {
                    cuenta.Subsubrubro = new Subsubrubro();
                    cuenta.Subsubrubro.Id = Convert.ToInt32(subsubrubro);
                }
            }

            if (balanceResultado != null)
            {
                if (balanceResultado > 0)
                {
                    cuenta.BalanceResultado = new BalanceResultado();
                    cuenta.BalanceResultado.Id = Convert.ToInt32(balanceResultado);
                }
            }

            // NivelInicialCodigoCat is cleared, not kept, when conceptoGastos is null or 0, unlike
            // the optional values above.
            if (conceptoGastos != null && conceptoGastos != 0)
            {
                cuenta.NivelInicialCodigoCat = Convert.ToInt32(conceptoGastos);
            }
            else
            {
                cuenta.NivelInicialCodigoCat = null;
            }

            // A parent is assigned only when the entity has none yet, so editing an account never
            // moves it under a different idPadre. The object created on the next line is replaced
            // at once by the loaded parent.
            if (idPadre != null && idPadre > 0)
            {
                if (cuenta.Padre == null)
                {
                    cuenta.Padre = new CuentaContable();
                    cuenta.Padre = this.FindById(Convert.ToInt32(idPadre));
                }
            }
            // Null or 0 clears the balance nature, and any other value is stored as given.
            if (idNaturaleza != 0 && idNaturaleza != null)
            {
                cuenta.NaturalezaDelSaldo = Convert.ToInt32(idNaturaleza);
            }
            else
            {
                cuenta.NaturalezaDelSaldo = null;
            }


            // The user service is resolved by name from the Spring context. The user found by
            // idUsuario is stamped as CodigoPersona.
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)ContextRegistry.GetContext().GetObject("ServiciosUsuario");
            UsuarioDTO user = ServiciosUsuario.FindDTOById(idUsuario);

            //Informacion generica
            if (id == 0)
            {
                cuenta.InformacionGenerica = new InformacionGenerica();
                cuenta.InformacionGenerica.Alta = DateTime.Today;
                cuenta.InformacionGenerica.Comentario = comentario;
                cuenta.InformacionGenerica.CodigoPersona = user;
            }
            else
            {
                cuenta.InformacionGenerica.Cambio = DateTime.Today;
                cuenta.InformacionGenerica.Comentario = comentario;
                cuenta.InformacionGenerica.CodigoPersona = user;
            }

            // A non-empty date is parsed with the current culture and formatted as dd/MM/yy. That
            // text is parsed again with the current culture, so only the date part is stored. An
            // empty string clears the baja date.
            if (fechaBaja != "")
            {
                cuenta.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            else
            {
                cuenta.InformacionGenerica.Baja = null;
            }
            return cuenta;
        }

        public List<CuentaContable> ObtenerCuentasContablesRubros(int idEmpresa)
        {

            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            return _DAO_SQL.ObtenerCuentasContablesRubros(idEmpresa, sqlTran);
        }

        /// <summary>
        /// Se crea el nivel completo
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CuentaContable ObtenerCuentaContableNivel(int id)
        {
            // Loads an account's print line, name and level straight from SQL and, when it has a
            // parent, the same fields for the parent one level up. Grandparents stay as stubs
            // holding only an Id. Both queries run through the request's transaction.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos isbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListarptClaseListaDePrecio lrtc = new ListarptClaseListaDePrecio();

            CuentaContable cuentaNivelActual = new CuentaContable();
            CuentaContable cuentaPadre = new CuentaContable();
            string sqlQuery = "";

            // First pass: cuentaPadre still has Id 0, so CreacionCuentaContable queries the given
            // id and returns a new account in its place.
            cuentaPadre = CreacionCuentaContable(id, isbd, sqlTran, cuentaPadre, ref sqlQuery);
            cuentaNivelActual = cuentaPadre;
            if (cuentaPadre.Padre != null)
                if (cuentaPadre.Padre.Id != 0)
                {

                    // Second pass: cuentaNivelActual now has an Id, so the query targets its
                    // Padre.Id and the result is attached as its Padre.
                    cuentaNivelActual = CreacionCuentaContable(id, isbd, sqlTran, cuentaNivelActual, ref sqlQuery);
                }
            return cuentaNivelActual;
        }

        /// <summary>
        /// Acts on cc.Id. When it is 0, this is the top call: the row for id is read and returned
        /// as a new account. Otherwise the row of cc.Padre.Id is read and attached as cc.Padre.
        /// When no row matches, cc comes back unchanged.
        /// </summary>
        private CuentaContable CreacionCuentaContable(int id, IServiciosBaseDatos sbd, SqlTransaction sqlTran, CuentaContable cc, ref string sqlQuery)
        {
            CuentaContable cuenta = new CuentaContable();
            // The id is matched against tblNiveles.id, which tblCuentasContables references
            // through idNivel. Columns 0 to 3 are the four columns selected explicitly before *.
            sqlQuery = string.Format("select n.lineaImpresion,n.nombre,n.numeroNivel,cc.idPadreNivel, * from tblCuentasContables as cc inner join tblNiveles as n on n.id = cc.idNivel where n.id = {0}", cc.Id == 0 ? id : cc.Padre.Id);
            DataTable dataTableCuentas = sbd.ObtenerDataTable(sqlTran, sqlQuery);
            if (dataTableCuentas.Rows.Count > 0)
            {
                // With several rows the last row's line, name and level win. The parent stub comes
                // from the first row whose idPadreNivel is non-empty and non-zero.
                foreach (DataRow drCuentas in dataTableCuentas.Rows)
                {
                    cuenta.Id = id;
                    cuenta.LineaImpresion = drCuentas[0].ToString();
                    cuenta.Nombre = drCuentas[1].ToString();
                    cuenta.NumeroNivel = int.Parse(drCuentas[2].ToString());
                    if (cuenta.Padre == null)
                    {
                        if (!string.IsNullOrEmpty(drCuentas[3].ToString()))
                        {
                            if (int.Parse(drCuentas[3].ToString()) != 0)
                            {
                                cuenta.Padre = new CuentaContable { Id = int.Parse(drCuentas[3].ToString()) };
                            }
                        }
                    }
                }

                if (cc.Id == 0)
                {
                    cc = cuenta;
                }
                else
                {
                    cc.Padre = cuenta;
                }
            }
            return cc;
        }

        /// <summary>
        /// Resolves a print line to an account id one level at a time. Level 1 is looked up by
        /// company, level number and key. Each deeper level must also have as parent the account
        /// whose print line was found one level up. Any non-numeric piece, or any level with no
        /// match, returns 0.
        /// </summary>
        public int ObtenerIdCuentaContablePorLineaImpresion(int idEmpresa, string lineaImpresion)
        {
            CuentaContable cuenta = null;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaContable ServiciosCuentaContable = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosBaseDatos isbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            int idCuentaContable = 0;
            // Splitting on single spaces and dropping empty pieces lets runs of spaces through.
            // Keys compare as integers, so with "01 02 0003" the walk searches keys 1, 2 and 3 on
            // levels 1, 2 and 3.
            string[] sepLinea = lineaImpresion.Trim().Split(' ');
            List<string> listaNiveles = new List<string>();
            foreach (string item in sepLinea)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    listaNiveles.Add(item);
                }
            }

            string actualLineaImpresion = "";
            for (int i = 1; i < listaNiveles.Count + 1; i++)
            {
                string item = listaNiveles[i - 1];
                int itemNumero = 0;
                if (int.TryParse(item, out itemNumero))
                {
                    if (i == 1)
                    {
                        // If several level-1 accounts share the key, ExecuteScalar yields the
                        // first row. A missing row makes ToString fail, and the catch turns that
                        // into "".
                        string sqlBuscar = string.Format("select ISNULL(n.lineaImpresion,'') from tblNiveles n with(NOLOCK) inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = n.id where cc.idEmpresa = {0} and n.numeroNivel = {1} and n.clave = {2}; ", idEmpresa, i, itemNumero);
                        string ltAuxiliar = "";
                        try
                        {
                            ltAuxiliar = isbd.ExecuteScalar(sqlTran, sqlBuscar).ToString();
                        }
                        catch { ltAuxiliar = ""; }
                        if (!string.IsNullOrEmpty(ltAuxiliar))
                        {
                            actualLineaImpresion = ltAuxiliar;
                        }
                        else
                        {
                            // The object created here only marks the walk as failed; this method
                            // then skips the final lookup and returns 0.
                            cuenta = new CuentaContable();
                            cuenta.LineaImpresion = lineaImpresion.Trim();
                            cuenta.Nombre = "Cuenta Contable S/N";
                            break;
                        }
                    }
                    else
                    {
                        // The outer isnull makes the query return "" rather than no row when
                        // nothing matches. Single quotes in the parent line are doubled before it
                        // is embedded.
                        string sqlBuscar = string.Format("select isnull((select ISNULL(n.lineaImpresion,'') from tblNiveles n with(NOLOCK) inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = n.id inner join tblCuentasContables ccp with(NOLOCK) on ccp.idNivel = cc.idPadreNivel inner join tblNiveles np with(NOLOCK) on np.id = ccp.idNivel where cc.idEmpresa = {0} and n.numeroNivel = {1} and n.clave = {2} and np.lineaImpresion = '{3}'),''); ", idEmpresa, i, itemNumero, actualLineaImpresion.Replace("'", "''"));
                        string ltAuxiliar = isbd.ExecuteScalar(sqlTran, sqlBuscar).ToString();
                        try
                        {
                            ltAuxiliar = isbd.ExecuteScalar(sqlTran, sqlBuscar).ToString();
                        }
                        catch { ltAuxiliar = ""; }
                        if (!string.IsNullOrEmpty(ltAuxiliar))
                        {
                            actualLineaImpresion = ltAuxiliar;
                        }
                        else
                        {
                            cuenta = new CuentaContable();
                            cuenta.LineaImpresion = lineaImpresion.Trim();
                            cuenta.Nombre = "Cuenta Contable S/N";
                            break;
                        }
                    }
                }
                else
                {
                    cuenta = new CuentaContable();
                    cuenta.LineaImpresion = lineaImpresion.Trim();
                    cuenta.Nombre = "Cuenta Contable S/N";
                    break;
                }
            }

            // Runs only when every piece was matched. The final query looks up the id whose full
            // print line equals the one found at the deepest level, and any failure gives 0.
            if (cuenta == null)
            {
                try
                {
                    idCuentaContable = Convert.ToInt32(isbd.ExecuteScalar(sqlTran, string.Format("select ISNULL(n.id,0) from tblNiveles n with(NOLOCK) inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = n.id where cc.idEmpresa = {0} and n.lineaImpresion = '{1}';", idEmpresa, actualLineaImpresion.Replace("'", "''"))));
                }
                catch
                {
                    idCuentaContable = 0;
                }
            }

            return idCuentaContable;

        }

        /// <summary>
        /// Follows the same level-by-level walk as ObtenerIdCuentaContablePorLineaImpresion but
        /// returns an account. A failed walk returns an unsaved account with the trimmed input as
        /// its print line and the name "Cuenta Contable S/N". A completed walk loads the entity by
        /// id, or returns null if the final lookup gives 0.
        /// </summary>
        public CuentaContable ObtenerCuentaContablePorLineaImpresion(int idEmpresa, string lineaImpresion)
        {
            CuentaContable cuenta = null;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaContable ServiciosCuentaContable = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosBaseDatos isbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string[] sepLinea = lineaImpresion.Trim().Split(' ');
            List<string> listaNiveles = new List<string>();
            foreach (string item in sepLinea)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    listaNiveles.Add(item);
                }
            }

            string actualLineaImpresion = "";
            for (int i = 1; i < listaNiveles.Count + 1; i++)
            {
                string item = listaNiveles[i - 1];
                int itemNumero = 0;
                if (int.TryParse(item, out itemNumero))
                {
                    if (i == 1)
                    {
                        string sqlBuscar = string.Format("select ISNULL(n.lineaImpresion,'') from tblNiveles n with(NOLOCK) inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = n.id where cc.idEmpresa = {0} and n.numeroNivel = {1} and n.clave = {2}; ", idEmpresa, i, itemNumero);
                        string ltAuxiliar = "";
                        try
                        {
                            ltAuxiliar = isbd.ExecuteScalar(sqlTran, sqlBuscar).ToString();
                        }
                        catch { ltAuxiliar = ""; }
                        if (!string.IsNullOrEmpty(ltAuxiliar))
                        {
                            actualLineaImpresion = ltAuxiliar;
                        }
                        else
                        {
                            cuenta = new CuentaContable();
                            cuenta.LineaImpresion = lineaImpresion.Trim();
                            cuenta.Nombre = "Cuenta Contable S/N";
                            break;
                        }
                    }
                    else
                    {
                        string sqlBuscar = string.Format("select isnull((select ISNULL(n.lineaImpresion,'') from tblNiveles n with(NOLOCK) inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = n.id inner join tblCuentasContables ccp with(NOLOCK) on ccp.idNivel = cc.idPadreNivel inner join tblNiveles np with(NOLOCK) on np.id = ccp.idNivel where cc.idEmpresa = {0} and n.numeroNivel = {1} and n.clave = {2} and np.lineaImpresion = '{3}'),''); ", idEmpresa, i, itemNumero, actualLineaImpresion.Replace("'", "''"));
                        string ltAuxiliar = isbd.ExecuteScalar(sqlTran, sqlBuscar).ToString();
                        try
                        {
                            ltAuxiliar = isbd.ExecuteScalar(sqlTran, sqlBuscar).ToString();
                        }
                        catch { ltAuxiliar = ""; }
                        if (!string.IsNullOrEmpty(ltAuxiliar))
                        {
                            actualLineaImpresion = ltAuxiliar;
                        }
                        else
                        {
                            cuenta = new CuentaContable();
                            cuenta.LineaImpresion = lineaImpresion.Trim();
                            cuenta.Nombre = "Cuenta Contable S/N";
                            break;
                        }
                    }
                }
                else
                {
                    cuenta = new CuentaContable();
                    cuenta.LineaImpresion = lineaImpresion.Trim();
                    cuenta.Nombre = "Cuenta Contable S/N";
                    break;
                }
            }

            if (cuenta == null)
            {
                int idCuentaContable = 0;
                try
                {
                    idCuentaContable = Convert.ToInt32(isbd.ExecuteScalar(sqlTran, string.Format("select ISNULL(n.id,0) from tblNiveles n with(NOLOCK) inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = n.id where cc.idEmpresa = {0} and n.lineaImpresion = '{1}';", idEmpresa, actualLineaImpresion.Replace("'", "''"))));
                }
                catch
                {
                    idCuentaContable = 0;
                }

                if (idCuentaContable > 0)
                {
                    cuenta = FindById(idCuentaContable);
                }
            }

            return cuenta;

        }


        /// <summary>
        /// Builds the account-catalog report parameters from the UI selection and stores them in
        /// the session for the report page. The selection is also kept as JSON, and the rows come
        /// from the NHibernate DAO.
        /// </summary>
        public void ObtenerCuentasContables(rptCuentasContablesUI rptParametros)
        {
            ParametrosReporteDTO ParametrosImpresion = new ParametrosReporteDTO
            {

                Titulo = rptParametros.NombreReporte.ToUpper(),
                TipoReporte = "true",
                Entidad = "CuentaContable",
                Hql = "",
                OcultarEncabezados = false,
                IsTotalesDetalles = rptParametros.Contenido.ToString(),
                NombrePantalla = "",
                NumeroCeros = "",
                Seleccion = JsonManager.ConvertObjectToJSON(rptParametros),
                ListObject = _DAO.ObtenerCuentasContables(rptParametros).Cast<object>().ToList() // rptCuentasContables reads its DataSource as IList<Object>
            };
            HttpContext.Current.Session["ImpresionParametros"] = ParametrosImpresion;
        }

        /// <summary>
        /// Carga todas las cuentas (de todos los niveles) con importes del mes. En formato 
        /// </summary>
        /// <param name="idEmpresa">Empresa a filtrar</param>
        /// <param name="where">Filtro opcional</param>
        /// <returns>Lista de CuentasContables </returns>
        public List<CuentaContable> ObtenerCuentasContables(int idEmpresa, string where = "")
        {
            // Passes the request's transaction to the NHibernate DAO. ObtenerCuentasContables_SQL
            // below sends the same call to the SQL DAO.
            return _DAO.ObtenerCuentasContables(idEmpresa, where, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        /// <summary>
        /// Carga todas las cuentas (de todos los niveles) con importes del mes. En formato 
        /// </summary>
        /// <param name="idEmpresa">Empresa a filtrar</param>
        /// <param name="where">Filtro opcional</param>
        /// <returns>Lista de CuentasContables </returns>
        public List<CuentaContable> ObtenerCuentasContables_SQL(int idEmpresa, string where = "")
        {
            return _DAO_SQL.ObtenerCuentasContables(idEmpresa, where, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        /// <summary>
        /// Builds the account catalog XML for electronic accounting and returns its download path.
        /// All accounts not flagged NoMostrarContabilidadElectronica must carry a SAT grouping code
        /// (CodigoAgrupadorSATRender). If any lacks one, an error report goes to the session and ""
        /// is returned with no file written. Otherwise the XML is zipped under RespaldoBD and the
        /// relative zip path is returned. Any exception while building it returns the exception's
        /// message instead.
        /// </summary>
        public string GenerarXMLCuentasContables(GenerarXMLCuentaContableUI _parametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCatalogo ServiciosCatalogo = (IServiciosCatalogo)ctx.GetObject("ServiciosCatalogo");
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCSDContabilidad ServiciosCSDContabilidad = (IServiciosCSDContabilidad)ctx.GetObject("ServiciosCSDContabilidad");

            string sRutaDescargaXML = "";
            //Buscamos el RFC de la empresa
            _parametros.EmpresaRFC = ServiciosEmpresa.BuscarRfcEmpresa(_parametros.Empresa);
            //Buscamos todas las cuentas contables
            List<CuentaContable> cuentas = _DAO_SQL.ObtenerCuentasContables(_parametros.Empresa, "");
            cuentas = cuentas.Where(f => f.NoMostrarContabilidadElectronica == false).ToList();

            List<CuentaContable> cuentasSinCodigo = new List<CuentaContable>();
            // With Niveles 1 every account is checked; with any other value only levels 1 and 2
            // are checked.
            if (_parametros.Niveles == 1)
                cuentasSinCodigo = cuentas.Where(f => f.CodigoAgrupadorSATRender == null).ToList();
            else
                cuentasSinCodigo = cuentas.Where(f => f.NumeroNivel < 3 && f.CodigoAgrupadorSATRender == null).ToList();

            if (cuentasSinCodigo.Count > 0)
            {
                ReporteCuentasContablesSinCodigoAgrupador(cuentasSinCodigo, _parametros.EmpresaRFC);
            }
            else
            {
                // CreateDirectory leaves an existing RespaldoBD folder in place. The trailing
                // separator lets file names be appended directly.
                string rutaDoc = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD")).FullName + Path.DirectorySeparatorChar;
                // The file name is RFC, year, two-digit month and "CT". The "0#" format pads month
                // 3 to "03" and leaves 11 as "11".
                string name = string.Format("{0}{1}{2}CT", _parametros.EmpresaRFC, _parametros.Anio, _parametros.Mes.ToString("0#"));

                //ELIMINA
                if (File.Exists(rutaDoc + name + ".xml"))
                {
                    File.Delete(rutaDoc + name + ".xml");
                }
                //ELIMINA
                if (File.Exists(rutaDoc + name + ".zip"))
                {
                    File.Delete(rutaDoc + name + ".zip");
                }

                // The signing certificate in force now is fetched outside the try, so a failure
                // here propagates instead of being returned as a message.
                CSDContabilidad csdContabilidadObtenido = ServiciosCSDContabilidad.ObtenerCSDVigente(_parametros.Empresa, DateTime.Now);
                try
                {
                    //SAT no debe traer nada en el nivel 4
                    if (_parametros.Niveles == 2)
                        cuentas = cuentas.Where(f => f.NumeroNivel < 3).ToList();

                    // Grouping codes are ordered as decimals, so 99 comes before 100, where a
                    // string sort would reverse them. A non-numeric code throws and ends up as the
                    // returned message.
                    cuentas = cuentas.OrderBy(f => Convert.ToDecimal(f.CodigoAgrupadorSATRender.Clave)).ThenBy(f => f.LineaImpresion).ToList();

                    XmlDocument doc = ServiciosCatalogo.GenerarXMLCuentasContables(cuentas, _parametros, csdContabilidadObtenido);

                    doc.Save(rutaDoc + name + ".xml");

                    // Only the XML file goes into the zip. The returned path uses a forward slash
                    // and is relative to the application root.
                    Tools.EmpaquetarZIP(new List<string> { rutaDoc + name + ".xml" }, rutaDoc, name + ".zip");
                    sRutaDescargaXML = "RespaldoBD/" + name + ".zip";

                    // The verification report is built from the same filtered, sorted accounts and
                    // re-sorted by grouping code as a decimal.
                    List<CatalogoCtas> cuentasXML = ServiciosCatalogo.ObtenerCatalogoCtas(cuentas);
                    ParametrosReporteDTO ParametrosImpresion = new ParametrosReporteDTO
                    {
                        Titulo = string.Format("Verificador de Catálogo de Cuentas Contables Código Agrupador SAT. {0} del {1}", Tools.ObtenerMesNombre(_parametros.Mes, true), _parametros.Anio),
                        TipoReporte = "true",
                        Entidad = "rptCuentasContablesCodigoAgrupador",
                        Hql = "",
                        OcultarEncabezados = false,
                        IsTotalesDetalles = "1",
                        NombrePantalla = "",
                        NumeroCeros = "",
                        Seleccion = "",
                        ListObject = cuentasXML.OrderBy(f => Convert.ToDecimal(f.CodAgrup)).ToList<Object>()
                    };
                    HttpContext.Current.Session["ImpresionParametros"] = ParametrosImpresion;
                }
                catch (Exception ex)
                {
                    sRutaDescargaXML = ex.Message.Replace("'", "");
                }
            }

            return sRutaDescargaXML;
        }

        /// <summary>
        /// Lists accounts that fail a check in two forms. Report rows go to
        /// Session["ImpresionParametros"], and one plain-text message goes to
        /// Session["CuentasContablesMensaje"]. The error text defaults to the missing-grouping-code
        /// message and the title to one naming the RFC.
        /// </summary>
        public void ReporteCuentasContablesSinCodigoAgrupador(List<CuentaContable> _listaUltimoNivel, string RFC, string tituloReporte = "", string errorDetalle = "")
        {
            List<Object> cuentas = new List<Object>();
            StringBuilder sbCuentas = new StringBuilder("La(s) siguiente(s) Cuenta(s) Contable(s):");
            if (string.IsNullOrEmpty(errorDetalle))
            {
                errorDetalle = "No tiene Código Agrupador SAT";
            }

            foreach (CuentaContable cuenta in _listaUltimoNivel)
            {
                cuentas.Add(new
                {
                    IdEmpresa = cuenta.Empresa != null ? cuenta.Empresa.Id : 0,
                    CuentaContableClave = cuenta.Empresa != null ? cuenta.Empresa.Clave : 0,
                    CuentaContableNoEmpresa = cuenta.Empresa != null ? cuenta.Empresa.Nombre : "",
                    CuentaContableClaveCompleta = cuenta.LineaImpresion,
                    CuentaContableNombre = cuenta.Nombre,
                    Error = errorDetalle
                });

                // Each account adds " {line}{name}," with no separator between line and name.
                sbCuentas.Append(string.Format(" {0}{1},", cuenta.LineaImpresion, cuenta.Nombre));
            }

            // Drops the comma after the last account; with an empty list it drops the header's
            // colon instead. The error text then follows after ". ".
            sbCuentas.Remove(sbCuentas.Length - 1, 1);
            sbCuentas.Append(". " + errorDetalle);

            if (string.IsNullOrEmpty(tituloReporte))
            {
                tituloReporte = string.Concat("CUENTAS CONTABLES CON ERROR EN CÓDIGO AGRUPADOR SAT ", RFC);
            }

            ParametrosReporteDTO ParametrosImpresion = new ParametrosReporteDTO
            {
                Titulo = tituloReporte,
                TipoReporte = "true",
                Entidad = "rptCuentasContableError",
                Hql = "",
                OcultarEncabezados = false,
                IsTotalesDetalles = "1",
                NombrePantalla = "",
                NumeroCeros = "",
                Seleccion = "",
                ListObject = cuentas.OrderBy(f => ((dynamic)f).CuentaContableClave).ToList<Object>()
            };
            HttpContext.Current.Session["ImpresionParametros"] = ParametrosImpresion;
            HttpContext.Current.Session["CuentasContablesMensaje"] = sbCuentas.ToString();
        }

        #region guardar, actualizar y Eliminar
        /// <summary>
        /// Rebuilds the accounts' keys by level, then their level numbers and print lines (of the company, 0: all) with
        /// the application's repair script, in the request's transaction.
        /// </summary>
        public void RepararCuentasContables(int _idEmpresa, int _idCuentaContable)
        {
            // Runs the DAO's repair first and then the script file in the same transaction and
            // connection.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            _DAO_SQL.RepararCuentasContables(sqlTran);
            // The script is read from Scripts/Contabilidad under the application base on every
            // call, and a missing file throws. Only @idEmpresa is bound, so the script can rely on
            // no other parameter.
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Contabilidad", "SARepararCuentasContables.sql"));
            using (SqlCommand comando = new SqlCommand(script, sqlTran.Connection, sqlTran))
            {
                comando.Parameters.AddWithValue("@idEmpresa", _idEmpresa);
                comando.ExecuteNonQuery();
            }
        }

        public CuentaContable Save(CuentaContable cuenta)
        {
            return SaveSL(cuenta);
        }
        /// <summary>
        /// Creates or updates an account, then rebuilds its print line from its ancestors. For
        /// levels above 1 it also copies classification fields from the level-1 ancestor. It then
        /// spreads the baja date to sub-levels, runs the repair and flags every session. Empresa
        /// must be set, and Padre as well for levels above 1.
        /// </summary>
        public CuentaContable SaveSL(CuentaContable cuenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEstructuraNivel ServiciosEstructuraNivel = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosNivel ServiciosNivel = (IServiciosNivel)ctx.GetObject("ServiciosNivel");
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Each statement assigns a column to itself, so every row of both tables is written
            // back unchanged within the transaction. Those rows stay locked until the transaction
            // ends.
            ServiciosBaseDatos.ExecuteNonQuery("update tblCuentasContables set cuentaNivel1 = cuentaNivel1; update tblNiveles set nombre = nombre;", sqlTran);
            if (cuenta.InformacionGenerica == null)
            {
                cuenta.InformacionGenerica = new InformacionGenerica();
            }
            // Alta is reset to today and the user is restamped on every save, including saves of
            // existing accounts.
            cuenta.InformacionGenerica.Alta = DateTime.Today;
            cuenta.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            int cantidad = 0;
            // Duplicate check: an account is a duplicate when another account in the same company
            // has the same level and key, and for levels above 1 also the same parent.
            string sqlValidarCuenta = string.Format("select count(n.id) from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel where n.numeroNivel = {0} and cc.idEmpresa = {1} and n.clave = {2} ", cuenta.NumeroNivel, cuenta.Empresa.Id, cuenta.Clave);

            if (cuenta.NumeroNivel > 1)
            {
                // Cost-center classes are kept only on level-1 accounts.
                cuenta.ClaseCentroCosto = null;
                sqlValidarCuenta += string.Format(" and cc.idPadreNivel = {0} ", cuenta.Padre.Id);
            }

            //Si ya existe, no lo va a crear ni actualizar. Validar que no se este cambiandoa una cuenta ya existente
            if (cuenta.Id != 0)
            {
                _DAO.Update(cuenta);
            }
            else
            {
                // The duplicate check runs only for new accounts. An existing account is updated
                // as is, even if its key now collides with a sibling.
                cantidad = Convert.ToInt32(ServiciosBaseDatos.ExecuteScalar(sqlTran, sqlValidarCuenta));

                if (cantidad > 0)
                {
                    throw new Exception("Cuenta ya Existente");
                }

                if (cuenta.LineaImpresion == null)
                {
                    cuenta.LineaImpresion = "";
                }
                // The new account is saved with an empty print line first so it gets an Id. The
                // line is computed below and stored by the second Update.
                _DAO.Save(cuenta);
            }

            string lineaImpresion = "";
            CuentaContable cuentatemporal = cuenta;
            EstructuraNivel estructura = ServiciosEstructuraNivel.BuscarEstructuraPorTipo((int)enumTipoNivel.CuentaContable);
            int numeroDigitos = 0;

            CuentaContable cuentaPadre = new CuentaContable();
            // Climbs parent by parent, prefixing each ancestor's key padded to its level's digit
            // count. With digits [2,2,4], a level-3 key 7 under key 3 under key 1 gives prefix "01
            // 03 ", then "0007" is appended. When the loop ends, cuentatemporal is the level-1
            // ancestor.
            while (cuentatemporal.Padre != null)
            {
                cuentaPadre = FindById(cuentatemporal.Padre.Id);
                numeroDigitos = estructura.NombresNiveles[cuentaPadre.NumeroNivel - 1].NumeroDigitos;
                // A custom format of n zeros pads the key to at least n digits, so 3 with "00"
                // gives "03". Longer keys are not cut.
                lineaImpresion = cuentaPadre.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos)) + " " + lineaImpresion;
                if (cuentaPadre != null)
                    cuentatemporal = cuentaPadre;
                else
                    cuentatemporal = new CuentaContable();
            }

            numeroDigitos = estructura.NombresNiveles[cuenta.NumeroNivel - 1].NumeroDigitos;
            string lineaTemporal = cuenta.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos));
            if (lineaTemporal.ToString().Length != cuenta.Clave.ToString().Length)
            {
                lineaImpresion += lineaTemporal;
            }
            else
            {
                lineaImpresion += cuenta.Clave;
            }

            // Stored print lines end with a space after the last key, for example "01 03 0007 ".
            cuenta.LineaImpresion = lineaImpresion + " ";
            // Sub-accounts inherit balance/result, rubros, nature, initial code, catalog number
            // and fixed-asset flag from the level-1 ancestor found above. These overwrite whatever
            // the caller set on those fields.
            if (cuenta.NumeroNivel > 1)
            {
                cuenta.BalanceResultado = cuentatemporal.BalanceResultado;
                cuenta.RubroTotal = cuentatemporal.RubroTotal;
                cuenta.Subrubrosubtotal = cuentatemporal.Subrubrosubtotal;
                cuenta.Subsubrubro = cuentatemporal.Subsubrubro;
                cuenta.NaturalezaDelSaldo = cuentatemporal.NaturalezaDelSaldo;
                cuenta.NivelInicialCodigoCat = cuentatemporal.NivelInicialCodigoCat;
                cuenta.NumeroCatalogo = cuentatemporal.NumeroCatalogo;
                cuenta.EsActivoFijo = cuentatemporal.EsActivoFijo;
            }

            _DAO.Update(cuenta);


            // A baja date is pushed to all sub-levels. Without one, the overload taking true is
            // called instead.
            if (cuenta.InformacionGenerica.Baja != null)
            {
                ServiciosNivel.GuardarFechaSubNiveles(cuenta.Id, "CuentaContable", Convert.ToDateTime(cuenta.InformacionGenerica.Baja));
            }
            else
            {
                ServiciosNivel.GuardarFechaSubNiveles(cuenta.Id, "CuentaContable", true);
            }

            //Si alguna cuenta esta con la linea de cursor de su nivel repara las líneas de impresión
            _DAO_SQL.RepararCuentasContables(sqlTran);

            Notification();
            return cuenta;
        }

        public CuentaContable FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CuentaContable> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Removes the entity through the NHibernate DAO and then flags all active sessions that
        /// the catalog changed.
        /// </summary>
        public void Delete(CuentaContable entity)
        {
            _DAO.MakeTransient(entity);
            Notification();
        }

        /// <summary>
        /// Returns num zeros for use as a numeric format: 4 gives "0000". For 0 it returns "",
        /// which int.ToString treats as the general format, so the key prints unpadded.
        /// </summary>
        private string RellenaCerosLineaImpresion(int num)
        {

            string cadena = "";
            for (int i = 0; i < num; i++)
            {
                cadena += "0";
            }

            return cadena;
        }
        public void EliminarCuentas(int idEmpresa)
        {
            _DAO.EliminarCuentasContables(idEmpresa);
        }

        public CuentaContable Update(CuentaContable entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Updates an existing account as sent, without rebuilding its print line. Levels above 1,
        /// and an empty class list, end up with no cost-center classes, after all of the account's
        /// stored class links are deleted. InformacionGenerica must already exist on the entity.
        /// </summary>
        public CuentaContable UpdateSL(CuentaContable entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            if (entity.NumeroNivel > 1)
            {
                entity.ClaseCentroCosto = null;
            }
            if (entity.ClaseCentroCosto != null)
            {
                if (entity.ClaseCentroCosto.Count == 0)
                {
                    entity.ClaseCentroCosto = null;
                }
            }
            //Nos confirman que al momento del update se borran todas las clases asociadas 
            _DAO_SQL.EliminarClasesCentrosCostos(entity, sqlTran);

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            entity = _DAO.Update(entity);
            // Flushing sends NHibernate's pending SQL before the repair below reads the same
            // tables through the same transaction.
            NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();

            _DAO_SQL.RepararCuentasContables(sqlTran);
            Notification();
            return entity;
        }
        #endregion

        /// <summary>
        /// Elimina una clase asociada a una cuenta contable
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int EliminarClaseCentroCosto(int idCuentaContable, int idClaseCentroCosto)
        {
            // These thin wrappers each hand the SQL DAO the transaction of the session's current
            // database.
            return _DAO_SQL.EliminarClaseCentroCosto(idCuentaContable, idClaseCentroCosto, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void DesasignarTotasCuentas(int idEmpresa, bool balance)
        {
            _DAO_SQL.DesasignarTotasCuentas(idEmpresa, balance, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void EliminarTodosRubros(bool balance)
        {
            _DAO_SQL.EliminarTodosRubros(balance, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void AplicaEstadoResultadoRubro(int tipoEntidad, int idEntidad)
        {
            _DAO_SQL.AplicaEstadoResultadoRubro(tipoEntidad, idEntidad, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void AplicaSaldoAlMomento(int tipoEntidad, int idEntidad, bool asignar)
        {
            _DAO_SQL.AplicaSaldoAlMomento(tipoEntidad, idEntidad, asignar, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void AplicaEsVenta(int idCuenta, bool asignar)
        {
            _DAO_SQL.AplicaEsVenta(idCuenta, asignar, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void AplicaCuentaSubCuenta(int idCuenta, bool asignar)
        {
            _DAO_SQL.AplicaCuentaSubCuenta(idCuenta, asignar, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        /// <summary>
        /// Obtener la Cuenta Contable Mayor a partir de lo ingresado en Importar Saldo Mensual (en Validacion)01-XX-NNNN-XXXX
        /// </summary>
        /// <param name="ClaveCuentaContableMayor"></param>
        /// <returns></returns>
        public CuentaContable ObtenerCuentaContableMayorPorClave(int idEmpresa, int ClaveCuentaContableMayor)
        {
            return _DAO.ObtenerCuentaContableMayorPorClave(idEmpresa, ClaveCuentaContableMayor);
        }
        #endregion


        #region Buscador Cuentas Contables

        /// <summary>
        /// Builds a one-root tree for the account picker. The company node sits at tree level 1,
        /// its level-1 accounts at 2, and deeper accounts nest under their parents. For idEmpresa
        /// 9999 the root is named "Catálogo Nuevo", and each new-catalog account also lists the
        /// current accounts related to it.
        /// </summary>
        public List<ItemCuentaContable> ObtenerCuentasContablesItem(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            List<ItemCuentaContable> items = new List<ItemCuentaContable>();
            List<CuentaContableCombo> cuentas = ObtenerCuentasContablesCombo(idEmpresa);
            List<CatalogoNuevoActual> cuentasRelacion = new List<CatalogoNuevoActual>();

            Empresa empresaTemp = new Empresa();
            if (idEmpresa == 9999)
            {
                empresaTemp = new Empresa { Id = idEmpresa, Clave = idEmpresa, Nombre = "Catálogo Nuevo" };
                cuentasRelacion = _DAO_SQL.ObtenerCatalogoNuevoActualRealacion();
            }
            else
            {
                empresaTemp = servEmpresa.FindById(idEmpresa);
            }

            ItemCuentaContable itemEmpresa = new ItemCuentaContable
            {
                Id = empresaTemp.Id,
                Clave = empresaTemp.Clave,
                Nombre = empresaTemp.Nombre,
                NumeroNivel = 0,
                ToolTipRender = empresaTemp.Nombre,
                Detalle = new List<ItemCuentaContable>(),
                Tipo = enumTipoItemCuentaContable.Empresa,
                NivelTree = 1
            };

            //CUENTAS DE LOS NIVELES
            foreach (CuentaContableCombo cuenta in cuentas.Where(f => f.NumeroNivel == 1))
            {
                // Only accounts with a parent are passed down, so the IdPadre.Value reads in
                // AgregarCuentasItem never meet a null.
                itemEmpresa.Detalle.Add(AgregarCuentasItem(cuenta, cuentas.Where(f => f.IdPadre != null).ToList(), cuentasRelacion, 2));
            }
            items.Add(itemEmpresa);
            return items;
        }

        /// <summary>
        /// Recursively attaches the children of _cuenta by scanning the whole list for matching
        /// IdPadre, at one tree level deeper each time. Related current-catalog accounts are added
        /// after the children, as leaves of type CuentaContableRelacionada.
        /// </summary>
        private ItemCuentaContable AgregarCuentasItem(CuentaContableCombo _cuenta, List<CuentaContableCombo> _listaCuentas, List<CatalogoNuevoActual> _listCuentasRelacionadas, int nivelTree)
        {

            ItemCuentaContable item = ObtenerCuentaItem(_cuenta, enumTipoItemCuentaContable.CuentaContable, nivelTree);

            foreach (CuentaContableCombo cuenta in _listaCuentas.Where(f => f.IdPadre.Value == _cuenta.Id))
            {
                item.Detalle.Add(AgregarCuentasItem(cuenta, _listaCuentas, _listCuentasRelacionadas, nivelTree + 1));
            }

            //En caso de que el ItemPadre sea de un catalogo nuevo, se agregan sus "CatalogoNuevoActual"
            foreach (CatalogoNuevoActual relacion in _listCuentasRelacionadas.Where(f => f.IdCuentaNueva == item.Id))
            {
                item.Detalle.Add(ObtenerCuentaItem(relacion.CuentaContableComboActual, enumTipoItemCuentaContable.CuentaContableRelacionada, nivelTree + 1));
            }

            return item;
        }

        /// <summary>
        /// Name and tooltip both combine print line and name, as in "01 03 0007 Caja". The tree
        /// level defaults to 0 when the caller gives none.
        /// </summary>
        private ItemCuentaContable ObtenerCuentaItem(CuentaContableCombo _cuenta, enumTipoItemCuentaContable tipo = enumTipoItemCuentaContable.CuentaContable, int nivelTree = 0)
        {
            ItemCuentaContable item = new ItemCuentaContable
            {
                Id = _cuenta.Id,
                Clave = _cuenta.Clave,
                Nombre = string.Format("{0} {1}", _cuenta.LineaImpresion, _cuenta.Nombre),
                NumeroNivel = _cuenta.NumeroNivel,
                ToolTipRender = string.Format("{0} {1}", _cuenta.LineaImpresion, _cuenta.Nombre),
                Detalle = new List<ItemCuentaContable>(),
                Tipo = tipo,
                NumeroHijos = _cuenta.NumeroHijos,
                NivelTree = nivelTree,
                IdEmpresa = _cuenta.IdEmpresa
            };
            return item;
        }

        #endregion

        #region Buscador OLD

        /// <summary>
        /// Loads every account once, splits it into the nine level fields, and builds the tree from
        /// level 1 down through AgregarItemsNivel. That helper reads those fields, so they must be
        /// filled first. Accounts above level 9 never appear.
        /// </summary>
        public List<ItemNivel> ObtenerItemsNivel(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            List<ItemNivel> items = new List<ItemNivel>();
            List<CuentaContableCombo> cuentas = ObtenerCuentasContablesCombo(idEmpresa, "");

            _listN1 = cuentas.Where(f => f.NumeroNivel == 1).ToList();
            _listN2 = cuentas.Where(f => f.NumeroNivel == 2).ToList();
            _listN3 = cuentas.Where(f => f.NumeroNivel == 3).ToList();
            _listN4 = cuentas.Where(f => f.NumeroNivel == 4).ToList();
            _listN5 = cuentas.Where(f => f.NumeroNivel == 5).ToList();
            _listN6 = cuentas.Where(f => f.NumeroNivel == 6).ToList();
            _listN7 = cuentas.Where(f => f.NumeroNivel == 7).ToList();
            _listN8 = cuentas.Where(f => f.NumeroNivel == 8).ToList();
            _listN9 = cuentas.Where(f => f.NumeroNivel == 9).ToList();

            foreach (CuentaContableCombo cuenta in _listN1)
            {
                items.Add(AgregarItemsNivel(cuenta, 1));
            }

            return items;
        }

        /// <summary>
        /// Returns one level's accounts without children. A positive idPadre replaces the level
        /// filter sent to the DAO with a parent filter, but the in-memory filter still keeps only
        /// level nivel. So nivel must be the children's level: nivel 3 with idPadre 12 gives the
        /// level-3 children of 12.
        /// </summary>
        public List<ItemNivel> ObtenerItemsNivel(int idEmpresa, int nivel, int idPadre = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            List<ItemNivel> items = new List<ItemNivel>();
            string sqlNivel = " and nivel.numeroNivel = " + nivel + " ";
            if (idPadre > 0)
            {
                sqlNivel = " and cuenta.idPadreNivel = " + idPadre + " ";
            }
            List<CuentaContableCombo> cuentas = ObtenerCuentasContablesCombo(idEmpresa, sqlNivel);

            foreach (CuentaContableCombo cuenta in cuentas.Where(f => f.NumeroNivel == nivel))
            {
                items.Add(ObtenerItemNivel(cuenta));
            }

            return items;
        }

        /// <summary>
        /// Descends only when the combo reports children, picking them from the field for the next
        /// level by parent id.
        /// </summary>
        private ItemNivel AgregarItemsNivel(CuentaContableCombo _cuenta, int NumeroNivel)
        {

            ItemNivel item = ObtenerItemNivel(_cuenta);
            if (item.NumeroHijos > 0)
            {
                List<CuentaContableCombo> cuentas = null;
                switch (NumeroNivel + 1)
                {
                    case 2: cuentas = _listN2.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                    case 3: cuentas = _listN3.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                    case 4: cuentas = _listN4.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                    case 5: cuentas = _listN5.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                    case 6: cuentas = _listN6.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                    case 7: cuentas = _listN7.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                    case 8: cuentas = _listN8.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                    case 9: cuentas = _listN9.Where(f => f.IdPadre.Value == _cuenta.Id).ToList(); break;
                }

                for (int i = 0; i < cuentas.Count; i++)
                {
                    item.Detalle.Add(AgregarItemsNivel(cuentas[i], NumeroNivel + 1));
                }
            }
            return item;
        }

        /// <summary>
        /// Unlike ObtenerCuentaItem, Nombre holds only the name; the print line is carried
        /// separately in LineaImpresion.
        /// </summary>
        private ItemNivel ObtenerItemNivel(CuentaContableCombo _cuenta)
        {
            ItemNivel item = new ItemNivel
            {
                Id = _cuenta.Id,
                Clave = _cuenta.Clave,
                Nombre = _cuenta.Nombre,
                NumeroNivel = _cuenta.NumeroNivel,
                Detalle = new List<ItemNivel>(),
                NumeroHijos = _cuenta.NumeroHijos,
                IdEmpresa = _cuenta.IdEmpresa,
                IdPadre = _cuenta.IdPadre,
                Tipo = enumTipoNivel.CuentaContable,
                LineaImpresion = _cuenta.LineaImpresion
            };
            return item;
        }
        #endregion

        #region Metodos Otros

        public ItemNivel ObtenerItemNivelPorId(int idNivel)
        {
            CuentaContableCombo cuenta = _DAO_SQL.ObtenerCuentaContableComboPorId(idNivel, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            return ObtenerItemNivel(cuenta);
        }

        public void RelacionarCatalogoNuevoActual(List<CatalogoNuevoActual> Lista, bool crearCuentas)
        {
        }
        public void EliminarRelacionCatalogoNuevoActual(int idCuentaActual)
        {
            _DAO_SQL.EliminarRelacionCatalogoNuevoActual(idCuentaActual);
        }

        public void EliminarRelacionesCatalogoNuevo()
        {
            _DAO_SQL.EliminarRelacionesCatalogoNuevo();
        }

        public string EliminarCatalogoCuentas(int idEmpresa)
        {
            return _DAO_SQL.EliminarCatalogoCuentas(idEmpresa);
        }
        public void EliminarSubCuentas(int idPadre, bool eliminarPadre)
        {
            _DAO_SQL.EliminarSubCuentas(idPadre, eliminarPadre, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public int ObtenerClaveSiguiente(int idEmpresa, int idPadre)
        {
            return _DAO_SQL.ObtenerClaveSiguiente(idEmpresa, idPadre);
        }

        public string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave)
        {
            return _DAO_SQL.BuscarNombreCuentaPorClave(idEmpresa, idPadre, clave);
        }
        public string BuscarNombreCuentaPorNombre(int idEmpresa, int idPadre, string nombre)
        {
            return _DAO_SQL.BuscarNombreCuentaPorNombre(idEmpresa, idPadre, nombre);
        }

        public void AgregarCodigoAnterior(int idCuenta, string codigoAnterior)
        {
            _DAO_SQL.AgregarCodigoAnterior(idCuenta, codigoAnterior);
        }

        /// <summary>
        /// Rewrites each piece of the line to the company's digit count per level before the
        /// lookup: "1 3 7" with digits [2,2,4] becomes "01 03 0007". The ten-zero pad is cut from
        /// the right, so 123 at 2 digits becomes "23". An empty piece, such as from a double space,
        /// throws on conversion. More pieces than levels also throw. The result carries no trailing
        /// space.
        /// </summary>
        public CuentaContableCombo ObtenerCuentaContableComboPorLineaImpresion(int idEmpresa, string lineaImpresion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEstructuraNivel ServiciosEstructuraNivel = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            EstructuraNivel estructura = ServiciosEstructuraNivel.BuscarEstructuraCuentaContable(idEmpresa);
            StringBuilder sb = new StringBuilder();
            string[] lineaImp = lineaImpresion.Split(' ');
            for (int i = 0; i < lineaImp.Length; i++)
            {
                EtiquetaNivel etiqueta = estructura.NombresNiveles[i];
                if (i > 0)
                {
                    sb.Append(" ");
                }
                string cadena = "0000000000" + Convert.ToInt32(lineaImp[i]).ToString();
                sb.Append(cadena.Substring(cadena.Length - etiqueta.NumeroDigitos));
            }
            return _DAO_SQL.ObtenerCuentaContableComboPorLineaImpresion(idEmpresa, sb.ToString());
        }
        #endregion

        #region Funcionalidad CatalogoNuevo
        /// <summary>
        /// Checks whether the company can switch to the new catalog (company 9999) and performs the
        /// switch if it can. Every current leaf account is mapped through VerificaEnCatNuevo.
        /// Unmapped leaves with pólizas or fixed assets are reported and the method returns false
        /// without changes. Unmapped leaves without movements do not block. Otherwise the collected
        /// relations are saved, the catalog is switched and balances are recomputed, all in the
        /// request's transaction, and the method returns true.
        /// </summary>
        public Boolean MetodoVerificarCatalogo(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza ServiciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosCapturaPoliza ServiciosCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            IServiciosActivoFijo ServiciosActivoFijo = (IServiciosActivoFijo)ctx.GetObject("ServiciosActivoFijo");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int idUsuario = Convert.ToInt32(sm.idUsuario);
            EnviarMensajeCliente(idUsuario, "Iniciando Verificación de Cuentas Con Saldo...", 1);
            Boolean sePuedeCambiar = true;


            // These fields are what VerificaEnCatNuevo reads and fills, so they must be set before
            // the loop.
            _listCatNuevo = ObtenerCuentasContablesCombo(9999);
            _listCatAnterior = ObtenerCuentasContablesCombo(idEmpresa);
            _listaRelacion = new List<CatalogoNuevoActual>();
            List<CuentaContableCombo> cuentasReporte = new List<CuentaContableCombo>();
            List<string> listaCodigosFiltro = new List<string>();
            List<CuentaContableCombo> listaCuentasContablesUltimoNivel = _listCatAnterior.Where(f => f.NumeroHijos == 0).ToList();

            int cantidad = listaCuentasContablesUltimoNivel.Count;
            EnviarMensajeCliente(idUsuario, string.Format("Verificando {0}/{1}", 0, cantidad), 1);
            double porcentage = 1;
            // Each leaf advances progress by 100/(leaves+4). With 96 leaves the step is 1, so
            // progress starts at 2 and ends at 98. The last four steps then send fixed values 97
            // to 100.
            double porcentagePorColocar = Convert.ToDouble(100 / Convert.ToDouble(1 + cantidad + 3));
            porcentage += porcentagePorColocar;
            int porcentageActual = 0;
            int iActual = 0;

            foreach (CuentaContableCombo item in listaCuentasContablesUltimoNivel)
            {
                // A successful check also appends the relation to _listaRelacion as a side effect.
                if (!VerificaEnCatNuevo(item, item))
                {
                    int movPolizas = ServiciosCapturaPoliza.TieneMovimientosPoliza(item.Id);
                    if (movPolizas > 0)
                    {
                        // The count is appended to the combo's name so the report row shows why
                        // the account blocks the switch.
                        item.Nombre += ", " + movPolizas + " Pólizas.";
                        cuentasReporte.Add(item);
                    }
                    else
                    {
                        int movAF = ServiciosActivoFijo.TieneRelacionCuentaContable(item.Id, sqlTran);
                        if (movAF > 0)
                        {
                            item.Nombre += ", " + movAF + " Activos Fijos.";
                            cuentasReporte.Add(item);
                        }
                    }
                }
                porcentage += porcentagePorColocar;


                iActual++;
                // A message is sent only when the rounded percentage rises, which caps socket
                // traffic at about one message per percent.
                if (porcentageActual < Convert.ToInt32(porcentage))
                {
                    porcentageActual = Convert.ToInt32(porcentage);
                    EnviarMensajeCliente(idUsuario, string.Format("Verificando {0}/{1}", iActual, cantidad), porcentageActual);
                }
            }

            if (cuentasReporte.Count > 0)
            {
                ParametrosReporteDTO ParametrosImpresion = new ParametrosReporteDTO
                {
                    Titulo = "CUENTA DEL CATÁLOGO ANTERIOR SIN RELACIÓN CON EL NUEVO",
                    TipoReporte = "true",
                    Entidad = "rptCuentasSinRelacion",
                    Hql = "",
                    OcultarEncabezados = false,
                    IsTotalesDetalles = "2",
                    NombrePantalla = "",
                    NumeroCeros = "",
                    Seleccion = "",
                    ListObject = cuentasReporte
                };
                HttpContext.Current.Session["ImpresionParametros"] = ParametrosImpresion;
                sePuedeCambiar = false;
            }
            else
            {
                EnviarMensajeCliente(idUsuario, string.Format("Relacionando Catálogo"), 97);
                _DAO_SQL.RelacionarCatalogoNuevoActual(_listaRelacion, false, true, sqlTran);

                EnviarMensajeCliente(idUsuario, string.Format("Cambiando Catálogo"), 98);
                _DAO_SQL.CambiarCatalogo(idEmpresa, sqlTran);

                EnviarMensajeCliente(idUsuario, string.Format("Reparando Saldos"), 99);
                ServiciosSaldoMensualCapturaPoliza.ActualizarSaldos("");

                EnviarMensajeCliente(idUsuario, string.Format("Cambio de Catálogo Terminado"), 100);
            }

            return sePuedeCambiar;
        }

        /// <summary>
        /// Reverses the last catalog switch through the SQL DAO and recomputes balances, as the
        /// forward path does.
        /// </summary>
        public void MetodoVerificarCatalogoRollback()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza ServiciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            _DAO_SQL.CambiarCatalogoRollback(sqlTran);
            ServiciosSaldoMensualCapturaPoliza.ActualizarSaldos("");
        }

        public string VerificarCambioCatalogoReciente()
        {
            return _DAO_SQL.VerificarCambioCatalogoReciente(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()));
        }

        public void MetodoIniciarNuevoCambio()
        {
            _DAO_SQL.MetodoIniciarNuevoCambio(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()));
        }

        /// <summary>
        /// Maps a current account to the new catalog and records the relation against the original
        /// leaf. First match wins: a new account whose CodigoAnterior contains this print line.
        /// Otherwise the parent's line is tried. If no new account names the parent either, the
        /// check recurses upward with the same leaf. If some do, their exact-list and range filters
        /// are tested.
        /// </summary>
        private Boolean VerificaEnCatNuevo(CuentaContableCombo _cuenta, CuentaContableCombo _cuentaUltimoNivel)
        {
            Boolean exitoVerificacion = false;

            // Contains is a substring test, so a line also matches inside a longer code that
            // includes it.
            if (_listCatNuevo.Where(f => f.CodigoAnterior.Contains(_cuenta.LineaImpresion)).ToList().Count == 0)
            {
                if (_cuenta.IdPadre != null && _cuenta.IdPadre > 0)
                {
                    // The parent is expected in the current catalog list; [0] throws if it is
                    // missing.
                    CuentaContableCombo _cuentaPadre = _listCatAnterior.Where(f => f.Id == _cuenta.IdPadre).ToList()[0];
                    if (_listCatNuevo.Where(f => f.CodigoAnterior.Contains(_cuentaPadre.LineaImpresion)).ToList().Count == 0)
                    {
                        exitoVerificacion = VerificaEnCatNuevo(_cuentaPadre, _cuentaUltimoNivel);
                    }
                    else
                    {
                        List<CuentaContableCombo> rangoCuentas = _listCatNuevo.Where(f => f.CodigoAnterior.Contains(_cuentaPadre.LineaImpresion)).ToList();
                        foreach (CuentaContableCombo cuenta in rangoCuentas)
                        {
                            if (exitoVerificacion)
                            {
                                break;
                            }
                            //lineaimpresion
                            String listaFiltroUno = ObtenerFiltrosIN(cuenta.CodigoAnterior);
                            foreach (String lineaImpresionFiltro in listaFiltroUno.Split(','))
                            {
                                // The exact list matches either the account's own line or its
                                // parent's line.
                                if (lineaImpresionFiltro == _cuenta.LineaImpresion || lineaImpresionFiltro == _cuentaPadre.LineaImpresion)
                                {
                                    exitoVerificacion = true;
                                    _listaRelacion.Add(new CatalogoNuevoActual
                                    {
                                        IdCuentaNueva = cuenta.Id,
                                        IdCuentaActual = _cuentaUltimoNivel.Id,
                                        CuentaContableComboActual = _cuentaUltimoNivel
                                    });
                                    break;
                                }
                            }
                            List<String> listaFiltrosRango = ObtenerFiltrosRango(cuenta.CodigoAnterior);
                            foreach (String itemFiltro in listaFiltrosRango)
                            {
                                String primeraFiltro = itemFiltro.Split('-')[0];
                                String segundaFiltro = itemFiltro.Split('-')[1];
                                // Drops the last space-separated piece of the range start to get
                                // the parent line it applies to. With "01 02 0005-01 02 0010" the
                                // prefix is "01 02" and the keys run from 5 to 10 inclusive, so a
                                // child of "01 02" with key 7 matches.
                                String lineaImpresionComparar = primeraFiltro.Split(' ')[0];
                                for (int i = 1; i < primeraFiltro.Split(' ').Length - 1; i++)
                                {
                                    lineaImpresionComparar += " " + primeraFiltro.Split(' ')[i];
                                }

                                if (lineaImpresionComparar == _cuentaPadre.LineaImpresion)
                                {
                                    Int32 primeraClave = Convert.ToInt32(primeraFiltro.Split(' ')[primeraFiltro.Split(' ').Length - 1]);
                                    Int32 segundaClave = Convert.ToInt32(segundaFiltro.Split(' ')[segundaFiltro.Split(' ').Length - 1]);

                                    if (_cuenta.Clave >= primeraClave && _cuenta.Clave <= segundaClave)
                                    {
                                        exitoVerificacion = true;
                                        _listaRelacion.Add(new CatalogoNuevoActual
                                        {
                                            IdCuentaNueva = cuenta.Id,
                                            IdCuentaActual = _cuentaUltimoNivel.Id,
                                            CuentaContableComboActual = _cuentaUltimoNivel
                                        });
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                exitoVerificacion = true;
                CuentaContableCombo nuevaCuenta = _listCatNuevo.Where(f => f.CodigoAnterior.Contains(_cuenta.LineaImpresion)).ToList()[0];
                _listaRelacion.Add(new CatalogoNuevoActual
                {
                    IdCuentaNueva = nuevaCuenta.Id,
                    IdCuentaActual = _cuentaUltimoNivel.Id,
                    CuentaContableComboActual = _cuentaUltimoNivel
                });
            }

            return exitoVerificacion;
        }

        /// <summary>
        /// Returns the comma-separated items that are not ranges. A filter with no '-' is returned
        /// whole: "1 01,1 02,2 01-2 09" gives "1 01,1 02", and a filter holding only ranges gives
        /// "".
        /// </summary>
        private String ObtenerFiltrosIN(String filtro)
        {
            StringBuilder sb = new StringBuilder();

            if (!filtro.Contains('-'))
            {
                sb.Append(filtro);
            }
            else
            {
                String[] filtroSep = filtro.Split(',');
                for (int i = 0; i < filtroSep.Length; i++)
                {
                    String item = filtroSep[i];
                    if (!item.Contains('-'))
                    {
                        sb.Append(item + ",");
                    }
                }
                if (sb.Length > 1)
                {
                    sb.Remove(sb.Length - 1, 1);
                }

            }

            return sb.ToString();
        }

        /// <summary>
        /// Complements ObtenerFiltrosIN by returning only items containing '-'. The same example
        /// gives ["2 01-2 09"].
        /// </summary>
        private List<String> ObtenerFiltrosRango(String filtro)
        {
            List<String> listaRango = new List<string>();

            if (filtro.Contains('-'))
            {
                String[] filtroSep = filtro.Split(',');
                for (int i = 0; i < filtroSep.Length; i++)
                {
                    String item = filtroSep[i];
                    if (item.Contains('-'))
                    {
                        listaRango.Add(item);
                    }
                }
            }

            return listaRango;
        }

        /// <summary>
        /// Serializes the progress message to JSON, Base64-encodes it and writes it to the socket
        /// server under the current session id. It therefore needs a live HttpContext.
        /// </summary>
        private void EnviarMensajeCliente(int IdUsuario, string Mensaje, int Porcentage)
        {
            SocketMessage mensaje = new SocketMessage { IdUsuario = IdUsuario, Message = Mensaje, Porcentage = Porcentage };
            CFSocketServer.EscribirSocket(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(mensaje, "")), HttpContext.Current.Session.SessionID);
        }

        #region variables
        /// <summary>
        /// Per-level lists filled by ObtenerItemsNivel(int) and read by AgregarItemsNivel. Being
        /// instance fields, they persist between calls on the same instance and are replaced by the
        /// next fill.
        /// </summary>
        private List<CuentaContableCombo> _listN1;
        private List<CuentaContableCombo> _listN2;
        private List<CuentaContableCombo> _listN3;
        private List<CuentaContableCombo> _listN4;
        private List<CuentaContableCombo> _listN5;
        private List<CuentaContableCombo> _listN6;
        private List<CuentaContableCombo> _listN7;
        private List<CuentaContableCombo> _listN8;
        private List<CuentaContableCombo> _listN9;
        /// <summary>
        /// Lists for the catalog switch: the new catalog, the current one, and the relations built
        /// while checking. MetodoVerificarCatalogo resets them on each run.
        /// </summary>
        private List<CuentaContableCombo> _listCatNuevo;
        private List<CuentaContableCombo> _listCatAnterior;
        private List<CatalogoNuevoActual> _listaRelacion;
        #endregion
        #endregion

        #region COPIAR SUBCUENTAS
        /// <summary>
        /// Copies the sub-tree under one account to another account and returns how many accounts
        /// were created. Two children, the first with three children of its own, give 5. Each copy
        /// goes through Save, so it gets a new print line and inherits classification from the
        /// destination's root. A key already used under the destination makes Save throw, which
        /// ends the copy.
        /// </summary>
        public int CopiadoSubCuentas(int idCuentaPadreOrigen, int idCuentaPadreDestino)
        {
            int numeroCopias = 0;

            List<CuentaContable> cuentasContablesOrigen = _DAO.ObtenerCuentasPorIdPadre(idCuentaPadreOrigen);
            SqlTransaction trn = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            foreach (CuentaContable ccOrigen in cuentasContablesOrigen)
            {
                // A JSON round trip yields a detached copy. Its Id is reset so Save inserts it,
                // and its parent becomes a stub holding only the destination id. NumeroNivel is
                // copied unchanged, so the destination should sit at the origin parent's level.
                CuentaContable cuentaNueva = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable), JsonManager.ConvertObjectToJSON(ccOrigen));
                numeroCopias++;
                cuentaNueva.Id = 0;
                cuentaNueva.Padre = new CuentaContable { Id = idCuentaPadreDestino };
                Save(cuentaNueva);

                if (ccOrigen.NumeroHijos > 0)
                {
                    // Recurses only when the source reports children, using the new copy's Id,
                    // assigned by Save, as the next destination.
                    numeroCopias += CopiadoSubCuentas(ccOrigen.Id, cuentaNueva.Id);
                }
            }
            return numeroCopias;
        }
        #endregion
        #region LISTA CUENTAS CONTABLES PARA CONSULTA GENERICA
        public List<ConsultaGenerica> ObtenerCuentasContablesConsultaGenerica(int idEmpresa, int numeroNivel = 0, int idPadre=0)
        {
            SqlTransaction trn = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            return _DAO_SQL.ObtenerCuentasContablesConsultaGenerica(idEmpresa, numeroNivel, trn, idPadre);
        }
        #endregion
        #region CAMBIAR CUENTA EN SALDOS DE PÓLIZAS
        public int ObtenerNumeroHijos(int idCuentaContable)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos isbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Counts direct children only: rows whose idPadreNivel equals the given id.
            int numeroConteo = Convert.ToInt32(isbd.ExecuteScalar(sqlTran, "select count(idNivel) from tblCuentasContables where idPadreNivel = " + idCuentaContable.ToString()));
            return numeroConteo;
        }
        public void CambiarCuentaContable(int idCuentaOrigen, int idCuentaDestino)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos isbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Moves every póliza detail line from the origin account to the destination account
            // within the transaction. Balances are not recomputed here.
            isbd.ExecuteNonQuery(string.Format("update tblCapturasPolizaDetalle set idCuentaContable = {1} where idCuentaContable = {0};", idCuentaOrigen, idCuentaDestino), sqlTran);
        }
        #endregion
        /// <summary>
        /// Marks every session in the application-wide "SesionesActivas" list, including this one,
        /// as having a catalog change. Each is stamped with this session's id. Nothing happens when
        /// the list is absent.
        /// </summary>
        public void Notification()
        {
            //Accediendo a manipulacion de observer
            if (System.Web.HttpContext.Current.Application["SesionesActivas"] != null)
            {
                foreach (ApplicationSessionDTO session in (List<ApplicationSessionDTO>)(HttpContext.Current.Application["SesionesActivas"]))
                {
                    session.CambioCatalogo = true;
                    session.CambioCatalogoSessionId = sm.SessionId;
                }
            }
        }
    }
}
