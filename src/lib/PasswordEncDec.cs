/*
 * Turns passwords into a masked form for storage and back, using a fixed one-character
 * substitution table. encryptPassword adds a four-asterisk marker, passes the text through
 * encrypt, maps each character through codeCharacter and prefixes three more asterisks.
 * decodePassword recognizes the leading asterisks, drops the first four characters and maps the
 * rest through the same table.
 */
using System;
namespace WebsiteMonitor.lib
{
	public class PasswordEncDec
	{
		
		/// <summary>
        /// Encodes password for storage on disk
        /// </summary>
		public static string encryptPassword(string password)
		{
			try
			{
				// Prevents double encoding, so a plain password that itself begins with three
				// asterisks is stored unchanged.
				if (password.StartsWith("***"))
				{
					return password;
				}
				string newPassword;
				string myCharString = "";
				// Example: "abc" becomes "****abc", each asterisk maps to itself and a, b, c
				// become x, o, r, so the loop yields "****xor" and the method returns
				// "*******xor".
				password = "****" + encrypt(password);
				for (int x = 0; x < password.Length; x++)
				{
					newPassword = password.Substring(x, 1);
					myCharString += codeCharacter(newPassword);
				}
				myCharString = "***" + myCharString;
				return myCharString;
			}
			catch (System.Exception)
			{
				// A null password throws at StartsWith, and the argument is returned as is.
				return password;
			}
		}
		
		private static string encrypt(string result)
		{
			// Returns its argument unchanged, so the table in codeCharacter is the only
			// transformation applied.
			return result;
		}
		
		/// <summary>
        /// Decodes password from input file
        /// </summary>
		public static string decodePassword(string password)
		{
			string newPassword;
			int z;
			System.Object myCharString, myFullString;
			// This check sits outside the try, so a null argument throws to the caller; text
			// without the prefix is returned untouched.
			if (password.StartsWith("***"))
			{
				try
				{
					// An input of exactly three asterisks makes Substring throw, and the catch
					// below logs it and returns it unchanged.
					password = password.Substring(4);
					myCharString = "";
					for (z = 0; z < password.Length; z++)
					{
						newPassword = password.Substring(z, 1);
						myCharString = myCharString + codeCharacter(newPassword);
					}
					myFullString = myCharString;
				}
				catch (System.Exception ex)
				{
					Log.debug(ex);
					myFullString = password;
				}
			}
			else
			{
				return password;
			}
			return (System.String) myFullString;
		}
		
		/// <summary>
		/// Expects a single character; each letter and digit is swapped with a fixed partner and
		/// every pair is mutual (a and x, 1 and 7), so applying it twice restores the input, while
		/// any other character or longer string passes through unchanged.
		/// </summary>
		private static string codeCharacter(System.String character)
		{
			System.String cChar = character;
			if (character.Equals("a"))
				cChar = "x";
			if (character.Equals("b"))
				cChar = "o";
			if (character.Equals("c"))
				cChar = "r";
			if (character.Equals("d"))
				cChar = "s";
			if (character.Equals("e"))
				cChar = "v";
			if (character.Equals("f"))
				cChar = "z";
			if (character.Equals("g"))
				cChar = "q";
			if (character.Equals("h"))
				cChar = "t";
			if (character.Equals("i"))
				cChar = "u";
			if (character.Equals("j"))
				cChar = "n";
			if (character.Equals("k"))
				cChar = "p";
			if (character.Equals("l"))
				cChar = "y";
			if (character.Equals("m"))
				cChar = "w";
			if (character.Equals("n"))
				cChar = "j";
			if (character.Equals("o"))
				cChar = "b";
			if (character.Equals("p"))
				cChar = "k";
			if (character.Equals("q"))
				cChar = "g";
			if (character.Equals("r"))
				cChar = "c";
			if (character.Equals("s"))
				cChar = "d";
			if (character.Equals("t"))
				cChar = "h";
			if (character.Equals("u"))
				cChar = "i";
			if (character.Equals("v"))
				cChar = "e";
			if (character.Equals("w"))
				cChar = "m";
			if (character.Equals("x"))
				cChar = "a";
			if (character.Equals("y"))
				cChar = "l";
			if (character.Equals("z"))
				cChar = "f";
			if (character.Equals("A"))
				cChar = "X";
			if (character.Equals("B"))
				cChar = "O";
			if (character.Equals("C"))
				cChar = "R";
			if (character.Equals("D"))
				cChar = "S";
			if (character.Equals("E"))
				cChar = "V";
			if (character.Equals("F"))
				cChar = "Z";
			if (character.Equals("G"))
				cChar = "Q";
			if (character.Equals("H"))
				cChar = "T";
			if (character.Equals("I"))
				cChar = "U";
			if (character.Equals("J"))
				cChar = "N";
			if (character.Equals("K"))
				cChar = "P";
			if (character.Equals("L"))
				cChar = "Y";
			if (character.Equals("M"))
				cChar = "W";
			if (character.Equals("N"))
				cChar = "J";
			if (character.Equals("O"))
				cChar = "B";
			if (character.Equals("P"))
				cChar = "K";
			if (character.Equals("Q"))
				cChar = "G";
			if (character.Equals("R"))
				cChar = "C";
			if (character.Equals("S"))
				cChar = "D";
			if (character.Equals("T"))
				cChar = "H";
			if (character.Equals("U"))
				cChar = "I";
			if (character.Equals("V"))
				cChar = "E";
			if (character.Equals("W"))
				cChar = "M";
			if (character.Equals("X"))
				cChar = "A";
			if (character.Equals("Y"))
				cChar = "L";
			if (character.Equals("Z"))
				cChar = "F";
			if (character.Equals("1"))
				cChar = "7";
			if (character.Equals("2"))
				cChar = "6";
			if (character.Equals("3"))
				cChar = "8";
			if (character.Equals("4"))
				cChar = "0";
			if (character.Equals("5"))
				cChar = "9";
			if (character.Equals("6"))
				cChar = "2";
			if (character.Equals("7"))
				cChar = "1";
			if (character.Equals("8"))
				cChar = "3";
			if (character.Equals("9"))
				cChar = "5";
			if (character.Equals("0"))
				cChar = "4";
			
			return cChar;
		}
	}
}
