// Stand-in for Android's resource system: resolves the app's Resource ids (Resource.Layout/Id/Drawable... classes) to the files under its Resources folder, and inflates layout XML into views.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Content.Res
{
    public partial class Resources
    {
        /// <summary>The app's Resources folder (layout/, drawable/, values/...): Resources beside the running app, unless set.</summary>
        public static string ResourcesRoot { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        static Dictionary<int, (string kind, string name)> s_names;
        static int s_assemblyCount;

        /// <summary>Kind (layout, id, drawable...) and name of an id of the app's Resource classes, or null.</summary>
        public static (string kind, string name)? ResourceName(int id)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            lock (typeof(AppResourceFiles))
            {
                if (s_names == null || s_assemblyCount != assemblies.Length)
                {
                    s_assemblyCount = assemblies.Length;
                    s_names = new Dictionary<int, (string, string)>();
                    foreach (var asm in assemblies)
                    {
                        if (asm.IsDynamic) continue;
                        Type[] types;
                        try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                        foreach (var t in types)
                        {
                            if (!t.IsNested || (t.DeclaringType.Name != "Resource" && t.DeclaringType.Name != "ResourceConstant")) continue;
                            foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                                if (f.FieldType == typeof(int) && f.GetValue(null) is int v && v != 0 && !s_names.ContainsKey(v))
                                    s_names[v] = (t.Name.ToLowerInvariant(), f.Name);
                        }
                    }
                }
                return s_names.TryGetValue(id, out var n) ? n : null;
            }
        }

        /// <summary>The id of the name in the app's Resource class of that kind ("id", "layout"...), or 0.</summary>
        public static int ResourceId(string kind, string name)
        {
            ResourceName(0);
            lock (typeof(AppResourceFiles))
                return s_names.FirstOrDefault(kv => kv.Value.kind == kind && kv.Value.name == name).Key;
        }

        /// <summary>The file of a drawable, mipmap or layout id under ResourcesRoot (any density folder), or null.</summary>
        public static string ResourceFile(int id)
        {
            var n = ResourceName(id);
            if (n == null || !Directory.Exists(ResourcesRoot)) return null;
            // Folders are tried shortest name first, so the unqualified folder (drawable) wins
            // over any qualified one (drawable-hdpi), and lookups that match exactly are tried
            // before case-insensitive ones; Android instead picks the folder whose qualifiers best
            // match the device configuration.
            var dirs = Directory.GetDirectories(ResourcesRoot).Where(d => Path.GetFileName(d) == n.Value.kind || Path.GetFileName(d).StartsWith(n.Value.kind + "-")).OrderBy(d => d.Length).ToList();
            foreach (var comparison in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
                foreach (var dir in dirs)
                    foreach (var file in Directory.GetFiles(dir))
                        if (Path.GetFileNameWithoutExtension(file).Equals(n.Value.name, comparison)) return file;
            return null;
        }
    }

    static class AppResourceFiles { }

    public partial class Resources
    {
        public partial class NotFoundException : Android.Util.AndroidRuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string name) : base(name) { }
        }
    }

    /// <summary>Builds a view tree from a layout file: each element a view of that class, ids from @+id/ names.</summary>
    static class LayoutReader
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        public static View Inflate(Context context, int layoutId)
        {
            var file = Resources.ResourceFile(layoutId);
            if (file == null) return null;
            var root = XDocument.Load(file).Root;
            // Android inflates a merge root only into a given parent with attachToRoot set, and
            // otherwise throws InflateException; here the merged children are wrapped in a new
            // FrameLayout instead.
            if (root.Name.LocalName == "merge")
            {
                var frame = new Android.Widget.FrameLayout(context);
                foreach (var c in root.Elements()) AddChild(context, frame, c);
                return frame;
            }
            return Create(context, root);
        }

        static void AddChild(Context context, ViewGroup parent, XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                var layout = (string)e.Attribute("layout");
                var id = layout != null && layout.StartsWith("@layout/") ? Resources.ResourceId("layout", layout.Substring(8)) : 0;
                var included = id != 0 ? Inflate(context, id) : null;
                // An include whose layout cannot be found is skipped silently, where Android's
                // inflater throws.
                if (included != null) parent.AddView(included);
                return;
            }
            // A requestFocus tag is dropped, unlike Android, which gives focus to the enclosing
            // view.
            if (e.Name.LocalName == "requestFocus") return;
            var view = Create(context, e);
            if (view != null) parent.AddView(view);
        }

        static View Create(Context context, XElement e)
        {
            // A tag that names no known View type becomes a FrameLayout here, and so does a type
            // with neither constructor; Android's inflater throws InflateException for a class it
            // cannot find or build.
            var type = ViewType(e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName) ?? typeof(Android.Widget.FrameLayout);
            var attrs = new XmlAttributeSet(e);
            View view = null;
            var ctor2 = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (ctor2 != null) view = (View)ctor2.Invoke(new object[] { context, attrs });
            else
            {
                var ctor1 = type.GetConstructor(new[] { typeof(Context) });
                if (ctor1 != null) view = (View)ctor1.Invoke(new object[] { context });
            }
            if (view == null) view = new Android.Widget.FrameLayout(context);
            // The reader itself sets only id, visibility and literal text; any other attribute
            // takes effect only if the view's constructor reads it from the attribute set.
            var id = (string)e.Attribute(XName.Get("id", AndroidNs));
            if (id != null && id.Contains("id/")) { var v = Resources.ResourceId("id", id.Substring(id.IndexOf("id/") + 3)); if (v != 0) view.Id = v; }
            var visibility = (string)e.Attribute(XName.Get("visibility", AndroidNs));
            if (visibility == "gone") view.Visibility = ViewStates.Gone; else if (visibility == "invisible") view.Visibility = ViewStates.Invisible;
            var text = (string)e.Attribute(XName.Get("text", AndroidNs));
            // Text that refers to a resource (starting with @) is left unset, while Android
            // resolves such a reference to its string.
            if (text != null && !text.StartsWith("@") && view is Android.Widget.TextView tv) tv.Text = text;
            if (view is ViewGroup group) foreach (var c in e.Elements()) AddChild(context, group, c);
            view.FinishInflate();
            return view;
        }

        static readonly string[] Packages = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        static bool s_referencesLoaded;

        /// <summary>Loads the assemblies the loaded ones reference (views of a library may not be loaded yet).</summary>
        static void LoadReferences()
        {
            if (s_referencesLoaded) return;
            s_referencesLoaded = true;
            var seen = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
            while (queue.Count > 0)
                foreach (var r in queue.Dequeue().GetReferencedAssemblies())
                {
                    if (!seen.Add(r.Name)) continue;
                    try { queue.Enqueue(Assembly.Load(r)); } catch (Exception) { }
                }
        }

        static Type ViewType(string tag) => FindViewType(tag) ?? (s_referencesLoaded ? null : LoadReferencesThen(tag));

        static Type LoadReferencesThen(string tag) { LoadReferences(); return FindViewType(tag); }

        static Type FindViewType(string tag)
        {
            if (string.IsNullOrEmpty(tag)) return null;
            var asms = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
            if (!tag.Contains('.'))
                foreach (var p in Packages)
                {
                    var t = typeof(View).Assembly.GetType(p + tag);
                    if (t != null) return t;
                }
            var last = tag.Substring(tag.LastIndexOf('.') + 1);
            foreach (var asm in asms)
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(x => x != null).ToArray(); }
                foreach (var t in types)
                    if (t.Name == last && typeof(View).IsAssignableFrom(t) && string.Equals(t.FullName.Replace('+', '.'), tag, StringComparison.OrdinalIgnoreCase))
                        return t;
                foreach (var t in types)
                    if (t.Name == last && typeof(View).IsAssignableFrom(t)) return t;
            }
            return null;
        }

        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly List<XAttribute> _attrs;
            public XmlAttributeSet(XElement e) { _attrs = e.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList(); }
            public int AttributeCount => _attrs.Count;
            public string GetAttributeName(int index) => _attrs[index].Name.LocalName;
            public string GetAttributeValue(int index) => _attrs[index].Value;
            public string GetAttributeValue(string @namespace, string name) => _attrs.FirstOrDefault(a => a.Name.LocalName == name && (@namespace == null || a.Name.NamespaceName == @namespace))?.Value;
        }
    }
}

namespace Android.Views
{
    public partial class LayoutInflater
    {
        static LayoutInflater() { Factory = Android.Content.Res.LayoutReaderAccess.Inflate; }
    }
}

namespace Android.Content.Res
{
    static class LayoutReaderAccess
    {
        public static View Inflate(Context context, int id) => LayoutReader.Inflate(context, id);
    }
}
