using System.Collections.Generic;
using System.Linq;

namespace DeepL.ViewModels.DocumentTranslation.Glossary
{
    public class GlossaryViewModel
    {
        public GlossaryViewModel(string name, IEnumerable<GlossaryLanguagePairViewModel> languagePairs)
        {
            Name = name;
            LanguagePairs = languagePairs.ToList();
        }

        public string Name { get; }

        public IReadOnlyList<GlossaryLanguagePairViewModel> LanguagePairs { get; }
    }

    public class GlossaryLanguagePairViewModel
    {
        public GlossaryLanguagePairViewModel(string sourceLanguage, string targetLanguage)
        {
            SourceLanguage = sourceLanguage;
            TargetLanguage = targetLanguage;
        }

        public string SourceLanguage { get; }

        public string TargetLanguage { get; }

        /// <summary>
        /// True when the pair passes both filters. An empty or white-space filter lets any language
        /// through; otherwise the language must equal it, ignoring case.
        /// </summary>
        public bool IsFiltered(string sourceFilter, string targetFilter) =>
            Passes(SourceLanguage, sourceFilter) && Passes(TargetLanguage, targetFilter);

        private static bool Passes(string language, string filter) =>
            string.IsNullOrWhiteSpace(filter) || string.Equals(language, filter, System.StringComparison.OrdinalIgnoreCase);
    }
}
