/*
 * Holds the text filters of a report request: report name, company, branch, client, cashier and
 * bank, plus cheque, authorization and account numbers. Each is a string property that raises a
 * change notification with its own name when set.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorCheques : PropertyChange
    {
        /// <summary>
        /// Every property starts as null, and nothing here replaces a null with an empty string.
        /// </summary>
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        private string _cajero;
        public string Cajero
        {
            get { return _cajero; }
            set { _cajero = value; RaisePropertyChange("Cajero"); }
        }
        private string _banco;
        public string Banco
        {
            get { return _banco; }
            set { _banco = value; RaisePropertyChange("Banco"); }
        }
        /// <summary>
        /// NumCheque, NumAutorizacion and NumCuenta are strings, so leading zeros and non-digit
        /// characters are kept exactly as given and no numeric check is made.
        /// </summary>
        private string _numCheque;
        public string NumCheque
        {
            get { return _numCheque; }
            set { _numCheque = value; RaisePropertyChange("NumCheque"); }
        }
        private string _numAutorizacion;
        public string NumAutorizacion
        {
            get { return _numAutorizacion; }
            set { _numAutorizacion = value; RaisePropertyChange("NumAutorizacion"); }
        }
        private string _numCuenta;
        public string NumCuenta
        {
            get { return _numCuenta; }
            set { _numCuenta = value; RaisePropertyChange("NumCuenta"); }
        }
    }
}
