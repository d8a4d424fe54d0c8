/*
 * Turns a PKCS#11 call request from XML into objects and turns the reply back into XML. FromXML
 * reads the function code, the process and each param element into _function_call, _process and
 * the PKCS11ParamList that the constructor creates. Callers then read and write values through
 * that list and set _function_result. ToXML writes the function code, the result and every
 * parameter back out. The request's process is not written back, and any function_result in the
 * request is not read.
 */
namespace ActionMessagePKCS11
{
    using hsmVirtual.utils;
    using System;
    using System.Xml;

    internal class ActionMessagePKCS11_p_1_0
    {
        public ActionMessagePKCS11_p_1_0()
        {
            this._pkcs11_params = new PKCS11ParamList();
        }

        public PKCS11_Function _function_call;

        /// <summary>
        /// FromXML does not read this; set it before ToXML so the reply carries the call's result.
        /// </summary>
        public CKR _function_result;

        public string _process;

        public PKCS11ParamList _pkcs11_params;

        /// <summary>
        /// A failure is caught and logged, such as a missing function or process element or a
        /// function code that is not a number. The fields read so far stay set, and the parameters
        /// added so far stay in the list. Parameters are appended, so a second call adds to those
        /// from the first.
        /// </summary>
        public void FromXML(string xml)
        {
            Module1.WriteLogMessage("FromXML", 0);
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // GetElementsByTagName searches the whole document, so the first function element
                // at any depth is used; text such as "12" becomes function code 12.
                var function_value = Convert.ToUInt64(doc.GetElementsByTagName(@"function")[0].InnerText);
                this._function_call = (PKCS11_Function)function_value;
                this._process = doc.GetElementsByTagName(@"process")[0].InnerText;
                var param_nodes = doc.GetElementsByTagName(@"param");
                foreach (XmlElement param_element in param_nodes)
                {
                    PKCS11Param param = new PKCS11Param();
                    var param_name = param_element.GetElementsByTagName(@"param_name")[0].InnerText;
                    param.param_name = param_name;
                    Module1.WriteLogMessage("Param name: " + param_name, 0);
                    param.param_type = param_element.GetElementsByTagName(@"param_type")[0].InnerText;
                    param.param_value_b64 = param_element.GetElementsByTagName(@"param_value")[0].InnerText;
                    // param_len is optional. When it is absent or its text does not parse,
                    // param_len stays 0 and the parameter is still added.
                    if (param_element.GetElementsByTagName(@"param_len") != null && param_element.GetElementsByTagName(@"param_len").Count > 0)
                    {
                        try
                        {
                            var param_len = Convert.ToUInt64(param_element.GetElementsByTagName(@"param_len")[0].InnerText);
                            param.param_len = (uint)param_len;
                        }
                        catch (Exception ex)
                        {
                            Module1.WriteLogMessage("Unexpected exception: can't load the param_len ", 0);
                            Module1.WriteLogMessage(ex.Message, 0);
                        }
                    }
                    else
                    {
                        Module1.WriteLogMessage("Function param len unknown", 0);
                    }

                    this._pkcs11_params.Add(param);
                }
            }
            catch (Exception ex)
            {
                Module1.WriteLogMessage("Error in ActionMessagePKCS11", LogType.LOG_TYPE_ERROR);
                Module1.WriteLogMessage(ex.Message, LogType.LOG_TYPE_ERROR);
            }

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Produces a function_params root holding function, function_result and params. Each param
        /// carries its name, its type, the base64 value text as stored and param_len, which is
        /// written even when it is 0.
        /// </summary>
        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            var function_params = doc.CreateElement(@"function_params");
            var function = doc.CreateElement(@"function");
            // The enum values are written as UInt64, as FromXML reads the function.
            function.InnerText = ((ulong)this._function_call).ToString();
            var function_result = doc.CreateElement(@"function_result");
            function_result.InnerText = ((ulong)this._function_result).ToString();
            var params_node = doc.CreateElement(@"params");
            foreach (PKCS11Param param in this._pkcs11_params.param_list)
            {
                var param_node = doc.CreateElement(@"param");
                var name_node = doc.CreateElement(@"param_name");
                name_node.InnerText = param.param_name;
                var type_node = doc.CreateElement(@"param_type");
                type_node.InnerText = param.param_type;
                var value_node = doc.CreateElement(@"param_value");
                value_node.InnerText = param.param_value_b64;
                var len_node = doc.CreateElement(@"param_len");
                len_node.InnerText = param.param_len.ToString();
                param_node.AppendChild(name_node);
                param_node.AppendChild(type_node);
                param_node.AppendChild(value_node);
                param_node.AppendChild(len_node);
                params_node.AppendChild(param_node);
            }

            function_params.AppendChild(function);
            function_params.AppendChild(function_result);
            function_params.AppendChild(params_node);
            doc.AppendChild(function_params);
            return doc.OuterXml;
        }
    }
}
