/*
 * Runs raw SQL for production reservations and unit-production costing, plus an e-mail sender.
 * Each method gets its database service from the Spring context and runs under the NHibernate
 * transaction for sm.currentDataBase. The reservation methods read reservations into
 * ApartadoProduccion objects, or record a deletion in a history table and then delete the row in
 * one statement batch. The recosting method totals production per product for a date range and
 * writes each result row as a pipe-delimited message. It then reads those messages back to add
 * accounting balances and derive a per-kilo cost to prorate, optionally applies that cost, and
 * writes an audit entry. Two private helpers escape text and build quoted SQL lists for values
 * placed into queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.CFDI;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using NHibernate;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosProduccionUnitaria : ServiciosBarraBotones<ProduccionUnitaria, int>, IServiciosProduccionUnitaria
    {
        /// <summary>
        /// Returns true only when the history insert and delete batch runs without throwing. Any
        /// exception, including a parse failure while reading the reservation, is caught and
        /// reported as false with no detail.
        /// </summary>
        public bool EliminarApartadosProduccion(int idApartado, string comentarios, int idVendedor, int idUnidad, int idCliente,
            string fecha, string hora)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos svcBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Both the lookup and the insert-and-delete batch are sent with this same current
            // transaction.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            try
            {

                // The inner joins mean a reservation whose client or seller row is missing returns
                // no rows, which leaves the locals below at their empty defaults.
                var query = " select c.clave,c.nombre,fecha,horaDesde,horaHasta  from tblApartadosProduccion as ap  " +

                          " inner join tblClientes as c on c.id = ap.idCliente  " +

                      " inner join tblUsuarios as v on v.id  = ap.idVendedor  " +
                      " where ap.id= " + idApartado + "";
                var dtApartado = svcBaseDatos.ObtenerDataTable(transaction, query);
                var clienteD = "";
                var fechaD = "";
                var horaDesdeD = "";
                var horaHastaD = "";
                // With one matching id the loop runs at most once. A NULL date or time reads as an
                // empty string, DateTime.Parse throws, and control goes to the catch.
                for (var rowCount = 0; rowCount < dtApartado.Rows.Count; rowCount++)
                {
                    clienteD = dtApartado.Rows[rowCount][0].ToString() + " " + dtApartado.Rows[rowCount][1].ToString();
                    fechaD = DateTime.Parse(dtApartado.Rows[rowCount][2].ToString()).ToShortDateString();
                    horaDesdeD = DateTime.Parse(dtApartado.Rows[rowCount][3].ToString()).ToShortDateString();
                    horaHastaD = DateTime.Parse(dtApartado.Rows[rowCount][4].ToString()).ToShortDateString();

                }
                // Comments, fecha and hora pass through EscaparTexto so apostrophes become doubled
                // quotes inside the literals. The alta column gets the current date as a yyyyMMdd
                // string.
                var insertHistorial = " insert into tblHistorialApartadosProduccion (tipo,idApartado,mensaje,idUnidad,idVendedor,idCliente,fecha,hora,idUsuario,alta)  " +
                    "values('Eliminación', " + idApartado + ",'" + EscaparTexto(comentarios) + "'," + idUnidad + "," + idVendedor + "," + idCliente +

                    ",'" + EscaparTexto(fecha) + "','" + EscaparTexto(hora) + "'," + sm.idUsuario + ",'" + DateTime.Now.ToString("yyyyMMdd") + "')";



                // The delete is appended to the same command text, so one ExecuteNonQuery call
                // sends the history insert first and the delete second.
                insertHistorial += "delete tblApartadosProduccion where id = " + idApartado;

                svcBaseDatos.ExecuteNonQuery(insertHistorial, transaction);


                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, e.g. ab'c
        /// becomes ab''c. Null passes through as null, which concatenates as an empty string.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals for an IN clause. Each item is
        /// trimmed, one pair of surrounding quotes is stripped if present, and the item is escaped
        /// and requoted, so "A, 'B'" yields 'A','B'. An empty input yields a single '' literal, and
        /// a null input throws at Split.
        /// </summary>
        private static string ListaTextoSql(string valores)
        {
            var elementos = valores.Split(',')
                .Select(v => v.Trim())
                .Select(v => v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'") ? v.Substring(1, v.Length - 2) : v)
                .Select(v => "'" + EscaparTexto(v) + "'");
            return string.Join(",", elementos.ToArray());
        }

        /// <summary>
        /// fecha is matched against convert(varchar,fecha,112), which is a yyyyMMdd string. Passing
        /// "NULL" in any letter case drops the date filter, and statusApartado 0 drops the status
        /// filter. " and " is only inserted when both filters are present, e.g. fecha "NULL" with
        /// status 2 gives where idEstatus = 2.
        /// </summary>
        public List<ApartadoProduccion> ObtenerApartadosProduccion(string fecha, int statusApartado)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos svcBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ApartadoProduccion> apartados = new List<ApartadoProduccion>();

            // Columns are read below by position (ap.id is 14, the pluma columns are 20 to 22), so
            // reordering or adding columns means updating every row[n] index. The left joins keep
            // reservations that have no unit or pluma, and those columns come back NULL.
            var query = " select c.id, c.clave,c.nombre,v.id,v.clave,v.nombre,vehi.id,vehi.clave,vehi.nombre,horaDesde,horaHasta,fecha,idEstatus,fechaElabora,ap.id,ap.serieProduccion,ap.folioProduccion,detallesVendedor ,detallesEncargado,numeroColumna,pluma.id,pluma.clave,pluma.nombre,esBombeable  from tblApartadosProduccion as ap  " +

                          " inner join tblClientes as c on c.id = ap.idCliente  " +

                      " inner join tblUsuarios as v on v.id  = ap.idVendedor  " +
                      " left join tblVehiculos as vehi on vehi.id  = ap.idUnidad   left join tblVehiculos as pluma on pluma.id  = ap.idPluma   " +
                      " where " + (fecha.ToUpper() != "NULL" ? " convert(varchar,fecha,112) = '" + EscaparTexto(fecha) + "' " : " ") +

                      (statusApartado == 0 ? "" : (fecha.ToUpper() == "NULL" ? "" : " and ") + " idEstatus = " + statusApartado) +

                      "";



            var dtApartados = svcBaseDatos.ObtenerDataTable(transaction, query.ToString());

            if (dtApartados.Rows.Count > 0)
            {
                foreach (DataRow row in dtApartados.Rows)
                {
                    var apartado = new ApartadoProduccion();
                    // Client and seller ids and keys come from inner joins and are parsed without
                    // checks, so a non-numeric clave throws a FormatException that this method
                    // does not catch.
                    apartado.Id = int.Parse(row[14].ToString());
                    apartado.ClienteId = int.Parse(row[0].ToString());
                    apartado.ClienteClave = int.Parse(row[1].ToString());
                    apartado.ClienteNombre = row[2].ToString();

                    apartado.VendedorId = int.Parse(row[3].ToString());
                    apartado.VendedorClave = int.Parse(row[4].ToString());
                    apartado.VendedorNombre = row[5].ToString();
                    // An empty vehicle id means the left join found no vehicle, so the three
                    // vehicle properties keep their defaults. The pluma block below follows the
                    // same rule.
                    if (!string.IsNullOrEmpty(row[6].ToString()))
                    {
                        apartado.VehiculoId = int.Parse(row[6].ToString());
                        apartado.VehiculoClave = int.Parse(row[7].ToString());
                        apartado.VehiculoNombre = row[8].ToString();
                    }

                    // The times become short time strings and the date a short date string, all
                    // formatted in the current culture.
                    apartado.HoraDesde = DateTime.Parse(row[9].ToString()).ToShortTimeString();
                    apartado.HoraHasta = DateTime.Parse(row[10].ToString()).ToShortTimeString();
                    apartado.Fecha = DateTime.Parse(row[11].ToString()).ToShortDateString();
                    apartado.Estatus = int.Parse(row[12].ToString());
                    if (!string.IsNullOrEmpty(row[15].ToString()))
                    {
                        apartado.SerieProduccion = row[15].ToString();
                    }
                    if (!string.IsNullOrEmpty(row[16].ToString()))
                    {
                        apartado.FolioProduccion = long.Parse(row[16].ToString());
                    }
                    apartado.DetalleVendedor = row[17].ToString();
                    apartado.DetalleEncargado = row[18].ToString();

                    if (!string.IsNullOrEmpty(row[19].ToString()))
                    {
                        apartado.NumeroColumna = int.Parse(row[19].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[20].ToString()))
                    {
                        apartado.PlumaId = int.Parse(row[20].ToString());
                        apartado.PlumaClave = int.Parse(row[21].ToString());
                        apartado.PlumaNombre = row[22].ToString();
                    }
                    // bool.Parse accepts the "True"/"False" text that a bit column produces
                    // through ToString.
                    if (!string.IsNullOrEmpty(row[23].ToString()))
                    {
                        apartado.EsBombeable = bool.Parse(row[23].ToString());
                    }



                    apartados.Add(apartado);
                }

            }

            // Returns an empty list, not null, when no reservation matches.
            return apartados;
        }




        /// <summary>
        /// Does nothing when correos is null or empty. Otherwise it looks up SMTP settings for
        /// sm.idEmpresa and sm.idSucursal and sends one message without attachments to the
        /// addresses split on commas. The addresses are not trimmed.
        /// </summary>
        public void enviarCorreo(string correos, string asunto, string cuerpo)
        {
            if (!string.IsNullOrEmpty(correos))
            {
                Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosConfiguracionGlobal svcConfiguracion = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");


                var smtpConfiguracion = svcConfiguracion.ObtenerSMTPSettings(int.Parse(sm.idEmpresa), int.Parse(sm.idSucursal), false, 1);

                string[] emailsTo = correos.Split(',');

                CorreoElectronico.Enviar(smtpConfiguracion.Correo, smtpConfiguracion.Nombre, smtpConfiguracion.Puerto, smtpConfiguracion.SSL, smtpConfiguracion.Usuario, smtpConfiguracion.Contrasena,
                                           emailsTo, asunto, cuerpo, (IList<System.Net.Mail.Attachment>)null, "", (string[])null, false);

                GC.Collect();
            }
        }


        /// <summary>
        /// Totals unit production per company, branch, inventory account and product between
        /// fechaInicial and fechaFinal. It adds the accounting balance of each product's production
        /// accounts for the month of fechaFinal and returns one pipe-delimited line per product
        /// plus a TOTAL line. The flags choose the side effect: aplicar applies the prorated cost,
        /// ponerEnCeros applies a zero cost, and reCalcularSinAplicarAjuste switches to the
        /// recalculation routine.
        /// </summary>
        public List<string> RecosteoProduccionUnitaria(int idEmpresa, int idSucursal, string claveArticulo, DateTime fechaInicial, DateTime fechaFinal,
            decimal agregarCosto = 0, string agregarObservaciones = "", bool aplicar = false, bool ponerEnCeros = false, bool reCalcularSinAplicarAjuste = false, string cuentaInventario = "")
        {
            var mensajesCosteo = new List<string>();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal svcConfiguracion = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBaseDatos svcBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosBitacora svcBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

            var fechaInicio = fechaInicial.ToString("yyyyMMdd");
            var fechaFin = fechaFinal.ToString("yyyyMMdd");
            var clave = claveArticulo;

            // When cuentaInventario is given, the inventory-account list replaces the product-key
            // filter rather than adding to it.
            var articuloFiltro = " ";
            if (!string.IsNullOrEmpty(clave))
            {
                articuloFiltro = " and art.clave = '" + EscaparTexto(clave) + "' ";
            }
            if (!string.IsNullOrEmpty(cuentaInventario))
            {
                articuloFiltro = " and cui.clave in  (" + ListaTextoSql(cuentaInventario) + ") ";
            }
            var strQuery = new StringBuilder();

            // For products whose name contains MALLA, quantity is converted to kilos through
            // pesoEnKilos, e.g. 10 units at 2.5 kg give 25. Other products sum the raw quantity.
            // ImporteProduccion is the sum of quantity times cost.
            strQuery.Append("   select emp.clave, suc.clave, cui.id,art.id,art.clave,art.nombre,  (case when  art.nombre like ('%MALLA%') then SUM( aco.cantidadCargo*art.pesoEnKilos) else SUM( aco.cantidadCargo) end) cantidad, SUM( aco.cantidadCargo*aco.costo) ImporteProduccion  ");
            strQuery.Append(" ,avg(aco.costo), emp.nombre, suc.nombre ");
            strQuery.Append(" from tblMovimientosInventariosDetalle mid ");
            strQuery.Append(" inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id ");
            strQuery.Append(" inner join tblEmpresas emp on emp.id= aco.idEmpresa ");
            strQuery.Append(" inner join tblSucursales suc on suc.id = aco.idSucursal ");
            strQuery.Append(" inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            strQuery.Append(" inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario ");
            strQuery.Append(" inner join tblArticulos art on art.id = mid.idArticuloServicio ");
            // Counts only uncancelled movements with concept key 66 for products flagged
            // utilizaGastosIndirectosContabilizados, within the given company, branch and
            // inclusive yyyyMMdd range.
            strQuery.AppendFormat("  where  art.utilizaGastosIndirectosContabilizados = 1 and mid.fechaCancelado is null and ces.clave = 66  and aco.idEmpresa = {0} and aco.idSucursal = {1} and  convert(varchar,mid.fecha,112) >= '{2}' and convert(varchar,mid.fecha,112) <= '{3}' " + articuloFiltro, idEmpresa, idSucursal, fechaInicio, fechaFin);
            strQuery.Append(" group by  emp.clave, suc.clave, cui.clave,cui.id,art.clave,art.nombre,art.id , emp.nombre, suc.nombre  ");
            strQuery.Append(" order by  emp.clave, suc.clave, cui.clave,cui.id,art.clave,art.nombre,art.id ");

            var dtProducciones = svcBaseDatos.ObtenerDataTable(transaction, strQuery.ToString());

            if (dtProducciones.Rows.Count >= 0)
            {
                // Result positions are 0 emp.clave, 1 suc.clave, 3 art.id, 4 art.clave, 5
                // art.nombre, 6 quantity, 7 ImporteProduccion, 8 average cost, 9 emp.nombre and 10
                // suc.nombre. cui.id at 2 is not written into the message.
                foreach (DataRow row in dtProducciones.Rows)
                {
                    // Builds "empClave - empNombre|sucClave -
                    // sucNombre|avgCost|artId|artClave|artNombre|quantity|amount|". The next loop
                    // reads these segments back by index. A NULL or empty column is skipped rather
                    // than written as an empty segment, so it shifts every later segment.
                    var mensajeRecalculo = new StringBuilder();
                    mensajeRecalculo.Append("");
                    if (row[0] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[0].ToString()))
                            mensajeRecalculo.Append(row[0].ToString() + " - " + row[9].ToString() + "|");
                    }
                    if (row[1] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[1].ToString()))
                            mensajeRecalculo.Append(row[1].ToString() + " - " + row[10].ToString() + "|");
                    }
                    if (row[8] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[8].ToString()))
                            mensajeRecalculo.Append(row[8].ToString() + "|");
                    }
                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                            mensajeRecalculo.Append(row[3].ToString() + "|");
                    }
                    if (row[4] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[4].ToString()))
                            mensajeRecalculo.Append(row[4].ToString() + "|");
                    }
                    if (row[5] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[5].ToString()))
                            mensajeRecalculo.Append(row[5].ToString() + "|");
                    }
                    if (row[6] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                            mensajeRecalculo.Append(row[6].ToString() + "|");
                    }
                    if (row[7] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[7].ToString()))
                            mensajeRecalculo.Append(row[7].ToString() + "|");
                    }
                    mensajesCosteo.Add(mensajeRecalculo.ToString());
                }
            }
            var mensajes = new List<string>();
            // contabilidad, produccion, kilos and costo are per-row working values reset at the
            // end of each iteration. The Total variables accumulate across rows.
            decimal contabilidad, produccion, kilos, costo;
            contabilidad = produccion = kilos = costo = 0;
            string codigoArticuloGastosIndirectos = "";
            decimal TotalContabilidad, TotalProduccion, DiferenciaContabilidad, TotalKilos;
            DiferenciaContabilidad = TotalProduccion = TotalContabilidad = TotalKilos = 0;
            // These fixed arguments, together with sucursal and cuentaInventarioDependencia set
            // per row, are passed to every SACargoAbono lookup. Month and year come from
            // fechaFinal only.
            int tipoMovimiento = 1;
            int sucursal = 0;
            string documento = "1";
            string tipoImputacion = "";
            int cuentaInventarioDependencia = 0;
            decimal costoDefinitivo = 0;
            int anoBusqueda = fechaFinal.Year;
            int mesBusqueda = fechaFinal.Month;

            // Holds the distinct accounting accounts across all products, used later to rebuild
            // the grand total so a shared account is counted once.
            var cuentasContables = new List<string>();

            if (mensajesCosteo.Count > 0)
            {
                foreach (var cadena in mensajesCosteo)
                {
                    var cuentaContable = "";
                    var AjustaCosto = false;
                    var datosCosteo = cadena.Split('|');
                    // The leading emp.clave of segment 0 is parsed into sucursal. int.Parse
                    // tolerates the space left before the dash.
                    var data = datosCosteo[0].Split('-');

                    sucursal = int.Parse(data[0]);

                    var itemInv = datosCosteo[1].Split('-');

                    // The leading suc.clave of segment 1 becomes cuentaInventarioDependencia for
                    // the balance lookups.
                    cuentaInventarioDependencia = int.Parse(itemInv[0]);

                    contabilidad = 0;

                    


                    // Reads "flag|account list|indirect-cost product code" for the product id held
                    // in segment 3.
                    var articulo = svcBaseDatos.ExecuteScalar(transaction, "select  CAST(utilizaGastosIndirectosContabilizados AS varchar) +'|'+cuentaContableProduccion+'|'+codigoArticuloParaGastosIndirectos   from tblArticulos where id =  " + long.Parse(datosCosteo[3]));

                    if (articulo != null)
                    {
                        if (!string.IsNullOrEmpty(articulo.ToString()))
                        {
                            if (articulo.ToString().Split('|').Length > 1)
                            {
                                AjustaCosto = articulo.ToString().Split('|')[0] == "1" ? true : false;
                                cuentaContable = articulo.ToString().Split('|')[1];

                                // codigoArticuloGastosIndirectos is overwritten per product, so
                                // the apply step receives the value from the last product
                                // processed.
                                codigoArticuloGastosIndirectos = articulo.ToString().Split('|')[2];
                                if (AjustaCosto)
                                {
                                    // The account list is comma-separated. Each account enters
                                    // cuentasContables once, but its balance is still added to
                                    // this product's contabilidad, so two products sharing an
                                    // account each show its full balance.
                                    if (!string.IsNullOrEmpty(cuentaContable.Trim().TrimEnd(',')))
                                    {
                                        string[] cuentasC = cuentaContable.Split(',');

                                        foreach (var cuentaC in cuentasC)
                                        {
                                            if (cuentasContables.Count > 0)
                                            {
                                                if (cuentasContables.IndexOf(cuentaC) == -1)
                                                {
                                                    cuentasContables.Add(cuentaC);
                                                }
                                            }
                                            else
                                            {
                                                cuentasContables.Add(cuentaC);
                                            }


                                            contabilidad = contabilidad + svcBaseDatos.SACargoAbono(tipoMovimiento, cuentaC, mesBusqueda.ToString(), anoBusqueda, sucursal, documento, cuentaInventarioDependencia, tipoImputacion, "", "");

                                        }
                                    }
                                }
                            }

                            // kilos and produccion come from segments 6 and 7 whenever the article
                            // string is non-empty, even when the flag is not 1.
                            kilos = decimal.Parse(datosCosteo[6].ToString());
                            produccion = decimal.Parse(datosCosteo[7].ToString());

                        }
                    }

                    // This is the cost per kilo for one product, e.g. a balance of 5000 over 2000
                    // kg gives 2.5. With no balance or no kilos, costo stays 0.
                    if (kilos > 0 && contabilidad > 0)
                    {
                        costo = contabilidad / kilos;
                    }

                    // Each returned line is the original message with this product's balance and
                    // cost appended.
                    mensajes.Add(cadena + "|" + contabilidad + "|" + costo);
                    TotalContabilidad += contabilidad;
                    TotalProduccion += produccion;
                    TotalKilos += kilos;
                    contabilidad = 0;
                    costo = 0;
                    kilos = 0;
                    produccion = 0;
                }
                // The summed per-product balances are discarded, and the total is rebuilt from
                // each distinct account once. The rebuild uses sucursal and
                // cuentaInventarioDependencia from the last row processed.
                TotalContabilidad = 0;

                cuentasContables.Sort();

                foreach (var otro in cuentasContables)
                {
                    var dato = svcBaseDatos.SACargoAbono(tipoMovimiento, otro, mesBusqueda.ToString(), anoBusqueda, sucursal, documento, cuentaInventarioDependencia, tipoImputacion, "", "");
                    TotalContabilidad += dato;
                }

                // The prorated cost is the accounting excess over recorded production, spread over
                // total kilos. For example, 12000 in accounting, 9000 in production and 3000 kg
                // give 3000 / 3000 = 1 per kilo. With no excess, costoDefinitivo stays 0.
                if (TotalKilos > 0 && TotalContabilidad > 0 && TotalProduccion > 0)
                {
                    DiferenciaContabilidad = TotalContabilidad - TotalProduccion;
                    if (DiferenciaContabilidad > 0)
                    {
                        costoDefinitivo = DiferenciaContabilidad / TotalKilos;
                    }
                }

                // costo is reused for the overall cost per kilo shown on the TOTAL line, e.g.
                // 12000 / 3000 = 4.
                if (TotalKilos > 0 && TotalContabilidad > 0)
                {
                    costo = TotalContabilidad / TotalKilos;
                }

                // The TOTAL line follows the row layout: fixed leading segments, the sorted
                // accounts joined by "~ ", zeros, then the total and the cost.
                mensajes.Add("1|2|7|00000|TOTAL CONTABLE|" + string.Join("~ ", cuentasContables.ToArray()) + "|0|0|0|" + TotalContabilidad + "|" + costo);

                

            }

            // ponerEnCeros forces an application with a zero cost even when aplicar was false.
            if (ponerEnCeros)
            {
                costoDefinitivo = 0;
                aplicar = true;
            }

            // Each branch runs its routine twice over the same range, code and costoDefinitivo,
            // first with false and then with true as the seventh argument. When no rows matched,
            // the code is "" and costoDefinitivo is 0.
            if (aplicar)
            {
                if (reCalcularSinAplicarAjuste)
                {
                    RalizarRecalculoAProduccionesUnitarias(svcBaseDatos, transaction, fechaInicio, fechaFin, codigoArticuloGastosIndirectos, costoDefinitivo, false, "", false);
                    RalizarRecalculoAProduccionesUnitarias(svcBaseDatos, transaction, fechaInicio, fechaFin, codigoArticuloGastosIndirectos, costoDefinitivo, true, "", false);
                }
                else
                {
                    AplicarReCosteoAProduccionesUnitarias(svcBaseDatos, transaction, fechaInicio, fechaFin, codigoArticuloGastosIndirectos, costoDefinitivo, false, "", false);
                    AplicarReCosteoAProduccionesUnitarias(svcBaseDatos, transaction, fechaInicio, fechaFin, codigoArticuloGastosIndirectos, costoDefinitivo, true, "", false);
                }
            }

            // Later assignments win, so with both ponerEnCeros and reCalcularSinAplicarAjuste set,
            // the label is the recalculation one.
            var usuario = "Recalculo de Costos de Produccion Unitaria Batch:  ";
            var movimiento = "SOLO CALCULO";
            if (aplicar) movimiento = "APLICACION";
            if (ponerEnCeros) movimiento = "CANCELAR APLICACION";
            if (reCalcularSinAplicarAjuste) movimiento = "RECALCULAR COSTOS DE LAS PRODUCCIONES DEL PERIODO";

            var mensajeBitacora = "Se realizo el proceso de " + movimiento;

            if (!string.IsNullOrEmpty(mensajeBitacora))
            {
                usuario += mensajeBitacora;
            }
            // Totals are formatted with thousands separators and two decimals, except
            // DiferenciaContabilidad, which uses default decimal formatting.
            var descripcion = usuario + " a Costos de Producciones Unitarias del "
                            + fechaInicial.ToString("dd/MM/yyyy") + " Al " +
                            fechaFinal.ToString("dd/MM/yyyy") + " del Articulo: " + claveArticulo + " En Contabilidad: "
                            + TotalContabilidad.ToString("#,###,##0.00") + " En Producción : " + TotalProduccion.ToString("#,###,##0.00") + " Kilos Produccidos :" + TotalKilos.ToString("#,###,##0.00") + " Diferencia de:" + DiferenciaContabilidad + " Generando un costo a Prorratear de:" + costoDefinitivo.ToString("#,###,##0.00") + "  ";

            // The audit entry takes company, branch and user from sm, not from the idEmpresa and
            // idSucursal parameters.
            var bitacora = new Bitacora()
            {
                Catalogo = "ReCosteo-ProduccionUnitaria",
                Fecha = DateTime.Now,
                Descripcion = descripcion,
                IdEmpresa = int.Parse(sm.idEmpresa.ToString()),
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = int.Parse(sm.idSucursal.ToString()),
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Cambio
            };

            // Written on every call that reaches this point, including calculation-only runs.
            svcBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);



            // Returns the per-product lines followed by the TOTAL line, or an empty list when no
            // production matched.
            return mensajes;
        }
    }
}
