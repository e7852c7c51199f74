// Stand-in for AvalonEdit's KnownLayer: the layers a renderer draws on.
namespace ICSharpCode.AvalonEdit.Rendering
{
    public enum KnownLayer
    {
        Background,
        Selection,
        Text,
        Caret
    }
}
