/*
 * Parses one XML reply from the tray service into read-only fields. It scans every element in
 * document order and captures the text that follows a known element name. Names are compared
 * case-insensitively and at any depth, so a repeated element keeps its last value. Elements that
 * never appear leave their field as an empty string, and result as 0.
 */
using System;
using System.IO;
using System.Xml;

namespace TelveDex
{
    public class RTTrayResponse
    {
        /// <summary>
        /// The numeric form of the result element; strResult keeps the raw text, which
        /// ActivationCode returns instead.
        /// </summary>
        private int _result;
        private string _strResult = "";
        private string _strToken = "";
        private string _authRequest = "";
        private string _authRequestId = "";
        private string _username = "";
        private string _clientId = "";
        private string _clientSecret = "";
        private string _authorizationEndpoint = "";
        private string _tokenRequestEndpoint = "";


        public int result
        {
            get
            {
                return _result;
            }
        }

        public string strResult
        {
            get
            {
                return _strResult;
            }
        }

        public string token
        {
            get
            {
                return _strToken;
            }
        }

        public string AuthRequest
        {
            get
            {
                return _authRequest;
            }
        }

        public string AuthRequestId
        {
            get
            {
                return _authRequestId;
            }
        }

        public string Username
        {
            get
            {
                return _username;
            }
        }

        public string ClientId
        {
            get
            {
                return _clientId;
            }
        }

        public string ClientSecret
        {
            get
            {
                return _clientSecret;
            }
        }

        public string AuthorizationEndpoint
        {
            get
            {
                return _authorizationEndpoint;
            }
        }

        public string TokenRequestEndpoint
        {
            get
            {
                return _tokenRequestEndpoint;
            }
        }

        public RTTrayResponse(String xmlMessage)
        {

            // A null message makes StringReader throw ArgumentNullException, and malformed XML
            // makes Read throw XmlException. Neither is caught here, so ServiceComBase callers
            // fall back to their failure value.
            XmlReader reader = XmlReader.Create(new StringReader(xmlMessage));
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element )
                {
                    // Both sides are lowered, so <Result> and <RESULT> also match.
                    if (reader.Name.ToLower().Equals("result".ToLower()) )
                    {
                        // MoveToContent leaves the reader in place because it already sits on an
                        // element; Read then steps to the first child, normally the text node
                        // whose Value is kept. For an empty element such as <result/>, the Value
                        // of whatever node comes next is kept instead. After this Read the
                        // reader's Name is the text node's empty name, so none of the later checks
                        // match in this pass.
                        reader.MoveToContent();
                        reader.Read();
                        _strResult = reader.Value;
                        // "12" gives 12, while text such as "OK" or an empty value fails to parse
                        // and gives 0.
                        if (!int.TryParse(reader.Value, out _result))
                        {
                            _result = 0;
                        }
                    }

                    // The remaining elements use the same capture pattern; the value read here is
                    // what Login stores through SetToken.
                    if (reader.Name.ToLower().Equals("personaltoken".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _strToken = reader.Value;
                    }

                    if (reader.Name.ToLower().Equals("requestAuth".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _authRequest = reader.Value;
                    }

                    if (reader.Name.ToLower().Equals("requestAuthId".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _authRequestId = reader.Value;
                    }

                    if (reader.Name.ToLower().Equals("username".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _username = reader.Value;
                    }

                    if (reader.Name.ToLower().Equals("clientId".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _clientId = reader.Value;
                    }

                    if (reader.Name.ToLower().Equals("clientSecret".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _clientSecret = reader.Value;
                    }

                    if (reader.Name.ToLower().Equals("authorizationEndpoint".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _authorizationEndpoint = reader.Value;
                    }

                    if (reader.Name.ToLower().Equals("tokenRequestEndpoint".ToLower()))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        _tokenRequestEndpoint = reader.Value;
                    }
                }
            }
        }
    }
}
