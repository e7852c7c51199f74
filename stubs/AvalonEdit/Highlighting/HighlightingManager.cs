// Stand-in for AvalonEdit's HighlightingManager: resolves syntax definitions by name.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> _definitions = new Dictionary<string, IHighlightingDefinition>();

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public IHighlightingDefinition GetDefinition(string name)
        {
            IHighlightingDefinition definition;
            _definitions.TryGetValue(name, out definition);
            return definition;
        }

        internal void Register(IHighlightingDefinition definition)
        {
            _definitions[definition.Name] = definition;
        }
    }
}
