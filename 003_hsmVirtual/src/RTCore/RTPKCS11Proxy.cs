/*
 * Keeps a PKCS#11 proxy's sessions and certificate objects in a temporary SQL Server Compact
 * database file. The sessions table links a caller's sid, pid and process name to a server session
 * id and token. The certificates table holds, per session, PIN and usage-reason flags plus the raw
 * bytes of each CKA attribute. All helpers share one static connection that openDBConnection
 * creates on first use, and createDB must have run before the queries can find their tables. Find
 * and get-attribute calls turn PKCS#11 templates into SQL over those columns, and disposal closes
 * the connection and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Data.SqlServerCe;
using ActionMessagePKCS11;
using System.Text;
using hsmVirtual.utils;

namespace RTCore
{
    public partial class RTPKCS11Proxy: IDisposable
    {
		/// <summary>
		/// Returns the shared static connection and only builds it on the first call, so repeated
		/// calls are cheap and every helper ends up using the same open connection. On any
		/// exception it logs and returns null. Callers here ignore the return value and read dbConn
		/// directly.
		/// </summary>
		private static SqlCeConnection openDBConnection()
		{
			System.Data.SqlServerCe.SqlCeConnection openDBConnection_result = default(System.Data.SqlServerCe.SqlCeConnection);
			Exception ex = null;
			SqlCeEngine engine = null;
			ex = null;
			try {
				// The database is created only once per process lifetime of dbConn. Later calls
				// skip this block and reuse the existing file and connection.
				if ((dbConn == null)) {
					Module1.log("openDBConnection dbconn null: ", LogType.INFO);
					// The name combines the temp folder, a random file name and the current
					// process id, so two proxy processes get separate database files.
					dbFile = (System.IO.Path.GetTempPath() + "rtdbc_" + System.IO.Path.GetRandomFileName() + System.Diagnostics.Process.GetCurrentProcess().Id) + ".sdf";
					// Removes any leftover file at that path, because CreateDatabase requires that
					// the target file not already exist.
					System.IO.File.Delete(dbFile);
					engine = new SqlCeEngine(("Data Source = '" + dbFile) + "'");
					engine.CreateDatabase();
					dbConn = new SqlCeConnection(("Data Source = '" + dbFile) + "'");
					dbConn.Open();
				}
				openDBConnection_result = dbConn;
				return openDBConnection_result;
				
			} catch (Exception ex1) {
				ex = ex1;
				Module1.log("Error opening Sql connection", LogType.ERROR);
				Module1.log(ex.Message, LogType.ERROR);
				// The exception is logged rather than rethrown, so a failure shows up to the
				// caller only as a null result.
				openDBConnection_result = null;
			}
			return openDBConnection_result;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		private static bool closeDBConnection()
		{
			// Reports through its return value instead of throwing: true when Close succeeds,
			// false when it throws. This includes the case where dbConn was never created, since
			// the resulting NullReferenceException is caught.
			bool closeDBConnection_result = default(bool);
			Exception ex = null;
			try {
				dbConn.Close();
				closeDBConnection_result = true;
				return closeDBConnection_result;

			} catch (Exception ex1) {
				ex = ex1;
				Module1.log("Error closing Sqlite connection", LogType.ERROR);
				Module1.log(ex.Message, LogType.ERROR);
				closeDBConnection_result = false;
			}
			return closeDBConnection_result;
		}

		/// <summary>
		/// Runs each statement in dbTablesCreationStrings in turn. A failing statement is logged
		/// and the loop still goes on to the next one. The result is true only if every table was
		/// created, so a second run over an existing database returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static bool createDB()
		{
			int nTable = 0;
			SqlCeCommand command = null;
			string[] @string = dbTablesCreationStrings;
			Exception ex = null;
			bool result = true;
            for (nTable = 0; nTable < @string.Length; nTable++) {
                try {
                    // Opening on every pass is harmless because openDBConnection reuses the
                    // connection after the first call.
                    openDBConnection();
                    command = dbConn.CreateCommand();
                    command.CommandText = @string[nTable];
                    command.ExecuteNonQuery();
                } catch (Exception ex2) {
                    ex = ex2;
                    result = false;
                    Module1.log("Can not create table, maybe is already created", LogType.ERROR);
                    Module1.log(ex.Message, LogType.ERROR);
                }
			}
			return result;
		}

		/// <summary>
		/// Computes the next id for a table as the current MAX of its column named
		/// int_&lt;table&gt;_id plus one. It returns -1 on a rejected name or any query error.
		/// Example: for table certificates, when MAX(int_certificates_id) is 7 the result is 8.
		/// </summary>
		private static int getNextId(string table)
		{
			int result = 0;
			SqlCeDataReader cmdResultSet = null;
			Exception ex = null;
			string cmd = null;
			SqlCeCommand command = null;
			cmdResultSet = null;
			ex = null;
			result = -1;
			try {
				// Because the table name is spliced into the SQL text rather than bound as a
				// parameter, only names of letters, digits and underscores that do not start with
				// a digit get through. Anything else, or null, returns -1 with no query run.
				if (table == null || !System.Text.RegularExpressions.Regex.IsMatch(table, "^[A-Za-z_][A-Za-z0-9_]*$")) {
					Module1.log("Error getting next id of table, invalid table name", LogType.ERROR);
					return result;
				}
				cmd = ("SELECT MAX(int_" + table + "_id) as next_id FROM " + table);
				openDBConnection();
				command = dbConn.CreateCommand();
				command.CommandText = cmd;
				cmdResultSet = command.ExecuteReader();
				if (cmdResultSet.Read()) {
					// MAX over an empty table yields one row whose value is NULL. That case falls
					// to the else branch, so the first id handed out is 1.
					if ((cmdResultSet["next_id"] != DBNull.Value)) {
						result = cmdResultSet.GetInt32(cmdResultSet.GetOrdinal("next_id"));
						result = result + 1;
					} else {
						result = 1;
					}
				} else {
					result = 1;
				}
				cmdResultSet.Close();
				return result;
			} catch (Exception ex1) {
				ex = ex1;
				Module1.log("Error getting next id of table " + table, LogType.ERROR);
				Module1.log(ex.Message, LogType.ERROR);
				Module1.log(ex.StackTrace, LogType.DEBUG);
			}
			return result;
		}

		//Return created session id
		private static int createDBNewSession(string sid, int pid, string process, string token, string sessionId)
		{
			// Returns the identity value of the newly inserted sessions row, or 0 if any step
			// throws. Since the identity column starts at 1, a caller can treat 0 as failure.
			SqlCeCommand command = null;
			int nSessionId = 0;
			Exception ex = null;
			nSessionId = 0;
			try {
				int nRows = 0;
				//Delete previous sessions with the same pid
				Module1.log("RTPKCS11Proxy createDBNewSession pid -> " + pid.ToString() + ", sid -> " + sid + ", process -> " + process + ", serverSessionId -> " + sessionId + " ,token -> " + token, LogType.DEBUG);
				openDBConnection();
				command = dbConn.CreateCommand();
				// A process id keeps at most one session row, because any earlier rows for the
				// same pid are removed before the insert, whatever their sid or process name.
				command.CommandText = "DELETE sessions WHERE int_pid = @pid";
				command.Parameters.Add(new SqlCeParameter("@pid", pid));
				nRows = command.ExecuteNonQuery();
				Module1.log("Deleted " + nRows + " with pid -> " + pid.ToString(), LogType.DEBUG);

				//Create a new session
				command = dbConn.CreateCommand();
				command.CommandText = "INSERT INTO sessions (txt_server_session_id, txt_sid, int_pid, txt_process_name, txt_token) VALUES (@serverSessionId, @sid, @pid, @process, @token);";
				command.Parameters.Add(new SqlCeParameter("@serverSessionId", sessionId));
				command.Parameters.Add(new SqlCeParameter("@sid", sid));
				command.Parameters.Add(new SqlCeParameter("@pid", pid));
				command.Parameters.Add(new SqlCeParameter("@process", process));
				command.Parameters.Add(new SqlCeParameter("@token", token));
				command.ExecuteNonQuery();

				//Return session id created
				command = dbConn.CreateCommand();
				// @@IDENTITY returns the last identity value produced on this connection. It
				// therefore has to run right after the INSERT, on the same shared connection.
				command.CommandText = "SELECT @@IDENTITY AS int_sessions_id";
				nSessionId = Convert.ToInt32(command.ExecuteScalar());
			} catch (Exception ex2) {
				ex = ex2;
				Module1.log("Error creating session", LogType.ERROR);
				Module1.log(ex.Message, LogType.ERROR);
			}
			return nSessionId;
		}

		// Look for a session if exists
		private static int getDBSessionId(string sid, int pid, string process)
		{
			// Finds the session for a caller by matching sid, pid and process name all together.
			// It returns the highest matching int_sessions_id, or 0 when there is no match or an
			// error occurs.
			SqlCeCommand command = null;
			SqlCeDataReader cmdResultSet = null;
			int result = 0;
			Exception ex = null;
			result = 0;
			try {
				Module1.log("RTPKCS11Proxy: Search session, sid -> " + sid + ", pid -> " + pid.ToString() + ", process -> " + process, LogType.DEBUG);
				string cmd = null;

				cmd = "SELECT MAX(int_sessions_id) as int_sessions_id FROM sessions WHERE txt_sid = @sid AND int_pid = @pid AND txt_process_name = @process";
				openDBConnection();
				command = dbConn.CreateCommand();
				command.CommandText = cmd;
				command.Parameters.Add(new SqlCeParameter("@sid", sid));
				command.Parameters.Add(new SqlCeParameter("@pid", pid));
				command.Parameters.Add(new SqlCeParameter("@process", process));
				cmdResultSet = command.ExecuteReader();
				// MAX always returns exactly one row. Its value is NULL when nothing matched,
				// which leaves result at 0.
				while (cmdResultSet.Read()) {
					{
						if ((cmdResultSet["int_sessions_id"] != DBNull.Value)) {
							result = cmdResultSet.GetInt32(cmdResultSet.GetOrdinal("int_sessions_id"));
							break;
						}
					}
				}
				cmdResultSet.Close();
				return result;

			} catch (Exception ex1) {
				ex = ex1;
				Module1.log("Error in getDBSessionId", LogType.ERROR);
				Module1.log(ex.Message, LogType.ERROR);
			}
			return result;
		}

		/// <summary>
		/// True only when the certificate row for this handle and session has int_need_pin equal to
		/// 1. A missing row or a NULL value gives false. Unlike the other helpers this one has no
		/// try/catch, so database errors reach the caller.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static bool isDBCertificatePINNeeded(int hKey, int sessionId)
		{
			SqlCeDataReader cmdResultSet = null;
			string cmd = null;
			SqlCeCommand command = null;
			bool result = default(bool);
			UTF8Encoding enc = new UTF8Encoding();
			result = false;
			bool status = default(bool);
			cmd = "SELECT int_need_pin FROM certificates WHERE int_certificates_id = @int_certificates_id AND fk_session_id = @sessionId";
			openDBConnection();
			command = dbConn.CreateCommand();
			command.CommandText = cmd;
			command.Parameters.Add(new SqlCeParameter("@int_certificates_id", hKey));
			command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
			cmdResultSet = command.ExecuteReader();
			if (cmdResultSet.Read() && (cmdResultSet["int_need_pin"] != DBNull.Value)) {
				status = cmdResultSet.GetInt32(cmdResultSet.GetOrdinal("int_need_pin")) == 1;
				result = status;
			}
			cmdResultSet.Close();
			return result;
		}

		/// <summary>
		/// Works like isDBCertificatePINNeeded but reads int_need_usage_reason. Any value other
		/// than 1, a NULL, or no matching row gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static bool isDBCertificateUsageReasonNeeded(int hKey, int sessionId)
		{
			SqlCeDataReader cmdResultSet = null;
			string cmd = null;
			SqlCeCommand command = null;
			bool result = default(bool);
			UTF8Encoding enc = new UTF8Encoding();
			result = false;
			bool status = default(bool);
			cmd = "SELECT int_need_usage_reason FROM certificates WHERE int_certificates_id = @int_certificates_id AND fk_session_id = @sessionId";
			openDBConnection();
			command = dbConn.CreateCommand();
			command.CommandText = cmd;
			command.Parameters.Add(new SqlCeParameter("@int_certificates_id", hKey));
			command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
			cmdResultSet = command.ExecuteReader();
			if (cmdResultSet.Read() && (cmdResultSet["int_need_usage_reason"] != DBNull.Value)) {
				status = cmdResultSet.GetInt32(cmdResultSet.GetOrdinal("int_need_usage_reason")) == 1;
				result = status;
			}
			cmdResultSet.Close();
			return result;
		}

		/// <summary>
		/// Works like isDBCertificatePINNeeded but reads int_modificable_pin. The result is true
		/// only when the stored value is exactly 1.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static bool isDBCertificatePINModificable(int hKey, int sessionId)
		{
			SqlCeDataReader cmdResultSet = null;
			string cmd = null;
			SqlCeCommand command = null;
			bool result = default(bool);
			UTF8Encoding enc = new UTF8Encoding();
			result = false;
			bool status = default(bool);
			cmd = "SELECT int_modificable_pin FROM certificates WHERE int_certificates_id = @int_certificates_id AND fk_session_id = @sessionId";
			openDBConnection();
			command = dbConn.CreateCommand();
			command.CommandText = cmd;
			command.Parameters.Add(new SqlCeParameter("@int_certificates_id", hKey));
			command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
			cmdResultSet = command.ExecuteReader();
			if (cmdResultSet.Read() && (cmdResultSet["int_modificable_pin"] != DBNull.Value)) {
				status = cmdResultSet.GetInt32(cmdResultSet.GetOrdinal("int_modificable_pin")) == 1;
				result = status;
			}
			cmdResultSet.Close();
			return result;
		}

		/// <summary>
		/// Runs one page of a PKCS#11 object search inside a session. objCount is both the row
		/// offset for this page and a running total that the method advances, so repeated calls
		/// with the same objCount continue where the last call stopped. phObject must already hold
		/// at least ulMaxObjectCount entries, because handles are written by index rather than
		/// added.
		/// </summary>
		private static ActionMessagePKCS11.CKR getDBPKCS11ObjectHandleByAttribute(int sessionId, List<ActionMessagePKCS11.PKCS11_CK_ATTRIBUTE> attributes, ulong ulMaxObjectCount, List<ulong> phObject, ref ulong pulObjectCount, ref ulong objCount)
		{
			ulong k = 0;
			StringBuilder whereBuilder = new StringBuilder("");
			// Each template attribute whose type is a defined CKA value becomes an equality test
			// on the column of the same name. Undefined types are left out of the filter
			// altogether.
			foreach (PKCS11_CK_ATTRIBUTE attr in attributes) {
				if ((Enum.IsDefined(typeof(CKA), Convert.ToUInt64(attr.type)))) {
					if (!(whereBuilder.ToString() == "")) {
						whereBuilder.Append(" AND ");
					}
					whereBuilder.Append(((CKA)attr.type).ToString());
					whereBuilder.Append(" = @");
					whereBuilder.Append(((CKA)attr.type).ToString());
				}
			}
			StringBuilder sb = new StringBuilder(" SELECT int_certificates_id FROM certificates WHERE ");
			// SQL Ce queries typical of type: SELECT int_certificates_id FROM certificates WHERE CKA_X1 = 'X1' AND CKA_X2 = 'X2' AND fk_session_id = 2 AND CKA_X3 = 'X3'  LIMIT $OFFSET, $LIMIT
            sb.Append(whereBuilder);
            // The session filter is always appended after the attribute filters, joined by AND
            // only when there is one (an empty template finds every object of the session).
            sb.Append(whereBuilder.Length == 0 ? " fk_session_id = @sessionId LIMIT " : " AND fk_session_id = @sessionId LIMIT ");
            // Example: a template of CKA_CLASS and CKA_ID with objCount 0 and ulMaxObjectCount 10
            // produces ... WHERE CKA_CLASS = @CKA_CLASS AND CKA_ID = @CKA_ID AND fk_session_id =
            // @sessionId LIMIT 0, 10.
            sb.Append(objCount.ToString());
            sb.Append(", ");
            sb.Append(ulMaxObjectCount.ToString());
            openDBConnection();
			SqlCeCommand command = dbConn.CreateCommand();
			command.CommandText = sb.ToString();
			command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
			// Binds each attribute value as binary with its length as the parameter size. The name
			// comes from attr.type.ToString(), and it has to spell the same as the CKA name
			// written into the WHERE clause for the binding to match.
			foreach (PKCS11_CK_ATTRIBUTE attr in attributes) {
				if ((Enum.IsDefined(typeof(CKA), Convert.ToUInt64(attr.type)))) {
					byte[] val = attr.pValue;
					System.Data.SqlDbType sqlDbType = System.Data.SqlDbType.Binary;
					command.Parameters.Add("@" + attr.type.ToString(), sqlDbType, val.Length).Value = val;
				}
			}
			SqlCeDataReader cmdResultSet = command.ExecuteReader();
			k = 0;
            while (cmdResultSet.Read()) {
                // k counts every row read, but handles are stored only for the first
                // ulMaxObjectCount rows. A row whose id is NULL leaves its slot unchanged while
                // still being counted.
                if ((k < ulMaxObjectCount)) {
                    if ((cmdResultSet["int_certificates_id"] != DBNull.Value)) {

                        phObject[(int)(k)] = ((ulong)cmdResultSet.GetInt32(cmdResultSet.GetOrdinal("int_certificates_id")));
                    }
                }
                k = k + 1;
			}
			cmdResultSet.Close();
			// Example: with objCount 10 and 4 rows returned, pulObjectCount becomes 4 and objCount
			// becomes 14, which is the next call's offset.
			pulObjectCount = k;
			objCount = objCount + k;
			return ActionMessagePKCS11.CKR.CKR_OK;
		}

		/// <summary>
		/// Fills attributes in place. When pValue is null, only ulValueLen is set, as a size query.
		/// When pValue is set, it must be at least as long as the stored value. A handle with no row
		/// in that session gives CKR_OBJECT_HANDLE_INVALID.
		/// </summary>
		private static ActionMessagePKCS11.CKR getDBPKCS11Attribute(ulong handle, int sessionId, List<PKCS11_CK_ATTRIBUTE> attributes)
		{
			// Reads every requested column from one certificates row in a single query, then fills
			// each attribute from it in request order.
			SqlCeDataReader cmdResultSet = null;
			int i = 0;
			int j = 0;
			SqlCeCommand command = null;
			UTF8Encoding enc = new UTF8Encoding();
			StringBuilder sbAllAttributes = new StringBuilder("");
			// Each defined CKA type adds its column to the select list. txt_certificate_alias is
			// always selected first because the label is served from it.
			foreach (PKCS11_CK_ATTRIBUTE attr in attributes) {
				if ((Enum.IsDefined(typeof(CKA), Convert.ToUInt64(attr.type)))) {
					sbAllAttributes.Append(", ");
					sbAllAttributes.Append(((CKA)attr.type).ToString());
				}
			}
			StringBuilder sb = new StringBuilder("SELECT txt_certificate_alias ");
			sb.Append(sbAllAttributes);
			sb.Append(" FROM certificates WHERE int_certificates_id = @int_certificates_id AND fk_session_id = @sessionId");
			openDBConnection();
			command = dbConn.CreateCommand();
			command.CommandText = sb.ToString();
			command.Parameters.Add(new SqlCeParameter("@int_certificates_id", (int)handle));
			command.Parameters.Add(new SqlCeParameter("@sessionId", sessionId));
			cmdResultSet = command.ExecuteReader();
			if (cmdResultSet.Read()) {
				i = 0;
				if (0 < attributes.Count) {
					do {
						if ((Enum.IsDefined(typeof(CKA), Convert.ToUInt64(attributes[i].type)))) {
							// CKA_LABEL is taken from the alias text encoded as UTF-8, not from
							// the CKA_LABEL column. Example: the alias "ab" reports a length of 2.
							if ((((CKA)attributes[i].type).ToString() == CKA.CKA_LABEL.ToString())) {
								// Size query. ulValueLen becomes the alias byte count, or 0 when
								// the alias is NULL, and nothing is copied.
								if ((attributes[i].pValue == null)) {
									attributes[i].ulValueLen = 0;
									if ((cmdResultSet["txt_certificate_alias"] != DBNull.Value)) {
										attributes[i].ulValueLen = ((ulong)enc.GetByteCount(((string)cmdResultSet["txt_certificate_alias"])));
									}
								} else {
									if ((cmdResultSet["txt_certificate_alias"] != DBNull.Value)) {
										// When a buffer is given, the length is set again and the
										// bytes are copied from index 0 onward. A NULL alias
										// leaves both pValue and ulValueLen untouched.
										attributes[i].ulValueLen = ((ulong)enc.GetByteCount(((string)cmdResultSet["txt_certificate_alias"])));
										byte[] b = enc.GetBytes(((string)cmdResultSet["txt_certificate_alias"]));
										j = 0;
										if (0 < b.Length) {
											byte aux = default(byte);
											do {
												aux = b[j];
												attributes[i].pValue[j] = aux;
												j = j + 1;
											} while ((j < b.Length));
										}
									}
								}
							} else {
								// Other attributes are read from the column named by
								// type.ToString(). A size query reports the stored byte length, or
								// 0 for NULL.
								if ((attributes[i].pValue == null)) {
									attributes[i].ulValueLen = 0;
									if ((cmdResultSet[attributes[i].type.ToString()] != DBNull.Value)) {
										attributes[i].ulValueLen = (ulong)(((byte[])cmdResultSet[attributes[i].type.ToString()]).Length);
									}
								} else {
									// When a buffer is given, the stored bytes are copied into its
									// start and ulValueLen is left as the caller set it.
									if ((cmdResultSet[attributes[i].type.ToString()] != DBNull.Value)) {
										byte[] b = (byte[])cmdResultSet[attributes[i].type.ToString()];
										j = 0;
										if (0 < b.Length) {
											byte aux = default(byte);
											do {
												aux = b[j];
												attributes[i].pValue[j] = aux;
												j = j + 1;
											} while ((j < b.Length));
										}
									}
								}
							}
						}
						i = i + 1;
					} while ((i < attributes.Count));
				}
			} else {
				// No row for this handle in this session. The reader is closed before returning,
				// and no attribute has been changed.
				cmdResultSet.Close();
				return ActionMessagePKCS11.CKR.CKR_OBJECT_HANDLE_INVALID;
			}
			cmdResultSet.Close();
			return ActionMessagePKCS11.CKR.CKR_OK;
		}

		#region Constructor
		/// <summary>
		/// Path of the temporary .sdf file, set by openDBConnection and deleted again by
		/// CloseAndDeleteDatabase.
		/// </summary>
		private static string dbFile = null;
		private static SqlCeConnection dbConn = null;
		/// <summary>
		/// Schema run by createDB. certificates has integer ids and flags, text alias and PIN, and
		/// one VARBINARY(8000) column per CKA name for raw attribute bytes. sessions uses an
		/// identity key starting at 1 that createDBNewSession reads back.
		/// </summary>
		private static string[] dbTablesCreationStrings = new string[] { "CREATE TABLE certificates (                         int_certificates_id INT,                         fk_session_id INT, \t\t\t\t\t\ttxt_certificate_alias NVARCHAR(4000), \t\t\t\t\t\tint_need_pin INT, \t\t\t\t\t\ttxt_stored_pin NVARCHAR(25), \t\t\t\t\t\tint_modificable_pin INT, \t\t\t\t\t\tint_need_usage_reason INT,                         CKA_CLASS VARBINARY(8000),                         CKA_ID VARBINARY(8000),                         CKA_TOKEN VARBINARY(8000),                         CKA_PRIVATE VARBINARY(8000),                         CKA_LABEL VARBINARY(8000),                         CKA_APPLICATION VARBINARY(8000),                         CKA_VALUE_HASH VARBINARY(8000),                         CKA_VALUE VARBINARY(8000),                         CKA_OBJECT_ID VARBINARY(8000),                         CKA_CERTIFICATE_TYPE VARBINARY(8000),                         CKA_ISSUER VARBINARY(8000),                         CKA_SERIAL_NUMBER VARBINARY(8000),                         CKA_AC_ISSUER VARBINARY(8000),                         CKA_OWNER VARBINARY(8000),                         CKA_ATTR_TYPES VARBINARY(8000),                         CKA_TRUSTED VARBINARY(8000),                         CKA_CERTIFICATE_CATEGORY VARBINARY(8000),                         CKA_JAVA_MIDP_SECURITY_DOMAIN VARBINARY(8000),                         CKA_URL VARBINARY(8000),                         CKA_HASH_OF_SUBJECT_PUBLIC_KEY VARBINARY(8000),                         CKA_HASH_OF_ISSUER_PUBLIC_KEY VARBINARY(8000),                         CKA_CHECK_VALUE VARBINARY(8000),                         CKA_KEY_TYPE VARBINARY(8000),                         CKA_SUBJECT VARBINARY(8000),                         CKA_SENSITIVE VARBINARY(8000),                         CKA_ENCRYPT VARBINARY(8000),                         CKA_DECRYPT VARBINARY(8000),                         CKA_WRAP VARBINARY(8000),                         CKA_UNWRAP VARBINARY(8000),                         CKA_SIGN VARBINARY(8000),                         CKA_SIGN_RECOVER VARBINARY(8000),                         CKA_VERIFY VARBINARY(8000),                         CKA_VERIFY_RECOVER VARBINARY(8000),                         CKA_DERIVE VARBINARY(8000),                         CKA_START_DATE VARBINARY(8000),                         CKA_END_DATE VARBINARY(8000),                         CKA_MODULUS VARBINARY(8000),                         CKA_MODULUS_BITS VARBINARY(8000),                         CKA_PUBLIC_EXPONENT VARBINARY(8000),                         CKA_PRIME VARBINARY(8000),                         CKA_SUBPRIME VARBINARY(8000),                         CKA_BASE VARBINARY(8000),                         CKA_PRIME_BITS VARBINARY(8000),                         CKA_SUBPRIME_BITS VARBINARY(8000),                         CKA_VALUE_BITS VARBINARY(8000),                         CKA_VALUE_LEN VARBINARY(8000),                         CKA_EXTRACTABLE VARBINARY(8000),                         CKA_LOCAL VARBINARY(8000),                         CKA_NEVER_EXTRACTABLE VARBINARY(8000),                         CKA_ALWAYS_SENSITIVE VARBINARY(8000),                         CKA_KEY_GEN_MECHANISM VARBINARY(8000),                         CKA_MODIFIABLE VARBINARY(8000),                         CKA_ECDSA_PARAMS VARBINARY(8000),                         CKA_EC_POINT VARBINARY(8000),                         CKA_SECONDARY_AUTH VARBINARY(8000),                         CKA_AUTH_PIN_FLAGS VARBINARY(8000),                         CKA_ALWAYS_AUTHENTICATE VARBINARY(8000),                         CKA_WRAP_WITH_TRUSTED VARBINARY(8000),                         CKA_OTP_FORMAT VARBINARY(8000),                         CKA_OTP_LENGTH VARBINARY(8000),                         CKA_OTP_TIME_INTERVAL VARBINARY(8000),                         CKA_OTP_USER_FRIENDLY_MODE VARBINARY(8000),                         CKA_OTP_CHALLENGE_REQUIREMENT VARBINARY(8000),                         CKA_OTP_TIME_REQUIREMENT VARBINARY(8000),                         CKA_OTP_COUNTER_REQUIREMENT VARBINARY(8000),                         CKA_OTP_PIN_REQUIREMENT VARBINARY(8000),                         CKA_OTP_COUNTER VARBINARY(8000),                         CKA_OTP_TIME VARBINARY(8000),                         CKA_OTP_USER_IDENTIFIER VARBINARY(8000),                         CKA_OTP_SERVICE_IDENTIFIER VARBINARY(8000),                         CKA_OTP_SERVICE_LOGO VARBINARY(8000),                         CKA_OTP_SERVICE_LOGO_TYPE VARBINARY(8000),                         CKA_HW_FEATURE_TYPE VARBINARY(8000),                         CKA_RESET_ON_INIT VARBINARY(8000),                         CKA_HAS_RESET VARBINARY(8000),                         CKA_PIXEL_X VARBINARY(8000),                         CKA_PIXEL_Y VARBINARY(8000),                         CKA_RESOLUTION VARBINARY(8000),                         CKA_CHAR_ROWS VARBINARY(8000),                         CKA_CHAR_COLUMNS VARBINARY(8000),                         CKA_COLOR VARBINARY(8000),                         CKA_BITS_PER_PIXEL VARBINARY(8000),                         CKA_CHAR_SETS VARBINARY(8000),                         CKA_ENCODING_METHODS VARBINARY(8000),                         CKA_MIME_TYPES VARBINARY(8000),                         CKA_MECHANISM_TYPE VARBINARY(8000),                         CKA_REQUIRED_CMS_ATTRIBUTES VARBINARY(8000),                         CKA_DEFAULT_CMS_ATTRIBUTES VARBINARY(8000),                         CKA_SUPPORTED_CMS_ATTRIBUTES VARBINARY(8000)                     )", "CREATE TABLE sessions (int_sessions_id int NOT NULL IDENTITY (1,1) PRIMARY KEY, txt_sid NVARCHAR(256), int_pid INT, txt_process_name NVARCHAR(256), txt_token NVARCHAR(256), txt_server_session_id NVARCHAR(256))" };
		private static DalneTo.Concrete.Utils.UtilsExtensions utilsExtensions = new DalneTo.Concrete.Utils.UtilsExtensions();
		private static bool isDBCreated = false;
		private static hsmVirtual.clientManager client = null;
		/// <summary>
		/// Process-wide instance. The database fields are static, so disposing any instance closes
		/// and deletes the one shared database.
		/// </summary>
		public static RTPKCS11Proxy instance = new RTPKCS11Proxy();
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches end in CloseAndDeleteDatabase. The managed path goes through
			// DisposeManagedResources and the finalizer path calls it directly.
			if (disposing) {
				this.DisposeManagedResources();
				return;
			}
			this.CloseAndDeleteDatabase();
		}
		/// <summary>
		/// Makes sure the temporary database file is removed even if Dispose is never called.
		/// </summary>
		~RTPKCS11Proxy()
		{
			this.Dispose(false);
		}
		private void DisposeManagedResources()
		{
			this.CloseAndDeleteDatabase();
		}
		public void Dispose()
		{
			this.Dispose(true);
			// After an explicit Dispose the finalizer is suppressed, so the close-and-delete step
			// does not run a second time from finalization.
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Closes the connection, then deletes the file. Deleting comes second because an open
		/// connection still holds the file. Every exception is swallowed, including the one thrown
		/// when dbFile was never set.
		/// </summary>
		private void CloseAndDeleteDatabase()
		{
			try {
				closeDBConnection();
				System.IO.File.Delete(dbFile);
			} catch (Exception) {
				
			}
		}
		#endregion
	}
}
