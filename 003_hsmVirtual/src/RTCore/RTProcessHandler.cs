/*
 * Static helpers that classify a message by the XML elements it contains and pull a text value out
 * of a message, either by element name or by the text between two markers. They also turn a SAML
 * origin alias into a URL. The four is...Message checks all go through containsXmlTag with a fixed
 * element name.
 */
using System;
using System.Runtime.InteropServices;

namespace RTCore
{
    public class RTProcessHandler
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isCspMessage(String message)
        {
            return containsXmlTag(message, "CspMessage");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isBHOMessage(String message)
        {
			return containsXmlTag(message, "BHOMessage");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isChromeMonitorMessage(String message)
        {
            return containsXmlTag(message, "ChromeMonitorMessage");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isTrayMessage(String message)
        {
			return containsXmlTag(message, "TrayMessage");
        }

        /// <summary>
        /// Reads the whole message and returns true if any element's qualified name matches tag,
        /// ignoring case. Any XML error, even one after a match, makes the result false, as does a
        /// null or non-XML message.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool containsXmlTag(String message, String tag)
        {
            bool b1 = false;

            try
            {
                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(message));
                while (xmlReader.Read())
                {
                    if ((xmlReader.NodeType == System.Xml.XmlNodeType.Element) && xmlReader.Name.ToLower().Equals(tag.ToLower()))
                    {
                        b1 = true;
                    }
                }
            }
            catch (Exception)
            {
                b1 = false;
            }

            return b1;
          }

        /// <summary>
        /// Returns the text after the first occurrence of token, up to the next characaterLimit,
        /// with trailing NUL characters trimmed. For example, token "&lt;a&gt;", limit "&lt;/a&gt;"
        /// and text "x&lt;a&gt;hi&lt;/a&gt;y" give "hi". If token does not occur, arrayBB has one
        /// element and indexing [1] throws IndexOutOfRangeException; if the limit does not occur,
        /// the rest of the text is returned.
        /// </summary>
        public static String getTextDelimited(String token, String text, String characaterLimit)
        {
            String result;
            String[] arrayBB;
            String[] arrayBB2;
            char[] trimChar = { '\0' };
            System.Collections.Generic.List<String> list2 = new System.Collections.Generic.List<String>();

            list2.Add(token);

            arrayBB = text.Split(list2.ToArray(), StringSplitOptions.None);
            System.Collections.Generic.List<String> list3 = new System.Collections.Generic.List<String>();

            list3.Add(characaterLimit);

            arrayBB2 = arrayBB[1].Split(list3.ToArray(), StringSplitOptions.None);

            //Eliminar los \0 finales y devolver representación textual del XML
            result = arrayBB2[0].TrimEnd(trimChar);

            Module1.writeLog("getTextDelimited: " + result);
            return result;
        }

        /// <summary>
        /// Text of the first element named tag (compared case-insensitively, at any depth), or
        /// null when there is none or the message is not XML.
        /// </summary>
        public static String getXmlValue(String message, String tag)
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(message);
                // Elements come in document order, so an outer match wins over a nested one;
                // LocalName ignores any prefix, and InnerText joins the text of all descendants.
                foreach (System.Xml.XmlElement element in doc.GetElementsByTagName("*"))
                {
                    if (element.LocalName.ToLower().Equals(tag.ToLower()))
                    {
                        return element.InnerText;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Null or empty input gives an empty string. An exact, case-sensitive match of the one
        /// known alias gives its configured URL, and anything else is returned unchanged as the
        /// URL.
        /// </summary>
        public static String TransformAliasSAMLToUrl(String authSAMLRequestOrigin)
        {
            String url_saml = String.Empty;
            //transformamos el sam request origin para saber como llamarlo
            if (!String.IsNullOrEmpty(authSAMLRequestOrigin))
            {
                // hacemos el match de los posibles alias de la url pidiendo el origin
                if (authSAMLRequestOrigin == TelveDex.Constants.Constants.SAML_AUTH_ALIAS_CLAVEFIRMA)
                {
                    url_saml = TelveDex.Constants.Constants.SAML_AUTH_URL_CLAVEFIRMA;
                }
                else
                {
                    url_saml = authSAMLRequestOrigin;
                }
            }

            return url_saml;
        }
    }
}
