/*
 * Holds two sets of banking details, one for the company and one for the client: a bank, that
 * bank's RFC and an account number. Each of the six string properties only reads and writes its
 * own private field. Nothing is validated, trimmed or defaulted, so every value starts as null
 * until it is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace SuperADMINISTRADOR.UI.Catalagos
{
    /// <summary>
    /// The backing fields are declared in a different order from the properties. Each property
    /// still maps to the field of the matching name, so reordering the members changes nothing.
    /// </summary>
    public class ObjetoCuentasComplemento
    {

        #region Propiedades

        private string _bancoEmpresa;

        public string CuentaBancariaCliente
        {
            get { return _cuentaBancariaCliente; }
            set { _cuentaBancariaCliente = value; }
        }

        public string BancoClienteRfc
        {
            get { return _bancoClienteRfc; }
            set { _bancoClienteRfc = value; }
        }
        
        public string BancoCliente
        {
            get { return _bancoCliente; }
            set { _bancoCliente = value; }
        }

        private string _bancoEmpresaRfc;

        private string _cuentaBancariaEmpresa;
        
        private string _bancoCliente;

        private string _bancoClienteRfc;

        public string CuentaBancariaEmpresa
        {
            get { return _cuentaBancariaEmpresa; }
            set { _cuentaBancariaEmpresa = value; }
        }

        private string _cuentaBancariaCliente;


        public string BancoEmpresa
        {
            get { return _bancoEmpresa; }
            set { _bancoEmpresa = value; }
        }
        public string BancoEmpresaRfc
        {
            get { return _bancoEmpresaRfc; }
            set { _bancoEmpresaRfc = value; }
        }

        #endregion  Propiedades
    }
}
