/*
 * Parses the array literal by recursive descent over one position index passed by ref.
 * ConvertirEnArreglo calls LeerArreglo, which calls LeerValor for each element; LeerValor recurses
 * into LeerArreglo for nested arrays and into LeerTexto for quoted texts. Espacios and Esperar
 * move the index past whitespace or past one required character. Malformed input raises
 * FormatException with the position reached, and text left after the outer array is rejected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace VelleLio.Base
{
    /// <summary>
    /// Reads the JavaScript array literals that the client sends for lists of rows, e.g.
    /// "[['A','1',10],['B','2',5],]": texts in single or double quotes, numbers, true/false/null, nested arrays, and a
    /// trailing comma that adds no element (as in JavaScript).
    /// </summary>
    public static class JScript
    {
        /// <summary>
        /// The rows of the array literal, each an object[] (texts as string, whole numbers as int, other numbers as
        /// double, nested arrays as object[]); a blank text gives no rows.
        /// </summary>
        public static Array[] ConvertirEnArreglo(string texto)
        {
            // Null, empty or whitespace-only input returns an empty array instead of throwing.
            if (string.IsNullOrWhiteSpace(texto))
            {
                return new Array[0];
            }
            int i = 0;
            object[] valores = LeerArreglo(texto, ref i);
            Espacios(texto, ref i);
            // Only whitespace may follow the outer ']'; "[[1]]x" throws here with the position of
            // the x.
            if (i < texto.Length)
            {
                throw new FormatException("Texto sobrante después del arreglo en la posición " + i + ".");
            }
            Array[] filas = new Array[valores.Length];
            for (int f = 0; f < valores.Length; f++)
            {
                // Each top-level element must itself be an array: "[1]" fails this cast with
                // InvalidCastException. A null element, as from "[,]", passes the cast and becomes
                // a null row.
                filas[f] = (Array)valores[f];
            }
            return filas;
        }

        private static object[] LeerArreglo(string texto, ref int i)
        {
            Espacios(texto, ref i);
            Esperar(texto, ref i, '[');
            List<object> valores = new List<object>();
            Espacios(texto, ref i);
            // "[]" and "[ ]" return an empty array before the element loop starts.
            if (i < texto.Length && texto[i] == ']')
            {
                i++;
                return valores.ToArray();
            }
            while (true)
            {
                Espacios(texto, ref i);
                if (i < texto.Length && texto[i] == ']')
                {
                    // "[a,]": the trailing comma adds nothing.
                    i++;
                    return valores.ToArray();
                }
                // A comma where a value should be stores null, so "[1,,2]" gives {1, null, 2} and
                // "[,1]" gives {null, 1}.
                valores.Add(i < texto.Length && texto[i] == ',' ? null : LeerValor(texto, ref i));
                Espacios(texto, ref i);
                if (i < texto.Length && texto[i] == ',')
                {
                    i++;
                    continue;
                }
                // Without a comma the array must close here, so "[1 2]" throws because '2' is
                // found where ']' is expected.
                Esperar(texto, ref i, ']');
                return valores.ToArray();
            }
        }

        private static object LeerValor(string texto, ref int i)
        {
            Espacios(texto, ref i);
            if (i >= texto.Length)
            {
                throw new FormatException("El arreglo termina antes de tiempo.");
            }
            char c = texto[i];
            if (c == '[')
            {
                return LeerArreglo(texto, ref i);
            }
            if (c == '\'' || c == '"')
            {
                return LeerTexto(texto, ref i);
            }
            int inicio = i;
            // A bare word ends at a comma, a ']' or whitespace; a '[' or a quote inside it stays
            // part of the word.
            while (i < texto.Length && texto[i] != ',' && texto[i] != ']' && !char.IsWhiteSpace(texto[i]))
            {
                i++;
            }
            string palabra = texto.Substring(inicio, i - inicio);
            switch (palabra)
            {
                case "true": return true;
                case "false": return false;
                case "null":
                case "undefined": return null;
            }
            int entero;
            // Whole numbers are tried as int first: "10" gives int 10, while "3000000000"
            // overflows int and "1e3" has an exponent, so both fall through to double.
            if (int.TryParse(palabra, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out entero))
            {
                return entero;
            }
            double numero;
            if (double.TryParse(palabra, NumberStyles.Float, CultureInfo.InvariantCulture, out numero))
            {
                return numero;
            }
            throw new FormatException("Valor no válido en el arreglo: " + palabra);
        }

        private static string LeerTexto(string texto, ref int i)
        {
            // The opening quote character is the only one that closes the text, so "'a\"b'" reads
            // as a"b.
            char comilla = texto[i++];
            StringBuilder sb = new StringBuilder();
            while (i < texto.Length && texto[i] != comilla)
            {
                char c = texto[i++];
                if (c == '\\' && i < texto.Length)
                {
                    char e = texto[i++];
                    switch (e)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'u':
                            sb.Append((char)int.Parse(texto.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                            i += 4;
                            break;
                        default: sb.Append(e); break;
                    }
                }
                else
                {
                    sb.Append(c);
                }
            }
            // A text with no closing quote reaches the end of the input and throws here.
            Esperar(texto, ref i, comilla);
            return sb.ToString();
        }

        /// <summary>
        /// On success the index moves one past the expected character; otherwise nothing moves and
        /// the position goes into the message.
        /// </summary>
        private static void Esperar(string texto, ref int i, char c)
        {
            if (i >= texto.Length || texto[i] != c)
            {
                throw new FormatException("Se esperaba '" + c + "' en la posición " + i + " del arreglo.");
            }
            i++;
        }

        private static void Espacios(string texto, ref int i)
        {
            while (i < texto.Length && char.IsWhiteSpace(texto[i]))
            {
                i++;
            }
        }
    }
}
