/*
 * Holds one article row of a global stock table: the article key and name plus twenty-nine stock
 * columns, Existencia1 through Existencia29, all held as strings. Existencia1 to Existencia25 are
 * get/set properties over explicit backing fields, while Existencia26 to Existencia29 are
 * auto-properties whose fields the compiler supplies; callers see no difference between the two
 * kinds. Because the values are strings, no numeric type, rounding or formatting is imposed here,
 * and an unset column reads null rather than zero. Unlike several neighbouring classes, it carries
 * no DataContract attribute.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ExistenciaGlobal
    {
        /// <summary>
        /// ClaveArticulo and NombreArticulo identify the row, and nothing here requires them to be
        /// non-empty or unique across rows.
        /// </summary>
        private String _claveArticulo;
        private String _nombreArticulo;
        /// <summary>
        /// There are twenty-five fields numbered 1 to 25, one per explicit property. The class has
        /// no indexer or collection, so a column past 29 means adding another property.
        /// </summary>
        private String _existencia1;
        private String _existencia2;
        private String _existencia3;
        private String _existencia4;
        private String _existencia5;
        private String _existencia6;
        private String _existencia7;
        private String _existencia8;
        private String _existencia9;
        private String _existencia10;
        private String _existencia11;
        private String _existencia12;
        private String _existencia13;
        private String _existencia14;
        private String _existencia15;
        private String _existencia16;
        private String _existencia17;
        private String _existencia18;
        private String _existencia19;
        private String _existencia20;
        private String _existencia21;
        private String _existencia22;
        private String _existencia23;
        private String _existencia24;
        private String _existencia25;


        public String ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value;  }
        }

        public String NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value;  }
        }

        /// <summary>
        /// The four auto-properties are declared first and with set before get, which has no
        /// effect. Property declaration order in this class does not follow the numbers: it runs
        /// 26–29, then 11–25, then 1–10.
        /// </summary>
        public String Existencia26 {
            set;
            get;
        }

        public String Existencia27 {
            set;
            get;
        }

        public String Existencia28 {
            set;
            get;
        }

        public String Existencia29 {
            set;
            get;
        }

        /// <summary>
        /// Each explicit property reads and writes its own same-numbered field, pairing one to one
        /// for 1 through 25, so a mistyped field name in any accessor would silently swap columns.
        /// </summary>
        public String Existencia11
        {
            get { return _existencia11; }
            set { _existencia11 = value;  }
        }

        public String Existencia12
        {
            get { return _existencia12; }
            set { _existencia12 = value;  }
        }

        public String Existencia13
        {
            get { return _existencia13; }
            set { _existencia13 = value;  }
        }

        public String Existencia14
        {
            get { return _existencia14; }
            set { _existencia14 = value;  }
        }

        public String Existencia15
        {
            get { return _existencia15; }
            set { _existencia15 = value;  }
        }

        public String Existencia16
        {
            get { return _existencia16; }
            set { _existencia16 = value;  }
        }

        public String Existencia17
        {
            get { return _existencia17; }
            set { _existencia17 = value;  }
        }

        public String Existencia18
        {
            get { return _existencia18; }
            set { _existencia18 = value;  }
        }

        public String Existencia19
        {
            get { return _existencia19; }
            set { _existencia19 = value;  }
        }

        public String Existencia20
        {
            get { return _existencia20; }
            set { _existencia20 = value;  }
        }

        public String Existencia21
        {
            get { return _existencia21; }
            set { _existencia21 = value;  }
        }

        public String Existencia22
        {
            get { return _existencia22; }
            set { _existencia22 = value;  }
        }

        public String Existencia23
        {
            get { return _existencia23; }
            set { _existencia23 = value;  }
        }

        public String Existencia24
        {
            get { return _existencia24; }
            set { _existencia24 = value;  }
        }

        public String Existencia25
        {
            get { return _existencia25; }
            set { _existencia25 = value;  }
        }

        /// <summary>
        /// Columns 1 to 10 sit at the end of the class; their numbers, not their position, identify
        /// them.
        /// </summary>
        public String Existencia1
        {
            get { return _existencia1; }
            set { _existencia1 = value;  }
        }

        public String Existencia2
        {
            get { return _existencia2; }
            set { _existencia2 = value;  }
        }

        public String Existencia3
        {
            get { return _existencia3; }
            set { _existencia3 = value;  }
        }

        public String Existencia4
        {
            get { return _existencia4; }
            set { _existencia4 = value;  }
        }

        public String Existencia5
        {
            get { return _existencia5; }
            set { _existencia5 = value;  }
        }

        public String Existencia6
        {
            get { return _existencia6; }
            set { _existencia6 = value;  }
        }

        public String Existencia7
        {
            get { return _existencia7; }
            set { _existencia7 = value;  }
        }

        public String Existencia8
        {
            get { return _existencia8; }
            set { _existencia8 = value;  }
        }

        public String Existencia9
        {
            get { return _existencia9; }
            set { _existencia9 = value;  }
        }

        public String Existencia10
        {
            get { return _existencia10; }
            set { _existencia10 = value;  }
        }
     }
}
