/*
 * Holds a customer key, a customer name and an integer average. Nothing is computed here, and the
 * class carries no serialization attributes.
 */
namespace SuperADMINISTRADOR.Core
{
  public class PromedioPago
  {
    private int _claveCliente;
    private string _nombreCliente;
    private int _promedio;

    public int ClaveCliente
    {
      get
      {
        return this._claveCliente;
      }
      set
      {
        this._claveCliente = value;
      }
    }

    public string NombreCliente
    {
      get
      {
        return this._nombreCliente;
      }
      set
      {
        this._nombreCliente = value;
      }
    }

    public int Promedio
    {
      get
      {
        return this._promedio;
      }
      set
      {
        this._promedio = value;
      }
    }
  }
}
