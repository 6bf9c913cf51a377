/*
 * Reads PostProduccion records through the current NHibernate session, or through an optional
 * stateless session for the next-folio query. Some methods run their query directly: the lookup by
 * id, the lookup by company, branch, shift and folio, the lookup by date, the detail-id search and
 * the next-folio calculation. The three ObtenerQuery methods only build SQL Server text and return
 * it for a caller to execute. The folio lookup and the next-folio calculation scope folios the
 * same way through iniciaEnumeracion: 1 filters by year and month, 2 by year only, and 3 or any
 * other value by neither. Comma-separated key lists that go into SQL are first passed through
 * ListaNumerica.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using System.Collections;
using System.Linq;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Linq.Expressions;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The constructor passes the session-factory key to the generic base DAO, and every query here
    /// uses the _sf factory that the base class exposes.
    /// </summary>
    public class PostProduccionDAO : GenericNHibernateDAO<PostProduccion, int>, IPostProduccionDAO
    {
        #region Constructor

        public PostProduccionDAO(string sf)
            : base(sf)
        {
        }

        #endregion

        /// <summary>
        /// Splits the text on commas, trims each piece and parses it as a long in the invariant
        /// culture, then joins the numbers again with commas, so " 3, 07,12" becomes "3,7,12". An
        /// empty piece or non-numeric text throws FormatException, and a value outside the long
        /// range throws OverflowException, before any SQL is assembled.
        /// </summary>
        private static string ListaNumerica(string valores)
        {
            return string.Join(",", valores.Split(',')
                .Select(v => long.Parse(v.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                .ToArray());
        }

        /// <summary>
        /// Runs an HQL match on Id and returns the first row, or null when no row matches.
        /// </summary>
        public PostProduccion ObtenerPostProduccionPorId(long id)
        {
            string queryString = "select pu from PostProduccion pu where pu.Id = " + id;

            IList lista = _sf.GetCurrentSession().CreateQuery(queryString).List();

            if (lista.Count > 0)
                return (PostProduccion)lista[0];
            
            return null;
        }

        /// <summary>
        /// Finds a single record by folio, company, branch and shift. iniciaEnumeracion decides
        /// whether fecha narrows the search: with 1 the year and month must match, with 2 only the
        /// year, and with 3 or any other value fecha is ignored. Callers should pass the same value
        /// they used to number the folio.
        /// </summary>
        public PostProduccion BuscarPostProduccionPorEmpresaSucursal(int idEmpresa, int idSucursal, int turno, DateTime fecha, int folio, int iniciaEnumeracion=0)
        {
            ICriteria crit = _sf.GetCurrentSession().CreateCriteria(typeof(PostProduccion));
            // An In restriction with a one-element array acts as an equality test on Folio.
            crit.Add(Restrictions.In("Folio", new long[] {folio}));
            crit.Add(Restrictions.Eq("Empresa.Id", idEmpresa));
            crit.Add(Restrictions.Eq("Sucursal.Id", idSucursal));
            crit.Add(Restrictions.Eq("Turno.Id", turno));

            switch (iniciaEnumeracion)
            {
                case 3:
                    break;
                case 2:
                    crit.Add(Restrictions.Eq("Anio", fecha.Year));
                    break;
                case 1:
                    crit.Add(Restrictions.Eq("Anio", fecha.Year));
                    crit.Add(Restrictions.Eq("Mes", fecha.Month));
                    break;
            }

            // UniqueResult returns null when nothing matches and throws when more than one row
            // matches, so the filters above must identify at most one record.
            return (PostProduccion)crit.UniqueResult();
        }
        /// <summary>
        /// Restrictions.Eq compares the whole DateTime, so fecha must equal the stored value
        /// exactly, including the time of day, for a record to be found.
        /// </summary>
        public PostProduccion BuscarPostProduccionPorEmpresaSucursalFecha(int idEmpresa, int idSucursal, int turno, DateTime fecha)
        {
            ICriteria crit = _sf.GetCurrentSession().CreateCriteria(typeof(PostProduccion));
            crit.Add(Restrictions.Eq("Empresa.Id", idEmpresa));
            crit.Add(Restrictions.Eq("Sucursal.Id", idSucursal));
            crit.Add(Restrictions.Eq("Fecha", fecha));
            crit.Add(Restrictions.Eq("Turno.Id", turno));

            return (PostProduccion)crit.UniqueResult();
        }

        /// <summary>
        /// Returns the id of a movement-detail row, not of the post-production record. The criteria
        /// restrictions are written against the aliases MI (the post-production) and MID (its
        /// MovimientosDetalle) that the HQL below declares. The year is always filtered, the month
        /// only when iniciaEnumeracion is 1, and the article and order filters only when they are
        /// non-zero.
        /// </summary>
        public long BuscarIdPostProduccionPorEmpresaSucursal(int idEmpresa, int idSucursal, int turno, DateTime fecha, int clave, long idArticulo = 0, int orden = 0, int iniciaEnumeracion = 0)
        {
            ICriteria crit = _sf.GetCurrentSession().CreateCriteria(typeof(PostProduccion));
            crit.Add(Restrictions.In("MI.Clave", new long[] { clave }));
            crit.Add(Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            crit.Add(Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            crit.Add(Restrictions.Eq("MI.Turno", turno));
            crit.Add(Restrictions.Eq("MI.Anio", fecha.Year));
            if (iniciaEnumeracion==1)
            {
               crit.Add(Restrictions.Eq("MI.Mes", fecha.Month));
            }
            if (idArticulo != 0)
            {
                crit.Add(Restrictions.Eq("MID.ArticuloServicio.Id", idArticulo));
            }
            if (orden != 0)
            {
                crit.Add(Restrictions.Eq("MID.Orden", orden));
            }

            // Keeps only records whose Importe is zero or more.
            crit.Add(Restrictions.Ge("MI.Importe", Decimal.Parse("0")));

            // The criteria object is used only to render its restrictions as text, which is placed
            // after "where" in the HQL, so the property paths above must use exactly these
            // aliases.
            string SQLQuery = "select MID.Id from PostProduccion MI join  MI.MovimientosDetalle MID where " + crit.ToString();

            int id = 0;

            IList idMovInv = null;
            
            idMovInv = _sf.GetCurrentSession().CreateQuery(SQLQuery).List();
            // The first returned id is parsed through its string form. The method returns 0 when
            // no detail row matches.
            if (idMovInv != null && idMovInv.Count > 0)
                id = int.Parse(idMovInv[0].ToString());

            return id;           
        }

        /// <summary>
        /// Computes the next folio by reading the highest folio already stored in the same scope
        /// and adding one. When turno is 0 the shift filter is dropped and all shifts share one
        /// sequence. With iniciaEnumeracion 1 the scope is the month of fecha, with 2 the year of
        /// fecha, and with 3 or any other value the whole company and branch.
        /// </summary>
        public int ObtenerFolioSiguientePostProduccion(int idEmpresa, int idSucursal, int turno, DateTime fecha, int  iniciaEnumeracion = 0, IStatelessSession SlSession = null)
        {
            string HQLQuery = string.Empty;
            if (turno != 0)
            {
                switch (iniciaEnumeracion)
                {
                    case 3:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.Turno = {2} order by m.Folio desc", idEmpresa, idSucursal, turno);
                        break;
                    case 2:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.Turno = {2} and year(m.Fecha) = {3}  order by m.Folio desc", idEmpresa, idSucursal, turno, fecha.Year);
                        break;
                    case 1:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.Turno = {2} and year(m.Fecha) = {3} and month(m.Fecha) = {4} order by m.Folio desc", idEmpresa, idSucursal, turno, fecha.Year, fecha.Month);
                        break;
                    default:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.Turno = {2} order by m.Folio desc", idEmpresa, idSucursal, turno);
                        break;
                }
            }
            else
            {
                switch (iniciaEnumeracion)
                {
                    case 3:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1}  order by m.Folio desc", idEmpresa, idSucursal);
                        break;
                    case 2:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1}  and year(m.Fecha) = {2}  order by m.Folio desc", idEmpresa, idSucursal, fecha.Year);
                        break;
                    case 1:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and year(m.Fecha) = {2} and month(m.Fecha) = {3} order by m.Folio desc", idEmpresa, idSucursal, fecha.Year, fecha.Month);
                        break;
                    default:
                        HQLQuery = string.Format("Select m.Folio from PostProduccion m where m.Empresa.Id = {0} and m.Sucursal.Id = {1}  order by m.Folio desc", idEmpresa, idSucursal);
                        break;
                }
            }


            // The descending order combined with SetMaxResults(1) fetches only the largest folio.
            ArrayList idMax = new ArrayList();
            // When a stateless session is supplied, the query runs in that session instead of the
            // current contextual session, so the method can also be called from code that works
            // with a stateless session.
            if (SlSession==null)
            { 
                 _sf.GetCurrentSession().CreateQuery(HQLQuery).SetMaxResults(1).List(idMax);
            }
            else
            {
                SlSession.CreateQuery(HQLQuery).SetMaxResults(1).List(idMax);
                
            }

            // With no earlier record in scope, numbering starts at 1. Otherwise the highest folio
            // plus one is returned, so a stored maximum of 41 gives 42.
            if (idMax.Count == 0)
            {
                return 1;
            }
            else
                return (int)idMax[0] + 1;
        }
        /// <summary>
        /// Returns SQL text, without running it, for the daily and monthly post-production control
        /// report. Finished-article detail rows (Tipo 1) are combined by UNION ALL with component
        /// rows (Tipo 2). Cancelled records are excluded, and folio and turno filter only when they
        /// are non-zero.
        /// </summary>
        public string ObtenerQueryparaControldePostProduccionDiarioyMensual(int IdEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno, int tipoDiarioMensual)
        {
            string sQueryData = string.Empty;
            StringBuilder sbConsulta = new StringBuilder();
            sbConsulta.Append(" select em.clave,em.nombre,su.clave,su.nombre, niv.lineaImpresion, pos.fecha, pos.folio, pos.turno,art.clave, art.nombre, ci.clave cuenta, mat.clave materiaPrima, umed.Nombre, det.cantidad, 1 as Tipo, ca.clave, ca.nombre, mat.Nombre materiaPrimaNombre,niv.nombre,det.cantidadEquivalente ,umed2.nombre ,art.EsCalculoInversoEnProduccion");
            sbConsulta.Append(" from tblPostProduccion pos ");
            sbConsulta.Append(" inner join tblEmpresas em on em.id = pos.idEmpresa inner join tblSucursales su on su.id = pos.idSucursal left join tblPostProduccionDetalle det on det.idPostProduccion =  pos.id  inner join tblArticulos art on art.id = det.idArticulo inner join tblUnidadesMedida umed on umed.id = art.idUnidadMedidaUno  inner join  tblCuentasInventario ci on ci.id = det.idCuentaInventario inner join  tblProduccionMateriasPrimasClasificadas mat on mat.id = det.idMateriaPrimaClasificada  inner join tblNiveles niv on niv.id = art.idLinea inner join tblCategoriasArticulos ca on ca.id = art.idCategoria left join tblUnidadesMedida umed2 on umed2.id = art.idUnidadMedidaDos");
            // Both dates are compared as yyyyMMdd text. That ordering matches calendar order and
            // ignores the time of day, so a record stamped late on fechaHasta still falls inside
            // the range.
            sbConsulta.AppendFormat("  where pos.fechaCancelada is null and  convert(varchar, pos.fecha ,112) >= '{0}' and  convert(varchar, pos.fecha ,112) <= '{1}' ", fechaDesde.ToString("yyyyMMdd"), fechaHasta.ToString("yyyyMMdd"));

            if (folio != 0)
            {
                sbConsulta.AppendFormat(" and pos.Folio = {0} ", folio);
            }
            if (turno != 0)
            {
                sbConsulta.AppendFormat(" and pos.Turno = {0} ", turno);
            }

            // Both halves of the union return 22 columns in the same positions. A column added to
            // or removed from one select must be matched in the other.
            sbConsulta.Append("   UNION ALL ");
            // Components carry no classified raw material, so the component half puts 0 and an
            // empty string in the raw-material key and name columns, and 2 in Tipo.
            sbConsulta.Append(" select em.clave,em.nombre,su.clave,su.nombre,  niv.lineaImpresion,pos.fecha, pos.folio, pos.turno,artc.clave, artc.nombre, ci.clave, 0, umed.Nombre, com.cantidad , 2 as Tipo, ca.clave, ca.nombre, '',niv.nombre,com.cantidadEquivalente ,umed2.nombre,artc.EsCalculoInversoEnProduccion ");
            sbConsulta.Append(" from tblPostProduccion pos ");
            sbConsulta.Append(" inner join tblEmpresas em on em.id = pos.idEmpresa inner join tblSucursales su on su.id = pos.idSucursal left join tblPostProduccionComponentesDetalle com on com.idPostProduccion = pos.id inner join tblArticulos artc on artc.id = com.idArticulo inner join tblUnidadesMedida umed on umed.id = artc.idUnidadMedidaUno  inner join tblCuentasInventario ci on ci.id = com.idCuentaInventario inner join tblNiveles niv on niv.id = artc.idLinea inner join tblCategoriasArticulos ca on ca.id = artc.idCategoria left join tblUnidadesMedida umed2 on umed2.id = artc.idUnidadMedidaDos ");
            sbConsulta.AppendFormat("  where  pos.fechaCancelada is null and   convert(varchar, pos.fecha ,112) >= '{0}' and  convert(varchar, pos.fecha ,112) <= '{1}' ", fechaDesde.ToString("yyyyMMdd"), fechaHasta.ToString("yyyyMMdd"));

            // The folio and shift filters are repeated on the second half so that both halves
            // cover the same records.
            if (folio != 0)
            {
                sbConsulta.AppendFormat(" and pos.Folio = {0} ", folio);
            }
            if (turno != 0)
            {
                sbConsulta.AppendFormat(" and pos.Turno = {0} ", turno);
            }
            // The ORDER BY applies to the whole union. Value 1 groups rows by document, while 2
            // and 3 produce the same order grouped by Tipo, print line, article and account. Any
            // other value appends no ORDER BY.
            if (tipoDiarioMensual == 1)
            {
                sbConsulta.Append(" order by  pos.fecha, pos.folio, pos.turno, Tipo, niv.LineaImpresion ");
            }
            else if (tipoDiarioMensual == 2)
            {
                sbConsulta.Append(" order by   Tipo, niv.LineaImpresion,art.clave,ci.clave,  pos.fecha, pos.folio, pos.turno ");

            }
            else if (tipoDiarioMensual == 3)
            {
                sbConsulta.Append(" order by   Tipo, niv.LineaImpresion,art.clave,ci.clave, pos.fecha, pos.folio, pos.turno ");

            }

            sQueryData = sbConsulta.ToString();

            return sQueryData;
        }

        /// <summary>
        /// Returns a SQL Server batch for the management summary of produced inventory. Each item
        /// in articulosAProcesar adds one OR-joined condition to two filters. Plazos filters the
        /// lot-level production rows and can include the quality qualifier. Tazas filters the stock
        /// rows from article costing and uses only account and article. Both filters are then
        /// narrowed by the company and branch keys and by the cut-off date fechaconsulta.
        /// </summary>
        public string ObtenerQueryParaListaInventarioProduccionParaResumenDireccion(string IdEmpresa,string idSucursal, DateTime fechaconsulta, ListaArticuloCalidadFotografia articulosAProcesar)
        {
            StringBuilder sbPlazo = new StringBuilder();
            StringBuilder sbTaza = new StringBuilder();
            string Plazos = string.Empty;
            string Tazas = string.Empty;
            string Empresas = string.Empty;

            // Recorrer la Lista de Articulos a Procesar y Crear la Consulta con sus Respectivas Condiciones //
            if (articulosAProcesar.Count > 0)
            {
                // For an item with qualifier 5, account 7 and article 9, the loop builds "( CAL.Id
                // = 5 and CI.Id = 7 and ART.Id = 9 )" for Plazos and "( CI.Id = 7 and ART.Id = 9
                // )" for Tazas. The article clause is the part that closes the parenthesis.
                foreach (ArticuloCalidadFotografia AFCalif in articulosAProcesar)
                {
                    string condicionPlazo = string.Empty;
                    string condicionTaza = string.Empty;
                    if (AFCalif.CalificadorCalidad != null)
                    {
                        condicionPlazo = string.Format(" ( CAL.Id = {0} ", AFCalif.CalificadorCalidad.Id);
                    }

                    if (AFCalif.CuentadeInventario != null)
                    {
                        if (!string.IsNullOrEmpty(condicionPlazo))
                        {
                            condicionPlazo = condicionPlazo + string.Format("  and CI.Id = {0} ", AFCalif.CuentadeInventario.Id);
                        }
                        else
                        {
                            condicionPlazo = string.Format(" ( CI.Id = {0} ", AFCalif.CuentadeInventario.Id);
                        }
                        condicionTaza = string.Format(" ( CI.Id = {0} ", AFCalif.CuentadeInventario.Id);
                    }

                    if (AFCalif.Articulo != null)
                    {
                        if (!string.IsNullOrEmpty(condicionPlazo))
                        {
                            condicionPlazo = condicionPlazo + string.Format("  and ART.Id = {0} )", AFCalif.Articulo.Id);
                            condicionTaza = condicionTaza + string.Format("  and ART.Id = {0} )", AFCalif.Articulo.Id);
                        }
                        else
                        {
                            condicionPlazo = string.Format(" ( ART.Id = {0} )", AFCalif.Articulo.Id);
                            condicionTaza = string.Format(" ( ART.Id = {0} )", AFCalif.Articulo.Id);
                        }
                    }

                    // Each item's condition is followed by " OR ", and the trailing one is
                    // stripped after the loop.
                    sbPlazo.Append(condicionPlazo);
                    sbPlazo.Append(" OR ");
                    sbTaza.Append(condicionTaza);
                    sbTaza.Append(" OR ");

                }
            }

            // Clausulas Finales para la Consulta //

            string condicionPlazoFinal = sbPlazo.ToString().Trim().TrimEnd('R');
            // Trim removes the final space, and the two TrimEnd calls then remove the R and the O.
            // For example, "( ART.Id = 9 ) OR ( ART.Id = 4 ) OR " becomes "( ART.Id = 9 ) OR (
            // ART.Id = 4 ) ".
            Plazos = condicionPlazoFinal.TrimEnd('O');
            string condicionTazaFinal = sbTaza.ToString().Trim().TrimEnd('R');
            Tazas = condicionTazaFinal.TrimEnd('O');
            // Wrapping each filter in parentheses keeps its OR terms together once "and" clauses
            // are appended after it.
            Plazos = " (" + Plazos + ") ";
            Tazas = " (" + Tazas + ") ";

            // Clausula para Empresas


            if (!string.IsNullOrEmpty(IdEmpresa))
            {
                // Companies and branches are matched on their Clave columns, not on their ids, so
                // the lists must contain keys.
                Empresas = " emp.Clave in (" + ListaNumerica(IdEmpresa) + ") ";
            }

            // Clausula para Sucursales //
            if (!string.IsNullOrEmpty(idSucursal))
            {
                // The branch clause becomes the whole filter when no company list was given, and
                // is otherwise ANDed with the company clause.
                if (string.IsNullOrEmpty(Empresas))
                {
                    Empresas = " suc.Clave in (" + ListaNumerica(idSucursal) + ") ";
                }
                else
                {
                    Empresas = Empresas + " and suc.Clave in (" + ListaNumerica(idSucursal) + ") ";
                }
            }

            // Clausula para Rango de Fechas //
            
            string strFechaAnterior = string.Empty;

            if (!string.IsNullOrEmpty(fechaconsulta.ToString("yyyyMMdd")))
            {
                if (string.IsNullOrEmpty(Empresas))
                {
                    // Production rows up to and including the day of fechaconsulta are kept,
                    // compared as yyyyMMdd text. Both branches of this test produce the same
                    // clause.
                    strFechaAnterior = " and Convert(varchar,POS.fecha,112) <= ('" + fechaconsulta.ToString("yyyyMMdd") + "') ";
                }
                else
                {
                    strFechaAnterior = strFechaAnterior + " and Convert(varchar,POS.fecha,112) <= ('" + fechaconsulta.ToString("yyyyMMdd") + "') ";
                }
            }

            string FechaAnteriorDevoluciones = string.Empty;

            if (!string.IsNullOrEmpty(fechaconsulta.ToString("yyyyMMdd")))
            {
                if (string.IsNullOrEmpty(Empresas))
                {
                    // The same cut-off applies to the date of the costing movements in the stock
                    // half.
                    FechaAnteriorDevoluciones = " and Convert(varchar,AC.fecha,112) <= ('" + fechaconsulta.ToString("yyyyMMdd") + "') ";
                }
                else
                {
                    FechaAnteriorDevoluciones = FechaAnteriorDevoluciones + " and Convert(varchar,AC.fecha,112) <= ('" + fechaconsulta.ToString("yyyyMMdd") + "') ";
                }
            }
            

            // Company and branch restrictions are added to both filters with "and", so each half
            // of the union covers the same companies and branches.
            if (!string.IsNullOrEmpty(Plazos) && !string.IsNullOrEmpty(Empresas))
            {
                Plazos = Plazos + " and " + Empresas;
            }
            if (!string.IsNullOrEmpty(Tazas) && !string.IsNullOrEmpty(Empresas))
            {
                Tazas = Tazas + " and " + Empresas;
            }

            
            // Consulta SQL //
            StringBuilder sbQuery = new StringBuilder();
            // ultimoValorCalificador is the value of the qualifier's most recent rating by
            // fechaCalidad, across all rated details and not only the joined one.
            sbQuery.Append(" select  ART.clave ARTclave, ART.nombre ARTnombre,um1.clave um1clave,um1.abreviacion um1abreviacion,um2.clave um2clave,um2.abreviacion  um2abreviacion,LOT.numero LOTnumero, LOT.identificador LOTidentificador, CAL.clave  CALclave,  CAL.Nombre CALNombre, LOT.saldo LOTsaldo, POD.cantidad PODcantidad,POD.cantidadEquivalente PODcantidadEquivalente,  CPD.valor CPDvalor, (select top 1 valor from tblCalificaPostProduccionDetalle where idCalificadordeProductoTerminado = CAL.id order by fechaCalidad desc) ultimoValorCalificador,  MID.costoUnitarioVenta CostoXUM1    ");
            // The lot-level rows are first saved in a global temporary table. The same batch then
            // reads that table and drops it, so the returned text must run as one batch.
            sbQuery.Append(" INTO ##TEMPPROTEAMPLI1 ");
            sbQuery.Append(" from tblPostProduccion POS ");
            sbQuery.Append(" inner join tblEmpresas emp on emp.id = POS.idEmpresa ");
            sbQuery.Append(" inner join tblSucursales suc on suc.id = POS.idSucursal ");
            sbQuery.Append(" inner join tblPostProduccionDetalle POD on POD.idPostProduccion = POS.id ");
            sbQuery.Append(" inner join tblMovimientosInventariosDetalle MID on MId.idPostProduccionDetalle = POD.id ");
            sbQuery.Append(" inner join tblLotesMovimientosDetalle LID on LID.idMovimientoInventarioDetalle = MId.id ");
            sbQuery.Append(" inner join tblArticulos ART on ART.id = MID.idArticuloServicio ");
            sbQuery.Append(" inner join tblLotesdeInventario LOT on LOT.id = LID.idLote ");
            sbQuery.Append(" inner join tblCuentasInventario CI on CI.id = MID.idCuentaInventario ");
            sbQuery.Append(" inner join tblConceptoEntradaSalida CES on CES.id = MID.idConceptoEntradaSalida ");
            sbQuery.Append(" inner join tblCalificaPostProduccionDetalle CPD on CPD.idPostProduccionDetalle = POD.id ");
            sbQuery.Append(" inner join tblCalificadordeProductoTerminado CAL on CAL.id = CPD.idCalificadordeProductoTerminado ");
            sbQuery.Append(" left join tblUnidadesMedida um1 on um1.id = ART.idUnidadMedidaUno ");
            sbQuery.Append(" left join tblUnidadesMedida um2 on um2.id = ART.idUnidadMedidaDos ");
            // Only lots with a positive balance, details with positive quantities and movements
            // whose entry/exit concept key equals 66 are kept, further limited by the item filters
            // and the date cut-off.
            sbQuery.Append(" where LOT.saldo > 0 and POD.cantidad > 0 and POD.cantidadEquivalente > 0 and CES.clave = 66 and " + Plazos + strFechaAnterior + " ");
            sbQuery.Append(" ");
            // Both halves of the union return the same 16 columns in the same order, and the first
            // half's aliases name the result.
            sbQuery.Append("  select  ARTclave, ARTnombre,um1clave, um1abreviacion,um2clave, um2abreviacion, LOTnumero, LOTidentificador,  CALclave,  CALNombre,  LOTsaldo, PODcantidad, PODcantidadEquivalente,  CPDvalor,  ultimoValorCalificador, CostoXUM1 ");
            sbQuery.Append(" from ##TEMPPROTEAMPLI1 ");
            sbQuery.Append(" union all ");
            // The stock half sums charges minus credits per article. It reports that net balance
            // as both LOTsaldo and PODcantidad, uses placeholder lot and qualifier values and
            // labels the row 'Existencias'. The equivalent quantity multiplies by valorConversion1
            // when opcionConversion1 is 1 and divides otherwise, and it is 0 when the factor is 0.
            // A balance of 100 with factor 4 gives 400 or 25.
            sbQuery.Append(" select  ART.clave ARTclave, ART.nombre ARTnombre,um1.clave um1clave ,um1.abreviacion um1abreviacion,um2.clave um2clave, um2.abreviacion um2abreviacion,0 LOTnumero,'' LOTidentificador,0 CALclave,'Existencias' CALNombre,   SUM(ac.cantidadCargo-ac.cantidadAbono) LOTsaldo,    SUM(ac.cantidadCargo-ac.cantidadAbono) PODcantidad, ( case when ART.opcionConversion1 = 1  then (case valorConversion1 when 0 then 0 else  SUM(ac.cantidadCargo-ac.cantidadAbono)*valorConversion1 end) else  (case valorConversion1 when 0 then 0 else  SUM(ac.cantidadCargo-ac.cantidadAbono)/valorConversion1 end)  end)  PODcantidadEquivalente,  0 CPDvalor,0 ultimoValorCalificador, AVG(AC.Costo) CostoXUM1 ");
            sbQuery.Append(" from tblArticuloCosteo AC  ");
            sbQuery.Append(" inner join tblEmpresas emp on emp.id = ac.idEmpresa ");
            sbQuery.Append(" inner join tblSucursales suc on suc.id = ac.idSucursal ");
            sbQuery.Append(" inner join tblArticulos ART on ART.id = AC.idArticuloServicio ");
            sbQuery.Append(" left join tblUnidadesMedida um1 on um1.id = ART.idUnidadMedidaUno ");
            sbQuery.Append(" left join tblUnidadesMedida um2 on um2.id = ART.idUnidadMedidaDos ");
            sbQuery.Append(" inner join tblCuentasInventario CI on CI.id = AC.idCuentaInventario ");
            sbQuery.Append(" where " + Tazas + FechaAnteriorDevoluciones + "   ");
            // The conversion columns are grouped because the CASE expression uses them outside an
            // aggregate.
            sbQuery.Append(" group by ART.clave, ART.nombre,um1.clave,um1.abreviacion,um2.clave, um2.abreviacion, ART.opcionConversion1,ART.valorConversion1 ");
            sbQuery.Append(" ");
            sbQuery.Append(" drop table ##TEMPPROTEAMPLI1 ");


            return sbQuery.ToString();
        }
        /// <summary>
        /// parametros is read by position: 0 and 1 are the from and to dates, 4 is a
        /// comma-separated list of inventory-account ids, and 17 to 20 are the flags for lots with
        /// stock, applied, not applied and all. The flags must parse as "True" or "False", or
        /// Convert.ToBoolean throws.
        /// </summary>
        public string ObtenerQueryParaListaPostPruduccionesconParametrosdeCalidad(List<object> parametros)
        {
            string FechaDesde = "";
            string FechaHasta = "";
            
            FechaDesde = Convert.ToDateTime(parametros[0]).ToString("yyyyMMdd");
            FechaHasta = Convert.ToDateTime(parametros[1]).ToString("yyyyMMdd");

            bool lotesconExistencias = false, Aplicadas = false, SinAplicar = false, TodasPost = false;
            lotesconExistencias = Convert.ToBoolean(parametros[17].ToString());
            Aplicadas = Convert.ToBoolean(parametros[18].ToString());
            SinAplicar = Convert.ToBoolean(parametros[19].ToString());
            TodasPost = Convert.ToBoolean(parametros[20].ToString());
            string FiltrarExitencias = string.Empty,filtro = string.Empty, Cuentafiltro = String.Empty;

            // The flags are checked in order and each later one overwrites filtro. TodasPost
            // therefore wins over SinAplicar, which wins over Aplicadas: with Aplicadas and
            // SinAplicar both set, only unapplied records are listed.
            if (Aplicadas)
            {
                filtro = " and pos.aplicada = 1 ";
            }
            if (SinAplicar)
            {
                filtro = " and  pos.aplicada = 0 ";
            }
            if (TodasPost)
            {
                filtro = " ";
            }
            // Because the lot is left-joined, this test also drops rows that have no matching lot,
            // since a null balance is not greater than 0.
            if (lotesconExistencias)
            {
                FiltrarExitencias = " and lot.Saldo > 0 ";
            }

          
            // An empty account list leaves all accounts in. Otherwise the detail's account must be
            // in the list, and when Aplicadas is set the lot's account must be in it too.
            if (!string.IsNullOrEmpty(parametros[4].ToString()))
            {
                string cuentas = ListaNumerica(parametros[4].ToString());
                Cuentafiltro = " and ci.id in (" + cuentas + ") ";
                if (Aplicadas)
                {
                    Cuentafiltro = Cuentafiltro + "  and cil.id in (" + cuentas + ") ";
                }
            }

            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append(" select POS.folio,POS.fecha, POS.fechaAplicada, POS.observaciones,PPD.trazabilidadDetalle, art.clave, art.nombre, PTU.clave, PTU.nombre, MPC.clave, MPC.Nombre,ci.clave, ci.nombre, UME.clave, UME.nombre, PPD.cantidad, PPD.cantidadEquivalente,CPT.clave, CPT.Nombre, CPD.fechaCalidad,CPD.valor, CPD.referencia,lot.Saldo,CPD.id,PPD.id   ");
            sbQuery.Append(" from tblPostProduccionDetalle PPD ");
            // The quality joins are left joins, so details without ratings still appear with null
            // rating columns, and a detail with several ratings appears once per rating.
            sbQuery.Append(" left join tblCalificaPostProduccionDetalle CPD on CPD.idPostProduccionDetalle = PPD.id ");
            sbQuery.Append(" left join tblCalificadordeProductoTerminado CPT on CPT.id = CPD.idCalificadordeProductoTerminado ");
            sbQuery.Append(" inner join tblArticulos art on art.id = PPD.idArticulo ");
            sbQuery.Append(" inner join tblPostProduccion POS on POS.id = PPD.idPostProduccion ");
            sbQuery.Append(" inner join tblProduccionTurnos PTU on PTU.id = PPD.turno ");
            sbQuery.Append(" inner join tblProduccionMateriasPrimasClasificadas MPC on MPC.id = PPD.idMateriaPrimaClasificada ");
            sbQuery.Append(" inner join tblCuentasInventario ci on ci.id = PPD.idCuentaInventario ");
            sbQuery.Append(" inner join tblUnidadesMedida UME on UME.id = ART.idUnidadMedidaUno ");
            sbQuery.Append(" inner join tblEmpresas EMP on EMP.id = POS.idEmpresa ");
            sbQuery.Append(" inner join tblSucursales SUC on SUC.id = POS.idSucursal ");
            // Lots are matched to details by comparing the lot identifier with the detail's
            // trazabilidadDetalle text.
            sbQuery.Append(" left join tblLotesdeInventario lot on lot.identificador = PPD.trazabilidadDetalle ");
            sbQuery.Append(" left join tblCuentasInventario cil on cil.id = lot.idCuentaInventario ");
            // The dates are inserted as yyyyMMdd literals, which SQL Server reads as dates at
            // midnight.
            sbQuery.Append(" where pos.fecha between '" + FechaDesde + "' and '" + FechaHasta + "'  " + FiltrarExitencias + filtro+Cuentafiltro);
            sbQuery.Append(" Order by EMP.clave, SUC.clave, POS.fecha, POS.folio, PPD.id,CPD.id ");

            return sbQuery.ToString();
        }
    }
}
