using System.Collections.Generic;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
	/// <summary>
	/// Объект с метаинформацией шаблона
	/// </summary>
    public class TemplateMetaInfoResponse
    {
        /// <summary>
        /// Neither property is validated or initialized, so MetaInfo stays null until it is
        /// assigned.
        /// </summary>
        public int MaxImportRowNumber { get; set; }
        public Dictionary<string, string> MetaInfo { get; set; }
    }
}
