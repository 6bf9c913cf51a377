/*
 * Builds the receivables aging of customer documents and a credit summary derived from it.
 * ObtenerAntiguedadSaldos resolves its services from the Spring context and appends report filters
 * both to the caller's rptParametros.StrWhere and to a separate, narrower filter. It can restrict
 * the query to customers that have a balance, fills the placeholders of a SQL template read from
 * disk, and runs it in the current NHibernate transaction. It then merges, filters and sorts the
 * rows in memory. ObtenerSaldoClienteCXC uses that list to work out the credit limit, used,
 * overdue and available amounts, and ListaClaves quotes comma-separated keys for SQL IN lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Transactions;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Data;
using Spring.Context;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// The aging of the customers' documents (the rows of the balance analysis), filtered and ordered
        /// as the report parameters say; ObtenerSaldoClienteCXC sums them into the credit information.
        /// </summary>
        public List<AnalisisSaldoDTO> ObtenerAntiguedadSaldos(rptSaldosCxC rptParametros, string ClienteCabecera)
        {
            // Services come from the Spring application context by object name; the cast with "as"
            // yields null if the object does not implement the interface.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos Servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosVenta serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            // Both transactions are taken for the same database key; sqlTransaction runs the main
            // aging query and transac runs the lookup queries.
            SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            IServiciosCliente ServiciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            List<AnalisisSaldoDTO> lstDatos = new List<AnalisisSaldoDTO>();
            DataTable dt;

            SqlTransaction transac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The title is the upper-cased report name followed by the date range text as it
            // stands.
            param.Titulo = rptParametros.NombreReporte.ToUpper() + rptParametros.RangoFechas;
            param.TipoReporte = "true";
            param.Entidad = "rptAntiguedadSaldos";

            // Content option 5 replaces the entity label with the collection follow-up title.
            if (rptParametros.Contenido == 5)
            {
                param.Entidad = "SEGUIMIENTO DE COBRANZA";
            }

            param.Hql = "";
            param.OcultarEncabezados = false;
            param.IsTotalesDetalles = rptParametros.Contenido.ToString();
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            param.Seleccion = JsonManager.ConvertObjectToJSON(rptParametros);
            param.Rango = rptParametros.RangoFechas;
            string ClienteFiltro = "";
            // This captures StrWhere before any filter is appended, so it only receives the
            // company, branch, account, series and folio conditions from the block further down.
            string where = rptParametros.StrWhere;
            string whereSucursal = "";
            // These additions change StrWhere on the caller's rptParametros object itself, so the
            // filters remain on that object after the method returns.
            if (!string.IsNullOrEmpty(rptParametros.Empresa))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("emp.clave", rptParametros.Empresa);
            }
            // A header customer expands to the customers linked to it through idClienteCabecera
            // plus the header keys themselves. For example, "A01" with linked "B1" and "B2" gives
            // "B1,B2,A01". If no linked customer exists, ClienteFiltro stays empty and no customer
            // filter comes from the header.
            if (!string.IsNullOrEmpty(ClienteCabecera))
            {
                string ClienteAntiguoNuevo = "select c.clave from tblclientes as c where c.idClienteCabecera in(select id from tblclientes as c2 where clave in(" + ListaClaves(ClienteCabecera) + ")) ";
                ClienteFiltro = "";
                dt = Servicios.ObtenerDataTable(transac, ClienteAntiguoNuevo);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        ClienteFiltro = ClienteFiltro + row[0] + ",";
                    }

                    ClienteFiltro += ClienteCabecera;
                    
                }
            }
            if (!string.IsNullOrEmpty(rptParametros.Cuenta))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("cxc.clave", rptParametros.Cuenta);
            }
            
            if (!string.IsNullOrEmpty(rptParametros.Cliente))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("cliente.clave", rptParametros.Cliente);
            }

            if (!string.IsNullOrEmpty(rptParametros.Consignado))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("consignado.clave", rptParametros.Consignado);
            }
            if (!string.IsNullOrEmpty(rptParametros.GrupoCliente))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("grupoTipo.clave", rptParametros.GrupoCliente);
            }
            if (!string.IsNullOrEmpty(rptParametros.VendedorCliente))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("vendedor.clave", rptParametros.VendedorCliente);
            }
            if (!string.IsNullOrEmpty(rptParametros.Serie))
            {
                // Series and RFC are compared as literal strings with single quotes doubled,
                // instead of going through FiltroQuery.
                rptParametros.StrWhere = rptParametros.StrWhere + " and md.docuSerie = '" + rptParametros.Serie.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(rptParametros.Folio))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("md.docuNumero", rptParametros.Folio);
            }
            
            if (!string.IsNullOrEmpty(rptParametros.ClienteCobrador))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and " + FiltroQuery("cobrador.Clave", rptParametros.ClienteCobrador);
            }
            if (!string.IsNullOrEmpty(rptParametros.ClienteRfc))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and (cliente.rfc = '" + rptParametros.ClienteRfc.Replace("'", "''") + "')";
            }

            // Branch appears only in this narrower filter, which feeds the customers-with-balance
            // lookup and not the main query.
            if (!string.IsNullOrEmpty(rptParametros.Empresa))
            {
                where = where + " and " + FiltroQuery("emp.clave", rptParametros.Empresa);
            }
            if (!string.IsNullOrEmpty(rptParametros.Sucursal))
            {
                where = where + " and " + FiltroQuery("suc.clave", rptParametros.Sucursal);
            }
            if (!string.IsNullOrEmpty(rptParametros.Cuenta))
            {
                where = where + " and " + FiltroQuery("cxc.clave", rptParametros.Cuenta);
            }
            if (!string.IsNullOrEmpty(rptParametros.Serie))
            {
                where = where + " and md.docuSerie = '" + rptParametros.Serie.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(rptParametros.Folio))
            {
                where = where + " and " + FiltroQuery("md.docuNumero", rptParametros.Folio);
            }

            // For example, OrdenadoPor2 = 2, Orden = 3 and OrdenadoPor1 = 2 give "order by
            // emp.clave asc, suc.clave asc, cliente.nombre asc, cxc.clave asc, m.fecha asc". Every
            // choice ends with a comma, which the final m.fecha term closes.
            string orderBy = "order by ";
            if (rptParametros.OrdenadoPor2 == 2)
            {
                orderBy += "emp.clave asc, suc.clave asc, ";
            }

            switch (rptParametros.Orden)
            {
                case 1:
                orderBy += "cliente.clave asc, ";
                    break;
                case 3:
                orderBy += "cliente.nombre asc, ";
                    break;
                case 4:
                orderBy += "grupoTipo.clave asc, grupo.clave asc, ";
                    break;
                case 7:
                orderBy += "cobrador.clave asc, ";
                    break;
            }

            switch (rptParametros.OrdenadoPor1)
            {
                case 2:
                    orderBy += "cxc.clave asc, ";
                    break;                
            }
            
            orderBy += "m.fecha asc";

            string pathFile = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
            // The aging SQL is a template file under Scripts\CuentasPorCobrar in the application's
            // base directory; its @@ tokens are filled in below.
            string fileName = pathFile + "Scripts\\CuentasPorCobrar\\AntiguedadSaldos.sql";

            string cadena = Tools.LeerArchivo(fileName);

            if (string.IsNullOrEmpty(rptParametros.StrWhere))
            {
                rptParametros.StrWhere = "";
            }

            // If "where" appears anywhere, the whole filter comes back lowercased, quoted values
            // included, with every "where" turned into " and ". For example, "where x = 1" becomes
            // " and  x = 1". Otherwise the text is kept unchanged.
            rptParametros.StrWhere = rptParametros.StrWhere.ToLower().Contains("where") ? rptParametros.StrWhere.ToLower().Replace("where", " and ") : rptParametros.StrWhere;
            List<int> lstIdClientesConSaldo = new List<int>();
            string whereSoloConSaldo = "";
            // The customers-with-balance lookup runs only when neither a customer nor a header
            // filter is given. If it returns no ids, no id restriction is added.
            if (string.IsNullOrEmpty(rptParametros.Cliente) && string.IsNullOrEmpty(ClienteFiltro))
            {
                lstIdClientesConSaldo = ServiciosCliente.ObtenerIdClientesConSaldoSQL(where, rptParametros.FechaFin.ToString());
            }

            if (lstIdClientesConSaldo.Count > 0)
            {
                string ids = string.Join(",", lstIdClientesConSaldo.ToArray());

                whereSoloConSaldo = " and (cliente.Id in (" + ids + "))";
            }
            if (!string.IsNullOrEmpty(ClienteFiltro))
            {
                rptParametros.StrWhere = rptParametros.StrWhere + " and (cliente.Clave in (" + ListaClaves(ClienteFiltro) + "))";
            }
            rptParametros.StrWhere += whereSoloConSaldo;

            bool SucursalesAsignadas = false;

            string str = "select u.puedeVerCarteraSucursales from tblUsuarios as u where id = " + sm.idUsuario;
            dt = Servicios.ObtenerDataTable(transac, str);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    SucursalesAsignadas = bool.Parse(row[0].ToString());
                }
            }

            // String.Replace is case-sensitive, so "@@Where" does not consume the start of
            // "@@whereSucursal". whereSucursal is empty here, so that token is simply removed. The
            // SoloComprobantesConSaldo flag is inverted: true writes "0" and false writes "1".
            cadena = cadena.Replace("@@FechaFin", rptParametros.FechaFin)
                .Replace("@@Where", rptParametros.StrWhere)
                .Replace("@@OrderBy", orderBy)
                .Replace("@@SoloComprobantesConSaldo", rptParametros.SoloComprobantesConSaldo ? "0" : "1")
                .Replace("@@whereSucursal", whereSucursal);

            dt = Servicios.ObtenerDataTable(sqlTransaction, cadena);

            foreach (DataRow Fila in dt.Rows)
            {
                AnalisisSaldoDTO dto = ObtenerAnalisisSaldoDTO(rptParametros, Fila);

                // A row with no series and number 0 is folded into an earlier "SC"/0 entry of the
                // same account, but only when exactly one such entry exists. For example, an
                // earlier entry with charge 100 and paid 40 plus this row with charge 50 and paid
                // 0 leaves this row at 150/40 and drops the earlier entry.
                if (string.IsNullOrEmpty(dto.DocuSerie) && dto.DocuNumero == 0)
                {
                    if (lstDatos.Where(P => P.DocuSerie == "SC" && P.DocuNumero == 0 && P.CuentaId == dto.CuentaId).ToList().Count == 1)
                    {
                        AnalisisSaldoDTO dtoTemp = lstDatos.Where(P => P.DocuSerie == "SC" && P.DocuNumero == 0 && P.CuentaId == dto.CuentaId).ToList()[0];
                        dto.ImporteCargo = dtoTemp.ImporteCargo + dto.ImporteCargo;
                        dto.ImporteAbonado = dtoTemp.ImporteAbonado + dto.ImporteAbonado;
                        lstDatos.Remove(dtoTemp);
                    }
                }
                else
                {
                    // Merging here happens only when more than one earlier entry shares this
                    // series and number, and it uses the first of them. For number 0 the paid
                    // amount is summed a second time: an earlier 10 plus 5 gives 15, and then 10 +
                    // 15 gives 25.
                    if (lstDatos.Where(P => P.DocuSerie == dto.DocuSerie && P.DocuNumero == dto.DocuNumero).ToList().Count > 1)
                    {
                        AnalisisSaldoDTO dtoTemp = lstDatos.Where(P => P.DocuSerie == dto.DocuSerie && P.DocuNumero == dto.DocuNumero).ToList()[0];
                        dto.ImporteCargo = dtoTemp.ImporteCargo + dto.ImporteCargo;
                        dto.ImporteAbonado = dtoTemp.ImporteAbonado + dto.ImporteAbonado;
                        if (dto.DocuNumero == 0 ) 
                        {
                            dto.ImporteAbonado = dtoTemp.ImporteAbonado + dto.ImporteAbonado;
                        }

                        // The earlier entry is removed only when its own charge minus paid is
                        // non-zero; a settled earlier entry stays in the list next to the merged
                        // row.
                        if ((dtoTemp.ImporteCargo - dtoTemp.ImporteAbonado) != 0)
                        {
                            lstDatos.Remove(dtoTemp);
                        }
                    }
                }

                dto.ImporteMovimiento = dto.ImporteCargo - dto.ImporteAbonado;

                // Rows with a zero balance are always dropped. When SoloNegativos is set, only
                // negative balances pass on to the day filters.
                if (dto.ImporteMovimiento != 0 && (rptParametros.SoloNegativos ? dto.ImporteMovimiento < 0 ? true : false : true))
                {
                    // The age in days is FechaAl minus Fecha. int.Parse throws on non-numeric
                    // text, and casting FechaAl throws if it has no value. The Mayor, Igual and
                    // Menor flags are each checked independently, so one row can be added more
                    // than once.
                    if (!string.IsNullOrEmpty(rptParametros.DiasVencidos) || !string.IsNullOrEmpty(rptParametros.DiasPorVencer))
                    {
                        if (!string.IsNullOrEmpty(rptParametros.DiasVencidos))
                        {


                            if (rptParametros.Mayor)
                                if (int.Parse(rptParametros.DiasVencidos) <= ((DateTime)dto.FechaAl - dto.Fecha).Days) { lstDatos.Add(dto); }
                            if (rptParametros.Igual)
                            {
                                if (int.Parse(rptParametros.DiasVencidos) == ((DateTime)dto.FechaAl - dto.Fecha).Days) { lstDatos.Add(dto); }

                            }
                            if (rptParametros.Menor)
                            {
                                if (int.Parse(rptParametros.DiasVencidos) >= ((DateTime)dto.FechaAl - dto.Fecha).Days) { lstDatos.Add(dto); }
                            }
                        }
                        if (!string.IsNullOrEmpty(rptParametros.DiasPorVencer))
                        {
                            if (int.Parse(rptParametros.DiasPorVencer) <= ((DateTime)dto.FechaAl - dto.Fecha).Days) { lstDatos.Add(dto); }
                            if (int.Parse(rptParametros.DiasPorVencer) == ((DateTime)dto.FechaAl - dto.Fecha).Days) { lstDatos.Add(dto); }
                            if (int.Parse(rptParametros.DiasPorVencer) >= ((DateTime)dto.FechaAl - dto.Fecha).Days) { lstDatos.Add(dto); }
                        }
                    }
                    else
                    {
                        // With no day filters, every row that passes the balance checks is kept.
                        lstDatos.Add(dto);
                    }
                }
            }
            // The in-memory sort is a string-based OrderBy over DTO property names. It follows the
            // SQL ordering because merging and filtering above can change the order of the list.
            string strOrderby = "";

            if (rptParametros.OrdenadoPor2 == 2)
            {
                strOrderby += "EmpresaClave asc, SucursalClave asc, ";
            }


            switch (rptParametros.Orden)
            {
                case 1:
                    strOrderby += "ClienteClaveNumero asc, ";
                    break;
                case 3:
                    strOrderby += "ClienteNombre asc, ";
                    break;
                case 4:
                    strOrderby += "GrupoClave.clave asc, grupo.clave asc, ";
                    break;
                case 7:
                    strOrderby += "CobradorClave asc, ";
                    break;
            }

            switch (rptParametros.OrdenadoPor1)
            {
                case 2:
                    strOrderby += "CuentaClave asc, ";
                    break;                
            }

            strOrderby += "Fecha asc";
            
            lstDatos = lstDatos.OrderBy(strOrderby).ToList();
            return lstDatos;
        }

        /// <summary>
        /// Builds the credit panel for one customer from the aging rows. The same rptParametros
        /// object is passed on, so its StrWhere gains the filters appended by
        /// ObtenerAntiguedadSaldos.
        /// </summary>
        public InformacionCrediticia ObtenerSaldoClienteCXC(rptSaldosCxC rptParametros, string ClienteCabecera)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos Servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosVenta serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            List<AnalisisSaldoDTO> lstDatos = ObtenerAntiguedadSaldos(rptParametros, ClienteCabecera);
            decimal TotalSaldoGeneral = lstDatos.Sum(P => P.ImporteCargo - P.ImporteAbonado);
            // The customer's general balance from the sales service decides the case. When it is
            // zero, the not-due, used and overdue amounts are all zero and the whole limit counts
            // as available.
            decimal res = serviciosVenta.ObtenerSaldoGeneralCliente(rptParametros.IdCliente, 0);

            InformacionCrediticia InfoCrediticia = new InformacionCrediticia();
            // Overdue is used minus not-due. For example, used 1000 and not-due 300 give overdue
            // 700.
            InfoCrediticia.Vencer = res == 0 ? 0 : lstDatos.Sum(P => P.ImporteNoVencido);
            InfoCrediticia.Utilizado = res == 0 ? 0 : lstDatos.Sum(P => P.ImporteCargo - P.ImporteAbonado);
            InfoCrediticia.Vencido = res == 0 ? 0 : InfoCrediticia.Utilizado - InfoCrediticia.Vencer;
            // Customer data is looked up by the report's customer key, with quotes doubled,
            // whereas the general balance above uses IdCliente. A null key becomes ''.
            string claveCliente = "'" + (rptParametros.Cliente ?? "").Trim().Replace("'", "''") + "'";
            // These three scalar queries run on the session connection string, not inside the
            // report transaction.
            InfoCrediticia.DiasCredito = Servicios.ExecuteScalar(sm.cadenaConexion, "(select top 1 fp.nombre from tblclientes c with(nolock) inner join tblFormasPago fp with(nolock) on c.idFormaPago = fp.id where c.clave = " + claveCliente + ")").ToString();
            InfoCrediticia.CreditoSuspendido = (bool)Servicios.ExecuteScalar(sm.cadenaConexion, "(select top 1 c.suspenderCredito from tblclientes c with(nolock) where c.clave = " + claveCliente + ")");
            // The stored limit is multiplied by 1000, with null read as 0. For example, 5 gives
            // 5000, and with 4000 used the available amount is 1000.
            InfoCrediticia.LimiteCredito = (decimal)Servicios.ExecuteScalar(sm.cadenaConexion, "(select isnull(c.limiteCredito,0) *1000 from tblclientes c where c.clave = " + claveCliente + ")");
            InfoCrediticia.Disponible = (res == 0 ? InfoCrediticia.LimiteCredito : InfoCrediticia.LimiteCredito - InfoCrediticia.Utilizado);
            return InfoCrediticia;
        }

        /// <summary>
        /// Splits on commas, drops empty entries, trims each key, doubles its single quotes and
        /// wraps it in quotes. For example, "A, O'B,,C" becomes "'A','O''B','C'". Input made only
        /// of commas yields an empty string.
        /// </summary>
        private static string ListaClaves(string claves)
        {
            return string.Join(",", claves.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => "'" + c.Trim().Replace("'", "''") + "'").ToArray());
        }
    }
}
