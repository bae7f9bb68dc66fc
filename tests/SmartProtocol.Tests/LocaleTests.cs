/*
 * Checks through reflection that every public static text of Locale and Help has a value in both
 * English and Czech, and that switching Settings.Default.LanguageCz really changes the text. The
 * assembly attribute turns off parallel test runs because every test shares that one language
 * setting. Each test also puts it back to English in finally.
 */
using SmartProtocol4_0.Properties;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartProtocol4_0.Tests
{
    public class LocaleTests
    {
        [Fact]
        public void EveryTextHasAValueInBothLanguages()
        {
            try
            {
                foreach (bool czech in new[] { false, true })
                {
                    Settings.Default.LanguageCz = czech;
                    // Any new public static property of Locale must be a string with a value in
                    // both languages, or the cast or the assertion fails.
                    foreach (PropertyInfo p in typeof(Locale).GetProperties(BindingFlags.Public | BindingFlags.Static))
                    {
                        Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name + (czech ? " cz" : " en"));
                    }
                }
                Settings.Default.LanguageCz = false;
                string english = Locale.Lbl_NoDev;
                Settings.Default.LanguageCz = true;
                Assert.NotEqual(english, Locale.Lbl_NoDev);
            }
            finally
            {
                Settings.Default.LanguageCz = false;
            }
        }

        [Fact]
        public void EveryHelpPageHasAValueInBothLanguages()
        {
            try
            {
                Settings.Default.LanguageCz = false;
                // This is taken in English before the loop, so the final check proves the Czech
                // pages differ as a whole.
                string english = Help._topics + Help._ConnectToDevice + Help._GetDataDevice
                    + Help._OrganizeValues + Help._ExportData + Help._Menus + Help._KeyboardShorts;
                foreach (bool czech in new[] { false, true })
                {
                    Settings.Default.LanguageCz = czech;
                    foreach (PropertyInfo p in typeof(Help).GetProperties(BindingFlags.Public | BindingFlags.Static))
                    {
                        Assert.False(string.IsNullOrWhiteSpace((string)p.GetValue(null)), p.Name + (czech ? " cz" : " en"));
                    }
                    Assert.Equal(6, Help._topics.Split('\n').Length);
                }
                Assert.NotEqual(english, Help._topics + Help._ConnectToDevice + Help._GetDataDevice
                    + Help._OrganizeValues + Help._ExportData + Help._Menus + Help._KeyboardShorts);
            }
            finally
            {
                Settings.Default.LanguageCz = false;
            }
        }
    }
}
