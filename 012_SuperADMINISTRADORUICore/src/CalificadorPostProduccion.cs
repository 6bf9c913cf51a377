/*
 * Holds one quality grade applied to a post-production detail line: the grader, a reference key
 * and text, a numeric value, an ordering number, the grading date, and three read-only strings
 * formatted for display. Unlike the other records in this namespace it does not derive from
 * PropertyChange, so none of its setters notify a bound view.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    #region class CalificaPostProduccionDetalle

    public class CalificaPostProduccionDetalle
    {
        private Int64 _id;
        private PostProduccionDetalle _postProduccionDetalle;
        private CalificadordeProductoTerminado _calificadordeProductoTerminado;
        private String _claveReferencia;
        private String _referencia;
        private Decimal _valor;
        private Int32 _order;
        private DateTime _fechaCalidad;

        /// <summary>
        /// The null check always passes on a new object, so every instance starts with an empty
        /// grader object instead of null.
        /// </summary>
        public CalificaPostProduccionDetalle()
        {
            if (CalificadordeProductoTerminado == null) CalificadordeProductoTerminado = new CalificadordeProductoTerminado();
        }

        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }
        public PostProduccionDetalle PostProduccionDetalle
        {
            get { return _postProduccionDetalle; }
            set
            {
                _postProduccionDetalle = value;
            }
        }
        public CalificadordeProductoTerminado CalificadordeProductoTerminado
        {
            get { return _calificadordeProductoTerminado; }
            set
            {
                _calificadordeProductoTerminado = value;
            }
        }

        public String ClaveReferencia
        {
            get { return _claveReferencia; }
            set
            {
                _claveReferencia = value; 
            }
        }

        public String Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public Decimal Valor { get { return _valor; } set { _valor = value; } }
        public Int32 Order { get { return _order; } set { _order = value; } }
        public DateTime FechaCalidad { get { return _fechaCalidad; } set { _fechaCalidad = value; } }


        /// <summary>
        /// Returns the grader's Nombre, or an empty string if the grader was later set to null.
        /// </summary>
        public String CalificadordeProduccionRender
        {
            get {
                if (CalificadordeProductoTerminado != null)
                {
                    return CalificadordeProductoTerminado.Nombre;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// A zero value shows as blank so empty grades leave the cell empty. Otherwise the value
        /// gets grouping and two to five decimals, so 1234.5 gives 1,234.50 and 0.123456 gives
        /// 0.12346.
        /// </summary>
        public String ValorRender
        {
            get
            {
                if (Valor != 0.00M)
                {
                    return Valor.ToString("#,##0.00###");
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Day, month and four-digit year, with the slash replaced by the current culture's date
        /// separator. An unset date gives 01/01/0001.
        /// </summary>
        public String FechaCalidadRender
        {
            get
            {
                return FechaCalidad.ToString("dd/MM/yyyy");
            }
        }
    }

    #endregion

    #region class ListaCalificaPostProduccionDetalle

    /// <summary>
    /// Typed observable collection of grade records.
    /// </summary>
    public class ListaCalificaPostProduccionDetalle : ObservableCollection<CalificaPostProduccionDetalle>
    {

    }
    #endregion
}
