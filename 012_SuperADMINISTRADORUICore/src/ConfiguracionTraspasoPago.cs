/*
 * Stores a payment-transfer setting as an id plus the int ids of a charge concept and a credit
 * concept. The setters raise no notifications.
 */
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ConfiguracionTraspasoPago
  {
    int _id;
    int _idConceptoCargo;
    int _idConceptoAbono;

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;

      }
    }

    public int IdConceptoCargo 
    {
      get { return _idConceptoCargo; }
      set
      {
        _idConceptoCargo = value;

      }
    }

    public int IdConceptoAbono 
    {
      get { return _idConceptoAbono; }
      set
      {
        _idConceptoAbono = value;

      }
    }
  }
}
