/*
 * Handles accounts-receivable movements. It applies an advance payment to an invoice by writing
 * one poliza header and two detail rows inside the current SQL transaction, then logging the
 * action. It totals a sales document from its detail lines. It builds an income-by-line report,
 * prorating each payment across the invoice detail lines of each leaf product line and splitting
 * it into window and period amounts. Every method takes its services from the Spring context and
 * uses the shared session fields in sm and the _DAO object. The report calls ObtenerTotalFactura
 * once for each result row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using System.Dynamic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Runs in a fixed order: resolve services, read the configuration, compute and insert the
        /// header, read back the header id, insert the cargo row and then the abono row, and
        /// finally write the bitacora entry. The header and both detail inserts receive the same
        /// transaction, tr, so the code that owns that transaction decides whether they commit
        /// together.
        /// </summary>
        public void AplicarAnticipoAutomatico(int idEmpresa, int idSucursal, string serieFactura, long folioFactura, string serieAnticipo, long folioAnticipo, decimal importeAplicar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBitacora SBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            IServiciosBaseDatos SBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionAplicacionAnticipo serviciosConfiguracionAplicacionAnticipo = (IServiciosConfiguracionAplicacionAnticipo)ctx.GetObject("ServiciosConfiguracionAplicacionAnticipo");

            List<string> sqlListaComandos = new List<string>();
            // Gets the transaction already open for the session's current database; this method
            // does not begin, commit or roll it back.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Uses only the first configuration record that FindAll returns. Its account, concept
            // and poliza-type ids drive both detail rows.
            ConfiguracionAplicacionAnticipo catalogo = ((IGenericServices<ConfiguracionAplicacionAnticipo, int>)serviciosConfiguracionAplicacionAnticipo).FindAll().FirstOrDefault();
            if (catalogo == null)
            {
                // Thrown before anything is written, so a missing configuration leaves the
                // database untouched.
                throw new Exception("No están configurados los conceptos, presione Aceptar para configurar.");
            }

            int idSucursalInt = 0;
            // The value from BuscarNumeroPorTipoPoliza for today's date and the configured poliza
            // type is incremented by one and becomes the new header's number; for example, a
            // returned 14 gives 15.
            int NumeroPoliza = BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, catalogo.IdTipoPoliza, DateTime.Today);
            NumeroPoliza++;
            // Dates the header today, passing the year and month separately and the day as an
            // eight-digit yyyyMMdd string.
            SBaseDatos.InsertarCabeceraMovimientoCXC(idEmpresa, idSucursal, DateTime.Today.Year, DateTime.Today.Month, catalogo.IdTipoPoliza, NumeroPoliza, DateTime.Today.ToString("yyyyMMdd"), tr);
            
            // Must run after the header insert, because it reads back the id of today's poliza of
            // this type. The value, kept in idSucursalInt, is the header key written as the first
            // item of both detail rows.
            idSucursalInt = ObtenerIdPolizaDelDia(DateTime.Today, catalogo.IdTipoPoliza, idEmpresa, idSucursal);//obtengo el id de la poliza del dia

            // Both detail rows take the client that owns the invoice identified by series and
            // folio.
            int IdCliente = ObtenerIdClientePorComprobante(idEmpresa, idSucursal, serieFactura, folioFactura);

            //================ Por la parte del CONCEPTO CARGO ANTICIPO, cuenta Anticipo
            sqlListaComandos.Clear();
            // The list is positional, and InsertarDetalleMovimientoCXCAbono reads it in this exact
            // order, so adding, removing or reordering an item shifts every later field. All
            // values are strings, including the literal text null and the empty reference.
            sqlListaComandos.Add(idSucursalInt.ToString());//id del encabezado
            // The first row posts to the configured advance account with the advance-cargo
            // concept, and its document series and folio are those of the advance.
            sqlListaComandos.Add(catalogo.IdCuentaAnticipo.ToString());
            sqlListaComandos.Add(IdCliente.ToString());
            sqlListaComandos.Add(catalogo.IdConceptoCargoAnticipo.ToString());
            sqlListaComandos.Add(serieAnticipo);
            sqlListaComandos.Add("0");
            sqlListaComandos.Add(folioAnticipo.ToString());
            sqlListaComandos.Add("1");
            // C marks the cargo side. The applied amount goes into the first of the two amount
            // slots and 0.00 into the second; the abono row below swaps them.
            sqlListaComandos.Add("C");
            // Amounts are written with two decimals, so 1234.5 becomes 1234.50.
            sqlListaComandos.Add(importeAplicar.ToString("0.00"));
            sqlListaComandos.Add("0.00");
            sqlListaComandos.Add("1");
            sqlListaComandos.Add(DateTime.Today.ToString("yyyyMMdd"));
            sqlListaComandos.Add(importeAplicar.ToString("0.00"));
            sqlListaComandos.Add("0.00");
            sqlListaComandos.Add("0.00");
            sqlListaComandos.Add("null");//id venta
            sqlListaComandos.Add(sm.idUsuario);//idUsuario
            sqlListaComandos.Add("null");//IdArticulo
            sqlListaComandos.Add("null");//IdRepresentante
            // On the cargo row, the relation fields point back to the advance itself with a
            // related total of 0.00.
            sqlListaComandos.Add(serieAnticipo);//SerieRelacion
            sqlListaComandos.Add(folioAnticipo.ToString());//FolioRelacion
            sqlListaComandos.Add("0.00");//TotalRelacion
            sqlListaComandos.Add("null");//IdFormaPagoCXC
            sqlListaComandos.Add("null");//IdOrdenCompra
            sqlListaComandos.Add("null");//IdVentaReporte
            sqlListaComandos.Add("Aplicación de anticipo");//Observaciones
            sqlListaComandos.Add("");//ReferenciaBancaria
            SBaseDatos.InsertarDetalleMovimientoCXCAbono(sqlListaComandos, tr);
           
            //================ Por la parte del CONCEPTO ABONO A FACTURA, cuenta de Factura
            sqlListaComandos.Clear();
            // The second row reuses the same header id. It posts to the invoice account with the
            // invoice-abono concept but keeps the advance's series and folio as its document.
            sqlListaComandos.Add(idSucursalInt.ToString());//id del encabezado
            sqlListaComandos.Add(catalogo.IdCuentaFactura.ToString());
            sqlListaComandos.Add(IdCliente.ToString());
            sqlListaComandos.Add(catalogo.IdConceptoAbonoFactura.ToString());
            sqlListaComandos.Add(serieAnticipo);
            sqlListaComandos.Add("0");
            sqlListaComandos.Add(folioAnticipo.ToString());
            sqlListaComandos.Add("1");
            // A marks the abono side, so the applied amount moves to the second amount slot.
            sqlListaComandos.Add("A");
            sqlListaComandos.Add("0.00");
            sqlListaComandos.Add(importeAplicar.ToString("0.00"));
            sqlListaComandos.Add("1");
            sqlListaComandos.Add(DateTime.Today.ToString("yyyyMMdd"));
            sqlListaComandos.Add(importeAplicar.ToString("0.00"));
            sqlListaComandos.Add("0.00");
            sqlListaComandos.Add("0.00");
            sqlListaComandos.Add("null");//id venta
            sqlListaComandos.Add(sm.idUsuario);//idUsuario
            sqlListaComandos.Add("null");//IdArticulo
            sqlListaComandos.Add("null");//IdRepresentante
            // Here the relation fields point to the invoice, and TotalRelacion carries the applied
            // amount. This is how the abono is tied to the invoice it reduces.
            sqlListaComandos.Add(serieFactura);//SerieRelacion
            sqlListaComandos.Add(folioFactura.ToString());//FolioRelacion
            sqlListaComandos.Add(importeAplicar.ToString("0.00"));//TotalRelacion
            sqlListaComandos.Add("null");//IdFormaPagoCXC
            sqlListaComandos.Add("null");//IdOrdenCompra
            sqlListaComandos.Add("null");//IdVentaReporte
            sqlListaComandos.Add("Aplicación de anticipo");//Observaciones
            sqlListaComandos.Add("");//ReferenciaBancaria
            SBaseDatos.InsertarDetalleMovimientoCXCAbono(sqlListaComandos, tr);
            
            IServiciosTipoPoliza servicio10 =(IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            
            string descripcion = string.Empty;
            // Series and folio are joined with no separator, so series A and folio 15 read A15.
            // The amount uses a grouped format, so 1234.5 shows as 1,234.50.
            descripcion = string.Format("Aplicación de Anticipo a la Factura {0}{1} desde el Anticipo {2}{3} por el importe de {4}", serieFactura, folioFactura, serieAnticipo, folioAnticipo, importeAplicar.ToString("#,##0.00"));

            // The log entry takes empresa, sucursal and user names from the session. int.Parse on
            // sm.idUsuario throws if the session id is not numeric.
            Bitacora bitacora = new Bitacora
            {
                Catalogo = "Aplicación Anticipo",
                Fecha = DateTime.Now,
                Descripcion = descripcion,
                IdEmpresa = idEmpresa,
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = idSucursal,
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Alta
            };

            // Writes the log entry with the session's connection string; this call does not
            // receive tr.
            SBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
        }

        /// <summary>
        /// Returns the sum of the Total column of every detail line of one sales document, rounded
        /// to two decimals, or 0 when the query returns no rows.
        /// </summary>
        public decimal ObtenerTotalFactura(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos SBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.DataTable dt;
            // Runs the query inside the session's current transaction, so it can see rows written
            // earlier in that same transaction.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sql = string.Empty;
            decimal total = 0;
            // The id is concatenated straight into the text, and string.Format receives no
            // placeholders.
            sql = string.Format(" select sum(vd.total) from tblDocumentosVentasEmitidos as v inner join tblDocumentosVentasEmitidosDetalle as vd on vd.idDocumentoVentaEmitido = v.id where v.id =" + idVenta);
            dt = SBaseDatos.ObtenerDataTable(tr, sql);
            if (dt.Rows.Count > 0)
            {
                // An aggregate query returns one row, so the loop assigns total once.
                foreach (System.Data.DataRow item in dt.Rows)
                {
                    // Formatting to two grouped decimals and parsing back rounds the sum. For
                    // example, 1234.567 becomes "1,234.57" and then 1234.57, because
                    // decimal.Parse's default number style accepts the group separator.
                    total = decimal.Parse(decimal.Parse(item.ItemArray[0].ToString()).ToString("#,##0.00"));
                }
            }
            return total;
        }
        
        /// <summary>
        /// Turns the dd/mm/yyyy inputs into yyyymmdd and appends the concept-type exclusion, the
        /// optional Linea/SubLinea filter and, for users above id 1, a branch restriction. It adds
        /// a date range chosen by tipoAcumulado (1 daily, 2 monthly, 3 annual), then walks the line
        /// tree and queries the abono rows of each leaf line. Each row's payment is prorated by the
        /// detail subtotal's share of the invoice total and returned as a VentaNeta.
        /// </summary>
        public IList<VentaNeta> ObtenerIngresosPeriodo(IList<Linea> lineas, string fechaInicio, string fechaFin, string where, int tipoAcumulado, string Linea, string SubLinea)
        {
            IList<VentaNeta> datos = new List<VentaNeta>();
            string sqlFiltro = string.Empty;
            string sqlQuery = string.Empty;
            string nombreAgrupador = string.Empty;
            string claveCliente = string.Empty;
            string nombreLinea = string.Empty;
            DateTime fechaInicioAux = DateTime.Today, fechaAux;
            DateTime fechaActual = DateTime.Today;
            DateTime dtInicio;
            DateTime dtFin;
            bool existeEnPeriodo = true, somePrint = true;
            decimal totalUtilidad = 0;
            decimal importeDetalle = 0;
            decimal importeFactVenta = 0;
            decimal importeDetPeriodo = 0;
            decimal importeCXCAbono = 0;
            int idOrigen = 0;
            int origenAnterior = 0, dia;
            int fila = -1;
            int indice = 0;
            int idVenta = 0;
            int docuNumero = 0;
            decimal docuTipoMovimiento = 0;

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosLinea sLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");

            // Assumes the input has day in positions 0-1, month in 3-4 and year in 6-9, so
            // dd/mm/yyyy becomes yyyymmdd. Shorter strings throw.
            fechaInicio = string.Format("{0}{1}{2}", fechaInicio.Substring(6, 4), fechaInicio.Substring(3, 2), fechaInicio.Substring(0, 2));
            // An empty end date turns the range into the single start day.
            if (fechaFin == "")
            {
                fechaFin = fechaInicio;
            }
            else
            {
                fechaFin = string.Format("{0}{1}{2}", fechaFin.Substring(6, 4), fechaFin.Substring(3, 2), fechaFin.Substring(0, 2));
            }

            string col = "";
            int columna = 1;
            // Runs twice: i = 1 uses Linea and i = 2 uses SubLinea, with columna tracking which
            // pass is running. Each condition accepts either a blank substring of LineaImpresion
            // or one equal to the given value. The X and Y markers are left in the text for
            // ObtenerFiltroLineaReporte.
            for (int i = 1; i < 3; i++)
            {
                if (columna == 1)
                {
                    if (Linea.ToString() != "")
                    {
                        col += "(substring(docuventadetalle.Articulo.Linea.LineaImpresion*X" + i + "*Y" + i + ") = '' or " +
                        "substring(docuventadetalle.Articulo.Linea.LineaImpresion*X" + i + "*Y" + i + ") = " + Linea.ToString() + ")";
                        // Adds the cmd separator only after the first condition. With both values
                        // set the result is "cond1 cmd cond2"; with only SubLinea set there is no
                        // separator.
                        if (i < 2)
                            col += " cmd ";
                    }
                }
                else
                {
                    if (SubLinea.ToString() != "")
                    {
                        col += "(substring(docuventadetalle.Articulo.Linea.LineaImpresion*X" + i + "*Y" + i + ") = '' or " +
                        "substring(docuventadetalle.Articulo.Linea.LineaImpresion*X" + i + "*Y" + i + ") = " + SubLinea.ToString() + ")";
                        if (i < 2)
                            col += " cmd ";
                    }
                }
                columna++;
            }

            /*Quita el separador del final si existe*/
            if (col != "")
            {
                // When only Linea is set, col ends with " cmd ". Dropping the last four characters
                // removes the separator and leaves a trailing space. Any non-empty col holds a
                // full condition, so it is always longer than four characters.
                if (col.Substring(col.Length - 4, 4) == "cmd ")
                {
                    col = col.Substring(0, col.Length - 4);
                }
            }

            // Turns "*X1*Y1" into ",X1,Y1", which makes the marker text look like substring
            // arguments before the filter service receives it.
            string col1 = col.Replace('*', ',');
            if (col1 != "")
            {
                // The returned text replaces the built condition and is joined into the where
                // clause. It is used only when a Linea or SubLinea value was given.
                col1 = sLinea.ObtenerFiltroLineaReporte(col1);
                if (where == "")
                {
                    where = where + " where md.ConceptoCargoAbonoCXC.Tipo.Id != 11 and " + col1 + "";
                }
                else
                {
                    where = where + " and md.ConceptoCargoAbonoCXC.Tipo.Id != 11 and " + col1 + "";
                }
            }

            // Concept type 11 is always excluded. When a line filter was added above, the same
            // condition appears twice, which gives the same rows.
            if (where == "")
            {
                where += " where md.ConceptoCargoAbonoCXC.Tipo.Id != 11 ";
            }
            else
            {
                where += " and md.ConceptoCargoAbonoCXC.Tipo.Id != 11 ";
            }

            where = "select docuventadetalle.Articulo.Id, docuventadetalle.Subtotal, " +
                    "docuventadetalle.Articulo.Linea.Id, docuventa.Id, docuventa.Total, " +
                    "docuventadetalle.Articulo.Linea.Id, md.DocuNumero, md.MovimientoCXC.Fecha, md.Cliente.Nombre, " +
                    "md.MovimientoCXC.TipoPoliza.Clave, md.MovimientoCXC.Clave, docuventadetalle.Id, " +
                    "md.Cliente.Clave, md.ImporteAbono, docuventadetalle.Total, md.ConceptoCargoAbonoCXC.Tipo.Id, md.ImporteCargo " +
                    "" +
                    "from MovimientoCXCIngreso as movcxc " +
                    "inner join movcxc.MovimientosCXCDetalles md " +
                    "inner join md.Venta docuventa " +
                    "inner join docuventa.Detalle docuventadetalle " + where;

            // User id 1 sees every company and branch. Any higher id is limited to the companies
            // and branches returned for that user, and the separate lists of empresa ids and
            // sucursal ids are joined with commas into two IN lists.
            if (Convert.ToInt32(sm.idUsuario) > 1)
            {
                var servUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
                var sucursalesAsignadas = servUsuario.ObtenerSucursalesAsignadas(Convert.ToInt32(sm.idUsuario));
                where += where.ToLower().Contains("where") ? " and " : " where ";
                where += string.Format("docuventa.Empresa.Id in ({0}) and docuventa.Sucursal.Id in ({1}) ",
                                        string.Join(",", sucursalesAsignadas.Select(f => f.Empresa.Id).ToArray()),
                                        string.Join(",", sucursalesAsignadas.Select(f => f.Id).ToArray()));
            }

            // ld_inicio and ld_fin are the requested range as dates. Later they decide whether a
            // row outside the period still counts for the period columns.
            DateTime ld_inicio = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2)));
            DateTime ld_fin = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

            // Sets the query range in sqlFiltro and the window fechaInicioAux to fechaActual used
            // to fill ImporteVentas. A tipoAcumulado other than 1, 2 or 3 leaves sqlFiltro empty.
            switch (tipoAcumulado)
            {
                case 1: /*Diario*/
                    // DayOfWeek counts Sunday as 0 and Monday as 1. Subtracting dia - 1 days moves
                    // back to that week's Monday: an end date on a Wednesday (3) goes back 2 days.
                    // For a Sunday, dia is 0 and the result is the day after.
                    dia = (int)(new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)))).DayOfWeek;
                    fechaInicioAux = (new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)))).AddDays((dia - 1) * -1);

                    fechaActual = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

                    /*Asigna la nueva clausula where para el rango de fechas indicado*/
                    if (where.IndexOf("where") == -1)
                    {
                        // Daily queries use exactly fechaInicio to fechaFin. Dates are compared as
                        // yyyymmdd text from convert style 112, where text order matches date
                        // order. PermisoEmpresa.ScriptPermiso is inserted right after the empresa
                        // column.
                        sqlFiltro = where + string.Format(" where (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                    }
                    else
                    {
                        sqlFiltro = where + string.Format(" and (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                    }

                    break;
                case 2: /*Mensual*/

                    // Monthly: the window runs from the 1st of the end date's month through the
                    // end date.
                    fechaInicioAux = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), 1);
                    fechaActual = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

                    /*Asigna la nueva clausula where para el rango de fechas indicado*/
                    if (where.IndexOf("where") == -1)
                    {
                        /*Verifica si la fecha inicial está en el mismo mes que la fecha final*/
                        if (ld_inicio.Month == fechaInicioAux.Month)
                        {
                            sqlFiltro = where + string.Format(" where (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicioAux.ToString("yyyyMMdd"), fechaFin);
                        }
                        else
                        {
                            sqlFiltro = where + string.Format(" where (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                        }
                    }
                    else
                    {
                        if (ld_inicio.Month == fechaInicioAux.Month)
                        {
                            sqlFiltro = where + string.Format(" and (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicioAux.ToString("yyyyMMdd"), fechaFin);
                        }
                        else
                        {
                            sqlFiltro = where + string.Format(" and (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                        }
                    }

                    break;
                case 3: /*Anual*/
                    // Annual: the window runs from January 1 of the end year to the last day of
                    // the end month. DaysInMonth gives that day, for example 29 for February in a
                    // leap year.
                    fechaInicioAux = new DateTime(int.Parse(fechaFin.Substring(0, 4)), 1, 1);
                    fechaActual = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), DateTime.DaysInMonth(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2))));

                    /*Asigna la nueva clausula where para el rango de fechas indicado*/
                    if (where.IndexOf("where") == -1)
                    {
                        // The annual query always starts on January 1 of the end year, whatever
                        // fechaInicio is.
                        sqlFiltro = where + string.Format(" where (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicioAux.ToString("yyyyMMdd"), fechaFin);
                    }
                    else
                    {
                        sqlFiltro = where + string.Format(" and (docuventa.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxc.Fecha,112) >= '{0}' and convert(varchar,movcxc.Fecha,112) <= '{1}'", fechaInicioAux.ToString("yyyyMMdd"), fechaFin);
                    }
                    break;
            }

            // The list must be ordered with each level-1 line before its descendants. A level-1
            // line increments fila, which starts at -1 so the first group is 0, and sets the group
            // name stamped on the rows that follow.
            foreach (Linea lin in lineas)
            {
                VentaNeta agrupador = new VentaNeta();
                if (lin.NumeroNivel.Equals(1))
                {
                    fila += 1;
                    nombreAgrupador = lin.Nombre;
                }
                else
                {
                    // Counts the lines whose parent has this line's name; the match is by Nombre,
                    // not by id. A count of 0 marks a leaf line, and only leaf lines are queried.
                    int n = lineas.Where(lin2 => lin2.Padre != null).Where(lin2 => lin2.Padre.Nombre.Equals(lin.Nombre)).ToList().Count();
                    agrupador.Agrupador = fila;
                    agrupador.NombreAgrupador = nombreAgrupador;
                    // Indents the name by two spaces per level, so a level-3 line gets six leading
                    // spaces.
                    agrupador.NombreLinea = Tools.PadLeft(lin.NumeroNivel * 2, ' ') + lin.Nombre;
                    if (n.Equals(0))
                    {
                        origenAnterior = 0;
                        idOrigen = 0;
                        totalUtilidad = 0;
                        // Fetches only abono-side rows of this leaf line, ordered by sale and then
                        // by movement date, so the rows of one sale are adjacent.
                        ArrayList listaObjetos = (ArrayList)_DAO.FindObjectsByQuery(sqlFiltro + " and md.CargoAbono = 'A' and docuventadetalle.Articulo.Linea.Id = " + lin.Id + " order by docuventadetalle.Venta.Id asc, movcxc.Fecha asc ", 1);

                        for (int x = 0; x < listaObjetos.Count; x++)
                        {
                            VentaNeta ventaNeta = new VentaNeta();
                            ventaNeta.Agrupador = fila;
                            ventaNeta.NombreAgrupador = nombreAgrupador;
                            ventaNeta.NombreLinea = Tools.PadLeft(lin.NumeroNivel * 2, ' ') + lin.Nombre;

                            somePrint = true;

                            // Indexes follow the select list: 0 article id, 1 detail subtotal, 2
                            // and 5 line id, 3 sale id, 6 DocuNumero, 7 movement date, 8 client
                            // name, 9 poliza type clave, 10 movement clave, 12 client clave, 13
                            // ImporteAbono and 14 detail total.
                            idVenta = int.Parse(((Object[])listaObjetos[x])[0].ToString());
                            importeDetalle = decimal.Parse(((Object[])listaObjetos[x])[1].ToString());
                            idOrigen = int.Parse(((Object[])listaObjetos[x])[2].ToString()); //IdLinea
                            indice = int.Parse(((Object[])listaObjetos[x])[3].ToString()); //IdVenta
                            // Issues a separate total query for every result row; this value is
                            // the denominator of the proration.
                            importeFactVenta = ObtenerTotalFactura((long.Parse(((Object[])listaObjetos[x])[3].ToString())));

                            if (((Object[])listaObjetos[x])[5] == null)
                            {
                                idOrigen = 0;
                            }
                            else
                            {
                                idOrigen = int.Parse(((Object[])listaObjetos[x])[5].ToString());
                            }
                            if (((Object[])listaObjetos[x])[6] == null)
                            {
                                docuNumero = 0;
                            }
                            else
                            {
                                docuNumero = int.Parse(((Object[])listaObjetos[x])[6].ToString());
                            }

                            fechaAux = DateTime.Parse(((Object[])listaObjetos[x])[7].ToString()).Date;
                            // Builds the displayed poliza number from the type clave and the
                            // movement clave padded to six digits, so AB and 42 give AB000042.
                            sqlQuery = ((Object[])listaObjetos[x])[9].ToString() + int.Parse(((Object[])listaObjetos[x])[10].ToString()).ToString("000000");
                            if (((Object[])listaObjetos[x])[8] != null)
                            {
                                // The client name goes into nombreLinea. If the column is null,
                                // the value from the previous row is kept.
                                nombreLinea = ((Object[])listaObjetos[x])[8].ToString();
                            }
                            if (((Object[])listaObjetos[x])[12] != null)
                            {
                                // Pads the client clave to seven digits, so 123 becomes 0000123. A
                                // null keeps the previous row's clave.
                                claveCliente = (int.Parse(((Object[])listaObjetos[x])[12].ToString())).ToString("0000000");
                            }
                            if (((Object[])listaObjetos[x])[13] == null)
                            {
                                importeCXCAbono = 0;
                            }
                            else
                            {
                                importeCXCAbono = decimal.Parse(((Object[])listaObjetos[x])[13].ToString());
                            }
                            if (((Object[])listaObjetos[x])[14] == null)
                            {
                                docuTipoMovimiento = 0;
                            }
                            else
                            {
                                docuTipoMovimiento = decimal.Parse(((Object[])listaObjetos[x])[14].ToString());
                            }
                            if (((Object[])listaObjetos[x])[1] == null)
                            {
                                importeDetalle = 0;
                            }
                            else
                            {
                                importeDetalle = decimal.Parse(((Object[])listaObjetos[x])[1].ToString());
                            }

                            // totalUtilidad restarts whenever the sale id differs from that of the
                            // last row that produced output.
                            if (origenAnterior != indice)
                            {
                                totalUtilidad = 0;
                            }

                            // Decides existeEnPeriodo. Monthly and annual rows count when their
                            // date lies within fechaInicio to fechaFin. Daily rows inside the
                            // range count when they fall outside the week window, or when the
                            // range starts exactly on the window's Monday.
                            switch (tipoAcumulado)
                            {
                                case 1: /*Diario*/
                                    dtInicio = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2)));
                                    dtFin = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

                                    if (fechaAux >= dtInicio && fechaAux <= dtFin)
                                    {
                                        // Example: a range from Monday to Wednesday has dtInicio
                                        // equal to fechaInicioAux, so its rows count. A range
                                        // starting on Tuesday marks rows inside that week's window
                                        // as outside the period.
                                        if (fechaAux >= fechaInicioAux && fechaAux <= fechaActual)
                                        {
                                            if (dtInicio == fechaInicioAux)
                                            {
                                                existeEnPeriodo = true;
                                            }
                                            else
                                            {
                                                existeEnPeriodo = false;
                                            }
                                        }
                                        else
                                        {
                                            existeEnPeriodo = true;
                                        }
                                    }
                                    else
                                    {
                                        existeEnPeriodo = false;
                                    }
                                    break;
                                case 2: /*Mensual*/
                                    dtInicio = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2)));
                                    dtFin = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

                                    if (fechaAux >= dtInicio && fechaAux <= dtFin)
                                    {
                                        existeEnPeriodo = true;
                                    }
                                    else
                                    {
                                        existeEnPeriodo = false;
                                    }

                                    break;
                                case 3: /*Anual*/
                                    dtInicio = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2)));
                                    dtFin = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));
                                    if (fechaAux >= dtInicio && fechaAux <= dtFin)
                                    {
                                        existeEnPeriodo = true;
                                    }
                                    else
                                    {
                                        existeEnPeriodo = false;
                                    }
                                    break;
                            }

                            // Rows in the period put the prorated payment into
                            // ImporteVentasPeriodo, and ImporteVentas is filled only inside the
                            // window.
                            if (existeEnPeriodo)
                            {
                                if (importeCXCAbono > 0)
                                {
                                    // Proration: a payment of 500 on an invoice of 1000 whose
                                    // detail subtotal is 300 gives 500 × 300 / 1000 = 150.00. The
                                    // value is set only when the payment does not exceed the
                                    // invoice total.
                                    if (importeCXCAbono <= importeFactVenta)
                                    {
                                        importeDetPeriodo = Math.Round(importeCXCAbono * (importeDetalle / importeFactVenta), 2);
                                    }
                                }
                                else if (importeCXCAbono == 0)
                                {
                                    // A zero payment produces no output; somePrint is reset to
                                    // true at the start of each row.
                                    somePrint = false;
                                }
                                else if (importeCXCAbono < 0)
                                {
                                    // A negative payment is turned positive before the
                                    // calculations, and the period amount is then negated, so a
                                    // reversal reports a negative ImporteVentasPeriodo.
                                    importeCXCAbono = importeCXCAbono * -1;
                                    if (importeCXCAbono > 0)
                                    {
                                        if (importeCXCAbono < importeFactVenta)
                                        {
                                            importeDetPeriodo = Math.Round(importeDetPeriodo * (importeFactVenta == 0 ? 1 : (importeDetalle / importeFactVenta)), 2);
                                        }
                                    }
                                    importeDetPeriodo = importeDetPeriodo * -1;
                                }

                                if (somePrint)
                                {
                                    ventaNeta.NombreConcepto = claveCliente + " " + nombreLinea;
                                    ventaNeta.FechaPoliza = fechaAux;
                                    ventaNeta.NumeroPoliza = sqlQuery;
                                    ventaNeta.DocuNumero = docuNumero;
                                    // ImporteVentas is filled only for dates inside the week,
                                    // month or year window. A zero invoice total uses a factor of
                                    // 1 instead of the share.
                                    if (fechaAux >= fechaInicioAux && fechaAux <= fechaActual)
                                    {
                                        ventaNeta.ImporteVentas = Math.Round(importeCXCAbono * (importeFactVenta == 0 ? 1 : (importeDetalle / importeFactVenta)), 2);
                                        ventaNeta.NumeroVentas = 1;
                                    }
                                    ventaNeta.ImporteVentasPeriodo = importeDetPeriodo;
                                    ventaNeta.NumeroVentasPeriodo = 1;
                                    origenAnterior = indice;

                                    totalUtilidad += importeDetPeriodo;

                                    // Drops rows whose two amounts are both zero, and rows whose
                                    // date renders as 01/01/0001, the default DateTime.
                                    if (!(ventaNeta.ImporteVentas.Equals(0) && ventaNeta.ImporteVentasPeriodo.Equals(0)))
                                    {
                                        if (ventaNeta.FechaPoliza.ToShortDateString() != "01/01/0001")
                                        {
                                            datos.Add(ventaNeta);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Rows outside the period always get ImporteVentas.
                                // ImporteVentasPeriodo is set only when the date lies in both the
                                // window and the requested range.
                                if (importeCXCAbono > 0)
                                {
                                    if (importeCXCAbono <= importeFactVenta)
                                    {
                                        importeDetPeriodo = Math.Round(importeCXCAbono * (importeDetalle / importeFactVenta), 2);
                                    }
                                }
                                else if (importeCXCAbono == 0)
                                {
                                    somePrint = false;
                                }
                                else if (importeCXCAbono < 0)
                                {
                                    importeCXCAbono = importeCXCAbono * -1;
                                    if (importeCXCAbono > 0)
                                    {
                                        if (importeCXCAbono < importeFactVenta)
                                        {
                                            importeDetPeriodo = Math.Round(importeCXCAbono * (importeDetalle / importeFactVenta), 2);
                                        }
                                    }
                                    importeDetPeriodo = importeDetPeriodo * -1;
                                }

                                if (somePrint)
                                {
                                    // This branch divides by the invoice total with no zero check.
                                    ventaNeta.ImporteVentas = Math.Round(importeCXCAbono * (importeDetalle / importeFactVenta), 2);
                                    ventaNeta.NombreConcepto = ventaNeta.NombreConcepto = claveCliente + " " + nombreLinea;
                                    ventaNeta.FechaPoliza = fechaAux;
                                    ventaNeta.NumeroPoliza = sqlQuery;
                                    ventaNeta.DocuNumero = docuNumero;
                                    if (fechaAux >= fechaInicioAux && fechaAux <= fechaActual)
                                    {
                                        if (fechaAux >= ld_inicio && fechaAux <= ld_fin)
                                        {
                                            ventaNeta.ImporteVentasPeriodo = Math.Round(importeCXCAbono * (importeDetalle / importeFactVenta), 2);
                                            ventaNeta.NumeroVentasPeriodo = 1;
                                        }
                                    }
                                    ventaNeta.NumeroVentas = 1;
                                    origenAnterior = indice;
                                    // Adds this row's prorated payment to the running total for
                                    // the current sale.
                                    totalUtilidad += Math.Round(importeCXCAbono * (importeDetalle / importeFactVenta), 2);

                                    if (!(ventaNeta.ImporteVentas.Equals(0) && ventaNeta.ImporteVentasPeriodo.Equals(0)))
                                    {
                                        if (ventaNeta.FechaPoliza.ToShortDateString() != "01/01/0001")
                                        {
                                            datos.Add(ventaNeta);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A line with children adds its agrupador, which carries the group, the
                        // group name and the indented line name. The same default-date check
                        // applies to its FechaPoliza.
                        if (agrupador.FechaPoliza.ToShortDateString() != "01/01/0001")
                        {
                            datos.Add(agrupador);
                        }
                    }
                }
            }

            // Rows follow the order of the lines list and, within each leaf line, the query order
            // by sale and date.
            return datos;
        }
        
        /// <summary>
        /// Hands the rows straight to the DAO, which fills both output lists.
        /// </summary>
        public void ProcesarVerificadorMovimiento(IList<rptVerificadorMovimientosCXCEnt> movs, out IList<MovimientoCXCDetalleDTO> mdcxcDto, out IList<MovimientoCXCDetalle> mdConceptos)
        {
            _DAO.ProcesarVerificadorMovimiento(movs, out mdcxcDto, out mdConceptos);
        }
    }
}
