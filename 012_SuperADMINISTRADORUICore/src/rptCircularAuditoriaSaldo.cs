/*
 * Holds the parameters of a balance-audit circular report: company and branch as integers;
 * supplier selection, opening and closing amounts and cut-off date as text. Each setter raises a
 * notification under its own property name. No parsing or validation of the text values happens
 * here.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCircularAuditoriaSaldo : PropertyChange
    {
        private int _empresa;
        public int Empresa { get { return this._empresa; } set { this._empresa = value; RaisePropertyChange("Empresa"); } }

        private int _sucursal;
        public int Sucursal { get { return this._sucursal; } set { this._sucursal = value; RaisePropertyChange("Sucursal"); } }

        private string _proveedores;
        public string Proveedores { get { return this._proveedores; } set { this._proveedores = value; RaisePropertyChange("Proveedores"); } }

        private string _importeInicial;
        public string ImporteInicial { get { return this._importeInicial; } set { this._importeInicial = value; RaisePropertyChange("ImporteInicial"); } }

        private string _importeFinal;
        public string ImporteFinal { get { return this._importeFinal; } set { this._importeFinal = value; RaisePropertyChange("ImporteFinal"); } }

        private string _fechaCorte;
        public string FechaCorte { get { return this._fechaCorte; } set { this._fechaCorte = value; RaisePropertyChange("FechaCorte"); } }
    }
}
