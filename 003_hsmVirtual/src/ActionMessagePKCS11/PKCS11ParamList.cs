/*
 * Stores a call's named parameters and converts each one between its wire form and a typed value.
 * Every value is held as base64 text of an encoding that depends on its type. The parameter's type
 * text, prefixed with RT_, selects a ParamType, which decides how Get decodes and Set encodes the
 * value. Names match case-insensitively. Any exception inside Get or Set is caught and logged
 * rather than thrown. ActionMessagePKCS11_p_1_0 fills the list from a request and writes the list
 * back out, including any values Set has replaced.
 */
namespace ActionMessagePKCS11
{
    using hsmVirtual;
    using hsmVirtual.utils;
    using System;
    using System.Collections.Generic;
    using System.Text;

    internal class PKCS11ParamList
    {
        /// <summary>
        /// Marker text, "(null)" from the static constructor, that stands for an absent value. Set
        /// writes it base64-encoded, and Get accepts it either raw or encoded.
        /// </summary>
        private static string NULL_PARAM;

        /// <summary>
        /// Prepended to a parameter's type text to form a ParamType member name; for example,
        /// "CK_ULONG" becomes "RT_CK_ULONG".
        /// </summary>
        private static string PKCS11_TYPE_PREFIX;

        private static ulong SLOT_ID;

        /// <summary>
        /// Insertion order is the order ToXML writes the parameters in, and duplicate names are
        /// allowed.
        /// </summary>
        public List<PKCS11Param> param_list;

        public PKCS11ParamList() => this.param_list = new List<PKCS11Param>();

        /// <summary>
        /// Add does not check for an existing name. A name added twice keeps both entries, and Get
        /// and Set then act on each of them.
        /// </summary>
        public void Add(PKCS11Param param) => this.param_list.Add(param);

        /// <summary>
        /// Returns the decoded value of the named parameter. It returns null when the name is
        /// absent, when the value is the null marker, when the type has no decoding or when
        /// decoding throws. The boxed type depends on the wire type: ulong, List&lt;ulong&gt;,
        /// byte[], CK_SESSION_INFO, List&lt;PKCS11_CK_ATTRIBUTE&gt; or bool, so callers must cast
        /// to match. Every matching entry is decoded in turn, so with a duplicate name a later
        /// entry can overwrite an earlier result.
        /// </summary>
        public object Get(string paramName)
        {
            object retValue;
            CK_SESSION_INFO session_info;
            PKCS11_CK_ATTRIBUTE attribute;
            byte[] data = null;
            session_info = null;
            string as_string = null;
            List<string> splitted = null;
            List<ulong> ulongArray = null;
            string[] list_params = null;
            string attrib = null;
            byte[] attrib_bytes = null;
            string[] splitted_attrib = null;
            attribute = null;
            Exception exception = null;
            // Parse target of this call alone (TcpServer serves each client on its own thread).
            ulong lo = 0;
            retValue = null;
            try
            {
                UTF8Encoding encoding = new UTF8Encoding();
                var bfound = false;
                foreach (PKCS11Param param in this.param_list)
                {
                    if (param.param_name.ToLower() == paramName.ToLower())
                    {
                        bfound = true;
                        // Compares the still-encoded base64 text with the marker, both raw and
                        // base64-encoded as written by Set.
                        if (param.param_value_b64 != NULL_PARAM && param.param_value_b64 != Convert.ToBase64String(encoding.GetBytes(NULL_PARAM)))
                        {
                            // The outer base64 layer is removed first for every type. Text that is
                            // not valid base64 throws FormatException here; the catch logs it and
                            // the result stays null.
                            data = Convert.FromBase64String(param.param_value_b64);
                            // Enum.Parse ignores case, so the type "ck_ulong" also selects
                            // RT_CK_ULONG. An unknown type name throws ArgumentException, which
                            // the catch logs.
                            switch ((ParamType)Enum.Parse(typeof(ParamType), PKCS11_TYPE_PREFIX + param.param_type, true))
                            {
                                case ParamType.RT_CK_ULONG:
                                case ParamType.RT_CK_OBJECT_HANDLE:
                                case ParamType.RT_CK_OBJECT_CLASS:
                                case ParamType.RT_CK_KEY_TYPE:
                                case ParamType.RT_CK_CERTIFICATE_TYPE:
                                case ParamType.RT_CK_USER_TYPE:
                                case ParamType.RT_CK_MECHANISM_TYPE:
                                case ParamType.RT_CK_C_INITIALIZE_ARGS_FLAGS:
                                case ParamType.RT_CKR:
                                case ParamType.RT_CK_SESSION_HANDLE:
                                    {
                                        // All these types arrive as decimal text; for example, the
                                        // bytes of "42" give the boxed ulong 42 whatever the
                                        // PKCS#11 meaning of the value.
                                        as_string = encoding.GetString(data);
                                        // TryParse writes zero into lo on failure, and lo is
                                        // lo, so a failed parse returns 0.
                                        if (!ulong.TryParse(as_string, out lo))
                                        {
                                            retValue = Convert.ToUInt64(lo);
                                        }
                                        else
                                        {
                                            retValue = Convert.ToUInt64(lo);
                                        }

                                        break;
                                    }

                                case ParamType.RT_CK_ULONG_ARR_OUT:
                                case ParamType.RT_CK_ULONG_ARR:
                                case ParamType.RT_CK_BYTE_OUT:
                                    {
                                        // Arrays arrive as decimal numbers joined by ':', as Set
                                        // writes them. For example, "1:2:3" gives a List<ulong>
                                        // holding 1, 2 and 3, not the ulong[] that Set takes.
                                        as_string = encoding.GetString(data);
                                        ulongArray = new List<ulong>();
                                        // The null marker text leaves the result null rather than
                                        // giving an empty list. Empty text splits into one empty
                                        // element and so gives a list holding a single 0.
                                        if (as_string != NULL_PARAM)
                                        {
                                            list_params = as_string.Split(':');
                                            foreach (string list_param in list_params)
                                            {
                                                // An unparsable element becomes 0, because the
                                                // failed TryParse has just zeroed lo.
                                                if (!ulong.TryParse(list_param, out lo))
                                                {
                                                    ulongArray.Add(lo);
                                                }
                                                else
                                                {
                                                    ulongArray.Add(lo);
                                                }
                                            }

                                            retValue = ulongArray;
                                        }

                                        break;
                                    }

                                // Flags, versions, initialize-args flags out, void pointers and
                                // initialize args have no decoding here, so Get returns null for
                                // them.
                                case ParamType.RT_CK_FLAGS:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_VERSION:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_C_INITIALIZE_ARGS_FLAGS_OUT:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_BYTE_ARRAY_INPUT:
                                case ParamType.RT_CK_BYTE_ARRAY_OUTPUT:
                                    {
                                        // Byte arrays come back as the decoded bytes with no
                                        // further parsing. param_len is not consulted, so the
                                        // caller gets the array's own length.
                                        retValue = data;
                                        break;
                                    }

                                case ParamType.RT_CK_SESSION_INFO:
                                    {
                                        // Session info is four decimal fields separated by ':'.
                                        // The first field is ignored and slotID is fixed at 1; the
                                        // other three become state, flags and device error. For
                                        // "0:3:4:0" that gives state 3, flags 4 and device error
                                        // 0. Text with fewer than four fields throws, and the
                                        // catch logs it.
                                        session_info = new CK_SESSION_INFO();
                                        as_string = encoding.GetString(data);
                                        splitted = new List<string>(as_string.Split(':'));
                                        session_info.slotID = 1;

                                        // A field that is not a valid ulong becomes 0 instead of
                                        // failing the whole structure.
                                        if (!ulong.TryParse(splitted[1], out lo))
                                        {
                                            session_info.state = 0;
                                        }
                                        else
                                        {
                                            session_info.state = Convert.ToUInt64(lo);
                                        }

                                        if (!ulong.TryParse(splitted[2], out lo))
                                        {
                                            session_info.flags = 0;
                                        }
                                        else
                                        {
                                            session_info.flags = Convert.ToUInt64(lo);
                                        }

                                        if (!ulong.TryParse(splitted[3], out lo))
                                        {
                                            session_info.ulDeviceError = 0;
                                        }
                                        else
                                        {
                                            session_info.ulDeviceError = Convert.ToUInt64(lo);
                                        }

                                        retValue = session_info;
                                        break;
                                    }

                                case ParamType.RT_CK_ATTRIBUTE_ARRAY:
                                    {
                                        // Attribute arrays have two levels. The outer text is
                                        // base64 entries joined by ':', and each entry decodes to
                                        // "type:value:length", where value is base64 bytes or the
                                        // null marker. Base64 never contains ':', so splitting on
                                        // ':' cannot cut an entry apart.
                                        as_string = encoding.GetString(data);
                                        splitted = new List<string>(as_string.Split(':'));
                                        List<PKCS11_CK_ATTRIBUTE> attributes = new List<PKCS11_CK_ATTRIBUTE>();
                                        foreach (string attribute_b64 in splitted)
                                        {
                                            // Each entry is decoded separately. One bad entry
                                            // throws and discards the whole list, because retValue
                                            // is set only after the loop ends.
                                            attrib_bytes = Convert.FromBase64String(attribute_b64);
                                            attrib = encoding.GetString(attrib_bytes);
                                            splitted_attrib = attrib.Split(':');
                                            attribute = new PKCS11_CK_ATTRIBUTE();

                                            // The type is parsed as a number and cast to CKA; for
                                            // example, "17" gives (CKA)17 even when CKA has no
                                            // member with that value.
                                            if (!ulong.TryParse(splitted_attrib[0], out lo))
                                            {
                                                attribute.type = (CKA)lo;
                                            }
                                            else
                                            {
                                                attribute.type = (CKA)lo;
                                            }

                                            // The null marker restores a null pValue, matching how
                                            // Set writes an attribute that has no value.
                                            if (splitted_attrib[1] != NULL_PARAM)
                                            {
                                                attribute.pValue = Convert.FromBase64String(splitted_attrib[1]);
                                            }
                                            else
                                            {
                                                attribute.pValue = null;
                                            }

                                            // ulValueLen is taken from the text, not from pValue's
                                            // length, so the two can differ.
                                            if (!ulong.TryParse(splitted_attrib[2], out attribute.ulValueLen))
                                            {
                                                attribute.ulValueLen = 0;
                                            }

                                            attributes.Add(attribute);
                                        }

                                        retValue = attributes;
                                        break;
                                    }

                                case ParamType.RT_CK_VOID_PTR:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_C_INITIALIZE_ARGS:
                                    {
                                        break;
                                    }

                                case ParamType.RT_B:
                                    {
                                        var ret = false;
                                        // Only a first byte of exactly 0x01 reads as true; any
                                        // other byte gives false. Empty data throws
                                        // IndexOutOfRangeException, which the catch logs.
                                        ret = (data[0] == 0x01) ? true : false;
                                        retValue = ret;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Either form of the null marker gives null, whatever the type.
                            retValue = null;
                        }
                    }
                }

                // A name with no entry logs a warning followed by the name, and Get returns null.
                if (!bfound)
                {
                    Module1.WriteLogMessage("WARNING - The parameter has not been found", LogType.LOG_TYPE_ERROR);
                    Module1.WriteLogMessage(paramName, LogType.LOG_TYPE_ERROR);
                }
            }
            catch (Exception ex)
            {
                exception = ex;
                Module1.WriteLogMessage("Error in ActionMessagePKCS11", LogType.LOG_TYPE_ERROR);
                Module1.WriteLogMessage(exception.Message, LogType.LOG_TYPE_ERROR);
            }

            // Keeps this instance reachable until the loop and the logging have finished.
            GC.KeepAlive(this);
            return retValue;
        }

        /// <summary>
        /// Encodes value into the wire form for each entry named paramName and stores it in
        /// param_value_b64; this is the reverse of Get. value must be the exact boxed type that the
        /// parameter's type expects: ulong, ulong[], byte[], List&lt;PKCS11_CK_ATTRIBUTE&gt; or
        /// bool. Any other type throws InvalidCastException, which is caught and logged, and that
        /// entry is left unchanged. A name with no entry does nothing and logs nothing. len is used
        /// only by the byte-array types.
        /// </summary>
        public void Set(string paramName, object value, ulong len)
        {
            string value_string;
            bool first;
            string attrib_string;
            UTF8Encoding encoding;
            string val;
            List<PKCS11_CK_ATTRIBUTE> attributes;
            bool first_attribute;
            byte[] attribute_value;
            ulong[] list_of_ulongs;
            byte[] byte_array;
            byte[] bool_bytes;
            byte[] true_byte;
            byte[] falseByte;
            ulong type_attribute;
            Exception exception = null;
            list_of_ulongs = null;
            value_string = null;
            byte_array = null;
            attrib_string = null;
            bool_bytes = null;
            attributes = null;
            val = null;
            true_byte = null;
            falseByte = null;
            attribute_value = null;
            try
            {
                foreach (PKCS11Param param in this.param_list)
                {
                    if (param.param_name.ToLower() == paramName.ToLower())
                    {
                        encoding = new UTF8Encoding();
                        // A null value is written as the base64 null marker for every type, and
                        // Get turns it back into null.
                        if (ReferenceEquals(value, null))
                        {
                            param.param_value_b64 = Convert.ToBase64String(encoding.GetBytes(NULL_PARAM));
                        }
                        else
                        {

                            switch ((ParamType)Enum.Parse(typeof(ParamType), PKCS11_TYPE_PREFIX + param.param_type, true))
                            {
                                case ParamType.RT_CK_ULONG:
                                case ParamType.RT_CK_OBJECT_HANDLE:
                                case ParamType.RT_CK_OBJECT_CLASS:
                                case ParamType.RT_CK_KEY_TYPE:
                                case ParamType.RT_CK_CERTIFICATE_TYPE:
                                case ParamType.RT_CK_USER_TYPE:
                                case ParamType.RT_CK_MECHANISM_TYPE:
                                case ParamType.RT_CK_C_INITIALIZE_ARGS_FLAGS:
                                case ParamType.RT_CKR:
                                    // Unboxing needs an actual ulong, so a boxed int or uint
                                    // throws here even when the number fits. For example, 42UL is
                                    // stored as the base64 of "42".
                                    value_string = ((ulong)value).ToString();
                                    param.param_value_b64 = Convert.ToBase64String(encoding.GetBytes(value_string));
                                    break;
                                case ParamType.RT_CK_ULONG_ARR:
                                case ParamType.RT_CK_ULONG_ARR_OUT:
                                case ParamType.RT_CK_BYTE_OUT:
                                    {
                                        // Elements are joined with ':' and no trailing separator;
                                        // for example, {1, 2, 3} gives "1:2:3". An empty array
                                        // gives an empty string.
                                        list_of_ulongs = (ulong[])value;
                                        value_string = "";
                                        first = true;
                                        if (list_of_ulongs != null)
                                        {
                                            foreach (ulong item in list_of_ulongs)
                                            {
                                                if (first)
                                                {
                                                    value_string += item.ToString();
                                                }
                                                else
                                                {
                                                    value_string += ":" + item.ToString();
                                                }

                                                first = false;
                                            }
                                        }
                                        else
                                        {
                                            value_string = NULL_PARAM;
                                        }

                                        param.param_value_b64 = Convert.ToBase64String(encoding.GetBytes(value_string));
                                        break;
                                    }

                                // Types with no encoding leave the stored value as it was.
                                case ParamType.RT_CK_FLAGS:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_VERSION:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_C_INITIALIZE_ARGS_FLAGS_OUT:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_BYTE_ARRAY_OUTPUT:
                                case ParamType.RT_CK_BYTE_ARRAY_INPUT:
                                    {
                                        // Byte arrays are stored as plain base64, without the text
                                        // layer that the other types use. param_len takes len cast
                                        // to uint; through the two-argument Set it becomes 0.
                                        byte_array = (byte[])value;
                                        param.param_value_b64 = Convert.ToBase64String(byte_array);
                                        param.param_len = (uint)len;
                                        break;
                                    }

                                case ParamType.RT_CK_SESSION_INFO:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_C_INITIALIZE_ARGS:
                                    {
                                        break;
                                    }

                                // Get decodes session handles, but Set does not write them, so the
                                // entry keeps its earlier value.
                                case ParamType.RT_CK_SESSION_HANDLE:
                                    {
                                        break;
                                    }

                                case ParamType.RT_CK_ATTRIBUTE_ARRAY:
                                    {
                                        // Each attribute becomes "type:value:length", where value
                                        // is base64 or the null marker. Each entry is
                                        // base64-encoded, the entries are joined with ':', and the
                                        // result is base64-encoded again. For type 17, pValue
                                        // {0x41} and ulValueLen 1, the entry is "17:QQ==:1".
                                        attributes = (List<PKCS11_CK_ATTRIBUTE>)value;
                                        first_attribute = true;
                                        attrib_string = "";
                                        foreach (PKCS11_CK_ATTRIBUTE attribute in attributes)
                                        {
                                            val = "";
                                            // The numeric value of attribute.type, read through
                                            // CKA's underlying type, is what goes on the wire.
                                            type_attribute = Convert.ToUInt64(Convert.ChangeType(attribute.type, Enum.GetUnderlyingType(typeof(CKA))));
                                            val += type_attribute.ToString();
                                            attribute_value = attribute.pValue;
                                            if (attribute_value != null)
                                            {
                                                val += ":" + Convert.ToBase64String(attribute_value);
                                            }
                                            else
                                            {
                                                val += ":" + NULL_PARAM;
                                            }

                                            // ulValueLen is written as stored, independent of
                                            // pValue's length.
                                            type_attribute = attribute.ulValueLen;
                                            val += ":" + type_attribute.ToString();
                                            if (first_attribute)
                                            {
                                                attrib_string = attrib_string + Convert.ToBase64String(encoding.GetBytes(val));
                                            }
                                            else
                                            {
                                                attrib_string = attrib_string + ":" + Convert.ToBase64String(encoding.GetBytes(val));
                                            }

                                            first_attribute = false;
                                        }

                                        param.param_value_b64 = Convert.ToBase64String(encoding.GetBytes(attrib_string));
                                        break;
                                    }

                                case ParamType.RT_CK_VOID_PTR:
                                    {
                                        break;
                                    }

                                case ParamType.RT_B:
                                    {
                                        var value_bool = false;
                                        value_bool = (bool)value;
                                        // true becomes the single byte 0x01 and false becomes
                                        // 0x00, the byte that Get tests.
                                        true_byte = new byte[1];
                                        true_byte[0] = 0x01;
                                        falseByte = new byte[1];
                                        falseByte[0] = 0x00;
                                        bool_bytes = value_bool ? true_byte : falseByte;
                                        param.param_value_b64 = Convert.ToBase64String(bool_bytes);
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries matched before the failure keep their new values; the failing entry and
                // any later ones are left as they were.
                exception = ex;
                Module1.WriteLogMessage("PKCS11 - Error parsing output data: " + paramName, LogType.LOG_TYPE_ERROR);
                Module1.WriteLogMessage(exception.Message, LogType.LOG_TYPE_ERROR);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// A len of 0 matters only for the byte-array types, where it sets param_len to 0.
        /// </summary>
        public void Set(string paramName, object value) => this.Set(paramName, value, 0);

        static PKCS11ParamList()
        {
            // These values define the wire format: changing NULL_PARAM changes what Get and Set
            // treat as absent, and changing the prefix changes which ParamType members the type
            // texts select.
            NULL_PARAM = "(null)";
            PKCS11_TYPE_PREFIX = "RT_";
            SLOT_ID = 1;
        }
    }
}
