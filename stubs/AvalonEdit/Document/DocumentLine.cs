// Stand-in for AvalonEdit's DocumentLine: one line of a document, without its line break.
namespace ICSharpCode.AvalonEdit.Document
{
    public class DocumentLine : ISegment
    {
        private readonly TextDocument _document;

        internal DocumentLine(TextDocument document, int lineNumber, int offset, int length)
        {
            _document = document;
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        public int LineNumber { get; }

        public int Offset { get; }

        public int Length { get; }

        public int EndOffset
        {
            get { return Offset + Length; }
        }

        public DocumentLine NextLine
        {
            get { return LineNumber < _document.LineCount ? _document.GetLineByNumber(LineNumber + 1) : null; }
        }

        public DocumentLine PreviousLine
        {
            get { return LineNumber > 1 ? _document.GetLineByNumber(LineNumber - 1) : null; }
        }
    }
}
