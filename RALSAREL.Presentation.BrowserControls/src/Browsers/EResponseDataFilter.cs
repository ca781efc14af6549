/*
 * Compares filters by UrlInclude alone, so two filters with the same string, or both null, are
 * equal and hash alike. Changing UrlInclude after storing a filter in a hashed set changes its
 * hash.
 */
using System.Collections.Generic;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public class EResponseDataFilter
    {
        public string UrlInclude;

        public override bool Equals(object obj)
        {
            var filter = obj as EResponseDataFilter;
            return filter != null &&
                   UrlInclude == filter.UrlInclude;
        }

        public override int GetHashCode()
        {
            return 475206510 + EqualityComparer<string>.Default.GetHashCode(UrlInclude);
        }
    }
}
