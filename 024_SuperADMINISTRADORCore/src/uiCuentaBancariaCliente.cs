/*
 * Links a customer to a bank account. CuentaBancariaCliente holds references to a Banco and a
 * ClienteDTO plus the account number as text, and ListaCuentaBancariaCliente collects these links
 * in an observable collection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    public class CuentaBancariaCliente
   { 
      private int _id;
      private Banco _banco;
      private string _numeroCuenta;
      private ClienteDTO _cliente;
      public CuentaBancariaCliente() { 
      }
      public int Id
      {
         get { return _id; }
         set { _id = value; }
      }
      public Banco Banco
      {
         get { return _banco; }
         set { _banco = value; }
      }
      /// <summary>
      /// The account number is kept as a string, so leading zeros are preserved.
      /// </summary>
      public string NumeroCuenta
      {
         get { return _numeroCuenta; }
         set { _numeroCuenta = value; }
      }
      public ClienteDTO Cliente
      {
         get { return _cliente; }
         set { _cliente = value; }
      }
   }
    public class ListaCuentaBancariaCliente : ObservableCollection<CuentaBancariaCliente>
    {
   }
    
    
}
