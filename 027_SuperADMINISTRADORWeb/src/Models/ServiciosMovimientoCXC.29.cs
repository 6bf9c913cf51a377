/*
 * Builds the accounts-receivable portfolio summary for a dashboard by filling placeholders in an
 * aging-balance SQL script read from disk, running it, and folding the returned rows into a
 * balance total, four aging buckets and their percentages. Report filters become SQL fragments
 * through FiltroQuery, which SoloClaves, ObtenerFiltrosIN and ObtenerFiltrosBetween support by
 * turning a key list such as "1,3,5-9" into IN and BETWEEN clauses. Each result row is mapped
 * positionally by ObtenerAnalisisSaldoDTO, merged with earlier rows of the same document, and
 * screened by sign and age. ObtenerImportesCartera calls itself once to get the balance one year
 * earlier, and it changes the caller's rptParametros as it goes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Text;
using VelleLio.Base.View;
using log4net;
using NHibernate;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Bytescout.XLS;

using System.Net.Mail;

using System.Text.RegularExpressions;
using System.Net.Mime;
using SuperADMINISTRADOR.Core;
using System.Data.OleDb;
using System.Web;
using SuperADMINISTRADOR.Contabilidad;
using System.Web.UI.WebControls;

namespace SuperADMINISTRADOR.Web.Models
{
    //Servicios Base de Datos
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Returns the portfolio totals for rptParametros. When saldoAnterior is false it also
        /// fills SaldoFechaAnioAnterior through a single recursive call that passes true, so
        /// recursion stops at depth one. The parameter object is mutated: its StrWhere gains
        /// filters and its dates move back one year, so callers should not reuse it afterwards.
        /// </summary>
        public TableroCXC ObtenerImportesCartera(rptSaldosCxC rptParametros, string ClienteCabecera, bool saldoAnterior = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ParametrosReporteDTO pr = new ParametrosReporteDTO();
            IServiciosCliente sc = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            List<AnalisisSaldoDTO> Saldos = new List<AnalisisSaldoDTO>();
            DataTable dtT;
            SqlTransaction transaccion2 = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            pr.Titulo = rptParametros.NombreReporte.ToUpper() + rptParametros.RangoFechas;
            pr.TipoReporte = "true";
            pr.Entidad = "rptAntiguedadSaldos";
            if (rptParametros.Contenido == 5)
            {
                pr.Entidad = "SEGUIMIENTO DE COBRANZA";
            }
            pr.Hql = "";
            pr.OcultarEncabezados = false;
            pr.IsTotalesDetalles = rptParametros.Contenido.ToString();
            pr.NombrePantalla = "";
            pr.NumeroCeros = "";
            pr.Seleccion = JsonManager.ConvertObjectToJSON(rptParametros);
            pr.Rango = rptParametros.RangoFechas;
            string clientesFiltrados = "";
            string StrWhereTemp = rptParametros.StrWhere;
            string delete = "";


            if (!string.IsNullOrEmpty(ClienteCabecera))
            {
                // Keys are reduced to digits, commas, hyphens and spaces before they go into the
                // IN list. The lookup returns the claves of clients whose cabecera is one of the
                // given claves. The cabecera claves themselves are appended after the children. If
                // no child clients exist, clientesFiltrados stays empty and no cabecera filter is
                // applied.
                ClienteCabecera = SoloClaves(ClienteCabecera);
                //En esta var, se guardan los idClientes de los clientes que pertenecen al cliente cabecera seleccionado en el filtro
                string sqlClienteCabecera = "select c.clave from tblclientes as c where c.idClienteCabecera in(select id from tblclientes as c2 where clave in(" + ClienteCabecera + ")) ";
                clientesFiltrados = "";
                dtT = sbd.ObtenerDataTable(transaccion2, sqlClienteCabecera);
                if (dtT.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtT.Rows)
                    {
                        clientesFiltrados += dr[0].ToString() + ",";
                    }
                    clientesFiltrados += ClienteCabecera;
                }

            }


            // Each optional filter appends an "and (...)" fragment to StrWhere. Single-value text
            // filters such as serie and RFC are quoted with doubled apostrophes, while key filters
            // go through FiltroQuery.
            if (!string.IsNullOrEmpty(rptParametros.Empresa)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("emp.clave", rptParametros.Empresa); }
            if (!string.IsNullOrEmpty(rptParametros.Sucursal))
            {
                // Sucursal is not added to StrWhere. Instead it becomes a delete on #tblSaldos
                // that is inserted at the script's @@whereSucursal placeholder, so rows from other
                // branches are removed after the temp data is built.
                delete = " delete #tblSaldos where sucursalClave not in( " + SoloClaves(rptParametros.Sucursal) + ")";
            }
            if (!string.IsNullOrEmpty(rptParametros.Cuenta)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("cxc.clave", rptParametros.Cuenta); }
            if (!string.IsNullOrEmpty(rptParametros.Cliente)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("cliente.clave", rptParametros.Cliente); }
            if (!string.IsNullOrEmpty(rptParametros.Consignado)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("consignado.clave", rptParametros.Consignado); }
            if (!string.IsNullOrEmpty(rptParametros.GrupoCliente)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("grupoTipo.clave", rptParametros.GrupoCliente); }
            if (!string.IsNullOrEmpty(rptParametros.VendedorCliente)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("vendedor.clave", rptParametros.VendedorCliente); }
            if (!string.IsNullOrEmpty(rptParametros.Serie)) { rptParametros.StrWhere = rptParametros.StrWhere + " and md.docuSerie = '" + rptParametros.Serie.Replace("'", "''") + "'"; }
            if (!string.IsNullOrEmpty(rptParametros.Folio)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("md.docuNumero", rptParametros.Folio); }
            if (!string.IsNullOrEmpty(rptParametros.ClienteCobrador)) { rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("cobrador.Clave", rptParametros.ClienteCobrador); }
            if (!string.IsNullOrEmpty(rptParametros.ClienteRfc)) { rptParametros.StrWhere = rptParametros.StrWhere + " and (cliente.rfc = '" + rptParametros.ClienteRfc.Replace("'", "''") + "')"; }

            // StrWhereTemp carries only the empresa, sucursal, cuenta, serie and folio filters on
            // top of the incoming StrWhere. It is used solely for the lookup of clients with a
            // balance further down.
            if (!string.IsNullOrEmpty(rptParametros.Empresa)) { StrWhereTemp = StrWhereTemp + " and " + FiltroQuery("emp.clave", rptParametros.Empresa); }
            if (!string.IsNullOrEmpty(rptParametros.Sucursal)) { StrWhereTemp = StrWhereTemp + " and " + FiltroQuery("suc.clave", rptParametros.Sucursal); }
            if (!string.IsNullOrEmpty(rptParametros.Cuenta)) { StrWhereTemp = StrWhereTemp + " and " + FiltroQuery("cxc.clave", rptParametros.Cuenta); }
            if (!string.IsNullOrEmpty(rptParametros.Serie)) { StrWhereTemp = StrWhereTemp + " and md.docuSerie = '" + rptParametros.Serie.Replace("'", "''") + "'"; }
            if (!string.IsNullOrEmpty(rptParametros.Folio)) { StrWhereTemp = StrWhereTemp + " and " + FiltroQuery("md.docuNumero", rptParametros.Folio); }

            // Builds the SQL ORDER BY from optional prefixes and always ends with m.fecha. For
            // example, Orden = 1 and OrdenadoPor1 = 2 give "order by cliente.clave asc, cxc.clave
            // asc, m.fecha asc". Orden values other than 1, 3, 4 and 7 add nothing.
            string OrderBy = "order by ";

            if (rptParametros.OrdenadoPor2 == 2)
            {
                OrderBy += "emp.clave asc, suc.clave asc, ";
            }

            switch (rptParametros.Orden)
            {
                case 1:
                    OrderBy += "cliente.clave asc, ";
                    break;
                case 3:
                    OrderBy += "cliente.nombre asc, ";
                    break;
                case 4:
                    OrderBy += "grupoTipo.clave asc, grupo.clave asc, ";
                    break;
                case 7:
                    OrderBy += "cobrador.clave asc, ";
                    break;
            }

            switch (rptParametros.OrdenadoPor1)
            {
                case 2:
                    OrderBy += "cxc.clave asc, ";
                    break;
                default:
                    break;

            }
            OrderBy += "m.fecha asc";

            // The script is read from Scripts\CuentasPorCobrar under the application base
            // directory on every call. Its placeholders are replaced textually further down.
            string PathStr = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\CuentasPorCobrar\\AntiguedadSaldos.sql";

            string Query = Tools.LeerArchivo(PathStr);
            if (string.IsNullOrEmpty(rptParametros.StrWhere)) rptParametros.StrWhere = "";
            // If the fragment contains "where" in any case, the whole string is lowercased and
            // each "where" becomes " and ". For example, "WHERE x=1" becomes " and  x=1", which
            // the script can then append after its own condition.
            rptParametros.StrWhere = rptParametros.StrWhere.ToLower().Contains("where") ? rptParametros.StrWhere.ToLower().Replace("where", " and ") : rptParametros.StrWhere;
            var ListaDeId = new List<int>();
            string whereFinal = "";
            // Only when neither a client nor a cabecera filter is set, the ids of clients with a
            // balance as of FechaFin are fetched first and restricted with an IN list. An empty
            // result adds no restriction.
            if (string.IsNullOrEmpty(rptParametros.Cliente) && string.IsNullOrEmpty(clientesFiltrados))
            {
                ListaDeId = sc.ObtenerIdClientesConSaldoSQL(StrWhereTemp, rptParametros.FechaFin.ToString());
            }
            if (ListaDeId.Count > 0)
            {
                string ids = string.Join(",", ListaDeId.ToArray());
                whereFinal = " and (cliente.Id in (" + ids + "))";
            }
            if (!string.IsNullOrEmpty(clientesFiltrados))//Si tiene un clientecabecera en el filtro,hacemos este where con los ids de los clientes 
            {
                rptParametros.StrWhere += " and (cliente.Clave in (" + clientesFiltrados + "))";
            }

            rptParametros.StrWhere += whereFinal;

            //Filtro con la propiedad de puedeVerCarteraSucursales para filtrar la cartera de clientes por usuario
            bool puedeVerCarteraSucursales = false;
            // Reads the user's puedeVerCarteraSucursales flag, and if several rows come back the
            // last one wins. When no row is found or the flag is false, the report is limited to
            // the branches linked to the user in tblusuarioSucursales.
            string sqlUsuario = "select u.puedeVerCarteraSucursales from tblUsuarios as u where id = " + sm.idUsuario;
            dtT = sbd.ObtenerDataTable(transaccion2, sqlUsuario);
            if (dtT.Rows.Count > 0)
            {
                foreach (DataRow dr in dtT.Rows)
                {
                    puedeVerCarteraSucursales = Boolean.Parse(dr[0].ToString());
                }
            }
            if (!puedeVerCarteraSucursales)
                rptParametros.StrWhere = rptParametros.StrWhere + " and suc.id in (select sucursalUsuario.idSucursal from tblUsuarios usuario left join tblusuarioSucursales sucursalUsuario on usuario.id = sucursalUsuario.idUsuario where usuario.Id = " + sm.idUsuario + ")";


            // The flag mapping is inverted: SoloComprobantesConSaldo = true writes "0" into the
            // script and false writes "1".
            string Final = Query.Replace("@@FechaFin", rptParametros.FechaFin)
                .Replace("@@Where", rptParametros.StrWhere)
                .Replace("@@OrderBy", OrderBy)
                .Replace("@@SoloComprobantesConSaldo", rptParametros.SoloComprobantesConSaldo ? "0" : "1").Replace("@@whereSucursal", delete);

            DataTable dt = sbd.ObtenerDataTable(transaccion, Final);

            foreach (DataRow dr in dt.Rows)
            {
                // A row with empty serie and number 0 is an opening balance. When exactly one such
                // entry is already in Saldos, its cargo and abono are added into the new item and
                // the old entry is removed, so all opening-balance rows collapse into a single
                // item.
                AnalisisSaldoDTO item = ObtenerAnalisisSaldoDTO(rptParametros, dr);

                //Si la serie es nula significa que es un saldo anterior sin serie, por eso dejo la búsqueda por número de 0
                if (string.IsNullOrEmpty(item.DocuSerie) && item.DocuNumero == 0)
                {

                    //Si viene por serie nula, realizará este método.
                    //Solo podra ser un solo objeto aquí, el del saldo inical
                    if (Saldos.Where(P => string.IsNullOrEmpty(P.DocuSerie) && P.DocuNumero == 0).ToList().Count == 1)
                    {
                        var syncRequestProductSaldoInicial = Saldos.Where(P => string.IsNullOrEmpty(P.DocuSerie) && P.DocuNumero == 0).ToList()[0];

                        item.ImporteCargo = syncRequestProductSaldoInicial.ImporteCargo + item.ImporteCargo;
                        item.ImporteAbonado = syncRequestProductSaldoInicial.ImporteAbonado + item.ImporteAbonado;

                        Saldos.Remove(syncRequestProductSaldoInicial);
                    }
                }
                else
                {
                    //Aquí se buscan los comprobantes que coincides con su sucursal y docuSerie, para buscar si cumple y debe ser borrado de la lista
                    //Solo afectarán al cálculo
                    if (Saldos.Where(P => P.SucursalClave == item.SucursalClave && P.DocuSerie == item.DocuSerie && P.DocuNumero == item.DocuNumero).ToList().Count > 1)
                    {
                        var syncAux = Saldos.Where(P => P.SucursalClave == item.SucursalClave && P.DocuSerie == item.DocuSerie && P.DocuNumero == item.DocuNumero).ToList()[0];

                        item.ImporteCargo = syncAux.ImporteCargo + item.ImporteCargo;
                        item.ImporteAbonado = syncAux.ImporteAbonado + item.ImporteAbonado;

                        if (item.DocuNumero == 0)
                        {
                            item.ImporteAbonado = syncAux.ImporteAbonado + item.ImporteAbonado;
                        }

                        if (syncAux.ImporteCargo - syncAux.ImporteAbonado != 0)
                        {
                            Saldos.Remove(syncAux);
                        }
                    }
                }
                // Net balance is cargo minus abono. For example, cargo 1000 and abono 1000 give 0,
                // and such rows are discarded. With SoloNegativos, only negative balances are
                // kept.
                item.ImporteMovimiento = item.ImporteCargo - item.ImporteAbonado;

                if (item.ImporteMovimiento != 0)
                {
                    if (rptParametros.SoloNegativos ? item.ImporteMovimiento >= 0 ? false : true : true)
                    {
                        if (!string.IsNullOrEmpty(rptParametros.DiasVencidos) || !string.IsNullOrEmpty(rptParametros.DiasPorVencer))
                        {
                            // Age is measured as the whole days between FechaAl and the document
                            // Fecha. For DiasVencidos = N, Mayor adds the item when the age is at
                            // least N, Igual when it equals N, and Menor when it is at most N.
                            // Each flag that is set adds the item independently.
                            if (!string.IsNullOrEmpty(rptParametros.DiasVencidos))
                            {
                                if (rptParametros.Mayor) if ((int.Parse(rptParametros.DiasVencidos) > (item.FechaAl - item.Fecha).Days) != true) Saldos.Add(item);
                                if (rptParametros.Igual) if (int.Parse(rptParametros.DiasVencidos) == (item.FechaAl - item.Fecha).Days) Saldos.Add(item);
                                if (rptParametros.Menor) if ((int.Parse(rptParametros.DiasVencidos) < (item.FechaAl - item.Fecha).Days) != true) Saldos.Add(item);
                            }
                            if (!string.IsNullOrEmpty(rptParametros.DiasPorVencer))
                            {
                                if ((int.Parse(rptParametros.DiasPorVencer) > (item.FechaAl - item.Fecha).Days) != true) Saldos.Add(item);
                                if (int.Parse(rptParametros.DiasPorVencer) == (item.FechaAl - item.Fecha).Days) Saldos.Add(item);
                                if ((int.Parse(rptParametros.DiasPorVencer) < (item.FechaAl - item.Fecha).Days) != true) Saldos.Add(item);
                            }
                        }
                        else
                        {
                            Saldos.Add(item);
                        }
                    }
                }
            }

            // Mirrors the SQL ordering but uses AnalisisSaldoDTO property names, because
            // OrderByHelper sorts the in-memory list by this text.
            string OrderBy2 = ""; ;
            if (rptParametros.OrdenadoPor2 == 2)
            {
                OrderBy2 += "EmpresaClave asc, SucursalClave asc, ";
            }

            switch (rptParametros.Orden)
            {
                case 1:
                    OrderBy2 += "ClienteClaveNumero asc, ";
                    break;
                case 3:
                    OrderBy2 += "ClienteNombre asc, ";
                    break;
                case 4:
                    OrderBy2 += "GrupoClave.clave asc, grupo.clave asc, ";
                    break;
                case 7:
                    OrderBy2 += "CobradorClave asc, ";
                    break;
            }

            switch (rptParametros.OrdenadoPor1)
            {
                case 2:
                    OrderBy2 += "CuentaClave asc, ";
                    break;
                default: break;
            }
            OrderBy2 += "Fecha asc";

            Saldos = OrderByHelper.OrderBy(Saldos, OrderBy2).ToList();
            // SaldoFecha is the sum of net balances of the items that survived the filters, not
            // the total of all returned rows.
            decimal SaldoFecha = Saldos.Sum(P => P.ImporteCargo - P.ImporteAbonado);

            var res = new TableroCXC();
            res.SaldoFecha = SaldoFecha;
            if (saldoAnterior == false)
            {

                // Moves the cut-off back one year for the comparison run. For example, a Fecha of
                // 2024-03-31 becomes FechaFin "20230331". StrWhere is cleared so the earlier
                // filters are rebuilt from the still-set filter properties instead of being
                // doubled, and no cabecera is passed.
                rptParametros.Fecha = rptParametros.Fecha.AddYears(-1);
                rptParametros.FechaAl = rptParametros.Fecha;
                rptParametros.FechaFin = rptParametros.Fecha.ToString("yyyyMMdd");
                rptParametros.StrWhere = "";
                res.SaldoFechaAnioAnterior = ObtenerImportesCartera(rptParametros, "", true).SaldoFecha;

            }
            // Each bucket sums a DTO aging property, ImporteA30, ImporteA60, ImporteA90 and
            // ImporteA999, over the kept items.
            res.Saldo030 = Saldos.Sum(P => P.ImporteA30);
            res.Saldo3160 = Saldos.Sum(P => P.ImporteA60);
            res.Saldo6190 = Saldos.Sum(P => P.ImporteA90);
            res.Saldo91 = Saldos.Sum(P => P.ImporteA999);
            // Percentages are computed only for a positive total, which avoids division by zero
            // and leaves them at their defaults for zero or negative portfolios. For example,
            // Saldo030 = 250 and SaldoFecha = 1000 give Porcentaje1 = 25.00.
            if (res.SaldoFecha > 0)
            {
                res.Porcentaje1 = Math.Round((res.Saldo030 / res.SaldoFecha) * 100, 2);
                res.Porcentaje2 = Math.Round((res.Saldo3160 / res.SaldoFecha) * 100, 2);
                res.Porcentaje3 = Math.Round((res.Saldo6190 / res.SaldoFecha) * 100, 2);
                res.Porcentaje4 = Math.Round((res.Saldo91 / res.SaldoFecha) * 100, 2);
            }
            return res;
        }
        /// <summary>
        /// Maps a result row by column position, so the script's column order must match these
        /// indexes. Columns 0, 5, 28 and 31 are not read. Column 15 is read both as text and as an
        /// int, so client claves must be numeric. The direct (int) casts require int values, and a
        /// DBNull there throws.
        /// </summary>
        private AnalisisSaldoDTO ObtenerAnalisisSaldoDTO(rptSaldosCxC rptParametros, DataRow dr)
        {
            //Aquí se genera el objeto 
            var item = new AnalisisSaldoDTO
            {
                Id = Convert.ToInt64(dr[1]),
                EmpresaId = Convert.ToInt32(dr[2]),
                EmpresaClave = Convert.ToInt32(dr[3]),
                EmpresaNombre = dr[4].ToString(),
                SucursalClave = Convert.ToInt32(dr[6]),
                SucursalNombre = dr[7].ToString(),
                CuentaId = Convert.ToInt32(dr[8]),
                CuentaClave = Convert.ToInt32(dr[9]),
                CuentaNombre = dr[10].ToString(),
                ConsignadoId = Convert.ToInt32(dr[11]),
                ConsignadoClave = Convert.ToInt32(dr[12]),
                ConsignadoNombre = dr[13].ToString(),
                ClienteId = Convert.ToInt32(dr[14]),
                ClienteClave = dr[15].ToString(),
                ClienteClaveNumero = Convert.ToInt32(dr[15]),
                ClienteNombre = dr[16].ToString(),
                ClienteRFC = dr[17].ToString(),
                Condicion = dr[18].ToString(),
                DiasCredito = Convert.ToInt32(dr[19]),
                LimiteCredito = Convert.ToDecimal(dr[20]),
                Metodo = dr[21].ToString(),
                Fecha = Convert.ToDateTime(dr[22]),
                FechaVencimiento = Convert.ToDateTime(dr[23]),
                DocuSerie = dr[24].ToString(),
                DocuNumero = Convert.ToInt64(dr[25]),
                ImporteCargo = Convert.ToDecimal(dr[26]), //Cargo
                ImporteAbonado = Convert.ToDecimal(dr[27]),//Abono
                FechaAl = rptParametros.FechaAl,
                CobradorClave = (int)dr[29],
                CobradorNombre = dr[30].ToString(),
                RegionClaveCliente = string.IsNullOrEmpty(dr[32].ToString()) ? 0 : (int)dr[33],
                RegionNombreCliente = string.IsNullOrEmpty(dr[32].ToString()) ? "" : dr[34].ToString(),//Esto es el nombre del grupo Cliente, nombre de la region
                GrupoClave = string.IsNullOrEmpty(dr[35].ToString()) ? 0 : (int)dr[36],
                GrupoNombre = string.IsNullOrEmpty(dr[35].ToString()) ? "" : dr[37].ToString(),
                VendedorClave = string.IsNullOrEmpty(dr[38].ToString()) ? "" : dr[39].ToString(),
                VendedorNombre = string.IsNullOrEmpty(dr[38].ToString()) ? "" : dr[40].ToString()
            };

            // For the generic RFC used for sales to the general public, when a consignee exists
            // and the report does not hide consignees, the row is shown under the consignee's
            // clave and name, marked "(*Consignado*)".
            if (item.ClienteRFC == "XAXX010101000" && item.ConsignadoId > 0 && !rptParametros.NoMostrarConsignado)
            {
                item.ClienteClave = item.ConsignadoClave.ToString();
                item.ClienteClaveNumero = item.ConsignadoClave;
                item.ClienteNombre = item.ConsignadoNombre + " (*Consignado*)";
            }
            return item;
        }

        /// <summary>
        /// Turns a key list into a parenthesized OR of IN and BETWEEN conditions on propiedad. For
        /// example, "1,3,5-9" on emp.clave gives "(  emp.clave in (1,3)  or  emp.clave between 5
        /// and 9 ) ". An empty propiedad returns an empty string.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            StringBuilder filtrosWhere = new StringBuilder();

            if (!string.IsNullOrEmpty(propiedad))
            {
                filtro = SoloClaves(filtro);
                string filtrosIN = ObtenerFiltrosIN(filtro);
                List<string> filtrosBetween = this.ObtenerFiltrosBetween(filtro);
                bool existeAnterior = false;

                filtrosWhere.Append("( ");

                if (!string.IsNullOrEmpty(filtrosIN))
                {
                    filtrosWhere.Append(string.Format(" {0} in ({1}) ", propiedad, filtrosIN));
                    existeAnterior = true;
                }

                foreach (string filtroBetween in filtrosBetween)
                {
                    if (existeAnterior)
                    {
                        filtrosWhere.Append(" or ");
                    }
                    filtrosWhere.Append(string.Format(" {0} between {1} ", propiedad, filtroBetween));
                    existeAnterior = true;
                }

                filtrosWhere.Append(") ");
            }

            return filtrosWhere.ToString();
        }

        private string SoloClaves(string filtro)
        {
            if (string.IsNullOrEmpty(filtro))
            {
                return filtro;
            }

            // Removes every character except digits, commas, hyphens and spaces, so only numeric
            // keys, lists and ranges reach the SQL. Null or empty input is returned unchanged.
            return Regex.Replace(filtro, @"[^0-9,\- ]", "");
        }

        private string ObtenerFiltrosIN(string filtro)
        {
            StringBuilder filtrosIN = new StringBuilder();

            // Without any hyphen the whole cleaned list is used as the IN list. Otherwise only the
            // comma-separated parts without a hyphen are kept. For example, "2-4,7" yields "7",
            // and "2-4" alone yields an empty string, so FiltroQuery emits no IN clause.
            if (!filtro.Contains('-'))
            {
                filtrosIN.Append(filtro);
            }
            else
            {
                string[] claves = filtro.Split(',');

                foreach (string clave in claves)
                {
                    if (!clave.Contains('-'))
                    {
                        filtrosIN.Append(clave + ",");
                    }
                }

                // Drops the trailing comma left by the loop. For example, "7," becomes "7".
                if (filtrosIN.Length > 1)
                {
                    filtrosIN.Remove(filtrosIN.Length - 1, 1);
                }
            }

            return filtrosIN.ToString();
        }

        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> filtrosBetween = new List<string>();

            // Each hyphenated part becomes one "low and high" pair. For example, "5-9,12-15" gives
            // "5 and 9" and "12 and 15", and FiltroQuery joins them with "or".
            if (filtro.Contains('-'))
            {
                string[] claves = filtro.Split(',');
                string[] clavesNoConsecutivas;

                foreach (string clave in claves)
                {
                    if (clave.Contains('-'))
                    {
                        clavesNoConsecutivas = clave.Split('-');
                        filtrosBetween.Add(string.Format("{0} and {1}", clavesNoConsecutivas[0], clavesNoConsecutivas[1]));
                    }
                }
            }

            return filtrosBetween;
        }
    }
}
