/*
 * Holds one row of data as plain get/set properties over private fields, with no logic, validation
 * or serialization attributes. The row has company and branch identity, proveedor identity, and
 * three parallel blocks named Uno, Dos and Tres. Each block carries a document type id, clave and
 * nombre, a serie, a folio, an emission date and hour kept as strings, and an int day count. The
 * authorization dates use the suffixes 1, 2 and 3 instead. Nothing ties the blocks together, so
 * callers fill and read each one on its own, and a fresh instance has every numeric member at
 * zero.
 */
namespace SuperADMINISTRADOR.Core
{
    public class EvaluacionProveedorCompras
    {
        /// <summary>
        /// _empresaClave is an int while _sucursalClave and _ProveedorClave are strings, so a
        /// company key loses any leading zeros and cannot hold letters the way the other keys can.
        /// </summary>
        int _empresaId;
        int _empresaClave;
        /// <summary>
        /// _empresaNombre is the only string field without an initializer, so EmpresaNombre returns
        /// null until it is set, whereas every other string property starts as an empty string.
        /// </summary>
        string _empresaNombre;
        string _sucursalClave = "";
        string _sucursalNombre = "";
        int _sucursalId;
        int _ProveedorId;
        string _ProveedorClave = "";
        string _ProveedorNombre = "";
        int _TipoDocumentoUnoId;
        int _TipoDocumentoDosId;
        int _TipoDocumentoTresId;
        string _TipoDocumentoUnoClave = "";
        string _TipoDocumentoUnoNombre = "";
        string _TipoDocumentoDosClave = "";
        string _TipoDocumentoDosNombre = "";
        string _TipoDocumentoTresClave = "";
        string _TipoDocumentoTresNombre = "";
        string _serieDocumentoUno = "";
        string _serieDocumentoDos = "";
        string _serieDocumentoTres = "";
        /// <summary>
        /// Folios are long, so they can go beyond int range; with no separate flag, a zero folio
        /// cannot be told apart from one that was never assigned.
        /// </summary>
        long _folioDocumentoUno;
        long _folioDocumentoDos;
        long _folioDocumentoTres;
        /// <summary>
        /// Emission dates and hours are kept as strings with no parsing or format check, so
        /// whatever text the caller supplies comes back unchanged, and an unset value reads as an
        /// empty string rather than null.
        /// </summary>
        string _fechaEmisionDocumentoUno = "";
        string _fechaEmisionDocumentoDos = "";
        string _fechaEmisionDocumentoTres = "";
        string _horaEmisionDocumentoUno = "";
        string _horaEmisionDocumentoDos = "";
        string _horaEmisionDocumentoTres = "";
        /// <summary>
        /// The day counts are stored, not computed: nothing here derives them from the emission
        /// dates, so a caller that changes a date must update the matching count itself.
        /// </summary>
        int _diasEmisionDocumentoUno;
        int _diasEmisionDocumentoDos;
        int _diasEmisionDocumentoTres;
        /// <summary>
        /// These three use the numeric suffixes 1, 2 and 3 instead of Uno, Dos and Tres, so a
        /// search for the Uno/Dos/Tres pattern will not find them; like the other date strings they
        /// start empty.
        /// </summary>
        string _fechaAutorizaDocto1="";
        string _fechaAutorizaDocto2="";
        string _fechaAutorizaDocto3="";
        /// <summary>
        /// Every property is a direct pass-through to its field and setters accept any value,
        /// including null for strings, so the empty-string defaults hold only until a caller
        /// assigns null.
        /// </summary>
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }
        public string SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        public int ProveedorId
        {
            get { return _ProveedorId; }
            set { _ProveedorId = value; }
        }
        public string ProveedorClave
        {
            get { return _ProveedorClave; }
            set { _ProveedorClave = value; }
        }
        public string ProveedorNombre
        {
            get { return _ProveedorNombre; }
            set { _ProveedorNombre = value; }
        }
        /// <summary>
        /// The three document-type blocks repeat the same Id, Clave and Nombre triple; a change to
        /// one block's shape has to be made in the other two to keep them parallel.
        /// </summary>
        public int TipoDocumentoUnoId
        {
            get { return _TipoDocumentoUnoId; }
            set { _TipoDocumentoUnoId = value; }
        }
        public string TipoDocumentoUnoClave
        {
            get { return _TipoDocumentoUnoClave; }
            set { _TipoDocumentoUnoClave = value; }
        }
        public string TipoDocumentoUnoNombre
        {
            get { return _TipoDocumentoUnoNombre; }
            set { _TipoDocumentoUnoNombre = value; }
        }
        public int TipoDocumentoDosId
        {
            get { return _TipoDocumentoDosId; }
            set { _TipoDocumentoDosId = value; }
        }
        public string TipoDocumentoDosClave
        {
            get { return _TipoDocumentoDosClave; }
            set { _TipoDocumentoDosClave = value; }
        }
        public string TipoDocumentoDosNombre
        {
            get { return _TipoDocumentoDosNombre; }
            set { _TipoDocumentoDosNombre = value; }
        }
        public int TipoDocumentoTresId
        {
            get { return _TipoDocumentoTresId; }
            set { _TipoDocumentoTresId = value; }
        }
        public string TipoDocumentoTresClave
        {
            get { return _TipoDocumentoTresClave; }
            set { _TipoDocumentoTresClave = value; }
        }
        public string TipoDocumentoTresNombre
        {
            get { return _TipoDocumentoTresNombre; }
            set { _TipoDocumentoTresNombre = value; }
        }
        public string SerieDocumentoUno
        {
            get { return _serieDocumentoUno; }
            set { _serieDocumentoUno = value; }
        }
        public string SerieDocumentoDos
        {
            get { return _serieDocumentoDos; }
            set { _serieDocumentoDos = value; }
        }
        public string SerieDocumentoTres
        {
            get { return _serieDocumentoTres; }
            set { _serieDocumentoTres = value; }
        }
        public long FolioDocumentoUno
        {
            get { return _folioDocumentoUno; }
            set { _folioDocumentoUno = value; }
        }
        public long FolioDocumentoDos
        {
            get { return _folioDocumentoDos; }
            set { _folioDocumentoDos = value; }
        }
        public long FolioDocumentoTres
        {
            get { return _folioDocumentoTres; }
            set { _folioDocumentoTres = value; }
        }
        public string FechaEmisionDocumentoUno
        {
            get { return _fechaEmisionDocumentoUno; }
            set { _fechaEmisionDocumentoUno = value; }
        }
        public string FechaEmisionDocumentoDos
        {
            get { return _fechaEmisionDocumentoDos; }
            set { _fechaEmisionDocumentoDos = value; }
        }
        public string FechaEmisionDocumentoTres
        {
            get { return _fechaEmisionDocumentoTres; }
            set { _fechaEmisionDocumentoTres = value; }
        }
        public string HoraEmisionDocumentoUno
        {
            get { return _horaEmisionDocumentoUno; }
            set { _horaEmisionDocumentoUno = value; }
        }
        public string HoraEmisionDocumentoDos
        {
            get { return _horaEmisionDocumentoDos; }
            set { _horaEmisionDocumentoDos = value; }
        }
        public string HoraEmisionDocumentoTres
        {
            get { return _horaEmisionDocumentoTres; }
            set { _horaEmisionDocumentoTres = value; }
        }
        public int DiasEmisionDocumentoUno
        {
            get { return _diasEmisionDocumentoUno; }
            set { _diasEmisionDocumentoUno = value; }
        }
        public int DiasEmisionDocumentoDos
        {
            get { return _diasEmisionDocumentoDos; }
            set { _diasEmisionDocumentoDos = value; }
        }
        public int DiasEmisionDocumentoTres
        {
            get { return _diasEmisionDocumentoTres; }
            set { _diasEmisionDocumentoTres = value; }
        }
        public string FechaAutorizaDocto1
        {
            get { return _fechaAutorizaDocto1; }
            set { _fechaAutorizaDocto1 = value; }
        }
        public string FechaAutorizaDocto2
        {
            get { return _fechaAutorizaDocto2; }
            set { _fechaAutorizaDocto2 = value; }
        }
        public string FechaAutorizaDocto3
        {
            get { return _fechaAutorizaDocto3; }
            set { _fechaAutorizaDocto3 = value; }
        }
    }
}
