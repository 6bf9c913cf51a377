/*
 * Extends the AnalisisProyectoCalculo base with a project account, a concept and tooltip text, and
 * each of these raises a change notification when set. NombreCuenta combines the account and
 * concept into one display label, and ListaAnalisisProyectoCuenta collects the rows for binding.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AnalisisProyectoCuenta : AnalisisProyectoCalculo
    {
        private CuentaProyecto _cuenta;
        private string _concepto;
        private string _Tooltip;

        public CuentaProyecto Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        public string NombreCuenta
        {
            get
            {
                // When Cuenta is null the label stays an empty string rather than throwing.
                var render = "";

                if (Cuenta != null)
                {
                    // A type key above 1 adds a leading dash. With key 2, name "Bancos" and
                    // concept "Abril" this gives "- Bancos (Abril)", and with key 1 it gives "
                    // Bancos (Abril)" with a leading space. A null CuentaTipo throws here.
                    render = string.Format("{0} {1} ({2})", Cuenta.CuentaTipo.Clave > 1 ? "-" : "",
                                           Cuenta.Nombre, Concepto);
                }

                return render;
            }
            // The setter discards any value, so the label is always recomputed from Cuenta and
            // Concepto.
            set
            {

            }
        }

        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        public string Tooltip
        {
            get { return _Tooltip; }
            set
            {
                _Tooltip = value;
                RaisePropertyChange("Tooltip");
            }
        }

    }
    public class ListaAnalisisProyectoCuenta : System.Collections.ObjectModel.ObservableCollection<AnalisisProyectoCuenta>
    {
    }
}
