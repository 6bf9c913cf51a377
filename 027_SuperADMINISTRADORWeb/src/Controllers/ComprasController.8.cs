/*
 * Builds price-list and supplier cost-list reports for purchases and applies bulk price changes to
 * price lists. The two report actions split one pipe-separated parameter string, extend the
 * incoming HQL filter with a not-deleted condition and up to five product-line level filters, then
 * either store a ParametrosReporteDTO and the queried list in Session under ImpresionParametros
 * and ImpresionListObject for a later print step, or export the list through IServiciosCompra.
 * ModificarListas deserializes JSON lists and details, recomputes prices, and saves each detail
 * together with a history row. Services come from the Spring context, and raw SQL runs on the open
 * NHibernate transaction of the session's current database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Web;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.ActionFilters;
using System.Collections;
using Bytescout.XLS;
using System.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Clase Controladora de Compras
    /// </summary>
    public partial class ComprasController : SuperAdminController
    {
        #region Componentes Listas de Precios


        /// <summary>
        /// Prepara el reporte de listas de precios o lo exporta a CSV o Excel.
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListasDePrecios(string parametrosSL)
        {
            //Obtenemos los servicios necesarios.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMantenimientoDetalleDeListaDePrecio _ServicioDetalles = (IServiciosMantenimientoDetalleDeListaDePrecio)ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            IServiciosLinea _ServicioLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            IServiciosListaDePrecio _ServicioListaDePrecio = (IServiciosListaDePrecio)ctx.GetObject("ServiciosListaDePrecio");
            IServiciosBaseDatos _ServiciosBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCompra _ServicioCompras = (IServiciosCompra)ctx.GetObject("ServiciosCompra");
            // Raw SQL in this action runs on the open transaction of the database named in the
            // session.
            SqlTransaction currentTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;

            bool excel = false;
            // Read per company and branch from the session; when true it takes precedence over the
            // IVA flag in choosing the public-list entity and is passed to the type 1 and type 4
            // queries.
            bool PublicoConUtilidad = _ServicioListaDePrecio.ObtenerManejoListaPrecioPorUtilidad(int.Parse(sm.idEmpresa), int.Parse(sm.idSucursal));

            // Positional fields: 0 title, 1 extra parameters, 4 base HQL filter, 5 report type, 6
            // and 7 dates, 8 price lists, 9 to 13 line-level id lists, 14 department, 16 print
            // type, 17 IVA flag, 18 export flag, 19 optional sort flag; GetValue throws if fewer
            // than 19 fields arrive.
            string[] str = parametrosSL.Split('|');
            ParametrosReporteDTO parameters = new ParametrosReporteDTO();

            StringBuilder ExtraParams = new StringBuilder();

            // Field 1 is forwarded unchanged to every list query and to the report parameters.
            ExtraParams.Append(string.Format("{0}", str.GetValue(1)));

            string titulo = str.GetValue(0).ToString();
            // Field 4 may be empty, in which case the not-deleted condition below opens the where
            // clause.
            string hql = str.GetValue(4).ToString();
            int Tipo = int.Parse(str.GetValue(5).ToString());
            string Fechaini = str.GetValue(6).ToString();
            string FechaFin = str.GetValue(7).ToString();
            string ListasPrecios = str.GetValue(8).ToString();
            string PublicoIva = str.GetValue(17).ToString();
            string TipoImpresion = str.GetValue(16).ToString();
            // Convert.ToBoolean accepts only "true" or "false" in any case and throws on other
            // text, including an empty field.
            excel = Convert.ToBoolean(str.GetValue(18).ToString());
            bool Ordenado = false;

            // Field 19 is optional; with only 19 fields the sort flag stays false, so an export
            // goes to the Excel writer rather than CSV.
            if (str.Length >= 20)
            {
                Ordenado = Convert.ToBoolean(str.GetValue(19).ToString());
            }

            int idDepartamento = 0;
            // An empty field leaves the department at 0; non-numeric text makes int.Parse throw.
            if (str.GetValue(14).ToString() != "")
                idDepartamento = int.Parse(str.GetValue(14).ToString());

            string estructura = "";
            string stringZeros = "";
            int valInter1 = 0;
            int valInter2 = 0;
            int valInter3 = 0;

            // When several rows match, the loop keeps the last one's value; with no rows the
            // structure stays empty.
            dt = _ServiciosBase.ObtenerDataTable(currentTran, "select estructura from tblEstructurasNivel where tipo = 1 ");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow Renglon in dt.Rows)
                {
                    estructura = Renglon[0].ToString();
                }
            }

            // After this step hql is never empty, so the level-1 filter below always joins with "
            // and ".
            hql += string.IsNullOrEmpty(hql) ? " where  a.baja is null " : " and a.baja is null  ";

            // Levels 2 to 5 index segments 1 to 4 of this split, so the structure must have at
            // least as many space-separated segments as the deepest level filtered.
            string[] estrucspited = estructura.Split(' ');

            // Field 9 is inserted verbatim inside an IN list, so it must already be a
            // comma-separated list of ids.
            if (!string.IsNullOrEmpty(str.GetValue(9).ToString()))
            {
                valInter1 = estrucspited[0].Length;
                stringZeros = CadenaDeCeros(valInter1);
                hql += string.IsNullOrEmpty(hql) ? " where   " : " and ";
                hql = hql + "   li.lineaNivel1  in (" + str.GetValue(9).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(10).ToString()))
            {

                // Each deeper filled level overwrites valInter1, valInter2 and stringZeros, so the
                // deepest level wins; with structure "99 999 99" (lengths 2, 3, 2) level 2 gives
                // valInter1 2+2=4, valInter2 2+1+3=6, and CadenaDeCeros is called with 3.
                valInter1 = estrucspited[0].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + estrucspited[1].Length;
                stringZeros = CadenaDeCeros(estrucspited[1].Length);
                // Levels 2 to 5 append " and " directly, which holds because the not-deleted
                // condition is already in hql.
                hql = hql + " and  li.lineaNivel2  in (" + str.GetValue(10).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(11).ToString()))
            {
                // With the same "99 999 99" structure, level 3 gives valInter1 2+1+3+2=8 and
                // valInter2 2+1+4+2=9.
                valInter1 = estrucspited[0].Length + 1 + estrucspited[1].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + estrucspited[2].Length;
                stringZeros = CadenaDeCeros(estrucspited[2].Length);
                hql = hql + " and  li.lineaNivel3  in (" + str.GetValue(11).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(12).ToString()))
            {
                valInter1 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + estrucspited[2].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + (estrucspited[2].Length + 1) + estrucspited[3].Length;
                stringZeros = CadenaDeCeros(estrucspited[3].Length);
                hql = hql + " and  li.lineaNivel4  in (" + str.GetValue(12).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(13).ToString()))
            {
                valInter1 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + (estrucspited[2].Length + 1) + estrucspited[3].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + (estrucspited[2].Length + 1) + (estrucspited[3].Length + 1) + estrucspited[4].Length;
                stringZeros = CadenaDeCeros(estrucspited[4].Length);
                hql = hql + " and  li.lineaNivel5  in (" + str.GetValue(13).ToString() + " ) ";
            }


            if (!excel)
            {
                //Asignacion de parametros de reporte
                parameters.Titulo = titulo;
                parameters.TipoReporte = "true";
                // Types 1 and 3 share the public-list entities; the IVA flag is parsed only when
                // utility pricing is off and must then be "true" or "false"; type 2 and any
                // unlisted type fall to ListaDePrecioVentaCosto.
                if (Tipo == 1 || Tipo == 3)
                {
                    if (PublicoConUtilidad)
                        parameters.Entidad = "ListaDePrecioPublicoUtilidad";
                    else
                    {
                        if (bool.Parse(PublicoIva))
                        {
                            parameters.Entidad = "ListaDePrecioPublicoIva";
                        }
                        else
                        {
                            parameters.Entidad = "ListaDePrecioPublico";
                        }
                    }
                }
                else if (Tipo == 4)
                {
                    parameters.Entidad = "ArticuloSinListaDePrecio";
                }
                else if (Tipo == 5)
                {
                    parameters.Entidad = "CandadoCostoListaDePrecio";
                }
                else
                    parameters.Entidad = "ListaDePrecioVentaCosto";
                parameters.Reporte = "Lista de Precios";
                // Hql stays empty in the parameters; the filter reaches the data only through the
                // list queries below.
                parameters.Hql = "";
                parameters.IsTotalesDetalles = "";
                parameters.NombrePantalla = "";
                parameters.NumeroCeros = "";
                parameters.ExtraParams = ExtraParams.ToString();
                // Rango repeats the title from field 0.
                parameters.Rango = str.GetValue(0).ToString();//obtiene el titulo del reporte
                parameters.OcultarEncabezados = false;
                // Session.Add replaces any value already stored under the key, so each request
                // overwrites the previous report's parameters.
                Session.Add("ImpresionParametros", parameters);
                
                
                
                // The switch matches the entity choice above; a type outside 1 to 5 stores
                // parameters but no list, and type 3 ignores dates, price lists and flags.
                switch (Tipo)
                {
                    case 1:
                        Session.Add("ImpresionListObject", _ServicioDetalles.ObtenerListasDePrecios(hql, ExtraParams.ToString(), PublicoConUtilidad, Fechaini, FechaFin, ListasPrecios, PublicoIva));
                        break;
                    case 2:
                        Session.Add("ImpresionListObject", _ServicioDetalles.ObtenerListasDePreciosYCostos(hql, ExtraParams.ToString(), Fechaini, FechaFin, ListasPrecios));
                        break;
                    case 3:
                        Session.Add("ImpresionListObject", _ServicioDetalles.ObtenerListasDePreciosNetos(hql, ExtraParams.ToString()));
                        break;
                    case 4:
                        Session.Add("ImpresionListObject", _ServicioDetalles.ObtenerListasDeArticulosSinLP(hql, ExtraParams.ToString(), PublicoConUtilidad, Fechaini, FechaFin, ListasPrecios, TipoImpresion));
                        break;
                    case 5:
                        Session.Add("ImpresionListObject", _ServicioDetalles.ObtenerListasDePreciosCostoCandado(hql, ExtraParams.ToString(), Fechaini, FechaFin, ListasPrecios,PublicoIva));
                        break;
                }
            }
            else
            {
                // Starts as an empty list, so a type outside 1 to 5 exports no rows rather than
                // passing null.
                ListarptClaseListaDePrecio lstListaDePrecioListar = new ListarptClaseListaDePrecio();
                switch (Tipo)
                {
                    case 1:
                        lstListaDePrecioListar = _ServicioDetalles.ObtenerListasDePrecios(hql, ExtraParams.ToString(), PublicoConUtilidad, Fechaini, FechaFin, ListasPrecios, PublicoIva);
                        break;
                    case 2:
                        lstListaDePrecioListar = _ServicioDetalles.ObtenerListasDePreciosYCostos(hql, ExtraParams.ToString(), Fechaini, FechaFin, ListasPrecios);
                        break;
                    case 3:
                        lstListaDePrecioListar = _ServicioDetalles.ObtenerListasDePreciosNetos(hql, ExtraParams.ToString());
                        break;
                    case 4:
                        lstListaDePrecioListar = _ServicioDetalles.ObtenerListasDeArticulosSinLP(hql, ExtraParams.ToString(), PublicoConUtilidad, Fechaini, FechaFin, ListasPrecios, TipoImpresion);
                        break;
                    case 5:
                        lstListaDePrecioListar = _ServicioDetalles.ObtenerListasDePreciosCostoCandado(hql, ExtraParams.ToString(), Fechaini, FechaFin, ListasPrecios, PublicoIva);
                        break;
                }


                string message = "";
                // With the sort flag the CSV writer's returned text is sent back in the message;
                // the Excel path returns only success.
                if (Ordenado)
                {
                    message = _ServicioCompras.ExportarListasdePreciosaCSV(lstListaDePrecioListar, true, 1, Tipo);
                    return new JsonDataResult("{success:true, message:'" + message + "'}");
                }
                else
                {
                    _ServicioCompras.ExportarListasdePreciosaEXCEL(lstListaDePrecioListar, true, 1, Tipo);
                }
            }





            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Prepara el reporte de listas de costo por proveedor o lo exporta a Excel.
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListasDeCostoPorProveedor(string parametrosSL)
        {
            //Obtenemos los servicios necesarios.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMantenimientoDetalleDeListaDeCosto _ServicioMantenimientoCosto = (IServiciosMantenimientoDetalleDeListaDeCosto)ctx.GetObject("ServiciosMantenimientoDetalleDeListaDeCosto");
            IServiciosLinea _ServicioLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            IServiciosBaseDatos _ServiciosBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCompra _ServicioCompras = (IServiciosCompra)ctx.GetObject("ServiciosCompra");
            SqlTransaction currentTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;

            bool excel = false;



            // Positional fields: 0 title, 1 extra parameters, 4 base HQL, 5 type, 6 cost lists, 7
            // to 11 line-level id lists, 12 department; at least 13 fields are needed.
            string[] str = parametrosSL.Split('|');
            ParametrosReporteDTO parameters = new ParametrosReporteDTO();

            StringBuilder ExtraParams = new StringBuilder();

            ExtraParams.Append(string.Format("{0}", str.GetValue(1)));

            string titulo = str.GetValue(0).ToString();
            string hql = str.GetValue(4).ToString();
            int Tipo = int.Parse(str.GetValue(5).ToString());
            string ListasCostos = str.GetValue(6).ToString();
            int idDepartamento = 0;
            if (str.GetValue(12).ToString() != "") 
                idDepartamento = int.Parse(str.GetValue(12).ToString());

            string estructura = "";
            string stringZeros = "";
            int valInter1 = 0;
            int valInter2 = 0;
            int valInter3 = 0;

            // Same structure lookup and level filtering as the price-list report, with the level
            // fields two positions earlier.
            dt = _ServiciosBase.ObtenerDataTable(currentTran, "select estructura from tblEstructurasNivel where tipo = 1 ");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow Renglon in dt.Rows)
                {
                    estructura = Renglon[0].ToString();
                }
            }

            hql += string.IsNullOrEmpty(hql) ? " where  a.baja is null " : " and a.baja is null  ";

            string[] estrucspited = estructura.Split(' ');

            if (!string.IsNullOrEmpty(str.GetValue(7).ToString()))
            {
                valInter1 = estrucspited[0].Length;
                stringZeros = CadenaDeCeros(valInter1);
                hql += string.IsNullOrEmpty(hql) ? " where   " : " and ";
                hql = hql + "   li.lineaNivel1  in (" + str.GetValue(7).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(8).ToString()))
            {

                valInter1 = estrucspited[0].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + estrucspited[1].Length;
                stringZeros = CadenaDeCeros(estrucspited[1].Length);
                hql = hql + " and  li.lineaNivel2  in (" + str.GetValue(8).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(9).ToString()))
            {
                valInter1 = estrucspited[0].Length + 1 + estrucspited[1].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + estrucspited[2].Length;
                stringZeros = CadenaDeCeros(estrucspited[2].Length);
                hql = hql + " and  li.lineaNivel3  in (" + str.GetValue(9).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(10).ToString()))
            {
                valInter1 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + estrucspited[2].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + (estrucspited[2].Length + 1) + estrucspited[3].Length;
                stringZeros = CadenaDeCeros(estrucspited[3].Length);
                hql = hql + " and  li.lineaNivel4  in (" + str.GetValue(10).ToString() + " ) ";
            }
            if (!string.IsNullOrEmpty(str.GetValue(11).ToString()))
            {
                valInter1 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + (estrucspited[2].Length + 1) + estrucspited[3].Length + 2;
                valInter2 = estrucspited[0].Length + 1 + (estrucspited[1].Length + 1) + (estrucspited[2].Length + 1) + (estrucspited[3].Length + 1) + estrucspited[4].Length;
                stringZeros = CadenaDeCeros(estrucspited[4].Length);
                hql = hql + " and  li.lineaNivel5  in (" + str.GetValue(11).ToString() + " ) ";
            }

            if (!excel)
            {
                //Asignacion de parametros de reporte
                parameters.Titulo = titulo;
                parameters.TipoReporte = "true";
                // Type 1 lists costs per supplier and type 2 lists articles lacking a cost list;
                // any other type leaves Entidad unset and stores no list.
                if (Tipo == 1)
                {
                    parameters.Entidad = "ListaDeCostoPorProveedor";
                }
                else if (Tipo == 2)
                {
                    parameters.Entidad = "ArticuloSinListaDeCostosPorProveedor";
                }

                parameters.Reporte = "Lista de Costo Por Proveedor";
                parameters.Hql = "";
                parameters.IsTotalesDetalles = "";
                parameters.NombrePantalla = "";
                parameters.NumeroCeros = "";
                parameters.ExtraParams = ExtraParams.ToString();
                parameters.Rango = str.GetValue(0).ToString();//obtiene el titulo del reporte
                parameters.OcultarEncabezados = false;
                Session.Add("ImpresionParametros", parameters);

                switch (Tipo)
                {
                    case 1:
                        // The per-supplier cost query receives "false" as its fourth argument.
                        Session.Add("ImpresionListObject", _ServicioMantenimientoCosto.ObtenerListasDeCostosPorProveedor(hql, ExtraParams.ToString(), ListasCostos, "false"));
                        break;
                    case 2:
                        // The articles without a cost list, as the Excel below lists them; by name or key (the screen's orders
                        // name the cost lists' tables, which that query does not join).
                        Session.Add("ImpresionListObject", _ServicioMantenimientoCosto.ObtenerListasDeArticulosSinLP(hql, ExtraParams.ToString().Contains("a.Nombre") ? "a.Nombre" : "a.Clave", ListasCostos, ""));
                        break;
                   
                }
            }
            else
            {
                ListarptClaseListaDePrecio lstListaDePrecioListar = new ListarptClaseListaDePrecio();
                switch (Tipo)
                {
                    case 1:
                        break;
                    case 2:
                        lstListaDePrecioListar = _ServicioMantenimientoCosto.ObtenerListasDeArticulosSinLP(hql, ExtraParams.ToString(), ListasCostos, "");
                        break;
                   
                }

                _ServicioCompras.ExportarListasdePreciosaEXCEL(lstListaDePrecioListar, true, 1, 1);
            }

            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Aplica las modificaciones de precios a las listas indicadas y registra el historico.
        /// </summary>
        /// <param name="Listas"></param>
        /// <param name="detalles"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ModificarListas(string Listas, string detalles)
        {
            string mensaje = "";
            //Obtenemos los servicios necesarios.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMantenimientoDetalleDeListaDePrecio _ServicioMantenimientoPrecios = (IServiciosMantenimientoDetalleDeListaDePrecio)ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            IServiciosHistoricoPrecios _ServicioHistoricoPrecios = (IServiciosHistoricoPrecios)ctx.GetObject("ServiciosHistoricoPrecios");




            ListaMantenimientoDetalleDeListaDePrecio Modificada = new ListaMantenimientoDetalleDeListaDePrecio();
            ListaListaPrecioModificar listaListas = new ListaListaPrecioModificar();
            // Each target list carries its id and how to vary prices: ImportePorc holds the
            // amount, PorcPesos "2" marks a percentage, and PrecioCosto "1" bases the change on
            // price, any other value on cost.
            listaListas = (ListaListaPrecioModificar)JsonManager.ConvertJsonToObject(typeof(ListaListaPrecioModificar), Listas);

            try
            {
                foreach (ListaPrecioModificar modificar in listaListas)
                {
                    // Details arrive with ampersands encoded as "_Ampersam"; the replacement is
                    // idempotent, so repeating it for every list does no harm.
                    detalles = detalles.Replace("_Ampersam", "&");
                    // Details are deserialized again for every list so each list starts from the
                    // submitted prices and gets its own objects; reusing one copy would compound
                    // the variation and save the same objects under several lists.
                    Modificada = (ListaMantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(ListaMantenimientoDetalleDeListaDePrecio), detalles);


                    decimal variacion = 0;

                    // An empty ImportePorc keeps the submitted prices; a non-empty one must parse
                    // as a decimal in the current culture.
                    if (modificar.ImportePorc != "")
                    {
                        variacion = decimal.Parse(modificar.ImportePorc);
                        if (modificar.PorcPesos == "2")
                        {
                            // Percentage mode adds a share of the base to the current price; for
                            // example Precio 100, Costo 80, ImportePorc "10" and PrecioCosto not
                            // "1" give variacion 0.10, increment 80 × 0.10 = 8.00 and a new Precio
                            // of 108.00.
                            variacion = variacion / 100;
                            int index = 0;
                            for (; index < Modificada.Count; index++)
                                Modificada[index].Precio = Modificada[index].Precio + decimal.Parse(((modificar.PrecioCosto == "1" ? Modificada[index].Precio : Modificada[index].Costo) * variacion).ToString("#,##0.00"));

                        }
                        else
                        {
                            int index = 0;

                            for (; index < Modificada.Count; index++)
                            {
                                // Amount mode replaces the price with base plus amount: Precio
                                // 100, PrecioCosto "1" and ImportePorc "5" give 105.00, while
                                // PrecioCosto other than "1" with Costo 80 gives 85.00.
                                Modificada[index].Precio = decimal.Parse(((modificar.PrecioCosto == "1" ? Modificada[index].Precio : Modificada[index].Costo) + variacion).ToString("#,##0.00"));

                            }
                        }

                    }



                    foreach (MantenimientoDetalleDeListaDePrecio detalle in Modificada)
                    {
                        // The lookup result becomes the detail's id: zero makes it an insert
                        // below, any other value an update of that row.
                        int maxId = _ServicioMantenimientoPrecios.BuscarArticuloEnListaPrecio(modificar.ListaPrecio.Id, detalle.Articulo.Id);
                        detalle.Id = maxId;

                        if (detalle.ListaDePrecio == null)
                            detalle.ListaDePrecio = new ListaDePrecio();
                        // The list id always comes from the target list, replacing any list
                        // carried in the JSON detail.
                        detalle.ListaDePrecio.Id = modificar.ListaPrecio.Id;
                        // The detail stores only the date; the history entry below keeps the full
                        // timestamp.
                        detalle.FechaModificacion = System.DateTime.Now.Date;



                        HistoricoPrecios _HistoricoPrecios = new HistoricoPrecios();
                        _HistoricoPrecios.Precio = detalle.Precio;
                        _HistoricoPrecios.FechaModificacion = System.DateTime.Now;
                        _HistoricoPrecios.MantenimientoDetalleDeListaDePrecio = detalle;
                        // PrecioAnterior is taken from the submitted detail, not read from the
                        // database.
                        _HistoricoPrecios.PrecioAnterior = detalle.PrecioAnterior;
                        _HistoricoPrecios.ListaPrecio = _HistoricoPrecios.MantenimientoDetalleDeListaDePrecio.ListaDePrecio;
                        _HistoricoPrecios.Articulo = _HistoricoPrecios.MantenimientoDetalleDeListaDePrecio.Articulo;
                        _HistoricoPrecios.TipoModificacion = "Manual";
                        if (_HistoricoPrecios.Usuario == null)
                        {
                            _HistoricoPrecios.Usuario = new UsuarioDTO();
                        }
                        // The user id comes from the session and must parse as an integer.
                        _HistoricoPrecios.Usuario.Id = int.Parse(sm.idUsuario.ToString());

                        // In both branches the detail is saved or updated before the history entry
                        // that references it.
                        if (detalle.Id == 0)
                        {
                            _ServicioMantenimientoPrecios.Save(detalle);
                            _ServicioHistoricoPrecios.Save(_HistoricoPrecios);
                        }
                        else
                        {
                            _ServicioMantenimientoPrecios.Update(detalle);
                            _ServicioHistoricoPrecios.Save(_HistoricoPrecios);
                        }
                    }
                }
                mensaje = "{success:true, message:'Listo'}";
            }
            catch (Exception ex)
            {
                // A failure on any list or detail rolls back the transaction of the session's
                // database, and the caller gets a fixed failure message.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                mensaje = "{success:false, message:'No se pudieron actualizar'}";
            }

            return new JsonDataResult(mensaje);
        }


        /// <summary>
        /// Sets the cost of one article in one supplier's cost list by raw SQL on the current
        /// transaction, matching rows by supplier, cost-list key and article; when no row matches,
        /// nothing changes.
        /// </summary>
        public void ActualizarCostosLista(int idProveedor, int claveListaCosto, long idArticulo, decimal costo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ServiciosBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction currentTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            _ServiciosBase.ExecuteNonQuery("update tblMantenimientoDetalleDeListaDeCosto set Costo = " + costo + " where idProveedor = " + idProveedor + " and claveListaCosto = " + claveListaCosto + " and idArticulo = " + idArticulo, currentTran);
        }

        /// <summary>
        /// Sets the price of one article in one price list by raw SQL on the current transaction;
        /// when no row matches, nothing changes.
        /// </summary>
        public void ActualizarPreciosLista(int idListaPrecio, long idArticulo, decimal precio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ServiciosBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction currentTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            _ServiciosBase.ExecuteNonQuery("update tblMantenimientoDetalleDeListaDePrecio set Precio = " + precio + " where idListaDePrecio = " + idListaPrecio + " and idArticulo = " + idArticulo, currentTran);
        }

        #endregion

       

        /// <summary>
        /// Looks up the purchases for the given company, branch, voucher, series and folios, prints
        /// them in one call and returns the text that call produces as the message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirComprobantesCompras(int idEmpresa, int idSucursal, int idComprobante, string Serie, string folios)
        {
            //Obtenemos los servicios necesarios.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCompra _ServiciosCompra = (IServiciosCompra)ctx.GetObject("ServiciosCompra");

            IList<Compra> listaRetorno = new List<Compra>();

            string retorno = "";

            try
            {

                listaRetorno = _ServiciosCompra.ObtenerComprasPorFolio(idEmpresa, idSucursal, idComprobante, Serie, folios);
                retorno = _ServiciosCompra.ImprimirVariosDocumentos(listaRetorno);

                return new JsonDataResult("{success:true, message:'" + retorno + "'}");

            }

            catch (Exception e)
            {
                // The logger is named after the request URL, so errors are grouped by the calling
                // address.
                log4net.ILog log = log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString());


                log.Error(e);
                // After logging, the transaction of the session's database is rolled back and the
                // exception message is returned to the caller.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");

            }
        }

    }
}
