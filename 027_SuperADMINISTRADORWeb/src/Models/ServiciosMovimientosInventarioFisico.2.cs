/*
 * Writes a list of physical-inventory count detail rows to a dated .xls workbook under the
 * application's base directory, using the Bytescout XLS library. A single method lays out a fixed
 * 24-column header and then walks the rows in the order given. While it walks, it keeps three sets
 * of running sums at once: one reset when Folio changes, one reset when SucursalClave changes, and
 * one that covers the whole list. Subtotal rows are emitted only when those keys change between
 * consecutive records, so groups form correctly only if the caller passes the list ordered by
 * sucursal and then by folio. After the last row it writes a closing folio total (depending on its
 * two flag parameters), a closing sucursal total and a general total, then saves the file.
 */
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using System;
using ClosedXML.Excel;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
using Bytescout.XLS;
using System.Linq;
using System.IO;
using SuperADMINISTRADOR.Web.Models;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosMovimientosInventarioFisico
		: ServiciosBarraBotones<MovimientosInventarioFisico, Int64>,
		 IServiciosMovimientosInventarioFisico
	{
		/// <summary>
		/// Builds and saves the workbook in one pass over lista and returns nothing; the file's
		/// location follows from the fixed folder and dated name below. sinSubTotalesExcel and
		/// ordenadoDespuesPor2 decide only whether the final folio total is written. The folio
		/// totals inside the loop and all sucursal and general totals ignore them. Rows are
		/// addressed by a zero-based CurrentRow counter that only increases, so every block that
		/// writes must move it past what it wrote.
		/// </summary>
		public void ExportarMovimientosInventarioFisicoVerificadoraEXCEL(List<MovimientoInventarioFisicoDetalleNoCapturados> lista, Boolean sinSubTotalesExcel, Int32 ordenadoDespuesPor2)
		{
			// Looks up the object registered as "ServiciosBaseDatos" in the Spring application
			// context and casts it to IServiciosBaseDatos. The explicit cast throws
			// InvalidCastException if that object does not implement the interface, which would
			// stop the export before any file work.
			Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serBaseDato;
			serBaseDato = (IServiciosBaseDatos)((Spring.Objects.Factory.IObjectFactory)ctx).GetObject("ServiciosBaseDatos");

			String PrecisionModena;

			// Number format used for every numeric detail cell and every total: thousands
			// separators and exactly two decimals, so 1234.5 shows as 1,234.50 and 0 shows as
			// 0.00.
			PrecisionModena = "#,###,###,##0.00";

			// The name carries only the day (ddMMyyyy), so every export made on the same date
			// targets the same file, and the delete below makes the latest call replace the
			// earlier one.
			string nombreArchivo = "Verificador de Capturas de Inventario Fisico " + DateTime.Now.ToString("ddMMyyyy") + ".xls";
			string localFilePath = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelVerificadorCapturasInventarioFisico";
			// Creating the folder on first use lets SaveAs at the end succeed on a fresh
			// deployment, where the save would otherwise fail with DirectoryNotFoundException.
			if (!System.IO.Directory.Exists(localFilePath))
			{
				System.IO.Directory.CreateDirectory(localFilePath);
			}
			// The combined path is both the target of the delete below and of the final SaveAs.
			localFilePath = System.IO.Path.Combine(localFilePath, nombreArchivo);
			// A leftover file of the same name is removed first, so SaveAs writes a fresh
			// workbook. If the file is in use by another process, Delete throws and nothing new is
			// written.
			if (System.IO.File.Exists(localFilePath))
			{
				System.IO.File.Delete(localFilePath);
			}

			// The workbook is built in memory; nothing reaches disk until SaveAs at the end, so an
			// exception during layout leaves no partially written file.
			Bytescout.XLS.XLSDocument document = new XLSDocument();

			// One sheet named VERIFICADOR holds the header, every detail row and every total row.
			Bytescout.XLS.Worksheet worksheet = document.WorkBook.Worksheets.Add("VERIFICADOR");


			// Header cells sit in row 0 at fixed column indexes 0 to 23. Detail and total rows
			// below write to the same indexes, so moving a header means moving every matching
			// Cell(row, col) call too. Columns 2, 4 and 8 all read "Nombre" and describe the
			// sucursal, cuenta and capturo columns beside them.
			worksheet.Cell(0, 0).Value = "Empresa";
			worksheet.Cell(0, 1).Value = "Sucural";
			worksheet.Cell(0, 2).Value = "Nombre";

			worksheet.Cell(0, 3).Value = "Cuenta";
			worksheet.Cell(0, 4).Value = "Nombre";
			
			worksheet.Cell(0, 5).Value = "Folio";
			worksheet.Cell(0, 6).Value = "FechaCaptura";
			worksheet.Cell(0, 7).Value = "Capturo";
			worksheet.Cell(0, 8).Value = "Nombre";
			
			worksheet.Cell(0, 9).Value = "Articulo";
			worksheet.Cell(0, 10).Value = "Descripcion";
			worksheet.Cell(0, 11).Value = "Unidad";

			// Columns 12 to 21 hold the numeric measures. Column 14 (unit cost) is filled in
			// detail rows, but no accumulator exists for it, so every total row leaves it blank.
			worksheet.Cell(0, 12).Value = "Existencia en Sistema";
			worksheet.Cell(0, 13).Value = "Importe en Sistema";
			worksheet.Cell(0, 14).Value = "Costo Unitario";
			worksheet.Cell(0, 15).Value = "Conteo Fisico";
			worksheet.Cell(0, 16).Value = "Importe Conteo Fisico";
			worksheet.Cell(0, 17).Value = "Pendiente por Surtir";
			worksheet.Cell(0, 18).Value = "Diferencia Exi-Conteo";
			worksheet.Cell(0, 19).Value = "Importe Diferencia Sobran";
			worksheet.Cell(0, 20).Value = "Importe Diferencia Faltan";
			worksheet.Cell(0, 21).Value = "Importe Diferencia Absoluta";
			worksheet.Cell(0, 22).Value = "Aplicada";
			worksheet.Cell(0, 23).Value = "Fecha Aplicacion";

			// Styles exactly the 24 header cells written above (0 through 23 inclusive); a new
			// header column needs this bound raised as well.
			for (int ii = 0; ii <= 23; ii++)
			{
				worksheet.Cell(0, ii).Type = Bytescout.XLS.Constants.CellType.CT_TEXT;
				worksheet.Cell(0, ii).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(0, ii).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(0, ii).FillPattern = Bytescout.XLS.Constants.PatternStyle.PS_SOLID;
				worksheet.Cell(0, ii).FillPatternForeColor = System.Drawing.Color.LightGray;
				worksheet.Cell(0, ii).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.LS_THICK;
				worksheet.Cell(0, ii).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.LS_THICK;
				worksheet.Cell(0, ii).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.LS_THICK;
				worksheet.Cell(0, ii).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.LS_THICK;
				worksheet.Cell(0, ii).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_CENTER;
			}

			// An empty list skips everything inside this block, leaving a workbook with only the
			// styled header row, which is still saved below.
			if (lista.Count > 0)
			{
				// Data starts at row 1, right under the header; the first record's sucursal and
				// folio heading then pushes its first detail row down to row 5, as traced at the
				// heading block.
				Int32 CapturasRenglonInicio = 1;
				Int32 CurrentRow = CapturasRenglonInicio;

				// Per-folio sums: every record is added to them, and they are zeroed each time a
				// TOTAL FOLIO row is written, so they hold the current folio's rows seen so far.
				Decimal SinCapturarExistenciaSistemaSubTotal;
				Decimal SinCapturarImporteExistenciaSistemaSubTotal;
				Decimal SinCapturarConteoFisicoSubTotal;
				Decimal SinCapturarImporteConteoFisicoSubTotal;
				Decimal SinCapturarPendienteporSurtirSubTotal;
				Decimal SinCapturarDiferenciaSubTotal;
				Decimal SinCapturarImporteDifFaltanteSubTotal;
				Decimal SinCapturarImporteDifSobranteSubTotal;
				Decimal SinCapturarImporteAbsolutoDiferenciasSubtotal;

				SinCapturarExistenciaSistemaSubTotal = 0;
				SinCapturarImporteExistenciaSistemaSubTotal = 0;
				SinCapturarConteoFisicoSubTotal = 0;
				SinCapturarImporteConteoFisicoSubTotal = 0;
				SinCapturarPendienteporSurtirSubTotal = 0;
				SinCapturarDiferenciaSubTotal = 0;
				SinCapturarImporteDifFaltanteSubTotal = 0;
				SinCapturarImporteDifSobranteSubTotal = 0;
				SinCapturarImporteAbsolutoDiferenciasSubtotal = 0;

				// Per-sucursal sums: zeroed only when a TOTAL SUCURSAL row is written inside the
				// loop, so they span every folio of one SucursalClave.
				Decimal ArtSingCapturarExistenciaSistemaTOTAL;
				Decimal ArtSingCapturarImporteExistenciaSistemaTOTAL;
				Decimal ArtSingCapturarConteoFisicoTOTAL;
				Decimal ArtSingCapturarImporteConteoFisicoTOTAL;
				Decimal ArtSingCapturarPendienteporSurtirTOTAL;
				Decimal ArtSingCapturarDiferenciaTOTAL;
				Decimal ArtSingCapturarImporteDifFaltanteTOTAL;
				Decimal ArtSingCapturarImporteDifSobranteTOTAL;
				Decimal ArtSingCapturarImporteAbsolutoDiferenciasTOTAL;

				ArtSingCapturarExistenciaSistemaTOTAL = 0;
				ArtSingCapturarImporteExistenciaSistemaTOTAL = 0;
				ArtSingCapturarConteoFisicoTOTAL = 0;
				ArtSingCapturarImporteConteoFisicoTOTAL = 0;
				ArtSingCapturarPendienteporSurtirTOTAL = 0;
				ArtSingCapturarDiferenciaTOTAL = 0;
				ArtSingCapturarImporteDifFaltanteTOTAL = 0;
				ArtSingCapturarImporteDifSobranteTOTAL = 0;
				ArtSingCapturarImporteAbsolutoDiferenciasTOTAL = 0;

				// Grand-total sums: never reset, written once as TOTAL GENERAL after the loop.
				Decimal TotalesExistenciaSistemaTOTAL;
				Decimal TotalesImporteExistenciaSistemaTOTAL;
				Decimal TotalesConteoFisicoTOTAL;
				Decimal TotalesImporteConteoFisicoTOTAL;
				Decimal TotalesPendienteporSurtirTOTAL;
				Decimal TotalesDiferenciaTOTAL;
				Decimal TotalesImporteDifFaltanteTOTAL;
				Decimal TotalesImporteDifSobranteTOTAL;
				Decimal TotalesImporteAbsolutoDiferenciasTOTAL;

				TotalesExistenciaSistemaTOTAL = 0;
				TotalesImporteExistenciaSistemaTOTAL = 0;
				TotalesConteoFisicoTOTAL = 0;
				TotalesImporteConteoFisicoTOTAL = 0;
				TotalesPendienteporSurtirTOTAL = 0;
				TotalesDiferenciaTOTAL = 0;
				TotalesImporteDifFaltanteTOTAL = 0;
				TotalesImporteDifSobranteTOTAL = 0;
				TotalesImporteAbsolutoDiferenciasTOTAL = 0;

				Boolean PrimerRegistro;
				String FolioSucursalSigueAntes;

				// FolioSucursalSigueAntes is assigned only here, so the first half of the heading
				// test below is true for every record. The heading therefore depends on
				// PrimerRegistro and the sucursal name alone.
				FolioSucursalSigueAntes = String.Empty;

				// Name of the last sucursal for which a heading was written; headings are
				// triggered by a change in this text, not by the clave.
				String SucursalNombreAntes;

				SucursalNombreAntes = String.Empty;

				Int32 CapturoClaveAntes;
				CapturoClaveAntes = 0;

				Boolean ponerSubtotalCapturo;
				ponerSubtotalCapturo = false;

				// Previous record's folio as text. It is String.Empty before the first record,
				// which keeps a TOTAL FOLIO row from appearing at the start.
				String FolioSucursalAntes;

				FolioSucursalAntes = String.Empty;

				// Previous record's SucursalClave; 0 before the first record, which keeps a TOTAL
				// SUCURSAL row from appearing at the start. A record whose own clave is 0 is
				// treated the same way: no sucursal total row is written at a change to or from
				// clave 0, and the per-sucursal sums carry over into the next group.
				Int32 SucursalClaveAntes;

				SucursalClaveAntes = 0;

				// True until the first record has been placed; forces the sucursal and folio
				// heading for that record.
				PrimerRegistro = true;

				// Widths are set for columns 4 to 22; columns 0 to 3 and 23 keep the library
				// default.
				worksheet.Columns[4].Width = 150;
				worksheet.Columns[5].Width = 70;
				worksheet.Columns[6].Width = 100;
				worksheet.Columns[7].Width = 80;
				worksheet.Columns[8].Width = 200;
				worksheet.Columns[9].Width = 100;
				worksheet.Columns[10].Width = 200;
				worksheet.Columns[11].Width = 100;
				// Column 11 is assigned twice in a row; the later value, 120, is the one that
				// remains.
				worksheet.Columns[11].Width = 120;
				worksheet.Columns[12].Width = 120;
				worksheet.Columns[13].Width = 120;
				worksheet.Columns[14].Width = 120;
				worksheet.Columns[15].Width = 120;
				worksheet.Columns[16].Width = 120;
				worksheet.Columns[17].Width = 120;
				worksheet.Columns[18].Width = 120;
				worksheet.Columns[19].Width = 120;
				worksheet.Columns[20].Width = 120;
				worksheet.Columns[21].Width = 120;
				worksheet.Columns[22].Width = 120;

				// Records are handled strictly in list order. Each one may first close the
				// previous folio and then the previous sucursal, is then added to all three sets
				// of sums, may get a heading, and is finally written as one detail row.
				foreach (var cspList1 in lista)
				{
					// Folios are compared through ToString on both sides, so two folios with the
					// same text count as the same group.
					if (FolioSucursalAntes != cspList1.Folio.ToString())
					{

						// Both guards must hold: the current folio must have text and a previous
						// folio must exist, so the first record never closes a group. Unlike the
						// closing folio total after the loop, this one is written whatever
						// sinSubTotalesExcel and ordenadoDespuesPor2 hold.
						if (!string.IsNullOrEmpty(cspList1.Folio.ToString()))
							if (!string.IsNullOrEmpty(FolioSucursalAntes))
							{
								// This extra increment leaves one blank row between the folio's
								// last detail and its total: if the last detail was at row 10,
								// CurrentRow is 11 on entry and becomes 12 for the total.
								CurrentRow++;

								worksheet.Cell(CurrentRow, 1).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 0).Value = "";
								// The label carries the folio being closed, the previous record's,
								// because FolioSucursalAntes is updated only after this block.
								worksheet.Cell(CurrentRow, 1).Value = "TOTAL FOLIO:" + FolioSucursalAntes;
								worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
								worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

								// Only columns 12, 13 and 15 to 21 get totals; column 14 is
								// skipped.
								worksheet.Cell(CurrentRow, 12).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 12).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 12).NumberFormat = PrecisionModena;
								// The decimal sum is turned into text and parsed back as double so
								// the cell holds a number rather than text. Both steps use the
								// current culture, and digits beyond double precision are rounded.
								worksheet.Cell(CurrentRow, 12).Value = double.Parse(SinCapturarExistenciaSistemaSubTotal.ToString());
								worksheet.Cell(CurrentRow, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 13).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 13).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 13).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 13).Value = double.Parse(SinCapturarImporteExistenciaSistemaSubTotal.ToString());
								worksheet.Cell(CurrentRow, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 15).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 15).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 15).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 15).Value = double.Parse(SinCapturarConteoFisicoSubTotal.ToString());
								worksheet.Cell(CurrentRow, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 16).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 16).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 16).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 16).Value = double.Parse(SinCapturarImporteConteoFisicoSubTotal.ToString());
								worksheet.Cell(CurrentRow, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 17).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 17).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 17).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 17).Value = double.Parse(SinCapturarPendienteporSurtirSubTotal.ToString());
								worksheet.Cell(CurrentRow, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 18).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 18).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 18).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 18).Value = double.Parse(SinCapturarDiferenciaSubTotal.ToString());
								worksheet.Cell(CurrentRow, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 19).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 19).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 19).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 19).Value = double.Parse(SinCapturarImporteDifSobranteSubTotal.ToString());
								worksheet.Cell(CurrentRow, 19).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 20).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 20).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 20).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 20).Value = double.Parse(SinCapturarImporteDifFaltanteSubTotal.ToString());
								worksheet.Cell(CurrentRow, 20).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

								worksheet.Cell(CurrentRow, 21).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 21).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 21).NumberFormat = PrecisionModena;
								worksheet.Cell(CurrentRow, 21).Value = double.Parse(SinCapturarImporteAbsolutoDiferenciasSubtotal.ToString());
								worksheet.Cell(CurrentRow, 21).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
								
								// Moves past the total row so the next record continues directly
								// below it; in the example above the next write lands at row 13.
								CurrentRow++;

								// The reset comes after the totals are written and before the
								// current record is added further down, so the current record
								// opens the new folio's sums.
								SinCapturarExistenciaSistemaSubTotal = 0;
								SinCapturarImporteExistenciaSistemaSubTotal = 0;
								SinCapturarConteoFisicoSubTotal = 0;
								SinCapturarImporteConteoFisicoSubTotal = 0;
								SinCapturarPendienteporSurtirSubTotal = 0;
								SinCapturarDiferenciaSubTotal = 0;
								SinCapturarImporteDifFaltanteSubTotal = 0;
								SinCapturarImporteDifSobranteSubTotal = 0;
								SinCapturarImporteAbsolutoDiferenciasSubtotal = 0;
							}
					}

					// Updated on every record, whether or not a group closed, so the next
					// comparison always looks at the immediately preceding record.
					FolioSucursalAntes = cspList1.Folio.ToString();

					// Checked after the folio test. When both keys change on the same record, the
					// TOTAL FOLIO row comes first and the TOTAL SUCURSAL row follows it.
					if (SucursalClaveAntes != cspList1.SucursalClave)
					{
						// Both claves must be non-zero; this skips the start of the list, where
						// the previous clave is still 0, and any change into or out of clave 0.
						if ((cspList1.SucursalClave != 0) && (SucursalClaveAntes != 0))
						{
							// This increment leaves one blank row before the sucursal total; after
							// a folio total the counter is already on the next free row.
							CurrentRow++;

							worksheet.Cell(CurrentRow, 1).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 0).Value = "";
							// The label uses the clave being closed, the previous record's, since
							// SucursalClaveAntes is updated only after this block.
							worksheet.Cell(CurrentRow, 1).Value = "TOTAL SUCURSAL:" + SucursalClaveAntes;
							worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
							worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

							// Same columns and format as the folio total, fed from the
							// per-sucursal sums.
							worksheet.Cell(CurrentRow, 12).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 12).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 12).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 12).Value = double.Parse(ArtSingCapturarExistenciaSistemaTOTAL.ToString());
							worksheet.Cell(CurrentRow, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 13).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 13).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 13).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 13).Value = double.Parse(ArtSingCapturarImporteExistenciaSistemaTOTAL.ToString());
							worksheet.Cell(CurrentRow, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 15).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 15).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 15).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 15).Value = double.Parse(ArtSingCapturarConteoFisicoTOTAL.ToString());
							worksheet.Cell(CurrentRow, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 16).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 16).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 16).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 16).Value = double.Parse(ArtSingCapturarImporteConteoFisicoTOTAL.ToString());
							worksheet.Cell(CurrentRow, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 17).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 17).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 17).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 17).Value = double.Parse(ArtSingCapturarPendienteporSurtirTOTAL.ToString());
							worksheet.Cell(CurrentRow, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 18).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 18).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 18).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 18).Value = double.Parse(ArtSingCapturarDiferenciaTOTAL.ToString());
							worksheet.Cell(CurrentRow, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 19).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 19).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 19).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 19).Value = double.Parse(ArtSingCapturarImporteDifSobranteTOTAL.ToString());
							worksheet.Cell(CurrentRow, 19).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 20).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 20).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 20).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 20).Value = double.Parse(ArtSingCapturarImporteDifFaltanteTOTAL.ToString());
							worksheet.Cell(CurrentRow, 20).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							worksheet.Cell(CurrentRow, 21).FontColor = System.Drawing.Color.DarkBlue;
							worksheet.Cell(CurrentRow, 21).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
							worksheet.Cell(CurrentRow, 21).NumberFormat = PrecisionModena;
							worksheet.Cell(CurrentRow, 21).Value = double.Parse(ArtSingCapturarImporteAbsolutoDiferenciasTOTAL.ToString());
							worksheet.Cell(CurrentRow, 21).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

							// This increment and the one below leave one blank row after the
							// sucursal total: a total at row 14 puts the next write at row 16.
							CurrentRow++;

							// Zeroed before the current record is added, so the new sucursal's
							// sums start with this record.
							ArtSingCapturarExistenciaSistemaTOTAL = 0;
							ArtSingCapturarImporteExistenciaSistemaTOTAL = 0;
							ArtSingCapturarConteoFisicoTOTAL = 0;
							ArtSingCapturarImporteConteoFisicoTOTAL = 0;
							ArtSingCapturarPendienteporSurtirTOTAL = 0;
							ArtSingCapturarDiferenciaTOTAL = 0;
							ArtSingCapturarImporteDifFaltanteTOTAL = 0;
							ArtSingCapturarImporteDifSobranteTOTAL = 0;
							ArtSingCapturarImporteAbsolutoDiferenciasTOTAL = 0;

							CurrentRow = CurrentRow + 1;

						}
					}

					// Set before the heading block, so the "SUCURSAL :" label written there shows
					// the current record's clave, not the previous one.
					SucursalClaveAntes = cspList1.SucursalClave;
					// Every record goes into all three sets of sums, after any group total has
					// been written and reset. Moving these additions above the group checks would
					// put the current record into the previous group's total.
					SinCapturarExistenciaSistemaSubTotal = SinCapturarExistenciaSistemaSubTotal + cspList1.ExistenciaSistema;
					SinCapturarImporteExistenciaSistemaSubTotal = SinCapturarImporteExistenciaSistemaSubTotal + cspList1.ImporteExistenciaSistema;
					SinCapturarConteoFisicoSubTotal = SinCapturarConteoFisicoSubTotal + cspList1.ConteoFisico;
					SinCapturarImporteConteoFisicoSubTotal = SinCapturarImporteConteoFisicoSubTotal + cspList1.ImporteConteoFisico;
					SinCapturarPendienteporSurtirSubTotal = SinCapturarPendienteporSurtirSubTotal + cspList1.PendienteporSurtir;
					SinCapturarDiferenciaSubTotal = SinCapturarDiferenciaSubTotal + cspList1.Diferencia;
					SinCapturarImporteDifFaltanteSubTotal = SinCapturarImporteDifFaltanteSubTotal + cspList1.ImporteDifFaltante;
					SinCapturarImporteDifSobranteSubTotal = SinCapturarImporteDifSobranteSubTotal + cspList1.ImporteDifSobrante;
					SinCapturarImporteAbsolutoDiferenciasSubtotal = SinCapturarImporteAbsolutoDiferenciasSubtotal + cspList1.ImporteAbsolutoDiferencias;

					ArtSingCapturarExistenciaSistemaTOTAL = ArtSingCapturarExistenciaSistemaTOTAL + cspList1.ExistenciaSistema;
					ArtSingCapturarImporteExistenciaSistemaTOTAL = ArtSingCapturarImporteExistenciaSistemaTOTAL + cspList1.ImporteExistenciaSistema;
					ArtSingCapturarConteoFisicoTOTAL = ArtSingCapturarConteoFisicoTOTAL + cspList1.ConteoFisico;
					ArtSingCapturarImporteConteoFisicoTOTAL = ArtSingCapturarImporteConteoFisicoTOTAL + cspList1.ImporteConteoFisico;
					ArtSingCapturarPendienteporSurtirTOTAL = ArtSingCapturarPendienteporSurtirTOTAL + cspList1.PendienteporSurtir;
					ArtSingCapturarDiferenciaTOTAL = ArtSingCapturarDiferenciaTOTAL + cspList1.Diferencia;
					ArtSingCapturarImporteDifFaltanteTOTAL = ArtSingCapturarImporteDifFaltanteTOTAL + cspList1.ImporteDifFaltante;
					ArtSingCapturarImporteDifSobranteTOTAL = ArtSingCapturarImporteDifSobranteTOTAL + cspList1.ImporteDifSobrante;
					ArtSingCapturarImporteAbsolutoDiferenciasTOTAL = ArtSingCapturarImporteAbsolutoDiferenciasTOTAL + cspList1.ImporteAbsolutoDiferencias;


					TotalesExistenciaSistemaTOTAL = TotalesExistenciaSistemaTOTAL + cspList1.ExistenciaSistema;
					TotalesImporteExistenciaSistemaTOTAL = TotalesImporteExistenciaSistemaTOTAL + cspList1.ImporteExistenciaSistema;
					TotalesConteoFisicoTOTAL = TotalesConteoFisicoTOTAL + cspList1.ConteoFisico;
					TotalesImporteConteoFisicoTOTAL = TotalesImporteConteoFisicoTOTAL + cspList1.ImporteConteoFisico;
					TotalesPendienteporSurtirTOTAL = TotalesPendienteporSurtirTOTAL + cspList1.PendienteporSurtir;
					TotalesDiferenciaTOTAL = TotalesDiferenciaTOTAL + cspList1.Diferencia;
					TotalesImporteDifFaltanteTOTAL = TotalesImporteDifFaltanteTOTAL + cspList1.ImporteDifFaltante;
					TotalesImporteDifSobranteTOTAL = TotalesImporteDifSobranteTOTAL + cspList1.ImporteDifSobrante;
					TotalesImporteAbsolutoDiferenciasTOTAL = TotalesImporteAbsolutoDiferenciasTOTAL + cspList1.ImporteAbsolutoDiferencias;

					// The outer test always passes, as noted at FolioSucursalSigueAntes. The inner
					// test writes a heading for the first record and whenever the sucursal name
					// differs from the last heading's name.
					if ((PrimerRegistro) || (FolioSucursalSigueAntes == String.Empty))
					{
						if ((PrimerRegistro) || (SucursalNombreAntes != cspList1.SucursalNombre))
						{
							// A record with an empty or null sucursal name gets no heading and
							// leaves SucursalNombreAntes unchanged, so the next named record is
							// compared against the older name.
							if (!string.IsNullOrEmpty(cspList1.SucursalNombre))
							{
								// Heading trace for the first record: CurrentRow goes from 1 to 2
								// for the SUCURSAL line, to 4 for the FOLIO line, and to 5 for the
								// first detail, leaving rows 1 and 3 blank.
								CurrentRow++;

								worksheet.Cell(CurrentRow, 0).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								worksheet.Cell(CurrentRow, 0).Value = "SUCURSAL : " + SucursalClaveAntes;
								worksheet.Cell(CurrentRow, 1).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								// The "000 -" custom format pads the clave to three digits and
								// appends the literal " -", so clave 7 gives "007 -" followed
								// directly by the name.
								worksheet.Cell(CurrentRow, 1).Value = cspList1.SucursalClave.ToString("000 -") + cspList1.SucursalNombre;
								worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
								worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

								SucursalNombreAntes = cspList1.SucursalNombre;

								// Two increments leave one blank row between the SUCURSAL and
								// FOLIO lines.
								CurrentRow++;
								CurrentRow++;

								worksheet.Cell(CurrentRow, 0).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								// FolioSucursalAntes already holds the current record's folio
								// here, so the label shows the folio being opened.
								worksheet.Cell(CurrentRow, 0).Value = "FOLIO :  " + FolioSucursalAntes;
								worksheet.Cell(CurrentRow, 1).FontColor = System.Drawing.Color.DarkBlue;
								worksheet.Cell(CurrentRow, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
								// PadLeft(3, '0') only pads up to three characters: folio "5"
								// becomes "005", while "1234" stays as is. A folio heading appears
								// only together with a sucursal heading, so a folio change within
								// the same sucursal name gets a total row but no new heading.
								worksheet.Cell(CurrentRow, 1).Value = cspList1.Folio.ToString().PadLeft(3, '0') + " Del : " + cspList1.Fecha;
								worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
								worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

								// Leaves the counter on the row right below the FOLIO line, where
								// this record's detail is written.
								CurrentRow++;
							}
						}
					}

					// Cleared after the heading check, so only the first record forces a heading.
					PrimerRegistro = false;

					// Columns 0 to 11 receive the record's values as they are, with no number
					// format; only columns 0 to 4 are aligned left.
					worksheet.Cell(CurrentRow, 0).Value = cspList1.EmpresaClave;
					worksheet.Cell(CurrentRow, 1).Value = cspList1.SucursalClave;
					worksheet.Cell(CurrentRow, 2).Value = cspList1.SucursalNombre;

					worksheet.Cell(CurrentRow, 3).Value = cspList1.CuentaClave;
					worksheet.Cell(CurrentRow, 4).Value = cspList1.CuentaNombre;

					worksheet.Cell(CurrentRow, 5).Value = cspList1.Folio;
					worksheet.Cell(CurrentRow, 6).Value = cspList1.Fecha;
					worksheet.Cell(CurrentRow, 7).Value = cspList1.CapturoClave;
					worksheet.Cell(CurrentRow, 8).Value = cspList1.CapturoNombre;

					worksheet.Cell(CurrentRow, 9).Value = cspList1.ArtSerClave;
					worksheet.Cell(CurrentRow, 10).Value = cspList1.ArtSerNombre;
					worksheet.Cell(CurrentRow, 11).Value = cspList1.UniNombre;

					worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
					worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
					worksheet.Cell(CurrentRow, 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

					worksheet.Cell(CurrentRow, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
					worksheet.Cell(CurrentRow, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
					
					// Columns 12 to 21 are typed as numbers and formatted before their values are
					// set.
					worksheet.Cell(CurrentRow, 12).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 13).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 14).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 15).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 16).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 17).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 18).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 19).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 20).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;
					worksheet.Cell(CurrentRow, 21).Type = Bytescout.XLS.Constants.CellType.CT_NUMBER;

					// PrecisionModena applies to all ten measure columns, cost included.
					worksheet.Cell(CurrentRow, 12).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 13).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 14).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 15).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 16).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 17).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 18).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 19).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 20).NumberFormat = PrecisionModena;
					worksheet.Cell(CurrentRow, 21).NumberFormat = PrecisionModena;

					// Each measure goes under its header. Column 19 gets ImporteDifSobrante and
					// column 20 gets ImporteDifFaltante, the same order used in every total row.
					worksheet.Cell(CurrentRow, 12).Value = double.Parse(cspList1.ExistenciaSistema.ToString());
					worksheet.Cell(CurrentRow, 13).Value = double.Parse(cspList1.ImporteExistenciaSistema.ToString());
					// Costo is written only here; it is never added to any sum.
					worksheet.Cell(CurrentRow, 14).Value = double.Parse(cspList1.Costo.ToString());
					worksheet.Cell(CurrentRow, 15).Value = double.Parse(cspList1.ConteoFisico.ToString());
					worksheet.Cell(CurrentRow, 16).Value = double.Parse(cspList1.ImporteConteoFisico.ToString());
					worksheet.Cell(CurrentRow, 17).Value = double.Parse(cspList1.PendienteporSurtir.ToString());
					worksheet.Cell(CurrentRow, 18).Value = double.Parse(cspList1.Diferencia.ToString());
					worksheet.Cell(CurrentRow, 19).Value = double.Parse(cspList1.ImporteDifSobrante.ToString());
					worksheet.Cell(CurrentRow, 20).Value = double.Parse(cspList1.ImporteDifFaltante.ToString());
					worksheet.Cell(CurrentRow, 21).Value = double.Parse(cspList1.ImporteAbsolutoDiferencias.ToString());

					// A true Aplicado shows the text APLICADO; false leaves the cell empty.
					worksheet.Cell(CurrentRow, 22).Value = cspList1.Aplicado ? "APLICADO" : "";
					// A null FechaAplicado gives an empty cell; otherwise the date is written as
					// text in dd/MMM/yyyy form, with the month abbreviation taken from the current
					// culture.
					worksheet.Cell(CurrentRow, 23).Value = cspList1.FechaAplicado == null ? "" : cspList1.FechaAplicado.Value.ToString("dd/MMM/yyyy");

					worksheet.Cell(CurrentRow, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 14).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 19).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 20).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					worksheet.Cell(CurrentRow, 21).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
					
					// Moves to the next free row, from which the following record's totals,
					// heading or detail continue.
					CurrentRow++;

				}
				// B takes the value of ordenadoDespuesPor2; only values 1 through 7 select the
				// closing folio total.
				Int32 B;

				B = ordenadoDespuesPor2;

				// The closing folio total needs sinSubTotalesExcel false and B in 1 to 7.
				// Otherwise the last folio's subtotal is not written at all, although earlier
				// folio totals inside the loop were.
				if (!sinSubTotalesExcel)
				{
					// Any value outside 1 to 7, including 0 and negatives, skips the block.
					if (new Int32[] { 1, 2, 3, 4, 5, 6, 7 }.Contains(B))
					{
						// Same layout as the folio total in the loop, using what the per-folio
						// sums hold for the last folio.
						CurrentRow++;

						worksheet.Cell(CurrentRow, 1).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 0).Value = "";
						// FolioSucursalAntes holds the last record's folio at this point.
						worksheet.Cell(CurrentRow, 1).Value = "TOTAL FOLIO:" + FolioSucursalAntes;
						worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
						worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

						worksheet.Cell(CurrentRow, 12).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 12).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 12).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 12).Value = double.Parse(SinCapturarExistenciaSistemaSubTotal.ToString());
						worksheet.Cell(CurrentRow, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 13).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 13).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 13).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 13).Value = double.Parse(SinCapturarImporteExistenciaSistemaSubTotal.ToString());
						worksheet.Cell(CurrentRow, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 15).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 15).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 15).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 15).Value = double.Parse(SinCapturarConteoFisicoSubTotal.ToString());
						worksheet.Cell(CurrentRow, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 16).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 16).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 16).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 16).Value = double.Parse(SinCapturarImporteConteoFisicoSubTotal.ToString());
						worksheet.Cell(CurrentRow, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 17).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 17).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 17).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 17).Value = double.Parse(SinCapturarPendienteporSurtirSubTotal.ToString());
						worksheet.Cell(CurrentRow, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 18).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 18).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 18).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 18).Value = double.Parse(SinCapturarDiferenciaSubTotal.ToString());
						worksheet.Cell(CurrentRow, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 19).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 19).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 19).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 19).Value = double.Parse(SinCapturarImporteDifSobranteSubTotal.ToString());
						worksheet.Cell(CurrentRow, 19).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 20).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 20).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 20).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 20).Value = double.Parse(SinCapturarImporteDifFaltanteSubTotal.ToString());
						worksheet.Cell(CurrentRow, 20).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

						worksheet.Cell(CurrentRow, 21).FontColor = System.Drawing.Color.DarkBlue;
						worksheet.Cell(CurrentRow, 21).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
						worksheet.Cell(CurrentRow, 21).NumberFormat = PrecisionModena;
						worksheet.Cell(CurrentRow, 21).Value = double.Parse(SinCapturarImporteAbsolutoDiferenciasSubtotal.ToString());
						worksheet.Cell(CurrentRow, 21).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;
						
						// This jump and the increment below leave two blank rows before the
						// closing sucursal total: a folio total at row 40 puts the sucursal total
						// at row 43. Without the folio total, only one blank row separates the
						// last detail from the sucursal total.
						CurrentRow = CurrentRow + 2;
					}
				}

				// Written for any non-empty list, whatever the flags hold. It is labelled with the
				// last record's clave and fed from the per-sucursal sums, which cover only the
				// rows since the last sucursal total written in the loop.
				CurrentRow++;

				worksheet.Cell(CurrentRow, 1).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 0).Value = "";
				worksheet.Cell(CurrentRow, 1).Value = "TOTAL SUCURSAL:" + SucursalClaveAntes;
				worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
				worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

				worksheet.Cell(CurrentRow, 12).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 12).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 12).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 12).Value = double.Parse(ArtSingCapturarExistenciaSistemaTOTAL.ToString());
				worksheet.Cell(CurrentRow, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 13).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 13).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 13).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 13).Value = double.Parse(ArtSingCapturarImporteExistenciaSistemaTOTAL.ToString());
				worksheet.Cell(CurrentRow, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 15).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 15).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 15).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 15).Value = double.Parse(ArtSingCapturarConteoFisicoTOTAL.ToString());
				worksheet.Cell(CurrentRow, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 16).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 16).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 16).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 16).Value = double.Parse(ArtSingCapturarImporteConteoFisicoTOTAL.ToString());
				worksheet.Cell(CurrentRow, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 17).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 17).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 17).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 17).Value = double.Parse(ArtSingCapturarPendienteporSurtirTOTAL.ToString());
				worksheet.Cell(CurrentRow, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 18).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 18).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 18).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 18).Value = double.Parse(ArtSingCapturarDiferenciaTOTAL.ToString());
				worksheet.Cell(CurrentRow, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 19).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 19).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 19).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 19).Value = double.Parse(ArtSingCapturarImporteDifSobranteTOTAL.ToString());
				worksheet.Cell(CurrentRow, 19).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 20).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 20).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 20).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 20).Value = double.Parse(ArtSingCapturarImporteDifFaltanteTOTAL.ToString());
				worksheet.Cell(CurrentRow, 20).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 21).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 21).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 21).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 21).Value = double.Parse(ArtSingCapturarImporteAbsolutoDiferenciasTOTAL.ToString());
				worksheet.Cell(CurrentRow, 21).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				// This jump and the next increment leave two blank rows before TOTAL GENERAL: a
				// sucursal total at row 43 puts the general total at row 46.
				CurrentRow = CurrentRow + 2;

				CurrentRow++;

				worksheet.Cell(CurrentRow, 1).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 0).Value = "";
				// The general total covers every record in the list, regardless of folio, sucursal
				// or the flag parameters.
				worksheet.Cell(CurrentRow, 1).Value = "TOTAL GENERAL:";
				worksheet.Cell(CurrentRow, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;
				worksheet.Cell(CurrentRow, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_LEFT;

				worksheet.Cell(CurrentRow, 12).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 12).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 12).NumberFormat = PrecisionModena;
				// Uses the same columns and format as the other total rows. A measure column added
				// to one total block has to be added to all four blocks and to all three sets of
				// sums.
				worksheet.Cell(CurrentRow, 12).Value = double.Parse(TotalesExistenciaSistemaTOTAL.ToString());
				worksheet.Cell(CurrentRow, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 13).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 13).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 13).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 13).Value = double.Parse(TotalesImporteExistenciaSistemaTOTAL.ToString());
				worksheet.Cell(CurrentRow, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 15).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 15).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 15).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 15).Value = double.Parse(TotalesConteoFisicoTOTAL.ToString());
				worksheet.Cell(CurrentRow, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 16).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 16).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 16).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 16).Value = double.Parse(TotalesImporteConteoFisicoTOTAL.ToString());
				worksheet.Cell(CurrentRow, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 17).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 17).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 17).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 17).Value = double.Parse(TotalesPendienteporSurtirTOTAL.ToString());
				worksheet.Cell(CurrentRow, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 18).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 18).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 18).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 18).Value = double.Parse(TotalesDiferenciaTOTAL.ToString());
				worksheet.Cell(CurrentRow, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 19).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 19).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 19).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 19).Value = double.Parse(TotalesImporteDifSobranteTOTAL.ToString());
				worksheet.Cell(CurrentRow, 19).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 20).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 20).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 20).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 20).Value = double.Parse(TotalesImporteDifFaltanteTOTAL.ToString());
				worksheet.Cell(CurrentRow, 20).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				worksheet.Cell(CurrentRow, 21).FontColor = System.Drawing.Color.DarkBlue;
				worksheet.Cell(CurrentRow, 21).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				worksheet.Cell(CurrentRow, 21).NumberFormat = PrecisionModena;
				worksheet.Cell(CurrentRow, 21).Value = double.Parse(TotalesImporteAbsolutoDiferenciasTOTAL.ToString());
				worksheet.Cell(CurrentRow, 21).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.AH_RIGHT;

				CurrentRow = CurrentRow + 2;
			}

			// Writes the whole workbook to the dated path in one call, whether or not the list had
			// rows, then releases the document.
			document.SaveAs(localFilePath);
			document.Dispose();
		}
	}
}
