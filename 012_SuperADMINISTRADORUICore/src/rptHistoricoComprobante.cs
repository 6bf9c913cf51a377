/*
 * Holds the parameters of a report request as notifying properties. These include cashier, seller,
 * client, company, branch, group and account text, type, state and content codes, a date range,
 * two day numbers, two folio and series pairs, two ordering codes, and two boolean switches. Each
 * setter stores the value and calls RaisePropertyChange with its literal name. Nothing
 * cross-checks the values.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptHistoricoComprobante : PropertyChange
    {
        private string _cajero;
        public string Cajero
        {
            get { return _cajero; }
            set { _cajero = value; RaisePropertyChange("Cajero"); }
        }
        /// <summary>
        /// Tipo, Estado and Contenido are plain integer codes with no range check; each is 0 until
        /// assigned.
        /// </summary>
        private int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        private int _estado;
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        /// <summary>
        /// Both range ends are non-nullable DateTime values that default to DateTime.MinValue. An
        /// unset range therefore cannot be told apart from a real minimum date, and no order
        /// between the two dates is checked.
        /// </summary>
        private DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        private DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        /// <summary>
        /// Dia1 and Dia2 are separate ints with no range or order check, and both default to 0.
        /// </summary>
        private int _dia1;
        public int Dia1
        {
            get { return _dia1; }
            set { _dia1 = value; RaisePropertyChange("Dia1"); }
        }
        /// <summary>
        /// SoloInconsistencias and Agrupar are independent switches that default to false.
        /// </summary>
        private bool _soloInconsistencias;
        public bool SoloInconsistencias
        {
            get { return _soloInconsistencias; }
            set { _soloInconsistencias = value; RaisePropertyChange("SoloInconsistencias"); }
        }
        private int _dia2;
        public int Dia2
        {
            get { return _dia2; }
            set { _dia2 = value; RaisePropertyChange("Dia2"); }
        }
        /// <summary>
        /// FolioAnticipo and SerieAnticipo are stored apart from the general Folio and Serie
        /// properties further down, so setting one pair leaves the other pair unchanged.
        /// </summary>
        private string _folioAnticipo;
        public string FolioAnticipo
        {
            get { return _folioAnticipo; }
            set { _folioAnticipo = value; RaisePropertyChange("FolioAnticipo"); }
        }
        private string _serieAnticipo;
        public string SerieAnticipo
        {
            get { return _serieAnticipo; }
            set { _serieAnticipo = value; RaisePropertyChange("SerieAnticipo"); }
        }
        /// <summary>
        /// Ordenado2 is declared before Ordenado. Both are ints defaulting to 0, and neither is
        /// checked against the other.
        /// </summary>
        private int _ordenado2;
        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); }
        }
        private int _ordenado;
        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value; RaisePropertyChange("Ordenado"); }
        }
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        private bool _agrupar;
        public bool Agrupar
        {
            get { return _agrupar; }
            set { _agrupar = value; RaisePropertyChange("Agrupar"); }
        }
        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        private string _grupo;
        public string Grupo
        {
            get { return _grupo; }
            set { _grupo = value; RaisePropertyChange("Grupo"); }
        }
        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }
        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }
        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        private string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }
        /// <summary>
        /// PagosNegativos is a string, not a bool, so any yes-or-no meaning depends on the text
        /// that is stored.
        /// </summary>
        private string _pagosNegativos;
        public string PagosNegativos
        {
            get { return _pagosNegativos; }
            set { _pagosNegativos = value; RaisePropertyChange("PagosNegativos"); }
        }
    }
}
