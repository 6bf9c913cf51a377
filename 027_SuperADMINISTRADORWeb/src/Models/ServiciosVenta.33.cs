/*
 * Builds and runs one SQL sales query for a year and turns its rows into a list of records, each
 * holding the sales of one article split into twelve month slots plus an annual total. Settings
 * read through the database service decide whether quantities are converted by the article's
 * conversion factor. The caller's filter text, product line levels and excluded client keys are
 * appended as extra conditions. The ordenadoDespues code (9 to 12) chooses the grouping, which
 * must agree across the select list, the group by and order by pieces, and the break test that
 * decides when one record ends and the next begins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta

    {

        /// <summary>
        /// Returns one record per break group in the order the query sorts them; every part of the
        /// SQL is assembled as text here and run once through ObtenerDataTable inside the current
        /// transaction.
        /// </summary>
        public List<VentasPorProductoClienteVendedorAcumuladoAnualPorMes> ReporteVentasAnualizadoPorProductoClienteVendedor(string where, string anio, string ordenado, string lineas, string ordenadoDespues, string excluir)
        {
            List<VentasPorProductoClienteVendedorAcumuladoAnualPorMes> respuesta = new List<VentasPorProductoClienteVendedorAcumuladoAnualPorMes>();
            // The database service is looked up by name in the Spring context, so an object named
            // ServiciosBaseDatos must be configured there.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // All later queries share this NHibernate transaction, chosen by the database named by
            // sm.currentDataBase.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // These three session values must be present and numeric; a missing key throws on
            // ToString and non-numeric text throws in int.Parse.
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());
            int idEmpresa = int.Parse(HttpContext.Current.Session["idEmpresa"].ToString());
            int idSucursal = int.Parse(HttpContext.Current.Session["idSucursal"].ToString());

            // This flag stays false when the setting is absent; otherwise Convert.ToBoolean
            // accepts only true or false text, in any letter case, and throws on anything else.
            bool UsarConversionesEnReportes = false;
            var valorConversion = servicioBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaction);

            if (valorConversion != null)
            {
                UsarConversionesEnReportes = Convert.ToBoolean(valorConversion.ToString());
           }

            // Drives two later choices: whether articles need a positive valorConversion1 to be
            // included, and whether the VentaConversion column is a converted sum or the plain
            // sum.
            bool UsarConversionesEnReportesMensual = false;
            //Aplicar Conversiones
            var ReporteMensualEnConvertido =
                servicioBaseDatos.ObtenerDiversos(idEmpresa, idSucursal,
                    "DiversosVentasUsarConversionesnReporteMensual", transaction);

            if (ReporteMensualEnConvertido != null)
            {
                UsarConversionesEnReportesMensual = Convert.ToBoolean(ReporteMensualEnConvertido.ToString());
            }

            //Validar Usuario a quien se le pueden mostrar las sucursales
            List<int> SucursalesDelUsuario = new List<int>();
            // The user id is an int, so the concatenated text is only digits; the third column of
            // each returned row is parsed as an int into SucursalesDelUsuario.
            DataTable usuarioSucursales =
                servicioBaseDatos.ObtenerDataTable(transaction,
                    "Select * from tblUsuarioSucursales with(nolock) where idUsuario = " + idUsuario.ToString());

            foreach (DataRow dr in usuarioSucursales.Rows)
            {
                SucursalesDelUsuario.Add(int.Parse(dr[2].ToString()));
            }

            //Determinar si viene alguna linea, se agrega la condicion
            string condiLineas = " ";
           // lineas holds up to five groups separated by '~', one per line level, each a comma
           // list of numeric keys; for example "3,7~~12" yields lineaNivel1 in (3,7) and
           // lineaNivel3 in (12).
           if (!String.IsNullOrEmpty(lineas))
           {
               string[] ords = lineas.Split('~');
               if (ords.Length > 0)
               {
                   int z = 0;
                   foreach (var o in ords)
                   {
                       // z counts every group, empty ones included, so a group's position alone
                       // decides its level; groups past the fifth match no case and are dropped.
                       z = z + 1;
                       List<string> clavesLinea = new List<string>();
                       if (!String.IsNullOrEmpty(o))
                       {
                           foreach (var claveLineaTexto in o.Split(','))
                           {
                               long claveLinea;
                               // Tokens that do not parse as a long are skipped, and only the
                               // parsed numbers are written back into the SQL text.
                               if (long.TryParse(claveLineaTexto.Trim(), out claveLinea))
                                   clavesLinea.Add(claveLinea.ToString());
                           }
                       }
                       // A group left with no valid keys adds no condition, so an empty in () list
                       // is never produced.
                       if (clavesLinea.Count > 0)
                       {
                           string listaLineas = String.Join(",", clavesLinea.ToArray());
                           switch(z)
                           {
                               case 1:
                                   condiLineas = condiLineas + "  and lin.lineaNivel1 in  (" + listaLineas + ") ";
                                   break;
                               case 2:
                                   condiLineas = condiLineas + "  and lin.lineaNivel2 in  (" + listaLineas + ") ";
                                   break;
                               case 3:
                                   condiLineas = condiLineas + "  and lin.lineaNivel3 in  (" + listaLineas + ") ";
                                   break;
                               case 4:
                                   condiLineas = condiLineas + "  and lin.lineaNivel4 in  (" + listaLineas + ") ";
                                   break;
                               case 5:
                                   condiLineas = condiLineas + "  and lin.lineaNivel5 in  (" + listaLineas + ") ";
                                   break;
                           }
                           
                       }

                   }

               }
           }

            int anioNumero;
            // A year that fails to parse leaves anioNumero at 0, and the cancellation test below
            // then compares YEAR(doc.fechaCancelacion) with 0.
            int.TryParse(anio, out anioNumero);
            string wCancelacion = "  ";
            // Documents count when never cancelled or cancelled in a year up to the report year;
            // with conversions on, articles also need valorConversion1 above zero, which keeps a
            // zero out of the division in the VentaConversion expression.
            if(UsarConversionesEnReportesMensual)
            {
                wCancelacion = " and art.valorConversion1 > 0 and   ( doc.fechaCancelacion is null or   YEAR(doc.fechaCancelacion)  <= " + anioNumero + " )  ";
            } else
            {
                wCancelacion = " and ( doc.fechaCancelacion is null or   YEAR(doc.fechaCancelacion)  <= " + anioNumero + " )  ";

            }
            // Each appended piece starts with " and", so where must already contain the WHERE
            // keyword and a first condition, because it is placed straight after the last join.
            string wh = where + wCancelacion + condiLineas;
           if(!String.IsNullOrEmpty(excluir))
           {
               List<string> clavesExcluir = new List<string>();
               // excluir is a comma list of client keys; entries that are not ints are skipped,
               // and if none remain no exclusion is added.
               foreach (var claveTexto in excluir.Split(','))
               {
                   int claveExcluir;
                   if (int.TryParse(claveTexto.Trim(), out claveExcluir))
                       clavesExcluir.Add(claveExcluir.ToString());
               }
               if (clavesExcluir.Count > 0)
                   wh = wh + " and cli.clave not in(" + String.Join(",", clavesExcluir.ToArray()) + ")";
           }

            // Mode 9 pair: groups and sorts by company, branch, vendor, client and article, then
            // year and month; the group by also lists the unit and conversion columns the select
            // returns.
            string ord1 ="  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  ven.clave, ven.nombre, ven.id,  cli.clave, cli.nombre, cli.id,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";
            string ord2 =    "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  ven.clave, ven.nombre, ven.id,  cli.clave, cli.nombre, cli.id,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            // Mode 10 pair: groups by company, branch, line level and article, with no vendor or
            // client.
            string ord1_1 = "  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id, niv.LineaImpresion, niv.Nombre ,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision) ";
            string ord2_1 = "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id, niv.LineaImpresion, niv.Nombre,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            // Mode 11 pair: like mode 9 with the line level placed between client and article.
            string ord3 = "  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  ven.clave, ven.nombre, ven.id,  cli.clave, cli.nombre, cli.id, niv.LineaImpresion , niv.Nombre,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";
            string ord4 = "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  ven.clave, ven.nombre, ven.id,  cli.clave, cli.nombre, cli.id, niv.LineaImpresion , niv.Nombre,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            // Mode 12 pair: company, branch, client and article, without vendor or line level.
            string ord5 = "  group by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  cli.clave, cli.nombre, cli.id,  art.clave, art.nombre, art.id, uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, art.opcionConversion1 , art.opcionConversion2, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision) ";
            string ord6 = "  order by emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id, cli.clave, cli.nombre, cli.id,  art.clave, art.nombre, art.id, YEAR(doc.fechaEmision) ,MONTH(doc.fechaEmision)  ";

            StringBuilder sCadena = new StringBuilder();
            // The select fixes column positions read later: 0-2 company clave/nombre/id, 3-5
            // branch, 6-8 vendor, 9-11 client, 12-14 article, 15-20 unit names, 21 month, 22 year,
            // 23 venta, 24 VentaConversion, and in modes 10-12 columns 25-26 for the line.
            if (ordenadoDespues == "9")
            {
                sCadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  ven.clave, ven.nombre, ven.id,   ");
                sCadena.Append("  cli.clave, cli.nombre, cli.id,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, " );
                sCadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                sCadena.Append ("  SUM(ved.cantidad1) venta , " );
                // With option 1 the quantity is divided by the factor, otherwise multiplied; for
                // 24 units and a factor of 12 that gives 2 or 288.
                if(UsarConversionesEnReportesMensual)
                    sCadena.Append("  (CASE ART.opcionConversion1 WHEN 1 THEN (  sum(ved.cantidad1 / art.valorConversion1 ) ) ELSE  ( sum(ved.cantidad1 * art.valorConversion1 )) END) as VentaConversion " );
                else
                    sCadena.Append("  SUM(ved.cantidad1) VentaConversion  " );

            }
            if (ordenadoDespues == "10")
            {
                // Vendor and client are replaced by constants 0, '' and 0 so later columns keep
                // the same positions; the loop below reads these as Id 0 and empty names.
                sCadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  0, '', 0,   ");
                sCadena.Append("  0, '',0,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, " );
                sCadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                sCadena.Append ("  SUM(ved.cantidad1) venta, "  );
                if (UsarConversionesEnReportesMensual)
                    sCadena.Append("   (CASE ART.opcionConversion1 WHEN 1 THEN ( sum(ved.cantidad1 / art.valorConversion1 )) ELSE  ( sum(ved.cantidad1 * art.valorConversion1 )) END) as VentaConversion , niv.LineaImpresion,niv.Nombre ");
                else
                    sCadena.Append("  SUM(ved.cantidad1) VentaConversion ,  niv.LineaImpresion,niv.Nombre " );

            }
            if (ordenadoDespues == "11")
            {
                sCadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  ven.clave, ven.nombre, ven.id,   ");
                sCadena.Append("  cli.clave, cli.nombre, cli.id,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, "  );
                sCadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                sCadena.Append ("  SUM(ved.cantidad1) venta , "  );
                if (UsarConversionesEnReportesMensual)
                    sCadena.Append("  (CASE ART.opcionConversion1 WHEN 1 THEN ( sum(ved.cantidad1 / art.valorConversion1 )) ELSE  ( sum(ved.cantidad1 * art.valorConversion1 )) END) as VentaConversion, niv.LineaImpresion,niv.Nombre  " );
                else
                    sCadena.Append("  SUM(ved.cantidad1) VentaConversion, niv.LineaImpresion,niv.Nombre  " );

            }
            if (ordenadoDespues == "12")
            {
                // Only the vendor is replaced by constants here, and the two '' columns pad the
                // row to 27 columns so the line fields are read as empty text.
                sCadena.Append("  select emp.clave, emp.nombre, emp.id, suc.clave, suc.nombre, suc.id,  0, '', 0,   ");
                sCadena.Append("  cli.clave, cli.nombre, cli.id,  art.clave, art.nombre, art.id,  uni.clave, uni.nombre, uni1.clave, uni1.nombre, uni2.clave, uni2.nombre, "  );
                sCadena.Append("  MONTH(doc.fechaEmision) Mes, YEAR(doc.fechaEmision) Anio, ");
                sCadena.Append ("  SUM(ved.cantidad1) venta , "  );
                if (UsarConversionesEnReportesMensual)
                    sCadena.Append("  (CASE ART.opcionConversion1 WHEN 1 THEN ( sum(ved.cantidad1 / art.valorConversion1 )) ELSE  ( sum(ved.cantidad1 * art.valorConversion1 )) END) as VentaConversion, '',''  " );
                else
                    sCadena.Append("  SUM(ved.cantidad1) VentaConversion,'','' ");

            }

            // The inner joins drop any document detail lacking a matching article, client, vendor,
            // worker, company, branch, category, document type, level or line row; the units and
            // sales account are left joins and may be null.
            sCadena.Append("  from tblDocumentosVentasEmitidos doc with(nolock)  ");
            sCadena.Append("  inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) on ved.idDocumentoVentaEmitido = doc.id ");
            sCadena.Append("  inner join tblArticulos art with(nolock) on art.id = ved.idArticulo ");
            sCadena.Append("  inner join tblClientes cli with(nolock) on cli.id = doc.idCliente ");
            sCadena.Append("  inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor  " );
            sCadena.Append("  inner join tblUsuarios tra with(nolock) on tra.id = doc.idTrabajador ");
            sCadena.Append("  inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa ");
            sCadena.Append ("  inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal ");
            sCadena.Append("  inner join tblCategoriasArticulos cat with(nolock) on  cat.id = art.idCategoria ");
            sCadena.Append("  left join tblUnidadesMedida uni with(nolock) on uni.id = art.idUnidadMedidaUno ");
            sCadena.Append("  left join tblUnidadesMedida uni1 with(nolock) on uni1.id = art.idConversion1 ");
            sCadena.Append("  left join tblUnidadesMedida uni2 with(nolock) on uni2.id = art.idConversion2 ");
            sCadena.Append("  inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta ");
            sCadena.Append("  left join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta  "  );
            sCadena.Append("  inner join tblNiveles niv on niv.id = art.idLinea  ");
            sCadena.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
            // For an ordenadoDespues other than 9 to 12 no select, group by or order by is
            // written, so the text starts at the from clause.
            sCadena.Append (wh);
            if(ordenadoDespues == "9")
            {
                sCadena.Append (ord1);
                sCadena.Append(ord2);
            }
            if (ordenadoDespues == "10")
            {
                sCadena.Append(ord1_1);
                sCadena.Append(ord2_1);
            }

            if (ordenadoDespues == "11")
            {
                sCadena.Append(ord3);
                sCadena.Append(ord4);
            }

            if (ordenadoDespues == "12")
            {
                sCadena.Append(ord5);
                sCadena.Append(ord6);
            }

            // Break keys from the previous new record: paso company id, paso1 branch id, paso2
            // vendor id, paso3 client id, paso4 article id; paso4 stays 0 until the first record
            // is started.
            int paso = 0;
            int paso1 = 0;
            int paso2 = 0;
            int paso3 = 0;
            long paso4 = 0;
            decimal cantidad = 0;
            // This empty record is only a starting point; it is replaced on the first row that
            // starts a group.
            VentasPorProductoClienteVendedorAcumuladoAnualPorMes recibo = new VentasPorProductoClienteVendedorAcumuladoAnualPorMes();
            DataTable resultados = servicioBaseDatos.ObtenerDataTable(transaction, sCadena.ToString());
            foreach (DataRow r in resultados.Rows)
            {
                bool mandar = false;
                // Rows come sorted by the group keys, so a group's months arrive together; a new
                // record starts when any compared id differs from the stored key or the stored key
                // is 0.
                if (ordenadoDespues == "9" || ordenadoDespues == "11")
                {
                    mandar = (
                 paso == 0 ||
                 paso != int.Parse(r[2].ToString())
                 || (paso1 == 0
                 || paso1 != int.Parse(r[5].ToString()))
                 || (paso2 == 0
                 || paso2 != int.Parse(r[8].ToString()))
                 || (paso3 == 0
                 || paso3 != int.Parse(r[11].ToString()))
                 || (paso4 == 0
                 || paso4 != int.Parse(r[14].ToString())
                 ));
                }
                // Vendor and client are not compared here because their constant 0 ids would make
                // every row start a new record.
                if (ordenadoDespues == "10")
                {
                    mandar = (
                 paso == 0 ||
                 paso != int.Parse(r[2].ToString())
                 || (paso1 == 0
                 || paso1 != int.Parse(r[5].ToString()))
                 || (paso4 == 0
                 || paso4 != int.Parse(r[14].ToString())
                 ));
                }

                // The vendor is left out of the test because its id is the constant 0 in this
                // mode.
                if (ordenadoDespues == "12")
                {
                    mandar = (
                 paso == 0 ||
                 paso != int.Parse(r[2].ToString())
                 || (paso1 == 0
                 || paso1 != int.Parse(r[5].ToString()))
                 || (paso4 == 0
                 || paso4 != int.Parse(r[14].ToString())
                 || (paso3 == 0
                 || paso3 != int.Parse(r[11].ToString()))
                 ));
                }


                if (mandar)
                {
                   // paso4 is non-zero only once a record has been started, so the initial empty
                   // record is never added here; the finished previous record is stored before the
                   // keys are replaced.
                   if( paso4 != 0)
                    respuesta.Add(recibo);
                    paso = int.Parse(r[2].ToString());
                    paso1 = int.Parse(r[5].ToString());
                    paso2 = int.Parse(r[8].ToString());
                    paso3 = int.Parse(r[11].ToString());
                    // Column 14 is parsed with int.Parse and widened to the long key.
                    paso4 = int.Parse(r[14].ToString());

                    recibo = new VentasPorProductoClienteVendedorAcumuladoAnualPorMes();

                    recibo.Empresa = new EmpresaDTO()
                    {
                        Id = int.Parse(r[2].ToString()),
                        Clave = int.Parse(r[0].ToString()),
                        Nombre = r[1].ToString()
                    };

                    recibo.Sucursal = new SucursalDTO()
                    {
                        Id = int.Parse(r[5].ToString()),
                        Clave = int.Parse(r[3].ToString()),
                        Nombre = r[4].ToString()
                    };

                    recibo.Vendedor = new Usuario()
                    {
                        Id = int.Parse(r[8].ToString()),
                        Clave = int.Parse(r[6].ToString()),
                        Nombre = r[7].ToString()
                    };

                    recibo.Cliente = new Cliente()
                    {
                        Id = int.Parse(r[11].ToString()),
                        Clave = int.Parse(r[9].ToString()),
                        Nombre = r[10].ToString()
                    };

                    // The article clave is kept as text, unlike the numeric claves of the other
                    // objects.
                    recibo.Articulo = new ArticuloServicio()
                    {
                        Id = int.Parse(r[14].ToString()),
                        Clave = r[12].ToString(),
                        Nombre = r[13].ToString()
                    };

                    // Only modes 10, 11 and 12 return 27 columns; mode 9 returns 25, so its line
                    // fields are set to a single space.
                    if (r.ItemArray.Length >= 27)
                    {
                        recibo.LineaImpresion = r[25].ToString();
                        recibo.LineaImpresionNombre = r[26].ToString();
                    }
                    else
                    {
                        recibo.LineaImpresion = " ";
                        recibo.LineaImpresionNombre = " ";
                    }

                }

                // Column 21 is the month from MONTH(doc.fechaEmision), so it lies between 1 and
                // 12.
                int mes = int.Parse(r[21].ToString());
                cantidad = 0;
                // The converted quantity wins when it is present and positive; if it is null,
                // empty text or not above zero, the plain sum in column 23 is used, so with
                // conversions off both give the same value.
                if (r[24] != DBNull.Value)
                {
                    if (!String.IsNullOrEmpty(r[24].ToString()) && decimal.Parse(r[24].ToString()) > 0)
                    {
                        cantidad = decimal.Parse(r[24].ToString());
                    }
                    else {
                        cantidad = decimal.Parse(r[23].ToString());
                    }
                }
                else
                {
                    cantidad = decimal.Parse(r[23].ToString());
                }



                // Each row's quantity is assigned to its month slot, replacing any earlier value
                // for that month in the same record.
                switch (mes)
                {
                    case 1:
                        recibo.Mes1 = cantidad;
                        break;
                    case 2:
                        recibo.Mes2 = cantidad;
                        break;
                    case 3:
                        recibo.Mes3 = cantidad;
                        break;
                    case 4:
                        recibo.Mes4 = cantidad;
                        break;
                    case 5:
                        recibo.Mes5 = cantidad;
                        break;
                    case 6:
                        recibo.Mes6 = cantidad;
                        break;
                    case 7:
                        recibo.Mes7 = cantidad;
                        break;
                    case 8:
                        recibo.Mes8 = cantidad;
                        break;
                    case 9:
                        recibo.Mes9 = cantidad;
                        break;
                    case 10:
                        recibo.Mes10 = cantidad;
                        break;
                    case 11:
                        recibo.Mes11 = cantidad;
                        break;
                    case 12:
                        recibo.Mes12 = cantidad;
                        break;
                }

                // The annual total adds every row's quantity, so it equals the sum of all rows
                // read into this record.
                recibo.TotalAnual += cantidad;
            }

            // The last record is added after the loop because no later row triggers it; with no
            // rows at all this adds the initial empty record, so the list is never empty.
            respuesta.Add(recibo);
            return respuesta;
        }

  
    }
}
