/*
 * Holds one translated text keyed by culture, section and key strings.
 */
namespace Brinofen.BusinessObjects
{
    public class Translation
    {
        public string Culture { get; set; }

        public string Section { get; set; }

        public string Key { get; set; }

        public string Text { get; set; }
    }
}
