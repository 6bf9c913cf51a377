/*
 * Holds one fuel consumption record for display and editing. It covers company and branch,
 * movement date, load record, two vehicles, driver, counter type, quantity, odometer and hour
 * readings with expected and yield values, date parts, receiver, a purchase document id, tank
 * stock and price. Every stored property stores its value and then calls RaisePropertyChange with
 * its own name. The Render properties are read-only texts built from those fields at read time:
 * zero becomes an empty string and other values get digit grouping.
 * ListaConsumosCombustiblesDetalle holds rows of this type.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConsumosCombustiblesDetalle:PropertyChange
    {
        #region PROPIEDADES
        /// <summary>
        /// Id is a long, unlike the int ids of the other records in this namespace, so it can hold
        /// values beyond the int range.
        /// </summary>
        long _id;
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        DateTime _fechaMovto;
        ControldeCargasCombustibleDetalle _controldeCargas;
        Vehiculo _tanqueDepositoVehiculo;
        Vehiculo _equipoUnidadVehiculo;
        SucursalDTO _sucursalVehiculo;
        Chofer _choferUsuario;
        /// <summary>
        /// The counter type is kept as two loose values, a key and a name, and nothing here keeps
        /// them consistent with each other.
        /// </summary>
        int _claveTipodeContador;
        string _nombreTipodeContador;
        /// <summary>
        /// The decimal readings start at 0m, which every matching Render property turns into an
        /// empty string. An unset reading and a true zero therefore look the same on screen.
        /// </summary>
        decimal _cantidad;
        decimal _kilometrajeInicial;
        decimal _kilometrajeFinal;
        /// <summary>
        /// KilometrajeRecorrido, HorasTotal and both Rendimiento values are stored, not computed.
        /// Setting KilometrajeInicial to 1000 and KilometrajeFinal to 1250 leaves
        /// KilometrajeRecorrido at whatever was last assigned rather than 250.
        /// </summary>
        decimal _kilometrajeRecorrido;
        decimal _kilometrajeEsperado;
        decimal _horasInicial;
        decimal _horasFinal;
        decimal _horasTotal;
        decimal _horasEsperadas;
        decimal _rendimientoKilometraje;
        decimal _rendimientoHoras;
        /// <summary>
        /// Dia, Mes and Anio are separate longs that nothing here derives from FechaMovto, so they
        /// can disagree with it unless the caller sets them together.
        /// </summary>
        long _dia;
        long _mes;
        long _anio;
        string _quienRecibe;
        long _idDocumentosComprasEmitidos;
        decimal _existenciaTanque;
        decimal _precioCombustible;

        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public DateTime FechaMovto
        {
            get
            {
                return _fechaMovto;
            }
            set
            {
                _fechaMovto = value;
                RaisePropertyChange("FechaMovto");
            }
        }

        public ControldeCargasCombustibleDetalle ControldeCargas
        {
            get
            {
                return _controldeCargas;
            }
            set
            {
                _controldeCargas = value;
                RaisePropertyChange("ControldeCargas"); 
            }
        }
        /// <summary>
        /// TanqueDepositoVehiculo and EquipoUnidadVehiculo are both Vehiculo references, and only
        /// EquipoUnidadVehiculo feeds a Render property.
        /// </summary>
        public Vehiculo TanqueDepositoVehiculo
        {
            get
            {
                return _tanqueDepositoVehiculo;
            }
            set
            {
                _tanqueDepositoVehiculo = value;
                RaisePropertyChange("TanqueDepositoVehiculo");
            }
        }
        public Vehiculo EquipoUnidadVehiculo
        {
            get
            {
                return _equipoUnidadVehiculo;
            }
            set
            {
                _equipoUnidadVehiculo = value;
                RaisePropertyChange("EquipoUnidadVehiculo");
            }
        }

        /// <summary>
        /// SucursalVehiculo is a branch separate from Sucursal, and SucursalNombreRender reads only
        /// this one.
        /// </summary>
        public SucursalDTO SucursalVehiculo
        {
            get
            {
                return _sucursalVehiculo;
            }
            set
            {
                _sucursalVehiculo = value;
                RaisePropertyChange("SucursalVehiculo");
            }
        }

        public Chofer ChoferUsuario
        {
            get
            {
                return _choferUsuario;
            }
            set
            {
                _choferUsuario = value;
                RaisePropertyChange("ChoferUsuario");
            }
        }

        public int ClaveTipodeContador
        {
            get
            {
                return _claveTipodeContador;
            }
            set
            {
                _claveTipodeContador = value;
                RaisePropertyChange("ClaveTipodeContador");
            }
        }

        public string NombreTipodeContador
        {
            get
            {
                return _nombreTipodeContador;
            }
            set
            {
                _nombreTipodeContador = value;
                RaisePropertyChange("NombreTipodeContador");
            }
        }

        public decimal Cantidad
        {
            get
            {
                return _cantidad;
            }
            set
            {
                _cantidad = value;
                // Setting Cantidad passes only "Cantidad" to RaisePropertyChange, never
                // "CantidadRender". The same holds for every stored value and its Render
                // counterpart.
                RaisePropertyChange("Cantidad");
            }
        }

        public decimal KilometrajeInicial
        {
            get
            {
                return _kilometrajeInicial;
            }
            set
            {
                _kilometrajeInicial = value;
                RaisePropertyChange("KilometrajeInicial");
            }
        }
        public decimal KilometrajeFinal
        {
            get
            {
                return _kilometrajeFinal;
            }
            set
            {
                _kilometrajeFinal = value;
                RaisePropertyChange("KilometrajeFinal");
            }
        }
        public decimal KilometrajeRecorrido
        {
            get
            {
                return _kilometrajeRecorrido;
            }
            set
            {
                _kilometrajeRecorrido = value;
                RaisePropertyChange("KilometrajeRecorrido");
            }
        }
        public decimal KilometrajeEsperado
        {
            get
            {
                return _kilometrajeEsperado;
            }
            set
            {
                _kilometrajeEsperado = value;
                RaisePropertyChange("KilometrajeEsperado");
            }
        }

        public decimal HorasInicial
        {
            get
            {
                return _horasInicial;
            }
            set
            {
                _horasInicial = value;
                RaisePropertyChange("HorasInicial");
            }
        }
        public decimal HorasFinal
        {
            get
            {
                return _horasFinal;
            }
            set
            {
                _horasFinal = value;
                RaisePropertyChange("HorasFinal");
            }
        }
        public decimal HorasTotal
        {
            get
            {
                return _horasTotal;
            }
            set
            {
                _horasTotal = value;
                RaisePropertyChange("HorasTotal");
            }
        }
        public decimal HorasEsperadas
        {
            get
            {
                return _horasEsperadas;
            }
            set
            {
                _horasEsperadas = value;
                RaisePropertyChange("HorasEsperadas");
            }
        }

        public decimal RendimientoKilometraje
        {
            get
            {
                return _rendimientoKilometraje;
            }
            set
            {
                _rendimientoKilometraje = value;
                RaisePropertyChange("RendimientoKilometraje");
            }
        }

        public decimal RendimientoHoras
        {
            get
            {
                return _rendimientoHoras;
            }
            set
            {
                _rendimientoHoras = value;
                RaisePropertyChange("RendimientoHoras");
            }
        }

        public long Dia
        {
            get
            {
                return _dia;
            }
            set
            {
                _dia = value;
                RaisePropertyChange("Dia");
            }
        }

        public long Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        public long Anio
        {
            get
            {
                return _anio;
            }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        /// <summary>
        /// QuienRecibe is free text, null until set and not tied to ChoferUsuario.
        /// </summary>
        public string QuienRecibe
        {
            get
            {
                return _quienRecibe;
            }
            set
            {
                _quienRecibe = value;
                RaisePropertyChange("QuienRecibe");
            }
        }

        /// <summary>
        /// Stays 0 until set, and nothing here tells 0 apart from a real document id.
        /// </summary>
        public long IdDocumentosComprasEmitidos
        {
            get
            {
                return _idDocumentosComprasEmitidos;
            }
            set
            {
                _idDocumentosComprasEmitidos = value;
                RaisePropertyChange("IdDocumentosComprasEmitidos");
            }
        }

        /// <summary>
        /// ExistenciaTanque and PrecioCombustible have no Render counterpart, so any display
        /// formatting for them lives outside this class.
        /// </summary>
        public decimal ExistenciaTanque
        {
            get
            {
                return _existenciaTanque;
            }
            set
            {
                _existenciaTanque = value;
                RaisePropertyChange("ExistenciaTanque");
            }
        }
        public decimal PrecioCombustible
        {
            get
            {
                return _precioCombustible;
            }
            set
            {
                _precioCombustible = value;
                RaisePropertyChange("PrecioCombustible");
            }
        }

      /// <summary>
      /// Returns the unit vehicle's Clave as text, or an empty string when no unit vehicle is
      /// assigned.
      /// </summary>
      public string EquipoRender
        {
            get
            {
                string _valorretorno = "";
                if (_equipoUnidadVehiculo != null)
                {
                    // Calls plain ToString with no format, unlike the numeric Render properties,
                    // so no padding or grouping is applied.
                    _valorretorno = _equipoUnidadVehiculo.Clave.ToString();
                }
                return _valorretorno;
            }
        }

        /// <summary>
        /// Blank for zero; otherwise a whole number with the current culture's group separators.
        /// Where commas group digits, 1234567.4 shows as 1,234,567, and 12.6 rounds to 13.
        /// </summary>
        public string CantidadRender
        {
            get
            {
                string valorretorno = "";
                // The test is on the exact value, so a small nonzero amount such as 0.3 passes it
                // and still prints as 0 after rounding.
                if (_cantidad != 0)
                {
                    valorretorno = _cantidad.ToString("###,##0");
                }
                return valorretorno;
            }
        }
        public string KilometrajeInicialRender
        {
            get
            {
                string valorretorno = "";
                if (_kilometrajeInicial != 0)
                {
                    // The extra # signs in "##,###,##0" set no width limit; it prints the same as
                    // "###,##0", so a reading of 125000 shows as 125,000.
                    valorretorno = _kilometrajeInicial.ToString("##,###,##0");
                }
                return valorretorno;
            }
        }
public string KilometrajeFinalRender
        {
            get
            {
                string valorretorno = "";
                if (_kilometrajeFinal != 0)
                {
                    valorretorno = _kilometrajeFinal.ToString("##,###,##0");
                }
                return valorretorno;
            }
        }

        /// <summary>
        /// Reads the stored KilometrajeRecorrido, not the difference of the two odometer readings.
        /// </summary>
        public string KilomterosRecorridosRender
{
    get
    {
        string valorretorno = "";
        if (_kilometrajeRecorrido != 0)
        {
            valorretorno = _kilometrajeRecorrido.ToString("##,###,##0");
        }
        return valorretorno;
    }
}

public string KilometrosEsperadosRender
{
    get
    {
        string valorretorno = "";
        if (_kilometrajeEsperado != 0)
        {
            valorretorno = _kilometrajeEsperado.ToString("##,###,##0");
        }
        return valorretorno;
    }
}

public string HoraInicialRender
{
    get
    {
        string valorretorno = "";
        if (_horasInicial != 0)
        {
            // Hours are also formatted with no decimals, so 7.6 shows as 8 while the stored
            // HorasInicial keeps 7.6.
            valorretorno = _horasInicial.ToString("##,###,##0");
        }
        return valorretorno;
    }
}

public string HoraFinalRender
{
    get
    {
        string valorretorno = "";
        if (_horasFinal != 0)
        {
            valorretorno = _horasFinal.ToString("##,###,##0");
        }
        return valorretorno;
    }
}

/// <summary>
/// Formats the stored HorasTotal, not HorasFinal minus HorasInicial, so it shows what was assigned
/// even if the two readings imply otherwise.
/// </summary>
public string TotalHorasRender
{
    get
    {
        string valorretorno = "";
        if (_horasTotal != 0)
        {
            valorretorno = _horasTotal.ToString("##,###,##0");
        }
        return valorretorno;
    }
}

public string HorasEsperadasRender
{
    get
    {
        string valorretorno = "";
        if (_horasEsperadas != 0)
        {
            valorretorno = _horasEsperadas.ToString("##,###,##0");
        }
        return valorretorno;
    }
}
public string RendimientoHorasRender
{
    get
    {
        string valorretorno = "";
        if (_rendimientoHoras != 0)
        {
            // Yields keep two decimals: 12.3456 shows as 12.35, and 1234.5 shows as 1,234.50 with
            // comma grouping. A nonzero value such as 0.004 passes the zero test yet prints 0.00.
            valorretorno = _rendimientoHoras.ToString("##,###,##0.00");
        }
        return valorretorno;
    }
}
public string RendimientoKilometrosRender
{
    get
    {
        string valorretorno = "";
        // Uses the same format as RendimientoHorasRender, applied to RendimientoKilometraje.
        // Negative values keep their minus sign, so -3.2 shows as -3.20.
        if (_rendimientoKilometraje != 0)
        {
            valorretorno = _rendimientoKilometraje.ToString("##,###,##0.00");
        }
        return valorretorno;
    }
}

/// <summary>
/// Returns the vehicle branch's Nombre, or an empty string when SucursalVehiculo is null. If the
/// branch exists but its Nombre is null, that null is returned.
/// </summary>
public string SucursalNombreRender
{
    get
    {
        string valorretorno = "";
        if(_sucursalVehiculo!=null)
        {
        valorretorno = _sucursalVehiculo.Nombre;
        }
        return valorretorno;
    }
}
    #endregion  
   }

    /// <summary>
    /// Adds nothing to ObservableCollection; rows are added and removed through the base class.
    /// </summary>
    public class ListaConsumosCombustiblesDetalle : ObservableCollection<ConsumosCombustiblesDetalle>
    {
    }
}
