/*
 * Item with an id, a display text and an integer value, with changes reported. Each setter passes
 * the lowercase property name, spelled exactly as declared, to RaisePropertyChange.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RutaDistancia : PropertyChange
    {
        private int _id;
        private String _text;
        private int _value;

        public int id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                RaisePropertyChange("id");
            }
        }

        public String text
        {
            get
            {
                return _text;
            }

            set
            {
                _text = value;
                RaisePropertyChange("text");
            }
        }

        public int value
        {
            get
            {
                return _value;
            }

            set
            {
                // Inside this setter, value is the incoming assigned value, not the property of
                // the same name. Reaching the property itself would need this.value.
                _value = value;
                RaisePropertyChange("value");
            }
        }

    }
}
