/*
 * Tests for MaterialEditText cover several checks. The character count is compared against
 * MinCharacters and MaxCharacters, and a length checker can change what is counted. Validators run
 * in the order they were added, and Error is set to the first failing message and cleared once all
 * pass. ValidateWith applies one validator without registering it, and AutoValidate validates
 * whenever the text changes.
 */
using System;
using System.Linq;
using Xunit;

namespace BRADEBEX.Tests.MaterialEditText
{
    using Android.App;
    using Ixnenia.MaterialEditText;
    using Ixnenia.MaterialEditText.Validations;

    public class MaterialEditTextTests
    {
        sealed class DigitsValidator : METValidator
        {
            public DigitsValidator(string message) : base(message) { }
            /// <summary>
            /// An empty field is never valid for this validator.
            /// </summary>
            public override bool IsValid(Java.Lang.ICharSequence text, bool isEmpty) => !isEmpty && text.ToString().All(char.IsDigit);
        }

        sealed class WordCounter : METLengthChecker
        {
            /// <summary>
            /// Counts space-separated words. Repeated spaces do not add empty words.
            /// </summary>
            public override int GetLength(Java.Lang.ICharSequence text) => text.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        static MaterialEditText Field(int min, int max)
        {
            var field = new MaterialEditText(new Activity());
            field.MinCharacters = min;
            field.MaxCharacters = max;
            return field;
        }

        /// <summary>
        /// With limits 3 and 4, "12" is too short, "123" fits and "12345" is too long, so both
        /// bounds are inclusive.
        /// </summary>
        [Theory]
        [InlineData("12", false)]
        [InlineData("123", true)]
        [InlineData("12345", false)]
        public void CharacterCountIsCheckedAgainstTheLimitsOverTheViewsText(string text, bool valid)
        {
            var cvv = Field(3, 4);

            cvv.Text = text;

            Assert.Equal(valid, cvv.IsCharactersCountValid);
        }

        [Theory]
        [InlineData("one", false)]
        [InlineData("a long second", true)]
        public void ALengthCheckerDecidesWhatIsCounted(string text, bool valid)
        {
            // With WordCounter set, the limits 2 and 3 count words: "one" has 1 word and fails, "a
            // long second" has 3 words and passes.
            var field = Field(2, 3);
            field.SetLengthChecker(new WordCounter());

            field.Text = text;

            Assert.Equal(valid, field.IsCharactersCountValid);
        }

        [Fact]
        public void ValidateSetsTheFirstFailingValidatorsMessageAndClearsItOncePassing()
        {
            var field = new MaterialEditText(new Activity());
            // AddValidator returns the field for chaining, and the order it is called in decides
            // which message is shown first.
            Assert.Same(field, field.AddValidator(new DigitsValidator("digits only")).AddValidator(new RegexpValidator("four digits", "\\d{4}")));

            // "12a" fails the first validator, so only its message is shown, even though the regex
            // would fail too.
            field.Text = "12a";
            Assert.False(field.Validate());
            Assert.Equal("digits only", field.Error);

            field.Text = "123";
            Assert.False(field.Validate());
            Assert.Equal("four digits", field.Error);

            field.Text = "1234";
            Assert.True(field.Validate());
            Assert.Null(field.Error);
        }

        [Fact]
        public void ValidateWithRunsOneValidatorAgainstTheText()
        {
            var field = new MaterialEditText(new Activity()) { Text = "ab1" };
            var letters = new RegexpValidator("letters only", "[a-z]+");

            // "ab1" fails "[a-z]+", so the pattern must cover the whole text and not just "ab".
            Assert.False(field.ValidateWith(letters));
            Assert.Equal("letters only", field.Error);
            // ValidateWith leaves the field's own validator list empty.
            Assert.False(field.HasValidators);
        }

        [Fact]
        public void AutoValidateValidatesOnEveryTextChange()
        {
            var field = new MaterialEditText(new Activity());
            field.AddValidator(new DigitsValidator("digits only"));
            field.AutoValidate = true;

            // Only setting Text happens here, with no call to Validate, yet Error changes.
            field.Text = "x";
            Assert.Equal("digits only", field.Error);

            field.Text = "7";
            Assert.Null(field.Error);
        }
    }
}
