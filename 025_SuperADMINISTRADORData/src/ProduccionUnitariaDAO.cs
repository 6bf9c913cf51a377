/*
 * Builds queries over production records (tblProduccionUnitaria) and the tables joined to them.
 * Two methods use the NHibernate current session from the inherited _sf to load one
 * ProduccionUnitaria entity. The four Obtener...Parametros methods run nothing and only return raw
 * SQL text for a caller to execute. Those four share one positional contract: a List<object> whose
 * slots hold the date range, comma-separated key lists, boolean flags as text, a product-kind
 * switch and a sort selector. Each method turns the non-empty slots into " and ..." fragments
 * appended after a where clause. No state is kept between calls; every string is rebuilt from the
 * list it receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using System.Collections;
using System.Xml.XPath;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data-access object for ProduccionUnitaria keyed by int. Generic persistence comes from
    /// GenericNHibernateDAO; the members here add criteria lookups and report SQL builders. The
    /// builders read parametros by fixed index, so callers must fill the list in exactly the
    /// expected order.
    /// </summary>
    public class ProduccionUnitariaDAO : GenericNHibernateDAO<ProduccionUnitaria, int>, IProduccionUnitariaDAO
    {
        /// <summary>
        /// The string is handed unchanged to the base constructor; every session used in this class
        /// is obtained afterwards through _sf.GetCurrentSession().
        /// </summary>
        public ProduccionUnitariaDAO(string sf) : base(sf) { }

        /// <summary>
        /// Finds a single production record through NHibernate Criteria. Empresa and Sucursal are
        /// matched by the Id of the associated entity, Fecha must be on or after the given date
        /// (not equal to it), and Folio must be in a one-element list built from folio.
        /// UniqueResult returns null when nothing matches and throws when more than one row
        /// matches, so an empresa/sucursal/folio combination that repeats on or after the date
        /// makes this call fail instead of picking one.
        /// </summary>
        public ProduccionUnitaria BuscarProduccionUnitariaPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio)
        {
            ICriteria c = _sf.GetCurrentSession().CreateCriteria(typeof(ProduccionUnitaria));
            
            // "Empresa.Id" and "Sucursal.Id" compare the foreign-key values, so NHibernate needs
            // no join for these two conditions.
            c.Add(Expression.Eq("Empresa.Id", idEmpresa));
            c.Add(Expression.Eq("Sucursal.Id", idSucursal));
            // Ge keeps every record dated at or after fecha, so the match on folio is what narrows
            // the result down to one row.
            c.Add(Expression.Ge("Fecha", fecha));
            // In with a single-element array gives the same result as an equality test; the int
            // folio is widened to long to fill the array.
            c.Add(Expression.In("Folio", new long[] { folio }));
                        
            // The cast is safe for the null case, because UniqueResult yields null when no row
            // matches.
            return (ProduccionUnitaria)c.UniqueResult();
        }

        /// <summary>
        /// Loads a production record by primary key through an HQL query and returns the first row,
        /// or null when none exists. The id is a long, so concatenating it into the query text can
        /// only produce digits and an optional minus sign.
        /// </summary>
        public ProduccionUnitaria ObtenerProduccionUnitariaPorId(long id)
        {
            String query = "select pu from ProduccionUnitaria pu where pu.Id = " + id;
            // List materialises every matching row. Because Id is the key, at most one row is
            // expected.
            IList<ProduccionUnitaria> list = _sf.GetCurrentSession().CreateQuery(query).List<ProduccionUnitaria>();
            if(list.Count > 0)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }

       

        /// <summary>
        /// Builds the detailed movement report SQL. Slots read: 0/1 start and end dates; 2 empresa
        /// keys; 3 sucursal keys; 4 article-type keys; 5 folios; 6 article key; 7 article-name
        /// fragment; 8 vehicle keys; 9 location keys; 10 sort selector; 12/13/14 boolean text
        /// flags; 15 product-kind switch; 16 user keys; 17 cancel state; 18-21 order and voucher
        /// series and folios; 22 alternate vehicle keys; 23 operator keys; 24 inventory account id.
        /// Every slot that is read must be non-null, because ToString() is called on it. An empty
        /// string means "no filter".
        /// </summary>
        public string ObtenerQueryParaListaMovimientosProduccionUnitariaParametros(List<object> parametros)
        {
            string fechaInicial = "";
            string fechaFinal = "";
            // Dates are written as yyyyMMdd, a form SQL Server reads the same way under any
            // language or date-format setting.
            fechaInicial = Convert.ToDateTime(parametros[0]).ToString("yyyyMMdd");
            // Appending " 23:59" makes the inclusive between reach the last minute of the end day.
            // Without it the range would stop at midnight at the start of that day.
            fechaFinal = Convert.ToDateTime(parametros[1]).ToString("yyyyMMdd") + " 23:59";
            // Convert.ToBoolean on a string accepts only "True" or "False" in any casing. Any
            // other text, including an empty string, throws FormatException, so slots 12-14 must
            // always carry one of those words.
            bool eTerminada = Convert.ToBoolean(parametros[12].ToString());
            bool eNOTerminada = Convert.ToBoolean(parametros[13].ToString());
            bool eCancelada = Convert.ToBoolean(parametros[14].ToString());
            // esConcreto picks between the two select layouts further down. Only the value 1
            // selects the first layout; any other integer falls to the component-column layout.
            int esConcreto = Convert.ToInt32(parametros[15].ToString());
            // A value above zero adds a filter on pur.idCuentaInventarioPT; zero or a negative
            // value leaves the filter out.
            int esUnidadGenerada = Convert.ToInt32(parametros[24].ToString());


            string condicionesAdic = string.Empty;
            string condicionesfiltros = string.Empty;
            // The two status filters assign rather than append. This works only because they run
            // first, while condicionesfiltros is still empty.
            if (eTerminada == true)
            {
                condicionesfiltros = " and pur.Terminada = 1 ";
            }
            // When both flags are true, this assignment replaces the finished filter, so only rows
            // with Terminada null or 0 remain. isnull treats a missing Terminada as not finished.
            if (eNOTerminada == true)
            {
                condicionesfiltros = " and isnull( pur.Terminada,0)  =  0 ";
            }
           
            // Slots 2-5, 8, 9, 16, 19, 21, 22 and 23 are placed verbatim inside "in (...)". They
            // must already be comma-separated SQL literals, for example "1,2,5", and quoting is
            // the caller's job for these slots.
            if (!string.IsNullOrEmpty(parametros[2].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and emp.Clave in (" + parametros[2].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[3].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and suc.Clave in (" + parametros[3].ToString() + ") ";
            }


            if (!string.IsNullOrEmpty(parametros[4].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and tpa.Clave in (" + parametros[4].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[5].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.Folio in (" + parametros[5].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[6].ToString()))
            {
                // Slot 6 is wrapped in one pair of quotes, so it matches exactly one article key.
                // A list such as "A','B" would only work if the caller supplies the inner quotes.
                condicionesfiltros = condicionesfiltros + " and art.Clave in ('" + parametros[6].ToString() + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[7].ToString()))
            {
                // Single quotes in the name fragment are doubled before it goes inside the
                // literal. Surrounding it with % gives a contains-style match, so "TUBO" matches
                // "TUBO 4 PULG".
                condicionesfiltros = condicionesfiltros + " and art.Nombre Like ('%" + parametros[7].ToString().Replace("'", "''") + "%') ";
            }
            if (!string.IsNullOrEmpty(parametros[8].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and vei.Clave in (" + parametros[8].ToString() + ") ";
            }
            
            if (!string.IsNullOrEmpty(parametros[22].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and veb.Clave in (" + parametros[22].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[23].ToString()))
            {
                // The same operator key list is tested against both driver joins, so a record
                // matches if either its first or its second operator is in the list.
                condicionesfiltros = condicionesfiltros + " and ( ope.Clave in (" + parametros[23].ToString() + ") or ope1.Clave in (" + parametros[23].ToString() + ")) ";
            }

            if (esUnidadGenerada > 0)
            {
                // This fragment has no trailing space. It still joins cleanly because every later
                // fragment begins with a space.
                condicionesfiltros = condicionesfiltros + " and  pur.idCuentaInventarioPT =" + esUnidadGenerada.ToString();
            }


            if (!string.IsNullOrEmpty(parametros[9].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and upt.Clave in (" + parametros[9].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[16].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and usu.Clave in (" + parametros[16].ToString() + ") ";
            }
            // Slot 17 here is a cancel-state switch rather than a key list: "1" keeps uncancelled
            // rows, "2" keeps cancelled rows, and any other non-empty text adds no condition.
            if (!string.IsNullOrEmpty(parametros[17].ToString()))
            {
                if (parametros[17].ToString() == "1") condicionesfiltros += " and pur.fechaCancelada is null ";
                if (parametros[17].ToString() == "2") condicionesfiltros += " and pur.fechaCancelada is not null ";
            }
            if (!string.IsNullOrEmpty(parametros[18].ToString()))
            {
                // The order series in slot 18 gets one pair of quotes with no escaping, so it
                // behaves as a single literal. The voucher series in slot 20 below is escaped and
                // compared with "=".
                condicionesfiltros = condicionesfiltros + " and pur.serieOrdendeProduccion in ('" + parametros[18].ToString() + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[19].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.folioOrdendeProduccion in (" + parametros[19].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[20].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.serieComprobanteGenera = ('" + parametros[20].ToString().Replace("'", "''") + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[21].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.folioComprobanteGenera in (" + parametros[21].ToString() + ") ";
            }
            // bUnidadesVenta is set to true right here, so case 5 always sorts by vehicle and the
            // two operators. Its else branch is never reached.
            bool bUnidadesVenta = true;
            string ordenarpor = string.Empty;
            // Slot 10 is unboxed directly with (int). It must hold a boxed int; a long or a string
            // there throws InvalidCastException. A value outside 1-8 leaves ordenarpor empty, and
            // the SQL then has no order by.
            switch ((int)parametros[10])
            {
                case 1:
                    // Every ordering starts with empresa and sucursal keys, so rows come grouped
                    // by company and branch before the chosen secondary key.
                    ordenarpor = " order by emp.clave, suc.clave, pur.Fecha, Pur.folio ";
                    break;
                case 2:
                    ordenarpor= " order by emp.clave, suc.clave, pur.Folio, pur.Fecha ";
                    break;
                case 3:
                    ordenarpor = " order by emp.clave, suc.clave, Art.clave, pur.Folio, pur.Fecha ";
                    break;
                case 4:
                    ordenarpor = " order by emp.clave, suc.clave, Art.Nombre, pur.Folio, pur.Fecha ";
                    break;
                case 5:
                    if (bUnidadesVenta == true) ordenarpor = " order by emp.clave, suc.clave, vei.Clave, ope.Clave, ope1.clave, pur.Folio, pur.Fecha ";
                    else ordenarpor = " order by emp.clave, suc.clave, tpt.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 6:
                    ordenarpor = " order by emp.clave, suc.clave, upt.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 7:
                    ordenarpor = " order by emp.clave, suc.clave, etp.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 8:
                    ordenarpor = " order by emp.clave, suc.clave, Pur.FechaTerminada, Pur.folio ";
                    break;
            }

            string condicionesPath = string.Empty;
            // This date range is the only clause that starts with "where". All filter fragments
            // begin with " and ", so they must be appended after it.
            condicionesPath = " where pur.fecha between '" + fechaInicial + "' and '" + fechaFinal + "'  ";


            // Both branches append the where clause, the filters and the sort in that order. A
            // fragment placed before condicionesPath would produce an "and" without a preceding
            // "where".
            StringBuilder sb = new StringBuilder();
            // With esConcreto equal to 1, the select adds alternate-vehicle, operator and kit
            // columns and joins the driver tables twice. The other branch adds per-component
            // quantity columns instead.
            if (esConcreto == 1)
            {
                // The last column takes the quantity of the lowest-id kit row (tblArticuloKIT) for
                // the produced article, but only when the article name contains MALLA. Otherwise,
                // or when no kit row exists, isnull returns 0.
                sb.Append("  select emp.clave empClave, emp.nombre  empNombre,suc.clave sucClave, suc.nombre sucNombre,pur.folio Numero,art.clave proClave, art.nombre  proNombre,  tpt.clave  tptClave, tpt.nombre  tptNombre, upt.clave  uptClave, upt.nombre  uptNombre, tpt.nombre  tptDescripcion, pur.observaciones,costoUnitario, importeCostoBase, importeCostoDirectoIndirecto,importeCostoTotal, costoUnitarioTotal, terminada, fechaTerminada, horaTerminada, fechaCancelada, horaCancelada,  usu.clave, usu.nombre, tpa.clave, tpa.nombre ,pur.fecha, pur.cantidad  , etp.clave, etp.nombre , vei.clave, vei.nombre,pur.serieComprobanteGenera,pur.folioComprobanteGenera, pur.serieOrdendeProduccion,pur.folioOrdendeProduccion, isnull(veb.clave,0), isnull(veb.nombre,''), isnull(ope.clave,0), isnull(ope.nombre,'') , isnull(ope1.clave,0), isnull(ope1.nombre,''), isnull((select top 1 cantidad from tblArticuloKIT aki where aki.idArticuloPertenece = art.id and art.nombre like ('%MALLA%')  order by aki.id ),0) ");
                sb.Append("  from tblProduccionUnitaria pur ");
                // tblEmpresas and tblSucursales are inner joins, so a production row whose empresa
                // or sucursal is missing disappears from the report. The other lookups are left
                // joins and yield null columns instead.
                sb.Append("  left join tblTipoProductoTerminado tpt on tpt.id = pur.idTipoProducto ");
                sb.Append("  inner join tblEmpresas emp on emp.id = pur.idEmpresa ");
                sb.Append("  inner join tblSucursales suc on suc.id = pur.idSucursal ");
                sb.Append("  left join tblArticulos art on art.id =  pur.idArticulo ");
                sb.Append("  left join tblEstatusProduccion etp on etp.id = pur.idEstatusProduccion ");
                sb.Append("  left join tblUbicacionProductoTerminado upt on upt.id = pur.idUbicacionProductoTerminado ");
                sb.Append("  left join tblUsuarios usu on usu.id = pur.idusuarioElabora  ");
                sb.Append("  left join tblTiposArticulo  tpa on tpa.id = art.idTipo  ");
                sb.Append("  left join tblVehiculos vei on vei.id = pur.idCamionVehiculo ");
                // tblVehiculos is joined twice under separate aliases: vei follows
                // idCamionVehiculo and veb follows idCamionVehiculoAlterno. The filters for slots
                // 8 and 22 depend on these aliases.
                sb.Append("  left join tblVehiculos veb on veb.id = pur.idCamionVehiculoAlterno ");
                // ope and ope1 are the two driver joins that the operator filter (slot 23) and
                // case-5 sorting refer to.
                sb.Append("  left join tblChoferes ope on ope.id = pur.idOperador ");
                sb.Append("  left join tblChoferes ope1 on ope1.id = pur.idOperador1 ");
                sb.Append(condicionesPath + condicionesfiltros);
                sb.Append(ordenarpor);
            }
            else
            {
                // The non-concreto layout repeats the same base columns and then appends the
                // computed component columns.
                sb.Append("  select emp.clave empClave, emp.nombre  empNombre,suc.clave sucClave, suc.nombre sucNombre,pur.folio Numero,art.clave proClave, art.nombre  proNombre,  tpt.clave  tptClave, tpt.nombre  tptNombre, upt.clave  uptClave, upt.nombre  uptNombre, tpt.nombre  tptDescripcion, pur.observaciones,costoUnitario, importeCostoBase, importeCostoDirectoIndirecto,importeCostoTotal, costoUnitarioTotal, terminada, fechaTerminada, horaTerminada, fechaCancelada, horaCancelada,  usu.clave, usu.nombre, tpa.clave, tpa.nombre ,pur.fecha, pur.cantidad  , etp.clave, etp.nombre , vei.clave, vei.nombre,pur.serieComprobanteGenera,pur.folioComprobanteGenera, pur.serieOrdendeProduccion,pur.folioOrdendeProduccion ");
                // CharIndex returns the 1-based position of BOMB in the article name and returns 0
                // when it is absent. ConBomba is therefore positive exactly when the name contains
                // that text.
                sb.Append("   , CharIndex('BOMB',art.nombre,0 ) ConBomba, ");
                // Each ComponenteN column takes the per-unit quantity of one hard-coded component
                // article from this production's component rows and multiplies it by the produced
                // quantity. For example, 0.5 per unit times 8 units gives 4. When no row exists,
                // the product is null and isnull turns it into 0.
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 11232 )*pur.cantidad,0) as Componente1, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 100)*pur.cantidad,0) as Componente2, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 101)*pur.cantidad,0) as Componente3, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 103)*pur.cantidad,0) as Componente4, ");
                // This column accepts either of two article ids. Because of top 1, only one
                // matching row contributes even if both ids are present.
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo in ( 104,13023))*pur.cantidad,0) as Componente5, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 105)*pur.cantidad,0) as Componente6, ");
                sb.Append("  isnull((select top 1 puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 102)*pur.cantidad,0) as Componente7, ");
                // Componente8 uses sum rather than top 1, so every matching row among the five ids
                // adds to the total before the multiplication by pur.cantidad.
                sb.Append("  isnull((select sum(puc1.cantidad) from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo in (106,107,1039,10,11515))*pur.cantidad,0) as Componente8, ");
                // Componente9 and Componente10 filter on idArticulo = 0, so their value depends on
                // whether component rows with that id exist; otherwise they come out as 0.
                sb.Append("  isnull((select sum(puc1.cantidad) from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 0)*pur.cantidad,0) as Componente9, ");
                sb.Append("  isnull((select sum(puc1.cantidad) from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 0)*pur.cantidad,0) as Componente10   ");
                // The alternate-vehicle columns come after the component columns in this layout. A
                // reader of the result set must take column positions from the branch that built
                // the query.
                sb.Append("  , veb.clave, veb.nombre ");
                sb.Append("  from tblProduccionUnitaria pur ");
                sb.Append("  left join tblTipoProductoTerminado tpt on tpt.id = pur.idTipoProducto ");
                sb.Append("  inner join tblEmpresas emp on emp.id = pur.idEmpresa ");
                sb.Append("  inner join tblSucursales suc on suc.id = pur.idSucursal ");
                sb.Append("  left join tblArticulos art on art.id =  pur.idArticulo ");
                sb.Append("  left join tblEstatusProduccion etp on etp.id = pur.idEstatusProduccion ");
                sb.Append("  left join tblUbicacionProductoTerminado upt on upt.id = pur.idUbicacionProductoTerminado ");
                sb.Append("  left join tblUsuarios usu on usu.id = pur.idusuarioElabora  ");
                sb.Append("  left join tblTiposArticulo  tpa on tpa.id = art.idTipo  ");
                sb.Append("  left join tblVehiculos vei on vei.id = pur.idCamionVehiculo ");
                sb.Append("  left join tblVehiculos veb on veb.id = pur.idCamionVehiculoAlterno ");
                sb.Append(condicionesPath + condicionesfiltros);
                sb.Append(ordenarpor);
            }
            // The caller receives a plain SQL string. Running it, and any parameter binding,
            // happens outside this class.
            return sb.ToString();
        }

       
        /// <summary>
        /// Builds the totals version of the movement report. It keeps the same slot positions and
        /// date handling as the detailed builder, with these differences: slot 8 filters product
        /// type (tpt) instead of vehicle, slot 17 is a status key list (etp), sort option 9 is
        /// added, and the alternate-vehicle and operator joins and filters are absent. Slots 22-24
        /// are never read here.
        /// </summary>
        public string ObtenerQueryParaListaMovimientosProduccionUnitariaParametrosTotales(List<object> parametros)
        {
            string fechaInicial = "";
            string fechaFinal = "";
            fechaInicial = Convert.ToDateTime(parametros[0]).ToString("yyyyMMdd");
            fechaFinal = Convert.ToDateTime(parametros[1]).ToString("yyyyMMdd") + " 23:59";
            bool eTerminada = Convert.ToBoolean(parametros[12].ToString());
            bool eNOTerminada = Convert.ToBoolean(parametros[13].ToString());
            bool eCancelada = Convert.ToBoolean(parametros[14].ToString());
            int esConcreto = Convert.ToInt32(parametros[15].ToString());


            string condicionesAdic = string.Empty;
            string condicionesfiltros = string.Empty;
            // As in the detailed builder, both status flags assign instead of append, so the
            // not-finished filter wins when both flags are true.
            if (eTerminada == true)
            {
                condicionesfiltros = " and pur.Terminada = 1 ";
            }
            if (eNOTerminada == true)
            {
                condicionesfiltros = " and isnull( pur.Terminada,0)  =  0 ";
            }

            if (!string.IsNullOrEmpty(parametros[2].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and emp.Clave in (" + parametros[2].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[3].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and suc.Clave in (" + parametros[3].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[4].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and tpa.Clave in (" + parametros[4].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[5].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.Folio in (" + parametros[5].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[6].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and art.Clave in ('" + parametros[6].ToString() + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[7].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and art.Nombre Like ('%" + parametros[7].ToString().Replace("'", "''") + "%') ";
            }
            if (!string.IsNullOrEmpty(parametros[8].ToString()))
            {
                // Here slot 8 is matched against the product-type key tpt.Clave, so the caller
                // fills the same index with a different kind of key than for the detailed report.
                condicionesfiltros = condicionesfiltros + " and tpt.Clave in (" + parametros[8].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[9].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and upt.Clave in (" + parametros[9].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[16].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and usu.Clave in (" + parametros[16].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[17].ToString()))
            {
                // Slot 17 is a key list for the production status table here, not the "1"/"2"
                // cancel switch used by the detailed builder.
                condicionesfiltros = condicionesfiltros + " and etp.Clave in (" + parametros[17].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[18].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.serieOrdendeProduccion in ('" + parametros[18].ToString() + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[19].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.folioOrdendeProduccion in (" + parametros[19].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[20].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.serieComprobanteGenera = ('" + parametros[20].ToString().Replace("'", "''") + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[21].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.folioComprobanteGenera in (" + parametros[21].ToString() + ") ";
            }
            bool bUnidadesVenta = true;
            string ordenarpor = string.Empty;
            // The same unboxing rule applies: slot 10 must be a boxed int. Values outside 1-9 give
            // no order by.
            switch ((int)parametros[10])
            {
                case 1:
                    ordenarpor = " order by emp.clave, suc.clave, pur.Fecha, Pur.folio ";
                    break;
                case 2:
                    ordenarpor = " order by emp.clave, suc.clave, pur.Folio, pur.Fecha ";
                    break;
                case 3:
                    ordenarpor = " order by emp.clave, suc.clave, Art.clave, pur.Folio, pur.Fecha ";
                    break;
                case 4:
                    ordenarpor = " order by emp.clave, suc.clave, Art.Nombre, pur.Folio, pur.Fecha ";
                    break;
                case 5:
                    // bUnidadesVenta is true, so case 5 sorts by the main vehicle key only; this
                    // builder has no operator join to sort by.
                    if (bUnidadesVenta == true) ordenarpor = " order by emp.clave, suc.clave, vei.Clave, pur.Folio, pur.Fecha ";
                    else ordenarpor = " order by emp.clave, suc.clave, tpt.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 6:
                    ordenarpor = " order by emp.clave, suc.clave, upt.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 7:
                    ordenarpor = " order by emp.clave, suc.clave, etp.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 8:
                    ordenarpor = " order by emp.clave, suc.clave, Pur.FechaTerminada, Pur.folio ";
                    break;
                case 9:
                    // Option 9 orders by article key inside each empresa/sucursal, and with no
                    // folio or date tie-breaker.
                    ordenarpor = " order by emp.clave, suc.clave, art.Clave ";
                    break;

            }

            string condicionesPath = string.Empty;
            condicionesPath = " where pur.fecha between '" + fechaInicial + "' and '" + fechaFinal + "'  ";


            StringBuilder sb = new StringBuilder();
            // esConcreto equal to 1 returns only the base column list. Any other value adds
            // ConBomba and the ten component columns, computed the same way as in the detailed
            // builder.
            if (esConcreto == 1)
            {
                // The column list is the same as the detailed concreto layout minus the
                // alternate-vehicle, operator and kit columns, so callers reading by position see
                // 39 columns here.
                sb.Append("  select emp.clave empClave, emp.nombre  empNombre,suc.clave sucClave, suc.nombre sucNombre,pur.folio Numero,art.clave proClave, art.nombre  proNombre,  tpt.clave  tptClave, tpt.nombre  tptNombre, upt.clave  uptClave, upt.nombre  uptNombre, tpt.nombre  tptDescripcion, pur.observaciones,costoUnitario, importeCostoBase, importeCostoDirectoIndirecto,importeCostoTotal, costoUnitarioTotal, terminada, fechaTerminada, horaTerminada, fechaCancelada, horaCancelada,  usu.clave, usu.nombre, tpa.clave, tpa.nombre ,pur.fecha, pur.cantidad  , etp.clave, etp.nombre , vei.clave, vei.nombre,pur.serieComprobanteGenera,pur.folioComprobanteGenera, pur.serieOrdendeProduccion,pur.folioOrdendeProduccion ");
                sb.Append("  from tblProduccionUnitaria pur ");
                sb.Append("  left join tblTipoProductoTerminado tpt on tpt.id = pur.idTipoProducto ");
                sb.Append("  inner join tblEmpresas emp on emp.id = pur.idEmpresa ");
                sb.Append("  inner join tblSucursales suc on suc.id = pur.idSucursal ");
                sb.Append("  left join tblArticulos art on art.id =  pur.idArticulo ");
                sb.Append("  left join tblEstatusProduccion etp on etp.id = pur.idEstatusProduccion ");
                sb.Append("  left join tblUbicacionProductoTerminado upt on upt.id = pur.idUbicacionProductoTerminado ");
                sb.Append("  left join tblUsuarios usu on usu.id = pur.idusuarioElabora  ");
                sb.Append("  left join tblTiposArticulo  tpa on tpa.id = art.idTipo  ");
                sb.Append("  left join tblVehiculos vei on vei.id = pur.idCamionVehiculo ");
                sb.Append(condicionesPath + condicionesfiltros);
                sb.Append(ordenarpor);
            }
            else
            {
                sb.Append("  select emp.clave empClave, emp.nombre  empNombre,suc.clave sucClave, suc.nombre sucNombre,pur.folio Numero,art.clave proClave, art.nombre  proNombre,  tpt.clave  tptClave, tpt.nombre  tptNombre, upt.clave  uptClave, upt.nombre  uptNombre, tpt.nombre  tptDescripcion, pur.observaciones,costoUnitario, importeCostoBase, importeCostoDirectoIndirecto,importeCostoTotal, costoUnitarioTotal, terminada, fechaTerminada, horaTerminada, fechaCancelada, horaCancelada,  usu.clave, usu.nombre, tpa.clave, tpa.nombre ,pur.fecha, pur.cantidad  , etp.clave, etp.nombre , vei.clave, vei.nombre,pur.serieComprobanteGenera,pur.folioComprobanteGenera, pur.serieOrdendeProduccion,pur.folioOrdendeProduccion ");
                sb.Append("   , CharIndex('BOMB',art.nombre,0 ) ConBomba, ");
                // Each component column is again the per-unit quantity of a fixed article
                // multiplied by this row's pur.cantidad. No alternate-vehicle columns follow,
                // unlike the detailed non-concreto layout.
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 11232 )*pur.cantidad,0) as Componente1, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 100)*pur.cantidad,0) as Componente2, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 101)*pur.cantidad,0) as Componente3, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 103)*pur.cantidad,0) as Componente4, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo in ( 104,13023))*pur.cantidad,0) as Componente5, ");
                sb.Append("  isnull((select top 1  puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 105)*pur.cantidad,0) as Componente6, ");
                sb.Append("  isnull((select top 1 puc1.cantidad from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 102)*pur.cantidad,0) as Componente7, ");
                sb.Append("  isnull((select sum(puc1.cantidad) from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo in (106,107,1039,10,11515))*pur.cantidad,0) as Componente8, ");
                sb.Append("  isnull((select sum(puc1.cantidad) from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 0)*pur.cantidad,0) as Componente9, ");
                sb.Append("  isnull((select sum(puc1.cantidad) from tblProduccionUnitariaArticulosComponentes puc1 where puc1.idProduccionPertenece = pur.id and idArticulo = 0)*pur.cantidad,0) as Componente10   ");
                sb.Append("  from tblProduccionUnitaria pur ");
                sb.Append("  left join tblTipoProductoTerminado tpt on tpt.id = pur.idTipoProducto ");
                sb.Append("  inner join tblEmpresas emp on emp.id = pur.idEmpresa ");
                sb.Append("  inner join tblSucursales suc on suc.id = pur.idSucursal ");
                sb.Append("  left join tblArticulos art on art.id =  pur.idArticulo ");
                sb.Append("  left join tblEstatusProduccion etp on etp.id = pur.idEstatusProduccion ");
                sb.Append("  left join tblUbicacionProductoTerminado upt on upt.id = pur.idUbicacionProductoTerminado ");
                sb.Append("  left join tblUsuarios usu on usu.id = pur.idusuarioElabora  ");
                sb.Append("  left join tblTiposArticulo  tpa on tpa.id = art.idTipo  ");
                sb.Append("  left join tblVehiculos vei on vei.id = pur.idCamionVehiculo ");
                // Filters and sort are appended exactly as in the other builders; no group by is
                // added, so this still returns one row per production record.
                sb.Append(condicionesPath + condicionesfiltros);
                sb.Append(ordenarpor);
            }
            return sb.ToString();
        }


        /// <summary>
        /// Builds the accumulated report for a date range. Cancelled productions are always
        /// excluded through the where clause. With esConcreto equal to 1 it returns per-record
        /// rows; otherwise it collapses the data to one row per empresa and sucursal with summed
        /// quantities. It reads the same slots as the totals builder up to 17; slots 18-21 are not
        /// read.
        /// </summary>
        public string ObtenerQueryParaListaMovimientosProduccionUnitariaAcumuladaAlMesParametros(List<object> parametros)
        {
            string fechaInicial = "";
            string fechaFinal = "";
            fechaInicial = Convert.ToDateTime(parametros[0]).ToString("yyyyMMdd");
            fechaFinal = Convert.ToDateTime(parametros[1]).ToString("yyyyMMdd") + " 23:59";
            bool eTerminada = Convert.ToBoolean(parametros[12].ToString());
            bool eNOTerminada = Convert.ToBoolean(parametros[13].ToString());
            bool eCancelada = Convert.ToBoolean(parametros[14].ToString());
            int esConcreto = Convert.ToInt32(parametros[15].ToString());


            string condicionesAdic = string.Empty;
            string condicionesfiltros = string.Empty;
            // A second filter string for the component subqueries. It receives only the location
            // filter (slot 9), rewritten against the alias upt1 used inside those subqueries.
            string condicionesfiltrosUpdTerminada = string.Empty;
            if (eTerminada == true)
            {
                condicionesfiltros = " and pur.Terminada = 1 ";
            }
            if (eNOTerminada == true)
            {
                condicionesfiltros = " and isnull( pur.Terminada,0)  =  0 ";
            }

            if (!string.IsNullOrEmpty(parametros[2].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and emp.Clave in (" + parametros[2].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[3].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and suc.Clave in (" + parametros[3].ToString() + ") ";
            }


            if (!string.IsNullOrEmpty(parametros[4].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and tpa.Clave in (" + parametros[4].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[5].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pur.Folio in (" + parametros[5].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[6].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and art.Clave in ('" + parametros[6].ToString() + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[7].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and art.Nombre Like ('%" + parametros[7].ToString().Replace("'", "''") + "%') ";
            }
            if (!string.IsNullOrEmpty(parametros[8].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and tpt.Clave in (" + parametros[8].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[9].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and upt.Clave in (" + parametros[9].ToString() + ") ";
                // The location keys are applied twice: once to the outer rows through upt and once
                // to every component subquery through upt1. This keeps the component totals
                // limited to the same locations as the outer rows.
                condicionesfiltrosUpdTerminada = condicionesfiltrosUpdTerminada + " and upt1.Clave in (" + parametros[9].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[16].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and usu.Clave in (" + parametros[16].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[17].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and etp.Clave in (" + parametros[17].ToString() + ") ";
            }
    
            bool bUnidadesVenta = true;
            string ordenarpor = string.Empty;
            // The sort is built here but is appended only in the esConcreto equal to 1 branch. The
            // grouped branch ends with its group by and has no order by.
            switch ((int)parametros[10])
            {
                case 1:
                    ordenarpor = " order by emp.clave, suc.clave, pur.Fecha, Pur.folio ";
                    break;
                case 2:
                    ordenarpor = " order by emp.clave, suc.clave, pur.Folio, pur.Fecha ";
                    break;
                case 3:
                    ordenarpor = " order by emp.clave, suc.clave, Art.clave, pur.Folio, pur.Fecha ";
                    break;
                case 4:
                    ordenarpor = " order by emp.clave, suc.clave, Art.Nombre, pur.Folio, pur.Fecha ";
                    break;
                case 5:
                    if (bUnidadesVenta == true) ordenarpor = " order by emp.clave, suc.clave, vei.Clave, pur.Folio, pur.Fecha ";
                    else ordenarpor = " order by emp.clave, suc.clave, tpt.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 6:
                    ordenarpor = " order by emp.clave, suc.clave, upt.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 7:
                    ordenarpor = " order by emp.clave, suc.clave, etp.Clave, pur.Folio, pur.Fecha ";
                    break;
                case 8:
                    ordenarpor = " order by emp.clave, suc.clave, Pur.FechaTerminada, Pur.folio ";
                    break;
            }

            string condicionesPath = string.Empty;
            // Unlike the other list builders, this where clause always adds pur.fechaCancelada is
            // null, so cancelled records never appear whatever the flags say.
            condicionesPath = " where  pur.fechaCancelada is null and   pur.fecha between '" + fechaInicial + "' and '" + fechaFinal + "'  ";

            string condicionesPath1 = string.Empty;
            // The same date range and cancel rule rewritten for the alias pru1, which the
            // component subqueries use for their own scan of tblProduccionUnitaria.
            condicionesPath1 = " where    pru1.fechaCancelada is null and     pru1.fecha between '" + fechaInicial + "' and '" + fechaFinal + "'  ";


            StringBuilder sb = new StringBuilder();
            if (esConcreto == 1)
            {
                sb.Append("  select emp.clave empClave, emp.nombre  empNombre,suc.clave sucClave, suc.nombre sucNombre,pur.folio Numero,art.clave proClave, art.nombre  proNombre,  tpt.clave  tptClave, tpt.nombre  tptNombre, upt.clave  uptClave, upt.nombre  uptNombre, tpt.nombre  tptDescripcion, pur.observaciones,costoUnitario, importeCostoBase, importeCostoDirectoIndirecto,importeCostoTotal, costoUnitarioTotal, terminada, fechaTerminada, horaTerminada, fechaCancelada, horaCancelada,  usu.clave, usu.nombre, tpa.clave, tpa.nombre ,pur.fecha, pur.cantidad  , etp.clave, etp.nombre , vei.clave, vei.nombre,pur.serieComprobanteGenera,pur.folioComprobanteGenera, pur.serieOrdendeProduccion,pur.folioOrdendeProduccion ");
                sb.Append("  from tblProduccionUnitaria pur ");
                sb.Append("  left join tblTipoProductoTerminado tpt on tpt.id = pur.idTipoProducto ");
                sb.Append("  inner join tblEmpresas emp on emp.id = pur.idEmpresa ");
                sb.Append("  inner join tblSucursales suc on suc.id = pur.idSucursal ");
                sb.Append("  left join tblArticulos art on art.id =  pur.idArticulo ");
                sb.Append("  left join tblEstatusProduccion etp on etp.id = pur.idEstatusProduccion ");
                sb.Append("  left join tblUbicacionProductoTerminado upt on upt.id = pur.idUbicacionProductoTerminado ");
                sb.Append("  left join tblUsuarios usu on usu.id = pur.idusuarioElabora  ");
                sb.Append("  left join tblTiposArticulo  tpa on tpa.id = art.idTipo  ");
                sb.Append("  left join tblVehiculos vei on vei.id = pur.idCamionVehiculo ");
                sb.Append(condicionesPath + condicionesfiltros);
                sb.Append(ordenarpor);
            }
            else
            {
                // The grouped layout returns empresa and sucursal keys and names, the summed
                // produced quantity, and ten component totals.
                sb.Append("    select emp.clave empClave, emp.nombre  empNombre,suc.clave sucClave, suc.nombre sucNombre, sum(pur.cantidad ) cantidad , ");
                // Each component total sums per-unit component quantity times produced quantity
                // across all uncancelled productions in the range, for example 0.5 x 8 + 0.5 x 4 =
                // 6. These subqueries do not refer to pur or to the grouped empresa and sucursal.
                // Every output row therefore carries the same totals, filtered only by date,
                // cancel state and location.
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 11232),0) as Componente1, ");
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 100),0) as Componente2, ");
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 101),0) as Componente3, ");
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 103),0) as Componente4, ");
                // The two ids are summed together here, because this layout uses sum instead of
                // top 1.
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo in ( 104,13023)),0) as Componente5, ");
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 105),0) as Componente6, ");
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 102),0) as Componente7, ");
                // Five article ids feed one column, matching the grouping of Componente8 in the
                // per-record builders.
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo in (106, 107,1039,10,11515)),0) as Componente8, ");
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 0),0) as Componente9, ");
                sb.Append("  isnull((select sum(puc1.cantidad*pru1.cantidad)  Cantidad  from tblProduccionUnitariaArticulosComponentes puc1 inner join tblProduccionUnitaria pru1 on pru1.id = puc1.idProduccionPertenece  left join tblUbicacionProductoTerminado upt1 on upt1.id = pru1.idUbicacionProductoTerminado " + condicionesPath1 + condicionesfiltrosUpdTerminada + "  and puc1.idArticulo = 0),0) as Componente10 ");
                sb.Append("  from tblProduccionUnitaria pur ");
                sb.Append("  left join tblTipoProductoTerminado tpt on tpt.id = pur.idTipoProducto ");
                sb.Append("  inner join tblEmpresas emp on emp.id = pur.idEmpresa ");
                sb.Append("  inner join tblSucursales suc on suc.id = pur.idSucursal ");
                sb.Append("  left join tblArticulos art on art.id =  pur.idArticulo ");
                sb.Append("  left join tblEstatusProduccion etp on etp.id = pur.idEstatusProduccion ");
                sb.Append("  left join tblUbicacionProductoTerminado upt on upt.id = pur.idUbicacionProductoTerminado ");
                sb.Append("  left join tblUsuarios usu on usu.id = pur.idusuarioElabora  ");
                sb.Append("  left join tblTiposArticulo  tpa on tpa.id = art.idTipo  ");
                sb.Append("  left join tblVehiculos vei on vei.id = pur.idCamionVehiculo ");
                // The outer rows get the full filter set, status flags included. The component
                // subqueries get only condicionesPath1 and the location filter, so flags such as
                // Terminada or empresa keys do not narrow the component totals.
                sb.Append(condicionesPath + condicionesfiltros);
                // Grouping by empresa and sucursal key and name is what lets sum(pur.cantidad)
                // collapse the outer rows. Every non-aggregated column in the select must appear
                // in this list.
                sb.Append(" group by emp.clave , emp.nombre  ,suc.clave , suc.nombre  ");
            }
            // In the grouped branch the returned SQL ends with the group by, so a caller cannot
            // append further where conditions to it.
            return sb.ToString();
        }




        /// <summary>
        /// Builds a report that compares invoiced quantities with the quantities produced against
        /// each sales document. It uses year-to-date production up to the month of the date in slot
        /// 1; slot 0 is not read. Only finished, uncancelled productions are included, and only
        /// articles whose line print code begins with 03. The result is grouped per document line.
        /// The returned SQL computes the pending quantity and its value for each line.
        /// </summary>
        public string ObtenerQueryParaListaSaldosEnFacturasdeProduccion(List<object> parametros)
        {
            // The starting values are overwritten a few lines below from slot 1, so the period
            // always comes from the caller's date.
            int esAnio=2016;
            int esMes = 1;
            string fechaInicial = "";
            string fechaFinal = "";
            // fechaInicial and fechaFinal are both derived from slot 1. The where clause below
            // filters by year and month instead of by this range.
            fechaInicial = Convert.ToDateTime(parametros[1]).ToString("yyyyMMdd");
            fechaFinal = Convert.ToDateTime(parametros[1]).ToString("yyyyMMdd") + " 23:59";
            // Year and month of the slot-1 date define the window. A date in month 5 selects
            // productions from months 1 through 5 of that same year.
            esAnio = Convert.ToDateTime(parametros[1]).Year;
            esMes = Convert.ToDateTime(parametros[1]).Month;
            bool eTerminada = Convert.ToBoolean(parametros[12].ToString());
            bool eNOTerminada = Convert.ToBoolean(parametros[13].ToString());
            bool eCancelada = Convert.ToBoolean(parametros[14].ToString());
            int esConcreto = Convert.ToInt32(parametros[15].ToString());


            string condicionesAdic = string.Empty;
            string condicionesfiltros = string.Empty;
            // The status flags in slots 12-13 add no filter here. The finished condition is fixed
            // in the where clause, and the remaining slots follow the totals builder but target
            // the alias pru.
            if (!string.IsNullOrEmpty(parametros[2].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and emp.Clave in (" + parametros[2].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[3].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and suc.Clave in (" + parametros[3].ToString() + ") ";
            }


            if (!string.IsNullOrEmpty(parametros[4].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and tpa.Clave in (" + parametros[4].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[5].ToString()))
            {
                // In this query the production table is aliased pru rather than pur, so every
                // production filter here refers to pru.
                condicionesfiltros = condicionesfiltros + " and pru.Folio in (" + parametros[5].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[6].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and art.Clave in ('" + parametros[6].ToString() + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[7].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and art.Nombre Like ('%" + parametros[7].ToString().Replace("'", "''") + "%') ";
            }
            if (!string.IsNullOrEmpty(parametros[8].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and tpt.Clave in (" + parametros[8].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[9].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and upt.Clave in (" + parametros[9].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[16].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and usu.Clave in (" + parametros[16].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[17].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and etp.Clave in (" + parametros[17].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[18].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pru.serieOrdendeProduccion in ('" + parametros[18].ToString() + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[19].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pru.folioOrdendeProduccion in (" + parametros[19].ToString() + ") ";
            }
            if (!string.IsNullOrEmpty(parametros[20].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pru.serieComprobanteGenera = ('" + parametros[20].ToString().Replace("'", "''") + "') ";
            }
            if (!string.IsNullOrEmpty(parametros[21].ToString()))
            {
                condicionesfiltros = condicionesfiltros + " and pru.folioComprobanteGenera in (" + parametros[21].ToString() + ") ";
            }
            bool bUnidadesVenta = true;
            string ordenarpor = string.Empty;
            string groupby = string.Empty;
            // The default grouping keeps one row per client, document and article line. Invoice
            // quantity and price are grouping keys, so they can be shown next to the summed
            // production.
            groupby = "group by emp.clave, suc.clave, cli.clave, cli.nombre, ven.fechaEmision, ven.serie, ven.folio, art.clave, art.nombre,ved.cantidad1 , ved.precioBase,niv.lineaImpresion ";
            
            // Some sort options also replace the grouping. Cases 6, 8 and 9 drop the client and
            // document keys and merge lines of the same article, quantity and price across
            // documents. Case 7 groups by production folio instead. A value outside 1-9 keeps the
            // default grouping with no order by.
            switch ((int)parametros[10])
            {
                case 1:
                    // Case 1 sorts by emission date and folio of the sales document within each
                    // empresa and sucursal.
                    ordenarpor = " order by emp.clave, suc.clave, ven.FechaEmision, ven.folio ";
                    break;
                case 2:
                    ordenarpor = " order by emp.clave, suc.clave  ";
                    break;
                case 3:
                    ordenarpor = " order by emp.clave, suc.clave, Art.clave  ";
                    break;
                case 4:
                    ordenarpor = " order by emp.clave, suc.clave, Art.Nombre  ";
                    break;
                case 5:
                    if (bUnidadesVenta == true) ordenarpor = " order by emp.clave, suc.clave, vei.Clave  ";
                    else ordenarpor = " order by emp.clave, suc.clave, tpt.Clave  ";
                    break;
                case 6:
                    ordenarpor = " order by emp.clave, suc.clave, upt.Clave  ";
                    groupby = "group by emp.clave, suc.clave,   art.clave, art.nombre,ved.cantidad1 , ved.precioBase,niv.lineaImpresion ";
                    break;
                case 7:
                    ordenarpor = " order by emp.clave, suc.clave, etp.Clave, ";
                    groupby = "group by emp.clave, suc.clave, pru.folio , art.clave, art.nombre,ved.cantidad1 , ved.precioBase,niv.lineaImpresion ";
                    break;
                case 8:
                    ordenarpor = " order by emp.clave, suc.clave, pru.FechaTerminada  ";
                    groupby = "group by emp.clave, suc.clave,   art.clave, art.nombre,ved.cantidad1 , ved.precioBase,niv.lineaImpresion ";
                    break;
                case 9:
                    ordenarpor = " order by emp.clave, suc.clave, art.Clave ";
                    groupby = "group by emp.clave, suc.clave,   art.clave, art.nombre,ved.cantidad1 , ved.precioBase,niv.lineaImpresion ";
                    break;
                    
            }

            string condicionesPath = string.Empty;
            // An invoice counts when it has no cancellation date, or when both the cancellation
            // month and the cancellation year are greater than the selected month and year.
            // SUBSTRING(...,1,2) = '03' keeps only articles whose line print code begins with 03.
            condicionesPath = " where pru.fechaCancelada is null and  ( ven.fechaCancelacion is null or (MONTH(ven.fechaCancelacion) > " + esMes + " and YEAR(ven.fechaCancelacion) > " + esAnio + " ))  and  pru.fechaTerminada is not null  and  CHARINDEX(art.nombre,'CONCRETO')> -1 and  YEAR(pru.fecha)= " + esAnio + " and MONTH(pru.fecha) <= " + esMes + " and SUBSTRING(niv.lineaimpresion,1,2) = '03' ";

            StringBuilder sb = new StringBuilder();

            // For each group: Importe = invoiced quantity x base price; Producido = summed
            // production; SaldoPendProd = invoiced minus produced; ImportePendProd = price x that
            // balance. With 30 invoiced, 12 + 8 produced and a price of 100, this gives 20
            // produced, a balance of 10 and a pending amount of 1000. FolioProd is the average
            // production folio in the group.
            sb.Append("  select cli.clave, cli.nombre, ven.fechaEmision, ven.serie, ven.folio,niv.lineaImpresion,   art.clave, art.nombre, ved.cantidad1 Facturado, ved.precioBase,  (ved.cantidad1 * ved.precioBase) as Importe, sum(pru.cantidad) Producido, (ved.cantidad1 - sum(pru.cantidad)) as SaldoPendProd,(ved.precioBase * (ved.cantidad1 - sum(pru.cantidad))) as ImportePendProd ,avg(pru.folio) FolioProd");
            sb.Append("  from tblProduccionUnitaria pru ");
            sb.Append("  inner join tblEmpresas emp on emp.id = pru.idEmpresa ");
            sb.Append("  inner join tblSucursales suc on suc.id = pru.idSucursal ");
            // The article and its line (tblNiveles) are inner joins here, so a production whose
            // article or line is missing drops out before the 03 line test.
            sb.Append("  inner join tblArticulos art on art.id = pru.idArticulo ");
            sb.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
            // The sales document is matched by series and folio. The voucher series is used when
            // it is non-empty, otherwise the order series. The voucher folio is used unless it is
            // 0, otherwise the order folio.
            sb.Append("  left join tblDocumentosVentasEmitidos ven on ven.serie = (CASE  isnull(pru.serieComprobanteGenera,'') WHEN '' THEN  pru.serieOrdendeProduccion ELSE  pru.serieComprobanteGenera  END ) and ven.folio =  (CASE  pru.folioComprobanteGenera WHEN 0 THEN pru.folioOrdendeProduccion ELSE  pru.folioComprobanteGenera END) ");
            // The detail line must be for the same article as the production. Because ven and ved
            // are left joins, a production with no matching document still appears, with null
            // invoice columns.
            sb.Append("  left join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id and ved.idArticulo = pru.idArticulo ");
            sb.Append("  left join tblClientes cli on cli.id = ven.idCliente ");
            // condicionesPath ends with a space and every filter fragment ends with one too. This
            // is what lets the group by text, which has no leading space, be appended directly.
            sb.Append(condicionesPath + condicionesfiltros);
            // Group by must come before order by in the SQL, so this order of appends is required.
            sb.Append(groupby);
            sb.Append(ordenarpor);
   
            // The string is returned unexecuted. The column order follows the select list above,
            // with the client and document columns first.
            return sb.ToString();
        }


    }
}
