/*
 * Holds one shipping-platform configuration: nine day counts for the stages of moving a platform
 * between origin, port and branches and back, ten free text slots and nine user slots. It is a
 * plain class with no DataContract attributes and no constructor, so ints start at 0 and strings
 * at null. How it serializes depends on the serializer's defaults. Each property is a one-line
 * pass-through to its field, and no stage count is validated or combined here.
 */
using System.ServiceModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
namespace SuperADMINISTRADOR.Core
{
	public class ConfiguracionEnvioPlataforma
    {
        /// <summary>
        /// Nothing rejects a negative day count. A stage that is never assigned reads 0, the same
        /// as a stage that takes zero days.
        /// </summary>
        private int _id;
        private int _nDiasPuertoDestino;
        private int _nDiasSucursalVaAlPuerto;
        private int _nDiasSucursalEnviaASucursales;
        private int _nDiasSucursalDestinoRecibeMercancia;
        private int _nDiasDevolverPlataforma;
        private int _nDiasPlataformaLlegaCiudadDelPuerto;
        /// <summary>
        /// The capital LL in this name also appears in the property
        /// NDiasPlataformaLLegaAlPuertoParaRegresar, and any reference to it must match that
        /// spelling exactly.
        /// </summary>
        private int _nDiasPlataformaLLegaAlPuertoParaRegresar;
        private int _nDiasPuertoRegresaPlataformaAlOrigen;
        private int _nDiasPlataformaLlegaAlOrigen;


        /// <summary>
        /// Ten numbered text slots, each independent of the others and null until set.
        /// </summary>
        private string _texto1;
        private string _texto2;
        private string _texto3;
        private string _texto4;
        private string _texto5;
        private string _texto6;
        private string _texto7;
        private string _texto8;
        private string _texto9;
        private string _texto10;

        /// <summary>
        /// There are nine user slots, one fewer than the text slots, so Texto10 has no Usuario10.
        /// Any code that pairs the two by number has to stop at 9.
        /// </summary>
        private string _usuario1;
        private string _usuario2;
        private string _usuario3;
        private string _usuario4;
        private string _usuario5;
        private string _usuario6;
        private string _usuario7;
        private string _usuario8;
        private string _usuario9;


       /// <summary>
       /// Each getter returns its field and each setter overwrites it, with no side effects or
       /// change notification.
       /// </summary>
       public int Id{get {return _id;}set{_id = value;}}
       public int NDiasPuertoDestino{get {return _nDiasPuertoDestino;}set{_nDiasPuertoDestino = value;}}
       public int NDiasSucursalVaAlPuerto{get {return _nDiasSucursalVaAlPuerto;}set{_nDiasSucursalVaAlPuerto = value;}}
       public int NDiasSucursalEnviaASucursales{get {return _nDiasSucursalEnviaASucursales;}set{_nDiasSucursalEnviaASucursales = value;}}
       public int NDiasSucursalDestinoRecibeMercancia{get {return _nDiasSucursalDestinoRecibeMercancia;}set{_nDiasSucursalDestinoRecibeMercancia = value;}}
       public int NDiasDevolverPlataforma{get {return _nDiasDevolverPlataforma;}set{_nDiasDevolverPlataforma = value;}}
       public int NDiasPlataformaLlegaCiudadDelPuerto{get {return _nDiasPlataformaLlegaCiudadDelPuerto;}set{_nDiasPlataformaLlegaCiudadDelPuerto = value;}}
       public int NDiasPlataformaLLegaAlPuertoParaRegresar{get {return _nDiasPlataformaLLegaAlPuertoParaRegresar;}set{_nDiasPlataformaLLegaAlPuertoParaRegresar = value;}}
       public int NDiasPuertoRegresaPlataformaAlOrigen{get {return _nDiasPuertoRegresaPlataformaAlOrigen;}set{_nDiasPuertoRegresaPlataformaAlOrigen = value;}}
       public int NDiasPlataformaLlegaAlOrigen{get {return _nDiasPlataformaLlegaAlOrigen;}set{_nDiasPlataformaLlegaAlOrigen = value;}}
       public string Texto1{get {return _texto1;}set{_texto1 = value;}}
       public string Texto2{get {return _texto2;}set{_texto2 = value;}}
       public string Texto3{get {return _texto3;}set{_texto3 = value;}}
       public string Texto4{get {return _texto4;}set{_texto4 = value;}}
       public string Texto5{get {return _texto5;}set{_texto5 = value;}}
       public string Texto6{get {return _texto6;}set{_texto6 = value;}}
       public string Texto7{get {return _texto7;}set{_texto7 = value;}}
       public string Texto8{get {return _texto8;}set{_texto8 = value;}}
       public string Texto9{get {return _texto9;}set{_texto9 = value;}}
       public string Texto10{get {return _texto10;}set{_texto10 = value;}}
       public string Usuario1{get {return _usuario1;}set{_usuario1 = value;}}
       public string Usuario2{get {return _usuario2;}set{_usuario2 = value;}}
       public string Usuario3{get {return _usuario3;}set{_usuario3 = value;}}
       public string Usuario4{get {return _usuario4;}set{_usuario4 = value;}}
       public string Usuario5{get {return _usuario5;}set{_usuario5 = value;}}
       public string Usuario6{get {return _usuario6;}set{_usuario6 = value;}}
       public string Usuario7{get {return _usuario7;}set{_usuario7 = value;}}
       public string Usuario8{get {return _usuario8;}set{_usuario8 = value;}}
       public string Usuario9{get {return _usuario9;}set{_usuario9 = value;}}
	}
}
