// Stand-in for the ResX-to-view-model source generator, which no registry here serves. It offers
// only what the views read: the texts view model and one property per resource key that they use,
// each read for the current UI culture from the ResourceManager it is given.
using System.Globalization;
using System.Resources;

namespace MrMeeseeks.ResXToViewModelGenerator
{
    public interface ICurrentTextsViewModel
    {
        CurrentTexts CurrentTexts { get; }
    }

    public class CurrentTextsViewModel : ICurrentTextsViewModel
    {
        public CurrentTextsViewModel(ResourceManager resourceManager) => CurrentTexts = new CurrentTexts(resourceManager);

        public CurrentTexts CurrentTexts { get; }
    }

    public class CurrentTexts
    {
        private readonly ResourceManager resourceManager;

        public CurrentTexts(ResourceManager resourceManager) => this.resourceManager = resourceManager;

        public string deepl_pro => Get(nameof(deepl_pro));
        public string doctrans_formality_for_free_info_text => Get(nameof(doctrans_formality_for_free_info_text));
        public string doctrans_pdf_change_settings => Get(nameof(doctrans_pdf_change_settings));
        public string doctrans_pdf_saved_confirmation_description => Get(nameof(doctrans_pdf_saved_confirmation_description));
        public string doctrans_pdf_translation_settings => Get(nameof(doctrans_pdf_translation_settings));
        public string doctrans_pdf_written_requirement_description => Get(nameof(doctrans_pdf_written_requirement_description));
        public string onboarding_privacy_policy => Get(nameof(onboarding_privacy_policy));

        private string Get(string key) => resourceManager.GetString(key, CultureInfo.CurrentUICulture);
    }
}
