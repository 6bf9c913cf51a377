/*
 * Holds one contact person attached to an entity of some catalog, with name, job title, e-mail,
 * phone numbers, free notes and several flags. Two computed properties turn the contact into one
 * line of report text: ContactoFormatoReporteHTML skips blank fields and separates the rest with
 * non-breaking spaces, while ContactoFormatoReporte emits every slot in fixed order separated by
 * two spaces. Neither caches its output; each read rebuilds the text from the current field
 * values.
 */
using System.Text;
using VelleLio.Base;


namespace SuperADMINISTRADOR.Core
{
    public class Contacto
    {
        private int _id;
        private enumCatalogo _idCatalogo;
        private int _idEntidad;
        private string _nombre;
        private string _puesto;
        private string _correo;
        private string _messenger;
        private string _tel_trabajo;
        private string _tel_casa;
        private string _celular;
        private string _nextel;
        private string _fax;
        private bool _enviarCF;
        private bool _esParaREP;
        private bool _saldo;
        private string _otros;
        private int _orden;

        private bool _actualizado;

        public Contacto()
        {
            // Explicitly starts the change flag as false; nothing else in the class changes it, so
            // it only turns true when a caller sets Actualizado.
            _actualizado = false;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public enumCatalogo IdCatalogo
        {
            get { return _idCatalogo; }
            set { _idCatalogo = value; }
        }

        public int IdEntidad
        {
            get { return _idEntidad; }
            set { _idEntidad = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Puesto
        {
            get { return _puesto; }
            set { _puesto = value; }
        }

        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        public string Messenger
        {
            get { return _messenger; }
            set { _messenger = value; }
        }

        public string Tel_trabajo
        {
            get { return _tel_trabajo; }
            set { _tel_trabajo = value; }
        }

        public string Tel_casa
        {
            get { return _tel_casa; }
            set { _tel_casa = value; }
        }

        public string Celular
        {
            get { return _celular; }
            set { _celular = value; }
        }

        public string Nextel
        {
            get { return _nextel; }
            set { _nextel = value; }
        }

        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        public bool EnviarCF
        {
            get { return _enviarCF; }
            set { _enviarCF = value; }
        }

        public bool Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        public string Otros
        {
            get { return _otros; }
            set { _otros = value; }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }

        public string ContactoFormatoReporteHTML
        {
            get
            {
                // Each non-blank field is appended followed by two &nbsp; entities, in fixed
                // order; fields that are null, empty or only whitespace add nothing.
                StringBuilder sbCadena = new StringBuilder();
                if (Nombre != null && Nombre.Trim() != "")
                {
                    sbCadena.Append(Nombre + "&nbsp;&nbsp;");
                }
                if (Puesto != null && Puesto.Trim() != "")
                {
                    sbCadena.Append(Puesto + "&nbsp;&nbsp;");
                }
                // The send flag is shown only when an e-mail exists, as Enviar or No Enviar right
                // after the address. Example: Nombre "N", Correo "c", EnviarCF true and the rest
                // blank give N&nbsp;&nbsp;c&nbsp;&nbsp;Enviar&nbsp;&nbsp;.
                if (Correo != null && Correo.Trim() != "")
                {
                    sbCadena.Append(Correo + "&nbsp;&nbsp;" + (EnviarCF == true ? "Enviar&nbsp;&nbsp;" : "No Enviar&nbsp;&nbsp;"));
                }
                if (Messenger != null && Messenger.Trim() != "")
                {
                    sbCadena.Append(Messenger + "&nbsp;&nbsp;");
                }
                if (Tel_trabajo != null && Tel_trabajo.Trim() != "")
                {
                    sbCadena.Append(Tel_trabajo + "&nbsp;&nbsp;");
                }
                if (Tel_casa != null && Tel_casa.Trim() != "")
                {
                    sbCadena.Append(Tel_casa + "&nbsp;&nbsp;");
                }
                if (Celular != null && Celular.Trim() != "")
                {
                    sbCadena.Append(Celular + "&nbsp;&nbsp;");
                }
                if (Nextel != null && Nextel.Trim() != "")
                {
                    sbCadena.Append(Nextel + "&nbsp;&nbsp;");
                }
                if (Fax != null && Fax.Trim() != "")
                {
                    sbCadena.Append(Fax + "&nbsp;&nbsp;");
                }
                if (Otros != null && Otros.Trim() != "")
                {
                    sbCadena.Append(Otros + "&nbsp;&nbsp;");
                }

                // Returns an empty string when every field is blank, and otherwise ends with a
                // trailing separator.
                return sbCadena.ToString();

            }
        }

        public bool EsParaREP
        {
            get { return _esParaREP; }
            set { _esParaREP = value; }
        }

        public string ContactoFormatoReporte
        {
            get
            {
                
                // Only null or empty collapse to empty here; unlike the HTML version, a
                // whitespace-only value is kept and printed.
                string sNombre = (Nombre != null && Nombre != "") ? Nombre : "";
                string sPuesto = (Puesto != null && Puesto != "") ? Puesto : "";
                string sCorreo = (Correo != null && Correo != "") ? Correo : "";
                string sMessenger = (Messenger != null && Messenger != "") ? Messenger : "";
                string sTel_trabajo = (Tel_trabajo != null && Tel_trabajo != "") ? Tel_trabajo : "";
                string sTel_casa = (Tel_casa != null && Tel_casa != "") ? Tel_casa : "";
                string sCelular = (Celular != null && Celular != "") ? Celular : "";
                string sNextel = (Nextel != null && Nextel != "") ? Nextel : "";
                string sFax = (Fax != null && Fax != "") ? Fax : "";
                // The flag is always printed as Si or No, even when there is no e-mail.
                string sEnviarCF = (EnviarCF == true) ? "Si" : "No";
                string sOtros = (Otros != null && Otros != "") ? Otros : "";

                // Every slot is joined with two spaces whether blank or not, so empty fields leave
                // runs of spaces. In Otros, the two-character text backslash-n (not a real
                // newline) becomes two spaces.
                string sCadena = sNombre + "  " + sPuesto + "  " + sCorreo + "  " + sEnviarCF + "  " +
                    sMessenger + "  " + sTel_trabajo + "  " + sTel_casa + "  " + sCelular + "  " + sNextel + "  " + sFax + "  " + sOtros.Replace("\\n", "  ");

                // With all text empty and EnviarCF false the joined string trims to just No, which
                // is turned into an empty result; with EnviarCF true the same contact returns its
                // spaces and Si, untrimmed.
                if (sCadena.Trim() == "No") 
                {
                    sCadena = "";
                }

                return sCadena;
            }

            // Assignments are accepted and discarded; the value is always rebuilt from the other
            // fields.
            set
            {
            }
        }

    }
}
