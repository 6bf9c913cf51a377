/*
 * Holds one manually captured yearly record for an IndicadordeOperacion: the year in Anio, one
 * integer per month in Mes1 through Mes12, and a Modificado timestamp. A collection type for lists
 * of such records is also declared. Every property setter stores the value in its backing field
 * and then calls RaisePropertyChange, inherited from PropertyChange, with the property's own name.
 * Each assignment therefore produces one notification, even when the new value equals the old one.
 * Nothing checks the values: months can be negative, Anio can be zero, and the indicator reference
 * can be null.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class IndicadorAnualCapturaManual : PropertyChange
    {
        int _id;
        /// <summary>
        /// Backs the IndicadordeOperacion property despite its different name, and stays null until
        /// assigned.
        /// </summary>
        IndicadordeOperacion _controldeIndicadordeOperacion;
        int _anio;
        /// <summary>
        /// Mes1 through Mes12 are separate fields rather than an array, so code that walks the
        /// months must name each property in turn. All of them start at 0.
        /// </summary>
        int _mes1;
        int _mes2;
        int _mes3;
        int _mes4;
        int _mes5;
        int _mes6;
        int _mes7;
        int _mes8;
        int _mes9;
        int _mes10;
        int _mes11;
        int _mes12;
        /// <summary>
        /// Starts as default(DateTime), which is DateTime.MinValue, until assigned; nothing here
        /// updates it when the other properties change.
        /// </summary>
        System.DateTime _modificado;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                // The field is written before the notification, so a handler that reads Id back
                // during the event already sees the new value. The same order holds in every
                // setter below.
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public IndicadordeOperacion IndicadordeOperacion
        {
            get
            {
                return _controldeIndicadordeOperacion;
            }
            set
            {
                _controldeIndicadordeOperacion = value;
                // The notified name is the property's, not the field's, so renaming the property
                // means editing this string as well.
                RaisePropertyChange("IndicadordeOperacion");
            }
        }
        public int Anio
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
        public int Mes1
        {
            get
            {
                return _mes1;
            }
            set
            {
                _mes1 = value;
                RaisePropertyChange("Mes1");
            }
        }
        public int Mes2
        {
            get
            {
                return _mes2;
            }
            set
            {
                _mes2 = value;
                RaisePropertyChange("Mes2");
            }
        }
        public int Mes3
        {
            get
            {
                return _mes3;
            }
            set
            {
                _mes3 = value;
                RaisePropertyChange("Mes3");
            }
        }
        public int Mes4
        {
            get
            {
                return _mes4;
            }
            set
            {
                _mes4 = value;
                RaisePropertyChange("Mes4");
            }
        }
        public int Mes5
        {
            get
            {
                return _mes5;
            }
            set
            {
                _mes5 = value;
                RaisePropertyChange("Mes5");
            }
        }
        public int Mes6
        {
            get
            {
                return _mes6;
            }
            set
            {
                _mes6 = value;
                RaisePropertyChange("Mes6");
            }
        }
        public int Mes7
        {
            get
            {
                return _mes7;
            }
            set
            {
                _mes7 = value;
                RaisePropertyChange("Mes7");
            }
        }
        public int Mes8
        {
            get
            {
                return _mes8;
            }
            set
            {
                _mes8 = value;
                RaisePropertyChange("Mes8");
            }
        }
        public int Mes9
        {
            get
            {
                return _mes9;
            }
            set
            {
                _mes9 = value;
                RaisePropertyChange("Mes9");
            }
        }
        public int Mes10
        {
            get
            {
                return _mes10;
            }
            set
            {
                _mes10 = value;
                RaisePropertyChange("Mes10");
            }
        }
        public int Mes11
        {
            get
            {
                return _mes11;
            }
            set
            {
                _mes11 = value;
                RaisePropertyChange("Mes11");
            }
        }
        public int Mes12
        {
            get
            {
                return _mes12;
            }
            set
            {
                _mes12 = value;
                RaisePropertyChange("Mes12");
            }
        }
        public System.DateTime Modificado
        {
            get
            {
                return _modificado;
            }
            set
            {
                _modificado = value;
                RaisePropertyChange("Modificado");
            }
        }

        public IndicadorAnualCapturaManual()
        {
        }

        public IndicadorAnualCapturaManual(int id)
        {
            // Assigns through the setter, so constructing with an id already raises one change
            // notification for Id.
            this.Id = id;
        }
    }
    /// <summary>
    /// Adds no members. It raises collection-changed events when records are added or removed,
    /// while edits to a record's months are reported only by that record's own notifications.
    /// </summary>
    public class ListaIndicadorAnualCapturaManual : ObservableCollection<IndicadorAnualCapturaManual>
    {
    }
}
