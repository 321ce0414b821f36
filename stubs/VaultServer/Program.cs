// Stand-in for the document server: serves KnowledgeVaultService.asmx and DocumentService.asmx on
// http://127.0.0.1:<port>/ (any path before the file name) until it is stopped.
namespace VaultServer {
    using System;
    using System.Threading;

    static class Program {
        const long MaximumFileSize = 16 * 1024 * 1024;

        static int Main(string[] args) {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port)) {
                Console.Error.WriteLine("usage: VaultServer.exe <port>");
                return 2;
            }
            var host = new SoapHost(port, new KnowledgeVaultServer(MaximumFileSize), new DocumentServer(MaximumFileSize));
            host.Start();
            Console.WriteLine("Document server stand-in listening on " + host.Url + " (Services/KnowledgeVaultService.asmx, Services/DocumentService.asmx)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
