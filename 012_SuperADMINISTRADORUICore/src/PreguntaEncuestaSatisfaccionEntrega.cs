/*
 * Describes one survey question: id, key, name, a Califica110 value, a CalificaSiNo answer, a
 * reason text and three flags. It adds read-only texts that turn the flags into "SI" or "NO" for
 * display. It does not derive from PropertyChange, so neither its setters nor its Render texts
 * raise change notices. A collection subclass holds the questions.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PreguntaEncuestaSatisfaccionEntrega
    {
        #region PROPIEDADES

        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Califica110 is a plain int with no range check here, so any value, including 0 or a
        /// negative, is stored as given.
        /// </summary>
        private int _califica110;
        /// <summary>
        /// CalificaSiNo has no Render text; only SaleEnEncuesta, TipoSiNo and TipoCalifica110 get
        /// one.
        /// </summary>
        private bool _calificaSiNo;
        /// <summary>
        /// PorqueCalificaAsi is free text and is null until set.
        /// </summary>
        private string _porqueCalificaAsi;
        private bool _saleEnEncuesta;
        /// <summary>
        /// TipoSiNo and TipoCalifica110 are independent flags, and nothing stops both being true or
        /// both false at once.
        /// </summary>
        private bool _tipoSiNo;
        private bool _tipoCalifica110;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }

        public int Califica110
        {
            get
            {
                return _califica110;
            }
            set
            {
                _califica110 = value;
            }
        }

        public bool CalificaSiNo
        {
            get
            {
                return _calificaSiNo;
            }
            set
            {
                _calificaSiNo = value;
            }
        }

        public string PorqueCalificaAsi
        {
            get
            {
                return _porqueCalificaAsi;
            }
            set
            {
                _porqueCalificaAsi = value;
            }
        }

        public bool SaleEnEncuesta
        {
            get
            {
                return _saleEnEncuesta;
            }
            set
            {
                _saleEnEncuesta = value;
            }
        }

        public bool TipoSiNo
        {
            get
            {
                return _tipoSiNo;
            }
            set
            {
                _tipoSiNo = value;
            }
        }

        public bool TipoCalifica110
        {
            get
            {
                return _tipoCalifica110;
            }
            set
            {
                _tipoCalifica110 = value;
            }
        }

        /// <summary>
        /// Maps the SaleEnEncuesta flag to text: false gives "NO" and true gives "SI". The other
        /// two Render properties apply the same rule to their own flags.
        /// </summary>
        public string SaleEnEncuestaRender
        {
            get
            {
                if (!_saleEnEncuesta)
                    return "NO";
                else
                    return "SI";
            }
        }

        public string TipoSiNoRender
        {
            get
            {
                if (!_tipoSiNo)
                    return "NO";
                else
                    return "SI";
            }
        }

        public string TipoCalifica110Render
        {
            get
            {
                if (!_tipoCalifica110)
                    return "NO";
                else
                    return "SI";
            }
        }
        #endregion 
    }

    public class ListaPreguntaEncuestaSatisfaccionEntrega : ObservableCollection<PreguntaEncuestaSatisfaccionEntrega>
    {
    }
}
