/*
 * Builds one SQL aggregate query over purchase-document detail quantities and folds its rows into
 * ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes entries. Each entry covers a company,
 * branch and article (plus buyer, supplier or line depending on the mode) and holds a value per
 * month and a yearly total. The caller's where fragment is extended with a cancellation-year
 * filter, an optional conversion filter, up to five line-level filters and an optional supplier
 * exclusion list. ordenadoDespues, one of "9" to "12", picks the select, group by and order by
 * texts, and later picks which columns mark the start of a new entry. The folding depends on that
 * order by: rows that share a key must arrive next to each other.
 */
using System; 
using System.Text;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Objects.Factory;
using Spring.Context.Support;
using System.Xml.Serialization;
using System.Data;
using System.ServiceModel;
using System.Linq;
using ClosedXML.Excel;
using VelleLio.Base;
using VelleLio.Base.View;
using System.ServiceProcess;




namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra
    {
        // ESTOS DATOS SON REPORTEADOS POR mes
        public List<ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes> ReporteComprasAnualizadoPorProductoProveedorComprador(string where, string anio, string ordenado, string lineas, string ordenadoDespues,   string excluir)
        {
            // pero Antes debe preguntar si alguna linea del lineas es = "", para no tomarla en cuenta    
            List<ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes> resultado = new List<ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes>();
            
            // Resolves the database service from the Spring application context; every setting
            // lookup and query below goes through it.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The current SQL transaction is fetched once and passed to every ObtenerDiversos and
            // ObtenerDataTable call, so all reads share it.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The session must hold idUsuario, idEmpresa and idSucursal as integer text; a missing
            // key or non-numeric value throws before any query runs.
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());
            int idEmpresa = int.Parse(HttpContext.Current.Session["idEmpresa"].ToString());
            int idSucursal = int.Parse(HttpContext.Current.Session["idSucursal"].ToString());

            //Verificar que tenga permiso de todas las sucursales
            bool verreportemensualalasucursalesquecorrespondan = false;
            dynamic diversosveretodassucursales = serviciosBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaccion);
            if (diversosveretodassucursales != null)
            {
                if (Convert.ToBoolean(diversosveretodassucursales.ToString()) == true)
                {
                    verreportemensualalasucursalesquecorrespondan = true;
                }
            }

            bool usarconversiones1 = false;
            // A null setting or text that converts to false leaves usarconversiones1 false; the
            // flag later changes both the WHERE filter and how the CompraConversion column is
            // computed.
            dynamic valorUsarConversionesnReporteMensual = serviciosBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "DiversosVentasUsarConversionesnReporteMensual", transaccion);
            if (valorUsarConversionesnReporteMensual != null)
            {
                if (Convert.ToBoolean(valorUsarConversionesnReporteMensual.ToString()) == true)
                {
                    usarconversiones1 = true;
                }
            }


            // Verificar si tiene restricciones de sucursales
            List<int> SucursalesdelUsuario = new List<int>(); ;
            DataTable sucursalesasignaciones = serviciosBaseDatos.ObtenerDataTable(transaccion, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario);

            foreach (DataRow smms3 in sucursalesasignaciones.Rows)
            {
                SucursalesdelUsuario.Add(int.Parse(smms3[2].ToString()));
            }

            // filtroLineas starts as a single space so it can be appended to the WHERE text even
            // when no line filter applies.
            string filtroLineas = " ";
            if (!string.IsNullOrEmpty(lineas))
            {

                // lineas is a '~'-separated list where the position picks the level: segment 1
                // filters lin.lineaNivel1 and segment 5 filters lin.lineaNivel5. Each non-empty
                // segment is placed verbatim inside IN (...), so it must already be a
                // comma-separated value list.
                string[] split = lineas.Split('~');
                if (split.Length > 0)
                {
                    int consec = 0;
                    foreach (var lin in split)
                    {
                        // consec counts every segment, empty ones included, so blanks keep later
                        // segments on their own levels; e.g. "3,4~~7" yields lineaNivel1 in (3,4)
                        // and lineaNivel3 in (7). Segments beyond the fifth fall to default and
                        // add nothing.
                        consec = consec + 1;
                        if (!string.IsNullOrEmpty(lin))
                        {
                            switch (consec)
                            {
                                case 1:
                                    filtroLineas = filtroLineas + "  and lin.lineaNivel1 in  (" + lin + ") ";
                                    break;
                                case 2:
                                    filtroLineas = filtroLineas + "  and lin.lineaNivel2 in  (" + lin + ") ";
                                    break;
                                case 3:
                                    filtroLineas = filtroLineas + "  and lin.lineaNivel3 in  (" + lin + ") ";
                                    break;
                                case 4:
                                    filtroLineas = filtroLineas + "  and lin.lineaNivel4 in  (" + lin + ") ";
                                    break;
                                case 5:
                                    filtroLineas = filtroLineas + "  and lin.lineaNivel5 in  (" + lin + ") ";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                }
            }


            int anioConsulta;
            // A year that fails to parse leaves anioConsulta at 0, the TryParse default, and that
            // 0 is written into the cancellation comparison.
            int.TryParse(anio, out anioConsulta);

            string validarconversion = "  ";
            // Both branches keep documents that are not cancelled or were cancelled in or before
            // the report year. With conversions on, articles must also have valorConversion1 above
            // zero, which keeps the division in the CompraConversion CASE away from zero.
            if (usarconversiones1 == true)
            {
                validarconversion = " and art.valorConversion1 > 0 and   ( doc.fechaCancelacion is null or   YEAR(doc.fechaCancelacion)  <= " + anioConsulta + " )  ";
            }
            else
            {
                validarconversion = " and ( doc.fechaCancelacion is null or   YEAR(doc.fechaCancelacion)  <= " + anioConsulta + " )  ";
            }

            // The joins are followed directly by this text, so where must supply the WHERE keyword
            // and first condition; every fragment added after it begins with "and".
            string finalcadena = where + validarconversion + filtroLineas;

            if (!string.IsNullOrEmpty(excluir))
            {
                // excluir is a comma-separated list of supplier claves placed verbatim in NOT IN;
                // a null or empty value adds no filter.
                finalcadena = finalcadena + " and prov.clave not in(" + excluir + ")";
            }


            // Each mode uses one group by/order by pair: 9 groups by buyer, supplier and article;
            // 10 by line and article; 11 by buyer, supplier, line and article; 12 by supplier and
            // article. All also group by year and month, so each row is one month's total for its
            // key, and the order by keeps a key's months together for the loop below.
            string orderbycomprador = "  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  com.clave, com.nombre, com.id,  prov.clave, prov.nombre, prov.id,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";
            string orderbycomprador2 = "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  com.clave, com.nombre, com.id,  prov.clave, prov.nombre, prov.id,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            string orderbycomprador3 = "  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id, niv.LineaImpresion, niv.Nombre ,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision) ";
            string orderbycomprador4 = "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id, niv.LineaImpresion, niv.Nombre,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            string orderbycomprador5 = "  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  com.clave, com.nombre, com.id,  prov.clave, prov.nombre, prov.id, niv.LineaImpresion , niv.Nombre,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";
            string orderbycomprador6 = "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  com.clave, com.nombre, com.id,  prov.clave, prov.nombre, prov.id, niv.LineaImpresion , niv.Nombre,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            string orderbycomprador7 = "  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  prov.clave, prov.nombre, prov.id,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision) ";
            string orderbycomprador8 = "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id, prov.clave, prov.nombre, prov.id,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            // Every mode returns the same column positions: 0-2 company clave/nombre/id, 3-5
            // branch, 6-8 buyer, 9-11 supplier, 12-14 article, 15-20 three unit clave/nombre
            // pairs, 21 month, 22 year, 23 compra, 24 CompraConversion, and in modes 10-12
            // positions 25 and 26 for line values.
            StringBuilder cadena = new StringBuilder();
            if (ordenadoDespues == "9")
            {
                cadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  com.clave, com.nombre, com.id,   ");
                cadena.Append("  prov.clave, prov.nombre, prov.id,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, ");
                cadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                cadena.Append("  SUM(cd.cantidad1) compra , ");
                // With conversions, opcionConversion1 = 1 divides each quantity by
                // valorConversion1 and any other option multiplies it; e.g. 120 units with
                // valorConversion1 12 give 10 under option 1 and 1440 otherwise. Without
                // conversions CompraConversion repeats the plain sum.
                if (usarconversiones1 == true)
                {
                    cadena.Append("  (CASE ART.opcionConversion1 WHEN 1 THEN (  sum(cd.cantidad1 / art.valorConversion1 ) ) ELSE  ( sum(cd.cantidad1 * art.valorConversion1 )) END) as CompraConversion ");
                }
                else
                {
                    cadena.Append("  SUM(cd.cantidad1) CompraConversion  ");
                }
            }

            if (ordenadoDespues == "10")
            {
                // Mode 10 puts literal 0, '' and 0 in the buyer and supplier positions so the row
                // indexes read below stay the same as in the other modes.
                cadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  0, '', 0,   ");
                cadena.Append("  0, '',0,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, ");
                cadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                cadena.Append("  SUM(cd.cantidad1) compra, ");
                if (usarconversiones1 == true)
                {
                    cadena.Append("   (CASE ART.opcionConversion1 WHEN 1 THEN ( sum(cd.cantidad1 / art.valorConversion1 )) ELSE  ( sum(cd.cantidad1 * art.valorConversion1 )) END) as CompraConversion , niv.LineaImpresion,niv.Nombre ");
                }
                else
                {
                    cadena.Append("  SUM(cd.cantidad1) CompraConversion ,  niv.LineaImpresion,niv.Nombre ");
                }
            }

            // Mode 11 returns the same columns as mode 9 plus the line print code and name in
            // positions 25 and 26.
            if (ordenadoDespues == "11")
            {
                cadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  com.clave, com.nombre, com.id,   ");
                cadena.Append("  prov.clave, prov.nombre, prov.id,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, ");
                cadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                cadena.Append("  SUM(cd.cantidad1) compra , ");
                if (usarconversiones1 == true)
                {
                    cadena.Append("  (CASE ART.opcionConversion1 WHEN 1 THEN ( sum(cd.cantidad1 / art.valorConversion1 )) ELSE  ( sum(cd.cantidad1 * art.valorConversion1 )) END) as CompraConversion, niv.LineaImpresion,niv.Nombre  ");
                }
                else
                {
                    cadena.Append("  SUM(cd.cantidad1) CompraConversion, niv.LineaImpresion,niv.Nombre  ");
                }
            }

            if (ordenadoDespues == "12")
            {
                // Mode 12 fills only the buyer positions with placeholders and ends with two empty
                // strings where modes 10 and 11 return line columns, so its rows are also 27
                // columns wide.
                cadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  0, '', 0,   ");
                cadena.Append("  prov.clave, prov.nombre, prov.id,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, ");
                cadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                cadena.Append("  SUM(cd.cantidad1) compra , ");
                if (usarconversiones1 == true)
                {
                    cadena.Append("  (CASE ART.opcionConversion1 WHEN 1 THEN ( sum(cd.cantidad1 / art.valorConversion1 )) ELSE  ( sum(cd.cantidad1 * art.valorConversion1 )) END) as CompraConversion, '',''  ");
                }
                else
                {
                    cadena.Append("  SUM(cd.cantidad1) CompraConversion,'','' ");
                }
            }





            // Detail lines are joined to their document, article, supplier, company, branch,
            // category, document type and line tables with inner joins, which require a match in
            // each; buyer, worker, unit and account joins are left joins and can yield NULL
            // columns.
            cadena.Append("  from tblDocumentosComprasEmitidos doc ");
            cadena.Append("  inner join tblDocumentosComprasEmitidosDetalle cd on cd.idDocumentoCompraEmitido = doc.id ");
            cadena.Append("  inner join tblArticulos art on art.id = cd.idArticulo ");
	        cadena.Append("  inner join tblProveedores prov on prov.id = doc.idProveedor ");
            cadena.Append("  left join tblUsuarios com on com.id = doc.idVendedor  ");
            cadena.Append("  left join tblUsuarios tra on tra.id = doc.idTrabajador ");
            cadena.Append("  inner join tblEmpresas emp on emp.id = doc.idEmpresa ");
            cadena.Append("  inner join tblSucursales suc on suc.id = doc.idSucursal ");
            cadena.Append("  inner join tblCategoriasArticulos cat on  cat.id = art.idCategoria ");
            cadena.Append("  left join tblUnidadesMedida uni on uni.id = art.idUnidadMedidaUno ");
            cadena.Append("  left join tblUnidadesMedida uni1 on uni1.id = art.idConversion1 ");
            cadena.Append("  left join tblUnidadesMedida uni2 on uni2.id = art.idConversion2 ");
            cadena.Append("  inner join tblTiposDocumentosCompras dc on dc.id = doc.idDocumentoCompra ");
            cadena.Append("  left join tblCuentaCompra cc on cc.id = doc.idCuentaCompra ");
            cadena.Append("  inner join tblNiveles niv on niv.id = art.idLinea  ");
            cadena.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
            // finalcadena comes after all joins so its conditions can use any alias defined above,
            // such as lin for the line filters and prov for the exclusion list.
            cadena.Append(finalcadena);
            // EL FILTRO POR LAS sucursales debe de ir en el nombreMetodoConsulta

            if (ordenadoDespues == "9")
            {
                cadena.Append(orderbycomprador);
                cadena.Append(orderbycomprador2);
            }
            if (ordenadoDespues == "10")
            {
                cadena.Append(orderbycomprador3);
                cadena.Append(orderbycomprador4);
            }

            if (ordenadoDespues == "11")
            {
                cadena.Append(orderbycomprador5);
                cadena.Append(orderbycomprador6);
            }
            if (ordenadoDespues == "12")
            {
                cadena.Append(orderbycomprador7);
                cadena.Append(orderbycomprador8);
            }

            // These hold the key of the entry being filled; 0 means no entry has started yet,
            // which is why each comparison below first checks that the stored id is non-zero.
            int idempresa = 0; int idsucursal = 0;
            int idcomprador = 0;
            int IDProveedor = 0;
            long idArticulo = 0;

            // nue is the entry being accumulated; it is added to resultado only when the key
            // changes or after the loop ends.
            ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes nue = new ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes();

            // The whole result is loaded into one DataTable before folding; its rows arrive in the
            // order by sequence built above.
            DataTable primera = serviciosBaseDatos.ObtenerDataTable(transaccion, cadena.ToString());

            foreach (DataRow smms in primera.Rows)
            {
                bool cambio = false;

                // Modes 9 and 11 start a new entry when company, branch, buyer, supplier or
                // article differs from the stored key; a NULL buyer id from the left join reads as
                // empty text and compares as 0.
                if (ordenadoDespues == "9" || ordenadoDespues == "11")
                {
                    if (idempresa != 0 && idempresa == int.Parse(smms[2].ToString()))
                    {
                        if (idsucursal != 0 && idsucursal == int.Parse(smms[5].ToString()))
                        {
                            if (idcomprador != 0 && idcomprador == (string.IsNullOrEmpty(smms[8].ToString()) ? 0 : int.Parse(smms[8].ToString())))
                            {
                                if (IDProveedor != 0 && IDProveedor == int.Parse(smms[11].ToString()))
                                {
                                    if (idArticulo != 0 && idArticulo == int.Parse(smms[14].ToString()))
                                    {
                                        cambio = false;
                                    }
                                    else
                                    {
                                        cambio = true;
                                    }
                                }
                                else
                                {
                                    cambio = true;
                                }
                            }
                            else
                            {
                                cambio = true;
                            }
                        }
                        else
                        {
                            cambio = true;
                        }
                    }

                    else
                    {
                        cambio = true;
                    }
                }

                // Mode 10 compares only company, branch and article, matching its SQL grouping in
                // which buyer and supplier are placeholders.
                if (ordenadoDespues == "10")
                {
                    if (idempresa != 0 && idempresa == int.Parse(smms[2].ToString()))
                    {
                        if (idsucursal != 0 && idsucursal == int.Parse(smms[5].ToString()))
                        {
                            if (idArticulo != 0 && idArticulo == int.Parse(smms[14].ToString()))
                            {

                            }
                            else
                            {
                                cambio = true;
                            }
                        }
                        else
                        {
                            cambio = true;
                        }
                    }

                    else
                    {
                        cambio = true;
                    }

                }

                // Mode 12 compares company, branch, article and supplier; its buyer column is the
                // literal 0.
                if (ordenadoDespues == "12")
                {
                    if (idempresa != 0 && idempresa == int.Parse(smms[2].ToString()))
                    {
                        if (idsucursal != 0 && idsucursal == int.Parse(smms[5].ToString()))
                        {
                            if (idArticulo != 0 && idArticulo == int.Parse(smms[14].ToString()))
                            {
                                if (IDProveedor != 0 && IDProveedor == int.Parse(smms[11].ToString()))
                                {

                                }
                                else
                                {
                                    cambio = true;
                                }
                            }
                            else
                            {
                                cambio = true;
                            }
                        }
                        else
                        {
                            cambio = true;
                        }
                    }

                    else
                    {
                        cambio = true;
                    }

                }

                // On a key change the previous entry is saved, except while idArticulo is still 0,
                // which holds only before the first row, and the stored key is then replaced with
                // the current row's ids.
                if (cambio == true)
                {
                    // es primera vez entonces no insertar nada, if (cuentaactual != 0, inserta resultado, entonces ya cambio historiaactal
                    if (idArticulo != 0)
                    {
                        resultado.Add(nue);
                    }

                    idempresa = int.Parse(smms[2].ToString());
                    idsucursal = int.Parse(smms[5].ToString());

                    // The stored buyer id is replaced only when the row carries one, so a NULL
                    // buyer keeps the previous value in idcomprador.
                    if (!string.IsNullOrEmpty(smms[8].ToString()))
                        idcomprador = string.IsNullOrEmpty(smms[8].ToString()) ? 0 : int.Parse(smms[8].ToString());

                    IDProveedor = int.Parse(smms[11].ToString());
                    idArticulo = int.Parse(smms[14].ToString());

                    nue = new ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes();
                    // Company, branch, buyer and supplier claves are parsed as integers while the
                    // article clave stays text; in modes 10 and 12 the placeholder 0 and ''
                    // produce a Comprador or Proveedor with id 0 and an empty name.
                    nue.Empresa = new EmpresaDTO { Id = int.Parse(smms[2].ToString()), Clave = int.Parse(smms[0].ToString()), Nombre = smms[1].ToString() };
                    nue.Sucursal = new SucursalDTO { Id = int.Parse(smms[5].ToString()), Clave = int.Parse(smms[3].ToString()), Nombre = smms[4].ToString() };
                    if (!string.IsNullOrEmpty(smms[8].ToString()))
                        nue.Comprador = new Usuario { Id = int.Parse(smms[8].ToString()), Clave = int.Parse(smms[6].ToString()), Nombre = smms[7].ToString() };
                    nue.Proveedor = new Proveedor { Id = int.Parse(smms[11].ToString()), Clave = int.Parse(smms[9].ToString()), Nombre = smms[10].ToString() };
                    nue.Articulo = new ArticuloServicio { Id = int.Parse(smms[14].ToString()), Clave = smms[12].ToString(), Nombre = smms[13].ToString() };

                    // Only rows with at least 27 columns carry line values; mode 9 returns 25
                    // columns, so its entries get a single space for both line fields.
                    if (smms.ItemArray.Length >= 27)
                    {
                        nue.LineaImpresion = smms[25].ToString();
                        nue.LineaImpresionNombre = smms[26].ToString();
                    }
                    else
                    {
                        nue.LineaImpresion = " ";
                        nue.LineaImpresionNombre = " ";
                    }


                }

                // entonces ya sacó los datos hasta arriba del elemento y eso lo inserta.

                int mes = int.Parse(smms[21].ToString());

                // The monthly figure prefers the converted quantity in column 24 when it is
                // present and above zero, else the plain sum in column 23; e.g. compra 120 with
                // CompraConversion 10 gives 10, while CompraConversion 0 or NULL gives 120.
                decimal valorfinal = 0;
                if (smms[24] != System.DBNull.Value)
                {
                    if (!string.IsNullOrEmpty(smms[24].ToString()) && decimal.Parse(smms[24].ToString()) > 0)
                    {
                        valorfinal = decimal.Parse(smms[24].ToString());
                    }
                    else
                    {
                        valorfinal = decimal.Parse(smms[23].ToString());
                    }
                }
                else
                {
                    valorfinal = decimal.Parse(smms[23].ToString());
                }

                // Months 1 to 12 go to the matching Mes property by assignment, so a second row
                // with the same month for one key would replace the first in that slot; any other
                // month number fills no slot but still counts in TotalAnual.
                switch (mes)
                {

                    case 1:
                        nue.Mes1 = valorfinal;
                        break;
                    case 2:
                        nue.Mes2 = valorfinal;
                        break;
                    case 3:
                        nue.Mes3 = valorfinal;
                        break;
                    case 4:
                        nue.Mes4 = valorfinal;
                        break;
                    case 5:
                        nue.Mes5 = valorfinal;
                        break;
                    case 6:
                        nue.Mes6 = valorfinal;
                        break;
                    case 7:
                        nue.Mes7 = valorfinal;
                        break;

                    case 8:
                        nue.Mes8 = valorfinal;
                        break;
                    case 9:
                        nue.Mes9 = valorfinal;
                        break;
                    case 10:
                        nue.Mes10 = valorfinal;
                        break;

                    case 11:
                        nue.Mes11 = valorfinal;
                        break;
                    case 12:
                        nue.Mes12 = valorfinal;
                        break;
                    default:
                        break;
                }

                // TotalAnual adds every row folded into the entry, so it equals Mes1 through Mes12
                // combined when each month appears once.
                nue.TotalAnual = nue.TotalAnual + valorfinal;

            } // fin del while de la data table

            // The last entry is never saved by the key-change branch, so it is added here; when
            // the query returns no rows this still adds one freshly constructed entry.
            resultado.Add(nue);

            // Entries come back in the query's order by sequence, one per key as detected by the
            // loop.
            return resultado;

        } // fin del metodo compras


    }   
}
