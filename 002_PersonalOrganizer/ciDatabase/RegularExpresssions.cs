/*
 * Holds URL and e-mail patterns as constants and checks whether a pattern string compiles.
 */
using System;
using System.Text.RegularExpressions;

namespace ciDatabase
{
    public class RegularExpresssions
    {
        // http, https or ftp with a host name, an optional port and an optional path
        public const string UrlRegEx = @"^(https?|ftp)://([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)*[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?(:[0-9]{1,5})?([/?#]\S*)?$";
        /// <summary>
        /// A local part of dot-separated atoms, then one or more host labels ending in a top-level
        /// part of at least two letters.
        /// </summary>
        public const string EmailRegEx = @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$";

        /// <summary>
        /// Only compiles the pattern: null, or an invalid pattern that makes the Regex constructor
        /// throw ArgumentException, gives false.
        /// </summary>
        public static bool RegExIsValid(string pattern)
        {
            if (pattern == null)
                return false;
            try
            {
                new Regex(pattern);
                return true;
            }
            catch (ArgumentException) { return false; }
        }
    }
}
