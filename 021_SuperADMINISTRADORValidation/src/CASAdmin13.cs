/*
 * Validates a password against a name, a module string and a checksum, returning -1.0 on a match
 * and 0.0 otherwise. PW first slows down calls made less than half a second apart. It then
 * requires CRC to equal a checksum of the name and builds a key from the name, module flags,
 * digits and fixed text. The key's letters are folded into seven weighted sums, and each of the
 * seven password characters is compared with a letter derived from one sum. On a match, the first
 * five sums also yield the second password returned through CIAPW2.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace SuperADMINISTRADOR.Validation
{
	public class CASAdmin13
	{
		/// <summary>
		/// Timer reading from the previous call, used with failedAttempts to slow rapid calls on
		/// the same instance.
		/// </summary>
		private float lastCallTime;

		/// <summary>
		/// Counts rapid calls, not wrong passwords, and is reset only by a successful match.
		/// </summary>
		private int failedAttempts;

		public double PW(string R1_CIANOM, string CIAMOD, string CIAPW, long CRC, [Optional][DefaultParameterValue("")] ref string CIAPW2)
		{
			long nameChecksum = 0L;
			double result = 0.0;
			// A call within 0.5 s busy-waits 3 s. From the tenth such call on, a further wait of
			// (failedAttempts - 9) minutes follows, so a count of 12 waits 3 minutes.
			if (DateAndTime.Timer - (double)this.lastCallTime < 0.5)
			{
				this.lastCallTime = (float)DateAndTime.Timer;
				while (DateAndTime.Timer - (double)this.lastCallTime < 3.0)
				{
					Thread.Sleep(10);
				}
				this.failedAttempts = checked(this.failedAttempts + 1);
				if (this.failedAttempts > 9)
				{
					Interaction.Beep();
					Interaction.MsgBox("LormeRa ha detectado un programa para sabotera claves, El sistema se desabilitara por " + Conversions.ToString(checked(this.failedAttempts - 9)) + " minuto(s)", MsgBoxStyle.Information, null);
					do
					{
					}
					while (DateAndTime.Timer - (double)this.lastCallTime < (double)checked((this.failedAttempts - 9) * 60));
				}
			}
			checked
			{
				int nameLength = Strings.Len(R1_CIANOM);
				for (int position = 1; position <= nameLength; position++)
				{
					nameChecksum += (long)Strings.Asc(Strings.Mid(R1_CIANOM, position, 1));
				}
				// For the name "AB", 65 + 66 = 131, so CRC must be 13101. Returning here skips the
				// update of lastCallTime.
				nameChecksum = nameChecksum * 100L + 1L;
				if (CRC != nameChecksum)
				{
					Interaction.MsgBox("CRC No COMPATIBLE", MsgBoxStyle.OkOnly, null);
					return 0.0;
				}
				string modules = Strings.Mid(CIAMOD, 1, 19);
				string key = Strings.Mid(CIAMOD, 19, 1);
				int modulesLength = Strings.Len(modules);
				for (int position = 1; position <= modulesLength; position++)
				{
					string flag = Strings.Mid(modules, position, 1);
					int letterIndex = position;
					// Positions 14 to 19 reuse letter pairs 1 to 6.
					if (letterIndex > 13)
					{
						letterIndex -= 13;
					}
					if (Operators.CompareString(flag, "S", false) == 0 | Operators.CompareString(flag, "I", false) == 0 | Operators.CompareString(flag, "R", false) == 0 | Operators.CompareString(flag, "D", false) == 0)
					{
						// Letter index n appends the characters with codes 64 + 2n - 1 and 64 +
						// 2n, so 1 gives "AB" and 3 gives "EF".
						key = key + Conversions.ToString(Strings.Chr(letterIndex * 2 + 64 - 1)) + Conversions.ToString(Strings.Chr(letterIndex * 2 + 64));
					}
				}
				modules = Strings.Trim(Strings.Mid(CIAMOD, 20, 3));
				int digitsLength = Strings.Len(modules);
				for (int position = 1; position <= digitsLength; position++)
				{
					// Val of a non-digit is 0, which appends "AB"; the digit 3 appends "GH".
					int digit = (int)Math.Round(Conversion.Val(Strings.Mid(modules, position, 1)));
					key = key + Conversions.ToString(Strings.Chr(digit * 2 + 64 - 1 + 2)) + Conversions.ToString(Strings.Chr(digit * 2 + 64 + 2));
				}
				key = "TSRQPAUC" + key;
				key = Strings.UCase(Strings.Trim(R1_CIANOM)) + key + "ADMINISTR";
				int[] sums = new int[8];
				int group = 0;
				int weight = 2;
				int index = 1;
				do
				{
					sums[index] = 0;
					index++;
				}
				while (index <= 7);
				int keyLength = Strings.Len(key);
				for (int position = keyLength; position >= 1; position--)
				{
					// Only A to Z except N count, as values 1 to 26. Groups cycle 1 to 7 starting
					// from the key's end, and weights alternate 1, 2, 1 and so on.
					int letterValue = Strings.Asc(Strings.Mid(key, position, 1)) - 64;
					if (letterValue > 0 && letterValue < 27 && letterValue != 14)
					{
						group++;
						if (group > 7)
						{
							group = 1;
						}
						if (weight == 2)
						{
							weight = 1;
						}
						else
						{
							weight = 2;
						}
						sums[group] = sums[group] + letterValue * weight;
					}
				}
				string newPassword = "";
				bool matched = true;
				int passwordPosition = 1;
				do
				{
					// The sum modulo 27 plus 64, raised to 'A' when the remainder is 0; a sum of
					// 100 gives 19 + 64 = 83, 'S'.
					int code = (int)Math.Round((double)sums[passwordPosition] - Conversion.Fix((double)sums[passwordPosition] / 27.0) * 27.0 + 64.0);
					if (code < 65)
					{
						code = 65;
					}
					if (Operators.CompareString(Strings.Mid(CIAPW, passwordPosition, 1), Conversions.ToString(Strings.Chr(code)), false) == 0)
					{
						if (passwordPosition < 6)
						{
							code = (int)Math.Round(unchecked((double)sums[passwordPosition]) + Conversion.Fix((double)(sums[6] + sums[7]) / 5.0));
							// The result lies in 49 to 104, and the shifts below skip ranges of
							// characters; 58, for example, moves to 65, 'A'.
							code = (int)Math.Round(unchecked((double)code - Conversion.Fix((double)code / 56.0) * 56.0 + 49.0));
							if (code > 57)
							{
								code += 7;
							}
							if (code > 72)
							{
								code++;
							}
							if (code > 78)
							{
								code++;
							}
							if (code > 90)
							{
								code += 6;
							}
							if (code > 107)
							{
								code++;
							}
							if (code > 110)
							{
								code++;
							}
							newPassword += Conversions.ToString(Strings.Chr(code));
						}
						// Positions 6 and 7 are checked but add nothing to newPassword.
						passwordPosition++;
					}
					else
					{
						matched = false;
						break;
					}
				}
				while (passwordPosition <= 7);
				if (matched)
				{
					CIAPW2 = newPassword;
					result = -1.0;
					this.failedAttempts = 0;
				}
				// Updated after both a match and a password mismatch.
				this.lastCallTime = (float)DateAndTime.Timer;
				return result;
			}
		}
	}
}
