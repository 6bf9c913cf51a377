/*
 * Holds an ordering row tied to a PolizaGenerar: an account string, two flags, a position number,
 * and Si/No text versions of both flags for display. Every setter raises RaisePropertyChange with
 * its own name.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PolizaOrdenadoEspecial: PropertyChange
    {
        public PolizaOrdenadoEspecial() { }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private PolizaGenerar _polizaGenerar;
        public PolizaGenerar PolizaGenerar
        {
            get { return _polizaGenerar; }
            set { _polizaGenerar = value; RaisePropertyChange("PolizaGenerar"); }
        }

        private bool _esTotales;
        public bool EsTotales
        {
            get { return _esTotales; }
            set { _esTotales = value; RaisePropertyChange("EsTotales"); }
        }

        private string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }

        private bool _esDebe;
        public bool EsDebe
        {
            get { return _esDebe; }
            set { _esDebe = value; RaisePropertyChange("EsDebe"); }
        }

        /// <summary>
        /// A plain number; nothing here checks it for range or for uniqueness among the rows of
        /// ListaPolizaOrdenadoEspecial.
        /// </summary>
        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        /// <summary>
        /// Reads the field rather than the property: false gives No and true gives Si. The empty
        /// setter ignores assignments, and setting EsTotales raises no notice under this name.
        /// </summary>
        public string EsTotalesRender
        {
            get
            {
                if(_esTotales == false)
                    return "No";
                return "Si";

            }
            set { }
        }

        /// <summary>
        /// Same mapping for _esDebe: false gives No and true gives Si; assignments are ignored.
        /// </summary>
        public string EsDebeRender
        {
            get
            {
                if (_esDebe == false)
                    return "No";
                return "Si";

            }
            set { }
        }


    }

    public class ListaPolizaOrdenadoEspecial : ObservableCollection<PolizaOrdenadoEspecial>
    {

    }
}
