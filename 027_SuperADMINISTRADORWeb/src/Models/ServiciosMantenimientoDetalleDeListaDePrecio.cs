/*
 * Reads, prices and deletes price-list detail rows for articles, and maps SQL results by column
 * position into entities or report rows. The class sits on a generic toolbar-service base that is
 * given the same DAO the class keeps for saving. Each query method resolves the
 * "ServiciosBaseDatos" object from the Spring context and takes the current NHibernate transaction
 * for the active database. It then builds raw SQL with string formatting and runs it through
 * ObtenerDataTable. BuscarListaPrecioPorIdArticulo also resolves other services by name, including
 * this one, and calls obtenerPreciodeListaPorArticulo to price the discount-policy rows.
 */
using System;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using Spring.Stereotype;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using System.Collections;
using SuperADMINISTRADOR.Web;
using SuperADMINISTRADOR.Web.Models;
using System.Data;
namespace SuperADMINISTRADOR.Web.Models
{
    [Service("ServiciosMantenimientoDetalleDeListaDePrecio")]
    public partial class ServiciosMantenimientoDetalleDeListaDePrecio :
        ServiciosBarraBotones<MantenimientoDetalleDeListaDePrecio, int>,
        IServiciosMantenimientoDetalleDeListaDePrecio {
        /// <summary>
        /// DAO injected through the constructor; Save and SaveSL persist through it directly, while
        /// the base class receives the same instance.
        /// </summary>
        private IMantenimientoDetalleDeListaDePrecioDAO _DAO;

        /// <summary>
        /// Spring registers the class under the name in the Service attribute, and the same name is
        /// used to look this service up again inside BuscarListaPrecioPorIdArticulo.
        /// </summary>
        public ServiciosMantenimientoDetalleDeListaDePrecio(IMantenimientoDetalleDeListaDePrecioDAO dao)
            : base(dao) {
            _DAO = dao;
        }


        /// <summary>
        /// Builds a price-change report from the price history joined to list, company, branch,
        /// article and user. where is a filter fragment without its keyword, fInicio and fFin are
        /// date strings parsed with the current culture, and orderby is appended directly after
        /// "order by", so it must hold at least one column.
        /// </summary>
        public ListarptVerificadorModificacionesPrecioEnt ObtenerModificacionesDePrecio(string fInicio, string fFin, string where, string orderby, string l1 = "", string l2 = "", string l3 = "", string l4 = "", string l5 = "") {
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosBasedeDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var t = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListarptVerificadorModificacionesPrecioEnt bD_List = new ListarptVerificadorModificacionesPrecioEnt();
            DataTable dt;
            String query = string.Empty;
            // An empty filter gets " where " and a non-empty one gets " and ", so the date
            // condition always joins correctly to what the caller passed.
            if (where == "") {
                where += " where ";
            }
            else {
                where += " and ";
            }
            // Dates are compared as yyyyMMdd strings (SQL Server style 112), so string order
            // equals calendar order. With no end date, only the lower bound is applied.
            if (fFin == "") {
                where += " convert(varchar,hp.fechaModificacion,112)>='";
                where += Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else {
                where += " ((( convert(varchar,hp.fechaModificacion,112) between ";
                where += string.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                var fI = Convert.ToDateTime(fInicio).AddDays(-1);
                fInicio = "01/" + fInicio.Split('/')[1].ToString() + "/" + fInicio.Split('/')[0].ToString();
            }
            
             // The select order fixes the indexes read below: 0 is the detail id, 9 to 11 are new
             // price, previous price and change date, and 15 is the cost.
             query = string.Format(@"select mlp.id,lp.clave,lp.nombre,e.clave
,e.nombre,s.clave,s.nombre,a.clave,a.nombre,hp.precio,hp.precioAnterior,hp.fechaModificacion,hp.tipoMod,u.clave,u.nombre,hp.costo 
 from tblMantenimientoDetalleDeListaDePrecio as mlp 
 inner join tblHistoricosPrecios as hp on hp.idMantenimientoDetalleDeListaDePrecio = mlp.id
 inner join tblListaDePrecios as lp on lp.id = hp.idListaPrecio 
 inner join tblEmpresas as e on e.id = mlp.idEmpresa 
 inner join tblSucursales as s on s.id = mlp.idSucursal 
 inner join tblArticulos as a on a.id  = mlp.idArticulo 
 left join tblUsuarios as u on u.id = hp.idUsuario ");
             query += where;
             query = query + " order by " + orderby;
            // Runs inside the current transaction, so it sees uncommitted changes made earlier in
            // the same unit of work.
            dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
            if (dt.Rows.Count > 0) {
                foreach (DataRow dr in dt.Rows) {
                    rptVerificadorModificacionesPrecioEnt bd = new rptVerificadorModificacionesPrecioEnt();
                    bd.Id = int.Parse(dr[0].ToString());
                    bd.ListaClave = int.Parse(dr[1].ToString());
                    bd.ListaNombre = dr[2].ToString();
                    bd.EmpresaClave = int.Parse(dr[3].ToString());
                    bd.EmpresaNombre = dr[4].ToString();
                    bd.SucursalClave = int.Parse(dr[5].ToString());
                    bd.SucursalNombre = dr[6].ToString();
                    bd.ArticuloClave = dr[7].ToString();
                    bd.ArticuloNombre = dr[8].ToString();
                    // The round trip through the "#,##0.00" format rounds the price to two
                    // decimals, e.g. 1234.567 becomes "1,234.57" and parses back to 1234.57.
                    // Parsing uses the current culture's separators.
                    bd.Precio = decimal.Parse(decimal.Parse(dr[9].ToString()).ToString("#,##0.00"));
                    // A database null turns into an empty string through ToString, so
                    // PrecioAnterior and Costo keep their defaults when the history row has no
                    // value.
                    if (!string.IsNullOrEmpty(dr[10].ToString()))
                        bd.PrecioAnterior = decimal.Parse(decimal.Parse(dr[10].ToString()).ToString("#,##0.00"));
                    bd.FechaModificacion = DateTime.Parse(dr[11].ToString());
                    bd.TipoModificacion = dr[12].ToString();
                    bd.UsuarioClave = int.Parse(dr[13].ToString());
                    bd.UsuarioNombre = dr[14].ToString();
                    if (!string.IsNullOrEmpty(dr[15].ToString()))
                        bd.Costo = decimal.Parse(decimal.Parse(dr[15].ToString()).ToString("#,##0.00"));
                    bD_List.Add(bd);
                }
            }
            return bD_List;
        }
        
        
        /// <summary>
        /// Overrides the base Save so the entity goes straight to the DAO, and the method returns
        /// whatever the DAO returns.
        /// </summary>
        public override MantenimientoDetalleDeListaDePrecio Save(MantenimientoDetalleDeListaDePrecio entity) {
            try {
                
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException cee) {
                return _DAO.Save(entity);
            }
            catch (Exception e) {
                throw e;
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Saves directly through the DAO and returns the DAO's result.
        /// </summary>
        public MantenimientoDetalleDeListaDePrecio SaveSL(MantenimientoDetalleDeListaDePrecio entity) {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Returns the current price of the article on each active list the user may see, then adds
        /// discounted prices from the article's discount policy. A non-empty ImpuestoArt turns on
        /// the tax and discount amounts; moneda is copied onto every price-list entry.
        /// </summary>
        public IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticulo(long idArticulo, string ImpuestoArt ,string moneda = "") {
            IList<MantenimientoDetalleDeListaDePrecio> il = new List<MantenimientoDetalleDeListaDePrecio>();

            IApplicationContext context = ContextRegistry.GetContext();

            var serviciosBasedeDatos       = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var t                          = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var serviciosArticulo          = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            var sMDetalleListaDePrecio     = (IServiciosMantenimientoDetalleDeListaDePrecio)context.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            var sListaDePrecio             = (IServiciosListaDePrecio)context.GetObject("ServiciosListaDePrecio");
            var sAServicio                 = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");

            DataTable dt;
            string query        = string.Empty;
            string queryC_S     = string.Empty;
            string permisoLista = string.Empty;

            // The article supplies the key and name copied onto every entry, plus its prior
            // discount, discount policy and tax settings.
            ArticuloServicio articulo       = sAServicio.BuscarArticuloPorEmpresaSucursal(idArticulo, false, false);

            // Reads tieneAccesoAListas from the current user's profile. If several rows come back,
            // the last one wins. A non-empty value is inserted verbatim into an IN clause over
            // list keys, so it must be a comma-separated list of keys.
            queryC_S = string.Format("select  p.tieneAccesoAListas from tblPerfiles as p where p.id = ( select idPerfil from tblUsuarios as u where id  = {0} )", sm.idUsuario);
            dt = serviciosBasedeDatos.ObtenerDataTable(t, queryC_S);
            for (int i = 0; i < dt.Rows.Count; i++) {
                permisoLista = dt.Rows[i][0].ToString();
            }
            // Rows are ordered by list key and then by change date ascending, which the dedupe at
            // the end of the loop relies on. Columns 11 to 13 are wrapped in isnull so they always
            // parse as decimals.
            query = string.Format(@"select a.clave, a.nombre,lp.clave,lp.nombre,mdlp.precio,impApl.tasa,mdlp.fechaModificacion,mdlp.id , imp.clave, imp.nombre, imp.IVATrasladadoIncluidoPrecio, isnull(mdlp.candadoPorcentaje,0), isnull(mdlp.divisor,0), isnull(mdlp.costo,0) 
                                    from tblMantenimientoDetalleDeListaDePrecio as mdlp 
                                        inner join tblArticulos as a on mdlp.idArticulo = a.id 
                                        inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio 
                                        left join tblArticuloImpuestosAplicables as imp on imp.id = a.idImpuestoLista
                                        left join tblImpuestosVentasCompras as impApl on impApl.id = imp.IdIVATrasladado
                                        where  lp.activa =1 and idArticulo = {0} {1}
                                        order by lp.clave asc, mdlp.fechaModificacion asc", idArticulo, (!string.IsNullOrEmpty( permisoLista) ? @" and lp.clave in(" + permisoLista + @")" : ""));
            dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
            for (int i = 0; i < dt.Rows.Count; i++) {
                MantenimientoDetalleDeListaDePrecio md = new MantenimientoDetalleDeListaDePrecio();
                md.Id = int.Parse(dt.Rows[i][7].ToString());
                md.Articulo = new ArticuloDTO();
                md.Articulo.Clave = articulo.Clave;
                md.Articulo.Nombre = articulo.Nombre;
                md.ListaDePrecio = new ListaDePrecio();
                // Formatting with "00" and parsing back leaves the number unchanged, e.g. 7
                // becomes "07" and then 7 again. The comparison with the next row uses the same
                // transform.
                md.ListaDePrecio.Clave = int.Parse(int.Parse(dt.Rows[i][2].ToString()).ToString("00"));
                md.ListaDePrecio.Nombre = dt.Rows[i][3].ToString();
                md.CandadoPorcentaje = decimal.Parse(dt.Rows[i][11].ToString());
                md.Divisor = decimal.Parse(dt.Rows[i][12].ToString());
                md.Costo = decimal.Parse(dt.Rows[i][13].ToString());

                // The tax rate stays 0 when ImpuestoArt is empty or the article has no
                // transferred-VAT rate.
                decimal IVAArticulo = 0;
                if (ImpuestoArt != "") {
                    if (dt.Rows[i][5] != null) {
                        if (!string.IsNullOrEmpty(dt.Rows[i][5].ToString())) {
                            IVAArticulo = decimal.Parse(dt.Rows[i][5].ToString());
                        }
                    }
                }
                bool IVATrasIncluido= bool.Parse(dt.Rows[i][10].ToString());
                int idImpuesto = int.Parse(dt.Rows[i][8].ToString());
                decimal precioArticuloCaptura = decimal.Parse(dt.Rows[i][4].ToString());
                
                // When VAT is not included and the tax id is not 10, the captured price is net and
                // tax is added. When VAT is included and the id is 10, tax is divided out.
                // Example: captured 116 at 16 percent gives Precio 100, Impuesto 16, PrecioNeto
                // 116. A 10 percent discount then gives PrecioConDesc 90, ImpConDesc 14.4 and
                // TotalConDesc 104.4. Any other flag and id combination leaves the price fields at
                // their defaults.
                if (ImpuestoArt != "") {
                    if (dt.Rows[i][10] != null) {
                        if (IVATrasIncluido == false && idImpuesto != 10) {
                            md.Precio = precioArticuloCaptura;
                            md.Impuesto = ImpuestoArt == "" ? 0 : md.Precio * (IVAArticulo / 100);
                            md.PrecioNeto = md.Precio + md.Impuesto;
                            md.DescuentoArt = articulo.DescuentoPreviamenteAsignado;
                            md.PrecioConDesc = md.Precio - (md.DescuentoArt / 100) * md.Precio;
                            md.ImpConDesc = ImpuestoArt == "" ? 0 : md.PrecioConDesc * (IVAArticulo/ 100);
                            md.TotalConDesc = md.PrecioConDesc + md.ImpConDesc;

                        } else if (IVATrasIncluido == true && idImpuesto == 10) {
                            md.Precio = precioArticuloCaptura / (1 + (IVAArticulo / 100));
                            md.Impuesto = ImpuestoArt == "" ? 0 : md.Precio * (IVAArticulo / 100);
                            md.PrecioNeto = md.Precio + md.Impuesto;
                            md.DescuentoArt = articulo.DescuentoPreviamenteAsignado;
                            md.PrecioConDesc = md.Precio - (md.DescuentoArt / 100) * md.Precio;
                            md.ImpConDesc = ImpuestoArt == "" ? 0 : md.PrecioConDesc * (IVAArticulo / 100);
                            md.TotalConDesc = md.PrecioConDesc + md.ImpConDesc;
                        }
                    } else {
                        md.Precio = precioArticuloCaptura;
                        md.Impuesto = ImpuestoArt == "" ? 0 : md.Precio * (IVAArticulo / 100);
                        md.PrecioNeto = md.Precio + md.Impuesto;
                        md.DescuentoArt = articulo.DescuentoPreviamenteAsignado;
                        md.PrecioConDesc = md.Precio - (md.DescuentoArt / 100) * md.Precio;
                        md.ImpConDesc = ImpuestoArt == "" ? 0 : md.PrecioConDesc * (IVAArticulo / 100);
                        md.TotalConDesc = md.PrecioConDesc + md.ImpConDesc;
                    }
                } else {
                    // Without ImpuestoArt both tax amounts are 0, so PrecioNeto equals Precio and
                    // TotalConDesc equals PrecioConDesc.
                    md.Precio = precioArticuloCaptura;
                    md.Impuesto = ImpuestoArt == "" ? 0 : md.Precio * (IVAArticulo / 100);
                    md.PrecioNeto = md.Precio + md.Impuesto;
                    md.DescuentoArt = articulo.DescuentoPreviamenteAsignado;
                    md.PrecioConDesc = md.Precio - (md.DescuentoArt / 100) * md.Precio;
                    md.ImpConDesc = ImpuestoArt == "" ? 0 : md.PrecioConDesc * (IVAArticulo / 100);
                    md.TotalConDesc = md.PrecioConDesc + md.ImpConDesc;
                }

               md.Moneda = moneda;

               // Keeps only the last row of each list key. Because rows are sorted by change date
               // ascending, that row is the newest price. Example: list 1 with an old and a new
               // row, then list 2 with one row, yields the newer list 1 row and the list 2 row.
               if (dt.Rows.Count != (i + 1)) {
                   if (md.ListaDePrecio.Clave != int.Parse(int.Parse(dt.Rows[i + 1][2].ToString()).ToString("00")))
                       il.Add(md);
               } else {
                   il.Add(md);
               }
            }

            // Each discount-policy detail produces one extra entry for every list named in its
            // listasAssigned field, appended after the regular list prices.
            if (articulo.PoliticaDescuento != null) {
                query = string.Format(@"select porcentaje ,listasAsignadas, pd.clave, pd.limiteSuperior from tblPoliticasDescuentosDetalle pd inner join tblPoliticasDescuentos p on p.id = pd.idPoliticasDescuentos where p.id = {0}", articulo.PoliticaDescuento.Id);
                dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
                if (dt.Rows.Count > 0) {
                    foreach (DataRow dr in dt.Rows) {
                        // Assigned lists are separated by '¬' or ','. Each part is parsed as a
                        // decimal, rounded with the "0" format and used as a list id, e.g. "3¬5"
                        // looks up lists 3 and 5.
                        for (int i = 0; i < dr[1].ToString().Replace('¬', ',').Split(',').Count(); i++) {
                            MantenimientoDetalleDeListaDePrecio md = new MantenimientoDetalleDeListaDePrecio();
                            ListaDePrecio listaDePrecio = sListaDePrecio.FindById(int.Parse(decimal.Parse(dr[1].ToString().Replace('¬', ',').Split(',')[i].ToString()).ToString("0")));
                            md.Articulo = new ArticuloDTO();
                            md.Articulo.Clave = articulo.Clave;
                            md.Articulo.Nombre = articulo.Nombre;
                            md.ListaDePrecio = new ListaDePrecio();
                            md.ListaDePrecio.Clave = listaDePrecio.Clave;
                            // The entry name shows the policy detail key and its upper limit
                            // instead of the list name.
                            md.ListaDePrecio.Nombre = "Precio c/Desc." + dr[2].ToString() + ", Lim.:" + decimal.Parse(dr[3].ToString().ToString()).ToString();
                            // Starts from the newest price of that list and subtracts the policy
                            // percentage, e.g. 200 with 15 percent gives 170.
                            md.Precio = sMDetalleListaDePrecio.obtenerPreciodeListaPorArticulo(articulo.Id, listaDePrecio.Id);
                            md.Precio = md.Precio - (md.Precio * (decimal.Parse(dr[0].ToString().ToString()) / 100));
                            // Tax uses the article's own list-tax rate here, not ImpuestoArt, and
                            // is 0 when the article has no transferred VAT.
                            md.Impuesto = articulo.ImpuestoLista.IVATrasladado == null ? 0 : (md.Precio * ((articulo.ImpuestoLista.IVATrasladado.Tasa) / 100));
                            md.PrecioNeto = md.Precio + md.Impuesto;
                            // obtenerPreciodeListaPorArticulo returns 0 when the list has no price
                            // for the article, and such entries are left out.
                            if (md.Precio > 0)
                                il.Add(md);
                        }
                    }
                }
            }

            return il;
        }

        /// <summary>
        /// Builds prices for the article from its category's profit margins per list. utilidad may
        /// hold several comma-separated percentages, and each becomes an entry named "Precio 1",
        /// "Precio 2" and so on.
        /// </summary>
        public IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticuloPorUtilidad(long idArticulo, string ImpuestoArt, string moneda = "", bool PrecioPorUtilidad = false) 
        {
            IList<MantenimientoDetalleDeListaDePrecio> il = new List<MantenimientoDetalleDeListaDePrecio>();

            IApplicationContext context = ContextRegistry.GetContext();

            var serviciosBasedeDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var serviciosArticulo = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            var sMDetalleListaDePrecio = (IServiciosMantenimientoDetalleDeListaDePrecio)context.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            var sListaDePrecio = (IServiciosListaDePrecio)context.GetObject("ServiciosListaDePrecio");
            var sAServicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");

            DataTable dt;
            string query = string.Empty;
            ArticuloServicio articulo = sAServicio.BuscarArticuloPorEmpresaSucursal(idArticulo, false, false);
            // The join on tblListaDePreciosCategoriaUtilidad together with the idCategoria
            // condition keeps only margins defined for the article's own category.
            query = string.Format(@"	select a.clave, a.nombre, lp.clave, lp.nombre, mdlp.precio, mdlp.fechaModificacion, mdlp.id, lpcu.utilidad 
 from tblMantenimientoDetalleDeListaDePrecio as mdlp 
   inner join tblArticulos as a on mdlp.idArticulo = a.id 
   inner join tblCategoriasArticulos as c on c.id =  a.idCategoria
  inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio
  inner join tblListaDePreciosCategoriaUtilidad as lpcu on lpcu.idListaPrecio = lp.id 

  where lpcu.idCategoria = a.idCategoria and 
 idArticulo = {0}
  order by lp.clave asc, mdlp.fechaModificacion asc", idArticulo);
            dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Rows[i][7].ToString().Split(',').Count(); j++ )
                {
                    MantenimientoDetalleDeListaDePrecio md = new MantenimientoDetalleDeListaDePrecio();
                    md.Id = int.Parse(dt.Rows[i][6].ToString());
                    md.Articulo = new ArticuloDTO();
                    md.Articulo.Clave = articulo.Clave;
                    md.Articulo.Nombre = articulo.Nombre;
                    md.ListaDePrecio = new ListaDePrecio();
                    // Formatting with "00" and parsing back leaves the list key unchanged; the
                    // same transform is applied to the next row's key for the comparison below.
                    md.ListaDePrecio.Clave = int.Parse(int.Parse(dt.Rows[i][2].ToString()).ToString("00"));
                    md.ListaDePrecio.Nombre = "Precio " + (j + 1);
                    // Adds each margin percentage to the base price, e.g. base 100 with utilidad
                    // "10,20" gives 110 and 120.
                    md.Precio = (decimal.Parse(dt.Rows[i][4].ToString()) * (decimal.Parse(dt.Rows[i][7].ToString().Split(',')[j]) / 100)) + decimal.Parse(dt.Rows[i][4].ToString());
                    md.Moneda = moneda;
                    // The same last-row-per-list dedupe as BuscarListaPrecioPorIdArticulo. When a
                    // row is kept, all of its margin entries are added.
                    if (dt.Rows.Count != (i + 1))
                    {
                        if (md.ListaDePrecio.Clave != int.Parse(int.Parse(dt.Rows[i + 1][2].ToString()).ToString("00")))
                            il.Add(md);
                    }
                    else
                    {
                        il.Add(md);
                    }
                }
            }
            return il;
        }

        /// <summary>
        /// Removes every detail row for the article on one list. The delete is sent through
        /// ObtenerDataTable inside the current transaction, and the returned table is ignored.
        /// </summary>
        public void EliminarDetalleMantenimientoListaPrecioSL(long idArticulo, int idListaDePrecio) {
            IApplicationContext context = ContextRegistry.GetContext();

            var serviciosBasedeDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            DataTable dt;
            var t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;

            query = string.Format(@" delete tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = {0} and idArticulo = {1} ", idListaDePrecio, idArticulo);
            dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
        }
        /// <summary>
        /// listasSeleccionadas is a comma-separated list of list ids. Parts that do not parse as
        /// integers after trimming are skipped, e.g. "2, x,5" deletes the article's rows on lists 2
        /// and 5 with one statement each.
        /// </summary>
        public void EliminarDetalleCambioDePrecioSL(long idArticulo, string listasSeleccionadas) {
            IApplicationContext context = ContextRegistry.GetContext();

            var serviciosBasedeDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            DataTable dt;
            var t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;

            for (int i = 0; listasSeleccionadas.Split(',').Count() > i; i++) {
                int idLista;
                if (!int.TryParse(listasSeleccionadas.Split(',')[i].ToString().Trim(), out idLista))
                    continue;
                query = string.Format(@" delete tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = {0} and idArticulo = {1} ", idLista, idArticulo);
                dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
            }
        }

        /// <summary>
        /// Deletes the detail rows of one list for several articles in one statement. ids is split
        /// on commas and only parts that parse as long are kept, e.g. " 4,a, 9" becomes "4,9". A
        /// null ids is treated as an empty string.
        /// </summary>
        public void EliminarlosDetallesMantenimientoListaPrecioSL(string ids,int idListaDePrecio) {
            IApplicationContext context = ContextRegistry.GetContext();

            var serviciosBasedeDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            DataTable dt;
            var t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;

            string idsValidos = string.Join(",", (ids ?? string.Empty).Split(',')
                .Select(x => x.Trim())
                .Where(x => { long valor; return long.TryParse(x, out valor); }));
            query = string.Format(@" delete tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = {0} and idArticulo in ({1}) ", idListaDePrecio, idsValidos);
            dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
        }

        /// <summary>
        /// Returns the price history of one article on one list. The inner join on users leaves out
        /// history rows without a user. The left join to the detail row can leave its start and end
        /// dates empty.
        /// </summary>
        public SuperADMINISTRADOR.Core.ListarptHistoricoPreciosEnt obtenerHistoricoPrecios(long idArticulo, int idListaDePrecio) {
            IApplicationContext context     = ContextRegistry.GetContext();
            var serviciosBasedeDatos        = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var t                           = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;
            string query      = string.Empty;
            
            ListarptHistoricoPreciosEnt hprecios = new ListarptHistoricoPreciosEnt();

            query = string.Format(@" select a.Clave,a.nombre,hp.precio,u.clave, u.nombre,lp.clave, lp.nombre,hp.fechaModificacion, mdlp.fechaInicio, mdlp.fechaFin ,hp.tipoMod ,hp.costo 
 from tblHistoricosPrecios as hp 
 inner join tblArticulos as a on a.id = hp.idArticulo 
 inner join tblListaDePrecios as lp on lp.id = hp.idListaPrecio 
 inner join tblUsuarios as u on u.id = hp.idUsuario 
 left join tblMantenimientoDetalleDeListaDePrecio as mdlp on mdlp.id = hp.idMantenimientoDetalleDeListaDePrecio
 where idListaPrecio = {0} and hp.idArticulo = {1} ", idListaDePrecio, idArticulo);
            dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
            if (dt.Rows.Count > 0) {
                foreach (DataRow dr in dt.Rows) {
                    rptHistoricoPreciosEnt rHPrecios = new rptHistoricoPreciosEnt();
                    rHPrecios.ArticuloClave     = dr[0].ToString();
                    rHPrecios.ArticuloNombre    = dr[1].ToString();
                    rHPrecios.Precio            = decimal.Parse(dr[2].ToString());
                    rHPrecios.UsuarioClave      = int.Parse(dr[3].ToString());
                    rHPrecios.UsuarioNombre     = dr[4].ToString();
                    rHPrecios.ListaPrecioClave  = int.Parse(dr[5].ToString());
                    rHPrecios.ListaPrecioNombre = dr[6].ToString();
                    rHPrecios.FechaModificacion = DateTime.Parse(dr[7].ToString());
                    // An empty value comes from a database null, and the report then carries no
                    // start or end date.
                    if (!string.IsNullOrEmpty(dr[8].ToString())) {
                        rHPrecios.FechaInicio = DateTime.Parse(dr[8].ToString());
                    }
                    else {
                        rHPrecios.FechaInicio = null;
                    }

                    if (!string.IsNullOrEmpty(dr[9].ToString())) {
                        rHPrecios.FechaFin = DateTime.Parse(dr[9].ToString());
                    }
                    else {
                        rHPrecios.FechaFin = null;
                    }
                    rHPrecios.TipoModificacion = dr[10].ToString();
                    
                    // Costo keeps its default when the history row has no cost.
                    if (!(dr[11] == DBNull.Value)) {
                        rHPrecios.Costo = decimal.Parse( dr[11].ToString());
                    }
                    hprecios.Add(rHPrecios);
                }
            }
            return hprecios;
        }
        /// <summary>
        /// Returns the newest price of the article on the list by change date, or 0 when the list
        /// has no row for it; BuscarListaPrecioPorIdArticulo treats that 0 as "no price".
        /// </summary>
        public decimal obtenerPreciodeListaPorArticulo(long idArticulo, int idLista) {
            IApplicationContext context     = ContextRegistry.GetContext();
            var serviciosBasedeDatos        = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var t                           = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;
            string query        = string.Empty;
            decimal precioArt   = 0;

            query = string.Format(@"select top(1) mdlp.precio, mdlp.fechaModificacion from tblMantenimientoDetalleDeListaDePrecio as mdlp inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio where lp.id = {0} and mdlp.idArticulo = {1} order by mdlp.fechaModificacion desc ", idLista, idArticulo);
            dt = serviciosBasedeDatos.ObtenerDataTable(t, query);
            if (dt.Rows.Count > 0) {
                foreach (DataRow dr in dt.Rows) {
                    precioArt = decimal.Parse(dr[0].ToString());
                }
            }
            return precioArt;
        }

    }
}
