/*
 * Holds one bank-account record for data binding. Each settable property stores its value in a
 * backing field and then calls RaisePropertyChange from the PropertyChange base with the
 * property's own name. No setter compares the old and new values, so assigning the same value
 * again still raises a notification. Paired fields such as BancoSATId and BancoSATNombre, or
 * Moneda and MonedaNombre, are independent: setting one never updates the other. ListaDatoBancario
 * is the collection type for a set of these records.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DatoBancario : PropertyChange
    {
        /// <summary>
        /// The parameterless constructor leaves every field at its default: numbers and
        /// ImporteMaximo at 0 and strings null.
        /// </summary>
        public DatoBancario()
        {            
        }
        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        int _bancoSAT;
        public int BancoSAT
        {
            get { return _bancoSAT; }
            set { _bancoSAT = value; RaisePropertyChange("BancoSAT"); }
        }

        /// <summary>
        /// BancoSAT and BancoSATId are separate ints with no link in this class, so the caller
        /// decides which one it fills and reads.
        /// </summary>
        int _bancoSATId;
        public int BancoSATId
        {
            get { return _bancoSATId; }
            set { _bancoSATId = value; RaisePropertyChange("BancoSATId"); }
        }

        string _bancoSATNombre;
        public string BancoSATNombre
        {
            get { return _bancoSATNombre; }
            set { _bancoSATNombre = value; RaisePropertyChange("BancoSATNombre"); }
        }

        int _tipoCuenta;
        public int TipoCuenta
        {
            get { return _tipoCuenta; }
            set { _tipoCuenta = value; RaisePropertyChange("TipoCuenta"); }
        }

        string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }
        int _sucursal;
        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        string _cLABE;
        public string CLABE
        {
            get { return _cLABE; }
            set { _cLABE = value; RaisePropertyChange("CLABE"); }
        }
        string _referencia;
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; RaisePropertyChange("Referencia"); }
        }
        string _correo;
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; RaisePropertyChange("Correo"); }
        }
        int _moneda;
        public int Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        string _monedaNombre;
        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; RaisePropertyChange("MonedaNombre"); }
        }

        string _alias;
        public string Alias
        {
            get { return _alias; }
            set { _alias = value; RaisePropertyChange("Alias"); }
        }
        decimal _importeMaximo;
        public decimal ImporteMaximo
        {
            get { return _importeMaximo; }
            set { _importeMaximo = value; RaisePropertyChange("ImporteMaximo"); }
        }
    }

    /// <summary>
    /// Adds no members. As an ObservableCollection it raises collection-change events when records
    /// are added, removed or replaced.
    /// </summary>
    public class ListaDatoBancario : ObservableCollection<DatoBancario>
    {

    }

}
