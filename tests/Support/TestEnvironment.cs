using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using Talmevik.Core.Dal;
using Xunit;

// The settings, the data file and GlobalInfo.Staff are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCEHR.Adaptor.Tests.Support
{
    /// <summary>
    /// The shared test environment. Call TestEnvironment.Setup() first in each test (or in the test
    /// class's constructor); the first call prepares everything once, every call restores the shared state:
    /// - en-AU culture (current thread and default);
    /// - appSettings from tests/App.config (PCEHR.Adaptor.Tests.dll.config), with PCEHRURI set to a fresh
    ///   empty record store (StoreFolder: individuals/, documents/, templates/) and PCEHRCertSerialNumber
    ///   to a test certificate made with openssl and installed with certmgr (CertSerial; its PKCS#12 file
    ///   CertPfx, password CertPassword);
    /// - ClinicDataStore.FilePath: a copy of the example's data file, example/clinic-data.xml (Dr Helen Marsh,
    ///   patient Jane Citizen with history, reactions, immunisations, pathology, medicines, progress notes;
    ///   her son Tom);
    /// - GlobalInfo.Staff = Staff (the data file's Doctor); Patient is the data file's patient.
    /// Setting(key, value) changes an appSetting until the returned object is disposed.
    /// NewFolder() gives a fresh empty folder (the next run deletes them).
    /// The tests of the assembly run one at a time (the attribute below).
    /// </summary>
    public static class TestEnvironment
    {
        public const string CertPassword = "Practice123";
        private static readonly object Lock = new object();
        private static bool _ready;
        private static string _dataFile;
        private static string _root;
        private static int _folders;

        public static string StoreFolder { get; private set; }
        public static string CertSerial { get; private set; }
        public static string CertPfx { get; private set; }
        public static Staff Staff { get; private set; }
        public static Patient Patient { get; private set; }

        public static void Setup()
        {
            lock (Lock)
            {
                var culture = CultureInfo.GetCultureInfo("en-AU");
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
                if (!_ready)
                {
                    StoreFolder = NewFolder();
                    foreach (var sub in new[] { "individuals", "documents", "templates" })
                    {
                        Directory.CreateDirectory(Path.Combine(StoreFolder, sub));
                    }
                    InstallCertificate();
                    WriteSetting("PCEHRURI", new Uri(StoreFolder + "/").AbsoluteUri);
                    WriteSetting("PCEHRCertSerialNumber", CertSerial);
                    _dataFile = Path.Combine(NewFolder(), "clinic-data.xml");
                    File.Copy(Path.Combine(SourceFolder(), "..", "..", "example", "clinic-data.xml"), _dataFile);
                    ClinicDataStore.FilePath = _dataFile;
                    var contacts = CoreCommon.Instance.CoreContext.Contacts.ToList();
                    Staff = contacts.OfType<Staff>().First();
                    Patient = contacts.OfType<Patient>().First();
                    _ready = true;
                }
                ClinicDataStore.FilePath = _dataFile;
                GlobalInfo.Staff = Staff;
            }
        }

        /// <summary>Sets an appSetting (null removes it) until the result is disposed.</summary>
        public static IDisposable Setting(string key, string value)
        {
            var old = ConfigurationManager.AppSettings[key];
            WriteSetting(key, value);
            return new Restore(() => WriteSetting(key, old));
        }

        /// <summary>A new empty folder under this run's temporary folder (the next run deletes it).</summary>
        public static string NewFolder()
        {
            lock (Lock)
            {
                if (_root == null)
                {
                    DeleteEarlierRuns();
                    _root = Path.Combine(Path.GetTempPath(), "pcehr-tests-" + Guid.NewGuid().ToString("N").Substring(0, 12));
                    Directory.CreateDirectory(_root);
                    File.WriteAllText(Path.Combine(_root, "pid"), Process.GetCurrentProcess().Id.ToString());
                }
                var path = Path.Combine(_root, (++_folders).ToString());
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // The temporary folders of earlier runs whose process has ended.
        private static void DeleteEarlierRuns()
        {
            foreach (var folder in Directory.GetDirectories(Path.GetTempPath(), "pcehr-tests-*"))
            {
                try
                {
                    var pid = Path.Combine(folder, "pid");
                    if (File.Exists(pid) ? !IsRunning(int.Parse(File.ReadAllText(pid))) : Directory.GetCreationTime(folder) < DateTime.Now.AddMinutes(-10))
                    {
                        Directory.Delete(folder, true);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private static bool IsRunning(int pid)
        {
            try
            {
                Process.GetProcessById(pid).Dispose();
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static string SourceFolder([CallerFilePath] string path = null)
        {
            return Path.GetDirectoryName(path);
        }

        // Changes the appSetting in the configuration ConfigurationManager has read (Mono keeps it in
        // ClientConfigurationSystem.cfg, and AppSettings is made anew from it on each read), not in the
        // file, which another test run in the same checkout may be reading.
        private static void WriteSetting(string key, string value)
        {
            ConfigurationManager.AppSettings.Get(key);
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (System.Configuration.Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            config.AppSettings.Settings.Remove(key);
            if (value != null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            if (ConfigurationManager.AppSettings[key] != value)
            {
                throw new InvalidOperationException("The appSetting " + key + " could not be set.");
            }
        }

        // The certificate is made and installed once a machine (kept in a fixed temporary folder) and reused
        // while the store still holds it with its private key and trusts it.
        private static void InstallCertificate()
        {
            var folder = Path.Combine(Path.GetTempPath(), "pcehr-adaptor-test-certificate");
            CertPfx = Path.Combine(folder, "c.pfx");
            var crt = Path.Combine(folder, "c.crt");
            if (File.Exists(CertPfx) && File.Exists(crt))
            {
                CertSerial = new X509Certificate2(crt).SerialNumber;
                var installed = Helper.GetCertificate(CertSerial);
                if (installed != null && installed.HasPrivateKey)
                {
                    return;
                }
            }
            Directory.CreateDirectory(folder);
            var key = Path.Combine(folder, "k.key");
            // Mono's store drops a private key whose exponent is shorter than the modulus (about one key in
            // three), so keys are made until it is full length.
            do
            {
                Run(folder, "openssl", "req -x509 -newkey rsa:2048 -sha256 -days 3650 -nodes -subj \"/CN=Practice Test Certificate/O=Test Practice/C=AU\" -keyout k.key -out c.crt");
            }
            while (Regex.Replace(Regex.Match(Run(folder, "openssl", "rsa -in k.key -noout -text"), @"privateExponent:(.*)prime1:", RegexOptions.Singleline)
                .Groups[1].Value, "[^0-9a-f]", string.Empty).Length < 512);
            Run(folder, "openssl", "pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -inkey k.key -in c.crt -out c.pfx -passout pass:" + CertPassword);
            Run(folder, "certmgr", "-add -c -p " + CertPassword + " My c.pfx");
            Run(folder, "certmgr", "-add -c Trust c.crt");
            File.Delete(key);
            CertSerial = new X509Certificate2(crt).SerialNumber;
        }

        internal static string Run(string folder, string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
            };
            using (var process = Process.Start(start))
            {
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(string.Format("{0} {1} failed: {2}{3}", program, arguments, output.Result, error));
                }
                return output.Result;
            }
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action _undo;

            public Restore(Action undo)
            {
                _undo = undo;
            }

            public void Dispose()
            {
                _undo();
            }
        }
    }
}
