// Part of the Android launcher stand-in: prints the page a MAUI head's activity shows (page types, titles, texts, list items) and taps its buttons; by reflection, so the host needs no MAUI reference.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AndroidHost
{
    public static class MauiPageTree
    {
        const int MaxItems = 50;
        const string Controls = "Microsoft.Maui.Controls.";

        /// <summary>The page of the activity's MAUI window (MauiAppCompatActivity.MauiWindow), or null for other activities.</summary>
        public static object ShownPage(object activity)
        {
            var window = activity == null ? null : Get(activity, "MauiWindow");
            return window == null ? null : Get(window, "Page");
        }

        /// <summary>Prints the page the activity's MAUI window shows; false when the activity has no MAUI window.</summary>
        public static bool Print(TextWriter w, object activity)
        {
            var page = ShownPage(activity);
            if (page == null) return activity != null && Get(activity, "MauiWindow") != null && Done(w, "(no page shown)");
            var modal = (Get(Get(page, "Navigation"), "ModalStack") as IEnumerable)?.Cast<object>().LastOrDefault();
            if (modal != null) { w.WriteLine("modal page over " + page.GetType().Name + ":"); PrintPage(w, modal, 0); }
            else PrintPage(w, page, 0);
            return true;
        }

        /// <summary>
        /// Taps the first visible button whose text is the given one, else the view that takes the taps (a tap gesture) of
        /// the first visible, enabled label of that text (a list's items through its item template), else selects the item of
        /// a selecting list (CollectionView) whose view shows that label, as a user does; false when there is none.
        /// </summary>
        public static bool Tap(object activity, string text)
        {
            var shown = Visible(ShownPage(activity)).ToList();
            var target = shown.FirstOrDefault(e => Is(e, "Button") && (string)Get(e, "Text") == text);
            if (target != null)
            {
                var clicked = target.GetType().GetMethod("SendClicked", Type.EmptyTypes);
                if (clicked != null) clicked.Invoke(target, null);
                else (Get(target, "Command") as System.Windows.Input.ICommand)?.Execute(Get(target, "CommandParameter"));
                return true;
            }
            var labels = shown.Where(e => Is(e, "Label") && (string)Get(e, "Text") == text).ToList();
            var taps = labels.Select(TapTarget).FirstOrDefault(t => t != null);
            if (taps == null)
            {
                // An item of a list that selects (a CollectionView) is chosen by its tap.
                var row = labels.Select(SelectableItem).FirstOrDefault(r => r != null);
                if (row == null) return false;
                Property(row.Item1, "SelectedItem").SetValue(row.Item1, row.Item2);
                return true;
            }
            foreach (var tap in ((IEnumerable)Get(taps, "GestureRecognizers")).Cast<object>().Where(g => Is(g, "TapGestureRecognizer")).ToList())
                tap.GetType().GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tap, new[] { taps, null });
            return true;
        }

        /// <summary>The view that gets a tap on the element: itself or the nearest parent with a tap gesture; null when none or disabled.</summary>
        static object TapTarget(object element)
        {
            for (var e = element; e != null; e = Get(e, "Parent"))
            {
                if (Get(e, "IsEnabled") is false) return null;
                if ((Get(e, "GestureRecognizers") as IEnumerable)?.Cast<object>().Any(g => Is(g, "TapGestureRecognizer")) == true)
                    return Ancestors(e).All(a => !(Get(a, "IsEnabled") is false)) ? e : null;
            }
            return null;
        }

        /// <summary>The selecting list and the item whose view holds the element, or null.</summary>
        static Tuple<object, object> SelectableItem(object element)
        {
            for (var e = element; e != null; e = Get(e, "Parent"))
                if (s_items.TryGetValue(e, out var row))
                    return Is(row.Item1, "SelectableItemsView") && Get(row.Item1, "SelectionMode")?.ToString() != "None" ? row : null;
            return null;
        }

        /// <summary>Each item view made for the tree: its list and its item.</summary>
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, Tuple<object, object>> s_items = new System.Runtime.CompilerServices.ConditionalWeakTable<object, Tuple<object, object>>();

        static IEnumerable<object> Ancestors(object element)
        {
            for (var e = Get(element, "Parent"); e != null; e = Get(e, "Parent")) yield return e;
        }

        static bool Done(TextWriter w, string text) { w.WriteLine(text); return true; }

        static object Get(object o, string property) => o == null ? null : Property(o, property)?.GetValue(o);

        /// <summary>The most derived public property of that name (views may hide a base property with another type).</summary>
        static PropertyInfo Property(object o, string property)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var p = t.GetProperty(property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0) return p;
            }
            return null;
        }

        /// <summary>Whether the object is (or derives from) Microsoft.Maui.Controls.NAME.</summary>
        static bool Is(object o, string name)
        {
            for (var t = o?.GetType(); t != null; t = t.BaseType)
                if (t.FullName == Controls + name) return true;
            return false;
        }

        static string Q(object s) => s == null ? "" : " \"" + Printable(s.ToString()) + "\"";

        /// <summary>Icon-font glyphs (private use area) and line breaks are printed as escapes.</summary>
        static string Printable(string s) => string.Concat(s.Select(c => c == '\n' ? "\\n" : c >= '\uE000' && c <= '\uF8FF' ? $"\\u{(int)c:X4}" : c.ToString()));

        static void Line(TextWriter w, int depth, string text) => w.WriteLine(new string(' ', depth * 2) + text);

        static void PrintPage(TextWriter w, object page, int depth)
        {
            Line(w, depth, page.GetType().Name + Q(Get(page, "Title")));
            var toolbar = (Get(page, "ToolbarItems") as IEnumerable)?.Cast<object>().ToList();
            if (toolbar?.Count > 0) Line(w, depth + 1, "toolbar: " + string.Join(", ", toolbar.Select(t => Get(t, "Text"))));
            if (Is(page, "NavigationPage"))
            {
                var current = Get(page, "CurrentPage");
                if (current != null) { Line(w, depth + 1, "navigation bar" + Q(Get(current, "Title"))); PrintPage(w, current, depth + 1); }
            }
            else if (Is(page, "FlyoutPage"))
            {
                Line(w, depth + 1, "flyout:"); if (Get(page, "Flyout") is object f) PrintPage(w, f, depth + 2);
                Line(w, depth + 1, "detail:"); if (Get(page, "Detail") is object d) PrintPage(w, d, depth + 2);
            }
            else if (Is(page, "TabbedPage"))
            {
                var current = Get(page, "CurrentPage");
                foreach (var child in (IEnumerable)Get(page, "Children"))
                    if (child == current) PrintPage(w, child, depth + 1); else Line(w, depth + 1, "tab " + child.GetType().Name + Q(Get(child, "Title")));
            }
            else if (Get(page, "Content") is object content) PrintView(w, content, depth + 1);
        }

        static bool IsVisible(object element) => !(Get(element, "IsVisible") is bool b) || b;

        static void PrintView(TextWriter w, object element, int depth)
        {
            if (!IsVisible(element)) return;
            var name = element.GetType().Name;
            if (Is(element, "Label")) { Line(w, depth, name + Q(Get(element, "Text") ?? Get(element, "FormattedText"))); return; }
            if (Is(element, "Button")) { Line(w, depth, name + Q(Get(element, "Text"))); return; }
            if (Is(element, "Switch")) { Line(w, depth, name + (Get(element, "IsToggled") is true ? " on" : " off")); return; }
            if (Is(element, "InputView")) { var ph = Get(element, "Placeholder") as string; Line(w, depth, name + Q(Get(element, "Text")) + (string.IsNullOrEmpty(ph) ? "" : " placeholder" + Q(ph))); return; }
            if (Is(element, "Image")) { Line(w, depth, name + Q(Source(Get(element, "Source")))); return; }
            if (Is(element, "WebView")) { var s = Get(element, "Source"); Line(w, depth, name + Q(Get(s, "Url") ?? (s != null ? "(html)" : null))); return; }
            if (WebPage(element) is object web) { Line(w, depth, name + Q(Get(web, "Url"))); Line(w, depth + 1, "page" + Q(PageText(Get(web, "LoadedData") as string))); return; }
            if (Get(element, "ItemsSource") is IEnumerable || Is(element, "ItemsView") || Is(element, "ListView"))
            {
                Line(w, depth, name);
                PrintItems(w, Get(element, "ItemsSource") as IEnumerable, Get(element, "ItemTemplate"), element, depth + 1);
                return;
            }
            Line(w, depth, name);
            foreach (var child in Children(element)) PrintView(w, child, depth + 1);
        }

        /// <summary>A layout's children, or the content of a content view, scroll view or border.</summary>
        static IEnumerable<object> Children(object element)
        {
            if (Is(element, "Layout") && element is IEnumerable children) return children.Cast<object>();
            var content = Get(element, "Content");
            return content != null && !(content is string) ? new[] { content } : Array.Empty<object>();
        }

        /// <summary>The element and the visible elements below it, as printed (a list's items made through its item template).</summary>
        static IEnumerable<object> Visible(object element)
        {
            if (element == null || !IsVisible(element)) yield break;
            yield return element;
            var children = Children(element).ToList();
            if (children.Count == 0 && Get(element, "ItemsSource") is IEnumerable items && Get(element, "ItemTemplate") is object template)
                children = items.Cast<object>().Take(MaxItems).Select(item =>
                {
                    var view = ItemView(template, item, element);
                    if (view != null) s_items.AddOrUpdate(view, Tuple.Create(element, item));
                    return view;
                }).Where(v => v != null).ToList();
            foreach (var child in children)
                foreach (var e in Visible(child)) yield return e;
        }

        /// <summary>The view the item template makes for the item (the view of a view cell), bound to the item.</summary>
        static object ItemView(object template, object item, object owner)
        {
            var chosen = Is(template, "DataTemplateSelector")
                ? template.GetType().GetMethod("SelectTemplate", new[] { typeof(object), Type.GetType(Controls + "BindableObject, Microsoft.Maui.Controls") }).Invoke(template, new[] { item, owner })
                : template;
            var content = chosen;
            while (Is(content, "DataTemplate")) content = content.GetType().GetMethod("CreateContent", Type.EmptyTypes).Invoke(content, null);
            if (content != null) Property(content, "BindingContext").SetValue(content, item);
            return Is(content, "ViewCell") ? Get(content, "View") : content;
        }

        /// <summary>The Android web view an element's renderer shows (its handler's control), or null.</summary>
        static object WebPage(object element)
        {
            var handler = Get(element, "Handler");
            var view = Get(handler, "Control") ?? Get(handler, "PlatformView");
            for (var t = view?.GetType(); t != null; t = t.BaseType)
                if (t.FullName == "Android.Webkit.WebView") return view;
            return null;
        }

        /// <summary>The text of a page's HTML, its tags left out.</summary>
        static string PageText(string html) =>
            html == null ? null : System.Net.WebUtility.HtmlDecode(string.Join(" ", System.Text.RegularExpressions.Regex.Replace(html, "<[^>]*>", " ").Split((char[])null, StringSplitOptions.RemoveEmptyEntries)));

        static string Source(object source)
        {
            if (source == null) return null;
            return (Get(source, "File") ?? Get(source, "Uri"))?.ToString() ?? source.GetType().Name;
        }

        static void PrintItems(TextWriter w, IEnumerable source, object template, object owner, int depth)
        {
            if (source == null) { Line(w, depth, "(no items)"); return; }
            int n = 0;
            foreach (var item in source)
            {
                if (n++ == MaxItems) { Line(w, depth, "..."); break; }
                if (template == null) { Line(w, depth, "- " + Printable(item?.ToString() ?? "")); continue; }
                var content = ItemView(template, item, owner);
                if (Is(content, "TextCell")) { Line(w, depth, "- " + content.GetType().Name + Q(Get(content, "Text"))); continue; }
                Line(w, depth, "-");
                if (content != null) PrintView(w, content, depth + 1);
            }
            if (n == 0) Line(w, depth, "(no items)");
        }
    }
}
