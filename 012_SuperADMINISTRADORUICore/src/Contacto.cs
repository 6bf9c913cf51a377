/*
 * A bindable contact record, tagged with an enumCatalogo value and an IdEntidad number, holding
 * name, job, e-mail, several phone numbers and flags. Each setter stores the value and calls
 * RaisePropertyChange with the property name. ContactoFormatoReporte flattens the text fields into
 * one line for reports, and ListaContacto keeps contacts in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Contacto : PropertyChange
    {
        /// <summary>
        /// Values run from 0 to 5 with Ninguno as 0, so a new Contacto starts with IdCatalogo equal
        /// to Ninguno.
        /// </summary>
        public enum enumCatalogo
        {
            Ninguno = 0,
            Empresas = 1,
            Sucursales = 2,
            Usuarios = 3,
            Proveedores = 4,
            Clientes = 5
        }

        /// <summary>
        /// Writes the backing field directly, so no notification is raised; false is also the
        /// field's default value.
        /// </summary>
        public Contacto()
        {            
            _actualizado = false;
        }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private enumCatalogo _idCatalogo;
        public enumCatalogo IdCatalogo
        {
            get { return _idCatalogo; }
            set { _idCatalogo = value; RaisePropertyChange("IdCatalogo"); }
        }

        private int _idEntidad;
        public int IdEntidad
        {
            get { return _idEntidad; }
            set { _idEntidad = value; RaisePropertyChange("IdEntidad"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private string _puesto;
        public string Puesto
        {
            get { return _puesto; }
            set { _puesto = value; RaisePropertyChange("Puesto"); }
        }

        private string _correo;
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; RaisePropertyChange("Correo"); }
        }

        private string _messenger;
        public string Messenger
        {
            get { return _messenger; }
            set { _messenger = value; RaisePropertyChange("Messenger"); }
        }

        private string _tel_trabajo;
        public string Tel_trabajo
        {
            get { return _tel_trabajo; }
            set { _tel_trabajo = value; RaisePropertyChange("Tel_trabajo"); }
        }

		private bool _esParaREP;
		public bool EsParaREP
		{
			get { return _esParaREP; }
			set { _esParaREP = value; RaisePropertyChange("EsParaREP"); }
		}

        private string _tel_casa;
        public string Tel_casa
        {
            get { return _tel_casa; }
            set { _tel_casa = value; RaisePropertyChange("Tel_casa"); }
        }

        private string _celular;
        public string Celular
        {
            get { return _celular; }
            set { _celular = value; RaisePropertyChange("Celular"); }
        }

        private string _nextel;
        public string Nextel
        {
            get { return _nextel; }
            set { _nextel = value; RaisePropertyChange("Nextel"); }
        }

        private string _fax;
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; RaisePropertyChange("Fax"); }
        }

        private bool _enviarCF;
        public bool EnviarCF
        {
            get { return _enviarCF; }
            set { _enviarCF = value; RaisePropertyChange("EnviarCF"); }
        }

        /// <summary>
        /// Saldo, like EsParaREP and Orden, is left out of ContactoFormatoReporte.
        /// </summary>
        private bool _saldo;
        public bool Saldo
        {
            get { return _saldo; }
            set { _saldo = value; RaisePropertyChange("Saldo"); }
        }

        private string _otros;
        public string Otros
        {
            get { return _otros; }
            set { _otros = value; RaisePropertyChange("Otros"); }
        }

        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        /// <summary>
        /// Nothing in this class sets Actualizado to true; callers decide when it changes.
        /// </summary>
        private bool _actualizado;
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; RaisePropertyChange("Actualizado"); }
        }

        /// <summary>
        /// Each text field becomes an empty string when null or empty, and EnviarCF becomes "Si" or
        /// "No". The pieces are joined with two spaces in this order: name, job, e-mail, Si/No,
        /// messenger, work phone, home phone, mobile, Nextel, fax, other. The verbatim @"\n" in
        /// Otros is the two characters backslash and n, not a line break, and each one becomes two
        /// spaces.
        /// </summary>
        public string ContactoFormatoReporte
        {
            get
            {
                string nombre = (Nombre != null && Nombre != "") ? Nombre : "";
                string puesto = (Puesto != null && Puesto != "") ? Puesto : "";
                string correo = (Correo != null && Correo != "") ? Correo : "";
                string messenger = (Messenger != null && Messenger != "") ? Messenger : "";
                string telTrabajo = (Tel_trabajo != null && Tel_trabajo != "") ? Tel_trabajo : "";
                string telCasa = (Tel_casa != null && Tel_casa != "") ? Tel_casa : "";
                string celular = (Celular != null && Celular != "") ? Celular : "";
                string nextel = (Nextel != null && Nextel != "") ? Nextel : "";
                string fax = (Fax != null && Fax != "") ? Fax : "";
                string enviaFax = EnviarCF == true ? "Si" : "No";
                string otros = (Otros != null && Otros != "") ? Otros ?? "" : "";

                string resultado = nombre + "  " + puesto + "  " + correo + "  " + enviaFax + "  " + messenger + "  " + telTrabajo + "  " + telCasa + "  " + celular + "  " + nextel + "  " + fax + "  " + otros.Replace(@"\n", "  ");
                // When every text field is empty and EnviarCF is false, the joined string is just
                // spaces around "No", so it is reported as empty. With EnviarCF true the same
                // contact gives spaces around "Si". Any non-empty result keeps its padding: Nombre
                // "A" alone with EnviarCF false gives "A", six spaces, "No" and trailing spaces.
                if (resultado.Trim() == "No")
                {
                    resultado = "";
                }
                return resultado;
            }
        }

    }

    public class ListaContacto
        : ObservableCollection<Contacto>
    {
    }
}
