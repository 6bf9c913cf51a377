using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Sales reports reached by the client's report screens whose members no other piece of the class holds.
    /// </summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The pending-to-supply documents' lines (015 PedidosRemisionesPorSurtir): the rows of the SQL that
        /// VentasController.ConsultaPendientesSurtir builds, in its select's order; the delivered-in-period column is there
        /// when <paramref name="mostrarColSurtidoPerido"/>, the cost column with content 2.
        /// </summary>
        public DataTable GuardarParametrosComprobantesPendientesSurtirExcel(string conn, string query, bool mostrarColSurtidoPerido, int contenido = 1)
        {
            return BaseDatos().ObtenerDataTable(conn, query);
        }

        /// <summary>
        /// The same rows as objects for Reportes/Visualizador (report PedidosRemisionesPorSurtir), named by their columns,
        /// with the document's series and folio joined and the pending amount (pending quantity by base price).
        /// </summary>
        public IList<object> GuardarParametrosComprobantesPendientesSurtir(string conn, string query, bool mostrarColSurtidoPerido, int contenido = 1)
        {
            var campos = new List<string> { "Tipo", "EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "VendedorClave",
                "VendedorNombre", "ElaboraClave", "ElaboraNombre", "ClienteClave", "ClienteNombre", "Serie", "Folio", "FechaEmision", "ClaveArticulo",
                "Descripcion", "Solicitado", "Entregado", "PrecioBase", "OtrasConversiones", "UnidadMedida", "Subtotal", "Total", "OrdenCompraCliente",
                "Pendiente", "Otro1", "Nivel1", "Nivel2", "Nivel3", "Nivel4" };
            if (mostrarColSurtidoPerido) campos.Add("EntregadoPeriodo");
            if (contenido == 2) campos.Add("Costo");
            campos.AddRange(new[] { "NumRequisicion", "SerieFolio", "ImportePendiente" });
            DataTable tabla = GuardarParametrosComprobantesPendientesSurtirExcel(conn, query, mostrarColSurtidoPerido, contenido);
            IList<object> filas = Tools.GetDynamicObjects(tabla.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList(), campos.ToArray(), "PendientePorSurtir");
            foreach (dynamic f in filas)
            {
                f.SerieFolio = (f.Serie ?? "").ToString() + f.Folio;
                f.ImportePendiente = Convert.ToDecimal(f.Pendiente) * Convert.ToDecimal(f.PrecioBase);
            }
            return filas;
        }
        /// <summary>
        /// The sales spreadsheet (015 PopupVentasExcel): the lines of the documents in force that the screen's filter
        /// (SQL over doc = tblDocumentosVentasEmitidos, det = its lines, emp, suc, cli, tcv = the kind of document, mon, art,
        /// cat) keeps; by article when asked (quantities and amounts added); with the document's first extra datum when
        /// asked; the document's header only when Especial; amounts in pesos (by the exchange rate) when MonedaNacional.
        /// Written as ArchivosExcelVentas/&lt;name&gt;.xls, or RespaldoBD/&lt;name&gt;.csv when EsParaCSV; answers the name.
        /// </summary>
        public string ObtenerVentasEXCEL(VentasExcelUI _entity)
        {
            string tc = _entity.MonedaNacional ? " * doc.tipoCambio" : "";
            string consulta;
            string[] encabezados;
            if (_entity.Especial)
            {
                encabezados = new[] { "Empresa", "Sucursal", "Comprobante", "Serie", "Folio", "Fecha", "Cliente", "Nombre", "Moneda", "Total" };
                consulta = "select emp.clave, suc.clave, tcv.nombre, isnull(doc.serie,''), doc.folio, doc.fechaEmision, cli.clave, cli.nombre, mon.nombre, doc.totalComprobante" + tc
                    + " from tblDocumentosVentasEmitidos doc";
            }
            else if (_entity.AgruparPorArticulo)
            {
                encabezados = new[] { "Articulo", "Descripcion", "Cantidad", "Subtotal", "Total" };
                consulta = "select art.clave, art.nombre, sum(det.cantidad1), sum(det.subtotal" + tc + "), sum(det.total" + tc + ")"
                    + " from tblDocumentosVentasEmitidosDetalle det inner join tblDocumentosVentasEmitidos doc on doc.id = det.idDocumentoVentaEmitido";
            }
            else
            {
                encabezados = new[] { "Empresa", "Sucursal", "Comprobante", "Serie", "Folio", "Fecha", "Cliente", "Nombre", "Moneda", "Articulo", "Descripcion", "Cantidad", "Precio", "Subtotal", "Total" };
                consulta = "select emp.clave, suc.clave, tcv.nombre, isnull(doc.serie,''), doc.folio, doc.fechaEmision, cli.clave, cli.nombre, mon.nombre, art.clave, det.descripcion, det.cantidad1, det.precioBase" + tc
                    + ", det.subtotal" + tc + ", det.total" + tc
                    + " from tblDocumentosVentasEmitidosDetalle det inner join tblDocumentosVentasEmitidos doc on doc.id = det.idDocumentoVentaEmitido";
            }
            if (_entity.IncluirExtras && !_entity.AgruparPorArticulo)
            {
                encabezados = encabezados.Concat(new[] { "Otros" }).ToArray();
                consulta = consulta.Replace(" from tblDocumentosVentasEmitidos", ", isnull((select top 1 etiqueta + ' ' + valor from tblDocumentosVentasEmitidosOtros where idDocumentoVentaEmitido = doc.id and valor != ''),'') from tblDocumentosVentasEmitidos");
            }
            consulta += " inner join tblEmpresas emp on emp.id = doc.idEmpresa inner join tblSucursales suc on suc.id = doc.idSucursal"
                + " inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta left join tblClientes cli on cli.id = doc.idCliente"
                + " left join tblMonedas mon on mon.id = doc.idMoneda"
                + (_entity.Especial ? "" : " inner join tblArticulos art on art.id = det.idArticulo left join tblCategoriasArticulos cat on cat.id = art.idCategoria")
                + " where doc.fechaCancelacion is null " + (_entity.Where ?? "")
                + (_entity.AgruparPorArticulo && !_entity.Especial ? " group by art.clave, art.nombre order by art.clave" : " order by emp.clave, suc.clave, doc.serie, doc.folio");
            DataTable tabla = Consultar(consulta);

            string nombre = Guid.NewGuid().ToString();
            string carpeta = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _entity.EsParaCSV ? "RespaldoBD" : "ArchivosExcelVentas");
            System.IO.Directory.CreateDirectory(carpeta);
            Func<object, string> texto = v => v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            if (_entity.EsParaCSV)
            {
                var lineas = new List<string> { string.Join(",", encabezados) };
                lineas.AddRange(tabla.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray.Select(v => "\"" + texto(v).Replace("\"", "\"\"") + "\""))));
                System.IO.File.WriteAllLines(System.IO.Path.Combine(carpeta, nombre + ".csv"), lineas);
                return nombre;
            }
            using (var excel = new Bytescout.XLS.XLSDocument())
            {
                Bytescout.XLS.Worksheet hoja = excel.WorkBook.Worksheets.Add("Ventas");
                for (int c = 0; c < encabezados.Length; c++)
                    hoja.Cell(0, c).Value = encabezados[c];
                for (int f = 0; f < tabla.Rows.Count; f++)
                    for (int c = 0; c < encabezados.Length; c++)
                        hoja.Cell(f + 1, c).Value = tabla.Rows[f][c] is DateTime ? texto(tabla.Rows[f][c]) : tabla.Rows[f][c];
                excel.SaveAs(System.IO.Path.Combine(carpeta, nombre + ".xls"));
            }
            return nombre;
        }
        /// <summary>
        /// The sales layout for Rallanix, an outside system (015 PopupLayoutRallanix): the lines of the documents in force
        /// issued between the two days (yyyyMMdd) that the screen's filter keeps (HQL "from rptRallanix where (...)" over
        /// the sale's own properties: Empresa.Clave, Sucursal.Clave, TipoComprobanteVenta.Clave), one '|'-separated line
        /// each (company, branch, kind of document, series, folio, day, customer key and name, article key and
        /// description, quantity, unit price, subtotal, total) in ventas.txt, zipped as LayoutRallanix/&lt;nombre&gt;.zip.
        /// </summary>
        public void ObtenerArchivoRallanix(string nombre, string fechaInicio, string fechaFin, string hql)
        {
            string filtro = (hql ?? "").Replace("from rptRallanix", "").Trim();
            string consulta = "select Id from Venta " + (filtro.Length > 0 ? filtro + " and " : " where ")
                + "FechaCancelacion is null and FechaEmision >= :inicio and FechaEmision < :fin";
            List<long> ids = VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).CreateQuery(consulta)
                .SetParameter("inicio", DateTime.ParseExact(fechaInicio, "yyyyMMdd", null))
                .SetParameter("fin", DateTime.ParseExact(fechaFin, "yyyyMMdd", null).AddDays(1)).List<long>().ToList();
            var lineas = new List<string>();
            if (ids.Count > 0)
            {
                DataTable tabla = Consultar(@"select emp.clave, suc.clave, tcv.clave, isnull(doc.serie,''), doc.folio, doc.fechaEmision, cli.clave, cli.nombre,
                        art.clave, det.descripcion, det.cantidad1, det.precioBase, det.subtotal, det.total
                    from tblDocumentosVentasEmitidosDetalle det inner join tblDocumentosVentasEmitidos doc on doc.id = det.idDocumentoVentaEmitido
                    inner join tblEmpresas emp on emp.id = doc.idEmpresa inner join tblSucursales suc on suc.id = doc.idSucursal
                    inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta left join tblClientes cli on cli.id = doc.idCliente
                    inner join tblArticulos art on art.id = det.idArticulo
                    where doc.id in (" + string.Join(",", ids) + ") order by emp.clave, suc.clave, doc.serie, doc.folio, det.id");
                foreach (DataRow r in tabla.Rows)
                    lineas.Add(string.Join("|", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyyMMdd")
                        : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).Replace("|", " "))));
            }
            string carpeta = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayoutRallanix");
            System.IO.Directory.CreateDirectory(carpeta);
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("ventas.txt", string.Join("\r\n", lineas));
                zip.Save(System.IO.Path.Combine(carpeta, nombre + ".zip"));
            }
        }
        /// <summary>
        /// Sends the sales analysis that Reportes/Visualizador has just rendered as PDF (its path in the session under
        /// RutaReporteTablero, as for the CRM board) to the predefined addresses of the information panel's mail settings
        /// (ConfiguracionPanelInformacionGlobal: server, port, SSL, user and its account), the title as subject.
        /// </summary>
        public void EnviarAnalisisVentasPorCorreo(string titulo, int idEmpresa, int idSucursal)
        {
            var panel = ((IServiciosConfiguracionPanelInformacionGlobal)Spring.Context.Support.ContextRegistry.GetContext()
                .GetObject("ServiciosConfiguracionPanelInformacionGlobal")).FindAll().FirstOrDefault();
            // As ConfiguracionController.EnviarCorreo answers a mail setting that is missing.
            if (panel == null || string.IsNullOrEmpty(panel.Servidor))
                throw new InvalidOperationException("No se pudo enviar el correo al destinatario. Probablemente el servidor de correo no este disponible o no se ha configurado.");
            string archivo = System.Web.HttpContext.Current.Session["RutaReporteTablero"] as string;
            var adjuntos = new List<System.Net.Mail.Attachment> { new System.Net.Mail.Attachment(archivo) };
            string cuerpo = "Se anexa el " + titulo + " de la empresa " + sm.nombreEmpresa + ", sucursal " + sm.nombreSucursal + ".";
            CorreoElectronico.Enviar(panel.Correo, panel.Servidor, int.Parse(panel.Puerto), panel.UtilizaSSL, panel.Usuario, panel.Contrasena,
                panel.CorreosPredefinidos.Split(','), titulo, cuerpo, adjuntos, "", null, false);
        }
        /// <summary>
        /// The cash close's invoices by payment form (015 PopupCorteCajaFormasPago): the payments of the invoices and
        /// tickets (types 1 and 30) in force of a company, branch and cashier (0: all) issued on the day (yyyyMMdd), one
        /// line each with the payment method's name; esTotales: one line per branch and payment method with its sum.
        /// </summary>
        public IList<VentaAgrupada> ObtenerVentasFormasPago(int idEmpresa, int idSucursal, string fecha, int idCajero, bool esTotales)
        {
            string columnas = esTotales ? "emp.clave, emp.nombre, suc.clave, suc.nombre, '', 0, sum(p.importe), isnull(mp.nombre,'')"
                : "emp.clave, emp.nombre, suc.clave, suc.nombre, isnull(doc.serie,''), doc.folio, p.importe, isnull(mp.nombre,'')";
            DataTable tabla = Consultar("select " + columnas + @" from tblDocumentosVentasEmitidosPagos p
                inner join tblDocumentosVentasEmitidos doc on doc.id = p.idDocumentoVentaEmitido
                inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo
                inner join tblEmpresas emp on emp.id = doc.idEmpresa inner join tblSucursales suc on suc.id = doc.idSucursal
                left join tblMetodosPago mp on mp.id = p.idMetodoPago
                where td.clave in (1,30) and doc.fechaCancelacion is null and doc.idEmpresa = @p0 and (@p1 = 0 or doc.idSucursal = @p1)
                  and (@p2 = 0 or doc.idTrabajador = @p2) and convert(varchar, doc.fechaEmision, 112) = @p3 "
                + (esTotales ? "group by emp.clave, emp.nombre, suc.clave, suc.nombre, mp.nombre order by emp.clave, suc.clave, mp.nombre"
                    : "order by emp.clave, suc.clave, doc.serie, doc.folio, p.id"), idEmpresa, idSucursal, idCajero, fecha);
            return tabla.Rows.Cast<DataRow>().Select(r => new VentaAgrupada
            {
                ClaveEmpresa = Convert.ToInt32(r[0]), NombreEmpresa = r[1].ToString(), ClaveSucursal = Convert.ToInt32(r[2]), NombreSucursal = r[3].ToString(),
                Serie = r[4].ToString(), Folio = Convert.ToInt64(r[5]), Total = Convert.ToDecimal(r[6]), FormaPago = r[7].ToString()
            }).ToList();
        }
        /// <summary>
        /// The home page's sales board (015 Principal, fecha dd-MM-yyyy), as the expense board is built (ArmarTableroGastos):
        /// the company's sales before VAT (invoices and tickets in force less credit notes) of the year and month up to the
        /// day, of the previous year up to the same day and whole, of the previous month; the branches' sales budgets of
        /// the year and month (tblAsignacionesPresupuestosSucursales) and what was sold of them in percent (100 with no
        /// budget); the month's forecast; a row per branch and per seller (those of vendedoresExcluir, seller keys, left
        /// out) with sales or a budget in the month.
        /// </summary>
        public TableroVentas ObtenerAcumuladoVentasTablero(int idEmpresa, string fecha, string vendedoresExcluir)
        {
            DateTime dia = DateTime.ParseExact(fecha, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            DateTime inicioAnio = new DateTime(dia.Year, 1, 1), inicioMes = new DateTime(dia.Year, dia.Month, 1);
            var ventas = Consultar(@"select doc.idSucursal, isnull(u.nombre,'SIN VENDEDOR'), doc.fechaEmision,
                    (case when td.clave = 50 then -1 else 1 end) * isnull((select sum(det.subtotal) from tblDocumentosVentasEmitidosDetalle det where det.idDocumentoVentaEmitido = doc.id),0)
                from tblDocumentosVentasEmitidos doc inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta
                inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo left join tblUsuarios u on u.id = doc.idVendedor
                where td.clave in (1,30,50) and doc.fechaCancelacion is null and isnull(doc.esVentaGlobal,0) = 0 and doc.idEmpresa = @p0
                  and doc.fechaEmision >= @p1 and doc.fechaEmision < @p2"
                + (string.IsNullOrEmpty(vendedoresExcluir) ? "" : " and isnull(u.clave,0) not in (" + string.Join(",", vendedoresExcluir.Split(',').Select(ValorSql)) + ")"),
                idEmpresa, inicioAnio.AddYears(-1), dia.AddDays(1)).Rows.Cast<DataRow>()
                .Select(r => new { Sucursal = Convert.ToInt32(r[0]), Vendedor = r[1].ToString(), Fecha = Convert.ToDateTime(r[2]).Date, Importe = Convert.ToDecimal(r[3]) }).ToList();
            var presupuestos = Consultar(@"select d.idSucursal, m.clave, d.presupuesto from tblAsignacionesPresupuestosSucursales a
                    inner join tblAsignacionesPresupuestosSucursalesDetalle d on d.idAsignacionPresupuesto = a.id inner join tblMeses m on m.id = a.idMes
                    inner join tblSucursales s on s.id = d.idSucursal where s.idEmpresa = @p0 and a.anio = @p1", idEmpresa, dia.Year).Rows.Cast<DataRow>()
                .Select(r => new { Sucursal = Convert.ToInt32(r[0]), Mes = Convert.ToInt32(r[1]), Importe = Convert.ToDecimal(r[2]) }).ToList();
            var sucursales = Consultar("select id, nombre from tblSucursales where idEmpresa = @p0 order by clave", idEmpresa).Rows.Cast<DataRow>()
                .Select(r => new { Id = Convert.ToInt32(r[0]), Nombre = r[1].ToString() }).ToList();
            Func<DateTime, DateTime, decimal> suma = (desde, hasta) => ventas.Where(v => v.Fecha >= desde && v.Fecha <= hasta).Sum(v => v.Importe);
            Func<decimal, decimal, decimal> cumplido = (venta, presupuesto) => presupuesto > 0 ? Math.Round(venta / presupuesto * 100, 2) : 100;
            Func<decimal, decimal> pronostico = venta => Math.Round(venta / dia.Day * DateTime.DaysInMonth(dia.Year, dia.Month), 2);
            var delMes = ventas.Where(v => v.Fecha >= inicioMes && v.Fecha <= dia).ToList();
            var tablero = new TableroVentas
            {
                VentasAnioActual = suma(inicioAnio, dia), VentasAnioAnterior = suma(inicioAnio.AddYears(-1), dia.AddYears(-1)),
                VentasAnioAnteriorCompleto = suma(inicioAnio.AddYears(-1), inicioAnio.AddDays(-1)), VentasMesActual = suma(inicioMes, dia),
                VentasMesAnterior = suma(inicioMes.AddMonths(-1), inicioMes.AddDays(-1)),
                PresuPuestoAnual = presupuestos.Sum(p => p.Importe), PresupuestoMensual = presupuestos.Where(p => p.Mes == dia.Month).Sum(p => p.Importe),
                VentasSucursales = new List<AcumuladoVentasSucursal>(),
                VentasVendedores = delMes.GroupBy(v => v.Vendedor).OrderBy(g => g.Key).Select(g => new AcumuladoVentasVendedor
                {
                    Vendedor = g.Key, Venta = g.Sum(v => v.Importe), Cumplido = 100, Pronostico = pronostico(g.Sum(v => v.Importe))
                }).ToList()
            };
            tablero.PorcentajeCumplidoAnioActual = cumplido(tablero.VentasAnioActual, tablero.PresuPuestoAnual);
            tablero.PorcentajeCumplidoMensual = cumplido(tablero.VentasMesActual, tablero.PresupuestoMensual);
            tablero.PronosticoMensual = pronostico(tablero.VentasMesActual);
            foreach (var sucursal in sucursales)
            {
                decimal venta = delMes.Where(v => v.Sucursal == sucursal.Id).Sum(v => v.Importe);
                decimal presupuesto = presupuestos.Where(p => p.Sucursal == sucursal.Id && p.Mes == dia.Month).Sum(p => p.Importe);
                if (venta != 0 || presupuesto != 0)
                    tablero.VentasSucursales.Add(new AcumuladoVentasSucursal
                    {
                        Sucursal = sucursal.Nombre, Presupuesto = presupuesto, Venta = venta, Cumplido = cumplido(venta, presupuesto), Pronostico = pronostico(venta)
                    });
            }
            return tablero;
        }
        /// <summary>
        /// The sales chart's data (015 Ventas/Graficas/PopupGraficas): the sales before VAT (the lines of the invoices and
        /// tickets in force) issued between the two days (yyyyMMdd) that the screen's filter keeps (" and (...)" over emp,
        /// suc, cli, cat, ven), added by category (agrupado 1), line (2) or seller (3), each with its share of the total.
        /// </summary>
        public IList<VentaGrafica> ObtenerDatosGraficaVentas(string where, int agrupado, string fechaInicio, string fechaFin)
        {
            string concepto = agrupado == 1 ? "isnull(cat.nombre,'SIN CATEGORIA')" : agrupado == 2 ? "isnull(lin.nombre,'SIN LINEA')" : "isnull(ven.nombre,'SIN VENDEDOR')";
            DataTable tabla = Consultar("select " + concepto + @", sum(det.subtotal) from tblDocumentosVentasEmitidosDetalle det
                inner join tblDocumentosVentasEmitidos doc on doc.id = det.idDocumentoVentaEmitido
                inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo
                inner join tblEmpresas emp on emp.id = doc.idEmpresa inner join tblSucursales suc on suc.id = doc.idSucursal
                left join tblClientes cli on cli.id = doc.idCliente left join tblUsuarios ven on ven.id = doc.idVendedor
                inner join tblArticulos art on art.id = det.idArticulo left join tblCategoriasArticulos cat on cat.id = art.idCategoria
                left join tblNiveles lin on lin.id = art.idLinea
                where td.clave in (1,30) and doc.fechaCancelacion is null and convert(varchar, doc.fechaEmision, 112) between @p0 and @p1 " + (where ?? "")
                + " group by " + concepto + " order by 2 desc", fechaInicio, fechaFin);
            decimal total = tabla.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r[1]));
            return tabla.Rows.Cast<DataRow>().Select(r => new VentaGrafica
            {
                Concepto = r[0].ToString(), Importe = Convert.ToDecimal(r[1]), Porcentaje = total == 0 ? 0 : Math.Round(Convert.ToDecimal(r[1]) / total * 100, 2)
            }).ToList();
        }
    }
}
