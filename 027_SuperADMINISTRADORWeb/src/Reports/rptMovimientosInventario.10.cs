/*
 * Builds an inventory movements report: it folds the flat movement rows into one running total per
 * account and one per concept, then creates text controls at run time for two sections stacked
 * down the page. The first section gives each account an Entradas row and a Salidas row, followed
 * by their net total. The second section lists concepts in key order with Entradas and Salidas
 * subtotals and a net total. Static labels and the footer are moved below whatever was generated,
 * so the vertical position is carried from one section to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VelleLio.Base;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core.Entities;
namespace SuperADMINISTRADOR.Web.Reports

{
	/// <summary>
	/// Summary description for rptMovimientosInventario.
	/// </summary>
	public partial class rptMovimientosInventario : ActiveReport
	{
		private void rptMovimientosInventario_ReportStart(object sender, EventArgs eArgs)
		{
			// Every row is read through dynamic, so the rows must expose CuenClave, CuenNombre,
			// ConcClave, ConcNombre and Importe. If DataSource is not a List<object>, this cast
			// throws.
			List<object> datos = (List<object>)this.DataSource;

			// These two lists hold the keys already seen, in step with cuentas and conceptos.
			// Contains is checked against them before a linear search finds the matching entry to
			// add to.
			List<int> contadorCtas = new List<int>();
			List<int> contadorConceptos = new List<int>();

			for (int i = 0; i < datos.Count; ++i)
			{
				if (contadorCtas.Contains(((dynamic)datos[i]).CuenClave))
				{
					for (int j = 0; j < cuentas.Count; ++j)
					{
						if (cuentas[j].Clave == ((dynamic)datos[i]).CuenClave)
						{
							cuentas[j].Importe = cuentas[j].Importe + ((dynamic)datos[i]).Importe;

							// Concept keys up to 100 or from 200 up count as charges (Entradas);
							// 101 to 199 count as credits (Salidas). For example, ConcClave 150
							// with Importe 10 adds 10 to ImporteAbono and to Importe.
							if (((dynamic)datos[i]).ConcClave <= 100 || ((dynamic)datos[i]).ConcClave >= 200)
							{
								cuentas[j].ImporteCargo = cuentas[j].ImporteCargo + ((dynamic)datos[i]).Importe;
							}
							else
							{
								cuentas[j].ImporteAbono = cuentas[j].ImporteAbono + ((dynamic)datos[i]).Importe;
							}
							break;
						}
					}
				}
				else
				{
					Cuentas newCuenta = new Cuentas();
					newCuenta.Clave = ((dynamic)datos[i]).CuenClave;
					newCuenta.Nombre = ((dynamic)datos[i]).CuenNombre;
					newCuenta.Importe = ((dynamic)datos[i]).Importe;

					if (((dynamic)datos[i]).ConcClave <= 100 || ((dynamic)datos[i]).ConcClave >= 200)
					{
						newCuenta.ImporteCargo = ((dynamic)datos[i]).Importe;
					}
					else
					{
						newCuenta.ImporteAbono = ((dynamic)datos[i]).Importe;
					}
					cuentas.Add(newCuenta);
					contadorCtas.Add(((dynamic)datos[i]).CuenClave);
				}

				// A concept total sums every row with that key, whatever its account.
				if (!contadorConceptos.Contains(((dynamic)datos[i]).ConcClave))
				{
					ConceptoES newConcepto = new ConceptoES();
					newConcepto.Clave = ((dynamic)datos[i]).ConcClave;
					newConcepto.Nombre = ((dynamic)datos[i]).ConcNombre;
					newConcepto.Importe = ((dynamic)datos[i]).Importe;
					conceptos.Add(newConcepto);
					contadorConceptos.Add(((dynamic)datos[i]).ConcClave);
				}
				else
				{
					for (int j = 0; j < conceptos.Count; ++j)
					{
						if (conceptos[j].Clave == ((dynamic)datos[i]).ConcClave)
						{
							conceptos[j].Importe = conceptos[j].Importe + ((dynamic)datos[i]).Importe;
							break;
						}
					}
				}
			}

			decimal ImporteCtasContables = 0;

			int NumColumna = 0;

			// Keys are compared as text padded to three digits, so 5 ("005") sorts before 12
			// ("012"). Keys of four or more digits are not padded, so 1000 sorts before 999.
			cuentas.Sort(delegate (Cuentas p, Cuentas q) { return string.Compare(p.Clave.ToString().PadLeft(3, '0'), q.Clave.ToString().PadLeft(3, '0')); });

			float posY = 0;

			float posXRFCta = this.txtRFCta.Location.X;

			float posXRFclave = this.txtRFNombre.Location.X;

			float posXRFES = this.txtEntradaSalidasCuenta.Location.X;

			float posXRFImporte = this.txtRFImporte.Location.X;


			float tHeightCta = this.txtRFCta.Height;

			float tWidthCta = this.txtRFCta.Width;


			float tHeightClave = this.txtRFNombre.Height;

			float tWidthClave = this.txtRFNombre.Width;


			float tHeightES = this.txtEntradaSalidasCuenta.Height;

			float tWidthES = this.txtEntradaSalidasCuenta.Width;


			float tHeightImporte = this.txtRFImporte.Height;

			float tWidthImporte = this.txtRFImporte.Width;


			// The layout starts from the position and sizes of the designer's template textboxes;
			// generated controls copy them and only move down the page.
			posY = this.txtRFCta.Location.Y;

			for (int i = 0; i < cuentas.Count; ++i)
			{
				// The net amount is every account's charges minus its credits. An account with 500
				// in and 120 out adds 380.
				ImporteCtasContables = ImporteCtasContables + (cuentas[i].ImporteCargo - cuentas[i].ImporteAbono);

				// NumColumna goes up once per printed row and is passed with each base name.
				// Alignment codes C, L and R match the centered keys, left-aligned names and
				// right-aligned amounts.
				this.GeneraControles("txtRFCtaD", NumColumna, posXRFCta, posY, "C", tWidthCta, tHeightCta, cuentas[i].Clave.ToString().TrimEnd(), false, false);
				this.GeneraControles("txtRFNombreD", NumColumna, posXRFclave, posY, "L", tWidthClave, tHeightClave, cuentas[i].Nombre.TrimEnd(), false, false);

				this.GeneraControles("txtESD", NumColumna, posXRFES, posY, "L", tWidthES, tHeightES, "Entradas:", false, false);
				// The format groups thousands and keeps two decimals, so 1234.5 prints as
				// 1,234.50.
				this.GeneraControles("txtRFImporteCD", NumColumna, posXRFImporte, posY, "R", tWidthImporte, tHeightImporte, cuentas[i].ImporteCargo.ToString("#,#,#,##0.00"), false, false);
				this.GeneraControles("txtbBlancoDDE", NumColumna, posXRFImporte + tWidthImporte + 200, posY, "L", tWidthImporte, tHeightImporte, "..", false, true);
				NumColumna = NumColumna + 1;

				// Each account takes 0.13 for its Salidas row plus 0.26 before the next account,
				// 0.39 in total.
				posY = posY + 0.13F;

				this.GeneraControles("txtESD", NumColumna, posXRFES, posY, "L", tWidthES, tHeightES, "Salidas:", false, false);
				this.GeneraControles("txtRFImporteAD", NumColumna, posXRFImporte, posY, "R", tWidthImporte, tHeightImporte, cuentas[i].ImporteAbono.ToString("#,#,#,##0.00"), false, false);
				this.GeneraControles("txtbBlancoDDD", NumColumna, posXRFImporte + tWidthImporte + 200, posY, "L", tWidthImporte, tHeightImporte, "..", false, true);
				NumColumna = NumColumna + 1;

				posY = posY + 0.26F;

			}

			NumColumna = NumColumna + 1;

			// With no rows at all, the loop is skipped and only this total line prints, showing
			// 0.00.
			this.GeneraControles("txtRFNombreD", NumColumna, posXRFclave, posY, "L", tWidthClave, tHeightClave, "Total Entradas - Salidas:", true, false);
			this.GeneraControles("txtRFImporteTotalD", NumColumna, posXRFImporte, posY, "R", tWidthImporte, tHeightImporte, ImporteCtasContables.ToString("#,#,#,##0.00"), true, false);
			this.GeneraControles("txtbBlancoDDT", NumColumna, posXRFImporte + tWidthImporte + 200, posY, "L", tWidthImporte, tHeightImporte, "..", false, true);
			posY = posY + 0.26F;

			// label14 and the header labels 17 to 19 follow the last generated row, so they never
			// overlap the account section however many accounts there are.
			this.label14.Location = new PointF(this.label14.Location.X, posY);

			posY = posY + 0.14F;

			this.label17.Location = new PointF(this.label17.Location.X, posY);
			this.label18.Location = new PointF(this.label18.Location.X, posY);
			this.label19.Location = new PointF(this.label19.Location.X, posY);

			posY = posY + 0.15F;

			decimal ImporteCtasConceptos = 0;
			int NumColumnaC = 0;

			conceptos.Sort(delegate (ConceptoES p, ConceptoES q) { return string.Compare(p.Clave.ToString().PadLeft(3, '0'), q.Clave.ToString().PadLeft(3, '0')); });

			decimal ImporteTEntradas = 0;
			decimal ImporteTSalidas = 0;

			float posYC = 0;

			bool ImpresoConSal = false;

			float posXImpCla = this.txtClaveConcepto.Location.X;

			float posXImpNom = this.txtNombreConcepto.Location.X;

			float posXImpImp = this.txtInporteConcepto.Location.X;


			float tHeightImpCla = this.txtClaveConcepto.Height;

			float tWidthImpCla = this.txtClaveConcepto.Width;


			float tHeightImpNom = this.txtNombreConcepto.Height;

			float tWidthImpNom = this.txtNombreConcepto.Width;


			float tHeightImpImp = this.txtInporteConcepto.Height;

			float tWidthImpImp = this.txtInporteConcepto.Width;

			posYC = posY;

			for (int i = 0; i < conceptos.Count; ++i)
			{
				// Here only keys 101 to 200 are subtracted as Salidas, and every other key is
				// added as Entradas.
				if (conceptos[i].Clave > 100 && conceptos[i].Clave <= 200)
				{
					ImporteTSalidas = ImporteTSalidas + conceptos[i].Importe;
					ImporteCtasConceptos = ImporteCtasConceptos - conceptos[i].Importe;
				}
				else
				{
					ImporteTEntradas = ImporteTEntradas + conceptos[i].Importe;
					ImporteCtasConceptos = ImporteCtasConceptos + conceptos[i].Importe;
				}

				// Concepts are sorted ascending, so the first key of 100 or more marks where the
				// entry concepts end, and the Entradas subtotal is inserted once before that row.
				// Totals are added before this check, so a concept keyed 100 is already counted in
				// the subtotal printed above it. If no key reaches 100, this subtotal never
				// prints.
				if (conceptos[i].Clave >= 100 && !(ImpresoConSal))
				{
					ImpresoConSal = true;

					this.GeneraControles("txtClaveD", NumColumnaC, posXImpCla, posYC, "C", tWidthImpCla, tHeightImpCla, "", false, false);
					this.GeneraControles("txtNombreD", NumColumnaC, posXImpNom, posYC, "L", tWidthImpNom, tHeightImpNom, "Total Entradas:", true, false);

					this.GeneraControles("txtImporteD", NumColumnaC, posXImpImp, posYC, "R", tWidthImpImp, tHeightImpImp, ImporteTEntradas.ToString("#,#,#,##0.00"), true, false);
					this.GeneraControles("txtbBlancoD", NumColumnaC, posXImpImp + tWidthImpImp + 200, posYC, "L", tWidthImpImp, tHeightImpImp, "..", false, true);

					NumColumnaC = NumColumnaC + 1;
					posYC = posYC + 0.26F;
				}

				// Each concept row advances 0.13. The subtotal line above advances 0.26 so that a
				// gap is left after it.
				this.GeneraControles("txtClaveD", NumColumnaC, posXImpCla, posYC, "C", tWidthImpCla, tHeightImpCla, conceptos[i].Clave.ToString().TrimEnd(), false, false);
				this.GeneraControles("txtNombreD", NumColumnaC, posXImpNom, posYC, "L", tWidthImpNom, tHeightImpNom, conceptos[i].Nombre.TrimEnd(), false, false);

				this.GeneraControles("txtImporteD", NumColumnaC, posXImpImp, posYC, "R", tWidthImpImp, tHeightImpImp, conceptos[i].Importe.ToString("#,#,#,##0.00"), false, false);
				this.GeneraControles("txtbBlancoDJ1", NumColumnaC, posXImpImp + tWidthImpImp + 200, posYC, "L", tWidthImpImp, tHeightImpImp, "..", false, true);
				NumColumnaC = NumColumnaC + 1;
				posYC = posYC + 0.13F;

			}

			NumColumnaC = NumColumnaC + 1;

			// Total Salidas always prints after the loop, even when no concept fell in the 101 to
			// 200 range, in which case it shows 0.00.
			this.GeneraControles("txtClaveD", NumColumnaC, posXImpCla, posYC, "C", tWidthImpCla, tHeightImpCla, "", false, false);
			this.GeneraControles("txtNombreD", NumColumnaC, posXImpNom, posYC, "L", tWidthImpNom, tHeightImpNom, "Total Salidas:", true, false);

			this.GeneraControles("txtImporteD", NumColumnaC, posXImpImp, posYC, "R", tWidthImpImp, tHeightImpImp, ImporteTSalidas.ToString("#,#,#,##0.00"), true, false);
			this.GeneraControles("txtbBlancoDD", NumColumnaC, posXImpImp + tWidthImpImp + 200, posYC, "L", tWidthImpImp, tHeightImpImp, "..", false, true);

			posYC = posYC + 0.26F;
			NumColumnaC = NumColumnaC + 1;

			// The net is Entradas minus Salidas as kept in ImporteCtasConceptos, which should
			// match the account section's net whenever both sections classify keys the same way.
			this.GeneraControles("txtNombreD", NumColumnaC, posXImpNom, posYC, "L", tWidthImpNom, tHeightImpNom, "Total Entradas - Salidas:", true, false);
			this.GeneraControles("txtImporteTotalD", NumColumnaC, posXImpImp, posYC, "R", tWidthImpImp, tHeightImpImp, ImporteCtasConceptos.ToString("#,#,#,##0.00"), true, false);
			this.GeneraControles("txtbBlancoDD", NumColumnaC, posXImpImp + tWidthImpImp + 200, posYC, "L", tWidthImpImp, tHeightImpImp, "..", false, true);

			posYC = posYC + 0.26F;

			// The footer label, line and record count move to just below the final total, so they
			// follow the generated rows.
			this.label1.Location = new System.Drawing.PointF(this.label1.Location.X, posYC);
			this.line1.Location = new System.Drawing.PointF(this.line1.Location.X, posYC);
			this.txtTotalRegistros.Location = new System.Drawing.PointF(this.txtTotalRegistros.Location.X, posYC);
		}
	}
}
