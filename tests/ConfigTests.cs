/*
 * Exercises Config against the real settings file in the user's application-data folder. The tests
 * cover a save and load round trip that keeps the password out of the stored text, loading an
 * older file with a plain password, recreating a missing file with defaults, and falling back to
 * defaults on unparseable content. Every test shares that one file, so parallel runs are switched
 * off for the assembly.
 */
using System;
using System.IO;
using Xunit;
using _norroRix;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Mirrors the path Config uses, so tests can read, overwrite or delete the file directly.
        /// </summary>
        internal static string ConfigFile()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "SOLVELOR", "assistant", "config.dat");
        }

        [Fact]
        public void SaveThenLoadGivesTheSameValues()
        {
            Config config = Config.GetInstance();
            config.Save(new Storage { RememberPassword = true, AutoSignin = true, AutoStartup = true, Username = "user", Password = "secret" });

            Storage storage = config.Load();

            Assert.True(storage.RememberPassword && storage.AutoSignin && storage.AutoStartup);
            Assert.Equal("user", storage.Username);
            Assert.Equal("secret", storage.Password);
            // The raw file must not hold the password as given, so Save has to encode it and Load
            // has to undo that.
            Assert.DoesNotContain("secret", File.ReadAllText(ConfigFile()));
        }

        [Fact]
        public void LoadReadsThePlainPasswordOfAnOlderFile()
        {
            Config config = Config.GetInstance();
            File.WriteAllText(ConfigFile(), "<Storage><Username>user</Username><Password>secret</Password></Storage>");

            Assert.Equal("secret", config.Load().Password);
        }

        [Fact]
        public void LoadWithoutFileWritesOneWithDefaults()
        {
            Config config = Config.GetInstance();
            File.Delete(ConfigFile());

            Storage storage = config.Load();

            Assert.False(storage.RememberPassword || storage.AutoSignin || storage.AutoStartup);
            Assert.Null(storage.Username);
            // Load writes the defaults back out as XML elements.
            Assert.Contains("<AutoStartup>false</AutoStartup>", File.ReadAllText(ConfigFile()));
        }

        [Fact]
        public void UnreadableFileGivesDefaults()
        {
            Config config = Config.GetInstance();
            File.WriteAllText(ConfigFile(), "not xml");

            Storage storage = config.Load();

            Assert.False(storage.RememberPassword || storage.AutoSignin || storage.AutoStartup);
            Assert.Null(storage.Username);
        }
    }
}
