// Stand-in for the agent web service (the remote server that holds users, credentials and keys; it is
// not in this repository). Serves the v4 SOAP 1.1 contract (RTAgentServices_4 of RTAgentInterface.dll)
// over HTTPS with Kestrel at https://localhost:<port>/AgentServices/IRTAgentServices.svc/stream.
// Bodies are read and written with the contract's own message descriptions (DataContractSerializer,
// the contract's format); one dispatcher keyed by SOAPAction hands each call to a handler in Service.cs.
// Usage: mono AgentServer.exe <port> <data folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using RTAgentInterface.RTAgentServices;

namespace AgentServer
{
    public static class Program
    {
        const string Path = "/AgentServices/IRTAgentServices.svc/stream";
        static Dictionary<string, OperationDescription> operations;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono AgentServer.exe <port> <data folder>");
                return 2;
            }
            int port = int.Parse(args[0]);
            var service = new Service(args[1], $"https://localhost:{port}");
            operations = ContractDescription.GetContract(typeof(RTAgentServices_4)).Operations
                .Where(o => !o.Name.EndsWith("Async")).ToDictionary(o => o.Messages[0].Action);
            var host = new WebHostBuilder()
                .UseKestrel(k => k.ListenLocalhost(port, l => l.UseHttps(service.TlsCertificate)))
                .Configure(app => app.Run(ctx => Serve(ctx, service)))
                .Build();
            host.Start();
            Console.WriteLine($"AgentServer listening on https://localhost:{port}{Path}");
            host.WaitForShutdown();
            return 0;
        }

        static async Task Serve(HttpContext ctx, Service service)
        {
            if (ctx.Request.Method == "GET" && ctx.Request.Path.StartsWithSegments("/idp", out var rest))
            {
                // The identity provider's page of a SAML/OAUTH2 request: opening it signs the user in.
                string user = service.SignIn(rest.Value.Trim('/'));
                ctx.Response.StatusCode = user == null ? 404 : 200;
                await ctx.Response.WriteAsync(user == null ? "Unknown request" : "Signed in: " + user);
                return;
            }
            var body = new MemoryStream();
            await ctx.Request.Body.CopyToAsync(body);
            body.Position = 0;
            MemoryStream output;
            try
            {
                if (ctx.Request.Path != Path || !operations.TryGetValue(ctx.Request.Headers["SOAPAction"].ToString().Trim('"'), out var op))
                    throw new InvalidOperationException("No operation for " + ctx.Request.Path + " " + ctx.Request.Headers["SOAPAction"]);
                var request = Message.CreateMessage(XmlDictionaryReader.CreateTextReader(body, XmlDictionaryReaderQuotas.Max), int.MaxValue, MessageVersion.Soap11);
                object[] result = service.Call(op.Name, ReadParts(request.GetReaderAtBodyContents(), op.Messages[0].Body));
                output = Write(Message.CreateMessage(MessageVersion.Soap11, null, new PartsWriter(op.Messages[1].Body, result)));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                ctx.Response.StatusCode = 500;
                output = Write(Message.CreateMessage(MessageVersion.Soap11, MessageFault.CreateFault(new FaultCode("Server", "http://schemas.xmlsoap.org/soap/envelope/"), e.Message), null));
            }
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength = output.Length;
            await ctx.Response.Body.WriteAsync(output.GetBuffer(), 0, (int)output.Length);
        }

        static MemoryStream Write(Message message)
        {
            var output = new MemoryStream();
            using (var writer = XmlDictionaryWriter.CreateTextWriter(output, new System.Text.UTF8Encoding(false), false))
                message.WriteMessage(writer);
            return output;
        }

        /// <summary>The wrapper's children by part name; parts the request leaves out are absent.</summary>
        static Dictionary<string, object> ReadParts(XmlDictionaryReader reader, MessageBodyDescription body)
        {
            var args = new Dictionary<string, object>();
            reader.ReadStartElement(body.WrapperName, body.WrapperNamespace);
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                var part = body.Parts.FirstOrDefault(p => p.Name == reader.LocalName && p.Namespace == reader.NamespaceURI);
                if (part == null) reader.Skip();
                else args[part.Name] = Serializer(part).ReadObject(reader);
            }
            return args;
        }

        static DataContractSerializer Serializer(MessagePartDescription part) => new DataContractSerializer(part.Type, part.Name, part.Namespace);

        /// <summary>Writes the reply wrapper: the return value (if the operation has one), then the other parts, in order.</summary>
        class PartsWriter : BodyWriter
        {
            readonly MessageBodyDescription body;
            readonly object[] values;
            public PartsWriter(MessageBodyDescription body, object[] values) : base(true) { this.body = body; this.values = values; }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement(body.WrapperName, body.WrapperNamespace);
                // Mono gives a message contract's reply a void ReturnValue beside its parts.
                var parts = body.Parts.Reverse().Concat(new[] { body.ReturnValue }.Where(r => r != null && r.Type != typeof(void))).Reverse().ToArray();
                for (int i = 0; i < parts.Length; i++)
                    Serializer(parts[i]).WriteObject(writer, values[i]);
                writer.WriteEndElement();
            }
        }
    }
}
