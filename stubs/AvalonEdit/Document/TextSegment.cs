// Stand-in for AvalonEdit's TextSegment: a range given by start offset and length.
namespace ICSharpCode.AvalonEdit.Document
{
    public class TextSegment : ISegment
    {
        public int StartOffset { get; set; }

        public int Length { get; set; }

        public int EndOffset
        {
            get { return StartOffset + Length; }
        }

        int ISegment.Offset
        {
            get { return StartOffset; }
        }
    }
}
