/*
 * Builds the SQL text and report settings for a client or supplier balance report, and serves JSON
 * actions that assign promise-of-payment folios, move movements between clients, and store or list
 * client signature images. ConstruccionParaConsultaSaldoNUEVO reads a positional string array of
 * report options and assembles a select over movement detail rows with its joins. It adds
 * branch-permission, cut-off date, client and document filters, then an ORDER BY built from the
 * sort choices, and hands everything back through out parameters and a ParametrosReporteDTO. The
 * signature actions share one folder layout taken from the "pathSettings" config section:
 * RutaRaiz, the session database id, company, branch, "Firmas" and the client. The transfer and
 * upload actions log failures through log4net, using the request URL as the logger name, and ask
 * NHibernateHelper to roll back the current database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using System.Dynamic;
using System.IO;
using System.Xml.Serialization;
//Referencias a Projecto
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
//Librerias Activereport
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports;
using System.Configuration;
using SuperADMINISTRADOR.Contabilidad;
using log4net;




namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        #region <---- Construccion Consulta de Saldo Clientes Nuevo(Data) ---->

        /// <summary>
        /// Only index 0 to 18 of parametros are read without a length check, so the array needs at
        /// least 19 entries; later positions are optional and fall back to defaults. Results leave
        /// through the out parameters: the finished SQL in hql, the option flags, the sort columns
        /// from position 5 in arrOrdenado, and homeParametros, whose Seleccion holds the chosen
        /// options as a pipe-separated string.
        /// </summary>
        [SessionPerRequestFilter]
        private void ConstruccionParaConsultaSaldoNUEVO(int tipo, IServiciosCliente _SC, string[] parametros, out ParametrosReporteDTO homeParametros, out bool ordenarPorEmpresa, out string hql, out bool verHistorico, out string[] arrOrdenado, out bool mostrarFacturasPagadas, out bool soloNegativos, out int vencimientos, out string entCuenta, out string entCliProv, string claveCliente = "", bool correo = false, bool ids = false, bool considerarTodosAbonos = false)
        {
            // Services are resolved by name from the Spring application context on each call, not
            // injected.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serv = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var Sbd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<object> facturaEntities = new List<object>();
            homeParametros = new ParametrosReporteDTO();
            StringBuilder OrderBy = new StringBuilder();
            ordenarPorEmpresa = false;
            StringBuilder hqlB = new StringBuilder();
            StringBuilder hqlWhereAplica = new StringBuilder();
            string primerOrden = "";
            string jsonTaO = "";
            string segundoOrden = "";
            string tercerOrden = "";
            hql = "";
            string ascDesc = "";

            // Boolean.Parse accepts only "true" or "false", ignoring case and surrounding spaces,
            // so any other text at position 17 or 18 throws FormatException.
            verHistorico = Boolean.Parse(parametros.GetValue(17).ToString());
            mostrarFacturasPagadas = Boolean.Parse(parametros.GetValue(18).ToString());
            soloNegativos = false;
            vencimientos = 0;
            // The due-date bucket and the negatives-only flag are read only for receivables (tipo
            // 1) with more than 19 entries; otherwise they keep 0 and false.
            if (tipo == 1)
            {
                if (parametros.Length > 19)
                {
                    //Se verifica la cantidad de parametros
                    vencimientos = Int32.Parse(parametros.GetValue(19).ToString());
                    soloNegativos = Boolean.Parse(parametros.GetValue(20).ToString());
                }
            }

            // Count() is LINQ over the array, so it gives the same value as Length; shorter arrays
            // turn both flags off.
            bool mostrarCeros = parametros.Count() > 29 ? bool.Parse(parametros[29]) : false;
            bool CatClientes = parametros.Count() > 33 ? Boolean.Parse(parametros[33]) : false;


            //cuerpo del query
            //jalando valores

            string tabla = tipo == 1 ? "MovimientoCXC" : "MovimientoCXP";
            // tConceptoCA is overwritten further down with the period text from position 12 before
            // it is used.
            string tConceptoCA = tipo == 1 ? "ConceptoCargoAbonoCXC" : "ConceptoCargoAbonoCXP";
            // The out names switch on tipo: 1 gives "CXC" and "Cliente", any other value gives
            // "CXP" and "Proveedor".
            entCuenta = tipo == 1 ? "CXC" : "CXP";
            string entityDetalles = tipo == 1 ? "MovimientoCXCDetalle" : "MovimientoCXPDetalle";
            entCliProv = tipo == 1 ? "Cliente" : "Proveedor";
            string entityCuenta = tipo == 1 ? "CuentaPorCobrar" : "CuentaPorPagar";

            // Guardamos los parámetros seleccionados en su orden
            hqlWhereAplica.Append(parametros.GetValue(4).ToString() == "1" ? "true|" : "false|");
            // One direction applies to every sort column added below except the history ordering,
            // which is always ascending.
            ascDesc = (parametros.GetValue(8).ToString()) == "1" ? "asc" : "desc";
            // Document serie, number and IVA collection type come from positions 21 to 23; arrays
            // with fewer than 20 entries get an empty serie, the number "0" and type 0.
            string fiDocumentoSerie = parametros.Length < 20 ? "" : parametros.GetValue(21).ToString();
            string fiDocumentoNumero = parametros.Length < 20 ? "0" : parametros.GetValue(22).ToString();
            int ivaTipoCobro = parametros.Length < 20 ? 0 : Int32.Parse(parametros.GetValue(23).ToString());

            // Damos formato a las fechas
            string anoInicio = Convert.ToDateTime(parametros.GetValue(0).ToString()).Year.ToString() + "0101";
            // The yyyyMMdd form matches SQL Server's convert style 112, so the plain string
            // comparisons with <= in the filters below order dates correctly.
            string fechaFin = Convert.ToDateTime(parametros.GetValue(0).ToString()).ToString("yyyyMMdd");

            //Constructor de Query inicial,           
            string queryFox = @"select " +
                                                 " det.FechaCancelacion, cli.Id, isnull(dir.genePais,0),isnull(dir.genePaisNombre,''),isnull(dir.genePaisNombreCorto,''),isnull(dir.geneCP,''),isnull(dir.geneCalle,''),isnull(dir.geneColonia,''),isnull(dir.geneCiudad,''),isnull(dir.geneMunicipio,''),isnull(dir.geneEstado,''),isnull(dir.geneEstadoNombre,''),isnull(dir.geneEntre,''),isnull(dir.geneTelefono,''),isnull(dir.geneInternet,''),isnull(dir.geneNumeroInterior,''),isnull(dir.geneNumeroExterior,''),isnull(va.Clave,0), isnull(va.Nombre,''), cuenta.Clave, cli.Clave, cli.Nombre, isnull(cli.NombreCorto,''), isnull(det.DocuSerie,''), det.DocuNumero, emp.Id, emp.Clave, emp.Nombre, det.FechaVencimiento, cxc.Fecha, 0, '', tp.Clave, cxc.Clave, suc.Clave, suc.Nombre, isnull(det.ImporteCargo,0), isnull(det.ImporteAbonado,0), isnull(det.ImporteAbono,0), isnull(det.FormaPago,''), isnull(cli.Rfc,''), det.Id, det.DocuAfectaSerie, isnull(det.DocuAfectaNumero,0) " +
                                                 ", isnull(det.Diferencia,0) " +
                                                 ", isnull(det.ImporteFactura,0) " +
                                                 ", isnull(con.Clave,0) " +
                                                 ", isnull(con.Nombre,'') " +
                                                 ", isnull(det.FolioPago,'') " +
                                                 ", isnull(cli.SuspenderCredito,0) " +
                                                 ", tipoConcepto.Clave " +
                                                 ", cuenta.Nombre " +
                                                 ", isnull(grupo.Clave, 0) " +
                                                 ", isnull(grupo.Nombre, '') " +
                                                 ", isnull(grupoTipo.Clave, 0) " +
                                                 ", isnull(grupoTipo.Nombre, '') " +
                                                 ", isnull(grupoTipo.Orden, 0) " +
                                                 ", isnull(det.NumeroGuia, '') " +
                                                  ", isnull(venta.TipoCambio, isnull(det.ImpMonedaExtranjera,0)) " +
                                                  ", (select top 1 isnull(con.correo,'') + ' ' + isnull(con.telTrabajo,'') + ' ' + isnull(con.celular,'') " +
                                                        "from tblContactosClientes cc with(nolock) " +
                                                        " inner join tblContactos con with(nolock) " +
                                                        " on con.id = cc.idcontacto " +
                                                        " where cc.idCliente = cli.id order by con.orden asc) " +
                                                  ", isnull(det.Iva,0) " +
                                                  ", isnull(det.SubTotal,0) " +
                                                  ", isnull(fp.Id,0) " +
                                                  ", isnull(fp.nombre,'') " +
                                                  ", isnull(cli.LimiteCredito,0) " +
                                                  ", isnull(moneda.Clave,0) " +
                                                  ", isnull(det.IdEmpresa,0) " +
                                                  ", isnull(det.IdSucursal,0) " +
                                                  ", isnull(moneda.Nombre,'Sin moneda en cartera') " +
                                                  ", isnull(moneda.tipoMoneda,0) " +
                                                  ", isnull(venta.TipoFormaPago,1)" +


                                            ", isnull(dirCon.genePais,''), isnull(dirCon.genePaisNombre,''), isnull(dirCon.genePaisNombreCorto,''), isnull(dirCon.geneCP,''), isnull(dirCon.geneCalle,''), isnull(dirCon.geneColonia,''), isnull(dirCon.geneCiudad,''), isnull(dirCon.geneMunicipio,''), isnull(dirCon.geneEstado,''), isnull(dirCon.geneEstadoNombre,''), isnull(dirCon.geneEntre,''), isnull(dirCon.geneTelefono,''), isnull(dirCon.geneInternet,''), isnull(dirCon.geneNumeroInterior,''), isnull(dirCon.geneNumeroExterior,'')" +
                                            ", isnull(concepto.clave,0), isnull(concepto.nombre,''), isnull(concepto.nombreCorto,''), isnull(cli.codigoNomina,'') " +
                "from tblMovimientosCxcDetalle det with(nolock) " +
                "inner join tblClientes cli with(nolock) on cli.id = det.idCliente " +
                "left join tblClientes cliCabecera with(nolock) on cliCabecera.id = cli.id " +
                "inner join tblFormasPago fp with(nolock) on fp.id = cli.idFormaPago " +
                "inner join tblCuentasDeCuentasPorCobrar cuenta with(nolock) on cuenta.id = det.idcxc " +
                "inner join tblConceptosCargosAbonosCuentasPorCobrar concepto with(nolock) on concepto.id = det.idConceptoCargoAbonoCXC " +
                "inner join tblTiposConceptosCargosAbonosCuentasPorCobrar tipoConcepto with(nolock) on tipoConcepto.id = concepto.id " +
                "inner join tblMovimientoscxc cxc with(nolock) on cxc.id = det.idMovimientoCXC " +
                "inner join tblTiposPolizas tp with(nolock) on tp.id = cxc.idTipoPoliza " +
                "inner join tblempresas emp with(nolock) on emp.id = cxc.idEmpresa " +
                "inner join tblsucursales suc with(nolock) on suc.id = cxc.idsucursal " +
                "left join tbldocumentosventasemitidos venta with(nolock) on venta.id = det.idVenta " +
                "left join tblMonedas moneda with(nolock) on moneda.id = det.idMoneda " +
                "left join tblConsignadosA con with(nolock) on con.id = det.idConsignado " +
                "left join tblDirecciones dirCon with(nolock) on dirCon.id = con.idDireccion " +
                "left join tblGrupos grupo with(nolock) on grupo.id = cli.idGrupo " +
                "left join tblGruposTipo as grupoTipo with(nolock) on grupoTipo.id = grupo.idGrupoTipo " +
                "left join tblUsuarios va with(nolock) on va.id = cli.idVendedorAsignado " +
                "left join tblUsuarios cobrador with(nolock) on cobrador.id = cli.idCobrador " +
                "left join tblUsuarios vaFactura with(nolock) on vaFactura.id = venta.idVendedor " +
                "left join tblDirecciones dir with(nolock) on dir.id = cli.idDireccion ";
            // The base select ends after its joins and has no WHERE of its own; the text from
            // position 11, or the branch filter when that text is empty, has to start it.
            hqlB.Append(queryFox);

            // Stays null unless the client preselection below finds clients, and null adds no
            // client filter.
            string filtroSubSelect = null;
            IList<int> idClientes;
            string clientes;
            // The preselection runs only for receivables when no single client is requested by
            // clave or id.
            if (tipo == 1 && !ids && claveCliente == "")
            {
                idClientes = _SC.ObtenerIdClientesConSaldoNuevo
                ("", true, parametros.GetValue(0).ToString());
                // Ids are joined into an IN list, so [5, 9, 12] becomes " and (cli.Id in
                // (5,9,12))"; an empty list adds nothing and every client passes.
                if (idClientes.Count > 0)
                {
                    clientes = String.Join(",", idClientes.ToArray<int>());
                    if (!string.IsNullOrEmpty(clientes))
                    {
                        filtroSubSelect = " and (cli.Id in (" + clientes + "))";
                    }
                }

            }
            //Perfil del usuario que le permite ver todas las cuentas por cliente o solo las de las sucursales que tiene asignadas
            Boolean existe = serv.ObtenerUsuarioVerCarteraSucursales(Int32.Parse(new VelleLio.Base.View.SessionManager().idUsuario));
            //Para sacar las sucursales asignadas del usuario agregando las que ha cambiado o seleccionado
            string sGroupSucursales = serv.ObtenerIdSucursalesPermiso(Int32.Parse(sm.idUsuario));

            // Position 11 is appended to the SQL as raw text; when the user may not see every
            // branch's portfolio, the permitted branches and the cut-off date are added on top of
            // it.
            if (parametros.GetValue(11).ToString() != "")
            {
                hqlB.Append(parametros.GetValue(11).ToString());
                if (!existe)
                {
                    // This fragment opens with "and", so it relies on the position-11 text having
                    // already opened the WHERE clause.
                    hqlB.Append(string.Format(@"and (suc.Id in ( " + sGroupSucursales + " ) and convert(varchar,cxc.Fecha,112) <= '{0}') ", fechaFin));
                }
            }
            else
            {
                if (!existe)
                {
                    // Without custom filter text this fragment supplies the WHERE, but only for
                    // users limited to their assigned branches.
                    hqlB.Append(string.Format(@"where (suc.Id in ( " + sGroupSucursales + ") and convert(varchar,cxc.Fecha,112) <= '{0}' )", fechaFin));
                }
            }

            //Agregando fecha final a selec
            hqlB.Append(" and (convert(varchar,coalesce(det.FechaCancelacion,cxc.Fecha),112) <= '" + fechaFin + "' or convert(varchar,cxc.Fecha,112) <='" + fechaFin + "') ");
            // A specific client takes precedence: ids decides whether claveCliente is matched
            // against cli.Clave or cli.Id, and the preselected id list is used only when no client
            // was given.
            if (tipo == 1)
            {
                if (claveCliente != "")
                {
                    hqlB.Append(" and cli." + (!ids ? "Clave" : "Id") + " = " + claveCliente + "");
                }
                else if (!string.IsNullOrEmpty(filtroSubSelect))
                {
                    hqlB.Append(filtroSubSelect);
                }
            }
            if (!string.IsNullOrEmpty(fiDocumentoSerie))
            {
                // Single quotes are doubled before the serie goes into the literal, and the filter
                // matches either the document's own serie or the serie it affects.
                hqlB.Append(string.Format(" and (det.DocuSerie = '{0}' or det.DocuAfectaSerie = '{0}') ", fiDocumentoSerie.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(fiDocumentoNumero))
            {
                // With fewer than 20 entries the number defaults to "0", which is not empty, so
                // this filter is still appended and compares both number columns with '0'.
                hqlB.Append(string.Format(" and (det.DocuNumero = '{0}' or det.DocuAfectaNumero = '{0}') ", fiDocumentoNumero.Replace("'", "''")));
            }

            // Position 7 is expected to hold two comma-separated columns, also when position 4 is
            // "4"; for example "emp.Clave,suc.Clave" with asc yields "emp.Clave asc, suc.Clave
            // asc" and sets ordenarPorEmpresa.
            if ((parametros.GetValue(7).ToString() != "" && (parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3")) || parametros.GetValue(4).ToString() == "4")
            {
                primerOrden = parametros.GetValue(7).ToString().Split(',')[0];
                segundoOrden = parametros.GetValue(7).ToString().Split(',')[1];
                OrderBy.Append(string.Format("{0} {1}, {2} {1}", primerOrden, ascDesc, segundoOrden));
                ordenarPorEmpresa = true;
                // Each branch of the sort logic appends its own flags to hqlWhereAplica, so the
                // count and order of segments in Seleccion depend on which branches run.
                hqlWhereAplica.Append("true|");
            }
            else
            {
                hqlWhereAplica.Append("false|");
            }

            if (parametros.GetValue(6).ToString() != "" && parametros.GetValue(6).ToString() != "ninguno")
            {
                tercerOrden = parametros.GetValue(6).ToString();
                // The comma goes in only when the primary pair above was added through position 7,
                // so the secondary column does not start the ORDER BY with a separator.
                if ((parametros.GetValue(7).ToString() != "" && (parametros.GetValue(7).ToString() != "ninguno") && parametros.GetValue(7).ToString() != "3"))
                {
                    OrderBy.Append(", ");
                }
                OrderBy.Append(string.Format("{0} {1}", tercerOrden, ascDesc));
                // A "cuenta.Clave" grouping records "true|false|", "moneda.Clave" records
                // "false|false|", and any other column appends no flags here.
                if (parametros.GetValue(6).ToString() == "cuenta.Clave")
                {
                    hqlWhereAplica.Append("true|false|");
                }
                else if (parametros.GetValue(6).ToString() == "moneda.Clave")
                {
                    hqlWhereAplica.Append("false|false|");
                }

            }
            else
            {
                hqlWhereAplica.Append("false|false|");
            }
            // Position 5 holds one sort column or a pair; a single "ninguno" adds neither a column
            // nor flags.
            arrOrdenado = parametros.GetValue(5).ToString().Split(',');
            if (arrOrdenado.Length == 1)
            {
                if (arrOrdenado[0] != "ninguno")
                {
                    // A separator is needed when either earlier sort step has already written a
                    // column.
                    if ((parametros.GetValue(6).ToString() != "" && parametros.GetValue(6).ToString() != "ninguno") || (parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3"))
                    {
                        OrderBy.Append(", ");
                    }
                    if (!string.IsNullOrEmpty(arrOrdenado[0]))
                    {
                        // A single column is also kept in jsonTaO so that it can be appended to
                        // the end of Seleccion.
                        OrderBy.Append(string.Format("{0} {1}", arrOrdenado[0], ascDesc));
                        jsonTaO = arrOrdenado[0];
                    }
                    hqlWhereAplica.Append("true|false|");
                }
            }
            else
            {
                if ((parametros.GetValue(6).ToString() != "" && parametros.GetValue(6).ToString() != "ninguno") || (parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3"))
                {
                    OrderBy.Append(", ");
                }
                // For a pair, both names must be non-empty to be written; the flags "true|true|"
                // are recorded either way.
                if ((!string.IsNullOrEmpty(arrOrdenado[0])) && (!string.IsNullOrEmpty(arrOrdenado[1])))
                {
                    OrderBy.Append(string.Format("{0} {1}, {2} {1}", arrOrdenado[0], ascDesc, arrOrdenado[1]));
                }
                hqlWhereAplica.Append("true|true|");
            }

            // The history view always adds document serie then number, ascending, after whatever
            // ordering came before.
            if (verHistorico)
            {
                if (!string.IsNullOrEmpty(OrderBy.ToString()))
                {
                    OrderBy.Append(",");
                }
                OrderBy.Append(" det.DocuSerie asc, det.DocuNumero asc");
            }

            hql = hqlB.ToString() + " order by " + OrderBy.ToString();

            // Drops a trailing ", " left when a separator was written but no column followed it,
            // as when position 6 is set and position 5 holds "a," with an empty second name.
            if (hql.EndsWith(", "))
            {
                hql = hql.Substring(0, hql.Length - 2);
            }

            // Raw values of positions 9, 10, 11, 1, 2 and 13, the history flag in lower case and
            // the direction code are added in this fixed order, each ending with "|".
            hqlWhereAplica.Append(parametros.GetValue(9).ToString() + "|");
            hqlWhereAplica.Append(parametros.GetValue(10).ToString() + "|");
            hqlWhereAplica.Append(parametros.GetValue(11).ToString() + "|");
            hqlWhereAplica.Append(parametros.GetValue(1).ToString() + "|");
            hqlWhereAplica.Append(parametros.GetValue(2).ToString() + "|");
            hqlWhereAplica.Append(parametros.GetValue(13).ToString() + "|");
            hqlWhereAplica.Append(verHistorico.ToString().ToLower() + "|");
            hqlWhereAplica.Append(parametros.GetValue(8).ToString() + "|");
            // Position 12 holds the period text, with " DEL" turned into " AL"; it follows the
            // report name from position 3 in the title.
            tConceptoCA = parametros.GetValue(12).ToString().Replace(" DEL", " AL");
            homeParametros.Titulo = (parametros.GetValue(3).ToString() + " " + tConceptoCA);
            homeParametros.TipoReporte = "true";
            homeParametros.Entidad = entityDetalles;
            // Nuevo Reporte de saldos con iva
            // si existe el valor 
            homeParametros.Reporte = "SALDOS" + ((parametros.Length > 28) ? ((parametros.GetValue(28).ToString()) == "1" ? "_IVA" : "") : "");
            //Nuevo reporte de saldos con columnas
            if (parametros.Length > 31)
            {
                // Later checks override earlier ones, so "True" at 32 beats "True" at 31, which
                // beats "1" at 28; all three compare exact text, unlike Boolean.Parse.
                if (parametros.GetValue(31).ToString() == "True") homeParametros.Reporte = "SALDOSConColumnas";
            }
            //Nuevo reporte de relación analiticas
            if (parametros.Length > 32)
            {
                if (parametros.GetValue(32).ToString() == "True") homeParametros.Reporte = "SALDOSRelacionAnaliticas";
            }

            homeParametros.Hql = "";
            homeParametros.IsTotalesDetalles = "";
            homeParametros.NombrePantalla = "";
            // bool.ToString gives "True" or "False" here.
            homeParametros.NumeroCeros = mostrarCeros.ToString();
            if (!string.IsNullOrEmpty(jsonTaO))
            {
                // jsonTaO is added without a trailing separator; the next append starts with "|".
                hqlWhereAplica.Append(jsonTaO);
            }
            // Position 33 is copied as text, or "false" when the array is shorter.
            hqlWhereAplica.Append("|" + (parametros.Length > 33 ? parametros.GetValue(33).ToString() : "false"));
            // Position 4 equal to "4" marks the detailed (desglosado) layout, the same value that
            // forced the primary sort pair above.
            Boolean esDesglosado = parametros.GetValue(4).ToString() == "4" ? true : false;
            if (parametros.GetValue(6).ToString() == "moneda.Clave")
            {
                // The last segment is true only when the secondary grouping is by currency.
                hqlWhereAplica.Append("|" + esDesglosado.ToString() + "|true");
            }
            else {
                hqlWhereAplica.Append("|" + esDesglosado.ToString() + "|false");
            }

            // Example: position 4 "1", position 7 "ninguno", position 6 "cuenta.Clave" and
            // position 5 "ninguno" give a Seleccion that begins "true|false|true|false|" followed
            // by the raw values.
            homeParametros.Seleccion = hqlWhereAplica.ToString();
            // Position 14 must parse as a Boolean or this throws after the SQL is already built.
            homeParametros.OcultarEncabezados = Boolean.Parse(parametros.GetValue(14).ToString());


        }
        #endregion


        #region <---- Obtener no PromesaPago ---->

        /// <summary>
        /// Obtiene el número de folio de la tabla de promesas
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioPromesas(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosPromesasPagoCliente _SC = ctx.GetObject("ServiciosPromesasPagoCliente") as IServiciosPromesasPagoCliente;

            // The service result is converted with ToString and returned as the JSON payload.
            return new JsonDataResult(_SC.ObtenerPromesasPagoCliente(idEmpresa, idSucursal).ToString());
        }

        #endregion

        #region <---- Cambiar Movimientos de un cliente a otro ---->

        /// <summary>
        /// Reasigna los movimientos de un cliente origen y los cambia para un cliente destino
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TransferirMovimientos(int emp, int suc, int clienteEntrada, int clienteSalida)
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var _SC = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            int id1 = 0, id2 = 0;

            // Each client is looked up by clave within the given company and branch; the lookup
            // runs once for the null check and once more to read Id.
            if (_SC.ObtenerClientePorClaveEmpresaSucursal(clienteEntrada, emp, suc) != null)
            {
                id1 = _SC.ObtenerClientePorClaveEmpresaSucursal(clienteEntrada, emp, suc).Id;
            }
            else
            {
                // Returns before anything is transferred when the entrada client is not found; the
                // salida client is then not checked.
                return new JsonDataResult("{success:false, message: 'Cliente de Entrada no Existe.'}");
            }

            if (_SC.ObtenerClientePorClaveEmpresaSucursal(clienteSalida, emp, suc) != null)
            {
                id2 = _SC.ObtenerClientePorClaveEmpresaSucursal(clienteSalida, emp, suc).Id;
            }
            else
            {
                return new JsonDataResult("{success:false, message: 'Cliente de Salida no Existe.'}");
            }

            try
            {
                // The entrada id is passed first and the salida id second; the direction of the
                // move is decided inside the service.
                _SC.TransferirMovimientos(id1, id2);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
                // After a failed transfer, a rollback is requested through NHibernateHelper for
                // sm.currentDataBase before the error response.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message: 'Ocurrio un problema al transferir los movimientos.'}");
            }

            return new JsonDataResult("{success:true, message: 'Los movimientos fueron transferidos.'}");
        }

        #endregion

        #region <---- Leer la firma del Cliente ---->

        /// <summary>
        /// Guarda una Firma de un cliente en un directorio
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperarFirmasCliente(String idEmpresa, String idSucursal, String nombre, int tipo, int Cliente)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var Sbd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var sm = new VelleLio.Base.View.SessionManager();
            BaseDatos bd = Sbd.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            // The relative folder is RutaRaiz, database id, company, branch, "Firmas" and the
            // client number, joined with backslashes and ending in one; SystemUrl is put in front
            // to reach the disk.
            VelleLio.Base.Handlers.PathSettings _pathSettings = (VelleLio.Base.Handlers.PathSettings)ConfigurationManager.GetSection("pathSettings");
            string rutaRaizEmpSuc = @_pathSettings.RutaRaiz + sm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\" + "Firmas" + "\\" + Cliente + "\\";
            string path = "";
            string rutaFinal = "";

            try
            {
                string rutasistema =_pathSettings.SystemUrl;

                // An empty file name writes nothing and still returns success.
                if (!String.IsNullOrEmpty(nombre))
                {
                    // Company, branch and file name must each be a single path segment, or the
                    // call returns {success:false} before any folder is created.
                    if (!EsSegmentoRuta(nombre) || !EsSegmentoRuta(idEmpresa) || !EsSegmentoRuta(idSucursal))
                    {
                        return new JsonDataResult("{success:false}");
                    }

                    if (!Directory.Exists(rutasistema + rutaRaizEmpSuc))
                    {
                        Directory.CreateDirectory(rutasistema + rutaRaizEmpSuc);
                    }

                    // Only tipo 1 to 5 selects the client folder; any other tipo leaves rutaFinal
                    // empty, so the file goes directly under SystemUrl with the given name.
                    if (tipo >= 1 && tipo <= 5)
                    {
                        rutaFinal = rutaRaizEmpSuc;
                        if (!Directory.Exists(rutasistema + rutaFinal))
                        {
                            Directory.CreateDirectory(rutasistema + rutaFinal);
                        }
                    }

                    path = rutasistema + rutaFinal + nombre;
                    // File.Create replaces an existing file of the same name.
                    using (FileStream fs = System.IO.File.Create(path))
                    {
                        byte[] bytes = new byte[4096];
                        int read;
                        // The raw request body is copied in 4096-byte blocks until Read returns 0,
                        // so the file holds exactly the bytes the client posted.
                        while ((read = System.Web.HttpContext.Current.Request.InputStream.Read(bytes, 0, bytes.Length)) != 0)
                        {
                            fs.Write(bytes, 0, read);
                        }
                    }
                }


                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                // Any error, from folder creation to the copy, is logged with the request URL and
                // answered with {success:false}.
                LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Indica si el valor es un solo segmento de ruta (sin separadores ni referencias a directorios superiores)
        /// </summary>
        private static bool EsSegmentoRuta(string valor)
        {
            // Null or empty counts as valid, which lets blank company or branch values through.
            if (String.IsNullOrEmpty(valor))
            {
                return true;
            }
            // Rejects "." and ".." and any character from Path.GetInvalidFileNameChars, which
            // includes the directory separators.
            return valor != "." && valor != ".." && valor.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
        #endregion

        #region <---- Obtener rutas de archivos del cliente ---->

        /// <summary>
        /// Obtiene una lista con las rutas de las imagenes del cliente
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRutasImagenes(String idEmpresa, String idSucursal, String clave)
        {

            string lstMurestrasImagenes = "";
            var sm = new VelleLio.Base.View.SessionManager();
            VelleLio.Base.Handlers.PathSettings _pathSettings = (VelleLio.Base.Handlers.PathSettings)ConfigurationManager.GetSection("pathSettings");
            // Segments are joined with "|" and then turned into "/", giving the same folder the
            // upload action writes to.
            string path = _pathSettings.RutaRaiz + sm.idBaseDatos + "|" + idEmpresa + "|" + idSucursal + "|Firmas|" + clave;
            string rutasistema = _pathSettings.SystemUrl;
            path = path.Replace('|', '/');
            rutasistema += path;
            rutasistema = rutasistema.Replace('|', '/');
            // A missing folder yields an empty string rather than an error.
            if (Directory.Exists(rutasistema))
            {
                var arrayArchivos = Directory.GetFiles(rutasistema);
                for (int i = 0; i < arrayArchivos.Length; i++)
                {
                    // Each full path is cut to begin at its first "Archivos"; a path without that
                    // word makes IndexOf return -1 and Substring throw.
                    lstMurestrasImagenes += arrayArchivos[i].Substring(arrayArchivos[i].IndexOf("Archivos")) + '|';
                }
            }

            // Backslashes become slashes and the final "|" is dropped, so two files give
            // "Archivos/…/a.png|Archivos/…/b.png".
            if (lstMurestrasImagenes.Length > 0)
            {
                lstMurestrasImagenes = lstMurestrasImagenes.Replace('\\', '/');
                lstMurestrasImagenes = lstMurestrasImagenes.TrimStart().TrimEnd();
                lstMurestrasImagenes = lstMurestrasImagenes.Substring(0, lstMurestrasImagenes.Length - 1);
            }

            return new JsonDataResult(lstMurestrasImagenes);
        }
        #endregion

        #region <---- Mostrar Imagen ---->

        /// <summary>
        /// Obtiene la ruta de una imagen de un cliente
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MostrarImagen(string nombre, String idEmpresa, String idSucursal, String clave)
        {
            try
            {
                string path = "";
                string imagenRuta = "";

                var sm = new VelleLio.Base.View.SessionManager();
                VelleLio.Base.Handlers.PathSettings _pathSettings = (VelleLio.Base.Handlers.PathSettings)ConfigurationManager.GetSection("pathSettings");
                // Only a path string is built here; the disk is not read, so a file that does not
                // exist still gets a path.
                string temp1 = _pathSettings.RutaRaiz + sm.idBaseDatos + "|" + idEmpresa + "|" + idSucursal + "|Firmas|" + clave + "|";
                string rutasistema = _pathSettings.SystemUrl;
                path = temp1;
                if (!String.IsNullOrEmpty(nombre))
                {
                    // Without a file name imagenRuta stays empty and an empty string is returned.
                    imagenRuta = path + nombre;
                }

                // Backslashes in RutaRaiz or in the name also become "|", so the whole path uses
                // one separator.
                imagenRuta = imagenRuta.Replace('\\', '|');

                return new JsonDataResult(imagenRuta);
            }
            catch (Exception ex)
            {
                // On error the request URL is logged, a rollback is requested, and an empty path
                // is returned.
                LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("");
            }

        }
        #endregion
    }
}
