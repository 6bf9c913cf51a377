/*
 * Holds one balance-reconciliation row for a company, a branch, a treasury account level and a
 * series over a date range, with opening balance, charges, credits and current balance. Every
 * setter raises a change notification with the property name. ListaConciliacionSaldos is an
 * ObservableCollection of these rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ConciliacionSaldos : PropertyChange
  {
    int _id;
    EmpresaDTO _empresa;
    SucursalDTO _sucursal;
    /// <summary>
    /// The field and its property are named "_cT" and "CT"; the notification is raised under the
    /// name "CT".
    /// </summary>
    CuentaTesoreriaNivel _cT;
    IndicacionConciliacionSerie _serie;
    /// <summary>
    /// Both dates start at DateTime.MinValue, and no code here checks that the start date falls on
    /// or before the end date.
    /// </summary>
    DateTime _fechaInicio;
    DateTime _fechaFin;
    int _tipo;
    decimal _saldoAnterior;
    decimal _cargos;
    decimal _abonos;
    /// <summary>
    /// SaldoActual is stored and not computed. Setting SaldoAnterior, Cargos or Abonos does not
    /// recompute it, and no notification is raised under its name for those changes. For example, a
    /// row with SaldoAnterior 100, Cargos 50 and Abonos 20 keeps whatever SaldoActual was last
    /// assigned.
    /// </summary>
    decimal _saldoActual;

    public ConciliacionSaldos()
    {
    }

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;
        RaisePropertyChange("Id");
      }
    }

    public EmpresaDTO Empresa 
    {
      get { return _empresa; }
      set
      {
        _empresa = value;
        RaisePropertyChange("Empresa");
      }
    }

    public SucursalDTO Sucursal 
    {
      get { return _sucursal; }
      set
      {
        _sucursal = value;
        RaisePropertyChange("Sucursal");
      }
    }

    public CuentaTesoreriaNivel CT 
    {
      get { return _cT; }
      set
      {
        _cT = value;
        RaisePropertyChange("CT");
      }
    }

    public IndicacionConciliacionSerie Serie 
    {
      get { return _serie; }
      set
      {
        _serie = value;
        RaisePropertyChange("Serie");
      }
    }

    public DateTime FechaInicio 
    {
      get { return _fechaInicio; }
      set
      {
        _fechaInicio = value;
        RaisePropertyChange("FechaInicio");
      }
    }

    public DateTime FechaFin 
    {
      get { return _fechaFin; }
      set
      {
        _fechaFin = value;
        RaisePropertyChange("FechaFin");
      }
    }

    public int Tipo 
    {
      get { return _tipo; }
      set
      {
        _tipo = value;
        RaisePropertyChange("Tipo");
      }
    }

    public decimal SaldoAnterior 
    {
      get { return _saldoAnterior; }
      set
      {
        _saldoAnterior = value;
        RaisePropertyChange("SaldoAnterior");
      }
    }

    public decimal Cargos 
    {
      get { return _cargos; }
      set
      {
        _cargos = value;
        RaisePropertyChange("Cargos");
      }
    }

    public decimal Abonos 
    {
      get { return _abonos; }
      set
      {
        _abonos = value;
        RaisePropertyChange("Abonos");
      }
    }

    public decimal SaldoActual 
    {
      get { return _saldoActual; }
      set
      {
        _saldoActual = value;
        RaisePropertyChange("SaldoActual");
      }
    }
  }

  public class ListaConciliacionSaldos : ObservableCollection<ConciliacionSaldos>
  {
    public ListaConciliacionSaldos()
    {
    }
  }
}
