/*
 * Gathers purchase cost data, period quantity totals and purchase-document cleanup for the
 * purchase services class, mostly by building raw SQL and running it through the database service
 * from the Spring context. Each such method gets that service and the current NHibernate
 * transaction for the session's database (sm.currentDataBase), so its queries and deletes run
 * inside that transaction. The latest-purchase lookup may then read global settings to add a
 * price-list cost. The totals method returns several sums as one comma-separated string, using
 * ListaClaves to quote the key lists it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using NHibernate;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Services class to manage all operations related to "Compra" entity.
    /// </summary>
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, System.Int64> , IServiciosCompra
    {
        /// <summary>
        /// Builds a CompraCosto from the newest matching purchase row and, when the settings enable
        /// it, adds the cost from a configured price list. When nothing matches, the fields keep
        /// their default values.
        /// </summary>
        public CompraCosto ObtenerUltimaCompraPorArticulos(int idEmpresaSesion, int idSucursalSesion, long idArticulo, int idEmpresa = 0, int idSucursal = 0, bool consultaPorArticulo = false)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serS = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            DataTable dtCompras; bool bConfigura = false; int idListaPrecio = 0;
            SqlTransaction current_tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sql = string.Empty;
            CompraCosto p = new CompraCosto(); DataRow drCompras;

            // Reads the current user's profile flag. Only the first element of the result is used.
            ArrayList RestringirSucursalArticulos = (ArrayList)_DAO.FindObjectsByQuery("select u.Perfil.NoColsultarArticuloPorSucursal from Usuario u where u.Id = " + int.Parse(sm.idUsuario.ToString()), 1);

            // A null result or an empty value leaves bRestringir false. When it is true, the query
            // below drops the company and branch filter and searches purchases from all of them.
            bool bRestringir = (RestringirSucursalArticulos != null) ? ((RestringirSucursalArticulos[0] != (object)"") ? bool.Parse(RestringirSucursalArticulos[0].ToString()) : false) : false;
            
            // With consultaPorArticulo set, only document type key 30 is accepted; otherwise key
            // 50 is accepted as well. Rows are sorted newest first by date and then time, so the
            // first row is the latest purchase.
            sql = "select c.folio ,c.fechaEmision,cd.costo,cd.precioBase from tblDocumentosComprasEmitidosDetalle as cd "
                + "inner join tblDocumentosComprasEmitidos as c on cd.idDocumentoCompraEmitido = c.id "
                + "inner join tblDocumentosCompras as dc on dc.id= c.idDocumentoCompra "
                 + "inner join tblTiposDocumentosCompras as tdc on tdc.id = dc.idComprobanteTipo "
                + "inner join tblArticulos as a on a.id = cd.idArticulo "
                + "inner join tblEmpresas as emp on emp.id = c.idEmpresa "
                + "inner join tblSucursales as suc on suc.id = c.idSucursal "
                + "where c.fechaCancelacion is null and ("
                + ((consultaPorArticulo)? "": "tdc.clave =50 or ")
                + "tdc.clave =30) and a.id = {0}" +
                ((!bRestringir) ? " and emp.Id = " + idEmpresaSesion + " and suc.Id = " + idSucursalSesion : "") +
                " order by fechaEmision desc , horaEmision desc";
            // The article id fills the {0} placeholder only after the whole string has been
            // joined.
            sql = string.Format(sql, idArticulo);
            dtCompras = serS.ObtenerDataTable(current_tran, sql);//ejecutamos sql
            if (dtCompras.Rows.Count>0)
            {
                // Only the first row is read, because of the break. Columns 1, 2 and 3 are
                // fechaEmision, costo and precioBase, in the order of the select list.
                foreach (DataRow c in dtCompras.Rows)
                {
                    drCompras = c;
                    p.FecUltComp = DateTime.Parse(drCompras[1].ToString());
                    p.UltimoCosto = decimal.Parse(drCompras[2].ToString());
                    p.CostoCompra = decimal.Parse(drCompras[3].ToString());
                    break;
                }
            }

            IServiciosConfiguracionGlobal serSConfiguraciones;
            serSConfiguraciones = (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");
            // This lookup uses the idEmpresa and idSucursal parameters, which default to 0, not
            // the session company and branch used by the purchase query.
            ConfiguracionGlobal svCleintes = serSConfiguraciones.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosUsarCostoReposicionListaPrecio", idEmpresa, idSucursal });
            if (svCleintes != null)
            {
                // An empty value keeps bConfigura false. Any other text goes to bool.Parse, which
                // throws if the text is not a boolean.
                if (svCleintes.Valor.ToString() != "")
                {
                    bConfigura = bool.Parse(svCleintes.Valor.ToString());
                }
            }
            if (bConfigura)
            {
                // The second setting holds the id of the price list whose cost is read. It is
                // parsed with int.Parse.
                ConfiguracionGlobal svCleintesLP = serSConfiguraciones.ObtenerDiversos(new string[] { "Campo","Empresa.Id", "Sucursal.Id" }, new object[] {"DiversosUsarListaPrecioParaCosto", idEmpresa, idSucursal});
                if (svCleintesLP != null)
                {
                    idListaPrecio = int.Parse(svCleintesLP.Valor.ToString());
                    sql = "select costo from tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = "+idListaPrecio + " and idArticulo = " + idArticulo;
                    dtCompras = serS.ObtenerDataTable(current_tran, sql);//ejecutamos sql
                    if (dtCompras.Rows.Count > 0)
                    {
                        // There is no break here, so if several rows match, the last non-empty
                        // cost wins. A NULL column turns into an empty string, so it is skipped.
                        foreach (DataRow c in dtCompras.Rows)
                        {
                            drCompras = c;
                            if (drCompras[0] != null)
                            {
                                if(!string.IsNullOrEmpty(drCompras[0].ToString()))
                                    p.CostoListaPrecio = decimal.Parse(drCompras[0].ToString());
                            }
                        }
                    }
                }
            }

            return p;
        }

        /// <summary>
        /// Passes the request straight to the DAO.
        /// </summary>
        public decimal ObtenerRealPorCuentaProyecto(long idAsignacionPresupuestoDetalle)
        {
            return _DAO.ObtenerRealPorCuentaProyecto(idAsignacionPresupuestoDetalle);
        }

        /// <summary>
        /// Passes the request straight to the DAO.
        /// </summary>
        public List<Compra> ObtenerComprasPorAsignacionPresupuesto(long idAsignacionPresupuestoDetalle)
        {
            return _DAO.ObtenerComprasPorAsignacionPresupuesto(idAsignacionPresupuestoDetalle);
        }
        /// <summary>
        /// Returns four values joined by commas: the first purchase group's quantity sum, the
        /// second group's sum, the total of those two, and a sales quantity sum. For example,
        /// purchase sums 10 and 5 give "10,5,15,x".
        /// </summary>
        public string ObtenerTotalesPesca(string provEnt, string artEnt, string provVic, string artVic, string fInicio, string fFin, string cliMatPrim, string artMatPrim, string empresa, string sucursal, string tipoComprobanteMatPrim )
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serS = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction current_tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string retVal = ""; DataTable dtRes;
            string sql = string.Empty;
            string artLimpio = "";string filFecha = "";
            decimal totCompraAna=0;


            // Dates are compared as yyyyMMdd text (convert style 112), and for that format text
            // order matches date order. With no end date, only a lower bound is applied.
            if (fFin == "")
            {
                filFecha += " convert(varchar,c.fechaEmision,112)>='";
                filFecha += System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd")+"' ";
            }
            else
            {
                filFecha += " ((( convert(varchar,c.fechaEmision,112) between ";
                filFecha += string.Format("'{0}' and ", System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                filFecha += string.Format("'{0}' ))) ",System.Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
            }

            /*Artificial de engorda*/
            for (int i = 0; i < artEnt.Split(',').Count(); i++) artLimpio += "'"+artEnt.Split(',')[i].Replace("'", "''")+"',";
            // Removes the trailing comma. For "A,B" the loop builds "'A','B',", which becomes
            // "'A','B'". An empty input becomes "''".
            artLimpio = artLimpio.Substring(0, artLimpio.Length - 1);
            // Every optional clause ends in " and ", so the date filter always completes the where
            // clause.
            sql =@" select sum(cd.cantidad1) from tblDocumentosComprasEmitidosDetalle as cd "
                        + "inner join tblArticulos as a on a.id = cd.idArticulo "
                        + " inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido "
                        + " inner join tblProveedores as p on p.id  = c.idProveedor "
                        + " where"
                        + ((provEnt=="")?"":" p.clave in("+ListaClaves(provEnt)+") and ") 
                        + ((artLimpio == "") ? "" : "  a.clave in (" + artLimpio + ") and ")
                        + filFecha;
            dtRes = serS.ObtenerDataTable(current_tran, sql);//ejecutamos sql
            // A SUM with no matching rows returns NULL. Here it shows up as an empty entry in
            // retVal and counts as 0 in the running total.
            retVal = dtRes.Rows[0][0].ToString(); // Artisficial de engorda
            totCompraAna = dtRes.Rows[0][0].ToString() == "" ? 0 : decimal.Parse(dtRes.Rows[0][0].ToString());

            /*Mi corazon*/
            artLimpio = "";
            for (int i = 0; i < artVic.Split(',').Count(); i++) artLimpio += "'" + artVic.Split(',')[i].Replace("'", "''") + "',";
            artLimpio = artLimpio.Substring(0, artLimpio.Length - 1);
            sql = @" select sum(cd.cantidad1) from tblDocumentosComprasEmitidosDetalle as cd "
                     + "inner join tblArticulos as a on a.id = cd.idArticulo "
                     + " inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido "
                     + " inner join tblProveedores as p on p.id  = c.idProveedor "
                     + " where"
                     + ((provVic == "") ? "" : " p.clave in(" + ListaClaves(provVic) + ") and ")
                     + ((artLimpio == "") ? "" : "  a.clave in (" + artLimpio + ") and ")
                     + filFecha;
            dtRes = serS.ObtenerDataTable(current_tran, sql);//ejecutamos sql
            retVal += "," + dtRes.Rows[0][0].ToString();
            totCompraAna += dtRes.Rows[0][0].ToString() == "" ? 0 : decimal.Parse(dtRes.Rows[0][0].ToString());
            // The total covers only the two purchase groups. The sales sum below is not added to
            // it.
            retVal += "," + totCompraAna; //Total artisficial de engorda + mi corazon

            /*Materia Prima*/
            artLimpio = "";
            for (int i = 0; i < artMatPrim.Split(',').Count(); i++) artLimpio += "'" + artMatPrim.Split(',')[i].Replace("'", "''") + "',";
            artLimpio = artLimpio.Substring(0, artLimpio.Length - 1);
            // In the sales query the alias c means clients and v means the sales document, so the
            // date filter's column prefix is switched to v.
            filFecha = filFecha.Replace("c.", "v.");
            // The sales quantity can be filtered by document type, client, article, company and
            // branch keys. Each filter is skipped when its input is empty.
            sql = @" select sum(vd.cantidad1) from tblDocumentosVentasEmitidosDetalle as vd "
+ " inner join tblArticulos as a on a.id = vd.idArticulo "
+ " inner join tblDocumentosVentasEmitidos as v on v.id = vd.idDocumentoVentaEmitido "
+ " inner join tblTiposDocumentos as tc on tc.id = v.idDocumentoVenta "
+ " inner join tblClientes as c on c.id  = v.idCliente "
+ " inner join tblEmpresas as e on e.id  = v.idEmpresa "
+ " inner join tblSucursales as s on s.id = v.idSucursal "
+ " where" + ((tipoComprobanteMatPrim=="")?"":" tc.clave in (" + ListaClaves(tipoComprobanteMatPrim)+") and ")
 + ((cliMatPrim == "") ? "" : " c.clave in(" + ListaClaves(cliMatPrim) + ") and ") 
 + ((artLimpio == "") ? "" : "  a.clave in (" + artLimpio + ") and ")
 + ((empresa == "") ? "" : " e.clave in ("+ListaClaves(empresa)+") and ")
 + ((sucursal == "") ? "" : " s.clave in (" + ListaClaves(sucursal) + ") and ") 
 + filFecha;
            dtRes = serS.ObtenerDataTable(current_tran, sql);//ejecutamos sql
            // The sales sum is appended as the fourth value. An empty result stays an empty entry.
            retVal += "," + dtRes.Rows[0][0].ToString();
            
            return retVal;
        }

        /// <summary>
        /// Turns a comma list into quoted SQL literals. Each item is trimmed, one pair of
        /// surrounding quotes is removed and its doubled quotes are undone, then quotes are doubled
        /// again and the item is wrapped in quotes. For example, " 'O''B' " becomes 'O''B', and "A,
        /// B" becomes 'A','B'.
        /// </summary>
        private static string ListaClaves(string valores)
        {
            return string.Join(",", valores.Split(',').Select(v =>
            {
                string s = v.Trim();
                if (s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'"))
                    s = s.Substring(1, s.Length - 2).Replace("''", "'");
                return "'" + s.Replace("'", "''") + "'";
            }).ToArray());
        }

        public decimal ObtenerTipoCambioPorComprobanteId(long idComprobante)
        {
            // The query result is cast straight to decimal, so the cast throws if no row is found.
            decimal dcmRetVal = (decimal)_DAO.FindObjectByQuery("select c.TipoCambio from Compra c where c.Id = "+ idComprobante, new string[0], new object[0]);
            return dcmRetVal;
        }

        public void EliminarAnticiposCompra(long idCompra)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serS = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction current_tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Both deletes go in one command batch inside the current transaction: advances with a
            // balance first, then the payable movement details for the same purchase id.
            string sComando = " delete tblAnticiposConSaldoCXP where idDocumentoCompraEmitido = " + idCompra.ToString()
                + " delete tblMovimientosCXPDetalle where idCompra =  " + idCompra.ToString();

            serS.ExecuteNonQuery(sComando, current_tran);
        }
    }
}
