/*
 * Models a debtor with a key, name, RFC, address, person type and an Actualizado flag, raising
 * change notifications from its setters. DirecconCompleta turns the linked Direccion's report text
 * into the display form. It uses an empty string when there is no address or when the report text
 * is only the postal-code label. ImagenRender gives every debtor the same icon path.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Deudor : PropertyChange
    {
        private int _id;        
        private int _clave;
        private String _nombre;
        private String _rfc;
        private Direccion _direccion;
        private String _direcconCompleta;        
        private enumTipoPersonaPagare _tipoPersona;
        private bool _actualizado;

        /// <summary>
        /// Virtual, so a subclass may replace how the id is stored or notified.
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public String RFC
        {
            get { return _rfc; }
            set { _rfc = value; RaisePropertyChange("RFC"); }
        }

        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; RaisePropertyChange("Direccion"); }
        }

        public string ImagenRender
        {
            get { return "Content/css/iconos/equis.png"; }
        }

        public enumTipoPersonaPagare TipoPersona
        {
            get { return _tipoPersona; }
            set { _tipoPersona = value; RaisePropertyChange("TipoPersona"); }
        }

        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; RaisePropertyChange("Actualizado"); }
        }

        public string DirecconCompleta
        {
            // Always derived from Direccion at read time. It returns "" when there is no
            // Direccion, and "" when DireccionFormatoReporte equals exactly "C.P." followed by
            // four spaces. Otherwise it returns that report text unchanged.
            get 
            {
                if (this.Direccion != null)
                {
                    if (this.Direccion.DireccionFormatoReporte != "C.P.    ")
                    {
                        return this.Direccion.DireccionFormatoReporte;
                    }
                    else
                    {
                        return "";                        
                    }
                }
                else
                {
                    return "";                    
                }
                
            }
            set { _direcconCompleta = value; RaisePropertyChange("DirecconCompleta"); }
        }

        public Deudor()
        {
            _actualizado = false;
        }

        /// <summary>
        /// Goes through the Id setter, so "Id" is raised during construction. Actualizado is set to
        /// false explicitly, although that is also the field's default.
        /// </summary>
        public Deudor(int id)
        {
            this.Id = id;
            _actualizado = false;
        }

        /// <summary>
        /// Sets the field directly, so no notification is raised; Actualizado keeps its default of
        /// false.
        /// </summary>
        public Deudor(enumTipoPersonaPagare tipoPersona)
        {
            _tipoPersona = tipoPersona;
        }
    }

    public class ListaDeudor : ObservableCollection<Deudor>
    {
        public ListaDeudor() : base() { }
    }
}
