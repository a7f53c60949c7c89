// Stand-in for Mono.Android's Android.Text: input types, spannable strings (text kept, spans recorded), TextUtils, text change events.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        TextVariationUri = 16, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144,
        TextFlagCapCharacters = 4096, TextFlagCapWords = 8192, TextFlagCapSentences = 16384, TextFlagAutoCorrect = 32768, TextFlagNoSuggestions = 524288, TextFlagMultiLine = 131072,
        NumberFlagDecimal = 8192, NumberFlagSigned = 4096,
    }

    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

    public partial interface ISpanned : Java.Lang.ICharSequence { }
    public partial interface ISpannable : ISpanned { void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags); }

    public partial class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string _text;
        readonly List<(Java.Lang.Object what, int start, int end)> _spans = new List<(Java.Lang.Object, int, int)>();
        public SpannableString(string source) { _text = source ?? ""; }
        public SpannableString(Java.Lang.ICharSequence source) { _text = source?.ToString() ?? ""; }
        /// <summary>
        /// The flags are ignored, and start and end are not checked against the text; Android
        /// throws IndexOutOfBoundsException for a span outside the text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => _spans.Add((what, start, end));
        public void RemoveSpan(Java.Lang.Object what) => _spans.RemoveAll(s => s.what == what);
        public char CharAt(int index) => _text[index];
        public int Length() => _text.Length;
        public override string ToString() => _text;
    }

    public static partial class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);

        public sealed partial class TruncateAt : Java.Lang.Object
        {
            TruncateAt(string name) { Name = name; }
            public string Name { get; }
            public static TruncateAt End { get; } = new TruncateAt("END");
            public static TruncateAt Start { get; } = new TruncateAt("START");
            public static TruncateAt Middle { get; } = new TruncateAt("MIDDLE");
            public static TruncateAt Marquee { get; } = new TruncateAt("MARQUEE");
        }
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public string Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public partial class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public partial interface IEditable : Java.Lang.ICharSequence { }

    public static partial class Html
    {
        /// <summary>The text with its tags removed and the common entities decoded.</summary>
        public static ISpanned FromHtml(string source) => new Plain(System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(source ?? "", "<br\\s*/?>", "\n").Let(s => System.Text.RegularExpressions.Regex.Replace(s, "<[^>]+>", ""))));
        /// <summary>
        /// The flags are ignored, and like the one-argument form this yields plain text with no
        /// style spans; Android turns tags such as bold or links into spans.
        /// </summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags) => FromHtml(source);

        static string Let(this string s, Func<string, string> f) => f(s);

        sealed class Plain : Java.Lang.Object, ISpanned
        {
            readonly string _s;
            public Plain(string s) { _s = s; }
            public char CharAt(int index) => _s[index];
            public int Length() => _s.Length;
            public override string ToString() => _s;
        }
    }

    public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }
}

namespace Android.Text.Style
{
    public partial class CharacterStyle : Java.Lang.Object { }

    public partial class BackgroundColorSpan : CharacterStyle
    {
        public BackgroundColorSpan(Android.Graphics.Color color) { BackgroundColor = color; }
        public BackgroundColorSpan(int color) { BackgroundColor = new Android.Graphics.Color(color); }
        public Android.Graphics.Color BackgroundColor { get; }
    }

    public partial class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Android.Graphics.Color color) { ForegroundColor = color; }
        public Android.Graphics.Color ForegroundColor { get; }
    }
}
