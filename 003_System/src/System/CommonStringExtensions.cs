using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace System
{
	/// <summary>
	/// Erweiterungsmethoden für die Klasse <see cref="String"/>.
	/// </summary>
	public static class CommonStringExtensions
	{
		/// <summary>
		/// Versucht, die Zeichenfolge in den entsprechenden Wert vom Typ <see cref="Int32"/> zu konvertieren.
		/// </summary>
		/// <param name="source">Die zu konvertierende Zeichenfolge.</param>
		/// <returns>Der konvertierte Wert.</returns>
		public static int? ToInt(this string source)
		{
			if (int.TryParse(source, out int result))
				return result;

			return null;
		}

		/// <summary>
		/// Versucht, die Zeichenfolge in den entsprechenden Wert vom Typ <see cref="Int32"/> zu konvertieren.
		/// </summary>
		/// <param name="source">Die zu konvertierende Zeichenfolge.</param>
		/// <param name="defaultValue">Standardwert, der bei ungültigen Daten verwendet wird.</param>
		/// <returns>Der konvertierte Wert.</returns>
		public static int ToInt(this string source, int defaultValue)
		{
			if (!int.TryParse(source, out int result))
				result = defaultValue;

			return result;
		}

		/// <summary>
		/// Versucht, die Zeichenfolge in den entsprechenden Wert vom Typ <see cref="Int64"/> zu konvertieren.
		/// </summary>
		/// <param name="source">Die zu konvertierende Zeichenfolge.</param>
		/// <returns>Der konvertierte Wert.</returns>
		public static long? ToLong(this string source)
		{
			if (long.TryParse(source, out long result))
				return result;

			return null;
		}

		/// <summary>
		/// Versucht, die Zeichenfolge in den entsprechenden Wert vom Typ <see cref="Int64"/> zu konvertieren.
		/// </summary>
		/// <param name="source">Die zu konvertierende Zeichenfolge.</param>
		/// <param name="defaultValue">Standardwert, der bei ungültigen Daten verwendet wird.</param>
		/// <returns>Der konvertierte Wert.</returns>
		public static long ToLong(this string source, long defaultValue)
		{
			if (!long.TryParse(source, out long result))
				result = defaultValue;

			return result;
		}

		/// <summary>
		/// Versucht, die Zeichenfolge in den entsprechenden Wert vom Typ <see cref="DateTime"/> zu konvertieren.
		/// </summary>
		/// <param name="source">Die zu konvertierende Zeichenfolge.</param>
		/// <param name="format">Eine der gültigen DateTime-Formatangaben.</param>
		/// <returns>Der konvertierte Wert.</returns>
		public static DateTime? ToDateTime(this string source, string format)
		{
			if (string.IsNullOrEmpty(source))
				return null;

			if (DateTime.TryParseExact(source, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime result))
				return result;

			return null;
		}

		/// <summary>
		/// Charakter für Zeilenvorschub.
		/// </summary>
		private static readonly char[] NewLineChars = new[] { '\r', '\n' };

		/// <summary>
		/// Überprüft, ob die übergebene Zeichenfolge ein einzelnes Wort enthält.
		/// </summary>
		/// <param name="source">Die zu überprüfende Zeichenfolge.</param>
		/// <returns>true when the source string is a single word, else false.</returns>
		public static bool IsSingleWord(this string source)
		{
			return Regex.IsMatch(source, @"^\w+$");
		}

		/// <summary>
		/// Konvertiert die übergebene Zeichenfolge in den entsprechenden Datentyp.
		/// </summary>
		/// <typeparam name="T">Typ, in den die Zeichenfolge konvertiert werden soll.</typeparam>
		/// <param name="source">Die zu konvertierende Zeichenfolge.</param>
		/// <param name="defaultValue">Standardwert, der bei ungültigen Daten verwendet wird.</param>
		/// <returns>Der konvertierte Wert.</returns>
		public static T ConvertOrDefault<T>(this string source, T defaultValue)
		{
			if (source == null)
				return defaultValue;

			var convertType = typeof(T);
			convertType = Nullable.GetUnderlyingType(convertType) ?? convertType;
			try
			{
				if (convertType.IsEnum)
					return (T)Enum.Parse(convertType, source, ignoreCase: true);

				return (T)((IConvertible)source).ToType(convertType, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// Reduziert alle mehrfachen Leerzeichen der Zeichenfolge auf einfache.
		/// </summary>
		/// <param name="source">Die zu verarbeitende Zeichenfolge.</param>
		/// <returns>Die verarbeitete Zeichenfolge.</returns>
		public static string CollapseMultipleWhiteSpaceCharacters(this string source)
		{
			if (string.IsNullOrEmpty(source))
				return source;

			return Regex.Replace(source, @"\s\s+", " ").Trim();
		}

		/// <summary>
		/// Gibt die erste Zeile der Zeichenfolge zurück.
		/// </summary>
		/// <param name="source">Die zu verarbeitende Zeichenfolge.</param>
		/// <returns>Die erste Zeile der Zeichenfolge.</returns>
		public static string FirstLine(this string source)
		{
			if (string.IsNullOrEmpty(source))
				return source;

			int idxEnd = source.IndexOfAny(NewLineChars);
			return idxEnd != -1 ? source.Substring(0, idxEnd) : source;
		}


		/// <summary>
		/// Ersetzt den Wert, falls er dem im Parameter <paramref name="nullValue"/>
		/// entspricht, durch <see langword="null"/>.
		/// </summary>
		/// <param name="value">Die zu überprüfende Zeichenfolge.</param>
		/// <param name="nullValue">Eine Zeichenfolge, die gültig ist bzw.
		/// durch <see langword="null"/> repräsentiert wird.</param>
		/// <returns>Die Zeichenfolge oder <see langword="null"/>.</returns>
		public static string NullIf(this string value, string nullValue)
		{
			return value == nullValue ? null : value;
		}

		/// <summary>
		/// Ersetzt die Zeichenfolge, falls die übergebene Methode <paramref name="selector"/> den
		/// Wert <see langword="true" /> zurück gibt.
		/// </summary>
		/// <param name="value">Die zu überprüfende Zeichenfolge.</param>
		/// <param name="selector">Eine Methode, die bestimmt, ob der Wert ungültig ist.</param>
		/// <returns>Die Zeichenfolge oder <see langword="null"/>.</returns>
		public static string NullIf(this string value, Func<string, bool> selector)
		{
			if (selector == null)
				throw new ArgumentNullException("selector", "The parameter must not be null.");
			return selector(value) ? null : value;
		}

		/// <summary>
		/// Schneidet die übergebene Zeichenfolge nach der spezifierten Länge ab.
		/// </summary>
		/// <param name="value">Die zu überprüfende Zeichenfolge.</param>
		/// <param name="maxLength">Die maximale Länge.</param>
		/// <returns>Die Zeichenfolge.</returns>
		public static string Truncate(this string value, int maxLength)
		{
			return Truncate(value, maxLength, false);
		}

		/// <summary>
		/// Schneidet die übergebene Zeichenfolge nach der spezifierten Länge ab.
		/// </summary>
		/// <param name="value">Die zu überprüfende Zeichenfolge.</param>
		/// <param name="maxLength">Die maximale Länge.</param>
		/// <param name="characterEllipsis">True wenn die übergebene Zeichenfolge mit drei
		/// abschließenden Punkten als Auslassungszeichen versehen werden soll.</param>
		/// <returns>Die Zeichenfolge.</returns>
		public static string Truncate(this string value, int maxLength, bool characterEllipsis)
		{
			if (value == null || value.Length <= maxLength)
				return value;

			string result;
			if (characterEllipsis && maxLength >= 3)
				result = value.Substring(0, maxLength - 3) + "...";
			else
				result = value.Substring(0, maxLength);
			return result;
		}


		private static RNGCryptoServiceProvider _RG;
		private static RNGCryptoServiceProvider RG => _RG ?? (_RG = new RNGCryptoServiceProvider());

		//Key Derivation Iterations
		private const int Iterations = 2;
		//Preferred Key Derivation Hash Algorithm
		private const string HashAlgo = "SHA1";
		//Preferred Key Size
		private const Int32 KeySize = 256;

		/// <summary>
		/// Verschlüsselt den übergebenen Text mit AES.
		/// </summary>
		/// <param name="source">Der zu verschlüsselnde Text.</param>
		/// <param name="password">Das Passwort.</param>
		/// <returns>Der verschlüsselte Text.</returns>
		public static string Encrypt(this string source, string password)
		{
			return Encrypt<AesManaged>(source, password);
		}

		/// <summary>
		/// Verschlüsselt den übergebenen Text mit dem spezifizierten Algorithmus.
		/// </summary>
		/// <typeparam name="TAlgorithm">Der zu verwendende Algorithmus.</typeparam>
		/// <param name="source">Der zu verschlüsselnde Text.</param>
		/// <param name="password">Das Passwort.</param>
		/// <returns>Der verschlüsselte Text.</returns>
		public static string Encrypt<TAlgorithm>(this string source, string password)
			where TAlgorithm : SymmetricAlgorithm, new()
		{
			if (String.IsNullOrEmpty(password))
				throw new ArgumentException("Kein Kennwort angegeben", "password");
			if (source == null)
				throw new ArgumentNullException("source");

			//Derive a new key using PasswordDeriveBytes with a random salt
			byte[] salt = new byte[12];
			RG.GetBytes(salt);

			byte[] plainText = System.Text.Encoding.UTF8.GetBytes(source);

			byte[] initVector;
			byte[] cipherTextBytes;
			using (var algorithm = new TAlgorithm())
			{
				byte[] derivedKey;
				using (var pdb = new PasswordDeriveBytes(password, salt, HashAlgo, Iterations))
				{
					derivedKey = pdb.GetBytes(KeySize / 8);
				}

				algorithm.Mode = CipherMode.CBC;

				using (var encryptor = algorithm.CreateEncryptor(derivedKey, algorithm.IV))
				{
					initVector = algorithm.IV;
					using (var memoryStream = new MemoryStream())
					using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
					{
						cryptoStream.Write(plainText, 0, plainText.Length);
						cryptoStream.FlushFinalBlock();
						
						cipherTextBytes = memoryStream.ToArray();
					}
				}

				algorithm.Clear();
			}

			return Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(initVector) + "$" + Convert.ToBase64String(cipherTextBytes);
		}

		/// <summary>
		/// Entschlüsselt den übergebenen Text mit AES.
		/// </summary>
		/// <param name="source">Der zu entschlüsselnde Text.</param>
		/// <param name="password">Das Passwort.</param>
		/// <returns>Der entschlüsselte Text.</returns>
		public static string Decrypt(this string source, string password)
		{
			return Decrypt<AesManaged>(source, password);
		}
			
		/// <summary>
		/// Entschlüsselt den übergebenen Text mit dem spezifizierten Algorithmus.
		/// </summary>
		/// <typeparam name="TAlgorithm">Der zu verwendende Algorithmus.</typeparam>
		/// <param name="source">Der zu entschlüsselnde Text.</param>
		/// <param name="password">Das Passwort.</param>
		/// <returns>Der entschlüsselte Text.</returns>
		public static string Decrypt<TAlgorithm>(this string source, string password)
			where TAlgorithm : SymmetricAlgorithm, new ()
		{
			if (String.IsNullOrEmpty(password))
				throw new ArgumentException("Kein Kennwort angegeben", "password");
			if (source == null)
				throw new ArgumentNullException("source");

			var parts = source.Split('$');
			var salt = parts[0];
			var initVectorBytes = parts[1];
			var cipherTextBytes = parts[2];

			byte[] initVector = Convert.FromBase64String(initVectorBytes);
			byte[] salt2 = Convert.FromBase64String(salt);
			byte[] cipherText = Convert.FromBase64String(cipherTextBytes);
			byte[] plainTextBytes;

			int decryptedByteCount = 0;
			using (var algorithm = new TAlgorithm())
			{
				byte[] derivedKey;
				using (var pdb = new PasswordDeriveBytes(password, salt2, HashAlgo, Iterations))
				{
					derivedKey = pdb.GetBytes(KeySize / 8);
				}

				using (var decryptor = algorithm.CreateDecryptor(derivedKey, initVector))
				{
					using (var memoryStream = new MemoryStream(cipherText))
					using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
					{
						plainTextBytes = new byte[cipherText.Length];
						decryptedByteCount = cryptoStream.ReadAtLeast(plainTextBytes, plainTextBytes.Length, false);
					}
				}

				algorithm.Clear();
			}

			return System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
		}

		/// <summary>
		/// Wandelt die in Base64 URL-Encoding vorliegende Zeichenfolge in die entsprechenden Rohdaten um.
		/// </summary>
		/// <param name="input">Eingabe-Zeichenfolge.</param>
		/// <param name="encoding">Die für die Transformation zu verwendende Zeichencodierung.</param>
		/// <returns>Die decodierte Zeichenfolge.</returns>
		public static String FromBase64UrlEncoding(this String input, System.Text.Encoding encoding)
		{
			if (encoding == null)
				throw new ArgumentNullException("encoding", "The parameter must not be null.");

			byte[] data = FromBase64UrlEncoding(input);
			return data != null ? encoding.GetString(data) : null;
		}

		/// <summary>
		/// Wandelt die in Base64 URL-Encoding vorliegende Zeichenfolge in die entsprechenden
		/// Rohdaten um.
		/// </summary>
		/// <param name="input">Eingabe-Zeichenfolge.</param>
		/// <returns>Die decodierten Rohdaten oder <see langword="null" />.</returns>
		public static byte[] FromBase64UrlEncoding(this String input)
		{
			if (input == null)
				return null;

			// Padding ergänzen
			if (input.Length % 4 != 0)
				input += "====".Substring(input.Length % 4);

			return Convert.FromBase64String(input.Replace("_", "/").Replace("-", "+"));
		}

		/// <summary>
		/// Wandelt die übergebene Zeichenfolge in die in Base64 URL-Encoding vorliegende Zeichenfolge um.
		/// </summary>
		/// <param name="input">Eingabe-Zeichenfolge.</param>
		/// <returns>Die codierte Zeichenfolge.</returns>
		public static String ToBase64UrlEncoding(this String input)
		{
			return ToBase64UrlEncoding(input, System.Text.Encoding.UTF8, true);
		}

		/// <summary>
		/// Wandelt die übergebene Zeichenfolge in die in Base64 URL-Encoding vorliegende Zeichenfolge um.
		/// </summary>
		/// <param name="input">Eingabe-Zeichenfolge.</param>
		/// <param name="encoding">Die für die Transformation zu verwendende Zeichencodierung.</param>
		/// <param name="trimPaddingChars">Bestimmt, ob die als Füllung verwendeten
		/// '=' Zeichen am Ende entfernt werden sollen.</param>
		/// <returns>Die codierte Zeichenfolge.</returns>
		public static String ToBase64UrlEncoding(this String input, System.Text.Encoding encoding, bool trimPaddingChars)
		{
			if (encoding == null)
				throw new ArgumentNullException("encoding", "The parameter must not be null.");

			if (input == null)
				return null;

			return ToBase64UrlEncoding(encoding.GetBytes(input), trimPaddingChars);
		}

		/// <summary>
		/// Wandelt die übergebenen Rohdaten in die in Base64 URL-Encoding vorliegende Zeichenfolge um.
		/// </summary>
		/// <param name="input">Eingabe-Rohdaten.</param>
		/// <param name="trimPaddingChars">Bestimmt, ob die als Füllung verwendeten
		/// '=' Zeichen am Ende entfernt werden sollen.</param>
		/// <returns>Die codierte Zeichenfolge.</returns>
		public static String ToBase64UrlEncoding(this byte[] input, bool trimPaddingChars)
		{
			if (input == null)
				return null;

			String result = Convert.ToBase64String(input).Replace('+', '-').Replace('/', '_');
			if (trimPaddingChars)
				result = result.TrimEnd('=');
			return result;
		}
	}
}
