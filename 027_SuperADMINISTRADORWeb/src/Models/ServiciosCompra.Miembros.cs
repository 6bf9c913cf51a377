using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Bytescout.XLS;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The constructor of the pieces .2-.35, ServiciosCompraModels and ServiciosCompras (ServiciosCompra.cs,
    /// another design of the class for a mobile panel, stays out), as Config/objects.xml builds it:
    /// &lt;constructor-arg ref="CompraDAO" /&gt;; the members of IServiciosCompra that none of the pieces holds,
    /// written from their callers (ComprasController, ComprasController.2/.6/.8, ServiciosCapturaPoliza.16);
    /// and the helpers the pieces call by name (CancelarCompra in .10, ObtenerComprasNetasSL in .34).
    /// </summary>
    public partial class ServiciosCompra
    {
        /// <summary>
        /// DAO of the purchase payments that ObtenerSaldosReporte (.9) queries. Config/objects.xml gives the
        /// service only the CompraDAO, so it stays unset, as in the design the pieces come from.
        /// </summary>
        private readonly ICompraPagoDAO _VPDAO;

        public ServiciosCompra(ICompraDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Names of the tblConfiguracionGlobal settings (column campo) that CancelarCompra reads.
        /// </summary>
        private enum CamposGlobales
        {
            DiversosComprasNoGenerarPolizasAutomaticas,
            DiversosComprasNoGenerarMovAntCXP,
            DiversosComprasSolicitarAutorizacionCancelar,
            DiversosCorreosCompSurtirseCopiar
        }

        private SqlTransaction TransaccionActual()
        {
            return NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
        }

        /// <summary>
        /// Runs a query with its values as parameters (@p0, @p1, ...) on the current transaction.
        /// </summary>
        private static DataTable Consultar(SqlTransaction tran, string sql, params object[] valores)
        {
            using (SqlCommand cmd = new SqlCommand(sql, tran.Connection, tran))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Whether the purchase already has payments: an uncancelled charge (cargoAbono 'C') in accounts
        /// payable that applies to its series and folio for its supplier and supplier invoice, in its company.
        /// In CXP the purchase itself is the credit ('A') and payments, as charges, name it in
        /// docuAfectaSerie/docuAfectaNumero.
        /// </summary>
        private bool EsDocumentoConPagos(Compra compra)
        {
            // A document without a supplier has no account payable to pay.
            if (compra.Proveedor == null)
                return false;
            DataTable dt = Consultar(TransaccionActual(),
                "select count(*) from tblMovimientosCXPDetalle det with(nolock) " +
                "inner join tblMovimientosCXP m with(nolock) on m.id = det.idMovimientoCXP " +
                "where det.cargoAbono = 'C' and det.fechaCancelacion is null and m.idEmpresa = @p0 and det.idProveedor = @p1 " +
                "and isnull(det.docuAfectaSerie,'') = @p2 and det.docuAfectaNumero = @p3 and isnull(det.facturaProveedor,'') = @p4",
                compra.Empresa.Id, compra.Proveedor.Id, compra.Serie ?? "", compra.Folio, compra.FacturaProveedor ?? "");
            return Convert.ToInt32(dt.Rows[0][0]) > 0;
        }

        /// <summary>
        /// Separator between a print line's code and its name: one space, then spaces up to column 15, as the
        /// rows of the same report pad it.
        /// </summary>
        private static string PonerEspacios(int longitud)
        {
            return " " + new string(' ', Math.Max(0, 15 - longitud));
        }

        /// <summary>
        /// Updates the purchase row only (the DAO's update), without the side effects of saving a purchase.
        /// </summary>
        public Compra UpdateSoloEntidad(Compra entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// The supplier invoice of a purchase found by company, branch, document type, series and folio; ""
        /// when there is none.
        /// </summary>
        public string ObtenerFacturaProveedor(int idEmpresa, int idSucursal, int idComp, string serie, string folio)
        {
            DataTable dt = Consultar(TransaccionActual(),
                "select top 1 isnull(facturaProveedor,'') from tblDocumentosComprasEmitidos with(nolock) " +
                "where idEmpresa = @p0 and idSucursal = @p1 and idDocumentoCompra = @p2 and isnull(serie,'') = @p3 and folio = @p4",
                idEmpresa, idSucursal, idComp, serie ?? "", long.Parse(folio, CultureInfo.InvariantCulture));
            return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// The purchases copied from the given document (their idSucursalCopia, idTipoComprobanteCopia,
        /// serieDocumentoCopia and folioDocumentoCopia name it) and, when idCompra is given, the document that
        /// purchase was copied from.
        /// </summary>
        public IList<CompraRelacionada> ObtenerComprobantesRelacionados(int idEmpresa, int idSucursal, int idTipoCom, string serie, long folio, long idCompra)
        {
            const string columnas = "select c.idEmpresa, c.idSucursal, s.nombre, tc.nombre, c.idDocumentoCompra, isnull(c.serie,''), c.folio, c.fechaEmision, c.fechaCancelacion " +
                                    "from tblDocumentosComprasEmitidos c with(nolock) " +
                                    "inner join tblSucursales s with(nolock) on s.id = c.idSucursal " +
                                    "inner join tblDocumentosCompras tc with(nolock) on tc.id = c.idDocumentoCompra ";
            SqlTransaction tran = TransaccionActual();
            List<CompraRelacionada> lista = new List<CompraRelacionada>();

            foreach (DataRow dr in Consultar(tran, columnas +
                         "where c.idEmpresa = @p0 and c.idSucursalCopia = @p1 and c.idTipoComprobanteCopia = @p2 and isnull(c.serieDocumentoCopia,'') = @p3 and c.folioDocumentoCopia = @p4 " +
                         "order by c.fechaEmision, c.id", idEmpresa, idSucursal, idTipoCom, serie ?? "", folio).Rows)
                lista.Add(Relacionada(dr));

            if (idCompra > 0)
            {
                foreach (DataRow dr in Consultar(tran, columnas +
                             "inner join tblDocumentosComprasEmitidos o with(nolock) on o.idSucursalCopia = c.idSucursal and o.idTipoComprobanteCopia = c.idDocumentoCompra " +
                             "and isnull(o.serieDocumentoCopia,'') = isnull(c.serie,'') and o.folioDocumentoCopia = c.folio and o.idEmpresa = c.idEmpresa " +
                             "where o.id = @p0", idCompra).Rows)
                    lista.Add(Relacionada(dr));
            }
            return lista;
        }

        private static CompraRelacionada Relacionada(DataRow dr)
        {
            return new CompraRelacionada
            {
                IdEmpresa = Convert.ToInt32(dr[0]),
                IdSucursal = Convert.ToInt32(dr[1]),
                NombreSucursal = dr[2].ToString(),
                Tipo = dr[3].ToString(),
                IdDocumentoCompra = Convert.ToInt32(dr[4]),
                Serie = dr[5].ToString(),
                Folio = Convert.ToInt64(dr[6]),
                SerieFolio = dr[5].ToString() + dr[6],
                Emision = Convert.ToDateTime(dr[7]),
                Cancelacion = dr[8] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr[8])
            };
        }

        /// <summary>
        /// The purchase journal for the mobile client (Compras/DiarioComprasMovil): purchases emitted from
        /// fechaInicio (to fechaFin when given), filtered by the comma-separated claves of company, branch,
        /// document type, supplier and buyer, and by series and folios; ordered by company, branch, date,
        /// document type, series and folio. The first row carries the grand total in TotalG. idUsuario is not
        /// a filter here (the purchase journal has no buyer-only mode).
        /// </summary>
        public IList<DiarioCompraMovil> ObtenerComprasDiariasMoviles(int idUsuario = 0, string fechaInicio = "", string fechaFin = "", string empresa = "", string sucursal = "", string tipoComprobante = "", string proveedor = "", string comprador = "", string serie = "", string folio = "")
        {
            List<object> valores = new List<object>();
            StringBuilder where = new StringBuilder();
            valores.Add(Convert.ToDateTime(fechaInicio).Date);
            where.Append(" where c.fechaEmision >= @p0");
            if (!string.IsNullOrEmpty(fechaFin))
            {
                valores.Add(Convert.ToDateTime(fechaFin).Date.AddDays(1));
                where.Append(" and c.fechaEmision < @p1");
            }
            FiltroEn(where, valores, "e.clave", empresa, true);
            FiltroEn(where, valores, "s.clave", sucursal, true);
            FiltroEn(where, valores, "tc.clave", tipoComprobante, true);
            FiltroEn(where, valores, "p.clave", proveedor, true);
            FiltroEn(where, valores, "u.clave", comprador, true);
            FiltroEn(where, valores, "isnull(c.serie,'')", serie, false);
            FiltroEn(where, valores, "c.folio", folio, true);

            DataTable dt = Consultar(TransaccionActual(),
                "select c.id, e.clave, s.clave, tc.clave, tc.nombre, isnull(c.serie,''), c.folio, p.clave, p.nombre, c.facturaProveedor, " +
                "c.fechaEmision, c.fechaCancelacion, c.estado, c.total, mo.clave, c.tipoCambio " +
                "from tblDocumentosComprasEmitidos c with(nolock) " +
                "inner join tblEmpresas e with(nolock) on e.id = c.idEmpresa " +
                "inner join tblSucursales s with(nolock) on s.id = c.idSucursal " +
                "inner join tblDocumentosCompras tc with(nolock) on tc.id = c.idDocumentoCompra " +
                "left join tblProveedores p with(nolock) on p.id = c.idProveedor " +
                "left join tblUsuarios u with(nolock) on u.id = c.idVendedor " +
                "left join tblMonedas mo with(nolock) on mo.id = c.idMoneda" + where +
                " order by e.clave, s.clave, c.fechaEmision, tc.clave, c.serie, c.folio", valores.ToArray());

            List<DiarioCompraMovil> compras = new List<DiarioCompraMovil>();
            decimal total = 0;
            foreach (DataRow dr in dt.Rows)
            {
                DiarioCompraMovil compra = new DiarioCompraMovil
                {
                    Id = Convert.ToInt64(dr[0]),
                    EmpresaClave = Convert.ToInt32(dr[1]),
                    SucursalClave = Convert.ToInt32(dr[2]),
                    ComprobanteClave = Convert.ToInt32(dr[3]),
                    TipoComprobante = dr[4].ToString(),
                    Serie = dr[5].ToString(),
                    Folio = Convert.ToInt64(dr[6]),
                    ProveedorClave = dr[7] == DBNull.Value ? 0 : Convert.ToInt32(dr[7]),
                    ProveedorNombre = dr[8].ToString(),
                    FacturaProveedor = dr[9].ToString(),
                    Fecha = Convert.ToDateTime(dr[10]).ToShortDateString(),
                    FechaCancelacion = dr[11] == DBNull.Value ? null : Convert.ToDateTime(dr[11]).ToShortDateString(),
                    Estado = dr[12] != DBNull.Value && Convert.ToBoolean(dr[12]),
                    Total = dr[13] == DBNull.Value ? 0 : Convert.ToDecimal(dr[13]),
                    MonedaClave = dr[14] == DBNull.Value ? 0 : Convert.ToInt32(dr[14]),
                    TipoCambio = dr[15] == DBNull.Value ? 0 : Convert.ToDecimal(dr[15])
                };
                compra.SerieFolio = compra.Serie + compra.Folio;
                compra.TotalS = compra.Total.ToString("#,##0.00");
                total += compra.Total;
                compras.Add(compra);
            }
            if (compras.Count > 0)
                compras[0].TotalG = total.ToString("#,##0.00");
            return compras;
        }

        /// <summary>
        /// Adds " and columna in (@pN, ...)" for the comma-separated values, each as a parameter.
        /// </summary>
        private static void FiltroEn(StringBuilder where, List<object> valores, string columna, string lista, bool numerico)
        {
            if (string.IsNullOrEmpty(lista))
                return;
            List<string> nombres = new List<string>();
            foreach (string valor in lista.Split(','))
            {
                nombres.Add("@p" + valores.Count);
                valores.Add(numerico ? (object)long.Parse(valor.Trim(), CultureInfo.InvariantCulture) : valor.Trim());
            }
            where.Append(" and " + columna + " in (" + string.Join(",", nombres) + ")");
        }

        #region Exportación de listas de precios

        // Both exports write one row per article of the list; the callers (ComprasController.8) always ask
        // for no subtotals and no second grouping (sinSubTotalesExcel true, ordenadoDespuesPor2 1), so the
        // rows go out in the list's own order. The client opens
        // ArchivosExcelListadePrecio/Lista de Precios Al ddMMyyyy.xls, or the path the CSV export returns.

        private static readonly string[] EncabezadosListaPrecios =
            { "Lista", "Nombre Lista", "Artículo", "Descripción", "Unidad", "Moneda", "Precio", "Iva", "Total", "Costo", "Existencia" };

        private static object[] RenglonListaPrecios(rptClaseListaDePrecio r)
        {
            return new object[] { r.ListaClave, r.ListaNombre, r.ArticuloClave, r.ArticuloNombre, r.UnidadMedida, r.Moneda, r.Precio, r.Iva, r.Total, r.Costo, r.Existencia };
        }

        private static string RutaListaPrecios(string extension, out string relativa)
        {
            string carpeta = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelListadePrecio";
            if (!Directory.Exists(carpeta))
                Directory.CreateDirectory(carpeta);
            string archivo = "Lista de Precios Al " + DateTime.Now.ToString("ddMMyyyy") + extension;
            relativa = "ArchivosExcelListadePrecio/" + archivo;
            return Path.Combine(carpeta, archivo);
        }

        public string ExportarListasdePreciosaCSV(ListarptClaseListaDePrecio lista, bool sinSubTotalesExcel, int ordenadoDespuesPor2, int contenido = 1)
        {
            string relativa;
            string ruta = RutaListaPrecios(".csv", out relativa);
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(",", EncabezadosListaPrecios.Select(CampoCSV)));
            foreach (rptClaseListaDePrecio renglon in lista)
                csv.AppendLine(string.Join(",", RenglonListaPrecios(renglon).Select(v => CampoCSV(Convert.ToString(v, CultureInfo.InvariantCulture)))));
            File.WriteAllText(ruta, csv.ToString(), Encoding.UTF8);
            return relativa;
        }

        private static string CampoCSV(string valor)
        {
            valor = valor ?? "";
            return valor.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + valor.Replace("\"", "\"\"") + "\"" : valor;
        }

        public void ExportarListasdePreciosaEXCEL(ListarptClaseListaDePrecio lista, bool sinSubTotalesExcel, int ordenadoDespuesPor2, int contenido = 1)
        {
            string relativa;
            string ruta = RutaListaPrecios(".xls", out relativa);
            if (File.Exists(ruta))
                File.Delete(ruta);

            XLSDocument xls = new XLSDocument();
            Worksheet hoja = xls.WorkBook.Worksheets.Add("LISTA DE PRECIOS");
            for (int c = 0; c < EncabezadosListaPrecios.Length; c++)
            {
                hoja.Cell(0, c).Value = EncabezadosListaPrecios[c];
                hoja.Cell(0, c).Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            }
            int row = 1;
            foreach (rptClaseListaDePrecio renglon in lista)
            {
                object[] valores = RenglonListaPrecios(renglon);
                for (int c = 0; c < valores.Length; c++)
                    hoja.Cell(row, c).Value = valores[c];
                row++;
            }
            xls.SaveAs(ruta);
            xls.Dispose();
        }

        #endregion

        // Members with no caller: the Silverlight client's Compras/BuscarArticuloEnListaPrecio and
        // Compras/BuscarArticuloEnListaCosto are answered in ComprasController.ListasDePrecio.cs through the price and
        // cost list services (IServiciosMantenimientoDetalleDeListaDePrecio/DeCosto), nothing calls these three through
        // IServiciosCompra, and no client screen asks for BuscarArticuloEnListasPrecios.

        public IList<MantenimientoDetalleDeListaDePrecio> BuscarArticuloEnListasPrecios(string clave, int empresa, int sucursal)
        {
            throw new NotImplementedException("BuscarArticuloEnListasPrecios");
        }

        public MantenimientoDetalleDeListaDePrecio BuscarArticuloEnListaPrecio(int idLista, string clave, int empresa, int sucursal, string categoriaPermiso = "")
        {
            throw new NotImplementedException("BuscarArticuloEnListaPrecio");
        }

        public MantenimientoDetalleDeListaDeCosto BuscarArticuloEnListaCosto(int idProveedor, int lista, string clave, int empresa, int sucursal, string categoriaPermiso = "")
        {
            throw new NotImplementedException("BuscarArticuloEnListaCosto");
        }

        /// <summary>
        /// Deletes the issued purchase document with its lines and their taxes, payment terms and other charges (by SQL: reading the whole Compra fails on
        /// any reference whose row is gone), after taking back the stock and the payable it made; a document already paid
        /// is refused, as its cancellation is. An authorizing user
        /// sent must give his password (MD5, as the screen sends it); else error 2, whose "|2" reopens the screen's
        /// authorization window.
        /// </summary>
        public void Delete(Compra entity, int iUsuarioAutoriza, string strContrasenaUsuarioAutoriza)
        {
            if (iUsuarioAutoriza > 0)
            {
                var serviciosUsuario = (IServiciosUsuario)ContextRegistry.GetContext().GetObject("ServiciosUsuario");
                if (!serviciosUsuario.ValidarContrasenaUsuario(iUsuarioAutoriza, strContrasenaUsuarioAutoriza))
                    throw new VelleLioException("Contraseña incorrecta del Usuario que autoriza, verifique.", 2);
            }
            var sesion = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase);
            NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // The full read answers an empty Compra (Id 0) for a document without lines: nothing to take back then.
            Compra compra = BuscarCompraPorEmpresaSucursalSQL(0, 0, 0, "", 0, entity.Id, true);
            if (compra != null && compra.Id > 0)
            {
                if (EsDocumentoConPagos(compra))
                    throw new VelleLioException("No se puede eliminar un documento si ya se le han realizado pagos.");
                // The stock it entered goes with its movement (the purchase-delete path of the inventory cancel), and its
                // credit to the supplier with the payables rows it made.
                CancelarMovimientoInventario(entity.Id, DateTime.Now, true, true);
                var tipo = ((IServiciosTipoComprobanteCompra)ContextRegistry.GetContext().GetObject("ServiciosTipoComprobanteCompra")).FindById(compra.TipoComprobanteCompra.Id);
                var movimientosCXP = sesion.CreateSQLQuery("select distinct idMovimientoCXP from tblMovimientosCXPDetalle where idCompra = :id").SetInt64("id", entity.Id).List();
                ((IServiciosMovimientoCXP)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXP")).EliminarMovimientoCXPDetalle(entity.Id, tipo.Tipo == null ? 0 : tipo.Tipo.Clave);
                foreach (object idMovimiento in movimientosCXP)
                    sesion.CreateSQLQuery("delete from tblMovimientosCXP where id = :id and not exists (select 1 from tblMovimientosCXPDetalle where idMovimientoCXP = :id)")
                        .SetInt32("id", Convert.ToInt32(idMovimiento)).ExecuteUpdate();
            }
            sesion.CreateSQLQuery("delete i from tblDocumentosComprasEmitidosDetalleImpuestos i inner join tblDocumentosComprasEmitidosDetalle d on d.id = i.idDocumentoCompraEmitidoDetalle where d.idDocumentoCompraEmitido = :id")
                .SetInt64("id", entity.Id).ExecuteUpdate();
            foreach (string tabla in new[] { "tblDocumentosComprasEmitidosDetalle", "tblDocumentosComprasEmitidosPagos", "tblDocumentosComprasEmitidosOtros" })
                sesion.CreateSQLQuery("delete from " + tabla + " where idDocumentoCompraEmitido = :id").SetInt64("id", entity.Id).ExecuteUpdate();
            if (sesion.CreateSQLQuery("delete from tblDocumentosComprasEmitidos where id = :id").SetInt64("id", entity.Id).ExecuteUpdate() == 0)
                throw new VelleLioException("No se encontró el comprobante, verifique.");
        }
    }
}
