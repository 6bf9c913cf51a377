using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioComprasSQLPoliza.
    /// </summary>
    public partial class rptDiarioComprasSQLPoliza
    {
        #region Diario de compras x empresa

        /// <summary>
        /// Runs before each company footer prints. It fills the percent boxes and hides tax columns
        /// whose data is all zero. Then it slides the later columns left to close the gap. Each
        /// amount box and its percent box are hidden and moved together, so keep them paired.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e)
        {
            decimal IVARetenido, IVA, ISR, ImpLocal, IEPS;
            // A zero total is guarded so the division cannot throw. Every total's text must parse
            // as a decimal in the current culture, or decimal.Parse throws.
            if (decimal.Parse(this.textBox7.Text) != 0)
            {
                // Each tax is shown as a share of the total, for example 150 over 1000 gives 15.
                IEPS = ((decimal.Parse(this.textBox27.Text) / decimal.Parse(this.textBox7.Text)) * 100);
                IVA = ((decimal.Parse(this.textBox9.Text) / decimal.Parse(this.textBox7.Text)) * 100);
                ImpLocal = ((decimal.Parse(this.textBox28.Text) / decimal.Parse(this.textBox7.Text)) * 100);
                ISR = ((decimal.Parse(this.textBox29.Text) / decimal.Parse(this.textBox7.Text)) * 100);
                IVARetenido = ((decimal.Parse(this.textBox30.Text) / decimal.Parse(this.textBox7.Text)) * 100);
                // decimal.Round rounds half to even, so 12.345 shows as 12.34 and 12.355 as 12.36.
                this.textBox76.Text = decimal.Round(IEPS, 2).ToString() + "%";
                this.textBox75.Text = decimal.Round(IVA, 2).ToString() + "%";
                this.textBox74.Text = decimal.Round(ImpLocal, 2).ToString() + "%";
                this.textBox73.Text = decimal.Round(ISR, 2).ToString() + "%";
                this.textBox72.Text = decimal.Round(IVARetenido, 2).ToString() + "%";
            }
            else
            {
                this.textBox76.Text = "0.00%";
                this.textBox75.Text = "0.00%";
                this.textBox74.Text = "0.00%";
                this.textBox73.Text = "0.00%";
                this.textBox72.Text = "0.00%";
            }

            // DataSource must be a List of rptDiariodeCompra, or the cast throws. An empty list
            // sums to 0 for every tax, so every tax column gets hidden.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> lDataSource = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;
            // Counts the tax columns hidden so far. Each column to the right of them moves 0.75
            // left per hidden column.
            int Ocultar = 0;

            // Se verifica que el IVA tenga solo todos ceros.
            decimal vIVA = lDataSource.Sum(p => p.IVA);
            // A column is hidden when its sum is zero or negative. The sum covers the whole data
            // source, not just this group, so every footer hides the same columns.
            if (vIVA > 0)
            {
            }
            else
            {
                this.textBox9.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox75.Visible = false;
            }

            // Se verif	ica que el IEPS tenga solo todos ceros
            decimal vIEPS = lDataSource.Sum(p => p.IEPSTrasladado);
            if (vIEPS > 0)
            {
            }
            else
            {
                // The IVA pair sits right of IEPS and moves exactly one step when IEPS is hidden.
                // This is separate from the Ocultar loops, and it happens whether or not IVA
                // itself is hidden.
                this.textBox9.Left = textBox9.Location.X - 0.75F;
                this.textBox75.Left = textBox75.Location.X - 0.75F;

                this.textBox27.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox76.Visible = false;
            }

            // This runs after the IVA and IEPS checks, so the local tax pair moves once per hidden
            // column to its left. If both are hidden, Ocultar is 2 and it moves 1.5 left.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox28.Left = textBox28.Location.X - 0.75F;		//movemos a izquierda cantidad de ocultos
                this.textBox74.Left = textBox74.Location.X - 0.75F;		//movemos a izquierda cantidad de ocultos
            }

            // Se verifica que la retención de impuesto local tenga solo todos ceros.
            decimal vImpuestoLocal = lDataSource.Sum(p => p.ImpuestoLocal);
            if (vImpuestoLocal > 0)
            {
            }
            else
            {
                this.textBox28.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox74.Visible = false;
            }

            // This shift comes before the ISR check, so ISR moves only for columns to its left,
            // never for its own hiding.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox29.Left = textBox29.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox73.Left = textBox73.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }

            // Se verifica que la retención de ISR tenga solo todos ceros.
            decimal vISR = lDataSource.Sum(p => p.ISRRetenido);
            if (vISR > 0)
            {
            }
            else
            {

                this.textBox29.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox73.Visible = false;
            }

            // The same pattern holds: IVA retenido is shifted by the columns hidden before it,
            // then checked itself.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox30.Left = textBox30.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox72.Left = textBox72.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }

            //Se verifica que el IVARetenido tenga solo todos ceros
            decimal vIVARetenido = lDataSource.Sum(p => p.IVARetenido);
            if (vIVARetenido > 0)
            {
            }
            else
            {
                this.textBox30.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox72.Visible = false;
            }

            // The three columns after all taxes shift by the total hidden count. If three taxes
            // are hidden, they move 2.25 left.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox31.Left = textBox31.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox106.Left = textBox106.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox107.Left = textBox107.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }
        }

        #endregion

        #region Diario de compras general


        /// <summary>
        /// This is the general footer version of the company footer logic. textBox1 is the grand
        /// total that every tax is divided by.
        /// </summary>
        private void reportFooterGeneral_BeforePrint(object sender, System.EventArgs e)
        {
            decimal IVARetenido, IVA, ISR, ImpLocal, IEPS;

            // A zero grand total shows 0.00% for every tax instead of dividing.
            if (decimal.Parse(this.textBox1.Text) != 0)
            {

                IEPS = ((decimal.Parse(this.textBox3.Text) / decimal.Parse(this.textBox1.Text)) * 100);
                IVA = ((decimal.Parse(this.textBox2.Text) / decimal.Parse(this.textBox1.Text)) * 100);
                ImpLocal = ((decimal.Parse(this.textBox4.Text) / decimal.Parse(this.textBox1.Text)) * 100);
                ISR = ((decimal.Parse(this.textBox5.Text) / decimal.Parse(this.textBox1.Text)) * 100);
                IVARetenido = ((decimal.Parse(this.textBox6.Text) / decimal.Parse(this.textBox1.Text)) * 100);
                this.textBox71.Text = decimal.Round(IEPS, 2).ToString() + "%";
                this.textBox70.Text = decimal.Round(IVA, 2).ToString() + "%";
                this.textBox69.Text = decimal.Round(ImpLocal, 2).ToString() + "%";
                this.textBox68.Text = decimal.Round(ISR, 2).ToString() + "%";
                this.textBox67.Text = decimal.Round(IVARetenido, 2).ToString() + "%";
            }
            else
            {
                this.textBox71.Text = "0.00%";
                this.textBox70.Text = "0.00%";
                this.textBox69.Text = "0.00%";
                this.textBox68.Text = "0.00%";
                this.textBox67.Text = "0.00%";
            }

            // The same data source rule applies: the whole list is summed, and an empty list hides
            // every tax column.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> lDataSource = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;
            int Ocultar = 0;

            // Se verifica que el IVA tenga solo todos ceros.
            decimal vIVA = lDataSource.Sum(p => p.IVA);
            // The column is hidden when the IVA sum is zero or negative.
            if (vIVA > 0)
            {
            }
            else
            {
                this.textBox2.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox70.Visible = false;
            }

            // Se verif	ica que el IEPS tenga solo todos ceros
            decimal vIEPS = lDataSource.Sum(p => p.IEPSTrasladado);
            if (vIEPS > 0)
            {
            }
            else
            {
                // The IVA pair here also moves one step only because IEPS, to its left, is hidden.
                this.textBox2.Left = textBox2.Location.X - 0.75F;
                this.textBox70.Left = textBox70.Location.X - 0.75F;

                this.textBox3.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox71.Visible = false;
            }

            // Ocultar already counts IVA and IEPS at this point, so the local tax pair moves past
            // both.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox4.Left = textBox4.Location.X - 0.75F;		//movemos a izquierda cantidad de ocultos
                this.textBox69.Left = textBox69.Location.X - 0.75F;		//movemos a izquierda cantidad de ocultos
            }

            // Se verifica que la retención de impuesto local tenga solo todos ceros.
            decimal vImpuestoLocal = lDataSource.Sum(p => p.ImpuestoLocal);
            if (vImpuestoLocal > 0)
            {
            }
            else
            {
                this.textBox4.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox69.Visible = false;
            }

            // This is placed before the ISR check, so ISR moves only for the columns hidden to its
            // left.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox5.Left = textBox5.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox68.Left = textBox68.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }

            // Se verifica que la retención de ISR tenga solo todos ceros.
            decimal vISR = lDataSource.Sum(p => p.ISRRetenido);
            if (vISR > 0)
            {
            }
            else
            {

                this.textBox5.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox68.Visible = false;
            }

            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox6.Left = textBox6.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox67.Left = textBox67.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }

            //Se verifica que el IVARetenido tenga solo todos ceros
            decimal vIVARetenido = lDataSource.Sum(p => p.IVARetenido);
            if (vIVARetenido > 0)
            {
            }
            else
            {
                this.textBox6.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox67.Visible = false;
            }

            // The trailing columns move by every hidden tax column. With none hidden, the loop
            // does not run and nothing moves.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox40.Left = textBox40.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox108.Left = textBox108.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox109.Left = textBox109.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }
        }


        #endregion

        private void groupEtiquetas_Format(object sender, System.EventArgs e)
        {
        }

        #region Diario de compras x compradores

        /// <summary>
        /// Runs before each buyer footer prints, following the same rules as the company footer.
        /// textBox141 is the buyer's total.
        /// </summary>
        private void groupFooterComprador_BeforePrint(object sender, System.EventArgs e)
        {
            decimal IVARetenido, IVA, ISR, ImpLocal, IEPS;
            // A zero buyer total shows 0.00% for every tax instead of dividing.
            if (decimal.Parse(this.textBox141.Text) != 0)
            {
                IEPS = ((decimal.Parse(this.textBox140.Text) / decimal.Parse(this.textBox141.Text)) * 100);
                IVA = ((decimal.Parse(this.textBox137.Text) / decimal.Parse(this.textBox141.Text)) * 100);
                ImpLocal = ((decimal.Parse(this.textBox136.Text) / decimal.Parse(this.textBox141.Text)) * 100);
                ISR = ((decimal.Parse(this.textBox134.Text) / decimal.Parse(this.textBox141.Text)) * 100);
                IVARetenido = ((decimal.Parse(this.textBox132.Text) / decimal.Parse(this.textBox141.Text)) * 100);
                this.textBox139.Text = decimal.Round(IEPS, 2).ToString() + "%";
                this.textBox138.Text = decimal.Round(IVA, 2).ToString() + "%";
                this.textBox135.Text = decimal.Round(ImpLocal, 2).ToString() + "%";
                this.textBox133.Text = decimal.Round(ISR, 2).ToString() + "%";
                this.textBox131.Text = decimal.Round(IVARetenido, 2).ToString() + "%";
            }
            else
            {
                this.textBox139.Text = "0.00%";
                this.textBox138.Text = "0.00%";
                this.textBox135.Text = "0.00%";
                this.textBox133.Text = "0.00%";
                this.textBox131.Text = "0.00%";
            }

            // The sums here also cover the whole data source, so hiding does not depend on this
            // buyer's rows.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> lDataSource = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;
            int Ocultar = 0;

            // Se verifica que el IVA tenga solo todos ceros.
            decimal vIVA = lDataSource.Sum(p => p.IVA);
            // When IVA has data, its pair is made visible explicitly.
            if (vIVA > 0)
            {
                this.textBox137.Visible = true;
                this.textBox138.Visible = true;
            }
            else
            {
                this.textBox137.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox138.Visible = false;
            }

            // Se verif	ica que el IEPS tenga solo todos ceros
            decimal vIEPS = lDataSource.Sum(p => p.IEPSTrasladado);
            if (vIEPS > 0)
            {
            }
            else
            {
                // When IEPS is hidden, the IVA pair moves one step left, because IEPS sits before
                // it.
                this.textBox137.Left = textBox137.Location.X - 0.75F;
                this.textBox138.Left = textBox138.Location.X - 0.75F;

                this.textBox140.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox139.Visible = false;
            }

            // The local tax pair is shifted by the IVA and IEPS columns hidden so far.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox136.Left = textBox136.Location.X - 0.75F;		//movemos a izquierda cantidad de ocultos
                this.textBox135.Left = textBox135.Location.X - 0.75F;		//movemos a izquierda cantidad de ocultos
            }

            // Se verifica que la retención de impuesto local tenga solo todos ceros.
            decimal vImpuestoLocal = lDataSource.Sum(p => p.ImpuestoLocal);
            if (vImpuestoLocal > 0)
            {
            }
            else
            {
                this.textBox136.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox135.Visible = false;
            }

            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox134.Left = textBox134.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox133.Left = textBox133.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }

            // Se verifica que la retención de ISR tenga solo todos ceros.
            decimal vISR = lDataSource.Sum(p => p.ISRRetenido);
            if (vISR > 0)
            {
            }
            else
            {

                this.textBox134.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox133.Visible = false;
            }

            // IVA retenido moves by the count of hidden columns before it, taken before its own
            // check.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox132.Left = textBox132.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox131.Left = textBox131.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }

            //Se verifica que el IVARetenido tenga solo todos ceros
            decimal vIVARetenido = lDataSource.Sum(p => p.IVARetenido);
            if (vIVARetenido > 0)
            {
            }
            else
            {
                this.textBox132.Visible = false;
                Ocultar = Ocultar + 1;
                this.textBox131.Visible = false;
            }

            // The three trailing buyer columns shift by the total number of hidden tax columns.
            for (int i = 0; i < Ocultar; i++)
            {
                this.textBox130.Left = textBox130.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox146.Left = textBox146.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
                this.textBox147.Left = textBox147.Location.X - 0.75F; //movemos a izquierda cantidad de ocultos
            }
        }
        #endregion


    }
}
