/*
 * Defines two bindable row types, TipoPagoRet and RetencionNacional, each with its own
 * ObservableCollection list. Every setter stores the value first and then calls
 * RaisePropertyChange with the property name, so the field already holds the new value when that
 * call runs.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoPagoRet : PropertyChange
    {
        public TipoPagoRet() { }

        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave is a string here rather than an int, so a key such as 01 keeps its leading zero.
        /// </summary>
        private string _clave;
        public string Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }


    public class ListaTipoPagoRet : ObservableCollection<TipoPagoRet>
    {

    }


    /// <summary>
    /// Keeps recipient data as plain strings: RFCRecep, NomDenRazSocR and CURPR are stored as
    /// given, with no length or format check.
    /// </summary>
    public class RetencionNacional : PropertyChange
    {
        public RetencionNacional() { }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private string _rFCRecep;
        public string RFCRecep
        {
            get { return _rFCRecep; }
            set { _rFCRecep = value; RaisePropertyChange("RFCRecep"); }
        }

        private string _nomDenRazSocR;
        public string NomDenRazSocR
        {
            get { return _nomDenRazSocR; }
            set { _nomDenRazSocR = value; RaisePropertyChange("NomDenRazSocR"); }
        }

        private string _cURPR;
        public string CURPR
        {
            get { return _cURPR; }
            set { _cURPR = value; RaisePropertyChange("CURPR"); }
        }
    }

    public class ListaRetencionNacional : ObservableCollection<RetencionNacional>
    {

    }

}
