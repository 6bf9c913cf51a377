/*
 * Holds one summary line of a download: a text, a number kept as a string, an EsRFC flag and an
 * int total, with plain get and set and no serialization attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ResumenDescarga
    {
        #region [ Variables ]

        private string _texto;
        /// <summary>
        /// Kept as a string, so leading zeros or other characters survive exactly as given; it is
        /// not linked to _total.
        /// </summary>
        private string _numero;
        private Boolean _esRFC;
        private int _total;


        #endregion [ Variables ]

        #region [ Metodos ]

        public string Texto
        {
            get
            {
                return _texto;
            }
            set
            {
                _texto = value;
            }
        }

        public string Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
            }
        }

        public Boolean EsRFC
        {
            get
            {
                return _esRFC;
            }
            set
            {
                _esRFC = value;
            }
        }

        public int Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }

        #endregion [ Metodos ]
    }

}
