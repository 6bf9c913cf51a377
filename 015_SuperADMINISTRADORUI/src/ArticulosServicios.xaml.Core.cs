/*
 * Holds one cost line for an article (concept, quantity, unit cost, purchase entry date) and adds
 * read-only text properties that format those values for display. Importe is worked out from
 * quantity and cost on each read, not stored. The list class gathers rows in an observable
 * collection that reports added and removed rows, while the row class itself raises no
 * property-change events.
 */
using System;
using System.Collections.ObjectModel;

/// <summary>
/// Clase auxiliar para el manejo el control de costos por Articulo
/// </summary>
public class DetalleCostosporArticulo
{
    #region Miembros
    private long _idCon;
    private int _cuentaCon;
    private string _concepto;
    private decimal _cantidad;
    private decimal _costo;
    private DateTime _fechaEntradaCompra;
    #endregion
    #region Propiedades
    public string Concepto
    {
        get { return this._concepto; }
        set { this._concepto = value; }
    }
    public decimal Cantidad
    {
        get { return _cantidad; }
        set { _cantidad = value; }
    }
    public string CantidadRender
    {
        // The pattern always shows two decimals and at least one integer digit, with culture group
        // separators, e.g. 1234.5 gives "1,234.50" and 0 gives "0.00".
        get { return _cantidad.ToString("###,###,##0.00"); }
    }
    public decimal Costo
    {
        get { return _costo; }
        set { _costo = value; }
    }
    public string CostoRender
    {
        get { return _costo.ToString("###,###,##0.00"); }
    }
    public string Importe
    {
        // Rounded only when formatted, e.g. 3 × 12.505 = 37.515 shows as two decimals.
        get { return (_cantidad * _costo).ToString("###,###,##0.00"); }
    }
    public DateTime FechaEntradaCompra
    {
        get
        {
            return _fechaEntradaCompra;
        }

        set
        {
            _fechaEntradaCompra = value;
        }
    }
    public string FechaRender
    {
        // Uses the current culture's short date pattern, and an unset date shows as 1/1/0001.
        get { return _fechaEntradaCompra.ToShortDateString(); }
    }
    public long Id
    {

        get
        {
            return _idCon;
        }
        set
        {
            _idCon = value;
        }
    }
    public int ConceptoClave
    {

        get
        {
            return _cuentaCon;
        }
        set
        {
            // ConceptoClave is stored in the _cuentaCon field.
            _cuentaCon = value;
        }
    }
    #endregion
    #region Métodos

    #endregion
}
public class ListaDetalleCostosporArticulo : ObservableCollection<DetalleCostosporArticulo>
{
    #region Métodos
    #endregion
}
