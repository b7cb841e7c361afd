/*
 * Checks that the language catalogs cover the program and that the main window builds its menus
 * from them. IdsUsedUnderSrc scans the source tree for numeric ids given to Translate, AddSection
 * or MessageCode constants and turns each into a four-digit hex key. Each catalog is loaded with
 * HeaderReader, calling auc with the language and then auj, and must hold a non-empty entry for
 * every key.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App;
using Xunit;

namespace RENDARENProject.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Every id the program hands to Localization.Translate, directly, through a message
        /// constant or through the configuration window's section list.
        /// </summary>
        private static SortedSet<string> IdsUsedUnderSrc()
        {
            // Five directories above the test assembly's folder.
            string src = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "../../../../../src"));
            SortedSet<string> ids = new SortedSet<string>();
            // Only literal arguments are found, decimal or hex; an id passed as a variable or an
            // expression is not collected.
            Regex use = new Regex(@"(?:Translate\(|AddSection\(|MessageCode\d+ = )(0[xX][0-9A-Fa-f]+|\d+)");
            foreach (string file in Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories))
            {
                foreach (Match match in use.Matches(File.ReadAllText(file)))
                {
                    string id = match.Groups[1].Value;
                    int value = id.StartsWith("0X") || id.StartsWith("0x") ? System.Convert.ToInt32(id.Substring(2), 16) : int.Parse(id);
                    // Catalog keys are four uppercase hex digits, so 785 becomes 0311 and 0x1f
                    // becomes 001F.
                    ids.Add(value.ToString("X4"));
                }
            }
            // Key 0001 is added by hand; it holds the language's own name, as the test below
            // checks.
            ids.Add("0001");
            return ids;
        }

        [Theory]
        [InlineData("zh_CN", "简体中文")]
        [InlineData("en_US", "English")]
        public void EachCatalogHoldsEveryIdTheCodeUses(string language, string name)
        {
            HeaderReader reader = new HeaderReader();
            reader.auc(language);
            Dictionary<string, string> catalog = reader.auj();
            Assert.Equal(name, catalog["0001"]);
            SortedSet<string> ids = IdsUsedUnderSrc();
            // More than 500 ids are required, so an almost empty scan cannot pass the loop below.
            Assert.True(ids.Count > 500);
            foreach (string id in ids)
            {
                Assert.True(catalog.ContainsKey(id) && catalog[id].Length > 0, language + " lacks " + id);
            }
        }

        /// <summary>
        /// The main window opens and fills its menus from the catalog of the language loaded, here
        /// English.
        /// </summary>
        [Fact]
        public void MainWindowOpensWithItsMenusInTheLoadedLanguage()
        {
            // Translations is shared state, so the catalog in use is saved here and restored in
            // finally for other tests.
            Dictionary<string, string> saved = Localization.Translations;
            HeaderReader reader = new HeaderReader();
            reader.auc("en_US");
            Localization.Translations = reader.auj();
            MainForm form = new MainForm();
            try
            {
                form.Show();
                Application.DoEvents();
                ToolStripMenuItem files = (ToolStripMenuItem)typeof(MainForm).GetField("menuFiles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Entry 0200 of the loaded catalog must be the text of the Files menu.
                Assert.Equal(Localization.Translations["0200"], files.Text);
                ToolStripMenuItem locales = (ToolStripMenuItem)typeof(MainForm).GetField("menuLocales", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The language menu lists two entries.
                Assert.Equal(2, locales.DropDownItems.Count);
            }
            finally
            {
                form.Close();
                Localization.Translations = saved;
            }
        }
    }
}
