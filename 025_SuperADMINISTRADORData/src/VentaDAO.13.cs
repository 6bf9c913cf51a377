/*
 * Builds the daily sales analysis report. It writes one NHibernate HQL query over sale details
 * joined to branch, sales account, voucher type and document type. That query runs up to four
 * times with small text changes, and the rows become AnalisisVentaDia records. A second query
 * lists every payment-account, company, branch and currency combination, crossed with group,
 * top-level line or seller when the report asks for one. Those base rows get placeholder siblings,
 * totals from date windows ending at FechaFin, pruning of all-zero rows, then shares, averages,
 * forecast and budget figures. The steps run in this order because each percentage sums over the
 * rows that survive the pruning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VelleLio.Base;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, Int64>, IVentaDAO
    {
        #region AnalisisVenta/PlanoVenta
        /// <summary>
        /// Returns the AnalisisVentaDiaBase rows boxed as objects. TipoReporte picks the extra
        /// dimension: Grupo, GrupoXSucursalCliente, LineaMayo, Vendedor, or none. FechaInicio and
        /// FechaFin bound the dates, IdEmpresa and StrWhere restrict branches, and IdVendedor,
        /// ExcluirClientes and ExcluirNoInventariables narrow the details. When StrWhere is not
        /// blank it must start with its own WHERE keyword, because it is used in place of one both
        /// here and in the base query.
        /// </summary>
        public IList<object> ObtenerAnalisisVentaDia(rptAnalisisVentaDiaUI rptParametros)
        {
            // The select and FROM text go into _sqlPart1 and the filters into _sqlPartWhere. The
            // builders are concatenated in declaration order further down to form the query text
            // that every pass starts from.
            StringBuilder _sqlPart1 = new StringBuilder();
            StringBuilder _sqlPartWhere = new StringBuilder();
            StringBuilder _sqlPartGroup = new StringBuilder();
            VentaDetalle _itemVentaDetalle = new VentaDetalle();
            TipoComprobanteVenta _itemTipoComprobanteVenta = new TipoComprobanteVenta();
            TipoDocumento _itemTipoDocumento = new TipoDocumento();
            Sucursal _itemSucursal = new Sucursal();
            AsignacionPresupuestoSucursalDetalle _itemAsignacionPresupuestoSucursalDetalle = new AsignacionPresupuestoSucursalDetalle();

            string _viewClienteSQL = "";
            // The two group reports append eight columns after the base columns. Each is a
            // correlated subquery on the sale's client, wrapped in COALESCE. A sale whose client
            // has no group therefore still yields a row, with GrupoId 0 and the name 'SIN GRUPO',
            // which is the same key given to the placeholder rows built further down.
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo || rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente)
            {
                Cliente _itemCliente = new Cliente();
                _viewClienteSQL = ", " +
                    "COALESCE((select _cli.Grupo.Id from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), " + //GrupoId
                    "COALESCE((select _cli.Grupo.Clave from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), " + //GrupoClave
                    "COALESCE((select _cli.Grupo.Nombre from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),'SIN GRUPO'), " + //GrupoNombre
                    "COALESCE((select _cli.Grupo.GrupoTipo.Id from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), " + //GrupoTipoId
                    "COALESCE((select _cli.Grupo.GrupoTipo.Clave from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), " + //GrupoTipoClave
                    "COALESCE((select _cli.Grupo.GrupoTipo.Nombre from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),'SIN GRUPO TIPO'), " + //GrupoTipoNombre
                    "COALESCE((select _cli.Grupo.GrupoTipo.Orden from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), " + //GrupoTipoOrden
                    "COALESCE((select _cli.Grupo.MostrarDetalle from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),false) "; //GrupoMostrarDetalle
            }                                   

            string _viewLineaMayoSQL = "";
            // For LineaMayo, three line columns are added, one ObtenerSelectLineaMayoAnalisisDia
            // call per field. They come in the order Id, Clave, Nombre, which the LineaId,
            // LineaClave and LineaNombre names listed later must follow.
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.LineaMayo)
            {
                _viewLineaMayoSQL = ", " + ObtenerSelectLineaMayoAnalisisDia("Id") +
                    ", " + ObtenerSelectLineaMayoAnalisisDia("Clave") +
                    ", " + ObtenerSelectLineaMayoAnalisisDia("Nombre") + " ";
            }

            string _viewVendedorSQL = "";
            // COALESCE gives a sale without a seller VendedorId 0 and the name 'SIN VENDEDOR'.
            // That matches the key of the seller placeholder row added to the base list.
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Vendedor)
            {
                _viewVendedorSQL = ", " +
                    "COALESCE((select usu.Id from Usuario as usu where usu.Id = vd.Venta.Vendedor.Id),0), " + //VendedorId
                    "COALESCE((select usu.Clave from Usuario as usu where usu.Id = vd.Venta.Vendedor.Id),0), " + //VendedorClave
                    "COALESCE((select usu.Nombre from Usuario as usu where usu.Id = vd.Venta.Vendedor.Id),'SIN VENDEDOR') "; //VendedorNombre
            }


            // Selects 25 base columns, indices 0 through 24, followed by any report-specific
            // columns. Currency falls back to Id 1 and 'Pesos' when the sale has none. Presupuesto
            // is the branch budget for the year and month of FechaFin, or 0 when none exists. The
            // extra Cliente alias is added only for a Grupo report with a caller filter. The
            // matching join condition is appended at the end of the filters under the same test,
            // so the alias never appears unjoined.
            _sqlPart1.Append(
                "Select " +
                "suc.Empresa.Id, " + // 0
                "suc.Empresa.Clave, " +
                "suc.Empresa.Nombre, " +
                "suc.Id, " +
                "suc.Clave, " + //5
                "suc.Nombre, " +
                "cv.PagoA, " +
                "tcv.Id, " +
                "tcv.Clave, " +
                "tcv.Nombre, " + // 10
                "td.Id, " +
                "td.Clave, " +
                "td.Nombre, " +
                "vd.Venta.HoraEmision, " +
                "vd.Cantidad1, " + //15
                "vd.PrecioBase, " +
                "vd.Subtotal, " +
                "COALESCE(vd.DescuentoGlobalProrrateado,0), " +
                "vd.Total, " +                
                "COALESCE(vd.Venta.TipoCambio,0), " + //20
                "COALESCE((Select moneda.Id from Moneda as moneda where moneda.Id = vd.Venta.Moneda.Id),1), " +
                "COALESCE((Select moneda.Clave from Moneda as moneda where moneda.Id = vd.Venta.Moneda.Id),1), " +
                "COALESCE((Select moneda.NombrePlural from Moneda as moneda where moneda.Id = vd.Venta.Moneda.Id),'Pesos'), " +
                "COALESCE((Select moneda.TipoMoneda.Clave from Moneda as moneda where moneda.Id = vd.Venta.Moneda.Id),'N'), " +
                "COALESCE((SELECT COALESCE(apsd.Presupuesto,0) FROM AsignacionPresupuestoSucursalDetalle as apsd WHERE apsd.Sucursal.Id = suc.Id and apsd.AsignacionPresupuesto.Anio =  " + rptParametros.FechaFin.Year + " and apsd.AsignacionPresupuesto.Clave.Clave = " + rptParametros.FechaFin.Month + "),0) " + //25
                _viewClienteSQL + _viewLineaMayoSQL + _viewVendedorSQL +
                "FROM Sucursal as suc, CuentaVenta as cv, TipoComprobanteVenta as tcv, TipoDocumento as td, VentaDetalle as vd " + (rptParametros.StrWhere.Length > 0 && rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo ? ", Cliente as _client " : ""));

            // A non-blank StrWhere already carries the WHERE keyword, so it is followed by ' and '
            // to chain the fixed filters. Otherwise the keyword is supplied here.
            if (rptParametros.StrWhere.Trim() != "")
            {
                _sqlPartWhere.Append(rptParametros.StrWhere + " and ");
            }
            else
            {
                _sqlPartWhere.Append(" where ");
            }

            // Keeps document keys 30 and 50, sales account PagoA 2, and branches other than
            // 'CATÁLOGOS'. Emission dates, converted with style 112 to yyyyMMdd strings, must lie
            // between FechaInicio and FechaFin inclusive; eight-digit strings compare in date
            // order. ExcluirClientes goes verbatim inside not in(...), so it must be a
            // comma-separated list of client keys. With IdVendedor above 0, that seller's sales
            // are left out here and fetched by a separate pass. Later passes are derived by string
            // Replace on these fragments, so their exact spacing matters.
            _sqlPartWhere.Append("tcv.Tipo.Id = td.Id and td.Clave in (30,50) " +
                (rptParametros.IdEmpresa != 0 ? "and suc.Empresa.Id = " + rptParametros.IdEmpresa + " " : "") +
                "and cv.PagoA = 2 and suc.Nombre<>'CATÁLOGOS' and vd.Venta.Sucursal.Id = suc.Id and (vd.Venta.Serie is not null or vd.Venta.Serie is null) " +
                " and ( convert(varchar,vd.Venta.HoraEmision,112)>='" + rptParametros.FechaInicio.ToString("yyyyMMdd") + "' " +
                "and convert(varchar,vd.Venta.HoraEmision,112)<='" + rptParametros.FechaFin.ToString("yyyyMMdd") + "' ) " +
                "and vd.Venta.CuentaVenta.Id = cv.Id and vd.Venta.TipoComprobanteVenta.Id = tcv.Id " +
                (string.IsNullOrEmpty(rptParametros.ExcluirClientes) ? "" : " and vd.Venta.Cliente.Clave not in(" + rptParametros.ExcluirClientes + ")") +
                "and (vd.Articulo.EsAnticipo = false or vd.Articulo.EsAnticipo is null) " +
                (rptParametros.IdVendedor > 0 ? "and vd.Venta.Vendedor.Id <> " + rptParametros.IdVendedor + " " : "") +
                (rptParametros.StrWhere.Length > 0 && rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo ? " and _client.Id = vd.Venta.Cliente.Id " : ""));

            // Articles with type key 2 are also dropped from every derived pass, since all of them
            // start from this same text.
            if (rptParametros.ExcluirNoInventariables)
            {
                _sqlPartWhere.Append(" and (vd.Articulo.TipoArticulo.Clave != 2) ");
            }

            // This combined text is the template for every pass below, and none of the passes
            // changes the selected columns.
            string sql = _sqlPart1.ToString() + _sqlPartWhere.ToString() + _sqlPartGroup.ToString();

            #region QueryVentasDia
            // First pass: PagoA 2 sales and returns over the whole date range.
            ArrayList dataTableVentasDia = (ArrayList)FindObjectsByQuery(sql, 1);
            #endregion

            #region QueryVentasAcumuladas
            // Second pass reuses the template with PagoA 1 and also requires EsAnticipo = false.
            // Each Replace must match the WHERE fragment character for character, including its
            // leading space. If the fragment is reworded, the replacement does nothing and this
            // pass returns the PagoA 2 rows a second time.
            ArrayList dataTableVentasAcumuladas = (ArrayList)FindObjectsByQuery(sql.Replace(" and cv.PagoA = 2 ", " and cv.PagoA = 1 ").Replace("and vd.Venta.TipoComprobanteVenta.Id = tcv.Id ", "and vd.Venta.TipoComprobanteVenta.Id = tcv.Id and vd.Articulo.EsAnticipo = false "), 1);
            #endregion

            #region QueryTiquestFacturadosAcumuladad
            // Stays null unless the Grupo pass runs; its conversion further down sits under the
            // same condition.
            ArrayList dataTableTiquestFacturadosAcumuladad = null;

            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo)
            {
                // Grupo only: drops the PagoA filter and swaps document keys 30/50 for key 1 with
                // TiquetFacturado = false. This pass therefore returns ticket details from every
                // sales account.
                dataTableTiquestFacturadosAcumuladad = (ArrayList)FindObjectsByQuery(sql.Replace("and cv.PagoA = 2 ", " ").Replace("and td.Clave in (30,50) ", "and td.Clave in (1) and vd.Venta.TiquetFacturado = false "), 1);
            }
            #endregion

            #region VentasPorVendedor
            // Stays null unless a seller is selected; its conversion is guarded by the same
            // IdVendedor test.
            ArrayList dataTableVentasPorVendedor = null;
            if (rptParametros.IdVendedor > 0)
            {
                // Turns the seller exclusion into equality, so the chosen seller's sales, absent
                // from every other pass, come back only here.
                dataTableVentasPorVendedor = (ArrayList)FindObjectsByQuery(sql.Replace("and vd.Venta.Vendedor.Id <> ", "and vd.Venta.Vendedor.Id = "), 1);
            }
            #endregion

            string _itemVistaSQL = "";
            // Names of the report-specific columns, each prefixed with '|' so they append to the
            // base list. Report types without a case add no names.
            switch(rptParametros.TipoReporte)
            {
                case enumTipoReporteAnalisisVentaDia.Grupo:
                case enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente:
                    _itemVistaSQL = "|GrupoId" +
                    "|GrupoClave" +
                    "|GrupoNombre" +
                    "|GrupoTipoId" +
                    "|GrupoTipoClave" +
                    "|GrupoTipoNombre" +
                    "|GrupoTipoOrden" +
                    "|GrupoMostrarDetalle";
                     break;
                
                case enumTipoReporteAnalisisVentaDia.LineaMayo:
                    _itemVistaSQL = "|LineaId" +
                    "|LineaClave" +
                    "|LineaNombre";
                    break;
                 
                case enumTipoReporteAnalisisVentaDia.Vendedor:
                    _itemVistaSQL = "|VendedorId" +
                    "|VendedorClave" +
                    "|VendedorNombre";
                     break;                                
            }

            StringBuilder _itemCamposVistaDatosReporteAnalisisDia = new StringBuilder();
            // Field names, one per selected column: the 25 base names, then the extras. This list
            // must stay aligned with the select in count and order. Adding, removing or moving a
            // select column needs the same change here.
            _itemCamposVistaDatosReporteAnalisisDia.Append(
                "EmpresaId" +
                "|EmpresaClave" +
                "|EmpresaNombre" +
                "|SucursalId" +
                "|SucursalClave" +
                "|SucursalNombre" +
                "|PagoA" +
                "|TipoComprobanteId" +
                "|TipoComprobanteClave" +
                "|TipoComprobanteNombre" +
                "|TipoDocumentoId" +
                "|TipoDocumentoClave" +
                "|TipoDocumentoNombre" +
                "|HoraEmision" +
                "|Cantidad" +
                "|PrecioBase" +
                "|Subtotal" +
                "|DescuentoGlobalProrrateado" +
                "|Total" +
                "|TipoCambio" +
                "|MonedaId" +
                "|MonedaClave" +
                "|MonedaNombre" +
                "|TipoMoneda" +
                "|Presupuesto" +
                _itemVistaSQL);

            // Splitting on '|' gives 25 names, plus 8 for the group reports or 3 for LineaMayo and
            // Vendedor.
            string[] camposTablaDatosReporteVentasDia = _itemCamposVistaDatosReporteAnalisisDia.ToString().Split('|');

            // Every pass is converted with the same name array. That is valid because the derived
            // queries change only filters, never the selected columns.
            List<object> ventasDia = Tools.GetDynamicObjects(dataTableVentasDia, camposTablaDatosReporteVentasDia, "AnalisisVentaDia").ToList();

            List<object> ventasAcumuladas = Tools.GetDynamicObjects(dataTableVentasAcumuladas, camposTablaDatosReporteVentasDia, "AnalisisVentaDia").ToList();

            // These lists start empty, so the merge loops simply skip passes that were not run.
            List<object> ventasTiquestFacturadosAcumuladad = new List<object>();
            if(rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo)
            {
                ventasTiquestFacturadosAcumuladad = Tools.GetDynamicObjects(dataTableTiquestFacturadosAcumuladad, camposTablaDatosReporteVentasDia, "AnalisisVentaDia").ToList();
            }

            List<object> ventasVendedor = new List<object>();
            if (rptParametros.IdVendedor > 0)
            {
                ventasVendedor = Tools.GetDynamicObjects(dataTableVentasPorVendedor, camposTablaDatosReporteVentasDia, "AnalisisVentaDia").ToList();
            }            
             
            // All passes are merged into one list of AnalisisVentaDia records. Only the seller
            // pass is built with the extra true argument. The date windows further down split this
            // list again by HoraEmision.
            List<AnalisisVentaDia> _listaAnalisisVentaDia = new List<AnalisisVentaDia>();
            foreach (dynamic _itemVentaDia in ventasDia)
            {
                _listaAnalisisVentaDia.Add(llenarListaAnalisisVentaDia(_itemVentaDia, rptParametros));
            }
            foreach (dynamic _itemVentaAcumulada in ventasAcumuladas)
            {
                _listaAnalisisVentaDia.Add(llenarListaAnalisisVentaDia(_itemVentaAcumulada, rptParametros));
            }
            foreach (dynamic _itemTGTFAcumulada in ventasTiquestFacturadosAcumuladad)
            {
                _listaAnalisisVentaDia.Add(llenarListaAnalisisVentaDia(_itemTGTFAcumulada, rptParametros));
            }
            foreach (dynamic _itemVentasPorVendedor in ventasVendedor)
            {
                _listaAnalisisVentaDia.Add(llenarListaAnalisisVentaDia(_itemVentasPorVendedor, rptParametros, true));
            }

            #region Obtiene la lista de ventas de dia, ventas acumuladas y saldo anterior
            // The second query supplies the rows that receive totals. For each report type it adds
            // the dimension's columns to the select, its table to the FROM list and its sort key.
            // LineaMayo also keeps only lines without a Padre.
            string _vistaDatosSQL = "";
            string _camposLlaveSubtotalesVistaDatosSQL_And = "";
            string _camposLlaveSubtotalesVistaDatosSQL_AddSelect = "";
            string _orderbySQL = "";
            switch(rptParametros.TipoReporte)
            {
                case enumTipoReporteAnalisisVentaDia.Grupo:
                case enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente:
                    _camposLlaveSubtotalesVistaDatosSQL_AddSelect = "grp.Id, " +
                        "grp.Clave, " +
                        "grp.Nombre, " +
                        "grp.GrupoTipo.Id, " +
                        "grp.GrupoTipo.Clave, " +
                        "grp.GrupoTipo.Nombre, " +
                        "grp.GrupoTipo.Orden, " +
                        "grp.MostrarDetalle, ";
                     _camposLlaveSubtotalesVistaDatosSQL_And = ",Grupo as grp ";
                     _orderbySQL = ", grp.Clave asc ";
                     break;
                
                case enumTipoReporteAnalisisVentaDia.LineaMayo:
                    _camposLlaveSubtotalesVistaDatosSQL_AddSelect = "ln.Id, " +
                        "ln.Clave, " +
                        "ln.Nombre, ";
                    _camposLlaveSubtotalesVistaDatosSQL_And = ",Linea as ln ";
                    _vistaDatosSQL = "and ln.Padre.Id is null ";
                    _orderbySQL = ", ln.Clave asc ";
                    break; 
                
                case enumTipoReporteAnalisisVentaDia.Vendedor:
                     Usuario _itemVendedor = new Usuario();
                     _camposLlaveSubtotalesVistaDatosSQL_AddSelect = "usu.Id, " +
                         "usu.Clave, " +
                         "usu.Nombre, ";
                     _camposLlaveSubtotalesVistaDatosSQL_And = ",Usuario as usu ";
                     _orderbySQL = ", usu.Clave asc ";
                     break;                
            }

            // A distinct cross product of branches, sales accounts, currencies and the dimension
            // table, if any, so a row exists for each combination whether or not it had sales. The
            // seven trailing zeros stand in for the total columns. The WHERE is the company
            // filter, else StrWhere, else 'WHERE 1=1' so the following 'and' clauses always
            // attach. When IdEmpresa is set, StrWhere is not applied here. Grupo also admits PagoA
            // 3.
            string _camposLlaveSubtotalesVistaDatosSQL = 
            "Select distinct " +
                "cv.PagoA, " +
                "suc.Empresa.Id, " +
                "suc.Empresa.Clave, " +
                "suc.Empresa.Nombre, " +
                "suc.Id, " +
                "suc.Clave, " +
                "suc.Nombre, " +
                "moneda.Id, " +
                "moneda.Clave, " +
                "moneda.NombrePlural, " +
                "moneda.TipoMoneda.Clave, " +
                _camposLlaveSubtotalesVistaDatosSQL_AddSelect +
                "0,0,0,0,0,0,0 " +           
                "FROM Sucursal as suc, CuentaVenta as cv, Moneda moneda " +
                _camposLlaveSubtotalesVistaDatosSQL_And +
                (rptParametros.IdEmpresa != 0 ? "WHERE suc.Empresa.Id = " + rptParametros.IdEmpresa + " " : rptParametros.StrWhere.Trim() != "" ? rptParametros.StrWhere : "WHERE 1=1 ") +
                   (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo ? "and cv.PagoA in (1,2,3) " : "and cv.PagoA in (1,2) ") +
                "and suc.Nombre <> 'CATÁLOGOS' " +
                _vistaDatosSQL +
                "ORDER BY cv.PagoA asc, suc.Empresa.Clave asc, suc.Clave asc, moneda.Clave asc " +
                _orderbySQL;

            ArrayList dataTableObjectsListaAnalisisVentaDiaBase = (ArrayList)FindObjectsByQuery(_camposLlaveSubtotalesVistaDatosSQL, 1);

            // ObtenerListaAnalisisVentaDiaBase turns the rows into AnalisisVentaDiaBase objects.
            // The steps below extend, reorder and prune this list.
            List<AnalisisVentaDiaBase> objectsListaAnalisisVentaDiaBase = ObtenerListaAnalisisVentaDiaBase(dataTableObjectsListaAnalisisVentaDiaBase, rptParametros);
            #endregion

            #region Aumenta los renglones de grupo de registro en registro de 0 en la base y de 99999999 a subgrupo para ventas por vendedor
            // Adds one placeholder row per PagoA, company, branch and currency key. Its dimension
            // Id and Clave are 0 and its name is a 'SIN ...' text, the same defaults the detail
            // query gives unassigned sales. The count over the new list is 0 only for the first
            // base row of each key. Example: rows for group 5 and group 7 under one key yield a
            // single GrupoId 0 row. New rows are collected apart and added after the loop, because
            // a List cannot change while it is enumerated.
            if(rptParametros.TipoReporte != enumTipoReporteAnalisisVentaDia.Ninguno)
            {
                List<AnalisisVentaDiaBase> _nuevaListaAnalisisVentaDiaBase = new List<AnalisisVentaDiaBase>();
                foreach(AnalisisVentaDiaBase _itemBase in objectsListaAnalisisVentaDiaBase)
                {
                    // Starting at 1 means report types without a case add no placeholder.
                    int _validacionSubtotal = 1;
                    switch (rptParametros.TipoReporte)
                    {
                        case enumTipoReporteAnalisisVentaDia.Grupo:
                        case enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente:
                            _validacionSubtotal = _nuevaListaAnalisisVentaDiaBase.Where(f => f.PagoA == _itemBase.PagoA && f.EmpresaId == _itemBase.EmpresaId && f.SucursalId == _itemBase.SucursalId && f.MonedaId == _itemBase.MonedaId && f.GrupoId == 0).Count();
                            break;
                        
                        case enumTipoReporteAnalisisVentaDia.LineaMayo:
                            _validacionSubtotal = _nuevaListaAnalisisVentaDiaBase.Where(f => f.PagoA == _itemBase.PagoA && f.EmpresaId == _itemBase.EmpresaId && f.SucursalId == _itemBase.SucursalId && f.MonedaId == _itemBase.MonedaId && f.LineaId == 0).Count();
                            break;
                        
                        case enumTipoReporteAnalisisVentaDia.Vendedor:
                            _validacionSubtotal = _nuevaListaAnalisisVentaDiaBase.Where(f => f.PagoA == _itemBase.PagoA && f.EmpresaId == _itemBase.EmpresaId && f.SucursalId == _itemBase.SucursalId && f.MonedaId == _itemBase.MonedaId && f.VendedorId == 0).Count();
                            break;
                    }
                                        
                                        
                    if (_validacionSubtotal == 0)
                    {
                        // Key and currency fields are copied from the first base row of the key.
                        // Totals start at 0 and are filled later like any other row.
                        AnalisisVentaDiaBase _itemReporteAnalisisDiaverSubtotalesBase = new AnalisisVentaDiaBase();
                        _itemReporteAnalisisDiaverSubtotalesBase.PagoA = _itemBase.PagoA;
                        _itemReporteAnalisisDiaverSubtotalesBase.EmpresaId = _itemBase.EmpresaId;
                        _itemReporteAnalisisDiaverSubtotalesBase.EmpresaClave = _itemBase.EmpresaClave;
                        _itemReporteAnalisisDiaverSubtotalesBase.EmpresaNombre = _itemBase.EmpresaNombre;
                        _itemReporteAnalisisDiaverSubtotalesBase.SucursalId = _itemBase.SucursalId;
                        _itemReporteAnalisisDiaverSubtotalesBase.SucursalClave = _itemBase.SucursalClave;
                        _itemReporteAnalisisDiaverSubtotalesBase.SucursalNombre = _itemBase.SucursalNombre;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaId = _itemBase.MonedaId;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaClave = _itemBase.MonedaClave;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaNombre = _itemBase.MonedaNombre;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaTipo = _itemBase.MonedaTipo;

                        switch (rptParametros.TipoReporte)
                        {
                            case enumTipoReporteAnalisisVentaDia.Grupo:
                            case enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente:
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoId = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoClave = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoNombre = "SIN GRUPO";
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoTipoId = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoTipoClave = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoTipoNombre = "SIN GRUPO TIPO";
                                break;
                            
                            case enumTipoReporteAnalisisVentaDia.LineaMayo:
                                _itemReporteAnalisisDiaverSubtotalesBase.LineaId = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.LineaClave = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.LineaNombre = "SIN LÍNEA";
                                break;

                            case enumTipoReporteAnalisisVentaDia.Vendedor:
                                _itemReporteAnalisisDiaverSubtotalesBase.VendedorId = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.VendedorClave = 0;
                                _itemReporteAnalisisDiaverSubtotalesBase.VendedorNombre = "SIN VENDEDOR";
                                break;
                        }

                        _itemReporteAnalisisDiaverSubtotalesBase.SaldoAnterior = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.Ventas = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.Devoluciones = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.VentaNeta = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.SaldoFinal = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.PorcentajeVenta = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.PorcentajeGlobal = 0;

                        _nuevaListaAnalisisVentaDiaBase.Add(_itemReporteAnalisisDiaverSubtotalesBase);
                    }
                }

                objectsListaAnalisisVentaDiaBase.AddRange(_nuevaListaAnalisisVentaDiaBase);
            }

            // With a seller selected, group reports get one more row per PagoA, company and
            // branch, where currency is not part of the key. Every group field is 99999999 and the
            // seller's name is the group name. Currency comes from the first row found for that
            // key. For LineaMayo and Vendedor the count stays 1 and nothing is added.
            if (rptParametros.TipoReporte != enumTipoReporteAnalisisVentaDia.Ninguno && rptParametros.IdVendedor > 0)
            {

                List<AnalisisVentaDiaBase> _nuevaListaAnalisisVentaDiaBase = new List<AnalisisVentaDiaBase>();
                foreach (AnalisisVentaDiaBase _itemBase in objectsListaAnalisisVentaDiaBase)
                {
                    int _validacionSubtotal = 1;
                    switch (rptParametros.TipoReporte)
                    {
                        case enumTipoReporteAnalisisVentaDia.Grupo:
                        case enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente:
                            _validacionSubtotal = _nuevaListaAnalisisVentaDiaBase.Where(f => f.PagoA == _itemBase.PagoA && f.EmpresaId == _itemBase.EmpresaId && f.SucursalId == _itemBase.SucursalId && f.GrupoId == 99999999).Count();
                            break;
                    }


                    if (_validacionSubtotal == 0)
                    {
                        AnalisisVentaDiaBase _itemReporteAnalisisDiaverSubtotalesBase = new AnalisisVentaDiaBase();
                        _itemReporteAnalisisDiaverSubtotalesBase.PagoA = _itemBase.PagoA;
                        _itemReporteAnalisisDiaverSubtotalesBase.EmpresaId = _itemBase.EmpresaId;
                        _itemReporteAnalisisDiaverSubtotalesBase.EmpresaClave = _itemBase.EmpresaClave;
                        _itemReporteAnalisisDiaverSubtotalesBase.EmpresaNombre = _itemBase.EmpresaNombre;
                        _itemReporteAnalisisDiaverSubtotalesBase.SucursalId = _itemBase.SucursalId;
                        _itemReporteAnalisisDiaverSubtotalesBase.SucursalClave = _itemBase.SucursalClave;
                        _itemReporteAnalisisDiaverSubtotalesBase.SucursalNombre = _itemBase.SucursalNombre;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaId = _itemBase.MonedaId;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaClave = _itemBase.MonedaClave;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaNombre = _itemBase.MonedaNombre;
                        _itemReporteAnalisisDiaverSubtotalesBase.MonedaTipo = _itemBase.MonedaTipo;

                        switch (rptParametros.TipoReporte)
                        {
                            case enumTipoReporteAnalisisVentaDia.Grupo:
                            case enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente:
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoId = 99999999;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoClave = 99999999;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoNombre = rptParametros.VendedorNombre;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoTipoId = 99999999;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoTipoClave = 99999999;
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoTipoNombre = rptParametros.VendedorNombre;
                                // In the Grupo ordering this puts the row after every group type
                                // whose Orden is below 99999999.
                                _itemReporteAnalisisDiaverSubtotalesBase.GrupoTipoOrden = 99999999;
                                break;
                        }

                        _itemReporteAnalisisDiaverSubtotalesBase.SaldoAnterior = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.Ventas = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.Devoluciones = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.VentaNeta = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.SaldoFinal = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.PorcentajeVenta = 0;
                        _itemReporteAnalisisDiaverSubtotalesBase.PorcentajeGlobal = 0;

                        _nuevaListaAnalisisVentaDiaBase.Add(_itemReporteAnalisisDiaverSubtotalesBase);
                    }
                }

                objectsListaAnalisisVentaDiaBase.AddRange(_nuevaListaAnalisisVentaDiaBase);
            }
            #endregion
            
            #region Ordenamiento de la lista
            // Sorts by PagoA, company, branch and currency. Enumerable.OrderBy is stable, so in
            // the Grupo case the later sort makes GrupoTipoOrden, GrupoTipoId and GrupoId the
            // leading keys, and this order only breaks ties. The other cases repeat the full chain
            // with their dimension Id last. There, Id 0 placeholders sort before any positive Id
            // within each key.
            objectsListaAnalisisVentaDiaBase = objectsListaAnalisisVentaDiaBase.OrderBy(f => f.PagoA).ThenBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.MonedaId).ToList();

            switch(rptParametros.TipoReporte)
            {
                case enumTipoReporteAnalisisVentaDia.Grupo:
                    objectsListaAnalisisVentaDiaBase = objectsListaAnalisisVentaDiaBase.OrderBy(f => f.GrupoTipoOrden).ThenBy(f => f.GrupoTipoId).ThenBy(f => f.GrupoId).ToList();
                    break;

                case enumTipoReporteAnalisisVentaDia.GrupoXSucursalCliente:
                    objectsListaAnalisisVentaDiaBase = objectsListaAnalisisVentaDiaBase.OrderBy(f => f.PagoA).ThenBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.MonedaId).ThenBy(f => f.GrupoId).ToList();
                    break;
                
                case enumTipoReporteAnalisisVentaDia.LineaMayo:
                    objectsListaAnalisisVentaDiaBase = objectsListaAnalisisVentaDiaBase.OrderBy(f => f.PagoA).ThenBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.MonedaId).ThenBy(f => f.LineaId).ToList();
                    break;

                case enumTipoReporteAnalisisVentaDia.Vendedor:
                    objectsListaAnalisisVentaDiaBase = objectsListaAnalisisVentaDiaBase.OrderBy(f => f.PagoA).ThenBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.MonedaId).ThenBy(f => f.VendedorId).ToList();
                    break;
            }
            #endregion

            #region Obtiene ventas de dia, ventas acumuladas y saldo anterior
            // The day window holds records whose HoraEmision falls on FechaFin; for Grupo it
            // widens to month-to-date. Dates compare as yyyyMMdd integers, which order like dates
            // and ignore the time of day. Example: with FechaFin on day 15, the Grupo window runs
            // from day 1 to day 15 of that month.
            List<AnalisisVentaDia> listaVentasDia = _listaAnalisisVentaDia.Where(f => f.HoraEmision.ToString("yyyyMMdd") == rptParametros.FechaFin.ToString("yyyyMMdd")).ToList();
            
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo)
            {
                listaVentasDia = _listaAnalisisVentaDia.Where(f => Convert.ToInt32(f.HoraEmision.ToString("yyyyMMdd")) >= Convert.ToInt32(new DateTime(rptParametros.FechaFin.Year, rptParametros.FechaFin.Month, 1).ToString("yyyyMMdd")) &&
                        Convert.ToInt32(f.HoraEmision.ToString("yyyyMMdd")) <= Convert.ToInt32(rptParametros.FechaFin.ToString("yyyyMMdd"))).ToList();
            }

            // The earlier window runs from FechaInicio to the day before FechaFin. For Grupo it
            // ends on the last day of the month before FechaFin. Either way the two windows never
            // overlap, and together they cover the fetched range. When FechaInicio is not before
            // the window end, the earlier window is empty.
            List<AnalisisVentaDia> listaVentasAnteriores = _listaAnalisisVentaDia.Where(f => Convert.ToInt32((f.HoraEmision.ToString("yyyyMMdd"))) >= Convert.ToInt32(rptParametros.FechaInicio.ToString("yyyyMMdd")) &&
                    Convert.ToInt32(f.HoraEmision.ToString("yyyyMMdd")) <= Convert.ToInt32(rptParametros.FechaFin.AddDays(-1).ToString("yyyyMMdd"))).ToList();

            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Grupo)
            {
                listaVentasAnteriores = _listaAnalisisVentaDia.Where(f => Convert.ToInt32(f.HoraEmision.ToString("yyyyMMdd")) >= Convert.ToInt32(rptParametros.FechaInicio.ToString("yyyyMMdd")) &&
                    Convert.ToInt32(f.HoraEmision.ToString("yyyyMMdd")) <= Convert.ToInt32(new DateTime(rptParametros.FechaFin.Year, rptParametros.FechaFin.Month, 1).AddDays(-1).ToString("yyyyMMdd"))).ToList();
            }

            #region Saldo Anterior, Ventas y Devoluciones del Día
            // Each base row is passed with a window to helpers that return its figures. Ventas
            // adds document keys 30 and 1, the key the ticket pass selects. Devoluciones uses key
            // 50. VentaAcumuladaSI is the day-window amount plus the earlier-window amount.
            foreach (AnalisisVentaDiaBase _itemAnalisisVentaDiaBase in objectsListaAnalisisVentaDiaBase)
            {
                #region SaldoAnterior
                _itemAnalisisVentaDiaBase.SaldoAnterior = obtenerSaldoAnteriorAnalisisDia(rptParametros, listaVentasAnteriores, _itemAnalisisVentaDiaBase);
                #endregion

                #region Ventas
                _itemAnalisisVentaDiaBase.Ventas = obtenerVentasDevolucionesAnalisisDia(rptParametros, listaVentasDia, _itemAnalisisVentaDiaBase, 30) + obtenerVentasDevolucionesAnalisisDia(rptParametros, listaVentasDia, _itemAnalisisVentaDiaBase, 1);
                #endregion

                #region Devoluciones
                _itemAnalisisVentaDiaBase.Devoluciones = obtenerVentasDevolucionesAnalisisDia(rptParametros, listaVentasDia, _itemAnalisisVentaDiaBase, 50);
                #endregion

                #region Ventas SinIVA
                _itemAnalisisVentaDiaBase.VentaDiariaSI = obtenerVentasSIAnalisisDia(rptParametros, listaVentasDia, _itemAnalisisVentaDiaBase);
                _itemAnalisisVentaDiaBase.VentaAcumuladaSI = _itemAnalisisVentaDiaBase.VentaDiariaSI + obtenerVentasSIAnalisisDia(rptParametros, listaVentasAnteriores, _itemAnalisisVentaDiaBase);
                #endregion

                #region Saldo final
                // Example: SaldoAnterior 1000, Ventas 300 and Devoluciones 50 give VentaNeta 250
                // and SaldoFinal 1250.
                _itemAnalisisVentaDiaBase.VentaNeta = _itemAnalisisVentaDiaBase.Ventas - _itemAnalisisVentaDiaBase.Devoluciones;
                _itemAnalisisVentaDiaBase.SaldoFinal = _itemAnalisisVentaDiaBase.SaldoAnterior + _itemAnalisisVentaDiaBase.VentaNeta;
                #endregion
            }

            // Rows whose five figures are all 0 are collected, then removed in a second loop,
            // since removing from a List during foreach throws InvalidOperationException. This
            // drops cross-product combinations and placeholders without activity. It runs before
            // the totals, so every sum and percentage sees only the remaining rows.
            List<AnalisisVentaDiaBase> _itemsReporteAnalisisDiaBaseFiltrarPermisos = new List<AnalisisVentaDiaBase>();
            foreach (AnalisisVentaDiaBase _itemAnalisisVentaDiaBase in objectsListaAnalisisVentaDiaBase)
            {
                if (_itemAnalisisVentaDiaBase.SaldoAnterior == 0 &&
                    _itemAnalisisVentaDiaBase.Ventas == 0 &&
                    _itemAnalisisVentaDiaBase.Devoluciones == 0 &&
                    _itemAnalisisVentaDiaBase.VentaDiariaSI == 0 &&
                    _itemAnalisisVentaDiaBase.VentaAcumuladaSI == 0)
                {
                    _itemsReporteAnalisisDiaBaseFiltrarPermisos.Add(_itemAnalisisVentaDiaBase);
                }
            }

            foreach (AnalisisVentaDiaBase _itemAnalisisVentaDiaBaseFiltrarPermisos in _itemsReporteAnalisisDiaBaseFiltrarPermisos)
            {
                objectsListaAnalisisVentaDiaBase.Remove(_itemAnalisisVentaDiaBaseFiltrarPermisos);
            }
            #endregion

            #region Totales para calculo de porcentaje
            // Sums SaldoFinal over all remaining rows, whatever their PagoA or currency.
            decimal _totalMonedaNacional = objectsListaAnalisisVentaDiaBase.Sum(v => Convert.ToDecimal(v.SaldoFinal));
            int _totalDiasEnMes = DateTime.DaysInMonth(rptParametros.FechaFin.Year, rptParametros.FechaFin.Month);
            int _totalDiasActualesEnMes = rptParametros.FechaFin.Day;

            // The daily average divides by FechaFin.Day, which is at least 1.
            decimal? _totalVentasMensuales = objectsListaAnalisisVentaDiaBase.Sum(v => Convert.ToDecimal(v.SaldoFinal));
            decimal? _totalVentasDiarias = _totalVentasMensuales / _totalDiasActualesEnMes;
            // Example: VentaAcumuladaSI summing to 15000 at day 15 gives 1000 per day. In a 30-day
            // month the forecast computed next is 30000.
            decimal? _totalVentasDiariasSI = objectsListaAnalisisVentaDiaBase.Sum(v => Convert.ToDecimal(v.VentaAcumuladaSI)) / _totalDiasActualesEnMes;

            decimal? _totalVentasMensualesSI = _totalVentasDiariasSI * _totalDiasEnMes;

            decimal? _totalVentasDiariasSIAcumuladasDia = objectsListaAnalisisVentaDiaBase.Sum(v => Convert.ToDecimal(v.VentaDiariaSI));
            decimal? _totalVentasDiariasSIAcumuladasMensual = objectsListaAnalisisVentaDiaBase.Sum(v => Convert.ToDecimal(v.VentaAcumuladaSI));

            foreach (AnalisisVentaDiaBase _itemAnalisisVentaDiaBase in objectsListaAnalisisVentaDiaBase)
            {
                // Share denominator: SaldoFinal summed over rows with the same PagoA and company.
                // Each percentage falls back to 0 when its denominator is not positive, which also
                // avoids dividing by zero. Example: SaldoFinal 250 among rows totaling 1000 gives
                // PorcentajeVenta 25. The averages and the forecast are the same value on every
                // row.
                decimal? _totalPagoMonedaEmpresa = objectsListaAnalisisVentaDiaBase.Where(v => v.PagoA == _itemAnalisisVentaDiaBase.PagoA && v.EmpresaId == _itemAnalisisVentaDiaBase.EmpresaId).Sum(v => Convert.ToDecimal(v.SaldoFinal));

                _itemAnalisisVentaDiaBase.PorcentajeVenta = (_totalPagoMonedaEmpresa.Value > 0 ? (((_itemAnalisisVentaDiaBase.SaldoFinal) * 100) / _totalPagoMonedaEmpresa.Value) : 0);
                _itemAnalisisVentaDiaBase.PorcentajeGlobal = (_totalMonedaNacional > 0 ? (((_itemAnalisisVentaDiaBase.SaldoFinal) * 100) / _totalMonedaNacional) : 0);
                _itemAnalisisVentaDiaBase.PromedioVentaDiaria = _totalVentasDiarias.Value;
                _itemAnalisisVentaDiaBase.PromedioVentaDiariaSI = _totalVentasDiariasSI.Value;
                _itemAnalisisVentaDiaBase.PronosticoMes = _totalVentasMensualesSI.Value;
                _itemAnalisisVentaDiaBase.PorcentajeVentaSI = (_totalVentasDiariasSIAcumuladasDia.Value > 0 ? (((_itemAnalisisVentaDiaBase.VentaDiariaSI) * 100) / _totalVentasDiariasSIAcumuladasDia.Value) : 0);
                _itemAnalisisVentaDiaBase.PorcentajeVentaAcumuladaSI = (_totalVentasDiariasSIAcumuladasMensual.Value > 0 ? (((_itemAnalisisVentaDiaBase.VentaAcumuladaSI) * 100) / _totalVentasDiariasSIAcumuladasMensual.Value) : 0);

                // The budget is read from the first detail record with this row's PagoA and
                // branch. Every detail of a branch carries the same subquery value for FechaFin's
                // month, so any of them serves. Rows with no such record, or with a budget of 0,
                // keep their Presupuesto fields as they were.
                List<AnalisisVentaDia> _analisisVentaDiaPorSucursal2 = _listaAnalisisVentaDia.Where(f => f.PagoA == _itemAnalisisVentaDiaBase.PagoA && f.SucursalId == _itemAnalisisVentaDiaBase.SucursalId).ToList();
                if (_analisisVentaDiaPorSucursal2.Count > 0)
                {
                    if (_analisisVentaDiaPorSucursal2[0].Presupuesto.Value > 0)
                    {
                        // A positive budget is split evenly across all base rows of the branch,
                        // whatever their PagoA, currency or dimension.
                        int _totalSucursalMesPorSucursal = objectsListaAnalisisVentaDiaBase.Where(f => f.SucursalId == _itemAnalisisVentaDiaBase.SucursalId).ToList().Count;

                        _itemAnalisisVentaDiaBase.Presupuesto = _analisisVentaDiaPorSucursal2[0].Presupuesto.Value / _totalSucursalMesPorSucursal;
                        _itemAnalisisVentaDiaBase.Diferencia = _itemAnalisisVentaDiaBase.Presupuesto - _itemAnalisisVentaDiaBase.VentaAcumuladaSI;
                        // Example: budget 60000 over 3 rows gives 20000 each. At day 15 of a
                        // 30-day month, PresupuestoAlDia is 10000. A VentaAcumuladaSI of 12000
                        // then gives Diferencia 8000 and DiferenciaVsPresupuesto
                        // (2000/10000)*100/3, about 6.67.
                        _itemAnalisisVentaDiaBase.PresupuestoAlDia = (_itemAnalisisVentaDiaBase.Presupuesto / _totalDiasEnMes) * _totalDiasActualesEnMes;
                        _itemAnalisisVentaDiaBase.DiferenciaVsPresupuesto = ((_itemAnalisisVentaDiaBase.VentaAcumuladaSI - _itemAnalisisVentaDiaBase.PresupuestoAlDia) / _itemAnalisisVentaDiaBase.PresupuestoAlDia) * 100 / _totalSucursalMesPorSucursal;             
                        
                    }
                }
            }
            #endregion
            #endregion
            
            // Only the base rows are returned; the per-detail records serve solely to compute
            // them.
            return objectsListaAnalisisVentaDiaBase.ToList<object>();
        }
        #endregion
    }
}
