/*
 * Pairs one seller key and name with one customer key and name.
 */
namespace SuperADMINISTRADOR.Core
{
  public class ClienteVendedor
  {
    public int ClaveVendedor { get; set; }

    public int ClaveCliente { get; set; }

    public string NombreVendedor { get; set; }

    public string NombreCliente { get; set; }
  }
}
