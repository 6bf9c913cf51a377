/*
 * Holds one CSDContabilidad record for binding: Id and Clave, a Nombre, an optional
 * VigDesde/VigHasta range, NoSerie, the RutaCer and RutaKey strings, Contrasena and the owning
 * EmpresaDTO. Each settable property except the two render properties stores its value and then
 * calls RaisePropertyChange with its own name. The render properties build display text from the
 * nullable dates each time they are read.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CSDContabilidad : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private DateTime? _vigDesde;
        private DateTime? _vigHasta;
        private string _noSerie;
        private string _rutaCer;
        private string _rutaKey;
        private string _contrasena;
        private EmpresaDTO _empresa;

        /// <summary>
        /// The constructor assigns through the public setters, so RaisePropertyChange runs for
        /// Empresa and Nombre while the object is still being built. Both fields start null, so
        /// every new instance gets an empty EmpresaDTO and an empty Nombre instead of null.
        /// </summary>
        public CSDContabilidad()
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if(Nombre==null)
            {
                Nombre = "";
            }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        public DateTime? VigDesde
        {
            get { return _vigDesde; }
            set { _vigDesde = value; RaisePropertyChange("VigDesde"); }
        }
        /// <summary>
        /// Built on each read from VigDesde. It is an empty string when VigDesde is null; otherwise
        /// it is day, month and four-digit year with leading zeros. The slash in the pattern
        /// becomes the current culture's date separator. The setter discards whatever is assigned.
        /// </summary>
        public string VigDesdeRender
        {
            get 
            {
                string Valor = "";
                if (VigDesde != null)
                    Valor = VigDesde.Value.ToString("dd/MM/yyyy");
                return Valor;
            }
            set {}
        }
        public DateTime? VigHasta
        {
            get { return _vigHasta; }
            set { _vigHasta = value; RaisePropertyChange("VigHasta"); }
        }
        /// <summary>
        /// Same rule as VigDesdeRender, applied to VigHasta.
        /// </summary>
        public string VigHastaRender
        {
            get
            {
                string Valor = "";
                if (VigHasta != null)
                    Valor = VigHasta.Value.ToString("dd/MM/yyyy");
                return Valor;
            }
            set { }
        }
        public string NoSerie
        {
            get { return _noSerie; }
            set { _noSerie = value; RaisePropertyChange("NoSerie"); }
        }
        public string RutaCer
        {
            get { return _rutaCer; }
            set { _rutaCer = value; RaisePropertyChange("RutaCer"); }
        }
        public string RutaKey
        {
            get { return _rutaKey; }
            set { _rutaKey = value; RaisePropertyChange("RutaKey"); }
        }
        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; RaisePropertyChange("Contrasena"); }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
    }
}
