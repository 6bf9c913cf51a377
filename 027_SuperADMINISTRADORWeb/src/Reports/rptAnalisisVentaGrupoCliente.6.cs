/*
 * Hides each named text box in the ghGrupo section whose value parses as zero and shows it
 * otherwise, so a group header prints only nonzero amounts.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
  /// <summary>
  /// Summary description for rptAnalisisVentaGrupoCliente.
  /// </summary>
  public partial class rptAnalisisVentaGrupoCliente : ActiveReport {
    /// <summary>
    /// Returns the first control in the section whose Name matches exactly, or null when none does.
    /// </summary>
    private ARControl ObtenerControl(Section _group, string _name) {
      ARControl _result = null;

      foreach (ARControl _item in _group.Controls) {
        if (_item.Name == _name) {
          _result = _item;
          break;
        }
      }

      return _result;
    }

    private void validarControles(Section _group, List<string> _nombres) {      
      foreach (var _nombre in _nombres) {
        // Names with no matching control in ghGrupo are skipped.
        if (ObtenerControl(ghGrupo, _nombre) != null) {
          var _txt = (TextBox)ObtenerControl(ghGrupo, _nombre);

          decimal _valor = new decimal(0);
          // A non-numeric value stays visible, while "0.00" parses and compares equal to zero, so
          // its box is hidden.
          if (decimal.TryParse(_txt.Value.ToString(), out _valor)) {
            if (Convert.ToDecimal(_txt.Value) == new decimal(0)) {
              _txt.Visible = false;
            } else {
              _txt.Visible = true;
            }
          } else {
            _txt.Visible = true;
          }
        }
      }
    }
    protected override void Dispose(bool disposing) {
      if (disposing) {
      }
      base.Dispose(disposing);
    }
  }
}
