/*
 * Reads and writes accounting policies (CapturaPoliza headers and their CapturaPolizaDetalle
 * lines) using three query styles. The first is HQL through the base class's FindObjectsByQuery or
 * the current session. The second is raw SQL read from
 * Scripts\Contabilidad\BuscarPolizaLigero.sql, with its @@ markers replaced by text. The third is
 * parameterised SQL through the ComandosSQL helpers. A navigation search goes BuscarPoliza, then
 * BuscarPolizas, then ObtenerListaEntidadCapturaPolizaLigera, then
 * ObtenerCapturaPolizaDetalleLigera, then ObtenerCuentaLigero, with all its raw SQL on
 * NHibernateHelper's SqlTransaction for the session manager's current database. The remaining
 * methods build report datasets, run bulk updates and deletes, and fill an in-memory
 * analytic-relations list under a lock.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using NHibernate;

using VelleLio.Base.View; 
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Utils; 
using VelleLio.Base.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// This class offers the methods that will communicate with the data layer to request CapturaPoliza object's services
    /// </summary>
    public class CapturaPolizaDAO : GenericNHibernateDAO<CapturaPoliza, int>, ICapturaPolizaDAO
    {
        /// <summary>
        /// Supplies two values: currentDataBase, used to pick the request's SqlTransaction for raw
        /// SQL, and idUsuario, which every script search appends as a us.idUsuario filter.
        /// </summary>
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// Per-instance cache of accounts loaded by ObtenerCuentaLigero; it is replaced with an
        /// empty list at the start of each search, so a parent account is read at most once per
        /// search.
        /// </summary>
        List<CuentaContable> _listCuentasLigeras;

        /// <summary>
        /// The sf argument goes to the base class unchanged; the session manager is created by the
        /// field initializer, not here.
        /// </summary>
        public CapturaPolizaDAO(
            string sf)
            : base(sf)
        {
        }

        #region Polizas Ligero

        /// <summary>
        /// Busca la siguiente clave de poliza para el tipo, empresa, sucursal y estado
        /// </summary>
        public int BuscarClaveSiguientePoliza(CapturaPoliza entidad, SqlTransaction sqlTrans = null, bool withNOLOCK = true)
        {
            // Returns the highest Clave among policies of the same type, company, branch and state
            // group, optionally limited to one numbering period, plus one; 0 is returned when the
            // query gives back no row.
            int siguiente = 0;

            StringBuilder sb;
            ArrayList results;
            string queryEstados;

            int intEstado = (int)entidad.Estado;

            queryEstados = intEstado.ToString();
            // States 1 and 2 share one numbering sequence: when Estado converts to 1 or 2 the IN
            // list becomes "1,2", so a new key follows the highest key of either state; any other
            // state counts only itself.
            if (queryEstados == "1" || queryEstados == "2") queryEstados = "1,2";

            sb = new StringBuilder(
                    string.Format(@"select max(entidad.Clave) from CapturaPoliza as entidad where entidad.TipoPoliza.Id = {0} and entidad.Empresa.Id={1} and entidad.Sucursal.Id={2} and convert(int,entidad.Estado) in ({3})",
                        entidad.TipoPoliza.Id, entidad.Empresa.Id, entidad.Sucursal.Id, queryEstados));

            // The period clause limits the max to the policy's month or year when the type
            // restarts its numbering monthly or yearly; with no clause the key keeps growing over
            // every date of the type.
            sb.Append(HQLFiltroFechaTipoPoliza(entidad));
            results = (ArrayList)FindObjectsByQuery(sb.ToString(), 1);

            // If the max comes back as null, Convert.ToInt32 turns it into 0 and the first policy
            // of the period gets key 1; a max of 14 gives 15.
            if (results.Count > 0)
            {
                siguiente = Convert.ToInt32(results[0]) + 1;
            }

            return siguiente;
        }

        private CapturaPoliza BuscarPoliza_old(CapturaPoliza entidad, int tipoBusqueda)
        {
            // Private HQL search by navigation code: it reads header columns by projection,
            // rebuilds each policy with ObtenerListaEntidadCapturaPoliza (which also loads its
            // lines), and sets TotalPolizas from a count over the same scope.
            _listCuentasLigeras = new List<CuentaContable>();

            StringBuilder sb;
            string queryGeneral;
            string queryEstados;
            ArrayList results;
            int intEstado = (int)entidad.Estado;

            queryEstados = intEstado.ToString();
            if (queryEstados == "1" || queryEstados == "2") queryEstados = "1,2";
            if (queryEstados == "6") queryEstados = "6"; //borrador

            // The projection order is a contract with ObtenerListaEntidadCapturaPoliza, which
            // reads by position (0 Id, 4 Clave, 8 Estado, 18 and 19 type key and name, 20
            // IdCheque); coalesce turns a missing PolizaModelo or IdCheque into 0 before
            // conversion.
            queryGeneral = "Select entidad.Id, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPoliza.Id, entidad.Clave, entidad.Mes, " +
                            "entidad.Fecha, entidad.Concepto, entidad.Estado, coalesce(entidad.PolizaModelo,0), entidad.NumeroCheque, " +
                            "entidad.InformacionGenerica.Alta, entidad.InformacionGenerica.Baja, entidad.InformacionGenerica.Cambio, entidad.InformacionGenerica.Comentario, " +
                            "entidad.InformacionGenerica.CodigoPersona.Id, entidad.InformacionGenerica.CodigoPersona.Clave, entidad.InformacionGenerica.CodigoPersona.Nombre, " +
                            "entidad.TipoPoliza.Clave, entidad.TipoPoliza.Nombre, " +
                            "coalesce(entidad.IdCheque,0)";

            sb = new StringBuilder();
            // The company, branch, type, state and period scope is built for every code except 6,
            // the search by Id, which does not use it.
            if (tipoBusqueda != 6)
            {
                sb = new StringBuilder(
                    string.Format(@" from CapturaPoliza as entidad where entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoPoliza.Id = {2} and convert(int,entidad.Estado) in ({3}) ",
                            entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPoliza.Id, queryEstados));

                sb.Append(HQLFiltroFechaTipoPoliza(entidad));
            }

            // The count text is taken before any navigation clause or order by is appended, so
            // TotalPolizas is the size of the whole scope, not of the row found; for code 6 the
            // scope is empty here and the Id clause is added below.
            string queryCount = "select COUNT(entidad.Id) " + sb.ToString();


            switch (tipoBusqueda)
            {
                case 0: // Igual que Clave
                    sb.Append(string.Format(@"and entidad.Clave = {0} ", entidad.Clave));
                    break;
                case 1: // Primero
                    sb.Append(string.Format(@"order by entidad.Clave asc "));
                    break;
                case 2: // Previo
                    // Previous sorts descending below entidad.Clave and next sorts ascending above
                    // it, so the first row is the nearest key: with keys 3, 5 and 9 and Clave 5,
                    // previous gives 3 and next gives 9.
                    sb.Append(string.Format(@"and entidad.Clave < {0} order by entidad.Clave desc ", entidad.Clave));
                    break;
                case 3: // Siguiente
                    sb.Append(string.Format(@"and entidad.Clave > {0} order by entidad.Clave asc ", entidad.Clave));
                    break;
                case 4: // Ultimo
                    sb.Append(string.Format(@"order by entidad.Clave desc "));
                    break;
                case 5: // Busqueda por el concepto
                    // Single quotes in the concept are doubled so the text stays one literal
                    // inside the query; a null concept searches for the empty string.
                    sb.Append(string.Format(@"and entidad.Concepto = '{0}' ", (entidad.Concepto ?? "").Replace("'", "''")));
                    break;
                case 6: // Busqueda por ID
                    // The Id search discards the scope and keeps only the Id clause, and the same
                    // from clause is appended to the count text, so the total covers only that Id.
                    string test = string.Format(@" from CapturaPoliza as entidad where entidad.Id = '{0}' ",
                                entidad.Id);

                    sb = new StringBuilder(test);

                    queryCount += test;

                    break;
                case 7: // Busqueda CMI
                    break;
            }

            results = null;

            switch (tipoBusqueda)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    // Codes 1 to 4 need only the nearest row, so they run on the current session
                    // with SetMaxResults(1); the other codes go through FindObjectsByQuery and may
                    // return several rows.
                    results = (ArrayList)_sf.GetCurrentSession().CreateQuery(queryGeneral + sb.ToString())

                        .SetMaxResults(1).List();
                    break;
                default:
                    results = (ArrayList)FindObjectsByQuery(queryGeneral + sb.ToString(), 1);
                    break;
            }

            IList<CapturaPoliza> polizas = ObtenerListaEntidadCapturaPoliza(results);
            if (polizas.Count > 0)
            {
                // An exact-key search can match several policies; the one with the same Fecha as
                // the request wins (the last such one if several do), and the first row is taken
                // only when none matched and the request had Id 0.
                if (tipoBusqueda == 0)
                {
                    if (polizas.Count == 1)
                    {
                        entidad = polizas[0];
                    }
                    else
                    {
                        foreach (CapturaPoliza p in polizas)
                        {
                            if (entidad.Fecha == p.Fecha)
                            {
                                entidad = p;
                            }
                        }

                        // A request that already carried a non-zero Id is returned as it was when
                        // no row shares its date.
                        if (entidad.Id == 0)
                            entidad = polizas[0];
                    }
                }
                else
                {
                    entidad = polizas[0];
                }
            }
            else if (results.Count == 0)
            {
                // When previous or next finds nothing, because the key is already the first or
                // last, the search repeats with code 0 through BuscarPoliza, so the caller gets
                // the current policy back rather than the bare request.
                if (tipoBusqueda == 2 || tipoBusqueda == 3)
                {
                    entidad = BuscarPoliza(entidad, 0);
                }
            }

            // The count runs after the search, so TotalPolizas is set on whichever entity is
            // returned, including the request itself when nothing was found.
            var datos = (ArrayList)FindObjectsByQuery(queryCount, 1);
            if (datos.Count > 0)
            {
                entidad.TotalPolizas = Convert.ToInt32(datos[0]);
            }

            return entidad;
        }

        public List<CapturaPoliza> BuscarPolizas(CapturaPoliza entidad, int tipoBusqueda, string where = "")
        {
            // Each search starts with an empty account cache, so ObtenerCuentaLigero reads each
            // parent account at most once during this call.
            _listCuentasLigeras = new List<CuentaContable>();

            StringBuilder sb = new StringBuilder();

            // The SQL template is read from disk on every call, relative to the application's base
            // directory; its @@ markers are replaced as plain text below, and a marker the file
            // lacks is simply not replaced.
            string rutaBase = AppDomain.CurrentDomain.BaseDirectory.ToString();
            string filePath = rutaBase + @"Scripts\Contabilidad\BuscarPolizaLigero.sql";

            string script = Tools.LeerArchivo(filePath);
            // The header query, the count and, through the helpers called below, the line and
            // account queries all run on this transaction, so they see rows written earlier in the
            // same transaction.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            string queryEstados;
            int intEstado = (int)entidad.Estado;

            queryEstados = intEstado.ToString();

            if (tipoBusqueda < 6)
            {
                // As in BuscarClaveSiguientePoliza, states 1 and 2 are searched together; the
                // scope uses the script's aliases emp, suc, tp and cp.
                if (queryEstados == "1" || queryEstados == "2") queryEstados = "1,2";
                if (queryEstados == "6") queryEstados = "6"; //borrador
                sb = new StringBuilder(
                    string.Format(@"and emp.id = {0} and suc.Id = {1} and tp.Id = {2} and cp.Estado in ({3}) ",
                            entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPoliza.Id, queryEstados));
                // SQLFiltroFechaTipoPoliza may overwrite entidad.Fecha from FechaAnio, FechaMes
                // and FechaDia before it builds the period clause, so the caller's entity can
                // change during the search.
                sb.Append(SQLFiltroFechaTipoPoliza(entidad));
            }

            // Every code, including 6 and 7, gets the user filter, so only rows whose us.idUsuario
            // equals the session user come back.
            sb.Append(" and us.idUsuario = " + sm.idUsuario + " ");

            //Para la ultima busqueda
            StringBuilder sbUltimaBusqueda = new StringBuilder(sb.ToString());

            // The count text was copied from sb just above, so it holds the scope and the user
            // filter but no key, concept or order clause; for codes 6 and 7 it holds only the user
            // filter, because the scope was skipped.
            switch (tipoBusqueda)
            {
                case 0: // Igual que Clave
                    sb.Append(string.Format(@"and cp.Clave = {0} ", entidad.Clave));
                    break;
                case 1: // Primero
                    sb.Append(string.Format(@"order by cp.Clave asc "));
                    break;
                case 2: // Previo
                    sb.Append(string.Format(@"and cp.Clave < {0} order by cp.Clave desc ", entidad.Clave));
                    break;
                case 3: // Siguiente
                    sb.Append(string.Format(@"and cp.Clave > {0} order by cp.Clave asc ", entidad.Clave));
                    break;
                case 4: // Ultimo
                    sb.Append(string.Format(@"order by cp.Clave desc "));
                    break;
                case 5: // Busqueda por el concepto
                    sb.Append(string.Format(@"and cp.Concepto = '{0}' ", (entidad.Concepto ?? "").Replace("'", "''")));
                    break;
                case 6: // Busqueda por ID
                    // Code 6 replaces everything built so far with the Id clause, and repeats the
                    // user filter because the earlier text is discarded.
                    sb = new StringBuilder(
                        string.Format(@" and cp.Id = '{0}' and us.idUsuario = {1} ", entidad.Id, sm.idUsuario));
                    break;
                case 7: // Busqueda CMI
                    // Code 7 puts the caller's where text in place of the scope, where the other
                    // codes' fragments starting with and would go, and appends the user filter
                    // after it.
                    sb = new StringBuilder(where + " and us.idUsuario = " + sm.idUsuario + " ");
                    break;
            }

            string top = "";

            // "top 1" replaces @@Top only for the four navigation codes, which need just the
            // nearest row; the other codes return every match.
            switch (tipoBusqueda)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    top = "top 1";
                    break;
            }

            // Rows of Tipo 1 are read below as policy headers: sb fills @@1Where, the other where
            // markers are emptied and @@1xWhere gets 0.
            string query = script
                .Replace("@@Tipo", "1")
                .Replace("@@1Where", sb.ToString())
                .Replace("@@2Where", "")
                .Replace("@@3Where", "")
                .Replace("@@Top", top)
                .Replace("@@1xWhere", "0");

            DataTable dtPolizas = ObtenerDataTable(query, transaccion);


            // Each header row becomes a CapturaPoliza, and its lines are read with further queries
            // per policy.
            List<CapturaPoliza> polizas = ObtenerListaEntidadCapturaPolizaLigera(dtPolizas);

            // Tipo 2 yields the scalar used as TotalPolizas, filtered by the copied count text
            // placed in @@2Where instead of @@1Where.
            string queryNumero = script
                .Replace("@@Tipo", "2")
                .Replace("@@1Where", "")
                .Replace("@@2Where", sbUltimaBusqueda.ToString())
                .Replace("@@3Where", "")
                .Replace("@@Top", "")
                .Replace("@@1xWhere", "0");
            // ExecuteScalar gives null when the script returns no row, and Convert.ToInt32 turns
            // that into 0.
            int numero = Convert.ToInt32(ExecuteScalar(queryNumero, transaccion));

            // Every returned policy carries the same total, the size of the searched scope, not
            // its own position in it.
            foreach (CapturaPoliza p in polizas)
            {
                p.TotalPolizas = numero;
            }
            return polizas;
        }

        public CapturaPoliza BuscarPoliza(CapturaPoliza entidad, int tipoBusqueda, string where = "")
        {
            // Narrows BuscarPolizas to one entity. An empty result keeps the request object,
            // except that previous and next retry as an exact-key search; otherwise the first row
            // is taken, or for an exact key the row on the same day.
            IList<CapturaPoliza> polizas = BuscarPolizas(entidad, tipoBusqueda, where);

            if (polizas.Count > 0)
            {
                if (tipoBusqueda == 0)
                {
                    if (polizas.Count == 1)
                    {
                        entidad = polizas[0];
                    }
                    else
                    {
                        foreach (CapturaPoliza p in polizas)
                        {
                            DateTime test1 = entidad.Fecha;
                            // Dates are compared as yyyyMMdd text, so a time part on either side
                            // does not matter; when more than one row shares the day, the last one
                            // in the list wins.
                            if (test1.ToString("yyyyMMdd") == p.Fecha.ToString("yyyyMMdd"))
                            {
                                entidad = p;
                            }
                        }

                        // If no row matched the day and the request had Id 0, the first row is
                        // taken; a request with an Id is returned unchanged.
                        if (entidad.Id == 0)
                            entidad = polizas[0];
                    }
                }
                else
                {
                    entidad = polizas[0];
                }
            }
            else if (polizas.Count == 0)
            {
                // Previous before the first key or next after the last finds nothing, so the
                // current key is reloaded with code 0; the recursion stops there because code 0
                // never retries.
                if (tipoBusqueda == 2 || tipoBusqueda == 3)
                {
                    entidad = BuscarPoliza(entidad, 0);
                }
            }
            return entidad;
        }

        /// <summary>
        /// Recibe un ArrayList de CapturaPolizaLigero y construye el objeto CapturaPoliza con todos sus detalles
        /// </summary>
        public List<CapturaPoliza> ObtenerListaEntidadCapturaPoliza(ArrayList resultadoConsulta)
        {
            // Builds full policies from HQL projection rows (object arrays in the order of
            // BuscarPoliza_old's queryGeneral) and runs one HQL line query per policy; an empty
            // list in gives an empty list out.
            List<CapturaPoliza> ret = new List<CapturaPoliza>();

            if (resultadoConsulta.Count > 0)
            {
                foreach (object[] o in resultadoConsulta) //todas las polizas
                {

                    DateTime? fechaBaja = null;
                    // Baja and Cambio are nullable, so a missing value stays null instead of
                    // passing through Convert.ToDateTime.
                    if (o[12] != null)
                    {
                        fechaBaja = Convert.ToDateTime(o[12]);
                    }

                    DateTime? fechaCambio = null;
                    if (o[13] != null)
                    {
                        fechaCambio = Convert.ToDateTime(o[13]);
                    }

                    string comentario = o[14] != null ? o[14].ToString() : "";

                    // Company and branch get only their ids; the type gets its key and name from
                    // positions 18 and 19, and the lines list starts empty and is filled below.
                    CapturaPoliza p = new CapturaPoliza
                    {
                        Id = Convert.ToInt32(o[0]),

                        Empresa = new EmpresaDTO
                        {
                            Id = Convert.ToInt32(o[1])
                        },
                        Sucursal = new SucursalDTO
                        {
                            Id = Convert.ToInt32(o[2])
                        },
                        TipoPoliza = new TipoPoliza
                        {
                            Id = Convert.ToInt32(o[3]),
                            Clave = o[18].ToString(),
                            Nombre = o[19].ToString()
                        },
                        Clave = Convert.ToInt32(o[4]),
                        Mes = Convert.ToInt32(o[5]),
                        Fecha = Convert.ToDateTime(o[6]),
                        Concepto = o[7] != null ? o[7].ToString() : "",
                        Estado = (enumEstadoPoliza)o[8],
                        PolizaModelo = Convert.ToBoolean(o[9]),
                        NumeroCheque = Convert.ToInt32(o[10]),
                        IdCheque = Convert.ToInt32(o[20]),
                        InformacionGenerica = new InformacionGenerica
                        {
                            Alta = Convert.ToDateTime(o[11]),
                            Baja = fechaBaja,
                            Cambio = fechaCambio,
                            Comentario = comentario,
                            CodigoPersona = new UsuarioDTO
                            {
                                Id = Convert.ToInt32(o[15]),
                                Clave = Convert.ToInt32(o[16]),
                                Nombre = o[17].ToString()
                            }
                        },
                        CapturaPolizaDetalle = new List<CapturaPolizaDetalle>()
                    };

                    CapturaPolizaDetalle capturaPolizaDetalle = new CapturaPolizaDetalle();
                    StringBuilder sb = new StringBuilder();
                    // One HQL query per policy reads its lines ordered by Orden. The literal zeros
                    // at positions 2 and 13 to 18 keep the column numbers the reader below
                    // expects.
                    sb.Append("Select cpd.Id, cpd.Orden, 0, cpd.Mes, cpd.CuentaContable.Id, cpd.CuentaContable.LineaImpresion, " +
                                "cpd.CuentaContable.NumeroNivel, cpd.CuentaContable.NumeroHijos, cpd.CuentaContable.Nombre, cpd.CentroCosto.Id, cpd.Concepto, cpd.ImporteCargo, cpd.ImporteAbono, " +
                                "0, 0, 0, 0, 0, 0 " +
                                ",Coalesce(cpd.RecuperacionIVA.Factura,''),cpd.RecuperacionIVA.FechaFactura,Coalesce(cpd.RecuperacionIVA.SubTotalGravado,0),Coalesce(cpd.RecuperacionIVA.IVAGravado,0),Coalesce(cpd.RecuperacionIVA.ISRRetenido,0),Coalesce(cpd.RecuperacionIVA.IVARetenido,0),Coalesce(cpd.RecuperacionIVA.SubTotalExcento,0),Coalesce(cpd.RecuperacionIVA.SubTotalTasaCero,0) " +
                                ",Coalesce(p.Id,0) ,Coalesce(p.Clave,0) ,Coalesce(p.Nombre,'') " +
                                ",Coalesce(cc.LineaImpresion,'') ,Coalesce(cc.NumeroNivel,'') ,Coalesce(cc.NumeroHijos,'') ,Coalesce(cc.Nombre,'') " +
                                ", cs " +
                                ",Coalesce(cpd.CuentaContable.Padre.Id,0) " +
                                " from CapturaPolizaDetalle cpd " +
                                "inner join cpd.CapturasSAT cs " +
                                "left join cpd.RecuperacionIVA.Proveedor p left join cpd.CentroCosto cc " +
                                "where cpd.CapturaPoliza.Id = " + p.Id.ToString() + " order by cpd.Orden asc ");
                    
                    // Because of the inner join on CapturasSAT, lines without a SAT capture are
                    // left out. The left joins keep lines without a supplier or cost centre, with
                    // coalesced defaults.
                    ArrayList resultadoConsultaPD = (ArrayList)FindObjectsByQuery(sb.ToString(), 1);
                    if (resultadoConsultaPD.Count > 0)
                    {
                        foreach (object[] o2 in resultadoConsultaPD)
                        {
                            CentroCosto centroCosto = null;
                            // A cost centre is built only when its id column is not null; its
                            // print line, level, child count and name come from the left-joined cc
                            // columns 30 to 33.
                            if (o2[9] != null)
                            {
                                CentroCosto c = new CentroCosto();
                                    
                                c.Id = Convert.ToInt32(o2[9]);
                                c.LineaImpresion = o2[30].ToString();
                                c.NumeroNivel = Convert.ToInt32(o2[31]);
                                c.NumeroHijos = Convert.ToInt32(o2[32]);
                                c.Nombre = o2[33].ToString();

                                centroCosto = c;
                            }

                            CapturasSAT capturasSAT = new CapturasSAT();

                            // Position 34 is the mapped CapturasSAT entity itself, so it is cast
                            // rather than rebuilt; the new empty instance is kept only when the
                            // column is null.
                            if (o2[34] != null)
                            {
                                capturasSAT = (CapturasSAT)o2[34];
                            }

                            CapturaPolizaDetalle item = new CapturaPolizaDetalle
                                {
                                    Id = Convert.ToInt32(o2[0]),
                                    Orden = Convert.ToInt32(o2[1]),
                                    CapturasSAT = capturasSAT,
                                    Mes = Convert.ToInt32(o2[3]),
                                    CuentaContable = new CuentaContable
                                    {
                                        Id = Convert.ToInt32(o2[4]),
                                        LineaImpresion = o2[5].ToString(),
                                        NumeroNivel = Convert.ToInt32(o2[6]),
                                        NumeroHijos = Convert.ToInt32(o2[7]),
                                        Nombre = o2[8].ToString()
                                    },
                                    CentroCosto = centroCosto,
                                    Concepto = o2[10] != null ? o2[10].ToString() : "",
                                    ImporteCargo = Convert.ToDecimal(o2[11]),
                                    ImporteAbono = Convert.ToDecimal(o2[12])
                                };
                            // FechaFactura stays null when the line has no invoice date; the other
                            // recovery amounts were coalesced to 0 in the query, so they convert
                            // directly.
                            DateTime? fechaFactura = null;
                            if (o2[20] != null)
                            {
                                fechaFactura = Convert.ToDateTime(o2[20]);
                            }
                            item.RecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA
                                {
                                    Factura = o2[19].ToString(),
                                    FechaFactura = fechaFactura,
                                    SubTotalGravado = Convert.ToDecimal(o2[21]),
                                    IVAGravado = Convert.ToDecimal(o2[22]),
                                    ISRRetenido = Convert.ToDecimal(o2[23]),
                                    IVARetenido = Convert.ToDecimal(o2[24]),
                                    SubTotalExcento = Convert.ToDecimal(o2[25]),
                                    SubTotalTasaCero = Convert.ToDecimal(o2[26])
                                };

                            // A supplier id of 0, which is the coalesce result for a line without
                            // a supplier, leaves Proveedor unset.
                            if (Convert.ToInt32(o2[27]) > 0)
                            {
                                item.RecuperacionIVA.Proveedor = new ProveedorDTO
                                    {
                                        Id = Convert.ToInt32(o2[27]),
                                        Clave = Convert.ToInt32(o2[28]),
                                        Nombre = o2[29].ToString()
                                    };
                            }

                            // A parent id above 0 makes ObtenerCuentaLigero load the parent chain,
                            // reusing accounts already cached during this search.
                            if (Convert.ToInt32(o2[35]) > 0)
                            {
                                item.CuentaContable.Padre = ObtenerCuentaLigero(Convert.ToInt32(o2[35]));
                            }

                            p.CapturaPolizaDetalle.Add(item);
                        }
                    }
                    ret.Add(p);
                }
            }

            return ret;
        }

        /// <summary>
        /// Recibe un DataTable y construye el objeto CapturaPoliza con todos sus detalles
        /// </summary>
        public List<CapturaPoliza> ObtenerListaEntidadCapturaPolizaLigera(DataTable resultadoConsulta)
        {
            // Does the same reconstruction as ObtenerListaEntidadCapturaPoliza, but from the
            // script's Tipo 1 DataTable. It adds company and branch keys and names plus the
            // cheque, purchase and transfer fields. Lines are loaded per policy by
            // ObtenerCapturaPolizaDetalleLigera.
            List<CapturaPoliza> ret = new List<CapturaPoliza>();

            string rutaBase = AppDomain.CurrentDomain.BaseDirectory.ToString();
            string filePath = rutaBase + @"Scripts\Contabilidad\BuscarPolizaLigero.sql";

            string script = Tools.LeerArchivo(filePath);
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            foreach (DataRow o in resultadoConsulta.Rows) //todas las polizas
            {

                DateTime? fechaBaja = null;
                // DataTable cells hold DBNull rather than null for missing values, so the type
                // check decides whether Baja and Cambio get a date.
                if (o[12].GetType() != typeof(System.DBNull))
                {
                    fechaBaja = Convert.ToDateTime(o[12]);
                }

                DateTime? fechaCambio = null;
                if (o[13].GetType() != typeof(System.DBNull))
                {
                    fechaCambio = Convert.ToDateTime(o[13]);
                }

                // DBNull.ToString() gives an empty string, so a missing comment becomes "".
                string comentario = o[14] != null ? o[14].ToString() : "";

                // Column positions follow the Tipo 1 output: 0 to 20 as in the HQL projection,
                // then 21 and 22 company and branch names, 23 and 24 their keys, 25 TipoChequera,
                // 26 IdCompra read as a long, 27 EsGenPol and 28 IdTransferenciaBancaria.
                CapturaPoliza p = new CapturaPoliza
                {
                    Id = Convert.ToInt32(o[0]),

                    Empresa = new EmpresaDTO
                        {
                            Id = Convert.ToInt32(o[1]),
                            Clave = Convert.ToInt32(o[23]),
                            Nombre = o[21].ToString()
                        },
                    Sucursal = new SucursalDTO
                        {
                            Id = Convert.ToInt32(o[2]),
                            Clave = Convert.ToInt32(o[24]),
                            Nombre = o[22].ToString()
                        },
                    TipoPoliza = new TipoPoliza
                        {
                            Id = Convert.ToInt32(o[3]),
                            Clave = o[18].ToString(),
                            Nombre = o[19].ToString()
                        },
                    Clave = Convert.ToInt32(o[4]),
                    Mes = Convert.ToInt32(o[5]),
                    Fecha = Convert.ToDateTime(o[6]),
                    Concepto = o[7] != null ? o[7].ToString() : "",
                    Estado = (enumEstadoPoliza)o[8],
                    PolizaModelo = Convert.ToBoolean(o[9]),
                    NumeroCheque = Convert.ToInt32(o[10]),
                    IdCheque = Convert.ToInt32(o[20]),
                    TipoChequera = Convert.ToInt32(o[25]),
                    IdCompra = Convert.ToInt64(o[26]),
                    EsGenPol = Convert.ToBoolean(o[27]),
                    IdTransferenciaBancaria = Convert.ToInt32(o[28]),

                    InformacionGenerica = new InformacionGenerica
                        {
                            Alta = Convert.ToDateTime(o[11]),
                            Baja = fechaBaja,
                            Cambio = fechaCambio,
                            Comentario = comentario,
                            CodigoPersona = new UsuarioDTO
                                {
                                    Id = Convert.ToInt32(o[15]),
                                    Clave = Convert.ToInt32(o[16]),
                                    Nombre = o[17].ToString()
                                }
                        }
                };

                // Each policy triggers its own detail read, so a Tipo 1 result of n rows costs n
                // further Tipo 3 queries plus the SAT document queries those lines need.
                p.CapturaPolizaDetalle = (IList<CapturaPolizaDetalle>)ObtenerCapturaPolizaDetalleLigera(p.Id);

                ret.Add(p);
            }

            return ret;
        }

        /// <summary>
        /// Busca y regresa la captura de la poliza completa
        /// </summary>
        public List<CapturaPolizaDetalle> ObtenerCapturaPolizaDetalleLigera(int idCapturaPoliza, long idCapturaPolizaDetalle = 0)
        {
            // Loads policy lines through the script's Tipo 3 part and, for each line with a SAT
            // capture, its document lists through Tipos 11 to 16, all on the current transaction.
            string rutaBase = AppDomain.CurrentDomain.BaseDirectory.ToString();
            string filePath = rutaBase + @"Scripts\Contabilidad\BuscarPolizaLigero.sql";

            string script = Tools.LeerArchivo(filePath);
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            List<CapturaPolizaDetalle> ret = new List<CapturaPolizaDetalle>();

            #region Busqueda CapturaPolizaDetalle

            // A positive line id reads only that line; otherwise every line of the policy is read.
            // The chosen clause goes into @@3Where, the marker the Tipo 3 query is filtered by.
            string param = (idCapturaPolizaDetalle > 0 ? " and cpd.id = " + idCapturaPolizaDetalle.ToString() : " and cpd.idCapturaPoliza = " + idCapturaPoliza.ToString());

            string query = script
                .Replace("@@Tipo", "3")
                .Replace("@@1Where", "")
                .Replace("@@2Where", "")
                .Replace("@@3Where", param)
                .Replace("@@Top", "")
                .Replace("@@1xWhere", "0");

            DataTable dtPD = (DataTable)ObtenerDataTable(query, transaccion);

            if (dtPD.Rows.Count > 0)
            {
                foreach (DataRow o2 in dtPD.Rows)
                {
                    CentroCosto centroCosto = null;
                    // A cost-centre id of 0 leaves CentroCosto null; columns 25 to 28 fill its
                    // print line, level, child count and name.
                    if (Convert.ToInt32(o2[10]) > 0)
                    {
                        CentroCosto c = new CentroCosto();

                        c.Id = Convert.ToInt32(o2[10]);
                        c.LineaImpresion = o2[25].ToString();
                        c.NumeroNivel = Convert.ToInt32(o2[26]);
                        c.NumeroHijos = Convert.ToInt32(o2[27]);
                        c.Nombre = o2[28].ToString();

                        centroCosto = c;
                    }

                    CapturasSAT capturasSAT = null;

                    // Column 2 carries the SAT capture id, and 0 leaves CapturasSAT null. Columns
                    // 29 to 34 hold the per-kind document counts. Each list below is queried and
                    // assigned only when its count is above 0, so a capture without documents
                    // costs no further query.
                    if (Convert.ToInt64(o2[2]) > 0)
                    {
                        capturasSAT = new CapturasSAT()
                        {
                            Id = Convert.ToInt64(o2[2]),
                            NumeroCheques = Convert.ToInt32(o2[29]),
                            NumeroComprobantesExtranjeros = Convert.ToInt32(o2[30]),
                            NumeroComprobantesNacionales = Convert.ToInt32(o2[31]),
                            NumeroComprobantesNacionalesOtros = Convert.ToInt32(o2[32]),
                            NumeroComprobantesOtrosMetodosPago = Convert.ToInt32(o2[33]),
                            NumeroTransferencias = Convert.ToInt32(o2[34])
                        };

                        if (capturasSAT.NumeroCheques > 0)
                        {
                            capturasSAT.Cheques = new List<CapturaPolizaDetalleCheque>();

                            // Each SAT document query reuses the template with every where marker
                            // emptied and @@1xWhere set to the capture id; Tipo 11 rows become
                            // cheques.
                            string queryCheques = script.Replace("@@Tipo", "11").Replace("@@1Where", "").Replace("@@2Where", "").Replace("@@3Where", "").Replace("@@Top", "").Replace("@@1xWhere", capturasSAT.Id.ToString());
                            DataTable dtCheques = (DataTable)ObtenerDataTable(queryCheques, transaccion);

                            foreach (DataRow rc in dtCheques.Rows)
                            {
                                var itemCheque = new CapturaPolizaDetalleCheque
                                {
                                    Id = Convert.ToInt32(rc[0]),
                                    Orden = Convert.ToInt32(rc[1]),
                                    Numero = Convert.ToInt32(rc[2]),
                                    BancoEmisorExtranjero = rc[4].ToString(),
                                    CuentaOrigen = rc[5].ToString(),
                                    Fecha = Convert.ToDateTime(rc[6]),
                                    Monto = Convert.ToDecimal(rc[7]),
                                    Beneficiario = rc[8].ToString(),
                                    RFC = rc[9].ToString(),
                                    TipoCambio = Convert.ToDecimal(rc[11])
                                };

                                // A bank id of 0 leaves Banco unset, while the text in column 4
                                // goes to BancoEmisorExtranjero either way.
                                if (Convert.ToInt32(rc[3]) > 0)
                                {
                                    itemCheque.Banco = new Banco()
                                    {
                                        Id = Convert.ToInt32(rc[3]),
                                        Clave = Convert.ToInt32(rc[12]),
                                        Nombre = rc[13].ToString()
                                    };
                                }

                                // A currency id of 0 leaves Moneda unset; its key and name come
                                // from columns 14 and 15.
                                if (Convert.ToInt32(rc[10]) > 0)
                                {
                                    itemCheque.Moneda = new MonedaSAT()
                                    {
                                        Id = Convert.ToInt32(rc[10]),
                                        Clave = rc[14].ToString(),
                                        Nombre = rc[15].ToString()
                                    };
                                }

                                capturasSAT.Cheques.Add(itemCheque);
                            }
                        }

                        if (capturasSAT.NumeroComprobantesExtranjeros > 0)
                        {
                            capturasSAT.ComprobantesExtranjeros = new List<CapturaPolizaDetalleComprobanteExtranjero>();

                            // Tipo 12 rows become CapturaPolizaDetalleComprobanteExtranjero items;
                            // column 5 is the currency id and column 7 the payment-method id, each
                            // expanded only when above 0.
                            string queryComprobantesExtranjeros = script.Replace("@@Tipo", "12").Replace("@@1Where", "").Replace("@@2Where", "").Replace("@@3Where", "").Replace("@@Top", "").Replace("@@1xWhere", capturasSAT.Id.ToString());
                            DataTable dtComprobantesExtranjeros = (DataTable)ObtenerDataTable(queryComprobantesExtranjeros, transaccion);

                            foreach (DataRow rc in dtComprobantesExtranjeros.Rows)
                            {
                                var itemComprobanteExtranjero = new CapturaPolizaDetalleComprobanteExtranjero()
                                {
                                    Id = Convert.ToInt32(rc[0]),
                                    Orden = Convert.ToInt32(rc[1]),
                                    Numero = rc[2].ToString(),
                                    IdTax = rc[3].ToString(),
                                    Monto = Convert.ToDecimal(rc[4]),
                                    TipoCambio = Convert.ToDecimal(rc[6])
                                };

                                if (Convert.ToInt32(rc[5]) > 0)
                                {
                                    itemComprobanteExtranjero.Moneda = new MonedaSAT()
                                    {
                                        Id = Convert.ToInt32(rc[5]),
                                        Clave = rc[8].ToString(),
                                        Nombre = rc[9].ToString()
                                    };
                                }

                                if (Convert.ToInt32(rc[7]) > 0)
                                {
                                    itemComprobanteExtranjero.MetodoPago = new MetodoPagoSAT()
                                    {
                                        Id = Convert.ToInt32(rc[7]),
                                        Clave = rc[10].ToString(),
                                        Nombre = rc[11].ToString()
                                    };
                                }

                                capturasSAT.ComprobantesExtranjeros.Add(itemComprobanteExtranjero);
                            }
                        }

                        if (capturasSAT.NumeroComprobantesNacionales > 0)
                        {
                            capturasSAT.ComprobantesNacionales = new List<CapturaPolizaDetalleComprobanteNacional>();

                            // Tipo 13 rows become CapturaPolizaDetalleComprobanteNacional items;
                            // columns 11 to 14 hold currency and payment-method keys and names,
                            // read only when the ids in columns 6 and 9 are above 0.
                            string queryComprobantesNacionales = script.Replace("@@Tipo", "13").Replace("@@1Where", "").Replace("@@2Where", "").Replace("@@3Where", "").Replace("@@Top", "").Replace("@@1xWhere", capturasSAT.Id.ToString());
                            DataTable dtComprobantesNacionales = (DataTable)ObtenerDataTable(queryComprobantesNacionales, transaccion);

                            foreach (DataRow rc in dtComprobantesNacionales.Rows)
                            {
                                var itemComprobanteNacional = new CapturaPolizaDetalleComprobanteNacional()
                                {
                                    Id = Convert.ToInt32(rc[0]),
                                    idCFD = Convert.ToInt32(rc[1]),
                                    Orden = Convert.ToInt32(rc[2]),
                                    UUID = rc[3].ToString(),
                                    RFC = rc[4].ToString(),
                                    MontoTotal = Convert.ToDecimal(rc[5]),
                                    TipoCambio = Convert.ToDecimal(rc[7]),
                                    SeleccionadoGrid = Convert.ToBoolean(rc[8]),
                                    SerieFolio = rc[10].ToString(),
                                    SubTotal = Convert.ToDecimal(rc[15]),
                                    SubTotalTasaCero = Convert.ToDecimal(rc[16]),
                                    SubTotalExento = Convert.ToDecimal(rc[17]),
                                    IVA = Convert.ToDecimal(rc[18]),
                                    ISRRetenido = Convert.ToDecimal(rc[19]),
                                    IVARetenido = Convert.ToDecimal(rc[20]),
                                    Otro = Convert.ToDecimal(rc[21]),
                                    Descuento = Convert.ToDecimal(rc[22])
                                };

                                if (Convert.ToInt32(rc[6]) > 0)
                                {
                                    itemComprobanteNacional.Moneda = new MonedaSAT()
                                    {
                                        Id = Convert.ToInt32(rc[6]),
                                        Clave = rc[11].ToString(),
                                        Nombre = rc[12].ToString()
                                    };
                                }

                                if (Convert.ToInt32(rc[9]) > 0)
                                {
                                    itemComprobanteNacional.MetodoPago = new MetodoPagoSAT()
                                    {
                                        Id = Convert.ToInt32(rc[9]),
                                        Clave = rc[13].ToString(),
                                        Nombre = rc[14].ToString()
                                    };
                                }

                                capturasSAT.ComprobantesNacionales.Add(itemComprobanteNacional);
                            }
                        }

                        if (capturasSAT.NumeroComprobantesNacionalesOtros > 0)
                        {
                            capturasSAT.ComprobantesNacionalesOtros = new List<CapturaPolizaDetalleComprobanteNacionalOtro>();

                            // Tipo 14 rows give Serie and Folio separately; currency id sits in
                            // column 6 and payment-method id in column 8, with their keys and
                            // names in 9 to 12.
                            string queryComprobantesOtrosComprobantes = script.Replace("@@Tipo", "14").Replace("@@1Where", "").Replace("@@2Where", "").Replace("@@3Where", "").Replace("@@Top", "").Replace("@@1xWhere", capturasSAT.Id.ToString());
                            DataTable dtComprobantesNacionalesOtros = (DataTable)ObtenerDataTable(queryComprobantesOtrosComprobantes, transaccion);

                            foreach (DataRow rc in dtComprobantesNacionalesOtros.Rows)
                            {
                                var itemComprobanteNacionalOtro = new CapturaPolizaDetalleComprobanteNacionalOtro()
                                {
                                    Id = Convert.ToInt32(rc[0]),
                                    Orden = Convert.ToInt32(rc[1]),
                                    Serie = rc[2].ToString(),
                                    Folio = rc[3].ToString(),
                                    RFC = rc[4].ToString(),
                                    Monto = Convert.ToDecimal(rc[5]),
                                    TipoCambio = Convert.ToDecimal(rc[7])
                                };

                                if (Convert.ToInt32(rc[6]) > 0)
                                {
                                    itemComprobanteNacionalOtro.Moneda = new MonedaSAT()
                                    {
                                        Id = Convert.ToInt32(rc[6]),
                                        Clave = rc[9].ToString(),
                                        Nombre = rc[10].ToString()
                                    };
                                }

                                if (Convert.ToInt32(rc[8]) > 0)
                                {
                                    itemComprobanteNacionalOtro.MetodoPago = new MetodoPagoSAT()
                                    {
                                        Id = Convert.ToInt32(rc[8]),
                                        Clave = rc[11].ToString(),
                                        Nombre = rc[12].ToString()
                                    };
                                }

                                capturasSAT.ComprobantesNacionalesOtros.Add(itemComprobanteNacionalOtro);
                            }
                        }

                        if (capturasSAT.NumeroComprobantesOtrosMetodosPago > 0)
                        {
                            capturasSAT.ComprobantesOtrosMetodosPago = new List<CapturaPolizaDetalleOtroMetodoPago>();

                            // In Tipo 15 rows the payment-method id is in column 2 and the
                            // currency id in column 7, a different layout from the voucher kinds,
                            // so the positions must follow this part of the script.
                            string queryComprobantesOtrosMetodosPago = script.Replace("@@Tipo", "15").Replace("@@1Where", "").Replace("@@2Where", "").Replace("@@3Where", "").Replace("@@Top", "").Replace("@@1xWhere", capturasSAT.Id.ToString());
                            DataTable dtComprobantesOtrosMetodosPago = (DataTable)ObtenerDataTable(queryComprobantesOtrosMetodosPago, transaccion);

                            foreach (DataRow rc in dtComprobantesOtrosMetodosPago.Rows)
                            {
                                var itemComprobanteOtroMetodoPago = new CapturaPolizaDetalleOtroMetodoPago()
                                {
                                    Id = Convert.ToInt32(rc[0]),
                                    Orden = Convert.ToInt32(rc[1]),
                                    Fecha = Convert.ToDateTime(rc[3]),
                                    Beneficiario = rc[4].ToString(),
                                    RFC = rc[5].ToString(),
                                    Monto = Convert.ToDecimal(rc[6]),
                                    TipoCambio = Convert.ToDecimal(rc[8])
                                };

                                if (Convert.ToInt32(rc[7]) > 0)
                                {
                                    itemComprobanteOtroMetodoPago.Moneda = new MonedaSAT()
                                    {
                                        Id = Convert.ToInt32(rc[7]),
                                        Clave = rc[9].ToString(),
                                        Nombre = rc[10].ToString()
                                    };
                                }

                                if (Convert.ToInt32(rc[2]) > 0)
                                {
                                    itemComprobanteOtroMetodoPago.MetodoPago = new MetodoPagoSAT()
                                    {
                                        Id = Convert.ToInt32(rc[2]),
                                        Clave = rc[11].ToString(),
                                        Nombre = rc[12].ToString()
                                    };
                                }

                                capturasSAT.ComprobantesOtrosMetodosPago.Add(itemComprobanteOtroMetodoPago);
                            }
                        }

                        if (capturasSAT.NumeroTransferencias > 0)
                        {
                            capturasSAT.Transferencias = new List<CapturaPolizaDetalleTransferencia>();

                            // Tipo 16 rows carry two banks: origin id in column 3 and destination
                            // id in column 7, with keys and names in 14 to 17. Each bank, and the
                            // currency from column 12, is set only when its id is above 0.
                            string queryTransferencias = script.Replace("@@Tipo", "16").Replace("@@1Where", "").Replace("@@2Where", "").Replace("@@3Where", "").Replace("@@Top", "").Replace("@@1xWhere", capturasSAT.Id.ToString());
                            DataTable dtTransferencias = (DataTable)ObtenerDataTable(queryTransferencias, transaccion);

                            foreach (DataRow rc in dtTransferencias.Rows)
                            {
                                var itemTransferencia = new CapturaPolizaDetalleTransferencia()
                                {
                                    Id = Convert.ToInt32(rc[0]),
                                    Orden = Convert.ToInt32(rc[1]),
                                    CuentaOrigen = rc[2].ToString(),
                                    BancoOrigenExtranjero = rc[4].ToString(),
                                    Monto = Convert.ToDecimal(rc[5]),
                                    CuentaDestino = rc[6].ToString(),
                                    BancoDestinoExtranjero = rc[8].ToString(),
                                    Fecha = Convert.ToDateTime(rc[9]),
                                    Beneficiario = rc[10].ToString(),
                                    RFC = rc[11].ToString(),
                                    TipoCambio = Convert.ToDecimal(rc[13])
                                };

                                if (Convert.ToInt32(rc[3]) > 0)
                                {
                                    itemTransferencia.BancoOrigen = new Banco()
                                    {
                                        Id = Convert.ToInt32(rc[3]),
                                        Clave = Convert.ToInt32(rc[14]),
                                        Nombre = rc[15].ToString()
                                    };
                                }

                                if (Convert.ToInt32(rc[7]) > 0)
                                {
                                    itemTransferencia.BancoDestino = new Banco()
                                    {
                                        Id = Convert.ToInt32(rc[7]),
                                        Clave = Convert.ToInt32(rc[16]),
                                        Nombre = rc[17].ToString()
                                    };
                                }

                                if (Convert.ToInt32(rc[12]) > 0)
                                {
                                    itemTransferencia.Moneda = new MonedaSAT()
                                    {
                                        Id = Convert.ToInt32(rc[12]),
                                        Clave = rc[18].ToString(),
                                        Nombre = rc[19].ToString()
                                    };
                                }

                                capturasSAT.Transferencias.Add(itemTransferencia);
                            }
                        }
                    }

                    // Line fields come from fixed Tipo 3 positions: 11 to 13 concept, charge and
                    // credit, 56 the reconciliation reference; the account is handled separately
                    // because its id may be 0.
                    CapturaPolizaDetalle item = new CapturaPolizaDetalle
                        {
                            Id = Convert.ToInt32(o2[0]),
                            Orden = Convert.ToInt32(o2[1]),
                            CapturasSAT = capturasSAT,
                            Mes = Convert.ToInt32(o2[3]),
                            CentroCosto = centroCosto,
                            Concepto = o2[11] != null ? o2[11].ToString() : "",
                            ImporteCargo = Convert.ToDecimal(o2[12]),
                            ImporteAbono = Convert.ToDecimal(o2[13]),
                            ReferenciaConciliacion = o2[56].ToString(),
                        };

                    // CuentaContable stays null for a line whose account id is 0; otherwise it
                    // gets print line, level, child count, name and CuentaOrigen from column 59.
                    item.CuentaContable = null;
                    if (Convert.ToInt32(o2[4]) > 0)
                    {
                        item.CuentaContable = new CuentaContable()
                        {
                            Id = Convert.ToInt32(o2[4]),
                            LineaImpresion = o2[5].ToString(),
                            NumeroNivel = Convert.ToInt32(o2[6]),
                            NumeroHijos = Convert.ToInt32(o2[7]),
                            Nombre = o2[8].ToString(),
                            CuentaOrigen = o2[59].ToString(),
                        };

                        // The account's bank and currency are set as ids only, from columns 57 and
                        // 58, when above 0.
                        if (Convert.ToInt32(o2[57]) > 0)
                        {
                            item.CuentaContable.Banco = new Banco()
                            {
                                Id = Convert.ToInt32(o2[57])
                            };
                        }

                        if (Convert.ToInt32(o2[58]) > 0)
                        {
                            item.CuentaContable.Moneda = new MonedaSAT()
                            {
                                Id = Convert.ToInt32(o2[58])
                            };
                        }
                    }

                    DateTime? fechaFactura = null;
                    // The invoice date uses the same DBNull check; the remaining recovery amounts
                    // at 16 to 21, 54 and 55 convert directly.
                    if (o2[15].GetType() != typeof(System.DBNull))
                    {
                        fechaFactura = Convert.ToDateTime(o2[15]);
                    }
                    item.RecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA
                        {
                            Factura = o2[14].ToString(),
                            FechaFactura = fechaFactura,
                            SubTotalGravado = Convert.ToDecimal(o2[16]),
                            IVAGravado = Convert.ToDecimal(o2[17]),
                            ISRRetenido = Convert.ToDecimal(o2[18]),
                            IVARetenido = Convert.ToDecimal(o2[19]),
                            SubTotalExcento = Convert.ToDecimal(o2[20]),
                            SubTotalTasaCero = Convert.ToDecimal(o2[21]),
                            Otro = Convert.ToDecimal(o2[54]),
                            Descuento = Convert.ToDecimal(o2[55])
                        };

                    // A supplier id above 0 in column 22 builds the supplier with key, name and
                    // RFC from columns 23, 24 and 35.
                    if (Convert.ToInt32(o2[22]) > 0)
                    {
                        item.RecuperacionIVA.Proveedor = new ProveedorDTO
                            {
                                Id = Convert.ToInt32(o2[22]),
                                Clave = Convert.ToInt32(o2[23]),
                                Nombre = o2[24].ToString(),
                                Rfc = o2[35].ToString()
                            };
                    }

                    // Column 9 is the account's parent id; the parent chain is loaded through the
                    // per-search cache.
                    if (Convert.ToInt32(o2[9]) > 0)
                    {
                        item.CuentaContable.Padre = ObtenerCuentaLigero(Convert.ToInt32(o2[9]));
                    }

                    #region CapturaPolizaDetalleCarteraCXP

                    // Columns 36 to 53 describe an accounts-payable portfolio entry linked to the
                    // line. Its id above 0 decides whether CarteraCXP is built, and its dates at
                    // 39 and 49 may be DBNull.
                    if (Convert.ToInt64(o2[36]) > 0)
                    {
                        DateTime? fechaCarteraCXP = null;
                        if (o2[39].GetType() != typeof(System.DBNull))
                        {
                            fechaCarteraCXP = Convert.ToDateTime(o2[39]);
                        }

                        DateTime? fechaVencCarteraCXP = null;
                        if (o2[49].GetType() != typeof(System.DBNull))
                        {
                            fechaVencCarteraCXP = Convert.ToDateTime(o2[49]);
                        }

                        item.CarteraCXP = new CarteraContabilidadCXP
                            {
                                Id = Convert.ToInt64(o2[36]),
                                Empresa = new EmpresaDTO
                                {
                                    Id = Convert.ToInt32(o2[37])
                                },
                                Factura = o2[38].ToString(),
                                Fecha = fechaCarteraCXP,
                                ImporteCargo = Convert.ToDecimal(o2[40]),
                                ImporteAbono = Convert.ToDecimal(o2[41]),
                                Pagada = Convert.ToBoolean(o2[42]),
                                Concepto = o2[47].ToString(),
                                Automatica = Convert.ToBoolean(o2[48]),
                                FechaVencimiento = fechaVencCarteraCXP,
                                PorcentajeProntoPago = Convert.ToDecimal(o2[50])
                            };

                        // The portfolio entry's type and supplier are built only when their ids,
                        // in columns 51 and 43, are above 0.
                        if (Convert.ToInt32(o2[51]) > 0)
                        {
                            item.CarteraCXP.CarteraContabilidadCXPTipo = new CarteraContabilidadCXPTipo
                            {
                                Id = Convert.ToInt32(o2[51]),
                                Clave = Convert.ToInt32(o2[52]),
                                Nombre = o2[53].ToString()
                            };
                        }

                        if (Convert.ToInt32(o2[43]) > 0)
                        {
                            item.CarteraCXP.Proveedor = new ProveedorDTO
                            {
                                Id = Convert.ToInt32(o2[43]),
                                Clave = Convert.ToInt32(o2[44]),
                                Nombre = o2[45].ToString(),
                                Rfc = o2[46].ToString()
                            };
                        }
                    }

                #endregion

                    ret.Add(item);
                }
            }

            #endregion
            return ret;
        }


        /// <summary>
        /// Buscar y regresa la cuenta con todos sus niveles
        /// </summary>
        CuentaContable ObtenerCuentaLigero(int id)
        {
            // Returns the account with the given level id and its whole parent chain, caching each
            // account this instance loads; the cache is searched linearly by Id.
            CuentaContable c = new CuentaContable { Id = id };

            if (_listCuentasLigeras == null) _listCuentasLigeras = new List<CuentaContable>();
            // A cached account is returned as the same object, so lines and policies that share an
            // account also share its instance and its Padre references.
            if (_listCuentasLigeras.Where(f => f.Id == id).ToList().Count > 0)
            {
                c = _listCuentasLigeras.Where(f => f.Id == id).ToList()[0];
            }
            else
            {
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

                // Reads the level's print line, level number and name, counts child accounts whose
                // idPadreNivel is this id, and reads the parent id; isnull turns a missing parent
                // into 0, which ends the recursion.
                string query = @" select n.lineaImpresion,n.numeroNivel,(select isnull(count(cc.id),0) from tblCuentasContables cc with(NOLOCK) where cc.idPadreNivel = n.id),n.nombre,isnull(nc.idPadreNivel,0) from tblNiveles n with(NOLOCK) inner join tblCuentasContables nc with(NOLOCK) on nc.idNivel = n.id where n.id = " + id.ToString();

                DataTable dtCuentas = ObtenerDataTable(query, transaccion);

                if (dtCuentas.Rows.Count > 0)
                {
                    var dr = dtCuentas.Rows[0];

                    c.LineaImpresion = dr[0].ToString();
                    c.NumeroNivel = Convert.ToInt32(dr[1]);
                    c.NumeroHijos = Convert.ToInt32(dr[2]);
                    c.Nombre = dr[3].ToString();

                    // Parents are loaded and cached before the child itself is added to the cache.
                    if (Convert.ToInt32(dr[4]) > 0)
                    {
                        c.Padre = ObtenerCuentaLigero(Convert.ToInt32(dr[4]));
                    }

                    // An id with no row is not cached: the returned account has only its Id, and
                    // the next request for it queries again.
                    _listCuentasLigeras.Add(c);
                }
            }
            return c;
        }
        #endregion

        /// <summary>
        /// Busca en la tabla de Captura de Polizas con el id mas grandes
        /// </summary>
        public CapturaPoliza BuscarUltimaPoliza()
        {
            // Returns the policy with the highest Id, or a new empty CapturaPoliza when no row
            // exists; the two cases differ only by Id 0.
            CapturaPoliza entidad = new CapturaPoliza();

            string query = string.Format(
                 @"from CapturaPoliza as entidad order by entidad.Id desc ");

            ArrayList results = (ArrayList)FindObjectsByQuery(query, 1);
            if (results.Count > 0)
            {
                entidad = (CapturaPoliza)results[0];
            }

            return entidad;
        }

        private string HQLFiltroFechaTipoPoliza(CapturaPoliza entidad)
        {
            // Builds the HQL period clause that decides which policies share numbering. For Nueva,
            // Capturada and Borrador it depends on TipoPoliza.IniciaNumeracion: 1 gives the
            // policy's month, 2 its calendar year, any other value no clause.
            DateTime? fechaInicial = null;
            DateTime? fechaFinal = null;

            StringBuilder sb = new StringBuilder();
            if (entidad.Estado == enumEstadoPoliza.Nueva || entidad.Estado == enumEstadoPoliza.Capturada || entidad.Estado == enumEstadoPoliza.Borrador)
            {
                switch (entidad.TipoPoliza.IniciaNumeracion)
                {
                    case 1: //Mensual
                        fechaInicial = new DateTime(entidad.Fecha.Year, entidad.Fecha.Month, 1);
                        fechaFinal = new DateTime(entidad.Fecha.Year, entidad.Fecha.Month, DateTime.DaysInMonth(entidad.Fecha.Year, entidad.Fecha.Month));
                        break;
                    case 2: //Anual
                        fechaInicial = new DateTime(entidad.Fecha.Year, 1, 1);
                        fechaFinal = new DateTime(entidad.Fecha.Year, 12, 31);
                        break;
                }
                if (fechaInicial.HasValue && fechaFinal.HasValue)
                {
                    // Dates are compared as yyyyMMdd text through SQL Server style 112, which
                    // sorts like the dates and ignores time; February of a non-leap year gives the
                    // bounds day 01 and day 28 of that month.
                    sb.Append(string.Format(@"and (convert(varchar,entidad.Fecha,112)>='{0}' and convert(varchar,entidad.Fecha,112)<='{1}') ",
                                                fechaInicial.Value.ToString("yyyyMMdd"), fechaFinal.Value.ToString("yyyyMMdd")));
                }
            }
            else if (entidad.Estado == enumEstadoPoliza.CierreAnual || entidad.Estado == enumEstadoPoliza.AperturaCuentasResultados)
            {
                // Closing and opening states match on Year(Fecha) alone; any other state gets no
                // period clause at all.
                sb.Append(string.Format(@"and Year(entidad.Fecha) = {0} ", entidad.Fecha.Year));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Arma el filtro para la consulta con la fecha y el tipo de poliza
        /// </summary>
        private string SQLFiltroFechaTipoPoliza(CapturaPoliza entidad)
        {
            DateTime? fechaInicial = null;
            DateTime? fechaFinal = null;

            StringBuilder sb = new StringBuilder();
            // This SQL version on alias cp first rebuilds entidad.Fecha from FechaAnio, FechaMes
            // and FechaDia when FechaAnio is positive, changing the caller's object; an invalid
            // month or day makes the DateTime constructor throw.
            if (entidad.FechaAnio > 0)
            {
                entidad.Fecha = new DateTime(entidad.FechaAnio, entidad.FechaMes, entidad.FechaDia);
            }

            if (entidad.Estado == enumEstadoPoliza.Nueva || entidad.Estado == enumEstadoPoliza.Capturada || entidad.Estado == enumEstadoPoliza.Borrador)
            {
                switch (entidad.TipoPoliza.IniciaNumeracion)
                {
                    case 1: //Mensual
                        fechaInicial = new DateTime(entidad.Fecha.Year, entidad.Fecha.Month, 1);
                        fechaFinal = new DateTime(entidad.Fecha.Year, entidad.Fecha.Month, DateTime.DaysInMonth(entidad.Fecha.Year, entidad.Fecha.Month));
                        break;
                    case 2: //Anual
                        fechaInicial = new DateTime(entidad.Fecha.Year, 1, 1);
                        fechaFinal = new DateTime(entidad.Fecha.Year, 12, 31);
                        break;
                }
                if (fechaInicial.HasValue && fechaFinal.HasValue)
                {
                    sb.Append(string.Format(@"and (convert(varchar,cp.Fecha,112)>='{0}' and convert(varchar,cp.Fecha,112)<='{1}') ",
                                                fechaInicial.Value.ToString("yyyyMMdd"), fechaFinal.Value.ToString("yyyyMMdd")));
                }
            }
            else if (entidad.Estado == enumEstadoPoliza.CierreAnual || entidad.Estado == enumEstadoPoliza.AperturaCuentasResultados)
            {
                sb.Append(string.Format(@"and Year(cp.Fecha) = {0} ", entidad.Fecha.Year));
            }
            return sb.ToString();
        }

        public void Delete(CapturaPoliza entity)
        {
            CapturaPolizaDetalle cpdSuv = new CapturaPolizaDetalle();
            // Lines are deleted before the header so no detail row is left pointing at a removed
            // policy; both deletes run as bulk HQL statements in the current session.
            _sf.GetCurrentSession().CreateQuery(string.Format(@" delete CapturaPolizaDetalle cpd where cpd.CapturaPoliza.Id = {0}; ", entity.Id)).ExecuteUpdate();
            _sf.GetCurrentSession().CreateQuery(string.Format(@" delete CapturaPoliza cp where cp.Id = {0}; ", entity.Id)).ExecuteUpdate();
        }

        #region ABC

        public Cheque ObtenerChequePoliza(int idCapturaPoliza)
        {
            // Returns the first cheque linked to the policy, or null when there is none.
            Cheque cheque = null;
            ArrayList results = (ArrayList)FindObjectsByQuery("from Cheque as c where c.Poliza.Id = " + idCapturaPoliza.ToString(), 1);
            if (results.Count > 0)
            {
                cheque = ((Cheque)results[0]);
            }
            return cheque;
        }

        public void ActualizarSaldos(int idEmpresa, int idSucursal)
        {
            CapturaPoliza cprSuv = new CapturaPoliza();
            // Moves policies of the company and branch out of state 2 by month: months 1 to 12 go
            // to state 1, month 0 to state 4 and month 13 to state 5. Any other month stays in
            // state 2.
            _sf.GetCurrentSession().CreateQuery(
                    "UPDATE CapturaPoliza cp set cp.Estado = 1 " +
                    "WHERE convert(int,cp.Estado) = 2 and (cp.Mes > 0 AND cp.Mes < 13) " +
                    "and cp.Empresa.Id = " + idEmpresa.ToString() + " and cp.Sucursal.Id = " + idSucursal.ToString() + " "
                ).ExecuteUpdate();

            _sf.GetCurrentSession().CreateQuery(
                    "UPDATE CapturaPoliza cp set cp.Estado = 4 " +
                    "WHERE convert(int,cp.Estado) = 2 and cp.Mes = 0 " +
                    "and cp.Empresa.Id = " + idEmpresa.ToString() + " and cp.Sucursal.Id = " + idSucursal.ToString() + " "
                ).ExecuteUpdate();

            _sf.GetCurrentSession().CreateQuery(
                    "UPDATE CapturaPoliza cp set cp.Estado = 5 " +
                    "WHERE convert(int,cp.Estado) = 2 and cp.Mes = 13 " +
                    "and cp.Empresa.Id = " + idEmpresa.ToString() + " and cp.Sucursal.Id = " + idSucursal.ToString() + " "
                ).ExecuteUpdate();
        }

        /// <summary>
        /// Actualizar el estado de la poliza segun lo que se mande
        /// </summary>
        public void ActualizaEstadoCapturaPoliza(int id, enumEstadoPoliza estado)
        {
            CapturaPoliza cprSuv = new CapturaPoliza();
            // Sets one policy's state by id with a bulk HQL update, writing the enum as its
            // integer value.
            _sf.GetCurrentSession().CreateQuery(string.Format(
                        "update CapturaPoliza cp set cp.Estado = {0} where cp.Id = {1} ",
                        (int)estado, id
                    )).ExecuteUpdate();
        }

        public List<CapturaPolizaAS> ObtenerPolizasDia(int idEmpresa, int idSucursal)
        {
            List<CapturaPolizaAS> results = new List<CapturaPolizaAS>();
            CapturaPolizaAS cprSuv = new CapturaPolizaAS();
            // Returns every policy of the company and branch in state 2, mapped as
            // CapturaPolizaAS.
            ArrayList datos = (ArrayList)FindObjectsByQuery("from CapturaPolizaAS as _entity where convert(int,_entity.Estado) = 2 and _entity.Empresa.Id = " + idEmpresa.ToString() + "and _entity.Sucursal.Id = " + idSucursal.ToString() + " ", 1);
            foreach (CapturaPolizaAS item in datos)
            {
                results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// Busca las polizas de los datos del where
        /// </summary>
        public List<CapturaPolizaDetalleRA> ObtenerPolizasApertura(string where)
        {
            List<CapturaPolizaDetalleRA> results = new List<CapturaPolizaDetalleRA>();
            CapturaPolizaAS cprSuv = new CapturaPolizaAS();
            StringBuilder sb = new StringBuilder();
            where = where.Replace("cp.", "cpd.CapturaPoliza.");
            // The caller's text, rewritten from cp to cpd.CapturaPoliza, must already begin with
            // where when not blank; a blank text gets its own where. Either way the state 4 clause
            // ends the filter.
            if (where.Trim() != "")
            {
                sb.Append(where + " and ");
            }
            else
            {
                sb.Append(" where ");
            }
            sb.Append("convert(int,cpd.CapturaPoliza.Estado) = 4 ");


            ArrayList datos = (ArrayList)FindObjectsByQuery(
                    "from CapturaPolizaDetalleRA as cpd " + sb.ToString(), 1
                );
            foreach (CapturaPolizaDetalleRA item in datos)
            {
                results.Add(item);
            }
            return results;
        }
        #endregion

        #region INFORMES
        /// <summary>
        /// Obtiene el reporte del verificador de polizas por nivel
        /// </summary>
        public IList<object> ObtenerVerificadorPolizasNivelPoliza(rptVerificadorPolizasUI _parametros)
        {
            IList<object> results = new List<object>();
            StringBuilder sb = new StringBuilder();
            StringBuilder sbFrom = new StringBuilder();
            StringBuilder sbOrder = new StringBuilder();

            string orden = "asc";

            CapturaPolizaDetalle cpdSuv = new CapturaPolizaDetalle();
            CapturaPoliza cpSuv = new CapturaPoliza();
            CentroCosto ccSuv = new CentroCosto();
            sb.Append("from CapturaPoliza as cp ");
            // se concatena el filtro generico
            if (_parametros.StrWhere.Trim() != "")
            {
                // The caller's filter, written on the cpd.CapturaPoliza path, is rewritten to cp
                // because this query starts from CapturaPoliza; 1=1 lets the date clause always
                // begin with and.
                sbFrom.Append(string.Format(@"{0} and ", _parametros.StrWhere.Replace("cpd.CapturaPoliza.", "cp.").Trim()));
            }
            else
            {
                sbFrom.Append(@"where ");
            }
            sbFrom.Append("1=1 ");

            // The report covers FechaInicio to FechaFin inclusive, compared day by day as yyyyMMdd
            // text.
            sbFrom.Append(string.Format(" and ( convert(varchar,cp.Fecha,112)>='{0}' ", _parametros.FechaInicio.ToString("yyyyMMdd")));
            sbFrom.Append(string.Format(" and convert(varchar,cp.Fecha,112)<='{0}') ", _parametros.FechaFin.ToString("yyyyMMdd")));


            sbOrder.Append("order by ");
            // Orden 1 sorts by company key and branch key first; every order ends with type key
            // and policy key, always ascending.
            if (_parametros.Orden == 1)
            {
                sbOrder.Append(string.Format(@"{0} {1}, {2} {1}, ", "cp.Empresa.Clave", orden, "cp.Sucursal.Clave"));
            }
            sbOrder.Append(string.Format(@"{0} {1}, {2} {1} ", "cp.TipoPoliza.Clave", orden, "cp.Clave"));
            sb.Append(sbFrom.ToString() + sbOrder.ToString());

            IList<object> inf = new List<object>();

            ArrayList datos = (ArrayList)FindObjectsByQuery(sb.ToString(), 1);
            foreach (object item in datos)
            {
                inf.Add(item);
            }

            return inf;
        }

        /// <summary>
        /// Obtiene el reporte del verificador de polizas
        /// </summary>
        public IList<object> ObtenerVerificadorPolizas(rptVerificadorPolizasUI _parametros)
        {
            IList<object> results = new List<object>();
            StringBuilder sb = new StringBuilder();
            StringBuilder sbFrom = new StringBuilder();
            StringBuilder sbOrder = new StringBuilder();

            string orden = "asc";

            CapturaPolizaDetalle cpdSuv = new CapturaPolizaDetalle();
            CapturaPoliza cpSuv = new CapturaPoliza();
            CentroCosto ccSuv = new CentroCosto();
            // The query starts from the lines and joins policy, company, branch and type as cp,
            // emp, suc and tp. The caller's StrWhere and the order clause rely on these aliases.
            sb.Append(string.Format("from CapturaPolizaDetalle as cpd inner join cpd.CapturaPoliza cp inner join cp.Empresa emp inner join cp.Sucursal suc inner join cp.TipoPoliza tp where suc.Id in (select suc.Id from Usuario u inner join u.Sucursales suc) "));

            // se concatena el filtro generico
            if (_parametros.StrWhere.Trim() != "")
            {
                sbFrom.Append(string.Format(@"{0} and ", _parametros.StrWhere.Trim()));
            }
            else
            {
                sbFrom.Append(@"where ");
            }
            sbFrom.Append("1=1 ");

            sbFrom.Append(string.Format(" and ( convert(varchar,cp.Fecha,112)>='{0}' ", _parametros.FechaInicio.ToString("yyyyMMdd")));
            sbFrom.Append(string.Format(" and convert(varchar,cp.Fecha,112)<='{0}') ", _parametros.FechaFin.ToString("yyyyMMdd")));


            sbOrder.Append("order by ");
            // With Orden 1 the sort starts with policy key and branch key; type key and policy key
            // always follow.
            if (_parametros.Orden == 1)
            {
                sbOrder.Append(string.Format(@"{0} {1}, {2} {1}, ", "cp.Clave", orden, "suc.Clave"));
            }
            sbOrder.Append(string.Format(@"{0} {1}, {2} {1} ", "tp.Clave", orden, "cp.Clave"));
            sb.Append(sbFrom.ToString() + sbOrder.ToString());

            IList<object> inf = new List<object>();

            ArrayList datos = (ArrayList)FindObjectsByQuery(sb.ToString(), 1);
            foreach (object item in datos)
            {
                inf.Add(item);
            }

            return inf;
        }

        public List<CapturaPolizaDetalleRA> ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbFrom = new StringBuilder();
            StringBuilder sbOrder = new StringBuilder();
            string orden = "asc";

            CapturaPolizaDetalleRA cpdSuv = new CapturaPolizaDetalleRA();
            CapturaPolizaRA cpSuv = new CapturaPolizaRA();
            CentroCosto ccSuv = new CentroCosto();
            sb.Append("FROM CapturaPolizaDetalleRA as cpd ");
            // StrWhere is rewritten on the caller's parameter object, so the cp to
            // cpd.CapturaPoliza replacement is still there after the call returns.
            _parametros.StrWhere = _parametros.StrWhere.Replace("cp.", "cpd.CapturaPoliza.");
            if (_parametros.StrWhere.Trim() != "")
            {
                sbFrom.Append(_parametros.StrWhere + " and ");
            }
            else
            {
                sbFrom.Append(" where ");
            }
            // Only state 1 policies enter the report, within FechaInicio to FechaFin inclusive.
            sbFrom.Append("convert(int,cpd.CapturaPoliza.Estado) in (1) ");//Visualizar polizas terminadas

            sbFrom.Append(string.Format(" and ( convert(varchar,cpd.CapturaPoliza.Fecha,112)>='{0}' ", _parametros.FechaInicio.ToString("yyyyMMdd")));
            sbFrom.Append(string.Format(" and convert(varchar,cpd.CapturaPoliza.Fecha,112)<='{0}' ) ", _parametros.FechaFin.ToString("yyyyMMdd")));

            // Without Orden 1 no order by is added, and rows come in whatever order the database
            // returns.
            if (_parametros.Orden == 1)
            {
                sbOrder.Append(string.Format("  order by {0} {1}, {2} {1}, {3} {1} ",
                    "cpd.CapturaPoliza.Empresa.Clave", orden, "cpd.CapturaPoliza.Sucursal.Clave", "cpd.CuentaContable.LineaImpresion"));
            }

            sb.Append(sbFrom.ToString() + sbOrder.ToString());
            List<CapturaPolizaDetalleRA> datosRA = new List<CapturaPolizaDetalleRA>();
            ArrayList datos = (ArrayList)FindObjectsByQuery(sb.ToString(), 1);
            // Each result is cast to CapturaPolizaDetalleRA as it is copied; any other type in the
            // list would throw InvalidCastException.
            foreach (CapturaPolizaDetalleRA item in datos)
            {
                datosRA.Add(item);

            }

            return datosRA;
        }

        #region Nuevos Informes datos
        /// <summary>
        /// Obtiene las polizas
        /// </summary>
        public List<CapturaPoliza> ObtenerPolizasEmpSucMes(int idEmpresa, int idSucursal, int anio, int mes)
        {
            List<CapturaPoliza> results = new List<CapturaPoliza>();
            CapturaPoliza cprSuv = new CapturaPoliza();
            // The year is taken from Fecha and the month from the stored Mes, so a policy is
            // returned only when both match the arguments.
            ArrayList datos = (ArrayList)FindObjectsByQuery(
                                string.Format("FROM CapturaPoliza as cp where cp.Empresa.Id = {0} and cp.Sucursal.Id = {1} and Year(cp.Fecha) = {2} and cp.Mes = {3} and convert(int,cp.Estado) in (1) ",
                                idEmpresa, idSucursal, anio, mes)
                                , 1);
            foreach (CapturaPoliza item in datos)
            {
                results.Add(item);
            }
            return results;
        }

        public List<CapturaPolizaDetalleRA> ObtenerMayorGeneral(rptMayorGeneralUI _parametros)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbFrom = new StringBuilder();
            StringBuilder sbOrder = new StringBuilder();
            string orden = "asc";

            // Here FechaInicio and FechaFin are month numbers of Anio: months 1 to 3 give the
            // bounds yyyy0101 and yyyy0331, and a month outside 1 to 12 makes the DateTime
            // constructor throw.
            DateTime fechaInicio = new DateTime(_parametros.Anio, _parametros.FechaInicio, 1);
            DateTime fechaFInal = new DateTime(_parametros.Anio, _parametros.FechaFin, DateTime.DaysInMonth(_parametros.Anio, _parametros.FechaFin));

            CapturaPolizaDetalle cpdSuv = new CapturaPolizaDetalle();
            CapturaPoliza cpSuv = new CapturaPoliza();
            CentroCosto ccSuv = new CentroCosto();
            sb.Append("FROM CapturaPolizaDetalleRA as cpd ");
            _parametros.StrWhere = _parametros.StrWhere.Replace("cp.", "cpd.CapturaPoliza.");
            if (_parametros.StrWhere.Trim() != "")
            {
                sbFrom.Append(_parametros.StrWhere + " and ");
            }
            else
            {
                sbFrom.Append(" where ");
            }
            sbFrom.Append("convert(int,cpd.CapturaPoliza.Estado) in (1) ");//Visualizar polizas terminadas

            sbFrom.Append(string.Format(" and ( convert(varchar,cpd.CapturaPoliza.Fecha,112)>='{0}' ", fechaInicio.ToString("yyyyMMdd")));
            sbFrom.Append(string.Format(" and convert(varchar,cpd.CapturaPoliza.Fecha,112)<='{0}' ) ", fechaFInal.ToString("yyyyMMdd")));

            if (_parametros.Orden == 1)
            {
                sbOrder.Append(string.Format("  order by {0} {1}, {2} {1}, {3} {1} ",
                    "cpd.CapturaPoliza.Empresa.Clave", orden, "cpd.CapturaPoliza.Sucursal.Clave", "cpd.CuentaContable.LineaImpresion"));
            }

            sb.Append(sbFrom.ToString() + sbOrder.ToString());
            // After assembly, the query text is searched for the smcp prefixes, which are replaced
            // with the matching cpd paths.
            sb = new StringBuilder(sb.Replace("smcp.CuentaContable.", "cpd.CuentaContable.").Replace("smcp.Empresa.", "cpd.CapturaPoliza.Empresa.").Replace("smcp.Sucursal.", "cpd.CapturaPoliza.Sucursal.").ToString());

            List<CapturaPolizaDetalleRA> datosRA = new List<CapturaPolizaDetalleRA>();
            ArrayList datos = (ArrayList)FindObjectsByQuery(sb.ToString(), 1);
            foreach (CapturaPolizaDetalleRA item in datos)
            {
                datosRA.Add(item);

            }

            return datosRA;
        }
        #endregion

        /// <summary>
        /// Obtiene la poliza completa
        /// </summary>
        public CapturaPolizaDTO ObtenerCapturaPolizaDTO(int idCapturaPoliza)
        {
            // Returns the DTO mapping of one policy, or a new empty CapturaPolizaDTO when the id
            // is not found.
            CapturaPolizaDTO e = new CapturaPolizaDTO();

            ArrayList results = (ArrayList)this.FindObjectsByQuery("from CapturaPolizaDTO as _entity where _entity.Id = " + idCapturaPoliza.ToString(), 1);
            if (results.Count > 0)
            {
                e = (CapturaPolizaDTO)results[0];
            }

            return e;
        }

        public List<CapturaPolizaDetalle> ObtenerCapturaPolizaDetalleMes(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0)
        {
            List<CapturaPolizaDetalle> results = new List<CapturaPolizaDetalle>();
            CapturaPolizaDetalle cpdSuv = new CapturaPolizaDetalle();
            // Months must be 1 to 12 for the DateTime constructor. The query matches the stored
            // Mes range and the date range of those months in the year, state 1 only. The account
            // filter is added only for a positive id.
            DateTime fechaInicio = new DateTime(anio, mesInicio, 1);
            DateTime fechaFinal = new DateTime(anio, mesFin, DateTime.DaysInMonth(anio, mesFin));
            string query = "FROM CapturaPolizaDetalle as cpd where cpd.CapturaPoliza.Empresa.Id = " + idEmpresa.ToString() + " and cpd.CapturaPoliza.Sucursal.Id = " + idSucursal.ToString() + " " +
                    (idCuentaContable > 0 ? "and cpd.CuentaContable.Id = " + idCuentaContable.ToString() + " " : "") +
                    string.Format("and cpd.CapturaPoliza.Mes between {0} and {1} ", mesInicio, mesFin) +
                    "and convert(int,cpd.CapturaPoliza.Estado) = 1 " +
                    string.Format("and (convert(varchar,cpd.CapturaPoliza.Fecha,112)>='{0}' and convert(varchar,cpd.CapturaPoliza.Fecha,112)<='{1}') ",
                                                fechaInicio.ToString("yyyyMMdd"), fechaFinal.ToString("yyyyMMdd")
                                                );

            ArrayList datos = (ArrayList)FindObjectsByQuery(query, 1);
            // Results are cast and then sorted in memory by the policy's date; OrderBy is stable,
            // so lines with equal dates keep the query's order.
            results = datos.Cast<CapturaPolizaDetalle>().ToList();
            results = results.OrderBy(f => f.CapturaPoliza.Fecha).ToList();
            return results;
        }
        public List<EstadoCuentaContableMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCuenta(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0, SqlTransaction sqlTrans = null)
        {
            List<EstadoCuentaContableMovimiento> results = new List<EstadoCuentaContableMovimiento>();
            CapturaPolizaDetalle cpdSuv = new CapturaPolizaDetalle();
            DateTime fechaInicio = new DateTime(anio, mesInicio, 1);
            DateTime fechaFinal = new DateTime(anio, mesFin, DateTime.DaysInMonth(anio, mesFin));
            // Uses the same filters as ObtenerCapturaPolizaDetalleMes but projects columns, so no
            // entities are loaded. The inner join on the account drops lines without one.
            string query = "Select cp.Id,cpd.Id,tp.Clave,cp.Clave,cp.Fecha,coalesce(cpd.Concepto,''),cpd.ImporteCargo,cpd.ImporteAbono,cp.Mes,coalesce(cpd.Orden,0) " +
                            "FROM CapturaPolizaDetalle as cpd inner join cpd.CapturaPoliza as cp inner join cp.Empresa as emp " +
                                "inner join cp.Sucursal as suc inner join cpd.CuentaContable as cc inner join cp.TipoPoliza as tp " +
                                "where emp.Id = " + idEmpresa.ToString() + " and suc.Id = " + idSucursal.ToString() + " " +
                    (idCuentaContable > 0 ? "and cc.Id = " + idCuentaContable.ToString() + " " : "") +
                    string.Format("and cp.Mes between {0} and {1} ", mesInicio, mesFin) +
                    "and convert(int,cp.Estado) = 1 " +
                    string.Format("and (convert(varchar,cp.Fecha,112)>='{0}' and convert(varchar,cp.Fecha,112)<='{1}') ",
                                                fechaInicio.ToString("yyyyMMdd"), fechaFinal.ToString("yyyyMMdd")
                                                );

            ArrayList datos = (ArrayList)FindObjectsByQuery(query, 1);
            foreach (object[] item in datos)
            {
                // Poliza joins type key and number, so type D with number 7 gives "D7"; Debe and
                // Haber take the line's charge and credit.
                results.Add(
                    new EstadoCuentaContableMovimiento()
                    {
                        IdPoliza = Convert.ToInt32(item.GetValue(0).ToString()),
                        IdPolizaDetalle = Convert.ToInt64(item.GetValue(1).ToString()),
                        Poliza = string.Format("{0}{1}", item.GetValue(2).ToString(), Convert.ToInt32(item.GetValue(3).ToString())),
                        PolizaTipo = item.GetValue(2).ToString(),
                        PolizaClave = Convert.ToInt32(item.GetValue(3)),
                        Fecha = Convert.ToDateTime(item.GetValue(4)),
                        Concepto = item.GetValue(5).ToString(),
                        Debe = Convert.ToDecimal(item.GetValue(6).ToString()),
                        Haber = Convert.ToDecimal(item.GetValue(7).ToString()),
                        Mes = Convert.ToInt32(item.GetValue(8)),
                        Orden = Convert.ToInt32(item.GetValue(9))
                    }
                );
            }
            return results;
        }

        public List<ConciliacionBancaria> ObtenerCapturaPolizaDetalleConciliacion(MovCapPolizaDetalleConciliacion entidad)
        {
            List<ConciliacionBancaria> results = new List<ConciliacionBancaria>();

            StringBuilder sbFrom = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbOrder = new StringBuilder();

            string orden = "asc";

            CapturaPolizaDetalle capturaPolizaDetalle = new CapturaPolizaDetalle();
            CapturaPoliza capturaPoliza = new CapturaPoliza();
            CentroCosto centroCosto = new CentroCosto();

            // The SQL joins lines to their policy, type, company and branch, and to the account
            // row whose idNivel equals the line's account. The left join on cheques gives folio 0
            // when a policy has no cheque.
            sbFrom.Append(@"select emp.Id,emp.Clave,emp.Nombre,suc.Id,suc.Clave,suc.Nombre,ISNULL(cpd.concepto,''),ISNULL(cpd.importeCargo,0),ISNULL(cpd.importeAbono,0),cp.Fecha,ISNULL(c.folio,0),tp.Clave,cp.Clave from tblCapturasPolizaDetalle cpd " +
                " inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza" +
                " inner join tblTiposPolizas tp on tp.id = cp.idTipoPoliza" +
                " inner join tblEmpresas emp on emp.id = cp.idEmpresa" +
                " inner join tblSucursales suc on suc.id = cp.idSucursal" +
                " inner join tblCuentasContables cc on cc.idNivel = cpd.idCuentaContable" +
                " left join tblCheques c on c.idPoliza = cp.id ");

            sbWhere.Append(@"where cp.Estado = 1 ");
            sbWhere.Append(string.Format(@" and emp.Id = {0} ", entidad.IdEmpresa));
            sbWhere.Append(string.Format(@" and suc.Id = {0} ", entidad.IdSucursal));
            sbWhere.Append(string.Format(@" and cc.Id = {0} ", entidad.IdCuenta));
            sbWhere.Append(string.Format(@" and ( convert(varchar,cp.Fecha,112)>='{0}' ", entidad.FechaInicio.ToString("yyyyMMdd")));
            sbWhere.Append(string.Format(@" and convert(varchar,cp.Fecha,112)<='{0}') ", entidad.FechaFin.ToString("yyyyMMdd")));

            sbOrder.Append("order by ");
            sbOrder.Append(string.Format(@"{0} {1}, {2} {1}, {3} {1}",
                    "cp.Fecha", orden, "tp.Clave", "cp.Clave"));

            sbFrom.Append(sbWhere.ToString() + sbOrder.ToString());

            return results;
        }

        public long ObtenerNumeroPolizas()
        {
            StringBuilder sb = new StringBuilder();
            // An HQL count comes back as a long, which is unboxed directly; a count query always
            // yields one row.
            sb.Append(String.Format(@"select count(cp.Id) from CapturaPoliza cp "));
            object count = ((ArrayList)FindObjectsByQuery(sb.ToString(), 1))[0];
            return (long)count;
        }

        public CapturaPoliza BuscarPolizaPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero)
        {
            CapturaPoliza capturaPoliza = new CapturaPoliza();
            IList<CapturaPoliza> polizas = new List<CapturaPoliza>();
            // Without a number, the search covers the whole month of fecha, from 'yyyyMM01' to the
            // month's last day. With a number, it matches that key at any date. No match returns a
            // new empty CapturaPoliza.
            if (!numero.HasValue)
            {
                polizas = ((ArrayList)FindObjectsByQuery("from CapturaPoliza cp " +
                    "where cp.Empresa.Id = " + idEmpresa + " and cp.Sucursal.Id = " + idSucursal + " and cp.TipoPoliza.Id = " + idTipoPoliza + " " +
                    "and cp.Fecha between '" + fecha.Year.ToString() + fecha.Month.ToString("00") + "01' " +
                    "and  '" + fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'", 1)).Cast<CapturaPoliza>().ToList();
                polizas = polizas.OrderByDescending(p => p.Clave).ToList();
            }
            else
            {
                polizas = ((ArrayList)FindObjectsByQuery("from CapturaPoliza cp " +
                    "where cp.Empresa.Id = " + idEmpresa + " and cp.Sucursal.Id = " + idSucursal + " and cp.TipoPoliza.Id = " + idTipoPoliza + " " +
                    " and cp.Clave = " + numero, 1))
                    .Cast<CapturaPoliza>().ToList();
                polizas = polizas.OrderByDescending(p => p.Clave).ToList();
            }
            if (polizas.Count > 0)
            {
                // After the descending sort, the last element is the policy with the lowest key.
                return polizas[polizas.Count - 1];
            }
            return capturaPoliza;

        }

        #endregion

        #region metodos auxiliares
        /// <summary>
        /// Ejecuta el query en la base de datos.
        /// </summary>
        private DataTable ObtenerDataTable(string SQLQuery, SqlTransaction sqlTrans)
        {
            // Runs raw SQL on the connection of the given transaction and loads the whole result
            // into a DataTable; sqlTrans must not be null because its Connection is used.
            DataTable table = new DataTable("tabla");
            SqlCommand custCmd = null;

            custCmd = sqlTrans.Connection.CreateCommand();

            custCmd.Transaction = sqlTrans;
            custCmd.CommandText = SQLQuery;
            table.Load(custCmd.ExecuteReader());
            return table;
        }


        /// <summary>
        /// Ejecuta el query en la base de datos.
        /// </summary>
        public object ExecuteScalar(string SQLQuery, SqlTransaction sqlTrans)
        {
            // Returns the first column of the first row, or null when there is no row; the command
            // timeout is given in seconds.
            SqlCommand custCmd = null;
            custCmd = sqlTrans.Connection.CreateCommand();
            custCmd.CommandTimeout = 900000;
            custCmd.Transaction = sqlTrans;
            custCmd.CommandText = SQLQuery;

            object obj = custCmd.ExecuteScalar();

            return obj;
        }
        #endregion

        #region Métodos en SQL

        /// <summary>
        /// The caller's transaction, or the request's one (the session's own SqlTransaction).
        /// </summary>
        private SqlTransaction Transaccion(SqlTransaction sqlTrans)
        {
            // Uses the caller's transaction when given. Otherwise it takes NHibernateHelper's
            // transaction for the database named by _sf.ObtenerBaseDatosActual(), so helper-based
            // SQL joins the request's transaction.
            return sqlTrans ?? NHibernateHelper.Instance.GetCurrentTransaction(_sf.ObtenerBaseDatosActual());
        }

        private SqlCommand ComandoSQL(SqlTransaction sqlTrans, string sql, object[] valores)
        {
            // Every parameterised command is built on the chosen transaction with the long
            // timeout. Callers name their markers @p0, @p1 and so on by each value's position in
            // valores.
            return ComandosSQL.Comando(Transaccion(sqlTrans), sql, valores, 900000);
        }

        private DataTable ConsultarSQL(SqlTransaction sqlTrans, string sql, params object[] valores)
        {
            // Runs a parameterised query and returns its rows as a DataTable.
            return ComandosSQL.Consultar(ComandoSQL(sqlTrans, sql, valores));
        }

        private int EjecutarSQL(SqlTransaction sqlTrans, string sql, params object[] valores)
        {
            // Runs a parameterised statement and returns the helper's integer result.
            return ComandosSQL.Ejecutar(ComandoSQL(sqlTrans, sql, valores));
        }

        /// <summary>
        /// Removes the detail lines the policy no longer has (those not in entity.CapturaPolizaDetalle, which the session updates
        /// or has just inserted), in the caller's transaction: "id not in" as the other documents' EliminarDetalles.
        /// </summary>
        public void EliminarDetalles(CapturaPoliza entity, SqlTransaction sqlTrans = null)
        {
            object[] valores = new object[] { entity.Id }.Concat((entity.CapturaPolizaDetalle ?? new List<CapturaPolizaDetalle>()).Select(d => (object)d.Id)).ToArray();
            EjecutarSQL(sqlTrans, "delete from tblCapturasPolizaDetalle where idCapturaPoliza = @p0" + (valores.Length > 1 ?
                " and id not in (" + string.Join(",", valores.Skip(1).Select((v, i) => "@p" + (i + 1)).ToArray()) + ")" : ""), valores);
        }

        /// <summary>
        /// Removes the tax-authority documents (vouchers, cheques, transfers, other payment methods)
        /// tied to the SAT capture.
        /// </summary>
        public void EliminarCapturaSATDetalles(CapturasSAT entity, SqlTransaction sqlTrans = null)
        {
            // Six deletes run in one batch, all keyed on the capture id in @p0; the capture row
            // itself is not touched.
            EjecutarSQL(sqlTrans,
                "delete from tblCapturaPolizaDetalleComprobantesNacionales where idCapturaSAT = @p0; " +
                "delete from tblCapturaPolizaDetalleComprobantesNacionalOtro where idCapturaSAT = @p0; " +
                "delete from tblCapturaPolizaDetalleComprobantesExtranjero where idCapturaSAT = @p0; " +
                "delete from tblCapturaPolizaDetalleCheques where idCapturaSAT = @p0; " +
                "delete from tblCapturaPolizaDetalleTransferencias where idCapturaSAT = @p0; " +
                "delete from tblCapturaPolizaDetalleOtrosMetodosPagos where idCapturaSAT = @p0", entity.Id);
        }

        /// <summary>
        /// Saves the policy (its header) in the request's session and returns the saved instance.
        /// </summary>
        public CapturaPoliza GuardarCapturaPolizaEncabezado(CapturaPoliza entity, SqlTransaction sqlTrans = null)
        {
            // Delegates to the base class's SaveOrUpdate and returns what it returns.
            return SaveOrUpdate(entity);
        }

        /// <summary>
        /// How many policy lines use the account (0 when none).
        /// </summary>
        public int TieneMovimientosPoliza(int idCuentaContable, SqlTransaction sqlTrans = null)
        {
            // A count query always yields exactly one row, so Rows[0][0] is read without an empty
            // check.
            DataTable t = ConsultarSQL(sqlTrans, "select count(cpd.id) from tblCapturasPolizaDetalle cpd where cpd.idCuentaContable = @p0", idCuentaContable);
            return Convert.ToInt32(t.Rows[0][0]);
        }

        /// <summary>
        /// The policies (type key and number, e.g. "D15") whose lines use the account, separated by
        /// commas; empty when none.
        /// </summary>
        public string ObtenerPolizasInterviene(int idCuentaContable, SqlTransaction sqlTrans = null)
        {
            DataTable t = ConsultarSQL(sqlTrans,
                "select distinct tp.clave, cp.clave, cp.fecha from tblCapturasPolizaDetalle cpd inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza " +
                "inner join tblTiposPolizas tp on tp.id = cp.idTipoPoliza where cpd.idCuentaContable = @p0 order by cp.fecha, tp.clave, cp.clave", idCuentaContable);
            // Each row gives type key, number and the date as dd/MM/yyyy in parentheses. Because
            // the date is in the distinct select, a policy appears once per date, ordered by date,
            // type and key.
            return string.Join(", ", t.Rows.Cast<DataRow>().Select(r => string.Format("{0}{1} ({2:dd/MM/yyyy})", r[0], r[1], r[2])).ToArray());
        }

        /// <summary>
        /// The finished policies of a type (by key) in a month of a company and branch, with their
        /// total charge, to take them into another capture.
        /// </summary>
        public List<CapturaPolizaTomar> ObtenerCapturasPolizaTomar(int idEmpresa, int idSucursal, int anio, int mes, string tipoPoliza, SqlTransaction sqlTrans = null)
        {
            // The left join keeps policies with no lines, and isnull gives them an Importe of 0.
            // Only state 1 is taken, and the type is matched by its key text, not its id.
            DataTable t = ConsultarSQL(sqlTrans,
                "select cp.id, tp.clave, cp.clave, cp.fecha, isnull(cp.concepto,''), isnull(sum(cpd.importeCargo),0) from tblCapturasPoliza cp " +
                "inner join tblTiposPolizas tp on tp.id = cp.idTipoPoliza left join tblCapturasPolizaDetalle cpd on cpd.idCapturaPoliza = cp.id " +
                "where cp.idEmpresa = @p0 and cp.idSucursal = @p1 and YEAR(cp.fecha) = @p2 and cp.mes = @p3 and tp.clave = @p4 and cp.estado = 1 " +
                "group by cp.id, tp.clave, cp.clave, cp.fecha, cp.concepto order by cp.fecha, cp.clave",
                idEmpresa, idSucursal, anio, mes, tipoPoliza);
            // Poliza is the type key followed by the number; rows keep the SQL order by date and
            // key.
            return t.Rows.Cast<DataRow>().Select(r => new CapturaPolizaTomar
            {
                Id = Convert.ToInt32(r[0]),
                Poliza = string.Format("{0}{1}", r[1], r[2]),
                Fecha = Convert.ToDateTime(r[3]),
                Concepto = r[4].ToString(),
                Importe = Convert.ToDecimal(r[5])
            }).ToList();
        }

        /// <summary>
        /// Lines of finished policies between two dates (dd/MM/yyyy) of the companies given (ids,
        /// comma-separated; all when empty) charged to an account that has sub-accounts, that is not
        /// of the last level.
        /// </summary>
        public List<CapturaPolizaDetalleVerificador> ObtenerCapturaPolizaDetalleNoUltimoNivel(string fechaInicio, string fechaFin, string empresa, SqlTransaction sqlTrans = null)
        {
            // Both dates are parsed with the current culture by Convert.ToDateTime and passed as
            // yyyyMMdd strings, matching convert style 112 in the between clause.
            List<object> valores = new List<object> { Convert.ToDateTime(fechaInicio).ToString("yyyyMMdd"), Convert.ToDateTime(fechaFin).ToString("yyyyMMdd") };
            StringBuilder sql = new StringBuilder();
            sql.Append("select cpd.id, e.id, e.clave, e.nombre, tp.clave, cp.clave, cp.fecha, isnull(cpd.orden,0), n.lineaImpresion, cpd.importeCargo, cpd.importeAbono, s.id, s.clave, s.nombre ");
            sql.Append("from tblCapturasPolizaDetalle cpd inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza ");
            sql.Append("inner join tblTiposPolizas tp on tp.id = cp.idTipoPoliza inner join tblEmpresas e on e.id = cp.idEmpresa ");
            sql.Append("inner join tblSucursales s on s.id = cp.idSucursal inner join tblNiveles n on n.id = cpd.idCuentaContable ");
            sql.Append("where cp.estado = 1 and convert(varchar,cp.fecha,112) between @p0 and @p1 ");
            // exists keeps only lines whose account has at least one child account, that is an
            // account row whose idPadreNivel points to it.
            sql.Append("and exists (select 1 from tblCuentasContables h where h.idPadreNivel = cpd.idCuentaContable) ");
            if (!string.IsNullOrEmpty(empresa))
            {
                List<string> marcas = new List<string>();
                // Company ids are numbered after the two dates, so "3, 5" adds markers @p2 and @p3
                // with values 3 and 5. Empty pieces from stray commas are skipped, and a
                // non-numeric piece throws FormatException.
                foreach (string id in empresa.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    marcas.Add("@p" + valores.Count);
                    valores.Add(Convert.ToInt32(id.Trim()));
                }
                sql.Append("and e.id in (" + string.Join(",", marcas.ToArray()) + ") ");
            }
            sql.Append("order by e.clave, s.clave, cp.fecha, tp.clave, cp.clave, cpd.orden");
            // Fecha is returned as dd/MM/yyyy text and the line id is read as a long.
            return ConsultarSQL(sqlTrans, sql.ToString(), valores.ToArray()).Rows.Cast<DataRow>().Select(r => new CapturaPolizaDetalleVerificador
            {
                Id = Convert.ToInt64(r[0]),
                EmpresaId = Convert.ToInt32(r[1]),
                EmpresaClave = Convert.ToInt32(r[2]),
                EmpresaNombre = r[3].ToString(),
                Poliza = string.Format("{0}{1}", r[4], r[5]),
                Fecha = Convert.ToDateTime(r[6]).ToString("dd/MM/yyyy"),
                Orden = Convert.ToInt32(r[7]),
                Cuenta = r[8].ToString(),
                ImporteCargo = Convert.ToDecimal(r[9]),
                ImporteAbono = Convert.ToDecimal(r[10]),
                SucursalId = Convert.ToInt32(r[11]),
                SucursalClave = Convert.ToInt32(r[12]),
                SucursalNombre = r[13].ToString()
            }).ToList();
        }

        /// <summary>
        /// The cost-centre version of ObtenerCapturaPolizaDetalleMesEstadoCuenta.
        /// </summary>
        public List<EstadoCentroCostoMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCentro(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCentroCosto = 0, SqlTransaction sqlTrans = null)
        {
            List<EstadoCentroCostoMovimiento> results = new List<EstadoCentroCostoMovimiento>();
            // The end bound is exclusive, set to the day after mesFin's last day. Months 3 to 5
            // cover day 1 of month 3 up to but not including day 1 of month 6, so lines timed
            // during the last day still count.
            DateTime fechaInicio = new DateTime(anio, mesInicio, 1);
            DateTime fechaFinal = new DateTime(anio, mesFin, DateTime.DaysInMonth(anio, mesFin));
            string query = "Select cp.Id,cpd.Id,tp.Clave,cp.Clave,cp.Fecha,coalesce(cpd.Concepto,''),cpd.ImporteCargo,cpd.ImporteAbono,cp.Mes,coalesce(cpd.Orden,0),cc.Id " +
                            "FROM CapturaPolizaDetalle as cpd inner join cpd.CapturaPoliza as cp inner join cp.Empresa as emp " +
                                "inner join cp.Sucursal as suc inner join cpd.CentroCosto as cc inner join cp.TipoPoliza as tp " +
                                "where emp.Id = :idEmpresa and suc.Id = :idSucursal " +
                    (idCentroCosto > 0 ? "and cc.Id = :idCentroCosto " : "") +
                    "and cp.Mes between :mesInicio and :mesFin and convert(int,cp.Estado) = 1 and cp.Fecha >= :fechaInicio and cp.Fecha < :fechaFin";
            // Named HQL parameters carry the values; idCentroCosto is bound only when its clause
            // was added to the text.
            IQuery q = _sf.GetCurrentSession().CreateQuery(query)
                .SetParameter("idEmpresa", idEmpresa).SetParameter("idSucursal", idSucursal)
                .SetParameter("mesInicio", mesInicio).SetParameter("mesFin", mesFin)
                .SetParameter("fechaInicio", fechaInicio).SetParameter("fechaFin", fechaFinal.AddDays(1));
            if (idCentroCosto > 0)
                q.SetParameter("idCentroCosto", idCentroCosto);
            foreach (object[] item in q.List())
            {
                results.Add(new EstadoCentroCostoMovimiento()
                {
                    IdPoliza = Convert.ToInt32(item[0]),
                    IdPolizaDetalle = Convert.ToInt64(item[1]),
                    Poliza = string.Format("{0}{1}", item[2], Convert.ToInt32(item[3])),
                    PolizaTipo = item[2].ToString(),
                    PolizaClave = Convert.ToInt32(item[3]),
                    Fecha = Convert.ToDateTime(item[4]),
                    Concepto = item[5].ToString(),
                    Debe = Convert.ToDecimal(item[6]),
                    Haber = Convert.ToDecimal(item[7]),
                    Mes = Convert.ToInt32(item[8]),
                    Orden = Convert.ToInt32(item[9]),
                    IdCentroCosto = Convert.ToInt32(item[10])
                });
            }
            return results;
        }

        /// <summary>
        /// The auxiliaries of the general ledger (its detail rows, EsAuxiliar): one row per line of the finished entries of
        /// the year's months FechaInicio..FechaFin, with its company, branch, account, cost centre, entry kind, number,
        /// date, order and concept (shown as the row's description) and its charge and credit; the service adds the
        /// accounts' title rows and their balances. Empresa, when given, is the list of company keys (comma-separated).
        /// </summary>
        public List<MayorGeneralContabilidad> ObtenerMayorGeneralSQL(rptMayorGeneralUI _parametros, SqlTransaction sqlTrans = null)
        {
            // @p0 and @p1 are the month range and @p2 the year. Company keys, not ids as in
            // ObtenerCapturaPolizaDetalleNoUltimoNivel, are numbered from @p3.
            List<object> valores = new List<object> { _parametros.FechaInicio, _parametros.FechaFin, _parametros.Anio };
            StringBuilder sql = new StringBuilder();
            sql.Append("select e.id, e.clave, e.nombre, s.id, s.clave, s.nombre, n.id, n.lineaImpresion, isnull(cpd.concepto, cp.concepto), isnull(n.numeroNivel,0), ");
            sql.Append("isnull(cpd.importeCargo,0), isnull(cpd.importeAbono,0), isnull(cc.idNaturalezaSaldo,1), isnull(tp.clave,''), cp.clave, cp.fecha, isnull(cpd.orden,0), cp.id, ");
            sql.Append("isnull(cen.idNivel,0), isnull(ncen.lineaImpresion,''), isnull(ncen.nombre,''), ");
            sql.Append("isnull(cc.cuentaNivel1,0), isnull(cc.cuentaNivel2,0), isnull(cc.cuentaNivel3,0), isnull(cc.cuentaNivel4,0), isnull(cc.cuentaNivel5,0) ");
            sql.Append("from tblCapturasPolizaDetalle cpd inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza ");
            sql.Append("inner join tblEmpresas e on e.id = cp.idEmpresa inner join tblSucursales s on s.id = cp.idSucursal ");
            // The left joins keep lines without an account row, type or cost centre, and isnull
            // gives them defaults such as nature 1 and empty keys.
            sql.Append("inner join tblNiveles n on n.id = cpd.idCuentaContable left join tblCuentasContables cc on cc.idNivel = n.id ");
            sql.Append("left join tblTiposPolizas tp on tp.id = cp.idTipoPoliza ");
            sql.Append("left join tblCentrosCostos cen on cen.idNivel = cpd.idCentroCosto left join tblNiveles ncen on ncen.id = cen.idNivel ");
            // Months come from the stored Mes column and the year from the date, so month 0 or 13
            // policies appear only when the requested month range reaches them.
            sql.Append("where cp.estado = 1 and cp.mes >= @p0 and cp.mes <= @p1 and YEAR(cp.fecha) = @p2 ");
            if (!string.IsNullOrEmpty(_parametros.Empresa))
            {
                List<string> marcas = new List<string>();
                foreach (string clave in _parametros.Empresa.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    marcas.Add("@p" + valores.Count);
                    valores.Add(Convert.ToInt32(clave.Trim()));
                }
                sql.Append("and e.clave in (" + string.Join(",", marcas.ToArray()) + ") ");
            }
            sql.Append("order by e.clave, s.clave, n.lineaImpresion, cp.fecha, cp.clave, cpd.orden");
            int id = 1;
            // id numbers the rows 1, 2, 3 and so on in result order, since the lambda runs once
            // per row during ToList; nature 1 becomes "D" and any other value "A".
            return ConsultarSQL(sqlTrans, sql.ToString(), valores.ToArray()).Rows.Cast<DataRow>().Select(r => new MayorGeneralContabilidad
            {
                Id = id++,
                EmpresaId = Convert.ToInt32(r[0]), EmpresaClave = Convert.ToInt32(r[1]), EmpresaNombre = r[2].ToString(),
                SucursalId = Convert.ToInt32(r[3]), SucursalClave = Convert.ToInt32(r[4]), SucursalNombre = r[5].ToString(),
                Anio = _parametros.Anio,
                CuentaContableId = Convert.ToInt32(r[6]), CuentaContableClave = r[7].ToString(), CuentaContableNombre = r[8].ToString(),
                CuentaContableNivel = Convert.ToInt32(r[9]), Debe = Convert.ToDecimal(r[10]), Haber = Convert.ToDecimal(r[11]),
                CuentaContableNaturaleza = Convert.ToInt32(r[12]) == 1 ? "D" : "A",
                TipoPolizaClave = r[13].ToString(), Clave = Convert.ToInt32(r[14]), FechaMovimiento = Convert.ToDateTime(r[15]),
                Orden = Convert.ToInt32(r[16]), IdCapturaPoliza = Convert.ToInt32(r[17]), EsAuxiliar = true,
                CentroCostoId = Convert.ToInt32(r[18]), CentroCostoClave = r[19].ToString(), CentroCostoNombre = r[20].ToString(),
                CuentaNivel1 = Convert.ToInt32(r[21]), CuentaNivel2 = Convert.ToInt32(r[22]), CuentaNivel3 = Convert.ToInt32(r[23]),
                CuentaNivel4 = Convert.ToInt32(r[24]), CuentaNivel5 = Convert.ToInt32(r[25])
            }).ToList();
        }

        /// <summary>
        /// The analytic-relations rows generated for the report in progress (GenerarRelacionesAnaliticas,
        /// GenerarMayorGeneral); LimpiarTablaRelacionesAnaliticas empties it.
        /// </summary>
        private readonly List<CapturaPolizaDetalleRA> _relacionesAnaliticas = new List<CapturaPolizaDetalleRA>();

        public void LimpiarTablaRelacionesAnaliticas(SqlTransaction sqlTrans = null)
        {
            // Clears the shared list under the same lock the generators take.
            lock (_relacionesAnaliticas)
                _relacionesAnaliticas.Clear();
        }

        public void GenerarRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros, bool reiniciar, SqlTransaction sqlTrans = null)
        {
            // Report rows are queried before the lock is taken, so the lock covers only the list
            // update; with reiniciar false the new rows are appended after what earlier calls
            // left.
            List<CapturaPolizaDetalleRA> datos = ObtenerRelacionesAnaliticas(_parametros);
            lock (_relacionesAnaliticas)
            {
                if (reiniciar) _relacionesAnaliticas.Clear();
                _relacionesAnaliticas.AddRange(datos);
            }
        }

        public void GenerarMayorGeneral(rptMayorGeneralUI _parametros, bool reiniciar, SqlTransaction sqlTrans = null)
        {
            // Same as GenerarRelacionesAnaliticas but with the general-ledger rows, added to the
            // same shared list, so mixing both without reiniciar combines their rows.
            List<CapturaPolizaDetalleRA> datos = ObtenerMayorGeneral(_parametros);
            lock (_relacionesAnaliticas)
            {
                if (reiniciar) _relacionesAnaliticas.Clear();
                _relacionesAnaliticas.AddRange(datos);
            }
        }

        /// <summary>
        /// Sum of charges (tipo 1) or credits (tipo 2) of the accounts (print lines, e.g.
        /// "1101,1102-1105") in a month of a year of the company (by key): the company's balance
        /// queries (BaseDatosDAO) on the current database.
        /// </summary>
        public decimal SACargoAbono(int tipo, string cuentas, int mes, int anio, int empresaClave)
        {
            // Each call creates a new BaseDatosDAO and passes the month to it as text.
            return new BaseDatosDAO().SACargoAbono(tipo, cuentas, mes.ToString(), anio, empresaClave);
        }

        public decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave)
        {
            // Delegates to a new BaseDatosDAO with the same arguments.
            return new BaseDatosDAO().SASaldoAcum(cuentas, mes, anio, empresaClave);
        }

        public decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave)
        {
            // Delegates to a new BaseDatosDAO with the same arguments.
            return new BaseDatosDAO().SASaldoMes(cuentas, mes, anio, empresaClave);
        }

        /// <summary>
        /// The balances of the year of the company (by key): one line per account with lines in
        /// finished policies, "printLine|name|balance of month 1|...|balance of month 12" (accumulated),
        /// lines separated by line breaks.
        /// </summary>
        public string SAObtenerSaldos(int anio, int empresaClave)
        {
            // One sum per month builds a running balance: column m adds charge minus credit of
            // every line with Mes up to m. A 100 charge in month 1 and a 40 credit in month 3 give
            // 100, 100, 60, 60 and so on. Mes 0 enters every column and Mes 13 none.
            StringBuilder sql = new StringBuilder("select n.lineaImpresion, n.nombre");
            for (int mes = 1; mes <= 12; mes++)
                sql.Append(", sum(case when cp.mes <= " + mes + " then cpd.importeCargo - cpd.importeAbono else 0 end)");
            sql.Append(" from tblCapturasPolizaDetalle cpd inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza");
            sql.Append(" inner join tblEmpresas e on e.id = cp.idEmpresa inner join tblNiveles n on n.id = cpd.idCuentaContable");
            sql.Append(" where cp.estado = 1 and e.clave = @p0 and YEAR(cp.fecha) = @p1 group by n.lineaImpresion, n.nombre order by n.lineaImpresion");
            StringBuilder resultado = new StringBuilder();
            // Passing null makes Transaccion use the request's transaction.
            foreach (DataRow r in ConsultarSQL(null, sql.ToString(), empresaClave, anio).Rows)
            {
                resultado.Append(r[0]).Append('|').Append(r[1]);
                for (int i = 2; i < 14; i++)
                    resultado.Append('|').Append(Convert.ToDecimal(r[i]).ToString(System.Globalization.CultureInfo.InvariantCulture));
                resultado.AppendLine();
            }
            return resultado.ToString();
        }
        #endregion
    }
}
