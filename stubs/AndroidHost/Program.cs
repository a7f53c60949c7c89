// Stand-in for the Android launcher (the host's part): starts an Android head's app as Android does and prints the page it shows.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace AndroidHost
{
    static class Program
    {
        const string Usage = "usage: AndroidHost <head assembly .dll> [intent data URI] [--settle MS] [--timeout S] [--tap TEXT]... (MAUI heads: tap that button or tappable text, then print again; in order)";

        static int Main(string[] args)
        {
            var positional = args.Where((a, i) => !a.StartsWith("--") && (i == 0 || !args[i - 1].StartsWith("--"))).ToList();
            if (positional.Count < 1) { Console.Error.WriteLine(Usage); return 2; }
            var settle = TimeSpan.FromMilliseconds(Option(args, "--settle", 2000));
            var timeout = TimeSpan.FromSeconds(Option(args, "--timeout", 60));
            var headPath = Path.GetFullPath(positional[0]);
            var data = positional.Count > 1 ? positional[1] : null;
            if (!File.Exists(headPath)) { Console.Error.WriteLine("no such assembly: " + headPath); return 2; }

            var head = Load(headPath);
            var dir = Path.GetDirectoryName(headPath);
            Android.App.Application.AssetsRoot = Path.Combine(dir, "Assets");
            Android.Content.Res.Resources.ResourcesRoot = Path.Combine(dir, "Resources");
            ReadManifest(dir);

            // Android picks the launch activity from the manifest's MAIN/LAUNCHER intent filter,
            // which MainLauncher = true generates; this stub reads the attribute straight from the
            // assembly instead and takes the first such type it finds.
            var launcher = head.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract &&
                t.GetCustomAttributes<ActivityAttribute>(false).Any(a => a.MainLauncher));
            if (launcher == null) { Console.Error.WriteLine("no MainLauncher activity in " + head.GetName().Name); return 2; }

            Looper.PrepareMainLooper();
            var handler = new Handler(Looper.MainLooper);
            Activity activity = null;
            try
            {
                handler.Post(() =>
                {
                    var app = ActivityHost.CreateApplication(head);
                    var intent = data != null ? new Intent(Intent.ActionView, Android.Net.Uri.Parse(data)) : new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
                    intent.AddCategory(Intent.CategoryDefault);
                    intent.SetClass(Android.App.Application.Context, launcher);
                    Console.WriteLine($"start {launcher.FullName}{(app != null ? " in " + app.GetType().FullName : "")}: {intent.Action} {intent.DataString}");
                    activity = ActivityHost.Launch(launcher, intent);
                });
                if (!Looper.RunMainUntilIdle(settle, timeout)) Console.WriteLine($"(still busy after {timeout.TotalSeconds:0} s)");

                PrintShown(activity);
                foreach (var tap in args.Where((a, i) => i > 0 && args[i - 1] == "--tap"))
                {
                    bool tapped = false;
                    handler.Post(() => tapped = MauiPageTree.Tap(activity, tap));
                    if (!Looper.RunMainUntilIdle(settle, timeout)) Console.WriteLine($"(still busy after {timeout.TotalSeconds:0} s)");
                    Console.WriteLine(tapped ? $"tapped \"{tap}\"" : $"(no button \"{tap}\" shown)");
                    PrintShown(activity);
                }

                if (activity != null && !activity.IsDestroyed) handler.Post(() => ActivityHost.Finish(activity));
                Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(200), TimeSpan.FromSeconds(10));
                Console.WriteLine($"{launcher.Name}: paused, stopped, destroyed");
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("FATAL EXCEPTION: main");
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        static void PrintShown(Activity activity)
        {
            Console.WriteLine();
            if (!MauiPageTree.Print(Console.Out, activity)) PageTree.Print(Console.Out);
            if (activity != null) PageTree.PrintOverlays(Console.Out, activity.Window.DecorView);
            foreach (var d in Dialog.Showing.OfType<AlertDialog>())
                Console.WriteLine($"dialog \"{d.Title}\": {d.Message}" + (d.Items.Count > 0 ? " items: " + string.Join(" | ", d.Items) : "") + " buttons: " + string.Join(" | ", d.ButtonTexts.OrderByDescending(b => b.Key).Select(b => b.Value)));
            Console.WriteLine();
        }

        static int Option(string[] args, string name, int fallback)
        {
            var i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length && int.TryParse(args[i + 1], out var v) ? v : fallback;
        }

        /// <summary>Loads the head with its own dependencies (its deps.json, else its folder); the stand-ins the host has are shared.</summary>
        static Assembly Load(string headPath)
        {
            var resolver = new AssemblyDependencyResolver(headPath);
            var dir = Path.GetDirectoryName(headPath);
            var packages = PackageAssemblies(Path.ChangeExtension(headPath, ".deps.json"));
            AssemblyLoadContext.Default.Resolving += (ctx, name) =>
            {
                var path = resolver.ResolveAssemblyToPath(name) ?? Path.Combine(dir, name.Name + ".dll");
                if (!File.Exists(path) && packages.TryGetValue(name.Name, out var fromPackage)) path = fromPackage;
                return File.Exists(path) ? ctx.LoadFromAssemblyPath(path) : null;
            };
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (asm, name) =>
            {
                var path = resolver.ResolveUnmanagedDllToPath(name);
                return path != null ? NativeLibrary.Load(path) : IntPtr.Zero;
            };
            return AssemblyLoadContext.Default.LoadFromAssemblyPath(headPath);
        }

        /// <summary>
        /// A library's output holds no package assemblies: its deps.json names them, and they are in the NuGet package folder.
        /// </summary>
        static System.Collections.Generic.Dictionary<string, string> PackageAssemblies(string depsJson)
        {
            var map = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(depsJson)) return map;
            var root = System.Environment.GetEnvironmentVariable("NUGET_PACKAGES") ?? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".nuget", "packages");
            using var doc = System.Text.Json.JsonDocument.Parse(File.ReadAllText(depsJson));
            var libraries = doc.RootElement.GetProperty("libraries");
            foreach (var target in doc.RootElement.GetProperty("targets").EnumerateObject())
                foreach (var lib in target.Value.EnumerateObject())
                {
                    if (!libraries.TryGetProperty(lib.Name, out var info) || info.GetProperty("type").GetString() != "package" || !lib.Value.TryGetProperty("runtime", out var runtime)) continue;
                    var folder = info.TryGetProperty("path", out var p) ? p.GetString() : lib.Name.ToLowerInvariant();
                    foreach (var asset in runtime.EnumerateObject())
                        map[Path.GetFileNameWithoutExtension(asset.Name)] = Path.Combine(root, folder, asset.Name);
                }
            return map;
        }

        /// <summary>Package, label and version from the head's AndroidManifest.xml, if it ships one.</summary>
        static void ReadManifest(string dir)
        {
            var file = new[] { Path.Combine(dir, "AndroidManifest.xml"), Path.Combine(dir, "Resources", "AndroidManifest.xml"), Path.Combine(dir, "Properties", "AndroidManifest.xml") }.FirstOrDefault(File.Exists);
            if (file == null) return;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var root = XDocument.Load(file).Root;
            var package = (string)root.Attribute("package");
            if (!string.IsNullOrEmpty(package)) Android.App.Application.PackageNameValue = package;
            var versionName = (string)root.Attribute(android + "versionName");
            if (!string.IsNullOrEmpty(versionName)) Android.App.Application.VersionName = versionName;
            if (int.TryParse((string)root.Attribute(android + "versionCode"), out var code)) Android.App.Application.VersionCode = code;
            var label = (string)root.Element("application")?.Attribute(android + "label");
            // A label such as @string/app_name is a resource reference that Android resolves to
            // the string it names; this stub does not resolve it and leaves the label it had
            // before.
            if (!string.IsNullOrEmpty(label) && !label.StartsWith("@")) Android.App.Application.LabelValue = label;
        }
    }
}
