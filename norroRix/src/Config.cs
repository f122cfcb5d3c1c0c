/*
 * Keeps the user's sign-in preferences and credentials as XML in a per-user application data
 * folder. Config is created lazily as a single shared instance: its constructor builds the folder
 * path, creates the folders, records the file path and copies two DLLs from the program's folder
 * into that folder. Load and Save then read and write a Storage through XmlSerializer at that
 * path. The path field is static and set only by the constructor, so an instance must exist before
 * Load or Save can work. Storage leaves Password out of the XML and round-trips it through
 * ProtectedPassword, encrypted with DPAPI for the current Windows user.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.IO;
using _norroRix.Services;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace _norroRix
{
    [Serializable]
    public class Storage
    {
        public bool RememberPassword { get; set; }
        public bool AutoSignin { get; set; }
        public bool AutoStartup { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        // config.dat keeps the password encrypted for the current user, as ProtectedPassword; a
        // plain Password element in an older file is still read, and the next Save encrypts it.
        public bool ShouldSerializePassword()
        {
            return false;
        }

        /// <summary>
        /// Get returns base64 of the UTF-8 password protected with DPAPI, or null when Password is
        /// null, so XmlSerializer writes no element. Set reverses this; data protected by another
        /// user makes Unprotect throw, and Load's catch then returns an empty Storage.
        /// </summary>
        public string ProtectedPassword
        {
            get
            {
                return this.Password == null ? null : Convert.ToBase64String(ProtectedData.Protect(
                    Encoding.UTF8.GetBytes(this.Password), null, DataProtectionScope.CurrentUser));
            }
            set
            {
                this.Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(
                    Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
            }
        }

        /// <summary>
        /// Clears only the two credential strings in memory; the three flags keep their values.
        /// </summary>
        public void Dispose()
        {
            this.Username = null;
            this.Password = null;
        }
    }

    public class Config
    {
        private const string COMPANY_NAME = "SOLVELOR";
        private const string PRODUCT_NAME = "assistant";

        private static string configfilepath = null;

        private static Config instance = null;
        public Config()
        {
            string configdirectory =
                  Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                  + @"\" + COMPANY_NAME;
            if (!Directory.Exists(configdirectory))
            {
                Directory.CreateDirectory(configdirectory);
            }
            configdirectory = configdirectory + @"\" + PRODUCT_NAME;
            if (!Directory.Exists(configdirectory))
            {
                Directory.CreateDirectory(configdirectory);
            }

            configfilepath = configdirectory + @"\config.dat";

            string _startuppath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Each DLL is copied only when absent, so a copy already in the folder is never
            // replaced.
            if (!File.Exists(configdirectory + @"\norroRix.XmlSerializers.dll"))
            {
                File.Copy(_startuppath + @"\norroRix.XmlSerializers.dll", configdirectory + @"\norroRix.XmlSerializers.dll");
            }

            if (!File.Exists(configdirectory + @"\Interop.IWshRuntimeLibrary.dll"))
            {
                File.Copy(_startuppath + @"\Interop.IWshRuntimeLibrary.dll", configdirectory + @"\Interop.IWshRuntimeLibrary.dll");
            }
        }

        /// <summary>
        /// The first call runs the constructor's folder and DLL setup; every later call returns
        /// that same object.
        /// </summary>
        public static Config GetInstance()
        {
            if (instance == null)
            {
                instance = new Config();
            }

            return instance;
        }

        public Storage Load()
        {
            Storage storage = null;

            // A missing file is created with default values right away, while a file that cannot
            // be read or parsed yields defaults and is left unchanged on disk.
            if (File.Exists(configfilepath))
            {
                try
                {
                    using (Stream stream = new FileStream(configfilepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        XmlSerializer formatter = new XmlSerializer(typeof(Storage));
                        storage = formatter.Deserialize(stream) as Storage;
                        stream.Close();
                        formatter = null;
                    }
                }
                catch
                {
                    storage = new Storage();
                }
            }
            else
            {
                storage = new Storage();
                this.Save(storage);
            }

            return storage;
        }

        public void Save(Storage storage)
        {
            // FileMode.Create truncates an existing file before writing, and FileShare.None keeps
            // other readers out until the stream closes.
            using (Stream stream = new FileStream(configfilepath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                XmlSerializer formatter = new XmlSerializer(typeof(Storage));
                formatter.Serialize(stream, storage);
                stream.Flush();
                stream.Close();
                formatter = null;
            }
        }
 
    }
}
