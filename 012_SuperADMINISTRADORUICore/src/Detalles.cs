/*
 * Defines the detail lines behind a global cash cut: a previous balance, partial hand-overs to
 * general cash with their used amounts, deposits from earlier days, items pending proof from
 * earlier days, and a cashier's current balance. Each line holds a date, branch, amount, concept,
 * a TipoEntregaParcial and a link to its CorteGlobal. Render properties format the date as
 * day/month/year and money as grouped two-decimal text. Only SaldoAnteriorCorteGlobal derives from
 * PropertyChange; the other classes are plain property bags whose setters just store the value. A
 * hand-over line and its used portions point at each other through DetalleUtilizado and Detalle,
 * and callers assign both sides.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Previous-balance line. Unlike the other classes in this file, most of its setters pass the
    /// property name to RaisePropertyChange after storing the value.
    /// </summary>
    public class SaldoAnteriorCorteGlobal : PropertyChange
    {
        int _id;
        DateTime _fecha;
        SucursalDTO _sucursal;
        decimal _importe;
        String _concepto;
        CorteGlobal _corteGlobal;
        TipoEntregaParcial _tipo;

        #region Propiedades Principales

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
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

        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public String Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set
            {
                _corteGlobal = value;
                RaisePropertyChange("CorteGlobal");
            }
        }

        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        #endregion

        #region Render

        public String FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Same money pattern as the cut rows: 1500 renders as 1,500.00 under comma grouping.
        /// </summary>
        public String ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }

        #endregion
    }

    /// <summary>
    /// Partial hand-over to general cash. Utilizado holds how much of Importe has been used, and
    /// DetalleUtilizado holds the individual used entries; this class does not derive one from the
    /// other.
    /// </summary>
    public class DetalleEntregasParcialesaCajaGeneral
    {
        int _id;
        /// <summary>
        /// Shown by UtilizadoRender in place of the used amount when that amount is zero and the
        /// type id is 7.
        /// </summary>
        String _cuentaContable;
        DateTime _fecha;
        SucursalDTO _sucursal;
        decimal _importe;
        String _nombreCajera;
        decimal _utilizado;
        String _concepto;
        CorteGlobal _corteGlobal;
        TipoEntregaParcial _tipo;
        ListaEntregasParcialesaCajaGeneralUtilizado _detalleUtilizado;

        #region Propiedades Principales

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public String NombreCajera
        {
            get { return _nombreCajera; }
            set { _nombreCajera = value; }
        }

        public decimal Utilizado
        {
            get { return _utilizado; }
            set { _utilizado = value; }
        }

        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set { _corteGlobal = value; }
        }

        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public ListaEntregasParcialesaCajaGeneralUtilizado DetalleUtilizado
        {
            get { return _detalleUtilizado; }
            set { _detalleUtilizado = value; }
        }

        #endregion

        #region Render
        public String FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }
        
        /// <summary>
        /// Chooses the text for the used-amount cell. Any nonzero amount, negative included, is
        /// formatted as money. At zero the text depends on Tipo: no type gives an empty string,
        /// type id 1 gives Agregar, type id 7 gives the account or a Cuenta Contable placeholder,
        /// and any other id gives an empty string.
        /// </summary>
        public String UtilizadoRender
        {
            get {
                // Example: Utilizado 250 gives 250.00 whatever Tipo is, because this test runs
                // first.
                if (Utilizado != 0)
                {
                    return Utilizado.ToString("#,##0.00");
                }
                else
                {
                    // A null Tipo is checked before Tipo.Id is read, so a line without a type
                    // renders empty instead of failing.
                    if (Tipo != null)
                    {
                        if (Tipo.Id == 1)
                            return "Agregar";
                        else if (Tipo.Id == 7)
                        {
                            // Example: Utilizado 0, Tipo.Id 7 and CuentaContable null or empty
                            // give Cuenta Contable. With CuentaContable set, that text is shown
                            // unchanged.
                            if (String.IsNullOrEmpty(CuentaContable))
                                return "Cuenta Contable";
                            else
                                return CuentaContable;
                        }
                        else
                            return "";
                    }
                    else
                        return "";
                }
                
            }
        }
        public String ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }
        #endregion
    }

    /// <summary>
    /// One used portion of a partial hand-over, with its own type and notes. Detalle points back to
    /// the hand-over line it belongs to. This is a plain class without change notification.
    /// </summary>
    public class EntregasParcialesaCajaGeneralUtilizado
    {
        int _id;
        decimal _utilizado;
        TipoEntregaParcial _tipo;
        String _observaciones;
        DetalleEntregasParcialesaCajaGeneral _detalle;

        #region Propiedades Principales

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public decimal Utilizado
        {
            get { return _utilizado; }
            set { _utilizado = value; }
        }

        #endregion
        #region Render

        /// <summary>
        /// Always formatted, so zero shows as 0.00. Unlike the hand-over line, it has no
        /// placeholder text.
        /// </summary>
        public String UtilizadoRender
        {
            get { return Utilizado.ToString("#,##0.00"); }
        }

        #endregion

        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public DetalleEntregasParcialesaCajaGeneral Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }

    /// <summary>
    /// Deposit from an earlier day. Pagado is the part paid so far, kept separately from Importe.
    /// </summary>
    public class DetalleDepositosDiasAnterioresCajaGeneral
    {
        int _id;
        DateTime _fecha;
        SucursalDTO _sucursal;
        decimal _importe;
        String _concepto;
        decimal _pagado;
        TipoEntregaParcial _tipo;
        CorteGlobal _corteGlobal;

        #region Propiedades Principales

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public decimal Pagado
        {
            get { return _pagado; }
            set { _pagado = value; }
        }

        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set { _corteGlobal = value; }
        }

        #endregion

        #region Render
        public String FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Any nonzero Pagado is formatted as money, while exactly zero shows Agregar instead. Tipo
        /// plays no part here. Example: Pagado 0 gives Agregar, and Pagado 80.5 gives 80.50.
        /// </summary>
        public String PagadoRender
        {
            get {
                if (Pagado != 0)
                {
                    return Pagado.ToString("#,##0.00");
                }
                else
                {
                    return "Agregar";
                }
            }
        }

        public String ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }
        #endregion
    }

    /// <summary>
    /// Item from earlier days still pending proof. It carries no paid or used figure, only Importe.
    /// </summary>
    public class DetallePorComprobarCajaGeneralDiasAnteriores
    {
        int _id;
        DateTime _fecha;
        SucursalDTO _sucursal;
        decimal _importe;
        String _concepto;
        TipoEntregaParcial _tipo;
        CorteGlobal _corteGlobal;

        #region Propiedades Principales

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set { _corteGlobal = value; }
        }

        #endregion

        #region Render
        public String FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }

        public String ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }
        #endregion
    }

    /// <summary>
    /// Cashier's current balance line. It has no paid or used figure, so ImporteRender is its only
    /// money text.
    /// </summary>
    public class DetalleSaldoActualCajera
    {
        int _id;
        DateTime _fecha;
        SucursalDTO _sucursal;
        decimal _importe;
        TipoEntregaParcial _tipo;
        String _concepto;
        CorteGlobal _corteGlobal;

        #region Propiedades Principales

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set { _corteGlobal = value; }
        }

        #endregion

        #region Render

        public String FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }

        public String ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }

        #endregion
    }
}
