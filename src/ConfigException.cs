//------------------------------------------------------------------------------
// NAME:
//     Config::Exception.cs
//
// DESCRIPTION:
//     Configuration manager exception handling methods.
//
//------------------------------------------------------------------------------
using System;
using System.Windows.Forms;

namespace Config {
    /// <summary>
    /// Public exception class for the Config namespace.
    /// </summary>
    public class ConfigException : ApplicationException {
        /// <summary>
        /// ConfigException class constructor.
        /// </summary>
        public ConfigException(string errorMessage) : base(errorMessage) { }
        /// <summary>
        /// Wraps the causing failure: ex becomes InnerException, so callers catching
        /// ConfigException can still reach the original error and its stack trace.
        /// </summary>
        public ConfigException(string errorMessage, Exception ex) : base(errorMessage, ex) { }
    }
}
