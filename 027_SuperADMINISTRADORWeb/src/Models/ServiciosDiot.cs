using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The operations with third parties (DIOT, tblDiot): the rows that Contabilidad/GenerarDIOT (from the entries) and
    /// the treasury's generation write, listed by month of application, applied or left out of a month, and printed.
    /// </summary>
    public class ServiciosDiot : ServiciosBarraBotones<Diot, int>, IServiciosDiot
    {
        SessionManager sm = new SessionManager();

        public ServiciosDiot(IDiotDAO dao)
            : base(dao)
        {
        }

        /// <summary>
        /// The rows of a month: the applied ones whose date of application (or their own date) falls in it, and the
        /// ones left out (noAplicado) of their own month; the caller's where ("and ..." on alias d) is added.
        /// </summary>
        public IList<Diot> ObtenerMovimientosDiotMes(int idEmpresa, int mes, int anio, String where)
        {
            return Obtener("d.idEmpresa = @idEmpresa and YEAR(case when d.noAplicado = 1 then d.fecha else isnull(d.fechaAplicado, d.fecha) end) = @anio" +
                " and MONTH(case when d.noAplicado = 1 then d.fecha else isnull(d.fechaAplicado, d.fecha) end) = @mes " + where, "d.proveedorRFC, d.fecha, d.id",
                new SqlParameter("@idEmpresa", idEmpresa), new SqlParameter("@anio", anio), new SqlParameter("@mes", mes)).Select(r => r.Item1).ToList();
        }

        /// <summary>
        /// The declaration's verifier (015 VerificadorDeclaracion): the screen's values joined by commas, in order: title,
        /// dates from and to (dd/MM/yyyy), content (1 totals of a supplier with one row hidden, 2 totals only), first
        /// order, second order, break by company, the filter ("and ..." on d, e) and the range of dates. Leaves the report
        /// rptDeclaracionesDiot for Reportes/Visualizador, one line per row of the period with its rate.
        /// </summary>
        public void ObtenerMovimientosDiot(string parametrosSL)
        {
            string[] p = parametrosSL.Split(',');
            string filtro = string.Join(",", p.Skip(7).Take(p.Length - 8));
            DateTime desde = DateTime.ParseExact(p[1], "dd/MM/yyyy", null), hasta = DateTime.ParseExact(p[2], "dd/MM/yyyy", null);
            string orden;
            switch (p[4])
            {
                case "d.fecha": case "FechaPoliza": orden = "d.fecha"; break;
                case "TipoProveedor": orden = "tot.clave"; break;
                case "ProveedorNombre": orden = "d.proveedorNombre"; break;
                default: orden = "d.proveedorRFC"; break;
            }
            var lineas = Obtener("convert(varchar, d.fecha, 112) between @desde and @hasta " + filtro, "e.clave, " + orden + ", d.proveedorClave, d.fecha, d.id",
                new SqlParameter("@desde", desde.ToString("yyyyMMdd")), new SqlParameter("@hasta", hasta.ToString("yyyyMMdd")));
            var lista = lineas.Select(r => new rptDeclaracionDiot
            {
                Id = r.Item1.Id, EmpresaClave = r.Item2, EmpresaNombre = r.Item3, ProveedorClave = r.Item1.ProveedorClave, ProveedorNombre = r.Item1.ProveedorNombre,
                ProveedorRFC = r.Item1.ProveedorRFC, Tax = r.Item1.Tax, PaisNombre = r.Item1.PaisNombre, Nacionalidad = r.Item1.Nacionalidad,
                TiposOpTercerosClave = r.Item1.TiposOpTerceros.Clave, TiposOpTercerosNombre = r.Item1.TiposOpTerceros.Nombre, TipoProveedor = r.Item1.TiposOpTerceros.Clave,
                OperacionClave = r.Item1.Operacion.Clave, OperacionNombre = r.Item1.Operacion.Nombre, Tasa = r.Item1.TipoImpuesto ?? "",
                SubTotal = r.Item1.SubTotal != 0 ? r.Item1.SubTotal : r.Item1.SubtotalGrabado, ImporteTasa = r.Item1.IvaGrabado, SubtotalGrabado = r.Item1.SubtotalGrabado,
                IvaGrabado = r.Item1.IvaGrabado, IvaRetenido = r.Item1.IvaRetenido, IsrRetenido = r.Item1.IsrRetenido, IvaBonificacion = r.Item1.IvaBonificacion,
                SubtotalTasa0 = r.Item1.SubtotalTasa0, SubtotalExento = r.Item1.SubtotalExento, TipoMovimiento = r.Item1.TipoMovimiento, Factura = r.Item1.Factura,
                Fecha = r.Item1.Fecha, Referencia = r.Item1.Referencia, NoAplicado = r.Item1.NoAplicado, TipoPoliza = r.Item1.TipoPoliza, Poliza = r.Item1.Poliza
            }).ToList();
            var parametros = new ParametrosReporteDTO
            {
                Titulo = p[0], TipoReporte = "true", Entidad = "rptDeclaracionesDiot", Reporte = p[0], Hql = "", NombrePantalla = "", NumeroCeros = "",
                IsTotalesDetalles = p[3], ExtraParams = filtro, Seleccion = string.Join("|", p.Take(7)), OcultarEncabezados = false
            };
            System.Web.HttpContext.Current.Session["ImpresionListObject"] = lista;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        /// <summary>
        /// The form A29 of the applied rows of the period (dates yyyyMMdd): the batch file of the tax authority, one line per
        /// supplier of 22 fields closed by '|' (third-party kind, operation, RFC, foreign tax id, name, country,
        /// nationality, then whole pesos: 15/16 %, 15 %, VAT not creditable, 10/11 %, 10 %, VAT not creditable, imports at
        /// 15/16 % and its VAT, at 10/11 % and its VAT, imports exempt, 0 %, exempt, VAT withheld, VAT of returns), zipped as
        /// Diot/DEC_A29.zip under the application; the totals of the period are left for Reportes/Visualizador.
        /// </summary>
        public void GenerarFormaA29(Int32 idEmpresa, string fechaInicio, string fechaFin)
        {
            var lineas = Obtener("d.idEmpresa = @idEmpresa and (d.noAplicado is null or d.noAplicado = 0) and convert(varchar, isnull(d.fechaAplicado, d.fecha), 112) between @desde and @hasta",
                "d.proveedorRFC, d.id", new SqlParameter("@idEmpresa", idEmpresa), new SqlParameter("@desde", fechaInicio), new SqlParameter("@hasta", fechaFin)).Select(r => r.Item1).ToList();
            Func<IEnumerable<Diot>, Func<Diot, bool>, Func<Diot, decimal>, string> suma = (filas, cual, importe) =>
            {
                decimal total = Math.Round(filas.Where(cual).Sum(importe), MidpointRounding.AwayFromZero);
                return total == 0 ? "" : total.ToString("0");
            };
            Func<Diot, string> tasa = d => (d.TipoImpuesto ?? "").Replace(" ", "").ToUpperInvariant();
            Func<Diot, decimal> subTotal = d => d.SubTotal != 0 ? d.SubTotal : d.SubtotalGrabado;
            var texto = new System.Text.StringBuilder();
            foreach (var proveedor in lineas.GroupBy(d => new { Tipo = d.TiposOpTerceros.Clave, Operacion = d.Operacion.Clave, d.ProveedorRFC, d.Tax, d.ProveedorNombre, d.PaisNombre, d.Nacionalidad }))
            {
                bool extranjero = proveedor.Key.Tipo == 5;
                texto.Append(string.Join("|", new[]
                {
                    proveedor.Key.Tipo.ToString("00"), proveedor.Key.Operacion.ToString("00"), extranjero ? "" : proveedor.Key.ProveedorRFC,
                    extranjero ? proveedor.Key.Tax : "", extranjero ? proveedor.Key.ProveedorNombre : "", extranjero ? proveedor.Key.PaisNombre : "", extranjero ? proveedor.Key.Nacionalidad : "",
                    suma(proveedor, d => (tasa(d).StartsWith("16%") || tasa(d).StartsWith("15%")) && !tasa(d).Contains("IMP"), subTotal), suma(proveedor, d => tasa(d).StartsWith("15%") && !tasa(d).Contains("IMP"), subTotal), "",
                    suma(proveedor, d => (tasa(d).StartsWith("11%") || tasa(d).StartsWith("10%")) && !tasa(d).Contains("IMP"), subTotal), suma(proveedor, d => tasa(d).StartsWith("10%") && !tasa(d).Contains("IMP"), subTotal), "",
                    suma(proveedor, d => (tasa(d).StartsWith("16%") || tasa(d).StartsWith("15%")) && tasa(d).Contains("IMP"), subTotal), "",
                    suma(proveedor, d => (tasa(d).StartsWith("11%") || tasa(d).StartsWith("10%")) && tasa(d).Contains("IMP"), subTotal), "", "",
                    suma(proveedor, d => tasa(d).StartsWith("0%"), d => d.SubTotal + d.SubtotalTasa0), suma(proveedor, d => tasa(d) == "E", d => d.SubTotal + d.SubtotalExento),
                    suma(proveedor, d => true, d => d.IvaRetenido), suma(proveedor, d => true, d => d.IvaBonificacion)
                }) + "|\r\n");
            }
            string carpeta = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Diot");
            System.IO.Directory.CreateDirectory(carpeta);
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("DEC_A29.txt", texto.ToString(), new System.Text.UTF8Encoding(false));
                zip.Save(System.IO.Path.Combine(carpeta, "DEC_A29.zip"));
            }
            DateTime desde = DateTime.ParseExact(fechaInicio, "yyyyMMdd", null), hasta = DateTime.ParseExact(fechaFin, "yyyyMMdd", null);
            ObtenerMovimientosDiot(string.Join(",", "FORMA A29 OPERACIONES CON TERCEROS", desde.ToString("dd/MM/yyyy"), hasta.ToString("dd/MM/yyyy"), "2", "d.proveedorRFC", "ninguno", "False",
                " and d.idEmpresa = " + idEmpresa + " and (d.noAplicado is null or d.noAplicado = 0)", desde.ToString("dd/MM/yyyy") + " AL " + hasta.ToString("dd/MM/yyyy")));
        }

        /// <summary>A row applied to the month given (its last day) or, when it is applied, left out of every month.</summary>
        public void CambiarEstadoMovimientoDiot(int idDiot, int mes, int anio, bool noAplicado)
        {
            CambiarEstadoMovimientoDiotVarios(idDiot.ToString(), mes, anio, noAplicado);
        }

        /// <summary>The same for the rows whose ids are given, joined by commas; noAplicado is their state now.</summary>
        public void CambiarEstadoMovimientoDiotVarios(String ids, int mes, int anio, bool noAplicado)
        {
            foreach (int id in ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i)))
                Ejecutar("update tblDiot set noAplicado = @noAplicado, fechaAplicado = @fechaAplicado where id = @id", new SqlParameter("@noAplicado", !noAplicado),
                    new SqlParameter("@fechaAplicado", noAplicado ? (object)new DateTime(anio, mes, DateTime.DaysInMonth(anio, mes)) : DBNull.Value), new SqlParameter("@id", id));
        }

        public void ActualizarFechaAplicacionDiot(int idDiot, string fecha)
        {
            Ejecutar("update tblDiot set fechaAplicado = @fecha where id = @id", new SqlParameter("@fecha", string.IsNullOrEmpty(fecha) ? (object)DBNull.Value : DateTime.ParseExact(fecha, "yyyyMMdd", null)),
                new SqlParameter("@id", idDiot));
        }

        /// <summary>The supplier's key, name, RFC and DIOT kinds replace the rows' own.</summary>
        public void CambiarProveedorGlobalDIOT(int idProveedor, string idsDiot)
        {
            foreach (int id in idsDiot.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i)))
                Ejecutar("update tblDiot set idProveedor = p.id, proveedorClave = p.clave, proveedorNombre = p.nombre, proveedorRFC = p.rfc, idTiposOpTerceros = p.idProveedorTiposOpTerceros," +
                    " idOperacion = p.idOperacion, tax = p.tax from tblDiot inner join tblProveedores p on p.id = @idProveedor where tblDiot.id = @id", new SqlParameter("@idProveedor", idProveedor), new SqlParameter("@id", id));
        }

        void Ejecutar(string sql, params SqlParameter[] parametros)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var comando = new SqlCommand(sql, transaccion.Connection, transaccion);
            comando.Parameters.AddRange(parametros);
            comando.ExecuteNonQuery();
        }

        /// <summary>The rows of tblDiot that the condition (on d, e, tot, dop) gives, each with its company's key and name.</summary>
        List<Tuple<Diot, int, string>> Obtener(string condicion, string orden, params SqlParameter[] parametros)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var comando = new SqlCommand("select d.id, d.proveedorClave, d.proveedorNombre, d.proveedorRFC, d.factura, d.fecha, d.referencia, d.subTotal, d.subtotalGrabado, d.ivaGrabado," +
                " d.ivaRetenido, d.isrRetenido, d.subtotalTasa0, d.subtotalExento, d.ivaBonificacion, d.noAplicado, d.tipoMovimiento, d.tipoImpuesto, d.tipoPoliza, d.poliza," +
                " d.tax, d.paisNombre, d.nacionalidad, d.fechaAplicado, d.idProveedor, tot.clave, tot.nombre, dop.clave, dop.nombre, e.id, e.clave, e.nombre" +
                " from tblDiot d inner join tblEmpresas e on e.id = d.idEmpresa left join tblTiposOpTerceros tot on tot.id = d.idTiposOpTerceros" +
                " left join tblDiotOperacion dop on dop.id = d.idOperacion where " + condicion + " order by " + orden, transaccion.Connection, transaccion);
            comando.Parameters.AddRange(parametros);
            var tabla = new DataTable();
            new SqlDataAdapter(comando).Fill(tabla);
            Func<object, decimal> importe = o => o == DBNull.Value ? 0 : Convert.ToDecimal(o);
            Func<object, string> texto = o => o == DBNull.Value ? "" : o.ToString();
            int poliza;
            return tabla.Rows.Cast<DataRow>().Select(r => Tuple.Create(new Diot
            {
                Id = Convert.ToInt32(r[0]), ProveedorClave = r[1] == DBNull.Value ? 0 : Convert.ToInt32(r[1]), ProveedorNombre = texto(r[2]), ProveedorRFC = texto(r[3]),
                Factura = texto(r[4]), Fecha = r[5] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r[5]), Referencia = texto(r[6]), SubTotal = importe(r[7]),
                SubtotalGrabado = importe(r[8]), IvaGrabado = importe(r[9]), IvaRetenido = importe(r[10]), IsrRetenido = importe(r[11]), SubtotalTasa0 = importe(r[12]),
                SubtotalExento = importe(r[13]), IvaBonificacion = importe(r[14]), NoAplicado = r[15] != DBNull.Value && Convert.ToBoolean(r[15]),
                TipoMovimiento = texto(r[16]), TipoImpuesto = texto(r[17]), TipoPoliza = texto(r[18]), Poliza = int.TryParse(texto(r[19]), out poliza) ? poliza : 0,
                Tax = texto(r[20]), PaisNombre = texto(r[21]), Nacionalidad = texto(r[22]), FechaAplicado = r[23] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r[23]),
                Proveedor = new ProveedorDTO { Id = r[24] == DBNull.Value ? 0 : Convert.ToInt32(r[24]), Clave = r[1] == DBNull.Value ? 0 : Convert.ToInt32(r[1]), Nombre = texto(r[2]), Rfc = texto(r[3]) },
                TiposOpTerceros = new TipoOpTercero { Clave = r[25] == DBNull.Value ? 0 : Convert.ToInt32(r[25]), Nombre = texto(r[26]) },
                Operacion = new DiotOperacion { Clave = r[27] == DBNull.Value ? 0 : Convert.ToInt32(r[27]), Nombre = texto(r[28]) },
                Empresa = new EmpresaDTO { Id = Convert.ToInt32(r[29]) }
            }, Convert.ToInt32(r[30]), texto(r[31]))).ToList();
        }
    }
}
