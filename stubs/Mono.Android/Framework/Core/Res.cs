// Stand-in for Android's resource system: Android.Content.Res.Resources over the app's
// generated Resource class and its res/ folder (layout, menu, values) shipped next to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content;
using Android.Views;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public string GetString(int id) => ResourceTable.String(id);
        public int GetColor(int id) => ResourceTable.Color(id);
        public float GetDimension(int id) => ResourceTable.Dimension(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.Drawable();
    }

    /// <summary>Ids and names of the app's Resource class, and the res/ files they name.</summary>
    internal static class ResourceTable
    {
        static readonly Dictionary<int, (string kind, string name)> names = new Dictionary<int, (string, string)>();
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static readonly Dictionary<string, XElement> files = new Dictionary<string, XElement>();
        static string dir;

        internal static void Load(Assembly app)
        {
            names.Clear(); ids.Clear(); values.Clear(); files.Clear();
            dir = Path.Combine(Path.GetDirectoryName(app.Location), "res");
            var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedTypes().Any(n => n.Name == "Id" || n.Name == "Layout"));
            foreach (var kind in resource?.GetNestedTypes() ?? new Type[0])
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int id = (int)f.GetValue(null);
                    names.TryAdd(id, (kind.Name, f.Name));
                    ids[kind.Name + "/" + f.Name] = id;
                }
            var valuesDir = Path.Combine(dir, "values");
            if (Directory.Exists(valuesDir))
                foreach (var file in Directory.GetFiles(valuesDir, "*.xml"))
                    foreach (var e in XDocument.Load(file).Root.Elements())
                        if (e.Attribute("name") != null)
                            values[(e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName) + "/" + (string)e.Attribute("name")] = e.Value;
        }

        /// <summary>An id of the framework's own layouts (android:id/NAME), named for the screen and the console.</summary>
        internal static int Framework(string name, int id) { names.TryAdd(id, ("Id", name)); ids.TryAdd("Id/" + name, id); return id; }

        internal static string Name(int id) => names.TryGetValue(id, out var n) ? n.name : null;
        internal static int Id(string kind, string name) => ids.TryGetValue(kind + "/" + name, out var id) ? id
            : ids.FirstOrDefault(kv => string.Equals(kv.Key, kind + "/" + name, StringComparison.OrdinalIgnoreCase)).Value;

        /// <summary>The res/ file of a layout or menu id: its name lower-cased.</summary>
        internal static XElement File(string folder, int id)
        {
            var name = Name(id);
            if (name == null) return null;
            var path = Path.Combine(dir, folder, name.ToLowerInvariant() + ".xml");
            if (!files.TryGetValue(path, out var root))
                files[path] = root = global::System.IO.File.Exists(path) ? XDocument.Load(path).Root : null;
            return root;
        }

        static string Value(string kind, string name) => values.TryGetValue(kind + "/" + name, out var v) ? v : null;

        internal static string String(int id) => Text("@string/" + Name(id)) ?? Name(id) ?? "";

        /// <summary>An attribute value: a literal, or "@string/x" resolved from res/values.</summary>
        internal static string Text(string value)
        {
            if (value == null || !value.StartsWith("@")) return Unescape(value);
            var ref_ = value.Substring(1).Split('/');
            if (ref_.Length != 2 || ref_[0].Contains(":")) return null;
            var v = Value(ref_[0], ref_[1]);
            return v == null ? null : Text(v.StartsWith("@") ? v : v.Trim());
        }

        static string Unescape(string s)
        {
            if (s == null) return null;
            if (s.Length > 1 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            return Regex.Replace(s, @"\\(u[0-9a-fA-F]{4}|.)", m => m.Value[1] == 'n' ? "\n" : m.Value[1] == 't' ? "\t"
                : m.Value[1] == 'u' ? ((char)Convert.ToInt32(m.Value.Substring(2), 16)).ToString() : m.Value.Substring(1));
        }

        internal static int Color(int id) => ParseColor(Value("color", Name(id) ?? "")) ?? unchecked((int)0xFF000000);

        internal static int? ParseColor(string v)
        {
            if (v == null) return null;
            v = v.Trim();
            if (v.StartsWith("@color/")) return ParseColor(Value("color", v.Substring(7)));
            if (v.StartsWith("@android:color/")) return v.EndsWith("white") ? -1 : v.EndsWith("transparent") ? 0 : unchecked((int)0xFF000000);
            if (!v.StartsWith("#")) return null;
            var h = v.Substring(1);
            if (h.Length <= 4) h = string.Concat(h.Select(c => new string(c, 2)));
            if (h.Length == 6) h = "FF" + h;
            return int.TryParse(h, NumberStyles.HexNumber, null, out var c2) ? c2 : null;
        }

        internal static float Dimension(int id)
        {
            var m = Regex.Match(Value("dimen", Name(id) ?? "") ?? "", @"[-\d.]+");
            return m.Success ? float.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>The id named by "@+id/x", "@id/x" or "@android:id/x".</summary>
        internal static int IdRef(string value)
        {
            if (value == null) return 0;
            var name = value.Substring(value.IndexOf('/') + 1);
            return Id("Id", name);
        }
    }

    /// <summary>Builds view trees from res/layout.</summary>
    internal static class Inflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static Dictionary<string, Type> types;

        internal static void Reset() => types = null;

        static Type Resolve(string name, bool group)
        {
            if (types == null)
            {
                types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (var reference in Android.App.Host.App?.GetReferencedAssemblies() ?? new AssemblyName[0])
                    try { Assembly.Load(reference); } catch (Exception) { }
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] all;
                    try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(t => t != null).ToArray(); }
                    foreach (var t in all.Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract))
                        types.TryAdd(t.FullName.Replace('+', '.'), t);
                }
            }
            foreach (var candidate in name.Contains('.') ? new[] { name } : new[] { "Android.Widget." + name, "Android.Views." + name, "Android.Webkit." + name })
                if (types.TryGetValue(candidate, out var t)) return t;
            return group ? typeof(ViewGroup) : typeof(View);
        }

        internal static View Inflate(Context context, int layoutId, ViewGroup root, bool attach)
        {
            var xml = ResourceTable.File("layout", layoutId);
            if (xml == null) return attach && root != null ? root : new ViewGroup(context);
            if (xml.Name.LocalName == "merge")
            {
                foreach (var child in xml.Elements()) Build(context, child, root);
                return root;
            }
            var view = Build(context, xml, null);
            if (root != null && attach) { root.AddView(view); return root; }
            return view;
        }

        static View Build(Context context, XElement e, ViewGroup parent)
        {
            var tag = e.Name.LocalName;
            if (tag == "requestFocus" || tag == "tag") return null;
            View view;
            if (tag == "include")
            {
                var layout = ResourceTable.Id("Layout", ((string)e.Attribute("layout") ?? "").Split('/').Last());
                if (ResourceTable.File("layout", layout)?.Name.LocalName == "merge") { Inflate(context, layout, parent, true); return null; }
                view = Inflate(context, layout, null, false);
            }
            else
            {
                var type = Resolve(tag == "view" ? (string)e.Attribute("class") : tag, e.HasElements);
                view = (View)Activator.CreateInstance(type, context, null);
                foreach (var child in e.Elements())
                    if (view is ViewGroup g) Build(context, child, g);
                Apply(view, e);
            }
            if (tag == "include") Apply(view, e);
            if (parent != null) parent.AddView(view);
            return view;
        }

        /// <summary>A layout_width/height: match_parent -1, wrap_content -2, or a size ("16dp", "@dimen/x").</summary>
        static int Size(string v) => v is "match_parent" or "fill_parent" ? -1 : float.TryParse(Regex.Match(ResourceTable.Text(v) ?? "", @"-?[\d.]+").Value,
            NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? (int)f : -2;

        static void Apply(View view, XElement e)
        {
            string A(string name) => (string)e.Attribute(android + name);
            if (A("id") != null) view.Id = ResourceTable.IdRef(A("id"));
            switch (A("visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
                case "visible": view.Visibility = ViewStates.Visible; break;
            }
            if (A("enabled") == "false") view.Enabled = false;
            if (A("layout_width") != null || view.LayoutParameters == null) view.LayoutParameters = new ViewGroup.MarginLayoutParams(Size(A("layout_width")), Size(A("layout_height")));
            if (A("background") != null) view.Background = ResourceTable.ParseColor(A("background")) is int argb ? new Android.Graphics.Drawables.ColorDrawable(new Android.Graphics.Color(argb)) : new Android.Graphics.Drawables.Drawable();
            if (view is Android.Widget.TextView tv)
            {
                if (A("text") != null) tv.Text = ResourceTable.Text(A("text"));
                if (A("hint") != null) tv.Hint = ResourceTable.Text(A("hint"));
            }
            if (view is Android.Widget.ICheckable c && A("checked") == "true") c.Checked = true;
            if (view is Android.Support.V7.Widget.Toolbar toolbar && A("title") != null) toolbar.Title = ResourceTable.Text(A("title"));
        }
    }
}
