/*
 * Hides the unused quantity columns of the report layout and moves the columns after them to the
 * left to close the gap. numeroColumnasCantidad gives how many quantity columns are in use. Each
 * column k, from 19 down to 2, is hidden when k is greater than that count. Hiding a column covers
 * its header, its main value and its SL/LI/CA/CI/SU/EM cells. The gap is the number of unused
 * slots times one slot width, and PrintWidth shrinks by the same amount. The field
 * yaMovioSaldoActual limits the closing shift and the width change to the first call.
 */
namespace SuperADMINISTRADOR.Web.Reports {
  public partial class rptControlGlobaldeInventarios : DataDynamics.ActiveReports.ActiveReport {
    private void MostrarColumnasPorCantidad()
    {
        // MedidaColumna is the total horizontal space freed by the hidden columns. It is
        // subtracted from the Left of moved controls and from PrintWidth.
        float MedidaColumna = 0;
        if (numeroColumnasCantidad <= 19)
        {
            // One slot is the width of txtImporteCostoActual plus 0.01, multiplied by the number
            // of unused slots out of 19. For example, with 15 columns in use and a width of 0.9,
            // this gives (0.9 + 0.01) * 4 = 3.64.
            MedidaColumna = (txtImporteCostoActual.Width + 0.01f) * (19 - numeroColumnasCantidad);
        }
        else
        {
            // With more than 19 columns in use, nothing is freed, so every later subtraction
            // removes zero.
            MedidaColumna = 0;
        }
        // The blocks below are independent ifs, not else-ifs. Every block whose number is greater
        // than the count runs, so with a count of 15 the blocks for 19, 18, 17 and 16 all run.
        if (numeroColumnasCantidad < 19)
        {
            // This hides column 19's header, value and sub-row cells together with the separator
            // line16.
            line16.Visible = txtCol19.Visible = txtCantidad19.Visible = txtCantidad19SL.Visible = txtCantidad18LI.Visible = txtCantidad19CA.Visible = txtCantidad19CI.Visible = txtCantidad19SU.Visible = txtCantidad19EM.Visible = false;
            // This moves the hidden controls left by MedidaColumna. Because line16.Left is
            // assigned at the end of the chain, its own Left also decreases here.
            txtCantidad19EM.Left = txtCantidad19SU.Left = txtCantidad19CI.Left = txtCantidad19CA.Left = txtCantidad18LI.Left = txtCantidad19SL.Left = txtCantidad19.Left =
                txtCol19.Left = line16.Left = line16.Left - MedidaColumna;
        }
        // Column 18 is hidden the same way. line16 is hidden again and its Left is lowered by
        // MedidaColumna a second time.
        if (numeroColumnasCantidad < 18)
        {
            line16.Visible = txtCol18.Visible= txtCantidad18.Visible=txtCantidad18SL.Visible=txtCantidad18LI.Visible=txtCantidad18CA.Visible=txtCantidad18CI.Visible =txtCantidad18SU.Visible=txtCantidad17EM.Visible=false;
            txtCantidad17EM.Left = txtCantidad18SU.Left = txtCantidad18CI.Left = txtCantidad18CA.Left = txtCantidad18LI.Left = txtCantidad18SL.Left = txtCantidad18.Left =
                txtCol18.Left = line16.Left = line16.Left - MedidaColumna;
        }
        // Column 17 follows the same pattern, with a further decrease of line16.Left.
        if (numeroColumnasCantidad < 17)
        {
            line16.Visible = txtCol17.Visible= txtCantidad17.Visible=txtCantidad17SL.Visible=txtCantidad17LI.Visible=txtCantidad17CA.Visible=txtCantidad17CI.Visible=txtCantidad17SU.Visible=txtCantidad17EM.Visible=false;
            txtCantidad17EM.Left = txtCantidad17SU.Left = txtCantidad17CI.Left = txtCantidad17CA.Left = txtCantidad17LI.Left = txtCantidad17SL.Left = txtCantidad17.Left =
                txtCol17.Left = line16.Left = line16.Left - MedidaColumna;
        }
        // Column 16 follows the same pattern. Blocks 19 down to 14 all share line16, so each one
        // that runs lowers its Left once more.
        if (numeroColumnasCantidad < 16)
        {
            line16.Visible = txtCol16.Visible = txtCantidad16.Visible = txtCantidad16SL.Visible = txtCantidad16LI.Visible = txtCantidad16CA.Visible = txtCantidad16CI.Visible = txtCantidad16SU.Visible = txtCantidad16EM.Visible = false;
            txtCantidad16EM.Left = txtCantidad16SU.Left = txtCantidad16CI.Left = txtCantidad16CA.Left = txtCantidad16LI.Left = txtCantidad16SL.Left = txtCantidad16.Left =
                txtCol16.Left = line16.Left = line16.Left - MedidaColumna;
        }
        // Column 15 is hidden while line16 keeps taking the same repeated shift.
        if (numeroColumnasCantidad < 15)
        {
            line16.Visible = txtCol15.Visible = txtCantidad15.Visible = txtCantidad15SL.Visible = txtCantidad15LI.Visible = txtCantidad15CA.Visible = txtCantidad15CI.Visible = txtCantidad15SU.Visible = txtCantidad15EM.Visible = false;
            txtCantidad15EM.Left = txtCantidad15SU.Left = txtCantidad15CI.Left = txtCantidad15CA.Left = txtCantidad15LI.Left = txtCantidad15SL.Left = txtCantidad15.Left =
                txtCol15.Left = line16.Left = line16.Left - MedidaColumna;
        }
        // This is the last block that uses line16 as its separator and reassigns its Left.
        if (numeroColumnasCantidad < 14)
        {
            line16.Visible = txtCol14.Visible = txtCantidad14.Visible = txtCantidad14SL.Visible = txtCantidad14LI.Visible = txtCantidad14CA.Visible = txtCantidad14CI.Visible = txtCantidad14SU.Visible = txtCantidad14EM.Visible = false;
            txtCantidad14EM.Left = txtCantidad14SU.Left = txtCantidad14CI.Left = txtCantidad14CA.Left = txtCantidad14LI.Left = txtCantidad14SL.Left = txtCantidad14.Left =
                txtCol14.Left = line16.Left = line16.Left - MedidaColumna;
        }
        // From column 13 down, each block hides its own separator line. Its controls are placed at
        // line16.Left minus MedidaColumna, using line16's Left as left by the earlier blocks.
        // line16 itself is not changed here.
        if (numeroColumnasCantidad < 13)
        {
            line15.Visible = txtCol13.Visible= txtCantidad13.Visible= txtCantidad13SL.Visible= txtCantidad13LI.Visible= txtCantidad13CA.Visible= txtCantidad13CI.Visible= txtCantidad13SU.Visible= txtCantidad13EM.Visible=false;
            txtCantidad13EM.Left = txtCantidad13SU.Left = txtCantidad13CI.Left = txtCantidad13CA.Left = txtCantidad13LI.Left = txtCantidad13SL.Left = txtCantidad13.Left =
                txtCol13.Left = line15.Left = line16.Left - MedidaColumna;
        }
        // Column 12 is hidden with line14 and placed relative to line16.
        if (numeroColumnasCantidad < 12)
        {
            line14.Visible = txtCol12.Visible = txtCantidad12.Visible = txtCantidad12SL.Visible = txtCantidad12LI.Visible = txtCantidad12CA.Visible = txtCantidad12CI.Visible = txtCantidad12SU.Visible = txtCantidad12EM.Visible = false;
            txtCantidad12EM.Left = txtCantidad12SU.Left = txtCantidad12CI.Left = txtCantidad12CA.Left = txtCantidad12LI.Left = txtCantidad12SL.Left = txtCantidad12.Left =
                txtCol12.Left = line14.Left = line16.Left - MedidaColumna;
        }
        // Column 11 is hidden with line13.
        if (numeroColumnasCantidad < 11)
        {
            line13.Visible = txtCol11.Visible = txtCantidad11.Visible = txtCantidad11SL.Visible = txtCantidad11LI.Visible = txtCantidad11CA.Visible = txtCantidad11CI.Visible = txtCantidad11SU.Visible = txtCantidad11EM.Visible = false;
            txtCantidad11EM.Left = txtCantidad11SU.Left = txtCantidad11CI.Left = txtCantidad11CA.Left = txtCantidad11LI.Left = txtCantidad11SL.Left = txtCantidad11.Left =
                txtCol11.Left = line13.Left = line16.Left - MedidaColumna;
        }
        // Column 10 is hidden with line12.
        if (numeroColumnasCantidad < 10)
        {
            line12.Visible = txtCol10.Visible = txtCantidad10.Visible = txtCantidad10SL.Visible = txtCantidad10LI.Visible = txtCantidad10CA.Visible = txtCantidad10CI.Visible = txtCantidad10SU.Visible = txtCantidad10EM.Visible = false;
            txtCantidad10EM.Left = txtCantidad10SU.Left = txtCantidad10CI.Left = txtCantidad10CA.Left = txtCantidad10LI.Left = txtCantidad10SL.Left = txtCantidad10.Left =
                txtCol10.Left = line12.Left = line16.Left - MedidaColumna;
        }
        // Column 9 is hidden with line10.
        if (numeroColumnasCantidad < 9)
        {
            line10.Visible = txtCol9.Visible = txtCantidad9.Visible = txtCantidad9SL.Visible = txtCantidad9LI.Visible = txtCantidad9CA.Visible = txtCantidad9CI.Visible = txtCantidad9SU.Visible = txtCantidad9EM.Visible = false;
            txtCantidad9EM.Left = txtCantidad9SU.Left = txtCantidad9CI.Left = txtCantidad9CA.Left = txtCantidad9LI.Left = txtCantidad9SL.Left = txtCantidad9.Left =
                txtCol9.Left = line10.Left = line16.Left - MedidaColumna;
        }
        // Column 8 is hidden with line9.
        if (numeroColumnasCantidad < 8)
        {
            line9.Visible = txtCol8.Visible = txtCantidad8.Visible = txtCantidad8SL.Visible = txtCantidad8LI.Visible = txtCantidad8CA.Visible = txtCantidad8CI.Visible = txtCantidad8SU.Visible = txtCantidad8EM.Visible = false;
            txtCantidad8EM.Left = txtCantidad8SU.Left = txtCantidad8CI.Left = txtCantidad8CA.Left = txtCantidad8LI.Left = txtCantidad8SL.Left = txtCantidad8.Left =
                txtCol8.Left = line9.Left = line16.Left - MedidaColumna;
        }
        // Column 7 is hidden with line8.
        if (numeroColumnasCantidad < 7)
        {
            line8.Visible = txtCol7.Visible = txtCantidad7.Visible = txtCantidad7SL.Visible = txtCantidad7LI.Visible = txtCantidad7CA.Visible = txtCantidad7CI.Visible = txtCantidad7SU.Visible = txtCantidad7EM.Visible = false;
            txtCantidad7EM.Left = txtCantidad7SU.Left = txtCantidad7CI.Left = txtCantidad7CA.Left = txtCantidad7LI.Left = txtCantidad7SL.Left = txtCantidad7.Left =
                txtCol7.Left = line8.Left = line16.Left - MedidaColumna;
        }
        // Column 6 is hidden with line7.
        if (numeroColumnasCantidad < 6)
        {
            line7.Visible = txtCol6.Visible = txtCantidad6.Visible = txtCantidad6SL.Visible = txtCantidad6LI.Visible = txtCantidad6CA.Visible = txtCantidad6CI.Visible = txtCantidad6SU.Visible = txtCantidad6EM.Visible = false;
            txtCantidad6EM.Left = txtCantidad6SU.Left = txtCantidad6CI.Left = txtCantidad6CA.Left = txtCantidad6LI.Left = txtCantidad6SL.Left = txtCantidad6.Left =
                txtCol6.Left = line7.Left = line16.Left - MedidaColumna;
        }
        // Column 5 is hidden with line6.
        if (numeroColumnasCantidad < 5)
        {
            line6.Visible = txtCol5.Visible = txtCantidad5.Visible = txtCantidad5SL.Visible = txtCantidad5LI.Visible = txtCantidad5CA.Visible = txtCantidad5CI.Visible = txtCantidad5SU.Visible = txtCantidad5EM.Visible = false;
            txtCantidad5EM.Left = txtCantidad5SU.Left = txtCantidad5CI.Left = txtCantidad5CA.Left = txtCantidad5LI.Left = txtCantidad5SL.Left = txtCantidad5.Left =
                txtCol5.Left = line6.Left = line16.Left - MedidaColumna;
        }
        // Column 4 is hidden with line5.
        if (numeroColumnasCantidad < 4)
        {
            line5.Visible = txtCol4.Visible = txtCantidad4.Visible = txtCantidad4SL.Visible = txtCantidad4LI.Visible = txtCantidad4CA.Visible = txtCantidad4CI.Visible = txtCantidad4SU.Visible = txtCantidad4EM.Visible = false;
            txtCantidad4EM.Left = txtCantidad4SU.Left = txtCantidad4CI.Left = txtCantidad4CA.Left = txtCantidad4LI.Left = txtCantidad4SL.Left = txtCantidad4.Left =
                txtCol4.Left = line5.Left = line16.Left - MedidaColumna;
        }
        // Column 3 is hidden with line4.
        if (numeroColumnasCantidad < 3)
        {
            line4.Visible = txtCol3.Visible = txtCantidad3.Visible = txtCantidad3SL.Visible = txtCantidad3LI.Visible = txtCantidad3CA.Visible = txtCantidad3CI.Visible = txtCantidad3SU.Visible = txtCantidad3EM.Visible = false;
            txtCantidad3EM.Left = txtCantidad3SU.Left = txtCantidad3CI.Left = txtCantidad3CA.Left = txtCantidad3LI.Left = txtCantidad3SL.Left = txtCantidad3.Left =
                txtCol3.Left = line4.Left = line16.Left - MedidaColumna;
        }
        // Column 2 is the lowest column that can be hidden. Column 1 has no block, so it stays
        // visible even when the count is zero or negative.
        if (numeroColumnasCantidad < 2)
        {
            line3.Visible = txtCol2.Visible = txtCantidad2.Visible = txtCantidad2SL.Visible = txtCantidad2LI.Visible = txtCantidad2CA.Visible = txtCantidad2CI.Visible = txtCantidad2SU.Visible = txtCantidad2EM.Visible = false;
            txtCantidad2EM.Left = txtCantidad2SU.Left = txtCantidad2CI.Left = txtCantidad2CA.Left = txtCantidad2LI.Left = txtCantidad2SL.Left = txtCantidad2.Left =
                txtCol2.Left = line3.Left = line16.Left - MedidaColumna;
        }
        // The flag keeps the trailing columns and PrintWidth from being reduced again if this
        // method runs more than once. The hide blocks above still run on every call.
        if (!yaMovioSaldoActual)
        {
            // This shifts the current-balance column, including its header, value, sub-row cells
            // and line11, left by the freed space. The base is txtColSaldoActual's own Left, so
            // the shift happens once per group.
            txtSaldoActualEM.Left = txtSaldoActualSU.Left = txtSaldoActualCI.Left = txtSaldoActualCA.Left = txtSaldoActualLI.Left = txtSaldoActualSL.Left = txtSaldoActual.Left =
                txtColSaldoActual.Left = line11.Left = txtColSaldoActual.Left - MedidaColumna;
            // The current cost-amount column and line17 move left by the same amount. This keeps
            // them directly after the balance column.
            txtImporteCostoActualEM.Left = txtImporteCostoActualSU.Left = txtImporteCostoActualCI.Left = txtImporteCostoActualCA.Left = txtImporteCostoActualLI.Left = txtImporteCostoActualSL.Left = txtImporteCostoActual.Left =
                txtColImporteCostoActual.Left = line17.Left = txtColImporteCostoActual.Left - MedidaColumna;
            // The printable width shrinks by the freed space, so the page ends right after the
            // last visible column. In the example above, it narrows by 3.64.
            this.PrintWidth = this.PrintWidth - MedidaColumna;
            // This is set after both groups and the width have been adjusted, so later calls skip
            // the whole block.
            yaMovioSaldoActual = true;
        }

    }
  }
}
