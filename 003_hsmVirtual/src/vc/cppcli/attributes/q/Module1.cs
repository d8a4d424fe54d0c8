/*
 * Provides password-based AES-CBC encryption and decryption of Base64 strings and of streams, a
 * converter from Base64 form-encoded POST data to Base64 JSON, a lookup of the current user's SID,
 * and the module startup and shutdown plumbing around them. Encrypt, Decrypt and DecryptStream
 * each derive the key with PasswordDeriveBytes from password, salt, hash name and iteration count,
 * and take the IV from the ASCII bytes of a string. On failure they log through WriteLogMessage
 * and return an empty string or false. The lock helpers share evf and evg: AddLockReference
 * creates the lock object on first use and counts references, and RemoveLockReference calls idb
 * when the count drops back to zero. InitializeLanguageSupport increments ewn before calling iek,
 * and Cleanup or OnDomainUnload decrement it and call ien only when it reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;

internal partial class Module1 {
    /// <summary>
    /// Accepts a server certificate only when the TLS policy check reported no error; any chain,
    /// name or missing-certificate flag makes it return false. The signature matches
    /// RemoteCertificateValidationCallback, so it can be passed wherever .NET asks for that
    /// delegate.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) {
        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
    }
	/// <summary>
	/// Reverses Encrypt: INPlainText is the Base64 ciphertext, and the password, salt, hash name,
	/// iteration count, IV and key size must equal those used to encrypt, otherwise a different key
	/// results and the padding check usually fails. Every failure is logged, including the
	/// ciphertext itself, and turned into string.Empty. An empty return therefore means an empty
	/// input, an empty plaintext or an error.
	/// </summary>
	internal static string Decrypt(string INPlainText, string INPassword, string INSaltValue, string INHashAlgorithm, int INPasswordIterations, string INInitialVector, int INKeySize)
	{
		string result;
		Exception exception;
		Exception initException = null;
		System.Security.Cryptography.AesCryptoServiceProvider aes;
		System.Security.Cryptography.CryptoStream cryptoStream;
		System.IO.MemoryStream memoryStream;
		byte[] saltBytes;
		byte[] plainBytes;
		string initialVector;
		System.Security.Cryptography.PasswordDeriveBytes passwordDeriveBytes;
		string cipherText;
		string saltValue;
		string password;
		byte[] ivBytes;
		string decrypted;
		byte[] cipherBytes;
		byte[] keyBytes;
		System.Text.ASCIIEncoding asciiEncoding = null;
		int passwordIterations;
		int keySize;
		string hashAlgorithm;
		string debugMessage;
		string errorMessage;
		string errorStack;
		string innerMessage;
		string innerStack;
		System.Security.Cryptography.ICryptoTransform decryptor;
		System.Security.Cryptography.CspParameters cspParameters;
		System.Text.UTF8Encoding utf8Encoding = null;
		keyBytes = null;
		ivBytes = null;
		saltBytes = null;
		cspParameters = null;
		cipherBytes = null;
		decryptor = null;
		decrypted = null;
		exception = null;
		errorMessage = null;
		errorStack = null;
		innerMessage = null;
		innerStack = null;
		debugMessage = null;
		cipherText = null;
		password = null;
		hashAlgorithm = null;
		saltValue = null;
		memoryStream = null;
		cryptoStream = null;
		passwordDeriveBytes = null;
		aes = null;
		try
		{
			try
			{
				cipherText = INPlainText;
				password = INPassword;
				saltValue = INSaltValue;
				hashAlgorithm = INHashAlgorithm;
				initialVector = INInitialVector;
				passwordIterations = INPasswordIterations;
				keySize = INKeySize;
			}
			catch (Exception paramException)
			{
				initException = paramException;
				errorMessage = string.Concat(string.Concat("exception in Decrypt - init params - : ", initException.Message), "\n");
				Module1.WriteLogMessage(errorMessage, 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
				errorStack = string.Concat(string.Concat("                                       ", initException.StackTrace), "\n");
				Module1.WriteLogMessage(errorStack, 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
				if (initException.InnerException != null)
				{
					innerMessage = string.Concat(string.Concat("   inner error : ", initException.InnerException.Message), "\n");
					Module1.WriteLogMessage(innerMessage, 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
					innerStack = string.Concat(string.Concat("                 ", initException.InnerException.StackTrace), "\n");
					Module1.WriteLogMessage(innerStack, 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
				}
				return string.Empty;
			}
			// Null or empty ciphertext returns string.Empty before any crypto object is created,
			// so the finally block has nothing to dispose.
			if (!(cipherText == null) && cipherText.Length != 0)
			{
				asciiEncoding = new System.Text.ASCIIEncoding();
				utf8Encoding = new System.Text.UTF8Encoding();
				// ASCII produces one byte per character, so this array is filled exactly;
				// characters outside ASCII become '?'. AES needs a 16-byte IV, so initialVector
				// must be 16 characters long or CreateDecryptor throws and the method returns
				// empty.
				ivBytes = new byte[initialVector.Length];
				saltBytes = new byte[saltValue.Length];
				cipherBytes = new byte[256];
				plainBytes = new byte[256];
				asciiEncoding.GetBytes(initialVector, 0, initialVector.Length, ivBytes, 0);
				asciiEncoding.GetBytes(saltValue, 0, saltValue.Length, saltBytes, 0);
				// Invalid Base64 throws FormatException here, which the outer catch logs and turns
				// into an empty result.
				cipherBytes = System.Convert.FromBase64String(cipherText);
				cspParameters = new System.Security.Cryptography.CspParameters(1, "Microsoft Strong Cryptographic Provider");
				// The same CspParameters are built in Encrypt, so both methods derive the key the
				// same way from identical inputs.
				passwordDeriveBytes = new System.Security.Cryptography.PasswordDeriveBytes(password, saltBytes, hashAlgorithm, passwordIterations, cspParameters);
				// keySize is in bits; for example 256 gives 32 key bytes (AES-256) and 128 gives
				// 16. Values other than 128, 192 or 256 make CreateDecryptor throw.
				int keyLength = keySize / 8;
				keyBytes = new byte[keyLength];
				keyBytes = passwordDeriveBytes.GetBytes(keyLength);
				aes = new System.Security.Cryptography.AesCryptoServiceProvider()
				{
					Mode = System.Security.Cryptography.CipherMode.CBC
				};
				decryptor = aes.CreateDecryptor(keyBytes, ivBytes);
				memoryStream = new System.IO.MemoryStream(cipherBytes);
				cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
				// With CBC padding the plaintext is never longer than the ciphertext, so a buffer
				// the size of cipherBytes is large enough.
				plainBytes = new byte[checked((int)cipherBytes.Length)];
				int bytesRead = cryptoStream.Read(plainBytes, 0, checked((int)plainBytes.Length));
				// Only the first bytesRead bytes are decoded, so the unused tail of the buffer
				// does not turn into NUL characters. UTF-8 matches the encoding Encrypt applies to
				// the plaintext.
				decrypted = utf8Encoding.GetString(plainBytes, 0, bytesRead);
				debugMessage = string.Concat("Decrypted ok", "\n");
				Module1.WriteLogMessage(debugMessage, 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
				result = decrypted;
			}
			else
			{
				result = string.Empty;
			}
		}
		catch (Exception decryptException)
		{
			exception = decryptException;
			Module1.WriteLogMessage(string.Concat(string.Concat("exception in Decrypt : ", exception.Message), "\n"), 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
			Module1.WriteLogMessage(string.Concat(string.Concat("                       ", exception.StackTrace), "\n"), 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
			Module1.WriteLogMessage(string.Concat(string.Concat("exception in Decrypt : message to Decrypt --> ", INPlainText), "\n"), 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
			if (exception.InnerException != null)
			{
				Module1.WriteLogMessage(string.Concat(string.Concat("   inner error : ", exception.InnerException.Message), "\n"), 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
				Module1.WriteLogMessage(string.Concat(string.Concat("                 ", exception.InnerException.StackTrace), "\n"), 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
			}
			result = string.Empty;
		}
		finally
		{
			// Each object is null-checked because an exception can fire before the later objects
			// are assigned.
			if (memoryStream != null)
			{
				memoryStream.Close();
				((IDisposable)memoryStream).Dispose();
			}
			if (cryptoStream != null)
			{
				cryptoStream.Close();
				((IDisposable)cryptoStream).Dispose();
			}
			if (passwordDeriveBytes != null)
			{
				((IDisposable)passwordDeriveBytes).Dispose();
			}
			if (aes != null)
			{
				((IDisposable)aes).Dispose();
			}
		}
		return result;
	}
	/// <summary>
	/// Streaming counterpart of Decrypt. It reads ciphertext from the start of inputStream, writes
	/// plaintext to outputStream in 16 KB chunks and rewinds outputStream, so the caller can read
	/// the result at once. It derives the key without CspParameters and reports failure by
	/// returning false after logging. Both streams must support setting Position.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool DecryptStream(System.IO.Stream inputStream, System.IO.Stream outputStream, string INPassword, string INSaltValue, string INHashAlgorithm, int INPasswordIterations, string INInitialVector, int INKeySize)
	{
		System.Security.Cryptography.CryptoStream cryptoStream = null;
		System.Security.Cryptography.AesCryptoServiceProvider aes = null;
		System.Security.Cryptography.PasswordDeriveBytes passwordDeriveBytes = null;
		bool succeeded;
		try
		{
			// Encoding.ASCII yields one byte per character, so INInitialVector must be 16
			// characters long to form a valid AES IV.
			byte[] ivBytes = System.Text.Encoding.ASCII.GetBytes(INInitialVector);
			byte[] saltBytes = System.Text.Encoding.ASCII.GetBytes(INSaltValue);
			passwordDeriveBytes = new System.Security.Cryptography.PasswordDeriveBytes(INPassword, saltBytes, INHashAlgorithm, INPasswordIterations);
			byte[] keyBytes = passwordDeriveBytes.GetBytes(checked(INKeySize / 8));
			aes = new System.Security.Cryptography.AesCryptoServiceProvider()
			{
				Mode = System.Security.Cryptography.CipherMode.CBC
			};
			System.Security.Cryptography.ICryptoTransform decryptor = aes.CreateDecryptor(keyBytes, ivBytes);
			cryptoStream = new System.Security.Cryptography.CryptoStream(inputStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
			// The input is rewound after it is wrapped but before the first Read, so decryption
			// starts at byte 0 even if the caller left the position at the end after writing.
			inputStream.Position = (long)0;
			int bufferSize = 16384;
			byte[] buffer = new byte[(int)bufferSize];
			// CanRead stays true while the stream is open, so the exit in practice is the break
			// taken when Read returns 0 at the end of the ciphertext.
			while (cryptoStream.CanRead)
			{
				int bytesRead = cryptoStream.Read(buffer, 0, bufferSize);
				if (bytesRead == 0)
				{
					break;
				}
				outputStream.Write(buffer, 0, bytesRead);
			}
			// Leaves the output positioned at its start, so a caller can read the plaintext
			// without seeking.
			outputStream.Position = (long)0;
			aes.Clear();
			cryptoStream.Clear();
			succeeded = true;
		}
		catch (Exception exception)
		{
			Module1.WriteLogMessage(string.Concat("Unable to decrypt stream. ", exception.Message), 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
			Module1.WriteLogMessage(exception.StackTrace, 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
			succeeded = false;
		}
		finally
		{
			if (passwordDeriveBytes != null)
			{
				((IDisposable)passwordDeriveBytes).Dispose();
			}
			// Closing the CryptoStream also closes the inputStream it wraps, so callers cannot
			// reuse inputStream after this method returns, whether it succeeded or not.
			if (cryptoStream != null)
			{
				cryptoStream.Close();
				((IDisposable)cryptoStream).Dispose();
			}
			if (aes != null)
			{
				((IDisposable)aes).Dispose();
			}
		}
		return succeeded;
	}
	/// <summary>
	/// Encodes INPlainText as UTF-8, encrypts it with AES-CBC under a key derived as in Decrypt,
	/// and returns Base64. Decrypt with the same parameters recovers the text. Null input returns
	/// empty. An empty string is still encrypted and yields one 16-byte padding block, which is 24
	/// Base64 characters.
	/// </summary>
	internal static string Encrypt(string INPlainText, string INPassword, string INSaltValue, string INHashAlgorithm, int INPasswordIterations, string INInitialVector, int INKeySize)
	{
		string result;
		Exception exception;
		Exception initException = null;
		System.IO.MemoryStream memoryStream;
		System.Security.Cryptography.CryptoStream cryptoStream;
		System.Security.Cryptography.AesCryptoServiceProvider aes;
		string plainText;
		string initialVector;
		string password;
		string encrypted;
		string hashAlgorithm;
		byte[] plainBytes;
		byte[] keyBytes;
		byte[] ivBytes;
		byte[] saltBytes;
		System.Security.Cryptography.PasswordDeriveBytes passwordDeriveBytes;
		string saltValue;
		string innerStack;
		string innerMessage;
		string errorStack;
		string errorMessage;
		byte[] cipherBytes;
		System.Text.ASCIIEncoding asciiEncoding = null;
		int passwordIterations;
		int keySize;
		System.Security.Cryptography.ICryptoTransform encryptor;
		System.Security.Cryptography.CspParameters cspParameters;
		System.Text.UTF8Encoding utf8Encoding = null;
		ivBytes = null;
		saltBytes = null;
		plainBytes = null;
		cspParameters = null;
		keyBytes = null;
		encryptor = null;
		cipherBytes = null;
		exception = null;
		errorMessage = null;
		errorStack = null;
		innerMessage = null;
		innerStack = null;
		plainText = null;
		saltValue = null;
		password = null;
		hashAlgorithm = null;
		initialVector = null;
		cryptoStream = null;
		memoryStream = null;
		passwordDeriveBytes = null;
		aes = null;
		try
		{
			try
			{
				plainText = INPlainText;
				password = INPassword;
				saltValue = INSaltValue;
				hashAlgorithm = INHashAlgorithm;
				initialVector = INInitialVector;
				passwordIterations = INPasswordIterations;
				keySize = INKeySize;
			}
			catch (Exception paramException)
			{
				initException = paramException;
				errorMessage = string.Concat(string.Concat("exception in Encrypt - init params - : ", initException.Message), "\n");
				Module1.WriteLogMessage(errorMessage, 1, hsmVirtual.utils.LogType.LOG_ERROR, false);
				errorStack = string.Concat(string.Concat("                                       ", initException.StackTrace), "\n");
				Module1.WriteLogMessage(errorStack, 1, hsmVirtual.utils.LogType.LOG_DEBUG, false);
				if (initException.InnerException != null)
				{
					innerMessage = string.Concat(string.Concat("   inner error : ", initException.InnerException.Message), "\n");
					Module1.WriteLogMessage(innerMessage, 1, hsmVirtual.utils.LogType.LOG_ERROR, false);
					innerStack = string.Concat(string.Concat("                 ", initException.InnerException.StackTrace), "\n");
					Module1.WriteLogMessage(innerStack, 1, hsmVirtual.utils.LogType.LOG_DEBUG, false);
				}
				return string.Empty;
			}
			// Only null is rejected here; unlike Decrypt, an empty string goes on to be encrypted.
			if (plainText != null)
			{
				asciiEncoding = new System.Text.ASCIIEncoding();
				utf8Encoding = new System.Text.UTF8Encoding();
				ivBytes = new byte[initialVector.Length];
				saltBytes = new byte[saltValue.Length];
				// GetMaxByteCount gives an upper bound of (length + 1) * 3; for example 10
				// characters reserve 33 bytes. GetBytes below returns the real count in
				// plainLength, and only that prefix is encrypted.
				plainBytes = new byte[utf8Encoding.GetMaxByteCount(plainText.Length)];
				asciiEncoding.GetBytes(initialVector, 0, initialVector.Length, ivBytes, 0);
				asciiEncoding.GetBytes(saltValue, 0, saltValue.Length, saltBytes, 0);
				int plainLength = utf8Encoding.GetBytes(plainText, 0, plainText.Length, plainBytes, 0);
				cspParameters = new System.Security.Cryptography.CspParameters(1, "Microsoft Strong Cryptographic Provider");
				passwordDeriveBytes = new System.Security.Cryptography.PasswordDeriveBytes(password, saltBytes, hashAlgorithm, passwordIterations, cspParameters);
				int keyLength = keySize / 8;
				keyBytes = new byte[keyLength];
				keyBytes = passwordDeriveBytes.GetBytes(keyLength);
				aes = new System.Security.Cryptography.AesCryptoServiceProvider()
				{
					Mode = System.Security.Cryptography.CipherMode.CBC
				};
				encryptor = aes.CreateEncryptor(keyBytes, ivBytes);
				memoryStream = new System.IO.MemoryStream();
				cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
				cryptoStream.Write(plainBytes, 0, plainLength);
				// FlushFinalBlock pads and writes the last block; without it ToArray would miss
				// that block. For example, 20 plaintext bytes become 32 ciphertext bytes, which is
				// 44 Base64 characters.
				cryptoStream.FlushFinalBlock();
				cipherBytes = memoryStream.ToArray();
				encrypted = System.Convert.ToBase64String(cipherBytes);
				result = encrypted;
			}
			else
			{
				result = string.Empty;
			}
		}
		catch (Exception encryptException)
		{
			exception = encryptException;
			Module1.WriteLogMessage(string.Concat(string.Concat("exception in Encrypt : ", exception.Message), "\n"), 1, hsmVirtual.utils.LogType.LOG_ERROR, false);
			Module1.WriteLogMessage(string.Concat(string.Concat("                       ", exception.StackTrace), "\n"), 1, hsmVirtual.utils.LogType.LOG_DEBUG, false);
			if (exception.InnerException != null)
			{
				Module1.WriteLogMessage(string.Concat(string.Concat("   inner error : ", exception.InnerException.Message), "\n"), 1, hsmVirtual.utils.LogType.LOG_ERROR, false);
				Module1.WriteLogMessage(string.Concat(string.Concat("                 ", exception.InnerException.StackTrace), "\n"), 1, hsmVirtual.utils.LogType.LOG_DEBUG, false);
			}
			result = string.Empty;
		}
		finally
		{
			if (memoryStream != null)
			{
				memoryStream.Close();
				((IDisposable)memoryStream).Dispose();
			}
			if (cryptoStream != null)
			{
				cryptoStream.Close();
				((IDisposable)cryptoStream).Dispose();
			}
			if (passwordDeriveBytes != null)
			{
				((IDisposable)passwordDeriveBytes).Dispose();
			}
			if (aes != null)
			{
				((IDisposable)aes).Dispose();
			}
		}
		return result;
	}
	/// <summary>
	/// Decodes Base64 UTF-8 form data such as "a=1&amp;b=x+y", replaces '+' with a space in keys
	/// and values, and returns Base64 of JSON that maps each key to a one-element array, here
	/// {"a":["1"],"b":["x y"]}. Percent escapes are left as they are. On any failure the return
	/// value is the Base64 of the exception message instead of JSON.
	/// </summary>
	internal static string ParsePostRawData(string postDataB64)
	{

        string result = postDataB64;
		
		System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
		try
		{
		   Module1.WriteLogMessage(string.Concat("Starting ParsePostRawData: ", postDataB64), 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
		   string postData = utf8.GetString(System.Convert.FromBase64String(postDataB64));
		   string[] pairs = postData.Split(new char[] { '&' });
		   System.Collections.Generic.Dictionary<string, string[]> fields = new System.Collections.Generic.Dictionary<string, string[]>();
		   string[] pairList = pairs;

		   int index = 0;

		   while (index < (int)pairList.Length) {
			   string pair = pairList[index];
			   // A pair without '=' makes index 1 throw, so the whole input falls into the catch;
			   // this includes empty data, because splitting "" gives one empty pair. A value that
			   // itself contains '=' is cut at it: "k=a=b" stores "a".
			   string key = pair.Split(new char[] { '=' })[0];
			   string value = pair.Split(new char[] { '=' })[1];
			   key = key.Replace('+', ' ');
			   value = value.Replace('+', ' ');
			   // Dictionary.Add throws on a duplicate key, so "a=1&a=2" fails the whole parse
			   // rather than collecting both values into the array.
			   fields.Add(key, new string[] { value });
			   index = index + 1;
		   }
		   // JavaScriptSerializer turns Dictionary<string, string[]> into a JSON object whose
		   // values are string arrays.
		   string json = (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize((object)fields);
		   result = System.Convert.ToBase64String(utf8.GetBytes(json));
		}
		catch (Exception exception)
		{
		    result = exception.Message;
			result = System.Convert.ToBase64String(utf8.GetBytes(result));
			Module1.WriteLogMessage(string.Concat("Error parsing clavefirma url: ", postDataB64), 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
			Module1.WriteLogMessage(exception.Message, 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
		}
		Module1.WriteLogMessage(string.Concat("Result ParsePostRawData: ", result), 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);

		return result;
	}
    internal static unsafe sbyte* GetNativeString(string @object) {
        return default(sbyte*);
    }
	/// <summary>
	/// Returns the SID string of the current Windows identity, or an empty string after logging if
	/// the lookup throws.
	/// </summary>
	internal static string GetSid()
	{
		string sid = "";
		try
		{
			sid = System.Security.Principal.WindowsIdentity.GetCurrent().User.Value;
			Module1.WriteLogMessage(string.Concat(string.Concat("Current Sid : ", sid), "\n"), 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
		}
		catch (Exception exception)
		{
			Module1.WriteLogMessage(string.Concat(string.Concat("exception in GetSid : ", exception.Message), "\n"), 1, hsmVirtual.utils.LogType.LOG_ERROR, true);
			Module1.WriteLogMessage(string.Concat(string.Concat("                       ", exception.StackTrace), "\n"), 1, hsmVirtual.utils.LogType.LOG_DEBUG, true);
			sid = "";
		}
		return sid;
	}
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor) {
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}
    /// <summary>
    /// Turns the native value stored in evf back into a GCHandle and boxes it. When evf is null it
    /// returns default(ValueType), which is a null reference because ValueType is a class.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType GetLockHandle() {
        System.ValueType value;
        bool hasHandle = Module1.evf != null;
        if (hasHandle) {
            System.IntPtr pointer = new System.IntPtr(Module1.evf);
            System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
            value = (System.ValueType)handle;
            return value;
        }
        value = default(System.ValueType);
        return value;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value) {
        Module1.evf = null;
        Module1.icz(value);
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockInitialized() {
        bool result;
        int state;
        bool lockMissing = Module1.ida() == null;
        if (lockMissing) {
            state = 0;
        } else {
            state = 1;
        }
        result = state != 0;
        return result;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void AddLockReference() {
        bool lockMissing = !Module1.IsLockInitialized();
        if (lockMissing) {
            object obj = new object();
            Module1.SetLockObject(obj);
            Module1.evg = 0;
        }

        Module1.evg = Module1.evg + 1;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void RemoveLockReference() {
        Module1.evg = Module1.evg - 1;
        bool lastReference = Module1.evg == 0;
        if (lastReference) {
            Module1.idb();
        }
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterLock() {
        System.Threading.Monitor.Enter(Module1.ida());
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLock() {
        System.Threading.Monitor.Exit(Module1.ida());
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock() {
        bool result = false;
        bool initialized = Module1.IsLockInitialized();
        if (initialized) {
            Module1.EnterLock();
            result = true;
        }
        return result;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock() {
        bool result = false;
        bool initialized = Module1.IsLockInitialized();
        if (initialized) {
            Module1.ExitLock();
            result = true;
        }
        return result;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitializeLock() {
        Module1.AddLockReference();
        return Module1.IsLockInitialized();
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ReleaseLock() {
        Module1.RemoveLockReference();
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m() {
        bool expected = true;
        int result = 0;
        bool lockReady = Module1.InitializeLock() == expected;
        if (lockReady) {
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            evd = (delegate*<void>*)Module1.EncodePointer(ptr.ToPointer());
            evh = Module1.evd;
            eve = 32ul;
            result = 1;
        }
        return result;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        bool expected = true;
        bool lockReady = Module1.InitializeLock() == expected;
        if (lockReady) {
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(ptr.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32ul;
        }
        return 1;
    }
    /// <summary>
    /// Keeps both the original load failure and the later failure in one exception, so neither is
    /// lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) {
        throw new f.ModuleLoadExceptionHandlerException(
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException,
            nestedException
        );
    }
    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new f.ModuleLoadException(errorMessage);
    }
    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) {
        throw new f.ModuleLoadException(errorMessage, innerException);
    }
    internal static void RegisterModuleUninitializer(EventHandler handler) {
        f.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code() {
        var dwReason = Module1.__scrt_native_dllmain_reason;
        if (dwReason <= 1u) {
            return false;
        }
        return true;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie) {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsNativeInitialization() {
        bool result;
        int state;
        bool firstCondition = Module1.ids() && !Module1.ewm;
        if (firstCondition) {
            state = 1;
        } else {
            bool secondCondition = Module1.idt() && !Module1.ews;
            if (secondCondition) {
                bool notStarted = Module1.__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
                if (notStarted) {
                    state = 1;
                } else {
                    state = 0;
                }
            } else {
                state = 0;
            }
        }

        result = state != 0;
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDefaultDomainInitialized() {
        bool result = Module1.ewk;
        return result;
    }
    internal static void ClearModuleRegistered() {
        Module1.ewo = 0;
    }
    internal static void ClearUninitializeFlag() {
        Module1.ewf = 0;
    }
    internal static void ClearInitializedFlag() {
        Module1.ewq = false;
    }
    internal static void ResetFirstProgress() {
        Module1.ewr = f.Progress.NotStarted;
    }
    internal static void ResetSecondProgress() {
        Module1.ewh = f.Progress.NotStarted;
    }
    internal static void ResetThirdProgress() {
        Module1.ewt = f.Progress.NotStarted;
    }
    internal static void ResetFourthProgress() {
        Module1.ewj = f.Progress.NotStarted;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe void InitializeDefaultDomain(f.LanguageSupport* languageSupport) {
        Module1.SetHandleString((yy*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.idw();
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(f.LanguageSupport* languageSupport) {
        Module1.SetHandleString((yy*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        Module1.RegisterModuleUninitializer(new EventHandler(Module1.OnDomainUnload));
    }
    [System.Security.SecurityCritical]
    internal static void CallAppExitCallbacks() {
        Module1._app_exit_callback();
    }
    [System.Security.SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie) {
        Module1._exit_callback();
        Module1.ewm = false;
        bool nativeInitialized = Module1.ewp;
        if (nativeInitialized) {
            Module1._cexit();
            Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            Module1.ewp = false;
        }
        Module1.ews = false;
        return 0;
    }
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnDomainUnload(object sender, EventArgs e) {
        int registered = Module1.ewo;
        if (registered != 0 && System.Threading.Interlocked.Exchange(ref Module1.ewf, 1) == 0) {
            bool lastReference = System.Threading.Interlocked.Decrement(ref Module1.ewn) == 0;
            Module1.CallAppExitCallbacks();
            if (lastReference) {
                Module1.ien();
            }
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Cleanup(f.LanguageSupport* languageSupport, Exception innerException) {
        try {
            var lastReference = System.Threading.Interlocked.Decrement(ref Module1.ewn) == 0;
            Module1.CallAppExitCallbacks();
            if (lastReference) {
                Module1.ien();
            }
        } catch (Exception nestedException) {
            Module1.ThrowNestedModuleLoadException(innerException, nestedException);
        } catch {
            Module1.ThrowNestedModuleLoadException(innerException, null);
        }
    }
    [System.Security.SecurityCritical]
    internal static unsafe f.LanguageSupport* ConstructLanguageSupport(f.LanguageSupport* languageSupport) {
        Module1.AllocateHandle((yy*)languageSupport);
        return languageSupport;
    }
    [System.Security.SecurityCritical]
    internal static unsafe void DestructLanguageSupport(f.LanguageSupport* languageSupport) {
        Module1.FreeHandle((yy*)languageSupport);
    }
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeLanguageSupport(f.LanguageSupport* languageSupport) {
        bool counted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            Module1.SetHandleString((yy*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            }
            finally {
                Interlocked.Increment(ref Module1.ewn);
                counted = true;
            }
            Module1.iek(languageSupport);
        } catch (Exception exception) {
            if (counted) {
                Module1.Cleanup(languageSupport, exception);
            }
            Module1.ThrowModuleLoadException(Module1.GetHandleString((yy*)languageSupport), exception);
        } catch {
            if (counted) {
                Module1.Cleanup(languageSupport, null);
            }
            Module1.ThrowModuleLoadException(Module1.GetHandleString((yy*)languageSupport), null);
        }
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetHandleString(yy* handle) {
        // Reads the first 8 bytes of handle as a GCHandle value and returns its target string. The
        // slot must hold a handle made by AllocateHandle; casting zero to GCHandle throws.
        nint handlePointer = (nint)(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (string)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe yy* SetHandleString(yy* handle, string text) {
        System.IntPtr handlePointer = (nint)(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Replaces the target of the existing handle, so the slot value itself stays the same.
        gcHandle.Target = text;
        return handle;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(yy* handle) {
        System.IntPtr handlePointer = (nint)(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // The slot is zeroed after Free, so later reads see 0 rather than a handle that has been
        // released.
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe yy* AllocateHandle(yy* handle) {
        // Allocates a normal handle with a null target; SetHandleString fills in the message
        // later.
        System.IntPtr handlePointer = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        *(long*)handle = (long)handlePointer;
        return handle;
    }
    /// <summary>
    /// Walks a singly linked list whose first 8 bytes in each node hold the next pointer. The head
    /// moves on before the current node is passed to iey and deleted with size 16, so eyo never
    /// points at freed memory. The list is empty when the loop ends.
    /// </summary>
    internal static unsafe void TidyFacets(std._Fac_tidy_reg_t* registration) {
        bool hasNode = Module1.eyo != null;
        if (hasNode) {
            do {
                std._Fac_node* node = Module1.eyo;
                Module1.eyo = *(std._Fac_node**)Module1.eyo;
                Module1.iey(node);
                Module1.delete(node, 16);
                hasNode = Module1.eyo != null;
            } while (hasNode);
        }
    }
    internal static unsafe void* DestroyFacetNode(std._Fac_node* node, uint flags) {
        Module1.iey(node);
        // Bit 0 of flags decides whether the node memory is freed; for example, flags 3 frees it
        // and flags 2 only calls iey. The node pointer is returned either way.
        uint deleteFlag = flags & 1u;
        if (deleteFlag != 0) {
            Module1.delete(node, 16);
        }
        return node;
    }
    internal static unsafe void RegisterFacetCleanup() {
        // Registers ifc with _atexit_m so that it runs at exit.
        Module1._atexit_m(&Module1.ifc);
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle() {
        return typeof(f.ThisModule).Module.ModuleHandle;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken) {
        System.IntPtr functionPointer;
        System.RuntimeMethodHandle methodHandle;
        var hModule = Module1.GetThisModuleHandle();
        methodHandle = hModule.ResolveMethodHandle((int)(nint)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}

namespace vc.cppcli.attributes.q {
    /// <summary>
    /// Assembly-level attribute that may be applied several times; the constructor ignores name, so
    /// it carries no data at run time.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute: System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace std {
    /// <summary>
    /// Size = 16 pads the struct to 16 bytes although only one 8-byte field is declared, so the
    /// layout matches the native size.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct exception_ptr {
        private long _data;
        
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Copy(exception_ptr* destination, exception_ptr* source) {
            // A null destination is skipped without copying; Destroy does no such check.
            if (destination != null) {
                Module1.__ExceptionPtrCopy(destination, source);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destroy(exception_ptr* pointer) {
            Module1.__ExceptionPtrDestroy(pointer);
        }
    }
}

namespace vc.cppcli.attributes.af {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute: System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}
namespace Encrypt {

    public class ServiceCrypt
    {
        public ServiceCrypt() { }
		private static int _block_size = 16;
		private static int _key_len = 32;
	}
}

namespace vc.cppcli.attributes.an {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute: System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}
namespace vc.cppcli.attributes.y {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute: System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}
namespace msclr.interop {
    internal class context_node_base {
        public context_node_base() { }
        public static bool _Needs_Context = true;
    }
    
    /// <summary>
    /// Holds one native pointer and hands it to ifh when disposed or finalized.
    /// </summary>
    internal class MarshalContext: context_node_base, System.IDisposable {
        private unsafe sbyte* _ptr;
        
        private unsafe void ReleaseContext() {
            Module1.ifh((void*)_ptr);
            // KeepAlive keeps this object reachable until ifh returns, so the finalizer cannot run
            // while the native call is still using _ptr.
            System.GC.KeepAlive(this);
        }
        
        private unsafe void FinalizeContext() {
            Module1.ifh((void*)_ptr);
            System.GC.KeepAlive(this);
        }
        
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                Module1.ifh((void*)_ptr);
                System.GC.KeepAlive(this);
                return;
            }
            this.FinalizeContext();
        }
        
        public void Dispose() {
            this.Dispose(true);
            // Once the native pointer has been passed to ifh, SuppressFinalize stops the runtime
            // from also finalizing this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
