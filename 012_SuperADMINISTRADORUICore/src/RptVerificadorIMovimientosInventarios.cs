/*
 * Holds the filter and layout options for an inventory movement verification report as a bindable
 * object. Each setter stores its value and raises a change notification with the property's name,
 * so a bound form and this object stay in step. The date range is nullable, the ordering slots and
 * the policy-type, movement-type and content choices are ints, and the grouping and page-break
 * choices are bools. All the other filters, including amounts such as Cantidad and CostoUnitario,
 * are kept as text. ListarptVerificadorMovimientosInventarios collects instances in an
 * ObservableCollection.
 */
using System;
using System.Windows;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Support;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
	public class rptVerificadorMovimientosInventarios :PropertyChange
	{

	  private string _nombreReporte;
	  public string NombreReporte
	  {
	    get 
	    {
          return this._nombreReporte;
	    }
	    set
	    {
		    this._nombreReporte = value;
		    // Each notification passes the property name as a literal string, so renaming a
		    // property without updating its string stops bound controls from refreshing.
		    this.RaisePropertyChange("NombreReporte");
	    }
	  }

	  /// <summary>
	  /// A null start date means none has been chosen. Nothing here checks that it comes before
	  /// FechaFin.
	  /// </summary>
	  private System.Nullable<System.DateTime> _fechaInicio;
	  public System.Nullable<System.DateTime> FechaInicio
	  {
	    get 
	    {
          return this._fechaInicio;
	    }
	    set
	    {
		    this._fechaInicio = value;
		    this.RaisePropertyChange("FechaInicio");
	    }
	  }

	  private System.Nullable<System.DateTime> _fechaFin;
	  public System.Nullable<System.DateTime> FechaFin
	  {
	    get 
	    {
          return this._fechaFin;
	    }
	    set
	    {
		    this._fechaFin = value;
		    this.RaisePropertyChange("FechaFin");
	    }
	  }

	  /// <summary>
	  /// A plain int with no range check, so any value the caller assigns is kept.
	  /// </summary>
	  private int _contenido;
	  public int Contenido
	  {
	    get 
	    {
          return this._contenido;
	    }
	    set
	    {
		    this._contenido = value;
		    this.RaisePropertyChange("Contenido");
	    }
	  }

	  /// <summary>
	  /// Ordenado1, Ordenado2 and Ordenado3 are independent slots, and nothing here stops two of
	  /// them from holding the same value.
	  /// </summary>
	  private int _ordenado1;
	  public int Ordenado1
	  {
	    get 
	    {
          return this._ordenado1;
	    }
	    set
	    {
		    this._ordenado1 = value;
		    this.RaisePropertyChange("Ordenado1");
	    }
	  }

	  private int _ordenado2;
	  /// <summary>
	  /// Campo 2
	  /// </summary>
	  public int Ordenado2
	  {
	    get 
	    {
          return this._ordenado2;
	    }
	    set
	    {
		    this._ordenado2 = value;
		    this.RaisePropertyChange("Ordenado2");
	    }
	  }

	  private int _ordenado3;
	  public int Ordenado3
	  {
	    get 
	    {
          return this._ordenado3;
	    }
	    set
	    {
		    this._ordenado3 = value;
		    this.RaisePropertyChange("Ordenado3");
	    }
	  }

	  /// <summary>
	  /// The three bool options default to false when the object is built.
	  /// </summary>
	  private bool _agruparFecha;
	  public bool AgruparFecha
	  {
	    get 
	    {
          return this._agruparFecha;
	    }
	    set
	    {
		    this._agruparFecha = value;
		    this.RaisePropertyChange("AgruparFecha");
	    }
	  }

	  private bool _saltoCuenta;
	  public bool SaltoCuenta
	  {
	    get 
	    {
          return this._saltoCuenta;
	    }
	    set
	    {
		    this._saltoCuenta = value;
		    this.RaisePropertyChange("SaltoCuenta");
	    }
	  }

	  private bool _saltoEmpresaSucursal;
	  public bool SaltoEmpresaSucursal
	  {
	    get 
	    {
          return this._saltoEmpresaSucursal;
	    }
	    set
	    {
		    this._saltoEmpresaSucursal = value;
		    this.RaisePropertyChange("SaltoEmpresaSucursal");
	    }
	  }

	  private string _empresa;
	  public string Empresa
	  {
	    get 
	    {
          return this._empresa;
	    }
	    set
	    {
		    this._empresa = value;
		    this.RaisePropertyChange("Empresa");
	    }
	  }

	  private string _sucursal;
	  public string Sucursal
	  {
	    get 
	    {
          return this._sucursal;
	    }
	    set
	    {
		    this._sucursal = value;
		    this.RaisePropertyChange("Sucursal");
	    }
	  }

	  /// <summary>
	  /// The policy type is an int, while Poliza itself is free text.
	  /// </summary>
	  private int _tipoPoliza;
	  public int TipoPoliza
	  {
	    get 
	    {
          return this._tipoPoliza;
	    }
	    set
	    {
		    this._tipoPoliza = value;
		    this.RaisePropertyChange("TipoPoliza");
	    }
	  }

	  private string _poliza;
	  public string Poliza
	  {
	    get 
	    {
          return this._poliza;
	    }
	    set
	    {
		    this._poliza = value;
		    this.RaisePropertyChange("Poliza");
	    }
	  }

	  private string _cuenta;
	  public string Cuenta
	  {
	    get 
	    {
          return this._cuenta;
	    }
	    set
	    {
		    this._cuenta = value;
		    this.RaisePropertyChange("Cuenta");
	    }
	  }

	  private string _linea;
	  public string Linea
	  {
	    get 
	    {
          return this._linea;
	    }
	    set
	    {
		    this._linea = value;
		    this.RaisePropertyChange("Linea");
	    }
	  }

	  private string _sublinea;
	  public string Sublinea
	  {
	    get 
	    {
          return this._sublinea;
	    }
	    set
	    {
		    this._sublinea = value;
		    this.RaisePropertyChange("Sublinea");
	    }
	  }

	  private string _articulo;
	  public string Articulo
	  {
	    get 
	    {
          return this._articulo;
	    }
	    set
	    {
		    this._articulo = value;
		    this.RaisePropertyChange("Articulo");
	    }
	  }

	  private string _concepto;
	  public string Concepto
	  {
	    get 
	    {
          return this._concepto;
	    }
	    set
	    {
		    this._concepto = value;
		    this.RaisePropertyChange("Concepto");
	    }
	  }

	  private string _serie;
	  public string Serie
	  {
	    get 
	    {
          return this._serie;
	    }
	    set
	    {
		    this._serie = value;
		    this.RaisePropertyChange("Serie");
	    }
	  }

	  private string _folio;
	  public string Folio
	  {
	    get 
	    {
          return this._folio;
	    }
	    set
	    {
		    this._folio = value;
		    this.RaisePropertyChange("Folio");
	    }
	  }

	  private int _tipoMovimiento;
	  public int TipoMovimiento
	  {
	    get 
	    {
          return this._tipoMovimiento;
	    }
	    set
	    {
		    this._tipoMovimiento = value;
		    this.RaisePropertyChange("TipoMovimiento");
	    }
	  }

	  /// <summary>
	  /// Cantidad is a string, so blank or non-numeric text is stored as given. This class does no
	  /// parsing or validation.
	  /// </summary>
	  private string _cantidad;
	  public string Cantidad
	  {
	    get 
	    {
          return this._cantidad;
	    }
	    set
	    {
		    this._cantidad = value;
		    this.RaisePropertyChange("Cantidad");
	    }
	  }

	  /// <summary>
	  /// CostoUnitario, ImporteCosto and SegundaCantidad are strings too, under the same rule as
	  /// Cantidad.
	  /// </summary>
	  private string _costoUnitario;
	  public string CostoUnitario
	  {
	    get 
	    {
          return this._costoUnitario;
	    }
	    set
	    {
		    this._costoUnitario = value;
		    this.RaisePropertyChange("CostoUnitario");
	    }
	  }

	  private string _importeCosto;
	  public string ImporteCosto
	  {
	    get 
	    {
          return this._importeCosto;
	    }
	    set
	    {
		    this._importeCosto = value;
		    this.RaisePropertyChange("ImporteCosto");
	    }
	  }

	  private string _segundaCantidad;
	  public string SegundaCantidad
	  {
	    get 
	    {
          return this._segundaCantidad;
	    }
	    set
	    {
		    this._segundaCantidad = value;
		    this.RaisePropertyChange("SegundaCantidad");
	    }
	  }

	  /// <summary>
	  /// OrigenDestino and OrigenDestinoAlterno are separate text filters that are set
	  /// independently.
	  /// </summary>
	  private string _origenDestino;
	  public string OrigenDestino
	  {
	    get 
	    {
          return this._origenDestino;
	    }
	    set
	    {
		    this._origenDestino = value;
		    this.RaisePropertyChange("OrigenDestino");
	    }
	  }

	  private string _origenDestinoAlterno;
	  public string OrigenDestinoAlterno
	  {
	    get 
	    {
          return this._origenDestinoAlterno;
	    }
	    set
	    {
		    this._origenDestinoAlterno = value;
		    this.RaisePropertyChange("OrigenDestinoAlterno");
	    }
	  }

	  private string _actividad;
	  public string Actividad
	  {
	    get 
	    {
          return this._actividad;
	    }
	    set
	    {
		    this._actividad = value;
		    this.RaisePropertyChange("Actividad");
	    }
	  }

	  /// <summary>
	  /// The constructor leaves every field at its default: null strings and dates, zero ints and
	  /// false flags.
	  /// </summary>
	  public rptVerificadorMovimientosInventarios ()
	  {
	  }
	}
        
        
    public class ListarptVerificadorMovimientosInventarios : ObservableCollection<rptVerificadorMovimientosInventarios>
    {
    }

}
#pragma warning restore 1591
