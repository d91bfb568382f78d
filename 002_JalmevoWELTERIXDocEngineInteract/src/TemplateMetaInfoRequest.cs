/*
 * Carries three settable values for a template meta-info request, the Knd and Version strings and
 * an array of meta-info names, and unlike the other types here it is not marked Serializable.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    public class TemplateMetaInfoRequest
    {
        private string _knd;
        private string _version;
        private string[] _metaInfoNames;


        public string Knd
        {
            get
            {
                return _knd;
            }
            set
            {
                _knd = value;
            }
        }


        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, so a caller's changes to its elements are
        /// seen by every holder of this request; a null value is kept as is.
        /// </summary>
        public string[] MetaInfoNames
        {
            get
            {
                return _metaInfoNames;
            }
            set
            {
                _metaInfoNames = value;
            }
        }
    }

}
