/*
 * Adds sales reporting queries to the NHibernate-based sale DAO. Each query is built as HQL text
 * by string concatenation and run through the inherited FindObjectsByQuery helper. The largest
 * path reads invoiced sale lines in a date range and maps each row array into a
 * VentaDetalleArticulosFactura. It writes one semicolon-separated line per row to a text or CSV
 * file, zips that file, deletes the unzipped copy, and then stamps each returned item with
 * material or scrap average prices. Other methods sum credit-note subtotals for a branch and
 * period, project daily sales by category into dynamic objects, and fill per-account-type counters
 * and total slots held in instance fields, while a group of helpers strips HTML from text.
 */
namespace SuperADMINISTRADOR.Data
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Core;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Infraestructure.Data;
    using VelleLio.Base.Utils;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using NHibernate;
    using NHibernate.Criterion;
    using System.Text;
    using System.Web;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Clase VentaDAO.
    /// </summary>
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        #region Metodos

        #region Metodos propios

        /// <summary>
        /// Classifies one DiarioVenta by its CuentaVentaAbreviacion: "Cdo" uses slot 0 and
        /// ContContado, "Cto" slot 1 and ContCred, "Tran" slot 2 and ContTrans; any other value,
        /// including null or a different letter case, changes nothing. Counters go up by one per
        /// call, but the three total arrays are assigned rather than added to, so each slot holds
        /// the sums from the last matching call. The arrays need at least three elements.
        /// </summary>
        public void asignarTotales(DiarioVenta DiarioVenta)
        {
            if (DiarioVenta.CuentaVentaAbreviacion == "Cdo")
            {
                //Contado
                ContContado++;
                // Each slot adds the anticipo portion to the regular amount, e.g. SubTotal 1000
                // with SubTotalAnticipo 200 stores 1200.
                _totalsubTotalPeriodo[0] = DiarioVenta.SubTotal + DiarioVenta.SubTotalAnticipo;
                _totalIva[0] = DiarioVenta.IVA + DiarioVenta.IvaAnticipo;
                _totalPeriodo[0] = DiarioVenta.Total + DiarioVenta.TotalAnticipo;
            }
            if (DiarioVenta.CuentaVentaAbreviacion == "Cto")
            {
                //Credito
                ContCred++;
                _totalsubTotalPeriodo[1] = DiarioVenta.SubTotal + DiarioVenta.SubTotalAnticipo;
                _totalIva[1] = DiarioVenta.IVA + DiarioVenta.IvaAnticipo;
                _totalPeriodo[1] = DiarioVenta.Total + DiarioVenta.TotalAnticipo;
            }
            if (DiarioVenta.CuentaVentaAbreviacion == "Tran")
            {
                ContTrans++;
                _totalsubTotalPeriodo[2] = DiarioVenta.SubTotal + DiarioVenta.SubTotalAnticipo;
                _totalIva[2] = DiarioVenta.IVA + DiarioVenta.IvaAnticipo;
                _totalPeriodo[2] = DiarioVenta.Total + DiarioVenta.TotalAnticipo;
            }
        }

        /// <summary>
        /// Obtener listado de Ventas con los precios promedios de venta, separados en material y scrap, solo con las columnas obligatorias del archivo txt, que se guardara comprimido en la ruta indicada.
        /// </summary>
        /// <param name="empresa">Id de la empresa a obtener el detalle de venta</param>
        /// <param name="sucursal">Id de la sucursal a obtener el detalle de venta</param>
        /// <param name="comprobante">Id del tipo de comprobante de venta</param>
        /// <param name="serie">serie a consultar</param>
        /// <param name="folio">Folio de venta a consultar</param>
        /// <param name="fecha">Fecha de emision inicial a consultar, en formato Dia/Mes/Año</param>
        /// <param name="fechaFin">Fecha de emision final a consultar, en formato Dia/Mes/Año</param>
        /// <param name="whereFiltros">String con filtro being(inicial) and(final)</param>
        /// <param name="rutaArchivo">Ruta en donde se guardara el archivo de ventas</param>
        public IList<VentaDetalleArticulosFactura> ObtenerVentasDetallePorArticuloFacturaSucursalEmpresa(int empresa, int sucursal, int comprobante, string serie, long folio, string fecha, string fechaFin, string whereFiltros, string rutaArchivo, string dam = "", string claveSucursal = "", string pathBase = "")
        {
            string selectQuery = string.Empty;
            string whereEmisionQuery = string.Empty;
            string orderByQuery = string.Empty;
            // Per group, the Importe variable sums quantity times unit price and the
            // PrecioPromedio variable first sums quantities; after the loop each PrecioPromedio is
            // replaced by importe divided by quantity.
            decimal ImporteCantidadArticulosMaterial = 0;
            decimal PrecioPromedioMaterial = 0;
            decimal ImporteCantidadArticulosDesperdicio = 0;
            decimal PrecioPromedioDesperdicio = 0;
            decimal ImporteCantidadArticulosScrap = 0;
            decimal PrecioPromedioScrap = 0;


            db = _sf.GetCurrentSession();

            StringBuilder sbFileTextoNominaCSV = new StringBuilder();
            StreamWriter sw = null;
            // The projection order fixes the positions read later: 0 Serie, 1 Folio, 2 Partida, 3
            // FechaEmision, 4 TiposPersonasSAT, 5 Rfc, 6 client Clave, 7 client Nombre, 8 Calle, 9
            // Colonia, 10 Ciudad, 11 EstadoNombre, 12 article Clave, 13 article Nombre, 14 unit
            // name, 15 Cantidad1, 16 PrecioBase, 17 Vencimiento, 18 TextoComentario. Inner joins
            // drop lines without a client address or payment, and a sale with several Pagos yields
            // one row per payment for each detail line.
            selectQuery = @" select v.Serie,v.Folio,vd.Partida,v.FechaEmision,"
                + "cl.TiposPersonasSAT,cl.Rfc,cl.Clave,cl.Nombre,"
                + "di.Calle, di.Colonia,di.Ciudad,di.EstadoNombre,"
                + "Art.Clave,Art.Nombre,vd.UnidadMedida1Nombre,vd.Cantidad1, vd.PrecioBase,"
                + " pago.Vencimiento,v.TextoComentario "
                + " from VentaDetalle  vd inner join vd.Venta v "
                + " inner join vd.Articulo Art inner join v.Cliente cl inner join cl.Direccion di inner join v.Pagos pago "
                + "  inner join v.Empresa Emp inner join v.Sucursal Suc inner join v.TipoComprobanteVenta dv ";

            // Without extra filters the clause only limits FechaEmision to fecha through fechaFin
            // inclusive, comparing yyyyMMdd text, and excludes sales with a FechaCancelacion. Both
            // dates are parsed with Convert.ToDateTime, so they follow the current culture and an
            // unparsable value throws FormatException.
            if (string.IsNullOrEmpty(whereFiltros))
            {
                //Si no mandan la fecha en el where completar con la fecha del Where 
                whereEmisionQuery = " where (convert(varchar,v.FechaEmision,112)>='" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") + "' and convert(varchar,v.FechaEmision,112)<='" + Convert.ToDateTime(fechaFin).ToString("yyyyMMdd") + "')  and  v.FechaCancelacion is null";
            }
            else
            {
                // A caller filter becomes the start of the clause, so it must begin with the where
                // keyword; the date and cancellation conditions are then appended with "and".
                whereEmisionQuery = whereFiltros;

                //Si lo mandan, asegurarse de que ocupen el idArticulo, porque al obtener el detalle hay mas de un articulo con la misma clave pero difieren en su id
                if (whereEmisionQuery.IndexOf("vDetalle.Articulo.Clave") > 0)
                {
                    whereEmisionQuery = whereEmisionQuery.Replace("vDetalle.Articulo.Clave", "Art.Clave");
                }
                //Completar filtro 
                whereEmisionQuery = whereEmisionQuery + " and (convert(varchar,v.FechaEmision,112)>='" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") + "' and convert(varchar,v.FechaEmision,112)<='" + Convert.ToDateTime(fechaFin).ToString("yyyyMMdd") + "') and  v.FechaCancelacion is null";
            }
            // The trailing space keeps the order-by text appended next separated from the last
            // condition.
            whereEmisionQuery = whereEmisionQuery + " ";

            selectQuery = selectQuery + whereEmisionQuery;
            //Ordenar por fecha
            orderByQuery = " order by Emp.Clave , Suc.Clave, dv.Clave,v.Serie,v.FechaEmision,v.Folio";
            // Rows come back grouped by company, branch, comprobante type and serie, then by
            // emission date and folio; the file lines keep this order.
            selectQuery = selectQuery + orderByQuery;



            // Each element of the result is an object[] laid out in the projection order above.
            var dr = (ArrayList)FindObjectsByQuery(selectQuery, 1);


            List<VentaDetalleArticulosFactura> VentaArticulosFacturaList = new List<VentaDetalleArticulosFactura>();
            VentaDetalleArticulosFactura VentaArticuloFactura;
            if (sw != null)
            {
                sw.Close();
            }
            string FileName;
            string ZipName;
            FileName = "";
            ZipName = "";
            // The company name is read from the web session, so the method needs an active
            // HttpContext with "NombreEmpresa" set; a missing key makes ToString throw
            // NullReferenceException.
            string NombreEmpresa = HttpContext.Current.Session["NombreEmpresa"].ToString();
            // When the name contains the marker text, the output is a .csv named with dam and the
            // day only, so a second run on the same day with the same dam overwrites it through
            // File.CreateText; otherwise it is a .txt that also carries claveSucursal and the time
            // to the second. rutaArchivo is joined by plain concatenation and must end with a path
            // separator.
            if (NombreEmpresa.IndexOf("LANVEDOR", 0) >= 0)
            {
                FileName = "Ventas_" + dam + "_" + DateTime.Now.ToString("ddMMyyyy");
                ZipName = "Ventas_Corrugado_Alambron_del_" + DateTime.Now.ToString("ddMMyyyy_HHmmss");
                sw = File.CreateText(rutaArchivo + FileName + ".csv");
            }
            else
            {
                FileName = "Ventas_Corrugado_Alambron_" + dam + "_" + claveSucursal + "_" + DateTime.Now.ToString("ddMMyyyy_HHmmss");
                ZipName = "Ventas_Corrugado_Alambron_del_" + DateTime.Now.ToString("ddMMyyyy_HHmmss");
                sw = File.CreateText(rutaArchivo + FileName + ".txt");
            }

            // A null or empty result still leaves the created file empty; it is zipped and deleted
            // all the same, and an empty list is returned.
            if (dr != null && dr.Count > 0)
            {
                foreach (var p in dr)
                {

                    object[] ItemVenta = (object[])p;
                    VentaArticuloFactura = new VentaDetalleArticulosFactura();
                    // LinkLength sets the placeholder length, so missing text fields become
                    // "XXXXX".
                    int LinkLength = 5;
                    VentaArticuloFactura.IdDistribuidor = dam;
                    VentaArticuloFactura.CodigoSucursal = claveSucursal;
                    VentaArticuloFactura.SerieDocumento = ItemVenta.GetValue(0).ToString();
                    // Folio and Partida are parsed from their text form, so non-numeric values
                    // throw.
                    VentaArticuloFactura.FolioDocumento = long.Parse(ItemVenta.GetValue(1).ToString());
                    VentaArticuloFactura.Partida = int.Parse(ItemVenta.GetValue(2).ToString());
                    VentaArticuloFactura.FechaDocumento = Convert.ToDateTime(ItemVenta.GetValue(3).ToString());
                    VentaArticuloFactura.TipoVenta = "ConFactura";
                    // Column 4 comes back as the TipoPersonaSAT entity; Clave 1 maps to "F" and
                    // any other value to "M".
                    var TipoPersonaSat = (TipoPersonaSAT)ItemVenta.GetValue(4);
                    if (TipoPersonaSat.Clave == 1)
                    {
                        VentaArticuloFactura.TipoCliente = "F";
                    }
                    else
                    {
                        VentaArticuloFactura.TipoCliente = "M";
                    }



                    // For the marker company the client RFC, name, classification, address and
                    // city are fixed literals, and only ClaveCliente comes from the row.
                    if (NombreEmpresa.IndexOf("LANVEDOR", 0) >= 0)
                    {
                        VentaArticuloFactura.RfcCliente = "XAXX010101000";
                        VentaArticuloFactura.ClaveCliente = long.Parse(ItemVenta.GetValue(6).ToString());
                        VentaArticuloFactura.NombreCliente = "DISTRIBUIDORA EJEMPLO S.A. DE C.V.";
                        VentaArticuloFactura.ClasificacionCliente = "MOS";
                        VentaArticuloFactura.DireccionCliente = "AV. PRINCIPAL 100 SUR ";
                        VentaArticuloFactura.CiudadEstadoCliente = "CIUDAD EJEMPLO ESTADO EJEMPLO";


                    }
                    else
                    {

                        VentaArticuloFactura.RfcCliente = ItemVenta.GetValue(5).ToString();
                        VentaArticuloFactura.ClaveCliente = long.Parse(ItemVenta.GetValue(6).ToString());
                        // Each optional text column follows the same rule: null or empty gives the
                        // placeholder, otherwise the raw value is used.
                        if (ItemVenta.GetValue(7) != null)
                        {
                            if (!string.IsNullOrEmpty(ItemVenta.GetValue(7).ToString()))
                            {
                                VentaArticuloFactura.NombreCliente = ItemVenta.GetValue(7).ToString();
                            }
                            else
                            {
                                VentaArticuloFactura.NombreCliente = new string('X', LinkLength);
                            }
                        }
                        else
                        {
                            VentaArticuloFactura.NombreCliente = new string('X', LinkLength);
                        }

                        VentaArticuloFactura.ClasificacionCliente = "MOS";

                        if (ItemVenta.GetValue(8) != null)
                        {
                            if (!string.IsNullOrEmpty(ItemVenta.GetValue(8).ToString()))
                            {
                                //calle 

                                if (ItemVenta.GetValue(8).ToString().Trim().Length == 1)
                                {
                                    // A street made only of a single "," or "." after trimming
                                    // also counts as empty; in every other case the untrimmed
                                    // value is stored.
                                    if (ItemVenta.GetValue(8).ToString().Trim() == "," || ItemVenta.GetValue(8).ToString().Trim()=="." )
                                    {
                                        VentaArticuloFactura.DireccionCliente = new string('X', LinkLength);
                                    }
                                    else
                                    {
                                        VentaArticuloFactura.DireccionCliente = ItemVenta.GetValue(8).ToString();
                                    }
                                    
                                }
                                else
                                {
                                    VentaArticuloFactura.DireccionCliente = ItemVenta.GetValue(8).ToString();
                                }
                            }
                            else
                            {
                                VentaArticuloFactura.DireccionCliente = new string('X', LinkLength);
                            }
                        }
                        else
                        {
                            VentaArticuloFactura.DireccionCliente = new string('X', LinkLength);
                        }


                        if (ItemVenta.GetValue(9) != null)
                        {
                            if (!string.IsNullOrEmpty(ItemVenta.GetValue(9).ToString()))
                            {
                                //colonia
                                VentaArticuloFactura.DireccionCliente = VentaArticuloFactura.DireccionCliente + ", " + ItemVenta.GetValue(9).ToString();

                            }
                            else
                            {
                                VentaArticuloFactura.DireccionCliente = VentaArticuloFactura.DireccionCliente + ", " + new string('X', LinkLength);
                            }
                        }
                        else
                        {
                            VentaArticuloFactura.DireccionCliente = VentaArticuloFactura.DireccionCliente + ", " + new string('X', LinkLength);
                        }


                        if (ItemVenta.GetValue(10) != null)
                        {
                            if (!string.IsNullOrEmpty(ItemVenta.GetValue(10).ToString()))
                            {
                                //ciudad cliente 
                                VentaArticuloFactura.CiudadEstadoCliente = ItemVenta.GetValue(10).ToString();

                            }
                            else
                            {
                                VentaArticuloFactura.CiudadEstadoCliente = new string('X', LinkLength);
                            }
                        }
                        else
                        {
                            VentaArticuloFactura.CiudadEstadoCliente = new string('X', LinkLength);
                        }

                        if (ItemVenta.GetValue(11) != null)
                        {
                            if (!string.IsNullOrEmpty(ItemVenta.GetValue(11).ToString()))
                            {
                                // The city field ends as "ciudad, estado", built with the same
                                // placeholder rule.
                                VentaArticuloFactura.CiudadEstadoCliente = VentaArticuloFactura.CiudadEstadoCliente + ", " + ItemVenta.GetValue(11).ToString();
                            }
                            else
                            {
                                VentaArticuloFactura.CiudadEstadoCliente = VentaArticuloFactura.CiudadEstadoCliente + ", " + new string('X', LinkLength);
                            }
                        }
                        else
                        {
                            VentaArticuloFactura.CiudadEstadoCliente = VentaArticuloFactura.CiudadEstadoCliente + ", " + new string('X', LinkLength);
                        }
                    }


                    // Product fields are read without null checks; Cantidad and PrecioUnitario are
                    // parsed from their string form with the current culture.
                    VentaArticuloFactura.ClaveProducto = ItemVenta.GetValue(12).ToString();
                    VentaArticuloFactura.DescripcionProducto = ItemVenta.GetValue(13).ToString();
                    VentaArticuloFactura.UnidadVentaNombre = ItemVenta.GetValue(14).ToString();
                    VentaArticuloFactura.Cantidad = decimal.Parse(ItemVenta.GetValue(15).ToString());
                    VentaArticuloFactura.PrecioUnitario = decimal.Parse(ItemVenta.GetValue(16).ToString());
                    // Any article key containing the substring "900" anywhere counts as scrap,
                    // e.g. "A9001" or "1900"; all other keys are material. For each group the line
                    // amount and the quantity are summed to give a weighted average later.
                    if (VentaArticuloFactura.ClaveProducto.IndexOf("900") != -1)
                    {
                        VentaArticuloFactura.TipoProducto = TipoProducto.Scrap;
                        ImporteCantidadArticulosScrap = ImporteCantidadArticulosScrap + (VentaArticuloFactura.Cantidad * VentaArticuloFactura.PrecioUnitario);
                        PrecioPromedioScrap = PrecioPromedioScrap + VentaArticuloFactura.Cantidad;
                    }
                    else
                    {
                        VentaArticuloFactura.TipoProducto = TipoProducto.Material;
                        ImporteCantidadArticulosMaterial = ImporteCantidadArticulosMaterial + (VentaArticuloFactura.Cantidad * VentaArticuloFactura.PrecioUnitario);
                        PrecioPromedioMaterial = PrecioPromedioMaterial + VentaArticuloFactura.Cantidad;
                    }


                    // FechaVencimiento is parsed from the payment's Vencimiento string with the
                    // current culture.
                    VentaArticuloFactura.FechaVencimiento = Convert.ToDateTime(ItemVenta.GetValue(17).ToString());

                    // Credit days are the difference between the payment due date and the document
                    // date. Anything below one day, including negative differences, gives 0;
                    // otherwise the value is rounded with Math.Round's default to-even rule, e.g.
                    // 30.4 gives 30 and "30D", and 2.5 gives 2.
                    TimeSpan Difdias = VentaArticuloFactura.FechaVencimiento - VentaArticuloFactura.FechaDocumento;
                    double DiasCredito = Difdias.TotalDays;
                    if (DiasCredito < 1)
                    {
                        DiasCredito = 0;
                    }
                    else
                    {
                        DiasCredito = Math.Round(DiasCredito, 0);
                    }
                    VentaArticuloFactura.CondicionPago = DiasCredito.ToString() + "D";
                    // DiasPago parses the same rounded number back as an int.
                    VentaArticuloFactura.DiasPago = int.Parse(DiasCredito.ToString("#####0"));

                    if (ItemVenta.GetValue(18) != null)
                    {
                        if (!string.IsNullOrEmpty(ItemVenta.GetValue(18).ToString()))
                        {
                            VentaArticuloFactura.Observaciones = ItemVenta.GetValue(18).ToString();
                        }
                        else
                        {
                            VentaArticuloFactura.Observaciones = new string('X', LinkLength);
                        }
                    }
                    else
                    {
                        VentaArticuloFactura.Observaciones = new string('X', LinkLength);
                    }

                    // Removing tags, tabs and line breaks keeps the comment on one line of the
                    // output file, because each record is written with a single WriteLine.
                    VentaArticuloFactura.Observaciones = StripHtml(VentaArticuloFactura.Observaciones);

                    // Record layout: 22 semicolon-separated fields with no trailing separator.
                    // Serie and folio are joined with no separator, e.g. "A" and 123 give "A123".
                    // UnidadVentaNombre appears twice. Dates, quantities and prices use the
                    // current culture's formatting, and values are written as they are, without
                    // quoting.
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.IdDistribuidor + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.CodigoSucursal + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.SerieDocumento + VentaArticuloFactura.FolioDocumento + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.Partida + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.FechaDocumento.ToShortDateString() + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.TipoVenta + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.TipoCliente + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.RfcCliente + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.ClaveCliente + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.NombreCliente + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.ClasificacionCliente + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.DireccionCliente + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.CiudadEstadoCliente + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.ClaveProducto + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.DescripcionProducto + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.UnidadVentaNombre + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.Cantidad + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.PrecioUnitario + ";");
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.UnidadVentaNombre + ";");

                    //Dias de credito
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.CondicionPago + ";");
                    //Condicion de pago 
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.DiasPago + ";");
                    //Observaciones
                    sbFileTextoNominaCSV.Append(VentaArticuloFactura.Observaciones);

                    sw.WriteLine(sbFileTextoNominaCSV.ToString());
                    // Resetting the builder's length lets the same builder hold the next record.
                    sbFileTextoNominaCSV.Length = 0;
                    VentaArticulosFacturaList.Add(VentaArticuloFactura);
                }
            }
            // The writer must be closed before zipping, so its data is flushed and the file is
            // released for reading and deletion.
            if (sw != null)
            {
                sw.Close();
            }
            // Tools.EmpaquetarZIP receives the single data file path and is given rutaArchivo and
            // ZipName.zip; the two branches differ only in the file extension.
            var TempList = new List<string>();

            if (NombreEmpresa.IndexOf("LANVEDOR", 0) >= 0)
            {
                TempList.Add(rutaArchivo + FileName + ".csv");

                Tools.EmpaquetarZIP(TempList, rutaArchivo, ZipName + ".zip");
            }
            else
            {
                TempList.Add(rutaArchivo + FileName + ".txt");

                Tools.EmpaquetarZIP(TempList, rutaArchivo, ZipName + ".zip");
            }




            // The unzipped data file is deleted once it has been packed, so only the zip stays in
            // rutaArchivo.
            foreach (var Tempfile in TempList)
            {
                File.Delete(Tempfile);
            }

            // Weighted average per group: material lines of 10 units at 5 and 30 units at 7 sum
            // 260 over 40 units, giving 6.5. When either sum is not positive the average is 0.
            if (ImporteCantidadArticulosMaterial > 0 && PrecioPromedioMaterial > 0)
            {
                PrecioPromedioMaterial = Math.Round(ImporteCantidadArticulosMaterial / PrecioPromedioMaterial, 2);
            }
            else
            {
                PrecioPromedioMaterial = 0;
            }

            if (ImporteCantidadArticulosScrap > 0 && PrecioPromedioScrap > 0)
            {
                PrecioPromedioScrap = Math.Round(ImporteCantidadArticulosScrap / PrecioPromedioScrap, 2);
            }
            else
            {
                PrecioPromedioScrap = 0;
            }

            foreach (var VentaArticuloFacturaItem in VentaArticulosFacturaList)
            {
                // Every returned item gets the zip path built from pathBase, not rutaArchivo, plus
                // ZipName.
                VentaArticuloFacturaItem.FileNameFull = pathBase + ZipName + ".zip";
                // ImportePrecioPromedio re-prices the line at its group average, e.g. 10 units at
                // 6.5 gives 65.
                if (VentaArticuloFacturaItem.TipoProducto == TipoProducto.Scrap)
                {
                    VentaArticuloFacturaItem.PrecioPromedio = PrecioPromedioScrap;
                    VentaArticuloFacturaItem.ImportePrecioPromedio = VentaArticuloFacturaItem.Cantidad * VentaArticuloFacturaItem.PrecioPromedio;
                }
                if (VentaArticuloFacturaItem.TipoProducto == TipoProducto.Material)
                {
                    VentaArticuloFacturaItem.PrecioPromedio = PrecioPromedioMaterial;
                    VentaArticuloFacturaItem.ImportePrecioPromedio = VentaArticuloFacturaItem.Cantidad * VentaArticuloFacturaItem.PrecioPromedio;
                }
            }
            // OrderBy is stable, so items are grouped by the TipoProducto enum order while keeping
            // the query order inside each group.
            return VentaArticulosFacturaList.OrderBy(p => p.TipoProducto).ToList();
        }
        /// <summary>
        /// The non-greedy pattern removes each "&lt;...&gt;" run; '.' does not match newlines, so a
        /// tag that spans lines is kept.
        /// </summary>
        public static string StripTagsRegex(string source)
        {
            return Regex.Replace(source, "<.*?>", string.Empty);
        }
        /// <summary>
        /// Performs the same removal with the shared static _htmlRegex instance instead of passing
        /// a pattern string on each call.
        /// </summary>
        public static string StripTagsRegexCompiled(string source)
        {
            return _htmlRegex.Replace(source, string.Empty);
        }
        /// <summary>
        /// Makes a single pass with an inside-tag flag. The output can never be longer than the
        /// input, which is why the buffer is sized to source.Length. For example "a&lt;b&gt;c"
        /// gives "ac"; an unmatched '&lt;' drops the rest of the text, and any '&gt;' is dropped
        /// even outside a tag.
        /// </summary>
        public static string StripTagsCharArray(string source)
        {
            char[] array = new char[source.Length];
            int arrayIndex = 0;
            bool inside = false;

            for (int i = 0; i < source.Length; i++)
            {
                char let = source[i];
                if (let == '<')
                {
                    inside = true;
                    continue;
                }
                if (let == '>')
                {
                    inside = false;
                    continue;
                }
                if (!inside)
                {
                    array[arrayIndex] = let;
                    arrayIndex++;
                }
            }
            return new string(array, 0, arrayIndex);
        }
        /// <summary>
        /// Convert HTML to Plain Text 
        /// </summary>
        private string StripHtml(string source)
        {
            // Steps run in order: tags are removed, then blank lines, then every tab, CR and LF
            // and the &nbsp; and &quot; entities are removed outright rather than replaced by
            // spaces, so "a<br>\nb" becomes "ab".
            string result;

            // Remove HTML tags
            result = Regex.Replace(source, "<[^>]*>", string.Empty);
            // Remove empty lines
            result = Regex.Replace(result, @"^\s*$\n", string.Empty, RegexOptions.Multiline);
            // Remove tabs, carriage and newline
            result = Regex.Replace(result, @"^\t*$\r", string.Empty, RegexOptions.Multiline);
            result = Regex.Replace(result, @"\t", string.Empty, RegexOptions.Multiline);
            result = Regex.Replace(result, @"\r", string.Empty, RegexOptions.Multiline);
            result = Regex.Replace(result, @"\r\n", string.Empty, RegexOptions.Multiline);
            result = Regex.Replace(result, @"\n", string.Empty, RegexOptions.Multiline);
            result = Regex.Replace(result, @"\&nbsp;", string.Empty, RegexOptions.Multiline);
            result = Regex.Replace(result, @"\&quot;", string.Empty, RegexOptions.Multiline);


            return result;
        }
        /// <summary>
        /// Sums SubTotalAntesIva over the detail lines of non-cancelled sales with TipoNotaCredito
        /// 1 and a Total of 0 or more, for one company and one branch.
        /// </summary>
        public decimal ObtenerBonificacionesParaArticuloCosteo(int idEmpresa, int idSucursal, DateTime fechaInicial, DateTime fechaFinal)
        {

            string dateIni = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
            // One day is added to the end date and compared with '<', so the whole last day is
            // included whatever its time.
            string dateFin = Convert.ToDateTime(fechaFinal).AddDays(1).ToString("yyyyMMdd");
            var query = new StringBuilder();
            //Notas de credito para ajustadas para costos
            query.Append(string.Format("select sum(vd.SubTotalAntesIva) from Venta v inner join v.Detalle  vd where v.TipoNotaCredito = 1 and FechaCancelacion is null and Total >= 0 and v.Empresa.Id = {0} and v.Sucursal.Id = {1} and  convert(varchar,v.FechaEmision,112) >= '{2}' and convert(varchar,v.FechaEmision,112) < '{3}' ", idEmpresa, idSucursal, dateIni, dateFin));

            ArrayList result = (ArrayList)FindObjectsByQuery(query.ToString(), 1);

            // An empty result or a null sum, as with no matching lines, returns 0; otherwise the
            // value is unboxed as decimal, so the query must yield a decimal.
            if (result.Count > 0)
            {
                if (result[0] != null)
                {
                    return (decimal)result[0];
                }

                return 0;
            }
            return 0;
        }


        /// <summary>
        /// Retorna un listado de ventas para el informe diario
        /// </summary>
        /// <param name="fInicio">Fecha de Inicio</param>
        /// <param name="fFin">Fecha de fin</param>
        /// <param name="where">Filtros, solo se usa la empresa y la sucursal</param>
        /// <param name="orderBy">Orden</param>
        /// <param name="_orderByUsuario">Se agrega a la seleccion, Usuario (Vendedor)</param>
        /// <param name="_orderByCliente">Se agrega a la seleccion, Cliente</param>
        public IList<object> obtenerVentasDiarasCategoria(DateTime fInicio, DateTime fFin, string where, string orderBy, string _orderByUsuario, string _orderByCliente, string EmpSuc)
        {
            // Builds an HQL projection in fixed sections, runs it and turns each row into a
            // dynamic object whose property names come from Propiedades. The columns added to the
            // query and the names appended further down must stay in the same order and count,
            // section by section.
            var resultList = new List<object>();
            var query = new StringBuilder();
            var Condicion = new StringBuilder();

            var Ventas = new Venta();
            var Detalle = new VentaDetalle();
            var Articulo = new ArticuloServicio();
            var Categoria = new CategoriaArticulo();
            var Impuestos = new VentaImpuesto();
            var Usu = new UsuarioDTO();

            var Importe = ",(select coalesce(Sum(coalesce(vd2.Subtotal,0)),0) + coalesce(Sum(coalesce(vd2.SubtotalNotaCredito,0)),0) "
                            + "from VentaImpuesto dvedi inner join dvedi.Detalle vd2 where dvedi.Tipo in ('T','E') "
                            + "and dvedi.Detalle.Id = vd.Id )";
            Importe.Replace("dvedi.Tipo in ('T','E')", "dvedi.Tipo = 'G'");

            query.Append("Select ");
            //Empresa
            if (EmpSuc.Trim() == "1")
            {
                //EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre
                query.Append("v.Empresa.Id, v.Empresa.Clave, v.Empresa.Nombre, v.Sucursal.Id, v.Sucursal.Clave, v.Sucursal.Nombre, ");
            }
            //MonedaId|MonedaClave|MonedaNombre
            query.Append("coalesce(v.Moneda.Id,1),coalesce(v.Moneda.Clave,1),coalesce(v.Moneda.Nombre,'Pesos'),");
            //UsuarioId|UsuarioClave|UsuarioNombre
            if (_orderByUsuario != "")
            {
                // _orderByUsuario is a property path containing "Clave", and the same path with
                // Clave replaced by Nombre is selected next to it, e.g. "vend.Clave" also selects
                // "vend.Nombre".
                query.Append(_orderByUsuario + ", " + _orderByUsuario.Replace("Clave", "Nombre") + ", ");
            }
            //CategoriaId|CategoriaClave|CategoriaNombre
            //CuentaVentaClave|CuentaVentaNombre|CreditoContado
            //ClienteClave|ClienteNombre
            query.Append("ca.Id, ca.Clave, ca.Nombre, " +
                         "vd.Venta.CuentaVenta.Clave, vd.Venta.CuentaVenta.Nombre, vd.Venta.CuentaVenta.PagoA, ");
            if (_orderByCliente != "")
            {
                query.Append("v.Cliente.Clave, v.Cliente.Nombre, ");
            }

            //ArticuloClave|ArticuloNombre|Cantidad|PrecioBase|Descuento|TasaCero|TasaIVA|Subtotal|Impuesto|Total

            query.Append("tblA.Id,tblA.Clave,tblA.Nombre,vd.Cantidad1,vd.PrecioBase,vd.DescuentoUnidadMedidaTotal " +
                ",vd.TotalSubtotalExentoSinFormula + vd.TotalSubtotalParaTasaCeroSinFormula " +
                ",vd.SubTotalQueGravaIva " +
                ",(coalesce(vd.Subtotal,0) + coalesce(vd.SubtotalNotaCredito,0)),vd.ImporteIvaDetalle " +
                ",vd.Total");
            // Entities are listed with commas, so the equalities appended to Condicion are what
            // join them; without those equalities the query would be a cross product. Both Usuario
            // aliases must match, so sales lacking a Trabajador or Vendedor are left out.
            query.Append(" FROM VentaDetalle as vd, Venta as v, ArticuloServicio as tblA, CategoriaArticulo as ca, Usuario as trab, Usuario as vend ");
            // A non-empty where must already start with the where keyword, because the join
            // conditions are appended after "and".
            if (where != "")
            {
                Condicion.Append(where + " and ");
            }
            else
            {
                Condicion.Append(" where ");
            }
            Condicion.Append("vd.Venta.Id = v.Id and vd.Articulo.Id = tblA.Id and tblA.Categoria.Id = ca.Id and " +
                             "trab.Id = v.Trabajador.Id and vend.Id = v.Vendedor.Id ");
            // An fFin equal to DateTime.MinValue means no upper bound, keeping only HoraEmision on
            // or after fInicio's day; otherwise both days are inclusive, compared as yyyyMMdd
            // text.
            if (fFin == DateTime.MinValue)
            {
                Condicion.Append(" and convert(varchar,v.HoraEmision,112)>='");
                Condicion.Append(fInicio.ToString("yyyyMMdd"));
                Condicion.Append("' ");
            }
            else
            {
                Condicion.Append(" and ( convert(varchar,v.HoraEmision,112)>='");
                Condicion.Append(fInicio.ToString("yyyyMMdd"));
                Condicion.Append("' and convert(varchar,v.HoraEmision,112)<='");
                Condicion.Append(fFin.ToString("yyyyMMdd"));
                Condicion.Append("' ) ");
            }

            // orderBy is appended verbatim, so it must carry its own order-by keyword or be empty.
            query.Append(Condicion.ToString() + orderBy);

            var result = (ArrayList)FindObjectsByQuery(query.ToString(), 1);

            string Sort = "";
            StringBuilder Propiedades = new StringBuilder();
            // The names mirror the select sections one to one: six company and branch, three
            // currency, two user, six category and account, two client and eleven article columns.
            if (EmpSuc.Trim() == "1")
            {
                Propiedades = new StringBuilder("EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|");
                Sort = "EmpresaClave asc,SucursalClave asc,";
            }

            Propiedades.Append("MonedaId|MonedaClave|MonedaNombre|");
            Sort += "MonedaClave asc,";
            if (_orderByUsuario != "")
            {
                Propiedades.Append("UsuarioClave|UsuarioNombre|");
                Sort += "UsuarioClave asc,";
            }
            Propiedades.Append("CategoriaId|CategoriaClave|CategoriaNombre|" +
                               "CuentaVentaClave|CuentaVentaNombre|CreditoContado|");
            Sort += "CategoriaClave asc,CuentaVentaClave asc,";
            if (_orderByCliente != "")
            {
                Propiedades.Append("ClienteClave|ClienteNombre|");
                Sort += "ClienteClave asc,";
            }
            Propiedades.Append("ArticuloId|ArticuloClave|ArticuloNombre|Cantidad|PrecioBase|Descuento|TasaCero|TasaIVA|Subtotal|Impuesto|Total");
            Sort += "ArticuloClave asc";

            string[] prop = Propiedades.ToString().Split(new char[] { '|' });

            // Tools.GetDynamicObjects receives the raw rows, the name array and
            // "VentasDiariasGenero", and its result is cast to List<object>.
            resultList = (List<object>)Tools.GetDynamicObjects(result, prop, "VentasDiariasGenero");

            return resultList;
        }
        #endregion

        #endregion Metodos
    }
}
