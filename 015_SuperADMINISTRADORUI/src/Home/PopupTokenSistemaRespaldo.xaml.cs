/*
 * Holds the user at a prompt until they type a token that matches one computed locally from a
 * random Id shown in the popup; a match closes the popup and raises CerroVentana. The Id's digits
 * are remapped, hashed with MD5, and reduced to a token whose form depends on whether the popup
 * was opened for credit. Cancel also raises CerroVentana, with a null sender, before closing.
 */
using System;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupTokenSistemaRespaldo : Popup
    {
        /// <summary>
        /// Raised on both outcomes: a correct token passes "" as sender and cancel passes null, so
        /// a subscriber can tell them apart by the sender.
        /// </summary>
        public event EventHandler CerroVentana;
        bool _esCredito;
        public PopupTokenSistemaRespaldo(int idEmpresa, int idSucursal, int idUsuario, bool esCredito = false, bool esAnticipo = false)
        {
            InitializeComponent();
            _esCredito = esCredito;
            txtToken.Foco(100);
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            Random aleatorios = new Random();
            // The Id is the current tick count divided by a random integer below int.MaxValue, so
            // it differs from one opening to the next and the expected token must be derived from
            // this exact text.
            lblId.Text = "Proporcione este Id: " +
                ((DateTime.Now.Ticks) / aleatorios.Next(int.MaxValue)).ToString();

            if (esCredito)
            {
                fs.Etiqueta = "Token para venta de crédito";
            }
        }

        void btnAceptar_Boton_Click(object sender, System.EventArgs e)
        {
            string tokenQA = txtToken.Text;
            string id = "";
            // The Id is recovered by stripping the label prefix, so this prefix text must stay
            // identical to the one written in the constructor.
            foreach (char caracter in lblId.Text.Replace("Proporcione este Id: ", ""))
            {
                string nuevoCaracter = "";
                // Each digit d becomes 10 minus d, except 0, which stays 0 (5 therefore stays 5);
                // for example "1928" becomes "9182". Any non-digit character adds nothing.
                switch (caracter)
                {
                    case '9':
                        nuevoCaracter = "1";
                        break;
                    case '8':
                        nuevoCaracter = "2";
                        break;
                    case '7':
                        nuevoCaracter = "3";
                        break;
                    case '6':
                        nuevoCaracter = "4";
                        break;
                    case '5':
                        nuevoCaracter = "5";
                        break;
                    case '4':
                        nuevoCaracter = "6";
                        break;
                    case '3':
                        nuevoCaracter = "7";
                        break;
                    case '2':
                        nuevoCaracter = "8";
                        break;
                    case '1':
                        nuevoCaracter = "9";
                        break;
                    case '0':
                        nuevoCaracter = "0";
                        break;   
                    default:
                    break;
                }
                id += nuevoCaracter;
            }
            string tokenLocal = "";
            bool alterno = true;
            // Non-credit path: the MD5 hex string has every digit removed and is upper-cased, then
            // every other letter is kept starting with the first; letters "ABCDEF" would give
            // "ACE".
            if (!_esCredito)
            {
                id = VelleLio.Silverlight.Base.MD5.GetMd5String(id)
                    .Replace("9", "").Replace("8", "")
                    .Replace("7", "").Replace("6", "")
                    .Replace("5", "").Replace("4", "")
                    .Replace("3", "").Replace("2", "")
                    .Replace("1", "").Replace("0", "");
                id = id.ToUpper();
                foreach (char caracter in id)
                {
                    if (alterno)
                    {
                        tokenLocal += caracter;
                        alterno = false;
                    }
                    else
                    {
                        alterno = true;
                    }
                }
            }
            else
            {
                // Credit path: the upper-cased MD5 hex string is walked at positions 0, 2, 4 and
                // so on, keeping only the digits found there; for "3A7F1C9" positions 0, 2, 4, 6
                // give "3", "7", "1", "9".
                id = VelleLio.Silverlight.Base.MD5.GetMd5String(id);
                id = id.ToUpper();
                foreach (char caracter in id)
                {
                    if (alterno)
                    {
                        int caract = 0;

                        bool res = int.TryParse(caracter.ToString(), out caract);
                        if (res)
                        {
                            tokenLocal += caract.ToString();
                        }
                        alterno = false;
                    }
                    else
                    {
                        alterno = true;
                    }
                }
                // The credit token is cut to its first five digits.
                tokenLocal = tokenLocal.Substring(0, 5);
            }


            // The comparison is exact and case-sensitive, so a non-credit token must be typed in
            // upper case.
            if (tokenQA == tokenLocal)
            {
                Close();
                CerroVentana("", new System.EventArgs());
            }
            else
            {
                // On mismatch the popup stays open and focus returns to the token box.
                CajaAlerta.Mostrar("Token incorrecto.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, args) => { txtToken.Foco(50); });
                return;
            }
        }

        void btnCancelar_Boton_Click(object sender, System.EventArgs e)
        {
            // The event is raised before Close, while the popup is still open.
            CerroVentana(null, new System.EventArgs());
            Close();
        }
    }
}
