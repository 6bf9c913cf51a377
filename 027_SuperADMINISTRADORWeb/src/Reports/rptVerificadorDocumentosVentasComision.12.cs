/*
 * Lays out the footer of the worker (Trabajador) group in the sales-commission report from the
 * totals stored at index 11 of the report's shared arrays. Each tax row (discount, exempt, zero
 * rate, taxed with IVA, IEPS, ISR and IVA withheld) is shown and filled, or hidden with its text
 * set to "0". Negative amounts are drawn in red. Each hidden row raises counters, and those
 * counters move the lower rows up by 0.123 per step and shrink the band by 0.12. The footer is
 * then hidden if it repeats the folio footer, and when it stays visible the index-11 accumulators
 * are cleared for the next group.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
  public partial class rptVerificadorDocumentosVentasComision
  {
    private void groupFooterTrabajador_Format(object sender, System.EventArgs e)
    {
      // Each counter holds how many hidden rows sit above a given row. The matching loop further
      // down moves that row up by the same number of steps.
      int contTasa0 = 0;
      int contIVA = 0;
      int contISR = 0;
      int contIEPS = 0;
      int contIVARet = 0;
      int contGravadoYIVA = 0;
      int contISRRetVis = 0;
      int contIVARetVis = 0;
      bool mostrar = false;

      // Nothing is touched unless both the header and the footer of the worker group are visible.
      if(groupFooterTrabajador.Visible && groupHeaderTrabajador.Visible)
      {
        // Without a global discount that row disappears, so every counter goes up by one. For
        // example, with no discount and no IEPS, contIVA ends at 2 and the IVA pair moves up 2 ×
        // 0.123 = 0.246.
        if(TotalExistDescuentoGlobal[11])
        {
          lblTraDescGlobal.Visible = true;
          lblTraDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[11].ToString() + "%:";
        }
        else
        {
          contTasa0 += 1;
          contIVA += 1;
          contISR += 1;
          contIEPS += 1;
          contIVARet += 1;
          contISRRetVis += 1;
          contIVARetVis += 1;
          contGravadoYIVA += 1;
          lblTraDescGlobal.Visible = false;
          txtTraDescGlobal.Visible = false;
        }

        if(TotalExistExentoIva[11])
        {
          mostrar = true;
          lblTraExento.Visible = true;
          txtTraExento.Visible = true;
          // The sign check parses the formatted text back to a decimal, so the "#,##0.00" format
          // and decimal.Parse must use the same culture.
          txtTraExento.Text = TotalesExentoIva[11].ToString("#,##0.00");
          if(decimal.Parse(txtTraExento.Text) < 0)
          {
            txtTraExento.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraExento.ForeColor = System.Drawing.Color.Black;
          }
        }
        else
        {
          // Hidden rows get the text "0". This gives the duplicate-footer comparison a fixed
          // value, and lets the colour checks at the end parse a number.
          txtTraExento.Text = "0";
          txtTraExento.Visible = false;
          lblTraExento.Visible = false;
        }

        if(TotalExistTasa0[11])
        {
          mostrar = true;
          lblTraTasa0.Visible = true;
          txtTraTasa0.Visible = true;
          txtTraTasa0.Text = TotalesTasa0[11].ToString("#,##0.00");
          if(decimal.Parse(txtTraTasa0.Text) < 0)
          {
            txtTraTasa0.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraTasa0.ForeColor = System.Drawing.Color.Black;
          }
        }
        else
        {
          lblTraTasa0.Visible = false;
          txtTraTasa0.Text = "0";
          txtTraTasa0.Visible = false;
        }

        // The taxed amount row is hidden when its text equals the subtotal. For example,
        // "1,250.00" in both leaves only the IVA row, and this block does not set mostrar.
        if(TotalExistGravadoIva[11])
        {
          lblTraGravadoIVA.Visible = true;
          lblTraIVA.Visible = true;
          txtTraGravado.Visible = true;
          lblTraIVA.Text = "I.V.A. " + PorcentageGravadoIva[11].ToString("0.0") + "%:";
          txtTraGravado.Text = TotalesGravadoIva[11].ToString("#,##0.00");

          if(txtSubTotalGlobalTra.Text == txtTraGravado.Text)
          {
            txtTraGravado.Visible = false;
            lblTraGravadoIVA.Visible = false;
          }
          else
          {
            mostrar = true;
          }

          txtTraIVA.Text = TotalesPorcGravadoIva[11].ToString("#,##0.00");
          if(decimal.Parse(txtTraIVA.Text) < 0)
          {
            txtTraIVA.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraIVA.ForeColor = System.Drawing.Color.Black;
          }
        }
        else
        {
          // "0" keeps the later decimal.Parse of txtTraIVA from failing when the row is hidden.
          txtTraIVA.Text = "0";
          txtTraGravado.Text = "0";
          lblTraIVA.Visible = false;
          txtTraIVA.Visible = false;
          lblTraGravadoIVA.Visible = false;
        }

        // The eight leading spaces are part of the zero check below, which compares against "
        // 0.00". The padding and that literal must change together.
        txtTotVendedorTra.Text = "        " + TotalSumaVendedor[11].ToString("#,##0.00");
        txtTotTrabajadorTra.Text = "        " + TotalSumaTrabajador[11].ToString("#,##0.00");
        txtPorcVendedorTra.Text = PorcentageSumaVendedor[11].ToString("0.0");
        txtPorcTrabajadorTra.Text = PorcentageSumaTrabajador[11].ToString("0.0");
        // Zero percentages and zero totals are shown as blanks rather than "0.0" or "0.00".
        if(txtPorcVendedorTra.Text == "0.0")
        {
          txtPorcVendedorTra.Text = "";
        }
        if(txtPorcTrabajadorTra.Text == "0.0")
        {
          txtPorcTrabajadorTra.Text = "";
        }
        if(txtTotVendedorTra.Text == "        0.00")
        {
          txtTotVendedorTra.Text = "";
        }
        if(txtTotTrabajadorTra.Text == "        0.00")
        {
          txtTotTrabajadorTra.Text = "";
        }

        // The separate gas/diesel IEPS amount appears only when it is nonzero. If TotalesPorcIEPS
        // is zero, txtTraIEPS keeps whatever text it already had.
        if(TotalExistEIEPS[11])
        {
          mostrar = true;
          lblTraIEPS.Visible = true;

          if(TotalIepsGasDisel[11] != 0)
          {
            txtTraIEPSesp.Text = TotalIepsGasDisel[11].ToString("#,##0.00");
          }
          else
          {
            lblTraIEPSesp.Visible = false;
            txtTraIEPSesp.Visible = false;
          }

          if(TotalesPorcIEPS[11] != 0)
          {
            txtTraIEPS.Text = TotalesPorcIEPS[11].ToString("#,##0.00");

            if(decimal.Parse(txtTraIEPS.Text) < 0)
            {
              txtTraIEPS.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
              txtTraIEPS.ForeColor = System.Drawing.Color.Black;
            }
          }
        }
        else
        {
          // A missing IEPS row raises every counter except contTasa0, because the contTasa0 loop
          // moves the IEPS pair itself.
          contIVA += 1;
          contISR += 1;
          contIEPS += 1;
          contIVARet += 1;
          contISRRetVis += 1;
          contIVARetVis += 1;
          contGravadoYIVA += 1;
          // Setting "0" lets the final colour pass parse txtTraIEPS.
          txtTraIEPS.Text = "0";
          lblTraIEPS.Visible = false;
          txtTraIEPS.Visible = false;
        }

        if(TotalExistISRRetenido[11])
        {
          lblTraISRRet.Visible = true;
          lblTraISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[11].ToString() + "%:";
          txtTraISRRet.Text = TotalesPorcISRRetenido[11].ToString("#,##0.00");
          if(decimal.Parse(txtTraISRRet.Text) < 0)
          {
            txtTraISRRet.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraISRRet.ForeColor = System.Drawing.Color.Black;
          }
        }
        else
        {
          // A missing ISR-withheld row affects only the IVA-withheld row below it and the shared
          // row shift.
          contIVARetVis += 1;
          contGravadoYIVA += 1;
          txtTraISRRet.Text = "0";
          lblTraISRRet.Visible = false;
          txtTraISRRet.Visible = false;
        }

        if(TotalExistIVARetenido[11])
        {
          lblTraIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[11].ToString() + "%:";
          txtTraIVARet.Text = TotalesPorcIVARetenido[11].ToString("#,##0.00");
          if(decimal.Parse(txtTraIVARet.Text) < 0)
          {
            txtTraIVARet.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraIVARet.ForeColor = System.Drawing.Color.Black;
          }
        }
        else
        {
          // A missing IVA-withheld row counts only toward the band shrink and the shift of the
          // shared rows.
          contGravadoYIVA += 1;
          txtTraIVARet.Text = "0";
          lblTraIVARet.Visible = false;
          txtTraIVARet.Visible = false;
        }

        // The item count is shown and then reset to 0 here, whether or not the footer is later
        // hidden as a duplicate.
        txtRegistrosTra.Text = contArticulo[11].ToString();
        contArticulo[11] = 0;

        // The IEPS pair rises once for each counted row above it, and only the discount row counts
        // here. With no discount it moves up by 0.123.
        for(int i = 0; i < contTasa0; i++)
        {
          lblTraIEPS.Location = new System.Drawing.PointF(lblTraIEPS.Location.X, lblTraIEPS.Location.Y - 0.123F);
          txtTraIEPS.Location = new System.Drawing.PointF(txtTraIEPS.Location.X, txtTraIEPS.Location.Y - 0.123F);
        }

        for(int i = 0; i < contIVA; i++)
        {
          lblTraIVA.Location = new System.Drawing.PointF(lblTraIVA.Location.X, lblTraIVA.Location.Y - 0.123F);
          txtTraIVA.Location = new System.Drawing.PointF(txtTraIVA.Location.X, txtTraIVA.Location.Y - 0.123F);
        }

        // The ISR-withheld pair rises by the number of rows hidden among discount and IEPS.
        for(int i = 0; i < contISRRetVis; i++)
        {
          lblTraISRRet.Location = new System.Drawing.PointF(lblTraISRRet.Location.X, lblTraISRRet.Location.Y - 0.123F);
          txtTraISRRet.Location = new System.Drawing.PointF(txtTraISRRet.Location.X, txtTraISRRet.Location.Y - 0.123F);
        }

        // The IVA-withheld pair rises by the number of rows hidden among discount, IEPS and ISR
        // withheld.
        for(int i = 0; i < contIVARetVis; i++)
        {
          lblTraIVARet.Location = new System.Drawing.PointF(lblTraIVARet.Location.X, lblTraIVARet.Location.Y - 0.123F);
          txtTraIVARet.Location = new System.Drawing.PointF(txtTraIVARet.Location.X, txtTraIVARet.Location.Y - 0.123F);
        }

        // The band starts at 0.9 when any of the exempt, zero-rate, taxed or IEPS rows is shown,
        // and at 0.8 otherwise.
        if(mostrar)
        {
          groupFooterTrabajador.Height = 0.9F;
        }
        else
        {
          groupFooterTrabajador.Height = 0.8F;
        }

        // Each hidden row among discount, IEPS, ISR withheld and IVA withheld takes 0.12 off the
        // band and raises the listed rows by 0.123. With all four hidden and mostrar true, the
        // height becomes 0.9 − 4 × 0.12 = 0.42.
        for(int i = 0; i < contGravadoYIVA; i++)
        {
          groupFooterTrabajador.Height -= 0.12F;
          lblTraExento.Location = new System.Drawing.PointF(lblTraExento.Location.X, lblTraExento.Location.Y - 0.123F);
          txtTraExento.Location = new System.Drawing.PointF(txtTraExento.Location.X, txtTraExento.Location.Y - 0.123F);
          lblTraTasa0.Location = new System.Drawing.PointF(lblTraTasa0.Location.X, lblTraTasa0.Location.Y - 0.123F);
          txtTraTasa0.Location = new System.Drawing.PointF(txtTraTasa0.Location.X, txtTraTasa0.Location.Y - 0.123F);
          lblTraGravadoIVA.Location = new System.Drawing.PointF(lblTraGravadoIVA.Location.X, lblTraGravadoIVA.Location.Y - 0.123F);
          txtTraGravado.Location = new System.Drawing.PointF(txtTraGravado.Location.X, txtTraGravado.Location.Y - 0.123F);
          lblTraIEPSesp.Location = new System.Drawing.PointF(lblTraIEPSesp.Location.X, lblTraIEPSesp.Location.Y - 0.123F);
          txtTraIEPSesp.Location = new System.Drawing.PointF(txtTraIEPSesp.Location.X, txtTraIEPSesp.Location.Y - 0.123F);
          lblTraTotalGlobal.Location = new System.Drawing.PointF(lblTraTotalGlobal.Location.X, lblTraTotalGlobal.Location.Y - 0.123F);
          txtTraTotalGlobal.Location = new System.Drawing.PointF(txtTraTotalGlobal.Location.X, txtTraTotalGlobal.Location.Y - 0.123F);
        }

        // In mode "2", all visible texts and labels of this footer are joined and compared with
        // the same fields of the folio footer. An exact match while the folio footer is visible
        // hides this footer as a repeat.
        if(_parametros[0] == "2")
        {
          string consecutivo = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text;
          consecutivo = consecutivo + txtSubTotalGlobalTra.Text + txtTraDescGlobal.Text + txtTraIEPS.Text + txtTraIVA.Text;
          consecutivo = consecutivo + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text + txtRegistrosTra.Text + txtCantidadTra.Text;
          consecutivo = consecutivo + lblTraDescGlobal.Text + lblTraISRRet.Text + lblTraIVARet.Text;

          string consecutivo2 = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text;
          consecutivo2 = consecutivo2 + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text;
          consecutivo2 = consecutivo2 + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text;
          consecutivo2 = consecutivo2 + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

          if(groupFooterFolio.Visible && consecutivo == consecutivo2)
          {
            groupFooterTrabajador.Visible = false;
          }
        }

        // The accumulators are cleared only when the footer stays visible. When it was hidden as a
        // repeat, the index-11 totals carry over into the next worker group.
        if(groupFooterTrabajador.Visible)
        {
          TotalesExentoIva[11] = 0;
          TotalesTasa0[11] = 0;
          TotalesGravadoIva[11] = 0;
          TotalesIEPS[11] = 0;
          TotalesImpuestoLocal[11] = 0;
          TotalesISRRetenido[11] = 0;
          TotalesIVARetenido[11] = 0;
          TotalExistExentoIva[11] = false;
          TotalExistTasa0[11] = false;
          TotalExistGravadoIva[11] = false;
          TotalExistEIEPS[11] = false;
          TotalExistImpuestoLocal[11] = false;
          TotalExistISRRetenido[11] = false;
          TotalExistIVARetenido[11] = false;
          TotalesPorcGravadoIva[11] = 0;
          TotalesPorcIEPS[11] = 0;
          TotalesPorcImpuestoLocal[11] = 0;
          TotalesPorcISRRetenido[11] = 0;
          TotalesPorcIVARetenido[11] = 0;
          PorcentageGravadoIva[11] = 0;
          PorcentageIEPS[11] = 0;
          PorcentageImpuestoLocal[11] = 0;
          PorcentageISRRetenido[11] = 0;
          PorcentageIVARetenido[11] = 0;
          TotalSumaVendedor[11] = 0;
          TotalSumaTrabajador[11] = 0;
          PorcentageSumaVendedor[11] = 0;
          PorcentageSumaTrabajador[11] = 0;
        }

        // The final colour pass parses each amount again from its current text. decimal.Parse
        // throws if a text is empty or not a number.
        if(decimal.Parse(txtTraTotalGlobal.Text) < 0)
        {
          txtTraTotalGlobal.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
          txtTraTotalGlobal.ForeColor = System.Drawing.Color.Black;
        }
        if(decimal.Parse(txtSubTotalGlobalTra.Text) < 0)
        {
          txtSubTotalGlobalTra.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
          txtSubTotalGlobalTra.ForeColor = System.Drawing.Color.Black;
        }
        // The guard catches only null. An empty string would still reach decimal.Parse.
        if(txtTraIVA.Text != null)
          if(decimal.Parse(txtTraIVA.Text) < 0)
          {
            txtTraIVA.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraIVA.ForeColor = System.Drawing.Color.Black;
          }

        if(txtTraIEPS.Text != null)
          if(decimal.Parse(txtTraIEPS.Text) < 0)
          {
            txtTraIEPS.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraIEPS.ForeColor = System.Drawing.Color.Black;
          }

        if(txtTraISRRet.Text != null)
          if(decimal.Parse(txtTraISRRet.Text) < 0)
          {
            txtTraISRRet.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraISRRet.ForeColor = System.Drawing.Color.Black;
          }

        if(txtTraIVARet.Text != null)
          if(decimal.Parse(txtTraIVARet.Text) < 0)
          {
            txtTraIVARet.ForeColor = System.Drawing.Color.Red;
          }
          else
          {
            txtTraIVARet.ForeColor = System.Drawing.Color.Black;
          }
      }
    }
  }
}
