/*
 * Stores a call configuration, an id and a format name. The setters raise no notifications.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ConfiguracionLlamadas
  {
    int _id;
    String _nombreFormato;

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;

      }
    }

    public String NombreFormato 
    {
      get { return _nombreFormato; }
      set
      {
        _nombreFormato = value;

      }
    }
  }
}
