/*
 * Describes a currency by its key, name, type, language number, singular and plural names, cents
 * legend, standard code, rounding digit count, the NoManejarEnVentas flag, and links to
 * InformacionGenerica and MonedaSAT, all serialized as data members. Two computed report
 * properties sit beside these and are not data members. One wraps the InformacionGenerica detail
 * in an HTML font tag, and the other turns the Idioma number into a language name. Clave, Nombre
 * and TipoMoneda also carry Description attribute strings. ListaMoneda holds these objects in an
 * observable collection.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Text;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Summary description for Moneda.
    /// </summary>
    /// 
    [DataContractAttribute]
    public class Moneda
    {
        private InformacionGenerica _informacionGenerica;
        private int _id;
        private int _clave;
        private string _nombre;
        private TipoMoneda _tipoMoneda;
        private int _idioma;
        private string _nombreSingular;
        private string _nombrePlural;
        private string _leyendaCentavos;
        private string _claveEstandarMoneda;
        /// <summary>
        /// Only stored; nothing in this class rounds with this digit count.
        /// </summary>
        private int _numeroDecimalesRedondear;
        private bool _noManejarEnVentas;
        private MonedaSAT _monedaSAT;

        //**********
        //ATRIBUTOS
        //**********
        #region Propiedades

        [DataMemberAttribute]
        public bool NoManejarEnVentas
        {
            get { return _noManejarEnVentas; }
            set { _noManejarEnVentas = value; }
        }

        [DataMemberAttribute]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMemberAttribute]
        [Description("Moneda@3@true@0|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMemberAttribute]
        [Description("Nombre@0@false@1|16")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// Representa la clase o tipo de Moneda
        /// </summary>
        [DataMemberAttribute]
        [Description("Clase@0@false@2|15|Nombre")]
        public TipoMoneda TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }

        [DataMemberAttribute]
        public int Idioma
        {
            get { return _idioma; }
            set { _idioma = value; }
        }

        [DataMemberAttribute]
        public string NombreSingular
        {
            get { return _nombreSingular; }
            set { _nombreSingular = value; }
        }

        [DataMemberAttribute]
        public string NombrePlural
        {
            get { return _nombrePlural; }
            set { _nombrePlural = value; }
        }

        [DataMemberAttribute]
        public string LeyendaCentavos
        {
            get { return _leyendaCentavos; }
            set { _leyendaCentavos = value; }
        }

        [DataMemberAttribute]
        public string ClaveEstandarMoneda
        {
            get { return _claveEstandarMoneda; }
            set { _claveEstandarMoneda = value; }
        }

        [DataMemberAttribute]
        public int NumeroDecimalesRedondear
        {
            get { return _numeroDecimalesRedondear; }
            set { _numeroDecimalesRedondear = value; }
        }

        [DataMemberAttribute]
        public MonedaSAT MonedaSAT
        {
            get { return _monedaSAT; }
            set { _monedaSAT = value; }
        }

        #endregion Propiedades

        #region Campos Calculados

        /// <summary>
        /// Wraps InformacionGenerica.DetalleReporteCompleto in a FONT element styled Arial 8pt.
        /// InformacionGenerica must be set before this is read, because a null reference here
        /// throws NullReferenceException. The setter is empty, so assignments are ignored.
        /// </summary>
        public string DetalleReporteCompleto {
            get {
                StringBuilder strb = new StringBuilder();
                strb.Append("<FONT style=\"font-family:Arial;font-size:8pt\" >");
                strb.Append(this.InformacionGenerica.DetalleReporteCompleto);
                strb.Append("</FONT>");
                return strb.ToString();
            }
            set { }
        }

        public string IdiomaReporteCompleto
        {
            get
            {
                // Only Idioma 1 yields "Español"; every other value, including the default 0,
                // yields "Inglés".
                return Idioma == 1 ? "Español" : "Inglés";
            }
            set { }
        }

        #endregion

        #region Constructores

        public Moneda() { }

        /// <summary>
        /// Sets only Id; every other field stays at its default, InformacionGenerica included, so
        /// DetalleReporteCompleto cannot be read until InformacionGenerica is assigned.
        /// </summary>
        public Moneda(int id) { Id = id; }
        #endregion
    }

    /// <summary>
    /// Observable list of currencies that raises change notifications when items are added, removed
    /// or replaced.
    /// </summary>
    public class ListaMoneda : ObservableCollection<Moneda> { }
}
