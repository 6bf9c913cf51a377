/*
 * Builds HQL report queries about sale commissions and turns the raw result rows into report
 * objects. Each public method puts together a select list, a where clause that may start from a
 * caller-supplied StrWhere fragment, and an order by. It runs the text through FindObjectsByQuery
 * and maps each object[] row, either through Tools.GetDynamicObjects with a list of column names
 * or by fixed index. Delivered-sale commissions run the same query once per crew role, convert
 * each result with ObtenerListaComisionEntrega, then merge and sort the rows in memory. In every
 * method the position of each select expression is what ties it to its mapping, so a select list
 * and its mapping must change together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Base.Utils;

using VelleLio.Infraestructure.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        #region Miembros de IVentaDAO

        /// <summary>
        /// Lists the commissions generated per sale for the date range, together with company,
        /// branch, seller, invoice and client data.
        /// </summary>
        public List<object> ObtenerComisionesVentasGeneradas(rptComisionesVentasGeneradas rptParametros)
        {
            List<object> ListaFinal = new List<object>();

            // Always ascending; it is only spliced into the order by text.
            string orden = "asc";
            StringBuilder _SQL = new StringBuilder();
            StringBuilder where = new StringBuilder();
            StringBuilder ordenarPor = new StringBuilder();

            ComisionVentaGenerada o = new ComisionVentaGenerada();
            Venta v = new Venta();
            Usuario vu = new Usuario();//vendedor usuario
            Cliente cli = new Cliente();

            // The three entities are joined through the where clause built below. The serie and
            // folio column turns a null serie into an empty string, so serie "A" with folio 15
            // gives "A15" and a null serie gives "15".
            _SQL.Append(@"Select cvg.Empresa.Id ,cvg.Empresa.Clave ,cvg.Empresa.Nombre ,cvg.Sucursal.Id ,cvg.Sucursal.Clave ,cvg.Sucursal.Nombre ,usuario.Id ,usuario.Clave ,usuario.Nombre ,coalesce(cvg.Serie,'') ,cvg.Folio ,(coalesce(cvg.Serie,'') + convert(varchar(10),cvg.Folio)) ,venta.FechaEmision ,cvg.Fecha ,venta.Cliente.Id ,venta.Cliente.Clave ,venta.Cliente.Nombre , cvg.Comision , cvg.ComisionPagada , cvg.ComisionAbonada from ComisionVentaGenerada cvg ,Venta venta ,Usuario usuario ");

            // A non-empty StrWhere must already begin with its own "where", because only " and "
            // is added after it. When it is blank, the keyword is supplied here. The "1=1" lets
            // every later clause start with "and".
            if (rptParametros.StrWhere.Trim() != "")
            {
                where.Append(rptParametros.StrWhere + " and ");
            }
            else
            {
                where.Append(" where ");
            }

            where.Append("1=1 and venta.Id = cvg.IdVenta and usuario.Id = cvg.IdUsuario ");

            where.Append(string.Format(" and ( convert(varchar,cvg.Fecha,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
            where.Append(string.Format(" and convert(varchar,cvg.Fecha,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));



            // Style 112 turns cvg.Fecha into yyyyMMdd text, so the string comparison follows
            // calendar order and compares only the day. Both ends are inclusive, so a commission
            // late on the end day still passes.
            _SQL.Append(where.ToString());

            #region ordenar las ventas
            ordenarPor.Append("Order By ");

            // Orden 1 groups by company and branch keys ahead of the seller and emission-date keys
            // that are always present.
            if (rptParametros.Orden == 1)
                ordenarPor.Append(string.Format("{0} {1}, {2} {1}, ", "cvg.Empresa.Clave", orden, "cvg.Sucursal.Clave"));

            ordenarPor.Append(string.Format("{0} {1}, {2} {1}", "usuario.Clave", orden, "venta.FechaEmision"));
            _SQL.Append(ordenarPor.ToString());
            #endregion ordenar las ventas

            ArrayList _Entidades = (ArrayList)FindObjectsByQuery(_SQL.ToString());

            StringBuilder columns = new StringBuilder();
            // The 20 names line up one-to-one, in order, with the 20 select expressions above.
            // Adding or moving a column means editing both.
            columns.Append("EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|VendedorId|VendedorClave|VendedorNombre|Serie|Folio|SerieFolio|Fecha|FechaGenerada|ClienteId|ClienteClave|ClienteNombre|Comision|ComisionPagada|ComisionAbonada");
            string[] arregloColumnas = columns.ToString().Split('|');

            ListaFinal = (List<object>)VelleLio.Base.Utils.Tools.GetDynamicObjects(_Entidades, arregloColumnas, "rptComisionVentaGenerada");

            return ListaFinal;
        }
        
        /// <summary>
        /// Returns detail lines of non-cancelled documents whose AfectaSerie and AfectaFolio point
        /// at the given sale in the same company and branch.
        /// </summary>
        public List<object> ObtenerNotasCreditoDetalleXIdVenta(long idVenta)
        {
            List<object> ListaFinal = new List<object>();

            VentaDetalle comisionEntregaDetalle = new VentaDetalle();
            VentaDetalle notaCreditoDetalle = new VentaDetalle();
            Venta venta = new Venta();

            // idVenta is a long, so the in-list always holds exactly one number.
            string _Sql = @"SELECT v.Id, ncd.Articulo.Id, ncd.Subtotal FROM VentaDetalle as ncd, Venta as v where ncd.Venta.Empresa.Id = v.Empresa.Id and ncd.Venta.Sucursal.Id = v.Sucursal.Id and ncd.Venta.AfectaSerie = v.Serie and ncd.Venta.AfectaFolio = v.Folio and ncd.Venta.FechaCancelacion is null and v.Id in (" + idVenta + ")";

            ArrayList _Entidades = (ArrayList)FindObjectsByQuery(_Sql); ;

            foreach (object[] obj in _Entidades)
            {
                // Row positions follow the select order: sale Id, article Id, then the line
                // subtotal, exposed as Importe.
                ListaFinal.Add(new { VentaId = obj[0], ArticuloId = obj[1], Importe= obj[2]});
            }

            return ListaFinal;
        }

        /// <summary>
        /// Builds per-article delivery commissions for the driver and every helper, for sales whose
        /// vehicle left within the date range. The report type decides both the extra columns and
        /// the filters.
        /// </summary>
        public List<rptComisionEntrega> ObtenerComisionesVentasEntregadas(rptComisionesVentasEntregadasUI rptParametros)
        {
            List<object> ListaFinal = new List<object>();
            StringBuilder _SQL = new StringBuilder();
            StringBuilder where = new StringBuilder();
            StringBuilder ordenarPor = new StringBuilder();
            string orden = "asc";

            DetalleEntradaVehiculo entrada = new DetalleEntradaVehiculo();
            EntradaVehiculoCargaAdicional cargaAdicional = new EntradaVehiculoCargaAdicional();

            // Counts how many of the four crew slots have an Id above zero. For example, a driver
            // and one helper give 1+1+0+0 = 2, and that count divides the commission.
            string cantidadParticipa = "((CASE WHEN coalesce(evd.EntradaVehiculo.SalidaVehiculo.Chofer.Id,0) > 0 THEN 1 ELSE 0 end) + (CASE WHEN coalesce(evd.EntradaVehiculo.SalidaVehiculo.Ayudante.Id,0) > 0 THEN 1 ELSE 0 end) + (CASE WHEN coalesce(evd.EntradaVehiculo.SalidaVehiculo.SegundoAyudante.Id,0) > 0 THEN 1 ELSE 0 end) + (CASE WHEN coalesce(evd.EntradaVehiculo.SalidaVehiculo.TercerAyudante.Id,0) > 0 THEN 1 ELSE 0 end) ) ";

            #region encabezado de la consulta
            // Only ComisionPendiente reads real values from ced. Other types select literal zeros
            // in the commission and importe positions, so those stay 0 in the report. Example:
            // commission 5 per unit, quantity 10, two participants gives (5*10)/2 = 25.
            _SQL.Append(
                "Select " +
                    "evd.VentaDetalle.Empresa.Id, " +
                    "evd.VentaDetalle.Empresa.Clave, " +
                    "evd.VentaDetalle.Empresa.Nombre, " +
                    "evd.VentaDetalle.Sucursal.Id, " +
                    "evd.VentaDetalle.Sucursal.Clave, " +
                    "evd.VentaDetalle.Sucursal.Nombre, " +
                    "evd.EntradaVehiculo.SalidaVehiculo.Chofer.Id, " +
                    "evd.EntradaVehiculo.SalidaVehiculo.Chofer.Clave, " +
                    "evd.EntradaVehiculo.SalidaVehiculo.Chofer.Nombre, " +
                    "evd.EntradaVehiculo.SalidaVehiculo.Folio, " +
                    "vd.Venta.Id, " +
                    "coalesce(evd.VentaDetalle.Serie,''), " +
                    "evd.VentaDetalle.Folio, " +
                    "evd.VentaDetalle.HoraEmision, " +
                    "(Select Sum(vd2.Total) from VentaDetalle as vd2 where vd2.Venta.Id = vd.Venta.Id ) as Total,  " +

                    "evd.VentaDetalle.Cliente.Id, " +
                    "evd.VentaDetalle.Cliente.Clave, " +
                    "evd.VentaDetalle.Cliente.Nombre, " +
                    "vd.Articulo.Id, " +
                    "vd.Articulo.Clave, " +
                    "vd.Articulo.Nombre, " +
                    (rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.ComisionPendiente ? "ced.Comision, " : "0, ") +
                    "vd.Cantidad1, " +
                    cantidadParticipa + ", " +
                    (rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.ComisionPendiente ? "( (ced.Comision*vd.Cantidad1) / " + cantidadParticipa + " ) " : "0 ")
                );

            // These seven extra columns become indexes 25 to 31, which ObtenerListaComisionEntrega
            // reads only for ComisionForanea.
            if (rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.ComisionForanea)
                _SQL.Append(", evd.EntradaVehiculo.SalidaVehiculo.IdDestinoForaneoDetalle.Id, evd.EntradaVehiculo.SalidaVehiculo.IdDestinoForaneoDetalle.Clave, evd.EntradaVehiculo.SalidaVehiculo.IdDestinoForaneoDetalle.Nombre, evd.EntradaVehiculo.SalidaVehiculo.IdDestinoForaneoDetalle.ImporteComision, evd.EntradaVehiculo.SalidaVehiculo.FechayHora, evd.EntradaVehiculo.Id, evd.EntradaVehiculo.Folio ");

            // ced is only declared for ComisionPendiente, which is the only case whose filter
            // refers to it.
            _SQL.Append("FROM DetalleEntradaVehiculo evd, VentaDetalle vd, " + (rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.ComisionPendiente ? "ComisionEntregaDetalle ced, " : "") + "Sucursal suc ");
            #endregion

            #region where de la consulta

            // Same rule as the generated-commissions query: a non-empty StrWhere must carry its
            // own "where".
            if (rptParametros.StrWhere.Trim() != "")
            {
                where.Append(rptParametros.StrWhere + " and ");
            }
            else
            {
                where.Append(" where ");
            }

            string tipoComision = "";
            // ComisionPendiente matches commission rows by company, branch and article and
            // excludes foreign trips. ComisionForanea keeps only foreign trips. VentaSinComisiones
            // adds no condition.
            switch (rptParametros.TipoReporte)
            {
                case enumTipoReporteComisionesVentasEntregadas.ComisionPendiente:
                    tipoComision = "and ( ced.ComisionEntrega.Empresa.Id = evd.VentaDetalle.Empresa.Id and ced.ComisionEntrega.Sucursal.Id = evd.VentaDetalle.Sucursal.Id and ced.Articulo.Id = vd.Articulo.Id ) and (evd.EntradaVehiculo.SalidaVehiculo.SalidaForanea = false or evd.EntradaVehiculo.SalidaVehiculo.SalidaForanea is null )";
                    break;
                case enumTipoReporteComisionesVentasEntregadas.ComisionForanea:
                    tipoComision = "and evd.EntradaVehiculo.SalidaVehiculo.SalidaForanea = true ";
                    break;
                case enumTipoReporteComisionesVentasEntregadas.VentaSinComisiones:
                    tipoComision = "";
                    break;
            }

            where.Append("evd.VentaDetalle.Id = vd.Venta.Id and evd.VentaDetalle.Sucursal.Id = suc.Id and evd.Estado.Clave = 1 and vd.Venta.FechaCancelacion is null and (vd.Venta.Serie is not null or vd.Venta.Serie is null) " + tipoComision);

            where.Append(string.Format(" and ( convert(varchar,evd.EntradaVehiculo.SalidaVehiculo.FechayHora,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
            where.Append(string.Format(" and convert(varchar,evd.EntradaVehiculo.SalidaVehiculo.FechayHora,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));
            #endregion

            #region ordenar por

            // The HQL order only ranks rows within each single query. The merged list is sorted
            // again in memory below.
            ordenarPor.Append(" order by ");
            ordenarPor.Append(string.Format("{0} {1}, {2} {1}, ", "evd.VentaDetalle.Empresa.Clave", orden, "evd.VentaDetalle.Sucursal.Clave"));
            ordenarPor.Append(string.Format("{0} {1}, ", "evd.EntradaVehiculo.SalidaVehiculo.Chofer.Clave", orden));
            ordenarPor.Append(string.Format("{0} {1}, ", "vd.Venta.Id", orden));
            ordenarPor.Append(string.Format("{0} {1} ", "vd.Articulo.Id", orden));

            #endregion ordenar la consulta

            // The date range works like the generated-commissions query: it compares the day of
            // the departure's FechayHora in yyyyMMdd form, with both ends inclusive.
            _SQL.Append(where.ToString() + ordenarPor.ToString());

            ArrayList _Entidades = (ArrayList)FindObjectsByQuery(_SQL.ToString());

            // Each helper query is the driver query with every occurrence of "Chofer" replaced.
            // Its positions 6 to 8 and its order by then come from that role instead.
            ArrayList _EntidadesAyudantes = (ArrayList)FindObjectsByQuery(_SQL.ToString().Replace("Chofer", "Ayudante"));
            ArrayList _EntidadesSegAyudantes = (ArrayList)FindObjectsByQuery(_SQL.ToString().Replace("Chofer", "SegundoAyudante"));
            ArrayList _EntidadesTercerAyudantes = (ArrayList)FindObjectsByQuery(_SQL.ToString().Replace("Chofer", "TercerAyudante"));

            List<rptComisionEntrega> listaRpt = new List<rptComisionEntrega>();
            // Each batch is tagged with its role, because ChoferId, ChoferClave and ChoferNombre
            // hold whoever filled that role.
            listaRpt = this.ObtenerListaComisionEntrega(_Entidades, rptParametros, enumTipoChoferAyudante.Chofer);
            listaRpt.AddRange(this.ObtenerListaComisionEntrega(_EntidadesAyudantes, rptParametros, enumTipoChoferAyudante.Ayudante));
            listaRpt.AddRange(this.ObtenerListaComisionEntrega(_EntidadesSegAyudantes, rptParametros, enumTipoChoferAyudante.SegundoAyudante));
            listaRpt.AddRange(this.ObtenerListaComisionEntrega(_EntidadesTercerAyudantes, rptParametros, enumTipoChoferAyudante.TercerAyudante));

            // OrdenadoPor 1 or 3 leaves the invoice out of the sort keys. Orden 1 adds company and
            // branch in front. LINQ OrderBy is stable, so rows with equal keys keep the merge
            // order: driver, then helper, second helper, third helper.
            if (rptParametros.OrdenadoPor == 1 || rptParametros.OrdenadoPor == 3)
            {
                if (rptParametros.Orden == 1)
                    listaRpt = listaRpt.OrderBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.ChoferId).ThenBy(f => f.ArticuloId).ToList();
                else
                    listaRpt = listaRpt.OrderBy(f => f.ChoferId).ThenBy(f => f.ArticuloId).ToList();
            }
            else
            {
                if (rptParametros.Orden == 1)
                    listaRpt = listaRpt.OrderBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.ChoferId).ThenBy(f => f.FacturaId).ThenBy(f => f.ArticuloId).ToList();
                else
                    listaRpt = listaRpt.OrderBy(f => f.ChoferId).ThenBy(f => f.FacturaId).ThenBy(f => f.ArticuloId).ToList();
            }

            return listaRpt;
        }

        /// <summary>
        /// Loads the extra-load concepts of the given vehicle entries, with each concept's
        /// commission amount and whether it is paid only to the driver.
        /// </summary>
        public List<object> ObtenerComisionesVentasEntregadasCargasAdicionales(string idsEntrada)
        {
            List<object> ListaFinal = new List<object>();
            StringBuilder _SQL = new StringBuilder();

            EntradaVehiculoCargaAdicional entrada = new EntradaVehiculoCargaAdicional();

            // Keeps only comma-separated entries that parse as long, after trimming. For example,
            // " 12, x,7" becomes "12,7", and a null input is treated as empty.
            string idsValidos = string.Join(",", (idsEntrada ?? "").Split(',').Select(i => i.Trim()).Where(i => { long n; return long.TryParse(i, out n); }).ToArray());

            #region encabezado de la consulta
            // The trailing literal 0 fills the pagoComision column with zero.
            _SQL.Append(
                "Select " +
                    "evca.IdEntradaVehiculo.Id, " +
                    "evca.IdEntradaVehiculo.Folio, " +
                    "evca.Id, " +
                    "evca.IdConceptoCargaAdicionalEntradaVehiculo.Id, " +
                    "evca.IdConceptoCargaAdicionalEntradaVehiculo.Clave, " +
                    "evca.IdConceptoCargaAdicionalEntradaVehiculo.Nombre, " +
                    "evca.IdConceptoCargaAdicionalEntradaVehiculo.ImporteComision, " +
                    "evca.IdConceptoCargaAdicionalEntradaVehiculo.SoloChofer," +
                    "0 "
                );
            _SQL.Append("FROM EntradaVehiculoCargaAdicional as evca Where evca.IdEntradaVehiculo.Id in (" + idsValidos + ")");

            #endregion

            ArrayList _Entidades = (ArrayList)FindObjectsByQuery(_SQL.ToString());

            StringBuilder columns = new StringBuilder();
            // The nine names match the nine select expressions in order.
            columns.Append("EntradaId|EntradaFolio|CargaId|ConceptoCargaId|ConceptoCargaClave|ConceptoCargaNombre|ConceptoCargaImporteComision|ConceptoCargaSoloChofer|pagoComision");
            string[] arregloColumnas = columns.ToString().Split('|');

            ListaFinal = (List<object>)VelleLio.Base.Utils.Tools.GetDynamicObjects(_Entidades, arregloColumnas, "ComisionEntradaVehiculoCargaAdicional");

            return ListaFinal;
        }

        /// <summary>
        /// Turns the rows of one delivered-commission query into report objects, tagging each with
        /// the crew role the query was built for. Indexes 0 to 24 must match the shared select
        /// list.
        /// </summary>
        private List<rptComisionEntrega> ObtenerListaComisionEntrega(ArrayList resultadoConsulta, rptComisionesVentasEntregadasUI rptParametros, enumTipoChoferAyudante _tipo)
        {
            List<rptComisionEntrega> Lista = new List<rptComisionEntrega>();
            rptComisionEntrega obj;
            foreach (object[] o in resultadoConsulta)
            {
                // Ids, claves and folios that are read as Int32 here go through Convert, so any
                // value that does not fit in Int32 throws an OverflowException.
                obj = new rptComisionEntrega
                {
                    EmpresaId = Convert.ToInt32(o[0]),
                    EmpresaClave = Convert.ToInt32(o[1]),
                    EmpresaNombre = o[2].ToString(),
                    SucursalId = Convert.ToInt32(o[3]),
                    SucursalClave = Convert.ToInt32(o[4]),
                    SucursalNombre = o[5].ToString(),
                    ChoferId = Convert.ToInt32(o[6]),
                    ChoferClave = Convert.ToInt32(o[7]),
                    ChoferNombre = o[8].ToString(),
                    FolioSalida = Convert.ToInt32(o[9]),
                    FacturaId = Convert.ToInt64(o[10]),
                    FacturaSerie = o[11].ToString(),
                    FacturaFolio = Convert.ToInt32(o[12]),
                    FacturaFecha = Convert.ToDateTime(o[13]),
                    FacturaImporte = Convert.ToDecimal(o[14]),
                    ClienteId = Convert.ToInt32(o[15]),
                    ClienteClave = Convert.ToInt32(o[16]),
                    ClienteNombre = o[17].ToString(),
                    ArticuloId = Convert.ToInt64(o[18]),
                    ArticuloClave = o[19].ToString(),
                    ArticuloNombre = o[20].ToString(),
                    Comision = Convert.ToDecimal(o[21]),
                    Cantidad = Convert.ToDecimal(o[22]),
                    Participantes = Convert.ToInt32(o[23]),
                    Importe = Convert.ToDecimal(o[24]),
                    TipoChoferAyudante = _tipo
                };

                // Only the foreign report selects columns 25 to 31. Reading them for any other
                // type would run past the end of the row.
                if (rptParametros.TipoReporte == enumTipoReporteComisionesVentasEntregadas.ComisionForanea)
                {
                    obj.DestinoForaneoId = Convert.ToInt32(o[25]);
                    obj.DestinoForaneoClave = Convert.ToInt32(o[26]);
                    obj.DestinoForaneoNombre = o[27].ToString();
                    obj.DestinoForaneoComision = Convert.ToDecimal(o[28]);
                    obj.FechaSalida = Convert.ToDateTime(o[29]);
                    obj.EntradaId= Convert.ToInt64(o[30]);
                    obj.EntradaFolio = Convert.ToInt64(o[31]);
                }

                Lista.Add(obj);
            }


            return Lista;
        }
        #endregion
    }
}
