/*
 * Serves cost-list detail records and a wider set of price-list work for the web layer: report
 * builders, sale-price and minimum-price resolution, deletions, and bulk imports from CSV text or
 * parsed spreadsheet records. Nearly every method resolves the "ServiciosBaseDatos" service from
 * the Spring context, takes the SqlTransaction that NHibernateHelper reports as current for the
 * session database, runs SQL text it assembles by concatenation, and maps DataTable columns by
 * position into report items or DTOs. The SessionManager field is the shared state: it names the
 * database and supplies the user, company and branch ids that queries and imports write into rows.
 * Price lookups cascade from the branch promotion list to the customer list, sales account, branch
 * and company, while the imports turn each input line into an insert-or-update batch that also
 * appends a history row. Plain entity persistence is handed straight to the injected DAO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using Spring.Objects.Factory;
using System.IO;
using VelleLio.Base.View;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Sockets;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDeCosto : ServiciosBarraBotones<MantenimientoDetalleDeListaDeCosto, int>, IServiciosMantenimientoDetalleDeListaDeCosto, IGenericServices<MantenimientoDetalleDeListaDeCosto, int>
    {
        /// <summary>
        /// The same DAO instance is handed to the base class; this class calls it directly for
        /// saving, updating, deleting and lookups, and for the HQL profile query in
        /// BuscarComprasPorArticulo.
        /// </summary>
        private IMantenimientoDetalleDeListaDeCostoDAO _DAO;
        /// <summary>
        /// Session state read by every method: currentDataBase selects the transaction, while
        /// idUsuario, idEmpresa and idSucursal are parsed wherever a query or import needs the
        /// current user, company or branch. It is created per service instance rather than
        /// injected.
        /// </summary>
        SessionManager sm = new SessionManager();
        #region Constructores
        /// <summary>
        /// Keeps its own typed reference to the DAO so the interface methods below can call members
        /// specific to this entity.
        /// </summary>
        public ServiciosMantenimientoDetalleDeListaDeCosto(IMantenimientoDetalleDeListaDeCostoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Builds the cost-change report from tblHistoricosCostos joined to the detail, provider,
        /// company, branch and article tables. The caller's where must be empty or start with the
        /// keyword "where", because this method appends either " where " or " and " before its own
        /// date condition. fInicio and fFin are parsed with Convert.ToDateTime, so they follow the
        /// current culture's date format. orderby is appended verbatim after "order by" and must
        /// name columns valid for this query's aliases.
        /// </summary>
        public ListarptVerificadorModificacionesCostoEnt ObtenerModificacionesDeCosto(string fInicio, string fFin, string where, string orderby, string l1 = "", string l2 = "", string l3 = "", string l4 = "", string l5 = "")
        {
            // Services are looked up by name from the Spring application context on each call
            // rather than held in fields; the same pattern repeats in every method below.
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            // Every query here receives the transaction that NHibernateHelper reports as current
            // for the session database, so reads also see work written earlier in that same
            // transaction.
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The report collection starts empty and is returned as is when no history row
            // matches.
            ListarptVerificadorModificacionesCostoEnt lbx = new ListarptVerificadorModificacionesCostoEnt();

            DataTable dt;
            string query = string.Empty;
            // Choosing the connector lets the date filter be appended whether or not the caller
            // supplied conditions: "" becomes " where <date>", and " where x = 1" becomes " where
            // x = 1 and <date>".
            if (where == "") { where += " where "; }
            else { where += " and "; }
            // With no end date only a lower bound is applied. Style 112 in SQL Server turns the
            // modification date into yyyymmdd text, so comparing it with the start date formatted
            // the same way orders correctly as strings and ignores the time of day.
            if (fFin == "") { where += " convert(varchar,hc.fechaModificacion,112)>='"; where += Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' "; }// if
            else
            {
                where += " ((( convert(varchar,hc.fechaModificacion,112) between ";
                where += string.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                DateTime fInicio_1 = Convert.ToDateTime(fInicio).AddDays(-1);
                fInicio = "01/" + fInicio.Split('/')[1].ToString() + "/" + fInicio.Split('/')[0].ToString();
            }// else

            // Column order in this select is what the mapping loop relies on: 0 detail id, 1–2
            // provider key and name, 3 cost-list key, 4–5 company, 6–7 branch, 8–9 article, 10
            // cost, 11 previous cost, 12 modification date, 13 modification type, 14–15 user key
            // and name. Users are left joined, so history rows without a user still reach the
            // result.
            query = string.Format(@"select mlc.id,p.clave,p.nombre,mlc.clavelistaDeCosto,e.clave,e.nombre,s.clave,s.nombre,a.clave,a.nombre,hc.costo,hc.costoAnterior,hc.fechaModificacion,hc.tipoMod,u.clave,u.nombre 
 from tblMantenimientoDetalleDeListaDeCosto as mlc
 inner join tblProveedores p on p.id  = mlc.idProveedor
 inner join tblHistoricosCostos as hc on hc.idMantenimientoDetalleDeListaDeCosto = mlc.id
inner join tblEmpresas as e on e.id = mlc.idEmpresa
 inner join tblSucursales as s on s.id = mlc.idSucursal
 inner join tblArticulos as a on a.id  = mlc.idArticulo
 left join tblUsuarios as u on u.id = hc.idUsuario ");
            // The where text goes directly after the last join, which is why it has to open with
            // "where" or be built up here from an empty string.
            query += where;
            // order by comes last so every condition stays before it; an empty orderby leaves a
            // bare "order by" at the end of the statement.
            query = query + " order by " + orderby;

            // The whole statement is executed through the database service inside the current
            // transaction and comes back as a DataTable.
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {

                    rptVerificadorModificacionesCostoEnt nDTO = new rptVerificadorModificacionesCostoEnt();

                    // Provider, list, company, branch and user keys are parsed as int, so each of
                    // those columns must hold a numeric value on every returned row for the loop
                    // to finish.
                    nDTO.Id = int.Parse(row[0].ToString());
                    nDTO.ProveedorClave = int.Parse(row[1].ToString());
                    nDTO.ProveedorNombre = row[2].ToString();
                    nDTO.ListaClave = int.Parse(row[3].ToString());
                    nDTO.EmpresaClave = int.Parse(row[4].ToString());
                    nDTO.EmpresaNombre = row[5].ToString();
                    nDTO.SucursalClave = int.Parse(row[6].ToString());
                    nDTO.SucursalNombre = row[7].ToString();
                    // The article key is kept as text, unlike the other keys, so non-numeric
                    // article codes are accepted.
                    nDTO.ArticuloClave = row[8].ToString();
                    nDTO.ArticuloNombre = row[9].ToString();
                    // Parsing, formatting with "#,##0.00" and parsing again rounds the cost to two
                    // decimals: 1234.567 becomes the text 1,234.57 and then 1234.57. decimal.Parse
                    // accepts the group separator because its default number style allows
                    // thousands.
                    nDTO.Costo = decimal.Parse(decimal.Parse(row[10].ToString()).ToString("#,##0.00"));
                    // The previous cost is null on a first load, which ToString renders as an
                    // empty string; the check leaves CostoAnterior at its default instead of
                    // attempting to parse "".
                    if (!string.IsNullOrEmpty(row[11].ToString()))
                    {
                        nDTO.CostoAnterior = decimal.Parse(decimal.Parse(row[11].ToString()).ToString("#,##0.00"));
                    }
                    // The modification date round-trips through its string form, so it is parsed
                    // with the same culture that rendered it.
                    nDTO.FechaModificacion = DateTime.Parse(row[12].ToString());
                    nDTO.TipoModificacion = row[13].ToString();
                    nDTO.UsuarioClave = int.Parse(row[14].ToString());
                    nDTO.UsuarioNombre = row[15].ToString();
                    lbx.Add(nDTO);
                }
            }
            return lbx;
        }

        public MantenimientoDetalleDeListaDeCosto Save(MantenimientoDetalleDeListaDeCosto entity)
        {
            try
            {
            }
            catch (ClaveExistenteException)
            {
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The entity is persisted through the DAO, and the instance the DAO returns is what
            // the caller receives.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same DAO save as Save, exposed under the SL name used by callers of the interface.
        /// </summary>
        public MantenimientoDetalleDeListaDeCosto SaveSL(MantenimientoDetalleDeListaDeCosto entity)
        {
            return _DAO.Save(entity);
        }

        #endregion Constructores

        #region Propiedades

        #endregion Propiedades

        #region Metodos
        /// <summary>
        /// Lists the prices of one article in each active price list the user may see, plus
        /// synthetic rows for the article's discount policy. The article is loaded by id with both
        /// flags false; the user's profile can restrict the list keys; tax and discount figures are
        /// computed per row from the article's tax scheme; and for each list only the most recent
        /// detail row is kept. ImpuestoArt acts only as a switch: an empty string disables tax, any
        /// other text enables it. moneda is copied onto every list row but not onto the policy
        /// rows.
        /// </summary>
        public IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticulo(long idArticulo, string ImpuestoArt, string moneda = "")
        {
            IList<MantenimientoDetalleDeListaDePrecio> lisM = new List<MantenimientoDetalleDeListaDePrecio>();
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asdEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosArticuloServicio asaEnt = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");
            IServiciosMantenimientoDetalleDeListaDePrecio asmdlpEnt = (IServiciosMantenimientoDetalleDeListaDePrecio)applicationContext.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            IServiciosListaDePrecio IserviciosListaDePrecioA = (IServiciosListaDePrecio)applicationContext.GetObject("ServiciosListaDePrecio");

            IServiciosArticuloServicio IserviciosArticuloA = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");

            DataTable dt;
            string query = string.Empty;
            string queryUsuario = string.Empty;
            string clavesDeLasListas = string.Empty;

            // The article is read first because its key, name, preset discount, discount policy
            // and tax configuration feed every row built below.
            ArticuloServicio art = IserviciosArticuloA.BuscarArticuloPorEmpresaSucursal(idArticulo, false, false);
            // Reads the profile of the session user to learn which price-list keys it may access;
            // tieneAccesoAListas is spliced into an IN clause further down, so it is expected to
            // hold a comma separated list of numeric list keys.
            queryUsuario = string.Format(@"select  p.tieneAccesoAListas from tblPerfiles as p where p.id = ( select idPerfil from tblUsuarios as u where id  = " + sm.idUsuario + " )", idArticulo);
            dt = asdEnt.ObtenerDataTable(localtransac, queryUsuario);

            // If several rows come back the last one wins; with no rows, or an empty value, the
            // string stays empty and no list restriction is applied.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                clavesDeLasListas = dt.Rows[i][0].ToString();
            }
            // Column positions used below: 2 list key, 3 list name, 4 price, 5 IVA rate, 7 detail
            // id, 8 tax scheme key, 10 flag telling whether IVA is already included in the price.
            // Ordering by list key and then by modification date ascending puts each list's newest
            // row last in its group, which the keep-last check at the end of the loop depends on.
            query = string.Format(@"select a.clave, a.nombre,lp.clave,lp.nombre,mdlp.precio,impApl.tasa,mdlp.fechaModificacion,mdlp.id , imp.clave, imp.nombre, imp.IVATrasladadoIncluidoPrecio
from tblMantenimientoDetalleDeListaDePrecio as mdlp
inner join tblArticulos as a on mdlp.idArticulo = a.id
inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio
left join tblArticuloImpuestosAplicables as imp on imp.id = a.idImpuestoLista
left join tblImpuestosVentasCompras as impApl on impApl.id = imp.IdIVATrasladado
where  lp.activa =1 and idArticulo = {0} "
                + (string.IsNullOrEmpty(clavesDeLasListas) ? "" : " and lp.clave in(" + clavesDeLasListas + ")")
                + " order by lp.clave asc, mdlp.fechaModificacion asc", idArticulo);
            // dt is reused: from here on it holds the detail rows instead of the profile row.
            dt = asdEnt.ObtenerDataTable(localtransac, query);

            for (int j = 0; j < dt.Rows.Count; j++)
            {
                MantenimientoDetalleDeListaDePrecio mdDTO = new MantenimientoDetalleDeListaDePrecio();
                // The detail id comes from column 7; the article key and name come from the
                // article loaded above rather than from the query's columns 0 and 1.
                mdDTO.Id = int.Parse(dt.Rows[j][7].ToString());
                mdDTO.Articulo = new ArticuloDTO();
                mdDTO.Articulo.Clave = art.Clave;
                mdDTO.Articulo.Nombre = art.Nombre;
                mdDTO.ListaDePrecio = new ListaDePrecio();
                // Formatting with "00" and parsing back yields the same integer: "5" becomes "05"
                // and then 5. The value is used for display and for comparison with the next row's
                // key.
                mdDTO.ListaDePrecio.Clave = int.Parse(int.Parse(dt.Rows[j][2].ToString()).ToString("00"));
                mdDTO.ListaDePrecio.Nombre = dt.Rows[j][3].ToString();
                // The IVA rate stays 0 when tax is switched off or when the tax joins found no
                // rate for the article.
                decimal por = new decimal(0);
                if (ImpuestoArt != "")
                {
                    if (dt.Rows[j][5] != null)
                    {
                        if (!string.IsNullOrEmpty(dt.Rows[j][5].ToString()))
                        {
                            por = decimal.Parse(dt.Rows[j][5].ToString());
                        }
                    }
                }

                // These three values are parsed for every row, before the tax switch is looked at,
                // so columns 10, 8 and 4 must hold parseable values on every row, including rows
                // where tax is off.
                Boolean iva = Boolean.Parse(dt.Rows[j][10].ToString());
                int TipoimpuestoLP = int.Parse(dt.Rows[j][8].ToString());
                decimal PrecioLP = decimal.Parse(dt.Rows[j][4].ToString());

                if (ImpuestoArt != "")
                {
                    if (dt.Rows[j][10] != null)
                    {
                        // Price without IVA included and a scheme other than 10: the list price is
                        // the net price and tax is added on top. With price 100, rate 16 and a 10
                        // percent preset discount: Impuesto 16, PrecioNeto 116, PrecioConDesc 90,
                        // ImpConDesc 14.4, TotalConDesc 104.4.
                        if (iva == false && TipoimpuestoLP != 10)
                        {
                            mdDTO.Precio = PrecioLP;
                            mdDTO.Impuesto = ImpuestoArt == "" ? 0 : mdDTO.Precio * (por / 100);
                            mdDTO.PrecioNeto = mdDTO.Precio + mdDTO.Impuesto;
                            mdDTO.DescuentoArt = art.DescuentoPreviamenteAsignado;
                            mdDTO.PrecioConDesc = mdDTO.Precio - ((mdDTO.DescuentoArt / 100) * mdDTO.Precio);
                            mdDTO.ImpConDesc = ImpuestoArt == "" ? 0 : mdDTO.PrecioConDesc * (por / 100);
                            mdDTO.TotalConDesc = mdDTO.PrecioConDesc + mdDTO.ImpConDesc;
                        }
                        else if (iva == true && TipoimpuestoLP == 10)
                        {
                            // Price stored with IVA included under scheme 10: the tax is backed
                            // out first, so a list price of 116 at rate 16 gives Precio 100 and
                            // Impuesto 16, and the preset discount is then taken from the 100. For
                            // the two mixed combinations of flag and scheme neither branch runs
                            // and the price fields keep their defaults.
                            mdDTO.Precio = PrecioLP / (1 + (por / 100));
                            mdDTO.Impuesto = ImpuestoArt == "" ? 0 : mdDTO.Precio * (por / 100);
                            mdDTO.PrecioNeto = mdDTO.Precio + mdDTO.Impuesto;
                            mdDTO.DescuentoArt = art.DescuentoPreviamenteAsignado;
                            mdDTO.PrecioConDesc = mdDTO.Precio - ((mdDTO.DescuentoArt / 100) * mdDTO.Precio);
                            mdDTO.ImpConDesc = ImpuestoArt == "" ? 0 : mdDTO.PrecioConDesc * (por / 100);
                            mdDTO.TotalConDesc = mdDTO.PrecioConDesc + mdDTO.ImpConDesc;
                        }
                    }
                    else
                    {
                        mdDTO.Precio = PrecioLP;
                        mdDTO.Impuesto = ImpuestoArt == "" ? 0 : mdDTO.Precio * (por / 100);
                        mdDTO.PrecioNeto = mdDTO.Precio + mdDTO.Impuesto;
                        mdDTO.DescuentoArt = art.DescuentoPreviamenteAsignado;
                        mdDTO.PrecioConDesc = mdDTO.Precio - ((mdDTO.DescuentoArt / 100) * mdDTO.Precio);
                        mdDTO.ImpConDesc = ImpuestoArt == "" ? 0 : mdDTO.PrecioConDesc * (por / 100);
                        mdDTO.TotalConDesc = mdDTO.PrecioConDesc + mdDTO.ImpConDesc;
                    }
                }
                else
                {
                    // With tax switched off the list price is used as is; both ImpuestoArt checks
                    // make Impuesto and ImpConDesc 0, so PrecioNeto equals Precio and TotalConDesc
                    // equals PrecioConDesc.
                    mdDTO.Precio = PrecioLP;
                    mdDTO.Impuesto = ImpuestoArt == "" ? 0 : mdDTO.Precio * (por / 100);
                    mdDTO.PrecioNeto = mdDTO.Precio + mdDTO.Impuesto;
                    mdDTO.DescuentoArt = art.DescuentoPreviamenteAsignado;
                    mdDTO.PrecioConDesc = mdDTO.Precio - ((mdDTO.DescuentoArt / 100) * mdDTO.Precio);
                    mdDTO.ImpConDesc = ImpuestoArt == "" ? 0 : mdDTO.PrecioConDesc * (por / 100);
                    mdDTO.TotalConDesc = mdDTO.PrecioConDesc + mdDTO.ImpConDesc;
                }
                // Currency is not read from the database; it is whatever the caller passed,
                // defaulting to an empty string.
                mdDTO.Moneda = moneda;
                // A row is kept only when it is the last of the result or the next row belongs to
                // another list. With rows for lists 1, 1, 2 the second list-1 row and the list-2
                // row are added, so each list contributes its newest price.
                if (dt.Rows.Count == j + 1)
                {
                    lisM.Add(mdDTO);
                }
                else
                {
                    if (mdDTO.ListaDePrecio.Clave != int.Parse(int.Parse(dt.Rows[j + 1][2].ToString()).ToString("00")))
                        lisM.Add(mdDTO);
                }
            }

            //CALCULADOR DE PRECIOS POR POLITICA
            if (art.PoliticaDescuento != null)
            {
                // Each detail row of the article's discount policy supplies a percentage, the
                // lists it applies to, its own key and an upper limit; columns 0 to 3 are read in
                // that order.
                query = string.Format(@"select porcentaje ,listasAsignadas, pd.clave, pd.limiteSuperior from tblPoliticasDescuentosDetalle pd
inner join tblPoliticasDescuentos p on p.id = pd.idPoliticasDescuentos
where p.id = {0}", art.PoliticaDescuento.Id);
                // dt is replaced again; the list rows are already in lisM, so nothing above is
                // affected.
                dt = asdEnt.ObtenerDataTable(localtransac, query);

                if (dt.Rows.Count > 0)
                {
                    // Every policy detail yields one synthetic row per assigned list, so a policy
                    // with two details and three lists each adds up to six rows.
                    foreach (DataRow dr in dt.Rows)
                    {
                        int countListasAs = 0;
                        // listasAsignadas may separate ids with '¬' or ','; both are turned into
                        // commas before splitting. The split is recomputed on every pass of the
                        // loop, and countListasAs walks the pieces in order.
                        while ((countListasAs) < dr[1].ToString().Replace('¬', ',').Split(',').Count())
                        {
                            //PRIMERO TRAEMOS LA LISTA A LA QUE SE LE APLICA LA POLITICA
                            MantenimientoDetalleDeListaDePrecio mdDTO = new MantenimientoDetalleDeListaDePrecio();
                            // Each piece is parsed as decimal and formatted with "0" before the
                            // int parse, so text such as "3.0" resolves to list id 3. The list is
                            // then loaded by id, not by key.
                            ListaDePrecio ldpEnt = IserviciosListaDePrecioA.FindById(int.Parse(decimal.Parse(dr[1].ToString().Replace('¬', ',').Split(',')[countListasAs].ToString()).ToString("0")));

                            mdDTO.Articulo = new ArticuloDTO();
                            mdDTO.Articulo.Clave = art.Clave;
                            mdDTO.Articulo.Nombre = art.Nombre;
                            mdDTO.ListaDePrecio = new ListaDePrecio();
                            mdDTO.ListaDePrecio.Clave = ldpEnt.Clave;
                            // The display name encodes the policy detail key and its upper limit:
                            // key 2 with limit 50 gives "Precio c/Desc.2, Lim.:50".
                            mdDTO.ListaDePrecio.Nombre = "Precio c/Desc." + dr[2].ToString() + ", Lim.:" + decimal.Parse(dr[3].ToString().ToString()).ToString();
                            // The base price is the latest price of the article in that list,
                            // taken from the price-list detail service's own
                            // obtenerPreciodeListaPorArticulo.
                            mdDTO.Precio = asmdlpEnt.obtenerPreciodeListaPorArticulo(art.Id, ldpEnt.Id);
                            // The policy percentage is then deducted from that base: 200 with 15
                            // percent becomes 170.
                            mdDTO.Precio = mdDTO.Precio - ((mdDTO.Precio) * (decimal.Parse(dr[0].ToString().ToString()) / 100));
                            // Tax here comes from the article's own IVA configuration rather than
                            // from the list query, and is 0 when the article has no IVA
                            // trasladado.
                            mdDTO.Impuesto = (art.ImpuestoLista.IVATrasladado == null ? 0 : mdDTO.Precio * (art.ImpuestoLista.IVATrasladado.Tasa / 100));
                            mdDTO.PrecioNeto = mdDTO.Precio + mdDTO.Impuesto;
                            // Rows whose discounted price is not positive, which includes lists
                            // where the article has no price at all, are dropped. These synthetic
                            // rows carry no detail id.
                            if (mdDTO.Precio > 0)
                                lisM.Add(mdDTO);
                            countListasAs++;
                        }
                    }

                }
            }


            return lisM;
        }

        /// <summary>
        /// Variant that expands each list row into several prices using the category profit margins
        /// defined for that list. The article must belong to a category that has a margin row for
        /// the list, otherwise the inner joins exclude it. Each generated price is the list price
        /// raised by one margin.
        /// </summary>
        public IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticuloPorUtilidad(long idArticulo, string ImpuestoArt, string moneda = "", bool PrecioPorUtilidad = false)
        {
            IList<MantenimientoDetalleDeListaDePrecio> lisM = new List<MantenimientoDetalleDeListaDePrecio>();
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asdEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosArticuloServicio asaEnt = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");
            IServiciosMantenimientoDetalleDeListaDePrecio asmdlpEnt = (IServiciosMantenimientoDetalleDeListaDePrecio)applicationContext.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            IServiciosListaDePrecio IserviciosListaDePrecioA = (IServiciosListaDePrecio)applicationContext.GetObject("ServiciosListaDePrecio");

            IServiciosArticuloServicio IserviciosArticuloA = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");

            DataTable dt;
            string query = string.Empty;

            // The article is loaded only for its key and name, which label every generated row.
            ArticuloServicio art = IserviciosArticuloA.BuscarArticuloPorEmpresaSucursal(idArticulo, false, false);

            // Column 7 holds lpcu.utilidad, a comma separated list of percentages; one output row
            // is built per entry. Rows are again ordered by list key and then by modification date
            // ascending.
            query = string.Format(@"	select a.clave, a.nombre, lp.clave, lp.nombre, mdlp.precio, mdlp.fechaModificacion, mdlp.id, lpcu.utilidad 
 from tblMantenimientoDetalleDeListaDePrecio as mdlp  
 inner join tblArticulos as a on mdlp.idArticulo = a.id  
 inner join tblCategoriasArticulos as c on c.id =  a.idCategoria
 inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio
 inner join tblListaDePreciosCategoriaUtilidad as lpcu on lpcu.idListaPrecio = lp.id 
 where lpcu.idCategoria = a.idCategoria and  idArticulo = {0}
order by lp.clave asc, mdlp.fechaModificacion asc", idArticulo);
            dt = asdEnt.ObtenerDataTable(localtransac, query);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The split is repeated for every generated price; j indexes the percentage
                // currently being applied.
                for (int j = 0; j < dt.Rows[i][7].ToString().Split(',').Count(); j++)
                {
                    MantenimientoDetalleDeListaDePrecio mdDTO = new MantenimientoDetalleDeListaDePrecio();
                    // Every price generated from the same detail row shares that row's id from
                    // column 6.
                    mdDTO.Id = int.Parse(dt.Rows[i][6].ToString());
                    mdDTO.Articulo = new ArticuloDTO();
                    mdDTO.Articulo.Clave = art.Clave;
                    mdDTO.Articulo.Nombre = art.Nombre;
                    mdDTO.ListaDePrecio = new ListaDePrecio();
                    mdDTO.ListaDePrecio.Clave = int.Parse(int.Parse(dt.Rows[i][2].ToString()).ToString("00"));
                    // Names are positional, "Precio 1", "Precio 2" and so on, following the order
                    // of the percentages in utilidad.
                    mdDTO.ListaDePrecio.Nombre = "Precio " + (j + 1);
                    // Price is the list price raised by the margin: with price 100 and utilidad
                    // "10,25" the two rows get 110 and 125. A non-numeric entry throws
                    // FormatException and aborts the whole call.
                    mdDTO.Precio = (decimal.Parse(dt.Rows[i][4].ToString()) * (decimal.Parse(dt.Rows[i][7].ToString().Split(',')[j]) / 100)) + decimal.Parse(dt.Rows[i][4].ToString());
                    mdDTO.Moneda = moneda;
                    // Same keep-last rule as in BuscarListaPrecioPorIdArticulo, applied to every
                    // generated price of a row: all prices from the newest row of each list are
                    // kept, and all prices from older rows of that list are skipped.
                    if (dt.Rows.Count == i + 1)
                    {
                        lisM.Add(mdDTO);
                    }
                    else
                    {
                        if (mdDTO.ListaDePrecio.Clave != int.Parse(int.Parse(dt.Rows[i + 1][2].ToString()).ToString("00")))
                            lisM.Add(mdDTO);
                    }

                }
            }
            return lisM;
        }

        /// <summary>
        /// Deletes every cost-list detail row matching the list key, provider and article; the
        /// statement is executed through ObtenerDataTable in the current transaction. History rows
        /// in tblHistoricosCostos are not touched here.
        /// </summary>
        public void EliminarDetalleMantenimientoListaCostoSL(long idArticulo, int idProveedor, int claveListaDeCosto)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;

            query = string.Format(@" delete tblMantenimientoDetalleDeListaDeCosto 
 where clavelistaDeCosto = {0} and idProveedor = {1} and idArticulo = {2} ", claveListaDeCosto, idProveedor, idArticulo);
            dt = asbEnt.ObtenerDataTable(localtransac, query);
        }

        /// <summary>
        /// Removes the article's price detail rows from each price list id in the comma separated
        /// listasSeleccionadas, one delete statement per id, all in the current transaction.
        /// </summary>
        public void EliminarDetalleCambioDePrecioSL(long idArticulo, string listasSeleccionadas)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            for (int i = 0; i < listasSeleccionadas.Split(',').Count(); i++)
            {
                // Each piece is parsed as long before it goes into the SQL, so a non-numeric id
                // throws FormatException and stops the loop, with the deletes for earlier ids
                // already executed.
                query = string.Format(@" delete tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = {0} and idArticulo = {1} ", long.Parse(listasSeleccionadas.Split(',')[i]), idArticulo);
                dt = asbEnt.ObtenerDataTable(localtransac, query);
            }


        }
        /// <summary>
        /// Deletes from one price list the rows of all articles whose ids are listed in ids, in a
        /// single statement.
        /// </summary>
        public void EliminarlosDetallesMantenimientoListaPrecioSL(string ids, int idListaDePrecio)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;

            // ListaDeEnteros re-emits each id as a parsed long, so "4, 7" becomes "4,7" inside the
            // IN clause, and any non-numeric piece throws before the delete runs.
            query = string.Format(@" delete tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = {0} and idArticulo in ({1}) ", idListaDePrecio, ListaDeEnteros(ids));
            dt = asbEnt.ObtenerDataTable(localtransac, query);

        }

        /// <summary>
        /// History report for one article in one provider's cost list. Rows are selected by
        /// provider and list key on the detail row and by article on the history row.
        /// </summary>
        public ListarptHistoricoCostosEnt obtenerHistoricoCostos(long idArticulo, int idProveedor, int claveListaDeCosto)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            ListarptHistoricoCostosEnt lboDTO = new ListarptHistoricoCostosEnt();
            // Column positions used below: 0–1 provider, 2 cost-list key, 3–4 article, 5 cost, 6–7
            // user, 8 modification date, 9 modification type. Users are inner joined, so history
            // rows without a user do not appear.
            query = string.Format(@" select p.clave,p.nombre, hp.clavelistaDeCosto, a.Clave,a.nombre,hp.costo,u.clave, u.nombre,hp.fechaModificacion,hp.tipoMod ,hp.costo 
 from tblHistoricosCostos as hp 
 inner join tblArticulos as a on a.id = hp.idArticulo 
 inner join tblUsuarios as u on u.id = hp.idUsuario 
 inner join tblProveedores as p on p.id  = hp.idProveedor
 left join tblMantenimientoDetalleDeListaDeCosto as mdlc on mdlc.id = hp.idMantenimientoDetalleDeListaDeCosto
 where mdlc.idProveedor = {0} and mdlc.clavelistaDeCosto = {1} and hp.idArticulo = {2} ", idProveedor, claveListaDeCosto, idArticulo);
            dt = asbEnt.ObtenerDataTable(localtransac, query);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    rptHistoricoCostosEnt hcDTO = new rptHistoricoCostosEnt();

                    hcDTO.ProveedorClave = int.Parse(row[0].ToString());
                    hcDTO.ProveedorNombre = row[1].ToString();
                    hcDTO.ClaveListaDeCosto = int.Parse(row[2].ToString());
                    hcDTO.ArticuloClave = row[3].ToString();
                    hcDTO.ArticuloNombre = row[4].ToString();
                    // Cost is kept at full precision here, unlike the two-decimal rounding in
                    // ObtenerModificacionesDeCosto.
                    hcDTO.Costo = decimal.Parse(row[5].ToString());
                    hcDTO.UsuarioClave = int.Parse(row[6].ToString());
                    hcDTO.UsuarioNombre = row[7].ToString();
                    hcDTO.FechaModificacion = DateTime.Parse(row[8].ToString());
                    hcDTO.TipoModificacion = row[9].ToString();
                    lboDTO.Add(hcDTO);
                }
            }
            return lboDTO;

        }

        /// <summary>
        /// Latest price of an article in one list: the query orders by modification date descending
        /// and takes only the top row, so the loop reads at most one row. Returns 0 when the
        /// article has no price in the list or when idLista matches no list.
        /// </summary>
        public decimal obtenerPreciodeListaPorArticulo(long idArticulo, int idLista)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            decimal Precio = 0;
            query = string.Format("select top(1) mdlp.precio, mdlp.fechaModificacion from tblMantenimientoDetalleDeListaDePrecio as mdlp inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio where lp.id = {0} and mdlp.idArticulo = {1} order by mdlp.fechaModificacion desc "
                , idLista, idArticulo);
            dt = asbEnt.ObtenerDataTable(localtransac, query);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Precio = decimal.Parse(row[0].ToString());
                }
            }
            return Precio;
        }

        /// <summary>
        /// Resolves the sale price of an article for a customer in a company and branch. The list
        /// is chosen in order: branch promotion list, customer list, sales account list, branch
        /// list, company list. A promotion list is then checked against its validity dates and the
        /// detail rows' own dates, and when that check fails the customer, branch and company
        /// lookups run again. precioNeto adds the list's tax rate, usarCostoListaParaVenta reads
        /// the detail cost in place of the price, and SegundaListaCliente switches to the
        /// customer's second list. Returns 0 when no price is found.
        /// </summary>
        public decimal obtenerPreciodeLista(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false, bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa iase = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            IServiciosSucursal iass = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosCliente iac = (IServiciosCliente)applicationContext.GetObject("ServiciosCliente");
            IServiciosListaDePrecio iaLP = (IServiciosListaDePrecio)applicationContext.GetObject("ServiciosListaDePrecio");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            decimal Precio = 0;
            int idLista = 0;
            // promocion marks that idLista came from the branch promotion lookup; fechapromocion
            // means the resolved list may be used without falling back; CliConListaPre marks that
            // the customer had a list of its own, which enables the branch fallback at the end.
            bool CliConListaPre = false, promocion = false, fechapromocion = false;
            // Promotion and customer lists are only considered when a customer is given; idCliente
            // 0 goes straight to the sales account, branch and company lookups.
            if (idCliente != 0)
            {
                //BUSCAR LISTA PROMOCION
                if (idSucursalSesion != 0)
                {
                    if (idLista == 0)
                    {
                        // With noAplicarPoticasMayVol false the promotion list is always looked
                        // up; when it is true the lookup happens only if MayVol is false. So only
                        // true together with true skips the promotion list.
                        if (!noAplicarPoticasMayVol)
                        {
                            idLista = iass.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                        }
                        else
                            if (!MayVol)
                        {
                            idLista = iass.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                        }
                        if (idLista > 0)
                        {
                            promocion = true;
                        }

                    }
                }
                //SI NO ENCONTRO LISTA PROMOCIONAL VALIDA, TRAEMOS LA LISTA PARA EL CLIENTE
                if (idLista == 0)
                {
                    // The customer's first list is tried; its second list replaces it only when
                    // the first exists and SegundaListaCliente is set. If the second lookup
                    // returns 0, idLista ends at 0 while CliConListaPre is still true, and the
                    // later lookups take over.
                    idLista = iac.ObtenerListaDePrecioCliente(idCliente, 1);
                    if (idLista > 0)
                    {
                        if (SegundaListaCliente)
                        {
                            idLista = iac.ObtenerListaDePrecioCliente(idCliente, 2);
                        }
                        CliConListaPre = true;
                    }

                }
            }

            // A list tied to the sales account counts as accepted: fechapromocion becomes true, so
            // the fallback below keeps it unless it is a promotion list with no row for the
            // article.
            if (idCuentaVenta > 0 && idLista == 0)
            {
                IServiciosCuentaVenta IServiciosCuentaVenta = (IServiciosCuentaVenta)applicationContext.GetObject("ServiciosCuentaVenta");
                idLista = IServiciosCuentaVenta.ObtenerIdListaDePrecio(idCuentaVenta);
                fechapromocion = idLista > 0;
            }

            //SI NO ENCONTRO LISTA PREGUNTAMOS POR LA SUCURSAL
            if (idSucursalSesion != 0 && idLista == 0)
            {
                // The branch's default list is used only when every earlier step returned 0.
                idLista = iass.ObtenerIdListaDePrecio(idSucursalSesion);
            }

            if (idEmpresaSesion != 0 && idLista == 0)
            {
                // The company's default list comes from tblEmpresas; isnull turns a company
                // without a list into 0, and the cast requires the scalar to be an int.
                idLista = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(cv.idListaDePrecio,0) from tblEmpresas cv where cv.Id = " + idEmpresaSesion);

            }
            // Index of the cost column in whichever detail query ends up in dt: 5 for the query
            // just below, 3 for the narrower fallback query.
            int colCosto = 5;
            // Columns: 0 price, 1 modification date, 2 list tax rate, 3 detail start date, 4
            // detail end date, 5 cost. The query also runs when idLista is 0; then it simply
            // returns no rows.
            query = string.Format("select precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock) inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1}"
                , idLista, idArticulo);
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            if (idLista != 0)
            {
                // The list entity is loaded only to read its type and validity dates.
                ListaDePrecio ldp = iaLP.ObtenerListaDePrecioDTO(idLista);
                //LISTA PROMOCIONAL
                if (dt.Rows.Count > 0)
                {
                    // Date checks apply only to a list whose type name is exactly "Promoción" and
                    // that was found through the promotion lookup; any other list leaves
                    // fechapromocion unchanged.
                    if (ldp.TipoListaDePrecio.Nombre == "Promoción")
                    {
                        if (promocion)
                        {
                            bool validaFechasPromocionales;
                            //VALIDA LA LISTA ENCONTRADA
                            validaFechasPromocionales = false;
                            // The list's validity range may be open on either side. Both dates
                            // missing means always valid; only the end means valid through that
                            // day; only the start means valid from that day; both means the range
                            // including its ends.
                            if (!ldp.VigenciaDesde.HasValue && !ldp.VigenciaHasta.HasValue)
                            {
                                validaFechasPromocionales = true;
                            }
                            if (!ldp.VigenciaDesde.HasValue && ldp.VigenciaHasta.HasValue)
                            {
                                // Round-tripping through ToShortDateString and Parse drops the
                                // time of day, so the comparison is by calendar date.
                                if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) <= System.DateTime.Parse(ldp.VigenciaHasta.Value.ToShortDateString()))
                                {
                                    validaFechasPromocionales = true;
                                }
                            }
                            if (ldp.VigenciaDesde.HasValue && !ldp.VigenciaHasta.HasValue)
                            {
                                if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) >= System.DateTime.Parse(ldp.VigenciaDesde.Value.ToShortDateString()))
                                {
                                    validaFechasPromocionales = true;
                                }
                            }
                            if (ldp.VigenciaDesde.HasValue && ldp.VigenciaHasta.HasValue)
                            {
                                if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) >= System.DateTime.Parse(ldp.VigenciaDesde.Value.ToShortDateString())
                                    && System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) <= ldp.VigenciaHasta.Value)
                                {
                                    validaFechasPromocionales = true;
                                }
                            }
                            // A valid list is not enough: at least one detail row must also fall
                            // inside its own fechaInicio–fechaFin window, with the same open-ended
                            // rules, for fechapromocion to become true.
                            if (validaFechasPromocionales)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        // An empty start and end on the row means the row has no
                                        // date limits of its own.
                                        if (string.IsNullOrEmpty(row[3].ToString()) && string.IsNullOrEmpty(row[4].ToString()))
                                        {
                                            fechapromocion = true;
                                        }
                                        if (string.IsNullOrEmpty(row[3].ToString()) && !string.IsNullOrEmpty(row[4].ToString()))
                                        {
                                            // Non-empty date columns are cast straight to
                                            // DateTime; empty ones, rendered from DBNull as "",
                                            // decide which of the four cases applies.
                                            if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) <= System.DateTime.Parse(((DateTime)row[4]).ToShortDateString()))
                                            {
                                                fechapromocion = true;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(row[3].ToString()) && string.IsNullOrEmpty(row[4].ToString()))
                                        {
                                            if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) >= System.DateTime.Parse(((DateTime)row[3]).ToShortDateString()))
                                            {
                                                fechapromocion = true;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(row[3].ToString()) && !string.IsNullOrEmpty(row[4].ToString()))
                                        {
                                            if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) >= System.DateTime.Parse(((DateTime)row[3]).ToShortDateString())
                                                && System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) <= System.DateTime.Parse(((DateTime)row[4]).ToShortDateString()))
                                            {
                                                fechapromocion = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A promotion list with no row for this article is never accepted, whichever step
            // found it.
            if (dt.Rows.Count == 0 && idLista != 0 ? iaLP.ObtenerListaDePrecioDTO(idLista).TipoListaDePrecio.Nombre == "Promoción" : false) fechapromocion = false;
            // Falling back resets idLista and repeats only the customer, branch and company steps;
            // the promotion and sales account lookups are not repeated. This also runs for
            // customer, branch and company lists, since nothing above sets fechapromocion for
            // them, and then usually resolves the same list again.
            if (!fechapromocion)
            {
                //LA LISTA PROMOCIONAL NO ES VALIDA, BUSCAMOS LISTA DE PRECIOS NORMAL
                idLista = 0;
                if (idCliente != 0)
                    if (idLista == 0)
                    {
                        // The customer list is looked up the same way as in the first pass,
                        // including the switch to the second list.
                        idLista = iac.ObtenerListaDePrecioCliente(idCliente, 1);
                        if (idLista > 0)
                        {
                            if (SegundaListaCliente)
                            {
                                idLista = iac.ObtenerListaDePrecioCliente(idCliente, 2);
                            }
                            CliConListaPre = true;
                        }
                    }

                if (idSucursalSesion != 0)
                    if (idLista == 0)
                    {
                        idLista = iass.ObtenerIdListaDePrecio(idSucursalSesion);
                    }

                // The company list is again the last resort, used only when the customer and
                // branch gave nothing.
                if (idEmpresaSesion != 0)
                    if (idLista == 0)
                    {
                        idLista = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(cv.idListaDePrecio,0) from tblEmpresas cv where cv.Id = " + idEmpresaSesion);
                    }
                // The fallback query drops the date columns, so the cost moves to index 3, which
                // is why colCosto is updated right after.
                query = string.Format("select precio, fechaModificacion, imp.tasa, mdlp.costo from tblMantenimientoDetalleDeListaDePrecio as mdlp inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1}"
               , idLista, idArticulo);
                dt = asbEnt.ObtenerDataTable(localtransac, query);
                colCosto = 3;
            }

            // If several detail rows exist for the list and article, the last one read sets the
            // price.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (precioNeto)
                    {
                        // A net price adds the list's tax rate from column 2: price 100 at rate 16
                        // gives 116. With usarCostoListaParaVenta the cost column replaces the
                        // price in both terms.
                        Precio = decimal.Parse(row[usarCostoListaParaVenta ? colCosto : 0].ToString()) + (decimal.Parse(row[usarCostoListaParaVenta ? colCosto : 0].ToString()) * (decimal.Parse(row[2].ToString()) / 100));
                    }
                    else
                    {
                        // Without precioNeto the stored price, or cost, is returned unchanged.
                        Precio = decimal.Parse(row[usarCostoListaParaVenta ? colCosto : 0].ToString());
                    }
                }
            }

            //SINO ENCONTRÓ PRECIO EN LA LISTA ESTABLECIDA, BUSCAMOS EL PRECIO EN LA SUCURSAL 
            if (Precio == 0 && CliConListaPre)
            {
                if (idSucursalSesion != 0)
                {
                    idLista = iass.ObtenerIdListaDePrecio(idSucursalSesion);
                }
                // This query has only price, date and rate, in positions 0 to 2.
                query = string.Format("select precio, fechaModificacion, imp.tasa from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock) inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1}"
               , idLista, idArticulo);
                dt = asbEnt.ObtenerDataTable(localtransac, query);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (precioNeto)
                        {
                            Precio = decimal.Parse(row[usarCostoListaParaVenta ? colCosto : 0].ToString()) + (decimal.Parse(row[usarCostoListaParaVenta ? colCosto : 0].ToString()) * (decimal.Parse(row[2].ToString()) / 100));
                        }
                        else
                        {
                            // Here a DBNull price is read as 0 rather than failing the parse, so
                            // the method returns 0 in that case.
                            Precio = decimal.Parse(row[0] == DBNull.Value ? "0" : row[0].ToString());
                        }
                    }
                }
            }

            return Precio;
        }

        /// <summary>
        /// Minimum sale price for an article. The list is resolved through the same promotion,
        /// customer, sales account, branch and company chain, without any date validation, and the
        /// minimum comes from the detail row's cost and candadoPorcentaje through
        /// ObtenerPrecioMinimo. When the first list yields 0, the branch list and then the company
        /// list are tried in turn.
        /// </summary>
        public decimal obtenerPreciodeMinimo(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false
            , bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa iase = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            IServiciosSucursal iass = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosCliente iac = (IServiciosCliente)applicationContext.GetObject("ServiciosCliente");
            IServiciosListaDePrecio iaLP = (IServiciosListaDePrecio)applicationContext.GetObject("ServiciosListaDePrecio");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            int idLista = 0;
            decimal precioMinimo = 0;
            bool fechapromocion = false;
            // Same promotion rule as in obtenerPreciodeLista: only noAplicarPoticasMayVol true
            // together with MayVol true skips the promotion lookup.
            if (idCliente != 0)
            {
                //BUSCAR LISTA PROMOCION
                if (idSucursalSesion != 0)
                    if (!noAplicarPoticasMayVol)
                    {
                        idLista = iass.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                    }
                    else
                        if (!MayVol)
                    {
                        idLista = iass.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                    }
                //SI NO ENCONTRO LISTA PROMOCIONAL VALIDA, TRAEMOS LA LISTA PARA EL CLIENTE
                if (idLista == 0)
                {
                    idLista = iac.ObtenerListaDePrecioCliente(idCliente, 1);
                    if (idLista > 0)
                    {
                        if (SegundaListaCliente)
                        {
                            idLista = iac.ObtenerListaDePrecioCliente(idCliente, 2);
                        }
                    }

                }
            }

            if (idCuentaVenta > 0 && idLista == 0)
            {
                IServiciosCuentaVenta IServiciosCuentaVenta = (IServiciosCuentaVenta)applicationContext.GetObject("ServiciosCuentaVenta");
                idLista = IServiciosCuentaVenta.ObtenerIdListaDePrecio(idCuentaVenta);
                fechapromocion = idLista > 0;
            }

            //SI NO ENCONTRO LISTA PREGUNTAMOS POR LA SUCURSAL
            if (idSucursalSesion != 0 && idLista == 0)
            {
                idLista = iass.ObtenerIdListaDePrecio(idSucursalSesion);
            }

            if (idEmpresaSesion != 0 && idLista == 0)
            {
                idLista = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(cv.idListaDePrecio,0) from tblEmpresas cv where cv.Id = " + idEmpresaSesion);
            }

            // Columns 5 cost, 6 divisor and 7 candadoPorcentaje are what ObtenerPrecioMinimo
            // reads; top 1 limits the result to a single detail row.
            query = string.Format("select top 1 precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo,divisor,candadoPorcentaje  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock) inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1}"
              , idLista, idArticulo);
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            //1ER ITERACION... PRECIO DE LA LISTA DEL CLIENTE
            if (idLista != 0)
            {
                // First attempt: the list found by the chain above.
                precioMinimo = ObtenerPrecioMinimo(iaLP, dt, idLista, precioMinimo);
            }

            // A minimum of 0 means no row or a zero cost, and the branch list is tried next. If
            // idSucursalSesion is 0, idLista keeps its previous value and the same list is queried
            // again.
            if (precioMinimo == 0)
            {
                //Si no hubiera precio en la lista, se busca el precio en la sucursal 
                if (idSucursalSesion != 0)
                {
                    idLista = iass.ObtenerIdListaDePrecio(idSucursalSesion);
                }
                query = string.Format("select top 1 precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo,divisor,candadoPorcentaje  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock) inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1}"
               , idLista, idArticulo);
                dt = asbEnt.ObtenerDataTable(localtransac, query);

                //2DA ITERACION... PRECIO DE LA LISTA DE LA SUCURSAL
                if (idLista != 0)
                {
                    precioMinimo = ObtenerPrecioMinimo(iaLP, dt, idLista, precioMinimo);
                }

            }

            // Final attempt uses the company's default list, again keeping the previous idLista
            // when no company is given.
            if (precioMinimo == 0)
            {
                //SINO ENCONTRÓ PRECIO EN LA SUCURSAL, BUSCAMOS EL PRECIO EN LA EMPRESA
                if (idEmpresaSesion != 0)
                { idLista = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(cv.idListaDePrecio,0) from tblEmpresas cv where cv.Id = " + idEmpresaSesion); }

                query = string.Format("select top 1 precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo,divisor,candadoPorcentaje  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock) inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1}"
               , idLista, idArticulo);
                dt = asbEnt.ObtenerDataTable(localtransac, query);

                //3ER ITERACION... PRECIO DE LA LISTA DE LA EMPRESA
                if (idLista != 0)
                {
                    precioMinimo = ObtenerPrecioMinimo(iaLP, dt, idLista, precioMinimo);
                }

            }

            return precioMinimo;
        }

        /// <summary>
        /// Takes the cost in column 5 as the minimum and, when candadoPorcentaje in column 7 is
        /// positive, raises it by that percentage: cost 80 with candado 25 gives 100. An empty or
        /// zero candado leaves the plain cost. With several rows the last one wins, and with no
        /// rows the incoming precioMinimo is returned unchanged.
        /// </summary>
        private static decimal ObtenerPrecioMinimo(IServiciosListaDePrecio lp, DataTable tablaDetalle, int idLista, decimal precioMinimo)
        {
            ListaDePrecio ldp = lp.ObtenerListaDePrecioDTO(idLista);
            if (tablaDetalle.Rows.Count > 0)
            {
                foreach (DataRow row in tablaDetalle.Rows)
                {
                    precioMinimo = decimal.Parse(row[5].ToString());
                    if (!string.IsNullOrEmpty(row[7].ToString()))
                    {
                        //Si el divisor tiene un valor, ya no aplicamos el candado a la ultima compra, ahora el precio mínimo se calcula sobre el costo de la lista. 
                        //Se ingreso esta modificación ya que si el divisor se deja en 1 y el candado tiene un valor no detecta ninguna modificación.
                        if (decimal.Parse(row[7].ToString()) > 0)
                        {
                            precioMinimo = decimal.Parse(row[5].ToString()) * (1 + (decimal.Parse(row[7].ToString()) / 100));
                        }
                    }
                }
            }
            return precioMinimo;
        }

        /// <summary>
        /// Tells whether the list that obtenerPreciodeLista would pick first is usable as is: true
        /// when it comes from a sales account, or when it is a branch promotion list of type
        /// "Promoción" inside its validity dates and the article has at least one row in it. Unlike
        /// obtenerPreciodeLista, the detail rows' own fechaInicio and fechaFin are not checked
        /// here.
        /// </summary>
        public bool ListaPromocionValida(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false, bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false)
        {

            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa iase = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            IServiciosSucursal iass = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosCliente iac = (IServiciosCliente)applicationContext.GetObject("ServiciosCliente");
            IServiciosListaDePrecio iaLP = (IServiciosListaDePrecio)applicationContext.GetObject("ServiciosListaDePrecio");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            int idLista = 0;
            bool promocion = false, fechapromocion = false;
            if (idCliente != 0)
            {
                //BUSCAR LISTA PROMOCION
                if (idSucursalSesion != 0)
                    if (idLista == 0)
                    {
                        // Same promotion rule as in the price methods: the lookup is skipped only
                        // when noAplicarPoticasMayVol and MayVol are both true.
                        if (!noAplicarPoticasMayVol)
                        {
                            idLista = iass.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                        }
                        else
                            if (!MayVol)
                        {
                            idLista = iass.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                        }
                        if (idLista > 0)
                        {
                            promocion = true;
                        }

                    }
                //SI NO ENCONTRO LISTA PROMOCIONAL VALIDA, TRAEMOS LA LISTA PARA EL CLIENTE
                if (idLista == 0)
                {
                    idLista = iac.ObtenerListaDePrecioCliente(idCliente, 1);
                    if (idLista > 0)
                    {
                        if (SegundaListaCliente)
                        {
                            idLista = iac.ObtenerListaDePrecioCliente(idCliente, 2);
                        }
                    }

                }

            }

            if (idCuentaVenta > 0 && idLista == 0)
            {
                IServiciosCuentaVenta IServiciosCuentaVenta = (IServiciosCuentaVenta)applicationContext.GetObject("ServiciosCuentaVenta");
                idLista = IServiciosCuentaVenta.ObtenerIdListaDePrecio(idCuentaVenta);
                // A sales account list makes the result true straight away, even if the article
                // has no row in it.
                fechapromocion = idLista > 0;
            }

            //SI NO ENCONTRO LISTA PREGUNTAMOS POR LA SUCURSAL
            if (idSucursalSesion != 0 && idLista == 0)
            {
                idLista = iass.ObtenerIdListaDePrecio(idSucursalSesion);
            }

            if (idEmpresaSesion != 0 && idLista == 0)
            {
                idLista = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(cv.idListaDePrecio,0) from tblEmpresas cv where cv.Id = " + idEmpresaSesion);

            }

            // The detail rows are needed only to know whether the article appears in the list at
            // all.
            query = string.Format("select precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock) inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1}"
                , idLista, idArticulo);
            dt = asbEnt.ObtenerDataTable(localtransac, query);
            if (idLista != 0)
            {
                ListaDePrecio ldp = iaLP.ObtenerListaDePrecioDTO(idLista);
                //LISTA PROMOCIONAL
                if (dt.Rows.Count > 0)
                {
                    if (ldp.TipoListaDePrecio.Nombre == "Promoción")
                    {
                        if (promocion)
                        {
                            //VALIDA LA LISTA ENCONTRADA
                            if (!ldp.VigenciaDesde.HasValue && !ldp.VigenciaHasta.HasValue)
                            {
                                fechapromocion = true;
                            }
                            if (!ldp.VigenciaDesde.HasValue && ldp.VigenciaHasta.HasValue)
                            {
                                if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) <= System.DateTime.Parse(ldp.VigenciaHasta.Value.ToShortDateString()))
                                {
                                    fechapromocion = true;
                                }
                            }
                            if (ldp.VigenciaDesde.HasValue && !ldp.VigenciaHasta.HasValue)
                            {
                                if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) >= System.DateTime.Parse(ldp.VigenciaDesde.Value.ToShortDateString()))
                                {
                                    fechapromocion = true;
                                }
                            }
                            if (ldp.VigenciaDesde.HasValue && ldp.VigenciaHasta.HasValue)
                            {
                                if (System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) >= System.DateTime.Parse(ldp.VigenciaDesde.Value.ToShortDateString())
                                    && System.DateTime.Parse(System.DateTime.Now.ToShortDateString()) <= ldp.VigenciaHasta.Value)
                                {
                                    fechapromocion = true;
                                }
                            }

                        }

                    }
                }
            }
            return fechapromocion;
        }

        /// <summary>
        /// Offer report by price list, company and branch. Empty list, company or branch key
        /// strings are filled with every key in the matching table; then for every combination one
        /// query lists the articles whose discount policy is attached to that branch, with the
        /// policy percentage, the discounted price and a cost whose formula depends on the costing
        /// type of inventory account claveCuenta. The caller's where must start with the keyword
        /// "where", which is rewritten to " and ".
        /// </summary>
        public ListarptProductosOfertados ObtenerArticulosOfertadosCosto(string where, string orderby, string claveListas, string clavesEmp, string clavesSuc, string claveCuenta)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa ise = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            IServiciosSucursal iss = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");

            DataTable dt;
            ListarptProductosOfertados lpoDTO = new ListarptProductosOfertados();
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosCuentaInventario iscuenta = (IServiciosCuentaInventario)applicationContext.GetObject("ServiciosCuentaInventario");
            IServiciosListaDePrecio ISlp = (IServiciosListaDePrecio)applicationContext.GetObject("ServiciosListaDePrecio");
            string query = string.Empty;
            if (string.IsNullOrEmpty(claveListas))
            {
                // With no list keys given, every price list's key is collected into a comma
                // separated string.
                dt = asbEnt.ObtenerDataTable(localtransac, "Select clave from tblListaDePrecios");
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        claveListas = claveListas + int.Parse(row[0].ToString()) + ",";
                    }
                }
                // Strips the trailing comma left by the loop: "1,2,3," becomes "1,2,3"; an empty
                // table leaves an empty string and no query runs.
                claveListas = !string.IsNullOrEmpty(claveListas) ? claveListas.Substring(0, claveListas.Length - 1) : "";
            }

            if (!string.IsNullOrEmpty(claveListas))
            {
                for (int i = 0; i < claveListas.Split(',').Count(); i++)
                {
                    // Each list key is resolved to its entity so its id can filter the detail rows
                    // and its key and name can label the output.
                    ListaDePrecio l1 = ISlp.FindByProperties(new[] { "Clave" }, new object[] { int.Parse(claveListas.Split(',')[i].ToString()) });
                    // clavesEmp is filled only on the first pass; later lists reuse the same
                    // company keys.
                    if (string.IsNullOrEmpty(clavesEmp))
                    {
                        dt = asbEnt.ObtenerDataTable(localtransac, "Select clave from tblEmpresas");
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                clavesEmp = clavesEmp + int.Parse(row[0].ToString()) + ",";
                            }
                        }
                        clavesEmp = clavesEmp.Substring(0, clavesEmp.Length - 1);
                    }
                    for (int o = 0; o < clavesEmp.Split(',').Count(); o++)
                    {
                        // Each company key is resolved to its entity, whose id scopes the branch
                        // lookup and whose key and name label the rows.
                        Empresa l5 = ise.FindByProperties(new[] { "Clave" }, new object[] { int.Parse(clavesEmp.Split(',')[o].ToString()) });
                        // clavesSuc is filled from the first company's branches and then kept, so
                        // later companies are queried with those same branch keys.
                        if (string.IsNullOrEmpty(clavesSuc))
                        {
                            dt = asbEnt.ObtenerDataTable(localtransac, "Select clave from tblSucursales where idEmpresa = " + l5.Id);
                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    clavesSuc = clavesSuc + int.Parse(row[0].ToString()) + ",";
                                }
                            }
                            clavesSuc = clavesSuc.Substring(0, clavesSuc.Length - 1);
                        }
                        for (int h = 0; h < clavesSuc.Split(',').Count(); h++)
                        {

                            // The branch is looked up by key within the current company; its key
                            // and name label every row of this combination.
                            Sucursal s2 = iss.FindByProperties(new[] { "Clave", "Empresa.Id" }, new object[] { int.Parse(clavesSuc.Split(',')[h].ToString()), l5.Id });

                            string costover = "";
                            // The costing type is read for every combination, though it depends
                            // only on claveCuenta.
                            enumTipoCosteoArticulo tipo = iscuenta.ObtenerCosteoCuentaInventario(int.Parse(claveCuenta));
                            if (tipo == enumTipoCosteoArticulo.Estandar || tipo == enumTipoCosteoArticulo.Promedio)
                            {
                                // Standard and average costing take the latest non-cancelled
                                // charge cost of the article for that company, branch and account,
                                // newest by date.
                                costover = " (select top 1 ac.Costo from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp.Split(',')[o].ToString() + ")) and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp.Split(',')[o].ToString() + ") and suc.clave in (" + clavesSuc.Split(',')[h].ToString() + ")) and ac.IdCuentaInventario = " + claveCuenta + " and ac.idArticuloServicio = a.id and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ), ";

                            }
                            else
                            {
                                costover = @"SET NOCOUNT ON select  ac.*,(select SUM(cantidadAbono) cantidad from tblArticuloCosteo AC1 where ac1.idAfecta =  ac.id) as totalAbonos into #temEntradas
from tblArticuloCosteo AC where fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0 and  ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp.Split(',')[o].ToString() + ")) and ac.IdSucursal = in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp.Split(',')[o].ToString() + ") and suc.clave in (" + clavesSuc.Split(',')[h].ToString() + ")) and ac.IdCuentaInventario = " + claveCuenta + " and ac.idArticuloServicio  = a.id  order by fecha" +
                                     " SET NOCOUNT OFF " +
                                    "select top 1 isnull(costo,0) from #temEntradas where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha asc" +
                                    " drop table #temEntradas ";
                            }

                            // Column order used by the mapping: 0 detail id, 1–2 article, 3–4
                            // policy, 5 list price, 6 discount percentage, 7 cost, 8–9 detail
                            // dates, 10 policy active, 11 detail active, 12 assigned lists. The
                            // cost text ends in a comma so it slots between columns 6 and 8.
                            query = string.Format(@"select pdd.id, a.clave,a.nombre,pd.clave,pd.nombre,mlp.precio, pdd.porcentaje, " +
                                   costover +
                                   " pdd.fechaInicio, pdd.fechaFin, pd.activo, pdd.activo, pd.listasAsignadas,pd.id " +
                                   " from tblPoliticasDescuentosDetalle as pdd " +
                                    " inner join tblPoliticasDescuentos as pd on  pd.id= pdd.idPoliticasDescuentos" +
                                    " inner join tblArticulos as a on  a.idPoliticaDescuento = pd.id  " +
                                    " inner join tblMantenimientoDetalleDeListaDePrecio as mlp on mlp.idArticulo = a.id " +
                                    " inner join tblPoliticasSucursales ps on ps.idPolitica = pd.id " +
                                    " inner join tblCategoriasArticulos as ca on a.idCategoria =  ca.id" +
                                   " where idPoliticaDescuento is not null and mlp.idListaDePrecio = " + l1.Id + " and ps.idSucursal = " +
                                   iss.FindByProperties(new[] { "Clave", "Empresa.Id" }, new object[] { int.Parse(clavesSuc.Split(',')[h].ToString()), int.Parse(clavesEmp.Split(',')[o].ToString()) }).Id.ToString());
                            // The query already has a where clause, so the caller's leading
                            // "where" is turned into " and ". The replacement is stored back into
                            // where itself, so after the first combination the text no longer
                            // contains the keyword and is appended as it stands.
                            @where = @where.Replace("where", " and ");
                            query = query + @where;

                            query = query + " order by " + orderby;
                            // One query runs per list, company and branch combination, and all
                            // results land in the same report list.
                            dt = asbEnt.ObtenerDataTable(localtransac, query);

                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    rptProductosOfertados poDTO = new rptProductosOfertados();
                                    poDTO.Id = int.Parse(row[0].ToString());
                                    poDTO.EmpresaClave = l5.Clave;
                                    poDTO.EmpresaNombre = l5.Nombre;
                                    poDTO.SucursalClave = s2.Clave;
                                    poDTO.SucursalNombre = s2.Nombre;
                                    poDTO.ArticuloClave = int.Parse(row[1].ToString());
                                    poDTO.ArticuloNombre = row[2].ToString();
                                    poDTO.PoliticaClave = int.Parse(row[3].ToString());
                                    poDTO.PoliticaNombre = row[4].ToString();
                                    // Two-decimal rounding by format and reparse, as elsewhere;
                                    // the discounted price is computed from the rounded values, so
                                    // 200 at 15 percent gives 170.
                                    poDTO.Precio = decimal.Parse(decimal.Parse(row[5].ToString()).ToString("#,##0.00"));
                                    poDTO.PorcDescInc = decimal.Parse(decimal.Parse(row[6].ToString()).ToString("0.00"));
                                    poDTO.PrecioConDescInc = decimal.Parse((poDTO.Precio - (poDTO.Precio * (poDTO.PorcDescInc / 100))).ToString("#,##0.00"));
                                    // A missing cost, meaning no matching costing rows, is
                                    // reported as 0.
                                    if (string.IsNullOrEmpty(row[7].ToString()))
                                    {
                                        poDTO.Costo = 0;
                                    }
                                    else
                                    {
                                        poDTO.Costo = decimal.Parse(decimal.Parse(row[7].ToString()).ToString("#,##0.00"));
                                    }
                                    // Empty detail dates map to null, meaning the offer has no
                                    // start or end limit.
                                    if (string.IsNullOrEmpty(row[8].ToString()))
                                    {
                                        poDTO.FechaInicio = null;
                                    }
                                    else
                                    {
                                        poDTO.FechaInicio = DateTime.Parse(row[8].ToString());
                                    }
                                    if (string.IsNullOrEmpty(row[9].ToString()))
                                    {
                                        poDTO.FechaFin = null;
                                    }
                                    else
                                    {
                                        poDTO.FechaFin = DateTime.Parse(row[9].ToString());
                                    }
                                    // The active flags must render as "True" or "False" for
                                    // Boolean.Parse to succeed.
                                    poDTO.ListaActiva = Boolean.Parse(row[10].ToString());
                                    poDTO.DetalleActivo = Boolean.Parse(row[11].ToString());
                                    // listasAsignadas is shown with '-' turned into ','.
                                    poDTO.ListasAsignadas = row[12].ToString().Replace('-', ',');
                                    poDTO.ListaPrecioClave = l1.Clave;
                                    poDTO.ListaPrecioNombre = l1.Nombre;
                                    lpoDTO.Add(poDTO);
                                }
                            }
                        }
                    }
                }
            }


            return lpoDTO;
        }

        /// <summary>
        /// Offer report across all branches, without cost. When claveListas is given, the list ids
        /// are used to restrict the detail rows; with an empty claveListas every list's rows
        /// appear. where is handled as in ObtenerArticulosOfertadosCosto.
        /// </summary>
        public ListarptProductosOfertados ObtenerArticulosOfertados(string where, string orderby, string claveListas)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListarptProductosOfertados lpoDTO = new ListarptProductosOfertados();
            IServiciosListaDePrecio ISlp = (IServiciosListaDePrecio)applicationContext.GetObject("ServiciosListaDePrecio");
            string idsListas = "";
            string query = string.Empty;

            if (!string.IsNullOrEmpty(claveListas))
            {
                for (int i = 0; i < claveListas.Split(',').Count(); i++)
                {
                    // Each list key is looked up by its Clave property and the id of the match is
                    // appended to idsListas.
                    idsListas = idsListas + ISlp.FindByProperties(new[] { "Clave" }, new object[] { int.Parse(claveListas.Split(',')[i].ToString()) }).Id.ToString();
                }
            }

            query = string.Empty;
            // Column order: 0 article id, 1–2 article key and name, 3 list price, 4 percentage,
            // 5–6 detail dates, 7–8 active flags, 9 assigned lists, 10 category key.
            query = string.Format(@"select a.id,a.clave,a.nombre,mlp.precio,pdd.porcentaje,pdd.fechaInicio,pdd.fechaFin,pd.activo,pdd.activo,pd.listasAsignadas,ca.Clave 
from tblPoliticasDescuentosDetalle as pdd 
inner join tblPoliticasDescuentos as pd on  pd.id= pdd.idPoliticasDescuentos
inner join tblArticulos as a on  a.idPoliticaDescuento = pd.id 
inner join tblMantenimientoDetalleDeListaDePrecio as mlp on mlp.idArticulo = a.id 
inner join tblCategoriasArticulos as ca on a.idCategoria =  ca.id
where idPoliticaDescuento is not null " + (claveListas != "" ? " and mlp.idListaDePrecio = " + idsListas : ""));
            // The leading "where" of the caller's text becomes " and " because the query already
            // has its own where clause.
            @where = @where.Replace("where", " and ");
            query = query + @where;

            query = query + " order by " + orderby;
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    rptProductosOfertados poDTO = new rptProductosOfertados();
                    // Here Id is the article id from column 0, not a policy detail id as in
                    // ObtenerArticulosOfertadosCosto.
                    poDTO.Id = int.Parse(row[0].ToString());
                    poDTO.ArticuloClave = int.Parse(row[1].ToString());
                    poDTO.ArticuloNombre = row[2].ToString();
                    poDTO.Precio = decimal.Parse(decimal.Parse(row[3].ToString()).ToString("#,##0.00"));
                    poDTO.PorcDescInc = decimal.Parse(decimal.Parse(row[4].ToString()).ToString("0.00"));
                    poDTO.PrecioConDescInc = decimal.Parse((poDTO.Precio - (poDTO.Precio * (poDTO.PorcDescInc / 100))).ToString("#,##0.00"));
                    if (string.IsNullOrEmpty(row[5].ToString()))
                    {
                        poDTO.FechaInicio = null;
                    }
                    else
                    {
                        poDTO.FechaInicio = DateTime.Parse(row[5].ToString());
                    }
                    if (string.IsNullOrEmpty(row[6].ToString()))
                    {
                        poDTO.FechaFin = null;
                    }
                    else
                    {
                        poDTO.FechaFin = DateTime.Parse(row[6].ToString());
                    }
                    poDTO.ListaActiva = Boolean.Parse(row[7].ToString());
                    poDTO.DetalleActivo = Boolean.Parse(row[8].ToString());
                    poDTO.ListasAsignadas = row[9].ToString().Replace('-', ',');
                    lpoDTO.Add(poDTO);
                }
            }
            return lpoDTO;
        }

        /// <summary>
        /// Net price report per list and article. The SQL computes column 61, precioconIVA, from
        /// the price less the article's preset discount and the tax scheme key: 0 no tax, 1 plus
        /// IVA, 2 plus IEPS, 10 price taken as is. Price 100 with 10 percent discount and IVA 16
        /// under key 1 gives 90 times 1.16, or 104.4. Any other key yields NULL and the report row
        /// keeps its default price. The caller's where is appended verbatim after the joins, so it
        /// must start with "where".
        /// </summary>
        public ListarptClaseListaDePrecio ObtenerListasDePreciosNetos(string where, string orderby)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListarptClaseListaDePrecio lcpDTO = new ListarptClaseListaDePrecio();
            DataTable dt;
            IServiciosUsuario isu = (IServiciosUsuario)applicationContext.GetObject("ServiciosUsuario");

            // Reads the user's special options string; field 8 of its '|' separated values is
            // parsed as a bool, so the string must have at least nine fields with true or false in
            // that position.
            string cadenaOpcionesUsuario = isu.ObtenerOpcionesEspecialesUsuario(int.Parse(sm.idUsuario));

            bool umedida = bool.Parse(cadenaOpcionesUsuario.Split('|')[8]);
            string query = string.Empty;
            // Column map: 0–8 article, price, rate, unit, detail id and list; 9–48 four levels of
            // line hierarchy, five columns each for tblNiveles and tblLineas; 49–50 category;
            // 51–52 article type; 53 currency; 54 category margin; 55 article margin; 56–60 price
            // names; 61 net price.
            query = string.Format(@"select a.Clave,a.Nombre,precio,imp.tasa,um.nombre,um.abreviacion,mdlp.id,lp.Clave,lp.Nombre, 
 ISNULL(n.id,0), ISNULL(n.clave,0), ISNULL(n.numeroNivel,0), ISNULL(n.lineaImpresion,''), ISNULL(n.nombre,''), 
 ISNULL(li.idNivel,0), ISNULL(li.idPadreNivel,0), ISNULL(li.idClaseLinea,0), ISNULL(li.idCentroCosto,0), ISNULL(li.SubCuenta,''),
 ISNULL(pa.id,0), ISNULL(pa.clave,0), ISNULL(pa.numeroNivel,0), ISNULL(pa.lineaImpresion,''), ISNULL(pa.nombre,''),
 ISNULL(lipa.idNivel,0), ISNULL(lipa.idPadreNivel,0), ISNULL(lipa.idClaseLinea,0), ISNULL(lipa.idCentroCosto,0), ISNULL(lipa.SubCuenta,''),
 ISNULL (pa1.id,0), ISNULL(pa1.clave,0), ISNULL(pa1.numeroNivel,0), ISNULL(pa1.lineaImpresion,''), ISNULL(pa1.nombre,''),
 ISNULL(lipa1.idNivel,0), ISNULL(lipa1.idPadreNivel,0), ISNULL(lipa1.idClaseLinea,0), ISNULL(lipa1.idCentroCosto,0), ISNULL(lipa1.SubCuenta,''),
 ISNULL(pa2.id,0), ISNULL(pa2.clave,0), ISNULL(pa2.numeroNivel,0), ISNULL(pa2.lineaImpresion,''), ISNULL(pa2.nombre,''),
 ISNULL(lipa2.idNivel,0), ISNULL(lipa2.idPadreNivel,0), ISNULL(lipa2.idClaseLinea,0), ISNULL(lipa2.idCentroCosto,0), ISNULL(lipa2.SubCuenta,''),
 ca.Clave, ca.Nombre, ta.Clave, 
 ta.Nombre, 
 m.nombrePlural,
 (select lpcu2.utilidad from tblListaDePreciosCategoriaUtilidad as lpcu2 inner join tblListaDePrecios as lp2 on lp2.id = lpcu2.idListaPrecio where lp2.id = lp.id and lpcu2.idCategoria = ca.id) , 
 a.porcentageUtilidad, 
 lp.nombrePrecio1,
 lp.nombrePrecio2,
 lp.nombrePrecio3,
 lp.nombrePrecio4,
 lp.nombrePrecio5, 

(select 
case 
  when impAP.clave =0 then 
 (mdlp.precio * (100 - isnull(a.descuentoPreviamenteAsignado,0))/100) 
 when impAP.clave =1 then 
 ((mdlp.precio * (100 - isnull(a.descuentoPreviamenteAsignado,0))/100) * (1 + iva.tasa / 100)) 
 when impAP.clave =2 then 
 ((mdlp.precio * (100 - isnull(a.descuentoPreviamenteAsignado,0))/100)* (1 + ieps.tasa / 100)) 
 when impAP.clave =10 then 
 (mdlp.precio)  
 END) as precioconIVA 
 from tblMantenimientoDetalleDeListaDePrecio as mdlp 
 inner join tblArticulos as a on a.id = mdlp.idArticulo 
 left join tblMonedas as m on m.id = a.idMonedaDelPrecio 
 inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
 inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
 inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio 
 left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto 
 left join tblNiveles n on n.id = a.idLinea 
 left join tblLineas li on li.idNivel = n.id 
 left join tblNiveles pa on pa.id = li.idPadreNivel 
 left join tblLineas lipa on lipa.idNivel = pa.id 
 left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel 
 left join tblLineas lipa1 on lipa1.idNivel = pa1.id 
 left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel 
 left join tblLineas lipa2 on lipa2.idNivel = pa2.id 
 left join tblTiposArticulo ta on ta.id = a.idTipo 
 left join tblProveedores as p on p.id = a.proveedorAsignado
 inner join tblArticuloImpuestosAplicables impAp on impAP.id = a.idImpuestoLista
 left join tblImpuestosTipos impTipo on impTipo.id = impAP.id
 left join tblImpuestosVentasCompras iva on iva.id = impAP.IdIVATrasladado
 left join tblImpuestosVentasCompras ieps on ieps.id = impAP.IdIEPSTrasladado");
            query = query + @where;

            // Newest modification first within the caller's order, so the de-duplication below
            // keeps the latest row of each list and article.
            query = query + " order by " + orderby + ", mdlp.fechaModificacion desc";
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            if (dt.Rows.Count > 0)
            {
                string lis = "";
                string arti = "";
                foreach (DataRow row in dt.Rows)
                {
                    rptClaseListaDePrecio lcDTO = new rptClaseListaDePrecio();

                    lcDTO.ArticuloClave = row[0].ToString();
                    lcDTO.ArticuloNombre = row[1].ToString();
                    // The report price is the computed net price, not the raw list price in column
                    // 2.
                    if (!string.IsNullOrEmpty(row[61].ToString()))
                        lcDTO.Precio = decimal.Parse(decimal.Parse(row[61].ToString()).ToString("#,##0.00"));
                    // Index 5 is the unit's abbreviation; the unit name at index 4 is not used.
                    lcDTO.UnidadMedida = row[5].ToString();
                    lcDTO.Id = int.Parse(row[6].ToString());
                    lcDTO.ListaClave = row[7].ToString();
                    lcDTO.ListaNombre = row[8].ToString();
                    // LineaClave and LineaNombre come from the parent level, columns 20 and 23,
                    // while LineaImpresion and its name come from the article's own level, columns
                    // 12 and 13.
                    lcDTO.LineaClave = int.Parse(row[20].ToString());
                    lcDTO.LineaNombre = row[23].ToString();
                    lcDTO.LineaImpresion = row[12].ToString();
                    lcDTO.LineaImpresionNombre = row[13].ToString();
                    lcDTO.CategoriaClave = int.Parse(row[49].ToString());
                    lcDTO.CategoriaNombre = row[50].ToString();
                    lcDTO.Moneda = row[53].ToString();
                    // Only the first row of each consecutive run of the same list and article is
                    // added. This relies on the ordering ending with fechaModificacion desc and on
                    // orderby keeping each list and article together.
                    if (lis != lcDTO.ListaClave || arti != lcDTO.ArticuloClave)
                        lcpDTO.Add(lcDTO);
                    arti = lcDTO.ArticuloClave;
                    lis = lcDTO.ListaClave;
                }
            }
            return lcpDTO;
        }

        /// <summary>
        /// Price report with an IVA split, stock, weight and the detail row's candado, divisor and
        /// cost. When company and branch keys are supplied, column 61 becomes the article's stock
        /// in those branches for inventory account clavesCuenta; otherwise it is the constant 0.
        /// </summary>
        public ListarptClaseListaDePrecio ObtenerListasDePreciosCostoCandado(string where, string orderby, string clavesEmp, string clavesSuc, string clavesCuenta, string mostrarIva)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListarptClaseListaDePrecio lcpDTO = new ListarptClaseListaDePrecio();
            DataTable dt;
            IServiciosUsuario isu = (IServiciosUsuario)applicationContext.GetObject("ServiciosUsuario");

            string cadenaOpcionesUsuario = isu.ObtenerOpcionesEspecialesUsuario(int.Parse(sm.idUsuario));

            bool umedida = bool.Parse(cadenaOpcionesUsuario.Split('|')[8]);
            string query = string.Empty;
            // "0," keeps column 61 in place when no stock subquery is added, so the later
            // positions stay the same either way.
            string possubcuenta = "0,";
            if (!string.IsNullOrEmpty(clavesEmp) && !string.IsNullOrEmpty(clavesSuc) && !string.IsNullOrEmpty(clavesEmp))
            {
                // Keys are normalised through ListaDeEnteros, so each must be numeric;
                // clavesCuenta is used after "=", so it must hold a single key.
                clavesEmp = ListaDeEnteros(clavesEmp);
                clavesSuc = ListaDeEnteros(clavesSuc);
                clavesCuenta = ListaDeEnteros(clavesCuenta);
                // Stock is total charged minus total credited quantity for the article across the
                // chosen companies, branches and account; it is NULL when there are no costing
                // rows.
                possubcuenta = @" (select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp + "))" +
                        " and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp
                        + ") and suc.clave in(" + clavesSuc + ")) and idCuentaInventario = " + clavesCuenta + " and ac.idArticuloServicio  = a.id), ";
            }



            // Beyond the shared columns 0–60 this query adds 61 stock, 62 IVA-included flag, 63
            // weight, 64 candado, 65 divisor and 66 cost, each defaulted to 0 by isnull except the
            // flag.
            query = string.Format(@"select a.Clave,a.Nombre,precio,imp.tasa,um.nombre,um.abreviacion,mdlp.id,lp.Clave,lp.Nombre, 
 ISNULL(n.id,0), ISNULL(n.clave,0), ISNULL(n.numeroNivel,0), ISNULL(n.lineaImpresion,''), ISNULL(n.nombre,''), 
 ISNULL(li.idNivel,0), ISNULL(li.idPadreNivel,0), ISNULL(li.idClaseLinea,0), ISNULL(li.idCentroCosto,0), ISNULL(li.SubCuenta,''),
 ISNULL(pa.id,0), ISNULL(pa.clave,0), ISNULL(pa.numeroNivel,0), ISNULL(pa.lineaImpresion,''), ISNULL(pa.nombre,''),
 ISNULL(lipa.idNivel,0), ISNULL(lipa.idPadreNivel,0), ISNULL(lipa.idClaseLinea,0), ISNULL(lipa.idCentroCosto,0), ISNULL(lipa.SubCuenta,''),
 ISNULL (pa1.id,0), ISNULL(pa1.clave,0), ISNULL(pa1.numeroNivel,0), ISNULL(pa1.lineaImpresion,''), ISNULL(pa1.nombre,''),
 ISNULL(lipa1.idNivel,0), ISNULL(lipa1.idPadreNivel,0), ISNULL(lipa1.idClaseLinea,0), ISNULL(lipa1.idCentroCosto,0), ISNULL(lipa1.SubCuenta,''),
 ISNULL(pa2.id,0), ISNULL(pa2.clave,0), ISNULL(pa2.numeroNivel,0), ISNULL(pa2.lineaImpresion,''), ISNULL(pa2.nombre,''),
 ISNULL(lipa2.idNivel,0), ISNULL(lipa2.idPadreNivel,0), ISNULL(lipa2.idClaseLinea,0), ISNULL(lipa2.idCentroCosto,0), ISNULL(lipa2.SubCuenta,''),
 ca.Clave, ca.Nombre, ta.Clave, 
 ta.Nombre, 
 m.nombrePlural,
 (select lpcu2.utilidad from tblListaDePreciosCategoriaUtilidad as lpcu2 inner join tblListaDePrecios as lp2 on lp2.id = lpcu2.idListaPrecio where lp2.id = lp.id and lpcu2.idCategoria = ca.id) , 
 a.porcentageUtilidad, 
 lp.nombrePrecio1,
 lp.nombrePrecio2,
 lp.nombrePrecio3,
 lp.nombrePrecio4,
 lp.nombrePrecio5," + possubcuenta + @"
 impL.IVATrasladadoIncluidoPrecio, 
 ISNULL(a.pesoEnKilos,0), 
 ISNULL(mdlp.candadoPorcentaje,0), 
 ISNULL(mdlp.divisor,0), 
 ISNULL(mdlp.costo,0) 
 from tblMantenimientoDetalleDeListaDePrecio as mdlp 
 inner join tblArticulos as a on a.id = mdlp.idArticulo 
 left join tblMonedas as m on m.id = a.idMonedaDelPrecio 
 inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
 inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
 inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio 
 left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto 
 left join tblArticuloImpuestosAplicables as impL on impL.id = a.idImpuestoLista
 left join tblNiveles n on n.id = a.idLinea 
 left join tblLineas li on li.idNivel = n.id 
 left join tblNiveles pa on pa.id = li.idPadreNivel 
 left join tblLineas lipa on lipa.idNivel = pa.id 
 left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel 
 left join tblLineas lipa1 on lipa1.idNivel = pa1.id 
 left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel 
 left join tblLineas lipa2 on lipa2.idNivel = pa2.id 
 left join tblTiposArticulo ta on ta.id = a.idTipo 
 left join tblProveedores as p on p.id = a.proveedorAsignado");
            query = query + @where;

            query = query + " order by " + orderby + ", mdlp.fechaModificacion desc";
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            if (dt.Rows.Count > 0)
            {
                string lis = "";
                string arti = "";
                foreach (DataRow row in dt.Rows)
                {
                    rptClaseListaDePrecio lcDTO = new rptClaseListaDePrecio();

                    lcDTO.ArticuloClave = row[0].ToString();
                    lcDTO.ArticuloNombre = row[1].ToString();
                    // The list price is rounded to two decimals before the IVA split below.
                    lcDTO.Precio = decimal.Parse(decimal.Parse(row[2].ToString()).ToString("#,##0.00"));
                    lcDTO.UnidadMedida = row[5].ToString();
                    lcDTO.Id = int.Parse(row[6].ToString());
                    lcDTO.ListaClave = row[7].ToString();
                    lcDTO.ListaNombre = row[8].ToString();

                    // IvaIncluido stays false when the article has no tax scheme row, since the
                    // flag then renders as empty.
                    if (row[62] != null)
                        if (!string.IsNullOrEmpty(row[62].ToString())) lcDTO.IvaIncluido = Boolean.Parse(row[62].ToString());

                    // IVA is fixed at 16 percent here rather than read from the list. Included: a
                    // stored 116 gives Total 116, Precio 100 and Iva 16. Not included: a stored
                    // 100 gives Iva 16 and Total 116.
                    if (lcDTO.IvaIncluido)
                    {
                        lcDTO.Total = lcDTO.Precio;
                        lcDTO.Precio = (lcDTO.Total) / decimal.Parse("1.16");
                        lcDTO.Iva = lcDTO.Precio * decimal.Parse("0.16");
                    }
                    else
                    {
                        lcDTO.Iva = lcDTO.Precio * decimal.Parse("0.16");
                        lcDTO.Total = lcDTO.Precio + lcDTO.Iva;
                    }

                    lcDTO.LineaClave = int.Parse(row[20].ToString());
                    lcDTO.LineaNombre = row[23].ToString();
                    lcDTO.LineaImpresion = row[12].ToString();
                    lcDTO.LineaImpresionNombre = row[13].ToString();
                    lcDTO.CategoriaClave = int.Parse(row[49].ToString());
                    lcDTO.CategoriaNombre = row[50].ToString();
                    lcDTO.Moneda = row[53].ToString();
                    // Empty stock, meaning no costing rows, leaves Existencia at its default.
                    if (!string.IsNullOrEmpty(row[61].ToString()))
                        lcDTO.Existencia = decimal.Parse(row[61].ToString());
                    lcDTO.PesoEnKilos = decimal.Parse(row[63].ToString());
                    lcDTO.Candado = decimal.Parse(row[64].ToString());
                    lcDTO.Divisor = decimal.Parse(row[65].ToString());
                    // Cost is rounded to two decimals like the price.
                    lcDTO.Costo = decimal.Parse(decimal.Parse(row[66].ToString()).ToString("#,##0.00"));


                    // Same de-duplication as ObtenerListasDePreciosNetos: the first, newest row of
                    // each consecutive list and article run is kept.
                    if (lis != lcDTO.ListaClave || arti != lcDTO.ArticuloClave)
                        lcpDTO.Add(lcDTO);
                    arti = lcDTO.ArticuloClave;
                    lis = lcDTO.ListaClave;
                }
            }
            return lcpDTO;
        }

        /// <summary>
        /// Cost report by provider cost list. Positions shift against the price reports because
        /// there is no list or tax-rate block at the front: 0–5 article, cost, unit and detail id;
        /// 6–45 line hierarchy; 46–47 category; 50 currency; 51 IVA-included flag; 52 weight; 53
        /// IVA rate; 54 cost-list key; 55–56 provider. The caller's where must start with "where".
        /// </summary>
        public ListarptListaDeCostoProveedor ObtenerListasDeCostosPorProveedor(string where, string orderby, string clavesCuenta, string mostrarIva)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListarptListaDeCostoProveedor lcpDTO = new ListarptListaDeCostoProveedor();
            DataTable dt;
            IServiciosUsuario isu = (IServiciosUsuario)applicationContext.GetObject("ServiciosUsuario");

            string cadenaOpcionesUsuario = isu.ObtenerOpcionesEspecialesUsuario(int.Parse(sm.idUsuario));

            bool umedida = bool.Parse(cadenaOpcionesUsuario.Split('|')[8]);
            string query = string.Empty;



            query = string.Format(@"select a.Clave,a.Nombre,mdlc.costo,um.nombre,um.abreviacion,mdlc.id, 
 ISNULL(n.id,0), ISNULL(n.clave,0), ISNULL(n.numeroNivel,0), ISNULL(n.lineaImpresion,''), ISNULL(n.nombre,''), 
 ISNULL(li.idNivel,0), ISNULL(li.idPadreNivel,0), ISNULL(li.idClaseLinea,0), ISNULL(li.idCentroCosto,0), ISNULL(li.SubCuenta,''),
 ISNULL(pa.id,0), ISNULL(pa.clave,0), ISNULL(pa.numeroNivel,0), ISNULL(pa.lineaImpresion,''), ISNULL(pa.nombre,''),
 ISNULL(lipa.idNivel,0), ISNULL(lipa.idPadreNivel,0), ISNULL(lipa.idClaseLinea,0), ISNULL(lipa.idCentroCosto,0), ISNULL(lipa.SubCuenta,''),
 ISNULL (pa1.id,0), ISNULL(pa1.clave,0), ISNULL(pa1.numeroNivel,0), ISNULL(pa1.lineaImpresion,''), ISNULL(pa1.nombre,''),
 ISNULL(lipa1.idNivel,0), ISNULL(lipa1.idPadreNivel,0), ISNULL(lipa1.idClaseLinea,0), ISNULL(lipa1.idCentroCosto,0), ISNULL(lipa1.SubCuenta,''),
 ISNULL(pa2.id,0), ISNULL(pa2.clave,0), ISNULL(pa2.numeroNivel,0), ISNULL(pa2.lineaImpresion,''), ISNULL(pa2.nombre,''),
 ISNULL(lipa2.idNivel,0), ISNULL(lipa2.idPadreNivel,0), ISNULL(lipa2.idClaseLinea,0), ISNULL(lipa2.idCentroCosto,0), ISNULL(lipa2.SubCuenta,''),
 ca.Clave, ca.Nombre, ta.Clave, 
 ta.Nombre, 
 m.nombrePlural,
 impL.IVATrasladadoIncluidoPrecio, 
 ISNULL(a.pesoEnKilos,0), 
 imptras.tasa, 
 mdlc.clavelistaDeCosto, 
 pl.Clave, 
 pl.Nombre 
 from tblMantenimientoDetalleDeListaDeCosto as mdlc 
 left join tblProveedores as pl on pl.id = mdlc.idProveedor  
 inner join tblArticulos as a on a.id = mdlc.idArticulo 
 left join tblMonedas as m on m.id = a.idMonedaDelPrecio 
 inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
 inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
 left join tblArticuloImpuestosAplicables as impL on impL.id = a.idImpuestoLista
 left join tblNiveles n on n.id = a.idLinea 
 left join tblLineas li on li.idNivel = n.id 
 left join tblNiveles pa on pa.id = li.idPadreNivel 
 left join tblLineas lipa on lipa.idNivel = pa.id 
 left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel 
 left join tblLineas lipa1 on lipa1.idNivel = pa1.id 
 left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel 
 left join tblLineas lipa2 on lipa2.idNivel = pa2.id 
 left join tblTiposArticulo ta on ta.id = a.idTipo 
 left join tblProveedores as p on p.id = a.proveedorAsignado
 left join tblImpuestosVentasCompras as imptras on imptras.id = impL.IdIVATrasladado");
            // The where text is appended directly after the last join, before the ordering.
            query = query + @where;

            // Newest modification first, so the de-duplication below keeps the latest cost.
            query = query + " order by " + orderby + ", mdlc.fechaModificacion desc";
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            if (dt.Rows.Count > 0)
            {
                string lis = "";
                string arti = "";
                foreach (DataRow row in dt.Rows)
                {
                    rptListaDeCostoProveedor lcDTO = new rptListaDeCostoProveedor();

                    lcDTO.ProveedorClave = row[55].ToString();
                    lcDTO.ProveedorNombre = row[56].ToString();
                    lcDTO.ArticuloClave = row[0].ToString();
                    lcDTO.ArticuloNombre = row[1].ToString();
                    // Cost rounded to two decimals by format and reparse.
                    lcDTO.Costo = decimal.Parse(decimal.Parse(row[2].ToString()).ToString("#,##0.00"));
                    lcDTO.UnidadMedida = row[4].ToString();
                    lcDTO.Id = int.Parse(row[5].ToString());
                    lcDTO.ListaCosto = row[54].ToString();
                    lcDTO.LineaImpresion = row[12].ToString();
                    lcDTO.LineaImpresionNombre = row[13].ToString();
                    lcDTO.CategoriaClave = int.Parse(row[46].ToString());
                    lcDTO.CategoriaNombre = row[47].ToString();
                    lcDTO.Moneda = row[50].ToString();

                    // Rows collapse by consecutive cost-list key and article key, keeping the
                    // first, newest one of each run.
                    if (lis != lcDTO.ListaCosto || arti != lcDTO.ArticuloClave)
                        lcpDTO.Add(lcDTO);
                    arti = lcDTO.ArticuloClave;
                    lis = lcDTO.ListaCosto;
                }
            }
            return lcpDTO;
        }

        /// <summary>
        /// Lists non-deleted articles that have no cost-list detail row, optionally narrowed to one
        /// list key. The condition is appended to the caller's where when present, otherwise it
        /// opens the where clause; an existing where must start with "where".
        /// </summary>
        public ListarptClaseListaDePrecio ObtenerListasDeArticulosSinLP(string where, string orderby, string clavesCuenta, string clavesListas)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListarptClaseListaDePrecio lcpDTO = new ListarptClaseListaDePrecio();
            DataTable dt;
            IServiciosUsuario isu = (IServiciosUsuario)applicationContext.GetObject("ServiciosUsuario");

            string cadenaOpcionesUsuario = isu.ObtenerOpcionesEspecialesUsuario(int.Parse(sm.idUsuario));

            bool umedida = bool.Parse(cadenaOpcionesUsuario.Split('|')[8]);
            string query = string.Empty;

            // The subquery's isnull(sum(ml.id),0) comes out 0 when the article has no matching
            // cost-list row, which is the selection test. clavesListas follows "=", so it must be
            // a single numeric key.
            if (string.IsNullOrEmpty(where))
            {
                where = " where a.baja is null and  " +
        " (select isnull(sum(ml.id),0) from tblMantenimientoDetalleDeListaDeCosto as ml left join tblListaDePrecios as lp on lp.id = ml.idListaDePrecio where idArticulo = a.id " + (string.IsNullOrEmpty(clavesListas) ? "" : " and lp.clave = " + clavesListas) + ") = 0 ";
            }
            else
            {
                where = where + " " +
        " and a.baja is null and " +
        " (select isnull(sum(ml.id),0) from tblMantenimientoDetalleDeListaDeCosto as ml left join tblListaDePrecios as lp on lp.id = ml.idListaDePrecio where ml.idArticulo = a.id " + (string.IsNullOrEmpty(clavesListas) ? "" : " and lp.clave = " + clavesListas) + ") = 0 ";
            }

            // Only article key and name are mapped; the joins on company, branch and category are
            // inner, so articles without them are left out.
            query = string.Format(@"select a.Clave,a.Nombre,um.nombre  
 from tblArticulos as a 
 inner join tblEmpresas as e on e.id  = a.idEmpresa 
 inner join tblSucursales as s on s.id  = a.idSucursal
 left join tblMonedas as m on m.id = a.idMonedaDelPrecio 
 inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
 left join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
 left join tblNiveles n on n.id = a.idLinea 
 left join tblLineas li on li.idNivel = n.id 
 left join tblNiveles pa on pa.id = li.idPadreNivel 
 left join tblLineas lipa on lipa.idNivel = pa.id 
 left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel 
 left join tblLineas lipa1 on lipa1.idNivel = pa1.id 
 left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel 
 left join tblLineas lipa2 on lipa2.idNivel = pa2.id 
 left join tblTiposArticulo ta on ta.id = a.idTipo 
 left join tblProveedores as p on p.id = a.proveedorAsignado"
    );

            // Ordering follows the caller's orderby only.
            query = query + where + " order by " + orderby;
            dt = asbEnt.ObtenerDataTable(localtransac, query);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    rptClaseListaDePrecio lcDTO = new rptClaseListaDePrecio();
                    lcDTO.ArticuloClave = row[0].ToString();
                    lcDTO.ArticuloNombre = row[1].ToString();
                    lcpDTO.Add(lcDTO);
                }
            }
            return lcpDTO;
        }

        /// <summary>
        /// Price report with costing cost, last purchase cost and date, and stock, computed per
        /// company and branch pair. Company and branch keys are normalised through ListaDeEnteros;
        /// every company key is combined with every branch key, and rows from all pairs go into one
        /// list, so a detail row appears once per pair.
        /// </summary>
        public ListarptClaseListaDePrecio ObtenerListasDePreciosYCostos(string where, string orderby, string clavesEmp, string clavesSuc, string clavesCuenta)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosArticuloCosteo asac = (IServiciosArticuloCosteo)applicationContext.GetObject("ServiciosArticuloCosteo");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosCuentaInventario iscuenta = (IServiciosCuentaInventario)applicationContext.GetObject("ServiciosCuentaInventario");
            ListarptClaseListaDePrecio lcpDTO = new ListarptClaseListaDePrecio();
            IServiciosArticuloCosteo ISac = (IServiciosArticuloCosteo)applicationContext.GetObject("ServiciosArticuloCosteo");
            DataTable dt;
            string query = string.Empty;
            clavesEmp = ListaDeEnteros(clavesEmp);
            clavesSuc = ListaDeEnteros(clavesSuc);

            for (int i = 0; i < clavesEmp.Split(',').Count(); i++)
            {
                for (int l = 0; l < clavesSuc.Split(',').Count(); l++)
                {
                    string possubcuenta = "";
                    // The costing type is read for every pair, though it depends only on
                    // clavesCuenta.
                    enumTipoCosteoArticulo tipo = iscuenta.ObtenerCosteoCuentaInventario(int.Parse(clavesCuenta));
                    if (tipo == enumTipoCosteoArticulo.Estandar || tipo == enumTipoCosteoArticulo.Promedio)
                    {
                        // Latest non-cancelled charge cost for the article in this company, branch
                        // and account; it becomes column 10.
                        possubcuenta = @" (select top 1 ac.Costo from tblArticuloCosteo ac  where  ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp.Split(',')[i].ToString() + "))" +
                        " and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp.Split(',')[i].ToString()
                        + ") and suc.clave in (" + clavesSuc.Split(',')[l].ToString() + ")) and ac.IdCuentaInventario = " + clavesCuenta + " and ac.idArticuloServicio = a.id and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ), ";
                    }
                    else
                    {
                        possubcuenta = @" (select top 1 ac.Costo from tblArticuloCosteo ac  where  ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp.Split(',')[i].ToString() + "))" +
                        " and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp.Split(',')[i].ToString()
                        + ") and suc.clave in (" + clavesSuc.Split(',')[l].ToString() + ")) and ac.IdCuentaInventario = " + clavesCuenta + " and ac.idArticuloServicio = a.id and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ), ";
                    }

                    // Column map: 0–8 article, price, rate, unit, detail id and list; 9
                    // modification date; 10 costing cost; 11 last purchase cost; 12 last purchase
                    // date; 13 stock for the pair; 14 unit abbreviation. The purchase subqueries
                    // look at the article's purchases in every company and branch.
                    query = @"select a.Clave,a.Nombre,precio,imp.tasa,um.nombre,um.abreviacion,mdlp.id,lp.Clave,lp.Nombre,mdlp.fechaModificacion, " +
                        possubcuenta +
                         @" (select top 1 cd.costo from tblDocumentosComprasEmitidosDetalle as cd
 inner join tblDocumentosComprasEmitidos as c on cd.idDocumentoCompraEmitido = c.id
 inner join tblArticulos as ai on ai.id = cd.idArticulo
inner join tblEmpresas as emp on emp.id = c.idEmpresa
 inner join tblSucursales as suc on suc.id = c.idSucursal
 where ai.id = a.id  order by fechaEmision desc ), (select top 1 c.fechaEmision from tblDocumentosComprasEmitidosDetalle as cd
 inner join tblDocumentosComprasEmitidos as c on cd.idDocumentoCompraEmitido = c.id
 inner join tblArticulos as aic on aic.id = cd.idArticulo
inner join tblEmpresas as emp on emp.id = c.idEmpresa
 inner join tblSucursales as suc on suc.id = c.idSucursal
 where aic.id = a.id  order by fechaEmision desc ),
 (select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp.Split(',')[i].ToString() + "))" +
 " and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp.Split(',')[i].ToString()
                        + ") and suc.clave in(" + clavesSuc.Split(',')[l].ToString() + ")) and ac.IdCuentaInventario= " + clavesCuenta + " and ac.idArticuloServicio  = a.id) ," +
                        @"uni.abreviacion
from tblMantenimientoDetalleDeListaDePrecio as mdlp
 inner join tblArticulos as a on a.id = mdlp.idArticulo
 left join tblProveedores as p on p.id = a.proveedorAsignado
 inner join tblNiveles as n on a.idLinea = n.id
 inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
 inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
 inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio 
 left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto
 left join tblUnidadesMedida as uni on uni.id = a.idUnidadMedidaUno ";
                    query = string.Format(query);
                    query += where;


                    // The caller's where is appended verbatim and must start with "where"; ties
                    // are broken by newest modification.
                    query = query + " order by " + orderby + ", fechaModificacion desc";
                    dt = asbEnt.ObtenerDataTable(localtransac, query);

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            rptClaseListaDePrecio lcDTO = new rptClaseListaDePrecio();
                            lcDTO.Id = int.Parse(row[6].ToString());
                            lcDTO.ArticuloClave = row[0].ToString();
                            lcDTO.ArticuloNombre = row[1].ToString();
                            lcDTO.Precio = decimal.Parse(decimal.Parse(row[2].ToString()).ToString("#,##0.00"));
                            lcDTO.FechaModificacion = DateTime.Parse(row[9].ToString());
                            // Empty subquery results become 0, null or "NoDef" instead of failing
                            // the parse.
                            lcDTO.CostoPromedio = row[10].ToString() == "" ? 0 : decimal.Parse(decimal.Parse(row[10].ToString()).ToString("#,##0.00"));
                            lcDTO.ListaClave = row[7].ToString();
                            lcDTO.ListaNombre = row[8].ToString();
                            lcDTO.CostoUltimaCompra = row[11].ToString() == "" ? 0 : decimal.Parse(row[11].ToString());
                            if (row[12].ToString() == "")
                                lcDTO.FechaUltimaCompra = null;
                            else
                                lcDTO.FechaUltimaCompra = DateTime.Parse(row[12].ToString());
                            lcDTO.Existencia = row[13].ToString() == "" ? 0 : decimal.Parse(row[13].ToString());
                            lcDTO.UnidadMedida = row[14].ToString() == "" ? "NoDef" : row[14].ToString();
                            lcpDTO.Add(lcDTO);
                        }
                    }

                }
            }

            return lcpDTO;
        }

        /// <summary>
        /// Returns the article's latest price in the branch list, or in the company list when the
        /// branch has none, as "price|date" or, when costo is set, "price|date|cost". precioNeto
        /// adds the list's tax rate only if the article has an IVA trasladado: price 100 at 16
        /// gives "116.00". An empty string means no row was found; the inner join on the tax table
        /// means a list without a tax also gives no row.
        /// </summary>
        public string obtenerPreciodeListayFecha(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool costo = false)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa iase = (IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            IServiciosSucursal iass = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosCliente iac = (IServiciosCliente)applicationContext.GetObject("ServiciosCliente");
            IServiciosArticuloServicio asaEnt = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");

            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            string Precio = "";
            int idLista = 0;
            int idListaSucursal = 0;
            int idListaEmpresa = 0;

            // iva is true when the article's tax scheme links at least one IVA trasladado tax.
            Boolean iva = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select count(impvc.id) from tblArticulos art inner join tblArticuloImpuestosAplicables impa on impa.id = art.idImpuestoLista inner join tblImpuestosVentasCompras impvc on impvc.id = impa.IdIVATrasladado where art.id=" + idArticulo) > 0;

            // isnull makes a branch without a list read as 0, which moves the lookup on to the
            // company.
            idListaSucursal = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idListaDePrecio,0) from tblSucursales with(nolock) where id = " + idSucursalSesion);

            if (idListaSucursal > 0)
            {
                idListaSucursal = idListaSucursal;
                idLista = idListaSucursal;
            }

            if (idListaSucursal == 0)
            {
                // With neither list set, idLista stays 0 and the query below finds nothing.
                idListaEmpresa = (int)asbEnt.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idListaDePrecio,0) from tblEmpresas with(nolock) where id = " + idEmpresaSesion);
                if (idListaEmpresa > 0)
                {
                    idListaEmpresa = idListaEmpresa;
                    idLista = idListaEmpresa;
                }
            }
            // Newest modification first with top 1, so only the latest price is read.
            query = string.Format(@"select top 1 precio, fechaModificacion, imp.tasa, costo from tblMantenimientoDetalleDeListaDePrecio as mdlp inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio inner join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1} order by fechaModificacion desc", idLista, idArticulo);
            dt = asbEnt.ObtenerDataTable(localtransac, query);
            if (dt.Rows.Count > 0)
            {
                if (costo)
                {
                    // With costo the price is formatted to two decimals, with tax only when
                    // precioNeto and iva are both true, and the raw cost column is appended as the
                    // third field.
                    Precio = (decimal.Parse(dt.Rows[0][0].ToString()) + (precioNeto ? (iva ? decimal.Parse(dt.Rows[0][0].ToString()) * (decimal.Parse(dt.Rows[0][2].ToString()) / 100) : 0) : 0)).ToString("#,##0.00") + "|" + dt.Rows[0][1].ToString() + "|" + dt.Rows[0][3].ToString();
                }
                else
                {
                    if (precioNeto)
                    {
                        Precio = (decimal.Parse(dt.Rows[0][0].ToString()) + ((iva ? decimal.Parse(dt.Rows[0][0].ToString()) * (decimal.Parse(dt.Rows[0][2].ToString()) / 100) : 0))).ToString("#,##0.00") + "|" + dt.Rows[0][1].ToString();
                    }
                    else
                    {
                        // Without precioNeto the price goes out as the database value renders,
                        // without two-decimal formatting.
                        Precio = dt.Rows[0][0].ToString() + "|" + dt.Rows[0][1].ToString();
                    }
                }

            }

            return Precio;
        }



        /// <summary>
        /// Id of the cost-list detail row for one list key, provider and article; 0 when none
        /// exists. With several matches the last one read is returned.
        /// </summary>
        public int BuscarArticuloEnListaCosto(int idProveedor, int claveListaCosto, long ArticuloId)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int id = 0;
            dt = asbEnt.ObtenerDataTable(localtransac, "select mlpd.id from tblMantenimientoDetalleDeListaDeCosto as mlpd where mlpd.clavelistaDeCosto = " + claveListaCosto + " and mlpd.idProveedor = " + idProveedor + " and mlpd.idArticulo = " + ArticuloId);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    id = int.Parse(row[0].ToString());
                }
            }
            return id;
        }

        /// <summary>
        /// Loads a provider's cost-list rows as entities built from column values rather than
        /// through the DAO. where is placed after the fixed conditions with no connector, so it
        /// must be empty or start with "and". The inner joins on tblNiveles and tblLineas drop
        /// articles without a line.
        /// </summary>
        public IList<MantenimientoDetalleDeListaDeCosto> BuscarDetalleEnListaCosto(int idProveedor, int claveListaCosto, string where)
        {
            IList<MantenimientoDetalleDeListaDeCosto> lisM = new List<MantenimientoDetalleDeListaDeCosto>();
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asdEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;

            // Column order: 0 id, 1–2 company, 3–4 branch, 5–7 provider, 8 list key, 9–11 article,
            // 12 cost, 13 modification date, 14 edited flag, 15 article margin as text.
            query = string.Format(@" select mdlp.id,e.id,e.Clave,s.id,s.clave,prov.id,prov.clave,prov.nombre,mdlp.clavelistaDeCosto,a.id,a.clave,a.nombre,mdlp.costo,mdlp.fechaModificacion,mdlp.editado ,isnull(a.porcentageUtilidad,'0') from tblMantenimientoDetalleDeListaDeCosto mdlp WITH (NOLOCK) 
 inner join tblEmpresas as e WITH (NOLOCK) on  mdlp.idEmpresa = e.id 
 inner join tblSucursales as s WITH (NOLOCK) on s.id = mdlp.idSucursal 
 inner join tblArticulos as a WITH (NOLOCK) on a.id = mdlp.idArticulo
 inner join tblNiveles as n WITH (NOLOCK) on a.idLinea = n.id 
 inner join tblLineas linea WITH (NOLOCK) on linea.idNivel = a.idLinea
 left join tblProveedores as p WITH (NOLOCK) on p.id  = a.proveedorAsignado
 left join tblProveedores as prov WITH (NOLOCK) on prov.id  = mdlp.idProveedor
 left join tblCategoriasArticulos as ca WITH (NOLOCK) on ca.id  = a.idCategoria 
 left join tblMonedas as m WITH (NOLOCK) on m.id  = a.idMonedaDelPrecio
 left join tblUnidadesMedida con1 WITH (NOLOCK) on con1.id = a.idConversion1
 left join tblTiposUnidadesMedida conTipo1 WITH (NOLOCK) on conTipo1.id = con1.idTipo
 left join tblUnidadesMedida con2 WITH (NOLOCK) on con2.id = a.idConversion2
 left join tblTiposUnidadesMedida conTipo2 WITH (NOLOCK) on conTipo2.id = con2.idTipo
 left join tblUnidadesMedida con3 WITH (NOLOCK) on con3.id = a.idConversion3
 left join tblTiposUnidadesMedida conTipo3 WITH (NOLOCK) on conTipo3.id = con3.idTipo
 left join tblUnidadesMedida con4 WITH (NOLOCK) on con4.id = a.idConversion4
 left join tblTiposUnidadesMedida conTipo4 WITH (NOLOCK) on conTipo4.id = con4.idTipo
 where mdlp.idProveedor = {0} and mdlp.clavelistaDeCosto = {1} {2}", idProveedor, claveListaCosto, where);


            dt = asdEnt.ObtenerDataTable(localtransac, query);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    MantenimientoDetalleDeListaDeCosto mdlc = new MantenimientoDetalleDeListaDeCosto();
                    mdlc.Id = int.Parse(row[0].ToString());
                    mdlc.Empresa = new EmpresaDTO();
                    mdlc.Empresa.Id = int.Parse(row[1].ToString());
                    mdlc.Empresa.Clave = int.Parse(row[2].ToString());
                    mdlc.Sucursal = new SucursalDTO();
                    mdlc.Sucursal.Id = int.Parse(row[3].ToString());
                    mdlc.Sucursal.Clave = int.Parse(row[4].ToString());
                    mdlc.Proveedor = new ProveedorDTO();
                    mdlc.Proveedor.Id = int.Parse(row[5].ToString());
                    mdlc.Proveedor.Clave = int.Parse(row[6].ToString());
                    mdlc.Proveedor.Nombre = row[7].ToString();
                    mdlc.ClavelistaDeCosto = int.Parse(row[8].ToString());
                    mdlc.Articulo = new ArticuloDTO();
                    mdlc.Articulo.Id = int.Parse(row[9].ToString());
                    mdlc.Articulo.Clave = row[10].ToString();
                    mdlc.Articulo.Nombre = row[11].ToString();
                    // Empty cost becomes 0; Editado is set only when the column has a value;
                    // PorcentajeUtilidad stays text, '0' when null.
                    mdlc.Costo = row[12].ToString() == "" ? 0 : decimal.Parse(row[12].ToString());
                    mdlc.FechaModificacion = DateTime.Parse(row[13].ToString());
                    if (!string.IsNullOrEmpty(row[14].ToString())) mdlc.Editado = Boolean.Parse(row[14].ToString());
                    mdlc.Articulo.PorcentajeUtilidad = row[15].ToString();
                    lisM.Add(mdlc);
                }
            }
            return lisM;
        }

        /// <summary>
        /// Builds a string of numCeros zeros, so 3 gives "000"; 0 or a negative count gives "".
        /// </summary>
        public string CadenaDeCeros(int numCeros)
        {
            string cadCeros = "";
            for (int i = 0; i < numCeros; i++)
            {
                cadCeros = cadCeros + "0";
            }
            return cadCeros;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal: a'b becomes
        /// a''b. null is passed through as null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, parses each piece as long and joins them back, so the result holds
        /// only integers: "4, 07" becomes "4,7". An empty or non-numeric piece throws
        /// FormatException, and a null argument throws before any split.
        /// </summary>
        private static string ListaDeEnteros(string valores)
        {
            return string.Join(",", valores.Split(',').Select(v => long.Parse(v).ToString()));
        }

        /// <summary>
        /// Purchase history of an article grouped by provider. Rows come sorted by provider name,
        /// then newest purchase first; a new CompraProveedor starts whenever the provider id
        /// changes, and every detail of that provider goes into the same list. Rows for providers
        /// A, A, B give two headers, the first with two details.
        /// </summary>
        public IList<CompraProveedor> BuscarComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion)
        {
            IList<CompraProveedorDetalle> lisCPD = new List<CompraProveedorDetalle>();
            IList<CompraProveedor> lisCP = new List<CompraProveedor>();
            int proveedorGuard = 0;
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asdEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosArticuloServicio iase = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");
            DataTable dt;
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            // HQL through the DAO reads the user's profile flag NoColsultarArticuloPorSucursal;
            // when it is true the company and branch filter is left out and purchases from every
            // company and branch are listed.
            ArrayList registros = (ArrayList)_DAO.FindObjectsByQuery("select u.Perfil.NoColsultarArticuloPorSucursal from Usuario u where u.Id = " + int.Parse(sm.idUsuario.ToString()), 1);
            // A null result means false, so the default is to filter by the session company and
            // branch.
            bool ConsultaPorSucursal = registros != null ? (registros[0] != "" ? bool.Parse(registros[0].ToString()) : false) : false;
            // Column map: 0–2 provider, 3 folio, 4 issue date, 5–6 article, 7 provider invoice,
            // 8–11 company and branch, 12 quantity, 13 subtotalProrra, 14 precioBase, 15 costo, 16
            // serie.
            query = string.Format(@"select p.Id, p.clave, p.nombre, c.folio, c.fechaEmision, a.clave, a.nombre, c.facturaProveedor,emp.clave,emp.nombre,suc.clave,suc.nombre,cd.cantidad1,cd.subtotalProrra  ,cd.precioBase,cd.costo,c.serie
from tblDocumentosComprasEmitidosDetalle as cd
 inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido
 inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra
 inner join tblTiposDocumentosCompras as ttc on ttc.id = tc.idComprobanteTipo
 inner join tblProveedores as p on p.id = c.idProveedor
 inner join tblArticulos as a on a.id = cd.idArticulo
 inner join tblEmpresas as emp on emp.id = c.idEmpresa
 inner join tblSucursales as suc on suc.id = c.idSucursal
 where " + (ConsultaPorSucursal ? "" : "emp.Id =" + idEmpresaSesion + " and suc.Id = " + idSucursalSesion + " and ") +
 @" cd.idArticulo = {0} and ttc.id = 7 
 order by p.nombre asc, c.fechaEmision desc, c.horaEmision desc", idArticulo);

            dt = asdEnt.ObtenerDataTable(localtransac, query);

            CompraProveedor cb = new CompraProveedor();
            bool actualizaCabecera = false;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // A change of provider id opens a new header and a fresh detail list; the flag
                    // records that the header still has to be added.
                    if (proveedorGuard != int.Parse(row[0].ToString()))
                    {
                        proveedorGuard = int.Parse(row[0].ToString());
                        cb = new CompraProveedor();
                        if (cb.Proveedor == null) cb.Proveedor = new ProveedorDTO();
                        cb.Proveedor.Id = int.Parse(row[0].ToString());
                        cb.Proveedor.Clave = int.Parse(row[1].ToString());
                        cb.Proveedor.Nombre = row[2].ToString();
                        actualizaCabecera = true;
                        lisCPD = new List<CompraProveedorDetalle>();
                    }
                    else
                    {
                        actualizaCabecera = false;
                    }

                    CompraProveedorDetalle cpd = new CompraProveedorDetalle();
                    cpd.Folio = long.Parse(row[3].ToString());
                    cpd.FechaCompra = DateTime.Parse(row[4].ToString());
                    if (cpd.Articulo == null) cpd.Articulo = new ArticuloDTO();
                    cpd.Articulo.Clave = row[5].ToString();
                    cpd.Articulo.Nombre = row[6].ToString();
                    cpd.FacturaProveedor = row[7].ToString();
                    if (cpd.Empresa == null) cpd.Empresa = new EmpresaDTO();
                    cpd.Empresa.Clave = int.Parse(row[8].ToString());
                    cpd.Empresa.Nombre = row[9].ToString();
                    if (cpd.Sucursal == null) cpd.Sucursal = new SucursalDTO();
                    cpd.Sucursal.Clave = int.Parse(row[10].ToString());
                    cpd.Sucursal.Nombre = row[11].ToString();
                    cpd.Cantidad = decimal.Parse(row[12].ToString());
                    // Total comes from subtotalProrra, Costo from precioBase and CostoReposicion
                    // from the costo column.
                    cpd.Total = decimal.Parse(row[13].ToString());
                    cpd.Costo = decimal.Parse(row[14].ToString());
                    cpd.CostoReposicion = decimal.Parse(row[15].ToString());
                    cpd.Serie = row[16].ToString();
                    cpd.CompraProveedor = cb;
                    lisCPD.Add(cpd);
                    // Detalle points at the shared list, so later details of the same provider
                    // appear on the header that was already added.
                    cb.Detalle = lisCPD;
                    if (actualizaCabecera)
                    {
                        // Each header is added once, on the first row of its provider.
                        lisCP.Add(cb);
                    }
                }
            }
            return lisCP;
        }

        /// <summary>
        /// Returns the price-list detail entity of the article in the given list, loaded by id
        /// through the price-list detail service. The query orders by modification date ascending
        /// and takes the first row, so the oldest row is returned when several exist. With no row a
        /// new empty entity is returned rather than null.
        /// </summary>
        public MantenimientoDetalleDeListaDePrecio ObtenerMantemientoDetalleListaPrecio(ArticuloDTO art, int idLista)
        {
            MantenimientoDetalleDeListaDePrecio men = new MantenimientoDetalleDeListaDePrecio();
            IList<MantenimientoDetalleDeListaDePrecio> lisM = new List<MantenimientoDetalleDeListaDePrecio>();
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asdEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosMantenimientoDetalleDeListaDePrecio isMan = (IServiciosMantenimientoDetalleDeListaDePrecio)applicationContext.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            DataTable dt;
            string query = string.Empty;
            query = string.Format(@"select mdlp.id,lp.clave,lp.nombre,mdlp.precio,imp.tasa,mdlp.fechaModificacion,mdlp.idEmpresa,mdlp.idSucursal,mdlp.costo from tblMantenimientoDetalleDeListaDePrecio as mdlp inner join tblArticulos as a on mdlp.idArticulo = a.id inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto where idArticulo = {0} and mdlp.idListaDePrecio = {1} order by lp.clave asc, mdlp.fechaModificacion asc", art.Id, idLista);
            dt = asdEnt.ObtenerDataTable(localtransac, query);
            if (dt.Rows.Count != 0)
                men = isMan.FindById(int.Parse(dt.Rows[0][0].ToString()));
            return men;
        }

        /// <summary>
        /// ArtNoEncontrados holds entries separated by '|', each "providerId,code". For each entry
        /// a conditional statement is appended: if the provider has no tblArticulosProveedor row
        /// with that code and an article has that code as codigoEspecialProveedor, a link row is
        /// inserted with that article's company, branch and id. All statements run as one batch at
        /// the end.
        /// </summary>
        public void InsertarArticulosNoEncontrados(string ArtNoEncontrados)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string querySQL = "";

            // TrimEnd removes trailing whitespace only; a trailing '|' still yields an empty
            // entry.
            ArtNoEncontrados = ArtNoEncontrados.TrimEnd();

            for (int i = 0; i < ArtNoEncontrados.Split('|').Count(); i++)
            {
                string[] datos;
                datos = ArtNoEncontrados.Split('|')[i].Split(',');
                // Entries with a single field, such as an empty one, are skipped.
                if (datos.Count() != 1)
                {
                    // The provider id is re-emitted as a parsed long and the code is escaped
                    // before both are placed in the SQL.
                    datos[0] = long.Parse(datos[0]).ToString();
                    datos[1] = EscaparTexto(datos[1]);
                    querySQL = querySQL + " if (select count(*) from tblArticulosProveedor where idProveedor = " + datos[0] + " and clave = '" + datos[1] + "') = 0 begin " +
                    " if (select id from tblArticulos as a where a.codigoEspecialProveedor = '" + datos[1] + "') != 0 begin" +
                    " insert into tblArticulosProveedor (clave,idProveedor,idEmpresa,idSucursal,idArticulo)" +
                    " values ('" + datos[1] + "'," + datos[0] + ",(select idEmpresa from tblArticulos as a where a.codigoEspecialProveedor = '" + datos[1] + "')" +
                    ",(select idSucursal from tblArticulos as a where a.codigoEspecialProveedor = '" + datos[1] + "')" +
                    ",(select id from tblArticulos as a where a.codigoEspecialProveedor = '" + datos[1] + "')) end end ";
                }
            }
            // The batch runs once, in the current transaction, after every entry has been
            // appended.
            asbEnt.EjecutarAccionTablaPorQuery(localtransac, querySQL);
        }

        /// <summary>
        /// Imports price-list detail rows from CSV. The first line is treated as a header and
        /// skipped, and blank lines are ignored. Each line becomes an insert or update of the
        /// detail row plus a history row in tblHistoricosPrecios, all appended to one batch
        /// executed after the reader is closed. Returns a comma separated description of the lines
        /// whose article, or provider article link, was not found.
        /// </summary>
        public string CargarListasDePrecio(System.IO.StreamReader reader)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosSucursal S = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio AS = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor APS = (IServiciosArticuloProveedor)applicationContext.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor PRS = (IServiciosProveedor)applicationContext.GetObject("ServiciosProveedor");
            int Emp = 0;
            int Suc = 0;
            int idEmp = 0;
            int idSuc = 0;
            // Default company and branch come from the session; a branch with a catalog branch
            // uses that catalog branch's id.
            idEmp = int.Parse(sm.idEmpresa.ToString());
            Sucursal suc = S.FindById(int.Parse(sm.idSucursal.ToString()));
            if (suc.CodigoCatalogoSucursal != null)
            {
                idSuc = suc.CodigoCatalogoSucursal.Id;
            }
            else { idSuc = suc.Id; }

            StringBuilder SQLprecios = new StringBuilder();
            string line;
            int count = 0;
            string noExisten = "";
            string noExistenClaves = "";
            // One variable declared at the top of the batch holds each line's previous price; it
            // is reassigned for every line before it goes into history.
            SQLprecios.Append(string.Format(" declare @PrecioAnt decimal;", 0));
            while ((line = reader.ReadLine()) != null)
            {
                if (count > 0)
                {
                    if (line.ToString() != "")
                    {
                        // Fields: 0 price-list key, 1 company key, 2 branch key, 3 article key, 4
                        // cost, 5 price, 6 date as day/month/year; a line with more fields uses
                        // field 7 as provider key. Fields are split on plain commas, so a quoted
                        // value containing a comma shifts every later field.
                        string[] datos = line.Split(',');
                        string[] fecha = datos[6].ToString().Split('/');
                        DataTable dt1;
                        Emp = int.Parse(datos[1].ToString());
                        dt1 = asbEnt.ObtenerDataTable(localtransac, "Select id from tblEmpresas where clave = " + Emp);
                        // When a company or branch key is not found, idEmp and idSuc keep the
                        // value from the previous line or the session.
                        if (dt1.Rows.Count != 0) idEmp = int.Parse(dt1.Rows[0][0].ToString());

                        Suc = int.Parse(datos[2].ToString());
                        // A branch's idRelacionSucursal, when present, replaces its own id, so
                        // rows are written under the related branch.
                        dt1 = asbEnt.ObtenerDataTable(localtransac, "Select id, idRelacionSucursal from tblSucursales where idEmpresa = " + idEmp + " and  clave = " + Suc);
                        if (dt1.Rows.Count != 0)
                        {
                            idSuc = int.Parse(dt1.Rows[0][0].ToString());
                            if (dt1.Rows[0][1] != null)
                            {
                                if (!string.IsNullOrEmpty(dt1.Rows[0][1].ToString())) idSuc = int.Parse(dt1.Rows[0][1].ToString());
                            }
                        }
                        // Day/month/year text becomes yyyymmdd; taking four characters of the year
                        // drops anything after it, such as a time.
                        string FECHA = fecha[2].Substring(0, 4) + fecha[1] + fecha[0];

                        ArticuloServicio Ar = new ArticuloServicio();
                        string us = "0";
                        // Exactly seven fields means the article is found by its own key in the
                        // resolved company and branch.
                        if (datos.Count() == 7)
                        {
                            string clave = EscaparTexto(datos[3].ToString());
                            dt1 = asbEnt.ObtenerDataTable(localtransac, "select id from tblArticulos as a where a.clave = '" + clave + "' and a.idEmpresa = " + idEmp + " and a.idSucursal = " + idSuc);
                            if (dt1.Rows.Count > 0)
                            {
                                foreach (DataRow row in dt1.Rows)
                                {
                                    us = row[0].ToString();
                                }
                            }

                            // An article that is not found adds a company, branch and article
                            // entry to the returned text and nothing to the batch.
                            if (us == "0")
                            {
                                noExisten = noExisten + "E=" + datos[1].ToString() + " S= " + datos[2].ToString() + " A= " + datos[3].ToString() + ",";
                            }
                            else
                            {
                                // The batch for one line: store the current newest price, then
                                // insert a detail row if none exists for article and list,
                                // otherwise update the existing row; both paths add a history row
                                // with the new price, cost and the stored previous price.
                                SQLprecios.Append(string.Format(" set @PrecioAnt = (select top 1 precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")) order by id desc)", 0));
                                SQLprecios.Append(string.Format(" if ((Select count(*) from tblMantenimientoDetalleDeListaDePrecio ms where (idArticulo = (select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + ")) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")))=0) begin ", 0));
                                // New rows are written with tipoModificacion 1, limiteSuperior 0
                                // and editado 0; updates set editado to 1.
                                SQLprecios.Append(string.Format(" INSERT INTO tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio,idEmpresa,idSucursal,idArticulo,costo,precio,fechaModificacion,tipoModificacion ,limiteSuperior,editado) ", 0));
                                SQLprecios.Append(string.Format(" VALUES( (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ") ," + idEmp + "," + idSuc + ", (Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),"
                                    + (string.IsNullOrEmpty(datos[4].ToString()) ? 0 : decimal.Parse(datos[4].ToString())) + "," + (string.IsNullOrEmpty(datos[5].ToString()) ? 0 : decimal.Parse(datos[5].ToString()))
                                    + ",'" + FECHA + "'" + ",1,0,0)", 0));
                                // @@IDENTITY links the history row to the detail row just
                                // inserted.
                                SQLprecios.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE(),"
                                 + (string.IsNullOrEmpty(datos[5].ToString()) ? 0 : decimal.Parse(datos[5].ToString())) + ",@@IDENTITY," + int.Parse(sm.idUsuario.ToString()) + ",'Importacion',(Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", 0));
                                SQLprecios.Append(string.Format(" end else begin ", 0));
                                SQLprecios.Append(string.Format(" update tblMantenimientoDetalleDeListaDePrecio set ", 0));
                                SQLprecios.Append(string.Format(" costo = " + (string.IsNullOrEmpty(datos[4].ToString()) ? 0 : decimal.Parse(datos[4].ToString())), 0));
                                SQLprecios.Append(string.Format(" ,precio= " + (string.IsNullOrEmpty(datos[5].ToString()) ? 0 : decimal.Parse(datos[5].ToString())), 0));
                                SQLprecios.Append(string.Format(" ,fechaModificacion = '" + FECHA + "'", 0));
                                SQLprecios.Append(string.Format(" ,tipoModificacion = 1 ", 0));
                                SQLprecios.Append(string.Format(" ,limiteSuperior = 0 ", 0));
                                SQLprecios.Append(string.Format(" ,editado = 1 ", 0));
                                SQLprecios.Append(string.Format(" where idArticulo = (Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")) ", 0));
                                SQLprecios.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + decimal.Parse(datos[5].ToString()) + " , ", 0));
                                // On the update path the history row links to the newest detail
                                // row for the article and list.
                                SQLprecios.Append(string.Format(" (select top 1 id from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")) order by id desc)", 0));
                                SQLprecios.Append(string.Format(" , " + int.Parse(sm.idUsuario.ToString()) + ",'Importacion Pant.',(Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", 0));

                                SQLprecios.Append(string.Format(" end ", 0));
                            }
                        }
                        else
                        {
                            // With more than seven fields the provider is looked up by key in the
                            // resolved company and branch, and the article through the provider's
                            // article code in field 3.
                            Proveedor prve = PRS.FindByProperties(new[] { "Clave", "Empresa.Id", "Sucursal.Id" }, new object[] { int.Parse(datos[7].ToString()), idEmp, idSuc });
                            if (prve != null)
                            {

                                ArticuloProveedor ARp = APS.FindByProperties(new[] { "Clave", "Empresa.Id", "Sucursal.Id", "Proveedor.Id" }, new object[] { datos[3].ToString(), idEmp, idSuc, prve.Id });

                                // A provider without that article code adds the provider id and
                                // company key to the returned text.
                                if (ARp != null)
                                {
                                    SQLprecios.Append(string.Format("set @PrecioAnt = (select top 1 precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + EscaparTexto(datos[3].ToString()) + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")) order by id desc)", 0));
                                    SQLprecios.Append(string.Format(" if ((Select count(*) from tblMantenimientoDetalleDeListaDePrecio ms where (idArticulo = " + ARp.Articulo.Id + ") and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")))=0) begin ", 0));
                                    SQLprecios.Append(string.Format(" INSERT INTO tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio,idEmpresa,idSucursal,idArticulo,costo,precio,fechaModificacion,tipoModificacion ,limiteSuperior,editado) ", 0));
                                    SQLprecios.Append(string.Format(" VALUES( (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ") ," + idEmp + "," + idSuc + ", " + ARp.Articulo.Id + "," + decimal.Parse(datos[4].ToString()) + "," + decimal.Parse(datos[5].ToString()) + ",'" + FECHA + "'" + ",1,0,0)", 0));
                                    SQLprecios.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,costo,precioAnterior) VALUES(GETDATE(),"
                                    + decimal.Parse(datos[5].ToString()) + ",@@IDENTITY," + int.Parse(sm.idUsuario.ToString()) + ",'Importacion'," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", 0));

                                    SQLprecios.Append(string.Format(" end else begin ", 0));
                                    SQLprecios.Append(string.Format(" update tblMantenimientoDetalleDeListaDePrecio set ", 0));
                                    SQLprecios.Append(string.Format(" costo = " + (decimal.Parse(datos[4].ToString())), 0));
                                    SQLprecios.Append(string.Format(" ,precio= " + ((decimal.Parse(datos[5].ToString()))), 0));
                                    SQLprecios.Append(string.Format(" ,fechaModificacion = '" + FECHA + "'", 0));
                                    SQLprecios.Append(string.Format(" ,tipoModificacion = 1 ", 0));
                                    SQLprecios.Append(string.Format(" ,limiteSuperior = 0 ", 0));
                                    SQLprecios.Append(string.Format(" ,editado = 1 ", 0));
                                    SQLprecios.Append(string.Format(" where idArticulo = (" + ARp.Articulo.Id + ") and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + "))", 0));
                                    SQLprecios.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,costo,precioAnterior) VALUES(GETDATE()," + decimal.Parse(datos[5].ToString()) + " , ", 0));
                                    SQLprecios.Append(string.Format(" (select id from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (" + ARp.Articulo.Id + ") and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + int.Parse(datos[0].ToString()) + ")))", 0));
                                    SQLprecios.Append(string.Format(" , " + int.Parse(sm.idUsuario.ToString()) + ",'Importacion'," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", 0));
                                    SQLprecios.Append(string.Format(" end", 0));
                                }
                                else { noExisten = noExisten + prve.Id.ToString() + "," + datos[1].ToString() + "|"; }
                            }
                            else { noExistenClaves = noExistenClaves + datos[5].ToString() + ","; }
                        }
                    }
                }
                count++;
            }
            // The reader is disposed here, so callers must not use it afterwards.
            reader.Dispose();
            reader.Close();
            // Nothing is written until this single call runs the whole batch in the current
            // transaction.
            asbEnt.EjecutarAccionTablaPorQuery(localtransac, SQLprecios.ToString());
            return noExisten;
        }

        /// <summary>
        /// Imports cost-list rows from parsed spreadsheet records. Companies, providers and
        /// articles are loaded into memory once; each record resolves its company, branch, provider
        /// and article, then runs its own insert-or-update batch on
        /// tblMantenimientoDetalleDeListaDeCosto with a history row in tblHistoricosCostos. Missing
        /// articles are reported in the returned text, one "&lt;br/&gt;"-terminated line each.
        /// </summary>
        public string CargarListasDeCostoCambioCostoExcel(List<CambioCostoExcel> lie)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosSucursal S = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio AS = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor APS = (IServiciosArticuloProveedor)applicationContext.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor PRS = (IServiciosProveedor)applicationContext.GetObject("ServiciosProveedor");
            int Emp = 0;
            int Suc = 0;
            int idEmp = 0;
            int idSuc = 0;
            int proveedor = 0;
            int idProveedor = 0;
            idEmp = int.Parse(sm.idEmpresa.ToString());
            string noExisten = "";
            StringBuilder SQLprecios = new StringBuilder();
            int count = 0;
            DataTable dt1, dtSucs, dtProv, dtArticulos;
            // Three whole-table reads replace per-record lookups for companies, providers and
            // articles.
            dt1 = asbEnt.ObtenerDataTable(localtransac, "Select id, clave from tblEmpresas");
            dtProv = asbEnt.ObtenerDataTable(localtransac, "select id, idEmpresa, idSucursal, clave from tblProveedores");
            dtArticulos = asbEnt.ObtenerDataTable(localtransac, "select id, idEmpresa, idSucursal, clave from tblArticulos");
            List<EmpresaDTO> empresasClaves = new List<EmpresaDTO>();

            List<ArticuloDTO> artLis = new List<ArticuloDTO>();
            List<ProveedorDTO> provLis = new List<ProveedorDTO>();
            // The casts take int ids and keys, and long article ids, directly from the column
            // values.
            foreach (DataRow row in dt1.Rows) { empresasClaves.Add(new EmpresaDTO() { Id = (int)row[0], Clave = (int)row[1] }); }
            foreach (DataRow row in dtArticulos.Rows) { artLis.Add(new ArticuloDTO() { Id = (long)row[0], Empresa = new EmpresaDTO() { Id = (int)row[1] }, Sucursal = new SucursalDTO() { Id = (int)row[2] }, Clave = row[3].ToString() }); }
            foreach (DataRow row in dtProv.Rows) { provLis.Add(new ProveedorDTO() { Id = (int)row[0], Clave = (int)row[3] }); }

            for (int i = 0; i < lie.Count; i++)
            {
                Emp = lie[i].ClaveEmpresa;
                // When tblEmpresas has rows, the record's company key is looked up in the
                // in-memory list; otherwise idEmp stays at the session company.
                if (dt1.Rows.Count != 0) idEmp = empresasClaves.Where(P => P.Clave == Emp).FirstOrDefault().Id;

                Suc = lie[i].ClaveSucursal;
                // The branch is still read per record from the database, with the same
                // idRelacionSucursal override as the CSV imports.
                dtSucs = asbEnt.ObtenerDataTable(localtransac, "Select id, idRelacionSucursal from tblSucursales where idEmpresa = " + idEmp + " and  clave = " + Suc);
                if (dtSucs.Rows.Count != 0)
                {
                    idSuc = int.Parse(dtSucs.Rows[0][0].ToString());
                    if (dtSucs.Rows[0][1] != null)
                    {
                        if (!string.IsNullOrEmpty(dtSucs.Rows[0][1].ToString())) idSuc = int.Parse(dtSucs.Rows[0][1].ToString());
                    }
                }



                proveedor = lie[i].ClaveProveedor;
                // The provider is matched on key alone; when none matches, idProveedor keeps the
                // id from an earlier record, or 0 for the first.
                ProveedorDTO prve = provLis.Where(P => P.Clave == lie[i].ClaveProveedor).FirstOrDefault();

                if (prve != null)
                {
                    idProveedor = prve.Id;
                }

                // The modification date is today's date as yyyymmdd.
                string FECHA = DateTime.Now.Year + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");
                ArticuloServicio Ar = new ArticuloServicio();
                string us = "0";

                // The article is matched in memory on company id, branch id and key.
                ArticuloDTO articulo = artLis.Where(P => P.Empresa.Id == idEmp && P.Sucursal.Id == idSuc && P.Clave == lie[i].ClaveArticulo).FirstOrDefault();
                if (articulo != null)
                {
                    us = articulo.Id.ToString();
                }
                if (us == "0")
                {
                    noExisten = noExisten + "No Existe: E=" + lie[i].ClaveEmpresa + " S= " + lie[i].ClaveSucursal + " A= " + lie[i].ClaveArticulo + "<br/>";
                }
                else
                {
                    int listaClave = int.Parse(lie[i].ClaveListaCosto.ToString());
                    string clave = EscaparTexto(lie[i].ClaveArticulo);
                    decimal costo = lie[i].Costo;
                    SQLprecios.Clear();

                    // Each record declares its own variable, suffixed with the record index, for
                    // the previous cost; the builder is cleared so each batch is executed on its
                    // own.
                    SQLprecios.Append(" declare @PrecioAnt" + i + " decimal;");
                    SQLprecios.Append(" set @PrecioAnt" + i + " = (select top 1 costo from tblMantenimientoDetalleDeListaDeCosto where idArticulo = (Select  id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and clavelistaDeCosto = " + listaClave + " and idProveedor = " + idProveedor + " order by id desc)");
                    SQLprecios.Append(" if ((Select count(*) from tblMantenimientoDetalleDeListaDeCosto ms where (idArticulo = (select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + ")) and (clavelistaDeCosto = " + listaClave + " and idProveedor = " + idProveedor + ")) = 0) begin ");
                    SQLprecios.Append(" INSERT INTO tblMantenimientoDetalleDeListaDeCosto (clavelistaDeCosto,idProveedor,idEmpresa,idSucursal,idArticulo,costo,fechaModificacion,tipoModificacion ,editado) ");
                    // New rows get tipoModificacion 1 and editado 0; the update path sets editado
                    // to 1.
                    SQLprecios.Append(" VALUES( " + listaClave + "," + idProveedor + " ," + idEmp + "," + idSuc + ", (Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " )," + costo + ",'" + FECHA + "'" + ",1,0)");
                    // @@IDENTITY ties the history row to the detail row just inserted, and the
                    // stored previous cost goes into costoAnterior.
                    SQLprecios.Append(" INSERT INTO tblHistoricosCostos (fechaModificacion,idMantenimientoDetalleDeListaDeCosto,idUsuario,tipoMod,idArticulo,clavelistaDeCosto,idProveedor,costo,costoAnterior) VALUES(GETDATE(),@@IDENTITY," + int.Parse(sm.idUsuario.ToString()) + ",'Importacion',(Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " )," + listaClave + "," + idProveedor + "," + costo + ",@PrecioAnt" + (i) + ")");
                    SQLprecios.Append(" end else begin ");
                    SQLprecios.Append(" update tblMantenimientoDetalleDeListaDeCosto set ");
                    SQLprecios.Append(" costo = " + costo);
                    SQLprecios.Append(" ,fechaModificacion = '" + FECHA + "'");
                    SQLprecios.Append(" ,tipoModificacion = 1 ");
                    SQLprecios.Append(" ,editado = 1 ");
                    SQLprecios.Append(" where idArticulo = (Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (clavelistaDeCosto =  " + listaClave + " and idProveedor = " + idProveedor + ") ");
                    SQLprecios.Append(" INSERT INTO tblHistoricosCostos (fechaModificacion,idMantenimientoDetalleDeListaDeCosto,idUsuario,tipoMod,idArticulo,clavelistaDeCosto,idProveedor,costo,costoAnterior) VALUES(GETDATE(), ");
                    // On update, history links to the newest detail row for that article, list key
                    // and provider.
                    SQLprecios.Append(" (select top 1 id from tblMantenimientoDetalleDeListaDeCosto where idArticulo = (Select  id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (clavelistaDeCosto =  " + listaClave + " and idProveedor = " + idProveedor + ") order by id desc)");
                    SQLprecios.Append(" , " + int.Parse(sm.idUsuario.ToString()) + ",'Importacion Pant.',(Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " )," + listaClave + "," + idProveedor + "," + costo + ",@PrecioAnt" + i + ")");

                    SQLprecios.Append(" end ");
                    // The progress message goes through the socket server keyed by the HTTP
                    // session id, so the method needs a current HttpContext with a session.
                    CFSocketServer.EscribirSocket(string.Format("Procesando en base de datos {0} de {1} registros...", i.ToString("#,##"), lie.Count().ToString("#,##")), System.Web.HttpContext.Current.Session.SessionID);


                    // Each record is executed immediately in the current transaction, so records
                    // before a failing one are already written in it.
                    asbEnt.ExecuteNonQuery(SQLprecios.ToString(), localtransac);
                    SQLprecios.Clear();
                }
            }
            return noExisten;
        }

        /// <summary>
        /// Imports price changes from CSV into every list key in listasSeleccionadas. The header
        /// line is skipped; lines with more than six fields are reported as errors, and when any
        /// error exists nothing is executed. Otherwise one batch with an insert-or-update and a
        /// history row per line and list runs at the end. Returns the missing articles followed by
        /// any error messages.
        /// </summary>
        public string CargarListasDePrecioCambioPrecio(System.IO.StreamReader reader, string listasSeleccionadas)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosSucursal S = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio AS = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor APS = (IServiciosArticuloProveedor)applicationContext.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor PRS = (IServiciosProveedor)applicationContext.GetObject("ServiciosProveedor");
            int Emp = 0;
            int Suc = 0;
            int idEmp = 0;
            int idSuc = 0;
            idEmp = int.Parse(sm.idEmpresa.ToString());
            Sucursal suc = S.FindById(int.Parse(sm.idSucursal.ToString()));
            if (suc.CodigoCatalogoSucursal != null)
            {
                idSuc = suc.CodigoCatalogoSucursal.Id;
            }
            else { idSuc = suc.Id; }
            StringBuilder SQLprecios = new StringBuilder();
            string line;
            int count = 0;
            string noExisten = "";
            string noExistenClaves = "";
            string errores = "";
            SQLprecios.Append(string.Format(" declare @PrecioAnt decimal;", 0));
            while ((line = reader.ReadLine()) != null)
            {
                if (count > 0)
                {
                    if (line.ToString() != "")
                    {
                        string[] datos = line.Split(',');
                        if (datos.Count() > 6)
                        {
                            errores += "Renglon " + (count + 1) + ": El costo tiene un formato incorrecto favor de corregir, para que el archivo sea valido.  \n ";
                        }
                        else
                        {
                            DataTable dt1;
                            Emp = int.Parse(datos[0].ToString());
                            dt1 = asbEnt.ObtenerDataTable(localtransac, "Select id from tblEmpresas where clave = " + Emp);
                            // As in the other imports, a company or branch key that is not found
                            // leaves the previous line's id in place.
                            if (dt1.Rows.Count != 0) idEmp = int.Parse(dt1.Rows[0][0].ToString());

                            Suc = int.Parse(datos[1].ToString());
                            dt1 = asbEnt.ObtenerDataTable(localtransac, "Select id, idRelacionSucursal from tblSucursales where idEmpresa = " + idEmp + " and  clave = " + Suc);
                            if (dt1.Rows.Count != 0)
                            {
                                idSuc = int.Parse(dt1.Rows[0][0].ToString());
                                if (dt1.Rows[0][1] != null)
                                {
                                    if (!string.IsNullOrEmpty(dt1.Rows[0][1].ToString())) idSuc = int.Parse(dt1.Rows[0][1].ToString());
                                }
                            }
                            // The modification date is today's date as yyyymmdd.
                            string FECHA = DateTime.Now.Year + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");
                            ArticuloServicio Ar = new ArticuloServicio();
                            string us = "0";
                            dt1 = asbEnt.ObtenerDataTable(localtransac, "select id from tblArticulos as a where a.clave = '" + EscaparTexto(datos[2].ToString()) + "' and a.idEmpresa = " + idEmp + " and a.idSucursal = " + idSuc);
                            if (dt1.Rows.Count > 0)
                            {
                                foreach (DataRow row in dt1.Rows)
                                {
                                    us = row[0].ToString();
                                }
                            }
                            // An article missing in the resolved company and branch is reported
                            // and skipped for all selected lists.
                            if (us == "0")
                            {
                                noExisten = noExisten + "No Existe: E=" + datos[0].ToString() + " S= " + datos[1].ToString() + " A= " + datos[2].ToString() + ",";
                            }
                            else
                            {
                                for (int i = 0; i < listasSeleccionadas.Split(',').Count(); i++)
                                {
                                    // Each selected list key is parsed as int, so
                                    // listasSeleccionadas must hold numeric keys separated by
                                    // commas.
                                    int listaPrecio = int.Parse(listasSeleccionadas.Split(',')[i].ToString());
                                    string clave = EscaparTexto(datos[2].ToString());
                                    // "$", commas and quotes are stripped before parsing, so a
                                    // field like $1200 becomes 1200.
                                    datos[3] = datos[3].Replace("$", "").Replace(",", "").Replace("\"", ""); //Convierte strings numericos a numero sin formato de miles y divisas
                                    decimal precio = string.IsNullOrEmpty(datos[3].ToString()) ? 0 : decimal.Parse(datos[3].ToString());
                                    datos[4] = datos[4].Replace("$", "").Replace(",", "").Replace("\"", ""); //Convierte strings numericos a numero sin formato de miles y divisas
                                    decimal divisor = string.IsNullOrEmpty(datos[4].ToString()) ? 0 : decimal.Parse(datos[4].ToString());
                                    decimal candadoPorcentaje = string.IsNullOrEmpty(datos[5].ToString()) ? 0 : decimal.Parse(datos[5].ToString());
                                    // costo is the price divided by the divisor: 120 with divisor
                                    // 1.2 gives 100. An empty or zero divisor makes this division
                                    // throw DivideByZeroException, which aborts the import before
                                    // the batch runs.
                                    decimal costo = precio / divisor;

                                    SQLprecios.Append(string.Format(" set @PrecioAnt = (select top 1 precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + listaPrecio + ")) order by id desc)"));
                                    SQLprecios.Append(string.Format(" if ((Select count(*) from tblMantenimientoDetalleDeListaDePrecio ms where (idArticulo = (select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + ")) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + listaPrecio + ")))=0) begin "));
                                    SQLprecios.Append(string.Format(" INSERT INTO tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio,idEmpresa,idSucursal,idArticulo,costo,precio,fechaModificacion,tipoModificacion ,limiteSuperior,editado,divisor,candadoPorcentaje) "));
                                    // In the inserted row the costo column receives precio from
                                    // field 3 and the precio column receives the quotient; the
                                    // update below assigns them the same way, and history stores
                                    // the quotient as both price and cost.
                                    SQLprecios.Append(string.Format(" VALUES( (select id from tblListaDePrecios where clave  = " + listaPrecio + ") ," + idEmp + "," + idSuc + ", (Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " )," + precio + "," + costo + ",'" + FECHA + "'" + ",1,0,0," + divisor + "," + candadoPorcentaje + ")"));
                                    SQLprecios.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE(),"
                                     + costo + ",@@IDENTITY," + int.Parse(sm.idUsuario.ToString()) + ",'Importacion',(Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + listaPrecio + ")," + costo + ",@PrecioAnt)"));
                                    SQLprecios.Append(string.Format(" end else begin "));
                                    SQLprecios.Append(string.Format(" update tblMantenimientoDetalleDeListaDePrecio set "));
                                    SQLprecios.Append(string.Format(" costo = " + precio));
                                    SQLprecios.Append(string.Format(" ,precio= " + costo));
                                    SQLprecios.Append(string.Format(" ,fechaModificacion = '" + FECHA + "'"));
                                    SQLprecios.Append(string.Format(" ,tipoModificacion = 1 "));
                                    SQLprecios.Append(string.Format(" ,limiteSuperior = 0 "));
                                    SQLprecios.Append(string.Format(" ,editado = 1 "));
                                    SQLprecios.Append(string.Format(" ,divisor =  " + divisor));
                                    SQLprecios.Append(string.Format(" ,candadoPorcentaje =  " + candadoPorcentaje));
                                    SQLprecios.Append(string.Format(" where idArticulo = (Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + listaPrecio + ")) "));
                                    SQLprecios.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + costo + " , "));
                                    SQLprecios.Append(string.Format(" (select top 1 id from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + listaPrecio + ")) order by id desc)"));
                                    SQLprecios.Append(string.Format(" , " + int.Parse(sm.idUsuario.ToString()) + ",'Importacion Pant.',(Select id from tblArticulos where clave = '" + clave + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + listaPrecio + ")," + costo + ",@PrecioAnt)"));

                                    SQLprecios.Append(string.Format(" end "));
                                }

                            }
                        }
                    }
                }
                count++;
            }
            reader.Dispose();
            reader.Close();
            // The batch runs only when no line produced an error; otherwise the errors are
            // appended to the returned text and nothing is written.
            if (string.IsNullOrEmpty(errores))
            {
                asbEnt.EjecutarAccionTablaPorQuery(localtransac, SQLprecios.ToString());
            }
            else { noExisten = noExisten + " " + errores; }
            return noExisten;
        }

        /// <summary>
        /// Parses a CSV of company, branch and article keys into CambioDePrecio items without
        /// writing anything. The header is skipped; every other non-blank line yields one item with
        /// its company, branch and article, each left empty when its key is not found.
        /// </summary>
        public ListaCambioDePrecio CargarListasDeArticulosEnCambioPrecio(System.IO.StreamReader reader, string listasSeleccionadas)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext(); ;
            IServiciosBaseDatos asbEnt = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction localtransac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosSucursal S = (IServiciosSucursal)applicationContext.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio AS = (IServiciosArticuloServicio)applicationContext.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor APS = (IServiciosArticuloProveedor)applicationContext.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor PRS = (IServiciosProveedor)applicationContext.GetObject("ServiciosProveedor");
            ListaCambioDePrecio LCDP = new ListaCambioDePrecio();
            int Emp = 0;
            int Suc = 0;
            int idEmp = 0;
            int idSuc = 0;
            idEmp = int.Parse(sm.idEmpresa.ToString());
            Sucursal suc = S.FindById(int.Parse(sm.idSucursal.ToString()));
            if (suc.CodigoCatalogoSucursal != null)
            {
                idSuc = suc.CodigoCatalogoSucursal.Id;
            }
            else { idSuc = suc.Id; }
            StringBuilder SQLprecios = new StringBuilder();
            string line;
            int count = 0;
            SQLprecios.Append(string.Format(" declare @PrecioAnt decimal;", 0));
            while ((line = reader.ReadLine()) != null)
            {

                DataTable dt1;
                CambioDePrecio cdp = new CambioDePrecio();
                if (count > 0)
                {
                    if (line.ToString() != "")
                    {
                        string[] datos = line.Split(',');

                        // Fields are 0 company key, 1 branch key and 2 article key; a non-numeric
                        // company or branch key throws FormatException.
                        Emp = int.Parse(datos[0].ToString());
                        cdp.Empresa = new EmpresaDTO();
                        dt1 = asbEnt.ObtenerDataTable(localtransac, "Select id,clave, Nombre from tblEmpresas where clave = " + Emp);
                        if (dt1.Rows.Count != 0)
                        {
                            idEmp = int.Parse(dt1.Rows[0][0].ToString());

                            cdp.Empresa.Id = int.Parse(dt1.Rows[0][0].ToString());
                            cdp.Empresa.Clave = int.Parse(dt1.Rows[0][1].ToString());
                            cdp.Empresa.Nombre = dt1.Rows[0][2].ToString();
                        }

                        Suc = int.Parse(datos[1].ToString());
                        cdp.Sucursal = new SucursalDTO();
                        dt1 = asbEnt.ObtenerDataTable(localtransac, "Select id, idRelacionSucursal,clave, Nombre from tblSucursales where idEmpresa = " + idEmp + " and  clave = " + Suc);
                        if (dt1.Rows.Count != 0)
                        {

                            // The branch id and the item's branch id both switch to
                            // idRelacionSucursal when it is set, while the key and name stay those
                            // of the branch found by key.
                            idSuc = int.Parse(dt1.Rows[0][0].ToString());
                            cdp.Sucursal.Id = int.Parse(dt1.Rows[0][0].ToString());
                            cdp.Sucursal.Clave = int.Parse(dt1.Rows[0][2].ToString());
                            cdp.Sucursal.Nombre = dt1.Rows[0][3].ToString();
                            if (dt1.Rows[0][1] != null)
                            {
                                if (!string.IsNullOrEmpty(dt1.Rows[0][1].ToString()))
                                {
                                    idSuc = int.Parse(dt1.Rows[0][1].ToString());
                                    cdp.Sucursal.Id = int.Parse(dt1.Rows[0][1].ToString());
                                }
                            }
                        }

                        ArticuloServicio Ar = new ArticuloServicio();
                        string us = "0";
                        // The article is searched by key in the resolved company and branch; with
                        // several matches the last one fills the item.
                        dt1 = asbEnt.ObtenerDataTable(localtransac, "select id,clave,nombre from tblArticulos as a where a.clave = '" + EscaparTexto(datos[2].ToString()) + "' and a.idEmpresa = " + idEmp + " and a.idSucursal = " + idSuc);
                        if (dt1.Rows.Count > 0)
                        {
                            foreach (DataRow row in dt1.Rows)
                            {
                                cdp.Articulo = new ArticuloDTO();
                                cdp.Articulo.Id = long.Parse(row[0].ToString());
                                cdp.Articulo.Clave = row[1].ToString();
                                cdp.Articulo.Nombre = row[2].ToString();
                                us = row[0].ToString();
                            }
                        }

                        // Items are added even when no article matched, leaving Articulo unset.
                        LCDP.Add(cdp);
                    }
                }
                count++;
            }
            reader.Dispose();
            reader.Close();
            return LCDP;
        }

        #endregion

        #region Metodos Heredados

        public MantenimientoDetalleDeListaDeCosto FindByProperties(string[] parameters, object[] values)
        {
            // Property names and values are passed straight to the DAO, which performs the lookup.
            return _DAO.FindByProperties(parameters, values);
        }

        public MantenimientoDetalleDeListaDeCosto FindById(int id)
        {
            // Lookup by primary key through the DAO.
            return _DAO.FindById(id);
        }

        public IList<MantenimientoDetalleDeListaDeCosto> FindAll()
        {
            // Returns every cost-list detail entity the DAO loads.
            return _DAO.FindAll();
        }

        public MantenimientoDetalleDeListaDeCosto Update(MantenimientoDetalleDeListaDeCosto entity)
        {
            // Updates through the DAO and returns its result.
            return _DAO.Update(entity);
        }

        public MantenimientoDetalleDeListaDeCosto UpdateSL(MantenimientoDetalleDeListaDeCosto entity)
        {
            // Same DAO update as Update, exposed under the SL name.
            return _DAO.Update(entity);
        }

        public void Delete(MantenimientoDetalleDeListaDeCosto entity)
        {
            // Deletion goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
