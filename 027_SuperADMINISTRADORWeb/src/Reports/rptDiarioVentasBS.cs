/*
 * Lays out the tax-percentage rows of a daily sales report's branch footer, company footer and
 * report footer, and hides the document footer in one case. Each footer handler runs before its
 * band prints. It divides five tax amounts, already in that band's text boxes, by a base total
 * from another box and writes the results as two-decimal percentages. It then sums five tax
 * properties across the whole DiarioVenta list bound as DataSource. A tax whose sum is zero or
 * less (exactly zero for IVA) has its amount and percentage boxes hidden, and each box further
 * along moves left 0.85 per column hidden so far.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {

		/// <summary>
		/// Branch footer: textBox8 holds the base, textBox33, 32, 34, 35 and 36 hold the tax
		/// amounts, and textBox66 down to textBox62 receive their percentages in that order.
		/// </summary>
		private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
		{
			decimal Retenido, Trasladado1, Trasladado2, Trasladado3, Trasladado4;

			// decimal.Parse reads the box text with the current culture and throws FormatException
			// on empty or non-numeric text, so these boxes must hold plain numbers. A zero base
			// takes the else branch instead of dividing by zero.
			if (decimal.Parse(this.textBox8.Text) != 0)
			{
				// Example: a base of 3 and textBox33 at 1 gives 1 / 3 * 100 = 33.333…, which
				// decimal.Round to two places turns into "33.33%". Round uses banker's rounding,
				// so an exact midpoint such as 12.345 becomes 12.34.
				Retenido = (decimal.Parse(this.textBox33.Text) / decimal.Parse(this.textBox8.Text)) * 100;
				Trasladado1 = (decimal.Parse(this.textBox32.Text) / decimal.Parse(this.textBox8.Text)) * 100;
				Trasladado2 = (decimal.Parse(this.textBox34.Text) / decimal.Parse(this.textBox8.Text)) * 100;
				Trasladado3 = (decimal.Parse(this.textBox35.Text) / decimal.Parse(this.textBox8.Text)) * 100;
				Trasladado4 = (decimal.Parse(this.textBox36.Text) / decimal.Parse(this.textBox8.Text)) * 100;

				this.textBox66.Text = (decimal.Round(Retenido, 2)).ToString() + "%";
				this.textBox65.Text = (decimal.Round(Trasladado1, 2)).ToString() + "%";
				this.textBox64.Text = (decimal.Round(Trasladado2, 2)).ToString() + "%";
				this.textBox63.Text = (decimal.Round(Trasladado3, 2)).ToString() + "%";
				this.textBox62.Text = (decimal.Round(Trasladado4, 2)).ToString() + "%";
			}
			else
			{
				// With a zero base, every percentage gets the fixed text "0.0%", which has one
				// decimal instead of the two the computed branch produces.
				this.textBox66.Text = "0.0" + "%";
				this.textBox65.Text = "0.0" + "%";
				this.textBox64.Text = "0.0" + "%";
				this.textBox63.Text = "0.0" + "%";
				this.textBox62.Text = "0.0" + "%";
			}

			// These compare text, not value: only the exact string "0.00" forces the percentage to
			// "0.0%", so "0" or "0.000" keep the computed value. Only the branch footer has this
			// step.
			if (this.textBox35.Text == "0.00") { this.textBox63.Text =  "0.0" + "%"; }
			if (this.textBox36.Text == "0.00") { this.textBox62.Text =  "0.0" + "%"; }

			// The cast throws InvalidCastException if DataSource is not an IList of DiarioVenta,
			// and Sum throws if it is null. The sums below cover every record in the list, not
			// only this branch's rows, so each branch footer hides the same columns.
			IList<SuperADMINISTRADOR.Core.DiarioVenta> listado = (IList<SuperADMINISTRADOR.Core.DiarioVenta>)(this.DataSource);

			// Despite its name, VisibleCount counts hidden tax columns. It grows by one per hidden
			// column and decides how far later columns move left.
			int VisibleCount = 0;

			// IVA hides only when its sum is exactly zero, so a negative sum keeps the column. The
			// other four taxes hide on zero or below.
			decimal ivatrasladado = listado.Sum(p => p.IVA);
			if (ivatrasladado == 0)
			{
				this.textBox32.Visible = false;
				VisibleCount++;

				this.textBox65.Visible = false;
			}

			decimal IEPStrasladado = listado.Sum(p => p.IEPSTrasladado);

			// When this sum is zero or less, the textBox33 amount and the textBox66 percentage are
			// hidden, and textBox32 and textBox65 move one step left. The IVA hide above moves
			// nothing by itself.
			if (IEPStrasladado <= 0)
			{
                // Each step subtracts 0.85 from the current X, in the report's layout units, and
                // leaves Y unchanged.
                this.textBox32.Location = new System.Drawing.PointF(this.textBox32.Location.X - .85F, this.textBox32.Location.Y);
                this.textBox65.Location = new System.Drawing.PointF(this.textBox65.Location.X - .85F, this.textBox65.Location.Y);
                this.textBox33.Visible = false;
                VisibleCount++;
                this.textBox66.Visible = false;
            }

            // The loop moves the next column once per column hidden so far. Example: IVA zero and
            // IEPS positive gives VisibleCount 1, so textBox34 and textBox64 move 0.85 left; both
            // zero gives 2 and a 1.70 move.
            for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox34.Location = new System.Drawing.PointF(this.textBox34.Location.X - .85F, this.textBox34.Location.Y);
				this.textBox64.Location = new System.Drawing.PointF(this.textBox64.Location.X - .85F, this.textBox64.Location.Y);
			}

			decimal ivatrasladadovariable = listado.Sum(p => p.ImpuestoLocal);

			// Hiding this column raises the count before the next loop, so textBox35 and textBox63
			// also move past every earlier hidden column.
			if (ivatrasladadovariable <= 0)
			{
                this.textBox34.Visible = false;
                VisibleCount++;
                this.textBox64.Visible = false;
            }

            // Example: IVA, IEPS and local tax all at zero make VisibleCount 3, which moves
            // textBox35 and textBox63 2.55 left.
            for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox35.Location = new System.Drawing.PointF(this.textBox35.Location.X - .85F, this.textBox35.Location.Y);
				this.textBox63.Location = new System.Drawing.PointF(this.textBox63.Location.X - .85F, this.textBox63.Location.Y);
			}

			decimal ISRRetenido = listado.Sum(p => p.ISRRetenido);

			// ISR follows the same rule: its boxes hide, and the count grows for the columns that
			// follow.
			if (ISRRetenido <= 0)
			{
                this.textBox35.Visible = false;
                VisibleCount++;
                this.textBox63.Visible = false;
            }

            for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox36.Location = new System.Drawing.PointF(this.textBox36.Location.X - .85F, this.textBox36.Location.Y);
				this.textBox62.Location = new System.Drawing.PointF(this.textBox62.Location.X - .85F, this.textBox62.Location.Y);
			}

			// This is the last hideable tax column, so after it VisibleCount ranges from 0 to 5.
			decimal ivaretenidotot = listado.Sum(p => p.IVARetenidoTot);
			if (ivaretenidotot <= 0)
			{
				this.textBox36.Visible = false;
                VisibleCount++;
                this.textBox62.Visible = false;
            }

            // textBox37, textBox103 and textBox116 sit after all five tax columns and move by the
            // full count, up to 5 × 0.85 = 4.25 when every tax is hidden.
            for (int i = 0; i < VisibleCount; i++)
            {
                this.textBox37.Location = new System.Drawing.PointF(this.textBox37.Location.X - .85F, this.textBox37.Location.Y);
                this.textBox103.Location = new System.Drawing.PointF(this.textBox103.Location.X - .85F, this.textBox103.Location.Y);
                this.textBox116.Location = new System.Drawing.PointF(this.textBox116.Location.X - .85F, this.textBox116.Location.Y);
            }


        }

        /// <summary>
        /// Company footer: the same steps as the branch footer, with textBox7 as the base,
        /// textBox27, 9, 28, 29 and 30 as amounts, and textBox76 down to textBox72 as percentages.
        /// It has no "0.00" text override.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e)
		{
			decimal Retenido, Trasladado1, Trasladado2, Trasladado3, Trasladado4;

			// As in the branch footer, a zero base skips the division, and non-numeric text makes
			// Parse throw.
			if (decimal.Parse(this.textBox7.Text) != 0)
			{
				Retenido = (decimal.Parse(this.textBox27.Text) / decimal.Parse(this.textBox7.Text)) * 100;
				Trasladado1 = (decimal.Parse(this.textBox9.Text) / decimal.Parse(this.textBox7.Text)) * 100;
				Trasladado2 = (decimal.Parse(this.textBox28.Text) / decimal.Parse(this.textBox7.Text)) * 100;
				Trasladado3 = (decimal.Parse(this.textBox29.Text) / decimal.Parse(this.textBox7.Text)) * 100;
				Trasladado4 = (decimal.Parse(this.textBox30.Text) / decimal.Parse(this.textBox7.Text)) * 100;

				this.textBox76.Text = (decimal.Round(Retenido, 2)).ToString() + "%";
				this.textBox75.Text = (decimal.Round(Trasladado1, 2)).ToString() + "%";
				this.textBox74.Text = (decimal.Round(Trasladado2, 2)).ToString() + "%";
				this.textBox73.Text = (decimal.Round(Trasladado3, 2)).ToString() + "%";
				this.textBox72.Text = (decimal.Round(Trasladado4, 2)).ToString() + "%";
			}
			else
			{
				this.textBox76.Text = "0.0" + "%";
				this.textBox75.Text = "0.0" + "%";
				this.textBox74.Text = "0.0" + "%";
				this.textBox73.Text = "0.0" + "%";
				this.textBox72.Text = "0.0" + "%";
			}

			// The sums again span the whole DataSource, so the company footer hides the same set
			// of taxes as the branch footers.
			IList<SuperADMINISTRADOR.Core.DiarioVenta> listado = (IList<SuperADMINISTRADOR.Core.DiarioVenta>)(this.DataSource);

			int VisibleCount = 0;
			decimal ivatrasladado = listado.Sum(p => p.IVA);
			if (ivatrasladado == 0)
			{
				this.textBox9.Visible = false;
				VisibleCount++;

				this.textBox75.Visible = false;
			}

			decimal IEPStrasladado = listado.Sum(p => p.IEPSTrasladado);

			// IEPS at zero or below hides textBox27 and textBox76 and shifts textBox9 and
			// textBox75 one step left.
			if (IEPStrasladado <= 0)
			{
                this.textBox9.Location = new System.Drawing.PointF(this.textBox9.Location.X - .85F, this.textBox9.Location.Y);
                this.textBox75.Location = new System.Drawing.PointF(this.textBox75.Location.X - .85F, this.textBox75.Location.Y);

                this.textBox27.Visible = false;
				VisibleCount++;
				this.textBox76.Visible = false;
			}

			// The count here includes the IVA and IEPS hides, so textBox28 and textBox74 move 0.85
			// for each of them.
			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox28.Location = new System.Drawing.PointF(this.textBox28.Location.X - .85F, this.textBox28.Location.Y);
				this.textBox74.Location = new System.Drawing.PointF(this.textBox74.Location.X - .85F, this.textBox74.Location.Y);
			}

			decimal ivatrasladadovariable = listado.Sum(p => p.ImpuestoLocal);

			if (ivatrasladadovariable <= 0)
			{
                this.textBox28.Visible = false;
				VisibleCount++;
				this.textBox74.Visible = false;
			}

			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox29.Location = new System.Drawing.PointF(this.textBox29.Location.X - .85F, this.textBox29.Location.Y);
				this.textBox73.Location = new System.Drawing.PointF(this.textBox73.Location.X - .85F, this.textBox73.Location.Y);
			}

			decimal ISRRetenido = listado.Sum(p => p.ISRRetenido);

			if (ISRRetenido <= 0)
			{
                this.textBox29.Visible = false;
				VisibleCount++;
				this.textBox73.Visible = false;
			}

			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox30.Location = new System.Drawing.PointF(this.textBox30.Location.X - .85F, this.textBox30.Location.Y);
				this.textBox72.Location = new System.Drawing.PointF(this.textBox72.Location.X - .85F , this.textBox72.Location.Y);
			}

			decimal ivaretenidotot = listado.Sum(p => p.IVARetenidoTot);

			if (ivaretenidotot <= 0)
			{
                this.textBox30.Visible = false;
				VisibleCount++;
				this.textBox72.Visible = false;
			}
			// textBox31, textBox104 and textBox117 follow the tax columns and take the full shift.
			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox31.Location = new System.Drawing.PointF(this.textBox31.Location.X - .85F, this.textBox31.Location.Y);
				this.textBox104.Location = new System.Drawing.PointF(this.textBox104.Location.X - .85F, this.textBox104.Location.Y);
				this.textBox117.Location = new System.Drawing.PointF(this.textBox117.Location.X - .85F, this.textBox117.Location.Y);
			}
		}

		/// <summary>
		/// Report footer: the grand-total row, with textBox1 as the base, textBox3, 2, 4, 5 and 6
		/// as amounts, and textBox71 down to textBox67 as percentages. It follows the same
		/// hide-and-shift rules.
		/// </summary>
		private void reportFooterGeneral_BeforePrint(object sender, System.EventArgs e)
		{
			decimal Retenido, Trasladado1, Trasladado2, Trasladado3, Trasladado4;

			if (decimal.Parse(this.textBox1.Text) != 0)
			{
				Retenido = (decimal.Parse(this.textBox3.Text) / decimal.Parse(this.textBox1.Text)) * 100;
				Trasladado1 = (decimal.Parse(this.textBox2.Text) / decimal.Parse(this.textBox1.Text)) * 100;
				Trasladado2 = (decimal.Parse(this.textBox4.Text) / decimal.Parse(this.textBox1.Text)) * 100;
				Trasladado3 = (decimal.Parse(this.textBox5.Text) / decimal.Parse(this.textBox1.Text)) * 100;
				Trasladado4 = (decimal.Parse(this.textBox6.Text) / decimal.Parse(this.textBox1.Text)) * 100;

				this.textBox71.Text = (decimal.Round(Retenido, 2)).ToString() + "%";
				this.textBox70.Text = (decimal.Round(Trasladado1, 2)).ToString() + "%";
				this.textBox69.Text = (decimal.Round(Trasladado2, 2)).ToString() + "%";
				this.textBox68.Text = (decimal.Round(Trasladado3, 2)).ToString() + "%";
				this.textBox67.Text = (decimal.Round(Trasladado4, 2)).ToString() + "%";
			}
			else
			{
				this.textBox71.Text = "0.0" + "%";
				this.textBox70.Text = "0.0" + "%";
				this.textBox69.Text = "0.0" + "%";
				this.textBox68.Text = "0.0" + "%";
				this.textBox67.Text = "0.0" + "%";
			}



			IList<SuperADMINISTRADOR.Core.DiarioVenta> listado = (IList<SuperADMINISTRADOR.Core.DiarioVenta>)(this.DataSource);

			int VisibleCount = 0;
			// The list is the whole DataSource here too, so the report footer hides exactly the
			// columns the group footers hide.
			decimal ivatrasladado = listado.Sum(p => p.IVA);
			if (ivatrasladado == 0)
			{
				this.textBox2.Visible = false;
				VisibleCount++;

				this.textBox70.Visible = false;
			}

			decimal IEPStrasladado = listado.Sum(p => p.IEPSTrasladado);

			if (IEPStrasladado <= 0)
			{
                this.textBox2.Location = new System.Drawing.PointF(this.textBox2.Location.X - .85F, this.textBox2.Location.Y);
                this.textBox70.Location = new System.Drawing.PointF(this.textBox70.Location.X - .85F, this.textBox70.Location.Y);

                this.textBox3.Visible = false;
				VisibleCount++;
				this.textBox71.Visible = false;
			}

			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox4.Location = new System.Drawing.PointF(this.textBox4.Location.X - .85F, this.textBox4.Location.Y);
				this.textBox69.Location = new System.Drawing.PointF(this.textBox69.Location.X - .85F, this.textBox69.Location.Y);
			}

			decimal ivatrasladadovariable = listado.Sum(p => p.ImpuestoLocal);

			if (ivatrasladadovariable <= 0)
			{
                this.textBox4.Visible = false;
				VisibleCount++;
				this.textBox69.Visible = false;
			}

			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox5.Location = new System.Drawing.PointF(this.textBox5.Location.X - .85F, this.textBox5.Location.Y);
				this.textBox68.Location = new System.Drawing.PointF(this.textBox68.Location.X - .85F, this.textBox68.Location.Y);
			}

			decimal ISRRetenido = listado.Sum(p => p.ISRRetenido);

			if (ISRRetenido <= 0)
			{
                this.textBox5.Visible = false;
				VisibleCount++;
				this.textBox68.Visible = false;
			}

			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox6.Location = new System.Drawing.PointF(this.textBox6.Location.X - .85F, this.textBox6.Location.Y);
				this.textBox67.Location = new System.Drawing.PointF(this.textBox67.Location.X - .85F, this.textBox67.Location.Y);
			}

			decimal ivaretenidotot = listado.Sum(p => p.IVARetenidoTot);

			if (ivaretenidotot <= 0)
			{
                this.textBox6.Visible = false;
				VisibleCount++;
				this.textBox67.Visible = false;
			}

			// textBox40, textBox105 and textBox118 take the full shift after the last tax column.
			for (int i = 0; i < VisibleCount; i++)
			{
				this.textBox40.Location = new System.Drawing.PointF(this.textBox40.Location.X - .85F, this.textBox40.Location.Y);
				this.textBox105.Location = new System.Drawing.PointF(this.textBox105.Location.X - .85F, this.textBox105.Location.Y);
				this.textBox118.Location = new System.Drawing.PointF(this.textBox118.Location.X - .85F, this.textBox118.Location.Y);
			}
		}

		/// <summary>
		/// Runs after the document group footer prints and hides that band when txtRegistrosDoc
		/// reads "1".
		/// </summary>
		private void groupFooterDocumento_AfterPrint(object sender, System.EventArgs e)
		{
			// This is an exact text comparison: "1" matches, but " 1" or "1.00" do not. Nothing in
			// this handler sets Visible back to true.
			if (this.txtRegistrosDoc.Text == "1")
			{
				this.groupFooterDocumento.Visible = false;
			}
		}


    }
}
