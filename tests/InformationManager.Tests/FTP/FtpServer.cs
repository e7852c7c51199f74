using System;
using System.Diagnostics;
using System.IO;
using FTP.Logic;
using Xunit;

namespace InformationManager.Tests.FtpTests
{
    /// <summary>
    /// A local FTP server (Debian's python3-pyftpdlib) on 127.0.0.1 with a free port, one user
    /// with write permission on a temp folder; stopped when the tests are done.
    /// </summary>
    public class FtpServer : IDisposable
    {
        public const string User = "tester";
        public const string Password = "test-pass";

        // The client lists with "LIST  -a" (a blank before the option, from its URL "<dir>/ -a");
        // pyftpdlib takes the option only without that blank.
        private const string Script = @"import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

class Handler(FTPHandler):
    def pre_process_command(self, line, cmd, arg):
        if cmd in ('LIST', 'NLST'):
            arg = arg.strip()
        return FTPHandler.pre_process_command(self, line, cmd, arg)

authorizer = DummyAuthorizer()
authorizer.add_user(sys.argv[2], sys.argv[3], sys.argv[1], perm='elradfmwMT')
Handler.authorizer = authorizer
server = FTPServer(('127.0.0.1', 0), Handler)
print(server.address[1], flush=True)
server.serve_forever()
";

        private readonly Process _process;
        private readonly string _baseDir;

        /// <summary>The folder the server shares (its "/").</summary>
        public string Root { get; }

        public int Port { get; }

        public FtpServer()
        {
            _baseDir = Path.Combine(Path.GetTempPath(), "im_ftp_" + Guid.NewGuid().ToString("N"));
            Root = Path.Combine(_baseDir, "root");
            Directory.CreateDirectory(Root);
            string script = Path.Combine(_baseDir, "server.py");
            File.WriteAllText(script, Script);

            // The Debian interpreter has the package even where another python3 comes first.
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            ProcessStartInfo info = new ProcessStartInfo(python,
                "\"" + script + "\" \"" + Root + "\" " + User + " " + Password)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            _process = Process.Start(info);
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            string line = _process.StandardOutput.ReadLine();
            int port;
            if (line == null || !int.TryParse(line.Trim(), out port))
            {
                Dispose();
                throw new InvalidOperationException("The FTP server (python3-pyftpdlib) did not start.");
            }
            Port = port;
        }

        /// <summary>
        /// Settings for a fresh server folder of that name, created empty.
        /// </summary>
        public FTPSetting Setting(string remoteDir)
        {
            Directory.CreateDirectory(Path.Combine(Root, remoteDir));
            FTPSetting setting = new FTPSetting();
            setting.Servername = "127.0.0.1:" + Port;
            setting.Username = User;
            setting.Password = Password;
            setting.Directories = remoteDir;
            return setting;
        }

        /// <summary>
        /// A local folder with files given as relative path / content pairs.
        /// </summary>
        public string LocalFolder(params string[] pathsAndContents)
        {
            string dir = Path.Combine(_baseDir, "local_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            for (int i = 0; i < pathsAndContents.Length; i += 2)
            {
                WriteFile(dir, pathsAndContents[i], pathsAndContents[i + 1]);
            }
            return dir;
        }

        public static void WriteFile(string dir, string relativePath, string content)
        {
            string file = Path.Combine(dir, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
        }

        public string ServerFile(string remoteDir, string relativePath)
        {
            return Path.Combine(Root, remoteDir, relativePath);
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException) { }
            _process.Dispose();
            try
            {
                Directory.Delete(_baseDir, true);
            }
            catch (IOException) { }
        }
    }

    [CollectionDefinition("FTP server")]
    public class FtpServerCollection : ICollectionFixture<FtpServer>
    {
    }
}
