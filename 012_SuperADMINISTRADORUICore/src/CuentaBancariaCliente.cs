/*
 * Links a ClienteDTO to a Banco and a NumeroCuenta string under an Id. Each setter stores the
 * value and calls RaisePropertyChange with the property name. No constructor is declared, so
 * Banco, Cliente and NumeroCuenta start null.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaBancariaCliente :PropertyChange
    {
        private int _id;
        private Banco _banco;
        private string _numeroCuenta;
        private ClienteDTO _cliente;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; RaisePropertyChange("Banco"); }
        }

        public string NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { _numeroCuenta = value; RaisePropertyChange("NumeroCuenta"); }
        }

        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
    }

}
