/*
 * Holds one bindable row of bank totals, keyed by company, branch and print line, with the month
 * name and four amounts: prior balance, income, outflows and current balance. Every settable
 * property stores its value and then calls RaisePropertyChange with its own name. The Render
 * properties turn the amounts into display text on each read. A ListaAcumuladoBancos collects the
 * rows as an observable list.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AcumuladoBancos : PropertyChange
    {
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        /// <summary>
        /// These four amounts are only stored. Nothing here works out SaldoActual from
        /// SaldoAnterior, Ingresos and Egresos, so whoever fills the row must set all four.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _ingresos;
        private decimal _egresos;
        private decimal _saldoActual;
        private string _nombreMes;

        /// <summary>
        /// The string passed to RaisePropertyChange has to match the property name exactly, because
        /// that name is what a listener watching the property receives.
        /// </summary>
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set
            {
                _empresaClave = value;
                RaisePropertyChange("EmpresaClave");
            }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set
            {
                _empresaNombre = value;
                RaisePropertyChange("EmpresaNombre");
            }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set
            {
                _sucursalClave = value;
                RaisePropertyChange("SucursalClave");
            }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set
            {
                _sucursalNombre = value;
                RaisePropertyChange("SucursalNombre");
            }
        }

        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set
            {
                _lineaImpresion = value;
                RaisePropertyChange("LineaImpresion");
            }
        }

        public string LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set
            {
                _lineaImpresionNombre = value;
                RaisePropertyChange("LineaImpresionNombre");
            }
        }

        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set {
                _saldoAnterior = value;
                RaisePropertyChange("SaldoAnterior");
            }
        }

        public decimal Ingresos
        {
            get { return _ingresos; }
            set {
                _ingresos = value;
                RaisePropertyChange("Ingresos");
            }
        }

        public decimal Egresos
        {
            get { return _egresos; }
            set {
                _egresos = value;
                RaisePropertyChange("Egresos");
            }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set {
                _saldoActual = value;
                RaisePropertyChange("SaldoActual");
            }
        }

        public string NombreMes
        {
            get { return _nombreMes; }
            set {
                _nombreMes = value;
                RaisePropertyChange("NombreMes");
            }
        }

        /// <summary>
        /// This is read-only text, rebuilt on every read using the current culture's separators.
        /// For example, 1234.5 becomes "1,234.50" and -80 becomes "-80.00". A change to
        /// SaldoAnterior raises only "SaldoAnterior", not this property's name.
        /// </summary>
        public string SaldoAnteriorRender
        {
            get { return SaldoAnterior.ToString("#,##0.00"); }
        }

        public string EgresoRender
        {
            get { return Egresos.ToString("#,##0.00"); }
        }

        public string IngresoRender
        {
            get { return Ingresos.ToString("#,##0.00"); }
        }

        public string SaldoActualRender
        {
            get { return SaldoActual.ToString("#,##0.00"); }
        }

        /// <summary>
        /// These are fixed relative image paths, the same for every row and not tied to any of the
        /// row's data.
        /// </summary>
        public string AuxiliarRender
        {
            get { return "Content/Imagenes/insertar_renglon.png"; }
        }
        public string SaldosRender
        {
            get { return "Content/Imagenes/totales_reportes.png"; }
        }
    }


    /// <summary>
    /// Adding, removing or replacing rows in this list raises collection-change events that a bound
    /// view can follow. Editing a row's properties does not raise them.
    /// </summary>
    public class ListaAcumuladoBancos : ObservableCollection<AcumuladoBancos>
    {
        public ListaAcumuladoBancos()
        { }
    }
}
