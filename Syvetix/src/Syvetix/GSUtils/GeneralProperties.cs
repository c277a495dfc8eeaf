using System;
using System.Configuration;

namespace Syvetix.GSUtils
{
    public static class GeneralProperties
    {
        /// <summary>
        /// Folder of the core install, from the "TORVORIOCorePath" setting; the program's own folder
        /// when it is not set.
        /// </summary>
        public static string TORVORIOCorePath
        {
            get { return ConfigurationManager.AppSettings["TORVORIOCorePath"] ?? AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); }
        }
    }
}
