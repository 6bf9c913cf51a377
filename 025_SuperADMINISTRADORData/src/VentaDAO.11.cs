/*
 * Turns rows from sales report queries into report objects, and builds those queries as HQL text.
 * ObtenerVentaProducto and ObtenerVentaProductoNoVendido read positional object arrays into
 * VentaProducto. In the first of these, the column positions depend on the report's grouping
 * option. ObtenerDiarioTiques and ObtenerMovimientosSucursal assemble select, where, group by and
 * order by clauses from the report parameters and run them through FindObjectsByQuery.
 * ObtenerMovimientosSucursal merges five such queries through obtenerMS and sorts the result by
 * branch, day and movement type. The two date helpers and FiltrarClaves support those query
 * builders.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using System.Linq;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, Int64>, IVentaDAO
    {
        /// <summary>
        /// Reads one row whose layout follows rptParametros.OrdenadoPor: six company and branch
        /// columns, an optional grouping block, the inventory account and article, a line block
        /// when grouping is 8, then nine numeric columns. inicioPuntoDetalle holds the index of the
        /// last column consumed, so each block reads at +1, +2 and so on. A null in any column
        /// outside the guarded line block throws at its ToString call.
        /// </summary>
        public VentaProducto ObtenerVentaProducto(object[] item, rptVentasProductoUI rptParametros)
        {
            //Sacar el inicio de punto de inicio an arreglo de 10 filas del detalle.
            int inicioPuntoDetalle = 0;

            //Obtiene los datos de acuerdo al UI.
            VentaProducto rVenta = new VentaProducto
            {
                EmpresaId = Convert.ToInt32(item.GetValue(0).ToString()),
                EmpresaClave = Convert.ToInt32(item.GetValue(1).ToString()),
                EmpresaNombre = item.GetValue(2).ToString(),
                SucursalId = Convert.ToInt32(item.GetValue(3).ToString()),
                SucursalClave = Convert.ToInt32(item.GetValue(4).ToString()),
                SucursalNombre = item.GetValue(5).ToString(),
            };

            // Columns 0 to 5 have been read, so the last index is 5. Groupings that add no block
            // (1, 8 and any value not in the switch) continue from here.
            inicioPuntoDetalle = 5;

            // Each grouping inserts its key columns right after the branch. Groupings 2, 4, 5, 6
            // and 7 add three columns (id, clave, nombre), grouping 3 adds one serie column, and
            // grouping 9 adds two three-column groups.
            switch (rptParametros.OrdenadoPor)
            {
                case 2:
                    rVenta.TipoComprobanteId = Convert.ToInt32(item.GetValue(6).ToString());
                    rVenta.TipoComprobanteClave = Convert.ToInt32(item.GetValue(7).ToString());
                    rVenta.TipoComprobanteNombre = item.GetValue(8).ToString();
                    inicioPuntoDetalle = 8;
                    break;
                case 3:
                    rVenta.Serie = item.GetValue(6).ToString();
                    inicioPuntoDetalle = 6;
                    break;
                case 4:
                    rVenta.CategoriaId = Convert.ToInt32(item.GetValue(6).ToString());
                    rVenta.CategoriaClave = Convert.ToInt32(item.GetValue(7).ToString());
                    rVenta.CategoriaNombre = item.GetValue(8).ToString();
                    inicioPuntoDetalle = 8;
                    break;
                case 5:
                    rVenta.CuentaVentaId = Convert.ToInt32(item.GetValue(6).ToString());
                    rVenta.CuentaVentaClave = Convert.ToInt32(item.GetValue(7).ToString());
                    rVenta.CuentaVentaNombre = item.GetValue(8).ToString();
                    inicioPuntoDetalle = 8;
                    break;
                case 6://Cliente
                    rVenta.ClienteId = Convert.ToInt32(item.GetValue(6).ToString());
                    rVenta.ClienteClave = Convert.ToInt32(item.GetValue(7).ToString());
                    rVenta.ClienteNombre = item.GetValue(8).ToString();
                    inicioPuntoDetalle = 8;
                    break;
                case 7://Vendedor
                    rVenta.VendedorId = Convert.ToInt32(item.GetValue(6).ToString());
                    rVenta.VendedorClave = Convert.ToInt32(item.GetValue(7).ToString());
                    rVenta.VendedorNombre = item.GetValue(8).ToString();
                    inicioPuntoDetalle = 8;
                    break;
                // Reads the client type group first, then the client group, six columns in all,
                // leaving the last index at 11.
                case 9://Grupo Tipo Cliente - Grupo Cliente
                    rVenta.GrupoTipoClienteId = Convert.ToInt32(item.GetValue(6).ToString());//Grupo Tipo Cliente
                    rVenta.GrupoTipoClienteClave = Convert.ToInt32(item.GetValue(7).ToString());
                    rVenta.GrupoTipoClienteNombre = item.GetValue(8).ToString();
                    rVenta.GrupoClienteId = Convert.ToInt32(item.GetValue(9).ToString());//Grupo Cliente
                    rVenta.GrupoClienteClave = Convert.ToInt32(item.GetValue(10).ToString());
                    rVenta.GrupoClienteNombre = item.GetValue(11).ToString();
                    inicioPuntoDetalle = 11;
                    break;
            }

            // Worked example for grouping 2: the last index is 8, so the inventory account takes
            // columns 9 to 11 and the article takes columns 12 to 14.
            rVenta.CuentaInventarioId = Convert.ToInt32(item.GetValue(inicioPuntoDetalle + 1).ToString());
            rVenta.CuentaInventarioClave = Convert.ToInt32(item.GetValue((inicioPuntoDetalle + 2)).ToString());
            rVenta.CuentaInventarioNombre = item.GetValue((inicioPuntoDetalle + 3)).ToString();

            rVenta.ArticuloId = Convert.ToInt32(item.GetValue((inicioPuntoDetalle + 4)).ToString());
            // ArticuloClave stays as text, while the other claves are converted to Int32.
            rVenta.ArticuloClave = item.GetValue((inicioPuntoDetalle + 5)).ToString();
            rVenta.ArticuloNombre = item.GetValue((inicioPuntoDetalle + 6)).ToString();

            // Moves past the six inventory account and article columns; for grouping 2 the index
            // becomes 14.
            inicioPuntoDetalle += 6;

            // Grouping 8 adds a three-column line block after the article. Only the line id is
            // checked for null. When it is null the line fields keep their defaults, but the
            // offset still advances by 3, so the numeric columns keep their positions.
            if (rptParametros.OrdenadoPor == 8)
            {
                if (item.GetValue((inicioPuntoDetalle + 1)) != null)
                {
                    rVenta.LineaId = Convert.ToInt32(item.GetValue((inicioPuntoDetalle + 1)).ToString());
                    rVenta.LineaClave =  Convert.ToInt32(item.GetValue((inicioPuntoDetalle + 2)).ToString());
                    rVenta.LineaNombre = item.GetValue((inicioPuntoDetalle + 3)).ToString();

                }
                inicioPuntoDetalle += 3;
            }

            // The nine numeric columns close the row. They sit at 15 to 23 for grouping 2, also at
            // 15 to 23 for grouping 8 (5 + 6 + 3), and at 18 to 26 for grouping 9.
            rVenta.Existencia = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 1)).ToString());
            rVenta.CantidadVendida = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 2)).ToString());
            rVenta.SubtotalAntesDescuento = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 3)).ToString());
            rVenta.DescuentoGlobalProrrateado = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 4)).ToString());

            rVenta.Total = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 5)).ToString());
            rVenta.Importe = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 6)).ToString());
            
            rVenta.PrecioPromedio = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 7)).ToString());//Precio Promedio
            rVenta.PorcentajeProducto = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 8)).ToString());
            rVenta.PorcentajeAcumulado = Convert.ToDecimal(item.GetValue((inicioPuntoDetalle + 9)).ToString());

            return rVenta;
        }

        /// <summary>
        /// Reads the fixed 16-column layout: company and branch in 0 to 5, inventory account in 6
        /// to 8, category in 9 to 11, article in 12 to 14 and stock in 15. No report parameter
        /// shifts these positions.
        /// </summary>
        public VentaProducto ObtenerVentaProductoNoVendido(object[] item)
        {
            VentaProducto rVenta = new VentaProducto
            {
                EmpresaId = Convert.ToInt32(item.GetValue(0).ToString()),
                EmpresaClave = Convert.ToInt32(item.GetValue(1).ToString()),
                EmpresaNombre = item.GetValue(2).ToString(),
                SucursalId = Convert.ToInt32(item.GetValue(3).ToString()),
                SucursalClave = Convert.ToInt32(item.GetValue(4).ToString()),
                SucursalNombre = item.GetValue(5).ToString(),
                CuentaInventarioId = Convert.ToInt32(item.GetValue(6).ToString()),
                CuentaInventarioClave = Convert.ToInt32(item.GetValue(7).ToString()),
                CuentaInventarioNombre = item.GetValue(8).ToString(),
                CategoriaId = Convert.ToInt32(item.GetValue(9).ToString()),
                CategoriaClave = Convert.ToInt32(item.GetValue(10).ToString()),
                CategoriaNombre = item.GetValue(11).ToString(),
                ArticuloId = Convert.ToInt32(item.GetValue(12).ToString()),
                ArticuloClave = item.GetValue(13).ToString(),
                ArticuloNombre = item.GetValue(14).ToString(),
                Existencia = Convert.ToDecimal(item.GetValue(15).ToString())
            };
       

            return rVenta;
        }

        /// <summary>
        /// Builds one HQL query over Venta for the daily ticket report, runs it and passes the rows
        /// with matching column names to Tools.GetDynamicObjects. The optional grouping column
        /// block decided by OrdenadoPor must appear in the same place in the select, the group by,
        /// the order by and the header list.
        /// </summary>
        public IList<object> ObtenerDiarioTiques(rptDiarioTiqueUI rptParametros)
        {
            IList<object> Lregistros1 = new List<object>();

            //Inicio Query Select 
            StringBuilder strCadena = new StringBuilder();
            StringBuilder strCadenaWhere = new StringBuilder();
            StringBuilder strCadenaOrden = new StringBuilder();
            // Every order by term uses this direction, so sorting is ascending throughout.
            string strOrden = "asc";

            // stdAux holds the non-aggregated column list. It is reused word for word as the group
            // by list, so every grouped column matches the select.
            StringBuilder stdAux = new StringBuilder();

            //Columnas incluidas siempre.
            stdAux.Append("v.Empresa.Id ,v.Empresa.Clave ,v.Empresa.Nombre ,v.Sucursal.Id ,v.Sucursal.Clave ,v.Sucursal.Nombre ,v.Id ,v.FechaEmision " +
                    ",coalesce(v.Serie,'') ,v.Folio ");

            // OrdenadoPor 1, 2 or 3 inserts the user, seller or delivery worker columns after the
            // folio; other values add none.
            switch (rptParametros.OrdenadoPor)
            {
                case 1://Usuario
                    stdAux.Append(",v.UsuarioElabora.Id, v.UsuarioElabora.Clave, v.UsuarioElabora.Nombre ");
                    break;
                case 2://Vendedor
                    stdAux.Append(",v.Vendedor.Id, v.Vendedor.Clave, v.Vendedor.Nombre ");
                    break;
                case 3://Repartidor
                    stdAux.Append(",v.Trabajador.Id, v.Trabajador.Clave, v.Trabajador.Nombre ");
                    break;
            }

            //Columnas incluida siempre.
             stdAux.Append(",v.Cliente.Id ,v.Cliente.Clave ,v.Cliente.Nombre ,v.TiquetFacturado ,v.SerieFolioFacturado ,(case when v.FechaCancelacion is not null then 'C' else '' end) ");

            //Campos que siempre se incluyen en el select y los seleccionados por el usuario.
            strCadena.Append("SELECT " + stdAux.ToString() + ",(Select Sum(vd.Subtotal) from VentaDetalle as vd where vd.Venta.Id = v.Id) as SubTotal " +
                              ",(Select Sum(vi.Importe) from VentaImpuesto as vi where vi.Detalle.Venta.Id = v.Id and vi.Tipo = 'G')  " +
                              " as IVA " +
                              ",(Select Sum(vd.Total) from VentaDetalle as vd where vd.Venta.Id = v.Id ) as Total FROM Venta as v ");

            // A non-blank StrWhere is appended as is and followed by " and ", so it has to carry
            // its own where keyword. A blank one makes the clause start with " where ".
            if (rptParametros.StrWhere.Trim() != "")
            { strCadenaWhere.Append(rptParametros.StrWhere + " and "); }
            else
            { strCadenaWhere.Append(" where "); }
            
            // The serie condition holds for every row; it only links the prefix above to the
            // ticket filter, comprobante type clave 1.
            strCadenaWhere.Append("(v.Serie is not null or v.Serie is null) and v.TipoComprobanteVenta.Tipo.Clave = 1 ");//Tiquets

                // Style 112 renders the emission date as yyyyMMdd text, and the parameters use the
                // same format. The fixed-width string comparison therefore gives an inclusive
                // range of whole days, whatever the time of day.
                strCadenaWhere.Append(string.Format(" and ( convert(varchar,v.FechaEmision,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
                strCadenaWhere.Append(string.Format(" and convert(varchar,v.FechaEmision,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));
            // Subtotal, IVA and Total come from correlated subqueries per sale, so only the stdAux
            // columns are grouped.
            strCadenaWhere.Append("Group by " + stdAux.ToString());

            strCadenaOrden.Append(" order by ");

            // Orden 1 sorts by company and branch before the grouping key, and Orden 2 appends
            // them after it. v.Id is added last, so ties fall back to sale id.
            if (rptParametros.Orden == 1)
            { strCadenaOrden.Append(string.Format("{0} {1}, {2} {1}, ", "v.Empresa.Clave", strOrden, "v.Sucursal.Clave")); }

            switch (rptParametros.OrdenadoPor)
            {
                case 1://Usuario
                    strCadenaOrden.Append(string.Format("{0} {1} ", "v.UsuarioElabora.Clave", strOrden));
                    break;
                case 2://Vendedor
                    strCadenaOrden.Append(string.Format("{0} {1} ", "v.Vendedor.Clave", strOrden));
                    break;
                case 3://Repartidor
                    strCadenaOrden.Append(string.Format("{0} {1} ", "v.Trabajador.Clave", strOrden));
                    break;
            }
            
            if (rptParametros.Orden == 2)
            { strCadenaOrden.Append(string.Format(", {0} {1}, {2} {1} ", "v.Empresa.Clave", strOrden, "v.Sucursal.Clave")); }

            //Orden predeterminado.
            strCadenaOrden.Append(string.Format(", {0} {1} ", "v.Id", strOrden));

            // The where text already ends with the group by, so the order clause lands after it.
            strCadena.Append( strCadenaWhere.ToString() + strCadenaOrden.ToString());

            ArrayList rlista = (ArrayList)FindObjectsByQuery(strCadena.ToString(), 1);

            // Header names must match the select columns in count and order: 19 names, or 22 when
            // OrdenadoPor is 1, 2 or 3.
            StringBuilder cad = new StringBuilder();
            cad.Append("EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|VentaId|Fecha|Serie|Folio|");
            switch (rptParametros.OrdenadoPor)
            {
                case 1://Usuario
                    cad.Append("UsuarioElaboraId|UsuarioElaboraClave|UsuarioElaboraNombre|");
                    break;
                case 2://Vendedor
                    cad.Append("VendedorId|VendedorClave|VendedorNombre|");
                    break;
                case 3://Repartidor
                    cad.Append("TrabajadorId|TrabajadorClave|TrabajadorNombre|");
                    break;
            }
            cad.Append("ClienteId|ClienteClave|ClienteNombre|TiquetFacturado|SerieFolioFacturado|Cancelada|Subtotal|IVA|Total");
   
            string[] cadenaEncabezados = cad.ToString().Split('|');

            // The rows, the header names and the "DiarioTiques" name go to
            // Tools.GetDynamicObjects, and its list is returned.
            Lregistros1 = Tools.GetDynamicObjects(rlista, cadenaEncabezados, "DiarioTiques");
            return Lregistros1;
        }

        /// <summary>
        /// Collects branch movements from five HQL queries that all return the same 16 columns: an
        /// empty string, a type number, a sale id, company, branch, date, serie, folio, client and
        /// total. The types are 1 point of sale, 2 account changes, 3 credit billing, 4 advances
        /// and 5 miscellaneous. Every row passes through obtenerMS before the merged list is
        /// sorted.
        /// </summary>
        public IList<object> ObtenerMovimientosSucursal(rptMovimientosSucursalUI rptParametros)
        {
            System.Text.StringBuilder stdCadena = new System.Text.StringBuilder();
            System.Text.StringBuilder stdCadena1 = new System.Text.StringBuilder();
            System.Text.StringBuilder stdCadena2 = new System.Text.StringBuilder();
            System.Text.StringBuilder stdCadena4 = new System.Text.StringBuilder();
            System.Text.StringBuilder stdCadena5 = new System.Text.StringBuilder();
            System.Text.StringBuilder stdCadenaDinamico = new System.Text.StringBuilder();

            //PuntoVenta
            System.Text.StringBuilder stdPuntoVentaExtraSelect1 = new System.Text.StringBuilder();
            System.Text.StringBuilder stdPuntoVentaExtraSelect2 = new System.Text.StringBuilder();
            //CambioCuenta
            System.Text.StringBuilder stdCambioCuentaExtraSelect1 = new System.Text.StringBuilder();
            //CrediFacturacion
            System.Text.StringBuilder stdCrediFacturacionExtraSelect1 = new System.Text.StringBuilder();
            //Anticipos
            System.Text.StringBuilder stdCrediBancoExtraSelect2 = new System.Text.StringBuilder();

            //PUNTO VENTA
            stdPuntoVentaExtraSelect1 .Append("v.Id, v.Empresa.Id, v.Empresa.Clave, v.Empresa.Nombre, v.Sucursal.Id, v.Sucursal.Clave, v.Sucursal.Nombre, v.HoraEmision, " +
                                          " coalesce(v.Serie,''), v.Folio, v.Cliente.Id, v.Cliente.Clave, v.Cliente.Nombre ");
            // Sums detail totals per sale. The join to Venta and the filters are appended at 311,
            // after the copy at 297 has been taken.
            stdCadena.Append("SELECT distinct '',1, " + stdPuntoVentaExtraSelect1.ToString() + ", sum(vd.Total) as Total FROM VentaDetalle vd, Venta as v ");

            //CambioCuenta
            stdCambioCuentaExtraSelect1.Append("v.Empresa.Id, v.Empresa.Clave, v.Empresa.Nombre, v.Sucursal.Id, v.Sucursal.Clave, v.Sucursal.Nombre, v.Fecha, " +
                                          "coalesce(v.Serie,''), v.Folio, v.Cliente.Id, v.Cliente.Clave, v.Cliente.Nombre, v.Total ");
            // Account changes select 0 as the sale id and read the date and total from
            // CambioCuentaVenta itself; the date range uses v.Fecha.
            stdCadena2.Append("SELECT '',2,0, " + stdCambioCuentaExtraSelect1.ToString() + "FROM CambioCuentaVenta as v ");

            if (rptParametros.StrWhere.Trim() != "")
            { stdCadena2.Append(rptParametros.StrWhere + " and "); }
            else
            { stdCadena2.Append(" where "); }
            stdCadena2.Append("(v.Serie is not null or v.Serie is null) ");
            stdCadena2.Append(string.Format(" and ( convert(varchar,v.Fecha,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
            stdCadena2.Append(string.Format(" and convert(varchar,v.Fecha,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));

            //CrediFacturacion
            stdCrediFacturacionExtraSelect1.Append("v.Id, v.Empresa.Id, v.Empresa.Clave, v.Empresa.Nombre, v.Sucursal.Id, v.Sucursal.Clave, v.Sucursal.Nombre, v.FechaEmision, " +
                                          "coalesce(v.Serie,''), v.Folio, v.Cliente.Id, v.Cliente.Clave, v.Cliente.Nombre ");
            // Joins receivable movement details to non-cancelled sales. Grouping on the sale
            // columns gives one row per sale even when several movement details point to it. The
            // total comes from a subquery over the sale's details.
            stdCadena1.Append("SELECT distinct '',3," + stdCrediFacturacionExtraSelect1.ToString() + ", (Select Sum(vd.Total) from VentaDetalle as vd where vd.Venta.Id = v.Id ) as Total FROM MovimientoCXCDetalle as mcxcd, Venta v ");

            if (rptParametros.StrWhere.Trim() != "")
            { stdCadena1.Append(rptParametros.StrWhere + " and "); }
            else
            { stdCadena1.Append(" where "); }
            stdCadena1.Append("mcxcd.Venta.Id = v.Id and v.FechaCancelacion is null and (v.Serie is not null or v.Serie is null) ");
            stdCadena1.Append(string.Format(" and ( convert(varchar,v.FechaEmision,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
            stdCadena1.Append(string.Format(" and convert(varchar,v.FechaEmision,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));

            //Anticipos
            stdCrediBancoExtraSelect2.Append(stdPuntoVentaExtraSelect1.ToString().Replace("1,", "4,"));
            // Copies the point of sale select before its where clause is added. Replacing "1,"
            // turns the type literal 1 into 4, and the advances query gets its own filters at 316.
            stdCadena4.Append( stdCadena.ToString().Replace("1,","4,"));

            //Diversos
            stdPuntoVentaExtraSelect2.Append(stdCrediFacturacionExtraSelect1.ToString().Replace("3,", "5,"));
            // Copies stdCadena1 after its where and date range but before the concept filter at
            // 314. The miscellaneous query keeps both, takes type 5 through the replacement, and
            // adds ConceptoAbonoDiverso at 317 instead.
            stdCadena5.Append(stdCadena1.ToString().Replace("3,", "5,"));
            
            // Shared where prefix for the point of sale and advances queries. Both filter on the
            // day of HoraEmision, using the same yyyyMMdd comparison as the other queries.
            if (rptParametros.StrWhere.Trim() != "")
            { stdCadenaDinamico.Append(rptParametros.StrWhere + " and "); }
            else
            { stdCadenaDinamico.Append(" where "); }
            stdCadenaDinamico.Append("1=1 and (v.Serie is not null or v.Serie is null) ");
            stdCadenaDinamico.Append(string.Format(" and ( convert(varchar,v.HoraEmision,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
            stdCadenaDinamico.Append(string.Format(" and convert(varchar,v.HoraEmision,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));

            // Keeps detail lines whose article is not an advance, or advance lines with a negative
            // total. The comprobante type list passes through FiltrarClaves first.
            stdCadena.Append(stdCadenaDinamico.ToString() + "and v.Id = vd.Venta.Id and v.TipoComprobanteVenta.Tipo.Clave in (" + FiltrarClaves(rptParametros.TipoComprobanteFacturacion) + ") and ( (vd.Articulo.EsAnticipo = 1 and vd.Total < 0) or vd.Articulo.EsAnticipo <> 1 ) ");
            // The sale account filter is added only when a list is given.
            if (rptParametros.CuentaVentaFacturacion != "")        
                stdCadena.Append("and v.CuentaVenta.Clave in (" + FiltrarClaves(rptParametros.CuentaVentaFacturacion) + ") ");
            stdCadena1.Append("and mcxcd.ConceptoCargoAbonoCXC.Clave in (" + FiltrarClaves(rptParametros.ConceptoAbono) + ") ");
    
            // Advances use comprobante type clave 50 and have no advance-line condition, so every
            // detail line of those sales counts toward the total.
            stdCadena4.Append(stdCadenaDinamico.ToString() + "and v.Id = vd.Venta.Id  and v.TipoComprobanteVenta.Tipo.Clave = 50 ");
            stdCadena5.Append("and mcxcd.ConceptoCargoAbonoCXC.Clave in (" + FiltrarClaves(rptParametros.ConceptoAbonoDiverso) + ") ");
            
            //Agrupar por.
            stdCadena.Append( "Group by " + stdPuntoVentaExtraSelect1.ToString());
            // Each group by repeats its query's non-aggregate select list. The replacement copies
            // at 297 and 301 contain no "1," or "3,", so they keep those columns unchanged.
            stdCadena2.Append("Group by " + stdCambioCuentaExtraSelect1.ToString());
            stdCadena1.Append("Group by " + stdCrediFacturacionExtraSelect1.ToString());
            stdCadena4.Append("Group by " + stdCrediBancoExtraSelect2.ToString());//Anticipos
            stdCadena5.Append("Group by " + stdPuntoVentaExtraSelect2.ToString());//Diversos

            //Leo las consultas.
            ArrayList rlista = (ArrayList)FindObjectsByQuery(stdCadena.ToString(), 1);
            ArrayList rlista2 = (ArrayList)FindObjectsByQuery(stdCadena2.ToString(), 1);
            ArrayList rlista3 = (ArrayList)FindObjectsByQuery(stdCadena1.ToString(), 1);

            ArrayList rlista4 = (ArrayList)FindObjectsByQuery(stdCadena4.ToString(), 1);
            ArrayList rlista5 = (ArrayList)FindObjectsByQuery(stdCadena5.ToString(), 1);

            //Inicio
            List<dynamic> listageneral = new List<dynamic>();
            // Rows are merged in query order: point of sale, account changes, credit billing,
            // advances, miscellaneous.
            foreach (object[] item in rlista)
            {
                listageneral.Add(obtenerMS(item));
            }
            foreach (object[] item in rlista2)
            {
                listageneral.Add(obtenerMS(item));
            }
            foreach (object[] item in rlista3)
            {
                listageneral.Add(obtenerMS(item));
            }
            foreach (object[] item in rlista4)
            {
                listageneral.Add(obtenerMS(item));
            }
            foreach (object[] item in rlista5)
            {
                listageneral.Add(obtenerMS(item));
            }

            //Ordenar por sucursal, fecha y tipo.
            List<object> listageneral1 = new List<object>();
            // obtenerMS strips the time from Fecha, so within a branch and day, rows order by
            // type. LINQ OrderBy is stable, so equal keys keep the merge order. The members are
            // resolved at runtime because the list is dynamic.
            var dd = listageneral.OrderBy(f => f.SucursalId).ThenBy(f=>f.Fecha).ThenBy(f=>f.Tipo).ToList();
            
             // Copies the sorted rows into a List<object> to match the return type.
             foreach (object obj in dd)
            {
                listageneral1.Add(obj);
            }

            return listageneral1;
        }
        

        /// <summary>
        /// Maps a 16-column row by position and ignores index 0. The direct casts require the query
        /// to return exactly int, DateTime and decimal at those indexes; any other boxed type
        /// throws InvalidCastException. The total is rounded to two decimals.
        /// </summary>
        MovimientosSucursal obtenerMS(object[] item)
        {
            return new MovimientosSucursal()
            {
                StrFecha = fechaString((DateTime)item[9]),
                Tipo = (int)item[1],
                VentaId = Convert.ToInt64(item[2]),
                EmpresaId = (int)item[3],
                EmpresaClave = (int)item[4],
                EmpresaNombre = item[5].ToString(),
                SucursalId = (int)item[6],
                SucursalClave = (int)item[7],
                SucursalNombre = item[8].ToString(),
                Fecha = fechaSinHora((DateTime)item[9]),
                Serie = item[10].ToString(),
                Folio = Convert.ToInt64(item[11]),
                ClienteId = (int)item[12],
                ClienteClave = (int)item[13],
                ClienteNombre = item[14].ToString(),
                Total =  Math.Round( (decimal)item[15],2),
                
            };
        }
        /// <summary>
        /// Keeps the year, month and day and drops the time, so rows from the same day compare
        /// equal when sorting.
        /// </summary>
        DateTime fechaSinHora(DateTime fecha)
        {
            return new DateTime(fecha.Year,fecha.Month,fecha.Day);
        }
        string fechaString(DateTime fecha)
        {
            // Month and day are padded to two digits through "0#" (month 3 becomes "03"), and the
            // year is written as is. With a four-digit year this gives the same yyyyMMdd shape
            // used in the query filters.
            return string.Format("{0}{1}{2}",fecha.Year,fecha.Month.ToString("0#"),fecha.Day.ToString("0#"));
        }

        //Deja solo digitos, comas, espacios y signos en una lista de claves.
        static string FiltrarClaves(string claves)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(claves))
                return claves;
            // Keeps only digits, commas, spaces and minus signs, so "1, 2;x" becomes "1, 2".
            return new string(claves.Where(ch => char.IsDigit(ch) || ch == ',' || ch == ' ' || ch == '-').ToArray());
        }

    }
}
