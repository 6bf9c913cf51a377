/*
 * Provides policy services on top of the base toolbar services. It looks up policies and their
 * next consecutive number through two injected data access objects, and runs raw SQL through the
 * ServiciosBaseDatos service fetched from the Spring context. Methods that search or number a
 * policy first replace the entity's TipoPoliza with the full record loaded by BuscarTipoPolizaId,
 * then pass the entity to a data access object. Raw SQL calls take the current SqlTransaction from
 * NHibernateHelper, so they join the transaction already open for that database. The VAT recovery
 * report loads a SQL script from disk, fills its placeholders with filters built here, and maps
 * each result row by column position.
 */
#region Using Statements
using System;
using System.Web;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Web.CFD;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Provee los servicios con la lógica del negocio de las Pólizas.
    /// </summary>
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        #region Private Members AND Constructor
        /// <summary>
        /// Used for policy lookups and the policy count. The same instance also goes to the base
        /// class constructor.
        /// </summary>
        private readonly ICapturaPolizaDAO _DAO;
        /*20-08-2020*/
        private readonly ICapturaPolizaDAO _DAO_SQL;
        /*2020-10*/
        string _tituloActividadSocket;
        private int _numeroPoliza = 0;

        /// <summary>
        /// The two data access objects share an interface but have separate roles. dao serves
        /// general lookups, and daoSQL is used only to compute the next policy number inside a
        /// transaction.
        /// </summary>
        public ServiciosCapturaPoliza(ICapturaPolizaDAO dao, ICapturaPolizaDAO daoSQL)
            : base(dao)
        {
            _DAO = dao;
            _DAO_SQL = daoSQL;
        }

        #endregion Private Members AND Constructor

        #region Metodos Publicos

        /// <summary>
        /// Metodos Publico BloquearTablas
        /// Para que se bloqueen las tablas de la demo
        /// Se realiza a traves de un Job SQL
        /// </summary>
        public void BloquearTablas()
        {
            // The database service is resolved by name from the Spring context on every call
            // instead of being injected.
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context["ServiciosBaseDatos"];
            SqlTransaction dataTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Each update writes a column back with its own value on the lowest-id row of its
            // table. No data changes, but every row is still written inside the current
            // transaction. The audit row is inserted first, in the same batch.
            string query = string.Format(@" insert tblBitacoraContabilidad(idEmpresa,nombreEmpresa,idSucursal,nombreSucursal,idusuario,nombreUsuario,catalogo,tipoMovimiento,fecha,descripcion) " +
                                         @" values({0},'DEMOSTRACION',{1},'DEMOSTRACION',{2},'SISTEMA','BLOQUEO',1,GETDATE(),'BLOQUEO'); " +
                                         @" update tblCapturasPoliza set mes = mes where id = (select min(c.id) from tblCapturasPoliza c); " +
                                         @" update tblCarteraContabilidadCXP set idEmpresa = idEmpresa where id = (select min(c.id) from tblCarteraContabilidadCXP c);" +
                                         @" update tblCapturasPolizaDetalle set orden = orden where id = (select min(cd.id) from tblCapturasPolizaDetalle cd); " +
                                         @" update tblCarteraContabilidadCXPSaldos set idEmpresa = idEmpresa where id = (select min(c.id) from tblCarteraContabilidadCXPSaldos c);" +
                                         @" update tblCarteraContabilidadCXPSaldosMensuales set idEmpresa = idEmpresa where id = (select min(c.id) from tblCarteraContabilidadCXPSaldosMensuales c);"
                                         , sm.idEmpresa, sm.idSucursal, sm.idUsuario);
            // All statements go in one command on the current transaction, so they commit or roll
            // back together with it.
            serviciosBaseDatos.ExecuteNonQuery(query, dataTransaction);
        }

        /// <summary>
        /// ObtenerVerificadorRecuperacionIva
        /// </summary>
        /// <param name="obj">objeto con los parametros de búsqueda.</param>
        /// <returns>regresa lista de los comprobantes nacionales que afectan la cuenta de recuperación de iva,
        /// </returns>
        public IList<RecuperacionIva> ObtenerVerificadorRecuperacionIva(objParametrosRecuperacionIva obj)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context["ServiciosBaseDatos"];
            IList<RecuperacionIva> lstresult = new List<RecuperacionIva>();
            SqlTransaction dataTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // The report is always sorted by parent account and then account. Ordenado adds a
            // third key: for example, 3 gives "Order by cuentaPadre asc,cuenta asc, clave". Dates
            // are converted with style 112 so they sort as yyyymmdd text.
            string strOrderBy = "Order by cuentaPadre asc,cuenta asc, ";
            switch (obj.Ordenado)
            {
                case 1: strOrderBy += "convert(varchar,fechaFactura,112)"; break;
                case 2: strOrderBy += "convert(varchar,emisionCheque,112)"; break;
                case 3: strOrderBy += "clave"; break;
                case 4: strOrderBy += "nombre"; break;
            }
            // Each filter starts with " and ", so the script's @@Where placeholder must follow an
            // existing condition.
            string strWhere = "";
            if (!string.IsNullOrEmpty(obj.Empresa))
            {
                // FiltroQuery builds the condition for the company key. The chequera and supplier
                // filters below use it the same way.
                strWhere += " and " + FiltroQuery("emp.clave", obj.Empresa) + " ";
            }
            if (!string.IsNullOrEmpty(obj.Chequera))
            {
                strWhere += " and " + FiltroQuery("chequera.clave", obj.Chequera) + " ";
            }
            if (!string.IsNullOrEmpty(obj.Proveedor))
            {
                strWhere += " and " + FiltroQuery("prov.clave", obj.Proveedor) + " ";
            }
            if (!string.IsNullOrEmpty(obj.Factura))
            {
                // Single quotes in the invoice number are doubled so the value stays inside its
                // SQL string literal.
                strWhere += " and pd.factura='" + obj.Factura.Replace("'", "''") + "' ";
            }
            switch (obj.CargosAbonos)
            {
                // Value 1 keeps rows with only a charge. Value 2 keeps rows with only a credit.
                // Both also keep rows with no charge and no credit that carry an exempt or
                // zero-rate subtotal. Any other value adds no filter.
                case 1: strWhere += " and ((pd.importeCargo<>0 and pd.importeAbono=0) or (pd.importeCargo=0 and pd.importeAbono=0 and (pd.subTotalExcento<>0 or pd.subTotalTasaCero<>0))) "; break;
                case 2: strWhere += " and ((pd.importeCargo=0 and pd.importeAbono<>0) or (pd.importeCargo=0 and pd.importeAbono=0 and (pd.subTotalExcento<>0 or pd.subTotalTasaCero<>0))) "; break;
            }
            // The script is read from the Scripts\Contabilidad folder under the application base
            // directory.
            string scriptPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\VerificadorRecuperacionIVA.sql";
            string script = VelleLio.Base.Utils.Tools.LeerArchivo(scriptPath);
            // Dates are inserted as eight-digit yyyyMMdd text, and the built WHERE and ORDER BY
            // fragments replace their placeholders. The script must contain these exact @@ tokens.
            script = script.Replace("@@FechaInicio", obj.FechaInicio.ToString("yyyyMMdd")).Replace("@@FechaFin", obj.FechaFin.ToString("yyyyMMdd")).Replace("@@Where", strWhere).Replace("@@OrderBy", strOrderBy);

            DataTable dt = serviciosBaseDatos.ObtenerDataTable(dataTransaction, script);
            bool abonosMulti = obj.AbonosMismaFactura;
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows are deduplicated by the Validador column, so only the first row for
                    // each value is kept. For example, two rows with the same value produce one
                    // entry unless AbonosMismaFactura is true, in which case both are added. The
                    // check scans the whole result list for every row.
                    if (lstresult.Where(q => q.Validador.Equals(dr[14].ToString())).Count() == 0 || abonosMulti)// si no contiene el registro, lo agrega
                    {
                        // Columns are read by position with direct casts. The script's column
                        // order and SQL types must match these indexes, or the casts throw.
                        RecuperacionIva objResult = new RecuperacionIva
                        {
                            Id = (int)dr[0],
                            Chequera = (int)dr[1],
                            Factura = dr[3].ToString(),
                            Rfc = dr[4].ToString(),
                            Nombre = dr[5].ToString(),
                            Subtotal = (decimal)dr[6],
                            Iva = (decimal)dr[7],
                            Total = (decimal)dr[8],
                            Tasa = (decimal)dr[9],
                            ClaveProveedor = (int)dr[10],
                            TipoPoliza = dr[11].ToString(),
                            Folio = (long)dr[12],
                            FechaEmision = (DateTime)dr[13],
                            Validador = dr[14].ToString(),
                            FolioCheque = dr[15].ToString(),
                            CuentaContable = dr[16].ToString(),
                            CuentaContableNombre = dr[17].ToString(),
                            CuentaContableNombreRender = string.Format("{0} {1}", dr[19].ToString().PadRight(40,' '), dr[17]),
                            CuentaContablePadre= dr[18].ToString(),
                            CuentaContableNombrePadre=dr[19].ToString(),
                            SubtotalExentoCero=Convert.ToDecimal(dr[20]),
                            EmpresaId=Convert.ToInt32(dr[21]),
                            RetencionISR = Convert.ToDecimal(dr[22]),
                            RetencionIVA = Convert.ToDecimal(dr[23]),
                            SubtotalTasaCero = Convert.ToDecimal(dr[24]),
                            SubtotalExento = Convert.ToDecimal(dr[25]),
                            EmpresaNombre = dr[26].ToString(),
                        };
                        // Adds the taxed, zero-rate and exempt subtotals. For example, 100 + 0 +
                        // 50 gives 150.
                        objResult.SubtotalTotal = objResult.Subtotal + objResult.SubtotalTasaCero + objResult.SubtotalExento;

                        // The invoice date may be NULL, so it is set only when present. Otherwise
                        // it keeps the type's default.
                        if (dr[2] != DBNull.Value)
                            objResult.FechaFactura = Convert.ToDateTime(dr[2]);
                        lstresult.Add(objResult); //se agrega a la lista
                    }

                }//for
            }
            // If the query returns no table, an empty list is returned rather than null.
            return lstresult;
        }

        /// <summary>
        /// Numero de las polizas
        /// </summary>
        /// <returns>Long.</returns>
        public long ObtenerNumeroPolizas()
        {
            return _DAO.ObtenerNumeroPolizas();
        }
        /// <summary>
        /// Buscar por numero poliza Sucursal
        /// </summary>
        /// <param name="idEmpresa">identificador empresa.</param>
        /// <param name="idSucursal">identificador sucursal.</param>
        /// <param name="idTipoPoliza">identificador tipo poliza.</param>
        /// <param name="fecha">Fecha.</param>
        /// <param name="numero">Número.</param>
        /// <returns>CapturaPoliza.</returns>
        public CapturaPoliza BuscarPolizaPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, Nullable<int> numero)
        {
            return _DAO.BuscarPolizaPorNumero(idEmpresa, idSucursal, idTipoPoliza, fecha, numero);
        }
        /// <summary>
        /// BuscarClaveSiguientePoliza
        /// Método para "Consultar el número consecutivo
        /// para insertar una nueva póliza.
        /// Esto se hace con la finalidad que el cliente no
        /// tenga problemas si está usand el sitio en más
        /// de una excepción.
        /// 20 - 08 - 2020
        /// </summary>
        /// <param name="_ent">Entra CapturaPoliza.</param>
        /// <returns>Int.</returns>
        public int BuscarClaveSiguientePoliza(CapturaPoliza _ent, bool withNOLOCK = true)
        {
            // The lookup runs on the current transaction, so a number read there belongs to the
            // same unit of work as the insert that uses it.
            SqlTransaction dataTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // This overwrites the caller's TipoPoliza with the full record loaded by id.
            // TipoPoliza must not be null on entry.
            _ent.TipoPoliza = BuscarTipoPolizaId(_ent.TipoPoliza.Id);

            // withNOLOCK is passed straight to the data access object. It defaults to true when
            // callers omit it.
            return _DAO_SQL.BuscarClaveSiguientePoliza(_ent, dataTransaction, withNOLOCK);
        }
       
        /// <summary>
        /// Método que obtiene los datos de la poliza y
        /// los registros que contiene.
        /// </summary>
        /// <param name="_ent">Entity Captura Poliza.</param>
        /// <param name="tipoBusqueda">tipo de búsqueda de la poliza</param>
        /// <returns>Captura Poliza.</returns>
        public CapturaPoliza BuscarPoliza(CapturaPoliza _ent, int tipoBusqueda)
        {
            // When searching by detail id, the policy type is not reloaded, so TipoPoliza may be
            // null in that case. Every other search type needs TipoPoliza set and replaces it with
            // the full record.
            if (tipoBusqueda != (int)EnCapturaPolizaBusqueda.PorIdentificadorPolizaDetalle)
                _ent.TipoPoliza = BuscarTipoPolizaId(_ent.TipoPoliza.Id);
            
            // An empty string is always passed as the third argument.
            return _DAO.BuscarPoliza(_ent, tipoBusqueda,"");
        }

        #endregion Metodos Publicos

        #region Metodos Privados

        /// <summary>
        /// BuscarTipoPolizaId
        /// Para buscar a tipo de poliza
        /// </summary>
        /// <param name="idTipoPoliza">Identificador id tipo poliza.</param>
        /// <returns>Regresa a TipoPoliza.</returns>
        private TipoPoliza BuscarTipoPolizaId(int idTipoPoliza)
        {
            // IServiciosTipoPoliza is resolved by name on each call. The result is whatever its
            // BuscarPorId returns for the given id.
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosTipoPoliza servicios = (IServiciosTipoPoliza)context["ServiciosTipoPoliza"];
            return servicios.BuscarPorId(idTipoPoliza);
        }

        #endregion Metodos Privados
    }
}
