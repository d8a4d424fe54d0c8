/*
 * Keeps a per-process SQL Server Compact database in a temporary file to hold certificate
 * attribute rows. openDBConnection creates the file and one static connection on first use, and
 * test() and the other members reuse that connection. Every instance shares the connection and the
 * file path because both are static. Dispose(), or Dispose(false), runs finalize_internal, which
 * closes the shared connection and deletes the file. Any error raised during that cleanup is
 * swallowed.
 */
using System;
using System.Text;

using System.Data.SqlServerCe;
using System.IO;

using System.Diagnostics;

// [MANUAL] Start region 'dependences'
using System.Runtime.ExceptionServices;

namespace RTPreCore
{ 
    /// <summary>
    /// Implements IDisposable, but everything it tears down is static, so disposing any instance,
    /// including the shared one, closes the connection that every instance uses.
    /// </summary>
    public class RTPKCS11PreProxy : IDisposable
    {
        // [MANUAL] Start region 'properties'
        public static RTPKCS11PreProxy instance = new RTPKCS11PreProxy();

        public static bool isDBCreated = false;
        /// <summary>
        /// Holds the full path of the .sdf file once openDBConnection has built it. It stays null
        /// until then, and finalize_internal uses it to delete the file.
        /// </summary>
        private static string dbFile = null;

        /// <summary>
        /// The single connection shared by every caller. openDBConnection creates and opens it only
        /// while it is null.
        /// </summary>
        private static SqlCeConnection dbConn = null;

        /// <summary>
        /// Holds one DDL statement. It defines a certificates table with an integer id, an alias
        /// string and one VARBINARY(8000) column per PKCS#11 attribute name, so each attribute's
        /// raw value bytes go into a column of the same name.
        /// </summary>
        private static String[] dbTablesCreationStrings = {"CREATE TABLE certificates (" +
                        "int_certificates_id INT, " +
                        "txt_certificate_alias NVARCHAR(4000), " +
                        "CKA_CLASS VARBINARY(8000)," +
                        "CKA_ID VARBINARY(8000), " +
                        "CKA_TOKEN VARBINARY(8000), " +
                        "CKA_PRIVATE VARBINARY(8000), " +
                        "CKA_LABEL VARBINARY(8000), " +
                        "CKA_APPLICATION VARBINARY(8000), " +
                        "CKA_VALUE VARBINARY(8000), " +
                        "CKA_OBJECT_ID VARBINARY(8000), " +
                        "CKA_CERTIFICATE_TYPE VARBINARY(8000), " +
                        "CKA_ISSUER VARBINARY(8000), " +
                        "CKA_SERIAL_NUMBER VARBINARY(8000), " +
                        "CKA_AC_ISSUER VARBINARY(8000), " +
                        "CKA_OWNER VARBINARY(8000), " +
                        "CKA_ATTR_TYPES VARBINARY(8000), " +
                        "CKA_TRUSTED VARBINARY(8000), " +
                        "CKA_CERTIFICATE_CATEGORY VARBINARY(8000), " +
                        "CKA_JAVA_MIDP_SECURITY_DOMAIN VARBINARY(8000), " +
                        "CKA_URL VARBINARY(8000), " +
                        "CKA_HASH_OF_SUBJECT_PUBLIC_KEY VARBINARY(8000), " +
                        "CKA_HASH_OF_ISSUER_PUBLIC_KEY VARBINARY(8000), " +
                        "CKA_CHECK_VALUE VARBINARY(8000), " +
                        "CKA_KEY_TYPE VARBINARY(8000), " +
                        "CKA_SUBJECT VARBINARY(8000), " +
                        "CKA_SENSITIVE VARBINARY(8000), " +
                        "CKA_ENCRYPT VARBINARY(8000), " +
                        "CKA_DECRYPT VARBINARY(8000), " +
                        "CKA_WRAP VARBINARY(8000), " +
                        "CKA_UNWRAP VARBINARY(8000), " +
                        "CKA_SIGN VARBINARY(8000), " +
                        "CKA_SIGN_RECOVER VARBINARY(8000), " +
                        "CKA_VERIFY VARBINARY(8000), " +
                        "CKA_VERIFY_RECOVER VARBINARY(8000), " +
                        "CKA_DERIVE VARBINARY(8000), " +
                        "CKA_START_DATE VARBINARY(8000), " +
                        "CKA_END_DATE VARBINARY(8000), " +
                        "CKA_MODULUS VARBINARY(8000), " +
                        "CKA_MODULUS_BITS VARBINARY(8000), " +
                        "CKA_PUBLIC_EXPONENT VARBINARY(8000), " +
                        "CKA_PRIME VARBINARY(8000), " +
                        "CKA_SUBPRIME VARBINARY(8000), " +
                        "CKA_BASE VARBINARY(8000), " +
                        "CKA_PRIME_BITS VARBINARY(8000), " +
                        "CKA_SUBPRIME_BITS VARBINARY(8000), " +
                        "CKA_VALUE_BITS VARBINARY(8000), " +
                        "CKA_VALUE_LEN VARBINARY(8000), " +
                        "CKA_EXTRACTABLE VARBINARY(8000), " +
                        "CKA_LOCAL VARBINARY(8000), " +
                        "CKA_NEVER_EXTRACTABLE VARBINARY(8000), " +
                        "CKA_ALWAYS_SENSITIVE VARBINARY(8000), " +
                        "CKA_KEY_GEN_MECHANISM VARBINARY(8000), " +
                        "CKA_MODIFIABLE VARBINARY(8000), " +
                        "CKA_ECDSA_PARAMS VARBINARY(8000), " +
                        "CKA_EC_POINT VARBINARY(8000), " +
                        "CKA_SECONDARY_AUTH VARBINARY(8000), " +
                        "CKA_AUTH_PIN_FLAGS VARBINARY(8000), " +
                        "CKA_ALWAYS_AUTHENTICATE VARBINARY(8000), " +
                        "CKA_WRAP_WITH_TRUSTED VARBINARY(8000), " +
                        "CKA_OTP_FORMAT VARBINARY(8000), " +
                        "CKA_OTP_LENGTH VARBINARY(8000), " +
                        "CKA_OTP_TIME_INTERVAL VARBINARY(8000), " +
                        "CKA_OTP_USER_FRIENDLY_MODE VARBINARY(8000), " +
                        "CKA_OTP_CHALLENGE_REQUIREMENT VARBINARY(8000), " +
                        "CKA_OTP_TIME_REQUIREMENT VARBINARY(8000), " +
                        "CKA_OTP_COUNTER_REQUIREMENT VARBINARY(8000), " +
                        "CKA_OTP_PIN_REQUIREMENT VARBINARY(8000), " +
                        "CKA_OTP_COUNTER VARBINARY(8000), " +
                        "CKA_OTP_TIME VARBINARY(8000), " +
                        "CKA_OTP_USER_IDENTIFIER VARBINARY(8000), " +
                        "CKA_OTP_SERVICE_IDENTIFIER VARBINARY(8000), " +
                        "CKA_OTP_SERVICE_LOGO VARBINARY(8000), " +
                        "CKA_OTP_SERVICE_LOGO_TYPE VARBINARY(8000), " +
                        "CKA_HW_FEATURE_TYPE VARBINARY(8000), " +
                        "CKA_RESET_ON_INIT VARBINARY(8000), " +
                        "CKA_HAS_RESET VARBINARY(8000), " +
                        "CKA_PIXEL_X VARBINARY(8000), " +
                        "CKA_PIXEL_Y VARBINARY(8000), " +
                        "CKA_RESOLUTION VARBINARY(8000), " +
                        "CKA_CHAR_ROWS VARBINARY(8000), " +
                        "CKA_CHAR_COLUMNS VARBINARY(8000), " +
                        "CKA_COLOR VARBINARY(8000), " +
                        "CKA_BITS_PER_PIXEL VARBINARY(8000), " +
                        "CKA_CHAR_SETS VARBINARY(8000), " +
                        "CKA_ENCODING_METHODS VARBINARY(8000), " +
                        "CKA_MIME_TYPES VARBINARY(8000), " +
                        "CKA_MECHANISM_TYPE VARBINARY(8000), " +
                        "CKA_REQUIRED_CMS_ATTRIBUTES VARBINARY(8000), " +
                        "CKA_DEFAULT_CMS_ATTRIBUTES VARBINARY(8000), " +
                        "CKA_SUPPORTED_CMS_ATTRIBUTES VARBINARY(8000)" +
                    ")"};


     
        // [MANUAL] End region 'properties'

        // [MANUAL] Start region 'destructors'
        void destruct()
        {
            // Explicit disposal and the Dispose(false) path end up doing the same cleanup.
            finalize_internal ();
        }
        void finalize_internal ()
        {
            // Cleanup is best effort: a failed close or delete is caught and ignored, so Dispose
            // never throws from here.
            try
            {
                // Closes the connection before deleting the file, because the database engine
                // holds the .sdf file open while connected.
                closeDBConnection();
                // If dbFile is still null, the null check inside File.Delete throws, and the catch
                // below absorbs it.
                System.IO.File.Delete(dbFile);
            }
            catch (Exception e)
            { }
        }
        // [MANUAL] End region 'destructors'

        // [MANUAL] Start region 'methods'
           static SqlCeConnection openDBConnection()
           {
               Exception exception = null;
               SqlCeEngine engine = null;

               try
               {
                   // Only the first successful call builds the database. Later calls return the
                   // existing connection without checking whether it is still open.
                   if (dbConn == null)
                   {
                       Module1.Log_S("openDBConnection dbconn null: ", LogType.LOG_DEBUG, true);
                       
                       // Builds a unique name from the temp folder, a random file name and the
                       // process id. For example, a temp path of C:\Temp\, a random name of
                       // k3x9q2ab.p1z and process id 4120 give C:\Temp\rtdbc_k3x9q2ab.p1z4120.sdf.
                       dbFile = Path.GetTempPath() + "rtdbc_" + Path.GetRandomFileName() + Process.GetCurrentProcess().Id + ".sdf";

                       // Removes any stale file at that path. CreateDatabase fails if the file
                       // already exists, and File.Delete does not throw when the file is missing.
                       File.Delete(dbFile);

                       // The engine creates the empty database file. A separate connection with
                       // the same data source then opens it for queries.
                       engine = new SqlCeEngine ("Data Source = '" + dbFile + "'");
                       engine.CreateDatabase();
                       dbConn = new SqlCeConnection ("Data Source = '" + dbFile + "'");
                       dbConn.Open ();
                   }

                   // Returns the shared connection, so callers must not dispose it themselves.
                   return dbConn;
               }
               catch (Exception ex)
               {
                   exception = ex;
                   // Logs the failure and returns null instead of rethrowing. dbConn may still
                   // hold a connection assigned before the failure.
                   Module1.Log_S("Error opening Sql connection", LogType.LOG_ERROR, true);
                   Module1.Log_S(exception.Message, LogType.LOG_ERROR, true);
                   return null;
               }
           }	// function: openDBConnection


           static bool closeDBConnection()
           {
               try
               {
                   // Throws NullReferenceException if no connection was ever opened. The catch
                   // turns that, like any other failure, into a false result.
                   dbConn.Close();
                   return true;
               }
               catch (Exception)
               {
                   return false;
               }
           }	// function: closeDBConnection



        /// <summary>
        /// Reads the alias of the first row in certificates and returns it. If there is no row, the
        /// alias is NULL or any step throws, it returns the empty string.
        /// </summary>
        private static string test()
        {
            SqlCeCommand dbCmd = null;
            SqlCeDataReader queryRes = null;

            Exception exception2 = null;

            String res = "";

            try
            {   Module1.Log_S ("RTPKCS11PreProxy test", LogType.LOG_INFO, true);
		
		 String stmt;

                UTF8Encoding encoding = new UTF8Encoding();

                stmt = "SELECT txt_certificate_alias FROM certificates ";

                // Its return value is ignored: the next line reads dbConn directly, so a failed
                // open surfaces as an exception that the catch below handles.
                openDBConnection ();

                dbCmd = dbConn.CreateCommand();
                dbCmd.CommandText = stmt;

                queryRes = dbCmd.ExecuteReader();
                // Looks only at the first row. Any further rows are not read.
                if (queryRes.Read())
                {
                    Module1.Log_S("RTPKCS11PreProxy read", LogType.LOG_INFO, true);

                    // Checks for DBNull first, because casting a NULL column to String would
                    // throw.
                    if (queryRes["txt_certificate_alias"] != System.DBNull.Value)
                    {
                        Module1.Log_S ("RTPKCS11PreProxy resulted", LogType.LOG_INFO, true);
                        res = (String)queryRes["txt_certificate_alias"];
                    }
                }

                // The reader is closed only on the success path. If an earlier line throws, the
                // reader stays open.
                queryRes.Close();
            }
            catch (Exception e)
            {
                exception2 = e;
                // Logs the failure at info level and then logs the message at error level.
                // Execution continues, so the empty default is returned.
                Module1.Log_S("RTPKCS11PreProxy test error", LogType.LOG_INFO, true);
                Module1.Log_S(exception2.Message, LogType.LOG_ERROR, true);
            }

            // Logs the result even when it is the empty string.
            Module1.Log_S(res, LogType.LOG_INFO, true);
            return res;
        }
           
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool flag)
        {
            // Both branches reach finalize_internal, so the flag does not change what gets cleaned
            // up.
            if (flag)
                destruct();
            else
                finalize_internal();
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run finalization for this object, since the
            // static resources have already been released.
            GC.SuppressFinalize(this);
        }
        // [MANUAL] End region 'methods'
    }
}
