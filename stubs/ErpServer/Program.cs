// STAND-IN for the school ERP's web services (ASP.NET .asmx on IIS) and, through ErpDatabase.cs, for its
// SQL Server database. Neither can be had here, so this console program answers SOAP 1.1 over HTTP on
// localhost at /Services/TallySyncWebService.asmx and /Services/TimeTableSyncWebService.asmx for every web
// method the program calls, computing each answer from its own database (erp.db beside the program).
// Start: mono ErpServer.exe [port]   (port default 8085, the port of App.config's TallyServiceURL)
// It serves nothing else: the ERP portal's module permission (/api/common/TallyPermission) answers 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace ErpServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            ErpDatabase.EnsureCreated();
            var endpoints = new Dictionary<string, SoapEndpoint>(StringComparer.OrdinalIgnoreCase)
            {
                { "/Services/TallySyncWebService.asmx", new SoapEndpoint(new TallySyncWebService()) },
                { "/Services/TimeTableSyncWebService.asmx", new SoapEndpoint(new TimeTableSyncWebService()) },
            };
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("ERP stand-in listening on http://localhost:" + port + "/ (database " + ErpDatabase.FilePath + ")");
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context, endpoints));
            }
            return 0;
        }

        private static void Answer(HttpListenerContext context, Dictionary<string, SoapEndpoint> endpoints)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                SoapEndpoint endpoint;
                byte[] body;
                // Only POST requests to the two listed paths are answered. Any GET, including the
                // ?wsdl description and the test page an ASP.NET .asmx service would serve, gets
                // 404 in this stub.
                if (context.Request.HttpMethod == "POST" && endpoints.TryGetValue(context.Request.Url.AbsolutePath, out endpoint))
                {
                    string request;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        request = reader.ReadToEnd();
                    }
                    bool fault;
                    body = Encoding.UTF8.GetBytes(endpoint.Handle(request, out fault));
                    response.StatusCode = fault ? 500 : 200;
                    response.ContentType = "text/xml; charset=utf-8";
                }
                else
                {
                    response.StatusCode = 404;
                    body = Encoding.UTF8.GetBytes("Not found");
                    response.ContentType = "text/plain";
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
            finally
            {
                try { response.Close(); } catch { }
            }
        }
    }

    /// <summary>
    /// SOAP 1.1, document/literal wrapped, namespace http://tempuri.org/ (as the client proxies declare): the body's
    /// element names the method, its children the parameters by name; arguments and the result go through
    /// XmlSerializer (a DataSet writes its inline schema and diffgram). Any error becomes a soap:Fault.
    /// </summary>
    public sealed class SoapEndpoint
    {
        public const string Ns = "http://tempuri.org/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();
        private readonly object service;

        public SoapEndpoint(object service)
        {
            this.service = service;
        }

        public string Handle(string request, out bool fault)
        {
            try
            {
                var document = new XmlDocument();
                document.LoadXml(request);
                XmlElement body = document.DocumentElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body" && e.NamespaceURI == SoapNs);
                XmlElement call = body?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                if (call == null)
                {
                    throw new InvalidOperationException("The request holds no SOAP body.");
                }
                // Any public instance method declared on the service class can be called here,
                // found by the local name of the body's first element. The SOAPAction header is
                // never read. ASP.NET .asmx services differ: by default they route by SOAPAction
                // and expose only methods marked WebMethod.
                MethodInfo method = service.GetType().GetMethod(call.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method == null || call.NamespaceURI != Ns)
                {
                    throw new InvalidOperationException("Server did not recognize the method " + call.LocalName + ".");
                }
                object[] arguments = method.GetParameters().Select(p => Read(call, p)).ToArray();
                object result;
                try
                {
                    result = method.Invoke(service, arguments);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
                fault = false;
                return Envelope(writer =>
                {
                    writer.WriteStartElement(method.Name + "Response", Ns);
                    Serializer(method.ReturnType, method.Name + "Result").Serialize(writer, result);
                    writer.WriteEndElement();
                });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                fault = true;
                return Envelope(writer =>
                {
                    writer.WriteStartElement("soap", "Fault", SoapNs);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", "Server was unable to process request. ---> " + ex.Message);
                    writer.WriteElementString("detail", "");
                    writer.WriteEndElement();
                });
            }
        }

        private static object Read(XmlElement call, ParameterInfo parameter)
        {
            XmlElement element = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == parameter.Name);
            if (element == null)
            {
                return parameter.ParameterType.IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null;
            }
            using (var reader = new XmlNodeReader(element))
            {
                return Serializer(parameter.ParameterType, parameter.Name).Deserialize(reader);
            }
        }

        private static XmlSerializer Serializer(Type type, string elementName)
        {
            string key = type.FullName + "|" + elementName;
            lock (Serializers)
            {
                XmlSerializer serializer;
                if (!Serializers.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(type, new XmlRootAttribute(elementName) { Namespace = Ns });
                    Serializers.Add(key, serializer);
                }
                return serializer;
            }
        }

        private static string Envelope(Action<XmlWriter> writeBody)
        {
            var text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("soap", "Body", SoapNs);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return text.ToString();
        }
    }
}
