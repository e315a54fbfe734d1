// Stand-in for the pen core's QuanoRex.Util types (the pen maker's assembly, which can't be had
// here): only the members that the program's QuanoRexClient uses.
using System.Runtime.Serialization;

namespace QuanoRex.Util
{
    [DataContract]
    public class FunctionButtonMode
    {
        public enum FunctionButtonBehavior { ENTER, TAB, SPACE, NOTHING }

        [DataMember]
        public FunctionButtonBehavior Mode;
    }

    [DataContract]
    public class ReadMode
    {
        public enum QuanoRexReadingMode { TEXTANDDIGITS, DIGITS }

        [DataMember]
        public QuanoRexReadingMode Mode;
    }

    [DataContract]
    public class TextStrokeSeparatorMode
    {
        public enum TextStrokeSeparator { NOTHING, SPACE, NEWLINE }

        [DataMember]
        public TextStrokeSeparator Mode;
    }
}
