/*
 * Builds the query text for a receivables (tipo 1) or payables (tipo 2) balance report from a
 * positional array of string parameters. Before building it, unless EsCALNORIA or EsTALLANEX
 * returns true, it runs a committed SQL update that copies company and branch ids from movement
 * headers onto detail rows that lack them. It then assembles a select list, joins, where filters
 * and an order by clause, and returns that text. The filters cover ids with balance, branch
 * permissions, cut-off date, series and number, and nonzero document balance, each depending on
 * tipo and the parameters. Services are fetched by object name from the Spring application
 * context.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {

        /// <summary>
        /// Contruye la consulta para saldos.
        /// </summary>
        /// <param name="tipo">Tipo(1: CXC/2: CXP).</param>
        /// <param name="parametros">Array de String con los parametros para construir la consula.</param>
        /// <returns>Regresa el string listo para la consulta.</returns>
        private string ConstruccionParaConsultaSaldoWebServices(int tipo, string[] parametros, string claveCliente = "")
        {
            // The services are looked up by name in the Spring context, so each name must match a
            // configured object or the cast fails.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCliente ServiciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            List<object> listaResultados = new List<object>();
            StringBuilder select = new StringBuilder();
            StringBuilder general = new StringBuilder();
            StringBuilder ordenar = new StringBuilder();
            string prioridadOrden = "";
            string prioridadOrden2 = "";
            string prioridadOrden3 = "";
            string campoOrden = "";
            string desde = "";
            string hasta = "";
            int grupo = 0;

            if (tipo == 1)
            {
                if (parametros.Length > 19)
                {
                    grupo = int.Parse(parametros.GetValue(19).ToString());
                }
            }

            // Positions 29 and 33 are read only when the array is long enough, and default to
            // false otherwise; bool.Parse throws on any text other than true or false.
            bool filtrosAdicionales = (parametros.Count() > 29) ? bool.Parse(parametros[29]) : false;
            bool moneda = (parametros.Count() > 33) ? bool.Parse(parametros[33]) : false;

            // Entity and alias names are chosen once from tipo and reused throughout the query, so
            // any tipo other than 1 gets the payables names.
            string nombrecc = tipo == 1 ? "MovimientoCXC" : "MovimientoCXP";
            string nombreca = tipo == 1 ? "ConceptoCargoAbonoCXC" : "ConceptoCargoAbonoCXP";
            string nc = tipo == 1 ? "CXC" : "CXP";
            string mcd = tipo == 1 ? "MovimientoCXCDetalle" : "MovimientoCXPDetalle";
            string nombreCte = tipo == 1 ? "Cliente" : "Proveedor";
            string nombreCP = tipo == 1 ? "CuentaPorCobrar" : "CuentaPorPagar";
            bool filtrarPorId = false;
            bool filtroCaracterCXC = false;

            // ordenar collects pipe-separated true/false flags; its first flag records whether
            // position 4 equals "1".
            ordenar.Append(parametros.GetValue(4).ToString() == "1" ? "true|" : "false|");

            // Position 8 sets the direction for every order by term: "1" gives asc and anything
            // else desc.
            prioridadOrden = parametros.GetValue(8).ToString() == "1" ? "asc" : "desc";

            string semboloCuenta = filtroCaracterCXC ? "'" : "";

            // Positions 21, 22 and 23 hold the document series, document number and range count.
            string serieMov = parametros.Length < 20 ? "" : parametros.GetValue(21).ToString();
            string numMov = parametros.Length < 20 ? "0" : parametros.GetValue(22).ToString();
            int numeroRangos = parametros.Length < 20 ? 0 : int.Parse(parametros.GetValue(23).ToString());

            /*Definido de esta manera hasta el momento en el que se habilite el manejo de cierres de cartera*/
            desde = Convert.ToDateTime(parametros.GetValue(0).ToString()).Year.ToString() + "0101";
            // hasta is the date at position 0 in yyyyMMdd form; SQL convert style 112 produces the
            // same form, so the later string comparisons with <= order dates chronologically.
            hasta = Convert.ToDateTime(parametros.GetValue(0).ToString()).ToString("yyyyMMdd");


            // This step runs only when neither EsCALNORIA nor EsTALLANEX returns true.
            if (!(EsCALNORIA() || EsTALLANEX()))
            {
                /*CODIGO SIN RELACION A CALNORIA O A TALLANEX*/
                using (SqlConnection conex = new SqlConnection(this.sm.cadenaConexion))
                {
                    conex.Open();
                    SqlCommand command = conex.CreateCommand();
                    SqlTransaction transaction = conex.BeginTransaction();
                    // The update gets a 10-second timeout and its own transaction, separate from
                    // the report query built later.
                    command.CommandTimeout = 10;
                    command.Connection = conex;
                    command.Transaction = transaction;

                    try
                    {
                        // Fills idEmpresa and idSucursal on detail rows where they are null or 0,
                        // taking the values from the header movement they belong to.
                        command.CommandText = @"update det
                    set det.idempresa = cxc.idEmpresa, det.idsucursal = cxc.idSucursal
                    from tblMovimientosCXCDetalle det with(rowlock)
                    inner join tblMovimientosCXC cxc with(rowlock) on cxc.id = det.idMovimientoCXC
                    where det.idEmpresa is null or det.idEmpresa = 0";
                        command.ExecuteNonQuery();
                        // Failures are rolled back and swallowed, including a failed rollback, so
                        // query building continues whether or not the update succeeded.
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        try
                        {
                            transaction.Rollback();
                        }
                        catch (Exception)
                        {
                            /* error al hacer rollback */
                        }
                    }
                }//using conexion
            }

            // The column order fixes each value's position in a result row, so anything reading
            // rows by index depends on it; nullif turns a vendor key of 0 into null.
            string sacarInformacionSELECT = " det.FechaCancelacion, c.Id, c.Direccion, nullif(va.Clave,0), nullif(va.Nombre,''), det."
                + nc + ".Clave, c.Clave, c.Nombre, det." + nombreca
                + ".NombreCorto, det.DocuSerie, det.DocuNumero, det." + nombrecc
                + ".Empresa.Id, det." + nombrecc + ".Empresa.Clave, det." + nombrecc + ".Empresa.Nombre, det.FechaVencimiento, det."
                + nombrecc + ".Fecha, c.TotalReporte.Clave, c.TotalReporte.Nombre, det."
                + nombrecc + ".TipoPoliza.Clave, det." + nombrecc + ".Clave, det."
                + nombrecc + ".Sucursal.Clave, det." + nombrecc + ".Sucursal.Nombre, det.ImporteCargo, det.ImporteAbonado, det.ImporteAbono, det.FormaPago, coalesce(c.Rfc,''), det.Id, det.DocuAfectaSerie, det.DocuAfectaNumero ";

            if (tipo == 1)
            {
                MovimientoCXCDetalle movDetCXC = new MovimientoCXCDetalle();
                Cliente cte = new Cliente();
                FormaPago fpCxc = new FormaPago();
                // When moneda is false, literal '' or 0 placeholders stand in for the currency
                // columns, so the column count and positions stay the same. Parameter 1 chooses
                // the consignee address (dirCon) over the client address (dirCli).
                sacarInformacionSELECT += ", det.Diferencia , det.ImporteFactura , coalesce(con.Clave,0) , coalesce(con.Nombre,'') , det.FolioPago , c.SuspenderCredito , det.ConceptoCargoAbonoCXC.Tipo.Clave , det.CXC.Nombre , coalesce(grupo.Clave, 0) , coalesce(grupo.Nombre, '') , coalesce(grupoTipo.Clave, 0) , coalesce(grupoTipo.Nombre, '') , coalesce(grupoTipo.Orden, 0) , coalesce(det.NumeroGuia, '') , coalesce(venta.TipoCambio, coalesce(det.ImpMonedaExtranjera,0)) , coalesce(c.DatosContactoUno,'') , coalesce(det.Iva,0) , coalesce(det.SubTotal,0) , coalesce(c.FormaPago.Id,0) , coalesce((select fp.Nombre from FormaPago fp where fp.Id = c.FormaPago.Id),'') , coalesce(c.LimiteCredito,0) "
                + (moneda ? ", coalesce(moneda.Clave,'') " : ",''")
                + ", coalesce(det.IdEmpresaFormula,0) , coalesce(det.IdSucursalFormula,0) "
                + (moneda ? ", coalesce(moneda.Nombre,'Sin moneda en cartera') " : ", ''")
                + (moneda ? ", coalesce(moneda.TipoMoneda.Id,0) " : ", 0")
                + ", coalesce(det.Venta.TipoFormaPago,1)"
                + (bool.Parse(parametros.GetValue(1).ToString()) ? ", dirCon " : ", dirCli ")
                + ", coalesce(zon.Clave, 0) , coalesce(zon.Nombre, '') , coalesce(venta.Id, 0) , coalesce(cuentaVenta.Clave, 0) , coalesce(cuentaVenta.Nombre, '') , coalesce(det.EsPPD, 0) ";
            }
            else
            {
                MovimientoCXPDetalle movDetCXP = new MovimientoCXPDetalle();
                // The payables list has a different shape from the receivables list, so row
                // positions after the shared columns depend on tipo.
                sacarInformacionSELECT += ", det.FacturaProveedor , det.ConceptoCargoAbonoCXP.Clave , det.ConceptoCargoAbonoCXP.Id , det.CargoAbono , det.Diferencia , det.ImporteFactura , det.CXP.Nombre , coalesce((select coalesce(compra.TipoCambio,0) from Compra compra where compra.Id = det.Compra.Id), 0) , coalesce(grupo.Clave, 0) , coalesce(grupo.Nombre, '') , det.FechaEmisionProveedor , coalesce(det.IvaGrabado,0) , coalesce(det.SubtotalGrabado,0) , coalesce(det.IvaRetenido,0) , coalesce(det.IsrRetenido,0) , coalesce(det.Ieps,0) ";
            }

            // Every alias used in the select list is declared here. The moneda join is added only
            // under the same flag that selects currency columns, and the receivables-only aliases
            // are joined only for tipo 1.
            select.Append("select " + sacarInformacionSELECT + "from " + mcd + " det "
                + (tipo == 1 ? "left join det.Venta venta " : "" )
                + (tipo == 1 ? "left join venta.CuentaVenta cuentaVenta " : "")
                + (moneda ? "left join det.Moneda moneda " : "")
                + (tipo == 1 ? "left join det.Consignado con left join con.Zona zon left join con.Direccion dirCon left join det.Cliente.Grupo grupo left join det.Cliente.Grupo.GrupoTipo as grupoTipo " : " left join det.Proveedor.Grupo grupo ")
                + "inner join det."
                + nombreCte + " c left join c.VendedorAsignado va " + (tipo == 1 ? "left join c.Direccion dirCli " : ""));

            string buscarCxcClavesRestriccion = "";
            string filtroPorCVC = "";

            if (tipo == 1)
            {
                // When present, position 38 is a comma-separated list of sales-account keys that
                // is inserted as written into an in clause.
                if (parametros.Length >= 38)
                {
                    if (parametros.Count() >= 37)
                    {
                        if (!string.IsNullOrEmpty(parametros.GetValue(38).ToString()))
                        {
                            filtroPorCVC = " and (venta.CuentaVenta.Clave in (" + parametros.GetValue(38).ToString() + "))";
                        }
                    }
                }
            }

            if (tipo == 1)
            {
                if (!filtrarPorId)
                {
                    // With no single client requested, the report is restricted to clients with a
                    // balance, computed from the position 11 filter and the position 0 date. An
                    // empty list adds no restriction.
                    if (claveCliente == "")
                    {
                        /*CAMBIOS REALIZADOS POR TEMA DE SALDOS*/
                        IList<int> listaClientes = ServiciosCliente.ObtenerIdClientesConSaldo(parametros[11].ToString(), true, parametros.GetValue(0).ToString());
                        /*CAMBIOS REALIZADOS POR TEMA DE SALDOS*/

                        if (listaClientes.Count > 0)
                        {
                            string cadenaIds = string.Join(",", listaClientes.ToArray());
                            if (!String.IsNullOrEmpty(cadenaIds))
                            {
                                buscarCxcClavesRestriccion = " and (det.Cliente.Id in (" + cadenaIds + "))";
                            }
                        }
                    }
                }
            }

            if (tipo == 2)
            {
                IServiciosProveedor ServiciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
                if (claveCliente == "")
                {
                    /*CAMBIOS REALIZADOS POR TEMA DE SALDOS*/
                    IList<int> listaClientes = ServiciosProveedor.ObtenerIdProveedoresConSaldo(parametros[11].ToString(), true, parametros.GetValue(0).ToString());
                    /*CAMBIOS REALIZADOS POR TEMA DE SALDOS*/
                    if (listaClientes.Count > 0)
                    {
                        string cadenaIds = string.Join(",", listaClientes.ToArray());
                        buscarCxcClavesRestriccion = " and (det.Proveedor.Id in (" + cadenaIds + "))";
                    }
                }
            }

            // Users not allowed to see the whole portfolio by branch are limited to their
            // permitted branch ids and to movements dated on or before hasta.
            bool verCarteraPorSucursales = servicioUsuario.ObtenerUsuarioVerCarteraSucursales(int.Parse(new SessionManager().idUsuario));
            string idSucursalesPermiso = servicioUsuario.ObtenerIdSucursalesPermiso(int.Parse(sm.idUsuario));

            // Position 11 is a ready-made where fragment appended as written; the branch clause
            // then continues it with "and", or opens the where when there is no fragment.
            if (parametros.GetValue(11).ToString() != "")
            {
                select.Append(parametros.GetValue(11).ToString());
                if (!verCarteraPorSucursales)
                    select.Append(string.Format("and (det.MovimientoCXC.Sucursal.Id in ( " + idSucursalesPermiso +
                        " ) and convert(varchar,det." + nombrecc + ".Fecha,112) <= '{0}') ", hasta));
            }
            else
            {
                if (!verCarteraPorSucursales)
                    select.Append(string.Format("where (det.MovimientoCXC.Sucursal.Id in ( " + idSucursalesPermiso +
                        ") and convert(varchar,det." + nombrecc + ".Fecha,112) <= '{0}' )", hasta));
            }

            // Keeps rows whose cancellation date, or their movement date when there is no
            // cancellation, falls on or before hasta, or whose movement date does.
            select.Append(" and (convert(varchar,coalesce(det.FechaCancelacion,det." + nombrecc + ".Fecha),112) <= '" + hasta + "' " +
                "or convert(varchar,det." + nombrecc + ".Fecha,112) <='" + hasta + "') ");

            if (tipo == 1)
            {
                select.Append(filtroPorCVC);
                if (claveCliente != "")
                {
                    // A given claveCliente replaces the balance-based id list and is appended
                    // unquoted, compared against the client's Clave because filtrarPorId is false.
                    select.Append(" and det.Cliente." + (filtrarPorId ? "Id" : "Clave") + " = " + claveCliente);
                }
                else
                {
                    if (!string.IsNullOrEmpty(buscarCxcClavesRestriccion))
                    {
                        select.Append(buscarCxcClavesRestriccion);
                    }
                }

                // With no document number at position 22, a correlated subquery keeps only
                // documents whose balance up to hasta is nonzero. The balance is total charges
                // minus total payments plus differences, summed over rows of the same account,
                // client, series, number and formula company and branch. For example, charges of
                // 100 and payments of 60 plus a difference of 40 give 0, so the document is
                // dropped.
                if (string.IsNullOrEmpty(parametros[22]))
                {
                    //Modificado para saber si el movimiento tiene saldo.
                    select.Append(" and (select sum(coalesce(det2.ImporteCargo,0)) - sum(coalesce(det2.ImporteAbono + isnull(det2.Diferencia,0),0)) from MovimientoCXCDetalle det2 where 1=1 " + (filtroCaracterCXC ? "" : "and (det2.CXC.Id = det.CXC.Id) ") + "and (det2.Cliente.Id = det.Cliente.Id) and (coalesce(det2.DocuSerie,'') = coalesce(det.DocuSerie,'')) and (det2.DocuNumero = det.DocuNumero) and (det2.IdEmpresaFormula = det.IdEmpresaFormula) and (det2.IdSucursalFormula = det.IdSucursalFormula) and (convert(varchar,coalesce(det2.FechaCancelacion, det2.MovimientoCXC.Fecha),112) <= '" + hasta + "' or convert(varchar,det2.MovimientoCXC.Fecha,112) <='" + hasta + "') ) != 0 ");
                }
            }

            if (tipo == 2)
            {
                if (!string.IsNullOrEmpty(buscarCxcClavesRestriccion))
                {
                    select.Append(buscarCxcClavesRestriccion);
                }
            }

            if (!string.IsNullOrEmpty(serieMov))
            {
                // Single quotes are doubled so the value stays inside its SQL literal; a match on
                // either the document's own series or the series it affects is enough.
                select.Append(string.Format(" and (det.DocuSerie = '{0}' or det.DocuAfectaSerie = '{0}') ", serieMov.Replace("'", "''")));
            }

            if (!string.IsNullOrEmpty(numMov))
            {
                select.Append(string.Format(" and (det.DocuNumero = '{0}' or det.DocuAfectaNumero = '{0}') ", numMov.Replace("'", "''")));
            }

            // Because && binds tighter than ||, this runs when position 7 holds a real value, or
            // when position 4 is "4".
            if (parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3" || parametros.GetValue(4).ToString() == "4")
            {
                //Modificado para ordenar por serie y más numero
                prioridadOrden2 = parametros.GetValue(7).ToString().Split(',')[0];
                // Position 7 is read as "fieldA,fieldB". With "det.DocuSerie,det.DocuNumero" and
                // direction asc, this yields "det.DocuSerie asc, det.DocuNumero asc".
                prioridadOrden3 = parametros.GetValue(7).ToString().Split(',')[1];
                general.Append(string.Format("{0} {1}, {2} {1}", prioridadOrden2, prioridadOrden, prioridadOrden3));
            }
            if (parametros.GetValue(6).ToString() != "" && parametros.GetValue(6).ToString() != "ninguno")
            {
                campoOrden = parametros.GetValue(6).ToString();
                // The separator is added only under the non-"4" half of the earlier condition,
                // when a series and number ordering precedes this field.
                if (parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3")
                {
                    general.Append(", ");
                }
                general.Append(string.Format("{0} {1}", campoOrden, prioridadOrden));
                // Compares against "det.CXC.Clave" or "det.CXP.Clave", built by appending the
                // letter C or P according to nombreCP.
                if (parametros.GetValue(6).ToString() == "det.CX" + (nombreCP == "CuentaPorCobrar" ? 'C' : 'P') + ".Clave")
                {
                    ordenar.Append("true|false|");
                }
                else if (parametros.GetValue(6).ToString() == "det.Moneda.Clave")
                {
                    ordenar.Append("false|false|");
                }
            }
            else
            {
                ordenar.Append("false|false|");
            }


            string ordenGroupBy = select.ToString() + " order by " + general.ToString();

            // Drops a trailing ", " so the order by clause ends on a field name.
            if (ordenGroupBy.EndsWith(", "))
            {
                ordenGroupBy = ordenGroupBy.Substring(0, ordenGroupBy.Length - 2);
            }

            string desde2 = parametros.GetValue(12).ToString().Replace(" DEL", " AL");

            if (!string.IsNullOrEmpty(semboloCuenta))
            {
                ordenar.Append(semboloCuenta);
            }

            ordenar.Append("|" + (parametros.Length > 33 ? parametros.GetValue(33).ToString() : "false"));

            // filtrarPorMoneda is true only when position 4 is "4". It is written into ordenar
            // together with whether the ordering field is the currency key.
            bool filtrarPorMoneda = parametros.GetValue(4).ToString() == "4" ? true : false;

            if (parametros.GetValue(6).ToString() == "det.Moneda.Clave")
            {
                ordenar.Append("|" + filtrarPorMoneda.ToString() + "|true");
            }
            else
            {
                ordenar.Append("|" + filtrarPorMoneda.ToString() + "|false");
            }

            // The last flag marks ordering by sales account and then client key.
            if (parametros.GetValue(5).ToString() == "cuentaVenta.Clave,det.Cliente.Clave")
            {
                ordenar.Append("|true");
            }
            else
            {
                ordenar.Append("|false");
            }
            return ordenGroupBy;
        }
    }
}
