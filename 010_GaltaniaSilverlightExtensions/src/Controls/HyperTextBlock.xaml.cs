/*
 * Turns plain text that contains [url]…[/url] or [url=target]…[/url] tags into UI content. Text
 * without tags is shown in a wrapping TextBlock. Text with tags becomes a horizontal WrapPanel of
 * text blocks and Telerik hyperlink buttons, built from generated XAML. Setting Hypertext rebuilds
 * Content through CreateHypertextContent: it escapes the text, lets urlMatchEvaluator rewrite each
 * tag into XAML elements, and loads the result with XamlReader. The evaluator calls itself through
 * Regex.Replace for the text before a tag, so several tags in one string become one flat sequence
 * of elements.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace Galtania.Silverlight.Extensions.Controls
{
    public partial class HyperTextBlock : UserControl
    {
        /// <summary>
        /// Group 1 is the text before the tag, and group 4 is the optional target after "=", which
        /// may be wrapped in &amp;quot; entities. Group 6 is the displayed text and group 7 the
        /// text after the closing tag. The leading (.*) is greedy, so a match always takes the last
        /// tag in the string and leaves any earlier tags inside group 1.
        /// </summary>
        private const string SPLIT_URL_REGEX = @"(.*)\[[uU][Rr][lL](=(&quot;)?(.+?)(&quot;)?)?\](.+?)\[/[uU][Rr][lL]\](.*)";

        public HyperTextBlock()
        {
            InitializeComponent();
        }

        #region Hypertext

        #region Dependency Property

        /// <summary>
        /// Contains the value of the hypertext property
        /// </summary>
        public static readonly DependencyProperty HypertextProperty = DependencyProperty.Register(
            "Hypertext",
            typeof(string),
            typeof(HyperTextBlock),
            new PropertyMetadata(Hypertext_PropertyChanged));

        #endregion Dependency Property

        /// <summary>
        /// Hypertext as html string
        /// </summary>
        public string Hypertext
        {
            get { return (string)GetValue(HypertextProperty); }
            set { SetValue(HypertextProperty, value); }
        }

        public static void Hypertext_PropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var htb = source as HyperTextBlock;

            try
            {
                // Any exception from building the content, including one from loading invalid
                // generated XAML, reaches the code that set the property.
                htb.Content = CreateHypertextContent(e.NewValue as string);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static UIElement CreateHypertextContent(string hypertext)
        {
            UIElement result = null;
            // Null or empty text leaves result null, which clears the control's content.
            if (!string.IsNullOrEmpty(hypertext))
            {
                // The unescaped text is kept for the case without tags. The escaping that follows
                // lets the surrounding text be placed inside XAML attribute values. It also turns
                // quotes into &quot;, which is why the pattern accepts &quot; around the target.
                var plainText = hypertext;

                // quote as html
                hypertext = hypertext.Replace("&", "&amp;")
                                     .Replace("<", "&lt;")
                                     .Replace(">", "&gt;")
                                     .Replace("\"", "&quot;");

                // quote maybe [url]http://www.google.de[/url]
                // quote maybe [url=http://www.google.de]google[/url]
                var parsedHypertext = Regex.Replace(hypertext, SPLIT_URL_REGEX, urlMatchEvaluator, RegexOptions.Singleline);
                // otherwise quote as hyperlink
                if (parsedHypertext.Equals(hypertext, StringComparison.Ordinal))
                {
                    // Regex.Replace returns an equal string when nothing matched, so ordinal
                    // equality means no tag was found.
                    result = new TextBlock() { Text = plainText, TextWrapping = TextWrapping.Wrap };
                }
                else
                {
                    // Silverlight does not support inline UIElements wihtin TextBoxes or RichTextBlocks:
                    // workaround: Wrapp in WrapPanel and parse with XamlReader; Thanks microsoft ;-)
                    parsedHypertext = "<WrapPanel xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"" +
                                               "  Orientation=\"Horizontal\">" +
                                      parsedHypertext
                                    + "</WrapPanel>";

                    // The generated fragments declare their own telerik namespace, and this
                    // wrapper supplies the default WPF namespace, so XamlReader can resolve
                    // WrapPanel and TextBlock.
                    using (var stringReader = new StringReader(parsedHypertext))
                    using (var xmlReader = XmlReader.Create(stringReader))
                    {
                        result = XamlReader.Load(xmlReader) as WrapPanel;
                    }
                }
            }

            return result;
        }

        private static string urlMatchEvaluator(Match m)
        {
            string result;
            string preceeding;
            string displayedHyperLink;
            string hyperLink;
            string postceeding;
            // The pattern has seven capture groups, so together with group 0 the count is 8. For
            // "Go [url]page[/url]!", group 1 is "Go ", group 4 is empty, group 6 is "page" and
            // group 7 is "!", so the target falls back to "page".
            if (m.Success && m.Groups.Count == 8)
            {
                preceeding = m.Groups[1].Value;
                postceeding = m.Groups[7].Value;
                hyperLink = m.Groups[4].Value;
                displayedHyperLink = m.Groups[6].Value;
                if (string.IsNullOrEmpty(hyperLink))
                {
                    hyperLink = displayedHyperLink;
                }
            }
            else if (m.Success && m.Groups.Count == 5)
            {
                preceeding = m.Groups[1].Value;
                postceeding = m.Groups[4].Value;
                displayedHyperLink = m.Groups[3].Value;
                hyperLink = displayedHyperLink;
            }
            else
            {
                throw new NotImplementedException("Error in urlEvaluator");
            }

            // quote otherwise leave as it is
            if (string.IsNullOrEmpty(displayedHyperLink))
            {
                displayedHyperLink = "(Link)";
            }

            if (!string.IsNullOrEmpty(hyperLink))
            {
                // is hyperlink valid -> quote as hyperlink otherwise mark text
                if (Uri.IsWellFormedUriString(hyperLink, UriKind.RelativeOrAbsolute))
                {
                    // Text before the tag can hold further tags. In that case it is rewritten
                    // through the same evaluator and inserted as raw XAML instead of being placed
                    // in a TextBlock.
                    if (Regex.IsMatch(preceeding, SPLIT_URL_REGEX))
                    {
                        result = string.Format("{0}<telerik:RadHyperlinkButton  xmlns:telerik=\"http://schemas.telerik.com/2008/xaml/presentation\" NavigateUri=\"{1}\" Content=\"{2}\" TargetName=\"_blank\" /><TextBlock Text=\"{3}\"  TextWrapping=\"Wrap\"/>",
                                       Regex.Replace(preceeding, SPLIT_URL_REGEX, urlMatchEvaluator, RegexOptions.Singleline),
                                       hyperLink,
                                       displayedHyperLink,
                                       EscapeLeadingBrace(postceeding));
                    }
                    else
                    {
                        // Produces a text block for the preceding text, the link button, and a
                        // text block for the following text. All values were entity-escaped
                        // earlier; a leading brace in the surrounding text is escaped as well.
                        result = string.Format("<TextBlock TextWrapping=\"Wrap\" Text=\"{0}\" /><telerik:RadHyperlinkButton xmlns:telerik=\"http://schemas.telerik.com/2008/xaml/presentation\" NavigateUri =\"{1}\" Content=\"{2}\" TargetName=\"_blank\" /><TextBlock Text=\"{3}\"  TextWrapping=\"Wrap\"/>",
                                       EscapeLeadingBrace(preceeding),
                                       (hyperLink),
                                       (displayedHyperLink),
                                       EscapeLeadingBrace(postceeding));
                    }
                }
                else
                {
                    // A target that is not a well-formed relative or absolute URI is replaced by
                    // red marker text between the preceding and following text. The display text
                    // is not shown in this case.
                    result = string.Format("{0}<TextBlock Text=\"{1}\" Foreground=\"#FFFF0000\"/><TextBlock Text=\"{2}\"  TextWrapping=\"Wrap\"/>",
                                  (Regex.IsMatch(preceeding, SPLIT_URL_REGEX)
                                      ? Regex.Replace(preceeding, SPLIT_URL_REGEX, urlMatchEvaluator, RegexOptions.Singleline)
                                      : string.Format("<TextBlock TextWrapping=\"Wrap\" Text=\"{0}\" />", EscapeLeadingBrace(preceeding))),
                                  (" ungültiger Hyperlink "),
                                  EscapeLeadingBrace(postceeding));
                }
            }
            else
            {
                // Without a target, only the display text is returned, with no XAML element around
                // it.
                result = (displayedHyperLink);
            }

            return result;
        }

        private static string EscapeLeadingBrace(string value)
        {
            return value.StartsWith("{", StringComparison.Ordinal) ? "{}" + value : value;
        }

        #endregion Hypertext
    }
}
