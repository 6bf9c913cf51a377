/*
 * Holds one CorteCajaDesgloseEntregaParcial line: an Id, an Importe, Observaciones, a
 * TipoEntregaParcial and a link to its CorteCajaGeneral, plus two read-only texts for display.
 * ListaCorteCajaDesgloseEntregaParcial groups such lines in an ObservableCollection. The class
 * does not derive from PropertyChange, so setting a property only stores the value and notifies
 * nothing.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaDesgloseEntregaParcial{

        #region ... Atributos ...

        private long _id;
        private decimal _importe;
        private string _observaciones;
        private TipoEntregaParcial _tipo;
        private CorteCajaGeneral _corteCaja;

        #endregion

        #region ... Propiedades ...
        public long Id
        {
            get
            {
                return this._id;
            }

            set
            {
                // The setters for Id, Importe, Observaciones and Tipo assign only when the new
                // value differs, and nothing else happens in either case.
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        public decimal Importe
        {
            get
            {
                return this._importe;
            }

            set
            {
                if ((this._importe != value))
                {
                    this._importe = value;
                }
            }
        }

        public string Observaciones
        {
            get
            {
                return this._observaciones;
            }

            set
            {
                if ((this._observaciones != value))
                {
                    this._observaciones = value;
                }
            }
        }

        public TipoEntregaParcial Tipo
        {
            get
            {
                return this._tipo;
            }

            set
            {
                if ((this._tipo != value))
                {
                    this._tipo = value;
                }
            }
        }

        public string ImporteRender
        {
            get
            {
                // Uses digit grouping and two decimals in the current culture, e.g. 1234.5 gives
                // 1,234.50 where the comma groups thousands.
                return this.Importe.ToString("#,##0.00"); 
            }
        }

        public string ImprimirRender
        {
            get
            {
                // Returns the same relative image path for every instance, whatever the field
                // values are.
                return "Content/Imagenes/BarraBotones/imprimir.png";
            }
        }
        public virtual CorteCajaGeneral CorteCaja
        {
            get
            {
                return this._corteCaja;
            }
            set
            {
                _corteCaja = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Raises CollectionChanged when lines are added or removed, but not when a line's own values
    /// change.
    /// </summary>
    public class ListaCorteCajaDesgloseEntregaParcial : ObservableCollection<CorteCajaDesgloseEntregaParcial> { }
}
