/*
 * Holds the settings for current orders of one company, branch and document type: a series, an
 * hour threshold, rules on overdue balances, two authorizing users and display flags. It does not
 * derive from PropertyChange, so setters only store values. Company, branch and document type are
 * plain int ids, not object references. All flags start false, both UsuarioDTO references start
 * null, and the numbers start at 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ConfiguracionPedidosVigentes
  {
    int _id;
    int _idEmpresa;
    int _idSucursal;
    int _idTipoComprobante;
    String _serie;
    /// <summary>
    /// Unlike the other fields, this one has no leading underscore; the HoraMinimaMarcarRojo
    /// property reads and writes it.
    /// </summary>
    int horaMinimaMarcarRojo;
    Boolean _noFacturarConSaldoVencido;
    /// <summary>
    /// The setter stores the value as given, so negative day counts are accepted.
    /// </summary>
    int _numeroDiasSaldoVencido;
    UsuarioDTO _usuarioAutoriza;
    UsuarioDTO _usuarioAutoriza2;
    Boolean _seleccionarSerieAlFacturar;
    Boolean _noTomarHorasVigencia;
    Boolean _soloMostrarDelVendedorAsignado;

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;

      }
    }

    public int IdEmpresa 
    {
      get { return _idEmpresa; }
      set
      {
        _idEmpresa = value;

      }
    }

    public int IdSucursal 
    {
      get { return _idSucursal; }
      set
      {
        _idSucursal = value;

      }
    }

    public int IdTipoComprobante 
    {
      get { return _idTipoComprobante; }
      set
      {
        _idTipoComprobante = value;

      }
    }

    public String Serie 
    {
      get { return _serie; }
      set
      {
        _serie = value;

      }
    }

    public int HoraMinimaMarcarRojo 
    {
      get { return horaMinimaMarcarRojo; }
      set
      {
        horaMinimaMarcarRojo = value;

      }
    }

    public Boolean NoFacturarConSaldoVencido 
    {
      get { return _noFacturarConSaldoVencido; }
      set
      {
        _noFacturarConSaldoVencido = value;

      }
    }

    public int NumeroDiasSaldoVencido 
    {
      get { return _numeroDiasSaldoVencido; }
      set
      {
        _numeroDiasSaldoVencido = value;

      }
    }

    public UsuarioDTO UsuarioAutoriza 
    {
      get { return _usuarioAutoriza; }
      set
      {
        _usuarioAutoriza = value;

      }
    }

    public UsuarioDTO UsuarioAutoriza2 
    {
      get { return _usuarioAutoriza2; }
      set
      {
        _usuarioAutoriza2 = value;

      }
    }

    public Boolean SeleccionarSerieAlFacturar 
    {
      get { return _seleccionarSerieAlFacturar; }
      set
      {
        _seleccionarSerieAlFacturar = value;

      }
    }

    public Boolean NoTomarHorasVigencia 
    {
      get { return _noTomarHorasVigencia; }
      set
      {
        _noTomarHorasVigencia = value;

      }
    }

    public Boolean SoloMostrarDelVendedorAsignado 
    {
      get { return _soloMostrarDelVendedorAsignado; }
      set
      {
        _soloMostrarDelVendedorAsignado = value;

      }
    }
  }
}
