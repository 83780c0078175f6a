/*
 * Reads the source folder found above the test output and checks the dialogs' XAML and code
 * against the compiled RalveTo types. Column bindings and sort tags are matched by regex to
 * properties of each dialog's row class. The two database dialogs must list the same combo box
 * entries. The map's pack URIs must name entries in the assembly's WPF resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace RalveTo.Tests
{
    /// <summary>
    /// WPF does not run here, so these read the dialogs' markup and code as text and check them
    /// against the row classes and the built RalveTo.dll.
    /// </summary>
    public class XamlTests
    {
        private static readonly string Src = FindSrc();

        /// <summary>
        /// Walks up from the test binaries until a folder holds src/RalveTo.csproj, then returns
        /// that src folder.
        /// </summary>
        private static string FindSrc()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "src", "RalveTo.csproj")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "src");
        }

        [Fact]
        public void Every_list_column_and_sort_tag_names_a_property_of_its_row_class()
        {
            // Maps each list dialog's XAML file to the class whose objects fill its rows.
            var rows = new Dictionary<string, Type>
            {
                ["UserControl6.xaml"] = typeof(Component),
                ["UserControl7.xaml"] = typeof(Component),
                ["UserControl10.xaml"] = typeof(Component),
                ["UserControl21.xaml"] = typeof(Component),
                ["UserControl8.xaml"] = typeof(ComponentDB),
                ["UserControl17.xaml"] = typeof(ComponentDB),
                ["UserControl11.xaml"] = typeof(Shopping),
                ["UserControl20.xaml"] = typeof(Shopping),
                ["UserControl24.xaml"] = typeof(Walls),
            };

            var missing = new List<string>();
            foreach (var row in rows)
            {
                string xaml = File.ReadAllText(Path.Combine(Src, row.Key));
                // Takes the word after either prefix: Tag="Name" or DisplayMemberBinding="{Binding
                // Name}" both yield Name.
                var names = Regex.Matches(xaml, @"(?:DisplayMemberBinding=""\{Binding |Tag="")(\w+)").Select(m => m.Groups[1].Value);
                // Collects every unmatched name as "file: name", so one failure reports all of
                // them.
                missing.AddRange(names.Where(n => row.Value.GetProperty(n) == null).Select(n => row.Key + ": " + n));
            }
            Assert.Empty(missing);
        }

        [Fact]
        public void The_component_database_filters_offer_the_reuse_database_choices()
        {
            foreach (var name in new[] { "combobox_category", "combobox_material" })
            {
                var entries = ComboEntries("UserControl17.xaml", name);
                Assert.NotEmpty(entries);
                // The entries must match UserControl8's in both content and order.
                Assert.Equal(ComboEntries("UserControl8.xaml", name), entries);
            }
        }

        private static List<string> ComboEntries(string file, string name)
        {
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            // Single throws unless exactly one element has this x:Name.
            var combo = XDocument.Load(Path.Combine(Src, file)).Descendants().Single(e => (string)e.Attribute(x + "Name") == name);
            return combo.Elements().Select(e => e.Value).ToList();
        }

        [Fact]
        public void The_map_marker_icons_are_resources_of_the_library()
        {
            string code = File.ReadAllText(Path.Combine(Src, "UserControl13_Code.cs"));
            // Lowercased so they compare with the resource keys read below.
            var icons = Regex.Matches(code, @"pack://application:,,,/RalveTo;component/([^""]+)").Select(m => m.Groups[1].Value.ToLowerInvariant()).ToList();
            Assert.Equal(2, icons.Count);
            // The code must hold no absolute drive path, such as C:\.
            Assert.DoesNotContain(@":\", code);

            var keys = new List<string>();
            // Opens the WPF resource stream of the assembly that contains UserData.
            using (var reader = new ResourceReader(typeof(UserData).Assembly.GetManifestResourceStream("RalveTo.g.resources")))
            {
                IDictionaryEnumerator entry = reader.GetEnumerator();
                while (entry.MoveNext())
                    keys.Add((string)entry.Key);
            }
            Assert.All(icons, icon => Assert.Contains(icon, keys));
        }
    }
}
