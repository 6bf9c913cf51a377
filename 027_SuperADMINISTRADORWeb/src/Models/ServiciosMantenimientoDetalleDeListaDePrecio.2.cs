/*
 * Chooses which price list applies to a sale of one article and reads values from it: a list
 * price, a minimum price, and whether a promotional list is in force. The three public methods
 * share one cascade for picking the list id: the branch promotional list (only with a client), the
 * client's first or second list, the sales account list, the branch default list, and then the
 * company list. Each step runs only while the id is still 0. The chosen id and the article then
 * select rows from tblMantenimientoDetalleDeListaDePrecio, joined to tblListaDePrecios and to the
 * list's tax rate. Collaborators are fetched from the Spring context on every call, most reads use
 * the current NHibernate transaction, and only locals hold state.
 */
using System;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using VelleLio.Base.View;
using log4net.Repository.Hierarchy;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDePrecio : ServiciosBarraBotones<MantenimientoDetalleDeListaDePrecio, int>, IServiciosMantenimientoDetalleDeListaDePrecio
    {
        /// <summary>
        /// Returns the price of one article from the list the cascade yields, or 0 when no list has
        /// a row for it. With usarCostoListaParaVenta the costo column is read instead of precio.
        /// With precioNeto the list's tax is added, so precio 100 and tasa 16 give 100 + 100 * 16 /
        /// 100 = 116. Unless a sales account list or an in-force promotional list was chosen, the
        /// cascade is rerun without those two steps. A client with its own list whose price comes
        /// out 0 gets one more try on the branch default list.
        /// </summary>
        public decimal obtenerPreciodeLista(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false,bool SegundaListaCliente=false,bool noAplicarPoticasMayVol=false, bool MayVol=false, int idCuentaVenta=0, bool usarCostoListaParaVenta=false)
        {
             
            // Services are looked up by name in the Spring application context on every call, so
            // each call pays for these lookups.
            var spring = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)spring.GetObject("ServiciosEmpresa");
            IServiciosSucursal servSucursal = (IServiciosSucursal)spring.GetObject("ServiciosSucursal");
            IServiciosCliente servCliente = (IServiciosCliente)spring.GetObject("ServiciosCliente");
            IServiciosListaDePrecio servListaDePrecio = (IServiciosListaDePrecio)spring.GetObject("ServiciosListaDePrecio");
            DataTable table;
            // The detail queries below all run on this same transaction.
            SqlTransaction actualTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            // Stays 0 unless a detail row is found. A 0 here is also the "no price" result that
            // triggers the final retry on the branch default list.
            decimal precioLinea = 0;
            
            // 0 means no list has been chosen yet. Every cascade step below checks for 0 before it
            // overwrites the id.
            int idListaDePrecio = 0;
            // Set when the client has a list of its own. Its only effect is to allow the final
            // branch-list retry when the price is 0.
            bool banderaClienteConLista = false;
            // Marks that the id came from the branch promotional list. Only then are the promotion
            // dates checked further down.
            bool promoCliente = false;
            // Becomes true when a sales account list is chosen, or when a promotional list and one
            // of its rows are in force today. While it stays false, the chosen list is discarded
            // and the cascade is rerun.
            bool porDefaultTrue = false;

            #region 2018-09-08 CAMBIOS
                if (idCliente != 0)
                {
                    if (idSucursalSesion != 0)
                    {
                        if (idListaDePrecio == 0)
                        {
                            // The promotional list is skipped only when noAplicarPoticasMayVol and
                            // MayVol are both true. Both branches make the same call.
                            if (noAplicarPoticasMayVol == false)
                            {
                                idListaDePrecio = servSucursal.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                            }
                            else if (MayVol == false)
                            {
                                idListaDePrecio = servSucursal.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                            }

                            // Only a positive id counts as a promotion. A 0 from the branch lets
                            // the client list step run.
                            if (idListaDePrecio > 0)
                            {
                                promoCliente = true;
                            }
                        }
                    }

                    if (idListaDePrecio == 0)
                    {
                        // Reads the client's first list. With SegundaListaCliente the second list
                        // replaces it; if that one is 0, the flag is still set and later steps
                        // fill the id.
                        idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 1);
                        if (idListaDePrecio > 0)
                        {
                            if (SegundaListaCliente == true)
                            {
                                idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 2);
                            }
                            banderaClienteConLista = true;
                        }


                    }
                }


            // The sales account list is consulted only when neither the promotion nor the client
            // supplied an id.
            if (idCuentaVenta > 0 && idListaDePrecio == 0)
            {
                IServiciosCuentaVenta servCuentaVenta = (IServiciosCuentaVenta)spring.GetObject("ServiciosCuentaVenta");
                idListaDePrecio = servCuentaVenta.ObtenerIdListaDePrecio(idCuentaVenta);
                porDefaultTrue = idListaDePrecio > 0;
            }
            #endregion

        

            // The branch default list is the next fallback, tried only when every earlier step
            // left the id at 0.
            if (idSucursalSesion != 0)
            {
                if (idListaDePrecio == 0)
                {
                    idListaDePrecio = servSucursal.ObtenerIdListaDePrecio(idSucursalSesion);
                }

                

            }
            
            if (idEmpresaSesion != 0)
            {
                if (idListaDePrecio == 0)
                {
                    // The company list is read straight from tblEmpresas, with isnull turning a
                    // missing list into 0.
                    idListaDePrecio = (int)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select isnull(cv.idListaDePrecio,0) from tblEmpresas cv with(nolock) where cv.Id = " + idEmpresaSesion);

                }
            }
            // Index of costo in the six-column query below: precio 0, fechaModificacion 1, tasa 2,
            // fechaInicio 3, fechaFin 4, costo 5. The fallback query has four columns, so this
            // becomes 3 there.
            int noColumn=5;
            
            query = string.Format(@" select precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo" +
                                   "  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock)" +
                                   "  inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio" +
                                   "  left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto" +
                                   "  where lp.id = {0}" +
                                   "  and mdlp.idArticulo = {1}",idListaDePrecio, idArticulo);

            table = servBaseDatos.ObtenerDataTable(actualTransaccion, query);
            #region 2018-09-08 CAMBIOS
            // The promotion checks need a chosen list. The table may still be empty if the list
            // has no row for the article.
            if (idListaDePrecio != 0)
            {
                // When the user's profile has noTomarPreciosDeOferta set, the promotional price is
                // never taken, even if the list is in force.
                bool noTomarPrecio = (bool)servBaseDatos.ExecuteScalar(sm.cadenaConexion, " select isnull(p.noTomarPreciosDeOferta,0)" +
                    " from tblUsuarios u with(nolock)" +
                    " inner join tblPerfiles p with(nolock) on p.id = u.idPerfil" +
                    " where u.id = " + sm.idUsuario);

                ListaDePrecio lstPrecio=servListaDePrecio.ObtenerListaDePrecioDTO(idListaDePrecio);
                // The list type is matched by its exact name, accent included. A list with no row
                // for the article is not checked here.
                if (table.Rows.Count > 0 && lstPrecio.TipoListaDePrecio.Nombre == "Promoción")
                {
                    
                    if (promoCliente == true && noTomarPrecio == false)
                    {
                        // Today is compared by date only: ToShortDateString followed by Parse
                        // drops the time. A list with VigenciaHasta of 10 June 18:00 is therefore
                        // valid all day on 10 June. A missing bound is open, and with both bounds
                        // missing the list is always valid.
                        bool dateValidFlag = false;
                        if (lstPrecio.VigenciaDesde == null && lstPrecio.VigenciaHasta == null)
                        {
                            dateValidFlag = true;
                        }
                        if (lstPrecio.VigenciaDesde == null && lstPrecio.VigenciaHasta != null)
                        {
                            if (DateTime.Parse(DateTime.Now.ToShortDateString()) <= DateTime.Parse(lstPrecio.VigenciaHasta.Value.ToShortDateString()))
                            {
                                dateValidFlag = true;
                            }
                        }
                        if (lstPrecio.VigenciaDesde != null && lstPrecio.VigenciaHasta == null)
                        {
                            if (DateTime.Parse(DateTime.Now.ToShortDateString()) >= DateTime.Parse(lstPrecio.VigenciaDesde.Value.ToShortDateString()))
                            {
                                dateValidFlag = true;
                            }
                        }
                        // With both bounds set, the upper bound is compared with VigenciaHasta as
                        // stored, time included, against today at midnight.
                        if (lstPrecio.VigenciaDesde != null && lstPrecio.VigenciaHasta != null)
                        {
                            if (DateTime.Parse(DateTime.Now.ToShortDateString()) >= DateTime.Parse(lstPrecio.VigenciaDesde.Value.ToShortDateString())
                            && DateTime.Parse(DateTime.Now.ToShortDateString()) <= lstPrecio.VigenciaHasta.Value)
                            {
                                dateValidFlag = true;
                            }
                        }
                        if (dateValidFlag == true)
                        {
                            if (table.Rows.Count > 0)
                            {
                                #region
                                // Each detail row carries its own window in fechaInicio and
                                // fechaFin. One row in force today is enough, because the flag is
                                // never reset inside the loop. DBNull converts to an empty string,
                                // so an empty column reads as an open bound.
                                foreach (DataRow rw in table.Rows)
                                {
                                    if (String.IsNullOrEmpty(rw[3].ToString()) && String.IsNullOrEmpty(rw[4].ToString()))
                                    {
                                        porDefaultTrue = true;
                                    }
                                    if (String.IsNullOrEmpty(rw[3].ToString()) && !String.IsNullOrEmpty(rw[4].ToString()))
                                    {
                                        // The cast is reached only when the column is non-empty,
                                        // so rw[4] holds a date here.
                                        if (DateTime.Parse(DateTime.Now.ToShortDateString()) <= DateTime.Parse(((DateTime)rw[4]).ToShortDateString()))
                                        {
                                            porDefaultTrue = true;
                                        }
                                    }
                                    if (!String.IsNullOrEmpty(rw[3].ToString()) && String.IsNullOrEmpty(rw[4].ToString()))
                                    {
                                        if (DateTime.Parse(DateTime.Now.ToShortDateString()) >= DateTime.Parse(((DateTime)rw[3]).ToShortDateString()))
                                        {
                                            porDefaultTrue = true;
                                        }
                                    }
                                    if (!String.IsNullOrEmpty(rw[3].ToString()) && !String.IsNullOrEmpty(rw[4].ToString()))
                                    {
                                        if (DateTime.Parse(DateTime.Now.ToShortDateString()) >= DateTime.Parse(((DateTime)rw[3]).ToShortDateString()) &&
                                            DateTime.Parse(DateTime.Now.ToShortDateString()) <= DateTime.Parse(((DateTime)rw[4]).ToShortDateString()))
                                        {
                                            porDefaultTrue = true;
                                        }
                                    }
                                }
                                #endregion
                            }

                        }
                    }
                }
            }

            // Because && binds before ?:, this reads as (no rows and the list is promotional) ?
            // false : porDefaultTrue, compared with false. The fallback therefore runs when a
            // promotional list lacks the article, or whenever porDefaultTrue is still false. For
            // example, a client list with a row and no sales account takes this path, and the
            // rerun picks the same client list again. The list DTO is only fetched when there are
            // no rows.
            if ((table.Rows.Count == 0 && (idListaDePrecio != 0 && servListaDePrecio.ObtenerListaDePrecioDTO(idListaDePrecio).TipoListaDePrecio.Nombre == "Promoción") ? false : porDefaultTrue) == false)
            {
                // Resetting to 0 lets the shortened cascade start over. It drops the promotion and
                // sales account steps.
                idListaDePrecio=0;
                if (idCliente != 0)
                {
                    if (idListaDePrecio == 0)
                    {
                        idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 1);
                        if (idListaDePrecio > 0)
                        {
                            if (SegundaListaCliente == true)
                            {
                                idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 2);
                            }
                            // Same rule as the first pass: the flag is set even if the second list
                            // turns out to be 0.
                            banderaClienteConLista = true;
                        }

                    }
                }
                if (idSucursalSesion != 0)
                {
                    if (idListaDePrecio == 0)
                    {
                        idListaDePrecio = servSucursal.ObtenerIdListaDePrecio(idSucursalSesion);
                    }

                }

                if (idEmpresaSesion != 0)
                {
                    if (idListaDePrecio == 0)
                    {
                        idListaDePrecio = (int)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select isnull(cv.idListaDePrecio,0) from tblEmpresas cv where cv.Id = " + idEmpresaSesion);

                    }
                }


                // This query drops fechaInicio and fechaFin, which moves costo to index 3; hence
                // noColumn = 3 below.
                query = string.Format(@" select precio, fechaModificacion, imp.tasa, mdlp.costo" +
                                         "  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock)" +
                                         "  inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio" +
                                         "  left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto" +
                                         "  where lp.id = {0}" +
                                         "  and mdlp.idArticulo = {1}", idListaDePrecio, idArticulo);

                table = servBaseDatos.ObtenerDataTable(actualTransaccion, query);

                noColumn = 3;
            }
            #endregion
            // With several rows the last row wins, since each pass overwrites precioLinea.
            if (table.Rows.Count > 0)
            {

                foreach (DataRow rw in table.Rows)
                {
                    if (precioNeto == true)
                    {
                        
                        // Takes the chosen column (costo at noColumn or precio at 0) and adds that
                        // value times tasa / 100. rw[2] is the tax rate from the left join on the
                        // list's impuesto.
                        precioLinea = decimal.Parse(rw[usarCostoListaParaVenta == true ? noColumn : 0].ToString())  + (decimal.Parse(rw[usarCostoListaParaVenta == true ? noColumn : 0].ToString()) * (decimal.Parse(rw[2].ToString())/100));
                    }
                    else
                    {
                        precioLinea = decimal.Parse(rw[usarCostoListaParaVenta == true ? noColumn : 0].ToString());
                    }
                }
            }

            // Last try for a client with its own list whose price came out 0. If idSucursalSesion
            // is 0, the id from before is queried again.
            if (precioLinea == 0 && banderaClienteConLista == true)
            {
                

                if (idSucursalSesion != 0)
                {
                    idListaDePrecio = servSucursal.ObtenerIdListaDePrecio(idSucursalSesion);                                       
                }
                // This query returns only precio, fechaModificacion and tasa.
                query = string.Format(@" select precio, fechaModificacion, imp.tasa  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock)" +
                                   "  inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio" +
                                   "  left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto" +
                                   "  where lp.id = {0}" +
                                   "  and mdlp.idArticulo = {1}", idListaDePrecio, idArticulo);

                table = servBaseDatos.ObtenerDataTable(actualTransaccion, query);

                if (table.Rows.Count > 0)
                {

                    foreach (DataRow rw in table.Rows)
                    {
                        if (precioNeto == true)
                        {
                            precioLinea = decimal.Parse(rw[usarCostoListaParaVenta == true ? noColumn : 0].ToString()) + (decimal.Parse(rw[usarCostoListaParaVenta == true ? noColumn : 0].ToString()) * (decimal.Parse(rw[2].ToString())/ 100));
                        }
                        else
                        {
                            // A null precio reads as 0 here instead of being parsed.
                            precioLinea = decimal.Parse(rw[0] == DBNull.Value ?"0":rw[0].ToString());
                        }
                    }
                }
            }
            return precioLinea;
        }

        /// <summary>
        /// Returns the minimum sale price of an article, or 0 when no list yields one. The minimum
        /// is the list's costo, raised by its candadoPorcentaje. The first list comes from the same
        /// cascade as obtenerPreciodeLista, except that a branch promotional id is used without any
        /// date check. While the result is 0, the lookup falls back to the branch default list and
        /// then to the company list.
        /// </summary>
        public decimal obtenerPreciodeMinimo(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false, bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false)
        {

            var spring = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)spring.GetObject("ServiciosEmpresa");
            IServiciosSucursal servSucursal = (IServiciosSucursal)spring.GetObject("ServiciosSucursal");
            IServiciosCliente servCliente = (IServiciosCliente)spring.GetObject("ServiciosCliente");
            IServiciosListaDePrecio servListaDePrecio = (IServiciosListaDePrecio)spring.GetObject("ServiciosListaDePrecio");
            DataTable table;
            SqlTransaction actualTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            int idListaDePrecio = 0;
            decimal precioMinimo = 0;
            bool porDefaultTrue = false;

            #region 2018-09-08 CAMBIOS
            // The branch promotional list is tried only when both a client and a branch are given,
            // under the same noAplicarPoticasMayVol and MayVol rule as obtenerPreciodeLista.
            if (idCliente != 0)
            {
                if (idSucursalSesion != 0)
                {
                    if (noAplicarPoticasMayVol == false)
                    {
                        idListaDePrecio = servSucursal.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                    }
                    else if (MayVol == false)
                    {
                        idListaDePrecio = servSucursal.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                    }
                }

                if (idListaDePrecio == 0)
                {
                    // Reads the client's first list, replaced by the second when
                    // SegundaListaCliente is set.
                    idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 1);
                    if (idListaDePrecio > 0)
                    {
                        if (SegundaListaCliente == true)
                        {
                            idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 2);
                        }
                    }


                }
            }


            // The sales account list applies only when no promotion or client list was found.
            if (idCuentaVenta > 0 && idListaDePrecio == 0)
            {
                IServiciosCuentaVenta servCuentaVenta = (IServiciosCuentaVenta)spring.GetObject("ServiciosCuentaVenta");
                idListaDePrecio = servCuentaVenta.ObtenerIdListaDePrecio(idCuentaVenta);
                porDefaultTrue = idListaDePrecio > 0;
            }
            #endregion


            if (idSucursalSesion != 0)
            {
                if (idListaDePrecio == 0)
                {
                    idListaDePrecio = servSucursal.ObtenerIdListaDePrecio(idSucursalSesion);
                }



            }

            if (idEmpresaSesion != 0)
            {
                if (idListaDePrecio == 0)
                {
                    idListaDePrecio = (int)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select isnull(cv.idListaDePrecio,0) from tblEmpresas cv with(nolock) where cv.Id = " + idEmpresaSesion);

                }
            }


            // top 1 limits this to at most one detail row. ObtenerPrecioMinimo reads columns 5
            // (costo) and 7 (candadoPorcentaje).
            query = string.Format(@" select top 1 precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo,divisor,candadoPorcentaje" +
                                       "  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock)" +
                                       "  inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio" +
                                       "  left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto" +
                                       "  where lp.id = {0} and mdlp.idArticulo = {1}", idListaDePrecio, idArticulo);

            table = servBaseDatos.ObtenerDataTable(actualTransaccion, query);
            if (idListaDePrecio != 0)
            {
                // The profile flag guards only this first list. The fallback lists below compute a
                // minimum regardless of it.
                bool noTomarPrecio = (bool)servBaseDatos.ExecuteScalar(sm.cadenaConexion, @" select isnull(p.noTomarPreciosDeOferta,0)" +
                    " from tblUsuarios u with(nolock)" +
                    " inner join tblPerfiles p with(nolock) on p.id = u.idPerfil" +
                    " where u.id = " + sm.idUsuario);
                if (noTomarPrecio == false)
                {
                    precioMinimo = ObtenerPrecioMinimo(servListaDePrecio, table, idListaDePrecio, precioMinimo);
                }
            }
            // A 0 result triggers a retry with the branch default list. That happens when there is
            // no row, when costo is zero, or when the profile blocks the first list. If
            // idSucursalSesion is 0, the same list id is queried again.
            if (precioMinimo == 0)
            {
                if (idSucursalSesion != 0)
                {
                    idListaDePrecio = servSucursal.ObtenerIdListaDePrecio(idSucursalSesion);
                }

                query = string.Format(@" select top 1 precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo,divisor,candadoPorcentaje" +
                                   "  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock)" +
                                   "  inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio" +
                                   "  left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto" +
                                   "  where lp.id = {0}" +
                                   "  and mdlp.idArticulo = {1}", idListaDePrecio, idArticulo);

                table = servBaseDatos.ObtenerDataTable(actualTransaccion, query);

                if (idListaDePrecio != 0)
                {

                    precioMinimo = ObtenerPrecioMinimo(servListaDePrecio, table, idListaDePrecio, precioMinimo);
                }
            }
            // Third and last try, with the company list. If idEmpresaSesion is 0, the previous id
            // is reused.
            if (precioMinimo == 0)
            {
                if (idEmpresaSesion != 0)
                {
                    idListaDePrecio = (int)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select isnull(cv.idListaDePrecio,0) from tblEmpresas cv where cv.Id = " + idEmpresaSesion);

                }

                query = string.Format(@"select top 1 precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo,divisor,candadoPorcentaje" +
                                       "  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock)" +
                                       "  inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio" +
                                       "  left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto" +
                                       "  where lp.id = {0}" +
                                       "  and mdlp.idArticulo = {1}", idListaDePrecio, idArticulo);

                table = servBaseDatos.ObtenerDataTable(actualTransaccion, query);
                if (idListaDePrecio != 0)
                {
                    precioMinimo = ObtenerPrecioMinimo(servListaDePrecio, table, idListaDePrecio, precioMinimo);
                }
            }
            

            return precioMinimo;
        }

        /// <summary>
        /// Computes the minimum from the detail rows: costo, raised by candadoPorcentaje when that
        /// column holds a positive value. For example, costo 80 and candadoPorcentaje 25 give 80 *
        /// (25 / 100 + 1) = 100. With no rows the passed-in precioMinimo is returned unchanged, and
        /// with several rows the last one wins.
        /// </summary>
        private static decimal ObtenerPrecioMinimo(IServiciosListaDePrecio lp, DataTable tablaDetalle, int idLista, decimal precioMinimo)
        {
            ListaDePrecio listaPrecio = lp.ObtenerListaDePrecioDTO(idLista);
            if (tablaDetalle.Rows.Count > 0)
            {

                foreach (DataRow rw in tablaDetalle.Rows)
                {
                    precioMinimo = decimal.Parse(rw[5].ToString());
                    // An empty, zero or negative percentage leaves the minimum at plain costo.
                    if (!string.IsNullOrEmpty(rw[7].ToString()))
                    {
                        if (decimal.Parse(rw[7].ToString()) > 0)
                        {
                            precioMinimo = decimal.Parse(rw[5].ToString()) * (decimal.Parse(rw[7].ToString()) / 100 + 1);
                        }
                    }
                }
            }
            return precioMinimo;
        }

        /// <summary>
        /// Tells whether the list chosen for this client and article counts as in force. It is true
        /// when the cascade reaches a sales account list. It is also true when it picks the branch
        /// promotional list, that list has a row for the article, and the list's validity dates
        /// cover today. Unlike obtenerPreciodeLista, neither the profile's noTomarPreciosDeOferta
        /// flag nor the row's own fechaInicio and fechaFin are checked.
        /// </summary>
        public bool ListaPromocionValida(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false, bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false)
        {

            var spring = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)spring.GetObject("ServiciosEmpresa");
            IServiciosSucursal servSucursal = (IServiciosSucursal)spring.GetObject("ServiciosSucursal");
            IServiciosCliente servCliente = (IServiciosCliente)spring.GetObject("ServiciosCliente");
            IServiciosListaDePrecio servListaDePrecio = (IServiciosListaDePrecio)spring.GetObject("ServiciosListaDePrecio");
            DataTable table;
            SqlTransaction actualTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            int idListaDePrecio = 0;
            bool promoCliente = false;
            bool porDefaultTrue = false;

            
            // This cascade mirrors the first pass of obtenerPreciodeLista step for step, so both
            // pick the same initial list for the same arguments.
            if (idCliente != 0)
            {
                if (idSucursalSesion != 0)
                {
                    if (idListaDePrecio == 0)
                    {
                        if (noAplicarPoticasMayVol == false)
                        {
                            idListaDePrecio = servSucursal.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                        }
                        else if (MayVol == false)
                        {
                            idListaDePrecio = servSucursal.ObtenerIdListaDePrecioPromocion(idSucursalSesion);
                        }

                        if (idListaDePrecio > 0)
                        {
                            promoCliente = true;
                        }
                    }
                }

                // The client's first list, or the second with SegundaListaCliente, is used only
                // when the branch gave no promotional id.
                if (idListaDePrecio == 0)
                {
                    idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 1);
                    if (idListaDePrecio > 0)
                    {
                        if (SegundaListaCliente == true)
                        {
                            idListaDePrecio = servCliente.ObtenerListaDePrecioCliente(idCliente, 2);
                        }
                    }


                }
            }


            // A sales account list found here makes the result true outright, since nothing later
            // resets the flag.
            if (idCuentaVenta > 0 && idListaDePrecio == 0)
            {
                IServiciosCuentaVenta servCuentaVenta = (IServiciosCuentaVenta)spring.GetObject("ServiciosCuentaVenta");
                idListaDePrecio = servCuentaVenta.ObtenerIdListaDePrecio(idCuentaVenta);
                porDefaultTrue = idListaDePrecio > 0;
            }


            if (idSucursalSesion != 0)
            {
                if (idListaDePrecio == 0)
                {
                    idListaDePrecio = servSucursal.ObtenerIdListaDePrecio(idSucursalSesion);
                }



            }

            if (idEmpresaSesion != 0)
            {
                if (idListaDePrecio == 0)
                {
                    idListaDePrecio = (int)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select isnull(cv.idListaDePrecio,0) from tblEmpresas cv with(nolock) where cv.Id = " + idEmpresaSesion);

                }
            }

            query = string.Format(@" select precio, fechaModificacion, imp.tasa,fechaInicio,fechaFin, mdlp.costo" +
                                    "  from tblMantenimientoDetalleDeListaDePrecio as mdlp with(nolock)" +
                                    "  inner join tblListaDePrecios as lp with(nolock) on lp.id = mdlp.idListaDePrecio" +
                                    "  left join tblImpuestosVentasCompras as imp with(nolock) on imp.id = lp.impuesto" +
                                    "  where lp.id = {0}" +
                                    "  and mdlp.idArticulo = {1}", idListaDePrecio, idArticulo);

            // The rows are only counted below; none of their values is read.
            table = servBaseDatos.ObtenerDataTable(actualTransaccion, query);

            if (idListaDePrecio != 0)
            {
                ListaDePrecio lstPrecio = servListaDePrecio.ObtenerListaDePrecioDTO(idListaDePrecio);
                // The list must both be of the promotional type and contain the article.
                if (table.Rows.Count > 0 && lstPrecio.TipoListaDePrecio.Nombre == "Promoción")
                {
                    if (promoCliente == true)
                    {
                        bool dateValidFlag = false;
                        // Same date-only validity test as obtenerPreciodeLista: open bounds when
                        // missing, today at midnight compared with each bound.
                        if (lstPrecio.VigenciaDesde == null && lstPrecio.VigenciaHasta == null)
                        {
                            dateValidFlag = true;
                        }
                        if (lstPrecio.VigenciaDesde == null && lstPrecio.VigenciaHasta != null)
                        {
                            if (DateTime.Parse(DateTime.Now.ToShortDateString()) <= DateTime.Parse(lstPrecio.VigenciaHasta.Value.ToShortDateString()))
                            {
                                dateValidFlag = true;
                            }
                        }
                        if (lstPrecio.VigenciaDesde != null && lstPrecio.VigenciaHasta == null)
                        {
                            if (DateTime.Parse(DateTime.Now.ToShortDateString()) >= DateTime.Parse(lstPrecio.VigenciaDesde.Value.ToShortDateString()))
                            {
                                dateValidFlag = true;
                            }
                        }
                        // As in obtenerPreciodeLista, the upper bound is compared with
                        // VigenciaHasta as stored, time included.
                        if (lstPrecio.VigenciaDesde != null && lstPrecio.VigenciaHasta != null)
                        {
                            if (DateTime.Parse(DateTime.Now.ToShortDateString()) >= DateTime.Parse(lstPrecio.VigenciaDesde.Value.ToShortDateString())
                            && DateTime.Parse(DateTime.Now.ToShortDateString()) <= lstPrecio.VigenciaHasta.Value)
                            {
                                dateValidFlag = true;
                            }
                        }
                        if (dateValidFlag == true)
                        {
                            porDefaultTrue = true;
                        }
                    }
                }
            }
            

            // False when no promotional list is in force and no sales account list was chosen.
            return porDefaultTrue;
        }
    }
}
