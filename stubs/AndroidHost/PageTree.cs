// Part of the Android launcher stand-in: prints the page the app shows (page types, titles, texts, list items); views drawn by a renderer of the app are rendered through it and their native texts printed.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace AndroidHost
{
    static class PageTree
    {
        const int MaxItems = 50;

        public static void Print(TextWriter w)
        {
            var app = Xamarin.Forms.Application.Current;
            if (app?.MainPage == null) { w.WriteLine("(no page shown)"); return; }
            var modal = app.MainPage.Navigation.ModalStack.LastOrDefault();
            if (modal != null) { w.WriteLine("modal page over " + app.MainPage.GetType().Name + ":"); PrintPage(w, modal, 0); }
            else PrintPage(w, app.MainPage, 0);
        }

        /// <summary>Native views the activity added over the page (AddContentView), with their texts.</summary>
        public static void PrintOverlays(TextWriter w, AViewGroup decor)
        {
            for (int i = 0; i < decor.ChildCount; i++)
            {
                var v = decor.GetChildAt(i);
                if (v.Visibility != Android.Views.ViewStates.Visible) continue;
                Line(w, 0, "over the page: " + v.GetType().Name);
                PrintNative(w, v, 1);
            }
        }

        static string Q(string s) => s == null ? "" : " \"" + s.Replace("\n", "\\n") + "\"";
        static void Line(TextWriter w, int depth, string text) => w.WriteLine(new string(' ', depth * 2) + text);

        static void PrintPage(TextWriter w, Page page, int depth)
        {
            Line(w, depth, page.GetType().Name + Q(page.Title));
            if (page.ToolbarItems.Count > 0) Line(w, depth + 1, "toolbar: " + string.Join(", ", page.ToolbarItems.Select(t => t.Text)));
            switch (page)
            {
                case NavigationPage nav:
                    if (nav.CurrentPage != null)
                    {
                        Line(w, depth + 1, $"navigation bar{Q(nav.CurrentPage.Title)} (stack of {nav.Navigation.NavigationStack.Count})");
                        PrintPage(w, nav.CurrentPage, depth + 1);
                    }
                    break;
#pragma warning disable CS0618
                case MasterDetailPage md:
                    Line(w, depth + 1, "master:"); if (md.Master != null) PrintPage(w, md.Master, depth + 2);
                    Line(w, depth + 1, "detail:"); if (md.Detail != null) PrintPage(w, md.Detail, depth + 2);
                    break;
#pragma warning restore CS0618
                case FlyoutPage fp:
                    Line(w, depth + 1, "flyout:"); if (fp.Flyout != null) PrintPage(w, fp.Flyout, depth + 2);
                    Line(w, depth + 1, "detail:"); if (fp.Detail != null) PrintPage(w, fp.Detail, depth + 2);
                    break;
                case TabbedPage tabs:
                    foreach (var child in tabs.Children)
                        if (child == tabs.CurrentPage) PrintPage(w, child, depth + 1); else Line(w, depth + 1, "tab " + child.GetType().Name + Q(child.Title));
                    break;
                case ContentPage cp:
                    if (cp.Content != null) PrintView(w, cp.Content, depth + 1);
                    break;
            }
        }

        static void PrintView(TextWriter w, Element element, int depth)
        {
            if (element is VisualElement ve && !ve.IsVisible) return;
            var name = element.GetType().Name;
            switch (element)
            {
                case Label l: Line(w, depth, name + Q(l.Text ?? l.FormattedText?.ToString())); return;
                case Button b: Line(w, depth, name + Q(b.Text)); return;
                case Entry e: Line(w, depth, name + Q(e.Text) + (string.IsNullOrEmpty(e.Placeholder) ? "" : " placeholder" + Q(e.Placeholder))); return;
                case Editor ed: Line(w, depth, name + Q(ed.Text)); return;
                case SearchBar sb: Line(w, depth, name + Q(sb.Text) + (string.IsNullOrEmpty(sb.Placeholder) ? "" : " placeholder" + Q(sb.Placeholder))); return;
                case Image img: Line(w, depth, name + Q(Source(img.Source))); return;
                case WebView web: Line(w, depth, name + Q(web.Source is UrlWebViewSource u ? u.Url : web.Source is HtmlWebViewSource ? "(html)" : null)); return;
                case ListView list: Line(w, depth, name); PrintItems(w, list.ItemsSource, list.ItemTemplate, list, depth + 1); return;
                case ItemsView items: Line(w, depth, name); PrintItems(w, items.ItemsSource, items.ItemTemplate, items, depth + 1); return;
                case TableView table:
                    Line(w, depth, name);
                    foreach (var section in table.Root) { Line(w, depth + 1, "section" + Q(section.Title)); foreach (var cell in section) PrintCell(w, cell, depth + 2); }
                    return;
            }
            var children = element is ILayoutController lc ? lc.Children.Cast<Element>().ToList() : null;
            if (element is ContentView cv && cv.Content != null) children = new[] { (Element)cv.Content }.ToList();
            if (element is ScrollView sv && sv.Content != null) children = new[] { (Element)sv.Content }.ToList();
            if (children != null && children.Count > 0)
            {
                Line(w, depth, name);
                foreach (var c in children) PrintView(w, c, depth + 1);
                return;
            }
            Line(w, depth, name);
            if (element is VisualElement v && Xamarin.Forms.Internals.Registrar.Registered.GetHandlerTypeForObject(v) is Type t && typeof(IVisualElementRenderer).IsAssignableFrom(t) && t.Assembly != typeof(Platform).Assembly)
                PrintRendered(w, v, depth + 1);
        }

        static string Source(ImageSource source) => source switch
        {
            UriImageSource u => u.Uri?.ToString(),
            FileImageSource f => f.File,
            null => null,
            _ => source.GetType().Name,
        };

        static void PrintItems(TextWriter w, IEnumerable source, DataTemplate template, BindableObject owner, int depth)
        {
            if (source == null) { Line(w, depth, "(no items)"); return; }
            int n = 0;
            foreach (var item in source)
            {
                if (n++ == MaxItems) { Line(w, depth, "..."); break; }
                if (item is IEnumerable group && !(item is string) && template == null) { Line(w, depth, "group" + Q(item.ToString())); continue; }
                if (template == null) { Line(w, depth, "- " + item); continue; }
                var chosen = template is DataTemplateSelector sel ? sel.SelectTemplate(item, owner) : template;
                var content = chosen.CreateContent();
                if (content is Cell cell) { cell.BindingContext = item; PrintCell(w, cell, depth, "- "); }
                else if (content is View view) { view.BindingContext = item; Line(w, depth, "-"); PrintView(w, view, depth + 1); }
            }
            if (n == 0) Line(w, depth, "(no items)");
        }

        static void PrintCell(TextWriter w, Cell cell, int depth, string prefix = "")
        {
            switch (cell)
            {
                case TextCell tc: Line(w, depth, prefix + cell.GetType().Name + Q(tc.Text) + (string.IsNullOrEmpty(tc.Detail) ? "" : " /" + Q(tc.Detail))); break;
                case SwitchCell sc: Line(w, depth, prefix + "SwitchCell" + Q(sc.Text) + (sc.On ? " on" : " off")); break;
                case EntryCell ec: Line(w, depth, prefix + "EntryCell" + Q(ec.Label) + Q(ec.Text)); break;
                case ViewCell vc: Line(w, depth, prefix + cell.GetType().Name); if (vc.View != null) PrintView(w, vc.View, depth + 1); break;
                default: Line(w, depth, prefix + cell.GetType().Name); break;
            }
        }

        /// <summary>The app's renderer draws this view: render it and print the native views that show text.</summary>
        static void PrintRendered(TextWriter w, VisualElement element, int depth)
        {
            try
            {
                var renderer = Platform.GetRenderer(element) ?? Platform.CreateRenderer(element);
                Android.OS.Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));
                PrintNative(w, renderer.ViewGroup, depth);
            }
            catch (Exception e)
            {
                Line(w, depth, "(renderer failed: " + e.GetType().Name + ": " + e.Message + ")");
            }
        }

        static void PrintNative(TextWriter w, AView view, int depth)
        {
            if (view == null || view.Visibility != Android.Views.ViewStates.Visible) return;
            switch (view)
            {
                case Android.Widget.TextView tv when !string.IsNullOrEmpty(tv.Text): Line(w, depth, tv.GetType().Name + Q(tv.Text)); return;
                case Android.Webkit.WebView web: Line(w, depth, "WebView" + Q(web.Url)); return;
            }
            if (view is AViewGroup group)
                for (int i = 0; i < group.ChildCount; i++) PrintNative(w, group.GetChildAt(i), depth);
        }
    }
}
