/*
 * Validates a bank name through IDataErrorInfo. The indexer answers only for the "Banco" column:
 * it returns a Spanish message when the name is blank or holds a disallowed character. It returns
 * null, meaning no error, for valid input or any other column.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.UI.Core
{
    public partial class InformacionGenericaClienteAsistenteRegistro : PropertyChange, IDataErrorInfo
    {
        [Required(ErrorMessage  = "El banco es requerido")]
        public string Banco { get; set; }

        public UsuarioDTO Usuario { get; set; }
        public int ClaveIp { get; set; }

        #region IDataErrorInfo Members

        string IDataErrorInfo.Error
        {
            get
            {
                return null;
            }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                if (columnName == "Banco")
                {
                    if (string.IsNullOrWhiteSpace(Banco))
                    { 
                        return "El banco es requerido";
                    
                    }

                    // Whole-string match over A-Z, a-z, digits, space, period, comma, underscore
                    // and hyphen. "Banco 12" passes, while "Niño" fails because ñ and accented
                    // letters fall outside A-Za-z.
                    Regex rx = new Regex(@"^[A-Za-z0-9 .,_-]*$");
                    if (!rx.IsMatch(Banco))
                    {
                        return "Solo números y letras";
                    }
                }

                return null;
            }
        }
        #endregion
    }
}
