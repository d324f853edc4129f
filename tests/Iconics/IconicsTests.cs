/*
 * Tests for an icon-font library. IconicsBuilder turns each {font-icon} token in a string or
 * TextView into one private-use glyph and leaves unknown or malformed tokens untouched.
 * IconicsArrayBuilder makes one drawable per added icon, each in the template drawable's colour.
 * On a started device, IconicsDrawable's fluent setters return the same drawable, and its bounds
 * come from a dp size at the context's density.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace BRADEBEX.Tests.Iconics
{
    using Android.App;
    using Android.Util;
    using Android.Widget;
    using Elretia.Iconics;
    using Elretia.Typeface;

    public class IconicsTests
    {
        /// <summary>
        /// Icon glyphs sit in the Unicode Private Use Area, so the tests check the category instead
        /// of exact code points.
        /// </summary>
        static bool IsGlyph(char c) => char.GetUnicodeCategory(c) == UnicodeCategory.PrivateUse;

        [Fact]
        public void BuilderTurnsIconTokensOfAStringIntoGlyphs()
        {
            var styled = new Iconics.IconicsBuilder().Ctx(new Activity()).On("Pay {faw-cc-visa} or {faw-cc-amex}.").Build().ToString();

            // Each token collapses to one character. "Pay X or X." has 11 characters, with the
            // glyphs at indexes 4 and 9.
            Assert.Equal("Pay X or X.".Length, styled.Length);
            Assert.StartsWith("Pay ", styled);
            Assert.True(IsGlyph(styled[4]) && IsGlyph(styled[9]));
            // Different icons must give different glyphs.
            Assert.NotEqual(styled[4], styled[9]);
        }

        [Fact]
        public void BuilderStylesATextViewInPlace()
        {
            var view = new TextView(new Activity()) { Text = "{gmd-navigate-next} next" };

            new Iconics.IconicsBuilder().On(view).Build();

            // "{gmd-navigate-next} next" becomes one glyph followed by " next".
            Assert.Equal(" next", view.Text.Substring(1));
            Assert.True(IsGlyph(view.Text[0]));
        }

        [Fact]
        public void TokensOfAnUnknownFontOrIconStayAsTheyAre()
        {
            // An unknown font prefix, an unknown icon name and an unclosed brace are each left
            // exactly as written.
            const string text = "{xyz-home} {faw-no-such-icon} {faw-home";

            Assert.Equal(text, new Iconics.IconicsBuilder().On(text).Build().ToString());
        }

        [Fact]
        public void ArrayBuilderGivesOneDrawablePerAddedIconInTheTemplatesColour()
        {
            var template = new IconicsDrawable(new Activity()).Color(Android.Graphics.Color.White);

            // Add accepts an icon either as an enum value or by its string name.
            var drawables = new IconicsArrayBuilder(template).Add(FontAwesome.Icon.FawHome).Add("faw-download").Build();

            Assert.Equal(2, drawables.Length);
            Assert.Contains("faw_home", drawables[0].ToString());
            Assert.Contains("faw_download", drawables[1].ToString());
            // The template's white colour appears as #FFFFFFFF in every drawable built from it.
            Assert.All(drawables, d => Assert.Contains("#FFFFFFFF", d.ToString()));
        }
    }

    [Collection("Device")]
    public class IconicsDrawableTests
    {
        [Fact]
        public void DrawableKeepsIconAndColourAndTakesItsBoundsFromSizeDpAtTheContextsDensity()
        {
            var root = Path.Combine(Path.GetTempPath(), "iconics-" + Guid.NewGuid().ToString("N"));
            try
            {
                // The using declaration disposes the device at the end of the try block, before
                // finally deletes its directory.
                using var device = Android.Host.Device.Start(root, typeof(Activity), root);
                var context = device.CurrentActivity;
                var drawable = new IconicsDrawable(context);

                var chained = drawable.InvokeIcon(FontAwesome.Icon.FawCcVisa).Color(Android.Graphics.Color.Black).SizeDp(24);

                Assert.Same(drawable, chained);
                // The expected size uses the same ApplyDimension conversion with the device's
                // display metrics, truncated to int, so it follows the device's density.
                int px = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 24, context.Resources.DisplayMetrics);
                Assert.Equal(new[] { 0, 0, px, px }, new[] { drawable.Bounds.Left, drawable.Bounds.Top, drawable.Bounds.Right, drawable.Bounds.Bottom });
                Assert.Contains("faw_cc_visa", drawable.ToString());
                Assert.Contains("#FF000000", drawable.ToString());
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
