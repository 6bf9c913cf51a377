/*
 * Serves commission records and builds their detail report. The CRUD methods pass entities to the
 * injected DAO unchanged. ObtenerComision turns posted JSON into a Comision that is ready to be
 * saved. ObtenerComisionesDetalle loads a SQL script from disk, fills in its placeholders, runs it
 * and maps each row to a rptComisionEntrega, sorted by vendor, line and subline. It then either
 * leaves report parameters in the web session or writes an XLS workbook with Bytescout.XLS and
 * returns its relative path. AplicarFormatoTotales gives subtotal and grand-total cells their
 * shared style.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Bytescout.XLS;
using System.Drawing;
using Bytescout.XLS.Constants;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComision : ServiciosBarraBotones<Comision, int>, IServiciosComision
    {
        /// <summary>
        /// Holds the same DAO the base class receives, typed as IComisionDAO so that
        /// EliminarDetalles and MakeTransient can be reached.
        /// </summary>
        private readonly Core.DataInterfaces.IComisionDAO _DAO;
        /// <summary>
        /// Supplies only cadenaConexion, the connection string passed to every ObtenerDataTable
        /// call in the report method.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosComision(Core.DataInterfaces.IComisionDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }
        public Comision Save(Comision entity)
        {
            return this._DAO.Save(entity);
        }

        public Comision FindById(int id)
        {
            return this._DAO.FindById(id);
        }

        public IList<Comision> FindAll()
        {
            return this._DAO.FindAll();
        }

        public Comision Update(Comision entity)
        {
            return this._DAO.Update(entity);
        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient; this method adds no checks of its own.
        /// </summary>
        public void Delete(Comision entity)
        {
            this._DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Builds the entity but does not save it, so the caller must still call Save or Update.
        /// The user argument is copied into InformacionGenerica.CodigoPersona whether or not the
        /// JSON carried that section.
        /// </summary>
        public Comision ObtenerComision(string json, string strDatabase, UsuarioDTO u)
        {
            Comision comision = (Comision)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(Comision), json);
            // For an existing commission (Id > 0) the stored detail rows are deleted first,
            // because every posted detail and rule is inserted again as new.
            if (comision.Id > 0)
            {
                _DAO.EliminarDetalles(comision.Id);
            }
            // Setting Id to 0 makes each child a new row, and setting the back-reference ties it
            // to this commission. A null Detalle or Reglas list from the JSON would throw here.
            foreach (ComisionDetalle detalle in comision.Detalle)
            {
                detalle.Id = 0;
                detalle.Comision = comision;
            }

            foreach (ComisionRegla regla in comision.Reglas)
            {
                regla.Id = 0;
                regla.Comision = comision;
            }

            if (comision.InformacionGenerica != null)
            {
                // A fresh UsuarioDTO holding only Id, Clave and Nombre replaces any person sent in
                // the JSON, so the client cannot choose the recorded user.
                comision.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = u.Id, Clave = u.Clave, Nombre = u.Nombre };
            }
            else
            {
                comision.InformacionGenerica = new InformacionGenerica()
                {
                    CodigoPersona = new UsuarioDTO() { Id = u.Id, Clave = u.Clave, Nombre = u.Nombre }
                };
            }

            return comision;
        }

        /// <summary>
        /// Returns "" in list mode and an .xls path in Excel mode. Data flows from script file to
        /// DataTable to a sorted list, then to either the session or a worksheet.
        /// </summary>
        public string ObtenerComisionesDetalle(rptComisionesDetalleUI parametros)
        {
            List<rptComisionEntrega> comisiones = new List<rptComisionEntrega>();
            List<rptComisionTotalesPorcentajes> totales = new List<rptComisionTotalesPorcentajes>();

            rptComisionEntrega entrega;

            // The database service is fetched from the Spring context by name on every call rather
            // than injected through the constructor.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The per-ton script is chosen when ComisionPorTonelada is set. Its result must also
            // carry column 22, which the mapping below reads only in that mode.
            string script = AppDomain.CurrentDomain.BaseDirectory + "Scripts\\Ventas\\ComisionesDetalle.sql";
            if (parametros.ComisionPorTonelada)
            {
                script = AppDomain.CurrentDomain.BaseDirectory + "Scripts\\Ventas\\ComisionesDetalleTonelada.sql";
            }

            // Each comma-separated client key is trimmed, stripped of outer quotes, has inner
            // quotes doubled and is re-quoted. For example, "C1, 'C2' ,C'3" becomes
            // 'C1','C2','C''3'.
            if (!string.IsNullOrEmpty(parametros.ExcluirCliente))
            {
                string[] clientesExcluidos = parametros.ExcluirCliente.Split(',');
                for (int indice = 0; indice < clientesExcluidos.Length; indice++)
                {
                    clientesExcluidos[indice] = "'" + clientesExcluidos[indice].Trim().Trim('\'').Replace("'", "''") + "'";
                }
                // This appends to the caller's StrWhere, so the exclusion also appears in the JSON
                // stored later in param.Seleccion, and a second call with the same object would
                // add it twice.
                parametros.StrWhere += " and (cli.clave not in(" + string.Join(",", clientesExcluidos) + ")) ";
            }
            // The placeholders are plain text replacements. Every @@ token in the script is
            // replaced by the raw value, including the whole WHERE fragment.
            string cmd = serviciosBaseDatos.LeerArchivo(script);
            cmd = cmd.Replace("@@where", parametros.StrWhere);
            cmd = cmd.Replace("@@fechaInicio", parametros.FechaInicioRender);
            cmd = cmd.Replace("@@fechaFin", parametros.FechaFinRender);
            cmd = cmd.Replace("@@Contenido", parametros.Contenido.ToString());

            DataTable dtDatos = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, cmd);

            foreach (DataRow datos in dtDatos.Rows)
            {
                entrega = new rptComisionEntrega();

                #region Captura de los valores
                // Fields are read by column position, so the script's select order must match: ids
                // at 0, 3 and 4, text keys and names, decimals at 13 to 19, series and folio at 20
                // and 21. Columns 9 and 10 are not read.
                entrega.VendedorId = (int)datos[0];
                entrega.VendedorClave = (int)datos[1];
                entrega.VendedorNombre = datos[2].ToString();
                entrega.LineaId = (int)datos[3];
                entrega.LineaClave = datos[5].ToString();
                entrega.LineaNombre = datos[6].ToString();
                entrega.SubLineaId = (int)datos[4];
                entrega.EsPorTonelada = parametros.ComisionPorTonelada;
                entrega.SubLineaClave = datos[7].ToString();
                entrega.SubLineaNombre = datos[8].ToString();
                entrega.ArticuloClave = datos[11].ToString();
                entrega.ArticuloNombre = datos[12].ToString();
                entrega.Cantidad = (decimal)datos[13];
                entrega.Importe = (decimal)datos[14];
                entrega.Kilos = (decimal)datos[15];
                // The percentages at 16 and 19 go through ToString and decimal.Parse rather than a
                // direct cast. The parse uses the current culture.
                entrega.PorcentajePagado = decimal.Parse(datos[16].ToString());
                entrega.ComisionPorcentaje = decimal.Parse(datos[19].ToString());
                entrega.Comision = (decimal)datos[17];
                entrega.Margen = (decimal)datos[18];
                // When Contenido is 1 the series/folio is left blank and columns 20 and 21 are not
                // read. Otherwise the two values are joined with no separator.
                entrega.SerieFolio = (parametros.Contenido == 1) ? "" : datos[20].ToString() + datos[21].ToString();
                // Column 22 is read only for the per-ton script. In the other mode the field is 0.
                entrega.ComisionPorTonelada = parametros.ComisionPorTonelada ? (decimal)datos[22] : 0;
                #endregion


                comisiones.Add(entrega);
            }

            //Ordena la lista primero por vendedor, luego por línea y luego subline
            comisiones = comisiones.OrderBy(P => P.VendedorId).ThenBy(P => P.LineaId)
                .ThenBy(P => P.SubLineaId).Cast<rptComisionEntrega>().ToList();

            // The summary builds three rows, one per paid percentage of exactly 100, 80 and 0.
            // Each row sums Importe and Comision over the detail lines with that PorcentajePagado.
            // Lines with any other percentage count in none of them.
            if (parametros.Resumen && comisiones.Count > 0)
            {
                //Columna: 100%
                var pago100 = comisiones.Where(P => P.PorcentajePagado == 100).Sum(P => P.Importe);
                var comision100 = comisiones.Where(P => P.PorcentajePagado == 100).Sum(P => P.Comision);

                //Columna: 80%
                var pago80 = comisiones.Where(P => P.PorcentajePagado == 80).Sum(P => P.Importe);
                var comision80 = comisiones.Where(P => P.PorcentajePagado == 80).Sum(P => P.Comision);

                //Columna 0%;
                var pago0 = comisiones.Where(P => P.PorcentajePagado == 0).Sum(P => P.Importe);
                var comision0 = comisiones.Where(P => P.PorcentajePagado == 0).Sum(P => P.Comision);

                // ClaveVendedor must parse as an Int32, otherwise Parse throws. The query must
                // return a user, because Rows[0] below fails on an empty table. The salary comes
                // back as 0 when it is null.
                DataTable datos = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion,
                        "select top 1 nombre, isnull(sueldo,0) from tblUsuarios where clave = " + System.Int32.Parse(parametros.ClaveVendedor));

                string nombreVendedor = datos.Rows[0][0].ToString();
                decimal sueldo = (decimal)datos.Rows[0][1];

                // All three rows share the vendor's name and salary, and each sets DiferenciaPagar
                // to 0. Only the label, payments and commission differ.
                totales.Add(new rptComisionTotalesPorcentajes()
                {
                    ClaveVendedor = System.Int32.Parse(parametros.ClaveVendedor),
                    NombreVendedor = nombreVendedor,
                    NombreDias = "COMISIONES AL 100%",
                    Pagos = pago100,
                    Comision = comision100,
                    Salario = sueldo,
                    DiferenciaPagar = 0
                });

                totales.Add(new rptComisionTotalesPorcentajes()
                {
                    ClaveVendedor = System.Int32.Parse(parametros.ClaveVendedor),
                    NombreVendedor = nombreVendedor,
                    NombreDias = "COMISIONES AL 80%",
                    Pagos = pago80,
                    Comision = comision80,
                    Salario = sueldo,
                    DiferenciaPagar = 0
                });

                totales.Add(new rptComisionTotalesPorcentajes()
                {
                    ClaveVendedor = System.Int32.Parse(parametros.ClaveVendedor),
                    NombreVendedor = nombreVendedor,
                    NombreDias = "COMISIONES AL 0%",
                    Pagos = pago0,
                    Comision = comision0,
                    Salario = sueldo,
                    DiferenciaPagar = 0
                });
            }

            // In list mode nothing is rendered here. A ParametrosReporteDTO is left in the session
            // for a later request to print.
            if (!parametros.EsExcel)
            {
                #region LISTA
                ParametrosReporteDTO param = new ParametrosReporteDTO();
                param.Titulo = parametros.NombreReporte.ToUpper() + parametros.RangoFechas;
                param.TipoReporte = "true";
                // The summary entity is paired with the totals list and the detail entity with the
                // commission list, which is why ListObject is chosen on the same flag below.
                param.Entidad = (parametros.Resumen) ? "rptComisionesDetalleResumen" : "rptComisionesDetalle";
                param.Hql = "";
                param.IsTotalesDetalles = parametros.Contenido.ToString();
                param.NombrePantalla = "";
                param.NumeroCeros = "";
                // Seleccion keeps the full request parameters as JSON, including the StrWhere
                // built above.
                param.Seleccion = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(parametros, null);
                param.Rango = parametros.RangoFechas;

                if (!parametros.Resumen)
                {
                    param.ListObject = comisiones;
                }
                else
                {
                    param.ListObject = totales;
                }

                // The key "ImpresionParametros" is the contract with whatever reads the session.
                // Each call overwrites the previous parameters for this session.
                System.Web.HttpContext.Current.Session["ImpresionParametros"] = param;
                return "";
                #endregion
            }
            else
            {
                #region EXCEL
                // A new GUID names each file, so concurrent exports do not overwrite each other.
                // The file is written under the application's RespaldoBD folder.
                string nombreGenerado = System.Guid.NewGuid().ToString();
                string rutaGenerada = String.Format("{0}{1}{2}.xls",
                    AppDomain.CurrentDomain.BaseDirectory.ToString(), "RespaldoBD\\", nombreGenerado);

                // The returned path is relative with forward slashes, while the file itself is
                // saved through the absolute backslash path built above.
                string RespaldoBD = String.Format("{0}{1}.xls", "RespaldoBD/", nombreGenerado);

                XLSDocument doc = new XLSDocument();
                Worksheet worksheet = doc.WorkBook.Worksheets.Add("ComisionesDetalle");

                // Row 0 holds the headers, so data starts at row 1. ultimoVendedor stays 0 until
                // the first line is written, and that keeps a subtotal from being emitted before
                // any data.
                int ultimoVendedor = 0;
                int renglon = 1;
                string vendedorPasado = "";

                #region ESTILOS ENCABEZADO
                // Styles 13 header cells (columns 0 to 12) in per-ton mode and 12 cells (0 to 11)
                // otherwise, matching the extra "$ x TON" column.
                for (int columna = 0; columna <= (parametros.ComisionPorTonelada ? 12 : 11); columna++)
                {
                    worksheet.Cell(0, columna).Type = CellType.Text;
                    worksheet.Cell(0, columna).FontColor = Color.DarkBlue;
                    worksheet.Cell(0, columna).Font = new Font("Arial", 12, FontStyle.Bold);
                    worksheet.Cell(0, columna).FillPattern = PatternStyle.Solid;
                    worksheet.Cell(0, columna).FillPatternForeColor = Color.LightGray;
                    worksheet.Cell(0, columna).RightBorderStyle = LineStyle.Thin;
                    worksheet.Cell(0, columna).LeftBorderStyle = LineStyle.Thin;
                    worksheet.Cell(0, columna).TopBorderStyle = LineStyle.Thin;
                    worksheet.Cell(0, columna).BottomBorderStyle = LineStyle.Thin;
                }
                #endregion

                #region Encabezados

                worksheet.DefaultColumnWidth = 5000;

                worksheet.Cell(0, 0).Value = "Vendedor";
                worksheet.Cell(0, 1).Value = "Línea";
                worksheet.Cell(0, 2).Value = "SubLínea";
                worksheet.Cell(0, 3).AlignmentHorizontal = AlignmentHorizontal.Center;
                worksheet.Cell(0, 3).Value = "Serie/Folio";
                worksheet.Cell(0, 4).AlignmentHorizontal = AlignmentHorizontal.Center;
                worksheet.Cell(0, 4).Value = "Clave";
                worksheet.Cell(0, 5).Value = "Nombre";
                worksheet.Cell(0, 6).AlignmentHorizontal = AlignmentHorizontal.Right;
                worksheet.Cell(0, 6).Value = "Cantidad";
                worksheet.Cell(0, 7).AlignmentHorizontal = AlignmentHorizontal.Right;
                worksheet.Cell(0, 7).Value = "Kilos";
                worksheet.Cell(0, 8).AlignmentHorizontal = AlignmentHorizontal.Right;
                worksheet.Cell(0, 8).Value = "Importe";
                worksheet.Cell(0, 9).AlignmentHorizontal = AlignmentHorizontal.Right;
                worksheet.Cell(0, 9).Value = "Margen";
                worksheet.Cell(0, 10).AlignmentHorizontal = AlignmentHorizontal.Right;
                worksheet.Cell(0, 10).Value = "% Comisión";
                // In per-ton mode the rate goes in column 11 and the commission amount moves to
                // column 12. The detail and grand-total rows follow the same layout.
                if (parametros.ComisionPorTonelada)
                {
                    worksheet.Cell(0, 11).AlignmentHorizontal = AlignmentHorizontal.Right;
                    worksheet.Cell(0, 11).Value = "$ x TON";
                    worksheet.Cell(0, 12).AlignmentHorizontal = AlignmentHorizontal.Right;
                    worksheet.Cell(0, 12).Value = "Comisión $";
                }
                else
                {
                    worksheet.Cell(0, 11).AlignmentHorizontal = AlignmentHorizontal.Right;
                    worksheet.Cell(0, 11).Value = "Comisión $";
                }
                #endregion

                #region Comisiones

                // Relies on the list being sorted by VendorId, so all of a vendor's lines are
                // contiguous. A vendor's subtotal row is written when the next line belongs to a
                // different vendor.
                foreach (rptComisionEntrega linea in comisiones)
                {
                    if (ultimoVendedor != 0)
                    {
                        if (ultimoVendedor != linea.VendedorId)
                        {
                            //Agrega los totales del vendedor anterior
                            #region Formato Totales
                            AplicarFormatoTotales(worksheet.Cell(renglon, 5), AlignmentHorizontal.Left);
                            AplicarFormatoTotales(worksheet.Cell(renglon, 6), AlignmentHorizontal.Right);
                            AplicarFormatoTotales(worksheet.Cell(renglon, 7), AlignmentHorizontal.Right);
                            AplicarFormatoTotales(worksheet.Cell(renglon, 8), AlignmentHorizontal.Right);
                            AplicarFormatoTotales(worksheet.Cell(renglon, 9), AlignmentHorizontal.Right);
                            AplicarFormatoTotales(worksheet.Cell(renglon, 10), AlignmentHorizontal.Right);
                            AplicarFormatoTotales(worksheet.Cell(renglon, 11), AlignmentHorizontal.Right);
                            if (parametros.ComisionPorTonelada)
                            {
                                AplicarFormatoTotales(worksheet.Cell(renglon, 12), AlignmentHorizontal.Right);
                            }
                            #endregion
                            // The subtotal row repeats the previous vendor's label and sums
                            // Cantidad, Kilos, Importe and Comision over all of that vendor's
                            // lines. Margin and percentage are left blank because they are not
                            // additive.
                            worksheet.Cell(renglon, 0).Value = vendedorPasado;
                            worksheet.Cell(renglon, 5).Value = string.Format("TOTAL:  {0}", vendedorPasado);
                            worksheet.Cell(renglon, 6).Value =
                                comisiones.Where(P => P.VendedorId == ultimoVendedor)
                                          .Sum(P => P.Cantidad).ToString("#,##0.00");
                            worksheet.Cell(renglon, 7).Value =
                                comisiones.Where(P => P.VendedorId == ultimoVendedor)
                                          .Sum(P => P.Kilos).ToString("#,##0.00");
                            worksheet.Cell(renglon, 8).Value =
                                comisiones.Where(P => P.VendedorId == ultimoVendedor)
                                          .Sum(P => P.Importe).ToString("#,##0.00");

                            worksheet.Cell(renglon, 9).Value = "";
                            worksheet.Cell(renglon, 10).Value = "";

                            worksheet.Cell(renglon, 11).Value =
                                comisiones.Where(P => P.VendedorId == ultimoVendedor)
                                          .Sum(P => P.Comision).ToString("#,##0.00");
                            // Skipping two rows leaves one blank row after each subtotal. For
                            // example, vendor A fills rows 1 to 3, its subtotal goes on row 4, row
                            // 5 stays empty and vendor B starts on row 6.
                            renglon += 2;
                        }
                    }

                    // Every detail row repeats the vendor's key and name in column 0, formatted
                    // the same way as vendedorPasado below.
                    worksheet.Cell(renglon, 0).Value = string.Format("{0} {1}", linea.VendedorClave, linea.VendedorNombre);

                    worksheet.Cell(renglon, 1).Value = linea.LineaNombre;
                    worksheet.Cell(renglon, 2).Value = linea.SubLineaNombre;

                    worksheet.Cell(renglon, 3).AlignmentHorizontal = AlignmentHorizontal.Center;
                    worksheet.Cell(renglon, 3).Value = linea.SerieFolio;

                    worksheet.Cell(renglon, 4).AlignmentHorizontal = AlignmentHorizontal.Center;
                    worksheet.Cell(renglon, 4).Value = linea.ArticuloClave;
                    worksheet.Cell(renglon, 5).Value = linea.ArticuloNombre;

                    worksheet.Cell(renglon, 6).AlignmentHorizontal = AlignmentHorizontal.Right;
                    worksheet.Cell(renglon, 6).Value = linea.Cantidad.ToString("#,##0.00");

                    worksheet.Cell(renglon, 7).AlignmentHorizontal = AlignmentHorizontal.Right;
                    worksheet.Cell(renglon, 7).Value = linea.Kilos.ToString("#,##0.00");

                    worksheet.Cell(renglon, 8).AlignmentHorizontal = AlignmentHorizontal.Right;
                    worksheet.Cell(renglon, 8).Value = linea.Importe.ToString("#,##0.00");


                    worksheet.Cell(renglon, 9).AlignmentHorizontal = AlignmentHorizontal.Right;
                    worksheet.Cell(renglon, 9).Value = linea.Margen.ToString("#,##0.00");

                    worksheet.Cell(renglon, 10).AlignmentHorizontal = AlignmentHorizontal.Right;
                    // Every number is written as text in the "#,##0.00" format, so 1234.5 appears
                    // as 1,234.50.
                    worksheet.Cell(renglon, 10).Value = linea.ComisionPorcentaje.ToString("#,##0.00");

                    if (parametros.ComisionPorTonelada)
                    {
                        worksheet.Cell(renglon, 11).AlignmentHorizontal = AlignmentHorizontal.Right;
                        worksheet.Cell(renglon, 11).Value = linea.ComisionPorTonelada.ToString("#,##0.00");

                        worksheet.Cell(renglon, 12).AlignmentHorizontal = AlignmentHorizontal.Right;
                        worksheet.Cell(renglon, 12).Value = linea.Comision.ToString("#,##0.00");
                    }
                    else
                    {
                        worksheet.Cell(renglon, 11).AlignmentHorizontal = AlignmentHorizontal.Right;
                        worksheet.Cell(renglon, 11).Value = linea.Comision.ToString("#,##0.00");
                    }
                    renglon++;

                    // These two values remember the vendor of the line just written, so the next
                    // iteration can detect a change and label the subtotal.
                    ultimoVendedor = linea.VendedorId;
                    vendedorPasado = string.Format("{0} {1}", linea.VendedorClave, linea.VendedorNombre);
                }
                #endregion


                #region TOTALES GENERALES

                // The grand-total row goes directly on the row after the last detail line, with no
                // blank row. It sums over every line in the list.
                AplicarFormatoTotales(worksheet.Cell(renglon, 6), AlignmentHorizontal.Right);
                worksheet.Cell(renglon, 6).Value = comisiones.Sum(P => P.Cantidad).ToString("#,##0.00");

                AplicarFormatoTotales(worksheet.Cell(renglon, 7), AlignmentHorizontal.Right);
                worksheet.Cell(renglon, 7).Value = comisiones.Sum(P => P.Kilos).ToString("#,##0.00");

                AplicarFormatoTotales(worksheet.Cell(renglon, 8), AlignmentHorizontal.Right);
                worksheet.Cell(renglon, 8).Value = comisiones.Sum(P => P.Importe).ToString("#,##0.00");

                AplicarFormatoTotales(worksheet.Cell(renglon, 9), AlignmentHorizontal.Right);
                worksheet.Cell(renglon, 9).Value = "";

                AplicarFormatoTotales(worksheet.Cell(renglon, 10), AlignmentHorizontal.Right);
                worksheet.Cell(renglon, 10).Value = "";

                // Column 11 is styled in both modes. In per-ton mode it stays empty on this row
                // and the commission total goes in column 12.
                AplicarFormatoTotales(worksheet.Cell(renglon, 11), AlignmentHorizontal.Right);
                if (parametros.ComisionPorTonelada)
                {
                    AplicarFormatoTotales(worksheet.Cell(renglon, 12), AlignmentHorizontal.Right);
                    worksheet.Cell(renglon, 12).Value = comisiones.Sum(P => P.Comision).ToString("#,##0.00");
                }
                else
                {
                    worksheet.Cell(renglon, 11).Value = comisiones.Sum(P => P.Comision).ToString("#,##0.00");
                }
                #endregion

                #region SALVAR/CERRAR
                // The workbook is saved before it is disposed, and its path is returned only after
                // the save succeeds.
                doc.SaveAs(rutaGenerada);
                doc.Dispose();
                
                #endregion

                return RespaldoBD;
                #endregion
            }
        }

        /// <summary>
        /// Sets the given alignment, a thin top border and bold Arial 12 on the cell, then returns
        /// the cell for chaining. The callers here ignore the return value.
        /// </summary>
        private Cell AplicarFormatoTotales(Cell celda,
            AlignmentHorizontal alineacion = AlignmentHorizontal.Right)
        {
            celda.AlignmentHorizontal = alineacion;
            celda.TopBorderStyle = LineStyle.Thin;
            celda.Font = new Font("Arial", 12, FontStyle.Bold);
            return celda;
        }
    }
}
