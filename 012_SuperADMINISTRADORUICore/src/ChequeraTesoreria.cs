/*
 * Holds one treasury checkbook record for data binding: a company, branch and payment type,
 * account and bank data, two folio ranges each with its own active flag, a last-used folio and
 * print formats. Every setter stores the value and then calls RaisePropertyChange from the
 * PropertyChange base with the property name as a string literal. The constructor fills in the
 * company, branch, payment type and second print format before any caller touches the object.
 * Setting Activo or Activo2 to true also fills an empty folio range with 1 to 999999999.
 * ListaChequeraTesoreria is a plain ObservableCollection of these records.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ChequeraTesoreria : PropertyChange
  {
    int _id;
    EmpresaDTO _empresa;
    SucursalDTO _sucursal;
    TipoPago _tipoPago;
    int _clave;
    String _nombre;
    int _tipo;
    String _abreviacion;
    String _cuentaBanco;
    String _cuentaContable;
    Banco _banco;
    long? _folioDesde;
    long? _folioHasta;
    Boolean _activo;
    long? _folioDesde2;
    long? _folioHasta2;
    Boolean _activo2;
    long _ultimoFolio;
    String _formatoImpresion;
    TipoPoliza _tipoPoliza;
    CuentaTesoreriaNivel _cuentaTesoreriaNivel;
    InformacionGenerica _informacionGenerica;
    String _formatoImpresion2;
    int _archivoLayout;
    String _sucursalBanco;
    int _moneda;
    int _noCliente;

    /// <summary>
    /// Every field starts null, so each check here is true at construction and all four values get
    /// set. The assignments go through the property setters, so a change notification is raised for
    /// each one during construction. FormatoImpresion, Banco, TipoPoliza, CuentaTesoreriaNivel and
    /// InformacionGenerica are not filled in and stay null.
    /// </summary>
    public ChequeraTesoreria()
    {
      if (Sucursal == null)
        Sucursal = new SucursalDTO();
      if (Empresa == null)
        Empresa = new EmpresaDTO();
      if (TipoPago == null)
        TipoPago = new TipoPago();
      if (FormatoImpresion2 == null)
        FormatoImpresion2 = "";
    }

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;
        // The name is a string literal that the compiler does not check against the property, so
        // renaming a property means updating this literal too; the same holds for every setter
        // below.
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

    public TipoPago TipoPago 
    {
      get { return _tipoPago; }
      set
      {
        _tipoPago = value;
        RaisePropertyChange("TipoPago");
      }
    }

    public int Clave 
    {
      get { return _clave; }
      set
      {
        _clave = value;
        RaisePropertyChange("Clave");
      }
    }

    public String Nombre 
    {
      get { return _nombre; }
      set
      {
        _nombre = value;
        RaisePropertyChange("Nombre");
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

    public String Abreviacion 
    {
      get { return _abreviacion; }
      set
      {
        _abreviacion = value;
        RaisePropertyChange("Abreviacion");
      }
    }

    public String CuentaBanco 
    {
      get { return _cuentaBanco; }
      set
      {
        _cuentaBanco = value;
        RaisePropertyChange("CuentaBanco");
      }
    }

    public String CuentaContable 
    {
      get { return _cuentaContable; }
      set
      {
        _cuentaContable = value;
        RaisePropertyChange("CuentaContable");
      }
    }

    public Banco Banco 
    {
      get { return _banco; }
      set
      {
        _banco = value;
        RaisePropertyChange("Banco");
      }
    }

    /// <summary>
    /// The setter is virtual, and Activo reads and writes the folio range through this property and
    /// FolioHasta, so an override also changes what Activo does.
    /// </summary>
    public virtual long? FolioDesde 
    {
      get { return _folioDesde; }
      set
      {
        _folioDesde = value;
        RaisePropertyChange("FolioDesde");
      }
    }

    public virtual long? FolioHasta 
    {
      get { return _folioHasta; }
      set
      {
        _folioHasta = value;
        RaisePropertyChange("FolioHasta");
      }
    }

    /// <summary>
    /// The Activo notification is raised before any folio default is applied, so a listener that
    /// reacts to it still sees the old range.
    /// </summary>
    public Boolean Activo 
    {
      get { return _activo; }
      set
      {
        _activo = value;
        RaisePropertyChange("Activo");
        // Only turning the flag on fills in defaults, and each end is checked on its own; a
        // nonzero value is kept. Example: FolioDesde null and FolioHasta 500, then Activo = true
        // gives a range of 1 to 500. Setting false leaves both ends as they are.
        if (_activo)
        {
          if (FolioDesde == null || FolioDesde == 0)
            FolioDesde = 1;
          if (FolioHasta == null || FolioHasta == 0)
            FolioHasta = 999999999;
        }
      }
    }

    public virtual long? FolioDesde2 
    {
      get { return _folioDesde2; }
      set
      {
        _folioDesde2 = value;
        RaisePropertyChange("FolioDesde2");
      }
    }

    public virtual long? FolioHasta2 
    {
      get { return _folioHasta2; }
      set
      {
        _folioHasta2 = value;
        RaisePropertyChange("FolioHasta2");
      }
    }

    /// <summary>
    /// Applies the same rule as Activo to the second range: on true, FolioDesde2 becomes 1 if it is
    /// null or 0, and FolioHasta2 becomes 999999999 if it is null or 0.
    /// </summary>
    public Boolean Activo2 
    {
      get { return _activo2; }
      set
      {
        _activo2 = value;
        RaisePropertyChange("Activo2");
        if (_activo2)
        {
          if (FolioDesde2 == null || FolioDesde2 == 0)
            FolioDesde2 = 1;
          if (FolioHasta2 == null || FolioHasta2 == 0)
            FolioHasta2 = 999999999;
        }
      }
    }

    /// <summary>
    /// This is a plain long that the setters here never check against either folio range.
    /// </summary>
    public long UltimoFolio 
    {
      get { return _ultimoFolio; }
      set
      {
        _ultimoFolio = value;
        RaisePropertyChange("UltimoFolio");
      }
    }

    public String FormatoImpresion 
    {
      get { return _formatoImpresion; }
      set
      {
        _formatoImpresion = value;
        RaisePropertyChange("FormatoImpresion");
      }
    }

    public TipoPoliza TipoPoliza 
    {
      get { return _tipoPoliza; }
      set
      {
        _tipoPoliza = value;
        RaisePropertyChange("TipoPoliza");
      }
    }

    public CuentaTesoreriaNivel CuentaTesoreriaNivel 
    {
      get { return _cuentaTesoreriaNivel; }
      set
      {
        _cuentaTesoreriaNivel = value;
        RaisePropertyChange("CuentaTesoreriaNivel");
      }
    }

    public InformacionGenerica InformacionGenerica 
    {
      get { return _informacionGenerica; }
      set
      {
        _informacionGenerica = value;
        RaisePropertyChange("InformacionGenerica");
      }
    }

    public String FormatoImpresion2 
    {
      get { return _formatoImpresion2; }
      set
      {
        _formatoImpresion2 = value;
        RaisePropertyChange("FormatoImpresion2");
      }
    }

    public int ArchivoLayout 
    {
      get { return _archivoLayout; }
      set
      {
        _archivoLayout = value;
        RaisePropertyChange("ArchivoLayout");
      }
    }

    public String SucursalBanco 
    {
      get { return _sucursalBanco; }
      set
      {
        _sucursalBanco = value;
        RaisePropertyChange("SucursalBanco");
      }
    }

    public int Moneda 
    {
      get { return _moneda; }
      set
      {
        _moneda = value;
        RaisePropertyChange("Moneda");
      }
    }

    public int NoCliente 
    {
      get { return _noCliente; }
      set
      {
        _noCliente = value;
        RaisePropertyChange("NoCliente");
      }
    }
  }

  /// <summary>
  /// Being an ObservableCollection, it raises collection-change notifications when items are added,
  /// removed or replaced.
  /// </summary>
  public class ListaChequeraTesoreria : ObservableCollection<ChequeraTesoreria>
  {
    public ListaChequeraTesoreria()
    {
    }
  }
}
