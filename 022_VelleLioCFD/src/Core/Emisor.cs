/*
 * Holds an issuer's data in memory as plain properties over private fields: Rfc and Nombre
 * strings, two location objects, a ListaRegimen collection and a separate regime key and name
 * pair. No setter checks its value and no XML attributes are applied, so every value is stored
 * exactly as given.
 */
namespace VelleLio.CFD.Core
{
    public class Emisor
    {
        private string _rfc;
        private string _nombre;
        private t_UbicacionFiscal _domicilioFiscal;
        private t_Ubicacion _expedidoEn;
        /// <summary>
        /// Regimenes and the single RegimenFiscalClave/RegimenFiscalNombre pair are set
        /// independently; nothing here keeps them consistent.
        /// </summary>
        private ListaRegimen _regimenes;
        private string _regimenFiscalClave;        
        private string _regimenFiscalNombre;
        public string RegimenFiscalNombre
        {
            get { return this._regimenFiscalNombre; }
            set { this._regimenFiscalNombre = value; }
        }
        public string RegimenFiscalClave
        {
            get { return this._regimenFiscalClave; }
            set { this._regimenFiscalClave = value; }
        }

        public string Rfc
        {
            get { return this._rfc; }
            set { this._rfc = value; }
        }
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        public t_UbicacionFiscal DomicilioFiscal
        {
            get { return this._domicilioFiscal; }
            set { this._domicilioFiscal = value; }
        }
        public t_Ubicacion ExpedidoEn
        {
            get { return this._expedidoEn; }
            set { this._expedidoEn = value; }
        }
        public ListaRegimen Regimenes
        {
            get { return this._regimenes; }
            set { this._regimenes = value; }
        }
    }
}
