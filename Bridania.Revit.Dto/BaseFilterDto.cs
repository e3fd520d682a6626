/*
 * Holds the paging, text, article-state, manufacturer, supplier and order-state criteria shared by
 * the list filters that derive from it, and can copy itself with Clone.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Bridania.Revit.Dto
{
    public class BaseFilterDto
    {
        public ResultType ResultType { get; set; }

        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1201:Elements should appear in the correct order", Justification = "Called from MVC behavior")]
        public int PageIndex { get; set; }

        /// <summary>
        /// A new filter shows 10 rows per page, which is the first entry of PageSizeOptions.
        /// </summary>
        public int PageSize { get; set; } = 10;

        public string FilterText { get; set; }

        public System.Collections.Generic.IEnumerable<ArticleState> ArticleStates { get; set; }

        public System.Collections.Generic.IEnumerable<int> PageSizeOptions { get; set; } = new[] { 10, 20, 50, 75, 100 };

        /// <summary>
        /// Manufacturers and Suppliers start as empty sequences rather than null, so they can be
        /// enumerated without a check; ArticleStates has no such default and starts null.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> Manufacturers { get; set; } = Enumerable.Empty<string>();

        public System.Collections.Generic.IEnumerable<string> Suppliers { get; set; } = Enumerable.Empty<string>();

        public OrderState? OrderState { get; set; }

        /// <summary>
        /// Clones the current instance, useful when persisting filter in site
        /// </summary>
        /// <returns>The cloned object</returns>
        public virtual object Clone()
        {
            // MemberwiseClone makes a shallow copy of the object's actual runtime type: the
            // clone's sequence properties point to the same collections as the source, so the
            // clone stays independent only while those are replaced rather than changed in place.
            return MemberwiseClone();
        }
    }
}
