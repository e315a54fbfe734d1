using EvteRo.Util;
using Xunit;

namespace EvteRo.Tests
{
    public class ScanRulesTests
    {
        [Fact]
        public void RulesRoundTripWithEscapesAndCorrectText()
        {
            ScanRules rules = ScanRules.GetInstance();
            // Entries are split on '$'; "bad" has no '=' and "x=y=z" has two, so both are dropped,
            // as the next line checks.
            rules.SetScanRules("0=o$a{DOLLAR}=b{EQUAL}c$bad$x=y=z");
            Assert.Equal("0=o$a{DOLLAR}=b{EQUAL}c", rules.GetScanRulesAsString());
            // {DOLLAR} and {EQUAL} stand for '$' and '=' in a rule, so "a$" becomes "b=c".
            Assert.Equal("foo b=c", rules.CorrectText("f00 a$"));
            // The rules live on a shared instance, so each test clears them for the next.
            rules.SetScanRules("");
            Assert.Equal("", rules.GetScanRulesAsString());
            Assert.Equal("f00", rules.CorrectText("f00"));
        }

        [Fact]
        public void RulesDoNotApplyToEachOthersOutput()
        {
            ScanRules rules = ScanRules.GetInstance();
            rules.SetScanRules("a=b$b=a");
            // Each rule works on the input, not on another rule's output: "ab" gives "ba", never
            // "aa" or "bb".
            Assert.Equal("ba", rules.CorrectText("ab"));
            rules.SetScanRules("");
        }

        [Fact]
        public void RuleWithNoTextToFindIsNoRule()
        {
            ScanRules rules = ScanRules.GetInstance();
            // "=x" has no text to find and is dropped.
            rules.SetScanRules("=x$0=o");
            Assert.Equal("foo", rules.CorrectText("f00"));
            Assert.Equal("0=o", rules.GetScanRulesAsString());
            rules.SetScanRules("");
        }
    }
}
