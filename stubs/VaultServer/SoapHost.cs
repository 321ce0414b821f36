// Stand-in for the document server's SOAP endpoints: an HttpListener on 127.0.0.1 that reads each SOAP 1.1 request,
// calls the method of the same name on the service object its URL names (DocumentService.asmx, KnowledgeVaultService.asmx)
// and writes the wrapped literal response, or a SOAP fault.
namespace VaultServer {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Finds the service from the last segment of the request path and binds each parameter from
    /// the child element with the same name and namespace. A missing value-type argument gets its
    /// default value, and ref or out parameters are left unbound; their final values are written
    /// after the Result element. ArgumentException and InvalidOperationException, including ones
    /// thrown inside the invoked method, become soap:Client faults, and any other exception becomes
    /// a soap:Server fault, each with status 500. Serializers are cached per type, element name and
    /// namespace.
    /// </summary>
    public sealed class SoapHost : IDisposable {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, object> services;
        readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        public SoapHost(int port, KnowledgeVaultServer knowledgeVaults, DocumentServer documents) {
            this.services = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) {
                { "KnowledgeVaultService.asmx", knowledgeVaults }, { "DocumentService.asmx", documents } };
            this.Url = "http://127.0.0.1:" + port + "/";
            this.listener.Prefixes.Add(this.Url);
        }

        public string Url { get; }

        public void Start() {
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Dispose() {
            this.listener.Close();
        }

        void Serve() {
            while (true) {
                HttpListenerContext context;
                try { context = this.listener.GetContext(); }
                catch (Exception) { return; }   // closed
                using (context.Response) {
                    XElement reply;
                    int status = 200;
                    try { reply = this.Answer(context.Request); }
                    catch (Exception e) {
                        if (e is TargetInvocationException) e = e.InnerException;
                        bool refused = e is ArgumentException || e is InvalidOperationException;
                        reply = new XElement(Soap + "Fault",
                            new XElement("faultcode", refused ? "soap:Client" : "soap:Server"), new XElement("faultstring", e.Message), new XElement("detail"));
                        status = 500;
                    }
                    var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply));
                    byte[] bytes = new System.Text.UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                    context.Response.KeepAlive = false;   // Mono's client fails now and then on a reused connection
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        XElement Answer(HttpListenerRequest request) {
            XElement call = XDocument.Load(request.InputStream).Root.Element(Soap + "Body").Elements().First();
            string op = call.Name.LocalName, ns = call.Name.NamespaceName;
            object service;
            MethodInfo method = null;
            if (this.services.TryGetValue(Path.GetFileName(request.Url.AbsolutePath), out service))
                method = service.GetType().GetMethod(op, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
                throw new InvalidOperationException("Unknown operation " + op + " at " + request.Url.AbsolutePath);
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++) {
                Type type = parameters[i].ParameterType;
                XElement arg = call.Element(XName.Get(parameters[i].Name, ns));
                if (type.IsByRef)
                    continue;
                if (arg != null)
                    args[i] = this.Serializer(type, parameters[i].Name, ns).Deserialize(new StringReader(arg.ToString()));
                else if (type.IsValueType)
                    args[i] = Activator.CreateInstance(type);
            }
            object result = method.Invoke(service, args);
            var reply = new XElement(XName.Get(op + "Response", ns));
            if (method.ReturnType != typeof(void))
                this.Write(reply, method.ReturnType, op + "Result", ns, result);
            for (int i = 0; i < parameters.Length; i++)
                if (parameters[i].ParameterType.IsByRef)
                    this.Write(reply, parameters[i].ParameterType.GetElementType(), parameters[i].Name, ns, args[i]);
            return reply;
        }

        void Write(XElement reply, Type type, string name, string ns, object value) {
            if (value == null)
                return;
            var writer = new StringWriter();
            this.Serializer(type, name, ns).Serialize(writer, value);
            reply.Add(XElement.Parse(writer.ToString()));
        }

        XmlSerializer Serializer(Type type, string name, string ns) {
            string key = type.FullName + " " + name + " " + ns;
            XmlSerializer serializer;
            if (!this.serializers.TryGetValue(key, out serializer))
                this.serializers[key] = serializer = new XmlSerializer(type, null, new Type[0], new XmlRootAttribute(name) { Namespace = ns }, ns);
            return serializer;
        }
    }
}
